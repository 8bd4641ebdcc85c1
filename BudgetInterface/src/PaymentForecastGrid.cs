/*
 * A user control that lists forecast payment rows from the Forecast table of a BudDS dataset in a
 * read-only grid, with a bottom navigator that shows the row count and offers Print, Copy and
 * Edit. SetData must be called first: it swaps in the live dataset, main form and schedule grid,
 * and later calls depend on them. Filter updates each store one fragment, and UpdateFilterString
 * joins the fragments into bscForecast.Filter. Double-click or Edit maps the current forecast row
 * to its schedule detail and opens a modal editor, whose events are relayed outward through this
 * control's events. Column order and widths are saved in settings, and IsSettingUpColumns keeps
 * that saving quiet while a stored layout is applied.
 */
namespace BudgetInterface {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using BudgetBusiness;
    using ZedGraph;
    public class PaymentForecastGrid : System.Windows.Forms.UserControl {
        #region Designer
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView grdForecast;
        /// <summary>
        /// Holds the designer's empty dataset until SetData replaces it with the caller's dataset.
        /// </summary>
        protected BudgetBusiness.BudDS CurrentDS;
        private System.Windows.Forms.BindingSource bscPaymentTypeForecast;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.BindingNavigator navScheduleDetail;
        private System.Windows.Forms.ToolStripButton btnCopyData;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripLabel lblDateRange;
        private System.Windows.Forms.BindingSource bscAccountForecast;
        /// <summary>
        /// Feeds both the grid and the navigator; its Filter and Sort decide which rows every
        /// member here sees and in what order.
        /// </summary>
        internal System.Windows.Forms.BindingSource bscForecast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTranDate;
        private System.Windows.Forms.DataGridViewComboBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Heading;
        private System.Windows.Forms.DataGridViewTextBoxColumn color;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCategory;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmountIn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmountOut;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInterest;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectedBalanceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn OverallBalanceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Reference;
        /// <summary>
        /// Read as 0, 1 or 2: 1 allows the selected-account balance column, 2 the all-accounts
        /// balance column, and 0 changes how date sorting breaks ties.
        /// </summary>
        private int BalanceColumn;
        private System.DateTime StartDate;
        private System.DateTime EndDate;
        /// <summary>
        /// Unbinding errors are swallowed so disposal can go on; when the main form is closing, the
        /// method returns before components and the base class are disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            try {
                bscAccountForecast.DataSource = null;
                grdForecast.DataSource = null;
            }
            catch { }
            if (MainForm != null && MainForm.IsClosing) { return; }
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the columns in a fixed order, so the unbound color column sits at index 3, which
        /// CellFormatting depends on; the default sort is TranDate then DetailID.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentForecastGrid));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdForecast = new System.Windows.Forms.DataGridView();
            this.bscPaymentTypeForecast = new System.Windows.Forms.BindingSource(this.components);
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.bscAccountForecast = new System.Windows.Forms.BindingSource(this.components);
            this.bscForecast = new System.Windows.Forms.BindingSource(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.navScheduleDetail = new System.Windows.Forms.BindingNavigator(this.components);
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnCopyData = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lblDateRange = new System.Windows.Forms.ToolStripLabel();
            this.colTranDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Heading = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.color = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccount = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colAmountIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmountOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInterest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectedBalanceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OverallBalanceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Reference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdForecast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentTypeForecast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccountForecast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscForecast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navScheduleDetail)).BeginInit();
            this.navScheduleDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdForecast
            // 
            this.grdForecast.AllowUserToAddRows = false;
            this.grdForecast.AllowUserToDeleteRows = false;
            this.grdForecast.AllowUserToOrderColumns = true;
            this.grdForecast.AutoGenerateColumns = false;
            this.grdForecast.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdForecast.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdForecast.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdForecast.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.colTranDate,
                this.colType,
                this.Heading,
                this.color,
                this.colCategory,
                this.colAccount,
                this.colAmountIn,
                this.colAmountOut,
                this.colInterest,
                this.SelectedBalanceColumn,
                this.OverallBalanceColumn,
                this.Reference});
            this.grdForecast.DataSource = this.bscForecast;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(230, 255, 221);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdForecast.DefaultCellStyle = dataGridViewCellStyle1;
            this.grdForecast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdForecast.Location = new System.Drawing.Point(0, 0);
            this.grdForecast.Name = "grdForecast";
            this.grdForecast.ReadOnly = true;
            this.grdForecast.RowHeadersWidth = 15;
            this.grdForecast.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(230, 255, 221);
            this.grdForecast.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdForecast.Size = new System.Drawing.Size(454, 343);
            this.grdForecast.TabIndex = 2;
            this.grdForecast.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdForecast_CellFormatting);
            this.grdForecast.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdForecast_CellMouseDoubleClick);
            this.grdForecast.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdForecast_ColumnDisplayIndexChanged);
            this.grdForecast.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdForecast_ColumnWidthChanged);
            this.grdForecast.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdForecast_DataError);
            this.grdForecast.Sorted += new System.EventHandler(this.grdForecast_Sorted);
            this.grdForecast.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdForecast_KeyDown);
            this.grdForecast.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdForecast_MouseDown);
            // 
            // bscPaymentTypeForecast
            // 
            this.bscPaymentTypeForecast.DataMember = "PaymentType";
            this.bscPaymentTypeForecast.DataSource = this.CurrentDS;
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bscAccountForecast
            // 
            this.bscAccountForecast.DataMember = "Account";
            this.bscAccountForecast.DataSource = this.CurrentDS;
            // 
            // bscForecast
            // 
            this.bscForecast.AllowNew = false;
            this.bscForecast.DataMember = "Forecast";
            this.bscForecast.DataSource = this.CurrentDS;
            this.bscForecast.Sort = "TranDate,DetailID";
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(451, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(3, 337);
            this.panel4.TabIndex = 23;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 340);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(451, 3);
            this.panel3.TabIndex = 22;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(3, 340);
            this.panel2.TabIndex = 21;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(454, 3);
            this.panel1.TabIndex = 20;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(123, 22);
            this.bindingNavigatorCountItem.Text = "{0} Forecast Payments";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of forecast payments";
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
            this.btnEdit.ToolTipText = "Edit this forecast payment's budget item in a form (shortcut: double-click on the payment in the above list)";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // navScheduleDetail
            // 
            this.navScheduleDetail.AddNewItem = null;
            this.navScheduleDetail.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.navScheduleDetail.BindingSource = this.bscForecast;
            this.navScheduleDetail.CountItem = this.bindingNavigatorCountItem;
            this.navScheduleDetail.CountItemFormat = "{0} Forecast Payments";
            this.navScheduleDetail.DeleteItem = null;
            this.navScheduleDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.navScheduleDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.btnPrint,
                this.btnCopyData,
                this.toolStripSeparator1,
                this.bindingNavigatorCountItem,
                this.bindingNavigatorSeparator1,
                this.btnEdit,
                this.lblDateRange});
            this.navScheduleDetail.Location = new System.Drawing.Point(0, 343);
            this.navScheduleDetail.MoveFirstItem = null;
            this.navScheduleDetail.MoveLastItem = null;
            this.navScheduleDetail.MoveNextItem = null;
            this.navScheduleDetail.MovePreviousItem = null;
            this.navScheduleDetail.Name = "navScheduleDetail";
            this.navScheduleDetail.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.navScheduleDetail.PositionItem = null;
            this.navScheduleDetail.Size = new System.Drawing.Size(454, 25);
            this.navScheduleDetail.TabIndex = 24;
            this.navScheduleDetail.Text = "bindingNavigator1";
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
            // btnCopyData
            // 
            this.btnCopyData.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyData.Image")));
            this.btnCopyData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopyData.Name = "btnCopyData";
            this.btnCopyData.Size = new System.Drawing.Size(55, 22);
            this.btnCopyData.Text = "Copy";
            this.btnCopyData.Click += new System.EventHandler(this.btnCopyData_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // lblDateRange
            // 
            this.lblDateRange.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
            this.lblDateRange.Name = "lblDateRange";
            this.lblDateRange.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lblDateRange.Size = new System.Drawing.Size(20, 22);
            // 
            // colTranDate
            // 
            this.colTranDate.DataPropertyName = "TranDate";
            dataGridViewCellStyle2.Format = "dd MMM yy";
            this.colTranDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.colTranDate.Frozen = true;
            this.colTranDate.HeaderText = "Date";
            this.colTranDate.Name = "colTranDate";
            this.colTranDate.ReadOnly = true;
            this.colTranDate.ToolTipText = "Forecast payment date";
            this.colTranDate.Width = 75;
            // 
            // colType
            // 
            this.colType.DataPropertyName = "PaymentTypeID";
            this.colType.DataSource = this.bscPaymentTypeForecast;
            this.colType.DisplayMember = "Abbreviation";
            this.colType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colType.Frozen = true;
            this.colType.HeaderText = "Type";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            this.colType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colType.ToolTipText = "Whether the payment is an Income, Expense or Transfer payment";
            this.colType.ValueMember = "PaymentTypeID";
            this.colType.Width = 35;
            // 
            // Heading
            // 
            this.Heading.DataPropertyName = "Heading";
            this.Heading.Frozen = true;
            this.Heading.HeaderText = "Group";
            this.Heading.Name = "Heading";
            this.Heading.ReadOnly = true;
            this.Heading.ToolTipText = "Group that the category is in";
            // 
            // color
            // 
            this.color.Frozen = true;
            this.color.HeaderText = "";
            this.color.Name = "color";
            this.color.ReadOnly = true;
            this.color.Width = 16;
            // 
            // colCategory
            // 
            this.colCategory.DataPropertyName = "CategoryPlusDescription";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colCategory.DefaultCellStyle = dataGridViewCellStyle3;
            this.colCategory.Frozen = true;
            this.colCategory.HeaderText = "Category";
            this.colCategory.Name = "colCategory";
            this.colCategory.ReadOnly = true;
            this.colCategory.ToolTipText = "What the payment is for";
            this.colCategory.Width = 200;
            // 
            // colAccount
            // 
            this.colAccount.DataPropertyName = "AccountID";
            this.colAccount.DataSource = this.bscAccountForecast;
            this.colAccount.DisplayMember = "Account";
            this.colAccount.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colAccount.HeaderText = "Account";
            this.colAccount.Name = "colAccount";
            this.colAccount.ReadOnly = true;
            this.colAccount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colAccount.ToolTipText = "Account that payment will be paid to or from";
            this.colAccount.ValueMember = "AccountID";
            // 
            // colAmountIn
            // 
            this.colAmountIn.DataPropertyName = "AmountIn";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "#,##0.00";
            this.colAmountIn.DefaultCellStyle = dataGridViewCellStyle4;
            this.colAmountIn.HeaderText = "$ In";
            this.colAmountIn.Name = "colAmountIn";
            this.colAmountIn.ReadOnly = true;
            this.colAmountIn.ToolTipText = "Amount to be received";
            this.colAmountIn.Width = 70;
            // 
            // colAmountOut
            // 
            this.colAmountOut.DataPropertyName = "AmountOut";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "#,##0.00";
            this.colAmountOut.DefaultCellStyle = dataGridViewCellStyle5;
            this.colAmountOut.HeaderText = "$ Out";
            this.colAmountOut.Name = "colAmountOut";
            this.colAmountOut.ReadOnly = true;
            this.colAmountOut.ToolTipText = "Amount to be paid";
            this.colAmountOut.Width = 70;
            // 
            // colInterest
            // 
            this.colInterest.DataPropertyName = "AmountInterest";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "#,##0.00";
            this.colInterest.DefaultCellStyle = dataGridViewCellStyle6;
            this.colInterest.HeaderText = "Interest";
            this.colInterest.Name = "colInterest";
            this.colInterest.ReadOnly = true;
            this.colInterest.ToolTipText = "Estimated interest";
            this.colInterest.Visible = false;
            // 
            // SelectedBalanceColumn
            // 
            this.SelectedBalanceColumn.DataPropertyName = "SelectedBalance";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "#,##0.00";
            this.SelectedBalanceColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.SelectedBalanceColumn.HeaderText = "Balance:";
            this.SelectedBalanceColumn.Name = "SelectedBalanceColumn";
            this.SelectedBalanceColumn.ReadOnly = true;
            this.SelectedBalanceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SelectedBalanceColumn.Visible = false;
            // 
            // OverallBalanceColumn
            // 
            this.OverallBalanceColumn.DataPropertyName = "OverallBalance";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "#,##0.00";
            this.OverallBalanceColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.OverallBalanceColumn.HeaderText = "Balance: All Accounts";
            this.OverallBalanceColumn.Name = "OverallBalanceColumn";
            this.OverallBalanceColumn.ReadOnly = true;
            this.OverallBalanceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OverallBalanceColumn.Visible = false;
            // 
            // Reference
            // 
            this.Reference.DataPropertyName = "Reference";
            this.Reference.HeaderText = "Ref";
            this.Reference.Name = "Reference";
            this.Reference.ReadOnly = true;
            this.Reference.ToolTipText = "How the payment is made";
            this.Reference.Width = 50;
            // 
            // PaymentForecastGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grdForecast);
            this.Controls.Add(this.navScheduleDetail);
            this.Name = "PaymentForecastGrid";
            this.Size = new System.Drawing.Size(454, 368);
            ((System.ComponentModel.ISupportInitialize)(this.grdForecast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentTypeForecast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccountForecast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscForecast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navScheduleDetail)).EndInit();
            this.navScheduleDetail.ResumeLayout(false);
            this.navScheduleDetail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        /// <summary>
        /// Gives callers the grid itself, for example for printing or copying.
        /// </summary>
        public System.Windows.Forms.DataGridView DataGrid {
            get {
                return grdForecast;
            }
        }
        /// <summary>
        /// Returns null when the binding source has no current item, as with an empty or fully
        /// filtered list; otherwise it unwraps the DataRowView to its typed row.
        /// </summary>
        public BudgetBusiness.BudDS.ForecastRow CurrentRow {
            get {
                if (bscForecast.Current == null) { return null; }
                else {
                    return ((BudgetBusiness.BudDS.ForecastRow)(((System.Data.DataRowView)(bscForecast.Current)).Row));
                }
            }
        }
        /// <summary>
        /// Walks only the rows that pass the current filter and adds into the ref arguments without
        /// resetting them, so callers must zero them first. Saving rows go only into Saving and are
        /// not counted. Other rows add to the returned total, positives to TotalIn and the rest to
        /// TotalOut. Example: amounts 100 and -40 plus a 25 saving return 60 and add 100 to
        /// TotalIn, -40 to TotalOut, 2 to Count and 25 to Saving.
        /// </summary>
        public float TotalAmount(ref float TotalIn, ref float TotalOut, ref short Count, ref float Saving) {
            float TotalAmount = 0;
            BudgetBusiness.BudDS.ForecastRow Forecast;
            foreach (System.Data.DataRowView r in bscForecast) {
                Forecast = (BudgetBusiness.BudDS.ForecastRow)(r.Row);
                if (Forecast.IsSaving == 1) {
                    Saving = (float)(Saving + Forecast.Amount);
                }
                else {
                    TotalAmount = TotalAmount + Forecast.Amount;
                    if (Forecast.Amount > 0) {
                        TotalIn = (float)(TotalIn + Forecast.Amount);
                    }
                    else {
                        TotalOut = (float)(TotalOut + Forecast.Amount);
                    }
                    Count = (short)(Count + 1);
                }
            }
            return TotalAmount;
        }
        #region CTOR and initiating stuff
        /// <summary>
        /// Colours the four thin border panels and makes the empty grid area match the cell
        /// background.
        /// </summary>
        public PaymentForecastGrid() {
            InitializeComponent();
            panel1.BackColor = UI.BudgetColor;
            panel2.BackColor = UI.BudgetColor;
            panel3.BackColor = UI.BudgetColor;
            panel4.BackColor = UI.BudgetColor;
            grdForecast.BackgroundColor = grdForecast.DefaultCellStyle.BackColor;
        }
        /// <summary>
        /// The flag stops the column handlers from saving settings while the stored layout is
        /// being applied.
        /// </summary>
        private void SetupColumns() {
            IsSettingUpColumns = true;
            // SetupGridColumns takes the collection by ref, and whatever it leaves there is
            // written back to settings.
            System.Collections.Specialized.StringCollection cols = BudgetInterface.Properties.Settings.Default.ForecastGridColumns;
            Utils.SetupGridColumns(grdForecast, ref cols);
            BudgetInterface.Properties.Settings.Default.ForecastGridColumns = cols;
            IsSettingUpColumns = false;
        }
        /// <summary>
        /// Must run before the filter, edit and print members, which use CurrentDS and MainForm.
        /// All three binding sources are pointed at the new dataset. UpdateDateFormat then applies
        /// currency headers and the stored layout. The account column appears only when multiple
        /// accounts are allowed.
        /// </summary>
        public void SetData(BudgetBusiness.BudDS ds, int BalanceColumn, FrmMain MainForm, PaymentScheduleGrid gd) {
            this.MainForm = MainForm;
            this.CurrentDS = ds;
            this.gd = gd;
            this.BalanceColumn = BalanceColumn;
            UpdateBalanceColumn();
            bscAccountForecast.DataSource = ds;
            bscForecast.DataSource = ds;
            bscPaymentTypeForecast.DataSource = ds;
            btnCopyData.Image = UI.imageList.Images[((int)(BudEventImageTypes.Copy))];
            btnPrint.Image = UI.imageList.Images[((int)(BudEventImageTypes.Print))];
            UpdateDateFormat();
            colAccount.Visible = BudgetInterface.Properties.Settings.Default.AllowMultipleAccounts;
        }
        #endregion
        #region Filtering
        /// <summary>
        /// An empty fragment adds no condition; the fragments are joined in the order date,
        /// account, category, other.
        /// </summary>
        private string strAccountFilter = "";
        private string strOtherFilter = "";
        private string strDateFilter = "";
        private string strCategoryFilter = "";
        /// <summary>
        /// Adds a weekday to the shared date format, prefixes the amount headers with the dataset
        /// currency, and then reapplies the saved column layout.
        /// </summary>
        public void UpdateDateFormat() {
            colTranDate.DefaultCellStyle.Format = BudgetBusiness.BudDS.DateFormat + " ddd";
            colAmountIn.HeaderText = CurrentDS.Currency + " In";
            colAmountOut.HeaderText = CurrentDS.Currency + " Out";
            SetupColumns();
        }
        private void UpdateFilterString() {
            // The grid is unbound while the filter changes and rebound afterwards; CellFormatting
            // returns early while DataSource is null.
            grdForecast.DataSource = null;
            string F = strDateFilter;
            F = BudgetBusiness.BudDS.AddCondition(F, strAccountFilter);
            F = BudgetBusiness.BudDS.AddCondition(F, strCategoryFilter);
            F = BudgetBusiness.BudDS.AddCondition(F, strOtherFilter);
            bscForecast.Filter = F;
            grdForecast.DataSource = bscForecast;
            // Balance visibility depends on the filters, so it is recomputed after every filter
            // change.
            UpdateBalanceColumn();
            colAmountIn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            colAmountOut.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        public void UpdateCategoryFilter(string strFilter) {
            strCategoryFilter = strFilter;
            UpdateFilterString();
        }
        public void UpdateOtherFilter(string strFilter) {
            strOtherFilter = strFilter;
            UpdateFilterString();
        }
        /// <summary>
        /// Starts on the day after PlanningDate, the same lower bound that UpdateDateFilter
        /// enforces.
        /// </summary>
        public BudgetBusiness.DateRange DateRange { get { 
            return new DateRange( CurrentDS.PlanningDate.AddDays(1), CurrentDS.EndDate);}}
        /// <summary>
        /// The interest column is hidden first, then shown only for a given account in a non-zero
        /// AccountGroup when debts are allowed and the account's category is variable-rate,
        /// fixed-rate or mortgage debt.
        /// </summary>
        public void UpdateAccountFilter(string strFilter, string strAccountTitle, BudgetBusiness.BudDS.AccountRow ac) {
            strAccountFilter = strFilter;
            SelectedBalanceColumn.HeaderText = "Balance: " + strAccountTitle;
            colInterest.Visible = false;
            if (ac != null && ac.AccountGroup != 0 && BudgetInterface.Properties.Settings.Default.AllowDebts) {
                if (ac.CategoryRow.CategoryDebt == ECategoryDebt.VariableRate || ac.CategoryRow.CategoryDebt == ECategoryDebt.FixedRate) {
                    colInterest.Visible = true;
                }
                else if (ac.CategoryRow.CategoryDebt == ECategoryDebt.Mortgage) {
                    colInterest.Visible = true;
                }
            }
            UpdateFilterString();
        }
        /// <summary>
        /// A start on or before PlanningDate moves to the following day. EndDate is treated as
        /// exclusive, so the label shows the day before it; a start of 1 March and an end of 1
        /// April are shown as 1 March to 31 March.
        /// </summary>
        public void UpdateDateFilter(System.DateTime StartDate, System.DateTime EndDate, bool LimitPayments) {
            if (StartDate <= CurrentDS.PlanningDate) {
                StartDate = CurrentDS.PlanningDate.AddDays(1);
            }
            strDateFilter = BudgetBusiness.BudDS.GetDateFilter(StartDate, EndDate);
            lblDateRange.Text = StartDate.ToString(BudgetBusiness.BudDS.DateFormat);
            // MaxValue means an open end, so the label becomes "From <start>". This also keeps
            // AddDays(-1) away from MaxValue.
            if (EndDate < System.DateTime.MaxValue) {
                lblDateRange.Text += " to " + EndDate.AddDays(-1).ToString(BudgetBusiness.BudDS.DateFormat);
            }
            else {
                lblDateRange.Text = "From " + lblDateRange.Text;
            }
            // An empty or reversed range clears the label.
            if (StartDate >= EndDate) { lblDateRange.Text = ""; }
            // Without LimitPayments only the stored fragment changes; it takes effect at the next
            // filter update.
            if (LimitPayments) {
                UpdateFilterString();
            }
        }
        /// <summary>
        /// Both balance columns need multiple accounts, date-column sorting and no category filter.
        /// The overall column also needs no account filter and BalanceColumn 2; the selected column
        /// needs BalanceColumn 1, so at most one of them shows.
        /// </summary>
        private void UpdateBalanceColumn() {
            OverallBalanceColumn.Visible = BudgetInterface.Properties.Settings.Default.AllowMultipleAccounts && (BalanceColumn == 2) && (strCategoryFilter == "") && (strAccountFilter == "") && (grdForecast.SortedColumn == colTranDate);
            SelectedBalanceColumn.Visible = BudgetInterface.Properties.Settings.Default.AllowMultipleAccounts && (BalanceColumn == 1) && (strCategoryFilter == "") && (grdForecast.SortedColumn == colTranDate);
        }
        #endregion
        /// <summary>
        /// Only shows or hides the unbound color column; CellFormatting still checks the setting
        /// before colouring.
        /// </summary>
        public void UpdateColor() {
            color.Visible = BudgetInterface.Properties.Settings.Default.UseColorCoding;
        }
        #region Events
        /// <summary>
        /// Runs after the grid's own sort and replaces bscForecast.Sort with a multi-key order.
        /// Date sorting breaks ties by type and category when BalanceColumn is 0, and otherwise by
        /// DetailID in the same direction. Type sorting breaks ties by category.
        /// </summary>
        private void grdForecast_Sorted(object sender, System.EventArgs e) {
            bool HandleSort = true;
            if (grdForecast.SortedColumn == colTranDate) {
                if (BalanceColumn == 0) {
                    if (grdForecast.SortOrder == System.Windows.Forms.SortOrder.Descending) {
                        bscForecast.Sort = "TranDate desc,PaymentTypeID,CategoryPlusDescription";
                        HandleSort = false;
                    }
                    else {
                        bscForecast.Sort = "TranDate,PaymentTypeID,CategoryPlusDescription";
                        HandleSort = false;
                    }
                }
                else {
                    if (grdForecast.SortOrder == System.Windows.Forms.SortOrder.Descending) {
                        bscForecast.Sort = "TranDate desc, DetailID desc";
                        HandleSort = false;
                    }
                    else {
                        bscForecast.Sort = "TranDate, DetailID ";
                        HandleSort = false;
                    }
                }
            }
            // Called here so balance visibility follows the column the grid now reports as sorted.
            UpdateBalanceColumn();
            if (grdForecast.SortedColumn == colType) {
                if (grdForecast.SortOrder == System.Windows.Forms.SortOrder.Descending) {
                    bscForecast.Sort = "PaymentTypeID desc,CategoryPlusDescription desc";
                    HandleSort = false;
                }
                else {
                    bscForecast.Sort = "PaymentTypeID,CategoryPlusDescription ";
                    HandleSort = false;
                }
            }
            if (grdForecast.SortedColumn == colCategory) {
                if (HandleSort) {
                    // Compares the current sort text exactly: a plain category sort flips to its
                    // other direction, and any other sort follows the grid's reported order.
                    switch (bscForecast.Sort) {
                        case "CategoryPlusDescription":
                            bscForecast.Sort = "CategoryPlusDescription desc";
                            break;
                        case "CategoryPlusDescription desc":
                            bscForecast.Sort = "CategoryPlusDescription";
                            break;
                        default:
                            if (grdForecast.SortOrder == System.Windows.Forms.SortOrder.Descending) {
                                bscForecast.Sort = "CategoryPlusDescription desc";
                            }
                            else {
                                bscForecast.Sort = "CategoryPlusDescription";
                            }
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Having a handler at all stops DataGridView from showing its default error dialog; the
        /// errors are then dropped.
        /// </summary>
        private void grdForecast_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e) {
        }
        /// <summary>
        /// A right-click on a cell moves the current cell there, so CurrentRow and the Edit action
        /// use the clicked row.
        /// </summary>
        private void grdForecast_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (e.Button == System.Windows.Forms.MouseButtons.Right) {
                System.Windows.Forms.DataGridView.HitTestInfo hit;
                hit = grdForecast.HitTest(e.X, e.Y);
                if (hit.Type == System.Windows.Forms.DataGridViewHitTestType.Cell) {
                    grdForecast.CurrentCell = (grdForecast.Rows[hit.RowIndex].Cells[hit.ColumnIndex]);
                }
            }
        }
        /// <summary>
        /// Set only while the definition dialog is open; the DetailSet handlers call
        /// SetCurrentDetail on it.
        /// </summary>
        private FrmEditDefinition CurrentEditForm;
        
        public bool IsEditing = false;
        private FrmMain MainForm;
        private PaymentScheduleGrid gd;
        /// <summary>
        /// UpdateEnable, UpdateDisable and EditCategory are raised without a null check, so a host
        /// must subscribe to them before editing.
        /// </summary>
        public event DetailEventHandler PaymemtSetAmount;
        public event DetailEventHandler PaymemtSetInterest;
        public event DetailEventHandler PaymemtSetStop;
        public event EventHandler UpdateEnable;
        public event EventHandler UpdateDisable;
        public event DetailEventHandler EditSeasons;
        public event System.EventHandler Preview;
        public event DetailEventHandler EditCategory;
        /// <summary>
        /// Does nothing when sd is null. A detail with a category and EditAllCategory raises
        /// EditCategory. A detail without a category opens FrmEditDefinition. A detail with a
        /// category but no EditAllCategory opens FrmCategoryBudget.
        /// </summary>
        public void EditDefinition(BudgetBusiness.BudDS.ScheduleDetailRow sd, bool IsNew, bool EditAllCategory) {
            if (sd == null) { return; }
            if (!sd.IsCategoryIDNull()) {
                if (EditAllCategory) {
                    EditCategory(this, sd);
                    return;
                }
            }
            if (sd.IsCategoryIDNull()) {
                IsEditing = true;
                CurrentEditForm = new FrmEditDefinition(CurrentDS, sd, IsNew, true, MainForm, null);
                // Handlers are attached for the dialog's lifetime and detached after it closes, so
                // the form stops calling into this control.
                CurrentEditForm.DetailSetStop += new DetailEventHandler(ctlPaymentDetail_DetailSetStop);
                CurrentEditForm.DetailSetAmount += new DetailEventHandler(ctlPaymentDetail_DetailSetAmount);
                CurrentEditForm.DetailSetInterest += new DetailEventHandler(ctlPaymentDetail_DetailSetInterest);

                CurrentEditForm.CalculationReport += new DetailEventHandler(ctlPaymentDetail_CalculationReport);
                CurrentEditForm.CalculationGraph += new DetailEventHandler(ctlPaymentDetail_CalculationGraph);
                CurrentEditForm.UpdateDisable += new EventHandler(OnUpdateDisable);
                CurrentEditForm.UpdateEnable += new EventHandler(OnUpdateEnable);
                System.Windows.Forms.DialogResult Result = System.Windows.Forms.DialogResult.OK;
                // Hosts are disabled before the modal dialog; enable runs after the try block,
                // even if cleanup throws.
                UpdateDisable(this, System.EventArgs.Empty);
                try {
                    Result = CurrentEditForm.ShowDialog();
                    CurrentEditForm.DetailSetStop -= new DetailEventHandler(ctlPaymentDetail_DetailSetStop);
                    CurrentEditForm.DetailSetAmount -= new DetailEventHandler(ctlPaymentDetail_DetailSetAmount);
                    CurrentEditForm.DetailSetInterest -= new DetailEventHandler(ctlPaymentDetail_DetailSetInterest);
                    CurrentEditForm.CalculationReport -= new DetailEventHandler(ctlPaymentDetail_CalculationReport);
                    CurrentEditForm.CalculationGraph -= new DetailEventHandler(ctlPaymentDetail_CalculationGraph);
                    CurrentEditForm.UpdateDisable -= new EventHandler(OnUpdateDisable);
                    CurrentEditForm.UpdateEnable -= new EventHandler(OnUpdateEnable);
                    CurrentEditForm.Dispose();
                    CurrentEditForm = null;
                    // The dialog may have deleted or detached the row, so from here on it counts
                    // as gone.
                    if (sd.RowState == System.Data.DataRowState.Deleted || sd.RowState == System.Data.DataRowState.Detached) { sd = null; }
                    if (sd != null) {
                        // A detail still without a category, or a new one that was cancelled, is
                        // deleted.
                        if (sd.IsCategoryIDNull() || (IsNew && Result == System.Windows.Forms.DialogResult.Cancel)) {
                            sd.Delete();
                        }
                        else {
                            // Rounds the amount to cents, for example 10.456 becomes 10.46, and
                            // writes it only when the value changes.
                            if (sd.Amount != Math.Round(sd.Amount, 2)) {
                                sd.Amount = (float)Math.Round(sd.Amount, 2);
                            }
                        }
                    }
                }
                catch { }
                UpdateEnable(this, System.EventArgs.Empty);
                // Retry asks for season editing: EditSeasons is raised, then the editor reopens
                // with EditAllCategory false. If sd was cleared above, the new call returns at
                // once.
                if (Result == DialogResult.Retry && EditSeasons != null) {
                    EditSeasons(this, sd);
                    EditDefinition(sd, IsNew, false);
                }
            }
            else {
                try {
                    // Opens the category budget form for this one category; OK with the regenerate
                    // box checked regenerates that category's payments starting from MinValue.
                    BudgetInterface.FrmCategoryBudget FCB = new FrmCategoryBudget(CurrentDS, null, MainForm);
                    System.Collections.Generic.List<BudgetBusiness.BudDS.CategoryRow> CR = new List<BudgetBusiness.BudDS.CategoryRow>();
                    CR.Add(sd.CategoryRow);
                    FCB.SetData(CR, this.MainForm, false, sd.CategoryRow.Category, sd);
                    FCB.UpdateDisable += new EventHandler(OnUpdateDisable);
                    FCB.UpdateEnable += new EventHandler(OnUpdateEnable);
                    System.Windows.Forms.DialogResult Result;
                    Result = FCB.ShowDialog(this.ParentForm);
                    if (Result == System.Windows.Forms.DialogResult.OK && FCB.cbxRegenerate.Checked) {
                        UI.Regenerate(CurrentDS, sd.CategoryRow, System.DateTime.MinValue, false);
                    }
                    FCB.UpdateDisable -= new EventHandler(OnUpdateDisable);
                    FCB.UpdateEnable -= new EventHandler(OnUpdateEnable);
                    FCB.Dispose();
                    FCB = null;
                }
                catch { }
            }
        }

        /// <summary>
        /// Finds the account through the detail's category and reports on that single account;
        /// sender != null is passed on to DateRange. Any exception is dropped.
        /// </summary>
        private void ctlPaymentDetail_CalculationReport(object sender, BudgetBusiness.BudDS.ScheduleDetailRow sd) {
            try {
                List<short> L = new List<short>();
                BudgetBusiness.BudDS.AccountRow ac = sd.CategoryRow.AccountRowByAccount_CategoryOther;
                L.Add(ac.AccountID);
                MainForm.CalculationReport(CurrentDS, L, ac.Account, ac.DateRange(sender != null, sd), true, false, true);
            }
            catch { }
        }
        /// <summary>
        /// Reaches the account through sd.AccountRow.CategoryRow rather than sd.CategoryRow; the
        /// returned graph is not used here.
        /// </summary>
        private void ctlPaymentDetail_CalculationGraph(object sender, BudgetBusiness.BudDS.ScheduleDetailRow sd) {
            try {
                BudgetBusiness.BudDS.AccountRow ac = sd.AccountRow.CategoryRow.AccountRowByAccount_CategoryOther;
                ZedGraph.ZedGraphControl Graph = null;
                MainForm.CalculationGraph(ac, ac.DateRange(sender != null, sd), null, out Graph, this.ParentForm);
            }
            catch { }
        }
        /// <summary>
        /// Runs only while the definition dialog is open, so CurrentEditForm is set. The host's
        /// handler is wrapped in disable/enable, and the dialog is then refreshed with the detail.
        /// This one passes this as sender; the amount and interest relays pass the original sender.
        /// </summary>
        private void ctlPaymentDetail_DetailSetStop(object sender, BudgetBusiness.BudDS.ScheduleDetailRow sd) {
            if (PaymemtSetStop != null) {
                UpdateDisable(this, System.EventArgs.Empty);
                PaymemtSetStop(this, sd);
                UpdateEnable(this, System.EventArgs.Empty);
                CurrentEditForm.SetCurrentDetail(sd);
            }
        }
        /// <summary>
        /// Passes the editor's disable request through with its original sender.
        /// </summary>
        private void OnUpdateDisable(object sender, EventArgs e) {
            UpdateDisable(sender, e);
        }
        private void OnUpdateEnable(object sender, EventArgs e) {
            UpdateEnable(sender, e);
        }
        private void ctlPaymentDetail_DetailSetAmount(object sender, BudgetBusiness.BudDS.ScheduleDetailRow sd) {
            if (PaymemtSetAmount != null) {
                UpdateDisable(this, System.EventArgs.Empty);
                PaymemtSetAmount(sender, sd);
                UpdateEnable(this, System.EventArgs.Empty);
                CurrentEditForm.SetCurrentDetail(sd);
            }
        }
        private void ctlPaymentDetail_DetailSetInterest(object sender, BudgetBusiness.BudDS.ScheduleDetailRow sd) {
            if (PaymemtSetInterest != null) {
                UpdateDisable(this, System.EventArgs.Empty);
                PaymemtSetInterest(sender, sd);
                UpdateEnable(this, System.EventArgs.Empty);
                CurrentEditForm.SetCurrentDetail(sd);
            }
        }
        private void btnEdit_Click(object sender, System.EventArgs e) {
            EditPaymentDefinition();
        }
        /// <summary>
        /// Maps the forecast row to its schedule detail by ScheduleDetailID; if no detail is found,
        /// EditDefinition gets null and returns.
        /// </summary>
        private void EditPaymentDefinition() {
            BudgetBusiness.BudDS.ForecastRow fr = CurrentRow;
            if (fr == null) { return; }
            EditDefinition(CurrentDS.ScheduleDetail.FindByDetailID(fr.ScheduleDetailID), false, true);
        }
        /// <summary>
        /// Header clicks have row index -1 and are ignored; inside a form named FrmFind, a
        /// double-click does nothing.
        /// </summary>
        private void grdForecast_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e) {
            if (e.RowIndex == -1) { return; }
            if (this.ParentForm.Name == "FrmFind") { return; }
            EditPaymentDefinition();
        }
        private void btnPrint_Click(object sender, System.EventArgs e) {
            // A Preview subscriber takes over printing entirely; otherwise the main form previews
            // the grid under dataset titles.
            if (Preview != null) {
                Preview(this, System.EventArgs.Empty);
                return;
            }
            List<string> S = CurrentDS.GetTitles(true, "Forecast Payments", "");
            FrmMain.MainForm.PreviewGrd(grdForecast, S);
        }
        private void btnCopyData_Click( object sender, System.EventArgs e) {
            UI.CopyGrid(grdForecast, true, "Forecast Payments", CurrentDS);
        }
        /// <summary>
        /// True only while SetupColumns applies the stored layout.
        /// </summary>
        private bool IsSettingUpColumns;
        private void grdForecast_ColumnDisplayIndexChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e) {
            // Skipped before the handle exists, which covers designer setup, and during layout
            // loading; each user change is saved at once.
            if (!this.IsHandleCreated) { return; }
            if (IsSettingUpColumns) { return; }
            System.Collections.Specialized.StringCollection cols = Utils.SaveColumns(grdForecast);
            BudgetInterface.Properties.Settings.Default.ForecastGridColumns = cols;
            BudgetInterface.Properties.Settings.Default.Save();
        }
        private void grdForecast_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e) {
            if (!this.IsHandleCreated) { return; }
            if (IsSettingUpColumns) { return; }
            System.Collections.Specialized.StringCollection cols = Utils.SaveColumns(grdForecast);
            BudgetInterface.Properties.Settings.Default.ForecastGridColumns = cols;
            BudgetInterface.Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Counts only the rows that pass the current filter.
        /// </summary>
        public int Count {
            get {
                return this.bscForecast.Count;
            }
        }
        private void grdForecast_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        }
        #endregion
        private void grdForecast_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e) {
            // Formatting can fire while UpdateFilterString has the grid unbound.
            if (grdForecast.DataSource == null) { return; }
            try {
                BudgetBusiness.BudDS.ForecastRow FR = (BudgetBusiness.BudDS.ForecastRow)(((System.Data.DataRowView)grdForecast.Rows[e.RowIndex].DataBoundItem).Row);
                // ColumnIndex is the column's index, not its display position, so reordering by
                // the user does not move this check. Any failure leaves the default cell style.
                if (e.ColumnIndex == 3 && BudgetInterface.Properties.Settings.Default.UseColorCoding) {
                    e.CellStyle.BackColor = CurrentDS.Heading.GetHeadingColor(FR.CategoryRow.HeadingRow);
                }
            }
            catch { }
        }
    }
}
