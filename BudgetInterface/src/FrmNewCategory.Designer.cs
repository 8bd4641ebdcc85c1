namespace BudgetInterface
{
    partial class FrmNewCategory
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
            System.Windows.Forms.Label lblOccurs;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label label8;
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label label10;
            System.Windows.Forms.Label label9;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewCategory));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboHeading = new System.Windows.Forms.ComboBox();
            this.bscHeading = new System.Windows.Forms.BindingSource(this.components);
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.cboAccount = new System.Windows.Forms.ComboBox();
            this.bscAccount = new System.Windows.Forms.BindingSource(this.components);
            this.lblUsualAccount = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cboArrears = new System.Windows.Forms.ComboBox();
            this.bscCategoryArrears = new System.Windows.Forms.BindingSource(this.components);
            this.cbxNet = new System.Windows.Forms.CheckBox();
            this.txtReduce = new System.Windows.Forms.TextBox();
            this.lblCategoryDebt = new System.Windows.Forms.Label();
            this.cboCategoryDebt = new System.Windows.Forms.ComboBox();
            this.bscCategoryDebt = new System.Windows.Forms.BindingSource(this.components);
            this.cboCategoryType = new System.Windows.Forms.ComboBox();
            this.bscCategoryType = new System.Windows.Forms.BindingSource(this.components);
            this.txtCatComment = new System.Windows.Forms.TextBox();
            this.cbxBalanceDate = new System.Windows.Forms.CheckBox();
            this.txtWebsite = new System.Windows.Forms.TextBox();
            this.cbxEditItem = new System.Windows.Forms.CheckBox();
            this.pctWeb = new System.Windows.Forms.PictureBox();
            this.cbxPause = new System.Windows.Forms.CheckBox();
            this.pcbCarryover = new System.Windows.Forms.PictureBox();
            this.bscAccountTransfer = new System.Windows.Forms.BindingSource(this.components);
            this.cboPeriodicity = new System.Windows.Forms.ComboBox();
            this.bscPeriodicities = new System.Windows.Forms.BindingSource(this.components);
            this.nPeriodsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxAddDefinition = new System.Windows.Forms.CheckBox();
            this.accountIDLabel = new System.Windows.Forms.Label();
            this.cboOtherAccount = new System.Windows.Forms.ComboBox();
            this.bscParty = new System.Windows.Forms.BindingSource(this.components);
            this.txtType = new System.Windows.Forms.TextBox();
            this.cboAccounttype = new System.Windows.Forms.ComboBox();
            this.bscAccountTypeDebt = new System.Windows.Forms.BindingSource(this.components);
            this.lblDebtType = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.lblArrears = new System.Windows.Forms.Label();
            this.grpDebt = new System.Windows.Forms.Panel();
            this.lblOD = new System.Windows.Forms.Label();
            this.pnlBalanceDate = new System.Windows.Forms.Panel();
            this.dtmRecent = new System.Windows.Forms.DateTimePicker();
            this.lblBalanceDate = new System.Windows.Forms.Label();
            this.cbxSecured = new System.Windows.Forms.CheckBox();
            this.pct = new System.Windows.Forms.PictureBox();
            this.lblType = new System.Windows.Forms.Label();
            this.btnWebsite = new System.Windows.Forms.Button();
            lblOccurs = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bscHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategoryArrears)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategoryDebt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategoryType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctWeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCarryover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccountTransfer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPeriodicities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPeriodsNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccountTypeDebt)).BeginInit();
            this.grpDebt.SuspendLayout();
            this.pnlBalanceDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pct)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOccurs
            // 
            lblOccurs.AutoSize = true;
            lblOccurs.Location = new System.Drawing.Point(13, 207);
            lblOccurs.Name = "lblOccurs";
            lblOccurs.Size = new System.Drawing.Size(67, 13);
            lblOccurs.TabIndex = 30;
            lblOccurs.Text = "Usual Period";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(13, 128);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(38, 13);
            label4.TabIndex = 45;
            label4.Text = "Timing";
            this.toolTip1.SetToolTip(label4, "When payments in this category usually occur");
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(183, 235);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(71, 13);
            label5.TabIndex = 52;
            label5.Text = "Reduce By %";
            this.toolTip1.SetToolTip(label5, "Percentage for Reduce function (if not 10%)");
            // 
            // label8
            // 
            label8.AutoSize = false;
            label8.Location = new System.Drawing.Point(13, 289);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(54, 30);
            label8.TabIndex = 55;
            label8.Text = "Comment:";
            // 
            // label6
            // 
            label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label6.Location = new System.Drawing.Point(81, 378);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(476, 47);
            label6.TabIndex = 56;
            label6.Text = "Comments starting with  !@#$%^&*~?><=  can be separately reported";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(13, 263);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(46, 13);
            label10.TabIndex = 59;
            label10.Text = "Website";
            // 
            // label9
            // 
            label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label9.AutoSize = false;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label9.Location = new System.Drawing.Point(8, 98);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(275, 24);
            label9.TabIndex = 60;
            label9.Text = "Interest rate and payments are set in budget items.\r\n";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(401, 409);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "&Add";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(482, 409);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Category Name";
            this.toolTip1.SetToolTip(this.label1, "Category name (must be unique)");
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(105, 72);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(175, 20);
            this.txtName.TabIndex = 2;
            this.toolTip1.SetToolTip(this.txtName, "Category name (must be unique)");
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Category Group";
            this.toolTip1.SetToolTip(this.label2, "Group that this category is in - change the group to move the category");
            // 
            // cboHeading
            // 
            this.cboHeading.DataSource = this.bscHeading;
            this.cboHeading.DisplayMember = "Heading";
            this.cboHeading.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHeading.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboHeading.FormattingEnabled = true;
            this.cboHeading.Location = new System.Drawing.Point(105, 46);
            this.cboHeading.MaxDropDownItems = 20;
            this.cboHeading.Name = "cboHeading";
            this.cboHeading.Size = new System.Drawing.Size(175, 21);
            this.cboHeading.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cboHeading, "Group that this category is in - change the group to move the category");
            this.cboHeading.ValueMember = "HeadingID";
            this.cboHeading.SelectedIndexChanged += new System.EventHandler(this.cboHeading_SelectedIndexChanged);
            this.cboHeading.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboHeading_KeyDown);
            // 
            // bscHeading
            // 
            this.bscHeading.DataMember = "Heading";
            this.bscHeading.DataSource = this.CurrentDS;
            this.bscHeading.Filter = "";
            this.bscHeading.Sort = "Heading";
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cboAccount
            // 
            this.cboAccount.DataSource = this.bscAccount;
            this.cboAccount.DisplayMember = "Account";
            this.cboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(105, 151);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(175, 21);
            this.cboAccount.TabIndex = 5;
            this.cboAccount.ValueMember = "AccountID";
            this.cboAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboAccount_KeyDown);
            // 
            // bscAccount
            // 
            this.bscAccount.DataMember = "Account";
            this.bscAccount.DataSource = this.CurrentDS;
            this.bscAccount.Filter = "AccountGroup=0";
            this.bscAccount.Sort = "Account";
            // 
            // lblUsualAccount
            // 
            this.lblUsualAccount.AutoSize = true;
            this.lblUsualAccount.Location = new System.Drawing.Point(13, 155);
            this.lblUsualAccount.Name = "lblUsualAccount";
            this.lblUsualAccount.Size = new System.Drawing.Size(77, 13);
            this.lblUsualAccount.TabIndex = 17;
            this.lblUsualAccount.Text = "Usual Account";
            // 
            // cboArrears
            // 
            this.cboArrears.DataSource = this.bscCategoryArrears;
            this.cboArrears.DisplayMember = "Category";
            this.cboArrears.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboArrears.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboArrears.FormattingEnabled = true;
            this.cboArrears.Location = new System.Drawing.Point(99, 131);
            this.cboArrears.Name = "cboArrears";
            this.cboArrears.Size = new System.Drawing.Size(154, 21);
            this.cboArrears.TabIndex = 8;
            this.toolTip1.SetToolTip(this.cboArrears, "Category from which arrears can be transferred to this debt");
            this.cboArrears.ValueMember = "CategoryID";
            this.cboArrears.Visible = false;
            this.cboArrears.SelectedIndexChanged += new System.EventHandler(this.cboArrears_SelectedIndexChanged);
            this.cboArrears.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboArrears_KeyDown);
            // 
            // bscCategoryArrears
            // 
            this.bscCategoryArrears.AllowNew = false;
            this.bscCategoryArrears.DataMember = "Category";
            this.bscCategoryArrears.DataSource = this.CurrentDS;
            this.bscCategoryArrears.Filter = "CategoryDebtID =\'N\' and PaymentTypeID=\'E\' and CategoryID>0";
            this.bscCategoryArrears.Sort = "Category";
            // 
            // cbxNet
            // 
            this.cbxNet.AutoSize = true;
            this.cbxNet.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxNet.Location = new System.Drawing.Point(13, 234);
            this.cbxNet.Name = "cbxNet";
            this.cbxNet.Size = new System.Drawing.Size(64, 17);
            this.cbxNet.TabIndex = 9;
            this.cbxNet.Text = "In && Out";
            this.toolTip1.SetToolTip(this.cbxNet, "Whether the category (or its group) contains both incoming and outgoing payments");
            this.cbxNet.UseVisualStyleBackColor = true;
            // 
            // txtReduce
            // 
            this.txtReduce.Location = new System.Drawing.Point(251, 231);
            this.txtReduce.Name = "txtReduce";
            this.txtReduce.Size = new System.Drawing.Size(29, 20);
            this.txtReduce.TabIndex = 11;
            this.toolTip1.SetToolTip(this.txtReduce, "Percentage for Reduce function (if not 10%)");
            this.txtReduce.Validating += new System.ComponentModel.CancelEventHandler(this.txtReduce_Validating);
            // 
            // lblCategoryDebt
            // 
            this.lblCategoryDebt.AutoSize = true;
            this.lblCategoryDebt.Location = new System.Drawing.Point(13, 102);
            this.lblCategoryDebt.Name = "lblCategoryDebt";
            this.lblCategoryDebt.Size = new System.Drawing.Size(84, 13);
            this.lblCategoryDebt.TabIndex = 40;
            this.lblCategoryDebt.Text = "Repayment type";
            this.toolTip1.SetToolTip(this.lblCategoryDebt, "Whether payments in this category are some type of debt or Asset payment");
            // 
            // cboCategoryDebt
            // 
            this.cboCategoryDebt.DataSource = this.bscCategoryDebt;
            this.cboCategoryDebt.DisplayMember = "CategoryDebt";
            this.cboCategoryDebt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategoryDebt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboCategoryDebt.FormattingEnabled = true;
            this.cboCategoryDebt.Location = new System.Drawing.Point(105, 98);
            this.cboCategoryDebt.Name = "cboCategoryDebt";
            this.cboCategoryDebt.Size = new System.Drawing.Size(175, 21);
            this.cboCategoryDebt.TabIndex = 3;
            this.toolTip1.SetToolTip(this.cboCategoryDebt, "Whether payments in this category are some type of debt or Asset payment");
            this.cboCategoryDebt.ValueMember = "CategoryDebtID";
            this.cboCategoryDebt.SelectedIndexChanged += new System.EventHandler(this.cboCategoryDebt_SelectedIndexChanged);
            // 
            // bscCategoryDebt
            // 
            this.bscCategoryDebt.AllowNew = false;
            this.bscCategoryDebt.DataMember = "CategoryDebt";
            this.bscCategoryDebt.DataSource = this.CurrentDS;
            this.bscCategoryDebt.Filter = "";
            this.bscCategoryDebt.Sort = "";
            // 
            // cboCategoryType
            // 
            this.cboCategoryType.DataSource = this.bscCategoryType;
            this.cboCategoryType.DisplayMember = "CategoryType";
            this.cboCategoryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategoryType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboCategoryType.FormattingEnabled = true;
            this.cboCategoryType.Location = new System.Drawing.Point(105, 124);
            this.cboCategoryType.MaxDropDownItems = 20;
            this.cboCategoryType.Name = "cboCategoryType";
            this.cboCategoryType.Size = new System.Drawing.Size(175, 21);
            this.cboCategoryType.TabIndex = 4;
            this.toolTip1.SetToolTip(this.cboCategoryType, "When payments in this category usually occur");
            this.cboCategoryType.ValueMember = "CategoryTypeID";
            this.cboCategoryType.SelectedIndexChanged += new System.EventHandler(this.cboCategoryType_SelectedIndexChanged);
            // 
            // bscCategoryType
            // 
            this.bscCategoryType.DataMember = "CategoryType";
            this.bscCategoryType.DataSource = this.CurrentDS;
            this.bscCategoryType.Filter = "";
            this.bscCategoryType.Sort = "";
            // 
            // txtCatComment
            // 
            this.txtCatComment.AcceptsReturn = true;
            this.txtCatComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCatComment.Location = new System.Drawing.Point(75, 288);
            this.txtCatComment.MaxLength = 255;
            this.txtCatComment.Multiline = true;
            this.txtCatComment.Name = "txtCatComment";
            this.txtCatComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCatComment.Size = new System.Drawing.Size(484, 86);
            this.txtCatComment.TabIndex = 54;
            this.toolTip1.SetToolTip(this.txtCatComment, "Detailed comment about this category");
            // 
            // cbxBalanceDate
            // 
            this.cbxBalanceDate.AutoSize = true;
            this.cbxBalanceDate.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxBalanceDate.Location = new System.Drawing.Point(89, 4);
            this.cbxBalanceDate.Name = "cbxBalanceDate";
            this.cbxBalanceDate.Size = new System.Drawing.Size(15, 14);
            this.cbxBalanceDate.TabIndex = 57;
            this.cbxBalanceDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.cbxBalanceDate, "Whether a date is known for the balance");
            this.cbxBalanceDate.UseVisualStyleBackColor = true;
            this.cbxBalanceDate.CheckedChanged += new System.EventHandler(this.cbxBalanceDate_CheckedChanged);
            // 
            // txtWebsite
            // 
            this.txtWebsite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWebsite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWebsite.Location = new System.Drawing.Point(75, 260);
            this.txtWebsite.MaxLength = 200;
            this.txtWebsite.Name = "txtWebsite";
            this.txtWebsite.Size = new System.Drawing.Size(457, 20);
            this.txtWebsite.TabIndex = 60;
            this.toolTip1.SetToolTip(this.txtWebsite, "Internet address of website associated with this category");
            this.txtWebsite.Validating += new System.ComponentModel.CancelEventHandler(this.txtWebsite_Validating);
            // 
            // cbxEditItem
            // 
            this.cbxEditItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxEditItem.AutoSize = true;
            this.cbxEditItem.Location = new System.Drawing.Point(294, 413);
            this.cbxEditItem.Name = "cbxEditItem";
            this.cbxEditItem.Size = new System.Drawing.Size(102, 17);
            this.cbxEditItem.TabIndex = 58;
            this.cbxEditItem.Text = "Edit budget item";
            this.toolTip1.SetToolTip(this.cbxEditItem, "Whether to open an edit form for the budget item in this category, \r\nafter closing" +
        " this category edit form");
            this.cbxEditItem.UseVisualStyleBackColor = true;
            // 
            // pctWeb
            // 
            this.pctWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pctWeb.Image = global::BudgetInterface.Properties.Resources.internet2;
            this.pctWeb.Location = new System.Drawing.Point(538, 258);
            this.pctWeb.Name = "pctWeb";
            this.pctWeb.Size = new System.Drawing.Size(21, 27);
            this.pctWeb.TabIndex = 62;
            this.pctWeb.TabStop = false;
            this.toolTip1.SetToolTip(this.pctWeb, "Goto the website for this category");
            this.pctWeb.Click += new System.EventHandler(this.pctWeb_Click);
            // 
            // cbxPause
            // 
            this.cbxPause.AutoSize = true;
            this.cbxPause.Location = new System.Drawing.Point(104, 234);
            this.cbxPause.Name = "cbxPause";
            this.cbxPause.Size = new System.Drawing.Size(74, 17);
            this.cbxPause.TabIndex = 10;
            this.cbxPause.Text = "Pause CO";
            this.toolTip1.SetToolTip(this.cbxPause, "Whether to pause the payment date of the accumulated carry-over for this category" +
        "");
            this.cbxPause.UseVisualStyleBackColor = true;
            this.cbxPause.Visible = false;
            // 
            // pcbCarryover
            // 
            this.pcbCarryover.BackColor = System.Drawing.Color.Transparent;
            this.pcbCarryover.BackgroundImage = global::BudgetInterface.Properties.Resources.note12;
            this.pcbCarryover.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pcbCarryover.Location = new System.Drawing.Point(67, 124);
            this.pcbCarryover.Name = "pcbCarryover";
            this.pcbCarryover.Size = new System.Drawing.Size(22, 22);
            this.pcbCarryover.TabIndex = 63;
            this.pcbCarryover.TabStop = false;
            // 
            // bscAccountTransfer
            // 
            this.bscAccountTransfer.DataMember = "Account";
            this.bscAccountTransfer.DataSource = this.CurrentDS;
            this.bscAccountTransfer.Filter = "AccountGroup=0";
            this.bscAccountTransfer.Sort = "Account";
            // 
            // cboPeriodicity
            // 
            this.cboPeriodicity.DataSource = this.bscPeriodicities;
            this.cboPeriodicity.DisplayMember = "Description";
            this.cboPeriodicity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriodicity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboPeriodicity.FormattingEnabled = true;
            this.cboPeriodicity.Location = new System.Drawing.Point(162, 203);
            this.cboPeriodicity.Name = "cboPeriodicity";
            this.cboPeriodicity.Size = new System.Drawing.Size(118, 21);
            this.cboPeriodicity.TabIndex = 8;
            this.cboPeriodicity.ValueMember = "Periodicity";
            this.cboPeriodicity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboPeriodicity_KeyDown);
            // 
            // bscPeriodicities
            // 
            this.bscPeriodicities.AllowNew = false;
            this.bscPeriodicities.DataMember = "Periodicities";
            this.bscPeriodicities.DataSource = this.CurrentDS;
            // 
            // nPeriodsNumericUpDown
            // 
            this.nPeriodsNumericUpDown.Location = new System.Drawing.Point(105, 203);
            this.nPeriodsNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPeriodsNumericUpDown.Name = "nPeriodsNumericUpDown";
            this.nPeriodsNumericUpDown.Size = new System.Drawing.Size(44, 20);
            this.nPeriodsNumericUpDown.TabIndex = 7;
            this.nPeriodsNumericUpDown.ThousandsSeparator = true;
            this.nPeriodsNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(19, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(210, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Categories describe what payments are for.";
            // 
            // cbxAddDefinition
            // 
            this.cbxAddDefinition.AutoSize = true;
            this.cbxAddDefinition.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxAddDefinition.Checked = true;
            this.cbxAddDefinition.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxAddDefinition.Location = new System.Drawing.Point(366, 23);
            this.cbxAddDefinition.Name = "cbxAddDefinition";
            this.cbxAddDefinition.Size = new System.Drawing.Size(135, 17);
            this.cbxAddDefinition.TabIndex = 13;
            this.cbxAddDefinition.Text = "Add a zero budget item";
            this.cbxAddDefinition.UseVisualStyleBackColor = true;
            this.cbxAddDefinition.Visible = false;
            // 
            // accountIDLabel
            // 
            this.accountIDLabel.AutoSize = true;
            this.accountIDLabel.Location = new System.Drawing.Point(13, 181);
            this.accountIDLabel.Name = "accountIDLabel";
            this.accountIDLabel.Size = new System.Drawing.Size(76, 13);
            this.accountIDLabel.TabIndex = 33;
            this.accountIDLabel.Text = "Other Account";
            this.accountIDLabel.Visible = false;
            // 
            // cboOtherAccount
            // 
            this.cboOtherAccount.DataSource = this.bscAccountTransfer;
            this.cboOtherAccount.DisplayMember = "Account";
            this.cboOtherAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOtherAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboOtherAccount.FormattingEnabled = true;
            this.cboOtherAccount.Location = new System.Drawing.Point(105, 177);
            this.cboOtherAccount.Name = "cboOtherAccount";
            this.cboOtherAccount.Size = new System.Drawing.Size(175, 21);
            this.cboOtherAccount.TabIndex = 6;
            this.cboOtherAccount.ValueMember = "AccountID";
            this.cboOtherAccount.Visible = false;
            this.cboOtherAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboOtherAccount_KeyDown);
            // 
            // bscParty
            // 
            this.bscParty.DataMember = "Party";
            this.bscParty.DataSource = this.CurrentDS;
            this.bscParty.Filter = "";
            this.bscParty.Sort = "Party";
            // 
            // txtType
            // 
            this.txtType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtType.Location = new System.Drawing.Point(113, 20);
            this.txtType.Name = "txtType";
            this.txtType.ReadOnly = true;
            this.txtType.Size = new System.Drawing.Size(154, 13);
            this.txtType.TabIndex = 0;
            this.txtType.TabStop = false;
            // 
            // cboAccounttype
            // 
            this.cboAccounttype.DataSource = this.bscAccountTypeDebt;
            this.cboAccounttype.DisplayMember = "AccountType";
            this.cboAccounttype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccounttype.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboAccounttype.FormattingEnabled = true;
            this.cboAccounttype.Location = new System.Drawing.Point(98, 1);
            this.cboAccounttype.Name = "cboAccounttype";
            this.cboAccounttype.Size = new System.Drawing.Size(154, 21);
            this.cboAccounttype.TabIndex = 5;
            this.cboAccounttype.ValueMember = "AccountTypeID";
            this.cboAccounttype.Visible = false;
            this.cboAccounttype.SelectedIndexChanged += new System.EventHandler(this.cboAccounttype_SelectedIndexChanged);
            // 
            // bscAccountTypeDebt
            // 
            this.bscAccountTypeDebt.DataMember = "AccountType";
            this.bscAccountTypeDebt.DataSource = this.CurrentDS;
            this.bscAccountTypeDebt.Filter = "AccountGroup=-1";
            this.bscAccountTypeDebt.Sort = "AccountType";
            // 
            // lblDebtType
            // 
            this.lblDebtType.AutoSize = true;
            this.lblDebtType.Location = new System.Drawing.Point(8, 5);
            this.lblDebtType.Name = "lblDebtType";
            this.lblDebtType.Size = new System.Drawing.Size(53, 13);
            this.lblDebtType.TabIndex = 42;
            this.lblDebtType.Text = "Debt type";
            this.lblDebtType.Visible = false;
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = true;
            this.lblBalance.Location = new System.Drawing.Point(8, 31);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(46, 13);
            this.lblBalance.TabIndex = 43;
            this.lblBalance.Text = "Balance";
            // 
            // txtBalance
            // 
            this.txtBalance.Location = new System.Drawing.Point(98, 27);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Size = new System.Drawing.Size(154, 20);
            this.txtBalance.TabIndex = 6;
            this.txtBalance.Validating += new System.ComponentModel.CancelEventHandler(this.txtBalance_Validating);
            // 
            // lblArrears
            // 
            this.lblArrears.Location = new System.Drawing.Point(8, 131);
            this.lblArrears.Name = "lblArrears";
            this.lblArrears.Size = new System.Drawing.Size(176, 17);
            this.lblArrears.TabIndex = 48;
            this.lblArrears.Text = "Arrears for:";
            this.lblArrears.Visible = false;
            // 
            // grpDebt
            // 
            this.grpDebt.Controls.Add(this.lblOD);
            this.grpDebt.Controls.Add(label9);
            this.grpDebt.Controls.Add(this.pnlBalanceDate);
            this.grpDebt.Controls.Add(this.cbxSecured);
            this.grpDebt.Controls.Add(this.lblDebtType);
            this.grpDebt.Controls.Add(this.cboAccounttype);
            this.grpDebt.Controls.Add(this.cboArrears);
            this.grpDebt.Controls.Add(this.lblBalance);
            this.grpDebt.Controls.Add(this.lblArrears);
            this.grpDebt.Controls.Add(this.txtBalance);
            this.grpDebt.Location = new System.Drawing.Point(286, 68);
            this.grpDebt.Name = "grpDebt";
            this.grpDebt.Size = new System.Drawing.Size(273, 191);
            this.grpDebt.TabIndex = 49;
            this.grpDebt.Text = "Debt Details";
            // 
            // lblOD
            // 
            this.lblOD.AutoSize = true;
            this.lblOD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOD.Location = new System.Drawing.Point(8, 58);
            this.lblOD.Name = "lblOD";
            this.lblOD.Size = new System.Drawing.Size(268, 13);
            this.lblOD.TabIndex = 61;
            this.lblOD.Text = "Account Debit balance is only used for the Debt Report";
            // 
            // pnlBalanceDate
            // 
            this.pnlBalanceDate.Controls.Add(this.dtmRecent);
            this.pnlBalanceDate.Controls.Add(this.lblBalanceDate);
            this.pnlBalanceDate.Controls.Add(this.cbxBalanceDate);
            this.pnlBalanceDate.Location = new System.Drawing.Point(8, 54);
            this.pnlBalanceDate.Name = "pnlBalanceDate";
            this.pnlBalanceDate.Size = new System.Drawing.Size(241, 27);
            this.pnlBalanceDate.TabIndex = 59;
            // 
            // dtmRecent
            // 
            this.dtmRecent.CustomFormat = "dd MMM yy";
            this.dtmRecent.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmRecent.Location = new System.Drawing.Point(112, 2);
            this.dtmRecent.Name = "dtmRecent";
            this.dtmRecent.Size = new System.Drawing.Size(80, 20);
            this.dtmRecent.TabIndex = 56;
            this.dtmRecent.Visible = false;
            this.dtmRecent.CloseUp += new System.EventHandler(this.dtmRecent_CloseUp);
            this.dtmRecent.ValueChanged += new System.EventHandler(this.dtmRecent_ValueChanged);
            this.dtmRecent.DropDown += new System.EventHandler(this.dtmRecent_DropDown);
            // 
            // lblBalanceDate
            // 
            this.lblBalanceDate.Location = new System.Drawing.Point(-1, 6);
            this.lblBalanceDate.Name = "lblBalanceDate";
            this.lblBalanceDate.Size = new System.Drawing.Size(72, 26);
            this.lblBalanceDate.TabIndex = 47;
            this.lblBalanceDate.Text = "Balance Date";
            // 
            // cbxSecured
            // 
            this.cbxSecured.AutoSize = true;
            this.cbxSecured.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxSecured.Location = new System.Drawing.Point(8, 158);
            this.cbxSecured.Name = "cbxSecured";
            this.cbxSecured.Size = new System.Drawing.Size(102, 17);
            this.cbxSecured.TabIndex = 50;
            this.cbxSecured.Text = "Debt is Secured";
            this.cbxSecured.UseVisualStyleBackColor = true;
            // 
            // pct
            // 
            this.pct.Location = new System.Drawing.Point(473, 42);
            this.pct.Name = "pct";
            this.pct.Size = new System.Drawing.Size(39, 27);
            this.pct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pct.TabIndex = 49;
            this.pct.TabStop = false;
            this.pct.Visible = false;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new System.Drawing.Point(293, 47);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(69, 17);
            this.lblType.TabIndex = 57;
            this.lblType.Text = "Expense";
            // 
            // btnWebsite
            // 
            this.btnWebsite.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnWebsite.Image = global::BudgetInterface.Properties.Resources.internet1;
            this.btnWebsite.Location = new System.Drawing.Point(522, 258);
            this.btnWebsite.Name = "btnWebsite";
            this.btnWebsite.Size = new System.Drawing.Size(29, 23);
            this.btnWebsite.TabIndex = 61;
            this.btnWebsite.TabStop = false;
            this.btnWebsite.UseVisualStyleBackColor = true;
            this.btnWebsite.Visible = false;
            this.btnWebsite.Click += new System.EventHandler(this.btnWebsite_Click);
            // 
            // FrmNewCategory
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(563, 434);
            this.Controls.Add(this.pcbCarryover);
            this.Controls.Add(this.cbxPause);
            this.Controls.Add(this.pctWeb);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cbxEditItem);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnWebsite);
            this.Controls.Add(this.txtWebsite);
            this.Controls.Add(label10);
            this.Controls.Add(this.lblType);
            this.Controls.Add(label6);
            this.Controls.Add(label8);
            this.Controls.Add(this.pct);
            this.Controls.Add(this.txtCatComment);
            this.Controls.Add(this.txtReduce);
            this.Controls.Add(label5);
            this.Controls.Add(this.cbxNet);
            this.Controls.Add(this.grpDebt);
            this.Controls.Add(this.cboCategoryType);
            this.Controls.Add(label4);
            this.Controls.Add(this.cboCategoryDebt);
            this.Controls.Add(this.lblCategoryDebt);
            this.Controls.Add(this.txtType);
            this.Controls.Add(this.cboOtherAccount);
            this.Controls.Add(this.accountIDLabel);
            this.Controls.Add(this.cbxAddDefinition);
            this.Controls.Add(this.label3);
            this.Controls.Add(lblOccurs);
            this.Controls.Add(this.lblUsualAccount);
            this.Controls.Add(this.cboPeriodicity);
            this.Controls.Add(this.nPeriodsNumericUpDown);
            this.Controls.Add(this.cboAccount);
            this.Controls.Add(this.cboHeading);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 117);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNewCategory";
            this.Text = "New Category";
            this.Shown += new System.EventHandler(this.FrmNewCategory_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bscHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategoryArrears)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategoryDebt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategoryType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctWeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCarryover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccountTransfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPeriodicities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPeriodsNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccountTypeDebt)).EndInit();
            this.grpDebt.ResumeLayout(false);
            this.grpDebt.PerformLayout();
            this.pnlBalanceDate.ResumeLayout(false);
            this.pnlBalanceDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pct)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected BudgetBusiness.BudDS CurrentDS;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboHeading;
        private System.Windows.Forms.BindingSource bscHeading;
        private System.Windows.Forms.ComboBox cboAccount;
        private System.Windows.Forms.Label lblUsualAccount;
        private System.Windows.Forms.BindingSource bscAccount;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox cboPeriodicity;
        private System.Windows.Forms.NumericUpDown nPeriodsNumericUpDown;
        private System.Windows.Forms.BindingSource bscAccountTransfer;
        private System.Windows.Forms.BindingSource bscPeriodicities;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbxAddDefinition;
        private System.Windows.Forms.Label accountIDLabel;
        private System.Windows.Forms.ComboBox cboOtherAccount;
        private System.Windows.Forms.BindingSource bscParty;
        private System.Windows.Forms.TextBox txtType;
        private System.Windows.Forms.ComboBox cboAccounttype;
        private System.Windows.Forms.BindingSource bscAccountTypeDebt;
        private System.Windows.Forms.Label lblCategoryDebt;
        private System.Windows.Forms.ComboBox cboCategoryDebt;
        private System.Windows.Forms.Label lblDebtType;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.ComboBox cboCategoryType;
        private System.Windows.Forms.BindingSource bscCategoryType;
        private System.Windows.Forms.Label lblArrears;
        private System.Windows.Forms.ComboBox cboArrears;
        private System.Windows.Forms.BindingSource bscCategoryArrears;
        private System.Windows.Forms.Panel grpDebt;
        private System.Windows.Forms.CheckBox cbxNet;
        private System.Windows.Forms.TextBox txtReduce;
        private System.Windows.Forms.PictureBox pct;
        private System.Windows.Forms.BindingSource bscCategoryDebt;
        private System.Windows.Forms.CheckBox cbxSecured;
        private System.Windows.Forms.TextBox txtCatComment;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Panel pnlBalanceDate;
        private System.Windows.Forms.DateTimePicker dtmRecent;
        private System.Windows.Forms.Label lblBalanceDate;
        private System.Windows.Forms.CheckBox cbxBalanceDate;
        private System.Windows.Forms.Label lblOD;
        public System.Windows.Forms.CheckBox cbxEditItem;
        private System.Windows.Forms.TextBox txtWebsite;
        private System.Windows.Forms.Button btnWebsite;
        private System.Windows.Forms.PictureBox pctWeb;
        private System.Windows.Forms.CheckBox cbxPause;
        private System.Windows.Forms.PictureBox pcbCarryover;




    }
}
