using System;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Adds an account. ShowDialog returns Yes when one was created; ac then holds it.
    /// </summary>
    public partial class FrmNewAccount : Form
    {
        public BudDS.AccountRow ac;

        public FrmNewAccount(BudDS ds, string AccountTypeID)
        {
            InitializeComponent();
            throw new NotImplementedException("issue 10");
        }
    }
}
