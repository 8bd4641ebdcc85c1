using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BudgetBusiness {

    /// <summary>
    /// Asks which account of a bank file holding several accounts is to be imported.
    /// </summary>
    public partial class FrmAccountSelect : Form {

        public FrmAccountSelect() {
            InitializeComponent();
        }

        /// <summary>
        /// The first entry stands for every account in the file: the caller imports all the rows
        /// while it stays chosen. The file's accounts follow in the order they were found, and the
        /// one named like the account being imported to is chosen when there is one.
        /// </summary>
        public void SetData(List<string> AccountNames, string CurrentAccount) {
            cboAccount.Items.Clear();
            cboAccount.Items.Add("(All accounts in the file)");
            foreach (string AccountName in AccountNames) {
                cboAccount.Items.Add(AccountName);
            }
            cboAccount.SelectedIndex = AccountNames.IndexOf(CurrentAccount) + 1;
        }
    }
}
