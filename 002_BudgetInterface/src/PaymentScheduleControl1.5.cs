using System;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// The control's public part: construction, the detail it edits, its size for the hosting
    /// form, and its events.
    /// </summary>
    public partial class PaymentScheduleControl1 : UserControl
    {
        public PaymentScheduleControl1()
        {
            InitializeComponent();
        }

        public void Setup(BudDS ds, FrmMain MainForm)
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetCurrentDetail(BudDS.ScheduleDetailRow sd)
        {
            throw new NotImplementedException("issue 8");
        }

        public BudDS.ScheduleDetailRow CurrentDetail { get { return currentDetail; } }

        private void UpdateDates(BudDS.ScheduleDetailRow sd)
        {
            throw new NotImplementedException("issue 8");
        }

        private void Categories_OnChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue 8");
        }

        private void Schedule_OnChanged(object sender, BudDS.CategoryChangeEventArgs e)
        {
            throw new NotImplementedException("issue 8");
        }

        public bool CanResize()
        {
            throw new NotImplementedException("issue 8");
        }

        /// <summary>
        /// The height the control needs for the current detail.
        /// </summary>
        public int BestHeight()
        {
            throw new NotImplementedException("issue 8");
        }

        public bool IsDebt
        {
            get { throw new NotImplementedException("issue 8"); }
        }

        #region events
        // FrmEditDefinition subscribes to these public events; the code of the other parts raises
        // them under the names below, and PaymentScheduleControl1.cs declares the handler fields
        // detailHandler1-8 and changedHandler1-3 (shared/gaps/duplicates.md 4.5).

        public event DetailEventHandler DetailUpdated
        {
            add { throw new NotImplementedException("issue 8"); }
            remove { throw new NotImplementedException("issue 8"); }
        }
        public event DetailEventHandler NeedsResize
        {
            add { throw new NotImplementedException("issue 8"); }
            remove { throw new NotImplementedException("issue 8"); }
        }
        public event DetailEventHandler CategoryChanged
        {
            add { throw new NotImplementedException("issue 8"); }
            remove { throw new NotImplementedException("issue 8"); }
        }
        public event DetailEventHandler DetailSetStop
        {
            add { throw new NotImplementedException("issue 8"); }
            remove { throw new NotImplementedException("issue 8"); }
        }
        public event DetailEventHandler DetailSetAmount
        {
            add { throw new NotImplementedException("issue 8"); }
            remove { throw new NotImplementedException("issue 8"); }
        }
        public event DetailEventHandler DetailSetInterest
        {
            add { throw new NotImplementedException("issue 8"); }
            remove { throw new NotImplementedException("issue 8"); }
        }
        public event DetailEventHandler CalculationReport
        {
            add { throw new NotImplementedException("issue 8"); }
            remove { throw new NotImplementedException("issue 8"); }
        }
        public event DetailEventHandler CalculationGraph
        {
            add { throw new NotImplementedException("issue 8"); }
            remove { throw new NotImplementedException("issue 8"); }
        }
        public event EventHandler CloseNow
        {
            add { throw new NotImplementedException("issue 8"); }
            remove { throw new NotImplementedException("issue 8"); }
        }
        public event EventHandler DeleteItem
        {
            add { throw new NotImplementedException("issue 8"); }
            remove { throw new NotImplementedException("issue 8"); }
        }
        public event EventHandler ActiveChanged
        {
            add { throw new NotImplementedException("issue 8"); }
            remove { throw new NotImplementedException("issue 8"); }
        }

        private DetailEventHandler cg { get { throw new NotImplementedException("issue 8"); } }
        private DetailEventHandler ch { get { throw new NotImplementedException("issue 8"); } }
        private DetailEventHandler GraphNeedsUpdate { get { throw new NotImplementedException("issue 8"); } }
        private DetailEventHandler SetCurrentNeedsUpdate { get { throw new NotImplementedException("issue 8"); } }
        private DetailEventHandler ChangeDebtStop { get { throw new NotImplementedException("issue 8"); } }
        private DetailEventHandler ForceRecalculation { get { throw new NotImplementedException("issue 8"); } }
        private DetailEventHandler SetDebtAmount { get { throw new NotImplementedException("issue 8"); } }
        private DetailEventHandler SetDebtInterest { get { throw new NotImplementedException("issue 8"); } }
        private EventHandler DebtNeedsUpdate { get { throw new NotImplementedException("issue 8"); } }
        private EventHandler NeedToDeleteCurrentRow { get { throw new NotImplementedException("issue 8"); } }
        private EventHandler NeedToDeleteSchedule { get { throw new NotImplementedException("issue 8"); } }
        #endregion
    }
}
