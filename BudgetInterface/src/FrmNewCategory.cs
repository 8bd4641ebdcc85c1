/*
 * Creates or edits a budget category row in a BudDS through a dialog. The static
 * CheckIfNewCategory helpers open the dialog when a list's "-1" entry is picked and return the
 * resulting category id. One constructor prepares a blank category from a dataset, heading and
 * filters; the other loads an existing CategoryRow into the controls. Heading, repayment-type and
 * account-type handlers call SetCategoryDebt and HideShow, which resize the form, show the debt
 * panel and reset binding filters and defaults. btnOK_Click checks that the name is unique, then
 * writes the category, its linked debt or asset account and an optional schedule; NewCategoryID
 * reports the outcome, with -2 meaning a duplicate name was rejected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BudgetBusiness;
using System.Data;
using System.ComponentModel;
using BudgetInterface.Properties;


namespace BudgetInterface
{
    public partial class FrmNewCategory : Form
    {
        /// <summary>
        /// Heading row the category belongs to; it is replaced whenever the user picks another
        /// heading.
        /// </summary>
        BudDS.HeadingRow hd;
        /// <summary>
        /// Category being edited; it is null for a new category until btnOK_Click adds the row and
        /// stores it here.
        /// </summary>
        public BudDS.CategoryRow ct;
        /// <summary>
        /// Set while the balance-date calendar drop-down is open and cleared when it closes.
        /// </summary>
        bool mblnBalanceDateIsOpen;
        /// <summary>
        /// Result reported by NewCategoryID: -1 at first, -2 after a duplicate name is rejected,
        /// the new CategoryID after a successful add.
        /// </summary>
        private short NewID = -1;
        /// <summary>
        /// Base heading filter passed on to FrmNewHeading.CheckIfNewHeading; it is stored without
        /// the " or HeadingID&lt;0" clause the constructor adds to the binding source.
        /// </summary>
        private string HeadingFilter = "";

        #region methods to call these forms

        /// <summary>
        /// start new category form if new category is selected
        /// </summary>
        /// <returns>
        /// id of newly added category, -1 if not changed or cancelled
        /// </returns>
        public static short CheckIfNewCategory(ListBox cb, BudDS ds, bool AddDefinition, BudDS.HeadingRow hd, string strHeadingFilter) 
        {
            // The "-1" value marks the list entry that asks for a new category; any other value is
            // returned as an existing category id.
            if (cb.SelectedValue != null &&  cb.SelectedValue.ToString() == "-1")
            {
                // Opens with one period of "M", the "N" repayment type and no debt filter.
                FrmNewCategory frm = new FrmNewCategory(ds, AddDefinition, hd, strHeadingFilter, (byte)1, "M", "N", "");
                // btnOK_Click sets DialogResult to None on a duplicate name, so the dialog
                // normally stays open; it can still return with NewCategoryID at -2, for example
                // when adding the row throws after an earlier duplicate, and the loop then reopens
                // it.
                DialogResult dlgResult = frm.ShowDialog();
                while (frm.NewCategoryID == -2 && dlgResult != DialogResult.Cancel) 
                    dlgResult = frm.ShowDialog();

                // Cancel, or an OK that left NewID at -1, both yield -1, so callers see -1
                // whenever no category was added.
                return dlgResult == DialogResult.Cancel || frm.NewCategoryID == -1 
                    ? (short)-1 : frm.NewCategoryID ;
            }
            else if (cb.SelectedValue == null)
            {
                return -1;
            }
            // The selected value is unboxed to short, so the list's value member must hold short
            // ids.
            return (short)cb.SelectedValue;
        }
        /// <summary>
        /// ComboBox version: the period count and periodicity come from the caller, and only a Yes
        /// result counts as success.
        /// </summary>
        public static short CheckIfNewCategory(ComboBox ComboBox, BudDS ds, bool AddDefinition, BudDS.HeadingRow hd, string strHeadingFilter, byte nPeriods, string Periodicity)
        {
            if (ComboBox.SelectedValue != null && ComboBox.SelectedValue.ToString() == "-1")
            {
                // Clears the "-1" selection before opening the dialog, so the combo no longer
                // shows the new-category entry while the dialog is up.
                ComboBox.SelectedIndex = -1;
                FrmNewCategory frm = new FrmNewCategory(ds, AddDefinition, hd, strHeadingFilter, nPeriods, Periodicity, "N", "");
                DialogResult dlgResult = frm.ShowDialog();
                // Reopens the dialog only while it keeps ending with Yes and the id still reads
                // -2; Cancel or any other result ends the loop.
                while (frm.NewCategoryID == -2 && dlgResult == DialogResult.Yes)
                    dlgResult = frm.ShowDialog();

                // Any result other than Yes, or an id still at -1, gives -1.
                return dlgResult != DialogResult.Yes || frm.NewCategoryID == -1
                    ? (short)-1 : frm.NewCategoryID;
            }
                // A null selection or a value that is not a boxed short throws on the cast, and
                // the catch turns that into -1.
                try
                {
                    return (short)ComboBox.SelectedValue;
                }
                catch { return -1; }
        }

        #endregion
        #region constructors and data setup

        /// <summary>
        /// Parameterless constructor: only the designer setup runs, with the designer's own BudDS
        /// and no category loaded.
        /// </summary>
        public FrmNewCategory()
        {
            InitializeComponent();
        }
        /// <summary>
        /// for a new Category - after choosing a new category in the budget item form
        /// </summary>
        public FrmNewCategory(BudDS ds, bool AddDefinition, BudDS.HeadingRow hd, string strHeadingFilter, byte nPeriods, string Periodicity, string CategoryDebtID, string CategoryDebtFilter)
        {
            // CurrentDS has to be assigned before SetDatasource so that every binding source
            // points at the caller's dataset and not at the empty designer instance.
            InitializeComponent();
            HeadingFilter = strHeadingFilter;
            CurrentDS = ds;
            SetDatasource();
            txtName.MaxLength = ds.Category.CategoryColumn.MaxLength;

            // Keeps rows with a negative HeadingID in the heading list. For example, a filter of
            // "PaymentTypeID='E'" becomes "PaymentTypeID='E' or HeadingID<0". Negative values such
            // as the -1 the Insert key selects are the ones that start a new heading.
            if (strHeadingFilter != "") strHeadingFilter += " or HeadingID<0";
            bscHeading.Filter = strHeadingFilter;
            cboOtherAccount.SelectedIndex = -1;
            bscCategoryDebt.Filter = CategoryDebtFilter;
            cboCategoryDebt.SelectedValue = CategoryDebtID;
            dtmRecent.CustomFormat = BudDS.DateFormat;
            cbxPause.Checked = false;
            cbxEditItem.Checked = true;
            // With a heading supplied, the name box is ready at once. Without one, the name stays
            // disabled until cboHeading_SelectedIndexChanged accepts a heading.
            if (hd != null)
            {
                this.hd = hd;
                // ActiveControl is not cboHeading yet, so this programmatic selection does not
                // pass the guard in cboHeading_SelectedIndexChanged and no new-heading prompt
                // appears.
                cboHeading.SelectedValue = hd.HeadingID;
                txtType.Text = hd.PaymentType.ToString();
                // Only transfer ("T") and "S" headings use a second account, so the other-account
                // combo and its label are shown just for them.
                cboOtherAccount.Visible = hd.PaymentTypeID == "T" || hd.PaymentTypeID == "S";
                accountIDLabel.Visible = hd.PaymentTypeID == "T" || hd.PaymentTypeID == "S";
                SetCategoryDebt();
                txtName.Focus();
            }
            else
            {
                txtName.Enabled = false;
                cboHeading.SelectedIndex = -1;
                cboHeading.Focus();
            }
            // A non-empty repayment-type filter preselects category type "R"; otherwise "O" is
            // used.
            if (CategoryDebtFilter != "") cboCategoryType.SelectedValue = "R";
            else cboCategoryType.SelectedValue = "O";
            cboAccounttype.SelectedIndex = -1;
            cboAccounttype.SelectedValue = "L";
            cboAccount.SelectedIndex = -1;
            cboAccount.Visible = Settings.Default.AllowMultipleAccounts;
            lblUsualAccount.Visible = Settings.Default.AllowMultipleAccounts;
            cboPeriodicity.SelectedIndex = -1;
            // In history mode, the balance date starts one day before the first data date. For
            // example, a first data date of 1 March gives 28 or 29 February.
            if (ds.HistoryMode && !ds.CurrentSettings.IsFirstDataDateNull())
            {
                cbxBalanceDate.Checked = true;
                dtmRecent.Visible = true;
                dtmRecent.Value = ds.CurrentSettings.FirstDataDate.AddDays(-1);
            }
            // From here on, cboHeading counts as the active control, so later heading changes by
            // the user run the new-heading logic.
            this.ActiveControl = cboHeading;
            // Without AddDefinition, the zero-budget-item option is both unchecked and hidden, so
            // btnOK_Click never adds a schedule.
            if (!AddDefinition)
            {
                cbxAddDefinition.Checked = false;
                cbxAddDefinition.Visible = false;
            }
        }
        /// <summary>
        /// set data sources for binding sources
        /// </summary>
        private void SetDatasource()
        {
            // Each binding source is pointed at CurrentDS again because the edit constructor only
            // learns the dataset from the category row.
            bscHeading.DataSource = CurrentDS;
            bscAccount.DataSource = CurrentDS;
            bscAccountTransfer.DataSource = CurrentDS;
            bscParty.DataSource = CurrentDS;
            bscAccountTypeDebt.DataSource = CurrentDS;
            bscCategoryDebt.DataSource = CurrentDS;
            bscCategoryType.DataSource = CurrentDS;
            bscCategoryArrears.DataSource = CurrentDS;
            bscPeriodicities.DataSource = CurrentDS;
            // The name length follows the dataset's Category column limit rather than the
            // designer's fixed 50.
            txtName.MaxLength = CurrentDS.Category.CategoryColumn.MaxLength;
        }
        /// <summary>
        /// for an existing category, can be opened to edit the category details
        /// </summary>
        public FrmNewCategory(BudDS.CategoryRow ct, string CategoryDebtFilter, bool EditITemAfter)
        {
            InitializeComponent();
            this.ct = ct;
            this.Text = "Edit Category";
            btnOK.Text = "&Close";
            cbxEditItem.Visible = EditITemAfter;
            // Editing the budget item afterwards is preselected only for debt or investment
            // categories, and only when debts are enabled in settings.
            cbxEditItem.Checked = ct.IsDebtOrInvest && Settings.Default.AllowDebts;
            // Expense and income categories may move only between "E" and "A" headings, and "S"
            // and "T" categories only between "S" and "T" headings.
            if (ct.PaymentType == EPaymentType.Expenses || ct.PaymentType == EPaymentType.Income)
                HeadingFilter = "PaymentTypeID IN ('E','A')";
            else
                HeadingFilter = "PaymentTypeID IN ('S','T')";
            // HeadingID>0 leaves out the negative new-heading row, so a heading cannot be created
            // from the edit form.
            HeadingFilter += " and HeadingID>0";
            this.hd = ct.HeadingRow;
            dtmRecent.CustomFormat = BudDS.DateFormat;
            bscHeading.Filter = HeadingFilter;
            // The dataset is taken from the category row's own table, so edits go to the same
            // BudDS that holds the row.
            CurrentDS = (BudDS)ct.Table.DataSet;
            SetDatasource();
            bscCategoryDebt.Filter = CategoryDebtFilter;
            if (!ct.IsReducePctNull())
                txtReduce.Text = ct.ReducePct.ToString();

            if (!ct.IsCommentNull())
                txtCatComment.Text = ct.Comment;
            txtType.Text = ct.HeadingRow.PaymentType.ToString();
            cboOtherAccount.SelectedIndex = -1;
            cboAccount.SelectedIndex = -1;
            cboAccount.Visible = Settings.Default.AllowMultipleAccounts;
            cbxPause.Checked = ct.LongCOStatus == 1;
            lblUsualAccount.Visible = Properties.Settings.Default.AllowMultipleAccounts;
            if (ct.AccountRowByAccount_CategoryDefault != null)
                cboAccount.SelectedValue = ct.DefaultAccountID;
            if (!ct.IsOtherAccountIDNull())
                cboOtherAccount.SelectedValue = ct.OtherAccountID;
            cbxNet.Checked = !ct.IsIsNetNull() && ct.IsNet;
            cboHeading.SelectedValue = hd.HeadingID;
            cboOtherAccount.Visible = hd.PaymentTypeID == "T" || hd.PaymentTypeID == "S";
            accountIDLabel.Visible = hd.PaymentTypeID == "T" || hd.PaymentTypeID == "S";
            txtName.Text = ct.Category;
            txtName.Focus();

            bscAccountTypeDebt.Filter = "";
            cboCategoryType.SelectedValue = ct.CategoryTypeID;
            // The carry-over icon is shown for category types "C" and "P".
            pcbCarryover.Visible = "CP".Contains(cboCategoryType.SelectedValue.ToString());
            // A null or zero period count keeps the designer default of 1.
            if (!ct.IsnPeriodsNull() && ct.nPeriods>0)
                nPeriodsNumericUpDown.Value = ct.nPeriods;
            if (ct.IsPeriodicityNull())
                cboPeriodicity.SelectedIndex = -1;
            else
                cboPeriodicity.SelectedValue = ct.Periodicity;

            cbxAddDefinition.Visible = false;
            if (!ct.IsWebsiteNull())
                txtWebsite.Text = ct.Website;
            cboCategoryDebt.SelectedValue = ct.CategoryDebtID;
            SetCategoryDebt();
            // "L" is the default account type; it is replaced by the linked account's type below
            // when there is one.
            cboAccounttype.SelectedValue = "L";
            if (ct.AccountRowByAccount_CategoryOther != null)
            {
                try
                {
                    // Reading a null Secured value from a typed row throws; the empty catch then
                    // leaves the box unchecked.
                    cbxSecured.Checked = ct.AccountRowByAccount_CategoryOther.Secured;
                }
                catch { }
                cboAccounttype.SelectedValue = ct.AccountRowByAccount_CategoryOther.AccountTypeID;
                if (!ct.AccountRowByAccount_CategoryOther.IsLastKnownBalanceNull())
                    txtBalance.Text = ct.AccountRowByAccount_CategoryOther.LastKnownBalance.ToString("#,##0.00");

                if (!ct.AccountRowByAccount_CategoryOther.IsLastKnownDateNull())
                {
                    dtmRecent.Value = ct.AccountRowByAccount_CategoryOther.LastKnownDate;
                    cbxBalanceDate.Checked = true;
                    dtmRecent.Visible = true;
                }
                else
                    dtmRecent.Visible = false;
            }
            // false keeps the account type loaded above; HideShow applies its own default only
            // when nothing is selected.
            HideShow(false);
        }
        #endregion
        #region events
        /// <summary>
        /// allow add if name changed to non blank
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Add or Close is enabled only when there is a name and a heading is selected.
            btnOK.Enabled = txtName.Text != "" && cboHeading.SelectedIndex != -1;            
        }
        /// <summary>
        /// Insert key means start new heading
        /// </summary>
        private void cboHeading_KeyDown(object sender, KeyEventArgs e)
        {
            // Selecting -1 raises SelectedIndexChanged while the combo is focused, which sends it
            // through the new-heading path.
            if (e.KeyCode == Keys.Insert) cboHeading.SelectedValue = -1;
        }
        private void cboAccount_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete clears the usual account, so btnOK_Click stores no default account for a new
            // category and leaves an existing one unchanged.
            if (e.KeyCode == Keys.Delete) cboAccount.SelectedIndex = -1;
        }
        private void cboOtherAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) cboOtherAccount.SelectedIndex = -1;
        }
        /// <summary>
        /// change the payment type if head group etc. changed - turn off controls as appropriate
        /// </summary>
        private void cboHeading_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only changes made while the combo has focus are handled, so selections set by code
            // in the constructors are ignored.
            if (cboHeading != this.ActiveControl) return;
            string strCurrentType = "";
            txtType.Text = "";

            if (this.hd != null)
                strCurrentType = this.hd.PaymentTypeID;
            // CheckIfNewHeading returns a positive id for a usable heading, which may be one it
            // has just created. Any other value clears the selection and disables the name box.
            short NewID = FrmNewHeading.CheckIfNewHeading(cboHeading, CurrentDS, HeadingFilter, strCurrentType);

            if (NewID > 0)
            {
                cboHeading.SelectedValue = NewID;
                hd = (BudDS.HeadingRow)((DataRowView)cboHeading.SelectedItem).Row;
                txtType.Text = hd.PaymentType.ToString();
                SetCategoryDebt();
                cboOtherAccount.Visible = hd.PaymentTypeID == "T" || hd.PaymentTypeID == "S";
                accountIDLabel.Visible = hd.PaymentTypeID == "T" || hd.PaymentTypeID == "S";
                // Resets the transfer-account list to every account in group 0. An "S" heading
                // then narrows it to accounts of type 'S'.
                bscAccountTransfer.Filter = "AccountGroup=0";
                if (hd.PaymentTypeID == "T")
                    accountIDLabel.Text = "Trans Account";
                if (hd.PaymentTypeID == "S")
                {
                    accountIDLabel.Text = "Cash A/c";
                    bscAccountTransfer.Filter = "AccountTypeID='S'";
                    if (bscAccountTransfer.Count == 1) cboAccount.SelectedIndex = 0;
                }
                txtName.Enabled = true;
                txtName.Focus();
            }
            else
            {
                cboHeading.SelectedIndex = -1;
                cboOtherAccount.Visible = false;
                accountIDLabel.Visible = false;
                txtName.Enabled = false;
            }
            // Applies the same enabling rule as txtName_TextChanged after the heading has changed.
            btnOK.Enabled = txtName.Text != "" && cboHeading.SelectedIndex != -1;
        }
        private void FrmNewCategory_Shown(object sender, EventArgs e)
        {
            // When a heading is already shown, the name box gets focus instead of the heading
            // combo.
            if (cboHeading.Text != "") this.ActiveControl = this.txtName;
        }
        private void SetCategoryDebt()
        {
            try
            {
                // A null SelectedItem makes this cast throw, and the empty catch then leaves the
                // repayment type alone.
                BudDS.HeadingRow hd = (BudDS.HeadingRow)((DataRowView)cboHeading.SelectedItem).Row;
                // "T" and "S" headings force repayment type "N" and lock the combo; other headings
                // leave the current value and unlock it.
                if (hd.PaymentTypeID == "T" || hd.PaymentTypeID == "S")
                    cboCategoryDebt.SelectedValue = "N";
                cboCategoryDebt.Enabled = !(hd.PaymentTypeID == "T" || hd.PaymentTypeID == "S");
            }
            catch { }
        }
        private void cboCategoryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The pause option applies only to category type "C".
            cbxPause.Visible = "C".Equals(cboCategoryType.SelectedValue);
            pcbCarryover.Visible = "CP".Contains(cboCategoryType.SelectedValue.ToString());
        }
        private void cboCategoryDebt_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // When the user picks any repayment type other than "N", the category type
                // switches to "R". The check against the active control keeps changes made by code
                // from doing this.
                if (cboCategoryDebt == this.ActiveControl && !"N".Equals(cboCategoryDebt.SelectedValue))
                    cboCategoryType.SelectedValue = "R";
            }
            catch { }
            // true lets HideShow replace the account type with the default for the new repayment
            // type.
            HideShow(true);
        }
        /// <summary>
        /// display only if appropriate for the repayment type
        /// </summary>
        private void HideShow(bool CatDebtChanged)
        {
            if (cboCategoryDebt.Text == ECategoryDebt.Investment.ToString())
                lblDebtType.Text = "Asset Type";
            else
                lblDebtType.Text = "Debt Type";

            // Debt or asset fields need both the AllowDebts setting and repayment type D, O, V or
            // I. The form widens to 580 to show the panel at x=286 and shrinks to 300 to show only
            // the left column.
            bool blnVisible = Settings.Default.AllowDebts && "DOVI".Contains(cboCategoryDebt.SelectedValue.ToString());
            if (blnVisible) this.Width = 580;
            else this.Width = 300;
            cboAccounttype.Visible = blnVisible;
            lblDebtType.Visible = blnVisible;

            pct.Visible = false;
            // Each repayment type restricts the account types offered. "I" allows only 'O', "V"
            // offers group 1 with default "Q", and the rest offer group -1 without 'O', with
            // default "L".
            if ("I".Equals(cboCategoryDebt.SelectedValue))
            {
                bscAccountTypeDebt.Filter = "AccountTypeID='O'";
                cboAccounttype.SelectedValue = "O";
            }
            else if ("V".Equals(cboCategoryDebt.SelectedValue))
            {
                bscAccountTypeDebt.Filter = "AccountGroup=1";
                // The default is applied only when nothing is selected or the repayment type has
                // just changed, so a loaded or chosen account type survives other refreshes.
                if (cboAccounttype.SelectedIndex == -1 || CatDebtChanged)
                    cboAccounttype.SelectedValue = "Q";
                pct.Visible = true;
                pct.Image = UI.imageList.Images[16];
            }
            else
            {
                bscAccountTypeDebt.Filter = "AccountGroup=-1 and AccountTypeID<>'O'";
                if (cboAccounttype.SelectedIndex == -1 || CatDebtChanged)
                    cboAccounttype.SelectedValue = "L";
                pct.Visible = true;
                pct.Image = UI.imageList.Images[5];
            }

            // The debt panel's visibility depends only on the repayment type, not on the
            // AllowDebts setting.
            blnVisible = "IDOV".Contains(cboCategoryDebt.SelectedValue.ToString());
            grpDebt.Visible = blnVisible;
            cbxSecured.Visible = "OD".Contains(cboCategoryDebt.SelectedValue.ToString());

            // Sets the final label: "Debt Type" here, switched to "Asset Type" only for "V" below.
            lblDebtType.Text = "Debt Type";
            // Repayment type "I" has no balance date, so the date panel is hidden for it.
            pnlBalanceDate.Visible = cboCategoryDebt.SelectedValue.ToString() != "I";
            lblOD.Visible = "O".Contains(cboAccounttype.SelectedValue.ToString());
            if (cboCategoryDebt.SelectedValue.ToString() == "V")
            {
                lblBalance.Text = "Balance (+ve)";
                lblType.ForeColor = UI.IncomeColor;
                lblDebtType.Text = "Asset Type";
            }
            else if (cboCategoryDebt.SelectedValue.ToString() == "I")
            {
                lblBalance.Text = "Balance (-ve)";
                lblType.ForeColor = UI.ExpenseColor;

            }
            else
            {
                lblBalance.Text = "Balance (-ve)";
                lblType.ForeColor = UI.ExpenseColor;
            }
            // The large type caption shows the repayment type's name in upper case.
            BudDS.CategoryDebtRow cdr = CurrentDS.CategoryDebt.FindByCategoryDebtID(cboCategoryDebt.SelectedValue.ToString());
            lblType.Text = cdr.CategoryDebt.ToUpper();
        }
        /// <summary>
        /// get balance of debt account - warn and reverse sign if needed
        /// </summary>
        private void txtBalance_Validating(object sender, CancelEventArgs e)
        {
            // An empty balance is accepted, and btnOK_Click then leaves the stored balance
            // unchanged.
            if (txtBalance.Text == "") return;
            Utils.CheckCalc(txtBalance);
            float f;
            // Text that is not a number cancels validation, which keeps focus in the box.
            if (!float.TryParse(txtBalance.Text, out f))
            {
                e.Cancel = true;
                return;
            }
            BudDS.CategoryDebtRow cdr = CurrentDS.CategoryDebt.FindByCategoryDebtID(cboCategoryDebt.SelectedValue.ToString());
            // ReverseBalance returns a warning when the sign does not suit the repayment type. OK
            // negates the value, so "250" becomes "-250.00"; Cancel keeps the text as typed, and
            // validation passes either way.
            string msg = cdr.ReverseBalance(f);
            if (msg != "")
            {
                if (MessageBox.Show(msg, "Balance", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    return;
                else
                    txtBalance.Text = (-f).ToString("#,##0.00");
            }
        }
        private void cboAccounttype_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing account type "O" switches the repayment type to "I". HideShow then narrows
            // the account types to 'O' alone.
            if (cboAccounttype.SelectedValue != null && cboAccounttype.SelectedValue.ToString() == "O")
            {
                cboCategoryDebt.SelectedValue = "I";
            }
            HideShow(false);
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The button starts disabled until a name exists, so this check is only a backstop.
            if (txtName.Text == "") return;

            // Names are compared case-insensitively against every category not marked deleted. The
            // category being edited is skipped so that it can keep its own name.
            foreach (BudDS.CategoryRow cr in CurrentDS.Category)
            {
                if (cr.RowState != DataRowState.Deleted && cr.Category.ToLower() == txtName.Text.ToLower() && cr != ct)
                {
                    MessageBox.Show("Category name must be unique - value '" + txtName.Text + "' already exists, in group '" + cr.HeadingRow.Heading + "'", "New Category", MessageBoxButtons.OK);
                    txtName.Text = "";
                    // -2 tells the CheckIfNewCategory loops that the name was rejected.
                    // DialogResult None overrides the button's Yes, so the dialog stays open.
                    NewID = -2;
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            // A debt, investment or asset category must not share its name with any account,
            // except the account already linked to this category.
            if (Settings.Default.AllowDebts && "IDV".Contains(cboCategoryDebt.SelectedValue.ToString()))
            {
                foreach (BudDS.AccountRow ar in CurrentDS.Account)
                {
                    if (ar.RowState != DataRowState.Deleted && ar.Account.ToLower() == txtName.Text.ToLower())
                    {
                        if (ct == null || ct.IsOtherAccountIDNull() || ct.AccountRowByAccount_CategoryOther != ar)
                        {
                            if (cboCategoryDebt.SelectedValue.ToString() == "V")
                                MessageBox.Show("Asset name must be unique - value '" + txtName.Text + "' already exists", "New Category", MessageBoxButtons.OK);
                            else
                                MessageBox.Show("Debt name must be unique - value '" + txtName.Text + "' already exists", "New Category", MessageBoxButtons.OK);
                            txtName.Text = "";
                            NewID = -2;
                            this.DialogResult = DialogResult.None;
                            return;
                        }
                    }
                }
            }
            if (ct == null)
            {
                BudDS.HeadingRow hr = (BudDS.HeadingRow)((DataRowView)bscHeading.Current).Row;
                // The heading id is given as the column default before NewCategoryRow so the new
                // row picks it up. The default stays on the column for rows created later.
                CurrentDS.Category.HeadingIDColumn.DefaultValue = hr.HeadingID;
                BudDS.CategoryRow cr = CurrentDS.Category.NewCategoryRow();
                cr.CategoryTypeID = cboCategoryType.SelectedValue.ToString();
                cr.Category = txtName.Text;
                // A default account is stored only when the combo is visible, that is when
                // multiple accounts are allowed, and has a selection.
                if (cboAccount.Visible && cboAccount.SelectedIndex != -1)
                {
                    BudDS.AccountRow ar = (BudDS.AccountRow)((DataRowView)bscAccount.Current).Row;
                    cr.DefaultAccountID = ar.AccountID;
                }
                if (cboOtherAccount.SelectedIndex != -1 && cboOtherAccount.Visible)
                {
                    BudDS.AccountRow ar = (BudDS.AccountRow)((DataRowView)bscAccountTransfer.Current).Row;
                    cr.OtherAccountID = ar.AccountID;
                }
                else if (hr.PaymentTypeID == "S")
                {
                    // An "S" heading with no other account chosen uses the first account of type
                    // 'S'. When none exists, a new account named "Cash" is added and used.
                    if (CurrentDS.Account.Select("AccountTypeID='S'").Length == 0)
                    {
                        BudDS.AccountRow ar2 = (BudDS.AccountRow)CurrentDS.Account.NewRow();
                        ar2.Account = "Cash";
                        CurrentDS.Account.AddAccountRow(ar2);
                        cr.OtherAccountID = ar2.AccountID;
                    }
                    else
                        cr.OtherAccountID = (short)CurrentDS.Account.Select("AccountTypeID='S'")[0]["AccountID"];
                }
                // txtReduce_Validating has already rejected text that is not a number, so Parse
                // here sees either a number or nothing.
                if (txtReduce.Text != "")
                    cr.ReducePct = float.Parse(txtReduce.Text);
                cr.Comment = txtCatComment.Text;
                cr.IsNet = cbxNet.Checked;
                // The stored flag is the opposite of the pause box.
                cr.LongCOSpend = !cbxPause.Checked;
                cr.Website = txtWebsite.Text;
                // The period count is saved only together with a chosen periodicity.
                if (cboPeriodicity.SelectedIndex != -1)
                {
                    cr.Periodicity = cboPeriodicity.SelectedValue.ToString();
                    cr.nPeriods = (byte)nPeriodsNumericUpDown.Value;
                }
                try
                {
                    // The row is added before CategoryDebtID is set, and the debt account is
                    // written after that. Any exception in this block shows a message and returns.
                    // The dialog still closes with Yes, and NewID keeps its earlier value.
                    CurrentDS.Category.AddCategoryRow(cr);
                    if (cboCategoryDebt.SelectedIndex != -1) cr.CategoryDebtID = cboCategoryDebt.SelectedValue.ToString();

                    // Debt and investment categories update their linked account: its type,
                    // balance date, balance and secured flag. Its history is then recalculated
                    // from the earliest date.
                    if (cr.IsDebt || cr.IsInvest)
                    {
                        cr.AccountRowByAccount_CategoryOther.AccountTypeID = cboAccounttype.SelectedValue.ToString();
                        if (cbxBalanceDate.Checked)
                            cr.AccountRowByAccount_CategoryOther.LastKnownDate = dtmRecent.Value;
                        else
                            cr.AccountRowByAccount_CategoryOther.SetLastKnownDateNull();
                        if (txtBalance.Text != "")
                            cr.AccountRowByAccount_CategoryOther.LastKnownBalance = float.Parse(txtBalance.Text);
                        cr.AccountRowByAccount_CategoryOther.RecalculateFrom(DateTime.MinValue);
                        if (cr.IsDebt)
                            cr.AccountRowByAccount_CategoryOther.Secured = cbxSecured.Checked;
                    }

                    if (cbxAddDefinition.Checked)
                    {
                        // Adds a schedule for the new category. For debts and investments, its
                        // next date is set to yesterday; for example, a category added on 10 May
                        // gets 9 May.
                        BudDS.ScheduleDetailRow sd = CurrentDS.Schedule.AddSchedule(cr.CategoryID, true);
                        if (cr.IsDebt || cr.IsInvest)
                            sd.ScheduleRow.NextDate = DateTime.Today.AddDays(-1);
                    }
                }
                catch (Exception e1)
                {
                    MessageBox.Show("Category " + cr.Category + " cannot be added: " + e1.Message, "Add Category", MessageBoxButtons.OK);
                    return;
                }
                // ct now points at the new row, so the common steps below treat added and edited
                // categories the same way.
                NewID = cr.CategoryID;
                ct = cr;
            }
            else
            {
                BudDS.HeadingRow hr = (BudDS.HeadingRow)((DataRowView)bscHeading.Current).Row;
                // Most edit-path fields are written only when they differ from the row's current
                // value.
                if (ct.HeadingID != hr.HeadingID) ct.HeadingID = hr.HeadingID;
                if (ct.CategoryTypeID != cboCategoryType.SelectedValue.ToString()) ct.CategoryTypeID = cboCategoryType.SelectedValue.ToString();
                if (ct.Category != txtName.Text) ct.Category = txtName.Text;
                if (cboAccount.Visible && cboAccount.SelectedIndex != -1)
                {
                    BudDS.AccountRow arDef = (BudDS.AccountRow)((DataRowView)bscAccount.Current).Row;
                    if (ct.AccountRowByAccount_CategoryDefault == null || ct.DefaultAccountID != arDef.AccountID) ct.DefaultAccountID = arDef.AccountID;
                }
                ct.Comment = txtCatComment.Text;
                ct.Website = txtWebsite.Text;
                if (cboOtherAccount.Visible && cboOtherAccount.SelectedIndex != -1)
                {
                    BudDS.AccountRow ar = (BudDS.AccountRow)((DataRowView)bscAccountTransfer.Current).Row;
                    if (ct.IsOtherAccountIDNull() || ct.OtherAccountID != ar.AccountID)
                        ct.OtherAccountID = ar.AccountID;
                }
                else if (ct.PaymentTypeID == "S")
                {
                    // An "S" category without a chosen other account is linked to the first
                    // transfer-list account, or to a new "Cash" account when the list is empty.
                    if (bscAccount.Count != 0)
                    {
                        BudDS.AccountRow ar = (BudDS.AccountRow)((DataRowView)bscAccountTransfer[0]).Row;
                        if (ct.OtherAccountID != ar.AccountID) ct.OtherAccountID = ar.AccountID;
                    }
                    else
                    {
                        BudDS.AccountRow ar = (BudDS.AccountRow)CurrentDS.Account.NewRow();
                        ar.Account = "Cash";
                        CurrentDS.Account.AddAccountRow(ar);
                        ct.OtherAccountID = ar.AccountID;
                    }
                }
                if (ct.IsIsNetNull() || ct.IsNet != cbxNet.Checked)
                    ct.IsNet = cbxNet.Checked;
                ct.LongCOSpend = !cbxPause.Checked;
                if (cboPeriodicity.SelectedIndex != -1)
                {
                    if (ct.IsPeriodicityNull() || ct.Periodicity != cboPeriodicity.SelectedValue.ToString()) ct.Periodicity = cboPeriodicity.SelectedValue.ToString();
                    if (ct.IsnPeriodsNull() || ct.nPeriods != (byte)nPeriodsNumericUpDown.Value) ct.nPeriods = (byte)nPeriodsNumericUpDown.Value;
                }
                else
                    ct.SetPeriodicityNull();
                if (cboCategoryDebt.SelectedIndex != -1 && ct.CategoryDebtID != cboCategoryDebt.SelectedValue.ToString()) ct.CategoryDebtID = cboCategoryDebt.SelectedValue.ToString();
                if (ct.IsDebt)
                    ct.AccountRowByAccount_CategoryOther.Secured = cbxSecured.Checked;
                // An empty reduce box clears any stored percentage.
                if (txtReduce.Text != "") ct.ReducePct = float.Parse(txtReduce.Text);
                else if (!ct.IsReducePctNull()) ct.SetReducePctNull();
                if (ct.IsDebtOrInvest)
                {
                    if (ct.AccountRowByAccount_CategoryOther.AccountTypeID != cboAccounttype.SelectedValue.ToString())
                        ct.AccountRowByAccount_CategoryOther.AccountTypeID = cboAccounttype.SelectedValue.ToString();
                    if (txtBalance.Text != "")
                        ct.AccountRowByAccount_CategoryOther.LastKnownBalance = float.Parse(txtBalance.Text);
                    if (cbxBalanceDate.Checked)
                        ct.AccountRowByAccount_CategoryOther.LastKnownDate = dtmRecent.Value;
                    else if (!ct.AccountRowByAccount_CategoryOther.IsLastKnownDateNull())
                        ct.AccountRowByAccount_CategoryOther.SetLastKnownDateNull();                    
                    ct.AccountRowByAccount_CategoryOther.RecalculateFrom(DateTime.MinValue);

                    // For debts, the account's arrears category is cleared after each edit.
                    if (ct.IsDebt)
                        ct.AccountRowByAccount_CategoryOther.SetArrearsCategoryIDNull();
                }
            }
            ct.CategoryDebtID = ct.CategoryDebtID;

            // Balances across all accounts are recalculated whenever the category is a debt with a
            // balance.
            if (ct.IsDebtWithBalance)
                CurrentDS.Account.ReCalcBalances();
        }
        /// <summary>
        /// Read by the CheckIfNewCategory helpers after each ShowDialog.
        /// </summary>
        public short NewCategoryID { get { return NewID; } }

        private void cboArrears_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Empty input is allowed. Any text that is not a number cancels validation, and no range
        /// is checked.
        /// </summary>
        private void txtReduce_Validating(object sender, CancelEventArgs e)
        {
            if (txtReduce.Text == "") return; 
            float value = 0;
            if (!float.TryParse(txtReduce.Text, out value))
                e.Cancel = true;
        }
        private void cboPeriodicity_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete clears the periodicity. When an existing category is saved, this also clears
            // its stored periodicity.
            if (e.KeyCode == Keys.Delete) cboPeriodicity.SelectedIndex = -1;
        }
        private void cboArrears_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// hide balance date if not known
        /// </summary>
        private void cbxBalanceDate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only clicks by the user are handled; the constructors set the box without
                // showing or moving the picker here.
                if (this.ActiveControl != cbxBalanceDate) return;
                if (cbxBalanceDate.Checked)
                {
                    // Checking the box resets the date to today and shows the picker; unchecking
                    // only hides the picker.
                    dtmRecent.Value = DateTime.Today;
                    dtmRecent.Visible = true;
                }
                else
                    dtmRecent.Visible = false;
                // For a new category ct is null, so this line throws and the empty catch ends the
                // handler after the picker has been updated.
                BudDS.AccountRow ar = ct.AccountRowByAccount_CategoryOther;
                if (ar != null)
                    ar.RecalculateFrom(DateTime.MinValue);
            }
            catch { }
        }
        private void dtmRecent_CloseUp(object sender, EventArgs e)
        {
            // Records that the calendar drop-down has closed.
            mblnBalanceDateIsOpen = false;
        }
        private void dtmRecent_DropDown(object sender, EventArgs e)
        {
            // Records that the calendar drop-down is open.
            mblnBalanceDateIsOpen = true;
        }
        private void dtmRecent_ValueChanged(object sender, EventArgs e)
        {
        }
        private void pctWeb_Click(object sender, EventArgs e)
        {
            if (txtWebsite.Text == "" || txtWebsite.Text.Trim() == "http://")
            {
                FrmWebsite frm = new FrmWebsite(txtName.Text);
                if (frm.ShowDialog() == DialogResult.Cancel) return;
                txtWebsite.Text = frm.Website();
            }
            try
            {
                // The address is opened through the shell, and any failure to start it is ignored.
                System.Diagnostics.Process.Start(txtWebsite.Text);
            }
            catch { }
            return;
        }
        private void btnWebsite_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the address as typed, ignoring any failure to start it.
                System.Diagnostics.Process.Start(txtWebsite.Text);
            }
            catch { }
        }
        private void txtWebsite_Validating(object sender, CancelEventArgs e)
        {
            if (txtWebsite.Text.Trim().Length > 5 && !txtWebsite.Text.Contains("//")) txtWebsite.Text = "http://" + txtWebsite.Text;
        }

        #endregion
    }
}
