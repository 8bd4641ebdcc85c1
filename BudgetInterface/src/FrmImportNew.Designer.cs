namespace BudgetInterface
{
    partial class FrmImportNew
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportNew));
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.btnEditRules = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.btnPayees = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.tbbByGroup = new System.Windows.Forms.ToolStripButton();
            this.tbbMore = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.dtmStartDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtmEndDate = new System.Windows.Forms.DateTimePicker();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblDollar = new System.Windows.Forms.Label();
            this.txtRecentBalance = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbxSave = new System.Windows.Forms.CheckBox();
            this.cbxSum = new System.Windows.Forms.CheckBox();
            this.cbxSortHeading = new System.Windows.Forms.CheckBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabIMport = new System.Windows.Forms.TabControl();
            this.tpgUnknown = new System.Windows.Forms.TabPage();
            this.grdUnknown = new System.Windows.Forms.DataGridView();
            this.textDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.referenceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userTextDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tranDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmountUncategorised = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noImportDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIsSplit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPartyID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscParty = new System.Windows.Forms.BindingSource(this.components);
            this.cmuUnknown = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuAssign = new System.Windows.Forms.ToolStripMenuItem();
            this.bscUnknown = new System.Windows.Forms.BindingSource(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.lstCategoryUnknownPayment = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUnknown = new System.Windows.Forms.Label();
            this.cboUnknownCategory = new System.Windows.Forms.ComboBox();
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblName2 = new System.Windows.Forms.Label();
            this.lblCurrentUnknown = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tpgCategory = new System.Windows.Forms.TabPage();
            this.lblName1 = new System.Windows.Forms.Label();
            this.grdCategory = new System.Windows.Forms.DataGridView();
            this.Heading = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Category = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Period = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BankText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bankDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bankAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Payee = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscParty1 = new System.Windows.Forms.BindingSource(this.components);
            this.ACTION = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Error = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CategoryR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Existing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TranDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Split = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TranAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TranAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Source = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TranPayee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuMatch = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuUnmatch = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuNoAction = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuDelay = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuFind = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.navPayment = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnMatch = new System.Windows.Forms.ToolStripButton();
            this.btnPartPayment = new System.Windows.Forms.ToolStripButton();
            this.btnCombine = new System.Windows.Forms.ToolStripButton();
            this.btnUnmatch = new System.Windows.Forms.ToolStripButton();
            this.btnNoAction = new System.Windows.Forms.ToolStripButton();
            this.btnDelay = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnFind = new System.Windows.Forms.ToolStripButton();
            this.btnSplit = new System.Windows.Forms.ToolStripButton();
            this.btnAddEdit = new System.Windows.Forms.ToolStripButton();
            this.lblBankPayment = new System.Windows.Forms.Label();
            this.lblBankDesc = new System.Windows.Forms.Label();
            this.lblActualPayment = new System.Windows.Forms.Label();
            this.lblActualDesc = new System.Windows.Forms.Label();
            this.lblMatched = new System.Windows.Forms.Label();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboCategoryEdit = new System.Windows.Forms.ComboBox();
            this.lblPayee = new System.Windows.Forms.Label();
            this.cbopartyEdit = new System.Windows.Forms.ComboBox();
            this.bscPartyEdit = new System.Windows.Forms.BindingSource(this.components);
            this.cboOtherAccount = new System.Windows.Forms.ComboBox();
            this.bscAccountOther = new System.Windows.Forms.BindingSource(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.txtRef = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.pnlRule = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.lblRule = new System.Windows.Forms.Label();
            this.navRule = new System.Windows.Forms.BindingNavigator(this.components);
            this.btnEditRule = new System.Windows.Forms.ToolStripButton();
            this.btnAddRule = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteRule = new System.Windows.Forms.ToolStripButton();
            this.btnApplyRule = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.erpDate = new System.Windows.Forms.ErrorProvider(this.components);
            this.erpBalance = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabIMport.SuspendLayout();
            this.tpgUnknown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdUnknown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty)).BeginInit();
            this.cmuUnknown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bscUnknown)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tpgCategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty1)).BeginInit();
            this.cmu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navPayment)).BeginInit();
            this.navPayment.SuspendLayout();
            this.pnlEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bscPartyEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccountOther)).BeginInit();
            this.pnlRule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navRule)).BeginInit();
            this.navRule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpBalance)).BeginInit();
            this.SuspendLayout();
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripButton,
            this.btnEditRules,
            this.toolStripButton2,
            this.btnPayees,
            this.toolStripButton3,
            this.tbbByGroup,
            this.tbbMore,
            this.toolStripButton5});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 1, 5);
            this.toolStrip.Size = new System.Drawing.Size(984, 45);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "ToolStrip";
            this.toolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_ItemClicked);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(35, 37);
            this.saveToolStripButton.Text = "Save";
            this.saveToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.saveToolStripButton.ToolTipText = "Save changes to the current budget file";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // btnEditRules
            // 
            this.btnEditRules.Image = ((System.Drawing.Image)(resources.GetObject("btnEditRules.Image")));
            this.btnEditRules.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditRules.Name = "btnEditRules";
            this.btnEditRules.Size = new System.Drawing.Size(76, 37);
            this.btnEditRules.Text = "Import Rules";
            this.btnEditRules.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditRules.ToolTipText = "Edit the Import Rules that categorise bank statement payments";
            this.btnEditRules.Click += new System.EventHandler(this.btnEditRules_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(67, 37);
            this.toolStripButton2.Text = "Categories";
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton2.ToolTipText = "Edit categories and groups";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // btnPayees
            // 
            this.btnPayees.Image = global::BudgetInterface.Properties.Resources.Shop1;
            this.btnPayees.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPayees.Name = "btnPayees";
            this.btnPayees.Size = new System.Drawing.Size(47, 37);
            this.btnPayees.Text = "Payees";
            this.btnPayees.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPayees.ToolTipText = "Edit payees";
            this.btnPayees.Click += new System.EventHandler(this.btnPayees_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 37);
            this.toolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton3.Visible = false;
            // 
            // tbbByGroup
            // 
            this.tbbByGroup.Image = ((System.Drawing.Image)(resources.GetObject("tbbByGroup.Image")));
            this.tbbByGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbByGroup.Name = "tbbByGroup";
            this.tbbByGroup.Size = new System.Drawing.Size(56, 37);
            this.tbbByGroup.Text = "By Group";
            this.tbbByGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbbByGroup.ToolTipText = "List the categories by group";
            this.tbbByGroup.Click += new System.EventHandler(this.tbbByGroup_Click);
            // 
            // tbbMore
            // 
            this.tbbMore.Image = ((System.Drawing.Image)(resources.GetObject("tbbMore.Image")));
            this.tbbMore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbMore.Name = "tbbMore";
            this.tbbMore.Size = new System.Drawing.Size(82, 37);
            this.tbbMore.Text = "More Payments";
            this.tbbMore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbbMore.ToolTipText = "Also list recorded payments up to the next pay period that could be matched";
            this.tbbMore.Click += new System.EventHandler(this.tbbMore_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(36, 37);
            this.toolStripButton5.Text = "Help";
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton5.ToolTipText = "Help on importing";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.dtmStartDate);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.dtmEndDate);
            this.panel3.Controls.Add(this.lblBalance);
            this.panel3.Controls.Add(this.lblDollar);
            this.panel3.Controls.Add(this.txtRecentBalance);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.cbxSave);
            this.panel3.Controls.Add(this.cbxSum);
            this.panel3.Controls.Add(this.cbxSortHeading);
            this.panel3.Controls.Add(this.btnEdit);
            this.panel3.Controls.Add(this.btnOK);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 45);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(984, 62);
            this.panel3.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(133, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Import bank payments from";
            // 
            // dtmStartDate
            // 
            this.dtmStartDate.CustomFormat = "dd MMM yyyy";
            this.dtmStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmStartDate.Location = new System.Drawing.Point(150, 6);
            this.dtmStartDate.Name = "dtmStartDate";
            this.dtmStartDate.Size = new System.Drawing.Size(100, 20);
            this.dtmStartDate.TabIndex = 1;
            this.toolTip1.SetToolTip(this.dtmStartDate, "Bank payments dated before this are not imported");
            this.dtmStartDate.CloseUp += new System.EventHandler(this.dtmStartDate_CloseUp);
            this.dtmStartDate.ValueChanged += new System.EventHandler(this.dtmStartDate_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(258, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "to";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // dtmEndDate
            // 
            this.dtmEndDate.CustomFormat = "dd MMM yyyy";
            this.dtmEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmEndDate.Location = new System.Drawing.Point(280, 6);
            this.dtmEndDate.Name = "dtmEndDate";
            this.dtmEndDate.Size = new System.Drawing.Size(100, 20);
            this.dtmEndDate.TabIndex = 3;
            this.toolTip1.SetToolTip(this.dtmEndDate, "Bank payments dated after this are not imported");
            this.dtmEndDate.CloseUp += new System.EventHandler(this.dtmEndDate_CloseUp);
            this.dtmEndDate.ValueChanged += new System.EventHandler(this.dtmEndDate_ValueChanged);
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = true;
            this.lblBalance.Location = new System.Drawing.Point(8, 38);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(132, 13);
            this.lblBalance.TabIndex = 4;
            this.lblBalance.Text = "Bank balance at end date";
            this.lblBalance.Click += new System.EventHandler(this.lblBalance_Click);
            // 
            // lblDollar
            // 
            this.lblDollar.AutoSize = true;
            this.lblDollar.Location = new System.Drawing.Point(150, 38);
            this.lblDollar.Name = "lblDollar";
            this.lblDollar.Size = new System.Drawing.Size(13, 13);
            this.lblDollar.TabIndex = 5;
            this.lblDollar.Text = "$";
            this.lblDollar.Click += new System.EventHandler(this.lblDollar_Click);
            // 
            // txtRecentBalance
            // 
            this.txtRecentBalance.Location = new System.Drawing.Point(166, 35);
            this.txtRecentBalance.Name = "txtRecentBalance";
            this.txtRecentBalance.Size = new System.Drawing.Size(84, 20);
            this.txtRecentBalance.TabIndex = 6;
            this.txtRecentBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtRecentBalance, "The balance shown on the bank statement at the end date, to check the account balance after importing");
            this.txtRecentBalance.TextChanged += new System.EventHandler(this.txtRecentBalance_TextChanged);
            this.txtRecentBalance.Validating += new System.ComponentModel.CancelEventHandler(this.txtRecentBalance_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(258, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(171, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "(optional - checked after importing)";
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // cbxSave
            // 
            this.cbxSave.AutoSize = true;
            this.cbxSave.Checked = true;
            this.cbxSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSave.Location = new System.Drawing.Point(460, 8);
            this.cbxSave.Name = "cbxSave";
            this.cbxSave.Size = new System.Drawing.Size(167, 17);
            this.cbxSave.TabIndex = 8;
            this.cbxSave.Text = "Save the budget before import";
            this.toolTip1.SetToolTip(this.cbxSave, "Save the budget file before the payments are imported");
            this.cbxSave.UseVisualStyleBackColor = true;
            // 
            // cbxSum
            // 
            this.cbxSum.AutoSize = true;
            this.cbxSum.Location = new System.Drawing.Point(460, 36);
            this.cbxSum.Name = "cbxSum";
            this.cbxSum.Size = new System.Drawing.Size(129, 17);
            this.cbxSum.TabIndex = 9;
            this.cbxSum.Text = "Combine Carry-overs";
            this.toolTip1.SetToolTip(this.cbxSum, "After importing, combine the carry-over payments after the Track-To date into one payment per category");
            this.cbxSum.UseVisualStyleBackColor = true;
            // 
            // cbxSortHeading
            // 
            this.cbxSortHeading.AutoSize = true;
            this.cbxSortHeading.Location = new System.Drawing.Point(640, 36);
            this.cbxSortHeading.Name = "cbxSortHeading";
            this.cbxSortHeading.Size = new System.Drawing.Size(101, 17);
            this.cbxSortHeading.TabIndex = 10;
            this.cbxSortHeading.Text = "Sort by Group";
            this.cbxSortHeading.UseVisualStyleBackColor = true;
            this.cbxSortHeading.Visible = false;
            // 
            // btnEdit
            // 
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(640, 6);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(24, 23);
            this.btnEdit.TabIndex = 11;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(810, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 44);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "&Import";
            this.toolTip1.SetToolTip(this.btnOK, "Import the bank payments as listed");
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(895, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 44);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabIMport
            // 
            this.tabIMport.Controls.Add(this.tpgUnknown);
            this.tabIMport.Controls.Add(this.tpgCategory);
            this.tabIMport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabIMport.Location = new System.Drawing.Point(0, 107);
            this.tabIMport.Name = "tabIMport";
            this.tabIMport.SelectedIndex = 0;
            this.tabIMport.Size = new System.Drawing.Size(984, 554);
            this.tabIMport.TabIndex = 2;
            this.tabIMport.SelectedIndexChanged += new System.EventHandler(this.tabIMport_SelectedIndexChanged);
            // 
            // tpgUnknown
            // 
            this.tpgUnknown.Controls.Add(this.grdUnknown);
            this.tpgUnknown.Controls.Add(this.splitter1);
            this.tpgUnknown.Controls.Add(this.lstCategoryUnknownPayment);
            this.tpgUnknown.Controls.Add(this.panel1);
            this.tpgUnknown.Controls.Add(this.panel2);
            this.tpgUnknown.Location = new System.Drawing.Point(4, 22);
            this.tpgUnknown.Name = "tpgUnknown";
            this.tpgUnknown.Padding = new System.Windows.Forms.Padding(3);
            this.tpgUnknown.Size = new System.Drawing.Size(976, 528);
            this.tpgUnknown.TabIndex = 0;
            this.tpgUnknown.Text = "Uncategorized Bank Payments";
            this.tpgUnknown.UseVisualStyleBackColor = true;
            // 
            // grdUnknown
            // 
            this.grdUnknown.AllowUserToAddRows = false;
            this.grdUnknown.AllowUserToDeleteRows = false;
            this.grdUnknown.AutoGenerateColumns = false;
            this.grdUnknown.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdUnknown.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.textDataGridViewTextBoxColumn,
            this.referenceDataGridViewTextBoxColumn,
            this.memoDataGridViewTextBoxColumn,
            this.userTextDataGridViewTextBoxColumn,
            this.tranDateDataGridViewTextBoxColumn,
            this.colAmountUncategorised,
            this.noImportDataGridViewCheckBoxColumn,
            this.colIsSplit,
            this.colPartyID});
            this.grdUnknown.ContextMenuStrip = this.cmuUnknown;
            this.grdUnknown.DataSource = this.bscUnknown;
            this.grdUnknown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdUnknown.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grdUnknown.Location = new System.Drawing.Point(3, 47);
            this.grdUnknown.MultiSelect = false;
            this.grdUnknown.Name = "grdUnknown";
            this.grdUnknown.RowHeadersWidth = 24;
            this.grdUnknown.Size = new System.Drawing.Size(707, 444);
            this.grdUnknown.TabIndex = 0;
            this.grdUnknown.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdUnknown_DataError);
            this.grdUnknown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdUnknown_KeyDown);
            this.grdUnknown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdUnknown_MouseDown);
            // 
            // textDataGridViewTextBoxColumn
            // 
            this.textDataGridViewTextBoxColumn.DataPropertyName = "Text";
            this.textDataGridViewTextBoxColumn.HeaderText = "Bank Statement Text";
            this.textDataGridViewTextBoxColumn.Name = "textDataGridViewTextBoxColumn";
            this.textDataGridViewTextBoxColumn.ReadOnly = true;
            this.textDataGridViewTextBoxColumn.Width = 180;
            // 
            // referenceDataGridViewTextBoxColumn
            // 
            this.referenceDataGridViewTextBoxColumn.DataPropertyName = "Reference";
            this.referenceDataGridViewTextBoxColumn.HeaderText = "Reference";
            this.referenceDataGridViewTextBoxColumn.Name = "referenceDataGridViewTextBoxColumn";
            this.referenceDataGridViewTextBoxColumn.ReadOnly = true;
            this.referenceDataGridViewTextBoxColumn.Width = 80;
            // 
            // memoDataGridViewTextBoxColumn
            // 
            this.memoDataGridViewTextBoxColumn.DataPropertyName = "Memo";
            this.memoDataGridViewTextBoxColumn.HeaderText = "Memo";
            this.memoDataGridViewTextBoxColumn.Name = "memoDataGridViewTextBoxColumn";
            this.memoDataGridViewTextBoxColumn.ReadOnly = true;
            this.memoDataGridViewTextBoxColumn.Width = 110;
            // 
            // userTextDataGridViewTextBoxColumn
            // 
            this.userTextDataGridViewTextBoxColumn.DataPropertyName = "UserText";
            this.userTextDataGridViewTextBoxColumn.HeaderText = "Description";
            this.userTextDataGridViewTextBoxColumn.Name = "userTextDataGridViewTextBoxColumn";
            this.userTextDataGridViewTextBoxColumn.ToolTipText = "Your own description of the payment, added to the recorded payment";
            this.userTextDataGridViewTextBoxColumn.Width = 110;
            // 
            // tranDateDataGridViewTextBoxColumn
            // 
            this.tranDateDataGridViewTextBoxColumn.DataPropertyName = "TranDate";
            dataGridViewCellStyle1.Format = "dd MMM yy";
            this.tranDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.tranDateDataGridViewTextBoxColumn.HeaderText = "Date";
            this.tranDateDataGridViewTextBoxColumn.Name = "tranDateDataGridViewTextBoxColumn";
            this.tranDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.tranDateDataGridViewTextBoxColumn.Width = 70;
            // 
            // colAmountUncategorised
            // 
            this.colAmountUncategorised.DataPropertyName = "Amount";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "#,##0.00";
            this.colAmountUncategorised.DefaultCellStyle = dataGridViewCellStyle2;
            this.colAmountUncategorised.HeaderText = "Amount";
            this.colAmountUncategorised.Name = "colAmountUncategorised";
            this.colAmountUncategorised.ReadOnly = true;
            this.colAmountUncategorised.Width = 75;
            // 
            // noImportDataGridViewCheckBoxColumn
            // 
            this.noImportDataGridViewCheckBoxColumn.DataPropertyName = "NoImport";
            this.noImportDataGridViewCheckBoxColumn.HeaderText = "Don\'t Import";
            this.noImportDataGridViewCheckBoxColumn.Name = "noImportDataGridViewCheckBoxColumn";
            this.noImportDataGridViewCheckBoxColumn.ToolTipText = "Tick to leave this bank payment out of the import";
            this.noImportDataGridViewCheckBoxColumn.Width = 50;
            // 
            // colIsSplit
            // 
            this.colIsSplit.DataPropertyName = "IsSplit";
            this.colIsSplit.HeaderText = "Split";
            this.colIsSplit.Name = "colIsSplit";
            this.colIsSplit.ToolTipText = "Tick to split the payment between categories when it is categorised";
            this.colIsSplit.Width = 35;
            // 
            // colPartyID
            // 
            this.colPartyID.DataPropertyName = "PartyID";
            this.colPartyID.DataSource = this.bscParty;
            this.colPartyID.DisplayMember = "Party";
            this.colPartyID.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colPartyID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colPartyID.HeaderText = "Payee";
            this.colPartyID.Name = "colPartyID";
            this.colPartyID.ValueMember = "PartyID";
            this.colPartyID.Width = 90;
            // 
            // bscParty
            // 
            this.bscParty.DataMember = "Party";
            this.bscParty.DataSource = this.CurrentDS;
            this.bscParty.Filter = "PartyID<>-1";
            // 
            // cmuUnknown
            // 
            this.cmuUnknown.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuAssign});
            this.cmuUnknown.Name = "cmuUnknown";
            this.cmuUnknown.Size = new System.Drawing.Size(161, 26);
            // 
            // cmnuAssign
            // 
            this.cmnuAssign.Name = "cmnuAssign";
            this.cmnuAssign.Size = new System.Drawing.Size(160, 22);
            this.cmnuAssign.Text = "Assign Category";
            this.cmnuAssign.Click += new System.EventHandler(this.cmnuAssign_Click);
            // 
            // bscUnknown
            // 
            this.bscUnknown.DataMember = "BankPayment";
            this.bscUnknown.DataSource = this.CurrentDS;
            this.bscUnknown.Filter = "CategoryID IS NULL";
            this.bscUnknown.CurrentChanged += new System.EventHandler(this.bscUnknown_CurrentChanged);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(710, 47);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 444);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // lstCategoryUnknownPayment
            // 
            this.lstCategoryUnknownPayment.Dock = System.Windows.Forms.DockStyle.Right;
            this.lstCategoryUnknownPayment.FormattingEnabled = true;
            this.lstCategoryUnknownPayment.IntegralHeight = false;
            this.lstCategoryUnknownPayment.Location = new System.Drawing.Point(713, 47);
            this.lstCategoryUnknownPayment.Name = "lstCategoryUnknownPayment";
            this.lstCategoryUnknownPayment.Size = new System.Drawing.Size(260, 444);
            this.lstCategoryUnknownPayment.TabIndex = 2;
            this.toolTip1.SetToolTip(this.lstCategoryUnknownPayment, "Click the category of the selected bank payment (or press Enter)");
            this.lstCategoryUnknownPayment.Click += new System.EventHandler(this.lstCategoryUnknownPayment_Click);
            this.lstCategoryUnknownPayment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstCategoryUnknownPayment_KeyDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblUnknown);
            this.panel1.Controls.Add(this.cboUnknownCategory);
            this.panel1.Controls.Add(this.bindingNavigator1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 491);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(970, 34);
            this.panel1.TabIndex = 3;
            // 
            // lblUnknown
            // 
            this.lblUnknown.AutoSize = true;
            this.lblUnknown.Location = new System.Drawing.Point(3, 10);
            this.lblUnknown.Name = "lblUnknown";
            this.lblUnknown.Size = new System.Drawing.Size(232, 13);
            this.lblUnknown.TabIndex = 0;
            this.lblUnknown.Text = "Bank payments left uncategorised are imported into";
            // 
            // cboUnknownCategory
            // 
            this.cboUnknownCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnknownCategory.FormattingEnabled = true;
            this.cboUnknownCategory.Location = new System.Drawing.Point(268, 6);
            this.cboUnknownCategory.Name = "cboUnknownCategory";
            this.cboUnknownCategory.Size = new System.Drawing.Size(220, 21);
            this.cboUnknownCategory.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cboUnknownCategory, "The default category of the account, for bank payments that are not categorised (blank - not imported)");
            this.cboUnknownCategory.SelectedIndexChanged += new System.EventHandler(this.cboUnknownCategory_SelectedIndexChanged);
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.BindingSource = this.bscUnknown;
            this.bindingNavigator1.CountItem = null;
            this.bindingNavigator1.DeleteItem = null;
            this.bindingNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorSeparator3,
            this.bindingNavigatorMoveNextItem});
            this.bindingNavigator1.Location = new System.Drawing.Point(500, 5);
            this.bindingNavigator1.MoveFirstItem = null;
            this.bindingNavigator1.MoveLastItem = null;
            this.bindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator1.MovePreviousItem = null;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = null;
            this.bindingNavigator1.Size = new System.Drawing.Size(110, 25);
            this.bindingNavigator1.TabIndex = 2;
            this.bindingNavigator1.Text = "bindingNavigator1";
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(91, 22);
            this.bindingNavigatorMoveNextItem.Text = "Next payment";
            this.bindingNavigatorMoveNextItem.ToolTipText = "Move to the next uncategorised bank payment";
            // 
            // bindingNavigatorSeparator3
            // 
            this.bindingNavigatorSeparator3.Name = "bindingNavigatorSeparator3";
            this.bindingNavigatorSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblName2);
            this.panel2.Controls.Add(this.lblCurrentUnknown);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(970, 44);
            this.panel2.TabIndex = 4;
            // 
            // lblName2
            // 
            this.lblName2.AutoSize = true;
            this.lblName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName2.Location = new System.Drawing.Point(3, 4);
            this.lblName2.Name = "lblName2";
            this.lblName2.Size = new System.Drawing.Size(52, 13);
            this.lblName2.TabIndex = 0;
            this.lblName2.Text = "Account";
            // 
            // lblCurrentUnknown
            // 
            this.lblCurrentUnknown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrentUnknown.AutoEllipsis = true;
            this.lblCurrentUnknown.ForeColor = System.Drawing.Color.Navy;
            this.lblCurrentUnknown.Location = new System.Drawing.Point(3, 24);
            this.lblCurrentUnknown.Name = "lblCurrentUnknown";
            this.lblCurrentUnknown.Size = new System.Drawing.Size(700, 16);
            this.lblCurrentUnknown.TabIndex = 1;
            this.lblCurrentUnknown.Visible = false;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(710, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(189, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Click the category of the bank payment:";
            // 
            // tpgCategory
            // 
            this.tpgCategory.Controls.Add(this.lblName1);
            this.tpgCategory.Controls.Add(this.grdCategory);
            this.tpgCategory.Controls.Add(this.navPayment);
            this.tpgCategory.Controls.Add(this.lblBankPayment);
            this.tpgCategory.Controls.Add(this.lblBankDesc);
            this.tpgCategory.Controls.Add(this.lblActualPayment);
            this.tpgCategory.Controls.Add(this.lblActualDesc);
            this.tpgCategory.Controls.Add(this.lblMatched);
            this.tpgCategory.Controls.Add(this.pnlEdit);
            this.tpgCategory.Location = new System.Drawing.Point(4, 22);
            this.tpgCategory.Name = "tpgCategory";
            this.tpgCategory.Padding = new System.Windows.Forms.Padding(3);
            this.tpgCategory.Size = new System.Drawing.Size(976, 528);
            this.tpgCategory.TabIndex = 1;
            this.tpgCategory.Text = "Bank Payments to Import";
            this.tpgCategory.UseVisualStyleBackColor = true;
            // 
            // lblName1
            // 
            this.lblName1.AutoSize = true;
            this.lblName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName1.Location = new System.Drawing.Point(3, 4);
            this.lblName1.Name = "lblName1";
            this.lblName1.Size = new System.Drawing.Size(52, 13);
            this.lblName1.TabIndex = 0;
            this.lblName1.Text = "Account";
            // 
            // grdCategory
            // 
            this.grdCategory.AllowUserToAddRows = false;
            this.grdCategory.AllowUserToDeleteRows = false;
            this.grdCategory.AllowUserToResizeRows = false;
            this.grdCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdCategory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdCategory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Heading,
            this.Category,
            this.Period,
            this.BankText,
            this.bankDate,
            this.bankAmount,
            this.Description,
            this.Payee,
            this.ACTION,
            this.Error,
            this.CategoryR,
            this.Existing,
            this.TranDate,
            this.Split,
            this.TranAmount,
            this.TranAccount,
            this.Source,
            this.Status,
            this.TranPayee,
            this.colIndex});
            this.grdCategory.ContextMenuStrip = this.cmu;
            this.grdCategory.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
            this.grdCategory.Location = new System.Drawing.Point(3, 22);
            this.grdCategory.MultiSelect = false;
            this.grdCategory.Name = "grdCategory";
            this.grdCategory.RowHeadersWidth = 20;
            this.grdCategory.Size = new System.Drawing.Size(970, 318);
            this.grdCategory.TabIndex = 1;
            this.grdCategory.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCategory_CellEndEdit);
            this.grdCategory.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdCategory_CellMouseDoubleClick);
            this.grdCategory.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdCategory_DataError);
            this.grdCategory.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCategory_RowEnter);
            this.grdCategory.Sorted += new System.EventHandler(this.grdCategory_Sorted);
            this.grdCategory.Click += new System.EventHandler(this.grdCategory_Click);
            this.grdCategory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdCategory_KeyDown);
            this.grdCategory.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdCategory_MouseDown);
            // 
            // Heading
            // 
            this.Heading.HeaderText = "Group";
            this.Heading.Name = "Heading";
            this.Heading.ReadOnly = true;
            this.Heading.Width = 80;
            // 
            // Category
            // 
            this.Category.HeaderText = "Category";
            this.Category.Name = "Category";
            this.Category.ReadOnly = true;
            this.Category.Width = 110;
            // 
            // Period
            // 
            this.Period.HeaderText = "Period";
            this.Period.Name = "Period";
            this.Period.ReadOnly = true;
            this.Period.Width = 60;
            // 
            // BankText
            // 
            this.BankText.HeaderText = "Bank Statement Text";
            this.BankText.Name = "BankText";
            this.BankText.ReadOnly = true;
            this.BankText.Width = 160;
            // 
            // bankDate
            // 
            dataGridViewCellStyle3.Format = "dd MMM yy";
            this.bankDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.bankDate.HeaderText = "Date";
            this.bankDate.Name = "bankDate";
            this.bankDate.ReadOnly = true;
            this.bankDate.Width = 65;
            // 
            // bankAmount
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "#,##0.00";
            this.bankAmount.DefaultCellStyle = dataGridViewCellStyle4;
            this.bankAmount.HeaderText = "Amount";
            this.bankAmount.Name = "bankAmount";
            this.bankAmount.ReadOnly = true;
            this.bankAmount.Width = 70;
            // 
            // Description
            // 
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ToolTipText = "Your own description of the bank payment";
            this.Description.Width = 100;
            // 
            // Payee
            // 
            this.Payee.DataSource = this.bscParty1;
            this.Payee.DisplayMember = "Party";
            this.Payee.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.Payee.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Payee.HeaderText = "Payee";
            this.Payee.Name = "Payee";
            this.Payee.ValueMember = "PartyID";
            this.Payee.Width = 80;
            // 
            // bscParty1
            // 
            this.bscParty1.DataMember = "Party";
            this.bscParty1.DataSource = this.CurrentDS;
            this.bscParty1.Filter = "PartyID<>-1";
            // 
            // ACTION
            // 
            this.ACTION.HeaderText = "Action";
            this.ACTION.Name = "ACTION";
            this.ACTION.ReadOnly = true;
            this.ACTION.ToolTipText = "What the import does with the bank payment and the recorded payment";
            this.ACTION.Width = 110;
            // 
            // Error
            // 
            this.Error.HeaderText = "";
            this.Error.Name = "Error";
            this.Error.ReadOnly = true;
            this.Error.Width = 20;
            // 
            // CategoryR
            // 
            this.CategoryR.HeaderText = "Recorded Category";
            this.CategoryR.Name = "CategoryR";
            this.CategoryR.ReadOnly = true;
            this.CategoryR.Width = 110;
            // 
            // Existing
            // 
            this.Existing.HeaderText = "Recorded Payment";
            this.Existing.Name = "Existing";
            this.Existing.ReadOnly = true;
            this.Existing.Width = 160;
            // 
            // TranDate
            // 
            dataGridViewCellStyle5.Format = "dd MMM yy";
            this.TranDate.DefaultCellStyle = dataGridViewCellStyle5;
            this.TranDate.HeaderText = "Date";
            this.TranDate.Name = "TranDate";
            this.TranDate.ReadOnly = true;
            this.TranDate.Width = 65;
            // 
            // Split
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "#,##0.00";
            this.Split.DefaultCellStyle = dataGridViewCellStyle6;
            this.Split.HeaderText = "Split";
            this.Split.Name = "Split";
            this.Split.ReadOnly = true;
            this.Split.Width = 60;
            // 
            // TranAmount
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "#,##0.00";
            this.TranAmount.DefaultCellStyle = dataGridViewCellStyle7;
            this.TranAmount.HeaderText = "Amount";
            this.TranAmount.Name = "TranAmount";
            this.TranAmount.ReadOnly = true;
            this.TranAmount.Width = 70;
            // 
            // TranAccount
            // 
            this.TranAccount.HeaderText = "Account";
            this.TranAccount.Name = "TranAccount";
            this.TranAccount.ReadOnly = true;
            this.TranAccount.Width = 80;
            // 
            // Source
            // 
            this.Source.HeaderText = "Source";
            this.Source.Name = "Source";
            this.Source.ReadOnly = true;
            this.Source.Width = 60;
            // 
            // Status
            // 
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Width = 60;
            // 
            // TranPayee
            // 
            this.TranPayee.HeaderText = "Payee";
            this.TranPayee.Name = "TranPayee";
            this.TranPayee.ReadOnly = true;
            this.TranPayee.Width = 80;
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "Index";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.ValueType = typeof(int);
            this.colIndex.Visible = false;
            // 
            // cmu
            // 
            this.cmu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuAdd,
            this.cmnuMatch,
            this.cmnuUnmatch,
            this.cmnuNoAction,
            this.cmnuDelay,
            this.cmnuDelete,
            this.cmnuFind,
            this.cmnuAccount});
            this.cmu.Name = "cmu";
            this.cmu.Size = new System.Drawing.Size(153, 180);
            this.cmu.Opening += new System.ComponentModel.CancelEventHandler(this.cmu_Opening);
            // 
            // cmnuAdd
            // 
            this.cmnuAdd.Name = "cmnuAdd";
            this.cmnuAdd.Size = new System.Drawing.Size(152, 22);
            this.cmnuAdd.Text = "Add";
            this.cmnuAdd.ToolTipText = "Add the bank payment as a new recorded payment";
            this.cmnuAdd.Click += new System.EventHandler(this.cmnuAdd_Click);
            // 
            // cmnuMatch
            // 
            this.cmnuMatch.Name = "cmnuMatch";
            this.cmnuMatch.Size = new System.Drawing.Size(152, 22);
            this.cmnuMatch.Text = "Match";
            this.cmnuMatch.ToolTipText = "Match the payment to another payment in the list";
            this.cmnuMatch.Click += new System.EventHandler(this.cmnuMatch_Click);
            // 
            // cmnuUnmatch
            // 
            this.cmnuUnmatch.Name = "cmnuUnmatch";
            this.cmnuUnmatch.Size = new System.Drawing.Size(152, 22);
            this.cmnuUnmatch.Text = "Unmatch";
            this.cmnuUnmatch.Click += new System.EventHandler(this.cmnuUnmatch_Click);
            // 
            // cmnuNoAction
            // 
            this.cmnuNoAction.Name = "cmnuNoAction";
            this.cmnuNoAction.Size = new System.Drawing.Size(152, 22);
            this.cmnuNoAction.Text = "No Action";
            this.cmnuNoAction.Click += new System.EventHandler(this.cmnuNoAction_Click);
            // 
            // cmnuDelay
            // 
            this.cmnuDelay.Name = "cmnuDelay";
            this.cmnuDelay.Size = new System.Drawing.Size(152, 22);
            this.cmnuDelay.Text = "Delay";
            this.cmnuDelay.Click += new System.EventHandler(this.cmnuDelay_Click);
            // 
            // cmnuDelete
            // 
            this.cmnuDelete.Name = "cmnuDelete";
            this.cmnuDelete.Size = new System.Drawing.Size(152, 22);
            this.cmnuDelete.Text = "Delete";
            this.cmnuDelete.Click += new System.EventHandler(this.cmnuDelete_Click);
            // 
            // cmnuFind
            // 
            this.cmnuFind.Name = "cmnuFind";
            this.cmnuFind.Size = new System.Drawing.Size(152, 22);
            this.cmnuFind.Text = "Find";
            this.cmnuFind.Click += new System.EventHandler(this.cmnuFind_Click);
            // 
            // cmnuAccount
            // 
            this.cmnuAccount.Name = "cmnuAccount";
            this.cmnuAccount.Size = new System.Drawing.Size(152, 22);
            this.cmnuAccount.Text = "Account";
            // 
            // navPayment
            // 
            this.navPayment.AddNewItem = null;
            this.navPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.navPayment.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.navPayment.CountItem = null;
            this.navPayment.DeleteItem = null;
            this.navPayment.Dock = System.Windows.Forms.DockStyle.None;
            this.navPayment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator2,
            this.btnAdd,
            this.btnMatch,
            this.btnPartPayment,
            this.btnCombine,
            this.btnUnmatch,
            this.btnNoAction,
            this.btnDelay,
            this.btnDelete,
            this.btnFind,
            this.btnSplit,
            this.btnAddEdit});
            this.navPayment.Location = new System.Drawing.Point(3, 343);
            this.navPayment.MoveFirstItem = null;
            this.navPayment.MoveLastItem = null;
            this.navPayment.MoveNextItem = null;
            this.navPayment.MovePreviousItem = null;
            this.navPayment.Name = "navPayment";
            this.navPayment.PositionItem = null;
            this.navPayment.Size = new System.Drawing.Size(860, 25);
            this.navPayment.TabIndex = 2;
            this.navPayment.Text = "bindingNavigator1";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(150, 22);
            this.bindingNavigatorCountItem.Text = "0 Bank && Recorded Payments";
            this.bindingNavigatorCountItem.ToolTipText = "Number of bank and recorded payments listed";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RightToLeftAutoMirrorImage = true;
            this.btnAdd.Size = new System.Drawing.Size(46, 22);
            this.btnAdd.Text = "Add";
            this.btnAdd.ToolTipText = "Add the bank payment as a new recorded payment, rather than matching it";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnMatch
            // 
            this.btnMatch.Image = ((System.Drawing.Image)(resources.GetObject("btnMatch.Image")));
            this.btnMatch.Name = "btnMatch";
            this.btnMatch.Size = new System.Drawing.Size(59, 22);
            this.btnMatch.Text = "Match";
            this.btnMatch.ToolTipText = "Match this payment to another payment in the list (shortcut: Home)";
            this.btnMatch.Click += new System.EventHandler(this.btnMatch_Click);
            // 
            // btnPartPayment
            // 
            this.btnPartPayment.Image = ((System.Drawing.Image)(resources.GetObject("btnPartPayment.Image")));
            this.btnPartPayment.Name = "btnPartPayment";
            this.btnPartPayment.Size = new System.Drawing.Size(69, 22);
            this.btnPartPayment.Text = "Subtract";
            this.btnPartPayment.ToolTipText = "Subtract the bank payment from a recorded payment or carry-over";
            this.btnPartPayment.Click += new System.EventHandler(this.btnPartPayment_Click);
            // 
            // btnCombine
            // 
            this.btnCombine.Image = ((System.Drawing.Image)(resources.GetObject("btnCombine.Image")));
            this.btnCombine.Name = "btnCombine";
            this.btnCombine.Size = new System.Drawing.Size(72, 22);
            this.btnCombine.Text = "Combine";
            this.btnCombine.ToolTipText = "Combine two recorded payments into one split payment";
            this.btnCombine.Click += new System.EventHandler(this.btnCombine_Click);
            // 
            // btnUnmatch
            // 
            this.btnUnmatch.Image = ((System.Drawing.Image)(resources.GetObject("btnUnmatch.Image")));
            this.btnUnmatch.Name = "btnUnmatch";
            this.btnUnmatch.Size = new System.Drawing.Size(72, 22);
            this.btnUnmatch.Text = "Unmatch";
            this.btnUnmatch.ToolTipText = "Separate the bank payment from the recorded payment (shortcut: End)";
            this.btnUnmatch.Click += new System.EventHandler(this.btnUnmatch_Click);
            // 
            // btnNoAction
            // 
            this.btnNoAction.Image = ((System.Drawing.Image)(resources.GetObject("btnNoAction.Image")));
            this.btnNoAction.Name = "btnNoAction";
            this.btnNoAction.Size = new System.Drawing.Size(79, 22);
            this.btnNoAction.Text = "No Action";
            this.btnNoAction.ToolTipText = "Neither import the bank payment nor change the recorded payment";
            this.btnNoAction.Click += new System.EventHandler(this.btnNoAction_Click);
            // 
            // btnDelay
            // 
            this.btnDelay.Name = "btnDelay";
            this.btnDelay.Size = new System.Drawing.Size(40, 22);
            this.btnDelay.Text = "Delay";
            this.btnDelay.ToolTipText = "Delay the recorded payment until after the end date";
            this.btnDelay.Click += new System.EventHandler(this.btnDelay_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RightToLeftAutoMirrorImage = true;
            this.btnDelete.Size = new System.Drawing.Size(60, 22);
            this.btnDelete.Text = "Delete";
            this.btnDelete.ToolTipText = "Delete the recorded payment";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnFind
            // 
            this.btnFind.Image = ((System.Drawing.Image)(resources.GetObject("btnFind.Image")));
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(50, 22);
            this.btnFind.Text = "Find";
            this.btnFind.ToolTipText = "Find a recorded payment to match to the bank payment";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnSplit
            // 
            this.btnSplit.Image = ((System.Drawing.Image)(resources.GetObject("btnSplit.Image")));
            this.btnSplit.Name = "btnSplit";
            this.btnSplit.Size = new System.Drawing.Size(50, 22);
            this.btnSplit.Text = "Split";
            this.btnSplit.ToolTipText = "Split the payment between categories";
            this.btnSplit.Click += new System.EventHandler(this.btnSplit_Click);
            // 
            // btnAddEdit
            // 
            this.btnAddEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnAddEdit.Image")));
            this.btnAddEdit.Name = "btnAddEdit";
            this.btnAddEdit.Size = new System.Drawing.Size(47, 22);
            this.btnAddEdit.Text = "Edit";
            this.btnAddEdit.ToolTipText = "Edit the recorded payment in a form (shortcut: double-click on the right side of the list)";
            this.btnAddEdit.Click += new System.EventHandler(this.btnAddEdit_Click);
            // 
            // lblBankPayment
            // 
            this.lblBankPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBankPayment.AutoEllipsis = true;
            this.lblBankPayment.Location = new System.Drawing.Point(6, 372);
            this.lblBankPayment.Name = "lblBankPayment";
            this.lblBankPayment.Size = new System.Drawing.Size(470, 15);
            this.lblBankPayment.TabIndex = 3;
            // 
            // lblBankDesc
            // 
            this.lblBankDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBankDesc.AutoEllipsis = true;
            this.lblBankDesc.ForeColor = System.Drawing.Color.Navy;
            this.lblBankDesc.Location = new System.Drawing.Point(6, 388);
            this.lblBankDesc.Name = "lblBankDesc";
            this.lblBankDesc.Size = new System.Drawing.Size(470, 30);
            this.lblBankDesc.TabIndex = 4;
            // 
            // lblActualPayment
            // 
            this.lblActualPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblActualPayment.AutoEllipsis = true;
            this.lblActualPayment.Location = new System.Drawing.Point(490, 372);
            this.lblActualPayment.Name = "lblActualPayment";
            this.lblActualPayment.Size = new System.Drawing.Size(480, 15);
            this.lblActualPayment.TabIndex = 5;
            // 
            // lblActualDesc
            // 
            this.lblActualDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblActualDesc.AutoEllipsis = true;
            this.lblActualDesc.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblActualDesc.Location = new System.Drawing.Point(490, 388);
            this.lblActualDesc.Name = "lblActualDesc";
            this.lblActualDesc.Size = new System.Drawing.Size(480, 30);
            this.lblActualDesc.TabIndex = 6;
            this.lblActualDesc.Visible = false;
            // 
            // lblMatched
            // 
            this.lblMatched.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMatched.AutoSize = true;
            this.lblMatched.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMatched.Location = new System.Drawing.Point(6, 420);
            this.lblMatched.Name = "lblMatched";
            this.lblMatched.Size = new System.Drawing.Size(0, 13);
            this.lblMatched.TabIndex = 7;
            this.lblMatched.Visible = false;
            // 
            // pnlEdit
            // 
            this.pnlEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlEdit.Controls.Add(this.label5);
            this.pnlEdit.Controls.Add(this.label4);
            this.pnlEdit.Controls.Add(this.cboCategoryEdit);
            this.pnlEdit.Controls.Add(this.lblPayee);
            this.pnlEdit.Controls.Add(this.cbopartyEdit);
            this.pnlEdit.Controls.Add(this.cboOtherAccount);
            this.pnlEdit.Controls.Add(this.label11);
            this.pnlEdit.Controls.Add(this.txtRef);
            this.pnlEdit.Controls.Add(this.label9);
            this.pnlEdit.Controls.Add(this.txtMemo);
            this.pnlEdit.Controls.Add(this.pnlRule);
            this.pnlEdit.Location = new System.Drawing.Point(3, 438);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Size = new System.Drawing.Size(970, 88);
            this.pnlEdit.TabIndex = 8;
            this.pnlEdit.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(3, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(139, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Change the bank payment:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Category";
            // 
            // cboCategoryEdit
            // 
            this.cboCategoryEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategoryEdit.FormattingEnabled = true;
            this.cboCategoryEdit.Location = new System.Drawing.Point(80, 23);
            this.cboCategoryEdit.Name = "cboCategoryEdit";
            this.cboCategoryEdit.Size = new System.Drawing.Size(200, 21);
            this.cboCategoryEdit.TabIndex = 2;
            this.toolTip1.SetToolTip(this.cboCategoryEdit, "Category of the bank payment");
            this.cboCategoryEdit.SelectedIndexChanged += new System.EventHandler(this.cboCategoryEdit_SelectedIndexChanged);
            // 
            // lblPayee
            // 
            this.lblPayee.AutoSize = true;
            this.lblPayee.Location = new System.Drawing.Point(3, 54);
            this.lblPayee.Name = "lblPayee";
            this.lblPayee.Size = new System.Drawing.Size(37, 13);
            this.lblPayee.TabIndex = 3;
            this.lblPayee.Text = "Payee";
            // 
            // cbopartyEdit
            // 
            this.cbopartyEdit.DataSource = this.bscPartyEdit;
            this.cbopartyEdit.DisplayMember = "Party";
            this.cbopartyEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbopartyEdit.FormattingEnabled = true;
            this.cbopartyEdit.Location = new System.Drawing.Point(80, 50);
            this.cbopartyEdit.Name = "cbopartyEdit";
            this.cbopartyEdit.Size = new System.Drawing.Size(200, 21);
            this.cbopartyEdit.TabIndex = 4;
            this.toolTip1.SetToolTip(this.cbopartyEdit, "Payee of the bank payment (Delete clears it)");
            this.cbopartyEdit.ValueMember = "PartyID";
            this.cbopartyEdit.SelectedIndexChanged += new System.EventHandler(this.cbopartyEdit_SelectedIndexChanged);
            this.cbopartyEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbopartyEdit_KeyDown);
            // 
            // bscPartyEdit
            // 
            this.bscPartyEdit.DataMember = "Party";
            this.bscPartyEdit.DataSource = this.CurrentDS;
            // 
            // cboOtherAccount
            // 
            this.cboOtherAccount.DataSource = this.bscAccountOther;
            this.cboOtherAccount.DisplayMember = "Account";
            this.cboOtherAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOtherAccount.FormattingEnabled = true;
            this.cboOtherAccount.Location = new System.Drawing.Point(80, 50);
            this.cboOtherAccount.Name = "cboOtherAccount";
            this.cboOtherAccount.Size = new System.Drawing.Size(200, 21);
            this.cboOtherAccount.TabIndex = 5;
            this.toolTip1.SetToolTip(this.cboOtherAccount, "The other account of the transfer");
            this.cboOtherAccount.ValueMember = "AccountID";
            this.cboOtherAccount.Visible = false;
            this.cboOtherAccount.SelectedIndexChanged += new System.EventHandler(this.cboOtherAccount_SelectedIndexChanged);
            // 
            // bscAccountOther
            // 
            this.bscAccountOther.DataMember = "Account";
            this.bscAccountOther.DataSource = this.CurrentDS;
            this.bscAccountOther.Filter = "AccountGroup=0 ";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(295, 27);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(57, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "Reference";
            // 
            // txtRef
            // 
            this.txtRef.Location = new System.Drawing.Point(360, 23);
            this.txtRef.Name = "txtRef";
            this.txtRef.Size = new System.Drawing.Size(160, 20);
            this.txtRef.TabIndex = 7;
            this.txtRef.Validated += new System.EventHandler(this.txtRef_Validated);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(295, 54);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Description";
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(360, 50);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(160, 20);
            this.txtMemo.TabIndex = 9;
            this.toolTip1.SetToolTip(this.txtMemo, "Your own description, added to the recorded payment");
            this.txtMemo.TextChanged += new System.EventHandler(this.txtMemo_TextChanged);
            this.txtMemo.Validated += new System.EventHandler(this.txtMemo_Validated);
            // 
            // pnlRule
            // 
            this.pnlRule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRule.Controls.Add(this.label7);
            this.pnlRule.Controls.Add(this.lblRule);
            this.pnlRule.Controls.Add(this.navRule);
            this.pnlRule.Location = new System.Drawing.Point(540, 2);
            this.pnlRule.Name = "pnlRule";
            this.pnlRule.Size = new System.Drawing.Size(427, 82);
            this.pnlRule.TabIndex = 10;
            this.pnlRule.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(158, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Categorised by the Import Rule:";
            // 
            // lblRule
            // 
            this.lblRule.AutoEllipsis = true;
            this.lblRule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRule.Location = new System.Drawing.Point(3, 22);
            this.lblRule.Name = "lblRule";
            this.lblRule.Size = new System.Drawing.Size(420, 16);
            this.lblRule.TabIndex = 1;
            // 
            // navRule
            // 
            this.navRule.AddNewItem = null;
            this.navRule.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.navRule.CountItem = null;
            this.navRule.DeleteItem = null;
            this.navRule.Dock = System.Windows.Forms.DockStyle.None;
            this.navRule.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnEditRule,
            this.btnAddRule,
            this.btnDeleteRule,
            this.btnApplyRule});
            this.navRule.Location = new System.Drawing.Point(3, 46);
            this.navRule.MoveFirstItem = null;
            this.navRule.MoveLastItem = null;
            this.navRule.MoveNextItem = null;
            this.navRule.MovePreviousItem = null;
            this.navRule.Name = "navRule";
            this.navRule.PositionItem = null;
            this.navRule.Size = new System.Drawing.Size(290, 25);
            this.navRule.TabIndex = 2;
            this.navRule.Text = "bindingNavigator2";
            // 
            // btnEditRule
            // 
            this.btnEditRule.Image = ((System.Drawing.Image)(resources.GetObject("btnEditRule.Image")));
            this.btnEditRule.Name = "btnEditRule";
            this.btnEditRule.Size = new System.Drawing.Size(47, 22);
            this.btnEditRule.Text = "Edit";
            this.btnEditRule.ToolTipText = "Edit the Import Rule";
            this.btnEditRule.Click += new System.EventHandler(this.btnEditRule_Click);
            // 
            // btnAddRule
            // 
            this.btnAddRule.Image = ((System.Drawing.Image)(resources.GetObject("btnAddRule.Image")));
            this.btnAddRule.Name = "btnAddRule";
            this.btnAddRule.Size = new System.Drawing.Size(75, 22);
            this.btnAddRule.Text = "New Rule";
            this.btnAddRule.ToolTipText = "Add a new Import Rule for this bank payment";
            this.btnAddRule.Click += new System.EventHandler(this.btnAddRule_Click);
            // 
            // btnDeleteRule
            // 
            this.btnDeleteRule.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteRule.Image")));
            this.btnDeleteRule.Name = "btnDeleteRule";
            this.btnDeleteRule.Size = new System.Drawing.Size(60, 22);
            this.btnDeleteRule.Text = "Delete";
            this.btnDeleteRule.ToolTipText = "Delete the Import Rule";
            this.btnDeleteRule.Click += new System.EventHandler(this.btnDeleteRule_Click);
            // 
            // btnApplyRule
            // 
            this.btnApplyRule.Enabled = false;
            this.btnApplyRule.Image = ((System.Drawing.Image)(resources.GetObject("btnApplyRule.Image")));
            this.btnApplyRule.Name = "btnApplyRule";
            this.btnApplyRule.Size = new System.Drawing.Size(58, 22);
            this.btnApplyRule.Text = "Apply";
            this.btnApplyRule.ToolTipText = "Re-apply the changed Import Rules to the bank payments they categorised";
            this.btnApplyRule.Click += new System.EventHandler(this.btnApplyRule_Click);
            // 
            // erpDate
            // 
            this.erpDate.ContainerControl = this;
            // 
            // erpBalance
            // 
            this.erpBalance.ContainerControl = this;
            // 
            // FrmImportNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.tabIMport);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.toolStrip);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FrmImportNew";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Bank Statement";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmImport_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabIMport.ResumeLayout(false);
            this.tpgUnknown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdUnknown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty)).EndInit();
            this.cmuUnknown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bscUnknown)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tpgCategory.ResumeLayout(false);
            this.tpgCategory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty1)).EndInit();
            this.cmu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navPayment)).EndInit();
            this.navPayment.ResumeLayout(false);
            this.navPayment.PerformLayout();
            this.pnlEdit.ResumeLayout(false);
            this.pnlEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bscPartyEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccountOther)).EndInit();
            this.pnlRule.ResumeLayout(false);
            this.pnlRule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navRule)).EndInit();
            this.navRule.ResumeLayout(false);
            this.navRule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpBalance)).EndInit();
            this.bscParty.Sort = "Party";
            this.bscUnknown.Sort = "TranDate";
            this.bscParty1.Sort = "Party";
            this.bscPartyEdit.Sort = "Party";
            this.bscAccountOther.Sort = "Account";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
