using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using BudgetBusiness;
using BudgetInterface.Properties;

namespace BudgetInterface {
    public partial class Cashflow {
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cashflow));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grdSpreadsheet = new System.Windows.Forms.DataGridView();
            this.cmnuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuCopyGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuPrintGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.summarisePaymentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.byGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tab = new System.Windows.Forms.TabControl();
            this.pgeRecorded = new System.Windows.Forms.TabPage();
            this.ctlPaymentActualSpreadsheet = new BudgetInterface.PaymentActualGrid();
            this.navTranDetail = new System.Windows.Forms.BindingNavigator(this.components);
            this.pgeForecast = new System.Windows.Forms.TabPage();
            this.ctlpaymentForecastGrid = new BudgetInterface.PaymentForecastGrid();
            this.navScheduleDetail = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.btnExel = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.dbtnAddPayment = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnAddPayment = new System.Windows.Forms.ToolStripButton();
            this.btnDelay = new System.Windows.Forms.ToolStripButton();
            this.btnDelayNonReg = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnReduce = new System.Windows.Forms.ToolStripButton();
            this.btnConfirm = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEditItem = new System.Windows.Forms.ToolStripButton();
            this.navAddItem = new System.Windows.Forms.ToolStripButton();
            this.btnPeriod = new System.Windows.Forms.ToolStripButton();
            this.btnPrevious = new System.Windows.Forms.ToolStripButton();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.btnBudget = new System.Windows.Forms.ToolStripButton();
            this.CurrentDS = new BudgetBusiness.BudDS();
            ((System.ComponentModel.ISupportInitialize)(this.grdSpreadsheet)).BeginInit();
            this.cmnuGrid.SuspendLayout();
            this.tab.SuspendLayout();
            this.pgeRecorded.SuspendLayout();
            this.ctlPaymentActualSpreadsheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navTranDetail)).BeginInit();
            this.pgeForecast.SuspendLayout();
            this.ctlpaymentForecastGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navScheduleDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            this.SuspendLayout();
            // 
            // grdSpreadsheet
            // 
            this.grdSpreadsheet.AllowUserToAddRows = false;
            this.grdSpreadsheet.AllowUserToDeleteRows = false;
            this.grdSpreadsheet.AllowUserToResizeRows = false;
            this.grdSpreadsheet.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdSpreadsheet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdSpreadsheet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSpreadsheet.ContextMenuStrip = this.cmnuGrid;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdSpreadsheet.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdSpreadsheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSpreadsheet.Location = new System.Drawing.Point(0, 0);
            this.grdSpreadsheet.Name = "grdSpreadsheet";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdSpreadsheet.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdSpreadsheet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdSpreadsheet.Size = new System.Drawing.Size(890, 371);
            this.grdSpreadsheet.TabIndex = 0;
            this.grdSpreadsheet.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSpreadsheet_CellEndEdit);
            this.grdSpreadsheet.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdSpreadsheet_CellValidating);
            this.grdSpreadsheet.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdSpreadsheet_ColumnWidthChanged);
            this.grdSpreadsheet.CurrentCellChanged += new System.EventHandler(this.grdSpreadsheet_CurrentCellChanged);
            this.grdSpreadsheet.CurrentCellDirtyStateChanged += new System.EventHandler(this.grdSpreadsheet_CurrentCellDirtyStateChanged);
            this.grdSpreadsheet.DoubleClick += new System.EventHandler(this.grdSpreadsheet_DoubleClick);
            this.grdSpreadsheet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdSpreadsheet_KeyDown);
            this.grdSpreadsheet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdSpreadsheet_MouseDown);
            // 
            // cmnuGrid
            // 
            this.cmnuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuCopyGrid,
            this.cmnuPrintGrid,
            this.summarisePaymentsToolStripMenuItem,
            this.byGroupToolStripMenuItem});
            this.cmnuGrid.Name = "contextMenuStripSchedule";
            this.cmnuGrid.Size = new System.Drawing.Size(169, 92);
            this.cmnuGrid.Opening += new System.ComponentModel.CancelEventHandler(this.cmnuGrid_Opening);
            // 
            // cmnuCopyGrid
            // 
            this.cmnuCopyGrid.Name = "cmnuCopyGrid";
            this.cmnuCopyGrid.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.cmnuCopyGrid.Size = new System.Drawing.Size(168, 22);
            this.cmnuCopyGrid.Text = "Copy";
            this.cmnuCopyGrid.Click += new System.EventHandler(this.cmnuCopyGrid_Click);
            // 
            // cmnuPrintGrid
            // 
            this.cmnuPrintGrid.Name = "cmnuPrintGrid";
            this.cmnuPrintGrid.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.cmnuPrintGrid.Size = new System.Drawing.Size(168, 22);
            this.cmnuPrintGrid.Text = "Preview";
            this.cmnuPrintGrid.Click += new System.EventHandler(this.cmnuPrintGrid_Click);
            // 
            // summarisePaymentsToolStripMenuItem
            // 
            this.summarisePaymentsToolStripMenuItem.Name = "summarisePaymentsToolStripMenuItem";
            this.summarisePaymentsToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.summarisePaymentsToolStripMenuItem.Text = "List cell payments";
            this.summarisePaymentsToolStripMenuItem.ToolTipText = "Show a pop-up list of payments in this cell";
            this.summarisePaymentsToolStripMenuItem.Click += new System.EventHandler(this.summarisePaymentsToolStripMenuItem_Click);
            // 
            // byGroupToolStripMenuItem
            // 
            this.byGroupToolStripMenuItem.Name = "byGroupToolStripMenuItem";
            this.byGroupToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.byGroupToolStripMenuItem.Text = "Category Outline";
            this.byGroupToolStripMenuItem.ToolTipText = "Whether to organise categories into groups, in cash flow spreadsheets";
            this.byGroupToolStripMenuItem.Click += new System.EventHandler(this.categoToolStripMenuItem_Click);
            // 
            // tab
            // 
            this.tab.Controls.Add(this.pgeRecorded);
            this.tab.Controls.Add(this.pgeForecast);
            this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab.Location = new System.Drawing.Point(0, 0);
            this.tab.Multiline = true;
            this.tab.Name = "tab";
            this.tab.Padding = new System.Drawing.Point(20, 3);
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(890, 371);
            this.tab.TabIndex = 42;
            this.tab.Visible = false;
            // 
            // pgeRecorded
            // 
            this.pgeRecorded.Controls.Add(this.ctlPaymentActualSpreadsheet);
            this.pgeRecorded.Location = new System.Drawing.Point(4, 22);
            this.pgeRecorded.Name = "pgeRecorded";
            this.pgeRecorded.Padding = new System.Windows.Forms.Padding(3);
            this.pgeRecorded.Size = new System.Drawing.Size(882, 345);
            this.pgeRecorded.TabIndex = 0;
            this.pgeRecorded.Text = "Recorded";
            this.pgeRecorded.UseVisualStyleBackColor = true;
            // 
            // ctlPaymentActualSpreadsheet
            // 
            this.ctlPaymentActualSpreadsheet.AllowEdits = true;
            this.ctlPaymentActualSpreadsheet.CategorySort = false;
            this.ctlPaymentActualSpreadsheet.Controls.Add(this.navTranDetail);
            this.ctlPaymentActualSpreadsheet.CurrentCategory = null;
            this.ctlPaymentActualSpreadsheet.DefaultFromCategory = true;
            this.ctlPaymentActualSpreadsheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlPaymentActualSpreadsheet.Location = new System.Drawing.Point(3, 3);
            this.ctlPaymentActualSpreadsheet.Name = "ctlPaymentActualSpreadsheet";
            this.ctlPaymentActualSpreadsheet.ReverseSort = false;
            this.ctlPaymentActualSpreadsheet.SaveColumnSettings = true;
            this.ctlPaymentActualSpreadsheet.ShowBorder = true;
            this.ctlPaymentActualSpreadsheet.ShowBudget = true;
            this.ctlPaymentActualSpreadsheet.ShowDelayAll = false;
            this.ctlPaymentActualSpreadsheet.ShowHelp = true;
            this.ctlPaymentActualSpreadsheet.ShowMenuDates = false;
            this.ctlPaymentActualSpreadsheet.Size = new System.Drawing.Size(876, 339);
            this.ctlPaymentActualSpreadsheet.TabIndex = 0;
            this.ctlPaymentActualSpreadsheet.UpdateEnabled = false;
            this.ctlPaymentActualSpreadsheet.Visible = false;
            this.ctlPaymentActualSpreadsheet.TranDetailToBeDelayed += new TranDetailAddedEventHandler(this.ctlPaymentActualSpreadsheet_TranDetailToBeDelayed);
            this.ctlPaymentActualSpreadsheet.ViewBudget += new TranDetailAddedEventHandler(this.ctlPaymentActualSpreadsheet_ViewBudget);
            this.ctlPaymentActualSpreadsheet.PaymentHelpRequested += new EventHandler(this.ctlPaymentActualSpreadsheet_PaymentHelpRequested);
            this.ctlPaymentActualSpreadsheet.UpdateEnable += new EventHandler(this.ctlPaymentActualSpreadsheet_UpdateEnable);
            this.ctlPaymentActualSpreadsheet.UpdateDisable += new EventHandler(this.ctlPaymentActualSpreadsheet_UpdateDisable);
            // 
            // navTranDetail
            // 
            this.navTranDetail.AddNewItem = null;
            this.navTranDetail.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.navTranDetail.CountItem = null;
            this.navTranDetail.CountItemFormat = "{0} Payments";
            this.navTranDetail.DeleteItem = null;
            this.navTranDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.navTranDetail.Location = new System.Drawing.Point(0, 314);
            this.navTranDetail.MoveFirstItem = null;
            this.navTranDetail.MoveLastItem = null;
            this.navTranDetail.MoveNextItem = null;
            this.navTranDetail.MovePreviousItem = null;
            this.navTranDetail.Name = "navTranDetail";
            this.navTranDetail.PositionItem = null;
            this.navTranDetail.Size = new System.Drawing.Size(876, 25);
            this.navTranDetail.TabIndex = 14;
            // 
            // pgeForecast
            // 
            this.pgeForecast.Controls.Add(this.ctlpaymentForecastGrid);
            this.pgeForecast.Location = new System.Drawing.Point(4, 22);
            this.pgeForecast.Name = "pgeForecast";
            this.pgeForecast.Padding = new System.Windows.Forms.Padding(3);
            this.pgeForecast.Size = new System.Drawing.Size(882, 345);
            this.pgeForecast.TabIndex = 1;
            this.pgeForecast.Text = "Forecast";
            this.pgeForecast.UseVisualStyleBackColor = true;
            // 
            // ctlpaymentForecastGrid
            // 
            this.ctlpaymentForecastGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.ctlpaymentForecastGrid.Controls.Add(this.navScheduleDetail);
            this.ctlpaymentForecastGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlpaymentForecastGrid.Location = new System.Drawing.Point(3, 3);
            this.ctlpaymentForecastGrid.Name = "ctlpaymentForecastGrid";
            this.ctlpaymentForecastGrid.Size = new System.Drawing.Size(876, 339);
            this.ctlpaymentForecastGrid.TabIndex = 0;
            this.ctlpaymentForecastGrid.Visible = false;
            this.ctlpaymentForecastGrid.PaymemtSetAmount += new DetailEventHandler(this.ctlpaymentForecastGrid_PaymemtSetAmount);
            this.ctlpaymentForecastGrid.PaymemtSetInterest += new DetailEventHandler(this.ctlpaymentForecastGrid_PaymemtSetInterest);
            this.ctlpaymentForecastGrid.PaymemtSetStop += new DetailEventHandler(this.ctlpaymentForecastGrid_PaymemtSetStop);
            this.ctlpaymentForecastGrid.UpdateEnable += new System.EventHandler(this.ctlpaymentForecastGrid_UpdateEnable);
            this.ctlpaymentForecastGrid.UpdateDisable += new System.EventHandler(this.ctlpaymentForecastGrid_UpdateDisable);
            this.ctlpaymentForecastGrid.EditSeasons += new DetailEventHandler(this.ctlpaymentForecastGrid_EditSeasons);
            this.ctlpaymentForecastGrid.EditCategory += new DetailEventHandler(this.ctlpaymentForecastGrid_EditCategory);
            // 
            // navScheduleDetail
            // 
            this.navScheduleDetail.AddNewItem = null;
            this.navScheduleDetail.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.navScheduleDetail.CountItem = null;
            this.navScheduleDetail.CountItemFormat = "{0} Forecast Payments";
            this.navScheduleDetail.DeleteItem = null;
            this.navScheduleDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.navScheduleDetail.Location = new System.Drawing.Point(0, 314);
            this.navScheduleDetail.MoveFirstItem = null;
            this.navScheduleDetail.MoveLastItem = null;
            this.navScheduleDetail.MoveNextItem = null;
            this.navScheduleDetail.MovePreviousItem = null;
            this.navScheduleDetail.Name = "navScheduleDetail";
            this.navScheduleDetail.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.navScheduleDetail.PositionItem = null;
            this.navScheduleDetail.Size = new System.Drawing.Size(876, 25);
            this.navScheduleDetail.TabIndex = 24;
            this.navScheduleDetail.Text = "bindingNavigator1";
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.bindingNavigator1.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigator1.CountItemFormat = " Payments";
            this.bindingNavigator1.DeleteItem = null;
            this.bindingNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExel,
            this.btnPrint,
            this.btnCopy,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator2,
            this.btnEdit,
            this.dbtnAddPayment,
            this.btnAddPayment,
            this.btnDelay,
            this.btnDelayNonReg,
            this.btnDelete,
            this.btnReduce,
            this.btnConfirm,
            this.toolStripSeparator1,
            this.btnEditItem,
            this.navAddItem,
            this.btnPeriod,
            this.btnPrevious,
            this.btnNext,
            this.btnBudget});
            this.bindingNavigator1.Location = new System.Drawing.Point(0, 371);
            this.bindingNavigator1.MoveFirstItem = null;
            this.bindingNavigator1.MoveLastItem = null;
            this.bindingNavigator1.MoveNextItem = null;
            this.bindingNavigator1.MovePreviousItem = null;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = null;
            this.bindingNavigator1.Size = new System.Drawing.Size(890, 25);
            this.bindingNavigator1.TabIndex = 43;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.AutoSize = false;
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(80, 22);
            this.bindingNavigatorCountItem.Text = " Payments";
            this.bindingNavigatorCountItem.ToolTipText = "Number of selected payments";
            // 
            // btnExel
            // 
            this.btnExel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExel.Image = ((System.Drawing.Image)(resources.GetObject("btnExel.Image")));
            this.btnExel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExel.Name = "btnExel";
            this.btnExel.Size = new System.Drawing.Size(23, 22);
            this.btnExel.Text = "toolStripButton1";
            this.btnExel.ToolTipText = "Produce cash flow as an Excel spreadsheet";
            this.btnExel.Click += new System.EventHandler(this.btnExel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(52, 22);
            this.btnPrint.Text = "Print";
            this.btnPrint.ToolTipText = "Preview cashflow for printing";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(55, 22);
            this.btnCopy.Text = "Copy";
            this.btnCopy.ToolTipText = "Copy cashflow to clipboard, for pasting into another program";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(97, 22);
            this.btnEdit.Text = "Edit payment";
            this.btnEdit.ToolTipText = "Edit this payment in a form (shortcut: double-click on the payment in the cash flo" +
                "w)";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // dbtnAddPayment
            // 
            this.dbtnAddPayment.AutoSize = false;
            this.dbtnAddPayment.Image = ((System.Drawing.Image)(resources.GetObject("dbtnAddPayment.Image")));
            this.dbtnAddPayment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dbtnAddPayment.Name = "dbtnAddPayment";
            this.dbtnAddPayment.Size = new System.Drawing.Size(120, 22);
            this.dbtnAddPayment.Text = "Add Payment";
            this.dbtnAddPayment.ToolTipText = "Add a payment, in a selected account";
            this.dbtnAddPayment.DropDownClosed += new System.EventHandler(this.dbtnAddPayment_DropDownClosed);
            this.dbtnAddPayment.DropDownOpened += new System.EventHandler(this.dbtnAddPayment_DropDownOpened);
            this.dbtnAddPayment.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.dbtnAddPayment_DropDownItemClicked);
            this.dbtnAddPayment.Click += new System.EventHandler(this.dbtnAddPayment_Click);
            this.dbtnAddPayment.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dbtnAddPayment_MouseDown);
            // 
            // btnAddPayment
            // 
            this.btnAddPayment.Image = ((System.Drawing.Image)(resources.GetObject("btnAddPayment.Image")));
            this.btnAddPayment.Name = "btnAddPayment";
            this.btnAddPayment.RightToLeftAutoMirrorImage = true;
            this.btnAddPayment.Size = new System.Drawing.Size(99, 22);
            this.btnAddPayment.Text = "Add payment";
            this.btnAddPayment.ToolTipText = "Add a recorded payment";
            this.btnAddPayment.Visible = false;
            this.btnAddPayment.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelay
            // 
            this.btnDelay.Enabled = false;
            this.btnDelay.Image = ((System.Drawing.Image)(resources.GetObject("btnDelay.Image")));
            this.btnDelay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelay.Name = "btnDelay";
            this.btnDelay.Size = new System.Drawing.Size(56, 22);
            this.btnDelay.Text = "Delay";
            this.btnDelay.ToolTipText = " Delay this payment until next pay period, or today";
            this.btnDelay.Click += new System.EventHandler(this.btnDelay_Click);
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
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RightToLeftAutoMirrorImage = true;
            this.btnDelete.Size = new System.Drawing.Size(60, 22);
            this.btnDelete.Text = "Delete";
            this.btnDelete.ToolTipText = "Delete this recorded payment";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnReduce
            // 
            this.btnReduce.Enabled = false;
            this.btnReduce.Image = ((System.Drawing.Image)(resources.GetObject("btnReduce.Image")));
            this.btnReduce.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReduce.Name = "btnReduce";
            this.btnReduce.Size = new System.Drawing.Size(66, 22);
            this.btnReduce.Text = "Reduce";
            this.btnReduce.ToolTipText = "Reduce this payment\'s amount by a percentage (if irregular and not already reduc" +
                "ed)";
            this.btnReduce.Click += new System.EventHandler(this.btnReduce_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.AutoSize = false;
            this.btnConfirm.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirm.Image")));
            this.btnConfirm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(80, 20);
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.ToolTipText = "Change this payment\'s status to Confirmed";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnEditItem
            // 
            this.btnEditItem.Enabled = false;
            this.btnEditItem.Image = ((System.Drawing.Image)(resources.GetObject("btnEditItem.Image")));
            this.btnEditItem.ImageTransparentColor = System.Drawing.Color.White;
            this.btnEditItem.Name = "btnEditItem";
            this.btnEditItem.Size = new System.Drawing.Size(79, 22);
            this.btnEditItem.Tag = "";
            this.btnEditItem.Text = "Edit Items";
            this.btnEditItem.ToolTipText = "Edit budget items for the selected category";
            this.btnEditItem.Click += new System.EventHandler(this.btnEditItem_Click);
            // 
            // navAddItem
            // 
            this.navAddItem.Image = ((System.Drawing.Image)(resources.GetObject("navAddItem.Image")));
            this.navAddItem.Name = "navAddItem";
            this.navAddItem.RightToLeftAutoMirrorImage = true;
            this.navAddItem.Size = new System.Drawing.Size(76, 20);
            this.navAddItem.Text = "Add Item";
            this.navAddItem.ToolTipText = "Add a budget item";
            this.navAddItem.Click += new System.EventHandler(this.navAddNewItem_Click);
            // 
            // btnPeriod
            // 
            this.btnPeriod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPeriod.Image = ((System.Drawing.Image)(resources.GetObject("btnPeriod.Image")));
            this.btnPeriod.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPeriod.Name = "btnPeriod";
            this.btnPeriod.Size = new System.Drawing.Size(54, 19);
            this.btnPeriod.Text = "˅˅ Daily";
            this.btnPeriod.ToolTipText = "View the select pay period in a daily spreadsheet";
            this.btnPeriod.Click += new System.EventHandler(this.btnPeriod_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.RightToLeftAutoMirrorImage = true;
            this.btnPrevious.Size = new System.Drawing.Size(23, 4);
            this.btnPrevious.Text = "Move to previous period";
            this.btnPrevious.Visible = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNext.Name = "btnNext";
            this.btnNext.RightToLeftAutoMirrorImage = true;
            this.btnNext.Size = new System.Drawing.Size(23, 4);
            this.btnNext.Text = "Move to next period";
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBudget
            // 
            this.btnBudget.Enabled = false;
            this.btnBudget.Image = ((System.Drawing.Image)(resources.GetObject("btnBudget.Image")));
            this.btnBudget.ImageTransparentColor = System.Drawing.Color.White;
            this.btnBudget.Name = "btnBudget";
            this.btnBudget.Size = new System.Drawing.Size(79, 20);
            this.btnBudget.Text = "vs Budget";
            this.btnBudget.ToolTipText = "Budget vs History";
            this.btnBudget.Click += new System.EventHandler(this.btnBudget_Click);
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // Cashflow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdSpreadsheet);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.bindingNavigator1);
            this.Name = "Cashflow";
            this.Size = new System.Drawing.Size(890, 396);
            ((System.ComponentModel.ISupportInitialize)(this.grdSpreadsheet)).EndInit();
            this.cmnuGrid.ResumeLayout(false);
            this.tab.ResumeLayout(false);
            this.pgeRecorded.ResumeLayout(false);
            this.ctlPaymentActualSpreadsheet.ResumeLayout(false);
            this.ctlPaymentActualSpreadsheet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navTranDetail)).EndInit();
            this.pgeForecast.ResumeLayout(false);
            this.ctlpaymentForecastGrid.ResumeLayout(false);
            this.ctlpaymentForecastGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navScheduleDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
