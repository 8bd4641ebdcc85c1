using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Adds an account. ShowDialog returns Yes when one was created; ac then holds it.
    /// </summary>
    public partial class FrmNewAccount : Form
    {
        /// <summary>
        /// Null until the account is added; then the new row.
        /// </summary>
        public BudDS.AccountRow ac;

        /// <summary>
        /// AccountTypeID is the type offered first (for example "B" for a bank account); the list
        /// holds the types of ordinary accounts (AccountGroup 0).
        /// </summary>
        public FrmNewAccount(BudDS ds, string AccountTypeID)
        {
            InitializeComponent();
            CurrentDS = ds;
            bscAccountType.DataSource = CurrentDS;
            // The type list follows the binding source's position.
            bscAccountType.Position = bscAccountType.Find("AccountTypeID", AccountTypeID);
            dtmBalance.CustomFormat = BudDS.DateFormat;
            dtmBalance.Value = DateTime.Today;
            // In history mode the opening balance is dated the day before the first data date,
            // as for a new debt in FrmNewCategory.
            if (ds.HistoryMode && !ds.CurrentSettings.IsFirstDataDateNull())
                dtmBalance.Value = ds.CurrentSettings.FirstDataDate.AddDays(-1);
            this.ActiveControl = txtName;
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Add starts disabled in the designer and is enabled only while the box holds a name.
            btnOK.Enabled = txtName.Text.Trim() != "";
        }

        /// <summary>
        /// Empty text means no opening balance. Otherwise a number, or a calculation that CheckCalc
        /// works out, is needed before focus can leave the box.
        /// </summary>
        private void txtBalance_Validating(object sender, CancelEventArgs e)
        {
            if (txtBalance.Text == "") return;
            if (!Utils.CheckCalc(txtBalance)) e.Cancel = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string Name = txtName.Text.Trim();
            foreach (BudDS.AccountRow ar in CurrentDS.Account)
            {
                if (ar.RowState != DataRowState.Deleted && !ar.IsAccountNull() && ar.Account.ToLower() == Name.ToLower())
                {
                    MessageBox.Show("Account name must be unique - '" + Name + "' already exists", "New Account", MessageBoxButtons.OK);
                    // Overrides the button's Yes, so the dialog stays open for another name.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            BudDS.AccountRow row = CurrentDS.Account.NewAccountRow();
            row.Account = Name;
            row.AccountTypeID = ((DataRowView)bscAccountType.Current)["AccountTypeID"].ToString();
            CurrentDS.Account.AddAccountRow(row);
            // The opening balance is the account's recent balance on its date; it is set once the
            // row is in the table, as AccountControl sets it, so the balance logic sees it.
            if (txtBalance.Text != "")
            {
                row.LastKnownBalance = float.Parse(txtBalance.Text);
                row.LastKnownDate = dtmBalance.Value.Date;
            }
            ac = row;
            // The views' account outlines are rebuilt with it.
            CurrentDS.Account.NotifyChange();
        }
    }
}
