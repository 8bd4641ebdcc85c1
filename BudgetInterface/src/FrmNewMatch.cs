using System;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface.Properties;

namespace BudgetInterface
{
    /// <summary>
    /// Creates or edits an import-matching rule (ImportMatch row): bank payments whose text holds
    /// the rule's text (a "*" stands for any characters) take its category and payee, for every
    /// account or for one.
    /// </summary>
    public partial class FrmNewMatch : Form
    {
        /// <summary>
        /// The rule being edited; null while a new rule is made.
        /// </summary>
        private BudDS.ImportMatchRow Rule;
        private BudDS.AccountRow Account;

        /// <summary>
        /// The MatchID of the rule created, or -1.
        /// </summary>
        private short NewID = -1;
        public short NewMatchID { get { return NewID; } }

        /// <summary>
        /// The payee chosen, or -1.
        /// </summary>
        private short NewPartyID = -1;
        public short PartyID { get { return NewPartyID; } }

        /// <summary>
        /// Edits Rule; BankPayment, when given, shows the bank text the rule is meant for. OK
        /// saves the changes.
        /// </summary>
        public FrmNewMatch(BudDS ds, BudDS.ImportMatchRow Rule, BudDS.AccountRow Account, BudDS.BankPaymentRow BankPayment)
        {
            InitializeComponent();
            this.Rule = Rule;
            if (Account == null && !Rule.IsAccountIDNull())
                Account = ds.Account.FindByAccountID(Rule.AccountID);
            SetData(ds, Account);
            this.Text = "Edit Import Rule";
            btnYes.Text = "&OK";
            btnYes.DialogResult = DialogResult.OK;
            btnNo.Visible = false;
            txtMatchText.Text = Rule.IsMatchTextNull() ? "" : Rule.MatchText;
            if (BankPayment != null)
                txtBankText.Text = BankPayment.Text + " " + BankPayment.Memo;
            else
                lblBankText.Visible = txtBankText.Visible = false;
            if (!Rule.IsCategoryIDNull())
                cboCategory.SelectedValue = Rule.CategoryID;
            if (!Rule.IsPartyIDNull())
                cboParty.SelectedValue = Rule.PartyID;
            cbxAccount.Checked = !Rule.IsAccountIDNull();
        }

        /// <summary>
        /// Offers a new rule for a bank payment that was just given Category by hand: Yes adds the
        /// rule, No categorises only this payment, Cancel leaves it uncategorised.
        /// </summary>
        public FrmNewMatch(BudDS ds, string BankText, string Memo, BudDS.CategoryRow Category, BudDS.PartyRow Party, BudDS.AccountRow Account)
        {
            InitializeComponent();
            SetData(ds, Account);
            txtMatchText.Text = BankText;
            txtBankText.Text = BankText + " " + Memo;
            if (Category != null)
                cboCategory.SelectedValue = Category.CategoryID;
            if (Party != null)
                cboParty.SelectedValue = Party.PartyID;
            this.ActiveControl = txtMatchText;
        }

        private void SetData(BudDS ds, BudDS.AccountRow Account)
        {
            CurrentDS = ds;
            this.Account = Account;
            bscParty.DataSource = CurrentDS;
            cboCategory.DataSource = CurrentDS.Category.GetComboList(false, true, true, true, -1, true, true, true);
            cboCategory.ValueMember = "CategoryID";
            cboCategory.DisplayMember = "Text";
            cboCategory.SelectedValue = (short)0;
            cboParty.SelectedIndex = -1;
            lblParty.Visible = cboParty.Visible = Settings.Default.Payees;
            cbxAccount.Visible = Account != null;
            if (Account != null)
                cbxAccount.Text = "& Account is: " + Account.Account;
        }

        private void cboParty_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete clears the payee, so the rule leaves a payment's payee as it is.
            if (e.KeyCode == Keys.Delete) cboParty.SelectedIndex = -1;
        }

        /// <summary>
        /// The chosen category: "(None)" gives 0 and a group entry (-2 to -4) stands for the
        /// group's first category.
        /// </summary>
        private short SelectedCategoryID()
        {
            if (cboCategory.SelectedValue == null) return 0;
            short CategoryID = (short)cboCategory.SelectedValue;
            if (CategoryID < -1) CategoryID = CurrentDS.Category.ComboFirstCategoryID(CategoryID);
            return CategoryID;
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            if (txtMatchText.Text.Trim() == "")
            {
                MessageBox.Show("Enter the text that the bank payments contain", "Import Rule", MessageBoxButtons.OK);
                this.DialogResult = DialogResult.None;
                return;
            }
            BudDS.ImportMatchRow row = Rule;
            if (row == null)
            {
                row = CurrentDS.ImportMatch.NewImportMatchRow();
                // A new rule is tried after the existing ones.
                int SeqID = 0;
                foreach (BudDS.ImportMatchRow ir in CurrentDS.ImportMatch.Select("SeqID IS NOT NULL"))
                    if (ir.SeqID > SeqID) SeqID = ir.SeqID;
                row.SeqID = SeqID + 1;
            }
            // Each field is written only when it differs, so an unchanged rule raises no change.
            if (row.IsMatchTextNull() || row.MatchText != txtMatchText.Text.Trim())
                row.MatchText = txtMatchText.Text.Trim();
            short CategoryID = SelectedCategoryID();
            if (CategoryID > 0 && (row.IsCategoryIDNull() || row.CategoryID != CategoryID))
                row.CategoryID = CategoryID;
            else if (CategoryID <= 0 && !row.IsCategoryIDNull())
                row.SetCategoryIDNull();
            // Without the Payees setting the payee box is hidden and the rule's payee is kept.
            short PartyID = SelectedPartyID();
            if (PartyID > 0 && (row.IsPartyIDNull() || row.PartyID != PartyID))
                row.PartyID = PartyID;
            else if (PartyID <= 0 && Settings.Default.Payees && !row.IsPartyIDNull())
                row.SetPartyIDNull();
            if (cbxAccount.Checked && Account != null && (row.IsAccountIDNull() || row.AccountID != Account.AccountID))
                row.AccountID = Account.AccountID;
            else if (!cbxAccount.Checked && !row.IsAccountIDNull())
                row.SetAccountIDNull();
            if (Rule == null)
            {
                CurrentDS.ImportMatch.AddImportMatchRow(row);
                NewID = row.MatchID;
            }
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            SelectedPartyID();
        }

        /// <summary>
        /// Reads the payee into PartyID for the caller; -1 when none is chosen.
        /// </summary>
        private short SelectedPartyID()
        {
            NewPartyID = -1;
            if (Settings.Default.Payees && cboParty.SelectedValue != null)
                NewPartyID = (short)cboParty.SelectedValue;
            return NewPartyID;
        }
    }
}
