namespace BudgetInterface
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.budgetReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paymentReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trackingReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scenariosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.situationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.upToDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regenerateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syncShortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.editCategoriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editAccountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpTopicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stepsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newFeaturesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.printPreviewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbSummaryOnly = new System.Windows.Forms.ToolStripButton();
            this.tbbPerBudgetPeriod = new System.Windows.Forms.ToolStripButton();
            this.tbbGrid = new System.Windows.Forms.ToolStripButton();
            this.tbbInactive = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbSnapshot = new System.Windows.Forms.ToolStripButton();
            this.tbbAcBalances = new System.Windows.Forms.ToolStripButton();
            this.lblSmooth = new System.Windows.Forms.ToolStripLabel();
            this.cboSmooth = new System.Windows.Forms.ToolStripComboBox();
            this.lblPlanningDate = new System.Windows.Forms.ToolStripLabel();
            this.tabViews = new System.Windows.Forms.TabControl();
            this.tpgBudget = new System.Windows.Forms.TabPage();
            this.tpgAccounting = new System.Windows.Forms.TabPage();
            this.tpgTracking = new System.Windows.Forms.TabPage();
            this.tpgSpending = new System.Windows.Forms.TabPage();
            this.tpgCashFlow = new System.Windows.Forms.TabPage();
            this.pnlSteps = new System.Windows.Forms.Panel();
            this.lvwSteps = new System.Windows.Forms.ListView();
            this.colStep = new System.Windows.Forms.ColumnHeader();
            this.btnCloseSteps = new System.Windows.Forms.Button();
            this.lblSteps = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblContext = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatus1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatus2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatus3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatus4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblBar = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblImage = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuGrids = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.tabViews.SuspendLayout();
            this.pnlSteps.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contextMenuGrids.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.AllowMerge = false;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(984, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator1,
            this.backupToolStripMenuItem,
            this.restoreToolStripMenuItem,
            this.passwordToolStripMenuItem,
            this.compactToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.newToolStripMenuItem.Text = "&New...";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(237, 6);
            // 
            // backupToolStripMenuItem
            // 
            this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
            this.backupToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.backupToolStripMenuItem.Text = "&Backup";
            this.backupToolStripMenuItem.Click += new System.EventHandler(this.backupToolStripMenuItem_Click);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.restoreToolStripMenuItem.Text = "&Restore from Backup...";
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
            // 
            // passwordToolStripMenuItem
            // 
            this.passwordToolStripMenuItem.Name = "passwordToolStripMenuItem";
            this.passwordToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.passwordToolStripMenuItem.Text = "Pass&word...";
            this.passwordToolStripMenuItem.Click += new System.EventHandler(this.passwordToolStripMenuItem_Click);
            // 
            // compactToolStripMenuItem
            // 
            this.compactToolStripMenuItem.Name = "compactToolStripMenuItem";
            this.compactToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.compactToolStripMenuItem.Text = "&Compact";
            this.compactToolStripMenuItem.Click += new System.EventHandler(this.compactToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(237, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.printPreviewToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.copyToolStripMenuItem.Text = "&Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // printPreviewToolStripMenuItem
            // 
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            this.printPreviewToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.printPreviewToolStripMenuItem.Text = "Print Pre&view";
            this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripButton_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.budgetReportsToolStripMenuItem,
            this.paymentReportsToolStripMenuItem,
            this.trackingReportsToolStripMenuItem});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.reportsToolStripMenuItem.Text = "&Reports";
            // 
            // budgetReportsToolStripMenuItem
            // 
            this.budgetReportsToolStripMenuItem.Name = "budgetReportsToolStripMenuItem";
            this.budgetReportsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.budgetReportsToolStripMenuItem.Text = "Budget && Forecast Reports";
            // 
            // paymentReportsToolStripMenuItem
            // 
            this.paymentReportsToolStripMenuItem.Name = "paymentReportsToolStripMenuItem";
            this.paymentReportsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.paymentReportsToolStripMenuItem.Text = "Payment Reports";
            // 
            // trackingReportsToolStripMenuItem
            // 
            this.trackingReportsToolStripMenuItem.Name = "trackingReportsToolStripMenuItem";
            this.trackingReportsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.trackingReportsToolStripMenuItem.Text = "Tracking Reports";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customiseToolStripMenuItem,
            this.scenariosToolStripMenuItem,
            this.situationToolStripMenuItem,
            this.findToolStripMenuItem,
            this.toolStripSeparator3,
            this.upToDateToolStripMenuItem,
            this.regenerateToolStripMenuItem,
            this.syncShortToolStripMenuItem,
            this.toolStripSeparator4,
            this.editCategoriesToolStripMenuItem,
            this.editAccountsToolStripMenuItem,
            this.importToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // customiseToolStripMenuItem
            // 
            this.customiseToolStripMenuItem.Name = "customiseToolStripMenuItem";
            this.customiseToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.customiseToolStripMenuItem.Text = "&Customise...";
            this.customiseToolStripMenuItem.Click += new System.EventHandler(this.customiseToolStripMenuItem_Click);
            // 
            // scenariosToolStripMenuItem
            // 
            this.scenariosToolStripMenuItem.Name = "scenariosToolStripMenuItem";
            this.scenariosToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.scenariosToolStripMenuItem.Text = "Sc&enarios...";
            this.scenariosToolStripMenuItem.Click += new System.EventHandler(this.scenariosToolStripMenuItem_Click);
            // 
            // situationToolStripMenuItem
            // 
            this.situationToolStripMenuItem.Name = "situationToolStripMenuItem";
            this.situationToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.situationToolStripMenuItem.Text = "&Situation...";
            this.situationToolStripMenuItem.Click += new System.EventHandler(this.situationToolStripMenuItem_Click);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.findToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.findToolStripMenuItem.Text = "&Find...";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(237, 6);
            // 
            // upToDateToolStripMenuItem
            // 
            this.upToDateToolStripMenuItem.Name = "upToDateToolStripMenuItem";
            this.upToDateToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.upToDateToolStripMenuItem.Text = "&Up-to-Date...";
            this.upToDateToolStripMenuItem.Click += new System.EventHandler(this.upToDateToolStripMenuItem_Click);
            // 
            // regenerateToolStripMenuItem
            // 
            this.regenerateToolStripMenuItem.Name = "regenerateToolStripMenuItem";
            this.regenerateToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.regenerateToolStripMenuItem.Text = "&Regenerate...";
            this.regenerateToolStripMenuItem.Click += new System.EventHandler(this.regenerateToolStripMenuItem_Click);
            // 
            // syncShortToolStripMenuItem
            // 
            this.syncShortToolStripMenuItem.Name = "syncShortToolStripMenuItem";
            this.syncShortToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.syncShortToolStripMenuItem.Text = "S&ynchronise Short Carry-overs";
            this.syncShortToolStripMenuItem.Click += new System.EventHandler(this.syncShortToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(237, 6);
            // 
            // editCategoriesToolStripMenuItem
            // 
            this.editCategoriesToolStripMenuItem.Name = "editCategoriesToolStripMenuItem";
            this.editCategoriesToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.editCategoriesToolStripMenuItem.Text = "Edit Cate&gories...";
            this.editCategoriesToolStripMenuItem.Click += new System.EventHandler(this.editCategoriesToolStripMenuItem_Click);
            // 
            // editAccountsToolStripMenuItem
            // 
            this.editAccountsToolStripMenuItem.Name = "editAccountsToolStripMenuItem";
            this.editAccountsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.editAccountsToolStripMenuItem.Text = "Edit &Accounts...";
            this.editAccountsToolStripMenuItem.Click += new System.EventHandler(this.editAccountsToolStripMenuItem_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.importToolStripMenuItem.Text = "&Import Bank Statement...";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpTopicToolStripMenuItem,
            this.stepsToolStripMenuItem,
            this.newFeaturesToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // helpTopicToolStripMenuItem
            // 
            this.helpTopicToolStripMenuItem.Name = "helpTopicToolStripMenuItem";
            this.helpTopicToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1)));
            this.helpTopicToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.helpTopicToolStripMenuItem.Text = "&Help";
            this.helpTopicToolStripMenuItem.Click += new System.EventHandler(this.helpTopicToolStripMenuItem_Click);
            // 
            // stepsToolStripMenuItem
            // 
            this.stepsToolStripMenuItem.Name = "stepsToolStripMenuItem";
            this.stepsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.stepsToolStripMenuItem.Text = "Suggested &Tasks";
            this.stepsToolStripMenuItem.Click += new System.EventHandler(this.stepsToolStripMenuItem_Click);
            // 
            // newFeaturesToolStripMenuItem
            // 
            this.newFeaturesToolStripMenuItem.Name = "newFeaturesToolStripMenuItem";
            this.newFeaturesToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.newFeaturesToolStripMenuItem.Text = "&New Features";
            this.newFeaturesToolStripMenuItem.Click += new System.EventHandler(this.newFeaturesToolStripMenuItem_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printPreviewToolStripButton,
            this.toolStripSeparator5,
            this.tbbSummaryOnly,
            this.tbbPerBudgetPeriod,
            this.tbbGrid,
            this.tbbInactive,
            this.toolStripSeparator6,
            this.tbbSnapshot,
            this.tbbAcBalances,
            this.lblSmooth,
            this.cboSmooth,
            this.lblPlanningDate});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(984, 25);
            this.toolStrip.TabIndex = 1;
            // 
            // printPreviewToolStripButton
            // 
            this.printPreviewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printPreviewToolStripButton.Name = "printPreviewToolStripButton";
            this.printPreviewToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printPreviewToolStripButton.Text = "Print Preview";
            this.printPreviewToolStripButton.Click += new System.EventHandler(this.printPreviewToolStripButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbSummaryOnly
            // 
            this.tbbSummaryOnly.CheckOnClick = true;
            this.tbbSummaryOnly.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbbSummaryOnly.Name = "tbbSummaryOnly";
            this.tbbSummaryOnly.Size = new System.Drawing.Size(80, 22);
            this.tbbSummaryOnly.Text = "Summary Only";
            this.tbbSummaryOnly.Click += new System.EventHandler(this.tbbSummaryOnly_Click);
            // 
            // tbbPerBudgetPeriod
            // 
            this.tbbPerBudgetPeriod.CheckOnClick = true;
            this.tbbPerBudgetPeriod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbbPerBudgetPeriod.Name = "tbbPerBudgetPeriod";
            this.tbbPerBudgetPeriod.Size = new System.Drawing.Size(110, 22);
            this.tbbPerBudgetPeriod.Text = "Per Budget Period";
            this.tbbPerBudgetPeriod.Click += new System.EventHandler(this.tbbPerBudgetPeriod_Click);
            // 
            // tbbGrid
            // 
            this.tbbGrid.CheckOnClick = true;
            this.tbbGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbbGrid.Name = "tbbGrid";
            this.tbbGrid.Size = new System.Drawing.Size(68, 22);
            this.tbbGrid.Text = "Grid Lines";
            this.tbbGrid.Click += new System.EventHandler(this.tbbGrid_Click);
            // 
            // tbbInactive
            // 
            this.tbbInactive.CheckOnClick = true;
            this.tbbInactive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbbInactive.Name = "tbbInactive";
            this.tbbInactive.Size = new System.Drawing.Size(56, 22);
            this.tbbInactive.Text = "Inactive";
            this.tbbInactive.Click += new System.EventHandler(this.tbbInactive_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbSnapshot
            // 
            this.tbbSnapshot.CheckOnClick = true;
            this.tbbSnapshot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbbSnapshot.Name = "tbbSnapshot";
            this.tbbSnapshot.Size = new System.Drawing.Size(98, 22);
            this.tbbSnapshot.Text = "Snapshot Budget";
            this.tbbSnapshot.Click += new System.EventHandler(this.tbbSnapshot_Click);
            // 
            // tbbAcBalances
            // 
            this.tbbAcBalances.CheckOnClick = true;
            this.tbbAcBalances.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbbAcBalances.Name = "tbbAcBalances";
            this.tbbAcBalances.Size = new System.Drawing.Size(104, 22);
            this.tbbAcBalances.Text = "Account Balances";
            this.tbbAcBalances.Click += new System.EventHandler(this.tbbAcBalances_Click);
            // 
            // lblSmooth
            // 
            this.lblSmooth.Name = "lblSmooth";
            this.lblSmooth.Size = new System.Drawing.Size(68, 22);
            this.lblSmooth.Text = "Smoothing:";
            // 
            // cboSmooth
            // 
            this.cboSmooth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSmooth.Items.AddRange(new object[] {
            "No Smoothing",
            "On Due Date",
            "With Smoothing"});
            this.cboSmooth.Name = "cboSmooth";
            this.cboSmooth.Size = new System.Drawing.Size(110, 25);
            this.cboSmooth.ToolTipText = "Smoothing of tracked payments in graphs and reports";
            this.cboSmooth.SelectedIndexChanged += new System.EventHandler(this.cboSmooth_SelectedIndexChanged);
            // 
            // lblPlanningDate
            // 
            this.lblPlanningDate.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblPlanningDate.Name = "lblPlanningDate";
            this.lblPlanningDate.Size = new System.Drawing.Size(8, 22);
            this.lblPlanningDate.Text = "";
            // 
            // tabViews
            // 
            this.tabViews.Controls.Add(this.tpgBudget);
            this.tabViews.Controls.Add(this.tpgAccounting);
            this.tabViews.Controls.Add(this.tpgTracking);
            this.tabViews.Controls.Add(this.tpgSpending);
            this.tabViews.Controls.Add(this.tpgCashFlow);
            this.tabViews.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabViews.Location = new System.Drawing.Point(0, 49);
            this.tabViews.Name = "tabViews";
            this.tabViews.SelectedIndex = 0;
            this.tabViews.ShowToolTips = true;
            this.tabViews.Size = new System.Drawing.Size(984, 24);
            this.tabViews.TabIndex = 2;
            this.tabViews.SelectedIndexChanged += new System.EventHandler(this.tabViews_SelectedIndexChanged);
            // 
            // tpgBudget
            // 
            this.tpgBudget.Location = new System.Drawing.Point(4, 22);
            this.tpgBudget.Name = "tpgBudget";
            this.tpgBudget.Size = new System.Drawing.Size(976, 0);
            this.tpgBudget.TabIndex = 0;
            this.tpgBudget.Text = "Budget View";
            // 
            // tpgAccounting
            // 
            this.tpgAccounting.Location = new System.Drawing.Point(4, 22);
            this.tpgAccounting.Name = "tpgAccounting";
            this.tpgAccounting.Size = new System.Drawing.Size(976, 0);
            this.tpgAccounting.TabIndex = 1;
            this.tpgAccounting.Text = "Accounting View";
            // 
            // tpgTracking
            // 
            this.tpgTracking.Location = new System.Drawing.Point(4, 22);
            this.tpgTracking.Name = "tpgTracking";
            this.tpgTracking.Size = new System.Drawing.Size(976, 0);
            this.tpgTracking.TabIndex = 2;
            this.tpgTracking.Text = "Tracking View";
            // 
            // tpgSpending
            // 
            this.tpgSpending.Location = new System.Drawing.Point(4, 22);
            this.tpgSpending.Name = "tpgSpending";
            this.tpgSpending.Size = new System.Drawing.Size(976, 0);
            this.tpgSpending.TabIndex = 3;
            this.tpgSpending.Text = "Pay Period View";
            // 
            // tpgCashFlow
            // 
            this.tpgCashFlow.Location = new System.Drawing.Point(4, 22);
            this.tpgCashFlow.Name = "tpgCashFlow";
            this.tpgCashFlow.Size = new System.Drawing.Size(976, 0);
            this.tpgCashFlow.TabIndex = 4;
            this.tpgCashFlow.Text = "Cash Flow View";
            // 
            // pnlSteps
            // 
            this.pnlSteps.Controls.Add(this.lvwSteps);
            this.pnlSteps.Controls.Add(this.btnCloseSteps);
            this.pnlSteps.Controls.Add(this.lblSteps);
            this.pnlSteps.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSteps.Location = new System.Drawing.Point(754, 73);
            this.pnlSteps.Name = "pnlSteps";
            this.pnlSteps.Size = new System.Drawing.Size(230, 466);
            this.pnlSteps.TabIndex = 3;
            this.pnlSteps.Visible = false;
            // 
            // lvwSteps
            // 
            this.lvwSteps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colStep});
            this.lvwSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwSteps.FullRowSelect = true;
            this.lvwSteps.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwSteps.Location = new System.Drawing.Point(0, 20);
            this.lvwSteps.MultiSelect = false;
            this.lvwSteps.Name = "lvwSteps";
            this.lvwSteps.ShowItemToolTips = true;
            this.lvwSteps.Size = new System.Drawing.Size(230, 446);
            this.lvwSteps.TabIndex = 2;
            this.lvwSteps.UseCompatibleStateImageBehavior = false;
            this.lvwSteps.View = System.Windows.Forms.View.Details;
            this.lvwSteps.DoubleClick += new System.EventHandler(this.lvwSteps_DoubleClick);
            // 
            // colStep
            // 
            this.colStep.Text = "Task";
            this.colStep.Width = 2000;
            // 
            // btnCloseSteps
            // 
            this.btnCloseSteps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseSteps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseSteps.Location = new System.Drawing.Point(210, 0);
            this.btnCloseSteps.Name = "btnCloseSteps";
            this.btnCloseSteps.Size = new System.Drawing.Size(20, 20);
            this.btnCloseSteps.TabIndex = 1;
            this.btnCloseSteps.Text = "x";
            this.btnCloseSteps.UseVisualStyleBackColor = true;
            this.btnCloseSteps.Click += new System.EventHandler(this.btnCloseSteps_Click);
            // 
            // lblSteps
            // 
            this.lblSteps.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblSteps.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSteps.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSteps.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblSteps.Location = new System.Drawing.Point(0, 0);
            this.lblSteps.Name = "lblSteps";
            this.lblSteps.Size = new System.Drawing.Size(230, 20);
            this.lblSteps.TabIndex = 0;
            this.lblSteps.Text = "Suggested Tasks";
            this.lblSteps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus,
            this.lblContext,
            this.lblStatus1,
            this.lblStatus2,
            this.lblStatus3,
            this.lblStatus4,
            this.lblBar,
            this.lblImage});
            this.statusStrip.Location = new System.Drawing.Point(0, 539);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.Size = new System.Drawing.Size(984, 22);
            this.statusStrip.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(600, 17);
            this.lblStatus.Spring = true;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContext
            // 
            this.lblContext.Name = "lblContext";
            this.lblContext.Size = new System.Drawing.Size(0, 17);
            // 
            // lblStatus1
            // 
            this.lblStatus1.Name = "lblStatus1";
            this.lblStatus1.Size = new System.Drawing.Size(0, 17);
            // 
            // lblStatus2
            // 
            this.lblStatus2.Name = "lblStatus2";
            this.lblStatus2.Size = new System.Drawing.Size(0, 17);
            // 
            // lblStatus3
            // 
            this.lblStatus3.Name = "lblStatus3";
            this.lblStatus3.Size = new System.Drawing.Size(0, 17);
            // 
            // lblStatus4
            // 
            this.lblStatus4.Name = "lblStatus4";
            this.lblStatus4.Size = new System.Drawing.Size(0, 17);
            // 
            // lblBar
            // 
            this.lblBar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lblBar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lblBar.Name = "lblBar";
            this.lblBar.Size = new System.Drawing.Size(0, 17);
            // 
            // lblImage
            // 
            this.lblImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lblImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(0, 17);
            // 
            // contextMenuGrids
            // 
            this.contextMenuGrids.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuCopy,
            this.cmnuPreview});
            this.contextMenuGrids.Name = "contextMenuGrids";
            this.contextMenuGrids.Size = new System.Drawing.Size(146, 48);
            // 
            // cmnuCopy
            // 
            this.cmnuCopy.Name = "cmnuCopy";
            this.cmnuCopy.Size = new System.Drawing.Size(145, 22);
            this.cmnuCopy.Text = "Copy";
            this.cmnuCopy.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // cmnuPreview
            // 
            this.cmnuPreview.Name = "cmnuPreview";
            this.cmnuPreview.Size = new System.Drawing.Size(145, 22);
            this.cmnuPreview.Text = "Print Preview";
            this.cmnuPreview.Click += new System.EventHandler(this.printPreviewToolStripButton_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.IsMdiContainer = true;
            this.Controls.Add(this.pnlSteps);
            this.Controls.Add(this.tabViews);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FrmMain";
            this.Text = "Budget";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.MdiChildActivate += new System.EventHandler(this.FrmMain_MdiChildActivate);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmMain_HelpRequested);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tabViews.ResumeLayout(false);
            this.pnlSteps.ResumeLayout(false);
            this.contextMenuGrids.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem backupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem passwordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compactToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem budgetReportsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem paymentReportsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem trackingReportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customiseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scenariosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem situationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem upToDateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem regenerateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem syncShortToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem editCategoriesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editAccountsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpTopicToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stepsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newFeaturesToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip;
        public System.Windows.Forms.ToolStripButton printPreviewToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tbbSummaryOnly;
        private System.Windows.Forms.ToolStripButton tbbPerBudgetPeriod;
        private System.Windows.Forms.ToolStripButton tbbGrid;
        private System.Windows.Forms.ToolStripButton tbbInactive;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tbbSnapshot;
        private System.Windows.Forms.ToolStripButton tbbAcBalances;
        private System.Windows.Forms.ToolStripLabel lblSmooth;
        private System.Windows.Forms.ToolStripComboBox cboSmooth;
        private System.Windows.Forms.ToolStripLabel lblPlanningDate;
        private System.Windows.Forms.TabControl tabViews;
        private System.Windows.Forms.TabPage tpgBudget;
        private System.Windows.Forms.TabPage tpgAccounting;
        private System.Windows.Forms.TabPage tpgTracking;
        private System.Windows.Forms.TabPage tpgSpending;
        private System.Windows.Forms.TabPage tpgCashFlow;
        private System.Windows.Forms.Panel pnlSteps;
        private System.Windows.Forms.ListView lvwSteps;
        private System.Windows.Forms.ColumnHeader colStep;
        private System.Windows.Forms.Button btnCloseSteps;
        private System.Windows.Forms.Label lblSteps;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripStatusLabel lblContext;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus2;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus3;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus4;
        private System.Windows.Forms.ToolStripStatusLabel lblBar;
        private System.Windows.Forms.ToolStripStatusLabel lblImage;
        public System.Windows.Forms.ContextMenuStrip contextMenuGrids;
        private System.Windows.Forms.ToolStripMenuItem cmnuCopy;
        private System.Windows.Forms.ToolStripMenuItem cmnuPreview;
    }
}
