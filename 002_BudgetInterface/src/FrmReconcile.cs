using System;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// The modeless panel that reconciles an account with a bank statement.
    /// </summary>
    public partial class FrmReconcile : Form
    {
        public event EventHandler ReconcileDateChanged;
        public event EventHandler ReconcileEnd;
        public event EventHandler ReconcileCancel;

        public FrmReconcile(BudDS ds, BudDS.AccountRow ac, DateTime ReconciledDate, double OpeningBalance)
        {
            InitializeComponent();
            throw new NotImplementedException("issue 10");
        }

        /// <summary>
        /// The date being reconciled to.
        /// </summary>
        public DateTime NewDate
        {
            get { throw new NotImplementedException("issue 10"); }
        }
    }
}
