namespace BudgetInterface
{
    partial class FrmSpending
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (MainForm != null)
            {
                MainForm.SpendingForm = null;
                MainForm.ClearStatus(EView.Spending);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSpending));
            this.contextMenuGrids = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuCopyGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuPrintGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.ctlPaymentActualGrid = new PaymentActualGrid();
            this.label2 = new System.Windows.Forms.Label();
            this.dtmFrom = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnDeleteGenerated = new System.Windows.Forms.Button();
            this.txtPeriod = new System.Windows.Forms.TextBox();
            this.cboDates = new System.Windows.Forms.ComboBox();
            this.dtmTo = new System.Windows.Forms.DateTimePicker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnMin = new System.Windows.Forms.Button();
            this.pnlIntro = new System.Windows.Forms.Panel();
            this.btnAppearance = new System.Windows.Forms.Button();
            this.picBudget = new System.Windows.Forms.PictureBox();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.lblView = new System.Windows.Forms.Label();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaymentReports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaymentListPayPeriod = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaymentFormPayPeriod = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSpendingList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSpendingReportPayPeriod = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComparisonReports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTrackingPayPeriod = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIncomeExpensesPayPeriod = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSpendingPayPeriod = new System.Windows.Forms.ToolStripMenuItem();
            this.spcPiechart = new System.Windows.Forms.SplitContainer();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnltop = new System.Windows.Forms.Panel();
            this.ctlpaymentForecastGrid = new PaymentForecastGrid();
            this.pnlHide = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpgPayments = new System.Windows.Forms.TabPage();
            this.tpgCashflow = new System.Windows.Forms.TabPage();
            this.ctlcashflow = new Cashflow();
            this.contextMenuGrids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlIntro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBudget)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.spcPiechart.Panel1.SuspendLayout();
            this.spcPiechart.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnltop.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpgPayments.SuspendLayout();
            this.tpgCashflow.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuGrids
            // 
            this.contextMenuGrids.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuCopyGrid,
            this.cmnuPrintGrid});
            this.contextMenuGrids.Name = "contextMenuStripSchedule";
            this.contextMenuGrids.Size = new System.Drawing.Size(150, 48);
            // 
            // cmnuCopyGrid
            // 
            this.cmnuCopyGrid.Name = "cmnuCopyGrid";
            this.cmnuCopyGrid.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.cmnuCopyGrid.Size = new System.Drawing.Size(149, 22);
            this.cmnuCopyGrid.Text = "Copy";
            // 
            // cmnuPrintGrid
            // 
            this.cmnuPrintGrid.Name = "cmnuPrintGrid";
            this.cmnuPrintGrid.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P;
            this.cmnuPrintGrid.Size = new System.Drawing.Size(149, 22);
            this.cmnuPrintGrid.Text = "Print...";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(23, 23);
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ctlPaymentActualGrid
            // 
            this.ctlPaymentActualGrid.AllowEdits = true;
            this.ctlPaymentActualGrid.CategorySort = false;
            this.ctlPaymentActualGrid.CurrentCategory = null;
            this.ctlPaymentActualGrid.DefaultFromCategory = true;
            this.ctlPaymentActualGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlPaymentActualGrid.Location = new System.Drawing.Point(3, 3);
            this.ctlPaymentActualGrid.Name = "ctlPaymentActualGrid";
            this.ctlPaymentActualGrid.Padding = new System.Windows.Forms.Padding(3);
            this.ctlPaymentActualGrid.ReverseSort = true;
            this.ctlPaymentActualGrid.SaveColumnSettings = true;
            this.ctlPaymentActualGrid.ShowBorder = true;
            this.ctlPaymentActualGrid.ShowBudget = true;
            this.ctlPaymentActualGrid.ShowDelayAll = false;
            this.ctlPaymentActualGrid.ShowHelp = true;
            this.ctlPaymentActualGrid.ShowMenuDates = false;
            this.ctlPaymentActualGrid.Size = new System.Drawing.Size(804, 163);
            this.ctlPaymentActualGrid.TabIndex = 0;
            this.ctlPaymentActualGrid.UpdateEnabled = false;
            this.ctlPaymentActualGrid.TranDetailToBeDelayed += new TranDetailAddedEventHandler(this.ctlPaymentActualGrid_TranDetailToBeDelayed);
            this.ctlPaymentActualGrid.TranDetailToBeSeparated += new TranDetailAddedEventHandler(this.ctlPaymentActualGrid_TranDetailToBeSeparated);
            this.ctlPaymentActualGrid.ViewBudget += new TranDetailAddedEventHandler(this.ctlPaymentActualGrid_ViewBudget);
            this.ctlPaymentActualGrid.PaymentHelpRequested += new System.EventHandler(this.ctlPaymentActualGrid_PaymentHelpRequested);
            this.ctlPaymentActualGrid.UpdateEnable += new System.EventHandler(this.ctlPaymentActualGrid_UpdateEnable);
            this.ctlPaymentActualGrid.UpdateDisable += new System.EventHandler(this.ctlPaymentActualGrid_UpdateDisable);
            this.ctlPaymentActualGrid.Preview += new System.EventHandler(this.ctlPaymentActualGrid_Preview);
            this.ctlPaymentActualGrid.vsHistory += new CategorySelectEventHandler(this.ctlPaymentActualGrid_vsHistory);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(205, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "To:";
            this.label2.Visible = false;
            // 
            // dtmFrom
            // 
            this.dtmFrom.CustomFormat = "dd MMM yy ddd";
            this.dtmFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmFrom.Location = new System.Drawing.Point(96, 3);
            this.dtmFrom.Name = "dtmFrom";
            this.dtmFrom.Size = new System.Drawing.Size(105, 20);
            this.dtmFrom.TabIndex = 7;
            this.dtmFrom.Visible = false;
            this.dtmFrom.ValueChanged += new System.EventHandler(this.fromDateDateTimePicker_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Pay period:";
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(61, 2);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(27, 23);
            this.btnPrevious.TabIndex = 12;
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(403, 2);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(27, 23);
            this.btnNext.TabIndex = 13;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.txtPeriod);
            this.panel1.Controls.Add(this.cboDates);
            this.panel1.Controls.Add(this.dtmTo);
            this.panel1.Controls.Add(this.dtmFrom);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.btnPrevious);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1161, 26);
            this.panel1.TabIndex = 3;
            // 
            // panel6
            // 
            this.panel6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel6.Controls.Add(this.btnDeleteGenerated);
            this.panel6.Location = new System.Drawing.Point(430, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(737, 26);
            this.panel6.TabIndex = 59;
            // 
            // btnDeleteGenerated
            // 
            this.btnDeleteGenerated.Location = new System.Drawing.Point(6, 2);
            this.btnDeleteGenerated.Name = "btnDeleteGenerated";
            this.btnDeleteGenerated.Size = new System.Drawing.Size(130, 23);
            this.btnDeleteGenerated.TabIndex = 0;
            this.btnDeleteGenerated.Text = "Delete/Delay Planned";
            this.toolTip1.SetToolTip(this.btnDeleteGenerated, "Delete or delay the planned payments of this pay period");
            this.btnDeleteGenerated.UseVisualStyleBackColor = true;
            this.btnDeleteGenerated.Click += new System.EventHandler(this.btnDeleteGenerated_Click);
            // 
            // txtPeriod
            // 
            this.txtPeriod.BackColor = System.Drawing.Color.White;
            this.txtPeriod.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPeriod.ForeColor = System.Drawing.Color.Maroon;
            this.txtPeriod.Location = new System.Drawing.Point(231, 3);
            this.txtPeriod.Name = "txtPeriod";
            this.txtPeriod.ReadOnly = true;
            this.txtPeriod.Size = new System.Drawing.Size(168, 19);
            this.txtPeriod.TabIndex = 37;
            this.txtPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cboDates
            // 
            this.cboDates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboDates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDates.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cboDates.FormattingEnabled = true;
            this.cboDates.Location = new System.Drawing.Point(94, 2);
            this.cboDates.Name = "cboDates";
            this.cboDates.Size = new System.Drawing.Size(134, 21);
            this.cboDates.TabIndex = 36;
            this.cboDates.SelectedIndexChanged += new System.EventHandler(this.cboDates_SelectedIndexChanged);
            // 
            // dtmTo
            // 
            this.dtmTo.CustomFormat = "dd MMM yy ddd";
            this.dtmTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmTo.Location = new System.Drawing.Point(227, 3);
            this.dtmTo.Name = "dtmTo";
            this.dtmTo.Size = new System.Drawing.Size(105, 20);
            this.dtmTo.TabIndex = 9;
            this.dtmTo.Visible = false;
            this.dtmTo.ValueChanged += new System.EventHandler(this.toDateTimePicker_ValueChanged);
            // 
            // btnMin
            // 
            this.btnMin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMin.ForeColor = System.Drawing.Color.MediumBlue;
            this.btnMin.Location = new System.Drawing.Point(321, 0);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(22, 22);
            this.btnMin.TabIndex = 5;
            this.btnMin.TabStop = false;
            this.btnMin.Text = "X";
            this.btnMin.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.btnMin, "Hide the graph\r\n(Customise to show it again)");
            this.btnMin.UseVisualStyleBackColor = true;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // pnlIntro
            // 
            this.pnlIntro.BackColor = System.Drawing.Color.Maroon;
            this.pnlIntro.Controls.Add(this.btnAppearance);
            this.pnlIntro.Controls.Add(this.picBudget);
            this.pnlIntro.Controls.Add(this.lblFormTitle);
            this.pnlIntro.Controls.Add(this.panel1);
            this.pnlIntro.Controls.Add(this.lblView);
            this.pnlIntro.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlIntro.Location = new System.Drawing.Point(0, 0);
            this.pnlIntro.Name = "pnlIntro";
            this.pnlIntro.Size = new System.Drawing.Size(1161, 66);
            this.pnlIntro.TabIndex = 14;
            // 
            // btnAppearance
            // 
            this.btnAppearance.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAppearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAppearance.ForeColor = System.Drawing.Color.Maroon;
            // Mono paints a button in the colour of its panel; the button's own colour keeps the maroon text readable.
            this.btnAppearance.BackColor = System.Drawing.SystemColors.Control;
            this.btnAppearance.Location = new System.Drawing.Point(1071, 3);
            this.btnAppearance.Name = "btnAppearance";
            this.btnAppearance.Size = new System.Drawing.Size(84, 33);
            this.btnAppearance.TabIndex = 32;
            this.btnAppearance.Text = "Customise";
            this.btnAppearance.UseVisualStyleBackColor = true;
            this.btnAppearance.Click += new System.EventHandler(this.btnAppearance_Click);
            // 
            // picBudget
            // 
            this.picBudget.Image = ((System.Drawing.Image)(resources.GetObject("picBudget.Image")));
            this.picBudget.Location = new System.Drawing.Point(0, 1);
            this.picBudget.Name = "picBudget";
            this.picBudget.Size = new System.Drawing.Size(38, 31);
            this.picBudget.TabIndex = 12;
            this.picBudget.TabStop = false;
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.AutoSize = true;
            this.lblFormTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormTitle.ForeColor = System.Drawing.Color.White;
            this.lblFormTitle.Location = new System.Drawing.Point(33, 4);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(163, 24);
            this.lblFormTitle.TabIndex = 11;
            this.lblFormTitle.Text = "Pay Period View";
            // 
            // lblView
            // 
            this.lblView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblView.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblView.ForeColor = System.Drawing.Color.White;
            this.lblView.Location = new System.Drawing.Point(194, -1);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(849, 39);
            this.lblView.TabIndex = 13;
            this.lblView.Text = "View my finances one pay period at a time\r\nEnter actual payments and adjust planned payments";
            this.lblView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReports});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1161, 24);
            this.menuStrip.TabIndex = 28;
            this.menuStrip.Text = "menuStrip1";
            this.menuStrip.Visible = false;
            // 
            // mnuReports
            // 
            this.mnuReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPaymentReports,
            this.mnuComparisonReports});
            this.mnuReports.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.mnuReports.Name = "mnuReports";
            this.mnuReports.Size = new System.Drawing.Size(59, 20);
            this.mnuReports.Text = "&Reports";
            // 
            // mnuPaymentReports
            // 
            this.mnuPaymentReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPaymentListPayPeriod,
            this.mnuPaymentFormPayPeriod,
            this.mnuSpendingList,
            this.mnuSpendingReportPayPeriod});
            this.mnuPaymentReports.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.mnuPaymentReports.Name = "mnuPaymentReports";
            this.mnuPaymentReports.Size = new System.Drawing.Size(164, 22);
            this.mnuPaymentReports.Text = "Payment Reports";
            // 
            // mnuPaymentListPayPeriod
            // 
            this.mnuPaymentListPayPeriod.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.mnuPaymentListPayPeriod.Name = "mnuPaymentListPayPeriod";
            this.mnuPaymentListPayPeriod.Size = new System.Drawing.Size(229, 22);
            this.mnuPaymentListPayPeriod.Text = "Payment List - Pay Period";
            this.mnuPaymentListPayPeriod.ToolTipText = "Lists recorded and/or forecast payments in a pay period and calculates total amounts";
            this.mnuPaymentListPayPeriod.Click += new System.EventHandler(this.planningListPayPeriodToolStripMenuItem_Click);
            // 
            // mnuPaymentFormPayPeriod
            // 
            this.mnuPaymentFormPayPeriod.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.mnuPaymentFormPayPeriod.Name = "mnuPaymentFormPayPeriod";
            this.mnuPaymentFormPayPeriod.Size = new System.Drawing.Size(229, 22);
            this.mnuPaymentFormPayPeriod.Text = "Payment Form - Pay Period";
            this.mnuPaymentFormPayPeriod.Click += new System.EventHandler(this.paymentFormPayPeriodToolStripMenuItem_Click);
            // 
            // mnuSpendingList
            // 
            this.mnuSpendingList.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.mnuSpendingList.Name = "mnuSpendingList";
            this.mnuSpendingList.Size = new System.Drawing.Size(229, 22);
            this.mnuSpendingList.Text = "Spending List - Pay Period";
            this.mnuSpendingList.Click += new System.EventHandler(this.spendingListToolStripMenuItem_Click);
            // 
            // mnuSpendingReportPayPeriod
            // 
            this.mnuSpendingReportPayPeriod.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.mnuSpendingReportPayPeriod.Name = "mnuSpendingReportPayPeriod";
            this.mnuSpendingReportPayPeriod.Size = new System.Drawing.Size(229, 22);
            this.mnuSpendingReportPayPeriod.Text = "Spending Report - Pay Period";
            this.mnuSpendingReportPayPeriod.Click += new System.EventHandler(this.spendingReportPayPeriodToolStripMenuItem_Click);
            // 
            // mnuComparisonReports
            // 
            this.mnuComparisonReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTrackingPayPeriod,
            this.mnuSpendingPayPeriod});
            this.mnuComparisonReports.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.mnuComparisonReports.Name = "mnuComparisonReports";
            this.mnuComparisonReports.Size = new System.Drawing.Size(164, 22);
            this.mnuComparisonReports.Text = "Tracking Reports";
            // 
            // mnuTrackingPayPeriod
            // 
            this.mnuTrackingPayPeriod.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.mnuTrackingPayPeriod.Name = "mnuTrackingPayPeriod";
            this.mnuTrackingPayPeriod.Size = new System.Drawing.Size(225, 22);
            this.mnuTrackingPayPeriod.Text = "Tracking Report - Pay Period";
            this.mnuTrackingPayPeriod.ToolTipText = "Compares total amounts for recorded payments vs scheduled payments, during a selected pay period.";
            this.mnuTrackingPayPeriod.Click += new System.EventHandler(this.mnuTrackingPayPeriod_Click);
            // 
            // mnuIncomeExpensesPayPeriod
            // 
            this.mnuIncomeExpensesPayPeriod.Name = "mnuIncomeExpensesPayPeriod";
            this.mnuIncomeExpensesPayPeriod.Size = new System.Drawing.Size(225, 22);
            // 
            // mnuSpendingPayPeriod
            // 
            this.mnuSpendingPayPeriod.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.mnuSpendingPayPeriod.Name = "mnuSpendingPayPeriod";
            this.mnuSpendingPayPeriod.Size = new System.Drawing.Size(563, 22);
            this.mnuSpendingPayPeriod.Text = "Spending Report - Pay Period";
            this.mnuSpendingPayPeriod.ToolTipText = "Compares total amounts for committed payments vs all recorded payments, during a selected pay period.";
            this.mnuSpendingPayPeriod.Click += new System.EventHandler(this.mnuSpendingPayPeriod_Click);
            // 
            // spcPiechart
            // 
            this.spcPiechart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcPiechart.Location = new System.Drawing.Point(0, 0);
            this.spcPiechart.Name = "spcPiechart";
            this.spcPiechart.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcPiechart.Panel1
            // 
            this.spcPiechart.Panel1.Controls.Add(this.btnMin);
            this.spcPiechart.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // spcPiechart.Panel2
            // 
            this.spcPiechart.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spcPiechart.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spcPiechart.Size = new System.Drawing.Size(343, 337);
            this.spcPiechart.SplitterDistance = 165;
            this.spcPiechart.SplitterWidth = 3;
            this.spcPiechart.TabIndex = 16;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.spcPiechart);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(818, 68);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(343, 337);
            this.pnlRight.TabIndex = 29;
            // 
            // pnltop
            // 
            this.pnltop.Controls.Add(this.pnlIntro);
            this.pnltop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnltop.Location = new System.Drawing.Point(0, 0);
            this.pnltop.Name = "pnltop";
            this.pnltop.Size = new System.Drawing.Size(1161, 68);
            this.pnltop.TabIndex = 30;
            // 
            // ctlpaymentForecastGrid
            // 
            this.ctlpaymentForecastGrid.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.ctlpaymentForecastGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctlpaymentForecastGrid.Location = new System.Drawing.Point(3, 166);
            this.ctlpaymentForecastGrid.Name = "ctlpaymentForecastGrid";
            this.ctlpaymentForecastGrid.Size = new System.Drawing.Size(804, 142);
            this.ctlpaymentForecastGrid.TabIndex = 31;
            // 
            // pnlHide
            // 
            this.pnlHide.Location = new System.Drawing.Point(0, 0);
            this.pnlHide.Name = "pnlHide";
            this.pnlHide.Size = new System.Drawing.Size(200, 100);
            this.pnlHide.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpgPayments);
            this.tabControl1.Controls.Add(this.tpgCashflow);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 68);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(30, 3);
            this.tabControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(818, 337);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabStop = false;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpgPayments
            // 
            this.tpgPayments.Controls.Add(this.ctlPaymentActualGrid);
            this.tpgPayments.Controls.Add(this.ctlpaymentForecastGrid);
            this.tpgPayments.Location = new System.Drawing.Point(4, 22);
            this.tpgPayments.Name = "tpgPayments";
            this.tpgPayments.Padding = new System.Windows.Forms.Padding(3);
            this.tpgPayments.Size = new System.Drawing.Size(810, 311);
            this.tpgPayments.TabIndex = 0;
            this.tpgPayments.Text = "Payments";
            this.tpgPayments.UseVisualStyleBackColor = true;
            // 
            // tpgCashflow
            // 
            this.tpgCashflow.Controls.Add(this.ctlcashflow);
            this.tpgCashflow.Location = new System.Drawing.Point(4, 22);
            this.tpgCashflow.Name = "tpgCashflow";
            this.tpgCashflow.Padding = new System.Windows.Forms.Padding(3);
            this.tpgCashflow.Size = new System.Drawing.Size(810, 287);
            this.tpgCashflow.TabIndex = 1;
            this.tpgCashflow.Text = "Daily Cash Flow";
            this.tpgCashflow.UseVisualStyleBackColor = true;
            // 
            // ctlcashflow
            // 
            this.ctlcashflow.AccountBalances = false;
            this.ctlcashflow.AllowPeriod = false;
            this.ctlcashflow.DailyCashFlow = true;
            this.ctlcashflow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlcashflow.Location = new System.Drawing.Point(3, 3);
            this.ctlcashflow.Name = "ctlcashflow";
            this.ctlcashflow.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctlcashflow.Size = new System.Drawing.Size(804, 281);
            this.ctlcashflow.TabIndex = 0;
            this.ctlcashflow.UpdateEnabled = false;
            this.ctlcashflow.UpdateEnable += new System.EventHandler(this.ctlcashflow_UpdateEnable);
            this.ctlcashflow.UpdateDisable += new System.EventHandler(this.ctlcashflow_UpdateDisable);
            // 
            // FrmSpending
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1161, 405);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnltop);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmSpending";
            this.ShowIcon = false;
            this.Text = "Pay Period View";
            this.Activated += new System.EventHandler(this.FrmSpending_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSpending_FormClosed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmSpending_HelpRequested);
            this.Resize += new System.EventHandler(this.FrmSpending_Resize);
            this.contextMenuGrids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlIntro.ResumeLayout(false);
            this.pnlIntro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBudget)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.spcPiechart.Panel1.ResumeLayout(false);
            this.spcPiechart.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnltop.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpgPayments.ResumeLayout(false);
            this.tpgCashflow.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.ContextMenuStrip contextMenuGrids;
        private System.Windows.Forms.ToolStripMenuItem cmnuCopyGrid;
        private System.Windows.Forms.ToolStripMenuItem cmnuPrintGrid;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtmFrom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel pnlIntro;
        private System.Windows.Forms.Label lblView;
        private System.Windows.Forms.PictureBox picBudget;
        protected System.Windows.Forms.Label lblFormTitle;
        private System.Windows.Forms.MenuStrip menuStrip;
        protected System.Windows.Forms.ToolStripMenuItem mnuReports;
        private System.Windows.Forms.ToolStripMenuItem mnuSpendingPayPeriod;
        private System.Windows.Forms.ToolStripMenuItem mnuSpendingList;
        private System.Windows.Forms.ToolStripMenuItem mnuTrackingPayPeriod;
        private System.Windows.Forms.ToolStripMenuItem mnuIncomeExpensesPayPeriod;
        private System.Windows.Forms.ToolStripMenuItem mnuPaymentListPayPeriod;
        private System.Windows.Forms.ToolStripMenuItem mnuPaymentReports;
        private System.Windows.Forms.ToolStripMenuItem mnuComparisonReports;
        private System.Windows.Forms.ToolStripMenuItem mnuSpendingReportPayPeriod;
        private System.Windows.Forms.ToolStripMenuItem mnuPaymentFormPayPeriod;
        private System.Windows.Forms.SplitContainer spcPiechart;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.ComboBox cboDates;
        private System.Windows.Forms.TextBox txtPeriod;
        private System.Windows.Forms.DateTimePicker dtmTo;
        private System.Windows.Forms.Panel pnltop;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnDeleteGenerated;
        private PaymentForecastGrid ctlpaymentForecastGrid;
        private System.Windows.Forms.Button btnAppearance;
        public System.Windows.Forms.Panel pnlHide;
        public PaymentActualGrid ctlPaymentActualGrid;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpgPayments;
        private System.Windows.Forms.TabPage tpgCashflow;
    }
}
