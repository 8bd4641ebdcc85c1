/*
 * Shows account rows from a BudDS in a grid of account, balance-as-of, recent balance and balance
 * date. SetData binds the dataset through a filtered binding source and picks which balance field
 * the second column shows. Callers can then hide columns with NoToDate or BalanceOnly, or change
 * the filter with UpdateAccountFilter. ClearAll clears recent values on the rows the filter shows.
 * Edited cells are checked by Utils.CheckCalc.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    public class AccountBalanceGrid : UserControl
    {
        private System.ComponentModel.IContainer components;
        protected BudDS CurrentDS;
        private BindingSource bscAccount;
        public Label lblTop;
        private DataGridViewTextBoxColumn accountDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn colTodate;
        private DataGridViewTextBoxColumn lastKnownBalanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lastKnownDateDataGridViewTextBoxColumn;
        public DataGridView grdAccountBalances;
        public AccountBalanceGrid()
        {
            InitializeComponent();
        }

        public void SetData(BudDS ds, string strAccountFilter)
        {
            CurrentDS = ds;
            // In history mode the column shows the balance at the tracked date; otherwise it shows
            // today's balance. Non-breaking spaces keep the dated header from wrapping.
            if (CurrentDS.HistoryMode)
            {
                colTodate.HeaderText = "Balance @ " + ds.CurrentSettings.TrackToDate.ToString(BudDS.DateFormat).Replace(" ", "\u00A0");
                colTodate.DataPropertyName = "BalanceTodate";
            }
            else
            {
                colTodate.HeaderText = "Balance @ " + DateTime.Today.ToString(BudDS.DateFormat).Replace(" ", "\u00A0");
                colTodate.DataPropertyName = "BalanceToday";
            }
            bscAccount.DataSource = CurrentDS;
            bscAccount.Filter = strAccountFilter;
            grdAccountBalances.DataSource = bscAccount;
            // Outside history mode the balance date column is hidden.
            if (!CurrentDS.HistoryMode)
            {
                lastKnownDateDataGridViewTextBoxColumn.Visible = false;
            }
            UI.GrayReadonlyColumns(grdAccountBalances);
        }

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.lblTop = new System.Windows.Forms.Label();
            this.grdAccountBalances = new System.Windows.Forms.DataGridView();
            this.accountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTodate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastKnownBalanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastKnownDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bscAccount = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAccountBalances)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccount)).BeginInit();
            this.SuspendLayout();
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTop.Location = new System.Drawing.Point(0, 0);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(89, 13);
            this.lblTop.TabIndex = 0;
            this.lblTop.Text = "Recent Balances";
            // 
            // grdAccountBalances
            // 
            this.grdAccountBalances.AllowUserToAddRows = false;
            this.grdAccountBalances.AllowUserToDeleteRows = false;
            this.grdAccountBalances.AutoGenerateColumns = false;
            this.grdAccountBalances.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdAccountBalances.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAccountBalances.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.accountDataGridViewTextBoxColumn,
            this.colTodate,
            this.lastKnownBalanceDataGridViewTextBoxColumn,
            this.lastKnownDateDataGridViewTextBoxColumn});
            this.grdAccountBalances.DataSource = this.bscAccount;
            this.grdAccountBalances.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAccountBalances.Location = new System.Drawing.Point(0, 13);
            this.grdAccountBalances.Name = "grdAccountBalances";
            this.grdAccountBalances.RowHeadersVisible = false;
            this.grdAccountBalances.Size = new System.Drawing.Size(262, 228);
            this.grdAccountBalances.TabIndex = 1;
            this.grdAccountBalances.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdAccountBalances_CellValidating);
            this.grdAccountBalances.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdAccountBalances_DataError);
            // 
            // accountDataGridViewTextBoxColumn
            // 
            this.accountDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.accountDataGridViewTextBoxColumn.DataPropertyName = "Account";
            this.accountDataGridViewTextBoxColumn.HeaderText = "Account";
            this.accountDataGridViewTextBoxColumn.Name = "accountDataGridViewTextBoxColumn";
            this.accountDataGridViewTextBoxColumn.ReadOnly = true;
            this.accountDataGridViewTextBoxColumn.Width = 72;
            // 
            // colTodate
            // 
            this.colTodate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colTodate.DataPropertyName = "BalanceToDate";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.Format = "#,##0.00";
            this.colTodate.DefaultCellStyle = dataGridViewCellStyle1;
            this.colTodate.HeaderText = "Balance";
            this.colTodate.Name = "colTodate";
            this.colTodate.ReadOnly = true;
            this.colTodate.Width = 71;
            // 
            // lastKnownBalanceDataGridViewTextBoxColumn
            // 
            this.lastKnownBalanceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.lastKnownBalanceDataGridViewTextBoxColumn.DataPropertyName = "LastKnownBalance";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "#,##0.00";
            this.lastKnownBalanceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.lastKnownBalanceDataGridViewTextBoxColumn.HeaderText = "Recent Balance";
            this.lastKnownBalanceDataGridViewTextBoxColumn.Name = "lastKnownBalanceDataGridViewTextBoxColumn";
            // 
            // lastKnownDateDataGridViewTextBoxColumn
            // 
            this.lastKnownDateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.lastKnownDateDataGridViewTextBoxColumn.DataPropertyName = "LastKnownDate";
            dataGridViewCellStyle3.Format = "dd MMM yy";
            this.lastKnownDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.lastKnownDateDataGridViewTextBoxColumn.HeaderText = "Balance Date";
            this.lastKnownDateDataGridViewTextBoxColumn.Name = "lastKnownDateDataGridViewTextBoxColumn";
            // 
            // bscAccount
            // 
            this.bscAccount.DataMember = "Account";
            this.bscAccount.DataSource = this.CurrentDS;
            this.bscAccount.Sort = "Account";
            // 
            // AccountBalanceGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdAccountBalances);
            this.Controls.Add(this.lblTop);
            this.Name = "AccountBalanceGrid";
            this.Size = new System.Drawing.Size(262, 241);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAccountBalances)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public void ClearAll()
        {
            // Walks the binding source, so only rows passing the current filter are cleared.
            foreach (DataRowView drv in bscAccount)
            {
                BudDS.AccountRow r = (BudDS.AccountRow) drv.Row;
                r.RemoveRecent();
            }
        }

        public void NoToDate()
        {
            colTodate.Visible = false;
        }

        /// <summary>
        /// Hides the to-date and date columns and widens the two that remain.
        /// </summary>
        public void BalanceOnly()
        {
            colTodate.Visible = false;
            lastKnownDateDataGridViewTextBoxColumn.Visible = false;
            accountDataGridViewTextBoxColumn.Width = 120;
            lastKnownBalanceDataGridViewTextBoxColumn.Width = 100;
        }

        public void UpdateAccountFilter(string strAccountFilter)
        {
            // The grid is detached while the filter changes and then rebound to the binding
            // source.
            grdAccountBalances.DataSource = null;
            bscAccount.Filter = strAccountFilter;
            grdAccountBalances.DataSource = bscAccount;
        }

        /// <summary>
        /// Handling this event stops the grid from showing its default error dialog.
        /// </summary>
        private void grdAccountBalances_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void grdAccountBalances_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

            // Skips validation while the grid has no data source, as during UpdateAccountFilter.
            if (grdAccountBalances.DataSource == null) return;
            // Only cells being edited are checked.
            if (grdAccountBalances[e.ColumnIndex, e.RowIndex].IsInEditMode == false) { return; }

            Utils.CheckCalc(grdAccountBalances, e);
        }
    }
}
