using BudgetInterface.Controls;

namespace BudgetInterface
{
    partial class FrmSituation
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
            if (this.CurrentDS != null)
            {
                this.CurrentDS.Transaction.OnTransactionChanged -= Transaction_OnChanged;
                this.CurrentDS.Schedule.OnScheduleChanged -= this.Transaction_OnChanged;
            }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSituation));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnArrears = new System.Windows.Forms.Button();
            this.btnPlanningList = new System.Windows.Forms.Button();
            this.btnHide = new System.Windows.Forms.Button();
            this.cbxShowSituation = new System.Windows.Forms.CheckBox();
            this.cbxRemind = new System.Windows.Forms.CheckBox();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pctQuestion = new System.Windows.Forms.PictureBox();
            this.cbxDetails = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.grd = new System.Windows.Forms.DataGridView();
            this.colSituation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Graphs = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuGrids = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuCopyGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.pnlPrint = new System.Windows.Forms.Panel();
            this.res = new BudgetInterface.Controls.ShowResults();
            this.pnlPrintop = new System.Windows.Forms.Panel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblWMB = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctQuestion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            this.contextMenuGrids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            this.pnlPrint.SuspendLayout();
            this.pnlPrintop.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(765, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "&Close";
            this.toolTip1.SetToolTip(this.btnCancel, "Close the Situation");
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.button1);
            this.pnlBottom.Controls.Add(this.btnArrears);
            this.pnlBottom.Controls.Add(this.btnPlanningList);
            this.pnlBottom.Controls.Add(this.btnHide);
            this.pnlBottom.Controls.Add(this.cbxShowSituation);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 631);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(852, 30);
            this.pnlBottom.TabIndex = 14;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 70;
            this.button1.Text = "&Print";
            this.toolTip1.SetToolTip(this.button1, "Preview the key indicators for printing");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // btnArrears
            // 
            this.btnArrears.Location = new System.Drawing.Point(93, 5);
            this.btnArrears.Name = "btnArrears";
            this.btnArrears.Size = new System.Drawing.Size(75, 23);
            this.btnArrears.TabIndex = 71;
            this.btnArrears.Text = "&Arrears";
            this.toolTip1.SetToolTip(this.btnArrears, "Preview the Arrears Report");
            this.btnArrears.UseVisualStyleBackColor = true;
            this.btnArrears.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnPlanningList
            // 
            this.btnPlanningList.Location = new System.Drawing.Point(174, 5);
            this.btnPlanningList.Name = "btnPlanningList";
            this.btnPlanningList.Size = new System.Drawing.Size(130, 23);
            this.btnPlanningList.TabIndex = 72;
            this.btnPlanningList.Text = "Pay Period P&osition";
            this.toolTip1.SetToolTip(this.btnPlanningList, "Preview the Pay Period Position report");
            this.btnPlanningList.UseVisualStyleBackColor = true;
            this.btnPlanningList.Click += new System.EventHandler(this.btnPlanningList_Click);
            // 
            // btnHide
            // 
            this.btnHide.Location = new System.Drawing.Point(349, 5);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(116, 23);
            this.btnHide.TabIndex = 96;
            this.btnHide.Text = "^^ Hide Payments";
            this.toolTip1.SetToolTip(this.btnHide, "Show payments for the selected payment group");
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // cbxShowSituation
            // 
            this.cbxShowSituation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxShowSituation.AutoSize = true;
            this.cbxShowSituation.Location = new System.Drawing.Point(560, 9);
            this.cbxShowSituation.Name = "cbxShowSituation";
            this.cbxShowSituation.Size = new System.Drawing.Size(196, 17);
            this.cbxShowSituation.TabIndex = 69;
            this.cbxShowSituation.Text = "Show Situation as budget is opened";
            this.toolTip1.SetToolTip(this.cbxShowSituation, "Whether to always show the Situation as a budget is opened");
            this.cbxShowSituation.UseVisualStyleBackColor = true;
            this.cbxShowSituation.CheckedChanged += new System.EventHandler(this.cbxShowSituation_CheckedChanged);
            // 
            // cbxRemind
            // 
            this.cbxRemind.AutoSize = true;
            this.cbxRemind.Location = new System.Drawing.Point(143, 15);
            this.cbxRemind.Name = "cbxRemind";
            this.cbxRemind.Size = new System.Drawing.Size(163, 17);
            this.cbxRemind.TabIndex = 65;
            this.cbxRemind.Text = "Remind all Regular payments";
            this.toolTip1.SetToolTip(this.cbxRemind, "Whether to include all regular payments in the Reminders");
            this.cbxRemind.UseVisualStyleBackColor = true;
            this.cbxRemind.CheckedChanged += new System.EventHandler(this.cbxRemind_CheckedChanged);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblStartDate);
            this.pnlTop.Controls.Add(this.pictureBox1);
            this.pnlTop.Controls.Add(this.pctQuestion);
            this.pnlTop.Controls.Add(this.cbxDetails);
            this.pnlTop.Controls.Add(this.label2);
            this.pnlTop.Controls.Add(this.label9);
            this.pnlTop.Controls.Add(this.cbxRemind);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 160);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(852, 43);
            this.pnlTop.TabIndex = 15;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartDate.Location = new System.Drawing.Point(307, 16);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(127, 13);
            this.lblStartDate.TabIndex = 98;
            this.lblStartDate.Text = "Message about start date";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(830, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(18, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 68;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "Help");
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pctQuestion
            // 
            this.pctQuestion.InitialImage = ((System.Drawing.Image)(resources.GetObject("pctQuestion.InitialImage")));
            this.pctQuestion.Location = new System.Drawing.Point(35, -58);
            this.pctQuestion.Name = "pctQuestion";
            this.pctQuestion.Size = new System.Drawing.Size(100, 50);
            this.pctQuestion.TabIndex = 66;
            this.pctQuestion.TabStop = false;
            this.pctQuestion.Visible = false;
            // 
            // cbxDetails
            // 
            this.cbxDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbxDetails.AutoSize = true;
            this.cbxDetails.Checked = true;
            this.cbxDetails.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxDetails.Location = new System.Drawing.Point(147, 21);
            this.cbxDetails.Name = "cbxDetails";
            this.cbxDetails.Size = new System.Drawing.Size(88, 17);
            this.cbxDetails.TabIndex = 65;
            this.cbxDetails.Text = "Show Details";
            this.cbxDetails.UseVisualStyleBackColor = true;
            this.cbxDetails.Visible = false;
            this.cbxDetails.CheckedChanged += new System.EventHandler(this.cbxDetails_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Maroon;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(494, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 21);
            this.label2.TabIndex = 64;
            this.label2.Text = "Account Status";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Maroon;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(-1, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(137, 21);
            this.label9.TabIndex = 63;
            this.label9.Text = "Payments of Interest";
            // 
            // grd
            // 
            this.grd.AllowUserToAddRows = false;
            this.grd.AllowUserToDeleteRows = false;
            this.grd.AllowUserToResizeRows = false;
            this.grd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd.ColumnHeadersVisible = false;
            this.grd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSituation,
            this.Graphs,
            this.Column1,
            this.coldate,
            this.colResult});
            this.grd.ContextMenuStrip = this.contextMenuGrids;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grd.DefaultCellStyle = dataGridViewCellStyle1;
            this.grd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd.Location = new System.Drawing.Point(0, 27);
            this.grd.Name = "grd";
            this.grd.ReadOnly = true;
            this.grd.RowHeadersVisible = false;
            this.grd.RowTemplate.Height = 30;
            this.grd.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.grd.Size = new System.Drawing.Size(852, 133);
            this.grd.TabIndex = 70;
            this.grd.TabStop = false;
            this.toolTip1.SetToolTip(this.grd, "Situation results can be selected and copied to clipboard");
            // 
            // colSituation
            // 
            this.colSituation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Maroon;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            this.colSituation.DefaultCellStyle = dataGridViewCellStyle2;
            this.colSituation.HeaderText = "";
            this.colSituation.Name = "colSituation";
            this.colSituation.ReadOnly = true;
            this.colSituation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSituation.Width = 5;
            // 
            // Graphs
            // 
            this.Graphs.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Graphs.DefaultCellStyle = dataGridViewCellStyle3;
            this.Graphs.HeaderText = "";
            this.Graphs.MinimumWidth = 40;
            this.Graphs.Name = "Graphs";
            this.Graphs.ReadOnly = true;
            this.Graphs.Width = 50;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 5;
            // 
            // coldate
            // 
            this.coldate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.coldate.HeaderText = "";
            this.coldate.Name = "coldate";
            this.coldate.ReadOnly = true;
            this.coldate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.coldate.Width = 5;
            // 
            // colResult
            // 
            this.colResult.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colResult.DefaultCellStyle = dataGridViewCellStyle4;
            this.colResult.HeaderText = "";
            this.colResult.Name = "colResult";
            this.colResult.ReadOnly = true;
            this.colResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuGrids
            // 
            this.contextMenuGrids.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.cmnPreview,
            this.toolStripSeparator1});
            this.contextMenuGrids.Name = "contextMenuStripSchedule";
            this.contextMenuGrids.Size = new System.Drawing.Size(103, 54);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem1.Text = "Copy";
            this.toolStripMenuItem1.ToolTipText = "Copy the list to clipboard, for pasting into another program";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // cmnPreview
            // 
            this.cmnPreview.Name = "cmnPreview";
            this.cmnPreview.Size = new System.Drawing.Size(102, 22);
            this.cmnPreview.Text = "Print";
            this.cmnPreview.ToolTipText = "Preview the list for printing";
            this.cmnPreview.Click += new System.EventHandler(this.cmnPreview_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(99, 6);
            // 
            // cmnuCopyGrid
            // 
            this.cmnuCopyGrid.Name = "cmnuCopyGrid";
            this.cmnuCopyGrid.Size = new System.Drawing.Size(152, 22);
            this.cmnuCopyGrid.Text = "Copy";
            this.cmnuCopyGrid.ToolTipText = "Copy the list to clipboard, for pasting into another program";
            this.cmnuCopyGrid.Click += new System.EventHandler(this.cmnuCopyGrid_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(149, 6);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(828, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(18, 20);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 69;
            this.pictureBox2.TabStop = false;
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // pnlPrint
            // 
            this.pnlPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPrint.Controls.Add(this.res);
            this.pnlPrint.Controls.Add(this.pnlTop);
            this.pnlPrint.Controls.Add(this.pnlPrintop);
            this.pnlPrint.Location = new System.Drawing.Point(0, 0);
            this.pnlPrint.Name = "pnlPrint";
            this.pnlPrint.Size = new System.Drawing.Size(852, 629);
            this.pnlPrint.TabIndex = 97;
            // 
            // res
            // 
            this.res.Dock = System.Windows.Forms.DockStyle.Fill;
            this.res.Location = new System.Drawing.Point(0, 203);
            this.res.Name = "res";
            this.res.ShowAccountGrid = true;
            this.res.ShowAccountTotal = false;
            this.res.Size = new System.Drawing.Size(852, 426);
            this.res.TabIndex = 0;
            this.res.DoubleClicked += new System.EventHandler(this.res_DoubleClicked);
            // 
            // pnlPrintop
            // 
            this.pnlPrintop.Controls.Add(this.grd);
            this.pnlPrintop.Controls.Add(this.pnlTitle);
            this.pnlPrintop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPrintop.Location = new System.Drawing.Point(0, 0);
            this.pnlPrintop.Name = "pnlPrintop";
            this.pnlPrintop.Size = new System.Drawing.Size(852, 160);
            this.pnlPrintop.TabIndex = 72;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.SystemColors.Window;
            this.pnlTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTitle.Controls.Add(this.lblWMB);
            this.pnlTitle.Controls.Add(this.pictureBox2);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.lblName);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(852, 27);
            this.pnlTitle.TabIndex = 71;
            // 
            // lblWMB
            // 
            this.lblWMB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWMB.AutoSize = true;
            this.lblWMB.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWMB.Location = new System.Drawing.Point(719, 7);
            this.lblWMB.Name = "lblWMB";
            this.lblWMB.Size = new System.Drawing.Size(105, 13);
            this.lblWMB.TabIndex = 70;
            this.lblWMB.Text = "Watch My Budget";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(2, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 13);
            this.lblTitle.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(309, 4);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(391, 18);
            this.lblName.TabIndex = 71;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Maroon;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn1.HeaderText = "";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn2.HeaderText = "";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn3.HeaderText = "";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn4.HeaderText = "";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FrmSituation
            // 
            this.AcceptButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(852, 661);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlPrint);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 150);
            this.Name = "FrmSituation";
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Situation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSituation_FormClosing);
            this.Shown += new System.EventHandler(this.FrmSituation_Shown);
            this.Resize += new System.EventHandler(this.FrmSituation_Resize);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctQuestion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.grd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.ColumnHeaderSelect;
            this.contextMenuGrids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            this.pnlPrint.ResumeLayout(false);
            this.pnlPrintop.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BudgetInterface.Controls.ShowResults res;
        protected BudgetBusiness.BudDS CurrentDS;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.CheckBox cbxRemind;
        private System.Windows.Forms.CheckBox cbxShowSituation;
        private System.Windows.Forms.DataGridView grd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cbxDetails;
        private System.Windows.Forms.PictureBox pctQuestion;
        private System.Windows.Forms.Button btnHide;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSituation;
        private System.Windows.Forms.DataGridViewImageColumn Graphs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn coldate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResult;
        private System.Windows.Forms.ToolStripMenuItem cmnuCopyGrid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnArrears;
        private System.Windows.Forms.Button btnPlanningList;
        private System.Windows.Forms.Panel pnlPrint;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblWMB;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblName;
        public  System.Windows.Forms.ContextMenuStrip contextMenuGrids;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cmnPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel pnlPrintop;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;





    }
}
