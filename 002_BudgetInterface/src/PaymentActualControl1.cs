using System;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Edits one recorded payment (TranDetail) inside FrmEditPayment.
    /// </summary>
    public partial class PaymentActualControl1 : UserControl
    {
        public event TranDetailAddedEventHandler TranDetailToBeDelayed;
        public event TranDetailAddedEventHandler TranDetailToBeSeparated;
        public event EventHandler CategoryChanged;
        public event EventHandler DeletePayment;
        public event EventHandler CloseNow;

        private BudDS.TranDetailRow currentDetail;

        public PaymentActualControl1()
        {
            InitializeComponent();
        }

        public void Setup(BudDS ds)
        {
            throw new NotImplementedException("issue 10");
        }

        /// <summary>
        /// null detaches the control from its detail.
        /// </summary>
        public void SetCurrentDetail(BudDS.TranDetailRow td)
        {
            throw new NotImplementedException("issue 10");
        }

        public BudDS.TranDetailRow CurrentDetail { get { return currentDetail; } }

        public BudDS.TranDetailRow SelectedDetail()
        {
            throw new NotImplementedException("issue 10");
        }

        public void ShowSplit()
        {
            throw new NotImplementedException("issue 10");
        }

        public void Split()
        {
            throw new NotImplementedException("issue 10");
        }

        public void EndEdits()
        {
            throw new NotImplementedException("issue 10");
        }

        /// <summary>
        /// True when the status changed and the form stays open.
        /// </summary>
        public bool ChangeConfirmStatus()
        {
            throw new NotImplementedException("issue 10");
        }

        public void Arreasrs()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
