/*
 * Shows budgetted rows from the dataset's Budgetted table in a read-only grid, newest TranDate
 * first. Three filter parts are kept separately: date range, category and "other". Any update to
 * one part rebuilds the whole filter through BudDS.AddCondition. The column layout is loaded from
 * application settings when the control is built, and saved back whenever a column width changes.
 * UpdateDateFormat reads the currency from the dataset passed to SetData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface.Properties;
using System.Collections.Specialized;

namespace BudgetInterface
{
    public class PaymentBudgettedGrid : UserControl
    {
        private IContainer components;
        private DataGridView grd;

        protected BudDS CurrentDS;

        private BindingSource bscAccount;
        private BindingSource bscBudgetted;
        private Panel panel4;
        private Panel panel3;
        private Panel panel2;
        private Panel panel1;
        private BindingSource bscPaymentType;
        private DataGridViewTextBoxColumn colTranDate;
        private DataGridViewComboBoxColumn colPaymentType;
        private DataGridViewTextBoxColumn Heading;
        private DataGridViewTextBoxColumn Color;
        private DataGridViewTextBoxColumn colCategory;
        private DataGridViewTextBoxColumn colAmountIn;
        private DataGridViewTextBoxColumn colAmountOut;
        private DataGridViewTextBoxColumn DateAdded;
        private DateTime StartDate;
        private DateTime EndDate;

        #region Constructor-Destructor
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grd = new System.Windows.Forms.DataGridView();
            this.bscPaymentType = new System.Windows.Forms.BindingSource(this.components);
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.bscBudgetted = new System.Windows.Forms.BindingSource(this.components);
            this.bscAccount = new System.Windows.Forms.BindingSource(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.colTranDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPaymentType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Heading = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Color = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmountIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmountOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateAdded = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscBudgetted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccount)).BeginInit();
            this.SuspendLayout();
            // 
            // grd
            // 
            this.grd.AllowUserToAddRows = false;
            this.grd.AllowUserToDeleteRows = false;
            this.grd.AllowUserToOrderColumns = true;
            this.grd.AutoGenerateColumns = false;
            this.grd.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTranDate,
            this.colPaymentType,
            this.Heading,
            this.Color,
            this.colCategory,
            this.colAmountIn,
            this.colAmountOut,
            this.DateAdded});
            this.grd.DataSource = this.bscBudgetted;
            this.grd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd.Location = new System.Drawing.Point(0, 0);
            this.grd.Name = "grd";
            this.grd.ReadOnly = true;
            this.grd.RowHeadersWidth = 15;
            this.grd.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(255)))), ((int)(((byte)(221)))));
            this.grd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grd.Size = new System.Drawing.Size(454, 368);
            this.grd.TabIndex = 2;
            this.grd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grd_MouseDown);
            this.grd.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grd_CellFormatting);
            this.grd.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grd_DataError);
            this.grd.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grd_ColumnWidthChanged);
            // 
            // bscPaymentType
            // 
            this.bscPaymentType.DataMember = "PaymentType";
            this.bscPaymentType.DataSource = this.CurrentDS;
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bscBudgetted
            // 
            this.bscBudgetted.AllowNew = false;
            this.bscBudgetted.DataMember = "Budgetted";
            this.bscBudgetted.DataSource = this.CurrentDS;
            this.bscBudgetted.Sort = "TranDate desc";
            // 
            // bscAccount
            // 
            this.bscAccount.DataMember = "Account";
            this.bscAccount.DataSource = this.CurrentDS;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(451, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(3, 362);
            this.panel4.TabIndex = 23;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 365);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(451, 3);
            this.panel3.TabIndex = 22;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(3, 365);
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
            // colTranDate
            // 
            this.colTranDate.DataPropertyName = "TranDate";
            dataGridViewCellStyle1.Format = "dd MMM yy";
            this.colTranDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.colTranDate.HeaderText = "Date";
            this.colTranDate.Name = "colTranDate";
            this.colTranDate.ReadOnly = true;
            this.colTranDate.Width = 80;
            // 
            // colPaymentType
            // 
            this.colPaymentType.DataPropertyName = "PaymentTypeID";
            this.colPaymentType.DataSource = this.bscPaymentType;
            this.colPaymentType.DisplayMember = "Abbreviation";
            this.colPaymentType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colPaymentType.HeaderText = "Type";
            this.colPaymentType.Name = "colPaymentType";
            this.colPaymentType.ReadOnly = true;
            this.colPaymentType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colPaymentType.ValueMember = "PaymentTypeID";
            this.colPaymentType.Width = 35;
            // 
            // Heading
            // 
            this.Heading.DataPropertyName = "Heading";
            this.Heading.HeaderText = "Group";
            this.Heading.Name = "Heading";
            this.Heading.ReadOnly = true;
            this.Heading.Width = 65;
            // 
            // Color
            // 
            this.Color.HeaderText = "";
            this.Color.Name = "Color";
            this.Color.ReadOnly = true;
            this.Color.Width = 16;
            // 
            // colCategory
            // 
            this.colCategory.DataPropertyName = "CategoryPlusDescription";
            this.colCategory.HeaderText = "Category";
            this.colCategory.Name = "colCategory";
            this.colCategory.ReadOnly = true;
            this.colCategory.Width = 150;
            // 
            // colAmountIn
            // 
            this.colAmountIn.DataPropertyName = "AmountIn";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "#,##0.00";
            this.colAmountIn.DefaultCellStyle = dataGridViewCellStyle2;
            this.colAmountIn.HeaderText = "$ In";
            this.colAmountIn.Name = "colAmountIn";
            this.colAmountIn.ReadOnly = true;
            this.colAmountIn.Width = 70;
            // 
            // colAmountOut
            // 
            this.colAmountOut.DataPropertyName = "AmountOut";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "#,##0.00";
            this.colAmountOut.DefaultCellStyle = dataGridViewCellStyle3;
            this.colAmountOut.HeaderText = "$ Out";
            this.colAmountOut.Name = "colAmountOut";
            this.colAmountOut.ReadOnly = true;
            this.colAmountOut.Width = 70;
            // 
            // DateAdded
            // 
            this.DateAdded.DataPropertyName = "DateAdded";
            dataGridViewCellStyle4.Format = "dd MMM yy";
            this.DateAdded.DefaultCellStyle = dataGridViewCellStyle4;
            this.DateAdded.HeaderText = "Generated";
            this.DateAdded.Name = "DateAdded";
            this.DateAdded.ReadOnly = true;
            // 
            // PaymentBudgettedGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grd);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "PaymentBudgettedGrid";
            this.Size = new System.Drawing.Size(454, 368);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PaymentBudgettedGrid_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPaymentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscBudgetted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccount)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        bool IsSettingUpColumns = false;

        /// <summary>
        /// Each filter part is an empty string when it adds no condition. UpdateFilterString joins
        /// them.
        /// </summary>
        string strDateFilter = "";
        string strCategoryFilter = "";
        string strOtherFilter = "";

        public PaymentBudgettedGrid()
        {
            InitializeComponent();

            // Columns are set up after InitializeComponent so that the grid's columns already
            // exist.
            SetupColumns();

            panel1.BackColor = UI.BudgetColor;
            panel2.BackColor = UI.BudgetColor;
            panel3.BackColor = UI.BudgetColor;
            panel4.BackColor = UI.BudgetColor;

            // The empty area below the last row takes the same colour as the cells.
            grd.BackgroundColor = grd.DefaultCellStyle.BackColor;
        }

        public void SetData(BudDS ds, DateTime StartDate, DateTime EndDate)
        {
            CurrentDS = ds;

            this.StartDate = StartDate;
            this.EndDate = EndDate;

            bscAccount.DataSource = ds;
            bscBudgetted.DataSource = ds;
            // Only the date part is applied here. The category and other parts take effect at the
            // next UpdateFilterString call.
            bscBudgetted.Filter = strDateFilter;

            bscPaymentType.DataSource = ds;

            colAmountIn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            colAmountOut.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Appending " ddd" adds the abbreviated day name after the date.
            colTranDate.DefaultCellStyle.Format = BudDS.DateFormat + " ddd";
            DateAdded.DefaultCellStyle.Format = BudDS.DateFormat + " ddd";

            colAmountIn.HeaderText = ds.Currency + " In";
            colAmountOut.HeaderText = ds.Currency + " Out";
        }

        /// <summary>
        /// Setup columns and widths of datagrid.
        /// </summary>
        private void SetupColumns()
        {
            // The flag is raised for the duration of the column setup only.
            IsSettingUpColumns = true;
            StringCollection strColumns =
                Settings.Default.BudgettedGridColumns;

            // The collection is passed by ref and then written back to settings, so whatever the
            // helper leaves in it becomes the stored layout.
            Utils.SetupGridColumns(grd, ref strColumns);

            Settings.Default.BudgettedGridColumns = strColumns;

            IsSettingUpColumns = false;
        }

        public void UpdateDateFormat()
        {
            colTranDate.DefaultCellStyle.Format = BudDS.DateFormat + " ddd";
            DateAdded.DefaultCellStyle.Format = BudDS.DateFormat + " ddd";

            colAmountIn.HeaderText = CurrentDS.Currency + " In";
            colAmountOut.HeaderText = CurrentDS.Currency + " Out";
        }

        public void UpdateOtherFilter(string strFilter)
        {
            strOtherFilter = strFilter;
            UpdateFilterString();
        }

        public void UpdateCategoryFilter(string strFilter)
        {
            strCategoryFilter = strFilter;
            UpdateFilterString();
        }

        public void UpdateDateFilter(DateTime StartDate, DateTime EndDate)
        {
            strDateFilter = "";

            this.StartDate = StartDate;
            this.EndDate = EndDate;

            // DateTime.MinValue and DateTime.MaxValue mean an open end, so that side adds no
            // condition. The start is inclusive and the end exclusive. With both set, the result
            // is "TranDate >='<start>' AND  TranDate<'<end>'". The "dd MMM yyyy" text drops any
            // time of day.
            if (StartDate != DateTime.MinValue)
            {
                strDateFilter = "TranDate >='" + StartDate.ToString("dd MMM yyyy") + "'";
            }
            if (EndDate != DateTime.MaxValue)
            {
                if (strDateFilter != "")
                {
                    strDateFilter += " AND ";
                }
                strDateFilter += " TranDate<'" + EndDate.ToString("dd MMM yyyy") + "'";
            }

            UpdateFilterString();
        }

        private void UpdateFilterString()
        {
            // The grid is detached while the filter changes and attached again afterwards.
            // grd_CellFormatting returns early while DataSource is null.
            grd.DataSource = null;

            string strFilter = strDateFilter;

            // The date part comes first, then the other part, then the category part. Empty parts
            // are handed to AddCondition like any other.
            strFilter = BudDS.AddCondition(strFilter, strOtherFilter);

            strFilter = BudDS.AddCondition(strFilter, strCategoryFilter);

            bscBudgetted.Filter = strFilter;

            grd.DataSource = bscBudgetted;
        }

        /// <summary>
        /// Get the currently highlighted data row in the datagrid
        /// </summary>
        public BudDS.BudgettedRow CurrentRow
        {
            get
            {
                // Current is null when the filter leaves no rows. Callers must then handle a null
                // row.
                if (bscBudgetted.Current == null)
                {
                    return null;
                }

                return (BudDS.BudgettedRow)((DataRowView)bscBudgetted.Current).Row;
            }
        }

        /// <summary>
        /// Get the datagrid to perform external actions on it e.g. filter text
        /// </summary>
        public DataGridView DataGrid
        {
            get
            {
                return grd;
            }
        }

        private void grd_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // leave this here to prevent grid from throwing error when an amount is typed rather then selected from dropdown
        }


        private void PaymentBudgettedGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // if user right clicked, find out which cell and set the CurrentCell to that.  This is to make sure
            // the context menu responds to operations on the correct cell.
            if (e.Button == MouseButtons.Right)
            {
                // find which cell is clicked on
                DataGridView.HitTestInfo hitTest = grd.HitTest(e.X, e.Y);

                // only if they clicked on a data cell
                if (hitTest.Type == DataGridViewHitTestType.Cell)
                {
                    grd.CurrentCell = grd.Rows[hitTest.RowIndex].Cells[hitTest.ColumnIndex];
                }
            }
        }

        private void grd_MouseDown(object sender, MouseEventArgs e)
        {
            // if user right clicked, find out which cell and set the CurrentCell to that.  This is to make sure
            // the context menu responds to operations on the correct cell.
            if (e.Button == MouseButtons.Right)
            {
                // find which cell is clicked on
                DataGridView.HitTestInfo hitTest = grd.HitTest(e.X, e.Y);

                // only if they clicked on a data cell
                if (hitTest.Type == DataGridViewHitTestType.Cell)
                {
                    grd.CurrentCell = grd.Rows[hitTest.RowIndex].Cells[hitTest.ColumnIndex];
                }
            }
        }


        /// <summary>
        /// Save changes to user columns.
        /// </summary>
        private void grd_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Width changes raised before the control has a window handle are not saved. This
            // includes any raised while SetupColumns runs in the constructor.
            if (!this.IsHandleCreated)
                return;

            // Every width change rewrites the stored layout and saves settings straight away.
            Settings.Default.BudgettedGridColumns = Utils.SaveColumns(grd);

            Settings.Default.Save();
        }

        private void grd_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (grd.DataSource == null)
            {
                return;
            }

            try
            {
                // Index 3 is the Color column, the fourth one added to the grid. It has no data
                // property, so only its background carries meaning. ColumnIndex is the position in
                // Columns, so dragging the column elsewhere does not change it.
                if (e.ColumnIndex == 3 && Properties.Settings.Default.UseColorCoding)
                {
                    // This walks from the grid row's bound item to its Budgetted row, then to that
                    // row's category, then to the category's heading.
                    BudDS.HeadingRow heading =
                        ((BudDS.BudgettedRow)((DataRowView)grd.Rows[e.RowIndex].DataBoundItem).Row).CategoryRow.HeadingRow;

                    e.CellStyle.BackColor = CurrentDS.Heading.GetHeadingColor(heading);
                }
            }
            catch
            {
                // sometimes when clicking on summary diagrams a cell format occurs before data set 
                // actually changed over.  This no parent cause error.  ignore it.
            }
        }
    }
}
