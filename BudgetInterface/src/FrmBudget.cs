/*
 * Hosts the budget view: budget items, future and recorded payments, a switchable top graph and
 * income/expense pie charts for the categories picked in the category tree, all read from one
 * BudDS dataset. The constructor that takes a dataset hands it to every child control in
 * FinishOpen, and ConnectData then subscribes to the dataset's change events. Those handlers
 * mostly just raise dirty flags (HeadingsChanged, ScheduleChangedCats, ForecastDateChanged and
 * others). UpdateIfChanged later consumes the flags, regenerating, recalculating and redrawing
 * only what they call for. The UpdateEnabled property gates that work: child controls and dialogs
 * switch it off while they edit, and switching it back on flushes the flags raised meanwhile.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZedGraph;
using BudgetBusiness;

namespace BudgetInterface {
	/// <summary>
	/// Budget view: budget items, future payments and graphs for the selected categories.
	/// </summary>
	public partial class FrmBudget : System.Windows.Forms.Form {
		/// <summary>
		/// Heading of the last selected category; set in the tree's CategorySelected handler when
		/// the selection carries a current category.
		/// </summary>
		public string CurrentHeadingTitle = "";	
   	/// <summary>
   	/// Row filter text supplied by the category tree; it is the starting point for the budget,
   	/// forecast and history filters, and an empty value adds no category condition.
   	/// </summary>
   	public string CurrentCategoryFilter = "";
      public FrmMain MainForm;
      /// <summary>
      /// Set by the UI graph helpers through ref or out in UpdateTopGraph; ResizeGraph and the
      /// float/double-click wiring act on whatever graph it holds last.
      /// </summary>
      private ZedGraph.ZedGraphControl CurrentGraph;
      private ReportData CurrentReportData;

		#region  UInitialize/Close and Set Data
		/// <summary>
		/// Builds the controls only; no dataset is attached and no data events are subscribed.
		/// </summary>
		public FrmBudget()
		{
			InitializeComponent();
		}
      /// <summary>
      /// InitializeComponent must run first because FinishOpen configures the controls it creates;
      /// the passed dataset replaces the empty BudDS the designer made, and FinishOpen rebinds the
      /// binding sources to it.
      /// </summary>
      public FrmBudget(BudDS ds, FrmMain MainForm)
      {
         InitializeComponent();
         this.MainForm = MainForm;
         CurrentDS = ds;
         FinishOpen();
      }
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Detaches this view from the main window, clearing its BudgetForm reference and the
         // budget status, but this is skipped when the main window has already been disposed.
         if (this.MainForm != null && !this.MainForm.IsDisposed)
         {
            this.MainForm.BudgetForm = null;
            MainForm.ClearStatus(EView.Budget);
         }
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }
      private void FrmBudget_Shown(object sender, EventArgs e)
      {
         try
         {
            // Puts the cursor on the AmountOut cell of the first row and runs the grid's row-entry
            // logic for row 0; with no rows, Rows[0] throws and the empty catch leaves the grid
            // unselected.
            ctlpaymentScheduleGrid.grdSchedule.CurrentCell = ctlpaymentScheduleGrid.grdSchedule.Rows[0].Cells["AmountOut"];
            ctlpaymentScheduleGrid.RowEnter(0);
         }
         catch { }

         IsShown = true;
         ctlpaymentScheduleGrid.Focus();
      }
      /// <summary>
      /// Re-order the list according to current options, and maintain the existing sort option
      /// </summary>
      public void Resort(bool AllowReverse = false)
      {
         // Outline setting off sorts the budget grid by category, on sorts it by heading;
         // AllowReverse is passed through to the grid.
         if (!Properties.Settings.Default.CategoryOutlineBudget)
         {
            ctlpaymentScheduleGrid.SortByCategory(AllowReverse);
         }
         else
         {
            ctlpaymentScheduleGrid.SortByHeading(AllowReverse);
         }
      }

		private void FinishOpen()
		{
			// Index 7 of the shared UI image list becomes the pie chart tab's icon.
			tabControl.ImageList = UI.imageList;
			tpgPieChart.ImageIndex = 7;
			
			ctlCategoryTree.ShowGotoMenu = false;

         // The designer bound these two sources to its own empty dataset, so they are pointed at
         // the dataset passed to the constructor.
         bscSettings.DataSource = CurrentDS;
         bscSettingPeriodicities.DataSource = CurrentDS;

         // Only one account group can be open at a time in this tree, and debt accounts are left
         // out when debts are turned off in settings; the UpdateEnabled setter keeps IncludeDebt
         // in step later.
         ctlAccountTree.SingleGroupOpen = true;
         if (!Properties.Settings.Default.AllowDebts)
         {
            ctlAccountTree.IncludeDebt = false;
         }

			ctlAccountTree.SetupTree(CurrentDS, true, MainForm);
			// The budget grid gets its data before the forecast grid, which takes the budget grid
			// itself as an argument.
			ctlpaymentScheduleGrid.SetData(CurrentDS, MainForm);
			ShowPeriodicity();
         cmnuCopyGrid.Image = MainForm.copyToolStripMenuItem.Image;
         cmnyuPreviewGrid.Image = MainForm.printPreviewToolStripButton.Image;
         this.showObsoleteToolStripMenuItem.Checked = this.CurrentDS.ShowStoppedPayments;
   
			ctlForecastGrid.SetData(CurrentDS, 0, MainForm, ctlpaymentScheduleGrid);
			// The forecast grid shows from the day after the planning date up to EndDateExcl.
			ctlForecastGrid.UpdateDateFilter(CurrentDS.PlanningDate.AddDays(1), CurrentDS.EndDateExcl, false);

			// The history grid starts tomorrow and has no upper bound, using DateTime.MaxValue.
			ctlHistory.SetData(MainForm, CurrentDS, DateTime.Today.AddDays(1), 
            DateTime.MaxValue, true, 0, "", true);
			ctlCategoryTree.SetupTree(CurrentDS, MainForm);

			// The graph scale is reset before the next/float strip is handed the graph panel.
			Graphs.ResetScale(pnlGraphBudget);
			pnlNextGraph.SetImage(true, CurrentDS, pnlGraphBudget);
			// The forecast grid shares the main window's grid context menu, while the budget grid
			// uses this form's own menu with Copy, Preview and the two show toggles.
			ctlForecastGrid.ContextMenuStrip = MainForm.contextMenuGrids;
         ctlpaymentScheduleGrid.ContextMenuStrip = this.contextMenuStrip1;

         this.tpgForecast.ToolTipText = "The Future Payments tab shows planned and forecast payments for the selected categories.";
         this.tpgPieChart.ToolTipText = "Pie charts in the Budget - All Categories tab divide future payments into Income and Expense headings.";

         // Data events are subscribed only once every control holds its data; the first schedule
         // filter is then applied with CurrentCategoryFilter still empty.
         ConnectData(true);

         UpdateScheduleFilter();

         mnuBudgetList.ToolTipText = "Lists budget items";
         mnuForecastList.ToolTipText = "Lists forecast payments, as displayed";
         mnuBudgetReport.ToolTipText = "Calculates budget amounts per category and group, and as a percentage of income";
      }
      /// <summary>
      /// True subscribes this form to the dataset's table and settings change events; false removes
      /// the same handlers and then drops the dataset reference. Removal with a fresh delegate
      /// works because delegates compare equal by target and method. Transactions, start, end and
      /// budget dates and the net balance setting all share ForecastDate_OnChanged, while only the
      /// generated date goes to HistoryDate_OnChanged.
      /// </summary>
      private void ConnectData(bool connect)
      {
         if (connect)
         {
            CurrentDS.Heading.OnHeadingChanged += new System.EventHandler(this.Headings_OnChanged);
            CurrentDS.Category.OnCategoryChanged += new System.EventHandler(this.Categories_OnChanged);
            CurrentDS.Schedule.OnScheduleChanged += new BudDS.CategoryChangeEventHandler(this.Schedule_OnChanged);
            CurrentDS.Account.OnAccountsChanged += new System.EventHandler(this.Accounts_OnChanged);
            CurrentDS.Transaction.OnTransactionChanged += new System.EventHandler(this.ForecastDate_OnChanged);
            CurrentDS.Settings.GeneratedDateChanged += new System.EventHandler(this.HistoryDate_OnChanged);
            CurrentDS.Settings.StartDateChanged += new System.EventHandler(this.ForecastDate_OnChanged);
            CurrentDS.Settings.EndDateChanged += new System.EventHandler(this.ForecastDate_OnChanged);
            CurrentDS.Settings.BudgetDateChanged += new System.EventHandler(this.ForecastDate_OnChanged);
            CurrentDS.Settings.ShowNetBalanceChanged += new System.EventHandler(this.ForecastDate_OnChanged);
            CurrentDS.Settings.AverageBudgetChanged += new System.EventHandler(this.AvergeBudget_OnChanged);
            CurrentDS.Settings.PeriodicityChanged += new System.EventHandler(this.PeriodicityChanged_OnChanged);
         }
         else
         {
            // The null check lets this run after ProgramClosing has cleared the dataset, and
            // clearing CurrentDS at the end makes a second call do nothing.
            if (this.CurrentDS != null)
            {
               CurrentDS.Heading.OnHeadingChanged -= new System.EventHandler(this.Headings_OnChanged);
               CurrentDS.Category.OnCategoryChanged -= new System.EventHandler(this.Categories_OnChanged);
               CurrentDS.Schedule.OnScheduleChanged -= new BudDS.CategoryChangeEventHandler(this.Schedule_OnChanged);
               CurrentDS.Account.OnAccountsChanged -= new System.EventHandler(this.Accounts_OnChanged);
               CurrentDS.Transaction.OnTransactionChanged -= new System.EventHandler(this.ForecastDate_OnChanged);
               CurrentDS.Settings.GeneratedDateChanged -= new System.EventHandler(this.HistoryDate_OnChanged);
               CurrentDS.Settings.StartDateChanged -= new System.EventHandler(this.ForecastDate_OnChanged);
               CurrentDS.Settings.EndDateChanged -= new System.EventHandler(this.ForecastDate_OnChanged);
               CurrentDS.Settings.BudgetDateChanged -= new System.EventHandler(this.ForecastDate_OnChanged);
               CurrentDS.Settings.ShowNetBalanceChanged -= new System.EventHandler(this.ForecastDate_OnChanged);
               CurrentDS.Settings.AverageBudgetChanged -= new System.EventHandler(this.AvergeBudget_OnChanged);
               CurrentDS.Settings.PeriodicityChanged -= new System.EventHandler(this.PeriodicityChanged_OnChanged);
               CurrentDS = null;
            }
         }
      }
		private void ShowPeriodicity()
		{
			ctlpaymentScheduleGrid.UpdatePerPeriodHeader();
		}
      /// <summary>
      /// Drops the dataset reference only, without detaching event handlers.
      /// </summary>
      public void ProgramClosing()
      {
         CurrentDS = null;
      }
		#endregion

		#region  UI Methods
		/// <summary>
		/// Backing flag for UpdateEnabled; several methods set it directly to switch refreshing off
		/// or on without running the property's side effects.
		/// </summary>
		private bool updateEnabled = false;
      public bool UpdateEnabled {
         get {
            return this.updateEnabled;
         }
         // Returns without change when either dataset is missing, or when asked to enable while
         // already enabled; disabling always goes through. The step from disabled to enabled is
         // where pending change flags are flushed.
         set {
            if (MainForm.CurrentDS == null) { return; }
            if (CurrentDS == null) { return; }
            if (value && this.updateEnabled) { return; }

            // Captured before the field changes, so UpdateIfChanged below runs only on a real
            // off-to-on step.
            bool wasDisabled = !this.updateEnabled;

            this.showCategoryOutlineToolStripMenuItem.Checked = Properties.Settings.Default.CategoryOutlineBudget;

            // The field is set before UpdateIfChanged is called because UpdateIfChanged returns at
            // once while the field is false.
            this.updateEnabled = value;
            ctlpaymentScheduleGrid.UpdateEnabled = value;
            ctlHistory.UpdateEnabled = value;

            if (value)
            {
               this.ctlpaymentScheduleGrid.Focus();
               ctlForecastGrid.UpdateColor();
               if (wasDisabled) { UpdateIfChanged(); }

               ctlForecastGrid.UpdateDateFormat();

               // Every enable re-applies display settings that may have changed elsewhere: top
               // graph visibility, the category outline panel, debt accounts in the tree and the
               // optional tabs.
               pnlBudgetTop.Visible = Properties.Settings.Default.ShowBudgetGraph;
               panelLeft.Visible = Properties.Settings.Default.CategoryOutlineBudget;
               if (!Properties.Settings.Default.CategoryOutlineBudget)
               {
                  // With the outline hidden but a category still selected, the tree is asked to
                  // select the node whose tag is null.
                  if (this.CurrentCategoryTag != null)
                  {
                     ctlCategoryTree.SelectNodeWithTag(null);
                  }
               }
               if (Properties.Settings.Default.ShowIEPieCharts)
               {
                  // TabPages.Add appends, so a re-shown tab goes to the end; the pie chart tab is
                  // handled before the forecast tab, so when both come back the pie chart tab sits
                  // before Future Payments.
                  if (!tabControl.TabPages.Contains(tpgPieChart))
                  {
                     tabControl.TabPages.Add(tpgPieChart);
                  }
               }
               else if (tabControl.TabPages.Contains(tpgPieChart))
               {
                  tabControl.TabPages.Remove(tpgPieChart);
               }
               if (this.ctlAccountTree.IncludeDebt != Properties.Settings.Default.AllowDebts)
               {
                  this.ctlAccountTree.IncludeDebt = Properties.Settings.Default.AllowDebts;
               }
               if (Properties.Settings.Default.FuturePayments)
               {
                  if (!tabControl.TabPages.Contains(tpgForecast))
                  {
                     tabControl.TabPages.Add(tpgForecast);
                  }
               }
               else if (tabControl.TabPages.Contains(tpgForecast))
               {
                  tabControl.TabPages.Remove(tpgForecast);
               }
            }
         }
      }
      /// <summary>
      /// When the top graph panel is no longer inside pnlHide, UI.FloatGraph is called once more
      /// with the same arguments FloatGraph() uses, and its result is stored on the next/float
      /// strip.
      /// </summary>
      public void ViewClosing()
      {
         if (!pnlHide.Controls.Contains(this.pnlBudgetTop))
         {
            pnlNextGraph.Floating = UI.FloatGraph(this, btnFloat, pnlBudgetTop, "Budget", null, pnlNextGraph);
         }
      }

		/// <summary>
		/// Dirty flags raised by the data handlers and consumed by UpdateIfChanged.
		/// ScheduleChangedCats is null when no schedule change is pending, while an empty list
		/// means recalculate without regenerating any category.
		/// </summary>
		public bool HeadingsChanged = false;
		public bool AccountsChanged = false;
      protected List<short> ScheduleChangedCats;
		public bool ForecastDateChanged = false;
		/// <summary>
		/// Both start true, so the first UpdateIfChanged recalculates balances through
		/// Recalc(false) and the first visit to the pie chart tab draws it.
		/// </summary>
		protected bool HistoryDateChanged = true;
		protected bool ReportGraphChanged = true;
      protected bool SelectedCategoriesChanged = false;
		bool IsShown = false;

      /// <summary>
      /// Central refresh, which does nothing while updating is disabled, so handlers can call it
      /// freely and flags raised meanwhile wait for the next enable. It sizes the forecast
      /// splitter, rebuilds trees whose data changed, then picks one level of work: regenerate and
      /// full recalculation, balance recalculation only, or just status and top graph.
      /// </summary>
      public void UpdateIfChanged()
      {
         if (!updateEnabled) { return; }
         try
         {
            // Planning from today gives the history grid Panel1MinSize when it is empty and moves
            // the splitter to Panel2MinSize otherwise; planning from another date splits roughly
            // in half, e.g. a 266-pixel container gives 266/2 - 10 = 123. An out-of-range
            // SplitterDistance throws, which the catch absorbs.
            if (CurrentDS.PlanningDate == DateTime.Today)
            {
               if (this.ctlHistory.Count==0)
               {
                  spl.SplitterDistance =  spl.Panel1MinSize;
               }
               else
               {
                  spl.SplitterDistance = spl.Panel2MinSize;
               }
            }
            else
            {
               spl.SplitterDistance = (spl.Size.Height/2 - 10);
            }
         }
         catch { } // ignore - doesn't matter what the splitter distance is
         // After the category tree is rebuilt, the previous tag is selected again, the tab titles
         // and category status are refreshed and the pie chart is marked stale.
         if (HeadingsChanged) {
            ctlCategoryTree.SetupTree(CurrentDS, MainForm);
            ctlCategoryTree.SelectNodeWithTag(CurrentCategoryTag);
            UpdateCategoryStatus();
            ReportGraphChanged = true;
            HeadingsChanged = false;
         }
         if (AccountsChanged) {
            ctlAccountTree.SetupTree(CurrentDS, true, MainForm);
            AccountsChanged = false;
            // Account changes need balances recomputed; an empty list routes them into the
            // recalculation branch below without regenerating any category.
            if (ScheduleChangedCats == null) { ScheduleChangedCats = new List<short>(); }
         }
         if (ScheduleChangedCats != null || ForecastDateChanged) {
         // Updating is switched off at the field during regeneration and recalculation, so change
         // events the dataset raises meanwhile only set flags instead of re-entering this method;
         // those flags are cleared afterwards because this pass has covered them.
         updateEnabled = false;
         if (ScheduleChangedCats != null && ScheduleChangedCats.Count > 0)
         {
            UI.Regenerate(CurrentDS, ScheduleChangedCats, DateTime.MinValue, false);
         }
         Recalc(true);
         updateEnabled = true;
            ForecastDateChanged = false;
            ScheduleChangedCats = null;
            // A full recalculation also covers a history date change, so that flag is cleared as
            // well.
            HistoryDateChanged = false;
         }
         else if (HistoryDateChanged) {
            // A history date change alone recalculates balances without the forecasting step.
            Recalc(false);
            HistoryDateChanged = false;
         }
         else {
            // Nothing pending: only the status lines and the top graph are refreshed.
            UpdateStatus();
            UpdateTopGraph();
         }
         // The pie chart is redrawn only when its tab is showing; otherwise ReportGraphChanged
         // stays set until that tab is chosen.
         CheckReportGraph();
         MainForm.RefreshDebtSteps();
      }

      /// <summary>
      /// Shows a wait cursor and progress text in the main window while it works. With
      /// UpdateForecasts set and the dataset reporting NeedsForecasting, ForecastTransactions runs
      /// under the forecasts message; it is then called again under the balances message, after
      /// which the top graph, the pie chart (if visible) and the status lines are refreshed.
      /// </summary>
      private void Recalc(bool UpdateForecasts)
      {
         Cursor = System.Windows.Forms.Cursors.WaitCursor;
         if (UpdateForecasts && CurrentDS.NeedsForecasting) {
            MainForm.ShowCurrentStatus("Calculating forecasts...");
            CurrentDS.ForecastTransactions();
         }
         MainForm.ShowCurrentStatus("Calculating balances...");
         CurrentDS.ForecastTransactions();
         UpdateTopGraph();
         MainForm.ShowCurrentStatus("Calculating totals...");
         ReportGraphChanged = true;
         CheckReportGraph();
         UpdateStatus();
         Cursor = System.Windows.Forms.Cursors.Default;
      }
      private void CheckReportGraph()
		{
			if (ReportGraphChanged && (tabControl.SelectedTab == tpgPieChart)) {
            UpdatePieChart();
				ReportGraphChanged = false;
			}
		}

      /// <summary>
      /// Title for the bar graph: a selected tree node with no tag gives Income - Expenses,
      /// otherwise the tree's own category title.
      /// </summary>
      private string CategoryTitle()
      {
         if (ctlCategoryTree.CategoriesSelected.SelectedNode.Tag == null) 
         {
            return "Income - Expenses";
         }
         else
         {
            return ctlCategoryTree.CategoryTitle;
         }
      }

		/// <summary>
		/// Draws the top graph chosen by BudgetGraphIndex: 3 is a bar graph of the selected
		/// categories, 2 a stacked graph, 1 individual account balances, and any other value the
		/// combined account balance graph. Nothing is drawn while the graph is turned off in
		/// settings. Each helper returns a print document and sets CurrentGraph, and a null
		/// document ends the method before any handler is attached.
		/// </summary>
		public void UpdateTopGraph()
		{
         try
         {
            if (!Properties.Settings.Default.ShowBudgetGraph)
            {
               return;
            }
            System.Drawing.Printing.PrintDocument Doc = null;

            // The account tree only feeds graphs 0 and 1, so it is shown only for those, and only
            // when debts or several accounts are allowed.
            ctlAccountTree.Visible = ((Properties.Settings.Default.AllowDebts || Properties.Settings.Default.AllowMultipleAccounts) 
               && Properties.Settings.Default.BudgetGraphIndex <= 1);

            if (Properties.Settings.Default.BudgetGraphIndex == 3)
            {
               Doc = UI.BarGraph(this.CurrentDS, CategoryList, CategoryTitle(),
                  ref pnlGraphBudget, false, ref CurrentGraph, false, true);
            }
            else if (Properties.Settings.Default.BudgetGraphIndex == 2)
            {
               Doc = UI.StackedGraph(CurrentDS, ref pnlGraphBudget, ref CurrentGraph, false, true, false);
            }
            else if (Properties.Settings.Default.BudgetGraphIndex == 1)
            {
               List<BudDS.AccountRow> list = ctlAccountTree.AccountList;
               string Title = ctlAccountTree.AccountsTitle;
               // An Overall selection is replaced by all accounts from GetAccountsByDebt(0,
               // false); a single selected account is widened to every account of its
               // AccountGroup, titled by group: 0 All Accounts, 1 Assets, -1 Debts.
               if (ctlAccountTree.AccountsTitle == "Overall")
               {
                  Title = "All Accounts";
                  list = CurrentDS.Account.GetAccountsByDebt(0, false);
               }
               if (list.Count == 1)
               {
                  switch (list[0].AccountGroup)
                  {
                     case 0: Title = "All Accounts";
                        break;
                     case 1: Title = "Assets";
                        break;
                     case -1: Title = "Debts";
                        break;
                  }
                  list =CurrentDS.Account.GetAccountsByDebt(list[0].AccountGroup, false);
               }
               // Markers sit at the budget date, the planning date and the day after the end date;
               // UpdateAccountGraph marks the day after the planning date instead.
               DateTime[] MarkerDates = new DateTime[3]{CurrentDS.BudgetDate,CurrentDS.PlanningDate, CurrentDS.EndDate.AddDays(1)};
               Doc = UI.UpdateAccountIndGraph(CurrentDS, list, "Future Individual Balances " + Title, Title,
                  MarkerDates, pnlGraphBudget, float.MinValue, "SelectedBalance", out CurrentGraph, ctlAccountTree.SelectedIsDebt, ctlAccountTree.SelectedIsAsset, null, false, Properties.Settings.Default.ShowAccountingGraph);
            }
            else
            {
               Doc = UpdateAccountGraph();
            }
            if (Doc == null) { return; }

            // Removing first keeps a single DoubleClick and Resize handler when a redraw hands
            // back the same graph control; removing a handler that is not attached does nothing.
            if (CurrentGraph != null)
            {
                this.CurrentGraph.DoubleClick -= new System.EventHandler(FloatGraph);
                this.CurrentGraph.Resize -= new System.EventHandler(this.ResizeGraph);
            }

            // The print document gets the main window's print setup and a name built from the
            // account tree's title, whichever graph type is shown.
            MainForm.SetupPrintDoc(ref Doc, "Budget " + ctlAccountTree.AccountsTitle+" graph", true);

            this.CurrentGraph.DoubleClick += new System.EventHandler(FloatGraph);
            this.CurrentGraph.Resize += new System.EventHandler(this.ResizeGraph);
            CurrentGraph.Invalidate();
         }
         catch { } // ignore task cancel error
		}
      /// <summary>
      /// Builds the combined future balance graph for the accounts chosen in the tree and returns
      /// its print document, or null while the graph is turned off; ctlAccountTree_EditBudget also
      /// calls it directly after reforecasting.
      /// </summary>
      private PrintDocument UpdateAccountGraph()
      {
         if (!Properties.Settings.Default.ShowBudgetGraph)
         {
            return null;
         }
         DateTime[] MarkerDates = new DateTime[3] { CurrentDS.BudgetDate, CurrentDS.PlanningDate.AddDays(1), CurrentDS.EndDate.AddDays(1) };

         return UI.UpdateAccountGraph(CurrentDS, ctlAccountTree.AccountList, "Future Balances: " + ctlAccountTree.AccountsTitle, MarkerDates,
               pnlGraphBudget, float.MinValue, "", out CurrentGraph,
               ctlAccountTree.SelectedIsDebt, ctlAccountTree.SelectedIsAsset, null, false, Properties.Settings.Default.ShowBudgetGraph);
      }
      /// <summary>
      /// Turns ZedGraph font scaling on only when the pane's scale factor is at most 1, so text
      /// shrinks with a small graph but stays at base size on a large one; e.g. factor 0.7 scales,
      /// 1.4 keeps fixed fonts. The graph is repainted only when that choice flips.
      /// </summary>
      private void ResizeGraph(object sender, EventArgs e)
      {
         GraphPane pane = CurrentGraph.GraphPane;
         bool wasSmall = pane.IsFontsScaled;
         float sf = pane.CalcScaleFactor();
         pane.IsFontsScaled = (sf <= 1);
         if (wasSmall != pane.IsFontsScaled)
         {
            CurrentGraph.Invalidate();
         }
      }
      /// <summary>
      /// Button clicks and graph double-clicks both end in FloatGraph().
      /// </summary>
      public void FloatGraph(object sender, EventArgs e)
      {
         FloatGraph();
      }
      public void FloatGraph()
      {
         // The float button, the graph's double-click and the strip's float request all land here;
         // the state UI.FloatGraph returns is stored on the strip.
         pnlNextGraph.Floating = UI.FloatGraph(this, btnFloat, this.pnlBudgetTop, "Budget", null, pnlNextGraph);
      }
      public void UpdateStatus()
		{
			UpdateOverallStatus();
			UpdateCategoryStatus();
		}

		/// <summary>
		/// Balances are recalculated first; on the Future Payments tab the totals come from
		/// forecast spending, on any other tab from budget amounts. Utils.CalcNet turns income,
		/// expense and savings into strings, colours and a bar for the main window's All Categories
		/// status, and the tooltip text from the totals call goes to the context status.
		/// </summary>
		private void UpdateOverallStatus()
		{
         try
         {
            Color[] Colours = null;
            string[] Strings = null;
            double Income = 0.0;
            double Expense = 0.0;
            double Savings = 0.0;
            DateRange Rng = null;
            CurrentDS.Account.ReCalcBalances();

            string ToolTip = "";
            if (tabControl.SelectedTab == this.tpgForecast)
            {
               Utils.GetForecastSpending(CurrentDS, ref Income, ref Expense, ref Savings, ref Rng, ref ToolTip, false);
            }
            else
            {
               Utils.GetBudgetAmounts(CurrentDS, ref Income, ref Expense, ref Savings, ref Rng, ref ToolTip);
            }
            IncomeExpenseBar IEB = new IncomeExpenseBar();
            string GradeToolTip = "";
            Utils.CalcNet(Income, Expense, Savings, Rng, CurrentDS.Currency, out Colours, out Strings, ref IEB, ref GradeToolTip);
            MainForm.ShowStatus("All Categories:", Strings[0], Strings[1], Strings[3], Color.Black, Color.Black,
               Colours[2], Colours[2], IEB, "", GradeToolTip, "", Strings[1] + " as % of income");
			   MainForm.ShowContextStatus(ToolTip);
         }
         catch { } // occurs if cancel task after changing dates
		}

		/// <summary>
		/// Also renames the Budget and Future Payments tabs, appending the selected category title,
		/// e.g. Budget - Food; with no selection the tabs keep their bare names and the category
		/// status is cleared.
		/// </summary>
		private void UpdateCategoryStatus()
		{
         try
         {
            tpgSchedule.Text = "Budget";
            tpgForecast.Text = "Future Payments";

            double val, savVal;
            val = savVal = 0;
            if (CurrentCategoryTag != null)
            {
               string sText = ctlCategoryTree.CategoryTitle;
               tpgSchedule.Text += " - " + sText;
               tpgForecast.Text += " - " + sText;
               // Future tab: spending and savings over the future date range, per budget period
               // when ReportPerBudgetPeriod is set. Other tabs: the budget at the budget date, or,
               // with AverageBudget on, totals over the future range.
               if (tabControl.SelectedTab == this.tpgForecast)
               {
                  DateRange rng = Utils.GetFutureDateRange(CurrentDS, false);
                  val = Reporting.CalcValue(CurrentDS, EDataType.Spending, rng, Properties.Settings.Default.ReportPerBudgetPeriod, CurrentDS.Periodicity, 1, CurrentCategoryIDs, 0, 0,-1);
                  savVal = Reporting.CalcValue(CurrentDS, EDataType.Savings, rng, Properties.Settings.Default.ReportPerBudgetPeriod, CurrentDS.Periodicity, 1, CurrentCategoryIDs, 0, 1,-1);
               }
               else
               {
                  EDataType DType = EDataType.Budget;
                  DateRange rng = new DateRange(CurrentDS.BudgetDate);
                  if (CurrentDS.Settings[0].AverageBudget)
                  {
                     DType = EDataType.Total;
                     rng = Utils.GetFutureDateRange(CurrentDS, false);
                  }
                  val = Reporting.CalcValue(CurrentDS, DType, rng, true, CurrentDS.Periodicity, 1, CurrentCategoryIDs, 0, 0,-1);
                  savVal = Reporting.CalcValue(CurrentDS, DType, rng, true, CurrentDS.Periodicity, 1, CurrentCategoryIDs, 0, 1,-1);
               }
               // The currency symbol is a literal inside the format string, so 1234.6 with symbol
               // $ shows as $1,235; the savings part is appended only when it is not zero.
               string sVal = val.ToString(CurrentDS.CurrentSettings.Currency + "#,##0");
               if (savVal!=0)
               {
                  sVal += " (Savings: " + CurrentDS.CurrentSettings.Currency + savVal.ToString("#,##0")+")";
               }
                   MainForm.ShowCurrentStatus(sText + ": " + sVal);
            }
            else
            {
               MainForm.ShowCurrentStatus("");
            }
         }
         catch { } // occurs if cancel task after changing dates

		}
      /// <summary>
      /// Draws two pie charts from the budget totals at the settings' budget date: expenses from
      /// the planned lists into Panel2 and income from the actual lists into Panel1. The label says
      /// @ plus the budget date, or with AverageBudget the described future range. Each returned
      /// print document receives the main window's margins, paper size and printer.
      /// </summary>
      private void UpdatePieChart() {
         List<double> plannedList, actualList;
         List<string> labelListActual, labelListPlanned;
         List<Color> colourListActual, colourListPlanned;
         UI.GetBudgetTotals(CurrentDS, CurrentDS.Settings[0].BudgetDate, out actualList, out labelListActual, 
            out colourListActual,  out plannedList, out labelListPlanned, out colourListPlanned);
         string period = "@" + CurrentDS.BudgetDate.ToString(BudDS.DateFormat);
         DateRange range;

         if (CurrentDS.Settings[0].AverageBudget)
         {
            range = Utils.GetFutureDateRange(CurrentDS, false);
            period = "Average " + range.DescribeDateRange("", "");
         }
         PrintDocument pd = Graphs.PieChart("Budget Expenses per Category Group\n" + period, spcSummaryChart.Panel2,
            labelListPlanned, plannedList, colourListPlanned, CurrentDS.Currency, "/" + CurrentDS.Periodicity);
         pd.DefaultPageSettings.Margins = MainForm.PageSettings.Margins;
         pd.DefaultPageSettings.PaperSize = MainForm.PageSettings.PaperSize;
         pd.DocumentName = CurrentDS.Name + " Budget Expenses per category group";
         pd.PrinterSettings = MainForm.PrinterSettings;

         pd = Graphs.PieChart("Budget Income per Category Group\n" + period, spcSummaryChart.Panel1,
            labelListActual, actualList, colourListActual, CurrentDS.Currency, "/" + CurrentDS.Periodicity);
         pd.DefaultPageSettings.Margins = MainForm.PageSettings.Margins;
         pd.DefaultPageSettings.PaperSize = MainForm.PageSettings.PaperSize;
         pd.DocumentName = CurrentDS.Name + " Budget Income per categpry group";
         pd.PrinterSettings = MainForm.PrinterSettings;

      }
      public BudDS.CategoryRow CurrentCategory() {
			return ctlpaymentScheduleGrid.CurrentCategory;
		}
      #endregion

      #region Eventhandlers


      /// <summary>
      /// Tag of the tree node last handled by CategorySelected: a category or heading row, or null
      /// for no selection; compared by reference so a click on the same node is treated as a
      /// reselect.
      /// </summary>
      public object CurrentCategoryTag = null;
      /// <summary>
      /// IDs of every category in the current selection, or null when the tree supplies no category
      /// list; passed to the budget grid filter and the category status sums.
      /// </summary>
      public List<short> CurrentCategoryIDs = null;
      /// <summary>
      /// Categories for the bar graph drawn when BudgetGraphIndex is 3.
      /// </summary>
      private List<BudDS.CategoryRow> CategoryList = null;

		/// <summary>
		/// Pattern shared by the data handlers: record the change, refresh at once only while
		/// enabled, otherwise the next enable flushes it.
		/// </summary>
		private void Headings_OnChanged(object sender, EventArgs e) {
         HeadingsChanged = true;
         if (this.UpdateEnabled) { UpdateIfChanged(); }
		}

		private void AvergeBudget_OnChanged(object sender, EventArgs e) {
			ReportGraphChanged = true;
         if (this.UpdateEnabled) { UpdateIfChanged(); }
      }
		/// <summary>
		/// The per-period header is updated at once, but the pie chart is only marked stale without
		/// any refresh call.
		/// </summary>
		private void PeriodicityChanged_OnChanged(object sender, EventArgs e) {
         ctlpaymentScheduleGrid.UpdatePerPeriodHeader();
			ReportGraphChanged = true;
		}

		/// <summary>
		/// The forecast grid's date window moves immediately, even while refreshing is disabled.
		/// </summary>
		private void ForecastDate_OnChanged(object sender, EventArgs e) {
			// if general setting changes, will need to recalc all (including and after planning date
			ForecastDateChanged = true;
			ReportGraphChanged = true;
			ctlForecastGrid.UpdateDateFilter(CurrentDS.PlanningDate.AddDays(1), CurrentDS.EndDateExcl, false);
			if (this.UpdateEnabled) { UpdateIfChanged(); }
		}
      private void HistoryDate_OnChanged(object sender, EventArgs e)
      {
         // if just history date changed, just need to recalc planning date to today
         ReportGraphChanged = true;
         HistoryDateChanged = true; // will do this at the end, and therefore not call it each time
         ctlForecastGrid.UpdateDateFilter(CurrentDS.PlanningDate.AddDays(1), CurrentDS.EndDateExcl, false);
         if (this.UpdateEnabled)
         {
            UpdateIfChanged();
         }
      }

		/// <summary>
		/// Category changes force the full enable path: the tag is forgotten, the field cleared and
		/// the property set, so the setter sees an off-to-on step and UpdateIfChanged rebuilds the
		/// tree. While disabled only the flag is raised.
		/// </summary>
		private void Categories_OnChanged(object sender, EventArgs e) {
         this.HeadingsChanged = true;
         if (updateEnabled)
         {
            this.CurrentCategoryTag = null;
            this.updateEnabled = false;
            UpdateEnabled = true;
         }
      }
		private void Accounts_OnChanged(object sender, EventArgs e) {
         AccountsChanged = true;
         if (this.UpdateEnabled) { UpdateIfChanged(); }
		}
      /// <summary>
      /// Stores the changed category IDs for UpdateIfChanged. When enabled, regeneration happens
      /// here unless the budget definition editor is open, with the field off so nested events only
      /// set flags; the pending list is then cleared so the following UpdateIfChanged does not
      /// regenerate a second time, and which branch it takes depends on the other flags.
      /// </summary>
      private void Schedule_OnChanged(object sender, BudDS.CategoryChangeEventArgs e)
      {
         ReportGraphChanged = true;
         ScheduleChangedCats = e.ChangedCategories;
         if (e.ChangedCategories == null)
         {
            ScheduleChangedCats = new List<short>(); // stops if refresh again
         }
         if (this.UpdateEnabled)
         {
            MainForm.ShowCurrentStatus("Regenerating...");
            if (!FrmEditDefinition.BudgetIsEditing)
            {
               updateEnabled = false;
               UI.Regenerate(CurrentDS, e.ChangedCategories, DateTime.MinValue, false);
               updateEnabled = true;
            }
            ScheduleChangedCats = null;
            UpdateIfChanged(); 
         }
      }
		/// <summary>
		/// Account picks matter only to the top graph.
		/// </summary>
		private void ctlAccountTree_AccountSelected(object sender, EventArgs e) {
         if (this.updateEnabled)
         {
            UpdateTopGraph();
         }
		}

      /// <summary>
      /// Ignored while disabled. Clicking the node already selected does not refilter; with EditNow
      /// it opens the definition editor for a debt or investment category, or jumps to the
      /// category's first budget item otherwise.
      /// </summary>
      private void ctlCategoryTree_CategorySelected(object sender, CategorySelectedEventArgs e)
		{
			if (!this.updateEnabled) { return; }
         if (e.SelectedNode != null) {
            if (this.CurrentCategoryTag == e.SelectedNode.Tag && this.CurrentCategoryTag != null) {
               if (e.EditNow && e.CurrentCategory != null)
               {
                  BudDS.ScheduleDetailRow sdr = e.CurrentCategory.GetScheduleDetailRows()[0];
                  if (e.CurrentCategory.IsDebtOrInvest)
                  {
                     ctlpaymentScheduleGrid.EditDefinition();
                  }
                  else
                  {
                     ctlpaymentScheduleGrid.FindDetail(sdr, false);
                     ctlpaymentScheduleGrid.Focus();
                  }
               }
					return;
            }
            this.CurrentCategoryTag = e.SelectedNode.Tag;
            // Ampersands are doubled so the label shows them instead of treating them as mnemonic
            // markers.
            this.lblCategory.Text = e.CategoryTitle.Replace("&", "&&");
			}
         CurrentCategoryFilter = e.Filter;
			if (e.CurrentCategory != null) {
				CurrentHeadingTitle = e.CurrentCategory.HeadingRow.Heading;
			}
			CurrentCategoryIDs = new List<short>();
         CategoryList = e.CategoryList;
         // The history account filter is reset first and set again below only for a single debt or
         // investment category when debts are allowed.
         ctlHistory.UpdateAccountFilter("", "", null, "", null,false);

			if (e.CategoryList!=null) {
            foreach (BudDS.CategoryRow cr in e.CategoryList) {
               CurrentCategoryIDs.Add(cr.CategoryID);
            }
            if (Properties.Settings.Default.AllowDebts && e.CategoryList.Count == 1 
               && e.CategoryList[0].IsDebtOrInvest)
            {
               this.ctlHistory.UpdateAccountFilter("", "", null, "", e.CategoryList[0].AccountRowByAccount_CategoryOther, false);
            }
			}
			else {
				// No category list leaves the ID list null rather than empty.
				CurrentCategoryIDs = null;
			}
			ctlpaymentScheduleGrid.CurrentCategory = e.CurrentCategory;
			UpdateScheduleFilter();

			// The pie chart tab does not follow the category selection, so a selection made there
			// switches the view to the Budget tab.
			if ((tabControl.SelectedTab != tpgSchedule) && (tabControl.SelectedTab != tpgForecast)) {
				tabControl.SelectedTab = tpgSchedule;
			}

			// Only graphs 2 and 3 are redrawn on a category change; account graphs 0 and 1 are
			// left as they are.
			if (Properties.Settings.Default.BudgetGraphIndex > 1)
			{
				UpdateTopGraph();
			}
			// EditNow on a newly selected node opens the item editor after the filters are
			// applied.
			if (e.EditNow) {
				ctlpaymentScheduleGrid.EditDefinition();
			}
		}

		/// <summary>
		/// Status totals depend on which tab is showing, and a stale pie chart is drawn when its
		/// tab appears.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, EventArgs e) {
			CheckReportGraph();
			UpdateStatus();
		}

		private void cbxRegular_CheckedChanged(object sender, EventArgs e) {
			UpdateForecastFilter();
		}

		/// <summary>
		/// Reapplies the filter, since ShowOptionsOnly may have changed, then sorts: by scenario
		/// when options show, else by category with the outline on, else by heading.
		/// </summary>
		public void HideShowScenarioColumn() {
			UpdateScheduleFilter();
			if (Properties.Settings.Default.ShowOptions)
			{
				ctlpaymentScheduleGrid.SortByScenario();
			}
			else if (Properties.Settings.Default.CategoryOutlineBudget)
			{
				ctlpaymentScheduleGrid.SortByCategory(false);
			}
			else
			{
				ctlpaymentScheduleGrid.SortByHeading(false);
			}
		}

      /// <summary>
      /// Uses the second character of the radio button's text as the periodicity ID, so a text like
      /// &amp;Monthly gives M, matching the W, M and Y codes the periodicity binding source filters
      /// on. Per-period amounts are recalculated from the budget date and periods per year before
      /// the status and pie chart refresh.
      /// </summary>
      public void SetPeriodicity(RadioButton opt)
		{
			CurrentDS.CurrentSettings.BudgetPeriodicityID = opt.Text.Substring(1,1);
			ctlpaymentScheduleGrid.UpdatePerPeriodHeader();
			CurrentDS.ScheduleDetail.CalcAmountPerPeriod(CurrentDS.Settings[0].BudgetDate, CurrentDS.nPeriodsPerYear);
         UpdateStatus();
			ReportGraphChanged = true;
			CheckReportGraph();
		}

      /// <summary>
      /// Builds a row filter for the budget grid from the category filter plus the optional-only
      /// and stopped-item conditions, then passes the bare category filter to the forecast and
      /// history grids and refreshes the category status.
      /// </summary>
      public void UpdateScheduleFilter() {
         // apply filter to both this and each detail
         string Filter = CurrentCategoryFilter;

         if (Properties.Settings.Default.ShowOptionsOnly)
         {
            // An empty filter takes the bare condition; otherwise it is joined with and, e.g. a
            // filter X becomes X and IsOptional.
            if (Filter == "")
            {
               Filter = "IsOptional";
            }
            else
            {
               Filter += " and IsOptional";
            }
         }

         if (!CurrentDS.ShowStoppedPayments)
         {
            // Hides stopped items: keeps one-off items (Periodicity O) whose next date is later
            // than a month ago, and any item whose effective last date falls after the cutoff. The
            // cutoff is one month before today, or in history mode the later of that and
            // TrackToDate; e.g. tracked to ten days ago uses that day, tracked to two months ago
            // uses a month ago. Dates are written as dd MMM yyyy text literals.
            string stopFilter = "    ((Periodicity='O' and NextDate>'"+System.DateTime.Today.AddMonths(-1).ToString("dd MMM yyyy") +"') OR EffectiveLastDate>'";
            if (CurrentDS.HistoryMode)
            {
               if(this.CurrentDS.CurrentSettings.TrackToDate>System.DateTime.Today.AddMonths(-1))
               {
                  stopFilter += this.CurrentDS.CurrentSettings.TrackToDate.ToString("dd MMM yyyy")+"')  ";
               }
               else
               {
                  stopFilter += System.DateTime.Today.AddMonths(-1).ToString("dd MMM yyyy") +"')  ";
               }
            }
            else
            {
               stopFilter += System.DateTime.Today.AddMonths(-1).ToString("dd MMM yyyy") +"')  ";
            }
            if(Filter=="")
            {
               Filter= stopFilter;
            }
            else
            {
               // Brackets are needed because AND binds tighter than OR; without them the OR inside
               // the stop condition would escape the category conditions.
               Filter += " AND ("+stopFilter+")";
            }
         }

         string Title = "";
			if (CurrentCategoryTag != null) {
            Title = ctlCategoryTree.CategoryTitle;
			}
         ctlpaymentScheduleGrid.UpdateFilter(Filter,CurrentCategoryIDs, Title);

         UpdateForecastFilter();

         UpdateCategoryStatus();
      }

      /// <summary>
      /// Only when debts are allowed, exactly one category is selected and it is a Debt or
      /// Liability is the forecast grid narrowed to the category's linked account; otherwise the
      /// account filter is cleared with null. The category filter goes to both forecast and history
      /// grids without the optional-only or stopped conditions.
      /// </summary>
      private void UpdateForecastFilter()
      {
         string Filter = CurrentCategoryFilter;
         BudDS.AccountRow ar = null;

         if (Properties.Settings.Default.AllowDebts && (CurrentCategoryIDs != null) && (CurrentCategoryIDs.Count == 1))
         {
            BudDS.CategoryRow cr = CurrentDS.Category.FindByCategoryID(CurrentCategoryIDs[0]);
            if ((cr.CategoryDebt == ECategoryDebt.Debt || cr.CategoryDebt == ECategoryDebt.Liability))
            {
               ar = cr.AccountRowByAccount_CategoryOther;
            }
         }

         ctlForecastGrid.UpdateAccountFilter("", "", ar);
         ctlForecastGrid.UpdateCategoryFilter(Filter);
         ctlHistory.UpdateCategoryFilter(Filter);
      }
      #endregion
      private void ctlUpdateOption_UpdateNow(object sender, EventArgs e)
		{
			UpdateIfChanged();
      }

		/// <summary>
		/// Opens account editing at the one selected account, or with -1 when zero or several are
		/// selected.
		/// </summary>
		private void btnEditAccounts_Click(object sender, EventArgs e)
		{
         if (ctlAccountTree.AccountIDList.Count == 1)
         {
            MainForm.EditAccounts(ctlAccountTree.AccountIDList[0]);
         }
         else
         {
            MainForm.EditAccounts(-1);
         }
		}

		/// <summary>
		/// The heading to open comes from the current budget row, else from the selected tree tag
		/// when it is a category or heading row, else -1.
		/// </summary>
		private void btnEditCategories_Click(object sender, EventArgs e)
		{
         BudDS.ScheduleDetailRow sdr = CurrentDetail;
         int HeadingID = -1;
         if (sdr != null)
         {
            HeadingID = sdr.CategoryRow.HeadingID;
         }
         else if (this.CurrentCategoryTag != null) 
         {

            if (CurrentCategoryTag.GetType() == typeof(BudDS.CategoryRow))
            {
               HeadingID = ((BudDS.CategoryRow)CurrentCategoryTag).HeadingID;
            }
            if (CurrentCategoryTag.GetType() == typeof(BudDS.HeadingRow)) {
               HeadingID = ((BudDS.HeadingRow)CurrentCategoryTag).HeadingID;
            }
         }
			MainForm.EditCategories(HeadingID);
		}

      private void grdSchedule_DataError(object sender, DataGridViewDataErrorEventArgs e)
      {
      }

      private void grdForecast_DataError(object sender, DataGridViewDataErrorEventArgs e)
      {
      }
      /// <summary>
      /// Only the Future Payments and Budget tabs have grids; on any other tab nothing happens.
      /// </summary>
      public void PrintCurrentTab(bool Print)
      {
         if (tabControl.SelectedTab == this.tpgForecast)
         {
            this.PrintForecast(Print);
         }
         if (tabControl.SelectedTab == this.tpgSchedule)
         {
            this.PrintSchedule(Print);
         }
      }

      /// <summary>
      /// Copies the visible grid with a title matching its tab; other tabs copy nothing.
      /// </summary>
      public void CopyCurrentTab()
      {
         if (tabControl.SelectedTab == this.tpgForecast)
         {
            UI.CopyGrid(this.ctlForecastGrid.DataGrid, true, "Forecast Payments", CurrentDS);
         }
         if (tabControl.SelectedTab == this.tpgSchedule)
         {
            UI.CopyGrid(this.ctlpaymentScheduleGrid.DataGrid, true, "Budget Items", CurrentDS);
         }
      }

      /// <summary>
      /// Titles come from the dataset's GetTitles with the category title, marked Optional only
      /// when that filter is on.
      /// </summary>
      public void PrintSchedule(bool Print)
      {
         string Op = ctlCategoryTree.CategoryTitle;
         if (Properties.Settings.Default.ShowOptionsOnly) 
         {
            Op += " (Optional only):";
         }
         List<string> titles = CurrentDS.GetTitles(true, "Budget List", Op);
         MainForm.PreviewGrd(ctlpaymentScheduleGrid.DataGrid, titles);
      }
      public void PrintForecast(bool Print)
      {
         List<string> titles = new List<string>();
         titles.Add("Forecast List: " + CurrentDS.Name);
         titles.Add(CurrentDS.CurrentSettings.PrintTitle);
         string category = ctlCategoryTree.CategoryTitle;
         titles.Add( category);
         MainForm.PreviewGrd(ctlForecastGrid.DataGrid, titles);
      }

		private void scheduleListToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PrintSchedule(false);
		}

		private void forecastListToolStripMenuItem_Click(object sender, EventArgs e)
		{
         PrintForecast(false);
		}

		private void mnuBudgetReport_Click(object sender, EventArgs e)
		{
         MainForm.PrintBudgetReport(null, "",null);
		}

		/// <summary>
		/// setType gives ApplyBudget its scope: 0 when the tree shows All Categories, 1 for any
		/// other tree title, 2 when the tag is a single category, which also replaces the grid
		/// row's category and the heading title. Pending flags are flushed afterwards.
		/// </summary>
		private void btnBackdate_Click(object sender, System.EventArgs e)
		{
			BudDS.CategoryRow cr = null;
			int setType = 0;
			if (this.ctlCategoryTree.CategoryTitle != "All Categories") {
				setType = 1;
			}
			if (this.ctlpaymentScheduleGrid.CurrentRow!=null) {
				cr = ctlpaymentScheduleGrid.CurrentRow.CategoryRow;
			}
			string CurrentHeadingTitle = this.ctlCategoryTree.CategoryTitle;
			if (this.CurrentCategoryTag!=null && this.CurrentCategoryTag.GetType()==typeof(BudDS.CategoryRow)) {
				setType = 2;
				cr = (BudDS.CategoryRow)this.CurrentCategoryTag;
				CurrentHeadingTitle = ((BudDS.CategoryRow)this.CurrentCategoryTag).HeadingRow.Heading;
			}
			MainForm.ApplyBudget(true, CurrentHeadingTitle, CurrentCategoryIDs, cr, setType);
         UpdateIfChanged();
		}

      /// <summary>
      /// Forces the field on so the tree's CategorySelected handler, which ignores events while
      /// disabled, runs for this programmatic pick; the previous value is restored without the
      /// property's refresh side effects.
      /// </summary>
      public void SelectCategory(BudDS.CategoryRow ct)
      {
         bool hisEnabled = updateEnabled;
         updateEnabled = true;
         ctlCategoryTree.SelectNodeWithTag(ct);
         updateEnabled = hisEnabled;
      }

      /// <summary>
      /// Becoming active enables updating, which flushes changes made while another view was
      /// active; the view is always kept maximised.
      /// </summary>
      private void FrmBudget_Activated(object sender, EventArgs e)
      {
         UpdateEnabled = true;
         if (WindowState != FormWindowState.Maximized)
         {
            WindowState = FormWindowState.Maximized;
         }
      }

      /// <summary>
      /// Updating is off while the seasons dialog edits, so data events only raise flags;
      /// re-enabling applies them in one pass.
      /// </summary>
      private void ctlpaymentScheduleGrid_EditSeasons(object sender, BudDS.ScheduleDetailRow sd)
      {
         UpdateEnabled = false;
         UI.EditSeasons(CurrentDS, sd, MainForm);
         UpdateEnabled = true;
      }

      private void FrmBudget_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         MainForm.ProvideHelp("Budget View");
      }

      public BudDS.ScheduleDetailRow CurrentDetail
      {
         get
         {
            return ctlpaymentScheduleGrid.CurrentRow;
         }
      }

      private void ctlpaymentScheduleGrid_PaymentHelpRequested(object sender, EventArgs e)
      {
         MainForm.ProvideHelp("Budget Details");
      }

      /// <summary>
      /// UpdateOptions runs with updating off, and the re-enable afterwards refreshes what it
      /// changed.
      /// </summary>
      public void ClearOptions()
      {
         this.UpdateEnabled = false;
         ctlpaymentScheduleGrid.UpdateOptions(2, this.ctlCategoryTree.CategoryTitle);
         this.UpdateEnabled = true;
      }

      private void btnReport_Click(object sender, System.EventArgs e)
      {
         MainForm.DraftBudget();
      }

      /// <summary>
      /// Ends pending edits in the budget grid when the view loses activation.
      /// </summary>
      private void FrmBudget_Deactivate(object sender, EventArgs e)
      {
         ctlpaymentScheduleGrid.EndEdits();
      }

      #region Set Item payment actions
      /// <summary>
      /// Balances are recalculated first so the stop date is worked out from current figures;
      /// SetStopDate updates toDate by reference and returns a message, both passed to
      /// UI.DebtCalculated. Updating stays off meanwhile, and the re-enable flushes the resulting
      /// changes.
      /// </summary>
      private void ctlpaymentScheduleGrid_PaymemtSetStop(object sender, BudDS.ScheduleDetailRow sd)
      {
         if (sd == null) { return; }
         CurrentDS.Account.ReCalcBalances();
         DateTime toDate = DateTime.Today;
         UpdateEnabled = false;
         string sMsg = sd.SetStopDate(true, ref toDate);
         UI.DebtCalculated(sMsg, toDate, sd, "Calculate Stop Date");
         UpdateEnabled = true;
      }

      /// <summary>
      /// Same sequence as the stop date, solving for the interest rate.
      /// </summary>
      private void ctlpaymentScheduleGrid_PaymemtSetInterest(object sender, BudDS.ScheduleDetailRow sd)
      {
         if (sd == null) { return; }
         CurrentDS.Account.ReCalcBalances();
         DateTime toDate = DateTime.Today;
         UpdateEnabled = false;
         string sMsg = sd.SetInterestRate(ref toDate);
         UI.DebtCalculated(sMsg, toDate, sd, "Calculate Interest Rate");
         UpdateEnabled = true;
      }

      /// <summary>
      /// Same sequence again, solving for the payment amount.
      /// </summary>
      private void ctlpaymentScheduleGrid_PaymemtSetAmount(object sender, BudDS.ScheduleDetailRow sd)
      {
         if (sd == null) { return; }
         CurrentDS.Account.ReCalcBalances();
         DateTime toDate = DateTime.Today;
         UpdateEnabled = false;
         string sMsg = sd.SetAmount(ref toDate);
         UI.DebtCalculated(sMsg, toDate, sd, "Calculate Payment Amount");
         UpdateEnabled = true;
      }
      #endregion

      private void cbxCurrent_CheckedChanged(object sender, EventArgs e)
      {
         UpdateScheduleFilter();
      }

      /// <summary>
      /// Child controls raise UpdateDisable and UpdateEnable around their own edits; each maps
      /// straight onto the property.
      /// </summary>
      private void ctlCategoryTree_UpdateDisable(object sender, EventArgs e)
      {
         UpdateEnabled = false;
      }

      private void ctlAccountTree_UpdateDisable(object sender, EventArgs e)
      {
         UpdateEnabled = false;
      }

      private void ctlAccountTree_UpdateEnable(object sender, EventArgs e)
      {
         UpdateEnabled = true;
      }

      /// <summary>
      /// Clearing the tag before re-enabling makes the tree's next selection count as new rather
      /// than as a reselect.
      /// </summary>
      private void ctlCategoryTree_UpdateEnable(object sender, EventArgs e)
      {
         CurrentCategoryTag = null; 
         UpdateEnabled = true;
         this.ctlCategoryTree.Focus();
      }

      private void ctlpaymentScheduleGrid_UpdateDisable(object sender, EventArgs e)
      {
         UpdateEnabled = false;
      }

      private void ctlpaymentScheduleGrid_UpdateEnable(object sender, EventArgs e)
      {
         UpdateEnabled = true;
      }
      private void RescaleAutomatic(object sender, EventArgs e)
      {
         UpdateTopGraph();
      }
      /// <summary>
      /// The scale dialog's Automatic event redraws the graph at once; after the dialog closes with
      /// anything but Cancel it is redrawn again, and the event handler is removed.
      /// </summary>
      private void RescaleGraph()
      {
         FrmScale scale = new FrmScale();
         scale.Automatic += new EventHandler(RescaleAutomatic);
         scale.SetData(this.pnlGraphBudget, this.CurrentDS);
         if (scale.ShowDialog() != DialogResult.Cancel)
         {
            UpdateTopGraph();
         }
         scale.Automatic -= new EventHandler(RescaleAutomatic);

      }



      /// <summary>
      /// Saves the option setting and shows or hides the option column; showing opens the scenario
      /// editor only when OpenNow is set, hiding closes it.
      /// </summary>
      internal void ShowScenarios(bool value, bool OpenNow)
      {
         Properties.Settings.Default.ShowOptions = value;
         ctlpaymentScheduleGrid.ShowOptionColumn = value;
         if (value)
         {
            if (OpenNow) 
            { 
               MainForm.EditScenarios();
            }
         }
         else
         {
            MainForm.CloseScenarios(true);
         }
      }

      /// <summary>
      /// First pass: locate, or with EditNow edit, the first non-deleted item active from tomorrow.
      /// Second pass, when none is active: the first non-deleted item, edited only for a debt-type
      /// category with EditNow, otherwise just located. Deleted rows are skipped because reading a
      /// deleted DataRow's fields throws.
      /// </summary>
      private void ctlCategoryTree_FindCategory(object sender, CategorySelectedEventArgs e)
      {
         if (e.CurrentCategory == null || e.CurrentCategory.GetScheduleDetailRows().Length == 0 )
         {
            return;
         }
         // find first current/future item and find this
         foreach (BudDS.ScheduleDetailRow sr in e.CurrentCategory.GetScheduleDetailRows())
         {
            if (sr.RowState != DataRowState.Deleted)
            {
               if (sr.IsActive(System.DateTime.Today.AddDays(1), true))
               {
                  if (e.EditNow)
                  {
                     ctlpaymentScheduleGrid.EditDefinition(sr, false);
                  }
                  else
                  {
                     ctlpaymentScheduleGrid.FindDetail(sr, false);
                     ctlpaymentScheduleGrid.Focus();
                  }
                  return;
               }
            }
         }
         // none - find first and show this
         foreach (BudDS.ScheduleDetailRow sr in e.CurrentCategory.GetScheduleDetailRows())
         {
            if (sr.RowState != DataRowState.Deleted)
            {
               if (e.CurrentCategory.CategoryDebt!=ECategoryDebt.None && e.EditNow)
               {
                  ctlpaymentScheduleGrid.EditDefinition(sr, false);
                  return;
               }
               else
               {
                  ctlpaymentScheduleGrid.FindDetail(sr, false);
                  ctlpaymentScheduleGrid.Focus();
                  return;
               }
            }
         }
      }


      private void ctlAccountTree_BudgetReport(object sender, EventArgs e)
      {
         AccountSelectedEventArgs aEA = ctlAccountTree.GetMenuNode();

         // need a date range - this is future period... use all dates
         this.MainForm.AccountBudgetReport(aEA.AccountIDList,  aEA.AccountsTitle, true);
      }

      /// <summary>
      /// A single debt account uses its own date range and name; otherwise no range is passed and a
      /// flag marks more than one account.
      /// </summary>
      private void ctlAccountTree_CalculationReport(object sender, EventArgs e)
      {
         AccountSelectedEventArgs aEA = ctlAccountTree.GetMenuNode();
         if (aEA.AccountIDList.Count == 1 && aEA.AccountList[0].CategoryRow.IsDebt)
         {
            BudDS.AccountRow ar = aEA.AccountList[0];
            MainForm.CalculationReport(CurrentDS, aEA.AccountIDList, ar.Account, ar.DateRange(false, null), true, false, false);
         }
         else
         {
            MainForm.CalculationReport(CurrentDS, aEA.AccountIDList, aEA.AccountsTitle, null, true,(aEA.AccountIDList.Count>1), false);
         }
      }

      private void ctlAccountTree_BalanceSheet(object sender, EventArgs e)
      {
         AccountSelectedEventArgs aEA = ctlAccountTree.GetMenuNode();
         MainForm.PrintBalanceSheet( aEA.AccountIDList,  aEA.AccountsTitle, null, false, false);
      }


      /// <summary>
      /// Budget report for the categories under the tree node whose menu was opened.
      /// </summary>
      private void ctlCategoryTree_BudgetReport(object sender, EventArgs e)
      {
         CategorySelectedEventArgs aEA = ctlCategoryTree.GetMenuNode();
         MainForm.PrintBudgetReport(aEA.CategoryIDList, aEA.CategoryTitle, null);
      }

      /// <summary>
      /// Spending and cash flow reports both use the future date range.
      /// </summary>
      private void ctlCategoryTree_SpendingReport(object sender, EventArgs e)
      {
         CategorySelectedEventArgs aEA = ctlCategoryTree.GetMenuNode();
         DateRange range = Utils.GetFutureDateRange(CurrentDS, false);

         MainForm.PrintSpendingReport(aEA.CategoryIDList, range, aEA.CategoryTitle, "");
      }

      private void ctlCategoryTree_CashflowReport(object sender, EventArgs e)
      {
         CategorySelectedEventArgs aEA = ctlCategoryTree.GetMenuNode();
         DateRange range = Utils.GetFutureDateRange(CurrentDS, false);
         // GetTitles is told whether the range starts after today.
         List<string> titles = CurrentDS.GetTitles(range.StartDate > DateTime.Today, "Cash Flow", aEA.CategoryTitle);
         MainForm.PrintCashFlow(range, titles, null, null, false, false, aEA.Filter);

      }




      private void FrmBudget_Resize(object sender, EventArgs e)
		{
		}

      private void ctlpaymentForecastGrid_EditPayment(object sender, BudDS.ScheduleDetailRow sd)
      {
         ctlpaymentScheduleGrid.EditDefinition(sd, false);
      }

      private void ctlpaymentScheduleGrid_Preview(object sender, EventArgs e)
      {
         PrintSchedule(false);
      }

      /// <summary>
      /// Delays the whole transaction the detail belongs to.
      /// </summary>
      private void ctlHistory_TranDetailToBeDelayed(object sender, BudDS.TranDetailRow td)
      {
         td.TransactionRow.Delay();
      }
      /// <summary>
      /// Splits the detail off its transaction; a null detail does nothing.
      /// </summary>
      private void ctlHistory_TranDetailToBeSeparated(object sender, BudDS.TranDetailRow td)
      {
         if (td == null) { return; }
         td.TransactionRow.Separate(td);
      }

      private void ctlHistory_UpdateDisable(object sender, EventArgs e)
      {
         UpdateEnabled = false;
      }
      private void ctlHistory_UpdateEnable(object sender, EventArgs e)
      {
         UpdateEnabled = true;
      }
      private void ctlHistory_Preview(object sender, EventArgs e)
      {
         PrintHistory(false);
      }

      /// <summary>
      /// Titles end with the category title and the range from tomorrow to the dataset's end date.
      /// </summary>
      public void PrintHistory(bool Print)
      {
         List<string> titles = new List<string>();
         titles.Add("Recorded List: " + CurrentDS.Name);
         titles.Add(CurrentDS.CurrentSettings.PrintTitle);
         string category = ctlCategoryTree.CategoryTitle + "  " + BudDS.DescribeDateRange(DateTime.Today.AddDays(1), CurrentDS.EndDate);
         titles.Add(category);
         MainForm.PreviewGrd(ctlHistory.DataGrid, titles);
      }

      /// <summary>
      /// Unlike PrintForecast, titles here come from the dataset's GetTitles.
      /// </summary>
      private void ctlpaymentForecastGrid_Preview(object sender, EventArgs e)
      {
         string Op = ctlCategoryTree.CategoryTitle;
         List<string> titles = CurrentDS.GetTitles(true, "Forecast List", Op);
         MainForm.PreviewGrd(ctlForecastGrid.DataGrid, titles);
      }

      /// <summary>
      /// The catch covers a menu node with no accounts, where AccountList[0] throws.
      /// </summary>
      private void ctlAccountTree_AccountToView(object sender, EventArgs e)
      {
         try
         {
            AccountSelectedEventArgs aEA = ctlAccountTree.GetMenuNode();
            MainForm.ViewAccount(aEA.AccountList[0]);
         }
         catch { }
      }

      /// <summary>
      /// Uses the account linked to the first category of the menu node; a debt account uses its
      /// own date range, others the future range. Any failure, such as a category with no linked
      /// account, is swallowed.
      /// </summary>
      private void ctlCategoryTree_CalculationReport(object sender, EventArgs e)
      {
         // calc on selected account (banking or debt)
         try
         {
            CategorySelectedEventArgs aEA = ctlCategoryTree.GetMenuNode();
            List<short> ids = new List<short>();
            BudDS.AccountRow ar = aEA.CategoryList[0].AccountRowByAccount_CategoryOther;
            ids.Add(ar.AccountID);
            if (ar.CategoryRow.IsDebt)
            {
               MainForm.CalculationReport(CurrentDS, ids, ar.Account, ar.DateRange(false, null), true, false, false);
            }
            else
            {
               MainForm.CalculationReport(CurrentDS, ids, ar.Account, Utils.GetFutureDateRange(CurrentDS,false), true, false, false);
            }
         }
         catch { }
      }

      private void ctlShowNetBalance_UpdateNow(object sender, EventArgs e)
      {
         ForecastDateChanged = true;
         UpdateIfChanged();
      }

      private void ctlCategoryTree_AccountToView(object sender, EventArgs e)
      {
         try
         {
            CategorySelectedEventArgs aEA = ctlCategoryTree.GetMenuNode();
            MainForm.ViewAccount(aEA.CategoryList[0].AccountRowByAccount_CategoryOther);
         }
         catch { }
      }
      /// <summary>
      /// Opens the category dialog for the first account's category with updating off; the
      /// re-enable after it runs even when opening failed and flushes any changes.
      /// </summary>
      private void ctlAccountTree_EditAccount(object sender, EventArgs e)
      {
         UpdateEnabled = false;
         try
         {
            AccountSelectedEventArgs aEA = ctlAccountTree.GetMenuNode();
            BudDS.AccountRow ar = aEA.AccountList[0];
            FrmNewCategory cfrm = new FrmNewCategory(ar.CategoryRow, "", true);
            cfrm.ShowDialog();
         }
         catch { }
         UpdateEnabled = true;
      }

      /// <summary>
      /// The history grid follows the category of the edited item.
      /// </summary>
      private void ctlpaymentScheduleGrid_DetailEdited(object sender, BudDS.ScheduleDetailRow sd)
      {
         if (sd == null) { return; }
         ctlHistory.SetCurrentDetail(null, sd.CategoryRow);
      }

      /// <summary>
      /// The history grid follows the category of the current budget row.
      /// </summary>
      private void ctlpaymentScheduleGrid_CurrentChanged(object sender, EventArgs e)
      {
         ctlHistory.SetCurrentDetail(null, ctlpaymentScheduleGrid.CurrentCategory);
      }

      /// <summary>
      /// The grid's request is routed through the tree, so the normal CategorySelected filtering
      /// follows.
      /// </summary>
      private void ctlpaymentScheduleGrid_CategorySelect(object sender, CategorySelectEventArgs e)
      {
         ctlCategoryTree.SelectNodeWithTag( e.CurrentCategory);
      }

      private void ctlpaymentScheduleGrid_vsHistory(object sender, CategorySelectEventArgs e)
      {
         // select this category for next view
         MainForm.ShowvsHistory(e.CurrentCategory, false);
      }


      private void ctlAccountTree_DebtReport(object sender, EventArgs e)
      {
         MainForm.DebtReport();
      }

#region Customise
      /// <summary>
      /// Disposes the cached settings dialog so the next Customise creates a fresh one.
      /// </summary>
      private void CleanupSettings()
      {
         if (this.FrmBudgetSetting != null)
         {
            this.FrmBudgetSetting.Dispose();
            this.FrmBudgetSetting = null;
         }
      }

      /// <summary>
      /// Copy and Preview delegate to the main window's current-tab commands.
      /// </summary>
      private void copyToolStripMenuItem_Click(object sender, EventArgs e)
      {
         this.MainForm.CopyCurrentTab();
      }

      private void cmnyuPreviewGrid_Click(object sender, EventArgs e)
      {
         MainForm.PrintCurrentTab(false);
      }

      /// <summary>
      /// Toggles the dataset's ShowStoppedPayments, keeps the check mark in step and refilters so
      /// stopped items appear or vanish.
      /// </summary>
      private void showObsoleteToolStripMenuItem_Click(object sender, EventArgs e)
      {
         this.CurrentDS.ShowStoppedPayments = !this.CurrentDS.ShowStoppedPayments;
         this.showObsoleteToolStripMenuItem.Checked = this.CurrentDS.ShowStoppedPayments;
         UpdateScheduleFilter();
      }
      #endregion

      /// <summary>
      /// Edits the budget of the first account's category in FrmCategoryBudget, relaying its
      /// UpdateDisable and UpdateEnable to this form. Regeneration happens only when the dialog
      /// returns OK with Regenerate ticked. Afterwards, even after a failure, transactions are
      /// reforecast and the account graph is rebuilt.
      /// </summary>
      private void ctlAccountTree_EditBudget(object sender, EventArgs e)
      {
         // edit selected
         try
         {
            AccountSelectedEventArgs aEA = ctlAccountTree.GetMenuNode();
            BudDS.AccountRow ar = aEA.AccountList[0];
            FrmCategoryBudget fm = new FrmCategoryBudget(this.CurrentDS, null, this.MainForm);
            List<BudDS.CategoryRow> crs = new List<BudDS.CategoryRow>();
            crs.Add(ar.CategoryRow);
            fm.SetData(crs, MainForm, false, ar.CategoryRow.Category, null);
            fm.UpdateDisable += new System.EventHandler(OnDisable);
            fm.UpdateEnable += new System.EventHandler(OnEnable);
            bool bRegen = fm.ShowDialog() == DialogResult.OK && fm.cbxRegenerate.Checked;
            fm.UpdateDisable -= new System.EventHandler(OnDisable);
            fm.UpdateEnable -= new System.EventHandler(OnEnable);
            fm.Dispose();
            fm = null;
            if (bRegen)
            {
               UI.Regenerate(CurrentDS, ar.CategoryRow, DateTime.MinValue, false);
            }
         }
         catch { }
         CurrentDS.ForecastTransactions();
         UpdateAccountGraph();
      }

      private void OnEnable(object sender, EventArgs e)
      {
         this.UpdateEnabled = true;
      }

      private void OnDisable(object sender, EventArgs e)
      {
         this.UpdateEnabled = false;
      }

      private void ctlpaymentForecastGrid_PaymemtSetInterest(object sender, BudDS.ScheduleDetailRow sd)
      {
         if (sd == null) { return; }
         DateTime toDate = DateTime.Today;
         UpdateEnabled = false;
         string sMsg = sd.SetInterestRate(ref toDate);
         UI.DebtCalculated(sMsg, toDate, sd, "Calculate Interest Rate");
         UpdateEnabled = true;
      }

      /// <summary>
      /// Opens the budget editor through the history grid for the forecast row's category and item.
      /// </summary>
      private void ctlpaymentForecastGrid_EditCategory(object sender, BudDS.ScheduleDetailRow sd)
      {
         ctlHistory.EditBudget(sd.CategoryRow, sd);
      }

      /// <summary>
      /// Toggles the outline setting; switching the property off and on forces the full enable
      /// path, which shows or hides the outline panel, and the list is then resorted to match.
      /// </summary>
      private void showCategoryOutlineToolStripMenuItem_Click(object sender, EventArgs e)
      {
         Properties.Settings.Default.CategoryOutlineBudget = !Properties.Settings.Default.CategoryOutlineBudget;
         this.showCategoryOutlineToolStripMenuItem.Checked = Properties.Settings.Default.CategoryOutlineBudget;
         this.UpdateEnabled = false;
         this.UpdateEnabled = true;
         this.Resort(false);
      }

      private void btnAppearance_Click(object sender, EventArgs e)
      {
         Customise();
      }
		#region Button and Graph options
		private FrmBudgetSetting FrmBudgetSetting;
      /// <summary>
      /// Reuses one settings dialog while it is alive; the help handler is attached only when a new
      /// one is made, so it is not added twice. SetData runs on every open with the current panels
      /// and float button.
      /// </summary>
      public void Customise()
		{
         if (FrmBudgetSetting == null || FrmBudgetSetting.IsDisposed)
         {
            FrmBudgetSetting = new FrmBudgetSetting();
            this.FrmBudgetSetting.HelpRequested += new HelpEventHandler(MainForm.OnHelpRequested);
         }
          FrmBudgetSetting.SetData(CurrentDS, this, this.pnlBudgetTop, this.pnlGraphBudget, btnFloat);
         FrmBudgetSetting.ShowDialog(this);

      }
      /// <summary>
      /// Cycles the graph type 0, 1, 2, 3 and back to 0 (3 + 1 mod 4 = 0), saves it in settings,
      /// calls MainForm.SHowHideSmooth, then redraws.
      /// </summary>
      private void pnlNextGraph_Next(object sender, EventArgs e)
      {
         Properties.Settings.Default.BudgetGraphIndex = (Properties.Settings.Default.BudgetGraphIndex + 1) % 4;
         MainForm.SHowHideSmooth();
         UpdateTopGraph();
      }

      /// <summary>
      /// When the strip sits on the form named frmGraph, FloatGraph is called first; the graph is
      /// then hidden and the choice saved in settings.
      /// </summary>
      private void pnlNextGraph_Minimise(object sender, EventArgs e)
      {
         if (((UNextGraph)sender).ParentForm.Name == "frmGraph")
         {
            FloatGraph();
         }
         Properties.Settings.Default.ShowBudgetGraph = false;
         this.pnlBudgetTop.Visible = false;
      }

      private void pnlNextGraph_FloatGraph(object sender, EventArgs e)
      {
         FloatGraph();
      }

      private void pnlNextGraph_RescaleNow(object sender, System.EventArgs e)
      {
         UpdateTopGraph();
      }

      #endregion

      /// <summary>
      /// Data events are detached only once the form has closed, and ConnectData(false) also drops
      /// the dataset.
      /// </summary>
      private void FrmBudget_FormClosed(object sender, FormClosedEventArgs e)
      {
         ConnectData(false);
      }

      /// <summary>
      /// ViewClosing runs before the form closes, while its controls still exist.
      /// </summary>
      private void FrmBudget_FormClosing(object sender, FormClosingEventArgs e)
      {
         ViewClosing();
      }

      private void FrmBudget_Load(object sender, EventArgs e)
      {
      }
   }
}
