namespace BudgetInterface.Controls
{
    partial class ShowResults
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grd = new System.Windows.Forms.DataGridView();
            this.colImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmountIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmountOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNoAction = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pnlData = new System.Windows.Forms.Panel();
            this.grdForecast = new BudgetInterface.PaymentForecastGrid();
            this.grdPayment = new BudgetInterface.PaymentActualGrid();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.acc = new BudgetInterface.AccountBalances();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnlHeading = new System.Windows.Forms.Panel();
            this.lblHeading = new System.Windows.Forms.Label();
            this.lblExplain = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            this.pnlData.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlHeading.SuspendLayout();
            this.SuspendLayout();
            // 
            // grd
            // 
            this.grd.AllowUserToAddRows = false;
            this.grd.AllowUserToDeleteRows = false;
            this.grd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grd.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colImage,
            this.colNumber,
            this.colTitle,
            this.colAmountIn,
            this.colAmountOut,
            this.colAction,
            this.colNoAction});
            this.grd.Location = new System.Drawing.Point(0, 0);
            this.grd.Name = "grd";
            this.grd.RowHeadersVisible = false;
            this.grd.Size = new System.Drawing.Size(684, 162);
            this.grd.TabIndex = 0;
            this.grd.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_RowEnter);
            this.grd.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
            this.grd.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grd_CellFormatting);
            // 
            // colImage
            // 
            this.colImage.HeaderText = "";
            this.colImage.Name = "colImage";
            this.colImage.Width = 20;
            // 
            // colNumber
            // 
            this.colNumber.HeaderText = "#";
            this.colNumber.Name = "colNumber";
            this.colNumber.ReadOnly = true;
            this.colNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNumber.Width = 30;
            // 
            // colTitle
            // 
            this.colTitle.HeaderText = "Payment Group";
            this.colTitle.Name = "colTitle";
            this.colTitle.ReadOnly = true;
            this.colTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTitle.Width = 195;
            // 
            // colAmountIn
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "#,##0.00";
            this.colAmountIn.DefaultCellStyle = dataGridViewCellStyle1;
            this.colAmountIn.HeaderText = "$ In";
            this.colAmountIn.Name = "colAmountIn";
            this.colAmountIn.ReadOnly = true;
            this.colAmountIn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAmountIn.Width = 75;
            // 
            // colAmountOut
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "#,##0.00";
            this.colAmountOut.DefaultCellStyle = dataGridViewCellStyle2;
            this.colAmountOut.HeaderText = "$ Out";
            this.colAmountOut.Name = "colAmountOut";
            this.colAmountOut.ReadOnly = true;
            this.colAmountOut.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAmountOut.Width = 75;
            // 
            // colAction
            // 
            this.colAction.HeaderText = "ACTION";
            this.colAction.Name = "colAction";
            this.colAction.ReadOnly = true;
            this.colAction.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAction.Width = 70;
            // 
            // colNoAction
            // 
            this.colNoAction.HeaderText = "No Action";
            this.colNoAction.Name = "colNoAction";
            this.colNoAction.Width = 50;
            // 
            // pnlData
            // 
            this.pnlData.Controls.Add(this.grdForecast);
            this.pnlData.Controls.Add(this.grdPayment);
            this.pnlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlData.Location = new System.Drawing.Point(0, 208);
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(1064, 110);
            this.pnlData.TabIndex = 2;
            // 
            // grdForecast
            // 
            this.grdForecast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.grdForecast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdForecast.Location = new System.Drawing.Point(0, 0);
            this.grdForecast.Name = "grdForecast";
            this.grdForecast.Size = new System.Drawing.Size(1064, 110);
            this.grdForecast.TabIndex = 1;
            // 
            // grdPayment
            // 
            this.grdPayment.AllowEdits = true;
            this.grdPayment.CategorySort = false;
            this.grdPayment.CurrentCategory = null;
            this.grdPayment.DefaultFromCategory = true;
            this.grdPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPayment.Location = new System.Drawing.Point(0, 0);
            this.grdPayment.Name = "grdPayment";
            this.grdPayment.ReverseSort = true;
            this.grdPayment.SaveColumnSettings = true;
            this.grdPayment.ShowBorder = false;
            this.grdPayment.ShowBudget = true;
            this.grdPayment.ShowDelayAll = false;
            this.grdPayment.ShowHelp = true;
            this.grdPayment.ShowMenuDates = false;
            this.grdPayment.Size = new System.Drawing.Size(1064, 110);
            this.grdPayment.TabIndex = 0;
            this.grdPayment.UpdateEnabled = false;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 203);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(674, 3);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.grd);
            this.pnlTop.Controls.Add(this.acc);
            this.pnlTop.Controls.Add(this.btnRefresh);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.pnlTop.Size = new System.Drawing.Size(1064, 172);
            this.pnlTop.TabIndex = 3;
            // 
            // acc
            // 
            this.acc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.acc.Location = new System.Drawing.Point(690, 0);
            this.acc.Name = "acc";
            this.acc.ShowButtons = false;
            this.acc.ShowImport = false;
            this.acc.ShowRecentBalance = true;
            this.acc.ShowReconcile = false;
            this.acc.ShowTotal = true;
            this.acc.ShowView = false;
            this.acc.Size = new System.Drawing.Size(371, 162);
            this.acc.TabIndex = 2;
            this.acc.ImportNow += new System.EventHandler(this.acc_ImportNow);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(116, 0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Regenerate";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // pnlHeading
            // 
            this.pnlHeading.Controls.Add(this.lblHeading);
            this.pnlHeading.Controls.Add(this.lblExplain);
            this.pnlHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeading.Location = new System.Drawing.Point(0, 172);
            this.pnlHeading.Name = "pnlHeading";
            this.pnlHeading.Size = new System.Drawing.Size(1064, 36);
            this.pnlHeading.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.Location = new System.Drawing.Point(3, 3);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(0, 15);
            this.lblHeading.TabIndex = 64;
            // 
            // lblExplain
            // 
            this.lblExplain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExplain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExplain.Location = new System.Drawing.Point(259, 5);
            this.lblExplain.Name = "lblExplain";
            this.lblExplain.Size = new System.Drawing.Size(802, 28);
            this.lblExplain.TabIndex = 63;
            // 
            // ShowResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlData);
            this.Controls.Add(this.pnlHeading);
            this.Controls.Add(this.pnlTop);
            this.Name = "ShowResults";
            this.Size = new System.Drawing.Size(1064, 318);
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.pnlData.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlHeading.ResumeLayout(false);
            this.pnlHeading.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView grd;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Button btnRefresh;
        private AccountBalances acc;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Label lblExplain;
        private PaymentActualGrid grdPayment;
        public System.Windows.Forms.Panel pnlData;
        public PaymentForecastGrid grdForecast;
        public System.Windows.Forms.Panel pnlHeading;
        private System.Windows.Forms.DataGridViewImageColumn colImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmountIn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmountOut;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAction;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colNoAction;
    }
}
