namespace BudgetInterface
{
    partial class PaymentActualGrid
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
            BudgetInterface.Properties.Settings.Default.ActualGridColumns = Utils.SaveColumns(this.grdTranSimple);
            BudgetInterface.Properties.Settings.Default.Save();
            this.ConnectData(false);
            this.CurrentDS = null;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentActualGrid));
            this.grdTranSimple = new System.Windows.Forms.DataGridView();
            this.IsConfirmed = new System.Windows.Forms.DataGridViewImageColumn();
            this.TranOrDueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrandateSimple = new BudgetInterface.CalendarColumn();
            this.colDueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeadingSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TranIDSimple = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailIDSimple = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaymentTypeColumnSimple = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscPaymentTypeTransaction = new System.Windows.Forms.BindingSource(this.components);
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.colHeading = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.color = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategoryID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSplit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DetailDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccountSimple = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscAccountTransaction = new System.Windows.Forms.BindingSource(this.components);
            this.AmountIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmountOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nPeriods = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Periodicity = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscPeriodicities = new System.Windows.Forms.BindingSource(this.components);
            this.CategoryTypeID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscCategoryType = new System.Windows.Forms.BindingSource(this.components);
            this.colAmountInterest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelectedBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Reference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PartyID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscPaymentParty = new System.Windows.Forms.BindingSource(this.components);
            this.Party = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TranSourceID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscPaymentSource = new System.Windows.Forms.BindingSource(this.components);
            this.TranStatusID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscPaymentStatus = new System.Windows.Forms.BindingSource(this.components);
            this.colImportText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuCopyGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnyuPreviewGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuListBefore = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnulistPaymentsAfter = new System.Windows.Forms.ToolStripMenuItem();
            this.bscTranDetail = new System.Windows.Forms.BindingSource(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnDelay = new System.Windows.Forms.ToolStripButton();
            this.btnPartPayment = new System.Windows.Forms.ToolStripButton();
            this.btnMatch = new System.Windows.Forms.ToolStripButton();
            this.btnReduce = new System.Windows.Forms.ToolStripButton();
            this.btnConfirm = new System.Windows.Forms.ToolStripButton();
            this.navTranDetail = new System.Windows.Forms.BindingNavigator(this.components);
            this.btnPrevious = new System.Windows.Forms.ToolStripButton();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbCopy = new System.Windows.Forms.ToolStripButton();
            this.btnDayMInus = new System.Windows.Forms.ToolStripButton();
            this.btnAddDay = new System.Windows.Forms.ToolStripButton();
            this.btnDelayNonReg = new System.Windows.Forms.ToolStripButton();
            this.btnvsBudget = new System.Windows.Forms.ToolStripButton();
            this.btnBudget = new System.Windows.Forms.ToolStripButton();
            this.bscPaymentAccount = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdTranSimple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentTypeTransaction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccountTransaction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPeriodicities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategoryType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentParty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentStatus)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bscTranDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navTranDetail)).BeginInit();
            this.navTranDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentAccount)).BeginInit();
            this.SuspendLayout();
            // 
            // grdTranSimple
            // 
            this.grdTranSimple.AllowUserToAddRows = false;
            this.grdTranSimple.AllowUserToResizeRows = false;
            this.grdTranSimple.AutoGenerateColumns = false;
            this.grdTranSimple.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdTranSimple.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdTranSimple.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTranSimple.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsConfirmed,
            this.TranOrDueDate,
            this.colTrandateSimple,
            this.colDueDate,
            this.HeadingSeq,
            this.TranIDSimple,
            this.DetailIDSimple,
            this.PaymentTypeColumnSimple,
            this.colHeading,
            this.color,
            this.colCategoryID,
            this.Description,
            this.colSplit,
            this.DetailDescription,
            this.colAccountSimple,
            this.AmountIn,
            this.AmountOut,
            this.nPeriods,
            this.Periodicity,
            this.CategoryTypeID,
            this.colAmountInterest,
            this.colSelectedBalance,
            this.Reference,
            this.PartyID,
            this.Party,
            this.TranSourceID,
            this.TranStatusID,
            this.colImportText});
            this.grdTranSimple.ContextMenuStrip = this.contextMenuStrip1;
            this.grdTranSimple.DataSource = this.bscTranDetail;
            this.grdTranSimple.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTranSimple.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grdTranSimple.Location = new System.Drawing.Point(0, 0);
            this.grdTranSimple.Name = "grdTranSimple";
            this.grdTranSimple.RowHeadersWidth = 15;
            this.grdTranSimple.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(180)))));
            this.grdTranSimple.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdTranSimple.Size = new System.Drawing.Size(790, 411);
            this.grdTranSimple.TabIndex = 15;
            this.grdTranSimple.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdTranSimple_CellBeginEdit);
            this.grdTranSimple.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTranSimple_CellEndEdit);
            this.grdTranSimple.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdTranSimple_CellFormatting);
            this.grdTranSimple.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdTranSimple_CellMouseDoubleClick);
            this.grdTranSimple.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.grdTranSimple_CellToolTipTextNeeded);
            this.grdTranSimple.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdTranSimple_CellValidating);
            this.grdTranSimple.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdTranSimple_ColumnDisplayIndexChanged);
            this.grdTranSimple.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdTranSimple_ColumnWidthChanged);
            this.grdTranSimple.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdTranSimple_DataError);
            this.grdTranSimple.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTranSimple_RowEnter);
            this.grdTranSimple.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTranSimple_RowLeave);
            this.grdTranSimple.Sorted += new System.EventHandler(this.grdTranSimple_Sorted);
            this.grdTranSimple.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.grdTranSimple_UserDeletingRow);
            this.grdTranSimple.Click += new System.EventHandler(this.grdTranSimple_Click);
            this.grdTranSimple.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdTranSimple_KeyDown);
            this.grdTranSimple.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdTranSimple_MouseDown);
            // 
            // IsConfirmed
            // 
            this.IsConfirmed.Frozen = true;
            this.IsConfirmed.HeaderText = "!";
            this.IsConfirmed.Name = "IsConfirmed";
            this.IsConfirmed.ReadOnly = true;
            this.IsConfirmed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IsConfirmed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.IsConfirmed.ToolTipText = "Payment Status: Whether the payment is Confirmed (tick), Overdue (warning), avail" +
                "able Carry-over (cash), Reminder (clock)";
            this.IsConfirmed.Width = 25;
            // 
            // TranOrDueDate
            // 
            this.TranOrDueDate.DataPropertyName = "TranOrDueDate";
            this.TranOrDueDate.Frozen = true;
            this.TranOrDueDate.HeaderText = "TranOrDueDate";
            this.TranOrDueDate.Name = "TranOrDueDate";
            this.TranOrDueDate.ReadOnly = true;
            this.TranOrDueDate.Visible = false;
            // 
            // colTrandateSimple
            // 
            this.colTrandateSimple.DataPropertyName = "TranDate";
            dataGridViewCellStyle1.Format = "dd MMM yy";
            this.colTrandateSimple.DefaultCellStyle = dataGridViewCellStyle1;
            this.colTrandateSimple.Frozen = true;
            this.colTrandateSimple.HeaderText = "Date";
            this.colTrandateSimple.Name = "colTrandateSimple";
            this.colTrandateSimple.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colTrandateSimple.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colTrandateSimple.ToolTipText = "Date that payment was paid or will be paid";
            this.colTrandateSimple.Width = 75;
            // 
            // colDueDate
            // 
            this.colDueDate.DataPropertyName = "DueDate";
            dataGridViewCellStyle2.Format = "dd MMM yy";
            this.colDueDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDueDate.Frozen = true;
            this.colDueDate.HeaderText = "Due";
            this.colDueDate.Name = "colDueDate";
            this.colDueDate.ReadOnly = true;
            this.colDueDate.ToolTipText = "Date that payment was originally due, if different to date paid";
            this.colDueDate.Width = 50;
            // 
            // HeadingSeq
            // 
            this.HeadingSeq.DataPropertyName = "HeadingSeq";
            this.HeadingSeq.Frozen = true;
            this.HeadingSeq.HeaderText = "HeadingSeq";
            this.HeadingSeq.Name = "HeadingSeq";
            this.HeadingSeq.ReadOnly = true;
            this.HeadingSeq.Visible = false;
            // 
            // TranIDSimple
            // 
            this.TranIDSimple.DataPropertyName = "TranID";
            this.TranIDSimple.Frozen = true;
            this.TranIDSimple.HeaderText = "TranID";
            this.TranIDSimple.Name = "TranIDSimple";
            this.TranIDSimple.ReadOnly = true;
            this.TranIDSimple.Visible = false;
            // 
            // DetailIDSimple
            // 
            this.DetailIDSimple.DataPropertyName = "DetailID";
            this.DetailIDSimple.Frozen = true;
            this.DetailIDSimple.HeaderText = "DetailID";
            this.DetailIDSimple.Name = "DetailIDSimple";
            this.DetailIDSimple.ReadOnly = true;
            this.DetailIDSimple.Visible = false;
            // 
            // PaymentTypeColumnSimple
            // 
            this.PaymentTypeColumnSimple.DataPropertyName = "PaymentTypeID";
            this.PaymentTypeColumnSimple.DataSource = this.bscPaymentTypeTransaction;
            this.PaymentTypeColumnSimple.DisplayMember = "Abbreviation";
            this.PaymentTypeColumnSimple.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.PaymentTypeColumnSimple.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PaymentTypeColumnSimple.Frozen = true;
            this.PaymentTypeColumnSimple.HeaderText = "Type";
            this.PaymentTypeColumnSimple.Name = "PaymentTypeColumnSimple";
            this.PaymentTypeColumnSimple.ReadOnly = true;
            this.PaymentTypeColumnSimple.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.PaymentTypeColumnSimple.ToolTipText = "Whether the payment is an Income, Expense or Transfer";
            this.PaymentTypeColumnSimple.ValueMember = "PaymentTypeID";
            this.PaymentTypeColumnSimple.Width = 35;
            // 
            // bscPaymentTypeTransaction
            // 
            this.bscPaymentTypeTransaction.DataMember = "PaymentType";
            this.bscPaymentTypeTransaction.DataSource = this.CurrentDS;
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // colHeading
            // 
            this.colHeading.DataPropertyName = "Heading";
            this.colHeading.Frozen = true;
            this.colHeading.HeaderText = "Group";
            this.colHeading.Name = "colHeading";
            this.colHeading.ReadOnly = true;
            this.colHeading.ToolTipText = "Group that the category is under";
            this.colHeading.Width = 70;
            // 
            // color
            // 
            this.color.Frozen = true;
            this.color.HeaderText = "";
            this.color.Name = "color";
            this.color.ReadOnly = true;
            this.color.ToolTipText = "Color code for this category group";
            this.color.Width = 16;
            // 
            // colCategoryID
            // 
            this.colCategoryID.DataPropertyName = "CategoryID";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colCategoryID.DefaultCellStyle = dataGridViewCellStyle3;
            this.colCategoryID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colCategoryID.HeaderText = "Category";
            this.colCategoryID.MaxDropDownItems = 20;
            this.colCategoryID.Name = "colCategoryID";
            this.colCategoryID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCategoryID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colCategoryID.ToolTipText = "What the payment is for";
            this.colCategoryID.Width = 140;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "Description";
            this.Description.MaxInputLength = 100;
            this.Description.Name = "Description";
            this.Description.ToolTipText = "Description of payment";
            this.Description.Width = 65;
            // 
            // colSplit
            // 
            this.colSplit.DataPropertyName = "IsSplit";
            this.colSplit.HeaderText = "Spl";
            this.colSplit.Name = "colSplit";
            this.colSplit.ReadOnly = true;
            this.colSplit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSplit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colSplit.ToolTipText = "Whether the payment is Split";
            this.colSplit.Width = 25;
            // 
            // DetailDescription
            // 
            this.DetailDescription.DataPropertyName = "DetailDescription";
            this.DetailDescription.HeaderText = "Split";
            this.DetailDescription.MaxInputLength = 50;
            this.DetailDescription.Name = "DetailDescription";
            this.DetailDescription.ReadOnly = true;
            this.DetailDescription.ToolTipText = "Description of part of a split payment";
            this.DetailDescription.Width = 50;
            // 
            // colAccountSimple
            // 
            this.colAccountSimple.DataPropertyName = "AccountID";
            this.colAccountSimple.DataSource = this.bscAccountTransaction;
            this.colAccountSimple.DisplayMember = "Account";
            this.colAccountSimple.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colAccountSimple.HeaderText = "Account";
            this.colAccountSimple.Name = "colAccountSimple";
            this.colAccountSimple.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAccountSimple.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colAccountSimple.ToolTipText = "Account that payment was paid to or from";
            this.colAccountSimple.ValueMember = "AccountID";
            this.colAccountSimple.Width = 70;
            // 
            // bscAccountTransaction
            // 
            this.bscAccountTransaction.DataMember = "Account";
            this.bscAccountTransaction.DataSource = this.CurrentDS;
            this.bscAccountTransaction.Filter = "AccountGroup=0";
            this.bscAccountTransaction.Sort = "Account";
            // 
            // AmountIn
            // 
            this.AmountIn.DataPropertyName = "AmountIn";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "#,##0.00";
            this.AmountIn.DefaultCellStyle = dataGridViewCellStyle4;
            this.AmountIn.HeaderText = "$ In";
            this.AmountIn.Name = "AmountIn";
            this.AmountIn.ToolTipText = "Amount received - a calculation can be entered";
            this.AmountIn.Width = 65;
            // 
            // AmountOut
            // 
            this.AmountOut.DataPropertyName = "AmountOut";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "#,##0.00";
            this.AmountOut.DefaultCellStyle = dataGridViewCellStyle5;
            this.AmountOut.HeaderText = "$ Out";
            this.AmountOut.Name = "AmountOut";
            this.AmountOut.ToolTipText = "Amount paid - a calculation can be entered";
            this.AmountOut.Width = 65;
            // 
            // nPeriods
            // 
            this.nPeriods.DataPropertyName = "nPeriods";
            this.nPeriods.HeaderText = "#";
            this.nPeriods.Name = "nPeriods";
            this.nPeriods.ToolTipText = "Number of weeks, months";
            this.nPeriods.Width = 25;
            // 
            // Periodicity
            // 
            this.Periodicity.DataPropertyName = "Periodicity";
            this.Periodicity.DataSource = this.bscPeriodicities;
            this.Periodicity.DisplayMember = "Description";
            this.Periodicity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Periodicity.HeaderText = "Period";
            this.Periodicity.Name = "Periodicity";
            this.Periodicity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Periodicity.ToolTipText = "Period of time that payment is for, if relevant";
            this.Periodicity.ValueMember = "Periodicity";
            this.Periodicity.Width = 65;
            // 
            // bscPeriodicities
            // 
            this.bscPeriodicities.AllowNew = false;
            this.bscPeriodicities.DataMember = "Periodicities";
            this.bscPeriodicities.DataSource = this.CurrentDS;
            this.bscPeriodicities.Filter = "";
            // 
            // CategoryTypeID
            // 
            this.CategoryTypeID.DataPropertyName = "CategoryTypeID";
            this.CategoryTypeID.DataSource = this.bscCategoryType;
            this.CategoryTypeID.DisplayMember = "CategoryType";
            this.CategoryTypeID.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.CategoryTypeID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CategoryTypeID.HeaderText = "Timing";
            this.CategoryTypeID.Name = "CategoryTypeID";
            this.CategoryTypeID.ReadOnly = true;
            this.CategoryTypeID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.CategoryTypeID.ToolTipText = "When payments usually occur";
            this.CategoryTypeID.ValueMember = "CategoryTypeID";
            this.CategoryTypeID.Width = 5;
            // 
            // bscCategoryType
            // 
            this.bscCategoryType.AllowNew = false;
            this.bscCategoryType.DataMember = "CategoryType";
            this.bscCategoryType.DataSource = this.CurrentDS;
            this.bscCategoryType.Filter = "";
            this.bscCategoryType.Sort = "";
            // 
            // colAmountInterest
            // 
            this.colAmountInterest.DataPropertyName = "AmountInterest";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "#,##0.00";
            this.colAmountInterest.DefaultCellStyle = dataGridViewCellStyle6;
            this.colAmountInterest.HeaderText = "Interest";
            this.colAmountInterest.Name = "colAmountInterest";
            this.colAmountInterest.ToolTipText = "Amount of interest in the payment";
            this.colAmountInterest.Visible = false;
            // 
            // colSelectedBalance
            // 
            this.colSelectedBalance.DataPropertyName = "SelectedBalance";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "#,##0.00";
            this.colSelectedBalance.DefaultCellStyle = dataGridViewCellStyle7;
            this.colSelectedBalance.HeaderText = "SelectedBalance";
            this.colSelectedBalance.Name = "colSelectedBalance";
            this.colSelectedBalance.ReadOnly = true;
            this.colSelectedBalance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSelectedBalance.ToolTipText = "Running balance";
            this.colSelectedBalance.Width = 70;
            // 
            // Reference
            // 
            this.Reference.DataPropertyName = "Reference";
            this.Reference.HeaderText = "Ref";
            this.Reference.MaxInputLength = 10;
            this.Reference.Name = "Reference";
            this.Reference.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Reference.ToolTipText = "How the payment is made (eg CHQ) or specific bank reference (eg cheque number)";
            this.Reference.Width = 50;
            // 
            // PartyID
            // 
            this.PartyID.DataPropertyName = "PartyID";
            this.PartyID.DataSource = this.bscPaymentParty;
            this.PartyID.DisplayMember = "Party";
            this.PartyID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PartyID.HeaderText = "Payee";
            this.PartyID.Name = "PartyID";
            this.PartyID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.PartyID.ToolTipText = "Who the payment is to/from";
            this.PartyID.ValueMember = "PartyID";
            this.PartyID.Width = 60;
            // 
            // bscPaymentParty
            // 
            this.bscPaymentParty.AllowNew = false;
            this.bscPaymentParty.DataMember = "Party";
            this.bscPaymentParty.DataSource = this.CurrentDS;
            this.bscPaymentParty.Filter = "PartyID<>-1";
            this.bscPaymentParty.Sort = "Party";
            // 
            // Party
            // 
            this.Party.DataPropertyName = "Party";
            this.Party.HeaderText = "Party";
            this.Party.Name = "Party";
            this.Party.ReadOnly = true;
            this.Party.Visible = false;
            // 
            // TranSourceID
            // 
            this.TranSourceID.DataPropertyName = "TranSourceID";
            this.TranSourceID.DataSource = this.bscPaymentSource;
            this.TranSourceID.DisplayMember = "TranSource";
            this.TranSourceID.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.TranSourceID.HeaderText = "Source";
            this.TranSourceID.Name = "TranSourceID";
            this.TranSourceID.ReadOnly = true;
            this.TranSourceID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.TranSourceID.ToolTipText = "How this payment was added";
            this.TranSourceID.ValueMember = "TranSourceID";
            this.TranSourceID.Width = 5;
            // 
            // bscPaymentSource
            // 
            this.bscPaymentSource.AllowNew = false;
            this.bscPaymentSource.DataMember = "TranSource";
            this.bscPaymentSource.DataSource = this.CurrentDS;
            this.bscPaymentSource.Filter = "";
            this.bscPaymentSource.Sort = "";
            // 
            // TranStatusID
            // 
            this.TranStatusID.DataPropertyName = "TranStatusID";
            this.TranStatusID.DataSource = this.bscPaymentStatus;
            this.TranStatusID.DisplayMember = "TranStatus";
            this.TranStatusID.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.TranStatusID.HeaderText = "Status";
            this.TranStatusID.Name = "TranStatusID";
            this.TranStatusID.ReadOnly = true;
            this.TranStatusID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TranStatusID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.TranStatusID.ToolTipText = "Whether this payment is as Planned from budget, has been Edited or Confirmed, or " +
                "is a Temporary balance adjustment";
            this.TranStatusID.ValueMember = "TranStatusID";
            this.TranStatusID.Width = 5;
            // 
            // bscPaymentStatus
            // 
            this.bscPaymentStatus.AllowNew = false;
            this.bscPaymentStatus.DataMember = "TranStatus";
            this.bscPaymentStatus.DataSource = this.CurrentDS;
            this.bscPaymentStatus.Filter = "";
            this.bscPaymentStatus.Sort = "";
            // 
            // colImportText
            // 
            this.colImportText.DataPropertyName = "ImportText";
            this.colImportText.HeaderText = "Import Text";
            this.colImportText.Name = "colImportText";
            this.colImportText.ReadOnly = true;
            this.colImportText.ToolTipText = "Text from imported internet banking statement";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuCopyGrid,
            this.cmnyuPreviewGrid,
            this.cmnuListBefore,
            this.cmnulistPaymentsAfter});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(183, 92);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // cmnuCopyGrid
            // 
            this.cmnuCopyGrid.Name = "cmnuCopyGrid";
            this.cmnuCopyGrid.Size = new System.Drawing.Size(182, 22);
            this.cmnuCopyGrid.Text = "Copy";
            this.cmnuCopyGrid.ToolTipText = "Copy payment list to clipboard, for pasting into another program";
            this.cmnuCopyGrid.Click += new System.EventHandler(this.cmnuCopyGrid_Click);
            // 
            // cmnyuPreviewGrid
            // 
            this.cmnyuPreviewGrid.Name = "cmnyuPreviewGrid";
            this.cmnyuPreviewGrid.Size = new System.Drawing.Size(182, 22);
            this.cmnyuPreviewGrid.Text = "Print";
            this.cmnyuPreviewGrid.ToolTipText = "Preview payment list for printing";
            this.cmnyuPreviewGrid.Click += new System.EventHandler(this.cmnyuPreviewGrid_Click);
            // 
            // cmnuListBefore
            // 
            this.cmnuListBefore.Name = "cmnuListBefore";
            this.cmnuListBefore.Size = new System.Drawing.Size(182, 22);
            this.cmnuListBefore.Text = "List old payments";
            this.cmnuListBefore.ToolTipText = "Whether to list old payments, those that are not reported/graphed because they ar" +
                "e before the number of history months";
            this.cmnuListBefore.Click += new System.EventHandler(this.cmnuListBefore_Click);
            // 
            // cmnulistPaymentsAfter
            // 
            this.cmnulistPaymentsAfter.Name = "cmnulistPaymentsAfter";
            this.cmnulistPaymentsAfter.Size = new System.Drawing.Size(182, 22);
            this.cmnulistPaymentsAfter.Text = "List future payments";
            this.cmnulistPaymentsAfter.ToolTipText = "Whether to list planned payments dated after today";
            this.cmnulistPaymentsAfter.Click += new System.EventHandler(this.cmnulistPaymentsAfter_Click);
            // 
            // bscTranDetail
            // 
            this.bscTranDetail.DataMember = "TranDetail";
            this.bscTranDetail.DataSource = this.CurrentDS;
            this.bscTranDetail.Sort = "";
            this.bscTranDetail.CurrentChanged += new System.EventHandler(this.bscTranDetail_CurrentChanged);
            this.bscTranDetail.PositionChanged += new System.EventHandler(this.bscTranDetail_PositionChanged);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(790, 3);
            this.panel1.TabIndex = 16;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(3, 408);
            this.panel2.TabIndex = 17;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 408);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(787, 3);
            this.panel3.TabIndex = 18;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(787, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(3, 405);
            this.panel4.TabIndex = 19;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(76, 22);
            this.bindingNavigatorCountItem.Text = "{0} Payments";
            this.bindingNavigatorCountItem.ToolTipText = "Number of selected payments";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnEdit
            // 
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(47, 22);
            this.btnEdit.Text = "Edit";
            this.btnEdit.ToolTipText = "Edit this payment in a form (shortcut: double-click on the payment in the above " +
                "list)";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEdit.DoubleClick += new System.EventHandler(this.btnEdit_DoubleClick);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RightToLeftAutoMirrorImage = true;
            this.btnAdd.Size = new System.Drawing.Size(49, 22);
            this.btnAdd.Text = "Add";
            this.btnAdd.ToolTipText = "Add a recorded payment";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RightToLeftAutoMirrorImage = true;
            this.btnDelete.Size = new System.Drawing.Size(60, 22);
            this.btnDelete.Text = "Delete";
            this.btnDelete.ToolTipText = "Delete this recorded payment";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDelay
            // 
            this.btnDelay.Image = ((System.Drawing.Image)(resources.GetObject("btnDelay.Image")));
            this.btnDelay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelay.Name = "btnDelay";
            this.btnDelay.Size = new System.Drawing.Size(56, 22);
            this.btnDelay.Text = "Delay";
            this.btnDelay.ToolTipText = " Delay this payment until next pay period, or today";
            this.btnDelay.Click += new System.EventHandler(this.btnDelay_Click);
            // 
            // btnPartPayment
            // 
            this.btnPartPayment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPartPayment.Image = ((System.Drawing.Image)(resources.GetObject("btnPartPayment.Image")));
            this.btnPartPayment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPartPayment.Name = "btnPartPayment";
            this.btnPartPayment.Size = new System.Drawing.Size(65, 22);
            this.btnPartPayment.Text = "-Subtract-";
            this.btnPartPayment.ToolTipText = "Subtract this payment from another recorded payment (Carry-over or partial payme" +
                "nt/arrears)";
            this.btnPartPayment.Click += new System.EventHandler(this.btnPartPayment_Click);
            // 
            // btnMatch
            // 
            this.btnMatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMatch.Image = ((System.Drawing.Image)(resources.GetObject("btnMatch.Image")));
            this.btnMatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMatch.Name = "btnMatch";
            this.btnMatch.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnMatch.Size = new System.Drawing.Size(82, 22);
            this.btnMatch.Text = "<<Match>>";
            this.btnMatch.ToolTipText = "Match this payment to another recorded payment (because they are the same paymen" +
                "t)";
            this.btnMatch.Click += new System.EventHandler(this.btnMatch_Click);
            // 
            // btnReduce
            // 
            this.btnReduce.Image = ((System.Drawing.Image)(resources.GetObject("btnReduce.Image")));
            this.btnReduce.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReduce.Name = "btnReduce";
            this.btnReduce.Size = new System.Drawing.Size(66, 20);
            this.btnReduce.Text = "Reduce";
            this.btnReduce.ToolTipText = "Reduce this payment\'s amount by a percentage (if irregular and not already reduc" +
                "ed)";
            this.btnReduce.Click += new System.EventHandler(this.btnReduce_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirm.Image")));
            this.btnConfirm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(71, 20);
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.ToolTipText = "Change this payment\'s status to Confirmed";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // navTranDetail
            // 
            this.navTranDetail.AddNewItem = null;
            this.navTranDetail.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.navTranDetail.BindingSource = this.bscTranDetail;
            this.navTranDetail.CountItem = this.bindingNavigatorCountItem;
            this.navTranDetail.CountItemFormat = "{0} Payments";
            this.navTranDetail.DeleteItem = null;
            this.navTranDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.navTranDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrevious,
            this.btnNext,
            this.btnPrint,
            this.btnCopy,
            this.toolStripSeparator1,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator2,
            this.btnEdit,
            this.btnAdd,
            this.tbbCopy,
            this.btnDelete,
            this.btnDayMInus,
            this.btnAddDay,
            this.btnDelay,
            this.btnDelayNonReg,
            this.btnPartPayment,
            this.btnMatch,
            this.btnReduce,
            this.btnConfirm,
            this.btnvsBudget,
            this.btnBudget});
            this.navTranDetail.Location = new System.Drawing.Point(0, 411);
            this.navTranDetail.MoveFirstItem = null;
            this.navTranDetail.MoveLastItem = null;
            this.navTranDetail.MoveNextItem = this.btnNext;
            this.navTranDetail.MovePreviousItem = this.btnPrevious;
            this.navTranDetail.Name = "navTranDetail";
            this.navTranDetail.PositionItem = null;
            this.navTranDetail.Size = new System.Drawing.Size(790, 25);
            this.navTranDetail.TabIndex = 14;
            // 
            // btnPrevious
            // 
            this.btnPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrevious.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevious.Image")));
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.RightToLeftAutoMirrorImage = true;
            this.btnPrevious.Size = new System.Drawing.Size(23, 22);
            this.btnPrevious.Text = "Move previous";
            this.btnPrevious.Visible = false;
            // 
            // btnNext
            // 
            this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.Name = "btnNext";
            this.btnNext.RightToLeftAutoMirrorImage = true;
            this.btnNext.Size = new System.Drawing.Size(23, 22);
            this.btnNext.Text = "Move next";
            this.btnNext.Visible = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(52, 22);
            this.btnPrint.Text = "Print";
            this.btnPrint.ToolTipText = "Preview payment list for printing";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(55, 22);
            this.btnCopy.Text = "Copy";
            this.btnCopy.ToolTipText = "Copy payment list to clipboard, for pasting into another program";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbCopy
            // 
            this.tbbCopy.Image = ((System.Drawing.Image)(resources.GetObject("tbbCopy.Image")));
            this.tbbCopy.Name = "tbbCopy";
            this.tbbCopy.RightToLeftAutoMirrorImage = true;
            this.tbbCopy.Size = new System.Drawing.Size(55, 22);
            this.tbbCopy.Text = "Copy";
            this.tbbCopy.ToolTipText = "Add a copy of this payment";
            this.tbbCopy.Click += new System.EventHandler(this.tbbCopy_Click);
            // 
            // btnDayMInus
            // 
            this.btnDayMInus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDayMInus.Image = ((System.Drawing.Image)(resources.GetObject("btnDayMInus.Image")));
            this.btnDayMInus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDayMInus.Name = "btnDayMInus";
            this.btnDayMInus.Size = new System.Drawing.Size(23, 22);
            this.btnDayMInus.Text = "-1";
            this.btnDayMInus.ToolTipText = "Move this payment one day earlier";
            this.btnDayMInus.Click += new System.EventHandler(this.btnDayMInus_Click);
            // 
            // btnAddDay
            // 
            this.btnAddDay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAddDay.Image = ((System.Drawing.Image)(resources.GetObject("btnAddDay.Image")));
            this.btnAddDay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddDay.Name = "btnAddDay";
            this.btnAddDay.Size = new System.Drawing.Size(51, 22);
            this.btnAddDay.Text = "Day  +1";
            this.btnAddDay.ToolTipText = "Move this payment one day later";
            this.btnAddDay.Click += new System.EventHandler(this.btnAddDay_Click);
            // 
            // btnDelayNonReg
            // 
            this.btnDelayNonReg.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnDelayNonReg.Image = ((System.Drawing.Image)(resources.GetObject("btnDelayNonReg.Image")));
            this.btnDelayNonReg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelayNonReg.Name = "btnDelayNonReg";
            this.btnDelayNonReg.Size = new System.Drawing.Size(73, 22);
            this.btnDelayNonReg.Text = "Delay All";
            this.btnDelayNonReg.ToolTipText = "Delay all uncommitted payments in selected accounts";
            this.btnDelayNonReg.Click += new System.EventHandler(this.btnDelayNonReg_Click);
            // 
            // btnvsBudget
            // 
            this.btnvsBudget.Image = ((System.Drawing.Image)(resources.GetObject("btnvsBudget.Image")));
            this.btnvsBudget.ImageTransparentColor = System.Drawing.Color.White;
            this.btnvsBudget.Name = "btnvsBudget";
            this.btnvsBudget.Size = new System.Drawing.Size(79, 20);
            this.btnvsBudget.Text = "vs Budget";
            this.btnvsBudget.ToolTipText = "Budget vs History";
            this.btnvsBudget.Click += new System.EventHandler(this.btnBudget_Click);
            // 
            // btnBudget
            // 
            this.btnBudget.Image = ((System.Drawing.Image)(resources.GetObject("btnBudget.Image")));
            this.btnBudget.ImageTransparentColor = System.Drawing.Color.White;
            this.btnBudget.Name = "btnBudget";
            this.btnBudget.Size = new System.Drawing.Size(88, 20);
            this.btnBudget.Text = "Edit Budget";
            this.btnBudget.ToolTipText = "Edit budget items for the category of the selected payment";
            this.btnBudget.Visible = false;
            this.btnBudget.Click += new System.EventHandler(this.btnBudget_Click_1);
            // 
            // bscPaymentAccount
            // 
            this.bscPaymentAccount.AllowNew = false;
            this.bscPaymentAccount.DataMember = "Account";
            this.bscPaymentAccount.DataSource = this.CurrentDS;
            this.bscPaymentAccount.Filter = "AccountGroup=0";
            this.bscPaymentAccount.Sort = "Account";
            // 
            // PaymentActualGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grdTranSimple);
            this.Controls.Add(this.navTranDetail);
            this.Name = "PaymentActualGrid";
            this.Size = new System.Drawing.Size(790, 436);
            ((System.ComponentModel.ISupportInitialize)(this.grdTranSimple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentTypeTransaction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccountTransaction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPeriodicities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategoryType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentParty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentStatus)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bscTranDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navTranDetail)).EndInit();
            this.navTranDetail.ResumeLayout(false);
            this.navTranDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentAccount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource bscAccountTransaction;
        private System.Windows.Forms.BindingSource bscPaymentTypeTransaction;
        private System.Windows.Forms.BindingSource bscPaymentAccount;
        private System.Windows.Forms.BindingSource bscPaymentStatus;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        public BudgetBusiness.BudDS CurrentDS;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.BindingSource bscPaymentSource;
        private System.Windows.Forms.BindingSource bscPaymentParty;
        internal System.Windows.Forms.BindingSource bscTranDetail;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        public System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnPartPayment;
        private System.Windows.Forms.ToolStripButton btnMatch;
        private System.Windows.Forms.BindingNavigator navTranDetail;
        private System.Windows.Forms.BindingSource bscCategoryType;
        private System.Windows.Forms.ToolStripButton btnAddDay;
        private System.Windows.Forms.ToolStripButton btnDayMInus;
        public System.Windows.Forms.ToolStripButton btnConfirm;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton btnCopy;
        public System.Windows.Forms.ToolStripButton btnPrevious;
        public System.Windows.Forms.ToolStripButton btnNext;
        internal System.Windows.Forms.ToolStripButton btnAdd;
        public System.Windows.Forms.ToolStripButton btnEdit;
        public System.Windows.Forms.ToolStripButton btnDelay;
        public System.Windows.Forms.ToolStripButton btnReduce;
        private System.Windows.Forms.ToolStripButton btnvsBudget;
        private System.Windows.Forms.ToolStripButton btnBudget;
        public System.Windows.Forms.DataGridView grdTranSimple;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmnuCopyGrid;
        private System.Windows.Forms.ToolStripMenuItem cmnyuPreviewGrid;
        private System.Windows.Forms.ToolStripMenuItem cmnuListBefore;
        private System.Windows.Forms.ToolStripMenuItem cmnulistPaymentsAfter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnDelayNonReg;
        private System.Windows.Forms.BindingSource bscPeriodicities;
        private System.Windows.Forms.ToolStripButton tbbCopy;
        private System.Windows.Forms.DataGridViewImageColumn IsConfirmed;
        private System.Windows.Forms.DataGridViewTextBoxColumn TranOrDueDate;
        private CalendarColumn colTrandateSimple;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDueDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeadingSeq;
        private System.Windows.Forms.DataGridViewTextBoxColumn TranIDSimple;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailIDSimple;
        private System.Windows.Forms.DataGridViewComboBoxColumn PaymentTypeColumnSimple;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeading;
        private System.Windows.Forms.DataGridViewTextBoxColumn color;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCategoryID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSplit;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailDescription;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAccountSimple;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmountIn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmountOut;
        private System.Windows.Forms.DataGridViewTextBoxColumn nPeriods;
        private System.Windows.Forms.DataGridViewComboBoxColumn Periodicity;
        private System.Windows.Forms.DataGridViewComboBoxColumn CategoryTypeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmountInterest;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSelectedBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn Reference;
        private System.Windows.Forms.DataGridViewComboBoxColumn PartyID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Party;
        private System.Windows.Forms.DataGridViewComboBoxColumn TranSourceID;
        private System.Windows.Forms.DataGridViewComboBoxColumn TranStatusID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImportText;
    }
}
