namespace BudgetInterface
{
    partial class FrmHeadings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHeadings));
            this.bscHeadingCategory = new System.Windows.Forms.BindingSource(this.components);
            this.bscHeading = new System.Windows.Forms.BindingSource(this.components);
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.grdCategory = new System.Windows.Forms.DataGridView();
            this.Category = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CollHeading = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bsCategoryHeading = new System.Windows.Forms.BindingSource(this.components);
            this.Color1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategoryType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscCategoryType = new System.Windows.Forms.BindingSource(this.components);
            this.colCategoryDebtID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscCategoryDebt = new System.Windows.Forms.BindingSource(this.components);
            this.CategoryID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nPeriods = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Periodicity = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscPeriodicities = new System.Windows.Forms.BindingSource(this.components);
            this.DefaultAccountID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bsAccount = new System.Windows.Forms.BindingSource(this.components);
            this.OtherAccountID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscOtherAccount = new System.Windows.Forms.BindingSource(this.components);
            this.colIsNet = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPayee = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscParty = new System.Windows.Forms.BindingSource(this.components);
            this.ReducePct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Website = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.grdHeading = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeadingID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaymentTypeID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscPaymentType = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeadingColorSelect = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHeadingColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cboColor = new BudgetInterface.ColorCombobox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblCategory = new System.Windows.Forms.Label();
            this.navHeading = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEditHeading = new System.Windows.Forms.ToolStripButton();
            this.btnAddHeading = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteHeading = new System.Windows.Forms.ToolStripButton();
            this.btnFindHeading = new System.Windows.Forms.ToolStripButton();
            this.navCategory = new System.Windows.Forms.BindingNavigator(this.components);
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.btnPrintCat = new System.Windows.Forms.ToolStripButton();
            this.btnCopyCat = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEditCategory = new System.Windows.Forms.ToolStripButton();
            this.btnAddCategory = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteCategory = new System.Windows.Forms.ToolStripButton();
            this.btnFind = new System.Windows.Forms.ToolStripButton();
            this.imgHelp = new System.Windows.Forms.PictureBox();
            this.lblTree = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCategoryMsg = new System.Windows.Forms.Label();
            this.lblDebtMsg = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.bscCategory = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.btnEditAccounts = new System.Windows.Forms.ToolStripButton();
            this.btnPayees = new System.Windows.Forms.ToolStripButton();
            this.tbbSynchronise = new System.Windows.Forms.ToolStripButton();
            this.tbbColor = new System.Windows.Forms.ToolStripButton();
            this.tbbByGroup = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.pnlHeading = new System.Windows.Forms.Panel();
            this.pnlExplain = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.bscHeadingCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCategoryHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategoryType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategoryDebt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPeriodicities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscOtherAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHeading)).BeginInit();
            this.grdHeading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navHeading)).BeginInit();
            this.navHeading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navCategory)).BeginInit();
            this.navCategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategory)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.pnlHeading.SuspendLayout();
            this.pnlExplain.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // bscHeadingCategory
            // 
            this.bscHeadingCategory.DataMember = "HeadingCategory";
            this.bscHeadingCategory.DataSource = this.bscHeading;
            this.bscHeadingCategory.Filter = "HeadingID>0";
            this.bscHeadingCategory.Sort = "Category";
            // 
            // bscHeading
            // 
            this.bscHeading.DataMember = "Heading";
            this.bscHeading.DataSource = this.CurrentDS;
            this.bscHeading.Filter = "HeadingID>0";
            this.bscHeading.Sort = "PaymentTypeID,seq,Heading";
            this.bscHeading.CurrentChanged += new System.EventHandler(this.bscHeading_CurrentChanged);
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grdCategory
            // 
            this.grdCategory.AllowUserToAddRows = false;
            this.grdCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdCategory.AutoGenerateColumns = false;
            this.grdCategory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Category,
            this.CollHeading,
            this.Color1,
            this.colCategoryType,
            this.colCategoryDebtID,
            this.CategoryID,
            this.nPeriods,
            this.Periodicity,
            this.DefaultAccountID,
            this.OtherAccountID,
            this.colIsNet,
            this.colPayee,
            this.ReducePct,
            this.Website,
            this.Comment});
            this.grdCategory.DataSource = this.bscHeadingCategory;
            this.grdCategory.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grdCategory.Location = new System.Drawing.Point(13, 24);
            this.grdCategory.Name = "grdCategory";
            this.grdCategory.Size = new System.Drawing.Size(819, 232);
            this.grdCategory.TabIndex = 1;
            this.grdCategory.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdCategory_CellFormatting);
            this.grdCategory.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdCategory_CellMouseDoubleClick);
            this.grdCategory.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdCategory_DataError);
            this.grdCategory.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCategory_RowLeave);
            this.grdCategory.Sorted += new System.EventHandler(this.grdCategory_Sorted);
            this.grdCategory.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.grdCategory_UserDeletingRow);
            this.grdCategory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdCategory_KeyDown);
            // 
            // Category
            // 
            this.Category.DataPropertyName = "Category";
            this.Category.Frozen = true;
            this.Category.HeaderText = "Category";
            this.Category.MaxInputLength = 50;
            this.Category.Name = "Category";
            this.Category.ToolTipText = "Category name (must be unique)";
            this.Category.Width = 150;
            // 
            // CollHeading
            // 
            this.CollHeading.DataPropertyName = "HeadingID";
            this.CollHeading.DataSource = this.bsCategoryHeading;
            this.CollHeading.DisplayMember = "Heading";
            this.CollHeading.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CollHeading.HeaderText = "Group";
            this.CollHeading.Name = "CollHeading";
            this.CollHeading.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.CollHeading.ToolTipText = "Group that this category belongs in - change the group to move the category";
            this.CollHeading.ValueMember = "HeadingID";
            this.CollHeading.Width = 120;
            // 
            // bsCategoryHeading
            // 
            this.bsCategoryHeading.DataMember = "Heading";
            this.bsCategoryHeading.DataSource = this.CurrentDS;
            this.bsCategoryHeading.Filter = "HeadingID>0";
            this.bsCategoryHeading.Sort = "Heading";
            // 
            // Color1
            // 
            this.Color1.HeaderText = "";
            this.Color1.Name = "Color1";
            this.Color1.ReadOnly = true;
            this.Color1.ToolTipText = "Color for this category group";
            this.Color1.Width = 16;
            // 
            // colCategoryType
            // 
            this.colCategoryType.DataPropertyName = "CategoryTypeID";
            this.colCategoryType.DataSource = this.bscCategoryType;
            this.colCategoryType.DisplayMember = "CategoryType";
            this.colCategoryType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colCategoryType.HeaderText = "Timing";
            this.colCategoryType.Name = "colCategoryType";
            this.colCategoryType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCategoryType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colCategoryType.ToolTipText = "When payments in this category usually occur";
            this.colCategoryType.ValueMember = "CategoryTypeID";
            // 
            // bscCategoryType
            // 
            this.bscCategoryType.DataMember = "CategoryType";
            this.bscCategoryType.DataSource = this.CurrentDS;
            this.bscCategoryType.Filter = "";
            this.bscCategoryType.Sort = "";
            // 
            // colCategoryDebtID
            // 
            this.colCategoryDebtID.DataPropertyName = "CategoryDebtID";
            this.colCategoryDebtID.DataSource = this.bscCategoryDebt;
            this.colCategoryDebtID.DisplayMember = "CategoryDebt";
            this.colCategoryDebtID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colCategoryDebtID.HeaderText = "Repayment Type";
            this.colCategoryDebtID.Name = "colCategoryDebtID";
            this.colCategoryDebtID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colCategoryDebtID.ToolTipText = "Whether payments in this category are some type of debt or Asset payment";
            this.colCategoryDebtID.ValueMember = "CategoryDebtID";
            this.colCategoryDebtID.Width = 113;
            // 
            // bscCategoryDebt
            // 
            this.bscCategoryDebt.DataMember = "CategoryDebt";
            this.bscCategoryDebt.DataSource = this.CurrentDS;
            // 
            // CategoryID
            // 
            this.CategoryID.DataPropertyName = "CategoryID";
            this.CategoryID.HeaderText = "ID";
            this.CategoryID.Name = "CategoryID";
            this.CategoryID.ReadOnly = true;
            this.CategoryID.Visible = false;
            this.CategoryID.Width = 43;
            // 
            // nPeriods
            // 
            this.nPeriods.DataPropertyName = "nPeriods";
            this.nPeriods.HeaderText = "#";
            this.nPeriods.Name = "nPeriods";
            this.nPeriods.ToolTipText = "Number of days, weeks, months in one period";
            this.nPeriods.Width = 39;
            // 
            // Periodicity
            // 
            this.Periodicity.DataPropertyName = "Periodicity";
            this.Periodicity.DataSource = this.bscPeriodicities;
            this.Periodicity.DisplayMember = "Description";
            this.Periodicity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Periodicity.HeaderText = "Usual Period";
            this.Periodicity.Name = "Periodicity";
            this.Periodicity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Periodicity.ToolTipText = "(optional)";
            this.Periodicity.ValueMember = "Periodicity";
            this.Periodicity.Width = 92;
            // 
            // bscPeriodicities
            // 
            this.bscPeriodicities.AllowNew = false;
            this.bscPeriodicities.DataMember = "Periodicities";
            this.bscPeriodicities.DataSource = this.CurrentDS;
            this.bscPeriodicities.Filter = "";
            // 
            // DefaultAccountID
            // 
            this.DefaultAccountID.DataPropertyName = "DefaultAccountID";
            this.DefaultAccountID.DataSource = this.bsAccount;
            this.DefaultAccountID.DisplayMember = "Account";
            this.DefaultAccountID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DefaultAccountID.HeaderText = "Usual Account";
            this.DefaultAccountID.Name = "DefaultAccountID";
            this.DefaultAccountID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DefaultAccountID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.DefaultAccountID.ValueMember = "AccountID";
            this.DefaultAccountID.Width = 102;
            // 
            // bsAccount
            // 
            this.bsAccount.DataMember = "Account";
            this.bsAccount.DataSource = this.CurrentDS;
            this.bsAccount.Filter = "AccountGroup=0";
            this.bsAccount.Sort = "Account";
            // 
            // OtherAccountID
            // 
            this.OtherAccountID.DataPropertyName = "OtherAccountID";
            this.OtherAccountID.DataSource = this.bscOtherAccount;
            this.OtherAccountID.DisplayMember = "Account";
            this.OtherAccountID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OtherAccountID.HeaderText = "Other Account";
            this.OtherAccountID.Name = "OtherAccountID";
            this.OtherAccountID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.OtherAccountID.ToolTipText = "Other account involved in this transfer category";
            this.OtherAccountID.ValueMember = "AccountID";
            this.OtherAccountID.Width = 101;
            // 
            // bscOtherAccount
            // 
            this.bscOtherAccount.DataMember = "Account";
            this.bscOtherAccount.DataSource = this.CurrentDS;
            this.bscOtherAccount.Filter = "AccountTypeID IN (\'S\',\'C\',\'B\')";
            this.bscOtherAccount.Sort = "Account";
            // 
            // colIsNet
            // 
            this.colIsNet.DataPropertyName = "IsNet";
            this.colIsNet.HeaderText = "In & Out";
            this.colIsNet.Name = "colIsNet";
            this.colIsNet.ToolTipText = "Whether the category (or its group) contains both incoming and outgoing payments";
            this.colIsNet.Width = 51;
            // 
            // colPayee
            // 
            this.colPayee.DataPropertyName = "DefaultPartyID";
            this.colPayee.DataSource = this.bscParty;
            this.colPayee.DisplayMember = "Party";
            this.colPayee.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colPayee.HeaderText = "Usual Payee";
            this.colPayee.Name = "colPayee";
            this.colPayee.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colPayee.ToolTipText = "(optional)";
            this.colPayee.ValueMember = "PartyID";
            this.colPayee.Width = 92;
            // 
            // bscParty
            // 
            this.bscParty.DataMember = "Party";
            this.bscParty.DataSource = this.CurrentDS;
            this.bscParty.Filter = "PartyID<>-1";
            this.bscParty.Sort = "Party";
            // 
            // ReducePct
            // 
            this.ReducePct.DataPropertyName = "ReducePct";
            this.ReducePct.HeaderText = "Reduce %";
            this.ReducePct.Name = "ReducePct";
            this.ReducePct.ToolTipText = "Percentage for Reduce function (if not 10%)";
            this.ReducePct.Width = 81;
            // 
            // Website
            // 
            this.Website.DataPropertyName = "Website";
            this.Website.HeaderText = "Website";
            this.Website.MaxInputLength = 200;
            this.Website.Name = "Website";
            this.Website.ToolTipText = "Website address (http://...) that relates to this category";
            // 
            // Comment
            // 
            this.Comment.DataPropertyName = "Comment";
            this.Comment.HeaderText = "Comment";
            this.Comment.MaxInputLength = 255;
            this.Comment.Name = "Comment";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 536);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(835, 3);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // grdHeading
            // 
            this.grdHeading.AllowUserToAddRows = false;
            this.grdHeading.AllowUserToOrderColumns = true;
            this.grdHeading.AutoGenerateColumns = false;
            this.grdHeading.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdHeading.ColumnHeadersDefaultCellStyle = headerStyle;
            this.grdHeading.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn10,
            this.HeadingID,
            this.PaymentTypeID,
            this.dataGridViewTextBoxColumn11,
            this.HeadingColorSelect,
            this.colHeadingColor});
            this.grdHeading.Controls.Add(this.cboColor);
            this.grdHeading.DataSource = this.bscHeading;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdHeading.DefaultCellStyle = cellStyle;
            this.grdHeading.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grdHeading.Location = new System.Drawing.Point(3, 25);
            this.grdHeading.Name = "grdHeading";
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdHeading.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.grdHeading.Size = new System.Drawing.Size(475, 141);
            this.grdHeading.TabIndex = 2;
            this.grdHeading.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdHeading_CellBeginEdit);
            this.grdHeading.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdHeading_CellEndEdit);
            this.grdHeading.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdHeading_CellFormatting);
            this.grdHeading.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdHeading_CellLeave);
            this.grdHeading.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdHeading_CellMouseDoubleClick);
            this.grdHeading.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdHeading_ColumnWidthChanged);
            this.grdHeading.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdHeading_DataError);
            this.grdHeading.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdHeading_RowLeave);
            this.grdHeading.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.grdHeading_UserDeletingRow);
            this.grdHeading.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdHeading_KeyDown);
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "Heading";
            this.dataGridViewTextBoxColumn10.HeaderText = "Group";
            this.dataGridViewTextBoxColumn10.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ToolTipText = "Group name (must be unique)";
            this.dataGridViewTextBoxColumn10.Width = 150;
            // 
            // HeadingID
            // 
            this.HeadingID.DataPropertyName = "HeadingID";
            this.HeadingID.HeaderText = "HeadingID";
            this.HeadingID.Name = "HeadingID";
            this.HeadingID.ReadOnly = true;
            this.HeadingID.Visible = false;
            this.HeadingID.Width = 83;
            // 
            // PaymentTypeID
            // 
            this.PaymentTypeID.DataPropertyName = "PaymentTypeID";
            this.PaymentTypeID.DataSource = this.bscPaymentType;
            this.PaymentTypeID.DisplayMember = "PaymentType";
            this.PaymentTypeID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PaymentTypeID.HeaderText = "Type";
            this.PaymentTypeID.Name = "PaymentTypeID";
            this.PaymentTypeID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.PaymentTypeID.ToolTipText = "Whether this category group contains Expenses, Income, Cash Out or Transfers";
            this.PaymentTypeID.ValueMember = "PaymentTypeID";
            this.PaymentTypeID.Width = 70;
            // 
            // bscPaymentType
            // 
            this.bscPaymentType.DataMember = "PaymentType";
            this.bscPaymentType.DataSource = this.CurrentDS;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "Seq";
            this.dataGridViewTextBoxColumn11.HeaderText = "Order";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ToolTipText = "A seqence number for ordering headings (0-255)";
            this.dataGridViewTextBoxColumn11.Width = 58;
            // 
            // HeadingColorSelect
            // 
            this.HeadingColorSelect.DataPropertyName = "HeadingColor";
            this.HeadingColorSelect.HeaderText = "Selected Color";
            this.HeadingColorSelect.Name = "HeadingColorSelect";
            this.HeadingColorSelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.HeadingColorSelect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HeadingColorSelect.ToolTipText = "Select a specific color for this category group, instead of the default.";
            this.HeadingColorSelect.Width = 110;
            // 
            // colHeadingColor
            // 
            this.colHeadingColor.HeaderText = "";
            this.colHeadingColor.Name = "colHeadingColor";
            this.colHeadingColor.ReadOnly = true;
            this.colHeadingColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colHeadingColor.ToolTipText = "Color for this category group";
            this.colHeadingColor.Width = 25;
            // 
            // cboColor
            // 
            this.cboColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboColor.FormattingEnabled = true;
            this.cboColor.Location = new System.Drawing.Point(11, 33);
            this.cboColor.Name = "cboColor";
            this.cboColor.Size = new System.Drawing.Size(145, 21);
            this.cboColor.TabIndex = 66;
            this.cboColor.SelectedIndexChanged += new System.EventHandler(this.cboColor_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnCancel.Location = new System.Drawing.Point(749, 262);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblCategory
            // 
            this.lblCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.Location = new System.Drawing.Point(147, 6);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(304, 15);
            this.lblCategory.TabIndex = 7;
            this.lblCategory.Text = "Categories";
            // 
            // navHeading
            // 
            this.navHeading.AddNewItem = null;
            this.navHeading.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.navHeading.BindingSource = this.bscHeading;
            this.navHeading.CountItem = this.bindingNavigatorCountItem;
            this.navHeading.CountItemFormat = "{0} Category Groups";
            this.navHeading.DeleteItem = null;
            this.navHeading.Dock = System.Windows.Forms.DockStyle.None;
            this.navHeading.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint,
            this.btnCopy,
            this.toolStripSeparator1,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator2,
            this.btnEditHeading,
            this.btnAddHeading,
            this.btnDeleteHeading,
            this.btnFindHeading});
            this.navHeading.Location = new System.Drawing.Point(3, 170);
            this.navHeading.MoveFirstItem = null;
            this.navHeading.MoveLastItem = null;
            this.navHeading.MoveNextItem = null;
            this.navHeading.MovePreviousItem = null;
            this.navHeading.Name = "navHeading";
            this.navHeading.PositionItem = null;
            this.navHeading.Size = new System.Drawing.Size(450, 25);
            this.navHeading.TabIndex = 14;
            this.navHeading.Text = "bindingNavigator1";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(113, 22);
            this.bindingNavigatorCountItem.Text = "{0} Category Groups";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of category groups";
            // 
            // btnPrint
            // 
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(52, 22);
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(55, 22);
            this.btnCopy.Text = "Copy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnEditHeading
            // 
            this.btnEditHeading.Image = ((System.Drawing.Image)(resources.GetObject("btnEditHeading.Image")));
            this.btnEditHeading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditHeading.Name = "btnEditHeading";
            this.btnEditHeading.Size = new System.Drawing.Size(47, 22);
            this.btnEditHeading.Text = "Edit";
            this.btnEditHeading.ToolTipText = "Edit this category group in a popup form";
            this.btnEditHeading.Click += new System.EventHandler(this.btnEditHeading_Click);
            // 
            // btnAddHeading
            // 
            this.btnAddHeading.Image = ((System.Drawing.Image)(resources.GetObject("btnAddHeading.Image")));
            this.btnAddHeading.Name = "btnAddHeading";
            this.btnAddHeading.RightToLeftAutoMirrorImage = true;
            this.btnAddHeading.Size = new System.Drawing.Size(49, 22);
            this.btnAddHeading.Text = "Add";
            this.btnAddHeading.ToolTipText = "Add a category group";
            this.btnAddHeading.Click += new System.EventHandler(this.btnAddHeading_Click);
            // 
            // btnDeleteHeading
            // 
            this.btnDeleteHeading.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteHeading.Image")));
            this.btnDeleteHeading.Name = "btnDeleteHeading";
            this.btnDeleteHeading.RightToLeftAutoMirrorImage = true;
            this.btnDeleteHeading.Size = new System.Drawing.Size(60, 22);
            this.btnDeleteHeading.Text = "Delete";
            this.btnDeleteHeading.ToolTipText = "Delete this category group";
            this.btnDeleteHeading.Click += new System.EventHandler(this.btnDeleteHeading_Click);
            // 
            // btnFindHeading
            // 
            this.btnFindHeading.Image = ((System.Drawing.Image)(resources.GetObject("btnFindHeading.Image")));
            this.btnFindHeading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFindHeading.Name = "btnFindHeading";
            this.btnFindHeading.Size = new System.Drawing.Size(50, 22);
            this.btnFindHeading.Text = "Find";
            this.btnFindHeading.ToolTipText = "Find payments in this category group";
            this.btnFindHeading.Click += new System.EventHandler(this.btnFindHeading_Click);
            // 
            // navCategory
            // 
            this.navCategory.AddNewItem = null;
            this.navCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.navCategory.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.navCategory.BindingSource = this.bscHeadingCategory;
            this.navCategory.CountItem = this.toolStripLabel1;
            this.navCategory.CountItemFormat = "{0} Categories";
            this.navCategory.DeleteItem = null;
            this.navCategory.Dock = System.Windows.Forms.DockStyle.None;
            this.navCategory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrintCat,
            this.btnCopyCat,
            this.toolStripSeparator2,
            this.toolStripLabel1,
            this.toolStripSeparator3,
            this.btnEditCategory,
            this.btnAddCategory,
            this.btnDeleteCategory,
            this.btnFind});
            this.navCategory.Location = new System.Drawing.Point(14, 259);
            this.navCategory.MoveFirstItem = null;
            this.navCategory.MoveLastItem = null;
            this.navCategory.MoveNextItem = null;
            this.navCategory.MovePreviousItem = null;
            this.navCategory.Name = "navCategory";
            this.navCategory.PositionItem = null;
            this.navCategory.Size = new System.Drawing.Size(417, 25);
            this.navCategory.TabIndex = 15;
            this.navCategory.Text = "bindingNavigator1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(80, 22);
            this.toolStripLabel1.Text = "{0} Categories";
            this.toolStripLabel1.ToolTipText = "Total number of categories within the selected group";
            // 
            // btnPrintCat
            // 
            this.btnPrintCat.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintCat.Image")));
            this.btnPrintCat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintCat.Name = "btnPrintCat";
            this.btnPrintCat.Size = new System.Drawing.Size(52, 22);
            this.btnPrintCat.Text = "Print";
            this.btnPrintCat.Click += new System.EventHandler(this.btnPrintCat_Click);
            // 
            // btnCopyCat
            // 
            this.btnCopyCat.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyCat.Image")));
            this.btnCopyCat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopyCat.Name = "btnCopyCat";
            this.btnCopyCat.Size = new System.Drawing.Size(55, 22);
            this.btnCopyCat.Text = "Copy";
            this.btnCopyCat.Click += new System.EventHandler(this.btnCopyCat_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnEditCategory
            // 
            this.btnEditCategory.Image = ((System.Drawing.Image)(resources.GetObject("btnEditCategory.Image")));
            this.btnEditCategory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditCategory.Name = "btnEditCategory";
            this.btnEditCategory.Size = new System.Drawing.Size(47, 22);
            this.btnEditCategory.Text = "Edit";
            this.btnEditCategory.ToolTipText = "Edit this category in a popup form";
            this.btnEditCategory.Click += new System.EventHandler(this.btnEditCategory_Click);
            // 
            // btnAddCategory
            // 
            this.btnAddCategory.Image = ((System.Drawing.Image)(resources.GetObject("btnAddCategory.Image")));
            this.btnAddCategory.Name = "btnAddCategory";
            this.btnAddCategory.RightToLeftAutoMirrorImage = true;
            this.btnAddCategory.Size = new System.Drawing.Size(49, 22);
            this.btnAddCategory.Text = "Add";
            this.btnAddCategory.ToolTipText = "Add a category";
            this.btnAddCategory.Click += new System.EventHandler(this.btnAddCategory_Click);
            // 
            // btnDeleteCategory
            // 
            this.btnDeleteCategory.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteCategory.Image")));
            this.btnDeleteCategory.Name = "btnDeleteCategory";
            this.btnDeleteCategory.RightToLeftAutoMirrorImage = true;
            this.btnDeleteCategory.Size = new System.Drawing.Size(60, 22);
            this.btnDeleteCategory.Text = "Delete";
            this.btnDeleteCategory.ToolTipText = "Delete this category";
            this.btnDeleteCategory.Click += new System.EventHandler(this.btnDeleteCategory_Click);
            // 
            // btnFind
            // 
            this.btnFind.Image = ((System.Drawing.Image)(resources.GetObject("btnFind.Image")));
            this.btnFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(50, 22);
            this.btnFind.Text = "Find";
            this.btnFind.ToolTipText = "Find payments in this category";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // imgHelp
            // 
            this.imgHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgHelp.Image = ((System.Drawing.Image)(resources.GetObject("imgHelp.Image")));
            this.imgHelp.Location = new System.Drawing.Point(814, 3);
            this.imgHelp.Name = "imgHelp";
            this.imgHelp.Size = new System.Drawing.Size(18, 20);
            this.imgHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgHelp.TabIndex = 49;
            this.imgHelp.TabStop = false;
            this.toolTip.SetToolTip(this.imgHelp, "Help");
            this.imgHelp.Click += new System.EventHandler(this.imgHelp_Click);
            // 
            // lblTree
            // 
            this.lblTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTree.Location = new System.Drawing.Point(3, 0);
            this.lblTree.Name = "lblTree";
            this.lblTree.Size = new System.Drawing.Size(281, 39);
            this.lblTree.TabIndex = 51;
            this.lblTree.Text = "Categories can also be edited, added and deleted directly on the category outline.";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(288, 59);
            this.label2.TabIndex = 52;
            this.label2.Text = "Groups are not sorted alphabetically but by their Order.\r\nSet Order>=20 for groups to be put into right-hand side of Budget to Excel.";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(132, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(286, 18);
            this.label3.TabIndex = 53;
            this.label3.Text = "Groups are used to summarise categories in the budget";
            // 
            // lblCategoryMsg
            // 
            this.lblCategoryMsg.AutoSize = true;
            this.lblCategoryMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategoryMsg.Location = new System.Drawing.Point(462, 6);
            this.lblCategoryMsg.Name = "lblCategoryMsg";
            this.lblCategoryMsg.Size = new System.Drawing.Size(210, 13);
            this.lblCategoryMsg.TabIndex = 54;
            this.lblCategoryMsg.Text = "Categories describe what payments are for.";
            // 
            // lblDebtMsg
            // 
            this.lblDebtMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDebtMsg.Location = new System.Drawing.Point(7, 102);
            this.lblDebtMsg.Name = "lblDebtMsg";
            this.lblDebtMsg.Size = new System.Drawing.Size(277, 57);
            this.lblDebtMsg.TabIndex = 63;
            this.lblDebtMsg.Text = resources.GetString("lblDebtMsg.Text");
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(16, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(114, 18);
            this.label9.TabIndex = 64;
            this.label9.Text = "Category Groups";
            // 
            // bscCategory
            // 
            this.bscCategory.DataMember = "Category";
            this.bscCategory.DataSource = this.CurrentDS;
            this.bscCategory.Filter = "categoryID>0";
            this.bscCategory.Sort = "category";
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripButton,
            this.btnEditAccounts,
            this.btnPayees,
            this.tbbSynchronise,
            this.tbbColor,
            this.tbbByGroup,
            this.toolStripButton5});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 1, 5);
            this.toolStrip.Size = new System.Drawing.Size(835, 45);
            this.toolStrip.TabIndex = 68;
            this.toolStrip.Text = "ToolStrip";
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
            // btnEditAccounts
            // 
            this.btnEditAccounts.Image = ((System.Drawing.Image)(resources.GetObject("btnEditAccounts.Image")));
            this.btnEditAccounts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditAccounts.Name = "btnEditAccounts";
            this.btnEditAccounts.Size = new System.Drawing.Size(61, 37);
            this.btnEditAccounts.Text = "Accounts";
            this.btnEditAccounts.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditAccounts.ToolTipText = "Edit Accounts, Debts and Assets";
            this.btnEditAccounts.Click += new System.EventHandler(this.btnEditAccounts_Click);
            // 
            // btnPayees
            // 
            this.btnPayees.Image = global::BudgetInterface.Properties.Resources.Shop1;
            this.btnPayees.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPayees.Name = "btnPayees";
            this.btnPayees.Size = new System.Drawing.Size(47, 37);
            this.btnPayees.Text = "Payees";
            this.btnPayees.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPayees.ToolTipText = "Edit Payees";
            this.btnPayees.Click += new System.EventHandler(this.btnPayees_Click);
            // 
            // tbbSynchronise
            // 
            this.tbbSynchronise.Image = ((System.Drawing.Image)(resources.GetObject("tbbSynchronise.Image")));
            this.tbbSynchronise.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbSynchronise.Name = "tbbSynchronise";
            this.tbbSynchronise.Size = new System.Drawing.Size(75, 37);
            this.tbbSynchronise.Text = "Synchronize";
            this.tbbSynchronise.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tbbSynchronise.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbbSynchronise.Click += new System.EventHandler(this.tbbSynchronise_Click);
            // 
            // tbbColor
            // 
            this.tbbColor.Checked = true;
            this.tbbColor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tbbColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbbColor.Image = ((System.Drawing.Image)(resources.GetObject("tbbColor.Image")));
            this.tbbColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbColor.Name = "tbbColor";
            this.tbbColor.Size = new System.Drawing.Size(82, 37);
            this.tbbColor.Text = "Color Coding";
            this.tbbColor.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tbbColor.ToolTipText = "Whether to color code category groups, in payment lists and category outlines";
            this.tbbColor.Click += new System.EventHandler(this.tbbColor_Click);
            // 
            // tbbByGroup
            // 
            this.tbbByGroup.Checked = true;
            this.tbbByGroup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tbbByGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbbByGroup.Image = ((System.Drawing.Image)(resources.GetObject("tbbByGroup.Image")));
            this.tbbByGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbByGroup.Name = "tbbByGroup";
            this.tbbByGroup.Size = new System.Drawing.Size(60, 37);
            this.tbbByGroup.Text = "By Group";
            this.tbbByGroup.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tbbByGroup.ToolTipText = "List categories for selected Group, or all categories";
            this.tbbByGroup.Click += new System.EventHandler(this.tbbByGroup_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(36, 37);
            this.toolStripButton5.Text = "Help";
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton5.ToolTipText = "Display Help for Categories";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // pnlHeading
            // 
            this.pnlHeading.Controls.Add(this.grdHeading);
            this.pnlHeading.Controls.Add(this.label9);
            this.pnlHeading.Controls.Add(this.navHeading);
            this.pnlHeading.Controls.Add(this.label3);
            this.pnlHeading.Controls.Add(this.pnlExplain);
            this.pnlHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeading.Location = new System.Drawing.Point(0, 45);
            this.pnlHeading.Name = "pnlHeading";
            this.pnlHeading.Size = new System.Drawing.Size(835, 201);
            this.pnlHeading.TabIndex = 69;
            // 
            // pnlExplain
            // 
            this.pnlExplain.Controls.Add(this.lblTree);
            this.pnlExplain.Controls.Add(this.lblDebtMsg);
            this.pnlExplain.Controls.Add(this.label2);
            this.pnlExplain.Location = new System.Drawing.Point(441, 25);
            this.pnlExplain.Name = "pnlExplain";
            this.pnlExplain.Size = new System.Drawing.Size(346, 170);
            this.pnlExplain.TabIndex = 65;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grdCategory);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.lblCategory);
            this.panel2.Controls.Add(this.navCategory);
            this.panel2.Controls.Add(this.lblCategoryMsg);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 246);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(835, 290);
            this.panel2.TabIndex = 70;
            // 
            // FrmHeadings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(835, 539);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlHeading);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.imgHelp);
            this.Controls.Add(this.splitter1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "FrmHeadings";
            this.ShowInTaskbar = false;
            this.Text = "Edit Categories";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmHeadings_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmHeadings_FormClosed);
            this.Shown += new System.EventHandler(this.FrmHeadings_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmHeadings_KeyDown);
            this.Resize += new System.EventHandler(this.FrmHeadings_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.bscHeadingCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCategoryHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategoryType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategoryDebt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPeriodicities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscOtherAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHeading)).EndInit();
            this.grdHeading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navHeading)).EndInit();
            this.navHeading.ResumeLayout(false);
            this.navHeading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navCategory)).EndInit();
            this.navCategory.ResumeLayout(false);
            this.navCategory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategory)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.pnlHeading.ResumeLayout(false);
            this.pnlHeading.PerformLayout();
            this.pnlExplain.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.BindingSource bscHeadingCategory;
        private System.Windows.Forms.BindingSource bscHeading;
        private System.Windows.Forms.DataGridView grdCategory;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.DataGridView grdHeading;
        private System.Windows.Forms.BindingSource bscParty;
        private System.Windows.Forms.BindingSource bsAccount;
        private System.Windows.Forms.BindingSource bscPaymentType;
        private System.Windows.Forms.BindingSource bsCategoryHeading;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.BindingNavigator navHeading;
        private System.Windows.Forms.ToolStripButton btnAddHeading;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton btnDeleteHeading;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.BindingNavigator navCategory;
        private System.Windows.Forms.ToolStripButton btnAddCategory;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton btnDeleteCategory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.BindingSource bscOtherAccount;
        private System.Windows.Forms.BindingSource bscPeriodicities;
        private System.Windows.Forms.ToolStripButton btnFind;
        private System.Windows.Forms.PictureBox imgHelp;
        private System.Windows.Forms.BindingSource bscCategoryDebt;
        private System.Windows.Forms.Label lblTree;
        private System.Windows.Forms.ToolStripButton btnEditHeading;
        private System.Windows.Forms.ToolStripButton btnEditCategory;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCategoryMsg;
        private System.Windows.Forms.Label lblDebtMsg;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.BindingSource bscCategoryType;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton btnCopy;
        private System.Windows.Forms.ToolStripButton btnPrintCat;
        private System.Windows.Forms.ToolStripButton btnCopyCat;
        private System.Windows.Forms.BindingSource bscCategory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton btnPayees;
        private System.Windows.Forms.ToolStripButton tbbByGroup;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton tbbSynchronise;
        private System.Windows.Forms.ToolStripButton btnEditAccounts;
        private System.Windows.Forms.ToolStripButton tbbColor;
        private System.Windows.Forms.Panel pnlHeading;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlExplain;
        private System.Windows.Forms.DataGridViewTextBoxColumn Category;
        private System.Windows.Forms.DataGridViewComboBoxColumn CollHeading;
        private System.Windows.Forms.DataGridViewTextBoxColumn Color1;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCategoryType;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCategoryDebtID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CategoryID;
        private System.Windows.Forms.DataGridViewTextBoxColumn nPeriods;
        private System.Windows.Forms.DataGridViewComboBoxColumn Periodicity;
        private System.Windows.Forms.DataGridViewComboBoxColumn DefaultAccountID;
        private System.Windows.Forms.DataGridViewComboBoxColumn OtherAccountID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsNet;
        private System.Windows.Forms.DataGridViewComboBoxColumn colPayee;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReducePct;
        private System.Windows.Forms.DataGridViewTextBoxColumn Website;
        private System.Windows.Forms.DataGridViewTextBoxColumn Comment;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeadingID;
        private System.Windows.Forms.DataGridViewComboBoxColumn PaymentTypeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeadingColorSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeadingColor;
        private ColorCombobox cboColor;
        private System.Windows.Forms.ToolStripButton btnFindHeading;
    }
}
