/*
 * Lets the user adjust display and budget options for whichever view opened it. Each SetData
 * overload stores the owning form, records the view in CurrentView, retitles the form, hides some
 * panels and then calls Setup. Setup loads controls from Properties.Settings.Default and, when a
 * dataset is given, from the dataset's settings rows. Setup clears Ready before it starts and sets
 * it when done, and the change handlers that do work return early while Ready is false, so loading
 * values never writes them back. Handlers store each change in the application settings or the
 * dataset and then ask the main form or the owning view to refresh. Closing the form saves the
 * application settings and refreshes the main form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BudgetBusiness;
using System.IO;
using System.Runtime.InteropServices;


namespace BudgetInterface
{
    public partial class FrmBudgetSetting : System.Windows.Forms.Form
	{
        #region Initialisation

        /// <summary>
        /// Every SetData overload overwrites this: None for the general overload, otherwise the
        /// view that opened the form. Setup and the handlers switch on it to choose which panels
        /// show and which setting a shared check box reads or writes.
        /// </summary>
        EView CurrentView = EView.All;
        /// <summary>
        /// After Setup with a dataset this holds cboHistory's index: 1 in history mode, 0
        /// otherwise. It stays -1 before Setup or when no dataset is given.
        /// </summary>
        int SelectedHistory = -1;
	    
        /// <summary>
        /// Only builds the controls. A SetData overload must be called before the form is used,
        /// because Setup and the handlers depend on FrmMain and CurrentDS, which those overloads
        /// assign.
        /// </summary>
        public FrmBudgetSetting()
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        /// <summary>
        /// All options
        /// </summary>
        public void SetData(BudDS ds, FrmMain FrmMain)
        {
            // FrmMain is needed by Setup, which reads FullVersion, and by almost every handler,
            // which calls Redisplay on it.
            this.FrmMain = FrmMain;
            CurrentDS = ds;
            // None marks the general variant. Setup shows the category outline and months-ahead
            // panels for it and leaves the view-specific panels hidden.
            CurrentView = EView.None;
            Setup(ds);
        }
        /// <summary>
        /// Budget Only
        /// </summary>
        public void SetData(BudDS ds, FrmBudget FrmBudget, Panel pnlGraph, Panel pnlRescale, Button btnFloatForm)
        {
            // The graph panel, rescale panel and float button are kept so that btnFloat_Click can
            // pass them to UI.FloatGraph.
            FrmMain = FrmBudget.MainForm;
            ParentForm = FrmBudget;
            this.FrmBudget = FrmBudget;
            Text = "Customise Budget View";
            CurrentView = EView.Budget;
            this.pnlGraph = pnlGraph;
            this.pnlRescale = pnlRescale;
            this.btnFloatForm = btnFloatForm;
            pnlPerPayPeriod.Visible = false;
            Setup(ds);
            Ready = true;
        }
        /// <summary>
        /// Accounting Only
        /// </summary>
        public void SetData(BudDS ds, frmAccounting frmAccounting, Panel pnlGraph, Panel pnlRescale, Button btnFloatForm)
        {
            // Accounting keeps frmAccounting so that the list, graph and date-filter handlers can
            // call back into that view.
            FrmMain = frmAccounting.MainForm;
            ParentForm = frmAccounting;
            this.frmAccounting = frmAccounting;
            Text = "Customise Accounting View";
            CurrentView = EView.Accounting;
            this.pnlGraph = pnlGraph;
            this.btnFloatForm = btnFloatForm;
            this.pnlRescale = pnlRescale;
            pnlPerPayPeriod.Visible = false;
            pnlPayPeriod.Visible = false;
            Setup(ds);
        }
        /// <summary>
        /// Pay period Only
        /// </summary>
        public void SetData(BudDS ds, FrmSpending FrmSpending, Panel pnlGraph, Button btnFloatForm)
        {
            FrmMain = FrmSpending.MainForm;
            ParentForm = FrmSpending;
            this.FrmSpending = FrmSpending;
            Text = "Customise Pay Period View";
            // The pay period view is identified as Spending throughout this form. This overload
            // receives no rescale panel.
            CurrentView = EView.Spending;
            pnlPerPayPeriod.Visible = false;
            pnlNMonths.Visible = false;
            this.pnlGraph = pnlGraph;
            pnlPrintTitle.Visible = false;
            this.btnFloatForm = btnFloatForm;
            Setup(ds);
        }
        /// <summary>
        /// Tracking Only
        /// </summary>
        public void SetData(BudDS ds, FrmTracking FrmTracking, System.Windows.Forms.Panel pnlGraph, Button btnFloatForm)
        {
            FrmMain = FrmTracking.MainForm;
            ParentForm = FrmTracking;
            this.FrmTracking = FrmTracking;
            Text = "Customise Tracking View";
            CurrentView = EView.Tracking;
            // Tracking reuses the pay-period label as a graph label and is the only overload that
            // reveals pnlSmooth.
            lblByPayPeriod.Text = "Graph:";
            this.pnlGraph = pnlGraph;
            pnlPrintTitle.Visible = false;
            this.btnFloatForm = btnFloatForm;
            pnlSmooth.Visible = true;
            Setup(ds);
        }
        /// <summary>
        /// Cashflow Only
        /// </summary>
        public void SetData(BudDS ds, FrmSpreadsheet FrmSpreadsheet, Panel pnlGraph, Panel pnlRescale, Button btnFloatForm)
        {
            FrmMain = FrmSpreadsheet.MainForm;
            ParentForm = FrmSpreadsheet;
            this.FrmSpreadsheet = FrmSpreadsheet;
            Text = "Customise Cash Flow View";
            CurrentView = EView.CashFlow;
            // Cash flow is the only overload that reveals cbxDOLLARS, and it rewords the category
            // outline tooltip for this view.
            lblByPayPeriod.Text = "Cash Flow:";
            toolTip1.SetToolTip(cbxCategoryOutline, "Whether to show the cash flow as categories outlined under groups, otherwise worded by category");
            cbxDOLLARS.Visible = true;
            this.pnlGraph = pnlGraph;
            this.pnlRescale = pnlRescale;
            this.btnFloatForm = btnFloatForm;
            Setup(ds);
        }
        #endregion Initialisation
        /// <summary>
        /// Runs in a fixed order. Ready is cleared first, application-wide settings are loaded
        /// next, and panel visibility is then chosen from CurrentView. With a dataset, the dataset
        /// values are loaded; without one, the dataset tab is removed. Ready is set again at the
        /// end.
        /// </summary>
        void Setup(BudDS ds)
        {
            // While Ready is false, the assignments below fire CheckedChanged and ValueChanged
            // events that return at once instead of writing back into the settings or the dataset.
            Ready = false;
            // Appending " ddd" to the shared date format shows the abbreviated weekday after each
            // date.
            dtmAccountingStartDate.CustomFormat = BudDS.DateFormat + " ddd";
            dtmAccountingStartDate.Value = DateTime.Today;
            pnlBalance.Visible = true;
            cbxPayee.Checked = Properties.Settings.Default.Payees;
            dtmTracking.CustomFormat = BudDS.DateFormat + " ddd";
            // This limits the accounting start date to tomorrow at the latest. Today, assigned
            // just above, lies inside that range.
            dtmAccountingStartDate.MaxDate = DateTime.Today.AddDays(1);

            dtmSummary.CustomFormat = BudDS.DateFormat + " ddd";
            ctlAccountBalances.lblTop.Visible = false;
            ctlAccountBalances.NoToDate();
            pnlPerPayPeriod.Visible = true;

            showCashFlowView.Checked = Properties.Settings.Default.ShowCashFlowView;
            cbkpayPeriodVie.Checked = Properties.Settings.Default.ShowPayPeriodView;
            cbxcolor.Checked = Properties.Settings.Default.UseColorCoding;
            cbxScenario.Checked = Properties.Settings.Default.AllowScenarios;
            // This box is inverted: it is checked when CashflowDollars is false.
            cbxDOLLARS.Checked = !Properties.Settings.Default.CashflowDollars;
            cbxSceduled.Checked = Properties.Settings.Default.ShowSceduled; 
            cbxIEPieCharts.Checked = Properties.Settings.Default.ShowIEPieCharts;
            cbxMultipleAccounts.Checked = Properties.Settings.Default.AllowMultipleAccounts;
            txtAdvisor.Text = Properties.Settings.Default.AdvisorName;
            cbxSplit.Checked = Properties.Settings.Default.ShowSplits;
            cbxDebt.Checked = Properties.Settings.Default.AllowDebts;
            cbxFuturePayments.Checked = Properties.Settings.Default.FuturePayments;
            cbxVsHistory.Checked = Properties.Settings.Default.SHowVsHistory;
            // One stored flag drives both radio buttons, so exactly one of the two ends up
            // checked.
            optByMonth.Checked = !Properties.Settings.Default.ReportByPayPeriod;
            optByPayPeriod.Checked = Properties.Settings.Default.ReportByPayPeriod;
            cbxCashflowAccounts.Visible = CurrentView == EView.CashFlow || CurrentView == EView.Spending;
            // Only the file name is shown; the full template path stays in the settings.
            txtTemplate.Text = Path.GetFileName(Properties.Settings.Default.NewBudgetTemplate);
            cbxOpenPrevious.Checked = Properties.Settings.Default.OpenPreviousBudget;
            txtDate.Text = Properties.Settings.Default.ImportColDate;
            txtAmount.Text = Properties.Settings.Default.ImportColAmount;
            txtCategory.Text = Properties.Settings.Default.ImportColCategory;
            txtExclude.Text = Properties.Settings.Default.ImportColsExclude;
            txtAccount.Text = Properties.Settings.Default.ImportColAccount;
            cbxRecommended.Checked = Properties.Settings.Default.ShowRecommended;
            // The import and Excel panels appear only in the full version.
            pnlImport.Visible = FrmMain.FullVersion;
            pnlExcel.Visible = FrmMain.FullVersion;
            // Every capital M is turned into a lower-case m before the item is looked up, so a
            // stored "dd/MM/yyyy" selects the "dd/mm/yyyy" entry.
            cboDateFormat.SelectedItem = Properties.Settings.Default.DateFormat.Replace("M", "m");
            pnlSignature.Visible = true;
            txtExcelFile.Text = Path.GetFileName(Properties.Settings.Default.ExcelTemplate);
            // This box is only ever checked here; a false setting leaves it in its designer state.
            if (Properties.Settings.Default.ShowSituationAtstart)
            {   cbxShowSituation.Checked = true;}
            pnlBudgetViewGrap.Visible = true;
            
            // Visibility by view: category outline for Budget, general and CashFlow; pie charts
            // for Budget and Tracking; stopped payments and snapshot for Budget only.
            pnlCategoryOutline.Visible = CurrentView == EView.Budget || CurrentView == EView.None || CurrentView == EView.CashFlow;
            pnlPieCharts.Visible = CurrentView == EView.Budget || CurrentView == EView.Tracking;
            pnlShowStopped.Visible = CurrentView == EView.Budget;
            pnlReportAccounting.Visible = CurrentView == EView.Accounting;
            pnlPayPeriod.Visible = true;
            // The balance panel shows only when multiple accounts are allowed and the view is
            // Accounting or Budget.
            pnlBalance.Visible = Properties.Settings.Default.AllowMultipleAccounts && (CurrentView==EView.Accounting  || CurrentView == EView.Budget);
            pnlBudgetPeriod.Visible = true;
            pnlSnapshotbudget.Visible = CurrentView == EView.Budget;
            pnlNMonths.Visible = (CurrentView == EView.Accounting || CurrentView == EView.None || CurrentView == EView.CashFlow || CurrentView == EView.Budget);
            pnlBudgetViewGrap.Height = 21;
              

            // With a null dataset the else branch removes the dataset tab, since every control on
            // that tab reads CurrentDS.
            CurrentDS = ds;
            if (CurrentDS != null)
            {   if (CurrentDS.HistoryMode)
                {   cboHistory.SelectedIndex = 1; }
                else
                { cboHistory.SelectedIndex = 0; }
                // Records the history choice made from the dataset's mode at load time.
                SelectedHistory = cboHistory.SelectedIndex;
                pnlTrackingDate.Visible = ds.HistoryMode;
                // Called here, inside the null check, because ShowBudgetDate reads CurrentDS
                // directly.
                ShowBudgetDate(); 
                // The start-date box is checked exactly when the first settings row has a first
                // data date. The picker is enabled only when the box is checked.
                cbxAccountingStartDate.Checked = !CurrentDS.Settings[0].IsFirstDataDateNull();
                dtmAccountingStartDate.Enabled = cbxAccountingStartDate.Checked;
                // The start-date box is hidden only in history mode when a first data date is
                // already set.
                cbxAccountingStartDate.Visible = !CurrentDS.HistoryMode  || CurrentDS.CurrentSettings.IsFirstDataDateNull();
                // "#,##0" adds group separators and drops decimals, so 12345.6 is shown as
                // "12,346".
                txtCashThreshold.Text = CurrentDS.CurrentSettings.CashThreshold.ToString("#,##0");
                lblCash.Text = CurrentDS.Currency;
                int ActiveAccount = ds.CurrentSettings.DefaultAccountID;
                // Builds a row filter that drops type 'J' accounts and grouped accounts. It keeps
                // the default account plus any account with a non-zero last known or reconciled
                // balance. With a default account ID of 3 the clause reads "AccountID=3 or (...)".
                ctlAccountBalances.SetData(ds, "AccountTypeID<>'J' and AccountGroup=0  and (AccountID=" + ActiveAccount + " or (  LastKnownBalance<>0 and not LastKnownBalance is null) or (ReconciledBalance<>0 and not ReconciledBalance is null))");
                pnlBalances.Visible = !Properties.Settings.Default.AllowMultipleAccounts;
                pnlmainAccount.Visible = Properties.Settings.Default.AllowMultipleAccounts;
                pnlStartDate.Visible = true;
                pnlCashFlowpd.Visible = CurrentView == EView.CashFlow;
                cbxAccountingStartDate.Checked = !CurrentDS.Settings[0].IsFirstDataDateNull();
                ShowDates();
                txtCurrency.Text = CurrentDS.CurrentSettings.Currency;

                // The default-account combo is bound to the dataset, sorted by account name, and
                // preset to the default account ID from the first settings row.
                bscAccountDefault.DataSource = CurrentDS;
                bscAccountDefault.Sort = "Account";
                cboAccountDefault.DisplayMember = "Account";
                cboAccountDefault.SelectedValue = CurrentDS.Settings[0].DefaultAccountID;
                // ShowSpread values 0, 1 and 2 map to none, due date and spread. Any other value
                // leaves all three radio buttons as they were.
                int Filter = CurrentDS.ShowSpread;
                switch (Filter)
                {
                    case 0: optNone.Checked = true;
                        break;
                    case 1: optDuedate.Checked = true;
                        break;
                    case 2: optSpread.Checked = true;
                        break;
                }
                // The summary date can be chosen from tomorrow up to three months ahead.
                dtmSummary.MaxDate = DateTime.Today.AddMonths(3);
                dtmSummary.MinDate = DateTime.Today.AddDays(1);                
                cbxBalanceGraphs.Checked = Properties.Settings.Default.ShowAccountingBalances;

                // The tracking maximum is the later of TrackToDate and four months ago. A
                // TrackToDate six months back gives a maximum of four months ago; one a month back
                // gives TrackToDate itself.
                if ( CurrentDS.Settings[0].TrackToDate < DateTime.Today.AddMonths(-4))
                {   dtmTracking.MaxDate = DateTime.Today.AddMonths(-4); }
                else
                { dtmTracking.MaxDate = CurrentDS.Settings[0].TrackToDate; }
                // The tracking minimum is a year before TrackToDate when TrackToDate is more than
                // a year old, otherwise a year ago. A TrackToDate 18 months back gives a minimum
                // 30 months back.
                if ( CurrentDS.Settings[0].TrackToDate < DateTime.Today.AddMonths(-12))
                {   dtmTracking.MinDate = CurrentDS.Settings[0].TrackToDate.AddMonths(-12); }
                else
                { dtmTracking.MinDate = DateTime.Today.AddMonths(-12); }

                cbxStopped.Checked = CurrentDS.ShowStoppedPayments;

                // The minimum is lowered to the temporary tracking date before Value is assigned,
                // because DateTimePicker rejects a Value below MinDate.
                if (dtmTracking.MinDate > CurrentDS.Settings[0].TrackToDateTemp)
                {   dtmTracking.MinDate = CurrentDS.Settings[0].TrackToDateTemp; }
                dtmTracking.Value = CurrentDS.Settings[0].TrackToDateTemp;
                // The override box is checked only when the temporary tracking date differs from
                // the saved one, and the picker is editable only then.
                cbxTracking.Checked = (CurrentDS.Settings[0].TrackToDateTemp != CurrentDS.Settings[0].TrackToDate);
                dtmTracking.Enabled = cbxTracking.Checked;
                
                // cbxTopGraph is one shared check box. Each view gives it its own caption and
                // backing setting, and cbxFutureGraph_CheckedChanged writes back through the same
                // mapping.
                switch (CurrentView)
                {
                    case EView.Budget:
                        cbxTopGraph.Text = "Show Budget View graphs";
                        cbxTopGraph.Checked = Properties.Settings.Default.ShowBudgetGraph;
                        cbxCategoryOutline.Checked = Properties.Settings.Default.CategoryOutlineBudget;
                        break;
                    case EView.Accounting:
                        cbxTopGraph.Text = "Show Accounting View graph";
                        cbxTopGraph.Checked = Properties.Settings.Default.ShowAccountingGraph;
                        // Inverted: the box is checked when the view is not limited to today.
                        cbxActualOnly.Checked = !CurrentDS.AccountingShowTodayOnly;
                        cbxActualOnly.Visible = false;
                        cbxAllHistory.Checked = CurrentDS.AccountingShowAllHistory;
                        lblListpayments.Text = "In Accounting, List:";
                        pnlBalanceGraphs.Visible = true;
                        cbxBalanceGraphs.Visible = true;
                        break;
                    case EView.CashFlow:
                        cbxTopGraph.Text = "Show Cash Flow View graphs";
                        cbxTopGraph.Checked = Properties.Settings.Default.ShowCashflowGraph;
                        cbxCategoryOutline.Checked = Properties.Settings.Default.SortPlanningByHeading;
                        // Checked when the stored cash flow graph index is 0.
                        cbxCashflowAccounts.Checked = Properties.Settings.Default.CashFlowGraphIndex == 0;
                        pnlBalanceGraphs.Visible = true;
                        cbxCashflowAccounts.Visible = true;
                        cbocashflowCategories.Visible = true;
                        cbocashflowCategories.SelectedIndex = CurrentDS.CashflowCategories;
                        break;
                    case EView.Spending:
                        cbxTopGraph.Text = "Show Pay Period View Pie charts";
                        cbxTopGraph.Checked = Properties.Settings.Default.ShowPayPeriodGraph;
                        cbxCashflowAccounts.Checked = Properties.Settings.Default.PayPeriodAcBalances;
                        pnlBalanceGraphs.Visible = true;
                        cbocashflowCategories.Visible = true;
                        cbocashflowCategories.SelectedIndex = CurrentDS.PayPeriodCategories;
                        break;
                    case EView.Tracking:
                        lblListpayments.Text = "In Tracking, List:";
                        cbxTopGraph.Text = "Show Tracking View graphs";
                        cbxTopGraph.Checked = Properties.Settings.Default.ShowTrackingGraph;
                        cbxActualOnly.Checked = !CurrentDS.TrackingShowTodayOnly;
                        cbxAllHistory.Checked = CurrentDS.TrackingShowAllHistory;
                        cbxCategoryOutline.Checked = Properties.Settings.Default.CategoryOutlineTracking;
                        break;
                }


                // The history month and pay-period counters appear only in history mode.
                lblHistoryMonths.Visible = ds.HistoryMode;
                numMonthsHistory.Visible = ds.HistoryMode;
                lblHistoryPayPeriods.Visible = ds.HistoryMode;
                numPayHistory.Visible = ds.HistoryMode;
                ctlUpdateOption.SetData(CurrentDS);
                SetupNMonths();
                // The code is upper-cased so that both "w" and "W" match; the radio handlers store
                // lower-case codes through SetPeriodicity. An unknown code leaves every radio
                // button as it was.
                switch (CurrentDS.CurrentSettings.BudgetPeriodicityID.ToUpper())
                {
                    case "W": optWeek.Checked = true;
                        break;
                    case "M": optMonth.Checked = true;
                        break;
                    case "F": optFornight.Checked = true;
                        break;
                    case "Y": optYear.Checked = true;
                        break;
                }
                // The all-history option appears only in history mode and only for the Accounting
                // and Tracking views.
                pnlAllHistory.Visible = CurrentDS.HistoryMode && (CurrentView == EView.Accounting || CurrentView == EView.Tracking);
                ctlselectIncome.SetData(CurrentDS, null);
                optSnapshot.Checked = !CurrentDS.Settings[0].AverageBudget;
                optAverage.Checked = CurrentDS.Settings[0].AverageBudget;

                optOpenBalance.Checked = CurrentDS.BalancesSnapshot;
                optOpenClose.Checked = !CurrentDS.BalancesSnapshot;
                // Checked only when the planning date lies after today and planning updates are
                // enabled. The pay-period counter is editable only in that case.
                cbxPlanningDate.Checked = CurrentDS.PlanningDate > DateTime.Today && CurrentDS.CurrentSettings.UpdatePlanning;
                numPayPeriods.Value = CurrentDS.Settings[0].nPayPeriods;
                numPayPeriods.Enabled = cbxPlanningDate.Checked;
                // Outside history mode the accounting report panel is hidden even in the
                // Accounting view, overriding the visibility chosen above.
                if (!CurrentDS.HistoryMode)
                {   pnlReportAccounting.Visible = false; }
                optHistory.Checked = CurrentDS.AccountingReportHistory;
                optFuture.Checked = !CurrentDS.AccountingReportHistory;

                // The full version uses a fixed tall layout. Otherwise the form is trimmed to 55
                // pixels below the top of pnlBottom.
                if (FrmMain.FullVersion)
                {   Height = 650;}
                else
                {   Height = pnlBottom.Top+55;}
                ShowDates();
            }
            else
            {                
                // Without a dataset the dataset tab is removed, because its controls cannot be
                // filled.
                tab.TabPages.Remove(tpgCurrent);
            }
            Ready = true;
        }
        /// <summary>
        /// Handles cbxTopGraph. It writes the check state to the graph setting of the current view,
        /// mirroring the mapping used in Setup, and then asks the main form to redisplay.
        /// </summary>
        private void cbxFutureGraph_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }                                    
            switch (CurrentView)
            {                    
                case EView.Budget:
                    Properties.Settings.Default.ShowBudgetGraph = cbxTopGraph.Checked;
                    // Only turning the budget graphs on flags the budget view's forecast date as
                    // changed.
                    if (cbxTopGraph.Checked)
                        {   FrmBudget.ForecastDateChanged = true; }
                    break;
                case EView.Accounting:
                    Properties.Settings.Default.ShowAccountingGraph = cbxTopGraph.Checked;
                    break;
                case EView.Tracking:
                    Properties.Settings.Default.ShowTrackingGraph = cbxTopGraph.Checked;
                    break;
                case EView.Spending:
                    Properties.Settings.Default.ShowPayPeriodGraph = cbxTopGraph.Checked;
                    break;
                case EView.CashFlow:
                    Properties.Settings.Default.ShowCashflowGraph = cbxTopGraph.Checked;
                    break;
            }
            FrmMain.Redisplay();
        }

        private void cbxCategoryOutline_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            // Budget also re-sorts its grid at once. Accounting and Spending store nothing here,
            // but Redisplay still runs for them.
            switch (CurrentView)
            {
                case EView.Tracking: // Tracking
                        Properties.Settings.Default.CategoryOutlineTracking = cbxCategoryOutline.Checked;
                    break;
                case EView.Budget: // Budget
                        Properties.Settings.Default.CategoryOutlineBudget = cbxCategoryOutline.Checked;
                        FrmBudget.Resort(false);
                    break;
                case EView.CashFlow: // Cashflow
                        Properties.Settings.Default.SortPlanningByHeading = cbxCategoryOutline.Checked;
                    break;
            }
            FrmMain.Redisplay();
        }

        private void cbxIEPieCharts_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready) { return; }            
            Properties.Settings.Default.ShowIEPieCharts = cbxIEPieCharts.Checked;
            FrmMain.Redisplay();
        }

        private void btnFloat_Click(object sender, EventArgs e)
        {
            // The view name is passed as text together with the panel and button captured by
            // SetData.
            UI.FloatGraph(ParentForm, btnFloatForm, pnlGraph, CurrentView.ToString(), null, null);
        }

        private void cbxMultipleAccounts_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            // After storing the setting, the single-balance and main-account panels are swapped to
            // match the new state.
            Properties.Settings.Default.AllowMultipleAccounts = cbxMultipleAccounts.Checked;
            pnlBalances.Visible = !Properties.Settings.Default.AllowMultipleAccounts;
            pnlmainAccount.Visible = Properties.Settings.Default.AllowMultipleAccounts;
            // Debts depend on multiple accounts, so turning multiple accounts off also clears
            // debts. Unchecking cbxDebt fires its own handler here, because Ready is true.
            if (!cbxMultipleAccounts.Checked & cbxDebt.Checked)
            {
                cbxDebt.Checked = false;
                Properties.Settings.Default.AllowDebts = false;
            }
            // Only the Budget, Accounting and CashFlow views are flagged to reload their accounts.
            switch (CurrentView)
            {
                case EView.Budget:
                    FrmBudget.AccountsChanged = true;
                    break;
                case EView.Accounting:
                    frmAccounting.AccountsChanged = true;
                    break;
                case EView.CashFlow:
                    FrmSpreadsheet.AccountsChanged = true;
                    break;
            }
            // In the Accounting view, turning multiple accounts off closes this form. The
            // remaining lines still run, and FormClosed saves the settings.
            if (!cbxMultipleAccounts.Checked && CurrentView== EView.Accounting)
            {   Close();}
            FrmMain.HideShowTabs();
            if (CurrentDS != null)
            {   CurrentDS.Category.NotifyChange(null); }
            FrmMain.Redisplay();

            // Uses the same full-version versus trimmed height rule as Setup, with a taller fixed
            // height here.
            if (FrmMain.FullVersion)
            { Height = 670; }
            else
            { Height = pnlBottom.Top + 55; }
        }

        private void cbxSplit_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            Properties.Settings.Default.ShowSplits = cbxSplit.Checked;
            FrmMain.Redisplay();
        }

        /// <summary>
        /// Outside the full version debts are forced off: re-checking the box is undone and
        /// FrmMain.Unavailable is shown. The resulting unchecked event only stores false again. In
        /// the full version, turning debts on also checks multiple accounts, which runs that
        /// handler as well before the accounts, tabs and display are refreshed.
        /// </summary>
        private void cbxDebt_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            if (!FrmMain.FullVersion)
            {
                Properties.Settings.Default.AllowDebts = false;
                if (cbxDebt.Checked)
                {                
                    cbxDebt.Checked = false;
                    FrmMain.Unavailable(false);
                }
            }
            else
            {                
                Properties.Settings.Default.AllowDebts = cbxDebt.Checked;
                if (cbxDebt.Checked && !cbxMultipleAccounts.Checked)
                {                
                    cbxMultipleAccounts.Checked = true;                
                    Properties.Settings.Default.AllowMultipleAccounts = true;
                    if (CurrentDS != null)
                    {   CurrentDS.Category.NotifyChange(null); }
                }
                FrmMain.UpdateAccounts();
                FrmMain.HideShowTabs();
                FrmMain.Redisplay();
            }
        }

        private void cbxSeasons_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void dtmSummary_ValueChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }

            // Stores the picked date and then resyncs the picker and the tomorrow box through
            // ShowBudgetDate.
            CurrentDS.CurrentSettings.BudgetDate = dtmSummary.Value;
            ShowBudgetDate();
        }

        /// <summary>
        /// Saves Ready and clears it so that its own control changes trigger no handlers. Ready is
        /// restored only if it was set, so a call from Setup leaves it false for Setup to finish.
        /// </summary>
        private void ShowBudgetDate()
        {
            bool WasReady = Ready; Ready = false; // SKIP events
            // The picker is assigned only when its value differs, which avoids an extra
            // ValueChanged event.
            if (dtmSummary.Value != CurrentDS.Settings[0].BudgetDate)
            { dtmSummary.Value = CurrentDS.Settings[0].BudgetDate; }
            // The custom-date box is checked whenever the budget date is anything other than
            // tomorrow, and the picker is editable only then.
            cbxTomorrow.Checked = CurrentDS.BudgetDate != DateTime.Today.AddDays(1);
            dtmSummary.Enabled = cbxTomorrow.Checked;
            if (WasReady) Ready = true;
        }

        private void dtmTracking_ValueChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }

            if (TrackDateDropped)
            {
            }
        }
        private void dtmAccountingStartDate_ValueChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }

            // While DataDateDropped is set, the change is not applied here.
            if (DataDateDropped)
            { return; }
            StartDateaChanged();
        }

        /// <summary>
        /// A radio button raises CheckedChanged both when it is cleared and when it is set.
        /// Returning when it is unchecked makes SetPeriodicity run once, with the newly chosen
        /// code.
        /// </summary>
        private void optWeek_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            if (!optWeek.Checked)
            { return; }
            CurrentDS.SetPeriodicity("w");
            FrmMain.Redisplay();
        }

        private void optMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            if (!optMonth.Checked)
            { return; }
            CurrentDS.SetPeriodicity("m");
            FrmMain.Redisplay();
        }

        private void optYear_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            if (!optYear.Checked)
            { return; }
            CurrentDS.SetPeriodicity("y");
            FrmMain.Redisplay();
        }

        private void optFornight_CheckedChanged(object sender, EventArgs e)
        {
            
            if (!Ready)
            { return; }
            if (!optFornight.Checked)
            { return; }
            CurrentDS.SetPeriodicity("f");
            FrmMain.Redisplay();
        }

        /// <summary>
        /// AverageBudget is the inverse of optSnapshot, so it is written only when the two
        /// currently agree. For example, with snapshot checked and AverageBudget true,
        /// AverageBudget is set to false before SetSnapshot runs.
        /// </summary>
        private void cbxSnapshotChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            if (CurrentDS.Settings[0].AverageBudget == optSnapshot.Checked)
            { CurrentDS.Settings[0].AverageBudget = !optSnapshot.Checked; }
            FrmMain.SetSnapshot(null);
        }
        
        private void numMonths_ValueChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            try
            {
                // The decimal-to-byte cast throws above 255. The empty catch then skips the
                // update, but Redisplay still runs.
                if (CurrentDS.CurrentSettings.nMonthsAhead != (byte)numMonthsFuture.Value)
                { CurrentDS.CurrentSettings.nMonthsAhead = (byte)numMonthsFuture.Value; }
                // Pay periods are recalculated from the month count and copied into numPayFuture
                // with Ready cleared, so its handler does not convert them back into months.
                CurrentDS.CurrentSettings.CalcPayPeriodsFromMonths();
                if (numPayFuture.Value != CurrentDS.CurrentSettings.nFuturePeriods)
                {
                    Ready = false;
                    numPayFuture.Value = CurrentDS.CurrentSettings.nFuturePeriods;
                    Ready = true;
                }
            }
            catch
            {
            }
            FrmMain.Redisplay();
        }
 
        private void numPayFuture_ValueChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            try
            {
                // This is the reverse of the month handler: months are derived from pay periods.
                // The try/finally restores Ready even if assigning the counter throws.
                if (CurrentDS.CurrentSettings.nFuturePeriods != (byte)numPayFuture.Value)
                { CurrentDS.CurrentSettings.nFuturePeriods = (byte)numPayFuture.Value; }
                CurrentDS.CurrentSettings.CalcMonthsFromPayperiods();
                if (numMonthsFuture.Value != CurrentDS.CurrentSettings.nMonthsAhead)
                {
                    Ready = false;
                    try { numMonthsFuture.Value = CurrentDS.CurrentSettings.nMonthsAhead; }
                    finally { Ready = true; }
                }
            }
            catch
            {
            }
            FrmMain.Redisplay();
        }
 
        /// <summary>
        /// The history counters have no linked counterpart; each one only stores its own byte
        /// value.
        /// </summary>
        private void numMonthsHistory_ValueChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            try
            {
                if (CurrentDS.CurrentSettings.nMonthsHistory != (byte)numMonthsHistory.Value)
                { CurrentDS.CurrentSettings.nMonthsHistory = (byte)numMonthsHistory.Value; }
            }
            catch
            {
            }
            FrmMain.Redisplay();
        }
 
        private void numPayHistory_ValueChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            try
            {
                if (CurrentDS.CurrentSettings.nPreviousPeriods != (byte)numPayHistory.Value)
                { CurrentDS.CurrentSettings.nPreviousPeriods = (byte)numPayHistory.Value; }
            }
            catch
            {
            }
            FrmMain.Redisplay();
        }

        private void cbxFuturePayments_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            Properties.Settings.Default.FuturePayments = cbxFuturePayments.Checked;
            FrmMain.Redisplay();
        }

        private void btnSort_Click(object sender, EventArgs e)
        {
            FrmBudget.ctlpaymentScheduleGrid.SortByHeading(false);
        }
        
        /// <summary>
        /// Only the Budget view refreshes its schedule filter after the flag changes.
        /// </summary>
        private void cbxStopped_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            CurrentDS.ShowStoppedPayments = cbxStopped.Checked;
            if (CurrentView == EView.Budget)
            {   FrmBudget.UpdateScheduleFilter(); }
        }

        private void cbxVsHistory_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            Properties.Settings.Default.SHowVsHistory = cbxVsHistory.Checked;
            FrmMain.Redisplay();
        }

        /// <summary>
        /// Runs without checking Ready and redraws only the Accounting or Tracking graph; other
        /// views do nothing.
        /// </summary>
        private void RescaleAutomatic(object sender, EventArgs e)
        {           
            switch (CurrentView)
            {
                case EView.Accounting: // Accounting
                    frmAccounting.UpdateAccountGraph(false);
                    break;
                case EView.Tracking: // Tracking
                    FrmTracking.UpdateTopGraph();
                    break;
            }
        }
        /// <summary>
        /// Inverted, as in Setup: checked means the view is not limited to today. The owning view's
        /// date filter is then refreshed.
        /// </summary>
        private void cbxActualOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            switch (CurrentView)
            {
                case EView.Accounting:
                    CurrentDS.AccountingShowTodayOnly = !cbxActualOnly.Checked;
                    frmAccounting.UpdateDateFilter();
                    break;
                case EView.Tracking:
                    CurrentDS.TrackingShowTodayOnly = !cbxActualOnly.Checked;
                    FrmTracking.UpdateDateFilter();
                    break;
            }            
        }

        /// <summary>
        /// One handler covers the radio pair, because optOpenClose is always the opposite of
        /// optOpenBalance.
        /// </summary>
        private void optOpenBalance_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            CurrentDS.BalancesSnapshot = optOpenBalance.Checked;
            FrmMain.Redisplay();
        }

        private void cbxSceduled_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            Properties.Settings.Default.ShowSceduled = cbxSceduled.Checked;
            FrmMain.Redisplay();
        }

        /// <summary>
        /// Because optHistory changes state whenever optFuture does, this handler covers both
        /// buttons. It flags the accounting date range as changed before storing the choice.
        /// </summary>
        private void optHistory_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return; }
            frmAccounting.HistoryDateRangeChanged = true;
            CurrentDS.AccountingReportHistory = optHistory.Checked;
            FrmMain.Redisplay();
        }

        private void optFuture_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the all-history choice for the current view and refreshes that view's date
        /// filter.
        /// </summary>
        private void cbxAllHistory_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
            { return ; }
            switch (CurrentView)
            {
                case EView.Accounting:
                    CurrentDS.AccountingShowAllHistory = cbxAllHistory.Checked;
                    frmAccounting.UpdateDateFilter();
                    break;
                case EView.Tracking:
                    CurrentDS.TrackingShowAllHistory = cbxAllHistory.Checked;
                    FrmTracking.UpdateDateFilter();
                    break;
            }            
        }

        /// <summary>
        /// Saves the application settings and then refreshes the main form's interface and step
        /// lists. Any exception is swallowed, so closing the form is never blocked.
        /// </summary>
        private void FrmBudgetSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                Properties.Settings.Default.Save();
                FrmMain.UpdateUI();
                FrmMain.RefreshOldDataSteps();
                FrmMain.RefreshAccountSteps();
                FrmMain.RefreshPlanningSteps();
            }
            catch { }
        }
    }
}
