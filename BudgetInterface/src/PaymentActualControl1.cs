using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface.Properties;

namespace BudgetInterface
{
    /// <summary>
    /// Edits one recorded payment (TranDetail) inside FrmEditPayment: its date, category,
    /// account, payee, amount, description and reference, the other account of a transfer, and
    /// the parts of a split payment. The table's own column handling does the rest (balances,
    /// the transfer's other part, the transaction's fields) as each value is written.
    /// </summary>
    public partial class PaymentActualControl1 : UserControl
    {
        public event TranDetailAddedEventHandler TranDetailToBeDelayed;
        public event TranDetailAddedEventHandler TranDetailToBeSeparated;
        public event EventHandler CategoryChanged;
        public event EventHandler DeletePayment;
        public event EventHandler CloseNow;

        private BudDS.TranDetailRow currentDetail;

        /// <summary>
        /// True while the boxes are filled from the row, so their change events write nothing
        /// back.
        /// </summary>
        private bool Updating;
        /// <summary>
        /// Set when the user types in a box and cleared when the box is filled or written back.
        /// </summary>
        private bool AmountInChanged;
        private bool AmountOutChanged;
        private bool DescriptionChanged;
        private bool ReferenceChanged;

        public PaymentActualControl1()
        {
            InitializeComponent();
        }

        public void Setup(BudDS ds)
        {
            // Repoints the binding sources from the designer's data set to the one being edited.
            CurrentDS = ds;
            bscAccount.DataSource = CurrentDS;
            bscOtherAccount.DataSource = CurrentDS;
            bscParty.DataSource = CurrentDS;
            bscSplit.DataSource = CurrentDS;
            UpdateCategoryList();
            dtmTranDate.CustomFormat = BudDS.DateFormat;
            lblParty.Visible = cboParty.Visible = Settings.Default.Payees;
            rdoSplit.Visible = rdoPayment.Visible = Settings.Default.ShowSplits;
        }

        private void UpdateCategoryList()
        {
            cboCategory.DataSource = CurrentDS.Category.GetComboList(true, true, true, true);
            cboCategory.ValueMember = "CategoryID";
            cboCategory.DisplayMember = "Text";
            colCategory.ValueMember = "CategoryID";
            colCategory.DisplayMember = "Text";
            colCategory.DataSource = CurrentDS.Category.GetComboList(false, true, true, true);
        }

        /// <summary>
        /// null detaches the control from its detail.
        /// </summary>
        public void SetCurrentDetail(BudDS.TranDetailRow td)
        {
            currentDetail = td;
            if (td == null)
            {
                // The split list no longer follows a payment.
                bscSplit.Filter = "TranID=-1";
                return;
            }
            UpdateUI();
        }

        public BudDS.TranDetailRow CurrentDetail { get { return currentDetail; } }

        /// <summary>
        /// The part selected in the split list, or the payment itself when the list is hidden.
        /// </summary>
        public BudDS.TranDetailRow SelectedDetail()
        {
            if (!rdoSplit.Checked) return currentDetail;
            return (BudDS.TranDetailRow)((DataRowView)bscSplit.Current).Row;
        }

        /// <summary>
        /// Fills every box from the current detail.
        /// </summary>
        private void UpdateUI()
        {
            BudDS.TranDetailRow td = currentDetail;
            BudDS.TransactionRow tr = td.TransactionRow;
            Updating = true;
            try
            {
                dtmTranDate.Value = tr.TranDate;
                if (td.IsCategoryIDNull())
                    cboCategory.SelectedIndex = -1;
                else
                    cboCategory.SelectedValue = td.CategoryID;
                cboAccount.SelectedValue = td.AccountID;
                if (tr.IsPartyIDNull())
                    cboParty.SelectedIndex = -1;
                else
                    cboParty.SelectedValue = tr.PartyID;
                // A zero amount shows as incoming only for payment type "A"; any other zero shows
                // in the outgoing box.
                txtAmountIn.Text = "";
                txtAmountOut.Text = "";
                if (td.Amount > 0 || td.Amount == 0 && td.PaymentTypeID == "A")
                    txtAmountIn.Text = td.Amount.ToString("#,##0.00");
                else
                    txtAmountOut.Text = (-td.Amount).ToString("#,##0.00");
                txtDescription.Text = tr.IsDescriptionNull() ? "" : tr.Description;
                txtReference.Text = td.Reference;

                // A transfer shows the account of its other part: money going out of this account
                // goes to it, money coming in comes from it.
                BudDS.TranDetailRow other = td.IsTransfer ? tr.OtherPartOfTransfer(td) : null;
                lblOtherAccount.Visible = cboOtherAccount.Visible = other != null;
                if (other != null)
                {
                    lblOtherAccount.Text = td.Amount < 0 ? "To account:" : "From account:";
                    cboOtherAccount.SelectedValue = other.AccountID;
                }

                // A confirmed payment keeps its date, account and amount until it is unconfirmed;
                // a journal's amount stays editable, as in the payment list.
                bool IsConfirmed = td.TranStatusID == "C";
                dtmTranDate.Enabled = !IsConfirmed && !td.IsAdjustment;
                cboAccount.Enabled = !IsConfirmed;
                cboOtherAccount.Enabled = !IsConfirmed;
                txtAmountIn.ReadOnly = IsConfirmed && !td.IsJournal;
                txtAmountOut.ReadOnly = IsConfirmed && !td.IsJournal;

                // A split payment always shows its parts; their categories and amounts are edited
                // in the list.
                bscSplit.Filter = "TranID=" + tr.TranID;
                if (td.IsSplit) rdoSplit.Checked = true;
                ShowHideSplit();
                UpdateTotal();
            }
            finally
            {
                Updating = false;
            }
            AmountInChanged = false;
            AmountOutChanged = false;
            DescriptionChanged = false;
            ReferenceChanged = false;
        }

