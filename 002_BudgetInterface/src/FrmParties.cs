using System;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Maintains the payees (parties).
    /// </summary>
    public partial class FrmParties : Form
    {
        public FrmParties(BudDS ds, bool b)
        {
            InitializeComponent();
            throw new NotImplementedException("issue 10");
        }
    }
}
