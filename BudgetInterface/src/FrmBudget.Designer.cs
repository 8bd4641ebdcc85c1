namespace BudgetInterface
{
   partial class FrmBudget
   {
      private System.ComponentModel.IContainer components;

      #region Windows Form Designer generated code
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.Windows.Forms.Label budgetFreqIDLabel;
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBudget));
         this.pnlBudgetTop = new System.Windows.Forms.Panel();
         this.splLeftRightTop = new System.Windows.Forms.Splitter();
         this.pnlBorder = new System.Windows.Forms.Panel();
         this.pnlGraphBudget = new System.Windows.Forms.Panel();
         this.pnlGraphOption = new System.Windows.Forms.Panel();
         this.btnFloat = new System.Windows.Forms.Button();
         this.ctlAccountTree = new BudgetInterface.AccountTreeControl();
         this.pnlNextGraph = new BudgetInterface.UNextGraph();
         this.splTopBottom = new System.Windows.Forms.Splitter();
         this.panelLeft = new System.Windows.Forms.Panel();
         this.ctlCategoryTree = new BudgetInterface.CategoryTreeControl();
         this.lblCategory = new System.Windows.Forms.Label();
         this.pnlLeftBudgetTotal = new System.Windows.Forms.Panel();
         this.pnlLeftBarGraph = new System.Windows.Forms.Panel();
         this.panelBottomRight = new System.Windows.Forms.Panel();
         this.tabControl = new System.Windows.Forms.TabControl();
         this.tpgSchedule = new System.Windows.Forms.TabPage();
         this.ctlpaymentScheduleGrid = new BudgetInterface.PaymentScheduleGrid();
         this.tpgForecast = new System.Windows.Forms.TabPage();
         this.pnlForecast = new System.Windows.Forms.Panel();
         this.spl = new System.Windows.Forms.SplitContainer();
         this.ctlHistory = new BudgetInterface.PaymentActualGrid();
         this.ctlForecastGrid = new BudgetInterface.PaymentForecastGrid();
         this.tpgPieChart = new System.Windows.Forms.TabPage();
         this.spcSummaryChart = new System.Windows.Forms.SplitContainer();
         this.pnlAboveTab = new System.Windows.Forms.Panel();
         this.btnAppearance = new System.Windows.Forms.Button();
         this.lblView = new System.Windows.Forms.Label();
         this.picBudget = new System.Windows.Forms.PictureBox();
         this.lblFormTitle = new System.Windows.Forms.Label();
         this.menuStrip = new System.Windows.Forms.MenuStrip();
         this.mnuReports = new System.Windows.Forms.ToolStripMenuItem();
         this.budgetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuBudgetReport = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuDraftBudget = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuBackdate = new System.Windows.Forms.ToolStripMenuItem();
         this.upcomingRegularExpensesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuBudgetList = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuForecastList = new System.Windows.Forms.ToolStripMenuItem();
         this.ttp = new System.Windows.Forms.ToolTip(this.components);
         this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.cmnuCopyGrid = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnyuPreviewGrid = new System.Windows.Forms.ToolStripMenuItem();
         this.showObsoleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.showCategoryOutlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.bscSettings = new System.Windows.Forms.BindingSource(this.components);
         this.CurrentDS = new BudgetBusiness.BudDS();
         this.bscSettingPeriodicities = new System.Windows.Forms.BindingSource(this.components);
         this.pnlHide = new System.Windows.Forms.Panel();
         budgetFreqIDLabel = new System.Windows.Forms.Label();
         this.pnlBudgetTop.SuspendLayout();
         this.pnlBorder.SuspendLayout();
         this.pnlGraphOption.SuspendLayout();
         this.panelLeft.SuspendLayout();
         this.pnlLeftBudgetTotal.SuspendLayout();
         this.panelBottomRight.SuspendLayout();
         this.tabControl.SuspendLayout();
         this.tpgSchedule.SuspendLayout();
         this.tpgForecast.SuspendLayout();
         this.pnlForecast.SuspendLayout();
         this.spl.Panel1.SuspendLayout();
         this.spl.Panel2.SuspendLayout();
         this.spl.SuspendLayout();
         this.tpgPieChart.SuspendLayout();
         this.spcSummaryChart.SuspendLayout();
         this.pnlAboveTab.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.picBudget)).BeginInit();
         this.menuStrip.SuspendLayout();
         this.contextMenuStrip1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.bscSettings)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscSettingPeriodicities)).BeginInit();
         this.pnlHide.SuspendLayout();
         this.SuspendLayout();
         // 
         // budgetFreqIDLabel
         // 
         budgetFreqIDLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         budgetFreqIDLabel.AutoSize = true;
         budgetFreqIDLabel.Location = new System.Drawing.Point(-196, 6);
         budgetFreqIDLabel.Name = "budgetFreqIDLabel";
         budgetFreqIDLabel.Size = new System.Drawing.Size(40, 13);
         budgetFreqIDLabel.TabIndex = 6;
         budgetFreqIDLabel.Text = "Period:";
         this.ttp.SetToolTip(budgetFreqIDLabel, "The period to use for status and report amounts ");
         // 
         // pnlBudgetTop
         // 
         this.pnlBudgetTop.Controls.Add(this.splLeftRightTop);
         this.pnlBudgetTop.Controls.Add(this.pnlBorder);
         this.pnlBudgetTop.Controls.Add(this.ctlAccountTree);
         this.pnlBudgetTop.Controls.Add(this.pnlNextGraph);
         this.pnlBudgetTop.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlBudgetTop.Location = new System.Drawing.Point(0, 0);
         this.pnlBudgetTop.Name = "pnlBudgetTop";
         this.pnlBudgetTop.Size = new System.Drawing.Size(1020, 150);
         this.pnlBudgetTop.TabIndex = 4;
         // 
         // splLeftRightTop
         // 
         this.splLeftRightTop.BackColor = System.Drawing.SystemColors.Window;
         this.splLeftRightTop.Location = new System.Drawing.Point(210, 0);
         this.splLeftRightTop.Name = "splLeftRightTop";
         this.splLeftRightTop.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
         this.splLeftRightTop.Size = new System.Drawing.Size(3, 150);
         this.splLeftRightTop.TabIndex = 1;
         this.splLeftRightTop.TabStop = false;
         this.splLeftRightTop.Visible = false;
         // 
         // pnlBorder
         // 
         this.pnlBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.pnlBorder.Controls.Add(this.pnlGraphBudget);
         this.pnlBorder.Controls.Add(this.pnlGraphOption);
         this.pnlBorder.Dock = System.Windows.Forms.DockStyle.Fill;
         this.pnlBorder.Location = new System.Drawing.Point(210, 0);
         this.pnlBorder.Name = "pnlBorder";
         this.pnlBorder.Size = new System.Drawing.Size(786, 150);
         this.pnlBorder.TabIndex = 0;
         // 
         // pnlGraphBudget
         // 
         this.pnlGraphBudget.AutoScroll = true;
         this.pnlGraphBudget.BackColor = System.Drawing.SystemColors.Window;
         this.pnlGraphBudget.Dock = System.Windows.Forms.DockStyle.Fill;
         this.pnlGraphBudget.Location = new System.Drawing.Point(0, 0);
         this.pnlGraphBudget.Name = "pnlGraphBudget";
         this.pnlGraphBudget.Size = new System.Drawing.Size(784, 120);
         this.pnlGraphBudget.TabIndex = 7;
         // 
         // pnlGraphOption
         // 
         this.pnlGraphOption.BackColor = System.Drawing.SystemColors.Window;
         this.pnlGraphOption.Controls.Add(this.btnFloat);
         this.pnlGraphOption.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.pnlGraphOption.Location = new System.Drawing.Point(0, 120);
         this.pnlGraphOption.Name = "pnlGraphOption";
         this.pnlGraphOption.Size = new System.Drawing.Size(784, 28);
         this.pnlGraphOption.TabIndex = 22;
         this.pnlGraphOption.Visible = false;
         // 
         // btnFloat
         // 
         this.btnFloat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnFloat.Location = new System.Drawing.Point(693, 6);
         this.btnFloat.Name = "btnFloat";
         this.btnFloat.Size = new System.Drawing.Size(69, 20);
         this.btnFloat.TabIndex = 26;
         this.btnFloat.Text = "&Float";
         this.ttp.SetToolTip(this.btnFloat, "Make the graph float in a separate window");
         this.btnFloat.UseVisualStyleBackColor = true;
         this.btnFloat.Click += new System.EventHandler(this.FloatGraph);
         // 
         // ctlAccountTree
         // 
         this.ctlAccountTree.AllAccountsOpen = false;
         this.ctlAccountTree.AllowEdit = true;
         this.ctlAccountTree.AllowSelect = false;
         this.ctlAccountTree.AllowView = true;
         this.ctlAccountTree.BackColor = System.Drawing.SystemColors.Window;
         this.ctlAccountTree.Dock = System.Windows.Forms.DockStyle.Left;
         this.ctlAccountTree.IncludeDebt = true;
         this.ctlAccountTree.Location = new System.Drawing.Point(0, 0);
         this.ctlAccountTree.Name = "ctlAccountTree";
         this.ctlAccountTree.SelectedIsAsset = false;
         this.ctlAccountTree.SelectedIsDebt = false;
         this.ctlAccountTree.SingleGroupOpen = false;
         this.ctlAccountTree.Size = new System.Drawing.Size(210, 150);
         this.ctlAccountTree.TabIndex = 0;
         this.ctlAccountTree.AccountSelected += new System.EventHandler(this.ctlAccountTree_AccountSelected);
         this.ctlAccountTree.BudgetReport += new System.EventHandler(this.ctlAccountTree_BudgetReport);
         this.ctlAccountTree.BalanceSheet += new System.EventHandler(this.ctlAccountTree_BalanceSheet);
         this.ctlAccountTree.CalculationReport += new System.EventHandler(this.ctlAccountTree_CalculationReport);
         this.ctlAccountTree.DebtReport += new System.EventHandler(this.ctlAccountTree_DebtReport);
         this.ctlAccountTree.AccountToView += new System.EventHandler(this.ctlAccountTree_AccountToView);
         this.ctlAccountTree.EditBudget += new System.EventHandler(this.ctlAccountTree_EditBudget);
         this.ctlAccountTree.EditAccount += new System.EventHandler(this.ctlAccountTree_EditAccount);
         this.ctlAccountTree.UpdateEnable += new System.EventHandler(this.ctlAccountTree_UpdateEnable);
         this.ctlAccountTree.UpdateDisable += new System.EventHandler(this.ctlAccountTree_UpdateDisable);
         // 
         // pnlNextGraph
         // 
         this.pnlNextGraph.BackColor = System.Drawing.SystemColors.Window;
         this.pnlNextGraph.Dock = System.Windows.Forms.DockStyle.Right;
         this.pnlNextGraph.Floating = false;
         this.pnlNextGraph.Location = new System.Drawing.Point(996, 0);
         this.pnlNextGraph.Name = "pnlNextGraph";
         this.pnlNextGraph.ShowNext = true;
         this.pnlNextGraph.Size = new System.Drawing.Size(24, 150);
         this.pnlNextGraph.TabIndex = 25;
         this.pnlNextGraph.Next += new System.EventHandler(this.pnlNextGraph_Next);
         this.pnlNextGraph.Minimise += new System.EventHandler(this.pnlNextGraph_Minimise);
         this.pnlNextGraph.FloatGraph += new System.EventHandler(this.pnlNextGraph_FloatGraph);
         this.pnlNextGraph.RescaleNow += new System.EventHandler(this.pnlNextGraph_RescaleNow);
         // 
         // splTopBottom
         // 
         this.splTopBottom.Dock = System.Windows.Forms.DockStyle.Top;
         this.splTopBottom.Location = new System.Drawing.Point(0, 150);
         this.splTopBottom.Name = "splTopBottom";
         this.splTopBottom.Size = new System.Drawing.Size(1020, 3);
         this.splTopBottom.TabIndex = 5;
         this.splTopBottom.TabStop = false;
         // 
         // panelLeft
         // 
         this.panelLeft.Controls.Add(this.ctlCategoryTree);
         this.panelLeft.Controls.Add(this.lblCategory);
         this.panelLeft.Controls.Add(this.pnlLeftBudgetTotal);
         this.panelLeft.Controls.Add(this.pnlLeftBarGraph);
         this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
         this.panelLeft.Location = new System.Drawing.Point(0, 153);
         this.panelLeft.Name = "panelLeft";
         this.panelLeft.Size = new System.Drawing.Size(210, 335);
         this.panelLeft.TabIndex = 6;
         // 
         // ctlCategoryTree
         // 
         this.ctlCategoryTree.AllowEdit = true;
         this.ctlCategoryTree.AllowSelect = false;
         this.ctlCategoryTree.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ctlCategoryTree.Location = new System.Drawing.Point(0, 23);
         this.ctlCategoryTree.Name = "ctlCategoryTree";
         this.ctlCategoryTree.ShowGotoMenu = false;
         this.ctlCategoryTree.Size = new System.Drawing.Size(210, 302);
         this.ctlCategoryTree.TabIndex = 4;
         this.ctlCategoryTree.CategorySelected += new BudgetInterface.CategorySelectedEventHandler(this.ctlCategoryTree_CategorySelected);
         this.ctlCategoryTree.UpdateEnable += new System.EventHandler(this.ctlCategoryTree_UpdateEnable);
         this.ctlCategoryTree.UpdateDisable += new System.EventHandler(this.ctlCategoryTree_UpdateDisable);
         this.ctlCategoryTree.FindCategory += new BudgetInterface.CategorySelectedEventHandler(this.ctlCategoryTree_FindCategory);
         this.ctlCategoryTree.BudgetReport += new System.EventHandler(this.ctlCategoryTree_BudgetReport);
         this.ctlCategoryTree.SpendingReport += new System.EventHandler(this.ctlCategoryTree_SpendingReport);
         this.ctlCategoryTree.CashflowReport += new System.EventHandler(this.ctlCategoryTree_CashflowReport);
         this.ctlCategoryTree.CalculationReport += new System.EventHandler(this.ctlCategoryTree_CalculationReport);
         this.ctlCategoryTree.AccountToView += new System.EventHandler(this.ctlCategoryTree_AccountToView);
         // 
         // lblCategory
         // 
         this.lblCategory.BackColor = System.Drawing.Color.White;
         this.lblCategory.Dock = System.Windows.Forms.DockStyle.Top;
         this.lblCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblCategory.ForeColor = System.Drawing.Color.Maroon;
         this.lblCategory.Location = new System.Drawing.Point(0, 0);
         this.lblCategory.Name = "lblCategory";
         this.lblCategory.Size = new System.Drawing.Size(210, 23);
         this.lblCategory.TabIndex = 5;
         this.lblCategory.Text = "All Categories";
         // 
         // pnlLeftBudgetTotal
         // 
         this.pnlLeftBudgetTotal.Controls.Add(budgetFreqIDLabel);
         this.pnlLeftBudgetTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.pnlLeftBudgetTotal.Location = new System.Drawing.Point(0, 325);
         this.pnlLeftBudgetTotal.Name = "pnlLeftBudgetTotal";
         this.pnlLeftBudgetTotal.Size = new System.Drawing.Size(210, 10);
         this.pnlLeftBudgetTotal.TabIndex = 3;
         this.pnlLeftBudgetTotal.Visible = false;
         // 
         // pnlLeftBarGraph
         // 
         this.pnlLeftBarGraph.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.pnlLeftBarGraph.Location = new System.Drawing.Point(0, 335);
         this.pnlLeftBarGraph.Name = "pnlLeftBarGraph";
         this.pnlLeftBarGraph.Size = new System.Drawing.Size(210, 0);
         this.pnlLeftBarGraph.TabIndex = 2;
         this.pnlLeftBarGraph.Visible = false;
         // 
         // panelBottomRight
         // 
         this.panelBottomRight.Controls.Add(this.tabControl);
         this.panelBottomRight.Controls.Add(this.pnlAboveTab);
         this.panelBottomRight.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panelBottomRight.Location = new System.Drawing.Point(210, 153);
         this.panelBottomRight.Name = "panelBottomRight";
         this.panelBottomRight.Size = new System.Drawing.Size(810, 335);
         this.panelBottomRight.TabIndex = 8;
         // 
         // tabControl
         // 
         this.tabControl.Controls.Add(this.tpgSchedule);
         this.tabControl.Controls.Add(this.tpgForecast);
         this.tabControl.Controls.Add(this.tpgPieChart);
         this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tabControl.ImageList = UI.imageList;
         this.tabControl.Location = new System.Drawing.Point(0, 43);
         this.tabControl.Name = "tabControl";
         this.tabControl.Padding = new System.Drawing.Point(20, 3);
         this.tabControl.SelectedIndex = 0;
         this.tabControl.ShowToolTips = true;
         this.tabControl.Size = new System.Drawing.Size(810, 292);
         this.tabControl.TabIndex = 0;
         this.tabControl.TabStop = false;
         this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
         // 
         // tpgSchedule
         // 
         this.tpgSchedule.Controls.Add(this.ctlpaymentScheduleGrid);
         this.tpgSchedule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.tpgSchedule.Location = new System.Drawing.Point(4, 22);
         this.tpgSchedule.Name = "tpgSchedule";
         this.tpgSchedule.Padding = new System.Windows.Forms.Padding(3);
         this.tpgSchedule.Size = new System.Drawing.Size(802, 266);
         this.tpgSchedule.TabIndex = 0;
         this.tpgSchedule.Text = "Budget - All Categories";
         this.tpgSchedule.ToolTipText = "The Budget tab shows budget items for the selected categories";
         this.tpgSchedule.UseVisualStyleBackColor = true;
         // 
         // ctlpaymentScheduleGrid
         // 
         this.ctlpaymentScheduleGrid.CurrentCategory = null;
         this.ctlpaymentScheduleGrid.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ctlpaymentScheduleGrid.ForeColor = System.Drawing.Color.Black;
         this.ctlpaymentScheduleGrid.Location = new System.Drawing.Point(3, 3);
         this.ctlpaymentScheduleGrid.Name = "ctlpaymentScheduleGrid";
         this.ctlpaymentScheduleGrid.ShowOptionColumn = false;
         this.ctlpaymentScheduleGrid.ShowvsHistory = true;
         this.ctlpaymentScheduleGrid.Size = new System.Drawing.Size(796, 260);
         this.ctlpaymentScheduleGrid.TabIndex = 8;
         this.ctlpaymentScheduleGrid.UpdateEnabled = false;
         this.ctlpaymentScheduleGrid.vsHistory += new BudgetInterface.CategorySelectEventHandler(this.ctlpaymentScheduleGrid_vsHistory);
         this.ctlpaymentScheduleGrid.CurrentChanged += new System.EventHandler(this.ctlpaymentScheduleGrid_CurrentChanged);
         this.ctlpaymentScheduleGrid.EditSeasons += new BudgetInterface.DetailEventHandler(this.ctlpaymentScheduleGrid_EditSeasons);
         this.ctlpaymentScheduleGrid.PaymentHelpRequested += new System.EventHandler(this.ctlpaymentScheduleGrid_PaymentHelpRequested);
         this.ctlpaymentScheduleGrid.UpdateEnable += new System.EventHandler(this.ctlpaymentScheduleGrid_UpdateEnable);
         this.ctlpaymentScheduleGrid.UpdateDisable += new System.EventHandler(this.ctlpaymentScheduleGrid_UpdateDisable);
         this.ctlpaymentScheduleGrid.Preview += new System.EventHandler(this.ctlpaymentScheduleGrid_Preview);
         this.ctlpaymentScheduleGrid.CategorySelect += new BudgetInterface.CategorySelectEventHandler(this.ctlpaymentScheduleGrid_CategorySelect);
         // 
         // tpgForecast
         // 
         this.tpgForecast.Controls.Add(this.pnlForecast);
         this.tpgForecast.Location = new System.Drawing.Point(4, 22);
         this.tpgForecast.Name = "tpgForecast";
         this.tpgForecast.Size = new System.Drawing.Size(802, 266);
         this.tpgForecast.TabIndex = 1;
         this.tpgForecast.Text = "Future";
         this.tpgForecast.ToolTipText = "The future tab shows payments from tomorrow, for the selected categories";
         this.tpgForecast.UseVisualStyleBackColor = true;
         // 
         // pnlForecast
         // 
         this.pnlForecast.Controls.Add(this.spl);
         this.pnlForecast.Dock = System.Windows.Forms.DockStyle.Fill;
         this.pnlForecast.Location = new System.Drawing.Point(0, 0);
         this.pnlForecast.Name = "pnlForecast";
         this.pnlForecast.Size = new System.Drawing.Size(802, 266);
         this.pnlForecast.TabIndex = 17;
         // 
         // spl
         // 
         this.spl.Dock = System.Windows.Forms.DockStyle.Fill;
         this.spl.Location = new System.Drawing.Point(0, 0);
         this.spl.Name = "spl";
         this.spl.Orientation = System.Windows.Forms.Orientation.Horizontal;
         // 
         // spl.Panel1
         // 
         this.spl.Panel1.Controls.Add(this.ctlHistory);
         this.spl.Panel1MinSize = 120;
         // 
         // spl.Panel2
         // 
         this.spl.Panel2.Controls.Add(this.ctlForecastGrid);
         this.spl.Panel2MinSize = 120;
         this.spl.Size = new System.Drawing.Size(802, 266);
         this.spl.SplitterDistance = 129;
         this.spl.TabIndex = 15;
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
         this.ctlHistory.ReverseSort = false;
         this.ctlHistory.SaveColumnSettings = true;
         this.ctlHistory.ShowBorder = true;
         this.ctlHistory.ShowBudget = false;
         this.ctlHistory.ShowDelayAll = false;
         this.ctlHistory.ShowHelp = false;
         this.ctlHistory.ShowMenuDates = false;
         this.ctlHistory.Size = new System.Drawing.Size(802, 129);
         this.ctlHistory.TabIndex = 13;
         this.ctlHistory.UpdateEnabled = false;
         this.ctlHistory.TranDetailToBeDelayed += new BudgetInterface.TranDetailAddedEventHandler(this.ctlHistory_TranDetailToBeDelayed);
         this.ctlHistory.TranDetailToBeSeparated += new BudgetInterface.TranDetailAddedEventHandler(this.ctlHistory_TranDetailToBeSeparated);
         this.ctlHistory.UpdateEnable += new System.EventHandler(this.ctlHistory_UpdateEnable);
         this.ctlHistory.UpdateDisable += new System.EventHandler(this.ctlHistory_UpdateDisable);
         this.ctlHistory.Preview += new System.EventHandler(this.ctlHistory_Preview);
         // 
         // ctlForecastGrid
         // 
         this.ctlForecastGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
         this.ctlForecastGrid.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ctlForecastGrid.Location = new System.Drawing.Point(0, 0);
         this.ctlForecastGrid.Name = "ctlForecastGrid";
         this.ctlForecastGrid.Size = new System.Drawing.Size(802, 133);
         this.ctlForecastGrid.TabIndex = 16;
         this.ctlForecastGrid.PaymemtSetAmount += new BudgetInterface.DetailEventHandler(this.ctlpaymentScheduleGrid_PaymemtSetAmount);
         this.ctlForecastGrid.PaymemtSetInterest += new BudgetInterface.DetailEventHandler(this.ctlpaymentForecastGrid_PaymemtSetInterest);
         this.ctlForecastGrid.PaymemtSetStop += new BudgetInterface.DetailEventHandler(this.ctlpaymentScheduleGrid_PaymemtSetStop);
         this.ctlForecastGrid.UpdateEnable += new System.EventHandler(this.ctlpaymentScheduleGrid_UpdateEnable);
         this.ctlForecastGrid.UpdateDisable += new System.EventHandler(this.ctlpaymentScheduleGrid_UpdateDisable);
         this.ctlForecastGrid.EditSeasons += new BudgetInterface.DetailEventHandler(this.ctlpaymentScheduleGrid_EditSeasons);
         this.ctlForecastGrid.Preview += new System.EventHandler(this.ctlpaymentForecastGrid_Preview);
         this.ctlForecastGrid.EditCategory += new BudgetInterface.DetailEventHandler(this.ctlpaymentForecastGrid_EditCategory);
         // 
         // tpgPieChart
         // 
         this.tpgPieChart.Controls.Add(this.spcSummaryChart);
         this.tpgPieChart.ImageKey = "(none)";
         this.tpgPieChart.Location = new System.Drawing.Point(4, 22);
         this.tpgPieChart.Name = "tpgPieChart";
         this.tpgPieChart.Size = new System.Drawing.Size(802, 266);
         this.tpgPieChart.TabIndex = 3;
         this.tpgPieChart.Text = "Budget - All Categories";
         this.tpgPieChart.ToolTipText = "The All Categories tab shows pie charts of Income and Expenses with total budget amounts for each category group";
         this.tpgPieChart.UseVisualStyleBackColor = true;
         // 
         // spcSummaryChart
         // 
         this.spcSummaryChart.Dock = System.Windows.Forms.DockStyle.Fill;
         this.spcSummaryChart.Location = new System.Drawing.Point(0, 0);
         this.spcSummaryChart.Name = "spcSummaryChart";
         // 
         // spcSummaryChart.Panel1
         // 
         this.spcSummaryChart.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
         // 
         // spcSummaryChart.Panel2
         // 
         this.spcSummaryChart.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.spcSummaryChart.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.spcSummaryChart.Size = new System.Drawing.Size(802, 266);
         this.spcSummaryChart.SplitterDistance = 400;
         this.spcSummaryChart.SplitterWidth = 2;
         this.spcSummaryChart.TabIndex = 6;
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
         this.pnlAboveTab.Size = new System.Drawing.Size(810, 43);
         this.pnlAboveTab.TabIndex = 2;
         // 
         // btnAppearance
         // 
         this.btnAppearance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAppearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnAppearance.ForeColor = System.Drawing.Color.Maroon;
         // Mono paints a button in the colour of its panel; the button's own colour keeps the maroon text readable.
         this.btnAppearance.BackColor = System.Drawing.SystemColors.Control;
         this.btnAppearance.Location = new System.Drawing.Point(720, 4);
         this.btnAppearance.Name = "btnAppearance";
         this.btnAppearance.Size = new System.Drawing.Size(84, 33);
         this.btnAppearance.TabIndex = 30;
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
         this.lblView.Location = new System.Drawing.Point(176, 1);
         this.lblView.Name = "lblView";
         this.lblView.Size = new System.Drawing.Size(810, 40);
         this.lblView.TabIndex = 10;
         this.lblView.Text = "Setup the budget to plan my medium-term finances\r\nInvestigate what would happen if I changed plans\r\n";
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
         this.lblFormTitle.Size = new System.Drawing.Size(128, 24);
         this.lblFormTitle.TabIndex = 5;
         this.lblFormTitle.Text = "Budget View";
         // 
         // menuStrip
         // 
         this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReports,
            this.mnuTools});
         this.menuStrip.Location = new System.Drawing.Point(0, 0);
         this.menuStrip.Name = "menuStrip";
         this.menuStrip.Size = new System.Drawing.Size(1020, 24);
         this.menuStrip.TabIndex = 0;
         this.menuStrip.Text = "menuStrip1";
         this.menuStrip.Visible = false;
         // 
         // mnuReports
         // 
         this.mnuReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.budgetToolStripMenuItem});
         this.mnuReports.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
         this.mnuReports.Name = "mnuReports";
         this.mnuReports.Size = new System.Drawing.Size(59, 20);
         this.mnuReports.Text = "&Reports";
         // 
         // budgetToolStripMenuItem
         // 
         this.budgetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBudgetReport,
            this.mnuDraftBudget,
            this.upcomingRegularExpensesToolStripMenuItem,
            this.mnuBudgetList,
            this.mnuForecastList});
         this.budgetToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
         this.budgetToolStripMenuItem.Name = "budgetToolStripMenuItem";
         this.budgetToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
         this.budgetToolStripMenuItem.Text = "Budget && Forecast Reports";
         // 
         // mnuBudgetReport
         // 
         this.mnuBudgetReport.MergeAction = System.Windows.Forms.MergeAction.Replace;
         this.mnuBudgetReport.Name = "mnuBudgetReport";
         this.mnuBudgetReport.Size = new System.Drawing.Size(215, 22);
         this.mnuBudgetReport.Text = "Budget Report";
         this.mnuBudgetReport.Click += new System.EventHandler(this.mnuBudgetReport_Click);
         // 
         // mnuDraftBudget
         // 
         this.mnuDraftBudget.MergeAction = System.Windows.Forms.MergeAction.Replace;
         this.mnuDraftBudget.Name = "mnuDraftBudget";
         this.mnuDraftBudget.Size = new System.Drawing.Size(215, 22);
         this.mnuDraftBudget.Text = "Draft Budget Report";
         this.mnuDraftBudget.Click += new System.EventHandler(this.btnReport_Click);
         // 
         // mnuTools
         // 
         this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBackdate});
         this.mnuTools.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
         this.mnuTools.Name = "mnuTools";
         this.mnuTools.Size = new System.Drawing.Size(48, 20);
         this.mnuTools.Text = "&Tools";
         // 
         // mnuBackdate
         // 
         this.mnuBackdate.MergeAction = System.Windows.Forms.MergeAction.Replace;
         this.mnuBackdate.Name = "mnuBackdate";
         this.mnuBackdate.Size = new System.Drawing.Size(215, 22);
         this.mnuBackdate.Text = "&Regenerate...";
         this.mnuBackdate.ToolTipText = "Back-date or re-apply the budget of the selected categories";
         this.mnuBackdate.Click += new System.EventHandler(this.btnBackdate_Click);
         // 
         // upcomingRegularExpensesToolStripMenuItem
         // 
         this.upcomingRegularExpensesToolStripMenuItem.Name = "upcomingRegularExpensesToolStripMenuItem";
         this.upcomingRegularExpensesToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
         this.upcomingRegularExpensesToolStripMenuItem.Text = "Upcoming Expenses report";
         this.upcomingRegularExpensesToolStripMenuItem.Visible = false;
         // 
         // mnuBudgetList
         // 
         this.mnuBudgetList.MergeAction = System.Windows.Forms.MergeAction.Replace;
         this.mnuBudgetList.Name = "mnuBudgetList";
         this.mnuBudgetList.Size = new System.Drawing.Size(215, 22);
         this.mnuBudgetList.Text = "Budget List";
         this.mnuBudgetList.ToolTipText = "Lists budget items as selected and displayed in Budget tab ";
         this.mnuBudgetList.Visible = false;
         this.mnuBudgetList.Click += new System.EventHandler(this.scheduleListToolStripMenuItem_Click);
         // 
         // mnuForecastList
         // 
         this.mnuForecastList.MergeAction = System.Windows.Forms.MergeAction.Replace;
         this.mnuForecastList.Name = "mnuForecastList";
         this.mnuForecastList.Size = new System.Drawing.Size(215, 22);
         this.mnuForecastList.Text = "Forecast List";
         this.mnuForecastList.ToolTipText = "Lists forecast payments as selected and displayed in Forecast tab ";
         this.mnuForecastList.Visible = false;
         this.mnuForecastList.Click += new System.EventHandler(this.forecastListToolStripMenuItem_Click);
         // 
         // ttp
         // 
         this.ttp.AutoPopDelay = 10000;
         this.ttp.InitialDelay = 500;
         this.ttp.ReshowDelay = 100;
         // 
         // contextMenuStrip1
         // 
         this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuCopyGrid,
            this.cmnyuPreviewGrid,
            this.showObsoleteToolStripMenuItem,
            this.showCategoryOutlineToolStripMenuItem});
         this.contextMenuStrip1.Name = "contextMenuStrip1";
         this.contextMenuStrip1.Size = new System.Drawing.Size(275, 92);
         // 
         // cmnuCopyGrid
         // 
         this.cmnuCopyGrid.Name = "cmnuCopyGrid";
         this.cmnuCopyGrid.Size = new System.Drawing.Size(274, 22);
         this.cmnuCopyGrid.Text = "Copy";
         this.cmnuCopyGrid.ToolTipText = "Copy the item list to clipboard, for pasting into another program";
         this.cmnuCopyGrid.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
         // 
         // cmnyuPreviewGrid
         // 
         this.cmnyuPreviewGrid.Name = "cmnyuPreviewGrid";
         this.cmnyuPreviewGrid.Size = new System.Drawing.Size(274, 22);
         this.cmnyuPreviewGrid.Text = "Preview";
         this.cmnyuPreviewGrid.ToolTipText = "Preview the item list for printing";
         this.cmnyuPreviewGrid.Click += new System.EventHandler(this.cmnyuPreviewGrid_Click);
         // 
         // showObsoleteToolStripMenuItem
         // 
         this.showObsoleteToolStripMenuItem.Name = "showObsoleteToolStripMenuItem";
         this.showObsoleteToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
         this.showObsoleteToolStripMenuItem.Text = "Show stopped (expired) budget items ";
         this.showObsoleteToolStripMenuItem.Click += new System.EventHandler(this.showObsoleteToolStripMenuItem_Click);
         // 
         // showCategoryOutlineToolStripMenuItem
         // 
         this.showCategoryOutlineToolStripMenuItem.Name = "showCategoryOutlineToolStripMenuItem";
         this.showCategoryOutlineToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
         this.showCategoryOutlineToolStripMenuItem.Text = "Show Category outline";
         this.showCategoryOutlineToolStripMenuItem.Click += new System.EventHandler(this.showCategoryOutlineToolStripMenuItem_Click);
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
         // bscSettingPeriodicities
         // 
         this.bscSettingPeriodicities.DataMember = "Periodicities";
         this.bscSettingPeriodicities.DataSource = this.CurrentDS;
         this.bscSettingPeriodicities.Filter = "periodicity = 'W' or Periodicity = 'M' or Periodicity = 'Y'";
         // 
         // pnlHide
         // 
         this.pnlHide.Controls.Add(this.panelBottomRight);
         this.pnlHide.Controls.Add(this.panelLeft);
         this.pnlHide.Controls.Add(this.splTopBottom);
         this.pnlHide.Controls.Add(this.pnlBudgetTop);
         this.pnlHide.Controls.Add(this.menuStrip);
         this.pnlHide.Dock = System.Windows.Forms.DockStyle.Fill;
         this.pnlHide.Location = new System.Drawing.Point(0, 0);
         this.pnlHide.Name = "pnlHide";
         this.pnlHide.Size = new System.Drawing.Size(1020, 488);
         this.pnlHide.TabIndex = 6;
         // 
         // FrmBudget
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(1020, 488);
         this.ControlBox = false;
         this.Controls.Add(this.pnlHide);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.KeyPreview = true;
         this.MainMenuStrip = this.menuStrip;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FrmBudget";
         this.ShowIcon = false;
         this.Text = "Budget View";
         this.Activated += new System.EventHandler(this.FrmBudget_Activated);
         this.Deactivate += new System.EventHandler(this.FrmBudget_Deactivate);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBudget_FormClosing);
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBudget_FormClosed);
         this.Load += new System.EventHandler(this.FrmBudget_Load);
         this.Shown += new System.EventHandler(this.FrmBudget_Shown);
         this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmBudget_HelpRequested);
         this.Resize += new System.EventHandler(this.FrmBudget_Resize);
         this.pnlBudgetTop.ResumeLayout(false);
         this.pnlBorder.ResumeLayout(false);
         this.pnlGraphOption.ResumeLayout(false);
         this.panelLeft.ResumeLayout(false);
         this.pnlLeftBudgetTotal.ResumeLayout(false);
         this.pnlLeftBudgetTotal.PerformLayout();
         this.panelBottomRight.ResumeLayout(false);
         this.tabControl.ResumeLayout(false);
         this.tpgSchedule.ResumeLayout(false);
         this.tpgForecast.ResumeLayout(false);
         this.pnlForecast.ResumeLayout(false);
         this.spl.Panel1.ResumeLayout(false);
         this.spl.Panel2.ResumeLayout(false);
         this.spl.ResumeLayout(false);
         this.tpgPieChart.ResumeLayout(false);
         this.spcSummaryChart.ResumeLayout(false);
         this.pnlAboveTab.ResumeLayout(false);
         this.pnlAboveTab.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.picBudget)).EndInit();
         this.menuStrip.ResumeLayout(false);
         this.menuStrip.PerformLayout();
         this.contextMenuStrip1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.bscSettings)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscSettingPeriodicities)).EndInit();
         this.pnlHide.ResumeLayout(false);
         this.pnlHide.PerformLayout();
         this.ResumeLayout(false);
      }
      #endregion

      private System.Windows.Forms.Panel pnlBudgetTop;
      private System.Windows.Forms.Panel pnlGraphBudget;
      private AccountTreeControl ctlAccountTree;
      private System.Windows.Forms.Splitter splTopBottom;
      private System.Windows.Forms.Panel panelLeft;
      private System.Windows.Forms.Panel panelBottomRight;
      protected System.Windows.Forms.TabControl tabControl;
      protected System.Windows.Forms.TabPage tpgForecast;
      private System.Windows.Forms.Panel pnlAboveTab;
      protected System.Windows.Forms.Label lblFormTitle;
      protected BudgetBusiness.BudDS CurrentDS;
      private System.Windows.Forms.TabPage tpgPieChart;
      private System.Windows.Forms.SplitContainer spcSummaryChart;
      private System.Windows.Forms.BindingSource bscSettings;
      private System.Windows.Forms.BindingSource bscSettingPeriodicities;
      public CategoryTreeControl ctlCategoryTree;
      private System.Windows.Forms.Panel pnlLeftBudgetTotal;
      private System.Windows.Forms.Panel pnlLeftBarGraph;
      private System.Windows.Forms.MenuStrip menuStrip;
      private System.Windows.Forms.ToolStripMenuItem mnuBudgetReport;
      private System.Windows.Forms.ToolStripMenuItem upcomingRegularExpensesToolStripMenuItem;
      protected System.Windows.Forms.ToolStripMenuItem mnuReports;
      private System.Windows.Forms.ToolStripMenuItem mnuBudgetList;
      private System.Windows.Forms.ToolStripMenuItem mnuForecastList;
      private System.Windows.Forms.ToolStripMenuItem mnuDraftBudget;
      private System.Windows.Forms.ToolStripMenuItem mnuTools;
      private System.Windows.Forms.ToolStripMenuItem mnuBackdate;
      private PaymentForecastGrid ctlForecastGrid;
      private System.Windows.Forms.Panel pnlForecast;
      private System.Windows.Forms.PictureBox picBudget;
      private System.Windows.Forms.Label lblView;
      private System.Windows.Forms.ToolTip ttp;
      private System.Windows.Forms.ToolStripMenuItem budgetToolStripMenuItem;
      private System.Windows.Forms.Panel pnlBorder;
      private System.Windows.Forms.Splitter splLeftRightTop;
      private System.Windows.Forms.SplitContainer spl;
      private PaymentActualGrid ctlHistory;
      private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
      private System.Windows.Forms.Label lblCategory;
      private System.Windows.Forms.Panel pnlGraphOption;
      private System.Windows.Forms.Button btnAppearance;
      protected System.Windows.Forms.TabPage tpgSchedule;
      internal PaymentScheduleGrid ctlpaymentScheduleGrid;
      private System.Windows.Forms.Button btnFloat;
      public System.Windows.Forms.Panel pnlHide;
      private System.Windows.Forms.ToolStripMenuItem cmnuCopyGrid;
      private System.Windows.Forms.ToolStripMenuItem cmnyuPreviewGrid;
      private System.Windows.Forms.ToolStripMenuItem showObsoleteToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem showCategoryOutlineToolStripMenuItem;
      private UNextGraph pnlNextGraph;
   }
}