        private void ShowHideSplit()
        {
            bool ShowSplitList = rdoSplit.Checked;
            pnlSplit.Visible = ShowSplitList;
            cboCategory.Enabled = !ShowSplitList;
            txtAmountIn.Enabled = !ShowSplitList;
            txtAmountOut.Enabled = !ShowSplitList;
        }

        /// <summary>
        /// The total of the parts in this payment's account, shown as In or Out.
        /// </summary>
        private void UpdateTotal()
        {
            if (currentDetail == null) return;
            float Total = currentDetail.TransactionRow.TotalAmount(currentDetail.AccountRow);
            if (Total < 0)
            {
                lblTotal.Text = "Total " + CurrentDS.Currency + " Out: " + (-Total).ToString("#,##0.00");
            }
            else
            {
                lblTotal.Text = "Total " + CurrentDS.Currency + " In: " + Total.ToString("#,##0.00");
            }
            btnSeparate.Enabled = bscSplit.Count > 1;
        }

        /// <summary>
        /// Forces the split radio button on startup
        /// </summary>
        public void ShowSplit()
        {
            rdoSplit.Checked = true;
        }

        /// <summary>
        /// Splits the payment: a part is added for the amount not yet given to a category, and the
        /// parts are shown.
        /// </summary>
        public void Split()
        {
            if (currentDetail == null) return;
            EndEdits();
            AddPart();
            rdoSplit.Checked = true;
            SetCurrentDetail(currentDetail);
        }

        private void AddPart()
        {
            BudDS.TransactionRow tr = currentDetail.TransactionRow;
            // The split total is set from the account before the part is added, so the new part
            // takes what is still unallocated.
            tr.SetSplitTotal(currentDetail.AccountRow);
            CurrentDS.TranDetail.TranIDColumn.DefaultValue = tr.TranID;
            CurrentDS.TranDetail.AccountIDColumn.DefaultValue = currentDetail.AccountID;
            if (!currentDetail.IsTransfer)
                CurrentDS.TranDetail.CategoryIDColumn.DefaultValue = currentDetail.CategoryID;
            // The new-row handling gives the part its ID and amount, as when a payment is copied.
            CurrentDS.TranDetail.EnableNew(true);
            BudDS.TranDetailRow part = CurrentDS.TranDetail.NewTranDetailRow();
            CurrentDS.TranDetail.EnableNew(false);
            part.IsSplit = true;
            CurrentDS.TranDetail.AddTranDetailRow(part);
            tr.CalcIsSplit();
        }

        /// <summary>
        /// Writes back whatever is still being typed.
        /// </summary>
        public void EndEdits()
        {
            grdSplit.EndEdit();
            bscSplit.EndEdit();
            SaveAmountIn();
            SaveAmountOut();
            SaveDescription();
            SaveReference();
        }

        /// <summary>
        /// True when the status changed and the form stays open.
        /// </summary>
        public bool ChangeConfirmStatus()
        {
            EndEdits();
            if (currentDetail == null) return false;
            BudDS.TransactionRow tr = currentDetail.TransactionRow;
            // Unconfirming makes the payment editable again, so the form stays open; confirming
            // finishes with it.
            if (tr.TranStatusID == BudDS.TranStatusDataTable.TranStatusID(ETranStatus.Confirmed))
            {
                tr.TranStatusID = BudDS.TranStatusDataTable.TranStatusID(ETranStatus.Edited);
                return true;
            }
            tr.TranStatusID = BudDS.TranStatusDataTable.TranStatusID(ETranStatus.Confirmed);
            return false;
        }

