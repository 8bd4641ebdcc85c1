/*
 * Edits budget category groups (headings) and their categories in two linked grids over a BudDS
 * dataset that the caller passes in and shares. The upper grid is bound to bscHeading. The lower
 * grid shows either the current group's categories through bscHeadingCategory, or every category
 * through bscCategory, as the By Group button toggles. UpdateUI runs whenever the current group
 * changes or the form resizes, and it calls ResizeGrids to adjust the columns, filters and layout.
 * Every command first calls EndEditing to commit pending grid edits and stops if that fails.
 * Deletion goes through the static DeleteHeading and CancelDeleteCategory, which ask the user to
 * confirm and then remove dependent rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BudgetBusiness;
using System.ComponentModel;
using System.Reflection;
using System.Drawing.Imaging;
using System.Drawing;
using System.Data;

namespace BudgetInterface
{
    public partial class FrmHeadings : Form
    {
        /// <summary>
        /// Owner form, used for printing previews, the Find dialog, account editing and
        /// synchronising.
        /// </summary>
        private FrmMain MainForm;
        /// <summary>
        /// Replaces the dataset built in InitializeComponent; the constructor points it at the
        /// caller's dataset.
        /// </summary>
        private BudDS CurrentDS;
        /// <summary>
        /// Filled by SetupColors with one entry per named system color, except the expense, income
        /// and transparent colors.
        /// </summary>
        private List<col> colrs = new List<col>();

        /// <summary>
        /// HeadingID selects the group to show first, and -1 leaves the default position.
        /// AllowDelete turns on the delete buttons and grid row deletion together. The designer
        /// binds the sources to its own BudDS instance, so each source is rebound here to ds.
        /// bscHeadingCategory is not rebound because its DataSource is bscHeading, and it follows
        /// that source.
        /// </summary>
        public FrmHeadings(BudDS ds, int HeadingID, Boolean AllowDelete, FrmMain MainForm)
        {
            InitializeComponent();
            tbbColor.Checked = Properties.Settings.Default.UseColorCoding;
            colHeadingColor.Visible = Properties.Settings.Default.UseColorCoding;
            HeadingColorSelect.Visible = Properties.Settings.Default.UseColorCoding;
            Color1.Visible = Properties.Settings.Default.UseColorCoding;
            CurrentDS = ds;
            this.MainForm = MainForm;
            WindowState = FormWindowState.Maximized;
            grdCategory.AutoGenerateColumns = false;
            bscHeading.DataSource = CurrentDS;
            bsCategoryHeading.DataSource = CurrentDS;
            bsAccount.DataSource = CurrentDS;
            bscParty.DataSource = CurrentDS;
            bscCategoryType.DataSource = CurrentDS;
            bscCategoryDebt.DataSource = CurrentDS;
            bscOtherAccount.DataSource = CurrentDS;
            bscPeriodicities.DataSource = CurrentDS;
            bscCategory.DataSource = CurrentDS;
            bscPaymentType.DataSource = CurrentDS;
            btnDeleteCategory.Enabled = AllowDelete;
            btnDeleteHeading.Enabled = AllowDelete;

            SetupColors();

            grdCategory.AllowUserToDeleteRows = AllowDelete;
            grdHeading.AllowUserToDeleteRows = AllowDelete;
            btnPrint.Image = UI.imageList.Images[19];
            btnPrintCat.Image = UI.imageList.Images[19];
            btnCopy.Image = UI.imageList.Images[20];
            btnCopyCat.Image = UI.imageList.Images[20];
            tbbColor.Checked = Properties.Settings.Default.UseColorCoding;
            cboColor.Setup();
            cboColor.Visible = false;
            cboColor.Width = colHeadingColor.Width + HeadingColorSelect.Width;
            // Linear search of the sorted, filtered view. If no group matches, the position stays
            // where binding put it.
            if (HeadingID != -1)
            {
                for (int i = 0; i < bscHeading.Count; i++)
                {
                    DataRowView dr = (DataRowView)bscHeading[i];
                    BudDS.HeadingRow hdRow = (BudDS.HeadingRow)dr.Row;
                    if (hdRow.HeadingID == HeadingID)
                    {
                        bscHeading.Position = i;
                        break;
                    }
                }
            }

            // Debt, payee, account and reduce columns follow the user settings. UpdateUI later
            // resets some of them for each group type.
            Periodicity.Visible = true;
            nPeriods.Visible = true;
            lblDebtMsg.Visible = Properties.Settings.Default.AllowDebts;
            lblTree.Visible = true;
            btnFind.Visible = true;
            colCategoryDebtID.Visible = Properties.Settings.Default.AllowDebts;
            colCategoryType.Visible = true;
            colPayee.Visible = Properties.Settings.Default.Payees;
            DefaultAccountID.Visible = Properties.Settings.Default.AllowMultipleAccounts;
            colCategoryType.Visible = true;
            ReducePct.Visible = Properties.Settings.Default.ShowCashFlowView;
        }

        private void FrmHeadings_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Routes grid commit errors, such as a duplicate group name or an out-of-range Order, to a
        /// message box instead of the grid's default error dialog.
        /// </summary>
        private void grdHeading_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            HeadingError(e.Exception);
        }

        /// <summary>
        /// Builds colrs by reflecting over the public static properties declared on Color and
        /// turning each property name back into a Color. Named colors equal to UI.ExpenseColor,
        /// UI.IncomeColor or Transparent are skipped.
        /// </summary>
        private void SetupColors()
        {
            Type colorType = typeof(System.Drawing.Color);

            //Obtains the properties of the Color type.
            PropertyInfo[] propInfos = colorType.GetProperties(BindingFlags.Static
                | BindingFlags.DeclaredOnly | BindingFlags.Public);

            //Iterates through the PropertyInfo array adding a
            //col object for each color to the list.
            foreach (PropertyInfo propInfo in propInfos)
            {
                Color thecol = Color.FromName(propInfo.Name);
                if ((thecol != UI.ExpenseColor) && (thecol != UI.IncomeColor) && (thecol != Color.Transparent))
                {
                    col newCol = new col();
                    newCol.Name = propInfo.Name;
                    colrs.Add(newCol);
                }
            }



        }

        /// <summary>
        /// Classifies the error by substring of its message. Text with "unique" is shown as it is.
        /// Text with "byte" means the Order value did not fit a byte, so a 0-255 hint is shown. If
        /// both appear, both boxes show, and any other message is dropped silently.
        /// </summary>
        public static void HeadingError(Exception e)
        {
            if (e.Message.IndexOf("unique") >= 0)
            {
                MessageBox.Show(e.Message, "Heading Name");
            }
            if (e.Message.IndexOf("byte") >= 0)
            {
                MessageBox.Show("Order must be a value between 0 and 255", "Order");
            }
        }

        /// <summary>
        /// Repaints the grid so computed cells such as the color swatch redraw after the row is
        /// left.
        /// </summary>
        private void grdHeading_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            grdHeading.Refresh();
        }

        private void grdCategory_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            grdCategory.Refresh();
        }

        /// <summary>
        /// Fires when the selected group changes, including after a delete or add moves the
        /// position.
        /// </summary>
        private void bscHeading_CurrentChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Reconfigures the category grid for the current group and does nothing when there is
        /// none. That also means toggling By Group has no visible effect on an empty group list.
        /// The columns and filters are first reset to their defaults and then narrowed for group
        /// types "T" and "S".
        /// </summary>
        private void UpdateUI()
        {
            if (bscHeading.Current != null)
            {
                BudDS.HeadingRow hd = (BudDS.HeadingRow)((DataRowView)bscHeading.Current).Row;
                // New category rows, such as those from FrmNewCategory, default to the selected
                // group.
                CurrentDS.Category.HeadingIDColumn.DefaultValue = hd.HeadingID;
                lblCategory.Text = "Categories in group '" + hd.Heading + "':";

                // Resets the columns before the type checks, so switching from a "T" or "S" group
                // back to another type restores the normal columns.
                OtherAccountID.Visible = false;
                colPayee.Visible = Properties.Settings.Default.Payees;
                bscOtherAccount.Filter = "AccountGroup=0";
                colCategoryDebtID.Visible = Properties.Settings.Default.AllowDebts;
                lblDebtMsg.Visible = Properties.Settings.Default.AllowDebts;
                bscCategoryType.Filter = "";


                if (tbbByGroup.Checked)
                {
                    // Groups of type "T" show the Other Account column and hide the payee and debt
                    // columns. The timing choices are limited to types 'R' and 'O'.
                    if (hd.PaymentTypeID == "T")
                    {
                        OtherAccountID.HeaderText = "Other Account";
                        OtherAccountID.Visible = Properties.Settings.Default.AllowMultipleAccounts;
                        colPayee.Visible = false;
                        colCategoryDebtID.Visible = false;
                        lblDebtMsg.Visible = false;
                        bscCategoryType.Filter = "CategoryTypeID IN ('R','O')";
                    }
                    // Type "S" is handled like "T", except that the same column is headed "Cash
                    // Account".
                    if (hd.PaymentTypeID == "S")
                    {
                        OtherAccountID.HeaderText = "Cash Account";
                        OtherAccountID.Visible = Properties.Settings.Default.AllowMultipleAccounts;
                        colPayee.Visible = false;
                        colCategoryDebtID.Visible = false;
                        bscCategoryType.Filter = "CategoryTypeID IN ('R','O')";
                        lblDebtMsg.Visible = false;
                    }
                }
                else
                {
                    // In all-categories mode the rows can come from several group types, so the
                    // column that applies only to some types is hidden.
                    OtherAccountID.Visible = false;
                }

                ResizeGrids();
            }
        }

        private void grdCategory_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            CategoryError(e.Exception);
        }

        /// <summary>
        /// Category version of HeadingError, using the same substring tests with a different
        /// caption.
        /// </summary>
        public static void CategoryError(Exception e)
        {
            if (e.Message.IndexOf("unique") >= 0)
            {
                MessageBox.Show(e.Message, "Category Name");
            }
            if (e.Message.IndexOf("byte") >= 0)
            {
                MessageBox.Show("Order must be a value between 0 and 255", "Order");
            }
        }

        /// <summary>
        /// Setting e.Cancel to true keeps the row. A false return lets the grid delete the row
        /// itself.
        /// </summary>
        private void grdHeading_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = this.DeleteHeading(e.Row);
        }

        /// <summary>
        /// The button path passes null, and the current group is deleted here (DoDelete is true).
        /// The grid path passes the row being removed, and the grid does the deletion after
        /// confirmation, so DoDelete is false. It returns true to mean "cancel".
        /// </summary>
        private Boolean DeleteHeading(DataGridViewRow row)
        {
            if (bscHeading.Current == null)
            {
                return false;
            }

            BudDS.HeadingRow hd;
            if (row == null)
                hd = (BudDS.HeadingRow)((DataRowView)bscHeading.Current).Row;
            else
                hd = CurrentDS.Heading.FindByHeadingID((Int16)row.Cells["HeadingID"].Value);
            return DeleteHeading(hd, row==null, MainForm);
        }
        /// <summary>
        /// Shared by this form and other callers. It returns true when the delete must be
        /// cancelled: a category that cannot be deleted, or a refusal at either prompt. Otherwise
        /// it returns false, after deleting when DoDelete is set.
        /// </summary>
        public static Boolean DeleteHeading(BudDS.HeadingRow hd, Boolean DoDelete, FrmMain MainForm)
        {
            BudDS bds = (BudDS)hd.Table.DataSet;
            Boolean HasData = false;
            Boolean HasRules = false;
            int nBudgetItems = 0;
            int nPayments = 0;
            // Any one category that refuses deletion blocks the whole group. The same ref flags
            // and counters go to every category, so the message reports whatever CanBeDeleted
            // leaves in them after the last one.
            foreach (BudDS.CategoryRow c in hd.GetCategoryRows())
            {
                if (c.CanBeDeleted(ref HasData, ref nBudgetItems, ref nPayments, ref HasRules) == false)
                {
                    MessageBox.Show("Category '" + c.Category + "' cannot be deleted", "Delete Category Group", MessageBoxButtons.OK);
                    return true;
                }
            }
            if (HasData)
            {
                String msg = "Category Group '" + hd.Heading + "' has related data that will also be deleted.";
                // The payment count is listed only in history mode, but the second prompt below
                // depends only on nPayments.
                if (nBudgetItems > 0)
                    msg += "\n   " + nBudgetItems.ToString() + " active budget items";
                if (bds.HistoryMode && nPayments > 0)
                    msg += "\n   " + nPayments.ToString() + " confirmed payments";
                if (HasRules)
                    msg += "\n   Import rules";
                msg += "\n\nDo you want to Delete?\n\nUse the Find function if you want to check payments.";
                // Button2 makes Cancel the default, so pressing Enter does not delete.
                if (MessageBox.Show(msg, "Delete Category Group", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                    return true;
                if (nPayments != 0)
                {
                    // Turns "Do you want to Delete?" into "Do you want to delete Confirmed
                    // payments?" for a second, warning-icon confirmation.
                    msg = msg.Replace("Delete?", "delete Confirmed payments?");
                    if (MessageBox.Show(msg, "Delete Category Group", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                        return true;
                }
            }
            // The grid path stops here once confirmed and leaves the row removal to the grid.
            if (DoDelete == false)
                return false;
            Boolean IsDebtOrInvest = false;
            // Each category's dependent data and, for debt or investment categories, its linked
            // other account are removed before the category. The group row is deleted last, after
            // all of its categories.
            foreach (BudDS.CategoryRow c in hd.GetCategoryRows())
            {
                c.DeleteData();
                // Read before c.Delete(), because reading fields of a deleted DataRow throws.
                if (c.IsDebtOrInvest) IsDebtOrInvest = true;
                if (c.IsDebtOrInvest && c.AccountRowByAccount_CategoryOther != null)
                    c.AccountRowByAccount_CategoryOther.Delete();
                c.Delete();
            }

            hd.Delete();
            // The outlines drop the group even when it held no categories to tell them.
            bds.Heading.NotifyChange();
            // Accounts are refreshed only when a deleted category was a debt or investment and
            // debts are enabled.
            if (IsDebtOrInvest && Properties.Settings.Default.AllowDebts)
                bds.Account.NotifyChange();
            return false;
        }

        private void grdCategory_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = this.CancelDeleteCategory(e.Row);
        }

        /// <summary>
        /// Resolves the category from whichever binding source currently feeds the grid, which
        /// depends on By Group. As with DeleteHeading, a null row means the button path, which
        /// deletes here. A grid row means the grid deletes after confirmation.
        /// </summary>
        private Boolean CancelDeleteCategory(DataGridViewRow row)
        {
            BudDS.CategoryRow ct;

            if (tbbByGroup.Checked)
            {
                if (bscHeadingCategory.Current == null)
                {
                    return false;
                }
                if (row == null)
                    ct = (BudDS.CategoryRow)((DataRowView)bscHeadingCategory.Current).Row;
                else
                    ct = CurrentDS.Category.FindByCategoryID((Int16)row.Cells["CategoryID"].Value);
            }
            else
            {
                if (bscCategory.Current == null)
                {
                    return false;
                }
                if (row == null)
                    ct = (BudDS.CategoryRow)((DataRowView)bscCategory.Current).Row;
                else
                    ct = CurrentDS.Category.FindByCategoryID((Int16)row.Cells["CategoryID"].Value);
            }
            return CancelDeleteCategory(ct, row == null, false, MainForm);
        }
        /// <summary>
        /// Single-category version of DeleteHeading, with the same return meaning (true cancels)
        /// and the same two-step confirmation. PromptUser is not read in this body.
        /// </summary>
        public static Boolean CancelDeleteCategory(BudDS.CategoryRow ct, Boolean DoDelete, Boolean PromptUser, FrmMain MainForm)
        {
            Boolean HasData = false;
            BudDS bds = (BudDS)ct.Table.DataSet;
            Boolean HasRules = false;
            int nBudgetItems = 0;
            int nPayments = 0;
            if (ct.CanBeDeleted(ref HasData, ref nBudgetItems, ref nPayments, ref HasRules) == false)
            {
                MessageBox.Show("Category '" + ct.Category + "' cannot be deleted", "Delete Category", MessageBoxButtons.OK);
                return true;
            }
            if (HasData)
            {
                String msg = "Category '" + ct.Category + "' has related data that will also be deleted.";
                if (nBudgetItems > 0)
                    msg += "\n   " + nBudgetItems.ToString() + " active budget items";
                if (bds.HistoryMode && nPayments > 0)
                    msg += "\n   " + nPayments.ToString() + " confirmed payments";
                if (HasRules)
                    msg += "\n   Import rules";
                msg += "\n\nDo you want to Delete?\n\nUse the Find function if you want to check payments.";
                if (MessageBox.Show(msg, "Delete Category", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                    return true;
                if (nPayments != 0)
                {
                    msg = msg.Replace("Delete?", "delete Confirmed payments?");
                    // The second prompt reuses the group caption while the first uses "Delete
                    // Category".
                    if (MessageBox.Show(msg, "Delete Category Group", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                        return true;
                }
            }
            if (DoDelete == false)
                return false;
            ct.DeleteData();
            // Captured before ct.Delete(), since the deleted row can no longer be read.
            Boolean IsDebtOrAssets = ct.IsDebtOrInvest;
            if (ct.IsDebtOrInvest && ct.AccountRowByAccount_CategoryOther != null)
            {
                ct.AccountRowByAccount_CategoryOther.Delete();
            }
            ct.Delete();

            if (IsDebtOrAssets && Properties.Settings.Default.AllowDebts)
                bds.Account.NotifyChange();
            return false;
        }

        private void FrmHeadings_Resize(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Switches the category grid and its navigator between the per-group source and the
        /// all-categories source, and moves the group panel's controls to fixed pixel offsets for
        /// each mode. The heading panel is hidden in all-categories mode.
        /// </summary>
        private void ResizeGrids()
        {
            navHeading.Top = grdHeading.Top + grdHeading.Height + 3;
            if (tbbByGroup.Checked)
            {
                grdCategory.DataSource = bscHeadingCategory;
                navCategory.BindingSource = bscHeadingCategory;
                grdHeading.Left = 68;
                navHeading.Left = 68;
                label3.Left = 257;
                label9.Left = 131;
                pnlHeading.Visible = true;
                pnlExplain.Left = 571;
                // An exception here, such as from a null Current, leaves the label text as it was.
                try
                {
                    BudDS.HeadingRow hd = (BudDS.HeadingRow)((DataRowView)bscHeading.Current).Row;
                    lblCategory.Text = "Categories in group '" + hd.Heading + "':";
                }
                catch { }
            }
            else {
                grdHeading.Left = 5;
                navHeading.Left = 5;
                label3.Left = 144;
                label9.Left = 18;
                grdCategory.DataSource = bscCategory;
                navCategory.BindingSource = bscCategory;
                pnlHeading.Visible = false;
                lblCategory.Text = "Categories";
            }
        }

        /// <summary>
        /// EndEditing runs first, so a rejected pending edit stops the delete before any prompt.
        /// </summary>
        private void btnDeleteHeading_Click(object sender, EventArgs e)
        {
            if (this.EndEditing() == false)
                return;
            this.DeleteHeading(null);
        }

        private void btnDeleteCategory_Click(object sender, EventArgs e)
        {
            if (this.EndEditing() == false)
                return;
            this.CancelDeleteCategory(null);
        }

        /// <summary>
        /// FrmNewHeading reports the created group through NewHeadingID, and the loop selects it.
        /// If nothing was created, no row matches and the selection stays.
        /// </summary>
        private void btnAddHeading_Click(object sender, EventArgs e)
        {
            if (this.EndEditing() == false)
                return;
            FrmNewHeading frm = new FrmNewHeading(CurrentDS,"", "");
            frm.ShowDialog();
            for (int i = 0; i < bscHeading.Count; i++)
            {
                DataRowView dr = (DataRowView)bscHeading[i];
                BudDS.HeadingRow hdRow = (BudDS.HeadingRow)dr.Row;
                if (hdRow.HeadingID == frm.NewHeadingID)
                {
                    bscHeading.Position = i;
                    return;
                }
            }
        }

        private void btnAddCategory_Click(object sender, EventArgs e)
        {
            if (this.EndEditing() == false)
                return;
            // Read before UpdateUI so the new category goes into the currently selected group.
            BudDS.HeadingRow hd = (BudDS.HeadingRow)((DataRowView)bscHeading.Current).Row;
            UpdateUI();

            FrmNewCategory frm;

            // The search after the dialog looks only in bscHeadingCategory, that is, among the
            // current group's categories.
            frm = new FrmNewCategory(CurrentDS, true, hd, "",1,"M","N","");
            frm.cbxEditItem.Visible = false;
            frm.ShowDialog();
            for (int i = 0; i < bscHeadingCategory.Count; i++)
            {
                DataRowView dr = (DataRowView)bscHeadingCategory[i];
                BudDS.CategoryRow ctRow = (BudDS.CategoryRow)dr.Row;
                if (ctRow.CategoryID == frm.NewCategoryID)
                {
                    bscHeadingCategory.Position = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Delete clears the value of the current cell for the four optional lookup columns by
        /// setting the field to DBNull. Delete in any other column does nothing here.
        /// </summary>
        private void grdCategory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                BindingSource bsc = tbbByGroup.Checked ? bscHeadingCategory : bscCategory;
                if (bsc.Current == null)
                    return;
                BudDS.CategoryRow ct = (BudDS.CategoryRow)((DataRowView)bsc.Current).Row;
                switch (grdCategory.Columns[grdCategory.CurrentCell.ColumnIndex].DataPropertyName)
                {
                    case "DefaultAccountID":
                        ct.SetDefaultAccountIDNull();
                        break;
                    case "OtherAccountID":
                        ct.SetOtherAccountIDNull();
                        break;
                    case "Periodicity":
                        ct.SetPeriodicityNull();
                        break;

                    case "DefaultPartyID":
                        ct.SetDefaultPartyIDNull();
                        break;
                }
            }
        }

        /// <summary>
        /// Opens Find for the selected category with an unbounded date range (MinValue to
        /// MaxValue), runs the search at once, then shows the dialog modally.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            if (this.EndEditing() == false)
                return;
            BudDS.CategoryRow ct = null;
            if (tbbByGroup.Checked)
            {
                if (bscHeadingCategory.Current == null)
                    return;
                ct = (BudDS.CategoryRow)((DataRowView)bscHeadingCategory.Current).Row;
            }
            else
            {
                if (bscCategory.Current == null)
                    return;
                ct = (BudDS.CategoryRow)((DataRowView)bscCategory.Current).Row;
            }
            if (ct == null)
                return;
            FrmFind frm = new FrmFind(MainForm, CurrentDS, DateTime.MinValue, DateTime.MaxValue, false, false, false);
            frm.SelectCategory(ct);
            frm.DoFind();
            frm.HideShow();
            frm.ShowDialog();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            OnHelpRequested(new HelpEventArgs(new Point()));
        }

        /// <summary>
        /// Commits pending edits in a set order: the group grid and bscHeading first, then the
        /// category grid and both category sources. A constraint failure such as a duplicate name
        /// is shown by the matching error routine and returns false, so callers abort. If the group
        /// commit fails, the category commit is not attempted.
        /// </summary>
        private Boolean EndEditing()
        {
            try
            {
                grdHeading.EndEdit();
                bscHeading.EndEdit();
            }
            catch (Exception ex)
            {
                FrmHeadings.HeadingError(ex);
                return false;
            }
            try
            {
                grdCategory.EndEdit();
                bscHeadingCategory.EndEdit();
                bscCategory.EndEdit();
            }
            catch (Exception ex)
            {
                FrmHeadings.CategoryError(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Closing is refused when edits cannot be committed or the color dropdown is open. The
        /// dropdown is closed so the next close attempt can succeed.
        /// </summary>
        private void FrmHeadings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.EndEditing() == false)
                e.Cancel = true;
            if (cboColor.DroppedDown)
            {
                e.Cancel = true;
                cboColor.DroppedDown = false;
            }
        }

        private void FrmHeadings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unbinds both grids from the shared dataset once the form has closed. The
            // CellFormatting handlers check for this null DataSource.
            grdCategory.DataSource = null;
            grdHeading.DataSource = null;
        }

        private void grdHeading_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            EditHeading();
        }

        /// <summary>
        /// Edits the current group in FrmNewHeading. Changes land directly in the shared row, so
        /// there is no result to read back.
        /// </summary>
        private void EditHeading()
        {
            if (this.EndEditing() == false)
                return;
            if (bscHeading.Current == null)
            {
                return;
            }
            BudDS.HeadingRow hd = (BudDS.HeadingRow)((DataRowView)bscHeading.Current).Row;
            FrmNewHeading frm = new FrmNewHeading(hd);
            frm.ShowDialog();
        }

        private void grdCategory_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            EditCategory();
        }

        /// <summary>
        /// Picks the category from the source that currently feeds the grid, as in
        /// CancelDeleteCategory.
        /// </summary>
        private void EditCategory()
        {
            if (this.EndEditing() == false)
                return;
            BudDS.CategoryRow ct;
            if (tbbByGroup.Checked)
            {
                if (bscHeadingCategory.Current == null)
                {
                    return;
                }
                ct = (BudDS.CategoryRow)((DataRowView)bscHeadingCategory.Current).Row;
            }
            else
            {
                if (bscCategory.Current == null)
                {
                    return;
                }
                ct = (BudDS.CategoryRow)((DataRowView)bscCategory.Current).Row;
            }
            FrmNewCategory frm = new FrmNewCategory(ct, "", false);
            frm.ShowDialog();
        }

        private void btnEditHeading_Click(object sender, EventArgs e)
        {
            EditHeading();
        }

        private void btnEditCategory_Click(object sender, EventArgs e)
        {
            EditCategory();
        }

        private void cbxSortHeading_CheckedChanged(object sender, EventArgs e)

        {

        }

        /// <summary>
        /// Sorting on the Group or Payee column toggles between ascending and descending on
        /// bscCategory by comparing its current Sort string. The result is copied to
        /// bscHeadingCategory so both modes keep the same order. For Group, the sort is on
        /// PaymentTypeID, HeadingSeq and Category rather than the displayed group name.
        /// </summary>
        private void grdCategory_Sorted(object sender, EventArgs e)
        {
            switch (grdCategory.SortedColumn.Name)
            {
                case "CollHeading":
                    string sort = "PaymentTypeID,HeadingSeq,Category";
                    if (bscCategory.Sort == sort)
                    {
                        bscCategory.Sort = "PaymentTypeID desc,HeadingSeq desc,Category desc";
                    }
                    else
                    {
                        bscCategory.Sort = sort;
                    }
                    bscHeadingCategory.Sort = bscCategory.Sort;
                    break;
                case "colPayee":
                    string sortp = "Party";
                    if (bscCategory.Sort == sortp)
                    {
                        bscCategory.Sort = "Party desc";
                    }
                    else
                    {
                        bscCategory.Sort = sortp;
                    }
                    // An exception while setting the Party sort on the per-group source is
                    // ignored, and bscCategory keeps its new sort.
                    try
                    {
                        bscHeadingCategory.Sort = bscCategory.Sort;
                    }
                    catch { }
                    break;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            List<String> extra = CurrentDS.GetTitles(false, "Category Groups","");
            MainForm.PreviewGrd(grdHeading, extra);
        }

        private void btnPrintCat_Click(object sender, EventArgs e)
        {
            // The preview title is the category label without its trailing colon, such as
            // "Categories in group 'X'".
            List<String> extra = CurrentDS.GetTitles(false, lblCategory.Text.Replace(":", ""), "");
            MainForm.PreviewGrd(grdCategory, extra);
        }

        private void btnCopyCat_Click(object sender, EventArgs e)
        {
            UI.CopyGrid(grdCategory, true, "Categories",CurrentDS);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            UI.CopyGrid(grdHeading, true, "Category Groups",CurrentDS);
        }

        private void btnSync_Click(object sender, EventArgs e)
        {

        }

        private void imgHelp_Click(object sender, EventArgs e)
        {
            OnHelpRequested(new HelpEventArgs(new Point()));            
        }

        private void tbbSynchronise_Click(object sender, EventArgs e)
        {
            this.MainForm.SyncShort();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the whole dataset, not just groups and categories, with a wait cursor shown during
        /// the save.
        /// </summary>
        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            CurrentDS.SaveDSAll();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Toggles between per-group and all-categories mode. UpdateUI then rebinds the grid
        /// through ResizeGrids.
        /// </summary>
        private void tbbByGroup_Click(object sender, EventArgs e)
        {
            tbbByGroup.Checked = !tbbByGroup.Checked;
            UpdateUI();
        }

        private void btnPayees_Click(object sender, EventArgs e)
        {
            FrmParties frm = new FrmParties(CurrentDS, true);
            frm.ShowDialog();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            OnHelpRequested(new HelpEventArgs(new Point()));
        }

        private void btnEditAccounts_Click(object sender, EventArgs e)
        {
            MainForm.EditAccounts(-1);
        }

        /// <summary>
        /// Paints the swatch column with the group's color when color coding is on. Formatting
        /// errors are ignored so painting never raises dialogs.
        /// </summary>
        private void grdHeading_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (grdHeading.DataSource == null)
                return;
            try
            {
                
                if (e.ColumnIndex == colHeadingColor.Index && Properties.Settings.Default.UseColorCoding)
                {
                    BudDS.HeadingRow hdRow = (BudDS.HeadingRow)((DataRowView)grdHeading.Rows[e.RowIndex].DataBoundItem).Row;
                    e.CellStyle.BackColor = CurrentDS.Heading.GetHeadingColor(hdRow);
                }
            }
            catch { }
        }




        /// <summary>
        /// Stores the new color-coding choice in the settings and shows or hides all three color
        /// columns. It then raises a Heading change notification so other views holding groups can
        /// repaint.
        /// </summary>
        private void tbbColor_Click(object sender, EventArgs e)
        {

            if (CurrentDS == null)
                return;
            tbbColor.Checked = !tbbColor.Checked;
            Properties.Settings.Default.UseColorCoding = tbbColor.Checked;
            colHeadingColor.Visible = Properties.Settings.Default.UseColorCoding;
            HeadingColorSelect.Visible = Properties.Settings.Default.UseColorCoding;
            Color1.Visible = Properties.Settings.Default.UseColorCoding;
            CurrentDS.Heading.NotifyChange();
        }

        /// <summary>
        /// Paints the category swatch with its parent group's color, so changing a group color
        /// needs grdCategory refreshed as well.
        /// </summary>
        private void grdCategory_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (grdCategory.DataSource == null)
                return;
            try
            {
                if (e.ColumnIndex == Color1.Index && Properties.Settings.Default.UseColorCoding)
                {
                    BudDS.CategoryRow ctRow = (BudDS.CategoryRow)((DataRowView)grdCategory.Rows[e.RowIndex].DataBoundItem).Row;
                    e.CellStyle.BackColor = CurrentDS.Heading.GetHeadingColor(ctRow.HeadingRow);
                }
            }
            catch { }
        }

        /// <summary>
        /// The Selected Color text cell is edited through the shared ColorCombobox. It is placed
        /// over the cell's display rectangle, preset to the cell's current value and dropped open.
        /// </summary>
        private void grdHeading_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == HeadingColorSelect.Index)
            {
                Rectangle rec = grdHeading.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                cboColor.Location = rec.Location;
                cboColor.SelectColor(grdHeading.CurrentCell.Value.ToString());
                cboColor.Visible = true;
                cboColor.DroppedDown = true;
            }
        }

        private void grdHeading_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Writes the combo's choice back as text, hides the combo and commits. Both grids are
            // repainted because the category swatches use the group color.
            if (e.ColumnIndex == HeadingColorSelect.Index)
            {
                grdHeading.CurrentCell.Value = cboColor.SelectedColor();
                cboColor.Visible = false;
                EndEditing();
                grdHeading.Refresh();
                grdCategory.Refresh();
            }
        }

        /// <summary>
        /// Commits the color edit when focus leaves that column, even if CellEndEdit has not
        /// written a value.
        /// </summary>
        private void grdHeading_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == HeadingColorSelect.Index)
            {
                EndEditing();
            }
        }

        /// <summary>
        /// Delete in the group grid clears the current group's chosen color, so it falls back to
        /// the default. Commit errors or a missing row are swallowed.
        /// </summary>
        private void grdHeading_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                try
                {
                    if (this.EndEditing() == false)
                        return;
                    if (bscHeading.Current == null)
                    {
                        return;
                    }
                    BudDS.HeadingRow hd = (BudDS.HeadingRow)((DataRowView)bscHeading.Current).Row;
                    hd.SetHeadingColorNull();
                    grdHeading.Refresh();
                }
                catch { }
            }
        }

        /// <summary>
        /// Picking a color commits at once. That ends the cell edit and triggers CellEndEdit, which
        /// copies the value.
        /// </summary>
        private void cboColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            EndEditing();
        }

        /// <summary>
        /// Keeps the combo as wide as the swatch and Selected Color columns together, so it covers
        /// both while open.
        /// </summary>
        private void grdHeading_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            cboColor.Width = colHeadingColor.Width + HeadingColorSelect.Width;
        }

        private void FrmHeadings_KeyDown(object sender, KeyEventArgs e)
        {
            //Stop form closing when ESC pressed and combo drop down, inadvertent close
            if (e.KeyCode == Keys.Escape && cboColor.DroppedDown)
                e.Handled = true;
        }

        /// <summary>
        /// Like btnFind_Click, but it passes the group row to SelectCategory to search for payments
        /// in all of the group's categories.
        /// </summary>
        private void btnFindHeading_Click(object sender, EventArgs e)
        {
            if (this.EndEditing() == false)
                return;
            BudDS.HeadingRow hd = null;
            if (bscHeading.Current == null)
                return;
            hd = (BudDS.HeadingRow)((DataRowView)bscHeading.Current).Row;
            if (hd == null)
                return;
            FrmFind frm = new FrmFind(MainForm, CurrentDS, DateTime.MinValue, DateTime.MaxValue, false, false, false);
            frm.SelectCategory(hd);
            frm.DoFind();
            frm.HideShow();
            frm.ShowDialog();
        }


        /// <summary>
        /// Holds one color name for the list built by SetupColors. The Name property reads and
        /// writes the public name field.
        /// </summary>
        private class col
        {
            public string name;
            public Color myColor;
            private int index;

            public string Name
            {
                get
                {
                    return name;
                }
                set
                {
                    name = value;
                }
            }
        }
    }
}
