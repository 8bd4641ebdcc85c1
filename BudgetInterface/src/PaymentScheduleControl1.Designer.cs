namespace BudgetInterface {
   partial class PaymentScheduleControl1 {
      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
         this.CurrentDS = new BudgetBusiness.BudDS();
         this.bscMaster = new System.Windows.Forms.BindingSource(this.components);
         this.bscPaymentDetail = new System.Windows.Forms.BindingSource(this.components);
         this.bscGrid = new System.Windows.Forms.BindingSource(this.components);
         this.bscPeriodicities = new System.Windows.Forms.BindingSource(this.components);
         this.bscPaymentAccount = new System.Windows.Forms.BindingSource(this.components);
         this.bscTransferAccountFrom = new System.Windows.Forms.BindingSource(this.components);
         this.bscTransferAccountTo = new System.Windows.Forms.BindingSource(this.components);
         this.bscAccount = new System.Windows.Forms.BindingSource(this.components);
         this.bscPaymentPayee = new System.Windows.Forms.BindingSource(this.components);
         this.bscScenario = new System.Windows.Forms.BindingSource(this.components);
         this.toolTip = new System.Windows.Forms.ToolTip(this.components);
         this.errBalance = new System.Windows.Forms.ErrorProvider(this.components);
         this.label2 = new System.Windows.Forms.Label();
         this.txtDescription = new System.Windows.Forms.TextBox();
         this.imgHelp = new System.Windows.Forms.PictureBox();
         this.label15 = new System.Windows.Forms.Label();
         this.txtReference = new System.Windows.Forms.TextBox();
         this.cbxInclude = new System.Windows.Forms.CheckBox();
         this.label14 = new System.Windows.Forms.Label();
         this.txtNote = new System.Windows.Forms.TextBox();
         this.pnlDescrip = new System.Windows.Forms.Panel();
         this.pnlColor = new System.Windows.Forms.Panel();
         this.lblType = new System.Windows.Forms.Label();
         this.cboCategoryPayment = new System.Windows.Forms.ComboBox();
         this.txtHeading = new System.Windows.Forms.TextBox();
         this.txtRegularSeasonal = new System.Windows.Forms.TextBox();
         this.txtCatComment = new System.Windows.Forms.TextBox();
         this.pnlCategory = new System.Windows.Forms.Panel();
         this.label9 = new System.Windows.Forms.Label();
         this.cboParty = new System.Windows.Forms.ComboBox();
         this.pnlPayee = new System.Windows.Forms.Panel();
         this.accountIDLabel = new System.Windows.Forms.Label();
         this.cboAccountPayment = new System.Windows.Forms.ComboBox();
         this.pctACcount = new System.Windows.Forms.PictureBox();
         this.txtAccount = new System.Windows.Forms.TextBox();
         this.pnlAccount = new System.Windows.Forms.Panel();
         this.lblAmount = new System.Windows.Forms.Label();
         this.lblCurrency = new System.Windows.Forms.Label();
         this.lblAmountIn = new System.Windows.Forms.Label();
         this.txtAmountIn = new System.Windows.Forms.TextBox();
         this.lblAmountOut = new System.Windows.Forms.Label();
         this.txtAmountOut = new System.Windows.Forms.TextBox();
         this.pnlAmount = new System.Windows.Forms.Panel();
         this.pctDebt = new System.Windows.Forms.PictureBox();
         this.lblRemaining = new System.Windows.Forms.Label();
         this.txtRemaining = new System.Windows.Forms.TextBox();
         this.btnSetAmount = new System.Windows.Forms.Button();
         this.btnChangeStop = new System.Windows.Forms.Button();
         this.btnRegenDebt = new System.Windows.Forms.Button();
         this.pnlBalance = new System.Windows.Forms.Panel();
         this.cbxBalanceDate = new System.Windows.Forms.CheckBox();
         this.dtmBalance = new System.Windows.Forms.DateTimePicker();
         this.label1 = new System.Windows.Forms.Label();
         this.lblDebt = new System.Windows.Forms.Label();
         this.pnlBalDate = new System.Windows.Forms.Panel();
         this.label7 = new System.Windows.Forms.Label();
         this.txtDebtInterest = new System.Windows.Forms.TextBox();
         this.btnInterest = new System.Windows.Forms.Button();
         this.btnCalculation = new System.Windows.Forms.Button();
         this.pnlINterest = new System.Windows.Forms.Panel();
         this.pnlDebt = new System.Windows.Forms.Panel();
         this.pnlPayment = new System.Windows.Forms.Panel();
         this.pnlcolorTransfer = new System.Windows.Forms.Panel();
         this.lblAmountTrans = new System.Windows.Forms.Label();
         this.cboCategoryTransfer = new System.Windows.Forms.ComboBox();
         this.txtHeadingTrans = new System.Windows.Forms.TextBox();
         this.cboAccountTransferFrom = new System.Windows.Forms.ComboBox();
         this.cboAccountTransferTo = new System.Windows.Forms.ComboBox();
         this.lblTransferCurrency = new System.Windows.Forms.Label();
         this.txtAmountTransfer = new System.Windows.Forms.TextBox();
         this.pnlTransfer = new System.Windows.Forms.Panel();
         this.nPeriodsNumericUpDown = new System.Windows.Forms.NumericUpDown();
         this.cboPeriodicity = new System.Windows.Forms.ComboBox();
         this.cbxChangePeriod = new System.Windows.Forms.CheckBox();
         this.nextDateLabel = new System.Windows.Forms.Label();
         this.dtmNextDate = new System.Windows.Forms.DateTimePicker();
         this.cbxFirstDate = new System.Windows.Forms.CheckBox();
         this.dtmFirstDate = new System.Windows.Forms.DateTimePicker();
         this.cbxLastDate = new System.Windows.Forms.CheckBox();
         this.dtmLastDate = new System.Windows.Forms.DateTimePicker();
         this.cbxStop = new System.Windows.Forms.CheckBox();
         this.txtYears = new System.Windows.Forms.TextBox();
         this.label5 = new System.Windows.Forms.Label();
         this.txtMonths = new System.Windows.Forms.TextBox();
         this.label3 = new System.Windows.Forms.Label();
         this.grpStopDate = new System.Windows.Forms.GroupBox();
         this.pnlSchedule = new System.Windows.Forms.Panel();
         this.lblScenario = new System.Windows.Forms.Label();
         this.cboScenario = new System.Windows.Forms.ComboBox();
         this.pnlScenario = new System.Windows.Forms.Panel();
         this.btnGraph = new System.Windows.Forms.Button();
         this.cbxStartReport = new System.Windows.Forms.CheckBox();
         this.cbxGraphDetail = new System.Windows.Forms.CheckBox();
         this.pnlGraphButton = new System.Windows.Forms.Panel();
         this.pnlGraph = new System.Windows.Forms.Panel();
         this.btnAdd = new System.Windows.Forms.ToolStripButton();
         this.btnDelete = new System.Windows.Forms.ToolStripButton();
         this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.lblTotal = new System.Windows.Forms.ToolStripLabel();
         this.txtTotal1 = new System.Windows.Forms.ToolStripTextBox();
         this.lblSplitCount = new System.Windows.Forms.ToolStripLabel();
         this.btnSplit = new System.Windows.Forms.ToolStripButton();
         this.navSplit = new System.Windows.Forms.BindingNavigator(this.components);
         this.colCategory = new System.Windows.Forms.DataGridViewComboBoxColumn();
         this.colDetailDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.colAccountID = new System.Windows.Forms.DataGridViewComboBoxColumn();
         this.AmountIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.AmountOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.grdPayment = new System.Windows.Forms.DataGridView();
         this.pnlSplit = new System.Windows.Forms.Panel();
         ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscMaster)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscPaymentDetail)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscGrid)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscPeriodicities)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscPaymentAccount)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscTransferAccountFrom)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscTransferAccountTo)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscAccount)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscPaymentPayee)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscScenario)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.errBalance)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.imgHelp)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.pctACcount)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.pctDebt)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.nPeriodsNumericUpDown)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.navSplit)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.grdPayment)).BeginInit();
         this.pnlDescrip.SuspendLayout();
         this.pnlCategory.SuspendLayout();
         this.pnlPayee.SuspendLayout();
         this.pnlAccount.SuspendLayout();
         this.pnlAmount.SuspendLayout();
         this.pnlBalance.SuspendLayout();
         this.pnlBalDate.SuspendLayout();
         this.pnlINterest.SuspendLayout();
         this.pnlDebt.SuspendLayout();
         this.pnlPayment.SuspendLayout();
         this.pnlTransfer.SuspendLayout();
         this.grpStopDate.SuspendLayout();
         this.pnlSchedule.SuspendLayout();
         this.pnlScenario.SuspendLayout();
         this.pnlGraphButton.SuspendLayout();
         this.navSplit.SuspendLayout();
         this.pnlSplit.SuspendLayout();
         this.SuspendLayout();
         // 
         // CurrentDS
         // 
         this.CurrentDS.DataSetName = "BudDS";
         this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
         // 
         // bscMaster
         // 
         this.bscMaster.DataMember = "Schedule";
         this.bscMaster.DataSource = this.CurrentDS;
         // 
         // bscPaymentDetail
         // 
         this.bscPaymentDetail.DataMember = "ScheduleDetail";
         this.bscPaymentDetail.DataSource = this.CurrentDS;
         // 
         // bscGrid
         // 
         this.bscGrid.DataMember = "ScheduleDetail";
         this.bscGrid.DataSource = this.CurrentDS;
         this.bscGrid.CurrentChanged += new System.EventHandler(this.bscGrid_CurrentChanged);
         // 
         // bscPeriodicities
         // 
         this.bscPeriodicities.DataMember = "Periodicities";
         this.bscPeriodicities.DataSource = this.CurrentDS;
         // 
         // bscPaymentAccount
         // 
         this.bscPaymentAccount.DataMember = "Account";
         this.bscPaymentAccount.DataSource = this.CurrentDS;
         // 
         // bscTransferAccountFrom
         // 
         this.bscTransferAccountFrom.DataMember = "Account";
         this.bscTransferAccountFrom.DataSource = this.CurrentDS;
         // 
         // bscTransferAccountTo
         // 
         this.bscTransferAccountTo.DataMember = "Account";
         this.bscTransferAccountTo.DataSource = this.CurrentDS;
         // 
         // bscAccount
         // 
         this.bscAccount.DataMember = "Account";
         this.bscAccount.DataSource = this.CurrentDS;
         // 
         // bscPaymentPayee
         // 
         this.bscPaymentPayee.DataMember = "Party";
         this.bscPaymentPayee.DataSource = this.CurrentDS;
         // 
         // bscScenario
         // 
         this.bscScenario.DataMember = "Scenario";
         this.bscScenario.DataSource = this.CurrentDS;
         // 
         // errBalance
         // 
         this.errBalance.ContainerControl = this;
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(3, 6);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(76, 13);
         this.label2.TabIndex = 0;
         this.label2.Text = "Description:";
         // 
         // txtDescription
         // 
         this.txtDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bscMaster, "Description", true));
         this.txtDescription.Location = new System.Drawing.Point(72, 3);
         this.txtDescription.Name = "txtDescription";
         this.txtDescription.Size = new System.Drawing.Size(330, 20);
         this.txtDescription.TabIndex = 1;
         this.toolTip.SetToolTip(this.txtDescription, "What the budget item is for");
         this.txtDescription.Validated += new System.EventHandler(this.txtDescription_Validated);
         // 
         // imgHelp
         // 
         this.imgHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.imgHelp.Cursor = System.Windows.Forms.Cursors.Hand;
         this.imgHelp.Location = new System.Drawing.Point(466, 3);
         this.imgHelp.Name = "imgHelp";
         this.imgHelp.Size = new System.Drawing.Size(18, 20);
         this.imgHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
         this.imgHelp.TabIndex = 2;
         this.imgHelp.TabStop = false;
         this.toolTip.SetToolTip(this.imgHelp, "Help on budget items");
         this.imgHelp.Click += new System.EventHandler(this.imgHelp_Click);
         // 
         // label15
         // 
         this.label15.AutoSize = true;
         this.label15.Location = new System.Drawing.Point(3, 29);
         this.label15.Name = "label15";
         this.label15.Size = new System.Drawing.Size(64, 13);
         this.label15.TabIndex = 3;
         this.label15.Text = "Reference:";
         // 
         // txtReference
         // 
         this.txtReference.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bscMaster, "Reference", true));
         this.txtReference.Location = new System.Drawing.Point(72, 26);
         this.txtReference.Name = "txtReference";
         this.txtReference.Size = new System.Drawing.Size(100, 20);
         this.txtReference.TabIndex = 4;
         this.toolTip.SetToolTip(this.txtReference, "Reference, e.g. AP for an automatic payment or DD for a direct debit");
         this.txtReference.Validated += new System.EventHandler(this.txtReference_Validated);
         // 
         // cbxInclude
         // 
         this.cbxInclude.Checked = true;
         this.cbxInclude.CheckState = System.Windows.Forms.CheckState.Checked;
         this.cbxInclude.Location = new System.Drawing.Point(190, 28);
         this.cbxInclude.Name = "cbxInclude";
         this.cbxInclude.Size = new System.Drawing.Size(160, 17);
         this.cbxInclude.TabIndex = 5;
         this.cbxInclude.Text = "Include in the budget";
         this.toolTip.SetToolTip(this.cbxInclude, "Untick to leave this item out of the budget and forecasts");
         this.cbxInclude.UseVisualStyleBackColor = true;
         this.cbxInclude.CheckedChanged += new System.EventHandler(this.cbxInclude_CheckedChanged);
         // 
         // label14
         // 
         this.label14.AutoSize = true;
         this.label14.Location = new System.Drawing.Point(3, 52);
         this.label14.Name = "label14";
         this.label14.Size = new System.Drawing.Size(34, 13);
         this.label14.TabIndex = 6;
         this.label14.Text = "Note:";
         // 
         // txtNote
         // 
         this.txtNote.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bscMaster, "Note", true));
         this.txtNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.txtNote.Location = new System.Drawing.Point(72, 49);
         this.txtNote.Name = "txtNote";
         this.txtNote.Size = new System.Drawing.Size(412, 20);
         this.txtNote.TabIndex = 7;
         this.toolTip.SetToolTip(this.txtNote, "A note on this budget item");
         this.txtNote.Validated += new System.EventHandler(this.tntNote_Validated);
         // 
         // pnlDescrip
         // 
         this.pnlDescrip.Controls.Add(this.label2);
         this.pnlDescrip.Controls.Add(this.txtDescription);
         this.pnlDescrip.Controls.Add(this.imgHelp);
         this.pnlDescrip.Controls.Add(this.label15);
         this.pnlDescrip.Controls.Add(this.txtReference);
         this.pnlDescrip.Controls.Add(this.cbxInclude);
         this.pnlDescrip.Controls.Add(this.label14);
         this.pnlDescrip.Controls.Add(this.txtNote);
         this.pnlDescrip.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlDescrip.Location = new System.Drawing.Point(0, 0);
         this.pnlDescrip.Name = "pnlDescrip";
         this.pnlDescrip.Size = new System.Drawing.Size(489, 74);
         this.pnlDescrip.TabIndex = 0;
         // 
         // pnlColor
         // 
         this.pnlColor.Location = new System.Drawing.Point(0, 0);
         this.pnlColor.Name = "pnlColor";
         this.pnlColor.Size = new System.Drawing.Size(5, 50);
         this.pnlColor.TabIndex = 0;
         // 
         // lblType
         // 
         this.lblType.AutoSize = true;
         this.lblType.Location = new System.Drawing.Point(8, 6);
         this.lblType.Name = "lblType";
         this.lblType.Size = new System.Drawing.Size(58, 13);
         this.lblType.TabIndex = 1;
         this.lblType.Text = "Category:";
         // 
         // cboCategoryPayment
         // 
         this.cboCategoryPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboCategoryPayment.FormattingEnabled = true;
         this.cboCategoryPayment.Location = new System.Drawing.Point(72, 3);
         this.cboCategoryPayment.Name = "cboCategoryPayment";
         this.cboCategoryPayment.Size = new System.Drawing.Size(200, 21);
         this.cboCategoryPayment.TabIndex = 2;
         this.toolTip.SetToolTip(this.cboCategoryPayment, "The category of this budget item; (New Category) adds one, Insert selects it");
         this.cboCategoryPayment.DropDownClosed += new System.EventHandler(this.cboCategoryPayment_DropDownClosed);
         this.cboCategoryPayment.SelectedIndexChanged += new System.EventHandler(this.cboCategoryPayment_SelectedIndexChanged);
         this.cboCategoryPayment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboCategoryPayment_KeyDown);
         this.cboCategoryPayment.Validating += new System.ComponentModel.CancelEventHandler(this.cboCategoryPayment_Validating);
         // 
         // txtHeading
         // 
         this.txtHeading.Location = new System.Drawing.Point(278, 3);
         this.txtHeading.Name = "txtHeading";
         this.txtHeading.ReadOnly = true;
         this.txtHeading.Size = new System.Drawing.Size(120, 20);
         this.txtHeading.TabIndex = 3;
         this.txtHeading.TabStop = false;
         this.toolTip.SetToolTip(this.txtHeading, "The category's group");
         // 
         // txtRegularSeasonal
         // 
         this.txtRegularSeasonal.Location = new System.Drawing.Point(72, 26);
         this.txtRegularSeasonal.Name = "txtRegularSeasonal";
         this.txtRegularSeasonal.ReadOnly = true;
         this.txtRegularSeasonal.Size = new System.Drawing.Size(120, 20);
         this.txtRegularSeasonal.TabIndex = 4;
         this.txtRegularSeasonal.TabStop = false;
         this.toolTip.SetToolTip(this.txtRegularSeasonal, "The category's type");
         // 
         // txtCatComment
         // 
         this.txtCatComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.txtCatComment.Location = new System.Drawing.Point(198, 26);
         this.txtCatComment.Name = "txtCatComment";
         this.txtCatComment.Size = new System.Drawing.Size(286, 20);
         this.txtCatComment.TabIndex = 5;
         this.toolTip.SetToolTip(this.txtCatComment, "Comment on the category");
         this.txtCatComment.TextChanged += new System.EventHandler(this.txtCatComment_TextChanged);
         // 
         // pnlCategory
         // 
         this.pnlCategory.Controls.Add(this.pnlColor);
         this.pnlCategory.Controls.Add(this.lblType);
         this.pnlCategory.Controls.Add(this.cboCategoryPayment);
         this.pnlCategory.Controls.Add(this.txtHeading);
         this.pnlCategory.Controls.Add(this.txtRegularSeasonal);
         this.pnlCategory.Controls.Add(this.txtCatComment);
         this.pnlCategory.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlCategory.Location = new System.Drawing.Point(0, 0);
         this.pnlCategory.Name = "pnlCategory";
         this.pnlCategory.Size = new System.Drawing.Size(489, 50);
         this.pnlCategory.TabIndex = 0;
         // 
         // label9
         // 
         this.label9.AutoSize = true;
         this.label9.Location = new System.Drawing.Point(8, 5);
         this.label9.Name = "label9";
         this.label9.Size = new System.Drawing.Size(40, 13);
         this.label9.TabIndex = 0;
         this.label9.Text = "Payee:";
         // 
         // cboParty
         // 
         this.cboParty.DataSource = this.bscPaymentPayee;
         this.cboParty.DisplayMember = "Party";
         this.cboParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboParty.FormattingEnabled = true;
         this.cboParty.Location = new System.Drawing.Point(72, 2);
         this.cboParty.Name = "cboParty";
         this.cboParty.Size = new System.Drawing.Size(200, 21);
         this.cboParty.TabIndex = 1;
         this.toolTip.SetToolTip(this.cboParty, "Who is paid, or pays; Delete clears it");
         this.cboParty.ValueMember = "PartyID";
         this.cboParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboParty_KeyDown);
         this.cboParty.SelectionChangeCommitted += new System.EventHandler(this.cboParty_SelectionChangeCommitted);
         // 
         // pnlPayee
         // 
         this.pnlPayee.Controls.Add(this.label9);
         this.pnlPayee.Controls.Add(this.cboParty);
         this.pnlPayee.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlPayee.Location = new System.Drawing.Point(0, 0);
         this.pnlPayee.Name = "pnlPayee";
         this.pnlPayee.Size = new System.Drawing.Size(489, 24);
         this.pnlPayee.TabIndex = 1;
         // 
         // accountIDLabel
         // 
         this.accountIDLabel.AutoSize = true;
         this.accountIDLabel.Location = new System.Drawing.Point(8, 5);
         this.accountIDLabel.Name = "accountIDLabel";
         this.accountIDLabel.Size = new System.Drawing.Size(52, 13);
         this.accountIDLabel.TabIndex = 0;
         this.accountIDLabel.Text = "Account:";
         // 
         // cboAccountPayment
         // 
         this.cboAccountPayment.DataSource = this.bscPaymentAccount;
         this.cboAccountPayment.DisplayMember = "Account";
         this.cboAccountPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboAccountPayment.FormattingEnabled = true;
         this.cboAccountPayment.Location = new System.Drawing.Point(72, 2);
         this.cboAccountPayment.Name = "cboAccountPayment";
         this.cboAccountPayment.Size = new System.Drawing.Size(200, 21);
         this.cboAccountPayment.TabIndex = 1;
         this.toolTip.SetToolTip(this.cboAccountPayment, "The account it is paid from or into");
         this.cboAccountPayment.ValueMember = "AccountID";
         this.cboAccountPayment.SelectionChangeCommitted += new System.EventHandler(this.cboAccountPayment_SelectionChangeCommitted);
         // 
         // pctACcount
         // 
         this.pctACcount.Location = new System.Drawing.Point(278, 2);
         this.pctACcount.Name = "pctACcount";
         this.pctACcount.Size = new System.Drawing.Size(20, 20);
         this.pctACcount.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
         this.pctACcount.TabIndex = 2;
         this.pctACcount.TabStop = false;
         // 
         // txtAccount
         // 
         this.txtAccount.Location = new System.Drawing.Point(302, 2);
         this.txtAccount.Name = "txtAccount";
         this.txtAccount.ReadOnly = true;
         this.txtAccount.Size = new System.Drawing.Size(120, 20);
         this.txtAccount.TabIndex = 3;
         this.txtAccount.TabStop = false;
         this.toolTip.SetToolTip(this.txtAccount, "The account's type");
         // 
         // pnlAccount
         // 
         this.pnlAccount.Controls.Add(this.accountIDLabel);
         this.pnlAccount.Controls.Add(this.cboAccountPayment);
         this.pnlAccount.Controls.Add(this.pctACcount);
         this.pnlAccount.Controls.Add(this.txtAccount);
         this.pnlAccount.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlAccount.Location = new System.Drawing.Point(0, 0);
         this.pnlAccount.Name = "pnlAccount";
         this.pnlAccount.Size = new System.Drawing.Size(489, 24);
         this.pnlAccount.TabIndex = 2;
         // 
         // lblAmount
         // 
         this.lblAmount.AutoSize = true;
         this.lblAmount.Location = new System.Drawing.Point(8, 6);
         this.lblAmount.Name = "lblAmount";
         this.lblAmount.Size = new System.Drawing.Size(46, 13);
         this.lblAmount.TabIndex = 0;
         this.lblAmount.Text = "Amount:";
         // 
         // lblCurrency
         // 
         this.lblCurrency.AutoSize = true;
         this.lblCurrency.Location = new System.Drawing.Point(56, 6);
         this.lblCurrency.Name = "lblCurrency";
         this.lblCurrency.Size = new System.Drawing.Size(10, 13);
         this.lblCurrency.TabIndex = 1;
         this.lblCurrency.Text = "$";
         // 
         // lblAmountIn
         // 
         this.lblAmountIn.AutoSize = true;
         this.lblAmountIn.Location = new System.Drawing.Point(72, 6);
         this.lblAmountIn.Name = "lblAmountIn";
         this.lblAmountIn.Size = new System.Drawing.Size(16, 13);
         this.lblAmountIn.TabIndex = 2;
         this.lblAmountIn.Text = "In";
         // 
         // txtAmountIn
         // 
         this.txtAmountIn.Location = new System.Drawing.Point(92, 3);
         this.txtAmountIn.Name = "txtAmountIn";
         this.txtAmountIn.Size = new System.Drawing.Size(90, 20);
         this.txtAmountIn.TabIndex = 3;
         this.txtAmountIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.toolTip.SetToolTip(this.txtAmountIn, "Amount received each time");
         this.txtAmountIn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAmountIn_KeyDown);
         this.txtAmountIn.TextChanged += new System.EventHandler(this.txtAmountIn_TextChanged);
         this.txtAmountIn.Validating += new System.ComponentModel.CancelEventHandler(this.txtAmountIn_Validating);
         this.txtAmountIn.Validated += new System.EventHandler(this.txtAmountIn_Validated);
         // 
         // lblAmountOut
         // 
         this.lblAmountOut.AutoSize = true;
         this.lblAmountOut.Location = new System.Drawing.Point(190, 6);
         this.lblAmountOut.Name = "lblAmountOut";
         this.lblAmountOut.Size = new System.Drawing.Size(22, 13);
         this.lblAmountOut.TabIndex = 4;
         this.lblAmountOut.Text = "Out";
         // 
         // txtAmountOut
         // 
         this.txtAmountOut.Location = new System.Drawing.Point(216, 3);
         this.txtAmountOut.Name = "txtAmountOut";
         this.txtAmountOut.Size = new System.Drawing.Size(90, 20);
         this.txtAmountOut.TabIndex = 5;
         this.txtAmountOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.toolTip.SetToolTip(this.txtAmountOut, "Amount paid each time");
         this.txtAmountOut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAmountOut_KeyDown);
         this.txtAmountOut.TextChanged += new System.EventHandler(this.txtAmountOut_TextChanged);
         this.txtAmountOut.Validating += new System.ComponentModel.CancelEventHandler(this.txtAmountOut_Validating);
         this.txtAmountOut.Validated += new System.EventHandler(this.txtAmountOut_Validated);
         // 
         // pnlAmount
         // 
         this.pnlAmount.Controls.Add(this.lblAmount);
         this.pnlAmount.Controls.Add(this.lblCurrency);
         this.pnlAmount.Controls.Add(this.lblAmountIn);
         this.pnlAmount.Controls.Add(this.txtAmountIn);
         this.pnlAmount.Controls.Add(this.lblAmountOut);
         this.pnlAmount.Controls.Add(this.txtAmountOut);
         this.pnlAmount.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlAmount.Location = new System.Drawing.Point(0, 0);
         this.pnlAmount.Name = "pnlAmount";
         this.pnlAmount.Size = new System.Drawing.Size(489, 26);
         this.pnlAmount.TabIndex = 3;
         // 
         // pctDebt
         // 
         this.pctDebt.Location = new System.Drawing.Point(3, 2);
         this.pctDebt.Name = "pctDebt";
         this.pctDebt.Size = new System.Drawing.Size(20, 20);
         this.pctDebt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
         this.pctDebt.TabIndex = 0;
         this.pctDebt.TabStop = false;
         // 
         // lblRemaining
         // 
         this.lblRemaining.AutoSize = true;
         this.lblRemaining.Location = new System.Drawing.Point(26, 5);
         this.lblRemaining.Name = "lblRemaining";
         this.lblRemaining.Size = new System.Drawing.Size(52, 13);
         this.lblRemaining.TabIndex = 1;
         this.lblRemaining.Text = "Balance:";
         // 
         // txtRemaining
         // 
         this.txtRemaining.Location = new System.Drawing.Point(92, 2);
         this.txtRemaining.Name = "txtRemaining";
         this.txtRemaining.Size = new System.Drawing.Size(90, 20);
         this.txtRemaining.TabIndex = 2;
         this.txtRemaining.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.toolTip.SetToolTip(this.txtRemaining, "The balance of the debt or asset");
         this.txtRemaining.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemaining_KeyDown);
         this.txtRemaining.Validating += new System.ComponentModel.CancelEventHandler(this.txtRemaining_Validating);
         this.txtRemaining.Validated += new System.EventHandler(this.txtRemaining_Validated);
         // 
         // btnSetAmount
         // 
         this.btnSetAmount.Location = new System.Drawing.Point(188, 1);
         this.btnSetAmount.Name = "btnSetAmount";
         this.btnSetAmount.Size = new System.Drawing.Size(84, 22);
         this.btnSetAmount.TabIndex = 3;
         this.btnSetAmount.Text = "Set Amount";
         this.toolTip.SetToolTip(this.btnSetAmount, "Work out the payment that clears this balance");
         this.btnSetAmount.UseVisualStyleBackColor = true;
         this.btnSetAmount.Click += new System.EventHandler(this.btnSetAmount_Click);
         // 
         // btnChangeStop
         // 
         this.btnChangeStop.Location = new System.Drawing.Point(276, 1);
         this.btnChangeStop.Name = "btnChangeStop";
         this.btnChangeStop.Size = new System.Drawing.Size(84, 22);
         this.btnChangeStop.TabIndex = 4;
         this.btnChangeStop.Text = "Set Stop";
         this.toolTip.SetToolTip(this.btnChangeStop, "Work out when the payments clear this balance");
         this.btnChangeStop.UseVisualStyleBackColor = true;
         this.btnChangeStop.Click += new System.EventHandler(this.btnChangeStop_Click);
         // 
         // btnRegenDebt
         // 
         this.btnRegenDebt.Location = new System.Drawing.Point(364, 1);
         this.btnRegenDebt.Name = "btnRegenDebt";
         this.btnRegenDebt.Size = new System.Drawing.Size(84, 22);
         this.btnRegenDebt.TabIndex = 5;
         this.btnRegenDebt.Text = "Regenerate";
         this.toolTip.SetToolTip(this.btnRegenDebt, "Regenerate the payments and interest of this debt");
         this.btnRegenDebt.UseVisualStyleBackColor = true;
         this.btnRegenDebt.Click += new System.EventHandler(this.btnRegenDebt_Click);
         // 
         // pnlBalance
         // 
         this.pnlBalance.Controls.Add(this.pctDebt);
         this.pnlBalance.Controls.Add(this.lblRemaining);
         this.pnlBalance.Controls.Add(this.txtRemaining);
         this.pnlBalance.Controls.Add(this.btnSetAmount);
         this.pnlBalance.Controls.Add(this.btnChangeStop);
         this.pnlBalance.Controls.Add(this.btnRegenDebt);
         this.pnlBalance.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlBalance.Location = new System.Drawing.Point(0, 0);
         this.pnlBalance.Name = "pnlBalance";
         this.pnlBalance.Size = new System.Drawing.Size(489, 24);
         this.pnlBalance.TabIndex = 0;
         // 
         // cbxBalanceDate
         // 
         this.cbxBalanceDate.Location = new System.Drawing.Point(8, 4);
         this.cbxBalanceDate.Name = "cbxBalanceDate";
         this.cbxBalanceDate.Size = new System.Drawing.Size(84, 17);
         this.cbxBalanceDate.TabIndex = 0;
         this.cbxBalanceDate.Text = "Balance at";
         this.toolTip.SetToolTip(this.cbxBalanceDate, "Whether the balance is known at a date");
         this.cbxBalanceDate.UseVisualStyleBackColor = true;
         this.cbxBalanceDate.CheckedChanged += new System.EventHandler(this.cbxBalanceDate_CheckedChanged);
         // 
         // dtmBalance
         // 
         this.dtmBalance.CustomFormat = "dd MMM yyyy ddd";
         this.dtmBalance.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.dtmBalance.Location = new System.Drawing.Point(92, 2);
         this.dtmBalance.Name = "dtmBalance";
         this.dtmBalance.Size = new System.Drawing.Size(130, 20);
         this.dtmBalance.TabIndex = 1;
         this.dtmBalance.Visible = false;
         this.dtmBalance.CloseUp += new System.EventHandler(this.dtmBalance_CloseUp);
         this.dtmBalance.ValueChanged += new System.EventHandler(this.dtmBalance_ValueChanged);
         this.dtmBalance.DropDown += new System.EventHandler(this.dtmBalance_DropDown);
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(95, 6);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(34, 13);
         this.label1.TabIndex = 2;
         this.label1.Text = "today";
         // 
         // lblDebt
         // 
         this.lblDebt.AutoSize = true;
         this.lblDebt.Location = new System.Drawing.Point(230, 6);
         this.lblDebt.Name = "lblDebt";
         this.lblDebt.Size = new System.Drawing.Size(28, 13);
         this.lblDebt.TabIndex = 3;
         this.lblDebt.Text = "Debt";
         // 
         // pnlBalDate
         // 
         this.pnlBalDate.Controls.Add(this.cbxBalanceDate);
         this.pnlBalDate.Controls.Add(this.dtmBalance);
         this.pnlBalDate.Controls.Add(this.label1);
         this.pnlBalDate.Controls.Add(this.lblDebt);
         this.pnlBalDate.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlBalDate.Location = new System.Drawing.Point(0, 0);
         this.pnlBalDate.Name = "pnlBalDate";
         this.pnlBalDate.Size = new System.Drawing.Size(489, 24);
         this.pnlBalDate.TabIndex = 1;
         // 
         // label7
         // 
         this.label7.AutoSize = true;
         this.label7.Location = new System.Drawing.Point(8, 6);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(70, 13);
         this.label7.TabIndex = 0;
         this.label7.Text = "Interest %:";
         // 
         // txtDebtInterest
         // 
         this.txtDebtInterest.Location = new System.Drawing.Point(92, 3);
         this.txtDebtInterest.Name = "txtDebtInterest";
         this.txtDebtInterest.Size = new System.Drawing.Size(50, 20);
         this.txtDebtInterest.TabIndex = 1;
         this.txtDebtInterest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.toolTip.SetToolTip(this.txtDebtInterest, "The yearly interest rate; ? if not known");
         this.txtDebtInterest.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDebtInterest_KeyDown);
         this.txtDebtInterest.Validating += new System.ComponentModel.CancelEventHandler(this.txtDebtInterest_Validating);
         this.txtDebtInterest.Validated += new System.EventHandler(this.txtDebtInterest_Validated);
         // 
         // btnInterest
         // 
         this.btnInterest.Location = new System.Drawing.Point(188, 2);
         this.btnInterest.Name = "btnInterest";
         this.btnInterest.Size = new System.Drawing.Size(84, 22);
         this.btnInterest.TabIndex = 2;
         this.btnInterest.Text = "Set Interest";
         this.toolTip.SetToolTip(this.btnInterest, "Work out the interest rate from the balance");
         this.btnInterest.UseVisualStyleBackColor = true;
         this.btnInterest.Click += new System.EventHandler(this.btnInterest_Click);
         // 
         // btnCalculation
         // 
         this.btnCalculation.Location = new System.Drawing.Point(276, 2);
         this.btnCalculation.Name = "btnCalculation";
         this.btnCalculation.Size = new System.Drawing.Size(84, 22);
         this.btnCalculation.TabIndex = 3;
         this.btnCalculation.Text = "Calculation";
         this.toolTip.SetToolTip(this.btnCalculation, "Report how the balance and interest are calculated");
         this.btnCalculation.UseVisualStyleBackColor = true;
         this.btnCalculation.Click += new System.EventHandler(this.btnCalculation_Click);
         // 
         // pnlINterest
         // 
         this.pnlINterest.Controls.Add(this.label7);
         this.pnlINterest.Controls.Add(this.txtDebtInterest);
         this.pnlINterest.Controls.Add(this.btnInterest);
         this.pnlINterest.Controls.Add(this.btnCalculation);
         this.pnlINterest.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlINterest.Location = new System.Drawing.Point(0, 0);
         this.pnlINterest.Name = "pnlINterest";
         this.pnlINterest.Size = new System.Drawing.Size(489, 26);
         this.pnlINterest.TabIndex = 2;
         // 
         // pnlDebt
         // 
         this.pnlDebt.Controls.Add(this.pnlINterest);
         this.pnlDebt.Controls.Add(this.pnlBalDate);
         this.pnlDebt.Controls.Add(this.pnlBalance);
         this.pnlDebt.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlDebt.Location = new System.Drawing.Point(0, 0);
         this.pnlDebt.Name = "pnlDebt";
         this.pnlDebt.Size = new System.Drawing.Size(489, 74);
         this.pnlDebt.TabIndex = 4;
         this.pnlDebt.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDebt_Paint);
         // 
         // pnlPayment
         // 
         this.pnlPayment.Controls.Add(this.pnlDebt);
         this.pnlPayment.Controls.Add(this.pnlAmount);
         this.pnlPayment.Controls.Add(this.pnlAccount);
         this.pnlPayment.Controls.Add(this.pnlPayee);
         this.pnlPayment.Controls.Add(this.pnlCategory);
         this.pnlPayment.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlPayment.Location = new System.Drawing.Point(0, 0);
         this.pnlPayment.Name = "pnlPayment";
         this.pnlPayment.Size = new System.Drawing.Size(489, 198);
         this.pnlPayment.TabIndex = 1;
         // 
         // pnlcolorTransfer
         // 
         this.pnlcolorTransfer.Location = new System.Drawing.Point(0, 0);
         this.pnlcolorTransfer.Name = "pnlcolorTransfer";
         this.pnlcolorTransfer.Size = new System.Drawing.Size(5, 74);
         this.pnlcolorTransfer.TabIndex = 0;
         // 
         // lblAmountTrans
         // 
         this.lblAmountTrans.AutoSize = true;
         this.lblAmountTrans.Location = new System.Drawing.Point(8, 6);
         this.lblAmountTrans.Name = "lblAmountTrans";
         this.lblAmountTrans.Size = new System.Drawing.Size(58, 13);
         this.lblAmountTrans.TabIndex = 1;
         this.lblAmountTrans.Text = "Transfer:";
         // 
         // cboCategoryTransfer
         // 
         this.cboCategoryTransfer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboCategoryTransfer.FormattingEnabled = true;
         this.cboCategoryTransfer.Location = new System.Drawing.Point(72, 3);
         this.cboCategoryTransfer.Name = "cboCategoryTransfer";
         this.cboCategoryTransfer.Size = new System.Drawing.Size(200, 21);
         this.cboCategoryTransfer.TabIndex = 2;
         this.toolTip.SetToolTip(this.cboCategoryTransfer, "The transfer category; (New Category) adds one");
         this.cboCategoryTransfer.SelectedIndexChanged += new System.EventHandler(this.cboCategoryTransfer_SelectedIndexChanged);
         this.cboCategoryTransfer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboCategoryTransfer_KeyDown);
         // 
         // txtHeadingTrans
         // 
         this.txtHeadingTrans.Location = new System.Drawing.Point(278, 3);
         this.txtHeadingTrans.Name = "txtHeadingTrans";
         this.txtHeadingTrans.ReadOnly = true;
         this.txtHeadingTrans.Size = new System.Drawing.Size(120, 20);
         this.txtHeadingTrans.TabIndex = 3;
         this.txtHeadingTrans.TabStop = false;
         this.toolTip.SetToolTip(this.txtHeadingTrans, "The category's group");
         // 
         // cboAccountTransferFrom
         // 
         this.cboAccountTransferFrom.DataSource = this.bscTransferAccountFrom;
         this.cboAccountTransferFrom.DisplayMember = "Account";
         this.cboAccountTransferFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboAccountTransferFrom.FormattingEnabled = true;
         this.cboAccountTransferFrom.Location = new System.Drawing.Point(72, 27);
         this.cboAccountTransferFrom.Name = "cboAccountTransferFrom";
         this.cboAccountTransferFrom.Size = new System.Drawing.Size(150, 21);
         this.cboAccountTransferFrom.TabIndex = 4;
         this.toolTip.SetToolTip(this.cboAccountTransferFrom, "The account the money comes from");
         this.cboAccountTransferFrom.ValueMember = "AccountID";
         this.cboAccountTransferFrom.SelectionChangeCommitted += new System.EventHandler(this.cboAccountTransferFrom_SelectionChangeCommitted);
         // 
         // cboAccountTransferTo
         // 
         this.cboAccountTransferTo.DataSource = this.bscTransferAccountTo;
         this.cboAccountTransferTo.DisplayMember = "Account";
         this.cboAccountTransferTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboAccountTransferTo.FormattingEnabled = true;
         this.cboAccountTransferTo.Location = new System.Drawing.Point(228, 27);
         this.cboAccountTransferTo.Name = "cboAccountTransferTo";
         this.cboAccountTransferTo.Size = new System.Drawing.Size(150, 21);
         this.cboAccountTransferTo.TabIndex = 5;
         this.toolTip.SetToolTip(this.cboAccountTransferTo, "The account the money goes to");
         this.cboAccountTransferTo.ValueMember = "AccountID";
         this.cboAccountTransferTo.DropDownClosed += new System.EventHandler(this.cboAccountTransferTo_DropDownClosed);
         this.cboAccountTransferTo.SelectedIndexChanged += new System.EventHandler(this.cboAccountTransferTo_SelectedIndexChanged);
         this.cboAccountTransferTo.SelectionChangeCommitted += new System.EventHandler(this.cboAccountTransferTo_SelectionChangeCommitted);
         // 
         // lblTransferCurrency
         // 
         this.lblTransferCurrency.AutoSize = true;
         this.lblTransferCurrency.Location = new System.Drawing.Point(8, 53);
         this.lblTransferCurrency.Name = "lblTransferCurrency";
         this.lblTransferCurrency.Size = new System.Drawing.Size(52, 13);
         this.lblTransferCurrency.TabIndex = 6;
         this.lblTransferCurrency.Text = "Amount $";
         // 
         // txtAmountTransfer
         // 
         this.txtAmountTransfer.Location = new System.Drawing.Point(72, 50);
         this.txtAmountTransfer.Name = "txtAmountTransfer";
         this.txtAmountTransfer.Size = new System.Drawing.Size(90, 20);
         this.txtAmountTransfer.TabIndex = 7;
         this.txtAmountTransfer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.toolTip.SetToolTip(this.txtAmountTransfer, "Amount moved each time");
         this.txtAmountTransfer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAmountTransfer_KeyDown);
         this.txtAmountTransfer.TextChanged += new System.EventHandler(this.txtAmountTransfer_TextChanged);
         this.txtAmountTransfer.Validating += new System.ComponentModel.CancelEventHandler(this.txtAmountTransfer_Validating);
         this.txtAmountTransfer.Validated += new System.EventHandler(this.txtAmountTransfer_Validated);
         // 
         // pnlTransfer
         // 
         this.pnlTransfer.Controls.Add(this.pnlcolorTransfer);
         this.pnlTransfer.Controls.Add(this.lblAmountTrans);
         this.pnlTransfer.Controls.Add(this.cboCategoryTransfer);
         this.pnlTransfer.Controls.Add(this.txtHeadingTrans);
         this.pnlTransfer.Controls.Add(this.cboAccountTransferFrom);
         this.pnlTransfer.Controls.Add(this.cboAccountTransferTo);
         this.pnlTransfer.Controls.Add(this.lblTransferCurrency);
         this.pnlTransfer.Controls.Add(this.txtAmountTransfer);
         this.pnlTransfer.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlTransfer.Location = new System.Drawing.Point(0, 0);
         this.pnlTransfer.Name = "pnlTransfer";
         this.pnlTransfer.Size = new System.Drawing.Size(489, 74);
         this.pnlTransfer.TabIndex = 2;
         this.pnlTransfer.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTransfer_Paint);
         // 
         // nPeriodsNumericUpDown
         // 
         this.nPeriodsNumericUpDown.Location = new System.Drawing.Point(72, 3);
         this.nPeriodsNumericUpDown.Maximum = new decimal(new int[] {
         255,
         0,
         0,
         0});
         this.nPeriodsNumericUpDown.Minimum = new decimal(new int[] {
         1,
         0,
         0,
         0});
         this.nPeriodsNumericUpDown.Name = "nPeriodsNumericUpDown";
         this.nPeriodsNumericUpDown.Size = new System.Drawing.Size(40, 20);
         this.nPeriodsNumericUpDown.TabIndex = 0;
         this.toolTip.SetToolTip(this.nPeriodsNumericUpDown, "Paid every this many periods");
         this.nPeriodsNumericUpDown.Value = new decimal(new int[] {
         1,
         0,
         0,
         0});
         this.nPeriodsNumericUpDown.ValueChanged += new System.EventHandler(this.nPeriodsNumericUpDown_ValueChanged);
         // 
         // cboPeriodicity
         // 
         this.cboPeriodicity.DataSource = this.bscPeriodicities;
         this.cboPeriodicity.DisplayMember = "Description";
         this.cboPeriodicity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboPeriodicity.FormattingEnabled = true;
         this.cboPeriodicity.Location = new System.Drawing.Point(116, 3);
         this.cboPeriodicity.Name = "cboPeriodicity";
         this.cboPeriodicity.Size = new System.Drawing.Size(100, 21);
         this.cboPeriodicity.TabIndex = 1;
         this.toolTip.SetToolTip(this.cboPeriodicity, "How often it is paid");
         this.cboPeriodicity.ValueMember = "Periodicity";
         this.cboPeriodicity.SelectedIndexChanged += new System.EventHandler(this.cboPeriodicity_SelectedIndexChanged);
         // 
         // cbxChangePeriod
         // 
         this.cbxChangePeriod.Location = new System.Drawing.Point(224, 5);
         this.cbxChangePeriod.Name = "cbxChangePeriod";
         this.cbxChangePeriod.Size = new System.Drawing.Size(200, 17);
         this.cbxChangePeriod.TabIndex = 2;
         this.cbxChangePeriod.Text = "Change amounts with the period";
         this.toolTip.SetToolTip(this.cbxChangePeriod, "Whether changing how often it is paid rescales the amounts to keep the yearly total");
         this.cbxChangePeriod.UseVisualStyleBackColor = true;
         this.cbxChangePeriod.CheckedChanged += new System.EventHandler(this.cbxChangePeriod_CheckedChanged);
         // 
         // nextDateLabel
         // 
         this.nextDateLabel.AutoSize = true;
         this.nextDateLabel.Location = new System.Drawing.Point(8, 31);
         this.nextDateLabel.Name = "nextDateLabel";
         this.nextDateLabel.Size = new System.Drawing.Size(64, 13);
         this.nextDateLabel.TabIndex = 3;
         this.nextDateLabel.Text = "Next date:";
         // 
         // dtmNextDate
         // 
         this.dtmNextDate.CustomFormat = "dd MMM yyyy ddd";
         this.dtmNextDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.dtmNextDate.Location = new System.Drawing.Point(72, 28);
         this.dtmNextDate.Name = "dtmNextDate";
         this.dtmNextDate.Size = new System.Drawing.Size(130, 20);
         this.dtmNextDate.TabIndex = 4;
         this.toolTip.SetToolTip(this.dtmNextDate, "The date of the next payment");
         this.dtmNextDate.CloseUp += new System.EventHandler(this.dtmNextDate_CloseUp);
         this.dtmNextDate.ValueChanged += new System.EventHandler(this.dtmNextDate_ValueChanged);
         this.dtmNextDate.DropDown += new System.EventHandler(this.dtmNextDate_DropDown);
         // 
         // cbxFirstDate
         // 
         this.cbxFirstDate.Location = new System.Drawing.Point(8, 54);
         this.cbxFirstDate.Name = "cbxFirstDate";
         this.cbxFirstDate.Size = new System.Drawing.Size(62, 17);
         this.cbxFirstDate.TabIndex = 5;
         this.cbxFirstDate.Text = "Start";
         this.toolTip.SetToolTip(this.cbxFirstDate, "Whether payments start at a date");
         this.cbxFirstDate.UseVisualStyleBackColor = true;
         this.cbxFirstDate.CheckedChanged += new System.EventHandler(this.cbxFirstDate_CheckedChanged);
         // 
         // dtmFirstDate
         // 
         this.dtmFirstDate.CustomFormat = "dd MMM yyyy ddd";
         this.dtmFirstDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.dtmFirstDate.Location = new System.Drawing.Point(72, 52);
         this.dtmFirstDate.Name = "dtmFirstDate";
         this.dtmFirstDate.Size = new System.Drawing.Size(130, 20);
         this.dtmFirstDate.TabIndex = 6;
         this.toolTip.SetToolTip(this.dtmFirstDate, "The first payment date");
         this.dtmFirstDate.CloseUp += new System.EventHandler(this.dtmFirstDate_CloseUp);
         this.dtmFirstDate.ValueChanged += new System.EventHandler(this.dtmFirstDate_ValueChanged);
         this.dtmFirstDate.DropDown += new System.EventHandler(this.dtmFirstDate_DropDown);
         // 
         // cbxLastDate
         // 
         this.cbxLastDate.Location = new System.Drawing.Point(224, 54);
         this.cbxLastDate.Name = "cbxLastDate";
         this.cbxLastDate.Size = new System.Drawing.Size(54, 17);
         this.cbxLastDate.TabIndex = 7;
         this.cbxLastDate.Text = "Stop";
         this.toolTip.SetToolTip(this.cbxLastDate, "Whether payments stop at a date");
         this.cbxLastDate.UseVisualStyleBackColor = true;
         this.cbxLastDate.CheckedChanged += new System.EventHandler(this.cbxLastDate_CheckedChanged);
         // 
         // dtmLastDate
         // 
         this.dtmLastDate.CustomFormat = "dd MMM yyyy ddd";
         this.dtmLastDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.dtmLastDate.Location = new System.Drawing.Point(282, 52);
         this.dtmLastDate.Name = "dtmLastDate";
         this.dtmLastDate.Size = new System.Drawing.Size(130, 20);
         this.dtmLastDate.TabIndex = 8;
         this.toolTip.SetToolTip(this.dtmLastDate, "The last payment date");
         this.dtmLastDate.CloseUp += new System.EventHandler(this.dtmLastDate_CloseUp);
         this.dtmLastDate.ValueChanged += new System.EventHandler(this.dtmLastDate_ValueChanged);
         this.dtmLastDate.DropDown += new System.EventHandler(this.dtmLastDate_DropDown);
         // 
         // cbxStop
         // 
         this.cbxStop.Appearance = System.Windows.Forms.Appearance.Button;
         this.cbxStop.Checked = true;
         this.cbxStop.CheckState = System.Windows.Forms.CheckState.Checked;
         this.cbxStop.Location = new System.Drawing.Point(6, 15);
         this.cbxStop.Name = "cbxStop";
         this.cbxStop.Size = new System.Drawing.Size(130, 17);
         this.cbxStop.TabIndex = 0;
         this.cbxStop.Text = "From now";
         this.toolTip.SetToolTip(this.cbxStop, "Click to change where the term is counted from");
         this.cbxStop.UseVisualStyleBackColor = true;
         this.cbxStop.CheckedChanged += new System.EventHandler(this.cbxStop_CheckedChanged);
         // 
         // txtYears
         // 
         this.txtYears.Location = new System.Drawing.Point(144, 16);
         this.txtYears.Name = "txtYears";
         this.txtYears.Size = new System.Drawing.Size(40, 20);
         this.txtYears.TabIndex = 1;
         this.txtYears.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.toolTip.SetToolTip(this.txtYears, "The term in years");
         this.txtYears.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtYears_KeyDown);
         this.txtYears.TextChanged += new System.EventHandler(this.txtYears_TextChanged);
         this.txtYears.Validating += new System.ComponentModel.CancelEventHandler(this.txtYears_Validating);
         this.txtYears.Validated += new System.EventHandler(this.txtYears_Validated);
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(186, 19);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(34, 13);
         this.label5.TabIndex = 2;
         this.label5.Text = "years";
         // 
         // txtMonths
         // 
         this.txtMonths.Location = new System.Drawing.Point(226, 16);
         this.txtMonths.Name = "txtMonths";
         this.txtMonths.Size = new System.Drawing.Size(40, 20);
         this.txtMonths.TabIndex = 3;
         this.txtMonths.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.toolTip.SetToolTip(this.txtMonths, "The term in months");
         this.txtMonths.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMonths_KeyDown);
         this.txtMonths.TextChanged += new System.EventHandler(this.txtMonths_TextChanged);
         this.txtMonths.Validating += new System.ComponentModel.CancelEventHandler(this.txtMonths_Validating);
         this.txtMonths.Validated += new System.EventHandler(this.txtMonths_Validated);
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(268, 19);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(40, 13);
         this.label3.TabIndex = 4;
         this.label3.Text = "months";
         // 
         // grpStopDate
         // 
         this.grpStopDate.Controls.Add(this.cbxStop);
         this.grpStopDate.Controls.Add(this.txtYears);
         this.grpStopDate.Controls.Add(this.label5);
         this.grpStopDate.Controls.Add(this.txtMonths);
         this.grpStopDate.Controls.Add(this.label3);
         this.grpStopDate.Location = new System.Drawing.Point(72, 76);
         this.grpStopDate.Name = "grpStopDate";
         this.grpStopDate.Size = new System.Drawing.Size(340, 44);
         this.grpStopDate.TabIndex = 9;
         this.grpStopDate.TabStop = false;
         this.grpStopDate.Text = "Term to the stop date";
         // 
         // pnlSchedule
         // 
         this.pnlSchedule.Controls.Add(this.nPeriodsNumericUpDown);
         this.pnlSchedule.Controls.Add(this.cboPeriodicity);
         this.pnlSchedule.Controls.Add(this.cbxChangePeriod);
         this.pnlSchedule.Controls.Add(this.nextDateLabel);
         this.pnlSchedule.Controls.Add(this.dtmNextDate);
         this.pnlSchedule.Controls.Add(this.cbxFirstDate);
         this.pnlSchedule.Controls.Add(this.dtmFirstDate);
         this.pnlSchedule.Controls.Add(this.cbxLastDate);
         this.pnlSchedule.Controls.Add(this.dtmLastDate);
         this.pnlSchedule.Controls.Add(this.grpStopDate);
         this.pnlSchedule.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlSchedule.Location = new System.Drawing.Point(0, 0);
         this.pnlSchedule.Name = "pnlSchedule";
         this.pnlSchedule.Size = new System.Drawing.Size(489, 124);
         this.pnlSchedule.TabIndex = 3;
         // 
         // lblScenario
         // 
         this.lblScenario.AutoSize = true;
         this.lblScenario.Location = new System.Drawing.Point(8, 6);
         this.lblScenario.Name = "lblScenario";
         this.lblScenario.Size = new System.Drawing.Size(58, 13);
         this.lblScenario.TabIndex = 0;
         this.lblScenario.Text = "Scenario:";
         // 
         // cboScenario
         // 
         this.cboScenario.DataSource = this.bscScenario;
         this.cboScenario.DisplayMember = "Scenario";
         this.cboScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboScenario.FormattingEnabled = true;
         this.cboScenario.Location = new System.Drawing.Point(72, 3);
         this.cboScenario.Name = "cboScenario";
         this.cboScenario.Size = new System.Drawing.Size(200, 21);
         this.cboScenario.TabIndex = 1;
         this.toolTip.SetToolTip(this.cboScenario, "The scenario this item belongs to; Delete clears it");
         this.cboScenario.ValueMember = "ScenarioID";
         this.cboScenario.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboScenario_KeyDown);
         this.cboScenario.SelectionChangeCommitted += new System.EventHandler(this.cboScenario_SelectionChangeCommitted);
         // 
         // pnlScenario
         // 
         this.pnlScenario.Controls.Add(this.lblScenario);
         this.pnlScenario.Controls.Add(this.cboScenario);
         this.pnlScenario.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlScenario.Location = new System.Drawing.Point(0, 0);
         this.pnlScenario.Name = "pnlScenario";
         this.pnlScenario.Size = new System.Drawing.Size(489, 26);
         this.pnlScenario.TabIndex = 4;
         // 
         // btnGraph
         // 
         this.btnGraph.Location = new System.Drawing.Point(72, 2);
         this.btnGraph.Name = "btnGraph";
         this.btnGraph.Size = new System.Drawing.Size(84, 22);
         this.btnGraph.TabIndex = 0;
         this.btnGraph.Text = "Graph";
         this.toolTip.SetToolTip(this.btnGraph, "Graph the balance of this debt or asset");
         this.btnGraph.UseVisualStyleBackColor = true;
         this.btnGraph.Click += new System.EventHandler(this.btnGraph_Click);
         // 
         // cbxStartReport
         // 
         this.cbxStartReport.Location = new System.Drawing.Point(164, 5);
         this.cbxStartReport.Name = "cbxStartReport";
         this.cbxStartReport.Size = new System.Drawing.Size(90, 17);
         this.cbxStartReport.TabIndex = 1;
         this.cbxStartReport.Text = "From start";
         this.toolTip.SetToolTip(this.cbxStartReport, "Graph and report from the start of the data, otherwise from now");
         this.cbxStartReport.UseVisualStyleBackColor = true;
         // 
         // cbxGraphDetail
         // 
         this.cbxGraphDetail.Location = new System.Drawing.Point(258, 5);
         this.cbxGraphDetail.Name = "cbxGraphDetail";
         this.cbxGraphDetail.Size = new System.Drawing.Size(120, 17);
         this.cbxGraphDetail.TabIndex = 2;
         this.cbxGraphDetail.Text = "In a window";
         this.toolTip.SetToolTip(this.cbxGraphDetail, "Show the graph in a window of its own");
         this.cbxGraphDetail.UseVisualStyleBackColor = true;
         // 
         // pnlGraphButton
         // 
         this.pnlGraphButton.Controls.Add(this.btnGraph);
         this.pnlGraphButton.Controls.Add(this.cbxStartReport);
         this.pnlGraphButton.Controls.Add(this.cbxGraphDetail);
         this.pnlGraphButton.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlGraphButton.Location = new System.Drawing.Point(0, 0);
         this.pnlGraphButton.Name = "pnlGraphButton";
         this.pnlGraphButton.Size = new System.Drawing.Size(489, 26);
         this.pnlGraphButton.TabIndex = 5;
         // 
         // pnlGraph
         // 
         this.pnlGraph.BackColor = System.Drawing.SystemColors.Window;
         this.pnlGraph.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlGraph.Location = new System.Drawing.Point(0, 0);
         this.pnlGraph.Name = "pnlGraph";
         this.pnlGraph.Size = new System.Drawing.Size(489, 230);
         this.pnlGraph.TabIndex = 6;
         this.pnlGraph.Visible = false;
         // 
         // btnAdd
         // 
         this.btnAdd.Name = "btnAdd";
         this.btnAdd.Size = new System.Drawing.Size(33, 22);
         this.btnAdd.Text = "Add";
         this.btnAdd.ToolTipText = "Add a part";
         this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
         // 
         // btnDelete
         // 
         this.btnDelete.Name = "btnDelete";
         this.btnDelete.Size = new System.Drawing.Size(44, 22);
         this.btnDelete.Text = "Delete";
         this.btnDelete.ToolTipText = "Delete the selected part";
         this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
         // 
         // bindingNavigatorSeparator2
         // 
         this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
         this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
         // 
         // lblTotal
         // 
         this.lblTotal.Name = "lblTotal";
         this.lblTotal.Size = new System.Drawing.Size(70, 22);
         this.lblTotal.Text = "Total $ Out: ";
         // 
         // txtTotal1
         // 
         this.txtTotal1.Name = "txtTotal1";
         this.txtTotal1.ReadOnly = true;
         this.txtTotal1.Size = new System.Drawing.Size(80, 25);
         this.txtTotal1.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.txtTotal1.ToolTipText = "Total of the parts";
         // 
         // lblSplitCount
         // 
         this.lblSplitCount.Name = "lblSplitCount";
         this.lblSplitCount.Size = new System.Drawing.Size(40, 22);
         this.lblSplitCount.Text = "{0} parts";
         // 
         // btnSplit
         // 
         this.btnSplit.Name = "btnSplit";
         this.btnSplit.Size = new System.Drawing.Size(33, 22);
         this.btnSplit.Text = "Split";
         this.btnSplit.Visible = false;
         this.btnSplit.Click += new System.EventHandler(this.btnSplitTransfer_Click);
         // 
         // navSplit
         // 
         this.navSplit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
         this.btnAdd,
         this.btnDelete,
         this.bindingNavigatorSeparator2,
         this.lblTotal,
         this.txtTotal1,
         this.lblSplitCount,
         this.btnSplit});
         this.navSplit.AddNewItem = null;
         this.navSplit.BindingSource = this.bscGrid;
         this.navSplit.CountItem = this.lblSplitCount;
         this.navSplit.CountItemFormat = "{0} parts";
         this.navSplit.DeleteItem = null;
         this.navSplit.Location = new System.Drawing.Point(0, 0);
         this.navSplit.MoveFirstItem = null;
         this.navSplit.MoveLastItem = null;
         this.navSplit.MoveNextItem = null;
         this.navSplit.MovePreviousItem = null;
         this.navSplit.Name = "navSplit";
         this.navSplit.PositionItem = null;
         this.navSplit.Size = new System.Drawing.Size(489, 25);
         this.navSplit.TabIndex = 0;
         this.navSplit.Text = "bindingNavigator1";
         // 
         // colCategory
         // 
         this.colCategory.DataPropertyName = "CategoryID";
         this.colCategory.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
         this.colCategory.HeaderText = "Category";
         this.colCategory.Name = "colCategory";
         this.colCategory.Width = 130;
         // 
         // colDetailDescription
         // 
         this.colDetailDescription.DataPropertyName = "DetailDescription";
         this.colDetailDescription.HeaderText = "Description";
         this.colDetailDescription.Name = "colDetailDescription";
         this.colDetailDescription.Width = 120;
         // 
         // colAccountID
         // 
         this.colAccountID.DataPropertyName = "AccountID";
         this.colAccountID.DataSource = this.bscAccount;
         this.colAccountID.DisplayMember = "Account";
         this.colAccountID.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
         this.colAccountID.HeaderText = "Account";
         this.colAccountID.Name = "colAccountID";
         this.colAccountID.ValueMember = "AccountID";
         this.colAccountID.Width = 90;
         // 
         // AmountIn
         // 
         this.AmountIn.DataPropertyName = "AmountIn";
         this.AmountIn.DefaultCellStyle = dataGridViewCellStyle1;
         this.AmountIn.HeaderText = "In";
         this.AmountIn.Name = "AmountIn";
         this.AmountIn.Width = 60;
         // 
         // AmountOut
         // 
         this.AmountOut.DataPropertyName = "AmountOut";
         this.AmountOut.DefaultCellStyle = dataGridViewCellStyle2;
         this.AmountOut.HeaderText = "Out";
         this.AmountOut.Name = "AmountOut";
         this.AmountOut.Width = 60;
         // 
         // grdPayment
         // 
         this.grdPayment.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
         this.colCategory,
         this.colDetailDescription,
         this.colAccountID,
         this.AmountIn,
         this.AmountOut});
         dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
         dataGridViewCellStyle1.Format = "N2";
         dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
         dataGridViewCellStyle2.Format = "N2";
         this.grdPayment.AllowUserToAddRows = false;
         this.grdPayment.AllowUserToResizeRows = false;
         this.grdPayment.AutoGenerateColumns = false;
         this.grdPayment.BackgroundColor = System.Drawing.SystemColors.Window;
         this.grdPayment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
         this.grdPayment.DataSource = this.bscGrid;
         this.grdPayment.Dock = System.Windows.Forms.DockStyle.Fill;
         this.grdPayment.Location = new System.Drawing.Point(0, 25);
         this.grdPayment.Name = "grdPayment";
         this.grdPayment.RowHeadersWidth = 20;
         this.grdPayment.Size = new System.Drawing.Size(489, 90);
         this.grdPayment.TabIndex = 1;
         this.grdPayment.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPayment_CellValidated);
         this.grdPayment.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdPayment_CellValidating);
         this.grdPayment.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdPayment_DataError);
         this.grdPayment.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.grdPayment_UserAddedRow);
         this.grdPayment.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.grdPayment_UserDeletedRow);
         this.grdPayment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdPayment_KeyDown);
         // 
         // pnlSplit
         // 
         this.pnlSplit.Controls.Add(this.grdPayment);
         this.pnlSplit.Controls.Add(this.navSplit);
         this.pnlSplit.Dock = System.Windows.Forms.DockStyle.Fill;
         this.pnlSplit.Location = new System.Drawing.Point(0, 0);
         this.pnlSplit.Name = "pnlSplit";
         this.pnlSplit.Size = new System.Drawing.Size(489, 115);
         this.pnlSplit.TabIndex = 7;
         this.pnlSplit.Visible = false;
         // 
         // PaymentScheduleControl1
         // 
         this.Controls.Add(this.pnlSplit);
         this.Controls.Add(this.pnlGraph);
         this.Controls.Add(this.pnlGraphButton);
         this.Controls.Add(this.pnlScenario);
         this.Controls.Add(this.pnlSchedule);
         this.Controls.Add(this.pnlTransfer);
         this.Controls.Add(this.pnlPayment);
         this.Controls.Add(this.pnlDescrip);
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.Name = "PaymentScheduleControl1";
         this.Size = new System.Drawing.Size(491, 566);
         this.Leave += new System.EventHandler(this.PaymentScheduleControl_Leave);
         ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscMaster)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscPaymentDetail)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscGrid)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscPeriodicities)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscPaymentAccount)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscTransferAccountFrom)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscTransferAccountTo)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscAccount)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscPaymentPayee)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bscScenario)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.errBalance)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.imgHelp)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.pctACcount)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.pctDebt)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.nPeriodsNumericUpDown)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.navSplit)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.grdPayment)).EndInit();
         this.bscPaymentAccount.Sort = "Account";
         this.bscTransferAccountFrom.Sort = "Account";
         this.bscTransferAccountTo.Sort = "Account";
         this.bscAccount.Sort = "Account";
         this.bscPaymentPayee.Sort = "Party";
         this.bscScenario.Sort = "Scenario";
         this.pnlDescrip.ResumeLayout(false);
         this.pnlDescrip.PerformLayout();
         this.pnlCategory.ResumeLayout(false);
         this.pnlCategory.PerformLayout();
         this.pnlPayee.ResumeLayout(false);
         this.pnlPayee.PerformLayout();
         this.pnlAccount.ResumeLayout(false);
         this.pnlAccount.PerformLayout();
         this.pnlAmount.ResumeLayout(false);
         this.pnlAmount.PerformLayout();
         this.pnlBalance.ResumeLayout(false);
         this.pnlBalance.PerformLayout();
         this.pnlBalDate.ResumeLayout(false);
         this.pnlBalDate.PerformLayout();
         this.pnlINterest.ResumeLayout(false);
         this.pnlINterest.PerformLayout();
         this.pnlDebt.ResumeLayout(false);
         this.pnlDebt.PerformLayout();
         this.pnlPayment.ResumeLayout(false);
         this.pnlPayment.PerformLayout();
         this.pnlTransfer.ResumeLayout(false);
         this.pnlTransfer.PerformLayout();
         this.grpStopDate.ResumeLayout(false);
         this.grpStopDate.PerformLayout();
         this.pnlSchedule.ResumeLayout(false);
         this.pnlSchedule.PerformLayout();
         this.pnlScenario.ResumeLayout(false);
         this.pnlScenario.PerformLayout();
         this.pnlGraphButton.ResumeLayout(false);
         this.pnlGraphButton.PerformLayout();
         this.navSplit.ResumeLayout(false);
         this.navSplit.PerformLayout();
         this.pnlSplit.ResumeLayout(false);
         this.pnlSplit.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion
   }
}
