using System;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Shows the payments of one category between two dates (one cash flow period), to be edited
    /// in the payment grid.
    /// </summary>
    public partial class FrmCategoryPayments : Form
    {
        public event EventHandler UpdateDisable;
        public event EventHandler UpdateEnable;

        private BudDS CurrentDS;

        public FrmCategoryPayments(BudDS ds, PaymentActualGrid MainGrid, FrmMain MainForm)
        {
            InitializeComponent();
            CurrentDS = ds;
        }

        /// <summary>
        /// Lists the category's payments from StartDate up to the day before EndDateExcl.
        /// </summary>
        public void SetData(BudDS.CategoryRow ct, FrmMain MainForm, DateTime StartDate, DateTime EndDateExcl)
        {
            Text = ct.Category + ": " + StartDate.ToString(BudDS.DateFormat);
            if (EndDateExcl.AddDays(-1) > StartDate)
                Text += " to " + EndDateExcl.AddDays(-1).ToString(BudDS.DateFormat);
            ctlPayments.SetData(MainForm, CurrentDS, StartDate, EndDateExcl, true, 0, "Delay this payment until the next pay period", true);
            ctlPayments.CurrentCategory = ct;
            ctlPayments.UpdateCategoryFilter("CategoryID=" + ct.CategoryID.ToString());
        }

        private void ctlPayments_UpdateDisable(object sender, EventArgs e)
        {
            ctlPayments.UpdateEnabled = false;
            if (UpdateDisable != null)
                UpdateDisable(this, EventArgs.Empty);
        }

        private void ctlPayments_UpdateEnable(object sender, EventArgs e)
        {
            if (UpdateEnable != null)
                UpdateEnable(this, EventArgs.Empty);
            ctlPayments.UpdateEnabled = true;
        }
    }
}
