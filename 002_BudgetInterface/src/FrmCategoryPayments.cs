using System;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Shows the payments of one category between two dates (one cash flow period).
    /// </summary>
    public partial class FrmCategoryPayments : Form
    {
        public event EventHandler UpdateDisable;
        public event EventHandler UpdateEnable;

        public FrmCategoryPayments(BudDS ds, PaymentActualGrid MainGrid, FrmMain MainForm)
        {
            InitializeComponent();
            throw new NotImplementedException("issue 9");
        }

        public void SetData(BudDS.CategoryRow ct, FrmMain MainForm, DateTime StartDate, DateTime EndDateExcl)
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
