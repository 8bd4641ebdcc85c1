/*
 * Shows budget items (the ScheduleDetail rows of a BudDS dataset) in an editable grid bound
 * through bscScheduleDetail, with a toolbar below it to add, copy, delete, edit, stop/start, edit
 * seasons, print and copy the list. Nearly every member returns early while CurrentDS is null, so
 * SetData must run first: it wires the dataset's events through ConnectData, rebinds every binding
 * source and turns refreshing on through UpdateEnabled. Callers choose the visible rows with
 * UpdateFilter. A change of current row flows from the binding source's CurrentChanged through
 * UpdateUI into currentDetail and CurrentCategory, and CurrentCategory also becomes the default
 * category for new detail rows. When MainGrid is set, add, copy, delete, seasons and the
 * calculation actions are passed to that grid instead of being handled here. Detailed edits happen
 * in modal FrmEditDefinition and FrmContinue dialogs, and changes to the dataset are bracketed by
 * the UpdateDisable and UpdateEnable events.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using ZedGraph;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// User control that hosts the budget item grid, its lookup binding sources and the navigator
    /// toolbar docked under it.
    /// </summary>
    public class PaymentScheduleGrid : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Dataset being shown. The designer creates an empty one, SetData replaces it, and Dispose
        /// sets it back to null so the guarded members do nothing afterwards.
        /// </summary>
        protected BudDS CurrentDS = null;
        private System.Windows.Forms.BindingNavigator navScheduleDetail;
        /// <summary>
        /// Source for the grid rows. The designer gives it the filter "false", which matches no
        /// row, so the grid stays empty until UpdateFilter sets a real filter.
        /// </summary>
        private System.Windows.Forms.BindingSource bscScheduleDetail;
        private System.Windows.Forms.BindingSource bscAccountSchedule;
        private System.Windows.Forms.BindingSource bscCategorySchedule;
        private System.Windows.Forms.BindingSource bscPaymentTypeSchedule;
        private System.Windows.Forms.BindingSource bscPayeeSchedule;
        public System.Windows.Forms.ToolStripButton btnHistory;
        internal System.Windows.Forms.ToolStripButton btnSeasons;
        private System.Windows.Forms.ToolStripButton btnHelp;
        private System.Windows.Forms.ToolStripButton btnCopy;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.BindingSource bscPeriodicities;
        internal System.Windows.Forms.DataGridView grdSchedule;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton btnCopyClip;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Scenario lookup for the hidden scenario combo column. The designer filter keeps only
        /// rows with ScenarioID of 0 or more.
        /// </summary>
        private System.Windows.Forms.BindingSource bscScenario;
        internal System.Windows.Forms.ToolStripButton navContinue;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton navAddNewItem;
        private System.Windows.Forms.ToolStripButton navDeleteItem;
        private ToolStripSeparator toolStripSeparator1;
        private DataGridViewCheckBoxColumn Include;
        private DataGridViewComboBoxColumn colScenarioID;
        private DataGridViewTextBoxColumn colScenario;
        private DataGridViewComboBoxColumn colPaymentTypeID;
        private DataGridViewTextBoxColumn colHeading;
        private DataGridViewTextBoxColumn color;
        private DataGridViewTextBoxColumn colHeadingSeq;
        private DataGridViewComboBoxColumn colCategory;
        private DataGridViewTextBoxColumn colDescription;
        private DataGridViewCheckBoxColumn colIsSplit;
        private DataGridViewTextBoxColumn colDetailDescription;
        private DataGridViewTextBoxColumn DetailID;
        private DataGridViewComboBoxColumn Account;
        private DataGridViewTextBoxColumn AmountIn;
        private DataGridViewTextBoxColumn AmountOut;
        private DataGridViewTextBoxColumn nPeriods;
        private DataGridViewComboBoxColumn colPeriodicity;
        private DataGridViewTextBoxColumn AmountPerPeriod;
        private CalendarColumn NextDate;
        private DataGridViewTextBoxColumn FreqDescription;
        private DataGridViewTextBoxColumn Reference;
        private DataGridViewTextBoxColumn Party;
        private DataGridViewComboBoxColumn colPartyID;

        /// <summary>
        /// Category that new items are added under. The CurrentCategory setter keeps it in step
        /// with the default value of the ScheduleDetail CategoryID column.
        /// </summary>
        private BudDS.CategoryRow currentCategory = null;
        /// <summary>
        /// Row that the toolbar buttons act on. Some paths write this field directly instead of the
        /// CurrentDetail property, so that CurrentCategory is left as it is.
        /// </summary>
        private BudDS.ScheduleDetailRow currentDetail = null;
        /// <summary>
        /// When this is set, EditDefinition raises CategorySelect before the dialog opens and again
        /// after it closes.
        /// </summary>
        public FrmCategoryBudget FrmCategoryBudget = null;

        /// <summary>
        /// Records whether the dataset handlers are attached, so that ConnectData(true) can detach
        /// the old set before attaching again.
        /// </summary>
        private bool Connected = false;
        /// <summary>
        /// While false, row-enter and current-changed handling skip refreshing the UI, and category
        /// changes are only recorded in CategoryChanged for later.
        /// </summary>
        private bool updateEnabled = false;
        /// <summary>
        /// Stop/start dialog. It is created on first use in btnContinue_Click, reused after that,
        /// and disposed by CleanupStopStart.
        /// </summary>
        private FrmContinue frmStopStart = null;
        private FrmMain MainForm = null;
        /// <summary>
        /// Edit dialog that is open at the moment, if any. CleanupEditform detaches its handlers
        /// and disposes it.
        /// </summary>
        private FrmEditDefinition CurrentEditForm = null;
        /// <summary>
        /// Set when a category or heading changes while updates are disabled. Setting UpdateEnabled
        /// to true then rebuilds the category list once.
        /// </summary>
        private bool CategoryChanged = false;
        /// <summary>
        /// Row whose cells at indexes 2 to 6 carry the highlight style. RowEnter resets those cells
        /// before it highlights the next row.
        /// </summary>
        private DataGridViewRow PreviousRow;
        private DataGridViewCellStyle styHighlight;
        /// <summary>
        /// When set, this control passes add, copy, delete, seasons, stop, amount and interest
        /// actions to that grid, so they run there instead of here.
        /// </summary>
        public PaymentScheduleGrid MainGrid;
        private DataGridViewRow rowEdited;
        private BudDS.ScheduleDetailRow GotoRow = null;
        /// <summary>
        /// True while an edit dialog or the history handlers are running, so that other code can
        /// tell a modal action is under way.
        /// </summary>
        public bool IsEditing = false;
        /// <summary>
        /// Category list and title stored by the last UpdateFilter call.
        /// </summary>
        private List<Int16> CategoryIDs = null;
        private string CategoryTitle = "";

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Saves the grid column layout to the user settings first, while grdSchedule still
            // exists, and then detaches from the dataset so its events no longer call into this
            // disposed control.
            BudgetInterface.Properties.Settings.Default.BudgetGridColumns = Utils.SaveColumns(grdSchedule);
            BudgetInterface.Properties.Settings.Default.Save();
            ConnectData(false);
            // Both modal forms are disposed here, because they may still exist from earlier edits
            // or stop/start actions.
            CleanupEditform();
            CleanupStopStart();
            CurrentDS = null;
            if (disposing && components != null)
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentScheduleGrid));
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.grdSchedule = new DataGridView();
            this.bscScenario = new System.Windows.Forms.BindingSource(this.components);
            this.bscPaymentTypeSchedule = new System.Windows.Forms.BindingSource(this.components);
            this.bscCategorySchedule = new System.Windows.Forms.BindingSource(this.components);
            this.bscAccountSchedule = new System.Windows.Forms.BindingSource(this.components);
            this.bscPeriodicities = new System.Windows.Forms.BindingSource(this.components);
            this.bscPayeeSchedule = new System.Windows.Forms.BindingSource(this.components);
            this.bscScheduleDetail = new System.Windows.Forms.BindingSource(this.components);
            this.navScheduleDetail = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnCopyClip = new System.Windows.Forms.ToolStripButton();
            this.btnHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.navAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.navDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.navContinue = new System.Windows.Forms.ToolStripButton();
            this.btnHistory = new System.Windows.Forms.ToolStripButton();
            this.btnSeasons = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Include = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colScenarioID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colScenario = new DataGridViewTextBoxColumn();
            this.colPaymentTypeID = new DataGridViewComboBoxColumn();
            this.colHeading = new DataGridViewTextBoxColumn();
            this.color = new DataGridViewTextBoxColumn();
            this.colHeadingSeq = new DataGridViewTextBoxColumn();
            this.colCategory = new DataGridViewComboBoxColumn();
            this.colDescription = new DataGridViewTextBoxColumn();
            this.colIsSplit = new DataGridViewCheckBoxColumn();
            this.colDetailDescription = new DataGridViewTextBoxColumn();
            this.DetailID = new DataGridViewTextBoxColumn();
            this.Account = new DataGridViewComboBoxColumn();
            this.AmountIn = new DataGridViewTextBoxColumn();
            this.AmountOut = new DataGridViewTextBoxColumn();
            this.nPeriods = new DataGridViewTextBoxColumn();
            this.colPeriodicity = new DataGridViewComboBoxColumn();
            this.AmountPerPeriod = new DataGridViewTextBoxColumn();
            this.NextDate = new CalendarColumn();
            this.FreqDescription = new DataGridViewTextBoxColumn();
            this.Reference = new DataGridViewTextBoxColumn();
            this.Party = new DataGridViewTextBoxColumn();
            this.colPartyID = new DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscScenario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentTypeSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategorySchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccountSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPeriodicities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPayeeSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscScheduleDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navScheduleDetail)).BeginInit();
            this.navScheduleDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grdSchedule
            // 
            this.grdSchedule.AllowUserToAddRows = false;
            this.grdSchedule.AutoGenerateColumns = false;
            this.grdSchedule.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdSchedule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdSchedule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSchedule.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Include,
            this.colScenarioID,
            this.colScenario,
            this.colPaymentTypeID,
            this.colHeading,
            this.color,
            this.colHeadingSeq,
            this.colCategory,
            this.colDescription,
            this.colIsSplit,
            this.colDetailDescription,
            this.DetailID,
            this.Account,
            this.AmountIn,
            this.AmountOut,
            this.nPeriods,
            this.colPeriodicity,
            this.AmountPerPeriod,
            this.NextDate,
            this.FreqDescription,
            this.Reference,
            this.Party,
            this.colPartyID});
            this.grdSchedule.DataSource = this.bscScheduleDetail;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor =Color.FromArgb(252, 225, 253);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdSchedule.DefaultCellStyle = dataGridViewCellStyle1;
            this.grdSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSchedule.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grdSchedule.Location = new System.Drawing.Point(0, 0);
            this.grdSchedule.Name = "grdSchedule";
            this.grdSchedule.RowHeadersWidth = 15;
            this.grdSchedule.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdSchedule.Size = new System.Drawing.Size(961, 264);
            this.grdSchedule.TabIndex = 3;
            this.grdSchedule.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSchedule_CellEndEdit);
            this.grdSchedule.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdSchedule_CellFormatting);
            this.grdSchedule.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdSchedule_CellMouseDoubleClick);
            this.grdSchedule.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.grdSchedule_CellToolTipTextNeeded);
            this.grdSchedule.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSchedule_CellValidated);
            this.grdSchedule.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdSchedule_CellValidating);
            this.grdSchedule.CurrentCellDirtyStateChanged += new System.EventHandler(this.grdSchedule_CurrentCellDirtyStateChanged);
            this.grdSchedule.DataError += new DataGridViewDataErrorEventHandler(this.grdSchedule_DataError);
            this.grdSchedule.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSchedule_RowEnter);
            this.grdSchedule.Sorted += new System.EventHandler(this.grdSchedule_Sorted);
            this.grdSchedule.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.grdSchedule_UserDeletingRow);
            this.grdSchedule.KeyDown += new KeyEventHandler(this.grdSchedule_KeyDown);
            // 
            // bscScenario
            // 
            this.bscScenario.DataMember = "Scenario";
            this.bscScenario.DataSource = this.CurrentDS;
            this.bscScenario.Filter = "ScenarioID>=0";
            this.bscScenario.Sort = "Scenario";
            // 
            // bscPaymentTypeSchedule
            // 
            this.bscPaymentTypeSchedule.DataMember = "PaymentType";
            this.bscPaymentTypeSchedule.DataSource = this.CurrentDS;
            // 
            // bscCategorySchedule
            // 
            this.bscCategorySchedule.DataMember = "Category";
            this.bscCategorySchedule.DataSource = this.CurrentDS;
            // 
            // bscAccountSchedule
            // 
            this.bscAccountSchedule.DataMember = "Account";
            this.bscAccountSchedule.DataSource = this.CurrentDS;
            this.bscAccountSchedule.Filter = "AccountGroup=0";
            this.bscAccountSchedule.Sort = "Account";
            // 
            // bscPeriodicities
            // 
            this.bscPeriodicities.AllowNew = false;
            this.bscPeriodicities.DataMember = "Periodicities";
            this.bscPeriodicities.DataSource = this.CurrentDS;
            this.bscPeriodicities.Filter = "";
            // 
            // bscPayeeSchedule
            // 
            this.bscPayeeSchedule.DataMember = "Party";
            this.bscPayeeSchedule.DataSource = this.CurrentDS;
            this.bscPayeeSchedule.Filter = "PartyID>0";
            this.bscPayeeSchedule.Sort = "Party";
            // 
            // bscScheduleDetail
            // 
            this.bscScheduleDetail.DataMember = "ScheduleDetail";
            this.bscScheduleDetail.DataSource = this.CurrentDS;
            this.bscScheduleDetail.Filter = "false";
            this.bscScheduleDetail.Sort = "PaymentTypeID desc,CategoryPlusDescription, FirstDate";
            this.bscScheduleDetail.CurrentChanged += new System.EventHandler(this.bscScheduleDetail_CurrentChanged);
            // 
            // navScheduleDetail
            // 
            this.navScheduleDetail.AddNewItem = null;
            this.navScheduleDetail.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.navScheduleDetail.BindingSource = this.bscScheduleDetail;
            this.navScheduleDetail.CountItem = this.bindingNavigatorCountItem;
            this.navScheduleDetail.CountItemFormat = "{0} Budget Items";
            this.navScheduleDetail.DeleteItem = null;
            this.navScheduleDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.navScheduleDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint,
            this.btnCopyClip,
            this.btnHelp,
            this.toolStripSeparator1,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.btnEdit,
            this.navAddNewItem,
            this.btnCopy,
            this.navDeleteItem,
            this.navContinue,
            this.btnHistory,
            this.btnSeasons});
            this.navScheduleDetail.Location = new System.Drawing.Point(0, 264);
            this.navScheduleDetail.MoveFirstItem = null;
            this.navScheduleDetail.MoveLastItem = null;
            this.navScheduleDetail.MoveNextItem = null;
            this.navScheduleDetail.MovePreviousItem = null;
            this.navScheduleDetail.Name = "navScheduleDetail";
            this.navScheduleDetail.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.navScheduleDetail.PositionItem = null;
            this.navScheduleDetail.Size = new System.Drawing.Size(961, 25);
            this.navScheduleDetail.TabIndex = 4;
            this.navScheduleDetail.Text = "bindingNavigator1";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(94, 22);
            this.bindingNavigatorCountItem.Text = "{0} Budget Items";
            this.bindingNavigatorCountItem.ToolTipText = "Number of selected budget items";
            // 
            // btnPrint
            // 
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(52, 22);
            this.btnPrint.Text = "Print";
            this.btnPrint.ToolTipText = "Preview budget item list for printing";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCopyClip
            // 
            this.btnCopyClip.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyClip.Image")));
            this.btnCopyClip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopyClip.Name = "btnCopyClip";
            this.btnCopyClip.Size = new System.Drawing.Size(55, 22);
            this.btnCopyClip.Text = "Copy";
            this.btnCopyClip.ToolTipText = "Copy budget item list to clipboard, for pasting into another program";
            this.btnCopyClip.Click += new System.EventHandler(this.btnCopyClip_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(98, 22);
            this.btnHelp.Text = "Help - Details";
            this.btnHelp.ToolTipText = "Display Help for details of budget items";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnEdit
            // 
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(47, 22);
            this.btnEdit.Tag = "";
            this.btnEdit.Text = "Edit";
            this.btnEdit.ToolTipText = "Edit this budget item in a form (shortcut: double-click on the item in the above" +
                " list)";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // navAddNewItem
            // 
            this.navAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("navAddNewItem.Image")));
            this.navAddNewItem.Name = "navAddNewItem";
            this.navAddNewItem.RightToLeftAutoMirrorImage = true;
            this.navAddNewItem.Size = new System.Drawing.Size(49, 22);
            this.navAddNewItem.Text = "Add";
            this.navAddNewItem.ToolTipText = "Add a budget item";
            this.navAddNewItem.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.RightToLeftAutoMirrorImage = true;
            this.btnCopy.Size = new System.Drawing.Size(55, 22);
            this.btnCopy.Text = "Copy";
            this.btnCopy.ToolTipText = "Add a copy of this budget item";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // navDeleteItem
            // 
            this.navDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("navDeleteItem.Image")));
            this.navDeleteItem.Name = "navDeleteItem";
            this.navDeleteItem.RightToLeftAutoMirrorImage = true;
            this.navDeleteItem.Size = new System.Drawing.Size(60, 22);
            this.navDeleteItem.Text = "Delete";
            this.navDeleteItem.ToolTipText = "Delete this budget item";
            this.navDeleteItem.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // navContinue
            // 
            this.navContinue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.navContinue.Image = ((System.Drawing.Image)(resources.GetObject("navContinue.Image")));
            this.navContinue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.navContinue.Name = "navContinue";
            this.navContinue.Size = new System.Drawing.Size(86, 22);
            this.navContinue.Text = ">|< Stop/Start";
            this.navContinue.ToolTipText = "Stop this budget item and add a similar item with a later Start date.";
            this.navContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnHistory
            // 
            this.btnHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnHistory.Image")));
            this.btnHistory.ImageTransparentColor = System.Drawing.Color.White;
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(79, 22);
            this.btnHistory.Text = "vs History";
            this.btnHistory.ToolTipText = "Budget vs History";
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // btnSeasons
            // 
            this.btnSeasons.Image = ((System.Drawing.Image)(resources.GetObject("btnSeasons.Image")));
            this.btnSeasons.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSeasons.Name = "btnSeasons";
            this.btnSeasons.Size = new System.Drawing.Size(69, 22);
            this.btnSeasons.Text = "Seasons";
            this.btnSeasons.ToolTipText = "Edit Seasons for this budget item";
            this.btnSeasons.Click += new System.EventHandler(this.btnSeasons_Click);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(3, 261);
            this.panel2.TabIndex = 18;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(958, 3);
            this.panel1.TabIndex = 17;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(958, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(3, 264);
            this.panel4.TabIndex = 20;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 261);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(955, 3);
            this.panel3.TabIndex = 19;
            // 
            // Include
            // 
            this.Include.DataPropertyName = "Include";
            this.Include.Frozen = true;
            this.Include.HeaderText = "Active";
            this.Include.Name = "Include";
            this.Include.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Include.ToolTipText = "Whether the budget item is in effect (otherwise it is ignored when regenerating" +
                " and forecasting payments)";
            this.Include.Width = 38;
            // 
            // colScenarioID
            // 
            this.colScenarioID.DataPropertyName = "ScenarioID";
            this.colScenarioID.DataSource = this.bscScenario;
            this.colScenarioID.DisplayMember = "Scenario";
            this.colScenarioID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colScenarioID.Frozen = true;
            this.colScenarioID.HeaderText = "Scenario";
            this.colScenarioID.MaxDropDownItems = 20;
            this.colScenarioID.Name = "colScenarioID";
            this.colScenarioID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colScenarioID.ToolTipText = "Which scenario this budget item is in (if any)";
            this.colScenarioID.ValueMember = "ScenarioID";
            this.colScenarioID.Visible = false;
            // 
            // colScenario
            // 
            this.colScenario.DataPropertyName = "Scenario";
            this.colScenario.Frozen = true;
            this.colScenario.HeaderText = "Scenario";
            this.colScenario.Name = "colScenario";
            this.colScenario.ReadOnly = true;
            this.colScenario.Visible = false;
            // 
            // colPaymentTypeID
            // 
            this.colPaymentTypeID.DataPropertyName = "PaymentTypeID";
            this.colPaymentTypeID.DataSource = this.bscPaymentTypeSchedule;
            this.colPaymentTypeID.DisplayMember = "Abbreviation";
            this.colPaymentTypeID.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colPaymentTypeID.Frozen = true;
            this.colPaymentTypeID.HeaderText = "Type";
            this.colPaymentTypeID.Name = "colPaymentTypeID";
            this.colPaymentTypeID.ReadOnly = true;
            this.colPaymentTypeID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colPaymentTypeID.ToolTipText = "Whether the budget item is an Income, Expense or Transfer";
            this.colPaymentTypeID.ValueMember = "PaymentTypeID";
            this.colPaymentTypeID.Width = 35;
            // 
            // colHeading
            // 
            this.colHeading.DataPropertyName = "Heading";
            this.colHeading.Frozen = true;
            this.colHeading.HeaderText = "Group";
            this.colHeading.Name = "colHeading";
            this.colHeading.ReadOnly = true;
            this.colHeading.ToolTipText = "Group that the category is under";
            this.colHeading.Width = 65;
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
            // colHeadingSeq
            // 
            this.colHeadingSeq.DataPropertyName = "HeadingSeq";
            this.colHeadingSeq.Frozen = true;
            this.colHeadingSeq.HeaderText = "HeadingSeq";
            this.colHeadingSeq.Name = "colHeadingSeq";
            this.colHeadingSeq.ReadOnly = true;
            this.colHeadingSeq.Visible = false;
            // 
            // colCategory
            // 
            this.colCategory.DataPropertyName = "CategoryID";
            this.colCategory.DataSource = this.bscCategorySchedule;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colCategory.DefaultCellStyle = dataGridViewCellStyle3;
            this.colCategory.DisplayMember = "Category";
            this.colCategory.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colCategory.Frozen = true;
            this.colCategory.HeaderText = "Category";
            this.colCategory.MaxDropDownItems = 20;
            this.colCategory.Name = "colCategory";
            this.colCategory.ReadOnly = true;
            this.colCategory.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colCategory.ToolTipText = "What payments are for";
            this.colCategory.ValueMember = "CategoryID";
            this.colCategory.Width = 140;
            // 
            // colDescription
            // 
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.HeaderText = "Description";
            this.colDescription.MaxInputLength = 50;
            this.colDescription.Name = "colDescription";
            this.colDescription.ToolTipText = "Description of payments, to be shown on reports";
            this.colDescription.Width = 65;
            // 
            // colIsSplit
            // 
            this.colIsSplit.DataPropertyName = "IsSplit";
            this.colIsSplit.HeaderText = "Spl";
            this.colIsSplit.Name = "colIsSplit";
            this.colIsSplit.ReadOnly = true;
            this.colIsSplit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colIsSplit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colIsSplit.ToolTipText = "Whether the budget item is Split";
            this.colIsSplit.Width = 25;
            // 
            // colDetailDescription
            // 
            this.colDetailDescription.DataPropertyName = "DetailDescription";
            this.colDetailDescription.HeaderText = "Split";
            this.colDetailDescription.MaxInputLength = 50;
            this.colDetailDescription.Name = "colDetailDescription";
            this.colDetailDescription.ReadOnly = true;
            this.colDetailDescription.ToolTipText = "Description of part of a split payment";
            this.colDetailDescription.Width = 50;
            // 
            // DetailID
            // 
            this.DetailID.DataPropertyName = "DetailID";
            this.DetailID.HeaderText = "DetailID";
            this.DetailID.Name = "DetailID";
            this.DetailID.ReadOnly = true;
            this.DetailID.Visible = false;
            // 
            // Account
            // 
            this.Account.DataPropertyName = "AccountID";
            this.Account.DataSource = this.bscAccountSchedule;
            this.Account.DisplayMember = "Account";
            this.Account.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Account.HeaderText = "Account";
            this.Account.Name = "Account";
            this.Account.Resizable = DataGridViewTriState.True;
            this.Account.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Account.ToolTipText = "Account that each payment is paid to or from";
            this.Account.ValueMember = "AccountID";
            this.Account.Width = 75;
            // 
            // AmountIn
            // 
            this.AmountIn.DataPropertyName = "AmountIn";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.Format = "#,##0.00";
            this.AmountIn.DefaultCellStyle = dataGridViewCellStyle4;
            this.AmountIn.HeaderText = "$ In";
            this.AmountIn.Name = "AmountIn";
            this.AmountIn.ToolTipText = "Amount to be received per payment - a calculation can be entered";
            this.AmountIn.Width = 65;
            // 
            // AmountOut
            // 
            this.AmountOut.DataPropertyName = "AmountOut";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.Format = "#,##0.00";
            this.AmountOut.DefaultCellStyle = dataGridViewCellStyle5;
            this.AmountOut.HeaderText = "$ Out";
            this.AmountOut.Name = "AmountOut";
            this.AmountOut.ToolTipText = "Amount to be paid per payment - a calculation can be entered";
            this.AmountOut.Width = 65;
            // 
            // nPeriods
            // 
            this.nPeriods.DataPropertyName = "nPeriods";
            this.nPeriods.HeaderText = "#";
            this.nPeriods.Name = "nPeriods";
            this.nPeriods.ToolTipText = "Number of days, months";
            this.nPeriods.Width = 25;
            // 
            // colPeriodicity
            // 
            this.colPeriodicity.DataPropertyName = "Periodicity";
            this.colPeriodicity.DataSource = this.bscPeriodicities;
            this.colPeriodicity.DisplayMember = "Description";
            this.colPeriodicity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colPeriodicity.HeaderText = "Period";
            this.colPeriodicity.Name = "colPeriodicity";
            this.colPeriodicity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colPeriodicity.ToolTipText = "How often payments occur";
            this.colPeriodicity.ValueMember = "Periodicity";
            this.colPeriodicity.Width = 65;
            // 
            // AmountPerPeriod
            // 
            this.AmountPerPeriod.DataPropertyName = "AmountPerPeriod";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "#,##0.00";
            this.AmountPerPeriod.DefaultCellStyle = dataGridViewCellStyle6;
            this.AmountPerPeriod.HeaderText = "$";
            this.AmountPerPeriod.Name = "AmountPerPeriod";
            this.AmountPerPeriod.ReadOnly = true;
            this.AmountPerPeriod.ToolTipText = "$ per Budget Period";
            this.AmountPerPeriod.Width = 65;
            // 
            // NextDate
            // 
            this.NextDate.DataPropertyName = "NextDate";
            dataGridViewCellStyle9.Format = "dd MMM yy";
            this.NextDate.DefaultCellStyle = dataGridViewCellStyle9;
            this.NextDate.HeaderText = "Next Due";
            this.NextDate.Name = "NextDate";
            this.NextDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.NextDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.NextDate.ToolTipText = "Date that next payment is due ";
            this.NextDate.Width = 90;
            // 
            // FreqDescription
            // 
            this.FreqDescription.DataPropertyName = "FreqDescription";
            this.FreqDescription.HeaderText = "Timing";
            this.FreqDescription.Name = "FreqDescription";
            this.FreqDescription.ReadOnly = true;
            this.FreqDescription.ToolTipText = "Timing details: payment Period, Seasons, Next Date and Stop/Start dates";
            // 
            // Reference
            // 
            this.Reference.DataPropertyName = "Reference";
            this.Reference.HeaderText = "Ref";
            this.Reference.MaxInputLength = 10;
            this.Reference.Name = "Reference";
            this.Reference.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Reference.ToolTipText = "How each payment is made (eg AP, CHQ)";
            this.Reference.Width = 50;
            // 
            // Party
            // 
            this.Party.DataPropertyName = "Party";
            this.Party.HeaderText = "Party";
            this.Party.Name = "Party";
            this.Party.ReadOnly = true;
            this.Party.Visible = false;
            // 
            // colPartyID
            // 
            this.colPartyID.DataPropertyName = "PartyID";
            this.colPartyID.DataSource = this.bscPayeeSchedule;
            this.colPartyID.DisplayMember = "Party";
            this.colPartyID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colPartyID.HeaderText = "Payee";
            this.colPartyID.Name = "colPartyID";
            this.colPartyID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colPartyID.ToolTipText = "Who payments are to/from (optional)";
            this.colPartyID.ValueMember = "PartyID";
            // 
            // PaymentScheduleGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.grdSchedule);
            this.Controls.Add(this.navScheduleDetail);
            this.Name = "PaymentScheduleGrid";
            this.Size = new System.Drawing.Size(961, 289);
            this.Leave += new System.EventHandler(this.PaymentScheduleGrid_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscScenario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentTypeSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategorySchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccountSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPeriodicities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPayeeSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscScheduleDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navScheduleDetail)).EndInit();
            this.navScheduleDetail.ResumeLayout(false);
            this.navScheduleDetail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised by the history button with the current category, so the host can show history
        /// against budget.
        /// </summary>
        public event CategorySelectEventHandler vsHistory;
        /// <summary>
        /// Raised after every header-click sort, once the compound sort has been applied.
        /// </summary>
        public event EventHandler SortChanged;
        /// <summary>
        /// Raised by UpdateUI and UpdateOptions. Whether it has subscribers also decides whether
        /// UpdateUI exits early.
        /// </summary>
        public event EventHandler CurrentChanged;
        /// <summary>
        /// Raised to edit the seasons of a detail row, either from the seasons button or from the
        /// Retry result of the edit dialog.
        /// </summary>
        public event DetailEventHandler EditSeasons;
        public event EventHandler PaymentHelpRequested;
        /// <summary>
        /// Raised after dataset changes end. DisableUpdate, EnableUpdate and the relays from the
        /// edit form raise these two events without a null check, so the host must subscribe before
        /// those paths run.
        /// </summary>
        public event EventHandler UpdateEnable;
        public event EventHandler UpdateDisable;
        /// <summary>
        /// When this has a subscriber, Print raises it instead of showing the built-in grid
        /// preview.
        /// </summary>
        public event EventHandler Preview;
        /// <summary>
        /// Raised with null arguments before an edit when FrmCategoryBudget is set, and with the
        /// row's category when the edit dialog returns Ignore.
        /// </summary>
        public event CategorySelectEventHandler CategorySelect;
        #endregion
        /// <summary>
        /// Caller's choice of whether the history button may appear. UpdateUI combines it with
        /// HistoryMode and a user setting.
        /// </summary>
        private bool showVsHistory = true;

        /// <summary>
        /// Restores the saved column layout, builds the highlight style and colors the border
        /// panels. Data binding waits for SetData.
        /// </summary>
        public PaymentScheduleGrid()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // SetupGridColumns takes the setting by ref, and the value it may change is stored
            // back in the settings. Dispose saves the settings.
            var val = BudgetInterface.Properties.Settings.Default.BudgetGridColumns;
            Utils.SetupGridColumns(this.grdSchedule, ref val);
            BudgetInterface.Properties.Settings.Default.BudgetGridColumns = val; 
            
            // Style that RowEnter applies to the cells at indexes 2 to 6 of the current row.
            styHighlight = new DataGridViewCellStyle();
            styHighlight.BackColor = SystemColors.Highlight;
            styHighlight.ForeColor = Color.White;

            // Gives the empty area below the rows the same background color as the cells, so the
            // two blend.
            grdSchedule.BackgroundColor = grdSchedule.DefaultCellStyle.BackColor;
            // The four 3-pixel panels docked on each edge make an indigo frame around the grid.
            panel1.BackColor = Color.Indigo;
            panel2.BackColor = panel1.BackColor;
            panel3.BackColor = panel1.BackColor;
            panel4.BackColor = panel1.BackColor;
        }

        #region Methods

        /// <summary>
        /// Disposes the stop/start dialog and drops the reference, so the next stop/start builds a
        /// fresh one against the current dataset.
        /// </summary>
        private void CleanupStopStart()
        {
            if (frmStopStart != null)
            {
                frmStopStart.Dispose();
                frmStopStart = null;
            }

        }

        /// <summary>
        /// Take control of a BudDS , to show payment details
        /// </summary>
        public void SetData(BudDS ds, FrmMain MainForm)
        {
            // CurrentDS must be assigned before ConnectData runs, because ConnectData returns at
            // once when the dataset is null. The old stop/start form is discarded because it was
            // built with the previous dataset.
            CurrentDS = ds;
            this.MainForm = MainForm;
            CleanupStopStart();
            ConnectData(true);

            // Every binding source was bound to the designer's placeholder dataset, so each is
            // pointed at the real one here.
            bscAccountSchedule.DataSource = CurrentDS;
            bscPaymentTypeSchedule.DataSource = CurrentDS;
            bscCategorySchedule.DataSource = CurrentDS;
            bscPaymentTypeSchedule.DataSource = CurrentDS;
            bscScheduleDetail.DataSource = CurrentDS;
            bscPayeeSchedule.DataSource = CurrentDS;
            bscScenario.DataSource = CurrentDS;
            bscPeriodicities.DataSource = CurrentDS;


            // The CategoryOutlineBudget setting picks the first sort. Passing false forces the
            // ascending order, whatever sort was there before.
            if (!BudgetInterface.Properties.Settings.Default.CategoryOutlineBudget)
            {
                SortByCategory(false);
            }
            else
            {
                SortByHeading(false);
            }

            // Toolbar images come from the shared image list, at indexes 20 and 19, instead of the
            // designer resources.
            btnCopyClip.Image = UI.imageList.Images[20];
            btnPrint.Image = UI.imageList.Images[19];
            AmountIn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            AmountOut.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            AmountPerPeriod.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Read-only columns are grayed. The next line then puts the read-only category column
            // back to black text.
            UI.GrayReadonlyColumns(grdSchedule);
            colCategory.DefaultCellStyle.ForeColor = Color.Black;
            UpdatePerPeriodHeader();
            UpdateCategoryList();
            // Turning updates on sets the currency headers, the column visibility and the button
            // states through the UpdateEnabled setter.
            UpdateEnabled = true;
        }

        /// <summary>
        /// Attaches or detaches the handlers for the binding source and the dataset. Connecting
        /// while already connected detaches the old set first.
        /// </summary>
        private void ConnectData(bool connect)
        {
            if (CurrentDS == null)
                return;
            if (connect)
            {
                if (Connected)
                    ConnectData(false);
                Connected = true;
                bscScheduleDetail.CurrentChanged += new System.EventHandler(bscScheduleDetail_CurrentChanged);
                CurrentDS.Category.OnCategoryChanged += new System.EventHandler(Categories_OnChanged);
                CurrentDS.Heading.OnHeadingChanged += new System.EventHandler(Categories_OnChanged);
                // The dataset uses this event to take the grid off its data source and put it
                // back, through OnDisableGrid.
                CurrentDS.ScheduleDetail.DisableGrid += new System.EventHandler(this.OnDisableGrid);
            }
            else
            {
                Connected = false;
                if (CurrentDS != null)
                {
                    bscScheduleDetail.CurrentChanged -= new System.EventHandler(bscScheduleDetail_CurrentChanged);
                    CurrentDS.Category.OnCategoryChanged -= new System.EventHandler(Categories_OnChanged);
                    CurrentDS.Heading.OnHeadingChanged -= new System.EventHandler(Categories_OnChanged);
                    CurrentDS.ScheduleDetail.DisableGrid -= new System.EventHandler(this.OnDisableGrid);
                }
            }
        }

        /// <summary>
        /// Rebuilds the category combo list from the dataset. It also makes sure that a category
        /// which is still valid is current.
        /// </summary>
        private void UpdateCategoryList()
        {
            if (CurrentDS == null)
            {
                return;
            }
            // DataSource is replaced first. The value and display members are then set to the
            // columns of the combo list, which shows "Text" instead of the designer's "Category".
            colCategory.DataSource = CurrentDS.Category.GetComboList(false, true, true, true);
            colCategory.ValueMember = "CategoryID";
            colCategory.DisplayMember = "Text";
            // A missing or deleted current category is replaced by the category of the Expenses
            // payment type, so that adding an item always has a category to use.
            if (currentCategory == null || currentCategory.RowState == DataRowState.Deleted)
            {
                CurrentCategory = CurrentDS.Category.GetCategoryOfPaymentType(EPaymentType.Expenses);
            }
            CategoryChanged = false;
        }

        public void UpdatePerPeriodHeader()
        {
            if (CurrentDS == null)
            {
                return;
            }
            // Builds the per-period header from the currency and the budget periodicity. For
            // example, a currency of "$" and a periodicity of "Month" give "$/Month".
            grdSchedule.Columns["AmountPerPeriod"].HeaderText = CurrentDS.CurrentSettings.Currency + "/" + CurrentDS.Periodicity;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Current detail row. Setting a row that has a category also moves CurrentCategory to that
        /// category. Setting null, or a row with a null CategoryID, leaves the category as it was.
        /// </summary>
        private BudDS.ScheduleDetailRow CurrentDetail
        {
            get
            {
                return currentDetail;
            }
            set
            {
                currentDetail = value;
                if (value != null)
                    if (!value.IsCategoryIDNull())
                        CurrentCategory = value.CategoryRow;
            }
        }

        /// <summary>
        /// Shows or hides the scenario combo column. The value is also passed to the stop/start
        /// dialog.
        /// </summary>
        public bool ShowOptionColumn
        {
            get { return colScenarioID.Visible; }
            set { colScenarioID.Visible = value; }
        }

        /// <summary>
        /// Assignments made while no dataset is loaded are dropped, and the field keeps its
        /// previous value. The visibility updates are wrapped in a try block that swallows errors.
        /// </summary>
        public bool ShowvsHistory
        {
            get { return showVsHistory; }
            set
            {
                if (CurrentDS == null)
                {
                    return;
                }
                showVsHistory = value;
                try
                {
                    // The history button needs HistoryMode, this flag and the user setting. The
                    // help button needs only the first two.
                    btnHistory.Visible = CurrentDS == null || (CurrentDS.HistoryMode && showVsHistory && BudgetInterface.Properties.Settings.Default.SHowVsHistory);
                    btnHelp.Visible = CurrentDS == null || (CurrentDS.HistoryMode && showVsHistory);
                }
                catch { }
            }
        }

        /// <summary>
        /// Setting null, or setting a value while no dataset is loaded, is ignored, so this setter
        /// never clears the category.
        /// </summary>
        public BudDS.CategoryRow CurrentCategory
        {
            get { return currentCategory; }
            set
            {
                if (value == null)
                    return;
                if (CurrentDS == null)
                    return;
                currentCategory = value;

                // Transfer categories are never made the column default, so new rows keep the last
                // category that was not a transfer.
                if (!value.IsTransfer)
                    CurrentDS.ScheduleDetail.CategoryIDColumn.DefaultValue = value.CategoryID;
            }
        }

        /// <summary>
        /// Turning this on refreshes the headers, column visibility and buttons. Turning it off
        /// commits any pending cell edit and forgets the current detail.
        /// </summary>
        public bool UpdateEnabled
        {
            get { return updateEnabled; }
            set
            {
                if (CurrentDS == null)
                    return;
                updateEnabled = value;
                if (value == true)
                {
                    AmountIn.HeaderText = CurrentDS.Currency + " In";
                    AmountOut.HeaderText = CurrentDS.Currency + " Out";
                    // Clearing the detail first means UpdateUI normally sees a changed row, so it
                    // refreshes the buttons and raises CurrentChanged.
                    CurrentDetail = null;
                    UpdateUI();
                    // Adds the short weekday name to the dataset's date format in the Next Due
                    // column.
                    NextDate.DefaultCellStyle.Format = BudDS.DateFormat + " ddd";
                    color.Visible = BudgetInterface.Properties.Settings.Default.UseColorCoding;
                    // Rebuilds the category list once here, if categories or headings changed
                    // while updates were off.
                    if (CategoryChanged)
                    {
                        UpdateCategoryList();
                    }
                    colIsSplit.Visible = BudgetInterface.Properties.Settings.Default.ShowSplits;
                    colDetailDescription.Visible = BudgetInterface.Properties.Settings.Default.ShowSplits;
                    colPartyID.Visible = BudgetInterface.Properties.Settings.Default.Payees;
                    grdSchedule.Focus();
                    FreqDescription.Visible = true;
                    btnEdit.Visible = true;
                    btnSeasons.Visible = true;
                    navContinue.Visible = true;
                    Account.Visible = BudgetInterface.Properties.Settings.Default.AllowMultipleAccounts;
                    Reference.Visible = true;
                    Include.Visible = true;
                }
                else
                {
                    // The field is cleared directly instead of through CurrentDetail, so
                    // CurrentCategory stays as it was while updates are off.
                    EndEdits();
                    currentDetail = null;
                }

            }
        }

        /// <summary>
        /// The data grid
        /// </summary>
        public DataGridView DataGrid
        {
            get { return this.grdSchedule; }
        }

        /// <summary>
        /// Get the date range from tomorrow to the end date of the budget
        /// </summary>
        public DateRange DateRange
        {
            // Runs from tomorrow to the budget's end date. For example, if today is 5 March the
            // range starts on 6 March. It reads CurrentDS without a null check.
            get
            {
                return new DateRange(DateTime.Today.AddDays(1), CurrentDS.EndDate);
            }
        }
        #endregion

        #region Public Methods to do with the grid

        /// <summary>
        /// Get a count of how many rows are selected
        /// </summary>
        public int Count
        {
            // Number of rows that pass the current filter, which is the same count the navigator
            // label shows.
            get { return bscScheduleDetail.Count; }
        }

        /// <summary>
        /// Set the bindingsource position to the specified budget item.
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="WarnNotFound">True to warn that it was not found in the selection</param>
        public void FindDetail(BudDS.ScheduleDetailRow sd, bool WarnNotFound)
        {
            // Moves the binding position to the row with the same DetailID by scanning the
            // filtered, sorted view one row at a time. If no row matches, the position stays where
            // it was.
            try
            {
                if (sd == null)
                {
                    return;
                }
                // A deleted row's DetailID cannot be read, and a detached row is not in the view,
                // so both return without searching.
                if (sd.RowState == DataRowState.Deleted)
                {
                    return;
                }
                if (sd.RowState == DataRowState.Detached)
                {
                    return;
                }

                for (var i = 0; i < bscScheduleDetail.Count; i++)
                {
                    var vi = (DataRowView)bscScheduleDetail[i];
                    BudDS.ScheduleDetailRow d = (BudDS.ScheduleDetailRow)vi.Row;
                    if (d.DetailID == sd.DetailID)
                    {
                        // Setting Position raises CurrentChanged, which can run UpdateUI. The
                        // field is then set directly from the new current row.
                        bscScheduleDetail.Position = i;
                        currentDetail = CurrentRow;
                        return;
                    }
                }
                // Only callers that pass WarnNotFound see this message. Every exception in this
                // method is swallowed.
                if (WarnNotFound)
                {
                    MessageBox.Show("A budget item was added but is not visible because it is not within the current selection criteria", "Added");
                }
            }
            catch
            {
            }

        }


        /// <summary>
        /// Get the current budget item
        /// </summary>
        public BudDS.ScheduleDetailRow CurrentRow
        {
            // Returns the row behind the binding source's current item. It returns null when there
            // is no current item or when the cast fails.
            get
            {
                try
                {
                    if (bscScheduleDetail.Current == null)
                    {
                        return null;
                    }
                    return (BudDS.ScheduleDetailRow)((DataRowView)bscScheduleDetail.Current).Row;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Set which budget item is the current one
        /// </summary>
        /// <param name="sd">The budget item to show as current</param>
        /// <param name="CurrentCategory">The associated category</param>
        public void SetCurrentDetail(BudDS.ScheduleDetailRow sd, BudDS.CategoryRow CurrentCategory)
        {
            // The category is set first, so it changes even when the row is not in the current
            // selection and FindDetail does not find it.
            this.CurrentCategory = CurrentCategory;
            FindDetail(sd, false);
        }

        /// <summary>
        /// Edit the current Budget item in a dialog
        /// </summary>
        public void EditDefinition()
        {
            // Does nothing when no detail is current. Otherwise it opens the editor for an
            // existing row.
            if (CurrentDetail == null)
            {
                return;
            }
            EditDefinition(CurrentDetail, false);
        }

        /// <summary>
        /// Detaches the handlers of the edit form that is still open and disposes it, so each edit
        /// starts with a new form.
        /// </summary>
        private void CleanupEditform()
        {
            if (CurrentEditForm != null)
            {
                CurrentEditForm.DetailSetStop -= this.ctlPaymentDetail_DetailSetStop;
                CurrentEditForm.DetailSetInterest -= this.ctlPaymentDetail_DetailSetInterest;
                CurrentEditForm.DetailSetAmount -= this.ctlPaymentDetail_DetailSetAmount;
                CurrentEditForm.DetailSetAmount -= this.ctlPaymentDetail_CalculationReport;
                CurrentEditForm.DetailSetAmount -= this.ctlPaymentDetail_CalculationGraph;
                CurrentEditForm.Dispose();
                CurrentEditForm = null;
            }
        }

        /// <summary>
        /// Edit a budget item in a dialog and refresh the UI
        /// </summary>
        /// <param name="sd">The budget item to edit</param>
        /// <param name="IsNew">Whether the budget item is new (in which case it will be deleted if the dialog is cancelled)</param>
        public void EditDefinition(BudDS.ScheduleDetailRow sd, bool IsNew)
        {
            // Opens the modal editor for sd, then keeps, deletes or rounds the row depending on
            // the result, and runs a follow-up action chosen by the dialog result.
            if (CurrentDS == null)
            {
                return;
            }
            // IsEditing stays true for the whole dialog, including the recursive reopen after
            // Retry, and is cleared at the end.
            IsEditing = true;
            CleanupEditform();
            DialogResult retval = DialogResult.OK;
            try
            {
                // The form's events are attached so that stop-date, amount, interest and report
                // requests made inside the dialog run through this grid, or through MainGrid.
                CurrentEditForm = new FrmEditDefinition(CurrentDS, sd, IsNew, false, MainForm, FrmCategoryBudget);
                CurrentEditForm.DetailSetStop += this.ctlPaymentDetail_DetailSetStop;
                CurrentEditForm.DetailSetAmount += this.ctlPaymentDetail_DetailSetAmount;
                CurrentEditForm.DetailSetInterest += this.ctlPaymentDetail_DetailSetInterest;
                CurrentEditForm.CalculationReport += this.ctlPaymentDetail_CalculationReport;
                CurrentEditForm.CalculationGraph += this.ctlPaymentDetail_CalculationGraph;
                CurrentEditForm.ActiveChanged += this.ctlPaymentDetail_ActiveChanged;
                CurrentEditForm.UpdateDisable += this.OnUpdateDisable;
                CurrentEditForm.UpdateEnable += this.OnUpdateEnable;
                CurrentEditForm.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
                if (FrmCategoryBudget != null)
                {
                    CategorySelect(null, null);
                }
                // Updates are turned off while the dialog is open, which commits any cell edit.
                // They are turned back on after the try block, even if an exception occurred.
                UpdateEnabled = false;
                CurrentEditForm.Opacity = 0;
                retval = CurrentEditForm.ShowDialog(ParentForm);
                // The result is read back from the form, because the row being edited may have
                // been replaced while the dialog was open.
                sd = CurrentEditForm.sd;
                CurrentEditForm.DetailSetStop -= this.ctlPaymentDetail_DetailSetStop;
                CurrentEditForm.DetailSetAmount -= this.ctlPaymentDetail_DetailSetAmount;
                CurrentEditForm.DetailSetInterest -= this.ctlPaymentDetail_DetailSetInterest;
                CurrentEditForm.CalculationReport -= this.ctlPaymentDetail_CalculationReport;
                CurrentEditForm.CalculationGraph -= this.ctlPaymentDetail_CalculationGraph;
                CurrentEditForm.ActiveChanged -= this.ctlPaymentDetail_ActiveChanged;
                CurrentEditForm.UpdateDisable -= this.OnUpdateDisable;
                CurrentEditForm.UpdateEnable -= this.OnUpdateEnable;
                CurrentEditForm.HelpRequested -= new HelpEventHandler(this.OnHelpRequested);
                CurrentEditForm.Dispose();
                CurrentEditForm = null;
                // A row that was deleted or detached during the dialog is treated as gone, so the
                // cleanup below is skipped.
                if (sd.RowState == DataRowState.Deleted)
                {
                    sd = null;
                }
                else if (sd.RowState == DataRowState.Detached)
                {
                    sd = null;
                }
                // A row with no category, or a new row whose dialog was cancelled, is deleted, so
                // an abandoned add leaves nothing behind.
                if (sd != null)
                    if (sd.IsCategoryIDNull() || (IsNew && retval == DialogResult.Cancel))
                    {
                        sd.Delete();
                    }
                    else if (!(retval == DialogResult.Abort))
                    {
                        // Rounds the amount to cents only when it differs. For example, 10.126
                        // becomes 10.13, while 10.13 is left unchanged and not written again.
                        if (sd.Amount != (float)Math.Round(sd.Amount, 2))
                        {
                            sd.Amount = (float)Math.Round(sd.Amount, 2);
                        }
                        FindDetail(sd, false);
                    }
            }
            catch
            {
            }
            UpdateEnabled = true;
            // Retry means the user asked for seasons. They are edited through MainGrid or the
            // EditSeasons event, and then the same row is reopened with the same IsNew flag.
            if (retval == DialogResult.Retry)
            {
                // Edit the seasons, then edit again
                if (MainGrid != null)
                    MainGrid.EditSeasons(this, sd);
                else
                    if (EditSeasons != null)
                    EditSeasons(this, sd);
                EditDefinition(sd, IsNew);
            }
            else if (retval == DialogResult.Abort)
            {
                // Abort deletes the current detail without offering to delete only part of it, and
                // then takes whatever row becomes current.
                DeleteItem(CurrentDetail, false);
                CurrentDetail = CurrentRow;
            }
            else if (retval == DialogResult.Ignore)
            {
                // Ignore asks the host to select the category of the row that is now current.
                CategorySelect(this, new CategorySelectEventArgs(CurrentRow.CategoryRow));
            }
            else if (FrmCategoryBudget != null)
            {
                CategorySelect(this, null);
            }
            else
            {
                grdSchedule.Focus();
            }
            IsEditing = false;
        }

        /// <summary>
        /// Update the visible options based on the user's selection
        /// </summary>
        /// <param name="Action">Whether to clear it or turn it all on or all off</param>
        /// <param name="Title">What categories are being affected</param>
        public void UpdateOptions(int Action, string Title)
        {
            // Action 2 clears scenario links, -1 turns options off, 1 turns them on and 0 reverses
            // them. Only rows marked IsOptional are affected, either across the whole dataset or
            // only within the current filter.
            if (CurrentDS == null)
            {
                return;
            }
            var retval = DialogResult.OK;
            string s = "";
            // The open balance for tomorrow is taken before any change, so the effect can be
            // reported afterwards.
            var balance = CurrentDS.Account.GetOpenBalance(null, DateTime.Today.AddDays(1));
            if (Action == 2)
            {
                s = "Do you want to clear All budget items from scenarios?";
                // Any Action other than 2 gets the "reverse" prompt. When the whole selection is
                // "All Categories", answering No gives nothing more to narrow to, so the method
                // returns.
                if (Title != "All Categories")
                {
                    s = s + "\nOr click No to clear only those in '" + Title + "'";
                }
                retval = MessageBox.Show(s, "Clear Scenario", MessageBoxButtons.YesNoCancel);
            }
            else
            {
                s = "Do you want to reverse All options?";
                if (Title != "All Categories")
                {
                    s = s + "\nOr click No to reverse only those in '" + Title + "'";
                }
                retval = MessageBox.Show(s, "Reverse Options", MessageBoxButtons.YesNoCancel);
            }

            if (retval == DialogResult.Cancel)
            {
                return;
            }
            string str = "";
            if (Title == "All Categories" && retval == DialogResult.No)
            {
                return;
            }
            
                // No limits the changes to the grid's current filter. Yes keeps the empty filter,
                // which matches every detail row.
                if (retval == DialogResult.No)
                {
                    str = bscScheduleDetail.Filter;
                }

            DataView dv = new DataView(CurrentDS.ScheduleDetail);
            var schedules = new List<BudDS.ScheduleRow>();
            dv.RowFilter = str;
            DataRowView di;
            BudDS.ScheduleDetailRow sd;
            // Walks the view backward from the last row.
            for (int i = dv.Count - 1; i >= 0; i += -1)
            {
                di = dv[i];
                sd = (BudDS.ScheduleDetailRow)di.Row;
                if (sd.RowState == DataRowState.Deleted)
                    continue;
                if (sd.IsOptional)
                    switch (Action)
                    {
                        case 2: // clear from scenario
                            if (!sd.IsScenarioIDNull())
                            {
                                sd.SetScenarioIDNull();
                            }
                            continue;
                        case -1: // options off
                            if (!sd.Include)
                            {
                                continue;
                            }
                            else
                            {
                                sd.Include = false;
                            }
                            continue;
                        case 1: // options on
                            if (sd.Include)
                            {
                                continue;
                            }
                            else
                            {
                                sd.Include = true;
                            }
                            continue;
                        case 0: // reverse
                            // Reverse flips Include only on the first detail row met for each
                            // schedule. For example, with a schedule split into two detail rows,
                            // only one of the two is toggled.
                            if (!schedules.Contains(sd.ScheduleRow))
                            {
                                sd.Include = !sd.Include;
                                schedules.Add(sd.ScheduleRow);
                            }
                            break;
                    }
            }
            // Clearing scenarios does not change balances. The other actions recalculate them, and
            // a message is shown if tomorrow's balance moved by more than 10. For example, a
            // balance of 1,000 before and 985 after shows a difference of 15.
            if (Action != 2)
            {
                CurrentDS.Account.ReCalcBalances();
                float finalBalance = CurrentDS.Account.GetOpenBalance(null, DateTime.Today.AddDays(1));
                if (Math.Abs(finalBalance - balance) > 10)
                {
                    MessageBox.Show("Tomorrow's overall open balance differs by " + CurrentDS.Currency + (balance - finalBalance).ToString("#,##0") + "\n Before " + CurrentDS.Currency + balance.ToString("#,##0") + "  After " + CurrentDS.Currency + finalBalance.ToString("#,##0"), "Open Balance");
                }
            }
            // Repaints so the gray formatting follows the new Include values, then tells
            // listeners.
            grdSchedule.Refresh();
            if (CurrentChanged != null)
            {
                CurrentChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Update the UI to reflect the current selection
        /// </summary>
        public void UpdateUI()
        {
            // Syncs CurrentDetail with the binding source and sets the button states from it. It
            // raises CurrentChanged when there are listeners.
            if (CurrentDS == null)
                return;
            var c = CurrentRow;
            // With listeners attached, an unchanged row returns at once, so the event is not
            // raised again. With no listeners, the buttons are always refreshed.
            if (CurrentChanged != null)
                if (CurrentDetail == c)
                    return;
            CurrentDetail = c;
            navDeleteItem.Enabled = !(CurrentDetail == null);
            navContinue.Enabled = navDeleteItem.Enabled;
            btnHistory.Visible = CurrentDS.HistoryMode && showVsHistory && BudgetInterface.Properties.Settings.Default.SHowVsHistory;
            btnEdit.Enabled = !(CurrentDetail == null);
            btnSeasons.Enabled = !(CurrentDetail == null);
            btnCopy.Enabled = !(CurrentDetail == null);
            btnSeasons.Visible = true;
            // The seasons button caption shows whether the row already has seasons.
            if (CurrentDetail != null && currentDetail.IsSeasonal)
            {
                btnSeasons.Text = "Edit Seasons";
            }
            else
            {
                btnSeasons.Text = "Add Seasons";
            }
            if (CurrentChanged != null)
                CurrentChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Update the selection criteria
        /// </summary>
        /// <param name="strFilter">Filter to be applied to the grid, which contains the selection criteria based on category, date range and options</param>
        /// <param name="CategoryIDs">List of CategoryIDs that are included in the selection</param>
        /// <param name="CategoryTitle">Title describing what therefore was selected</param>
        public void UpdateFilter(string strFilter, List<Int16> CategoryIDs, string CategoryTitle)
        {
            // Keeps the current column, or AmountOut when no cell is current, so the same column
            // is focused on the first row after the filter changes.
            this.CategoryIDs = CategoryIDs;
            this.CategoryTitle = CategoryTitle;
            var c = grdSchedule.Columns["AmountOut"].Index;
            if (grdSchedule.CurrentCell != null)
            {
                c = grdSchedule.CurrentCell.ColumnIndex;
            }
            // Leaves a cell the user has not changed without writing it back, as .NET does (Mono writes it).
            if (!grdSchedule.IsCurrentCellDirty) grdSchedule.CancelEdit();
            // The grid is detached while the filter changes, then reattached, and the planned row
            // is reset at the same time.
            grdSchedule.DataSource = null;
            GotoRow = null;
            bscScheduleDetail.Filter = strFilter;
            grdSchedule.DataSource = bscScheduleDetail;
            // So is the cell the grid opens on binding (EditOnEnter), which moving to column c would write back.
            grdSchedule.CancelEdit();
            try
            {
                // Rows[0] throws when the filter matches nothing. The catch then leaves the grid
                // without a current cell or a highlighted row.
                grdSchedule.CurrentCell = grdSchedule.Rows[0].Cells[c];
                RowEnter(0);
            }
            catch { }
        }

        /// <summary>
        /// Complete the current edit
        /// </summary>
        /// <returns>false to indicate that it cannot be completed due to an invalid entry</returns>
        public bool EndEdits()
        {
            return EndEdits(false);
        }

        /// <summary>
        /// End the current edit
        /// </summary>
        /// <param name="Always">True to end edits even if cell not in edit mode</param>
        /// <returns>false to indicate that it cannot be completed due to an invalid entry</returns>
        public bool EndEdits(bool Always)
        {
            // Pushes a pending cell value into the grid, then into the DataRow through the binding
            // source. Any exception makes it return false, and callers then stop their action.
            try
            {
                // With no current cell there is nothing to commit, so the method reports success.
                if (grdSchedule.CurrentCell == null)
                    return true;
                // Leaves a cell the user has not changed without writing it back, as .NET does (Mono writes it).
                if (!grdSchedule.IsCurrentCellDirty) grdSchedule.CancelEdit();
                // Always forces the commit even when the cell is not in edit mode. CellEndEdit
                // relies on this after the edit has already ended.
                if (Always || grdSchedule.CurrentCell.IsInEditMode)
                {
                    grdSchedule.CommitEdit(DataGridViewDataErrorContexts.CurrentCellChange);
                    bscScheduleDetail.EndEdit();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Button Handlers - Add, Delete, Copy, etc
        /// <summary>
        /// Chooses the category for a new item. A "CategoryID=" term in the filter wins over the
        /// current category.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            if (!EndEdits())
                return;
            var cat = (BudDS.CategoryRow)null;
            try
            {
                if (currentCategory != null)
                {
                    cat = currentCategory;
                }
                if (bscScheduleDetail.Filter.Contains("CategoryID="))
                {
                    // Takes the text after "CategoryID=", which is 11 characters long, up to the
                    // next space. For example, "CategoryID=12 AND Include=true" gives "12". If no
                    // space follows the number, Substring throws, the catch swallows it, and cat
                    // stays the current category.
                    string catid = bscScheduleDetail.Filter.Substring(bscScheduleDetail.Filter.IndexOf("CategoryID=") + 11);
                    catid = catid.Substring(0, catid.IndexOf(" "));
                    cat = CurrentDS.Category.FindByCategoryID(Int16.Parse(catid));
                }
            }
            catch
            {
            }
            // A filter on a single category marks the new item as single-category. That flag is
            // only passed on to MainGrid.
            AddItem(cat, bscScheduleDetail.Filter.Contains("CategoryID="));
        }


        /// <summary>
        /// Add new budget item
        /// </summary>
        /// <param name="currentCategory">The associated category</param>
        /// <param name="singleCategory">True to add it even if it does not match selection criteria</param>
        private void AddItem(BudDS.CategoryRow currentCategory, bool singleCategory)
        {
            // Adds a new schedule under the category, selects it, and opens it in the editor as
            // new, so that cancelling the editor deletes it.
            if (CurrentDS == null)
            {
                return;
            }
            if (MainGrid != null)
            {
                MainGrid.AddItem(currentCategory, singleCategory);
                return;
            }
            // Nothing can be added without a category.
            if (currentCategory == null)
            {
                return;
            }
            if (UpdateDisable != null)
            {
                UpdateDisable(this, EventArgs.Empty);
            }
            BudDS.ScheduleDetailRow sd = null;
            try
            {
                // AddSchedule creates the schedule together with its detail row. Updates are
                // disabled around this so the UI does not react to the half-built item.
                sd = CurrentDS.Schedule.AddSchedule(currentCategory.CategoryID, true);
                FindDetail(sd, false);
            }
            finally
            {
                if (UpdateEnable != null)
                {
                    UpdateEnable(this, EventArgs.Empty);
                }
                    // The editor opens in the finally block, after updates are enabled again, and
                    // only for a row that got a category.
                    if (!sd.IsCategoryIDNull())
                        EditDefinition(sd, true);
            }
        }

        /// <summary>
        /// Commits any pending cell edit, then copies the current detail row.
        /// </summary>
        private void btnCopy_Click(object sender, System.EventArgs e)
        {
            if (!EndEdits())
            {
                return;
            }
            CopyItem(CurrentDetail);
        }

        /// <summary>
        /// Copy a budget item, and edit the new one
        /// </summary>
        /// <param name="OldSD">The budget item to copy</param>
        private void CopyItem(BudDS.ScheduleDetailRow OldSD)
        {
            // Clones the item's schedule, selects the original row, then opens the clone in the
            // editor. The clone is not marked new, so cancelling the editor keeps it.
            if (MainGrid != null)
            {
                MainGrid.CopyItem(OldSD);
                return;
            }
            if (OldSD == null)
            {
                return;
            }
            if (UpdateDisable != null)
            {
                UpdateDisable(this, EventArgs.Empty);
            }
            BudDS.ScheduleDetailRow NewSD = null;
            try
            {
                NewSD = OldSD.ScheduleRow.Clone(OldSD, true);
                FindDetail(OldSD, false);
            }
            finally
            {
                if (UpdateEnable != null)
                {
                    UpdateEnable(this, EventArgs.Empty);
                }
                EditDefinition(NewSD, false);
                grdSchedule.Focus();
            }
        }

        /// <summary>
        /// Passes help requests from the dialogs to the main form.
        /// </summary>
        private void OnHelpRequested(object sender, EventArgs e)
        {
            MainForm.OnHelpRequested(sender, e);
        }

        /// <summary>
        /// Portal to the History form, to see history vs budget
        /// </summary>
        private void btnHistory_Click(object sender, System.EventArgs e)
        {
            // The history handlers run with IsEditing set, and they receive the current category,
            // which may be null.
            if (!EndEdits())
            {
                return;
            }
            if (vsHistory != null)
            {
                IsEditing = true;
                vsHistory(this, new CategorySelectEventArgs(currentCategory));
                IsEditing = false;
            }
        }

        /// <summary>
        /// Opens the stop/start dialog for the current item, then selects the row the dialog
        /// produced.
        /// </summary>
        private void btnContinue_Click(object sender, System.EventArgs e)
        {
            if (!EndEdits())
            {
                return;
            }
            if (CurrentDetail == null)
            {
                return;
            }
            // Items with zero periods per year are left alone here.
            if (currentDetail.ScheduleRow.nPeriodsPerYear == 0)
            {
                return;
            }
            if (frmStopStart == null)
            {
                frmStopStart = new FrmContinue(CurrentDS, true);
                frmStopStart.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
            }
            // The field is cleared before the dialog opens, so the next UpdateUI treats whatever
            // row becomes current as new.
            var sd = currentDetail;
            currentDetail = null;
            frmStopStart.SetData(sd, ShowOptionColumn);
            if (UpdateDisable != null)
            {
                UpdateDisable(this, EventArgs.Empty);
            }
            try
            {
                frmStopStart.ShowDialog(ParentForm);
            }
            finally
            {
                if (UpdateEnable != null)
                {
                    UpdateEnable(this, EventArgs.Empty);
                }
            }
            // The dialog may return a new row. FindDetail ignores null, and a split row is opened
            // in the full editor for further changes.
            FindDetail(frmStopStart.ScheduleDetail, false);
            if (frmStopStart.ScheduleDetail != null)
                if (frmStopStart.ScheduleDetail.IsSplit)
                {
                    EditDefinition(frmStopStart.ScheduleDetail, false);
                }
        }

        /// <summary>
        /// After the delete, the current detail is taken again from whatever row the binding source
        /// now shows.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (!EndEdits())
            {
                return;
            }
            DeleteItem(CurrentDetail, true);
            CurrentDetail = CurrentRow;
        }

        /// <summary>
        /// Delete the specified budget item
        /// </summary>
        /// <param name="sd">The budget item to delete</param>
        /// <param name="AllowPart">  True to allow the user to delete just part of a split budget item</param>
        private void DeleteItem(BudDS.ScheduleDetailRow sd, bool AllowPart)
        {
            // Asks whether to delete the whole item or, for split items, only this part, then
            // deletes inside an UpdateDisable/UpdateEnable bracket.
            if (MainGrid != null)
            {
                MainGrid.DeleteItem(sd, AllowPart);
                return;
            }
            if (sd == null)
            {
                return;
            }

            // The schedule is read before any delete, because a deleted row's parent cannot be
            // read afterwards.
            BudDS.ScheduleRow s = sd.ScheduleRow;
            DialogResult res = UI.DeleteSchedule(sd, AllowPart);
            if (res == DialogResult.Cancel)
            {
                return;
            }
            CurrentDetail = null;
            if (UpdateDisable != null)
            {
                UpdateDisable(this, EventArgs.Empty);
            }
            try
            {
                // No means delete only this detail row. Any other answer that is not Cancel
                // deletes the whole schedule.
                if (res == DialogResult.No)
                    sd.Delete();
                else
                    CurrentDS.Schedule.DeleteScedule(s);
            }
            finally
            {
                if (UpdateEnable != null)
                {
                    UpdateEnable(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Edit the Seasons for the current budget item
        /// </summary>
        private void btnSeasons_Click(object sender, System.EventArgs e)
        {
            // After the seasons edit, the caption is set again, because the row may now have
            // seasons or have lost them.
            if (!EndEdits())
            {
                return;
            }
            if (CurrentDetail == null)
            {
                return;
            }
            if (MainGrid != null)
            {
                MainGrid.Seasons(CurrentDetail);
            }
            else
            {
                Seasons(CurrentDetail);
            }
            if (CurrentDetail != null && currentDetail.IsSeasonal)
            {
                btnSeasons.Text = "Edit Seasons";
            }
            else
            {
                btnSeasons.Text = "Add Seasons";
            }
        }

        /// <summary>
        /// Invokes events for the UI, to edit seasons for the specified budget item
        /// </summary>
        /// <param name="sd">The budget item to edit Seasons for</param>
        private void Seasons(BudDS.ScheduleDetailRow sd)
        {
            // Does nothing unless the host subscribed to EditSeasons.
            if (EditSeasons != null)
            {
                EditSeasons(this, sd);
            }
        }

        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            if (!EndEdits())
            {
                return;
            }
            EditDefinition();
        }

        /// <summary>
        /// Passes a seasons request on through the EditSeasons event, which must have a subscriber.
        /// </summary>
        private void EditSeasonsOne(object sender, BudDS.ScheduleDetailRow sd)
        {
            EditSeasons(sender, sd);
        }

        /// <summary>
        /// Opens the find dialog over all dates, with the current detail's category selected and
        /// the search already run.
        /// </summary>
        private void btnFind_Click(object sender, System.EventArgs e)
        {
            if (!EndEdits())
            {
                return;
            }
            if (CurrentDetail == null)
            {
                return;
            }
            var l = new FrmFind(MainForm, CurrentDS, DateTime.MinValue, DateTime.MaxValue, false, false, false);
            l.SelectCategory(CurrentDetail.CategoryRow);
            l.DoFind();
            l.HideShow();
            l.ShowDialog();
        }

        /// <summary>
        /// Passes the help click to the host through PaymentHelpRequested.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            if (PaymentHelpRequested != null)
            {
                PaymentHelpRequested(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Event handlers - Events invoked by UI elements

        /// <summary>
        /// A null sender takes the grid off its data source, for example during bulk changes. Any
        /// other sender reattaches it.
        /// </summary>
        private void OnDisableGrid(object sender, System.EventArgs e)
        {
            if (sender == null)
            {
                grdSchedule.DataSource = null;
            }
            else
            {
                grdSchedule.DataSource = bscScheduleDetail;
            }
        }

        /// <summary>
        /// Rebuilds the category list at once while updates are on. Otherwise it only sets
        /// CategoryChanged, and the next UpdateEnabled = true rebuilds it.
        /// </summary>
        private void Categories_OnChanged(object sender, System.EventArgs e)
        {
            if (updateEnabled)
            {
                UpdateCategoryList();
            }
            else
            {
                CategoryChanged = true;
            }
        }

        /// <summary>
        /// These two relay the edit form's events to this control's own subscribers, with the
        /// form's sender.
        /// </summary>
        private void OnUpdateDisable(object sender, System.EventArgs e)
        {
            UpdateDisable(sender, e);
        }

        private void OnUpdateEnable(object sender, System.EventArgs e)
        {
            UpdateEnable(sender, e);
        }

        /// <summary>
        /// Rebuilds the category combo list whenever it is called, whether or not updates are
        /// enabled.
        /// </summary>
        private void Headings_OnChanged(object sender, System.EventArgs e)
        {
            UpdateCategoryList();
        }

        /// <summary>
        /// Refreshes the UI when the current row changes, except while updates are disabled.
        /// </summary>
        private void bscScheduleDetail_CurrentChanged(object sender, System.EventArgs e)
        {
            if (!UpdateEnabled)
            {
                return;
            }
            UpdateUI();
        }

        /// <summary>
        /// Commit the edit at once if it is in the first (Active) column. The others are committed on validating and validated
        /// </summary>
        private void grdSchedule_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            // Column 0 is the Active checkbox. Committing at once applies a toggle to the row
            // straight away, and the repaint updates the gray formatting without leaving the cell.
            if (grdSchedule.CurrentCell.ColumnIndex < 1)
            {
                grdSchedule.CommitEdit(DataGridViewDataErrorContexts.CurrentCellChange);
                EndEdits();
                grdSchedule.Refresh();
            }
        }
        #endregion

        #region Routines to do with a grid cell being edited

        private void grdSchedule_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Check that the value entered is valid 
        /// </summary>
        private void grdSchedule_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Validation is skipped while the grid is detached, as during UpdateFilter, and for
            // cells that were not being edited.
            if (grdSchedule.DataSource == null)
            {
                return;
            }
            if (!grdSchedule[e.ColumnIndex, e.RowIndex].IsInEditMode)
                return;
            try
            {
                // CheckCalc decides whether the entry, which may be a calculation in the amount
                // columns, is accepted. A rejected entry keeps the user in the cell, and any
                // exception lets the value through.
                if (!Utils.CheckCalc(grdSchedule, e))
                    e.Cancel = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Error handler for the datagrid error: invoke a custom message box
        /// </summary>
        private void grdSchedule_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only date parse failures show a message. Because this handler is attached, the
            // grid's default error dialog does not appear for the other errors.
            if (e.Exception.Message.Contains("valid DateTime"))
            {
                MessageBox.Show("You must enter a date in this column, or a partial date such as '3 Jul'.\n" + "Either change what you have entered or hit the Escape key to cancel.\n\n" + "In the edit form (available by double-clicking anywhere in the row) dates can be entered using a calendar.",
                    "Not a Date");
            }
        }
        #endregion

        #region Routines to do with deletion

        private void grdSchedule_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Finds the row through the hidden DetailID column. The confirm box defaults to
            // Cancel, so pressing Enter keeps the row.
            BudDS.ScheduleDetailRow d = CurrentDS.ScheduleDetail.FindByDetailID((Int32)e.Row.Cells["DetailID"].Value);
            if (MessageBox.Show("Delete this budget item:?\n" + d.FullDescription, "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
            {
                e.Cancel = true;

            }
        }
        #endregion

        #region Routines to do with sorting
        /// <summary>
        /// Sort the data by Payment Type, Heading, Category
        /// </summary>
        /// <param name="AllowReverse"> True -  Toggle the order between Category order and reverse Category order/False - always set it to category order</param>
        public void SortByHeading(bool AllowReverse)
        {

            // With AllowReverse, an ascending heading sort that is already in place switches to
            // descending. Every other case sets the ascending order: payment type, heading
            // sequence, category with description, then first date.
            if (!bscScheduleDetail.Sort.Contains("PaymentTypeID,HeadingSeq,") || !AllowReverse)
            {
                bscScheduleDetail.Sort = "PaymentTypeID,HeadingSeq,CategoryPlusDescription, FirstDate";
            }
            else
            {
                bscScheduleDetail.Sort = "PaymentTypeID desc,HeadingSeq desc, CategoryPlusDescription desc, FirstDate desc";
            }

        }

        /// <summary>
        /// Sorts by scenario name, then by category with description.
        /// </summary>
        public void SortByScenario()
        {
            bscScheduleDetail.Sort = "Scenario,CategoryPlusDescription";
        }

        public void SortByCategory(bool AllowReverse)
        {
            // Works like SortByHeading without the heading level. The designer's first sort starts
            // with "PaymentTypeID desc", so the first call with AllowReverse sets the ascending
            // order.
            if (!bscScheduleDetail.Sort.Contains("PaymentTypeID,CategoryPlusDescription,") || !AllowReverse)
            {
                bscScheduleDetail.Sort = "PaymentTypeID,CategoryPlusDescription, FirstDate";
            }
            else
            {
                bscScheduleDetail.Sort = "PaymentTypeID desc,CategoryPlusDescription desc, FirstDate desc";
            }
        }

        /// <summary>
        /// Runs after a header click has sorted by the single column. For category, heading, type,
        /// payee and scenario, the compound or toggled sort replaces it. Other columns keep the
        /// grid's own sort.
        /// </summary>
        private void grdSchedule_Sorted(object sender, System.EventArgs e)
        {
            switch (grdSchedule.SortedColumn.Name)
            {
                case "colCategory":
                    SortByCategory(true);
                    break;
                case "colHeading":
                case "colPaymentTypeID":
                    SortByHeading(true);
                    break;
                case "colPartyID":
                    // Payee and scenario flip between ascending and descending on each click.
                    if (bscScheduleDetail.Sort == "Party")
                        bscScheduleDetail.Sort = "Party desc";
                    else
                        bscScheduleDetail.Sort = "Party";
                    break;
                case "colScenarioID":
                    if (bscScheduleDetail.Sort == "Scenario")
                        bscScheduleDetail.Sort = "Scenario desc";
                    else
                        bscScheduleDetail.Sort = "Scenario";
                    break;
            }
            if (SortChanged != null)
            {
                SortChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Routines to do with the row

        /// <summary>
        /// Commit any edits when leaving the editor
        /// </summary>
        private void PaymentScheduleGrid_Leave(object sender, System.EventArgs e)
        {
            // Leaving the control commits the binding source's pending row edit.
            bscScheduleDetail.EndEdit();
        }

        /// <summary>
        /// Format a cell , for the current row
        /// </summary>
        private void grdSchedule_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Colors the group color column and grays out rows that are not in effect. Errors,
            // such as a row with no category, leave the default style.
            try
            {
                BudDS.ScheduleDetailRow sd = (BudDS.ScheduleDetailRow)((DataRowView)bscScheduleDetail[e.RowIndex]).Row;
                if (sd == null)
                    return;
                // Index 5 is the narrow color column in the designer's column order, and it is
                // filled only when color coding is on.
                if (e.ColumnIndex == 5 && BudgetInterface.Properties.Settings.Default.UseColorCoding)
                    e.CellStyle.BackColor = CurrentDS.Heading.GetHeadingColor(sd.CategoryRow.HeadingRow);
                // A row is grayed when it is inactive, when its schedule has ended by today, or
                // when it is a one-off whose date has passed.
                if (!sd.Include || sd.ScheduleRow.EffectiveLastDate <= DateTime.Today || (sd.ScheduleRow.OnceOnly && sd.ScheduleRow.NextDate <= DateTime.Today))
                {
                    var sty = new DataGridViewCellStyle();
                    sty.ForeColor = Color.Gray;
                    e.CellStyle.ForeColor = Color.Gray;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Event handlers to do with Stop/Start

        /// <summary>
        /// Invoked from form to stop a detail at today's date
        /// </summary>
        /// <param name="sd">The Budget item to stop</param>
        private void ctlPaymentDetail_DetailSetStop(object sender, BudDS.ScheduleDetailRow sd)
        {
            // Runs the stop-date calculation here or on MainGrid, then tells the open edit form to
            // show the updated row. It assumes an edit form is open.
            if (MainGrid != null)
            {
                MainGrid.SetStop(sd);
            }
            else
            {
                SetStop(sd);
            }
            CurrentEditForm.SetCurrentDetail(sd);
        }
        #endregion
        #region Event handlers to do with Interest Rate
        /// <summary>
        /// Works like the stop handler, but calculates the interest rate.
        /// </summary>
        private void ctlPaymentDetail_DetailSetInterest(object sender, BudDS.ScheduleDetailRow sd)
        {
            if (MainGrid != null)
            {
                MainGrid.SetInterest(sd);
            }
            else
            {
                SetInterest(sd);
            }
            CurrentEditForm.SetCurrentDetail(sd);

        }

        /// <summary>
        /// Set the interest rate required to fit the Stop date or Number of payments
        /// </summary>
        private void SetInterest(BudDS.ScheduleDetailRow sd)
        {
            // Balances are recalculated first, so the calculation uses current figures. dToday is
            // passed by reference, and the date it holds after the call is shown with the result
            // text.
            if (sd == null)
            {
                return;
            }
            CurrentDS.Account.ReCalcBalances();
            DateTime dToday = DateTime.Today;
            if (UpdateDisable != null)
            {
                UpdateDisable(this, EventArgs.Empty);
            }
            try
            {
                string str = sd.SetInterestRate(ref dToday);
                UI.DebtCalculated(str, dToday, sd, "Calculate Interest Rate");
            }
            finally
            {
                if (UpdateEnable != null)
                {
                    UpdateEnable(this, EventArgs.Empty);
                }
            }
        }

        #endregion
        #region Event handlers to do with Amount
        /// <summary>
        /// Same pattern as SetInterest, but it solves for the payment amount.
        /// </summary>
        private void SetAmount(object sender, BudDS.ScheduleDetailRow sd)
        {
            if (sd == null)
            {
                return;
            }
            CurrentDS.Account.ReCalcBalances();

            if (UpdateDisable != null)
            {
                UpdateDisable(this, EventArgs.Empty);
            }
            try
            {
                DateTime dToday = DateTime.Today;
                string str = sd.SetAmount(ref dToday);
                UI.DebtCalculated(str, dToday, sd, "Calculate Payment Amount");
            }
            finally
            {
                if (UpdateEnable != null)
                {
                    UpdateEnable(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Same pattern, but it solves for the stop date.
        /// </summary>
        private void SetStop(BudDS.ScheduleDetailRow sd)
        {
            if (sd == null)
            {
                return;
            }
            CurrentDS.Account.ReCalcBalances();
            DateTime dToday = DateTime.Today;
            if (UpdateDisable != null)
            {
                UpdateDisable(this, EventArgs.Empty);
            }
            try
            {
                string str = sd.SetStopDate(true, ref dToday);
                UI.DebtCalculated(str, dToday, sd, "Calculate Stop Date");
            }
            finally
            {
                if (UpdateEnable != null)
                {
                    UpdateEnable(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Lets outside code raise the disable and enable events on this control's subscribers.
        /// Both require a subscriber.
        /// </summary>
        public void DisableUpdate()
        {
            UpdateDisable(this, EventArgs.Empty);
        }

        public void EnableUpdate()
        {
            UpdateEnable(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs the amount calculation here or on MainGrid, then refreshes the edit form's copy of
        /// the row.
        /// </summary>
        private void ctlPaymentDetail_DetailSetAmount(object sender, BudDS.ScheduleDetailRow sd)
        {
            if (MainGrid != null)
            {
                MainGrid.SetAmount(sender, sd);
            }
            else
            {
                SetAmount(sender, sd);
            }
            CurrentEditForm.SetCurrentDetail(sd);
        }
        #endregion
        #region Event handlers to do with invoking reports

        /// <summary>
        /// Reports on the account linked to the row's category over that account's date range. Any
        /// failure, such as a category with no linked account, is ignored.
        /// </summary>
        private void ctlPaymentDetail_CalculationReport(object sender, BudDS.ScheduleDetailRow sd)
        {
            try
            {
                var acList = new List<Int16>();
                BudDS.AccountRow ac = sd.CategoryRow.AccountRowByAccount_CategoryOther;
                acList.Add(ac.AccountID);
                MainForm.CalculationReport(CurrentDS, acList, ac.Account, ac.DateRange(sender != null, sd), true, false, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Repaints when the edit form toggles Active, so the gray formatting follows.
        /// </summary>
        private void ctlPaymentDetail_ActiveChanged(object sender, System.EventArgs e)
        {
            try
            {
                grdSchedule.Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Graphs the account linked to the row's category. The graph control handed back is not
        /// used, and failures are ignored.
        /// </summary>
        private void ctlPaymentDetail_CalculationGraph(object sender, BudDS.ScheduleDetailRow sd)
        {
            try
            {
                BudDS.AccountRow ac = sd.CategoryRow.AccountRowByAccount_CategoryOther;
                ZedGraphControl tmp;
                MainForm.CalculationGraph(ac, ac.DateRange(sender != null, sd), null, out tmp, ParentForm);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Double-click handler to edit the current budget item
        /// </summary>
        private void grdSchedule_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking a header, where RowIndex is -1, does nothing. So does a double-click
            // while a cell edit cannot be committed.
            if (!(EndEdits()))
                return;
            if (e.RowIndex == -1)
                return;
            EditDefinition();
        }
        #endregion
        #region Routines to do with row enter
        /// <summary>
        /// Row highlighting is skipped while updates are disabled.
        /// </summary>
        private void grdSchedule_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (!updateEnabled)
            {
                return;
            }
            RowEnter(e.RowIndex);
        }

        /// <summary>
        /// Moves the highlight from the previous row's cells at indexes 2 to 6 to the row at
        /// RowIndex. For example, moving from row 3 to row 7 resets row 3 and highlights row 7.
        /// </summary>
        public void RowEnter(int RowIndex)
        {
            try
            {
                // The first time through, PreviousRow is null, and the catch absorbs the resulting
                // exception.
                PreviousRow.Cells[2].Style = new DataGridViewCellStyle();
                PreviousRow.Cells[3].Style = new DataGridViewCellStyle();
                PreviousRow.Cells[4].Style = new DataGridViewCellStyle();
                PreviousRow.Cells[5].Style = new DataGridViewCellStyle();
                PreviousRow.Cells[6].Style = new DataGridViewCellStyle();
            }
            catch { }
            try
            {
                // With no current cell, no row is highlighted and nothing is remembered for the
                // next reset.
                if (grdSchedule.CurrentCell == null)
                {
                    PreviousRow = null;
                }
                else
                {
                    PreviousRow = grdSchedule.Rows[RowIndex];
                    PreviousRow.Cells[2].Style = styHighlight;
                    PreviousRow.Cells[3].Style = styHighlight;
                    PreviousRow.Cells[4].Style = styHighlight;
                    PreviousRow.Cells[5].Style = styHighlight;
                    PreviousRow.Cells[6].Style = styHighlight;
                }
            }
            catch { }
        }

        #endregion

        #region Clipboard and printer

        /// <summary>
        /// Preview the grid for printer
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Lets the host take over printing when it handles Preview. Otherwise the grid is
            // previewed with the dataset's titles.
            if (Preview != null)
            {
                Preview(this, EventArgs.Empty);
                return;
            }
            var titles = CurrentDS.GetTitles(true, "Budget Items", "");
            MainForm.PreviewGrd(grdSchedule, titles);
        }

        private void btnCopyClip_Click(object sender, EventArgs e)
        {
            // Copies the grid contents to the clipboard under the title "Budget Items".
            UI.CopyGrid(grdSchedule, true, "Budget Items", CurrentDS);
        }
        #endregion

        #region What to do on changed keys here in the grid - one reason is so that it responds even if the edit form is also being shown

        /// <summary>
        /// Navigation, Enter, Escape and Tab keys pass through untouched. Delete on the payee
        /// column clears the payee. Other plain keys are checked against the calculated and
        /// category columns.
        /// </summary>
        private void grdSchedule_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Tab:
                    case Keys.RButton:
                    case Keys.MButton:
                        return;
                    case Keys.PageDown:
                    case Keys.PageUp:
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Right:
                    case Keys.Home:
                        return;
                    case Keys.Return:
                        return;
                    case Keys.Escape:
                        return;
                    // Clear the payee on Delete
                    case Keys.Delete:
                        if (currentDetail == null)
                        {
                            return;
                        }
                        // The payee is cleared on the schedule and on every one of its detail
                        // rows, so split parts do not keep the old payee.
                        string dataPropertyName = grdSchedule.Columns[grdSchedule.CurrentCell.ColumnIndex].DataPropertyName;
                        string strPropertyName = dataPropertyName;
                        if (dataPropertyName != null)
                            if (strPropertyName == "PartyID")
                            {
                                currentDetail.ScheduleRow.SetPartyIDNull();
                                foreach (BudDS.ScheduleDetailRow d in currentDetail.ScheduleRow.GetScheduleDetailRows())
                                {
                                    d.SetPartyIDNull();
                                }
                            }
                        break;
                }
                // Keys pressed with Ctrl, Shift or Alt are left to the grid.
                if (e.Control)
                {
                    return;
                }
                if (e.Shift)
                {
                    return;
                }
                if (e.Alt)
                {
                    return;
                }
                try
                {
                    // Ensure these column values cannot be modified by the user
                    if (grdSchedule.Columns[grdSchedule.CurrentCell.ColumnIndex] == AmountPerPeriod)
                    {
                        MessageBox.Show(AmountPerPeriod.HeaderText + " values cannot be entered - they are calculated from " + CurrentDS.Currency + "In or " + CurrentDS.Currency + "Out and the period",
                        AmountPerPeriod.HeaderText);


                        // Moves the cursor to the column the user can type in: Out for expenses,
                        // In for everything else.
                        if (currentDetail.PaymentType == EPaymentType.Expenses)
                        {
                            grdSchedule.CurrentCell = grdSchedule.Rows[grdSchedule.CurrentCell.RowIndex].Cells["AmountOut"];
                        }
                        else
                        {
                            grdSchedule.CurrentCell = grdSchedule.Rows[grdSchedule.CurrentCell.RowIndex].Cells["AmountIn"];
                        }
                    }

                    // Category cells are read-only, so typing in one opens the full editor
                    // instead.
                    if (grdSchedule.Columns[grdSchedule.CurrentCell.ColumnIndex] == colCategory)
                    {
                        EditDefinition();
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }
       }

        #endregion

        #region Tooltips
        /// <summary>
        /// When mouse is hovered over a cell, calculate the correct number for Debt categories
        /// </summary>
        private void grdSchedule_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            // Only cells in column index 6 get this tooltip. It shows the category name, the open
            // balance at the budget date for debt categories with a balance, and the category
            // comment.
            if (e.ColumnIndex != 6)
            {
                return;
            }
            try
            {
                BudDS.ScheduleDetailRow sd = (BudDS.ScheduleDetailRow)((DataRowView)grdSchedule.Rows[e.RowIndex].DataBoundItem).Row;
                if (sd == null)
                    return;
                e.ToolTipText = sd.CategoryRow.Category + " ";

                // The balance line appears only when the linked account is an active debt or
                // investment account.
                if (sd.CategoryRow.IsDebtWithBalance && sd.CategoryRow.AccountRowByAccount_CategoryOther.IsActiveDebtOrInvest())
                    e.ToolTipText += sd.CategoryRow.AccountRowByAccount_CategoryOther.AccountType + " open balance @" + CurrentDS.BudgetDate.ToString(BudDS.DateFormat) + ": " + CurrentDS.Currency + sd.CategoryRow.AccountRowByAccount_CategoryOther.GetOpenBalance(CurrentDS.BudgetDate).ToString("#,##0") + "\n";
                if (!sd.CategoryRow.IsCommentNull() && sd.CategoryRow.Comment != "")
                {
                    e.ToolTipText += sd.CategoryRow.Comment;
                }
            }
            catch { }
        }

        /// <summary>
        /// After each cell edit ends, the commit is forced so the value reaches the DataRow
        /// straight away.
        /// </summary>
        private void grdSchedule_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (!EndEdits(true))
            {
                return;
            }
        }
        #endregion
    }
}
