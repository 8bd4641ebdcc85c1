using System;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Stops a budget item from a date, or restarts (continues) it.
    /// </summary>
    public partial class FrmContinue : Form
    {
        private BudDS.ScheduleDetailRow scheduleDetail;

        public FrmContinue(BudDS ds, bool b)
        {
            InitializeComponent();
            throw new NotImplementedException("issue 9");
        }

        public void SetData(BudDS.ScheduleDetailRow sd, bool ShowOptionColumn)
        {
            throw new NotImplementedException("issue 9");
        }

        /// <summary>
        /// The item to make current afterwards; may be null.
        /// </summary>
        public BudDS.ScheduleDetailRow ScheduleDetail { get { return scheduleDetail; } }
    }
}
