/*
 * Pay-period view of a budget data set. It splits time into pay periods, lets the user step
 * through them, and feeds the chosen date range to a payment grid, a forecast grid, a daily
 * cash-flow control, a pie chart and the main form's status bar. UpdateDates builds three parallel
 * lists of period starts, ends and labels that share indexes with cboDates; index 0 is the latest
 * period and higher indexes are earlier ones. Each period change goes through SetDatesFromCombo,
 * which copies the selected entry into the hidden date pickers and then runs UpdateDateFilter and
 * UpdateStatus. Data-set events reach the form through ConnectData, and each handler does nothing
 * while updateEnabled is false. Activation turns updates on and rebuilds the periods, so the lists
 * stay empty until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface.Properties;

namespace BudgetInterface
{
    public partial class FrmSpending : Form
    {

        /// <summary>
        /// Parallel lists filled by UpdateDates. Entry i holds the first day, last day and label of
        /// the period shown as cboDates item i; index 0 is the latest period and each higher index
        /// is one period earlier.
        /// </summary>
        List<DateTime> DatesFrom = new List<DateTime>();
        List<DateTime> DatesTo = new List<DateTime>();
        List<string> Descriptions = new List<string>();
        /// <summary>
        /// Index of the current period (see UpdateDates), or -1 until the lists are built. Labels,
        /// selection restoring, SetPayPeriod and TrackingReport all measure from it.
        /// </summary>
        int CurrentPeriodNo=-1;
        /// <summary>
        /// First status description from the last UpdateStatus, reused in the preview titles; it
        /// stays empty when that update stopped early.
        /// </summary>
        string CurrentStatus = "";

        public FrmSpending()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Drops the data set reference. Afterwards ConnectData(false) skips its unsubscribing and
        /// the UpdateEnabled setter returns before touching data, since both check for null.
        /// </summary>
        public void ProgramClosing()
        {

            CurrentDS = null;

        }

        protected BudDS CurrentDS;
        /// <summary>
        /// Order matters here: the data set must be assigned before ConnectData subscribes to its
        /// tables.
        /// </summary>
        public FrmSpending(BudDS ds, FrmMain MainForm)
        {
            InitializeComponent();

            CurrentDS = ds;
            this.MainForm = MainForm;

            this.ctlPaymentActualGrid.ContextMenuStrip = this.MainForm.contextMenuGrids;

            ConnectData(true);
            // The transaction date default is seeded from dtmFrom, which still holds the picker's
            // initial value. UpdateDateFilter later casts this default to DateTime and compares it
            // with the period, so it has to be set first.
            CurrentDS.Transaction.TranDateColumn.DefaultValue = dtmFrom.Value.Date;
            // The period arrows reuse the images of the grid's own navigation buttons.
            btnPrevious.Image = ctlPaymentActualGrid.btnPrevious.Image;
            btnNext.Image = ctlPaymentActualGrid.btnNext.Image;

            ctlPaymentActualGrid.SetBalanceName("Total", "Running total amount for the pay period.\n(Not an account balance)");

            // Reopens the tab the user last chose; tabControl1_SelectedIndexChanged keeps this
            // setting current.
            if (Settings.Default.PayPeriodCashFlow)
            {

                this.tabControl1.SelectedTab = this.tpgCashflow;

            }

            // The graph panel follows the stored setting, which btnMin clears.
            pnlRight.Visible = Settings.Default.ShowPayPeriodGraph;

        }

        /// <summary>
        /// Subscribes or unsubscribes the four data-set events. Removing with a freshly built
        /// delegate works because delegates with the same target and method compare equal. Only the
        /// disconnect path checks for null, since ProgramClosing may already have cleared CurrentDS
        /// when FormClosed calls this.
        /// </summary>
        void ConnectData(bool connect)
        {
            if (connect)
            {
                CurrentDS.Transaction.OnTransactionChanged += new EventHandler(Transaction_OnChanged);
                CurrentDS.Transaction.OnConfirmation += new EventHandler(Confimation_OnChanged);
                CurrentDS.Schedule.OnScheduleChanged += new BudDS.CategoryChangeEventHandler(Schedule_OnChanged);
                CurrentDS.Settings.GeneratedDateChanged += new EventHandler(HistoryDate_OnChanged);
            }
            else
            {
                if (CurrentDS != null)
                {
                    CurrentDS.Transaction.OnTransactionChanged -= new EventHandler(Transaction_OnChanged);
                    CurrentDS.Transaction.OnConfirmation -= new EventHandler(Confimation_OnChanged);
                    CurrentDS.Schedule.OnScheduleChanged -= new BudDS.CategoryChangeEventHandler(Schedule_OnChanged);
                    CurrentDS.Settings.GeneratedDateChanged -= new EventHandler(HistoryDate_OnChanged);
                }
            }
        }
        /// <summary>
        /// Rebuilds the period list. It walks backwards from the period on or before the planning
        /// date until a period would start before the data set's first month date. The selection is
        /// kept at the same distance from the current period: if item 3 was selected while the
        /// current period was 2, OldDateIndex is 1, and after a rebuild where the current period is
        /// 3, item 4 is selected.
        /// </summary>
        private void UpdateDates()
        {
            int OldDateIndex = int.MinValue;
            // int.MinValue marks a first build, when there is no earlier selection to keep.
            if (DatesFrom.Count > 0)
            {
                OldDateIndex = this.cboDates.SelectedIndex - CurrentPeriodNo;
            }

            DatesFrom = new List<DateTime>();
            DatesTo = new List<DateTime>();
            Descriptions = new List<string>();
            CurrentPeriodNo = -1;

            EPeriodicity Periodicity = default(EPeriodicity);
            byte NoPerDay = 0;

            DateTime FirstTranDate = default(DateTime);
            // Fills the frequency, the count per day and the first transaction date that anchor
            // the period sequence.
            CurrentDS.GetPayPeriodParameters(null, ref NoPerDay, ref Periodicity, ref FirstTranDate);


            DateTime PayPeriodDate;

                // The walk starts at the period on or before the planning date, which becomes
                // index 0.
                PayPeriodDate = BudDS.GetDateOnorBeforeDate(CurrentDS.PlanningDate, FirstTranDate, NoPerDay, Periodicity);


            cboDates.Items.Clear();
            
            DateTime GroupDate = CurrentDS.FirstMonthDate;
            DateTime ToDate;

            // Each pass handles one period, from PayPeriodDate up to ToDate, the start of the
            // following period. The loop stops at the first period that starts before GroupDate,
            // except one that straddles it.
            while(true)
            {
                ToDate = BudDS.GetDate(PayPeriodDate, 1, NoPerDay, Periodicity);

                // If we are in the periods, keep track of the 'current' one
                if (CurrentPeriodNo == -1 && PayPeriodDate < GroupDate)
                {
                    // If no period so far started on or before today, the period starting before
                    // GroupDate becomes current. Its index equals the number of periods kept so
                    // far, which is one past the last entry when the walk then stops.
                    CurrentPeriodNo = DatesTo.Count;
                }
                else if (CurrentPeriodNo == -1 && PayPeriodDate <= DateTime.Today)
                {
                    // Otherwise the first period, counting back from the latest, that starts on or
                    // before today is current.
                    CurrentPeriodNo = DatesTo.Count;
                }

                // A period straddling the first month date is cut to start on it, so it is kept as
                // the earliest entry.
                if (PayPeriodDate < GroupDate && ToDate > GroupDate)
                {
                    PayPeriodDate = GroupDate;
                }

                if (PayPeriodDate < GroupDate && DatesFrom.Count > 0)
                {
                    if (DatesFrom[DatesFrom.Count - 1] > DateTime.Today.AddDays(1)    )                    
                        PayPeriodDate = DateTime.Today.AddDays(1) ;
                }

                // ToDate becomes the inclusive last day, one day before the next start. For a
                // period starting on day 1 whose next start is day 15, day 14 is stored. The walk
                // then steps one period back.
                if (PayPeriodDate >= GroupDate)
                {
                    ToDate = ToDate.AddDays(-1);
                    cboDates.Items.Add(PayPeriodDate.ToString(BudDS.DateFormat) + "-" + ToDate.ToString(BudDS.DateFormat));
                    DatesFrom.Add(PayPeriodDate);
                    DatesTo.Add(ToDate);
                    PayPeriodDate = BudDS.GetDate(PayPeriodDate,-1, NoPerDay, Periodicity);
                }
                else
                {
                    break;
                }

            }

            // Labels are built in index order so Descriptions lines up with cboDates. With 5
            // periods and CurrentPeriodNo 2 they read: 2 pay periods ahead, Next, Current,
            // Previous, 2 pay periods ago.
            for (int i = 0; i <= DatesFrom.Count - 1; i++)
            {
                if (i < CurrentPeriodNo - 1)
                {
                    Descriptions.Add((CurrentPeriodNo - i).ToString() + " pay periods ahead");
                }
            }

            if (CurrentPeriodNo > 0)
            {
                Descriptions.Add("Next Pay Period");
            }

            if (CurrentPeriodNo >= 0 && CurrentPeriodNo <= DatesTo.Count -1)
            {
                Descriptions.Add("Current Pay Period");
            }
            
            // Drops the first label if the labels built so far outnumber the periods.
            if (Descriptions.Count > DatesFrom.Count)
            {
                Descriptions.RemoveAt(0);
            }
            
            if (CurrentPeriodNo >= 0 && CurrentPeriodNo < DatesFrom.Count - 1)
            {
                Descriptions.Add("Previous Pay Period");
            }

            for (int i = 0; i <= DatesFrom.Count - 1; i++)
            {
                if (i > CurrentPeriodNo + 1)
                {
                    Descriptions.Add((i - CurrentPeriodNo).ToString() + " pay periods ago");
                }
            }

            // When no period was kept, a single one-day period of today is added and made current,
            // so the combo and the lists have an entry from here on.
            if (cboDates.Items.Count == 0)
            {
                PayPeriodDate = DateTime.Today;
                DatesFrom.Add(PayPeriodDate);
                DatesTo.Add(PayPeriodDate);
                Descriptions.Add("Current Pay Period");
                CurrentPeriodNo = 0;
                cboDates.Items.Add(PayPeriodDate.ToString(BudDS.DateFormat) + "-" + PayPeriodDate.ToString(BudDS.DateFormat));
            }

            try
            {
                // Restores the relative selection when it still fits; otherwise it selects the
                // current period, or item 0 when none was found. When CurrentPeriodNo is one past
                // the last entry, setting SelectedIndex throws ArgumentOutOfRangeException and the
                // catch selects item 0.
                if (OldDateIndex != int.MinValue && OldDateIndex + CurrentPeriodNo >= 0 && OldDateIndex + CurrentPeriodNo < cboDates.Items.Count)
                {
                    cboDates.SelectedIndex = OldDateIndex + CurrentPeriodNo;
                }
                else if (CurrentPeriodNo == -1)
                {
                    cboDates.SelectedIndex = 0;
                }
                else
                {
                    cboDates.SelectedIndex = CurrentPeriodNo;
                }

            }
            catch
            {
                cboDates.SelectedIndex = 0;
            }

            // The combo's change handler ignores programmatic changes, so the dates are applied
            // here.
            SetDatesFromCombo();

        }

        public BudDS.CategoryRow CurrentCategory()
        {
            return ctlPaymentActualGrid.CurrentCategory;
        }

        /// <summary>
        /// Start of the selected period as held by the hidden picker.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                    return dtmFrom.Value; 
            }
        }

        /// <summary>
        /// The period's last day itself; the grids and reports are given this value plus one day
        /// instead.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return dtmTo.Value;
            }
        }

        /// <summary>
        /// Selects a period by its offset from the current one. 0 is current, positive values are
        /// later periods (lower indexes) and negative ones are earlier. Offsets past the latest
        /// period are cut to it: with CurrentPeriodNo 2, PeriodNo 5 becomes 2 and selects item 0.
        /// An index past the earliest period throws, and the old selection is restored.
        /// </summary>
        public void SetPayPeriod(int PeriodNo)
        {
            int OldDate = cboDates.SelectedIndex;
            try
            {
                if (PeriodNo > CurrentPeriodNo)
                {
                    PeriodNo = CurrentPeriodNo;
                }

                cboDates.SelectedIndex = CurrentPeriodNo - PeriodNo;

            }
            catch
            {
                cboDates.SelectedIndex = OldDate;
            }
            SetDatesFromCombo();
        }

        /// <summary>
        /// Single path for applying a selection. It copies the period's dates and label, reloads
        /// the grids and status, and enables Next only when a later period exists and Previous only
        /// when an earlier one does. Setting the pickers raises ValueChanged, but those handlers
        /// return unless the picker has focus. The lists must already be built, or the indexing
        /// throws.
        /// </summary>
        private void SetDatesFromCombo()
        {

            dtmFrom.Value = DatesFrom[cboDates.SelectedIndex];
            dtmTo.Value = DatesTo[cboDates.SelectedIndex];
            txtPeriod.Text = Descriptions[cboDates.SelectedIndex];
            UpdateDateFilter();
            btnNext.Enabled = cboDates.SelectedIndex > 0;
             btnPrevious.Enabled = cboDates.SelectedIndex < cboDates.Items.Count -1;
        }

        /// <summary>
        /// A change to the generated date can move the latest period, so the whole list is rebuilt.
        /// </summary>
        private void HistoryDate_OnChanged(object sender, EventArgs e)
        {
            if (!updateEnabled)
            {
                return;
            }
            UpdateDates();
        }

        private void Confimation_OnChanged(object sender, EventArgs e)
        {

            if (!updateEnabled)
            {
                return;
            }
            UpdateStatus();
       
        }

        /// <summary>
        /// Gate for all data-driven refreshes; it is false until the form is first activated or
        /// enabled by a child control.
        /// </summary>
        private bool updateEnabled = false;

        /// <summary>
        /// Turning updates off first ends any edit in the payment grid, even when no data is
        /// loaded. If either data set is missing nothing else changes, including the flag itself. A
        /// false-to-true switch rebuilds the periods, because events were ignored while disabled.
        /// </summary>
        public bool UpdateEnabled
        {
            get { return updateEnabled; }
            set
            {

                if (!value)
                {
                    ctlPaymentActualGrid.EndEdits();
                }

                if (MainForm.CurrentDS == null)
                {
                    return;
                }
                if (CurrentDS == null)
                {
                    return;
                }

                bool NowEnabled = updateEnabled;
                updateEnabled = value;
                // Check if settings have changed since last updated
                if (value && !NowEnabled)
                {
                    UpdateIfChanged();
                }

                this.ctlPaymentActualGrid.UpdateEnabled = value;

                // The cash-flow control is always switched off along with the form. It is switched
                // on here only while its tab is shown; tabControl1_SelectedIndexChanged enables it
                // when the tab is opened later.
                if (!value || (this.tabControl1.SelectedTab == this.tpgCashflow && !ctlcashflow.UpdateEnabled))
                {
                    ctlcashflow.UpdateEnabled = value;

                }

                // Focus goes to the control on the visible tab; any exception from focusing is
                // ignored.
                try
                {
                    if (this.tabControl1.SelectedTab == this.tpgPayments)
                    {
                    ctlPaymentActualGrid.Focus();
                    }
                    else
                    {
                        ctlcashflow.Focus();
                    }
       
                }
                catch { }

            }

        }

        /// <summary>
        /// Does nothing unless updates are enabled, which is why the setter stores the flag before
        /// calling it.
        /// </summary>
        public void UpdateIfChanged()
        {
            if (!updateEnabled) { return; }

            UpdateDates();

        }


        /// <summary>
        /// Sends the payment grid to the main form's preview with the data set name and the
        /// period's date range as heading lines.
        /// </summary>
        public void PrintSpending(bool Print)
        {

            List<string> Lines = new List<string>();

            Lines.Add("Spending List: " + CurrentDS.Name);
            Lines.Add(BudDS.DescribeDateRange(dtmFrom.Value , dtmTo.Value));
            MainForm.PreviewGrd(this.ctlPaymentActualGrid.DataGrid, Lines);

        }

        /// <summary>
        /// Copies the payment grid through the shared UI helper under the heading Payments.
        /// </summary>
        public void CopySpending()
        {
            UI.CopyGrid(this.ctlPaymentActualGrid.DataGrid, true, "Payments",CurrentDS);
        }

        /// <summary>
        /// Update to the dates for the report - called when date changes
        /// </summary>
        private void UpdateDateFilter()
        {
            // The first call binds all three controls to the data set; later calls only move the
            // payment grid's date window. Every range is given the day after the period's last day
            // as its end.
            if (!ctlPaymentActualGrid.IsLoaded)
            {
                this.ctlPaymentActualGrid.SetData(this.MainForm, CurrentDS, dtmFrom.Value , dtmTo.Value.AddDays(1), false, 1, "Delay this payment until the next pay period", false);
                this.ctlpaymentForecastGrid.SetData(this.CurrentDS, 0, this.MainForm, null);
                this.ctlcashflow.SetData(this.CurrentDS, this.MainForm);
            }
            else
            {
                this.ctlPaymentActualGrid.UpdateDateFilter(dtmFrom.Value , dtmTo.Value.AddDays(1), false);

            }

            // The cash-flow control always receives the range, but it recalculates only when its
            // tab is shown and updates are on.
            ctlcashflow.dr = new DateRange(dtmFrom.Value , dtmTo.Value.AddDays(1));
            if (this.tabControl1.SelectedTab == this.tpgCashflow && updateEnabled)
            {
                ctlcashflow.UpdateNow();
            }

            // The forecast grid is refreshed and shown only when the period reaches past the
            // planning date.
            if (dtmTo.Value > CurrentDS.PlanningDate)
            {
                ctlpaymentForecastGrid.UpdateDateFilter(dtmFrom.Value, dtmTo.Value.AddDays(1), true);
            }
            this.ctlpaymentForecastGrid.Visible = dtmTo.Value > CurrentDS.PlanningDate;

            // Keeps the default date of new transactions inside the shown period. A default on day
            // 1 with a period from day 15 to day 28 is reset to day 15.
            if ((DateTime)CurrentDS.Transaction.TranDateColumn.DefaultValue < dtmFrom.Value || (DateTime)CurrentDS.Transaction.TranDateColumn.DefaultValue > dtmTo.Value)
            {
                CurrentDS.Transaction.TranDateColumn.DefaultValue = dtmFrom.Value;
            }

            UpdateStatus();

        }

        private void UpdatePieChart()
        {
            // The setting is read on each status update, so the panel follows its current value.
            pnlRight.Visible = Settings.Default.ShowPayPeriodGraph;

            if (!Settings.Default.ShowPayPeriodGraph)
            {
                return;
            }

            DateRange dr = new DateRange(dtmFrom.Value , dtmTo.Value.AddDays(1));
            UI.PieChart(CurrentDS, dr, ref spcPiechart, this.MainForm, "Pay Period", SelectedDataType(), false,0);
        }

        /// <summary>
        /// Acts only on user edits: programmatic changes from SetDatesFromCombo return here unless
        /// this picker has focus. The start is held to at most the day after the planning date.
        /// </summary>
        private void fromDateDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (this.ActiveControl != dtmFrom )
            {
                return;
            }
            if (dtmFrom.Value > CurrentDS.PlanningDate.AddDays(1))
            {
                dtmFrom.Value = CurrentDS.PlanningDate.AddDays(1);
            }

            UpdateDateFilter();
        }

        /// <summary>
        /// Same rule as the start picker: only edits made while this picker has focus apply, and
        /// the end is capped at the day after the planning date.
        /// </summary>
        private void toDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (this.ActiveControl != dtmTo)
            {
                return;
            }
            if (dtmTo.Value > CurrentDS.PlanningDate.AddDays(1))
            {
                dtmTo.Value = CurrentDS.PlanningDate.AddDays(1);
            }

            UpdateDateFilter();

        }

        /// <summary>
        /// Each activation re-enables updates; only a false-to-true switch triggers the period
        /// rebuild.
        /// </summary>
        private void FrmSpending_Activated(object sender, EventArgs e)
        {
            UpdateEnabled = true;
        }


        /// <summary>
        /// Previous moves to a higher index, that is an earlier period; the last item is the
        /// earliest one.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            if (cboDates.SelectedIndex == cboDates.Items.Count - 1)
            {
                return;
            }
            cboDates.SelectedIndex = cboDates.SelectedIndex + 1;
            SetDatesFromCombo();
        }

        /// <summary>
        /// Next moves towards index 0, the latest period.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (cboDates.SelectedIndex == 0)
            {
                return;
            }
            cboDates.SelectedIndex = cboDates.SelectedIndex - 1;
            SetDatesFromCombo();
        }

        public string  GetTrackingReport()
        {
            return  "Payment List" ;

        }


        /// <summary>
        /// Ends open grid edits first. Yes limits the action to planned payments and No also
        /// includes edited ones, matching the third argument; Cancel does nothing. The range ends
        /// at dtmTo itself, not the day after.
        /// </summary>
        private void btnDeleteGenerated_Click(object sender, EventArgs e)
        {
            this.ctlPaymentActualGrid.EndEdits();

            string Message = "Delete/Delay Planned (only) payments in this Pay Period?\nOr click No to also delete/delay Edited payments.";

            DialogResult drResult = MessageBox.Show(Message, "Delete/Delay Planned", MessageBoxButtons.YesNoCancel);
            if (drResult == DialogResult.Cancel)
            {
                return;
            }
            CurrentDS.Transaction.DeleteGenerated(dtmFrom.Value , dtmTo.Value , drResult == DialogResult.No);

        }
        /// <summary>
        /// Refreshes totals only while updates are enabled.
        /// </summary>
        private void Transaction_OnChanged(object sender, EventArgs e)
        {
            if (UpdateEnabled)
            {
                UpdateStatus();
            }
        }

        /// <summary>
        /// Schedule edits re-run the forecast only when the data set reports that one is needed;
        /// otherwise nothing is refreshed.
        /// </summary>
        private void Schedule_OnChanged(object sender, EventArgs e)
        {
            if (UpdateEnabled && CurrentDS.NeedsForecasting)
            {
                CurrentDS.ForecastTransactions();
                UpdateStatus();
            }
        }

        /// <summary>
        /// Redraws the graph and sends this period's totals to the main form's status bar. Any
        /// exception ends the update silently, and the status stays as far as it got.
        /// </summary>
        public void UpdateStatus()
        {
            try
            {
                CurrentStatus = "";
                UpdatePieChart();


                float Total = 0;
                List<BudDS.AccountRow> drp = new List<BudDS.AccountRow>();
                // Collects the accounts with AccountGroup 0 that are not marked deleted; their
                // balances are computed over the period.
                foreach (BudDS.AccountRow ar in CurrentDS.Account.Select("AccountGroup=0"))
                {
                    if (ar.RowState != DataRowState.Deleted)
                    {
                        drp.Add(ar);
                    }
                }


                float Balance = 0f;
                
                // The balance-mode setting changes the grid's balance caption, the cash-flow mode
                // and the start value passed to GetActualBalances: float.MinValue in
                // account-balance mode, 0 otherwise.
                if (Settings.Default.PayPeriodAcBalances)
                {
                    Balance = float.MinValue;
                    ctlcashflow.AccountBalances = true;
                    ctlPaymentActualGrid.SetBalanceName("Balance: All Accounts", "Running account balance");
                }
                else
                {
                    ctlPaymentActualGrid.SetBalanceName("Total","Running total amount for the pay period.\n(Not an account balance)");
                    ctlcashflow.AccountBalances = false;
                }
                this.CurrentDS.Account.GetActualBalances(dtmFrom.Value, dtmTo.Value.AddDays(1), drp, "SelectedBalance", Balance, ref Total, false);

                string[] Description = null;

                this.MainForm.ShowContextStatus(BudDS.DescribeDateRangePeriod(dtmFrom.Value, dtmTo.Value.AddDays(1)) + " " + BudDS.DescribeDateRange(dtmFrom.Value, dtmTo.Value));
               

                // When the period starts before the data start date, only that date is shown and
                // the totals are skipped.
                if (!CurrentDS.Settings[0].IsFirstDataDateNull())
                {
                    if (CurrentDS.Settings[0].FirstDataDate > dtmFrom.Value)
                    {
                        MainForm.ShowCurrentStatus("Data Start Date=" + CurrentDS.Settings[0].FirstDataDate.ToString(BudDS.DateFormat));
                        MainForm.ClearStatus();
                        return;
                    }
                }
              
                Color MaxColor;
                float Income = 0;
                float Expenses = 0;

                EDataType dt = SelectedDataType();

                // True when any actual one-off amount falls in the period; the status line then
                // gains the one-off description.
                bool OneOffs = Reporting.CalcValue(CurrentDS, EDataType.Actual, new DateRange(dtmFrom.Value, dtmTo.Value.AddDays(1)), false,
                  EPeriodicity.Once, 1, null, 0, 0, 1) != 0;

          
                // Description[0] becomes CurrentStatus and Description[4] fills two status slots,
                // so the array needs at least five entries.
                UI.GetPeriodTotals(CurrentDS, dtmFrom.Value, dtmTo.Value, null, out Description, out MaxColor, ref Income, ref Expenses);
                if (OneOffs)
                {
                    MainForm.ShowContextStatus(BudDS.DescribeDateRangePeriod(dtmFrom.Value, dtmTo.Value.AddDays(1)) + " " + BudDS.DescribeDateRange(dtmFrom.Value, dtmTo.Value) + UI.GetOneOffDescription);
                }
                
                // The income/expense bar is built from the totals that GetPeriodTotals filled in.
                IncomeExpenseBar ieb = new IncomeExpenseBar();
                ieb.SetDatasource(Income, Expenses);

                CurrentStatus=Description[0];
                MainForm.ShowStatus("All payments: ", 
                    Description[0], 
                    Description[4],
                    Description[4], 
                    Color.Black, 
                    MaxColor, Color.Black, Color.Black, ieb, 
                    "", "Income - Expenses", "", "");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Delay and separate requests from the grid act on the detail's parent transaction.
        /// </summary>
        private void ctlPaymentActualGrid_TranDetailToBeDelayed(object sender, BudDS.TranDetailRow td)
        {
            td.TransactionRow.Delay();
        }

        /// <summary>
        /// Uses the grid's current row for the budget lookup.
        /// </summary>
        private void ctlPaymentActualGrid_ViewBudget(object sender, BudDS.TranDetailRow sd)
        {
            //switch the form to budget, and select the correct budget
            MainForm.ViewBudgetCategory(ctlPaymentActualGrid.CurrentRow);
        }



        private void FrmSpending_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Ends grid edits before help opens under the Pay Period View topic.
            this.ctlPaymentActualGrid.EndEdits();
            this.MainForm.ProvideHelp("Pay Period View");
        }

        private void ctlPaymentActualGrid_PaymentHelpRequested(object sender, EventArgs e)
        {
            this.ctlPaymentActualGrid.EndEdits();
            this.MainForm.ProvideHelp("Payment Details");
        }

        private void mnuSpendingPayPeriod_Click(object sender, EventArgs e)
        {
            this.ctlPaymentActualGrid.EndEdits();
            // Reports receive the value GetPayPeriodStarting returns for the selected period's
            // start.
            MainForm.SpendingReportPayPeriod(CurrentDS.GetPayPeriodStarting(dtmFrom.Value), SelectedDataType());
        }

        private void spendingListToolStripMenuItem_Click(object sender, EventArgs e)
        {
           this.ctlPaymentActualGrid.EndEdits();
            PrintSpending(false);
        }

        private void mnuTrackingPayPeriod_Click(object sender, EventArgs e)
        {
            this.ctlPaymentActualGrid.EndEdits();
            MainForm.TrackingReportPayPeriod(CurrentDS.GetPayPeriodStarting(dtmFrom.Value));
        }

 
        public  void SpendingReport()
        {
            this.ctlPaymentActualGrid.EndEdits();
            MainForm.SpendingReportPayPeriod(CurrentDS.GetPayPeriodStarting(dtmFrom.Value), SelectedDataType());
        }

        /// <summary>
        /// Always Actual, so every report and the pie chart that ask for it use actual data.
        /// </summary>
        private EDataType SelectedDataType()
        {
                return EDataType.Actual ;
        }

        /// <summary>
        /// An index above CurrentPeriodNo is an earlier period and gets the tracking report; the
        /// current or a later period gets the planning list. The two conditions are complementary,
        /// so exactly one call runs.
        /// </summary>
        public void TrackingReport()
        {

            // Running in the past = transaction entry. Running in the future = forecast view
            if (CurrentPeriodNo < cboDates.SelectedIndex)
            {
                MainForm.TrackingReportPayPeriod(CurrentDS.GetPayPeriodStarting(dtmFrom.Value));
            }
            if (CurrentPeriodNo >= cboDates.SelectedIndex)
            {
                MainForm.PlanningListPayPeriod(CurrentDS.GetPayPeriodStarting(dtmFrom.Value), "", "");
            }

        }

        private void planningListPayPeriodToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.PlanningListPayPeriod(CurrentDS.GetPayPeriodStarting(dtmFrom.Value), "", "");
        }

        private void spendingReportPayPeriodToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.SpendingReportPayPeriod(CurrentDS.GetPayPeriodStarting(dtmFrom.Value), SelectedDataType());
        }

        private void ctlPaymentActualGrid_UpdateDisable(object sender, EventArgs e)
        {
            // Both the payment grid and the cash-flow control can switch the form's updates
            // through these events.
            UpdateEnabled = false;
        }

        private void ctlPaymentActualGrid_UpdateEnable(object sender, EventArgs e)
        {
            UpdateEnabled = true;
        }

        private void paymentFormPayPeriodToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.PaymentForm(CurrentDS.GetPayPeriodStarting(dtmFrom.Value));
        }

        private void FrmSpending_Resize(object sender, EventArgs e)
        {

        }

        private void cboDates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reacts only to the user's choice; programmatic index changes are followed by an
            // explicit SetDatesFromCombo.
            if (this.ActiveControl != cboDates)
            {
                return;
            }

            SetDatesFromCombo();

        }

        private void ctlPaymentActualGrid_TranDetailToBeSeparated(object sender, BudDS.TranDetailRow td)
        {
            td.TransactionRow.Separate(td);
        }


        private void btnPay_Click(object sender, EventArgs e)
        {

        }

        private void ctlPaymentActualGrid_Preview(object sender, EventArgs e)
        {
            // Preview titles include CurrentStatus, the first description from the last status
            // update that reached its end.
            string Dates = BudDS.DescribeDateRange(dtmFrom.Value, dtmTo.Value);
            List<string> Titles = CurrentDS.GetTitles(true, "Payment List - Pay Period", Dates + " All payments " + CurrentStatus);

            MainForm.PreviewGrd(this.ctlPaymentActualGrid.DataGrid,  Titles);

        }

        private void ctlPaymentActualGrid_vsHistory(object sender, CategorySelectEventArgs e)
        {
            MainForm.ShowvsHistory(e.CurrentCategory, false);
        }

        /// <summary>
        /// The dialog is kept between clicks and recreated once disposed. The help handler is
        /// attached only on creation, so it is not added twice.
        /// </summary>
        private FrmBudgetSetting FrmBudgetSetting;
        private void btnAppearance_Click(object sender, EventArgs e)
        {
            if (this.FrmBudgetSetting == null || this.FrmBudgetSetting.IsDisposed)
            {
                FrmBudgetSetting = new FrmBudgetSetting();
                this.FrmBudgetSetting.HelpRequested += new HelpEventHandler(this.MainForm.OnHelpRequested);
            }

            this.FrmBudgetSetting.SetData(this.CurrentDS, this, null, null);
            // The cash-flow control is marked as having changed categories before the modal dialog
            // opens.
            this.ctlcashflow.CategoriesChanged = true;
            this.FrmBudgetSetting.ShowDialog(this);

        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The control is hidden during its refresh, enabled if needed and recalculated,
            // because the UpdateEnabled setter enables it only when its tab is already selected.
            // The tab choice is saved for the constructor to restore.
            if (this.tabControl1.SelectedTab == this.tpgCashflow)
            {
                this.ctlcashflow.Visible = false;
                if (!ctlcashflow.UpdateEnabled)
                {
                    ctlcashflow.UpdateEnabled = true;
                }
                ctlcashflow.UpdateNow();
                this.ctlcashflow.Visible = true;
                Settings.Default.PayPeriodCashFlow = true;
                this.ctlcashflow.Focus();
            }
            else
            {
                Settings.Default.PayPeriodCashFlow = false;
                this.ctlPaymentActualGrid.Focus();
            }
        }

        public Button btnMin;

        private void btnMin_Click(object sender, EventArgs e)
        {
            // Hides the graph and saves that choice; the button's tooltip points to Customise to
            // show it again.
            Settings.Default.ShowPayPeriodGraph = false;
            this.pnlRight.Visible = false;

        }

        public Cashflow ctlcashflow;
        /// <summary>
        /// Owning main form, used for status, help, reports and previews; the parameterless
        /// constructor leaves it null.
        /// </summary>
        public FrmMain MainForm;

        private void ctlcashflow_UpdateDisable(object sender, EventArgs e)
        {
            UpdateEnabled = false;
        }

        private void ctlcashflow_UpdateEnable(object sender, EventArgs e)
        {
            UpdateEnabled = true;
        }

        private void FrmSpending_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribes from the data set so its events no longer reach this closed form;
            // Dispose also detaches the form from the main form.
            this.ConnectData(false);
        }


    }
}