        /// <summary>
        /// Moves the payment from an arrears category into the debt whose arrears it is.
        /// </summary>
        public void Arreasrs()
        {
            if (currentDetail == null || currentDetail.IsCategoryIDNull()) return;
            BudDS.AccountRow Debt = currentDetail.CategoryRow.ArrearsDebt;
            if (Debt == null || Debt.CategoryRow == null) return;
            ChangeCategory(Debt.CategoryRow.CategoryID);
        }

        /// <summary>
        /// Writes the category; the table's handling may replace the detail (a transfer's parts),
        /// so the payment's main detail is taken then. The form is told in both cases.
        /// </summary>
        private void ChangeCategory(short CategoryID)
        {
            BudDS.TransactionRow tr = currentDetail.TransactionRow;
            if (currentDetail.IsCategoryIDNull() || currentDetail.CategoryID != CategoryID)
                currentDetail.CategoryID = CategoryID;
            if (currentDetail.RowState == DataRowState.Deleted || currentDetail.RowState == DataRowState.Detached)
                currentDetail = tr.MainDetails[0];
            SetCurrentDetail(currentDetail);
            if (CategoryChanged != null) CategoryChanged(this, EventArgs.Empty);
        }

        #region Control events

        private void dtmTranDate_ValueChanged(object sender, EventArgs e)
        {
            if (Updating || currentDetail == null) return;
            // The transaction's date moves all its parts, as the form's day buttons do.
            if (currentDetail.TransactionRow.TranDate != dtmTranDate.Value.Date)
                currentDetail.TransactionRow.TranDate = dtmTranDate.Value.Date;
        }

