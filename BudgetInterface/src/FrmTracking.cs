/*
 * Drives the tracking view of a budget dataset: a category tree on the left chooses what the
 * recorded and scheduled payment grids, the top tracking graph and the status texts show, and
 * extra tabs can hold a summary bar graph and a pie chart. Dataset and settings change events only
 * raise dirty flags. UpdateIfChanged turns those flags into a tree rebuild, new date filters,
 * recalculated totals and redrawn graphs, and it runs only while UpdateEnabled is true. Activating
 * the form or a child control's enable event sets UpdateEnabled, which flushes deferred work. Tab
 * graphs are drawn only when their tab is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using BudgetBusiness;
namespace BudgetInterface
{
    public class FrmTracking : Form
    {
        /// <summary>
        /// The owning main window. It is used for status texts, printing, help, reports and the
        /// shared grid context menu, and the UpdateEnabled setter reads it to check that a dataset
        /// is loaded.
        /// </summary>
        public FrmMain MainForm;
        /// <summary>
        /// Customise dialog, created on first use and reused until it is disposed.
        /// </summary>
        FrmBudgetSetting FrmBudgetSetting;
        private bool DateOpened;
        /// <summary>
        /// Selection state copied from the tree's CategorySelected event: the node, its category
        /// IDs, the filter string given to both grids, and the node's Tag. A null Tag makes
        /// CategoryTitle return "Income - Expenses".
        /// </summary>
        public TreeNode CurrentCategoryNode;
        public List<short> CurrentCategoryIDs = new List<short>();
        public string CurrentCategoryFilter = "";
        object CurrentCategoryTag = null;
        /// <summary>
        /// The ZedGraph control most recently produced by UpdateTopGraph or UpdateSummaryBarGraph;
        /// both assign it through ref or out arguments.
        /// </summary>
        private ZedGraph.ZedGraphControl CurrentGraph;
        /// <summary>
        /// Dirty flags set by the dataset and settings handlers and acted on and cleared by
        /// UpdateIfChanged and CheckReportGraph. DateRangeChanged and the two graph flags start
        /// true, so the first enabled update filters the dates and draws the graphs.
        /// </summary>
        protected bool HeadingsChanged, AccountsChanged;
        public bool TransactionChanged;
        protected bool DateRangeChanged = true, ScheduleChanged, SelectedCategoriesChanged;
        public bool SpreadChanged;
        protected bool BarGraphChanged = true, PieGraphChanged = true;
        /// <summary>
        /// Gate for all refresh work. Handlers that write this field directly, rather than through
        /// UpdateEnabled, pause or force refreshes without the setter's layout work.
        /// </summary>
        private bool updateEnabled;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The dataset shown by this view. The main constructor replaces it, and ProgramClosing
        /// sets it to null; after that the UpdateEnabled setter and ConnectData(false) do nothing.
        /// </summary>
        protected BudgetBusiness.BudDS CurrentDS;

        private System.Windows.Forms.Panel pnlTopTracking;
        private System.Windows.Forms.Panel pnlGraphTrack;
        private System.Windows.Forms.Splitter splTopBottom;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelBottomRight;
        protected System.Windows.Forms.TabControl tabControl;
        protected System.Windows.Forms.TabPage tpgHistory;
        protected System.Windows.Forms.TabPage tpgBudgetted;
        private System.Windows.Forms.BindingSource bscSettings;
        private CategoryTreeControl ctlCategoryTree;
        private System.Windows.Forms.Panel pnlLeftBarGraph;
        private System.Windows.Forms.MenuStrip menuStrip;
        protected System.Windows.Forms.ToolStripMenuItem mnuReports;
        private System.Windows.Forms.Button btnEditAccounts;
        private PaymentBudgettedGrid ctlpaymentBudgettedGrid;
        private System.Windows.Forms.Label lblPct;
        private System.Windows.Forms.Button btnFloat;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tpgGraph;
        private System.Windows.Forms.SplitContainer spcbarChart;
        private System.Windows.Forms.TabPage tpgPieChart;
        private System.Windows.Forms.SplitContainer spcPiechart;
        private System.Windows.Forms.ToolTip ttp;
        private System.Windows.Forms.Panel pnlAboveTab;
        private System.Windows.Forms.Label lblView;
        private System.Windows.Forms.PictureBox picBudget;
        protected System.Windows.Forms.Label lblFormTitle;
        private System.Windows.Forms.ErrorProvider err;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Button btnAppearance;
        /// <summary>
        /// Holds every visible part of the view; ViewClosing tests whether pnlTopTracking is still
        /// one of its children.
        /// </summary>
        public System.Windows.Forms.Panel pnlHide;
        public PaymentActualGrid ctlHistory;
        private UNextGraph pnlNextGraph;
        private System.Windows.Forms.Label lblCarry;
        
        public FrmTracking()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. The designer's empty BudDS is replaced by ds before the binding
        /// source and both grids receive it. Both grids start at the dataset's FirstMonthDate with
        /// an open end (DateTime.MaxValue). The dataset events are hooked only after the grids and
        /// the tree have their data. The tree then selects the Expenses node, and the graph
        /// selector is given the dataset and the graph panel.
        /// </summary>
        public FrmTracking(BudDS ds, FrmMain MainForm)
        {
            InitializeComponent();
            this.MainForm = MainForm;
            CurrentDS = ds;
            bscSettings.DataSource = CurrentDS;

            ctlHistory.SetData(MainForm, CurrentDS, CurrentDS.FirstMonthDate, DateTime.MaxValue, false, 0, "Delay this payment until tomorrow", true);
            ctlpaymentBudgettedGrid.SetData(CurrentDS, CurrentDS.FirstMonthDate, DateTime.MaxValue);
            ctlCategoryTree.SetupTree(CurrentDS, MainForm);
            UpdateAllHistoryCheckbox();

            ctlpaymentBudgettedGrid.ContextMenuStrip = MainForm.contextMenuGrids;
            ctlHistory.ContextMenuStrip = MainForm.contextMenuGrids;
            ConnectData(true);
            ctlCategoryTree.SelectPaymentTypeNode(EPaymentType.Expenses);
            ctlCategoryTree.Focus();
            pnlNextGraph.SetImage(true, CurrentDS, pnlGraphTrack);
            tabControl.ImageList = UI.imageList;
            tpgGraph.ImageIndex = 9;
            tpgPieChart.ImageIndex = 7;
        }

        /// <summary>
        /// Subscribes or unsubscribes all dataset handlers as a matched set. Removing with a new
        /// delegate works because C# delegates are equal when their target and method match. Three
        /// settings events share Dates_OnChanged, and OnBudgetted shares Transaction_OnChanged. The
        /// null check lets the close path run after ProgramClosing has cleared CurrentDS.
        /// </summary>
        private void ConnectData(bool connect)
        {
            if (connect)
            {
                CurrentDS.Heading.OnHeadingChanged += new EventHandler(Headings_OnChanged);
                CurrentDS.Category.OnCategoryChanged += new EventHandler(Categories_OnChanged);
                CurrentDS.Transaction.OnTransactionChanged += new EventHandler(Transaction_OnChanged);
                CurrentDS.Account.OnAccountsChanged += new EventHandler(Accounts_OnChanged);
                CurrentDS.Schedule.OnScheduleChanged += new BudDS.CategoryChangeEventHandler(Schedule_OnChanged);
                CurrentDS.Settings.SpreadChanged += new EventHandler(Spread_OnChanged);
                CurrentDS.Settings.PeriodicityChanged += new EventHandler(Dates_OnChanged);
                CurrentDS.Settings.GeneratedDateChanged += new EventHandler(Dates_OnChanged);
                CurrentDS.Settings.TrackTotalChanged += new EventHandler(TrackTotalChanged);
                CurrentDS.Settings.StartDateChanged += new EventHandler(Dates_OnChanged);
                CurrentDS.OnBudgetted += new EventHandler(Transaction_OnChanged);
            }
            else if (CurrentDS != null)
            {
                CurrentDS.Heading.OnHeadingChanged -= new EventHandler(Headings_OnChanged);
                CurrentDS.Category.OnCategoryChanged -= new EventHandler(Categories_OnChanged);
                CurrentDS.Transaction.OnTransactionChanged -= new EventHandler(Transaction_OnChanged);
                CurrentDS.Account.OnAccountsChanged -= new EventHandler(Accounts_OnChanged);
                CurrentDS.Schedule.OnScheduleChanged -= new BudDS.CategoryChangeEventHandler(Schedule_OnChanged);
                CurrentDS.Settings.SpreadChanged -= new EventHandler(Spread_OnChanged);
                CurrentDS.Settings.PeriodicityChanged -= new EventHandler(Dates_OnChanged);
                CurrentDS.Settings.GeneratedDateChanged -= new EventHandler(Dates_OnChanged);
                CurrentDS.Settings.TrackTotalChanged -= new EventHandler(TrackTotalChanged);
                CurrentDS.Settings.StartDateChanged -= new EventHandler(Dates_OnChanged);
                CurrentDS.OnBudgetted -= new EventHandler(Transaction_OnChanged);
            }
        }

        /// <summary>
        /// Clearing the dataset reference makes later UpdateEnabled sets return at once, and makes
        /// ConnectData(false) skip unsubscribing.
        /// </summary>
        public void ProgramClosing()
        {
           CurrentDS = null;
        }

        /// <summary>
        /// Setting true applies the user settings to the layout: the outline panel, the top graph
        /// panel and which tabs exist. It then flushes deferred work through UpdateIfChanged.
        /// Setting false only stores the value and passes it to the history grid. Both do nothing
        /// when either MainForm or this form has no dataset.
        /// </summary>
        public bool UpdateEnabled
        {
            get
            {
                return updateEnabled;
            }
            set
            {
                if (MainForm.CurrentDS == null)
                    return;
                if (CurrentDS == null)
                    return;
                // WasTrue detects a false-to-true transition. Only on that transition is the top
                // graph panel's visibility reset from settings; repeated true sets leave it alone.
                bool WasTrue = updateEnabled;
                updateEnabled = value;
                ctlHistory.UpdateEnabled = value;
                if (value)
                {
                    ctlpaymentBudgettedGrid.UpdateDateFormat();

                    panelLeft.Visible = Properties.Settings.Default.CategoryOutlineTracking;
                    // When the outline is hidden but a category is selected, the tree is reset to
                    // the node whose tag is null.
                    if (!Properties.Settings.Default.CategoryOutlineTracking && CurrentCategoryTag != null)
                    {
                        ctlCategoryTree.SelectNodeWithTag(null);
                    }

                    if (!WasTrue)
                    {
                        // here we set it to what is required as it is most likely cleared when 
                        // loading a new data set
                        pnlTopTracking.Visible = Properties.Settings.Default.ShowTrackingGraph;
                    }
                    // Pages are added or removed rather than hidden. The Contains checks stop a
                    // page from being added twice or removed when it is absent. TabPages.Add
                    // appends, so re-added pages go to the end of the strip.
                    if (Properties.Settings.Default.ShowIEPieCharts)
                    {
                        if (!tabControl.TabPages.Contains(tpgPieChart))
                            tabControl.TabPages.Add(tpgPieChart);
                    }
                    else
                    {
                        if (tabControl.TabPages.Contains(tpgPieChart))
                            tabControl.TabPages.Remove(tpgPieChart);
                    }

                    // ShowSceduled controls both the scheduled grid tab and the summary bar graph
                    // tab.
                    if (Properties.Settings.Default.ShowSceduled)
                    {
                        if (!tabControl.TabPages.Contains(tpgBudgetted))
                            tabControl.TabPages.Add(tpgBudgetted);
                        if (!tabControl.TabPages.Contains(tpgGraph))
                            tabControl.TabPages.Add(tpgGraph);
                    }
                    else
                    {
                        if (tabControl.TabPages.Contains(tpgGraph))
                            tabControl.TabPages.Remove(tpgGraph);
                        if (tabControl.TabPages.Contains(tpgBudgetted))
                            tabControl.TabPages.Remove(tpgBudgetted);
                    }

                    UpdateIfChanged();
                }
            }
        }

        /// <summary>
        /// When pnlTopTracking is not among pnlHide's children, the same UI.FloatGraph call used by
        /// the Float button is made before closing, and its result is stored in
        /// pnlNextGraph.Floating.
        /// </summary>
        public void ViewClosing()
        {
            if (!pnlHide.Controls.Contains(pnlTopTracking))
               pnlNextGraph.Floating = UI.FloatGraph(this, btnFloat, pnlTopTracking, "Tracking", null, pnlNextGraph);
        }

        public void ChangeShowEdit(bool ShowEdit)
        {
        }

        /// <summary>
        /// Consumes the dirty flags in a fixed order. A heading change rebuilds the tree first, and
        /// a date change refilters the grids next. Totals are then recalculated if transactions,
        /// dates, spread or schedule changed; otherwise everything is redrawn through UpdateAll.
        /// For example, with only HeadingsChanged set, the tree is rebuilt and UpdateAll redraws.
        /// While updates are disabled it returns at once and leaves every flag set.
        /// </summary>
        public void UpdateIfChanged()
        {
            if (!updateEnabled)
                return;
            if (HeadingsChanged)
            {
                ctlCategoryTree.SetupTree(CurrentDS, MainForm);
                BarGraphChanged = true;
                PieGraphChanged = true;
                HeadingsChanged = false;
            }
            if (DateRangeChanged)
            {
                UpdateDateFilter();
                BarGraphChanged = true;
                PieGraphChanged = true;
                HeadingsChanged = false;
            }

            if (TransactionChanged || DateRangeChanged || SpreadChanged || ScheduleChanged)
            {
                Recalc();
                TransactionChanged = false;
                SpreadChanged = false;
            }
            else
            {
                UpdateAll();
            }
            // DateRangeChanged is cleared only here, after the Recalc test above has used it.
            if (DateRangeChanged || SelectedCategoriesChanged)
            {
                SelectedCategoriesChanged = false;
                DateRangeChanged = false;
            }
            ScheduleChanged = false;
            CheckReportGraph();
        }

        /// <summary>
        /// Refreshes, in this order, the main window's all-categories status, the selected
        /// category's status with its amounts, and the top graph.
        /// </summary>
        public void UpdateStatus()
        {
            // update overall
            UpdateOverallStatus();
            UpdateCategoryStatus(true);

            // update graph
            UpdateTopGraph();
        }

        /// <summary>
        /// Wraps a full status and graph refresh in a wait cursor. Both tab graphs are marked dirty
        /// so that CheckReportGraph redraws whichever one is on the selected tab.
        /// </summary>
        void Recalc()
        {
            this.Cursor = Cursors.WaitCursor;
            MainForm.ShowCurrentStatus("Calculating totals...");
            UpdateStatus();
            BarGraphChanged = true;
            PieGraphChanged = true;
            CheckReportGraph();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Draws a tab graph only when it is dirty and its tab is selected, then clears its flag.
        /// An unselected graph stays dirty until tabControl_SelectedIndexChanged calls this again.
        /// </summary>
        void CheckReportGraph()
        {
            if (BarGraphChanged && tabControl.SelectedTab == tpgGraph)
            {
                UpdateSummaryBarGraph();
                BarGraphChanged = false;
            }
            if (PieGraphChanged && tabControl.SelectedTab == tpgPieChart)
            {
                UpdatePieChart();
                PieGraphChanged = false;
            }
        }

        /// <summary>
        /// Scale fonts when resizing the window, allows fonts to be bigger than chart size
        /// </summary>
        private void ResizeGraph(object sender, EventArgs e)
        {
            ZedGraph.GraphPane pane = CurrentGraph.GraphPane;

            // Fonts are scaled only while the scale factor is at most 1. A chart smaller than its
            // base size therefore shrinks its text, but a larger chart keeps the base font sizes.
            // For example, f = 0.8 turns scaling on and f = 1.3 turns it off. The control is
            // repainted only when that choice changes.
            bool bef = pane.IsFontsScaled;
            float f = pane.CalcScaleFactor();
            pane.IsFontsScaled = f <= 1.0F;
            if (bef != pane.IsFontsScaled)
            {
                CurrentGraph.Invalidate();
            }
        }

        private string CategoryTitle()
        {
            // A selected node with a null Tag gets the fixed title "Income - Expenses"; any other
            // node uses the tree's category title.
            if (ctlCategoryTree.CategoriesSelected.SelectedNode.Tag == null)
                return "Income - Expenses";
            else
                return ctlCategoryTree.CategoryTitle;
        }

        // main function to update graph history
        public void UpdateTopGraph()
        {
            if (!Properties.Settings.Default.ShowTrackingGraph)
                return;
            PrintDocument pd = null;
            // TrackingGraphIndex picks the graph. Indexes 0 and 1 both draw the bar graph for the
            // selected categories, with 1 passed as a flag, and index 2 draws the stacked graph,
            // which takes no category list. pnlNextGraph_Next cycles the index 0, 1, 2 and back to
            // 0.
            if (Properties.Settings.Default.TrackingGraphIndex < 2)
                pd = UI.BarGraph(CurrentDS, GetCategories(), CategoryTitle(), ref pnlGraphTrack, Properties.Settings.Default.TrackingGraphIndex == 1, ref CurrentGraph, true, true);
            else
                pd = UI.StackedGraph(CurrentDS, ref pnlGraphTrack, ref CurrentGraph, true,false, CurrentDS.ShowSpread==2);
            // A null print document skips the handler and print setup.
            if (pd == null)
                return;
            // CurrentGraph may be the same control as before, so the handlers are removed first
            // and then added again, keeping a single subscription each. Removing a handler that is
            // not attached does nothing.
            if (CurrentGraph != null)
            {
                CurrentGraph.DoubleClick -= FloatGraph;
                CurrentGraph.Resize -= ResizeGraph;
            }
            MainForm.SetupPrintDoc(ref pd, "Tracking " + CategoryTitle() + " graph", true);
            CurrentGraph.DoubleClick += FloatGraph;
            CurrentGraph.Resize += ResizeGraph;
            CurrentGraph.Invalidate();
        }

        private void UpdatePieChart()
        {
            // The history date range is fetched with its second argument true only when ShowSpread
            // is 2, the same test used for every history range in this form.
            DateRange dr = Utils.GetHistoryDateRange(CurrentDS, CurrentDS.ShowSpread == 2);
            UI.PieChart(CurrentDS, dr, ref spcPiechart, MainForm, "History", EDataType.Actual, Properties.Settings.Default.ReportPerBudgetPeriod, CurrentDS.ShowSpread);
        }

        /// <summary>
        /// Draws two actual-versus-scheduled bar graphs into the two halves of spcbarChart from one
        /// GetTrackingHeadingAveragesTotals call. The first panel gets the heading arrays under an
        /// Income title, and the second gets the category arrays under an Expenses title. Each
        /// graph gets its own print document, and CurrentGraph is left holding the second one.
        /// </summary>
        private void UpdateSummaryBarGraph()
        {
            double[] arrHistory, arrBudgetted;
            string[] arrHeadings;
            double[] arrIncomeHistory, arrIncomeBudgetted;
            string[] arrCategories;

            DateRange dr = Utils.GetHistoryDateRange(CurrentDS, CurrentDS.ShowSpread==2);
            // The label text passed to both graphs is the currency, "/" and the periodicity when
            // reporting per budget period. Otherwise it is the currency followed by " Total ".
            string s = CurrentDS.CurrentSettings.Currency + "/" + CurrentDS.Periodicity;
            if (!Properties.Settings.Default.ReportPerBudgetPeriod)
                s = CurrentDS.CurrentSettings.Currency + " Total ";

            UI.GetTrackingHeadingAveragesTotals(CurrentDS, dr, out arrHistory, out arrBudgetted,
                out arrHeadings,
                out arrIncomeHistory, out arrIncomeBudgetted,
                out arrCategories);

            PrintDocument pd = Graphs.GraphActualvsBudgetted(CurrentDS,
                arrHeadings,
                "Month",
                dr.Dates,
                true, arrHistory, double.MinValue,
                "Month", arrBudgetted,
                "Tracking Income\n " + dr.DescribeDateRange("","") 
                + " " + Utils.GetSmoothTitle(CurrentDS.ShowSpread, false),
                s,
                false,
                spcbarChart.Panel1,
                out CurrentGraph,
                DateTime.Today, CurrentDS.CurrentSettings.Currency, Properties.Settings.Default.ShowSceduled);
            MainForm.SetupPrintDoc(ref pd, "Tracking Income Summary graph", true);

            pd = Graphs.GraphActualvsBudgetted(CurrentDS,
                arrCategories,
                "Month",
                dr.Dates,
                true, arrIncomeHistory, double.MinValue,
                "Month", arrIncomeBudgetted,
                "Tracking Expenses\n"+dr.DescribeDateRange("","") 
                + " " + Utils.GetSmoothTitle(CurrentDS.ShowSpread, false),
                s,
                false,
                spcbarChart.Panel2,
                out CurrentGraph,
                DateTime.Today, CurrentDS.CurrentSettings.Currency, Properties.Settings.Default.ShowSceduled);
            MainForm.SetupPrintDoc(ref pd, "Tracking Expenses Summary graph", true);
        }

        public void UpdateOverallStatus()
        {
            string BottomStatus="";
            Color[] accolors=null;
            string[] summaries = null;
            IncomeExpenseBar barData = new IncomeExpenseBar();
            // GetTracking fills four summary strings and three colours. summaries[0] to [3] and
            // accolors[0] to [2] go to the main window's status area, with black fixed for the
            // third text, and BottomStatus goes to the context status line.
            Utils.GetTracking(CurrentDS, ref summaries, ref accolors, ref barData, ref BottomStatus,false);
            MainForm.ShowContextStatus(BottomStatus);
            MainForm.ShowStatus("All Categories: " + summaries[0],
               summaries[1],
               summaries[2],
               summaries[3], accolors[0], accolors[1], Color.Black, accolors[2],
               barData,
                "Income - Expenses",
                "Income compared to scheduled payments",
                "",
                "Expenses compared to scheduled payments");
        }
        /// <summary>
        /// Resets both grid tab captions, then appends the selected category's title. With
        /// UpdateAmounts it computes the recorded (Actual) and scheduled (Transaction) totals for
        /// the selected categories over the history range. It then writes a comparison into lblPct,
        /// a carry-over or overdue note into lblCarry, and a summary into the main window's current
        /// status.
        /// </summary>
        private void UpdateCategoryStatus(bool UpdateAmounts)
        {
            tpgHistory.Text = "Recorded Payments";
            tpgBudgetted.Text = "Scheduled Payments";
            if (CurrentCategoryNode != null)
            {
                string s = ctlCategoryTree.CategoryTitle;
                tpgHistory.Text += " - " + s;
                tpgBudgetted.Text += " - " + s;
                if (UpdateAmounts)
                {
                    DateRange dr = Utils.GetHistoryDateRange(CurrentDS, CurrentDS.ShowSpread == 2);
                    float fHistory = Reporting.CalcValue(CurrentDS, EDataType.Actual, dr,
                        Properties.Settings.Default.ReportPerBudgetPeriod, CurrentDS.Periodicity, 1, CurrentCategoryIDs, CurrentDS.ShowSpread, -1, UI.GetOneOff);
                    float fForecast = Reporting.CalcValue(CurrentDS, EDataType.Transaction, dr,
                        Properties.Settings.Default.ReportPerBudgetPeriod, CurrentDS.Periodicity, 1, CurrentCategoryIDs,
                        CurrentDS.ShowSpread, 0, UI.GetOneOff);
                    // Multiplying both totals by the tree's sign leaves the ratio d below
                    // unchanged, but it changes the sign of the figures shown in the status text.
                    int sign = ctlCategoryTree.SelectedSign();
                    fHistory *= sign;
                    fForecast *= sign;
                    bool showNum = true;
                    string pcstring = "";
                    lblPct.Text = "";
                    lblCarry.Text = "";
                    if (Properties.Settings.Default.ShowSceduled)
                    {
                        // A zero scheduled total is handled first, so the ratio below never
                        // divides by zero.
                        if (fForecast == 0)
                        {
                            lblPct.Text = "History: None scheduled";
                            lblPct.ForeColor = UI.IncomeColor;
                        }
                        else
                        {
                            // d is the relative difference from the schedule: recorded 120 against
                            // scheduled 100 gives 0.2. A size below 0.005 (half a percent) counts
                            // as on schedule. A size above 2 is shown as a multiple, and anything
                            // else as a percentage.
                            double d = (fHistory - fForecast) / fForecast;
                            if (Math.Abs(d) < 0.005)
                            {
                                lblPct.Text = "History: As scheduled";
                                lblPct.ForeColor = UI.IncomeColor;
                            }
                            else if (Math.Abs(d) > 2)
                            {
                                // The colour depends on sign * d: a negative value uses the
                                // expense colour, and zero or positive uses the income colour.
                                if ((sign * d) < 0)
                                    lblPct.ForeColor = UI.ExpenseColor;
                                else
                                    lblPct.ForeColor = UI.IncomeColor;
                                // This is a two-section custom format: the first section is for
                                // positive d, and the second is for negative d, shown without a
                                // minus sign. For example, d = 3.2 gives "3x Over" and d = -2.4
                                // gives "2x Under".
                                lblPct.Text = d.ToString("#0x Over;#0x Under");
                                pcstring = " (" + lblPct.Text + ")";
                                lblPct.Text = "History: " + lblPct.Text;
                            }
                            else
                            {
                                if ((sign * d) < 0)
                                    lblPct.ForeColor = UI.ExpenseColor;
                                else
                                    lblPct.ForeColor = UI.IncomeColor;
                                // The % in the format multiplies by 100, so d = 0.2 gives "20%
                                // Over" and d = -0.35 gives "35% Under".
                                lblPct.Text = d.ToString("#0% Over;#0% Under");
                                pcstring = " (" + lblPct.Text + ")";
                                lblPct.Text = "History: " + lblPct.Text;
                            }
                        }
                    }
                    try
                    {
                        // Carry-over and overdue notes apply only when exactly one category is
                        // selected, using the tree's first selected category row. Any exception in
                        // this block is swallowed, leaving lblCarry with the empty text set above.
                        if (CurrentCategoryIDs != null && CurrentCategoryIDs.Count == 1)
                        {
                            BudDS.CategoryRow drTemp = ctlCategoryTree.CategoriesSelected.CategoryList[0];
                            if (drTemp.IsCarryOver)
                            {
                                float fhist = 0, fsched = 0; 
                                DateTime dStart = DateTime.MaxValue;
                                // GetCarryOver fills the scheduled and recorded carry-over parts.
                                // Their sum, signed by the category's payment type, is shown as
                                // the available amount. A negative sum, after applying the tree's
                                // sign, gets the expense colour.
                                drTemp.GetCarryOver(ref fsched, ref fhist, ref dStart, CurrentDS.EarliestDate);
                                lblCarry.Text = "Available CO: " + CurrentDS.Currency
                                    + (BudDS.Sign(drTemp.PaymentType) * (fsched + fhist)).ToString("#,##0");
                                if ((sign * (fsched + fhist)) < 0)
                                    lblCarry.ForeColor = UI.ExpenseColor;
                                else
                                    lblCarry.ForeColor = UI.CarryOverColor;
                            }
                            else if (drTemp.IsRegular)
                            {
                                DateTime dStart = DateTime.Today;
                                bool Partial = false;
                                float fover = drTemp.Getoverdue(DateTime.Today, true, ref dStart, ref Partial, 
                                    CurrentDS.EarliestDate);
                                // Overdue amounts come back negative, and only values below -1 are
                                // shown, as a positive figure. For example, -0.5 shows nothing and
                                // -250 shows 250.
                                if (fover < -1)
                                {
                                    lblCarry.Text = "Overdue: " + CurrentDS.Currency
                                        + (-fover).ToString("#,##0");
                                    lblCarry.ForeColor = UI.ExpenseColor;
                                }
                            }
                        }
                    }
                    catch { }

                    if (showNum)
                    {
                        // The currency text goes in front of the numeric format, so 1234.6 with a
                        // currency of "$" shows "$1,235".
                        string s3 = CategoryTitle() + ": History " + fHistory.ToString(CurrentDS.CurrentSettings.Currency + "#,##0");
                        if (Properties.Settings.Default.ShowSceduled)
                            s3 += " vs " + fForecast.ToString(CurrentDS.CurrentSettings.Currency + "#,##0") + " scheduled" + pcstring;
                        MainForm.ShowCurrentStatus(s3);
                    }
                    else
                        MainForm.ShowCurrentStatus("");
            }
                // With the stacked graph selected (index 2), the percentage label is blanked after
                // the amounts are written.
                if (Properties.Settings.Default.TrackingGraphIndex == 2)
                    lblPct.Text = "";
            }
        }

        /// <summary>
        /// Maps the selected IDs, in order, to category rows for the bar graph. A null ID list
        /// gives null rather than an empty list.
        /// </summary>
        private List<BudDS.CategoryRow> GetCategories()
        {
            if (CurrentCategoryIDs == null)
                return null;
            List<BudDS.CategoryRow> Cats = new List<BudDS.CategoryRow>();
            foreach (short i in CurrentCategoryIDs)
                Cats.Add(CurrentDS.Category.FindByCategoryID(i));
            return Cats;
        }

        #region data helpers
        void Headings_OnChanged(object sender, EventArgs e)
        {
            // Only marks the tree for rebuilding; the rebuild happens at the next enabled
            // UpdateIfChanged.
            HeadingsChanged = true;
        }

        /// <summary>
        /// Shared by the periodicity, generated-date and start-date settings events. It marks the
        /// dates and both tab graphs dirty. It refreshes at once when updates are enabled, and
        /// otherwise at the next enable.
        /// </summary>
        void Dates_OnChanged(object sender, EventArgs e)
        {
            BarGraphChanged = true;
            DateRangeChanged = true;
            PieGraphChanged = true;
            if (UpdateEnabled)
                UpdateIfChanged();
            UpdateAllHistoryCheckbox();
        }

        /// <summary>
        /// When updates are enabled and no budget definition is being edited, the changed
        /// categories are regenerated with updateEnabled cleared through the field. Change events
        /// raised during regeneration therefore only set flags, and one UpdateIfChanged then
        /// applies them all. Writing the field also skips the setter's layout work.
        /// </summary>
        void Schedule_OnChanged(object sender, BudDS.CategoryChangeEventArgs e)
        {
            ScheduleChanged = true;
            if (UpdateEnabled)
            {
                if (!FrmEditDefinition.BudgetIsEditing)
                {
                    updateEnabled = false;
                    UI.Regenerate(CurrentDS, e.ChangedCategories, DateTime.MinValue, false);
                    updateEnabled = true;
                }
                UpdateIfChanged();
            }
        }

        void Spread_OnChanged(object sender, EventArgs e)
        {
            // SpreadChanged sends the next UpdateIfChanged down the Recalc path, which also marks
            // the pie graph dirty.
            SpreadChanged = true;
            BarGraphChanged = true;
            if (UpdateEnabled)
                UpdateIfChanged();
        }

        public BudDS.CategoryRow CurrentCategory()
        {
            // Returns the history grid's current category, not the tree's selection.
            return ctlHistory.currentCategory;
        }

        void Categories_OnChanged(object sender, EventArgs e)
        {
            // Clearing the field before calling the setter makes the setter see a false-to-true
            // transition. An enabled view therefore reapplies its layout settings and rebuilds the
            // tree at once, while a disabled view waits for the next enable.
            HeadingsChanged = true;
            if (updateEnabled)
            {
                updateEnabled = false;
                UpdateEnabled = true;
            }
        }

        void Transaction_OnChanged(object sender, EventArgs e)
        {
            // Also handles the dataset's OnBudgetted event.
            TransactionChanged = true;
            BarGraphChanged = true;
            if (UpdateEnabled)
                UpdateIfChanged();
        }

        void Accounts_OnChanged(object sender, EventArgs e)
        {
            AccountsChanged = true;
        }

        #endregion
        #region Form event handlers
        public void SelectCategory(BudDS.CategoryRow ct)
        {
            // Forces updateEnabled to true while the tree changes its selection, so a
            // CategorySelected handler run during that call redraws the graph and amounts even
            // when the view is paused. The earlier value is restored afterwards.
            bool wa = updateEnabled;
            updateEnabled = true;
            ctlCategoryTree.SelectNodeWithTag(ct);
            updateEnabled = wa;
        }

        private void ctlCategoryTree_CategorySelected(object sender, CategorySelectedEventArgs e)
        {
            // Reselecting the current node is ignored. Otherwise the new IDs, filter and node are
            // stored and both grids are refiltered. When updates are off, only
            // SelectedCategoriesChanged is set and the graph redraw waits.
            if (CurrentCategoryNode == e.SelectedNode)
                return;
            CurrentCategoryIDs = e.CategoryIDList;
            CurrentCategoryNode = e.SelectedNode;
            CurrentCategoryFilter = e.Filter;
            CurrentCategoryTag = CurrentCategoryNode.Tag;
            ctlHistory.CurrentCategory = e.CurrentCategory;
            ctlHistory.UpdateCategoryFilter(CurrentCategoryFilter);
            ctlpaymentBudgettedGrid.UpdateCategoryFilter(CurrentCategoryFilter);
            // Doubling & stops WinForms from treating it as a mnemonic marker, so a title such as
            // "Food & Drink" shows its ampersand.
            lblCategory.Text = e.CategoryTitle.Replace("&","&&");
            if (UpdateEnabled)
                UpdateTopGraph();
            else
                SelectedCategoriesChanged = true;
            UpdateCategoryStatus(UpdateEnabled);
        }

        #endregion
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Draws a dirty tab graph once its tab becomes selected.
            CheckReportGraph();
        }

        private void ctlUpdateOption_UpdateNow(object sender, EventArgs e)
        {
            UpdateIfChanged();
        }

        private void btnEditCategories_Click(object sender, EventArgs e)
        {
            // Opens the category editor at the heading of the history grid's current row, or with
            // -1 when no row is current.
            int First = -1;
            if (ctlHistory.CurrentRow != null)
                First = ctlHistory.CurrentRow.CategoryRow.HeadingID;
            MainForm.EditCategories(First);
        }

        private void grdSchedule_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void grdForecast_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #region gridhandling
        public void CopyCurrentTab()
        {
            // Only the two grid tabs are copied; with a graph tab selected, nothing happens.
            if (tabControl.SelectedTab == tpgBudgetted)
                UI.CopyGrid(ctlpaymentBudgettedGrid.DataGrid, true, "Scheduled Payments", CurrentDS);
            if (tabControl.SelectedTab == tpgHistory)
                UI.CopyGrid(ctlHistory.DataGrid, true, "Payments", CurrentDS);
        }

        public void PrintCurrentTab(bool Print)
        {
            // Only the two grid tabs are previewed; graph tabs do nothing here.
            if (tabControl.SelectedTab == tpgBudgetted)
                PrintBudgetted(Print);
            if (tabControl.SelectedTab == tpgHistory)
                PrintHistory(Print);
        }

        public void PrintHistory(bool Print)
        {
            // The preview header has three lines: the list name with the dataset name, a blank
            // line, and the category title.
            List<string> s = new List<string>();
            string s2 = "Recorded List: " + CurrentDS.Name;
            s.Add(s2);
            s.Add("");
            s.Add(ctlCategoryTree.CategoryTitle);
            MainForm.PreviewGrd(ctlHistory.DataGrid,s);
        }

        public void PrintBudgetted(bool Print)
        {
            List<String> s = new List<string>();
            s.Add("Scheduled List: " + CurrentDS.Name);
            s.Add("");
            s.Add(ctlCategoryTree.CategoryTitle);
            MainForm.PreviewGrd(ctlpaymentBudgettedGrid.DataGrid, s);
        }

        private void mnuHistoryList_Click(object sender, EventArgs e)
        {
            PrintHistory(false);
        }

        private void plannedListToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void budgettedListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintBudgetted(false);
        }
        #endregion
        public void FindInSchedule(BudDS.CategoryRow ct)
        {
            ctlCategoryTree.SelectNodeWithTag(ct);
        }

        void TrackTotalChanged(object sender, EventArgs e)
        {
            // Marks both tab graphs dirty. When updates are enabled, it also redraws the selected
            // tab graph and the category and overall statuses right away.
            BarGraphChanged = true;
            PieGraphChanged = true;
            if (!updateEnabled)
                return;
            CheckReportGraph();
            UpdateCategoryStatus(true);
            UpdateStatus();
        }

        public void SpendingReport()
        {
            // A null category list with the title "All Categories" reports on everything over the
            // current history range.
            MainForm.PrintSpendingReport(null, Utils.GetHistoryDateRange(CurrentDS,CurrentDS.ShowSpread==2), "All Categories","");
        }

        private void FrmTracking_Activated(object sender, EventArgs e)
        {
            // Each activation enables updates, which applies the settings and flushes work
            // deferred while the view was paused.
            UpdateEnabled = true;
        }

        private void ctlPaymentActualGrid_ViewBudget(object sender, BudDS.TranDetailRow sd)
        {
            // Passes the history grid's current row rather than the row carried by the event.
            MainForm.ViewBudgetCategory(ctlHistory.CurrentRow);
        }

        private void ctlPlanningGrid_ViewBudget(object sender, BudDS.TranDetailRow sd)
        {
        }

        private void ctlPaymentActualGrid_TranDetailToBeDelayed(object sender, BudDS.TranDetailRow td)
        {
            // A null detail row is ignored; otherwise its whole transaction is delayed.
            if (td == null)
                return;
            td.TransactionRow.Delay();
        }

        private void ctlPaymentActualGrid_ShowEditChanged(object sender, EventArgs e)
        {
            MainForm.ChangeShowEdit();
        }

        private void ctlPlanningGrid_ShowEditChanged(object sender, EventArgs e)
        {
            MainForm.ChangeShowEdit();
        }

        private void cbxActualOnly_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDateFilter();
        }

        void UpdateAllHistoryCheckbox()
        {
        }

        private void cbxAllHistory_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDateFilter();
        }

        public void UpdateDateFilter()
        {
            // The end date is tomorrow when only payments up to today are shown, and open-ended
            // otherwise. The start is DateTime.MinValue for all history, or the dataset's
            // FirstMonthDate otherwise. The history grid is also told whether the planning date
            // lies after today.
            DateTime Future = DateTime.Today.AddDays(1);
            if (!CurrentDS.TrackingShowTodayOnly)
                Future = DateTime.MaxValue;
            if (CurrentDS.TrackingShowAllHistory)
            {
                ctlpaymentBudgettedGrid.UpdateDateFilter(DateTime.MinValue, Future);
                ctlHistory.UpdateDateFilter(DateTime.MinValue, Future,CurrentDS.PlanningDate > DateTime.Today);
            }
            else
            {
                ctlHistory.UpdateDateFilter(CurrentDS.FirstMonthDate, Future, true, CurrentDS.PlanningDate > DateTime.Today);
                ctlpaymentBudgettedGrid.UpdateDateFilter(CurrentDS.FirstMonthDate, Future);
            }
         }

        DateTime HistoryStartDate()
        {
            // Uses the same start-date rule as UpdateDateFilter.
            if (CurrentDS.TrackingShowAllHistory)
                return DateTime.MinValue;
            else
                return CurrentDS.FirstMonthDate;
        }

        private void FrmTracking_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MainForm.ProvideHelp("Tracking View");
        }
       
        public BudDS.TranDetailRow CurrentDetail
        {
            get
            {
                return ctlHistory.CurrentRow;
            }
        }

        private void ctlHistory_PaymentHelpRequested(object sender, EventArgs e)
        {
            MainForm.ProvideHelp("Payment Details");
        }

        private void ctlPlanningGrid_PaymentHelpRequested(object sender, EventArgs e)
        {
            MainForm.ProvideHelp("Payment Details");
        }

        public void TrackingReport()
        {
            MainForm.PrintTrackingReport(null, null, "All Categories","");
            
        }

        private void ctlCategoryTree_UpdateDisable(object sender, EventArgs e)
        {
            // The tree and the history grid pause and resume this view through these handlers;
            // resuming flushes deferred changes.
            UpdateEnabled = false;
        }

        private void ctlCategoryTree_UpdateEnable(object sender, EventArgs e)
        {
            UpdateEnabled = true;
            // Focus returns to the tree after the view resumes.
            ctlCategoryTree.Focus();
        }

        private void ctlHistory_UpdateDisable(object sender, EventArgs e)
        {
            UpdateEnabled = false;
        }

        private void ctlHistory_UpdateEnable(object sender, EventArgs e)
        {
            UpdateEnabled = true;
        }

        private void btnFloat_Click(object sender, EventArgs e)
        {
            FloatGraph(this, EventArgs.Empty);
        }

        private void FloatGraph(object sender, EventArgs e)
        {
            // Serves the graph's DoubleClick and the Float button. Both reach the same
            // UI.FloatGraph call, whose result updates pnlNextGraph.Floating.
            FloatGraph();
        }

        private void FloatGraph()
        {
            pnlNextGraph.Floating = UI.FloatGraph(this, btnFloat, pnlTopTracking, "Tracking", null, pnlNextGraph);
        }

        private void FrmTracking_Resize(object sender, EventArgs e)
        {
        }

        private void ctlHistory_TranDetailToBeSeparated(object sender, BudDS.TranDetailRow td)
        {
            if (td == null)
                return;
            td.TransactionRow.Separate(td);
        }

        private void ctlHistory_Preview(object sender, EventArgs e)
        {
            PrintHistory(false);
        }

        private void ctlCategoryTree_SpendingReport(object sender, EventArgs e)
        {
            // Reports on the node returned by GetMenuNode. The report is abandoned when
            // CheckHistoryDateRange rejects the range.
            CategorySelectedEventArgs cs = ctlCategoryTree.GetMenuNode();
            DateRange dr = Utils.GetHistoryDateRange(CurrentDS, CurrentDS.ShowSpread == 2);
            if (!Utils.CheckHistoryDateRange(dr, "Spending Report", CurrentDS))
                return;
            MainForm.PrintSpendingReport(cs.CategoryIDList, dr, cs.CategoryTitle, "");
        }

        private void ctlCategoryTree_CashflowReport(object sender, EventArgs e)
        {
            CategorySelectedEventArgs cs = ctlCategoryTree.GetMenuNode();
            DateRange dr = Utils.GetHistoryDateRange(CurrentDS, CurrentDS.ShowSpread == 2);
            if (!Utils.CheckHistoryDateRange(dr, "Cash Flow Report", CurrentDS))
                return;
            // The first GetTitles argument is true when the range starts after today.
            List<string> Titles = CurrentDS.GetTitles((dr.StartDate > DateTime.Today), "Cash Flow", cs.CategoryTitle);
            MainForm.PrintCashFlow(dr, Titles, null, null, false, false, cs.Filter);
        }

        private void ctlCategoryTree_BudgetReport(object sender, EventArgs e)
        {
            CategorySelectedEventArgs cs = ctlCategoryTree.GetMenuNode();
            MainForm.PrintBudgetReport(cs.CategoryIDList, cs.CategoryTitle, null );
        }

        private void ctlCategoryTree_TrackingReport(object sender, EventArgs e)
        {
            CategorySelectedEventArgs cs = ctlCategoryTree.GetMenuNode();
            MainForm.PrintTrackingReport(cs.CategoryIDList, null, cs.CategoryTitle,"");
        }

        private void UpdateAll()
        {
            // Redraws without recalculating: the top graph, the statuses, and only the tab graph
            // that is visible. The dirty flags are not cleared here.
            UpdateTopGraph();
            UpdateStatus();
            UpdateCategoryStatus(true);
            if (tabControl.SelectedTab == tpgPieChart)
                UpdatePieChart();
            if (tabControl.SelectedTab == tpgGraph)
                UpdateSummaryBarGraph();
        }

        private void ctlHistory_CategorySelect(object sender, CategorySelectEventArgs e)
        {
            ctlCategoryTree.SelectNodeWithTag(e.CurrentCategory);
        }

        private void ctlHistory_vsHistory(object sender, CategorySelectEventArgs e)
        {
            // Switches the top graph to index 0 and redraws it, when needed, before the main
            // window shows the category's history comparison.
            if (Properties.Settings.Default.TrackingGraphIndex!=0)
            {
                Properties.Settings.Default.TrackingGraphIndex=0;
                UpdateTopGraph();
            }
            MainForm.ShowvsHistory(e.CurrentCategory,true);
        }

        private void ctlHistory_ShowMenuDatesChanged(object sender, EventArgs e)
        {
            UpdateDateFilter();
        }

        private void showCategoryOutlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void cmnuCopyGrid_Click(object sender, EventArgs e)
        {
            MainForm.CopyCurrentTab();
        }

        private void cmnyuPreviewGrid_Click(object sender, EventArgs e)
        {
            MainForm.PrintCurrentTab(false);
        }

        private void ctlHistory_ByPeriodCHanged(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        private void btnAppearance_Click(object sender, EventArgs e)
        {
            // One settings dialog is kept and reused. A new one, with its help routed to the main
            // window, is made only when none exists or the last was disposed, so the help handler
            // is attached once per dialog. SetData runs before every showing.
            if (FrmBudgetSetting == null || FrmBudgetSetting.IsDisposed)
            {
                FrmBudgetSetting = new FrmBudgetSetting();
                FrmBudgetSetting.HelpRequested += MainForm.OnHelpRequested;
            }
            FrmBudgetSetting.SetData(CurrentDS, this, pnlTopTracking, btnFloat);
            FrmBudgetSetting.ShowDialog(this);
        }

        private void pnlNextGraph_Next(object sender, EventArgs e)
        {
            // Cycles the saved graph index 0, 1, 2 and back to 0. Amounts are recomputed only for
            // the two bar graph modes, and lblPct is cleared for mode 2.
            Properties.Settings.Default.TrackingGraphIndex = (Properties.Settings.Default.TrackingGraphIndex + 1) % 3;
            if (Properties.Settings.Default.TrackingGraphIndex == 2)
                lblPct.Text = "";
            UpdateTopGraph();
            if (Properties.Settings.Default.TrackingGraphIndex < 2)
                UpdateCategoryStatus(true);
        }

        private void pnlNextGraph_Minimise(object sender, EventArgs e)
        {
            // When the graph sits in a window named frmGraph, FloatGraph is called first. The
            // graph is then hidden and the ShowTrackingGraph setting is turned off, so a later
            // UpdateEnabled keeps it hidden.
            if ((sender as UNextGraph).ParentForm.Name == "frmGraph")
                FloatGraph();
            Properties.Settings.Default.ShowTrackingGraph = false;
            pnlTopTracking.Visible = false;
        }

        private void pnlNextGraph_FloatGraph(object sender, EventArgs e)
        {
            FloatGraph();
        }

        private void pnlNextGraph_RescaleNow(object sender, EventArgs e)
        {
            UpdateTopGraph();
        }

        private void FrmTracking_Shown(object sender, EventArgs e)
        {
            ctlHistory.Focus();
        }

        private void ctlCategoryTree_EditBudget(object sender, EventArgs e)
        {
            // Opens the budget editor for the history grid's current category. The dialog's pause
            // and resume events are wired to this view only while the dialog is shown, and removed
            // before it is disposed. Regeneration runs only when the dialog closed with OK and its
            // regenerate box was ticked.
            try
            {
                FrmCategoryBudget frm = new FrmCategoryBudget(CurrentDS, null, MainForm);
                List<BudDS.CategoryRow> cate = new List<BudDS.CategoryRow>();
                cate.Add(CurrentCategory());
                frm.SetData(cate, MainForm, false, CurrentCategory().Category, null);
                frm.UpdateDisable += OnDisable;
                frm.UpdateEnable += OnEnable;
                DialogResult dr = frm.ShowDialog();
                bool IsRegenerate = dr == System.Windows.Forms.DialogResult.OK && frm.cbxRegenerate.Checked;
                frm.UpdateDisable -= OnDisable;
                frm.UpdateEnable -= OnEnable;
                frm.Dispose();
                frm = null;
                if (IsRegenerate)
                {
                    UI.Regenerate(CurrentDS, CurrentCategory(), DateTime.MinValue, false);
                }
            }
            catch { }
            // Runs after the try block, so forecasting happens even when the block throws.
            CurrentDS.ForecastTransactions();
        }

        private void OnEnable(object sender, EventArgs e)
        {
            UpdateEnabled = true;
        }

        private void OnDisable(object sender, EventArgs e)
        {
            UpdateEnabled = false;
        }

        private void FrmTracking_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the dataset subscriptions made in the constructor.
            ConnectData(false);
        }

        protected override void Dispose(bool disposing)
        {
            // Clears the main window's reference to this view and its tracking status before the
            // components are released.
            if (MainForm != null)
            {
                MainForm.TrackingForm = null;
                MainForm.ClearStatus(EView.Tracking);
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void FrmTracking_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ViewClosing runs here, before FormClosed removes the dataset handlers.
            ViewClosing();
        }

        /// <summary>
        /// Builds the layout: pnlHide fills the form and holds the top graph panel, a splitter, the
        /// category tree panel and the tab panel. It also wires the child controls' events and
        /// creates the empty BudDS that the main constructor replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTracking));
            this.pnlTopTracking = new System.Windows.Forms.Panel();
            this.pnlGraphTrack = new System.Windows.Forms.Panel();
            this.lblCarry = new System.Windows.Forms.Label();
            this.lblPct = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnFloat = new System.Windows.Forms.Button();
            this.pnlNextGraph = new UNextGraph();
            this.btnEditAccounts = new System.Windows.Forms.Button();
            this.splTopBottom = new System.Windows.Forms.Splitter();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.ctlCategoryTree = new CategoryTreeControl();
            this.lblCategory = new System.Windows.Forms.Label();
            this.pnlLeftBarGraph = new System.Windows.Forms.Panel();
            this.panelBottomRight = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpgHistory = new System.Windows.Forms.TabPage();
            this.ctlHistory = new PaymentActualGrid();
            this.tpgBudgetted = new System.Windows.Forms.TabPage();
            this.ctlpaymentBudgettedGrid = new PaymentBudgettedGrid();
            this.tpgGraph = new System.Windows.Forms.TabPage();
            this.spcbarChart = new System.Windows.Forms.SplitContainer();
            this.tpgPieChart = new System.Windows.Forms.TabPage();
            this.spcPiechart = new System.Windows.Forms.SplitContainer();
            this.pnlAboveTab = new System.Windows.Forms.Panel();
            this.btnAppearance = new System.Windows.Forms.Button();
            this.lblView = new System.Windows.Forms.Label();
            this.picBudget = new System.Windows.Forms.PictureBox();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.ttp = new System.Windows.Forms.ToolTip(this.components);
            this.bscSettings = new System.Windows.Forms.BindingSource(this.components);
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlHide = new System.Windows.Forms.Panel();
            this.pnlTopTracking.SuspendLayout();
            this.pnlGraphTrack.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panelBottomRight.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpgHistory.SuspendLayout();
            this.tpgBudgetted.SuspendLayout();
            this.tpgGraph.SuspendLayout();
            this.spcbarChart.SuspendLayout();
            this.tpgPieChart.SuspendLayout();
            this.spcPiechart.SuspendLayout();
            this.pnlAboveTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBudget)).BeginInit();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bscSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.pnlHide.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTopTracking
            // 
            this.pnlTopTracking.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTopTracking.Controls.Add(this.pnlGraphTrack);
            this.pnlTopTracking.Controls.Add(this.panel1);
            this.pnlTopTracking.Controls.Add(this.pnlNextGraph);
            this.pnlTopTracking.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopTracking.Location = new System.Drawing.Point(0, 0);
            this.pnlTopTracking.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTopTracking.Name = "pnlTopTracking";
            this.pnlTopTracking.Size = new System.Drawing.Size(847, 170);
            this.pnlTopTracking.TabIndex = 4;
            // 
            // pnlGraphTrack
            // 
            this.pnlGraphTrack.AutoScroll = true;
            this.pnlGraphTrack.BackColor = System.Drawing.SystemColors.Window;
            this.pnlGraphTrack.Controls.Add(this.lblCarry);
            this.pnlGraphTrack.Controls.Add(this.lblPct);
            this.pnlGraphTrack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGraphTrack.Location = new System.Drawing.Point(0, 0);
            this.pnlGraphTrack.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pnlGraphTrack.Name = "pnlGraphTrack";
            this.pnlGraphTrack.Size = new System.Drawing.Size(821, 146);
            this.pnlGraphTrack.TabIndex = 7;
            // 
            // lblCarry
            // 
            this.lblCarry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCarry.AutoSize = true;
            this.lblCarry.BackColor = System.Drawing.Color.White;
            this.lblCarry.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarry.Location = new System.Drawing.Point(610, 0);
            this.lblCarry.Name = "lblCarry";
            this.lblCarry.Size = new System.Drawing.Size(0, 20);
            this.lblCarry.TabIndex = 24;
            this.lblCarry.Tag = "label1";
            // 
            // lblPct
            // 
            this.lblPct.AutoSize = true;
            this.lblPct.BackColor = System.Drawing.Color.White;
            this.lblPct.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPct.Location = new System.Drawing.Point(130, 0);
            this.lblPct.Name = "lblPct";
            this.lblPct.Size = new System.Drawing.Size(0, 20);
            this.lblPct.TabIndex = 23;
            this.lblPct.Tag = "label1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.btnFloat);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 146);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(821, 22);
            this.panel1.TabIndex = 8;
            this.panel1.Visible = false;
            // 
            // btnFloat
            // 
            this.btnFloat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFloat.Location = new System.Drawing.Point(751, 1);
            this.btnFloat.Name = "btnFloat";
            this.btnFloat.Size = new System.Drawing.Size(69, 20);
            this.btnFloat.TabIndex = 25;
            this.btnFloat.Text = "&Float";
            this.ttp.SetToolTip(this.btnFloat, "Make the graph float in a separate window");
            this.btnFloat.UseVisualStyleBackColor = true;
            this.btnFloat.Click += new System.EventHandler(this.btnFloat_Click);
            // 
            // pnlNextGraph
            // 
            this.pnlNextGraph.BackColor = System.Drawing.SystemColors.Window;
            this.pnlNextGraph.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlNextGraph.Floating = false;
            this.pnlNextGraph.Location = new System.Drawing.Point(821, 0);
            this.pnlNextGraph.Name = "pnlNextGraph";
            this.pnlNextGraph.ShowNext = true;
            this.pnlNextGraph.Size = new System.Drawing.Size(24, 168);
            this.pnlNextGraph.TabIndex = 24;
            this.pnlNextGraph.Next += new System.EventHandler(this.pnlNextGraph_Next);
            this.pnlNextGraph.Minimise += new System.EventHandler(this.pnlNextGraph_Minimise);
            this.pnlNextGraph.FloatGraph += new System.EventHandler(this.pnlNextGraph_FloatGraph);
            this.pnlNextGraph.RescaleNow += new System.EventHandler(this.pnlNextGraph_RescaleNow);
            // 
            // btnEditAccounts
            // 
            this.btnEditAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEditAccounts.Location = new System.Drawing.Point(0, 101);
            this.btnEditAccounts.Name = "btnEditAccounts";
            this.btnEditAccounts.Size = new System.Drawing.Size(34, 23);
            this.btnEditAccounts.TabIndex = 8;
            this.btnEditAccounts.Text = "Edit";
            this.btnEditAccounts.UseVisualStyleBackColor = true;
            // 
            // splTopBottom
            // 
            this.splTopBottom.BackColor = System.Drawing.SystemColors.Control;
            this.splTopBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.splTopBottom.Location = new System.Drawing.Point(0, 170);
            this.splTopBottom.Name = "splTopBottom";
            this.splTopBottom.Size = new System.Drawing.Size(847, 3);
            this.splTopBottom.TabIndex = 5;
            this.splTopBottom.TabStop = false;
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.ctlCategoryTree);
            this.panelLeft.Controls.Add(this.lblCategory);
            this.panelLeft.Controls.Add(this.pnlLeftBarGraph);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 173);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(213, 297);
            this.panelLeft.TabIndex = 6;
            // 
            // ctlCategoryTree
            // 
            this.ctlCategoryTree.AllowEdit = true;
            this.ctlCategoryTree.AllowSelect = false;
            this.ctlCategoryTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlCategoryTree.Location = new System.Drawing.Point(0, 26);
            this.ctlCategoryTree.Name = "ctlCategoryTree";
            this.ctlCategoryTree.ShowGotoMenu = true;
            this.ctlCategoryTree.Size = new System.Drawing.Size(213, 271);
            this.ctlCategoryTree.TabIndex = 4;
            this.ctlCategoryTree.CategorySelected += new CategorySelectedEventHandler(this.ctlCategoryTree_CategorySelected);
            this.ctlCategoryTree.UpdateEnable += new System.EventHandler(this.ctlCategoryTree_UpdateEnable);
            this.ctlCategoryTree.UpdateDisable += new System.EventHandler(this.ctlCategoryTree_UpdateDisable);
            this.ctlCategoryTree.BudgetReport += new System.EventHandler(this.ctlCategoryTree_BudgetReport);
            this.ctlCategoryTree.SpendingReport += new System.EventHandler(this.ctlCategoryTree_SpendingReport);
            this.ctlCategoryTree.TrackingReport += new System.EventHandler(this.ctlCategoryTree_TrackingReport);
            this.ctlCategoryTree.CashflowReport += new System.EventHandler(this.ctlCategoryTree_CashflowReport);
            this.ctlCategoryTree.EditBudget += new System.EventHandler(this.ctlCategoryTree_EditBudget);
            // 
            // lblCategory
            // 
            this.lblCategory.BackColor = System.Drawing.Color.White;
            this.lblCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.ForeColor = System.Drawing.Color.Maroon;
            this.lblCategory.Location = new System.Drawing.Point(0, 0);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(213, 26);
            this.lblCategory.TabIndex = 6;
            this.lblCategory.Text = "All Categories";
            // 
            // pnlLeftBarGraph
            // 
            this.pnlLeftBarGraph.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLeftBarGraph.Location = new System.Drawing.Point(0, 297);
            this.pnlLeftBarGraph.Name = "pnlLeftBarGraph";
            this.pnlLeftBarGraph.Size = new System.Drawing.Size(213, 0);
            this.pnlLeftBarGraph.TabIndex = 2;
            this.pnlLeftBarGraph.Visible = false;
            // 
            // panelBottomRight
            // 
            this.panelBottomRight.Controls.Add(this.tabControl);
            this.panelBottomRight.Controls.Add(this.pnlAboveTab);
            this.panelBottomRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottomRight.Location = new System.Drawing.Point(213, 173);
            this.panelBottomRight.Name = "panelBottomRight";
            this.panelBottomRight.Size = new System.Drawing.Size(634, 297);
            this.panelBottomRight.TabIndex = 8;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpgHistory);
            this.tabControl.Controls.Add(this.tpgBudgetted);
            this.tabControl.Controls.Add(this.tpgGraph);
            this.tabControl.Controls.Add(this.tpgPieChart);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 43);
            this.tabControl.Name = "tabControl";
            this.tabControl.Padding = new System.Drawing.Point(15, 3);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.ShowToolTips = true;
            this.tabControl.Size = new System.Drawing.Size(634, 254);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tpgHistory
            // 
            this.tpgHistory.Controls.Add(this.ctlHistory);
            this.tpgHistory.Location = new System.Drawing.Point(4, 22);
            this.tpgHistory.Name = "tpgHistory";
            this.tpgHistory.Size = new System.Drawing.Size(626, 228);
            this.tpgHistory.TabIndex = 0;
            this.tpgHistory.Text = "History";
            this.tpgHistory.ToolTipText = "The Recorded Payments tab shows payments for the selected categories";
            this.tpgHistory.UseVisualStyleBackColor = true;
            // 
            // ctlHistory
            // 
            this.ctlHistory.AllowEdits = true;
            this.ctlHistory.CategorySort = false;
            this.ctlHistory.CurrentCategory = null;
            this.ctlHistory.DefaultFromCategory = true;
            this.ctlHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlHistory.Location = new System.Drawing.Point(0, 0);
            this.ctlHistory.Name = "ctlHistory";
            this.ctlHistory.ReverseSort = true;
            this.ctlHistory.SaveColumnSettings = true;
            this.ctlHistory.ShowBorder = false;
            this.ctlHistory.ShowBudget = true;
            this.ctlHistory.ShowDelayAll = false;
            this.ctlHistory.ShowHelp = true;
            this.ctlHistory.ShowMenuDates = true;
            this.ctlHistory.Size = new System.Drawing.Size(626, 228);
            this.ctlHistory.TabIndex = 7;
            this.ctlHistory.UpdateEnabled = false;
            this.ctlHistory.TranDetailToBeDelayed += new TranDetailAddedEventHandler(this.ctlPaymentActualGrid_TranDetailToBeDelayed);
            this.ctlHistory.TranDetailToBeSeparated += new TranDetailAddedEventHandler(this.ctlHistory_TranDetailToBeSeparated);
            this.ctlHistory.ViewBudget += new TranDetailAddedEventHandler(this.ctlPaymentActualGrid_ViewBudget);
            this.ctlHistory.PaymentHelpRequested += new System.EventHandler(this.ctlHistory_PaymentHelpRequested);
            this.ctlHistory.ShowMenuDatesChanged += new System.EventHandler(this.ctlHistory_ShowMenuDatesChanged);
            this.ctlHistory.UpdateEnable += new System.EventHandler(this.ctlHistory_UpdateEnable);
            this.ctlHistory.UpdateDisable += new System.EventHandler(this.ctlHistory_UpdateDisable);
            this.ctlHistory.Preview += new System.EventHandler(this.ctlHistory_Preview);
            this.ctlHistory.ByPeriodCHanged += new System.EventHandler(this.ctlHistory_ByPeriodCHanged);
            this.ctlHistory.CategorySelect += new CategorySelectEventHandler(this.ctlHistory_CategorySelect);
            this.ctlHistory.vsHistory += new CategorySelectEventHandler(this.ctlHistory_vsHistory);
            // 
            // tpgBudgetted
            // 
            this.tpgBudgetted.Controls.Add(this.ctlpaymentBudgettedGrid);
            this.tpgBudgetted.Location = new System.Drawing.Point(4, 22);
            this.tpgBudgetted.Name = "tpgBudgetted";
            this.tpgBudgetted.Size = new System.Drawing.Size(626, 228);
            this.tpgBudgetted.TabIndex = 1;
            this.tpgBudgetted.Text = "Budgetted";
            this.tpgBudgetted.ToolTipText = "The Scheduled tab shows scheduled payments for comparison with recorded payments, for the selected categories";
            this.tpgBudgetted.UseVisualStyleBackColor = true;
            // 
            // ctlpaymentBudgettedGrid
            // 
            this.ctlpaymentBudgettedGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlpaymentBudgettedGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlpaymentBudgettedGrid.Location = new System.Drawing.Point(0, 0);
            this.ctlpaymentBudgettedGrid.Name = "ctlpaymentBudgettedGrid";
            this.ctlpaymentBudgettedGrid.Size = new System.Drawing.Size(626, 228);
            this.ctlpaymentBudgettedGrid.TabIndex = 0;
            // 
            // tpgGraph
            // 
            this.tpgGraph.Controls.Add(this.spcbarChart);
            this.tpgGraph.Location = new System.Drawing.Point(4, 22);
            this.tpgGraph.Name = "tpgGraph";
            this.tpgGraph.Size = new System.Drawing.Size(626, 228);
            this.tpgGraph.TabIndex = 3;
            this.tpgGraph.Text = "Tracking - All Categories";
            this.tpgGraph.ToolTipText = "The Tracking bar graph shows actual vs scheduled totals for each category group";
            this.tpgGraph.UseVisualStyleBackColor = true;
            // 
            // spcbarChart
            // 
            this.spcbarChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcbarChart.Location = new System.Drawing.Point(0, 0);
            this.spcbarChart.Name = "spcbarChart";
            this.spcbarChart.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spcbarChart.Size = new System.Drawing.Size(626, 228);
            this.spcbarChart.SplitterDistance = 308;
            this.spcbarChart.TabIndex = 7;
            // 
            // tpgPieChart
            // 
            this.tpgPieChart.Controls.Add(this.spcPiechart);
            this.tpgPieChart.Location = new System.Drawing.Point(4, 22);
            this.tpgPieChart.Name = "tpgPieChart";
            this.tpgPieChart.Size = new System.Drawing.Size(626, 228);
            this.tpgPieChart.TabIndex = 4;
            this.tpgPieChart.Text = "History - All Categories";
            this.tpgPieChart.ToolTipText = "The History pie chart shows total payments for each category group";
            this.tpgPieChart.UseVisualStyleBackColor = true;
            // 
            // spcPiechart
            // 
            this.spcPiechart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcPiechart.Location = new System.Drawing.Point(0, 0);
            this.spcPiechart.Name = "spcPiechart";
            this.spcPiechart.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spcPiechart.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spcPiechart.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spcPiechart.Size = new System.Drawing.Size(626, 228);
            this.spcPiechart.SplitterDistance = 311;
            this.spcPiechart.TabIndex = 17;
            // 
            // pnlAboveTab
            // 
            this.pnlAboveTab.BackColor = System.Drawing.Color.Maroon;
            this.pnlAboveTab.Controls.Add(this.btnAppearance);
            this.pnlAboveTab.Controls.Add(this.lblView);
            this.pnlAboveTab.Controls.Add(this.picBudget);
            this.pnlAboveTab.Controls.Add(this.lblFormTitle);
            this.pnlAboveTab.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAboveTab.Location = new System.Drawing.Point(0, 0);
            this.pnlAboveTab.Name = "pnlAboveTab";
            this.pnlAboveTab.Size = new System.Drawing.Size(634, 43);
            this.pnlAboveTab.TabIndex = 2;
            // 
            // btnAppearance
            // 
            this.btnAppearance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAppearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAppearance.ForeColor = System.Drawing.Color.Maroon;
            // Mono paints a button in the colour of its panel; the button's own colour keeps the maroon text readable.
            this.btnAppearance.BackColor = System.Drawing.SystemColors.Control;
            this.btnAppearance.Location = new System.Drawing.Point(546, 6);
            this.btnAppearance.Name = "btnAppearance";
            this.btnAppearance.Size = new System.Drawing.Size(84, 33);
            this.btnAppearance.TabIndex = 33;
            this.btnAppearance.Text = "Customise";
            this.btnAppearance.UseVisualStyleBackColor = true;
            this.btnAppearance.Click += new System.EventHandler(this.btnAppearance_Click);
            // 
            // lblView
            // 
            this.lblView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblView.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblView.ForeColor = System.Drawing.Color.White;
            this.lblView.Location = new System.Drawing.Point(183, 2);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(357, 38);
            this.lblView.TabIndex = 11;
            this.lblView.Text = "What I spent and whether I followed the budget\r\nView and edit payments by category\r\n";
            this.lblView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picBudget
            // 
            this.picBudget.Image = ((System.Drawing.Image)(resources.GetObject("picBudget.Image")));
            this.picBudget.Location = new System.Drawing.Point(4, 2);
            this.picBudget.Name = "picBudget";
            this.picBudget.Size = new System.Drawing.Size(38, 28);
            this.picBudget.TabIndex = 6;
            this.picBudget.TabStop = false;
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.AutoSize = true;
            this.lblFormTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormTitle.ForeColor = System.Drawing.Color.White;
            this.lblFormTitle.Location = new System.Drawing.Point(39, 5);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(143, 24);
            this.lblFormTitle.TabIndex = 5;
            this.lblFormTitle.Text = "Tracking View";
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReports});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(847, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            this.menuStrip.Visible = false;
            // 
            // mnuReports
            // 
            this.mnuReports.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.mnuReports.Name = "mnuReports";
            this.mnuReports.Size = new System.Drawing.Size(59, 20);
            this.mnuReports.Text = "&Reports";
            // 
            // ttp
            // 
            this.ttp.AutoPopDelay = 10000;
            this.ttp.InitialDelay = 500;
            this.ttp.ReshowDelay = 100;
            // 
            // bscSettings
            // 
            this.bscSettings.DataMember = "Settings";
            this.bscSettings.DataSource = this.CurrentDS;
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // err
            // 
            this.err.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.err.ContainerControl = this;
            // 
            // pnlHide
            // 
            this.pnlHide.Controls.Add(this.panelBottomRight);
            this.pnlHide.Controls.Add(this.panelLeft);
            this.pnlHide.Controls.Add(this.splTopBottom);
            this.pnlHide.Controls.Add(this.pnlTopTracking);
            this.pnlHide.Controls.Add(this.menuStrip);
            this.pnlHide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHide.Location = new System.Drawing.Point(0, 0);
            this.pnlHide.Name = "pnlHide";
            this.pnlHide.Size = new System.Drawing.Size(847, 470);
            this.pnlHide.TabIndex = 24;
            // 
            // FrmTracking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 470);
            this.ControlBox = false;
            this.Controls.Add(this.pnlHide);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FrmTracking";
            this.ShowIcon = false;
            this.Text = "Tracking View";
            this.Activated += new System.EventHandler(this.FrmTracking_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTracking_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmTracking_FormClosed);
            this.Shown += new System.EventHandler(this.FrmTracking_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmTracking_HelpRequested);
            this.Resize += new System.EventHandler(this.FrmTracking_Resize);
            this.pnlTopTracking.ResumeLayout(false);
            this.pnlGraphTrack.ResumeLayout(false);
            this.pnlGraphTrack.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.panelBottomRight.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tpgHistory.ResumeLayout(false);
            this.tpgBudgetted.ResumeLayout(false);
            this.tpgGraph.ResumeLayout(false);
            this.spcbarChart.ResumeLayout(false);
            this.tpgPieChart.ResumeLayout(false);
            this.spcPiechart.ResumeLayout(false);
            this.pnlAboveTab.ResumeLayout(false);
            this.pnlAboveTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBudget)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bscSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.pnlHide.ResumeLayout(false);
            this.pnlHide.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
