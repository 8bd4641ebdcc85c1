namespace BudgetInterface
{
	partial class frmAccounting
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccounting));
            this.pnlTopAccounting = new System.Windows.Forms.Panel();
            this.pnlGraphAcc = new System.Windows.Forms.Panel();
            this.pnlNextGraph = new BudgetInterface.UNextGraph();
            this.splLeftRightTop = new System.Windows.Forms.Splitter();
            this.splTopBottom = new System.Windows.Forms.Splitter();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.ctlAccountTree = new BudgetInterface.AccountTreeControl();
            this.lblAccount = new System.Windows.Forms.Label();
            this.pnlLeftBudgetTotal = new System.Windows.Forms.Panel();
            this.ctlAccountControl = new BudgetInterface.AccountControl();
            this.ctlAccountBalanceGrid = new BudgetInterface.AccountBalances();
            this.pnlLeftBarGraph = new System.Windows.Forms.Panel();
            this.pnlBottomRight = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpgHistory = new System.Windows.Forms.TabPage();
            this.ctlHistory = new BudgetInterface.PaymentActualGrid();
            this.tpgForecast = new System.Windows.Forms.TabPage();
            this.spl = new System.Windows.Forms.SplitContainer();
            this.ctlFuture = new BudgetInterface.PaymentActualGrid();
            this.ctlForecastGrid = new BudgetInterface.PaymentForecastGrid();
            this.tpgAmounts = new System.Windows.Forms.TabPage();
            this.pnlAmountGraph = new System.Windows.Forms.Panel();
            this.lblPct = new System.Windows.Forms.Label();
            this.tpgUseAccount = new System.Windows.Forms.TabPage();
            this.pnlUseAccountGraph = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tpgDebt = new System.Windows.Forms.TabPage();
            this.spcDebtGraphs = new System.Windows.Forms.SplitContainer();
            this.pnlAboveTab = new System.Windows.Forms.Panel();
            this.btnAppearance = new System.Windows.Forms.Button();
            this.lblView = new System.Windows.Forms.Label();
            this.picBudget = new System.Windows.Forms.PictureBox();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.paymentReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecordedList = new System.Windows.Forms.ToolStripMenuItem();
            this.budgetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuForecastList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBalanceSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUptoDate = new System.Windows.Forms.ToolStripMenuItem();
            this.bscSettings = new System.Windows.Forms.BindingSource(this.components);
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.splGraph = new System.Windows.Forms.Splitter();
            this.ttp = new System.Windows.Forms.ToolTip(this.components);
            this.erpUptodate = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlHide = new System.Windows.Forms.Panel();
            this.pnlTopAccounting.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlLeftBudgetTotal.SuspendLayout();
            this.pnlBottomRight.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpgHistory.SuspendLayout();
            this.tpgForecast.SuspendLayout();
            this.spl.Panel1.SuspendLayout();
            this.spl.Panel2.SuspendLayout();
            this.spl.SuspendLayout();
            this.tpgAmounts.SuspendLayout();
            this.pnlAmountGraph.SuspendLayout();
            this.tpgUseAccount.SuspendLayout();
            this.pnlUseAccountGraph.SuspendLayout();
            this.tpgDebt.SuspendLayout();
            this.spcDebtGraphs.SuspendLayout();
            this.pnlAboveTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBudget)).BeginInit();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bscSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpUptodate)).BeginInit();
            this.pnlHide.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTopAccounting
            // 
            this.pnlTopAccounting.AutoScroll = true;
            this.pnlTopAccounting.BackColor = System.Drawing.SystemColors.Control;
            this.pnlTopAccounting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTopAccounting.Controls.Add(this.pnlGraphAcc);
            this.pnlTopAccounting.Controls.Add(this.pnlNextGraph);
            this.pnlTopAccounting.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopAccounting.Location = new System.Drawing.Point(0, 0);
            this.pnlTopAccounting.Name = "pnlTopAccounting";
            this.pnlTopAccounting.Size = new System.Drawing.Size(965, 138);
            this.pnlTopAccounting.TabIndex = 7;
            // 
            // pnlGraphAcc
            // 
            this.pnlGraphAcc.BackColor = System.Drawing.SystemColors.Window;
            this.pnlGraphAcc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGraphAcc.Location = new System.Drawing.Point(0, 0);
            this.pnlGraphAcc.Name = "pnlGraphAcc";
            this.pnlGraphAcc.Size = new System.Drawing.Size(939, 136);
            this.pnlGraphAcc.TabIndex = 28;
            // 
            // pnlNextGraph
            // 
            this.pnlNextGraph.BackColor = System.Drawing.SystemColors.Window;
            this.pnlNextGraph.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlNextGraph.Floating = false;
            this.pnlNextGraph.Location = new System.Drawing.Point(939, 0);
            this.pnlNextGraph.Name = "pnlNextGraph";
            this.pnlNextGraph.ShowNext = true;
            this.pnlNextGraph.Size = new System.Drawing.Size(24, 136);
            this.pnlNextGraph.TabIndex = 26;
            this.pnlNextGraph.Next += new System.EventHandler(this.pnlNextGraph_Next);
            this.pnlNextGraph.Minimise += new System.EventHandler(this.pnlNextGraph_Minimise);
            this.pnlNextGraph.FloatGraph += new System.EventHandler(this.pnlNextGraph_FloatGraph);
            this.pnlNextGraph.RescaleNow += new System.EventHandler(this.pnlNextGraph_RescaleNow);
            // 
            // splLeftRightTop
            // 
            this.splLeftRightTop.BackColor = System.Drawing.SystemColors.Window;
            this.splLeftRightTop.Location = new System.Drawing.Point(0, 0);
            this.splLeftRightTop.Name = "splLeftRightTop";
            this.splLeftRightTop.Size = new System.Drawing.Size(3, 124);
            this.splLeftRightTop.TabIndex = 1;
            this.splLeftRightTop.TabStop = false;
            // 
            // splTopBottom
            // 
            this.splTopBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.splTopBottom.Location = new System.Drawing.Point(0, 124);
            this.splTopBottom.Name = "splTopBottom";
            this.splTopBottom.Size = new System.Drawing.Size(748, 3);
            this.splTopBottom.TabIndex = 5;
            this.splTopBottom.TabStop = false;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.ctlAccountTree);
            this.pnlLeft.Controls.Add(this.lblAccount);
            this.pnlLeft.Controls.Add(this.pnlLeftBudgetTotal);
            this.pnlLeft.Controls.Add(this.pnlLeftBarGraph);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 141);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(340, 351);
            this.pnlLeft.TabIndex = 6;
            // 
            // ctlAccountTree
            // 
            this.ctlAccountTree.AllAccountsOpen = true;
            this.ctlAccountTree.AllowEdit = true;
            this.ctlAccountTree.AllowSelect = false;
            this.ctlAccountTree.AllowView = false;
            this.ctlAccountTree.BackColor = System.Drawing.SystemColors.Window;
            this.ctlAccountTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlAccountTree.IncludeDebt = true;
            this.ctlAccountTree.Location = new System.Drawing.Point(0, 0);
            this.ctlAccountTree.Name = "ctlAccountTree";
            this.ctlAccountTree.SelectedIsAsset = false;
            this.ctlAccountTree.SelectedIsDebt = false;
            this.ctlAccountTree.SingleGroupOpen = false;
            this.ctlAccountTree.Size = new System.Drawing.Size(340, 99);
            this.ctlAccountTree.TabIndex = 0;
            this.ctlAccountTree.AccountSelected += new System.EventHandler(this.ctlAccountTree_AccountSelected);
            this.ctlAccountTree.BudgetReport += new System.EventHandler(this.ctlAccountTree_BudgetReport);
            this.ctlAccountTree.BalanceSheet += new System.EventHandler(this.ctlAccountTree_BalanceSheet);
            this.ctlAccountTree.CalculationReport += new System.EventHandler(this.ctlAccountTree_CalculationReport);
            this.ctlAccountTree.EditBudgetTransfers += new System.EventHandler(this.ctlAccountTree_EditBudgetTransfers);
            this.ctlAccountTree.DebtReport += new System.EventHandler(this.ctlAccountTree_DebtReport);
            this.ctlAccountTree.EditBudget += new System.EventHandler(this.ctlAccountTree_EditBudget);
            this.ctlAccountTree.EditAccount += new System.EventHandler(this.ctlAccountTree_EditAccount);
            this.ctlAccountTree.UpdateEnable += new System.EventHandler(this.ctlAccountTree_UpdateEnable);
            this.ctlAccountTree.UpdateDisable += new System.EventHandler(this.ctlAccountTree_UpdateDisable);
            // 
            // lblAccount
            // 
            this.lblAccount.BackColor = System.Drawing.Color.White;
            this.lblAccount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccount.ForeColor = System.Drawing.Color.Maroon;
            this.lblAccount.Location = new System.Drawing.Point(0, 99);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblAccount.Size = new System.Drawing.Size(340, 20);
            this.lblAccount.TabIndex = 2;
            this.lblAccount.Text = "Accounts";
            // 
            // pnlLeftBudgetTotal
            // 
            this.pnlLeftBudgetTotal.Controls.Add(this.ctlAccountControl);
            this.pnlLeftBudgetTotal.Controls.Add(this.ctlAccountBalanceGrid);
            this.pnlLeftBudgetTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLeftBudgetTotal.Location = new System.Drawing.Point(0, 119);
            this.pnlLeftBudgetTotal.Name = "pnlLeftBudgetTotal";
            this.pnlLeftBudgetTotal.Size = new System.Drawing.Size(340, 232);
            this.pnlLeftBudgetTotal.TabIndex = 3;
            // 
            // ctlAccountControl
            // 
            this.ctlAccountControl.BackColor = System.Drawing.SystemColors.Control;
            this.ctlAccountControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlAccountControl.Location = new System.Drawing.Point(0, 0);
            this.ctlAccountControl.Name = "ctlAccountControl";
            this.ctlAccountControl.Padding = new System.Windows.Forms.Padding(3);
            this.ctlAccountControl.Size = new System.Drawing.Size(340, 232);
            this.ctlAccountControl.TabIndex = 1;
            this.ctlAccountControl.Visible = false;
            this.ctlAccountControl.AccountReconcileStart += new System.EventHandler(this.ctlAccountControl_AccountReconcile);
            this.ctlAccountControl.ReconcileDateChanged += new System.EventHandler(this.ctlAccountControl_ReconcileDateChanged);
            this.ctlAccountControl.AccountReconcileEnd += new System.EventHandler(this.ctlAccountControl_AccountReconcileEnd);
            this.ctlAccountControl.AccountReconcileCancel += new System.EventHandler(this.ctlAccountControl_AccountReconcileCancel);
            this.ctlAccountControl.AccountImport += new System.EventHandler(this.ctlAccountControl_AccountImport);
            this.ctlAccountControl.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ctlAccountControl_HelpRequested);
            // 
            // ctlAccountBalanceGrid
            // 
            this.ctlAccountBalanceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlAccountBalanceGrid.Location = new System.Drawing.Point(0, 0);
            this.ctlAccountBalanceGrid.Name = "ctlAccountBalanceGrid";
            this.ctlAccountBalanceGrid.Padding = new System.Windows.Forms.Padding(3);
            this.ctlAccountBalanceGrid.ShowButtons = true;
            this.ctlAccountBalanceGrid.ShowImport = true;
            this.ctlAccountBalanceGrid.ShowRecentBalance = true;
            this.ctlAccountBalanceGrid.ShowReconcile = true;
            this.ctlAccountBalanceGrid.ShowTotal = true;
            this.ctlAccountBalanceGrid.ShowView = false;
            this.ctlAccountBalanceGrid.Size = new System.Drawing.Size(340, 232);
            this.ctlAccountBalanceGrid.TabIndex = 0;
            this.ctlAccountBalanceGrid.ReconcileNow += new System.EventHandler(this.ctlAccountBalanceGrid_ReconcileNow);
            this.ctlAccountBalanceGrid.ImportNow += new System.EventHandler(this.ctlAccountBalanceGrid_ImportNow);
            this.ctlAccountBalanceGrid.ClearNow += new System.EventHandler(this.ctlAccountBalanceGrid_ClearNow);
            this.ctlAccountBalanceGrid.ViewNow += new System.EventHandler(this.ctlAccountBalanceGrid_ViewNow);
            this.ctlAccountBalanceGrid.AddAccount += new System.EventHandler(this.ctlAccountBalanceGrid_AddAccount);
            this.ctlAccountBalanceGrid.ExpandNow += new System.EventHandler(this.ctlAccountBalanceGrid_ExpandNow);
            // 
            // pnlLeftBarGraph
            // 
            this.pnlLeftBarGraph.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLeftBarGraph.Location = new System.Drawing.Point(0, 351);
            this.pnlLeftBarGraph.Name = "pnlLeftBarGraph";
            this.pnlLeftBarGraph.Size = new System.Drawing.Size(340, 0);
            this.pnlLeftBarGraph.TabIndex = 2;
            // 
            // pnlBottomRight
            // 
            this.pnlBottomRight.Controls.Add(this.tabControl);
            this.pnlBottomRight.Controls.Add(this.pnlAboveTab);
            this.pnlBottomRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottomRight.Location = new System.Drawing.Point(340, 141);
            this.pnlBottomRight.Name = "pnlBottomRight";
            this.pnlBottomRight.Size = new System.Drawing.Size(625, 351);
            this.pnlBottomRight.TabIndex = 8;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpgHistory);
            this.tabControl.Controls.Add(this.tpgForecast);
            this.tabControl.Controls.Add(this.tpgAmounts);
            this.tabControl.Controls.Add(this.tpgUseAccount);
            this.tabControl.Controls.Add(this.tpgDebt);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 43);
            this.tabControl.Name = "tabControl";
            this.tabControl.Padding = new System.Drawing.Point(20, 3);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.ShowToolTips = true;
            this.tabControl.Size = new System.Drawing.Size(625, 308);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tpgHistory
            // 
            this.tpgHistory.Controls.Add(this.ctlHistory);
            this.tpgHistory.Location = new System.Drawing.Point(4, 22);
            this.tpgHistory.Name = "tpgHistory";
            this.tpgHistory.Size = new System.Drawing.Size(617, 282);
            this.tpgHistory.TabIndex = 5;
            this.tpgHistory.Text = "History";
            this.tpgHistory.ToolTipText = "The Recorded Payments tab shows payments for the selected accounts";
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
            this.ctlHistory.ShowBorder = true;
            this.ctlHistory.ShowBudget = true;
            this.ctlHistory.ShowDelayAll = true;
            this.ctlHistory.ShowHelp = true;
            this.ctlHistory.ShowMenuDates = true;
            this.ctlHistory.Size = new System.Drawing.Size(617, 282);
            this.ctlHistory.TabIndex = 12;
            this.ctlHistory.UpdateEnabled = false;
            this.ctlHistory.TranDetailToBeDelayed += new BudgetInterface.TranDetailAddedEventHandler(this.ctlHistory_TranDetailToBeDelayed);
            this.ctlHistory.TranDetailToBeSeparated += new BudgetInterface.TranDetailAddedEventHandler(this.ctlHistory_TranDetailToBeSeparated);
            this.ctlHistory.ViewBudget += new BudgetInterface.TranDetailAddedEventHandler(this.ctlHistory_ViewBudget);
            this.ctlHistory.PaymentHelpRequested += new System.EventHandler(this.ctlHistory_PaymentHelpRequested);
            this.ctlHistory.ShowMenuDatesChanged += new System.EventHandler(this.ctlHistory_ShowMenuDatesChanged);
            this.ctlHistory.UpdateEnable += new System.EventHandler(this.ctlHistory_UpdateEnable);
            this.ctlHistory.UpdateDisable += new System.EventHandler(this.ctlHistory_UpdateDisable);
            this.ctlHistory.Preview += new System.EventHandler(this.ctlHistory_Preview);
            this.ctlHistory.vsHistory += new BudgetInterface.CategorySelectEventHandler(this.ctlHistory_vsHistory);
            // 
            // tpgForecast
            // 
            this.tpgForecast.Controls.Add(this.spl);
            this.tpgForecast.Location = new System.Drawing.Point(4, 22);
            this.tpgForecast.Name = "tpgForecast";
            this.tpgForecast.Size = new System.Drawing.Size(617, 282);
            this.tpgForecast.TabIndex = 1;
            this.tpgForecast.Text = "Forecast";
            this.tpgForecast.ToolTipText = "The Future Payments tab shows payments  for the selected accounts";
            this.tpgForecast.UseVisualStyleBackColor = true;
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
            this.spl.Panel1.Controls.Add(this.ctlFuture);
            this.spl.Panel1MinSize = 120;
            // 
            // spl.Panel2
            // 
            this.spl.Panel2.Controls.Add(this.ctlForecastGrid);
            this.spl.Panel2MinSize = 120;
            this.spl.Size = new System.Drawing.Size(617, 282);
            this.spl.SplitterDistance = 120;
            this.spl.TabIndex = 17;
            // 
            // ctlFuture
            // 
            this.ctlFuture.AllowEdits = true;
            this.ctlFuture.CategorySort = false;
            this.ctlFuture.CurrentCategory = null;
            this.ctlFuture.DefaultFromCategory = true;
            this.ctlFuture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlFuture.Location = new System.Drawing.Point(0, 0);
            this.ctlFuture.Name = "ctlFuture";
            this.ctlFuture.ReverseSort = false;
            this.ctlFuture.SaveColumnSettings = true;
            this.ctlFuture.ShowBorder = true;
            this.ctlFuture.ShowBudget = false;
            this.ctlFuture.ShowDelayAll = false;
            this.ctlFuture.ShowHelp = false;
            this.ctlFuture.ShowMenuDates = false;
            this.ctlFuture.Size = new System.Drawing.Size(617, 120);
            this.ctlFuture.TabIndex = 14;
            this.ctlFuture.UpdateEnabled = false;
            this.ctlFuture.TranDetailToBeDelayed += new BudgetInterface.TranDetailAddedEventHandler(this.ctlHistory_TranDetailToBeDelayed);
            this.ctlFuture.TranDetailToBeSeparated += new BudgetInterface.TranDetailAddedEventHandler(this.ctlHistory_TranDetailToBeSeparated);
            this.ctlFuture.UpdateEnable += new System.EventHandler(this.ctlHistory_UpdateEnable);
            this.ctlFuture.UpdateDisable += new System.EventHandler(this.ctlHistory_UpdateDisable);
            // 
            // ctlForecastGrid
            // 
            this.ctlForecastGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.ctlForecastGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlForecastGrid.Location = new System.Drawing.Point(0, 0);
            this.ctlForecastGrid.Name = "ctlForecastGrid";
            this.ctlForecastGrid.Size = new System.Drawing.Size(617, 158);
            this.ctlForecastGrid.TabIndex = 16;
            this.ctlForecastGrid.PaymemtSetAmount += new BudgetInterface.DetailEventHandler(this.ctlForecastGrid_PaymemtSetAmount);
            this.ctlForecastGrid.PaymemtSetInterest += new BudgetInterface.DetailEventHandler(this.ctlForecastGrid_PaymemtSetInterest);
            this.ctlForecastGrid.PaymemtSetStop += new BudgetInterface.DetailEventHandler(this.ctlForecastGrid_PaymemtSetStop);
            this.ctlForecastGrid.UpdateEnable += new System.EventHandler(this.ctlForecastGrid_UpdateEnable);
            this.ctlForecastGrid.UpdateDisable += new System.EventHandler(this.ctlForecastGrid_UpdateDisable);
            this.ctlForecastGrid.EditSeasons += new BudgetInterface.DetailEventHandler(this.ctlForecastGrid_EditSeasons);
            this.ctlForecastGrid.Preview += new System.EventHandler(this.ctlForecastGrid_Preview);
            this.ctlForecastGrid.EditCategory += new BudgetInterface.DetailEventHandler(this.ctlForecastGrid_EditCategory);
            // 
            // tpgAmounts
            // 
            this.tpgAmounts.Controls.Add(this.pnlAmountGraph);
            this.tpgAmounts.Location = new System.Drawing.Point(4, 22);
            this.tpgAmounts.Name = "tpgAmounts";
            this.tpgAmounts.Size = new System.Drawing.Size(617, 282);
            this.tpgAmounts.TabIndex = 6;
            this.tpgAmounts.Text = "Overall";
            this.tpgAmounts.UseVisualStyleBackColor = true;
            // 
            // pnlAmountGraph
            // 
            this.pnlAmountGraph.AutoScroll = true;
            this.pnlAmountGraph.BackColor = System.Drawing.SystemColors.Control;
            this.pnlAmountGraph.Controls.Add(this.lblPct);
            this.pnlAmountGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAmountGraph.Location = new System.Drawing.Point(0, 0);
            this.pnlAmountGraph.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pnlAmountGraph.Name = "pnlAmountGraph";
            this.pnlAmountGraph.Size = new System.Drawing.Size(617, 282);
            this.pnlAmountGraph.TabIndex = 8;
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
            // tpgUseAccount
            // 
            this.tpgUseAccount.Controls.Add(this.pnlUseAccountGraph);
            this.tpgUseAccount.Location = new System.Drawing.Point(4, 22);
            this.tpgUseAccount.Name = "tpgUseAccount";
            this.tpgUseAccount.Size = new System.Drawing.Size(617, 282);
            this.tpgUseAccount.TabIndex = 7;
            this.tpgUseAccount.Text = "Accounts";
            this.tpgUseAccount.UseVisualStyleBackColor = true;
            // 
            // pnlUseAccountGraph
            // 
            this.pnlUseAccountGraph.AutoScroll = true;
            this.pnlUseAccountGraph.BackColor = System.Drawing.SystemColors.Control;
            this.pnlUseAccountGraph.Controls.Add(this.label1);
            this.pnlUseAccountGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUseAccountGraph.Location = new System.Drawing.Point(0, 0);
            this.pnlUseAccountGraph.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pnlUseAccountGraph.Name = "pnlUseAccountGraph";
            this.pnlUseAccountGraph.Size = new System.Drawing.Size(617, 282);
            this.pnlUseAccountGraph.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(130, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 20);
            this.label1.TabIndex = 23;
            this.label1.Tag = "label1";
            // 
            // tpgDebt
            // 
            this.tpgDebt.Controls.Add(this.spcDebtGraphs);
            this.tpgDebt.Location = new System.Drawing.Point(4, 22);
            this.tpgDebt.Name = "tpgDebt";
            this.tpgDebt.Size = new System.Drawing.Size(617, 282);
            this.tpgDebt.TabIndex = 8;
            this.tpgDebt.Text = "Debts & Assets";
            this.tpgDebt.UseVisualStyleBackColor = true;
            // 
            // spcDebtGraphs
            // 
            this.spcDebtGraphs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcDebtGraphs.Location = new System.Drawing.Point(0, 0);
            this.spcDebtGraphs.Name = "spcDebtGraphs";
            // 
            // spcDebtGraphs.Panel1
            // 
            this.spcDebtGraphs.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // spcDebtGraphs.Panel2
            // 
            this.spcDebtGraphs.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spcDebtGraphs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spcDebtGraphs.Size = new System.Drawing.Size(617, 282);
            this.spcDebtGraphs.SplitterDistance = 307;
            this.spcDebtGraphs.SplitterWidth = 2;
            this.spcDebtGraphs.TabIndex = 7;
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
            this.pnlAboveTab.Size = new System.Drawing.Size(625, 43);
            this.pnlAboveTab.TabIndex = 2;
            // 
            // btnAppearance
            // 
            this.btnAppearance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAppearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAppearance.ForeColor = System.Drawing.Color.Maroon;
            // Mono paints a button in the colour of its panel; the button's own colour keeps the maroon text readable.
            this.btnAppearance.BackColor = System.Drawing.SystemColors.Control;
            this.btnAppearance.Location = new System.Drawing.Point(533, 4);
            this.btnAppearance.Name = "btnAppearance";
            this.btnAppearance.Size = new System.Drawing.Size(84, 33);
            this.btnAppearance.TabIndex = 31;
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
            this.lblView.Location = new System.Drawing.Point(213, 6);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(625, 37);
            this.lblView.TabIndex = 9;
            this.lblView.Text = "How much money I have in Accounts, Debts and Assets\r\nEdit and import payments by a" +
    "ccount";
            this.lblView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picBudget
            // 
            this.picBudget.Image = ((System.Drawing.Image)(resources.GetObject("picBudget.Image")));
            this.picBudget.InitialImage = null;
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
            this.lblFormTitle.Size = new System.Drawing.Size(168, 24);
            this.lblFormTitle.TabIndex = 5;
            this.lblFormTitle.Text = "Accounting View";
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReports,
            this.mnuTools});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(965, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Visible = false;
            // 
            // mnuReports
            // 
            this.mnuReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.paymentReportsToolStripMenuItem,
            this.budgetToolStripMenuItem});
            this.mnuReports.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.mnuReports.Name = "mnuReports";
            this.mnuReports.Size = new System.Drawing.Size(59, 20);
            this.mnuReports.Text = "&Reports";
            // 
            // paymentReportsToolStripMenuItem
            // 
            this.paymentReportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRecordedList});
            this.paymentReportsToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.paymentReportsToolStripMenuItem.Name = "paymentReportsToolStripMenuItem";
            this.paymentReportsToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.paymentReportsToolStripMenuItem.Text = "Payment Reports";
            // 
            // mnuRecordedList
            // 
            this.mnuRecordedList.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.mnuRecordedList.Name = "mnuRecordedList";
            this.mnuRecordedList.Size = new System.Drawing.Size(145, 22);
            this.mnuRecordedList.Text = "Recorded List";
            this.mnuRecordedList.Visible = false;
            this.mnuRecordedList.Click += new System.EventHandler(this.mnuHistoryList_Click);
            // 
            // budgetToolStripMenuItem
            // 
            this.budgetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuForecastList,
            this.mnuBalanceSheet});
            this.budgetToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.budgetToolStripMenuItem.Name = "budgetToolStripMenuItem";
            this.budgetToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.budgetToolStripMenuItem.Text = "Budget && Forecast Reports";
            // 
            // mnuForecastList
            // 
            this.mnuForecastList.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.mnuForecastList.Name = "mnuForecastList";
            this.mnuForecastList.Size = new System.Drawing.Size(139, 22);
            this.mnuForecastList.Text = "Forecast List";
            this.mnuForecastList.Visible = false;
            this.mnuForecastList.Click += new System.EventHandler(this.forecastListToolStripMenuItem_Click);
            // 
            // mnuBalanceSheet
            // 
            this.mnuBalanceSheet.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.mnuBalanceSheet.Name = "mnuBalanceSheet";
            this.mnuBalanceSheet.Size = new System.Drawing.Size(139, 22);
            this.mnuBalanceSheet.Text = "Balance Sheet";
            this.mnuBalanceSheet.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // mnuTools
            // 
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUptoDate});
            this.mnuTools.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Size = new System.Drawing.Size(48, 20);
            this.mnuTools.Text = "&Tools";
            // 
            // mnuUptoDate
            // 
            this.mnuUptoDate.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.mnuUptoDate.Name = "mnuUptoDate";
            this.mnuUptoDate.Size = new System.Drawing.Size(139, 22);
            this.mnuUptoDate.Text = "&Up-to-Date...";
            this.mnuUptoDate.Click += new System.EventHandler(this.btnUptoDate_Click);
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
            // splGraph
            // 
            this.splGraph.BackColor = System.Drawing.SystemColors.Window;
            this.splGraph.Dock = System.Windows.Forms.DockStyle.Top;
            this.splGraph.Location = new System.Drawing.Point(0, 138);
            this.splGraph.Name = "splGraph";
            this.splGraph.Size = new System.Drawing.Size(965, 3);
            this.splGraph.TabIndex = 28;
            this.splGraph.TabStop = false;
            // 
            // ttp
            // 
            this.ttp.AutoPopDelay = 10000;
            this.ttp.InitialDelay = 500;
            this.ttp.ReshowDelay = 100;
            // 
            // erpUptodate
            // 
            this.erpUptodate.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.erpUptodate.ContainerControl = this;
            // 
            // pnlHide
            // 
            this.pnlHide.Controls.Add(this.pnlBottomRight);
            this.pnlHide.Controls.Add(this.pnlLeft);
            this.pnlHide.Controls.Add(this.splGraph);
            this.pnlHide.Controls.Add(this.pnlTopAccounting);
            this.pnlHide.Controls.Add(this.menuStrip);
            this.pnlHide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHide.Location = new System.Drawing.Point(0, 0);
            this.pnlHide.Name = "pnlHide";
            this.pnlHide.Size = new System.Drawing.Size(965, 492);
            this.pnlHide.TabIndex = 2;
            // 
            // frmAccounting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(965, 492);
            this.ControlBox = false;
            this.Controls.Add(this.pnlHide);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "frmAccounting";
            this.ShowIcon = false;
            this.Text = "Accounting View";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmAccounting_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.frmAccounting_Activated);
            this.Deactivate += new System.EventHandler(this.frmAccounting_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAccounting_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAccounting_FormClosed);
            this.Shown += new System.EventHandler(this.frmAccounting_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmAccounting_HelpRequested);
            this.Resize += new System.EventHandler(this.frmAccounting_Resize);
            this.pnlTopAccounting.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeftBudgetTotal.ResumeLayout(false);
            this.pnlBottomRight.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tpgHistory.ResumeLayout(false);
            this.tpgForecast.ResumeLayout(false);
            this.spl.Panel1.ResumeLayout(false);
            this.spl.Panel2.ResumeLayout(false);
            this.spl.ResumeLayout(false);
            this.tpgAmounts.ResumeLayout(false);
            this.pnlAmountGraph.ResumeLayout(false);
            this.pnlAmountGraph.PerformLayout();
            this.tpgUseAccount.ResumeLayout(false);
            this.pnlUseAccountGraph.ResumeLayout(false);
            this.pnlUseAccountGraph.PerformLayout();
            this.tpgDebt.ResumeLayout(false);
            this.spcDebtGraphs.ResumeLayout(false);
            this.pnlAboveTab.ResumeLayout(false);
            this.pnlAboveTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBudget)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bscSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpUptodate)).EndInit();
            this.pnlHide.ResumeLayout(false);
            this.pnlHide.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlTopAccounting;
		private System.Windows.Forms.Splitter splLeftRightTop;
		private System.Windows.Forms.Splitter splTopBottom;
		private System.Windows.Forms.Panel pnlLeft;
		private System.Windows.Forms.Panel pnlBottomRight;
		protected System.Windows.Forms.TabControl tabControl;
		protected System.Windows.Forms.TabPage tpgForecast;
		private System.Windows.Forms.Panel pnlAboveTab;
		protected System.Windows.Forms.Label lblFormTitle;
		protected BudgetBusiness.BudDS CurrentDS;
		private System.Windows.Forms.BindingSource bscSettings;
		private System.Windows.Forms.Panel pnlLeftBudgetTotal;
		private System.Windows.Forms.Panel pnlLeftBarGraph;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.PictureBox picBudget;
		protected System.Windows.Forms.ToolStripMenuItem mnuReports;
			private System.Windows.Forms.ToolStripMenuItem mnuRecordedList;
		private System.Windows.Forms.ToolStripMenuItem mnuForecastList;
		private System.Windows.Forms.ToolStripMenuItem mnuBalanceSheet;
		private System.Windows.Forms.ToolStripMenuItem mnuTools;
		private System.Windows.Forms.ToolStripMenuItem mnuUptoDate;
		private System.Windows.Forms.TabPage tpgHistory;
		private PaymentForecastGrid ctlForecastGrid;
		private AccountBalances ctlAccountBalanceGrid;
		private AccountControl ctlAccountControl;
		private System.Windows.Forms.Label lblView;
		internal AccountTreeControl ctlAccountTree;
		private System.Windows.Forms.ToolStripMenuItem paymentReportsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem budgetToolStripMenuItem;
		private System.Windows.Forms.Splitter splGraph;
		private System.Windows.Forms.Panel pnlGraphAcc;
		private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.ToolTip ttp;
		private System.Windows.Forms.ErrorProvider erpUptodate;
		private System.Windows.Forms.TabPage tpgAmounts;
		private System.Windows.Forms.Panel pnlAmountGraph;
		private System.Windows.Forms.Label lblPct;
        private System.Windows.Forms.TabPage tpgUseAccount;
        private System.Windows.Forms.Panel pnlUseAccountGraph;
        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnAppearance;
		public System.Windows.Forms.Panel pnlHide;
		public PaymentActualGrid ctlHistory;
        private UNextGraph pnlNextGraph;
        private System.Windows.Forms.TabPage tpgDebt;
        private System.Windows.Forms.SplitContainer spcDebtGraphs;
        private System.Windows.Forms.SplitContainer spl;
        private PaymentActualGrid ctlFuture;
	}
}