        private void cboCategory_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Updating || currentDetail == null) return;
            BudDS.HeadingRow hd = currentDetail.IsCategoryIDNull() ? null : currentDetail.CategoryRow.HeadingRow;
            // "(New Category)" opens the new-category form; a group entry stands for the group's
            // first category.
            bool IsNew = cboCategory.SelectedValue != null && cboCategory.SelectedValue.ToString() == "-1";
            short CategoryID = FrmNewCategory.CheckIfNewCategory(cboCategory, CurrentDS, false, hd, "", 1, "M");
            if (CategoryID < -1) CategoryID = CurrentDS.Category.ComboFirstCategoryID(CategoryID);
            if (IsNew) UpdateCategoryList();
            if (CategoryID <= 0)
            {
                SetCurrentDetail(currentDetail);
                return;
            }
            ChangeCategory(CategoryID);
        }

        private void cboAccount_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Updating || currentDetail == null || cboAccount.SelectedValue == null) return;
            short AccountID = (short)cboAccount.SelectedValue;
            if (currentDetail.AccountID != AccountID)
                currentDetail.AccountID = AccountID;
            SetCurrentDetail(currentDetail);
        }

        private void cboOtherAccount_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Updating || currentDetail == null || cboOtherAccount.SelectedValue == null) return;
            BudDS.TranDetailRow other = currentDetail.TransactionRow.OtherPartOfTransfer(currentDetail);
            short AccountID = (short)cboOtherAccount.SelectedValue;
            // A transfer never goes from and to the same account.
            if (other != null && AccountID != currentDetail.AccountID && other.AccountID != AccountID)
                other.AccountID = AccountID;
            SetCurrentDetail(currentDetail);
        }

        private void cboParty_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Updating || currentDetail == null) return;
            // The "-1" entry opens the new-payee form.
            short PartyID = FrmNewParty.CheckNewParty(cboParty, CurrentDS);
            if (PartyID > 0 && (currentDetail.TransactionRow.IsPartyIDNull() || currentDetail.TransactionRow.PartyID != PartyID))
                currentDetail.PartyID = PartyID;
            SetCurrentDetail(currentDetail);
        }

        private void cboParty_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete clears the payee; the table stores a payee of 0 as none.
            if (e.KeyCode != Keys.Delete || currentDetail == null) return;
            currentDetail.PartyID = 0;
            SetCurrentDetail(currentDetail);
        }

        private void txtAmountIn_TextChanged(object sender, EventArgs e)
        {
            if (!Updating) AmountInChanged = true;
        }

        private void txtAmountOut_TextChanged(object sender, EventArgs e)
        {
            if (!Updating) AmountOutChanged = true;
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            if (!Updating) DescriptionChanged = true;
        }

        private void txtReference_TextChanged(object sender, EventArgs e)
        {
            if (!Updating) ReferenceChanged = true;
        }

        /// <summary>
        /// Empty text is accepted, as is a number or a calculation that CheckCalc works out.
        /// </summary>
        private void txtAmount_Validating(object sender, CancelEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            if (txt.Text == "") return;
            if (!Utils.CheckCalc(txt)) e.Cancel = true;
        }

        private void txtAmountIn_Validated(object sender, EventArgs e)
        {
            SaveAmountIn();
        }

        private void txtAmountOut_Validated(object sender, EventArgs e)
        {
            SaveAmountOut();
        }

        private void txtDescription_Validated(object sender, EventArgs e)
        {
            SaveDescription();
        }

        private void txtReference_Validated(object sender, EventArgs e)
        {
            SaveReference();
        }

        private void SaveAmountIn()
        {
            if (!AmountInChanged || currentDetail == null) return;
            AmountInChanged = false;
            float Amount = txtAmountIn.Text == "" ? 0 : float.Parse(txtAmountIn.Text);
            if (currentDetail.Amount != Amount)
                currentDetail.Amount = Amount;
            SetCurrentDetail(currentDetail);
        }

        private void SaveAmountOut()
        {
            if (!AmountOutChanged || currentDetail == null) return;
            AmountOutChanged = false;
            // The outgoing amount is stored negated: 25.50 out is stored as -25.5.
            float Amount = txtAmountOut.Text == "" ? 0 : -float.Parse(txtAmountOut.Text);
            if (currentDetail.Amount != Amount)
                currentDetail.Amount = Amount;
            SetCurrentDetail(currentDetail);
        }

        private void SaveDescription()
        {
            if (!DescriptionChanged || currentDetail == null) return;
            DescriptionChanged = false;
            // The detail passes its description on to the transaction.
            if (currentDetail.Description != txtDescription.Text)
                currentDetail.Description = txtDescription.Text;
        }

        private void SaveReference()
        {
            if (!ReferenceChanged || currentDetail == null) return;
            ReferenceChanged = false;
            if (currentDetail.Reference != txtReference.Text)
                currentDetail.Reference = txtReference.Text;
        }

        private void txtDescription_KeyDown(object sender, KeyEventArgs e)
        {
            // Return in the last box saves the payment and closes the form.
            if (e.KeyCode != Keys.Return) return;
            EndEdits();
            if (CloseNow != null) CloseNow(this, EventArgs.Empty);
        }

        private void rdoSplit_CheckedChanged(object sender, EventArgs e)
        {
            // A payment already split keeps showing its parts.
            if (!rdoSplit.Checked && currentDetail != null && currentDetail.IsSplit)
            {
                rdoSplit.Checked = true;
                return;
            }
            ShowHideSplit();
        }

        #endregion

        #region Split parts

        private void btnAddPart_Click(object sender, EventArgs e)
        {
            if (currentDetail == null) return;
            grdSplit.EndEdit();
            AddPart();
            SetCurrentDetail(currentDetail);
        }

        /// <summary>
        /// Deletes the selected part; the last part is the whole payment, which the form deletes.
        /// </summary>
        private void btnDeletePart_Click(object sender, EventArgs e)
        {
            if (currentDetail == null || bscSplit.Current == null) return;
            grdSplit.EndEdit();
            BudDS.TranDetailRow part = SelectedDetail();
            BudDS.TransactionRow tr = currentDetail.TransactionRow;
            if (tr.MainDetails.Count <= 1)
            {
                if (DeletePayment != null) DeletePayment(this, EventArgs.Empty);
                return;
            }
            // The split total is cleared first, so the remaining parts are not held to it.
            tr.SetSplitTotal(null);
            part.Delete();
            tr.CalcIsSplit();
            if (part == currentDetail)
            {
                // The part shown was deleted: the payment's first remaining part takes its place.
                currentDetail = tr.MainDetails[0];
                SetCurrentDetail(currentDetail);
                if (CategoryChanged != null) CategoryChanged(this, EventArgs.Empty);
                return;
            }
            SetCurrentDetail(currentDetail);
        }

        /// <summary>
        /// The selected part becomes a payment of its own (done by the form's owner).
        /// </summary>
        private void btnSeparate_Click(object sender, EventArgs e)
        {
            if (currentDetail == null || bscSplit.Current == null || TranDetailToBeSeparated == null) return;
            grdSplit.EndEdit();
            BudDS.TranDetailRow part = SelectedDetail();
            BudDS.TransactionRow tr = currentDetail.TransactionRow;
            TranDetailToBeSeparated(this, part);
            if (part == currentDetail && tr.RowState != DataRowState.Deleted && tr.RowState != DataRowState.Detached && tr.MainDetails.Count > 0)
            {
                // The payment shown left this transaction; the form goes on with what remains.
                currentDetail = tr.MainDetails[0];
                SetCurrentDetail(currentDetail);
                if (CategoryChanged != null) CategoryChanged(this, EventArgs.Empty);
                return;
            }
            SetCurrentDetail(currentDetail);
        }

        private void grdSplit_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            bscSplit.EndEdit();
            UpdateTotal();
        }

        private void grdSplit_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Amount cells accept a calculation, as the amount boxes do.
            if (!grdSplit[e.ColumnIndex, e.RowIndex].IsInEditMode) return;
            try
            {
                Utils.CheckCalc(grdSplit, e);
            }
            catch
            {
            }
        }

        private void grdSplit_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        #endregion
    }
}
