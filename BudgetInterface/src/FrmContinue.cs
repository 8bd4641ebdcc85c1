using System;
using System.Data;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Stops a budget item from a date, and can restart (continue) it later as a similar item of
    /// its own. The form is kept by its grid and shown again for each item.
    /// </summary>
    public partial class FrmContinue : Form
    {
        private BudDS.ScheduleDetailRow scheduleDetail;
        private BudDS.ScheduleDetailRow sd;
        private BudDS CurrentDS;
        private bool AllowRestart;
        private bool ShowOptionColumn;

        /// <summary>
        /// AllowRestart offers the restart part of the form.
        /// </summary>
        public FrmContinue(BudDS ds, bool AllowRestart)
        {
            InitializeComponent();
            CurrentDS = ds;
            this.AllowRestart = AllowRestart;
            cbxRestart.Visible = AllowRestart;
            dtmRestart.Visible = AllowRestart;
            dtmStop.CustomFormat = BudDS.DateFormat;
            dtmRestart.CustomFormat = BudDS.DateFormat;
        }

        /// <summary>
        /// Shows the item. The scenario of a restarted item can be chosen when the grid shows its
        /// option (scenario) column.
        /// </summary>
        public void SetData(BudDS.ScheduleDetailRow sd, bool ShowOptionColumn)
        {
            this.sd = sd;
            this.ShowOptionColumn = ShowOptionColumn;
            scheduleDetail = null;
            try
            {
                lblItem.Text = sd.FullDescription;
            }
            catch
            {
                lblItem.Text = sd.IsCategoryPlusDescriptionNull() ? "" : sd.CategoryPlusDescription;
            }
            BudDS.ScheduleRow sr = sd.ScheduleRow;
            // An item that is already stopped offers its stop date and a restart; a running one
            // offers to stop at its next payment.
            DateTime StopDate = sr.IsNextDateNull() ? DateTime.Today : sr.NextDate.Date;
            if (!sr.IsLastDateNull())
                StopDate = sr.LastDate.Date.AddDays(1);
            if (StopDate < DateTime.Today)
                StopDate = DateTime.Today;
            dtmStop.Value = StopDate;
            dtmRestart.Value = StopDate.AddMonths(1);
            cbxRestart.Checked = AllowRestart && !sr.IsLastDateNull();
            dtmRestart.Enabled = cbxRestart.Checked;
            lblScenario.Visible = ShowOptionColumn && AllowRestart;
            cboScenario.Visible = ShowOptionColumn && AllowRestart;
            // The list is filled here rather than bound, so the item's scenario can be selected
            // before the form shows.
            cboScenario.Items.Clear();
            foreach (BudDS.ScenarioRow sc in CurrentDS.Scenario.Select("ScenarioID>=0", "Scenario"))
                cboScenario.Items.Add(sc);
            cboScenario.SelectedItem = sd.IsScenarioIDNull() ? null : sd.ScenarioRow;
            cboScenario.Enabled = cbxRestart.Checked;
        }

        /// <summary>
        /// The item to make current afterwards: the restarted item, or null.
        /// </summary>
        public BudDS.ScheduleDetailRow ScheduleDetail { get { return scheduleDetail; } }

        private void cbxRestart_CheckedChanged(object sender, EventArgs e)
        {
            dtmRestart.Enabled = cbxRestart.Checked;
            cboScenario.Enabled = cbxRestart.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            scheduleDetail = null;
            if (sd == null || sd.RowState == DataRowState.Deleted || sd.RowState == DataRowState.Detached)
                return;
            DateTime StopDate = dtmStop.Value.Date;
            DateTime RestartDate = dtmRestart.Value.Date;
            bool Restart = AllowRestart && cbxRestart.Checked;
            if (Restart && RestartDate < StopDate)
            {
                MessageBox.Show("The restart date must not be before the stop date", "Stop/Start");
                DialogResult = DialogResult.None;
                return;
            }
            BudDS.ScheduleRow sr = sd.ScheduleRow;
            // The restarted item ends where the stopped one used to end, if that is later.
            bool HadLastDate = !sr.IsLastDateNull();
            DateTime OldLastDate = HadLastDate ? sr.LastDate.Date : DateTime.MaxValue;
            BudDS.ScheduleDetailRow NewSD = null;
            if (Restart)
            {
                // Cloned before the stop, so the new item keeps the old item's dates to work from.
                NewSD = sr.Clone(sd, true);
            }
            // The last payment is the last one before the stop date.
            DateTime LastDate = StopDate.AddDays(-1);
            if (!HadLastDate || OldLastDate > LastDate)
                sr.LastDate = LastDate;
            if (NewSD != null)
            {
                BudDS.ScheduleRow NewSR = NewSD.ScheduleRow;
                // The new item keeps the rhythm of the old one, from the restart date on.
                NewSR.FirstDate = RestartDate;
                NewSR.NextDate = sr.GetDateOnorAfterDate(RestartDate);
                if (HadLastDate && OldLastDate >= RestartDate)
                    NewSR.LastDate = OldLastDate;
                else
                    NewSR.SetLastDateNull();
                if (ShowOptionColumn && cboScenario.SelectedItem != null)
                {
                    short ScenarioID = ((BudDS.ScenarioRow)cboScenario.SelectedItem).ScenarioID;
                    foreach (BudDS.ScheduleDetailRow d in NewSR.GetScheduleDetailRows())
                    {
                        if (d.IsScenarioIDNull() || d.ScenarioID != ScenarioID)
                            d.ScenarioID = ScenarioID;
                    }
                }
                scheduleDetail = NewSD;
            }
        }
    }
}
