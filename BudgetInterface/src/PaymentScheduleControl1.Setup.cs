using System;
using System.Data;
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

        /// <summary>
        /// Points the lists at the budget and follows its category, heading and schedule changes
        /// (Dispose unhooks them).
        /// </summary>
        public void Setup(BudDS ds, FrmMain MainForm)
        {
            CurrentDS = ds;
            this.MainForm = MainForm;
            // The designer bound these sources to its own BudDS, so they are pointed at the
            // caller's set.
            foreach (BindingSource bsc in new BindingSource[] { bscMaster, bscPaymentDetail, bscGrid, bscPeriodicities, bscPaymentAccount,
                bscTransferAccountFrom, bscTransferAccountTo, bscAccount, bscPaymentPayee, bscScenario })
                bsc.DataSource = ds;
            SetCurrentDetail(null);
            foreach (DateTimePicker dtm in new DateTimePicker[] { dtmNextDate, dtmFirstDate, dtmLastDate, dtmBalance })
                dtm.CustomFormat = BudDS.DateFormat + " ddd";
            cbxChangePeriod.Checked = Properties.Settings.Default.CalcAmountAfterPeriod;
            UpdateCategoryList();
            CurrentDS.Category.OnCategoryChanged += this.Categories_OnChanged;
            CurrentDS.Heading.OnHeadingChanged += this.Categories_OnChanged;
            CurrentDS.Schedule.OnScheduleChanged += this.Schedule_OnChanged;
        }

        /// <summary>
        /// Shows the detail (null shows none). The fields are filled while currentDetail is null,
        /// so their change handlers take nothing as an edit.
        /// </summary>
        public void SetCurrentDetail(BudDS.ScheduleDetailRow sd)
        {
            if (IgnoreSetCurrent) return;
            currentDetail = null;
            currentDebt = null;
            if (sd == null || sd.RowState == DataRowState.Deleted || sd.RowState == DataRowState.Detached)
            {
                bscMaster.Filter = "ScheduleID IS NULL";
                bscPaymentDetail.Filter = "DetailID IS NULL";
                bscGrid.Filter = "DetailID IS NULL";
                return;
            }
            BudDS.ScheduleRow sr = sd.ScheduleRow;
            bool IsTransfer = sd.IsTransfer;
            if (!sd.IsCategoryIDNull() && sd.CategoryRow.IsDebtOrInvest)
                currentDebt = sd;
            ShowDebt = currentDebt != null;
            // The side paying out is the "from" side of a transfer.
            TransferIsFrom = sd.Amount <= 0;
            bscMaster.Filter = "ScheduleID=" + sd.ScheduleID;
            bscPaymentDetail.Filter = "DetailID=" + sd.DetailID;
            // The grid lists the parts on this detail's side; more than one part is a split.
            bscGrid.Filter = "ScheduleID=" + sd.ScheduleID + " AND AccountID=" + sd.AccountID;
            // New parts (AddPayment) belong to this schedule.
            CurrentDS.ScheduleDetail.ScheduleIDColumn.DefaultValue = sd.ScheduleID;
            int Parts = 0;
            foreach (BudDS.ScheduleDetailRow Part in sr.GetScheduleDetailRows())
                if (Part.AccountID == sd.AccountID) Parts++;
            ShowSplit = Parts > 1;

            ComboBox cboCategory = IsTransfer ? cboCategoryTransfer : cboCategoryPayment;
            if (sd.IsCategoryIDNull()) cboCategory.SelectedIndex = -1;
            else cboCategory.SelectedValue = sd.CategoryID;
            txtCatComment.Text = sd.IsCategoryIDNull() || sd.CategoryRow.IsCommentNull() ? "" : sd.CategoryRow.Comment;
            if (sr.IsPartyIDNull()) cboParty.SelectedIndex = -1;
            else cboParty.SelectedValue = sr.PartyID;
            cboAccountPayment.SelectedValue = sd.AccountID;
            txtAccount.Text = BudDS.SplitText(sd.AccountRow.AccountType.ToString());
            int ImageNo = (int)UI.AccountImage(sd.AccountRow.AccountType);
            if (ImageNo < UI.imageList.Images.Count) pctACcount.Image = UI.imageList.Images[ImageNo];
            if (IsTransfer)
            {
                BudDS.ScheduleDetailRow other = sr.OtherPartOfTransfer(sd);
                if (other != null)
                {
                    cboAccountTransferFrom.SelectedValue = TransferIsFrom ? sd.AccountID : other.AccountID;
                    cboAccountTransferTo.SelectedValue = TransferIsFrom ? other.AccountID : sd.AccountID;
                }
            }
            if (ShowDebt)
                lblDebt.Text = BudDS.SplitText(sd.CategoryRow.CategoryDebt.ToString());
            if (!sr.IsPeriodicityNull()) cboPeriodicity.SelectedValue = sr.Periodicity;
            nPeriodsNumericUpDown.Value = sr.IsnPeriodsNull() ? 1 : sr.nPeriods;
            if (sd.IsScenarioIDNull()) cboScenario.SelectedIndex = -1;
            else cboScenario.SelectedValue = sd.ScenarioID;
            cbxInclude.Checked = sd.Include;
            // UpdateAmount ticks it for a debt whose balance date is known.
            cbxBalanceDate.Checked = false;
            lblCurrency.Text = CurrentDS.CurrentSettings.Currency;
            lblTransferCurrency.Text = "Amount " + CurrentDS.CurrentSettings.Currency;

            pnlTransfer.Visible = IsTransfer;
            pnlPayee.Visible = Properties.Settings.Default.Payees;
            pnlAccount.Visible = Properties.Settings.Default.AllowMultipleAccounts;
            colAccountID.Visible = Properties.Settings.Default.AllowMultipleAccounts;
            pnlScenario.Visible = Properties.Settings.Default.AllowScenarios;
            pnlDebt.Visible = ShowDebt;
            pnlGraphButton.Visible = ShowDebt;
            if (!ShowDebt) pnlGraph.Visible = false;

            currentDetail = sd;
            UpdateCategory();
            UpdateAccount();
            UpdateUIPaymentFreq();
            UpdateDates(sd);
            ShowHideTotal(sd);
            if (IsTransfer) pnlPayment.Visible = false;
            HideShowRegenDebt();
            UpdateAmount();
        }

        public BudDS.ScheduleDetailRow CurrentDetail { get { return currentDetail; } }

        /// <summary>
        /// Shows the schedule's dates and the term to its stop date.
        /// </summary>
        private void UpdateDates(BudDS.ScheduleDetailRow sd)
        {
            if (sd == null) return;
            BudDS.ScheduleRow sr = sd.ScheduleRow;
            BudDS.ScheduleDetailRow Shown = currentDetail;
            // The date handlers stop at a null detail, so these fills are not taken as edits.
            currentDetail = null;
            dtmNextDate.Value = sr.NextDate;
            // A one-off payment has no start or stop date.
            bool Repeats = sr.IsPeriodicityNull() || sr.Periodicity != "O";
            cbxFirstDate.Visible = Repeats;
            dtmFirstDate.Visible = Repeats;
            cbxLastDate.Visible = Repeats;
            dtmLastDate.Visible = Repeats;
            cbxFirstDate.Checked = !sr.IsFirstDateNull();
            dtmFirstDate.Enabled = cbxFirstDate.Checked;
            dtmFirstDate.Value = sr.IsFirstDateNull() ? sr.NextDate : sr.FirstDate;
            cbxLastDate.Checked = !sr.IsLastDateNull();
            dtmLastDate.Enabled = Repeats && cbxLastDate.Checked;
            dtmLastDate.Value = sr.IsLastDateNull() ? sr.NextDate : sr.LastDate;
            currentDetail = Shown;
            ShowHidEStopDetails(sd);
            // The term boxes were filled by code, not typed.
            MonthsChanged = false;
            YearsChanged = false;
        }

        private void UpdateCategoryList()
        {
            if (CurrentDS == null) return;
            BudDS.ScheduleDetailRow sd = currentDetail;
            // Replacing the lists moves their selection; with currentDetail null the combos'
            // handlers ignore that.
            currentDetail = null;
            cboCategoryPayment.DataSource = CurrentDS.Category.GetComboList(true, true, false, false);
            cboCategoryPayment.ValueMember = "CategoryID";
            cboCategoryPayment.DisplayMember = "Text";
            cboCategoryTransfer.DataSource = CurrentDS.Category.GetComboList(true, false, true, true);
            cboCategoryTransfer.ValueMember = "CategoryID";
            cboCategoryTransfer.DisplayMember = "Text";
            colCategory.DataSource = CurrentDS.Category.GetComboList(false, true, true, true);
            colCategory.ValueMember = "CategoryID";
            colCategory.DisplayMember = "Text";
            foreach (ComboBox cbo in new ComboBox[] { cboCategoryPayment, cboCategoryTransfer })
            {
                if (sd == null || sd.IsCategoryIDNull()) cbo.SelectedIndex = -1;
                else cbo.SelectedValue = sd.CategoryID;
            }
            currentDetail = sd;
        }

        private void Categories_OnChanged(object sender, EventArgs e)
        {
            UpdateCategoryList();
            UpdateCategory();
        }

        /// <summary>
        /// Another part of the program changed schedules: the amounts and dates are shown again.
        /// </summary>
        private void Schedule_OnChanged(object sender, BudDS.CategoryChangeEventArgs e)
        {
            if (currentDetail == null || currentDetail.RowState == DataRowState.Deleted || currentDetail.RowState == DataRowState.Detached) return;
            UpdateAmount();
            UpdateDates(currentDetail);
        }

        /// <summary>
        /// Only the parts grid of a split can use more room.
        /// </summary>
        public bool CanResize()
        {
            return ShowSplit;
        }

        /// <summary>
        /// The height the control needs for the current detail: the panels shown, and the parts
        /// grid with a row for each of its rows.
        /// </summary>
        public int BestHeight()
        {
            // Without a stop date the term box is hidden and its room is left out.
            pnlSchedule.Height = grpStopDate.Visible ? grpStopDate.Bottom + 4 : grpStopDate.Top;
            pnlDebt.Height = ShownHeight(pnlDebt);
            pnlPayment.Height = ShownHeight(pnlPayment);
            int H = ShownHeight(this) + 2;
            if (pnlSplit.Visible)
                H += navSplit.Height + grdPayment.ColumnHeadersHeight + grdPayment.Rows.Count * grdPayment.RowTemplate.Height + 3;
            return H;
        }

        /// <summary>
        /// The total height of the panels shown docked at the top of the container.
        /// </summary>
        private static int ShownHeight(Control Container)
        {
            int H = 0;
            foreach (Control c in Container.Controls)
                if (c.Visible && c.Dock == DockStyle.Top) H += c.Height;
            return H;
        }

        public bool IsDebt
        {
            get { return ShowDebt; }
        }

        #region events
        // FrmEditDefinition subscribes to the public events, which keep their handlers in the
        // fields declared in PaymentScheduleControl1.cs; the other parts raise them through the
        // names below.

        public event DetailEventHandler DetailUpdated { add { detailUpdatedHandler += value; } remove { detailUpdatedHandler -= value; } }
        public event DetailEventHandler NeedsResize { add { needsResizeHandler += value; } remove { needsResizeHandler -= value; } }
        public event DetailEventHandler CategoryChanged { add { categoryChangedHandler += value; } remove { categoryChangedHandler -= value; } }
        public event DetailEventHandler DetailSetStop { add { detailSetStopHandler += value; } remove { detailSetStopHandler -= value; } }
        public event DetailEventHandler DetailSetAmount { add { detailSetAmountHandler += value; } remove { detailSetAmountHandler -= value; } }
        public event DetailEventHandler DetailSetInterest { add { detailSetInterestHandler += value; } remove { detailSetInterestHandler -= value; } }
        public event EventHandler CloseNow { add { closeNowHandler += value; } remove { closeNowHandler -= value; } }
        public event DetailEventHandler CalculationReport { add { calculationReportHandler += value; } remove { calculationReportHandler -= value; } }
        public event DetailEventHandler CalculationGraph { add { calculationGraphHandler += value; } remove { calculationGraphHandler -= value; } }
        public event EventHandler DeleteItem { add { deleteItemHandler += value; } remove { deleteItemHandler -= value; } }
        public event EventHandler ActiveChanged { add { activeChangedHandler += value; } remove { activeChangedHandler -= value; } }

        private DetailEventHandler GraphNeedsUpdate { get { return needsResizeHandler; } }
        private DetailEventHandler SetCurrentNeedsUpdate { get { return categoryChangedHandler; } }
        private DetailEventHandler ChangeDebtStop { get { return detailSetStopHandler; } }
        private DetailEventHandler SetDebtAmount { get { return detailSetAmountHandler; } }
        private DetailEventHandler SetDebtInterest { get { return detailSetInterestHandler; } }
        private EventHandler NeedToDeleteCurrentRow { get { return closeNowHandler; } }
        private DetailEventHandler ForceRecalculation { get { return calculationReportHandler; } }
        private EventHandler NeedToDeleteSchedule { get { return deleteItemHandler; } }
        private EventHandler DebtNeedsUpdate { get { return activeChangedHandler; } }
        #endregion
    }
}
