using System;
using System.Collections.Generic;

namespace BudgetBusiness {

    /// <summary>
    /// Asks which account of a bank file holding several accounts is to be imported.
    /// </summary>
    public partial class FrmAccountSelect : System.Windows.Forms.Form {

        internal System.Windows.Forms.ComboBox cboAccount;

        public void SetData(List<string> AccountNames, string CurrentAccount) {
            throw new NotImplementedException("issue 10");
        }
    }
}
