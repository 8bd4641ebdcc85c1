namespace BudgetInterface
{
    partial class FrmFind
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bscFind = new System.Windows.Forms.BindingSource(this.components);
            this.pnlCriteria = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.cbxImportText = new System.Windows.Forms.CheckBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtmFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtmTo = new System.Windows.Forms.DateTimePicker();
            this.cbxCategory = new System.Windows.Forms.CheckBox();
            this.cbxAccount = new System.Windows.Forms.CheckBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.grdFind = new System.Windows.Forms.DataGridView();
            this.colTranDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategoryPlusDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImportText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctlForecast = new BudgetInterface.PaymentForecastGrid();
            this.pnlChange = new System.Windows.Forms.Panel();
            this.lblChangeAll = new System.Windows.Forms.Label();
            this.btnChangeAll = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnCriteria = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bscFind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFind)).BeginInit();
            this.pnlCriteria.SuspendLayout();
            this.pnlChange.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // bscFind
            // 
            this.bscFind.AllowNew = false;
            this.bscFind.DataMember = "TranDetail";
            this.bscFind.Filter = "Mark = true";
            // 
            // pnlCriteria
            // 
            this.pnlCriteria.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pnlCriteria.Controls.Add(this.lblText);
            this.pnlCriteria.Controls.Add(this.txtText);
            this.pnlCriteria.Controls.Add(this.cbxImportText);
            this.pnlCriteria.Controls.Add(this.lblAmount);
            this.pnlCriteria.Controls.Add(this.txtAmount);
            this.pnlCriteria.Controls.Add(this.lblFrom);
            this.pnlCriteria.Controls.Add(this.dtmFrom);
            this.pnlCriteria.Controls.Add(this.lblTo);
            this.pnlCriteria.Controls.Add(this.dtmTo);
            this.pnlCriteria.Controls.Add(this.cbxCategory);
            this.pnlCriteria.Controls.Add(this.cbxAccount);
            this.pnlCriteria.Controls.Add(this.btnFind);
            this.pnlCriteria.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCriteria.Location = new System.Drawing.Point(0, 0);
            this.pnlCriteria.Name = "pnlCriteria";
            this.pnlCriteria.Size = new System.Drawing.Size(760, 86);
            this.pnlCriteria.TabIndex = 0;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(8, 10);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(28, 13);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "Text";
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(60, 7);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(200, 20);
            this.txtText.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtText, "Part of the description, payee or imported text of the payments to find");
            // 
            // cbxImportText
            // 
            this.cbxImportText.AutoSize = true;
            this.cbxImportText.Location = new System.Drawing.Point(270, 9);
            this.cbxImportText.Name = "cbxImportText";
            this.cbxImportText.Size = new System.Drawing.Size(106, 17);
            this.cbxImportText.TabIndex = 2;
            this.cbxImportText.Text = "Imported text only";
            this.toolTip1.SetToolTip(this.cbxImportText, "Look for the text only in the text of payments imported from the bank");
            this.cbxImportText.UseVisualStyleBackColor = true;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(400, 10);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(43, 13);
            this.lblAmount.TabIndex = 3;
            this.lblAmount.Text = "Amount";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(450, 7);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(90, 20);
            this.txtAmount.TabIndex = 4;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAmount, "Amount of the payments to find, in or out");
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(8, 36);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(30, 13);
            this.lblFrom.TabIndex = 5;
            this.lblFrom.Text = "From";
            // 
            // dtmFrom
            // 
            this.dtmFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmFrom.Location = new System.Drawing.Point(60, 33);
            this.dtmFrom.Name = "dtmFrom";
            this.dtmFrom.ShowCheckBox = true;
            this.dtmFrom.Size = new System.Drawing.Size(130, 20);
            this.dtmFrom.TabIndex = 6;
            this.toolTip1.SetToolTip(this.dtmFrom, "Earliest date of the payments to find (untick for no limit)");
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(200, 36);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(20, 13);
            this.lblTo.TabIndex = 7;
            this.lblTo.Text = "To";
            // 
            // dtmTo
            // 
            this.dtmTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmTo.Location = new System.Drawing.Point(230, 33);
            this.dtmTo.Name = "dtmTo";
            this.dtmTo.ShowCheckBox = true;
            this.dtmTo.Size = new System.Drawing.Size(130, 20);
            this.dtmTo.TabIndex = 8;
            this.toolTip1.SetToolTip(this.dtmTo, "Latest date of the payments to find (untick for no limit)");
            // 
            // cbxCategory
            // 
            this.cbxCategory.AutoSize = true;
            this.cbxCategory.Location = new System.Drawing.Point(8, 61);
            this.cbxCategory.Name = "cbxCategory";
            this.cbxCategory.Size = new System.Drawing.Size(68, 17);
            this.cbxCategory.TabIndex = 9;
            this.cbxCategory.Text = "Category";
            this.toolTip1.SetToolTip(this.cbxCategory, "Find only payments in this category or group");
            this.cbxCategory.UseVisualStyleBackColor = true;
            // 
            // cbxAccount
            // 
            this.cbxAccount.AutoSize = true;
            this.cbxAccount.Location = new System.Drawing.Point(270, 61);
            this.cbxAccount.Name = "cbxAccount";
            this.cbxAccount.Size = new System.Drawing.Size(66, 17);
            this.cbxAccount.TabIndex = 10;
            this.cbxAccount.Text = "Account";
            this.toolTip1.SetToolTip(this.cbxAccount, "Find only payments in this account");
            this.cbxAccount.UseVisualStyleBackColor = true;
            // 
            // btnFind
            // 
            this.btnFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFind.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnFind.Location = new System.Drawing.Point(673, 56);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(75, 23);
            this.btnFind.TabIndex = 11;
            this.btnFind.Text = "&Find";
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // grdFind
            // 
            this.grdFind.AllowUserToAddRows = false;
            this.grdFind.AllowUserToDeleteRows = false;
            this.grdFind.AutoGenerateColumns = false;
            this.grdFind.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdFind.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdFind.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTranDate,
            this.colAccount,
            this.colCategoryPlusDescription,
            this.colParty,
            this.colImportText,
            this.colAmount});
            this.grdFind.DataSource = this.bscFind;
            this.grdFind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFind.Location = new System.Drawing.Point(0, 86);
            this.grdFind.MultiSelect = false;
            this.grdFind.Name = "grdFind";
            this.grdFind.ReadOnly = true;
            this.grdFind.RowHeadersWidth = 15;
            this.grdFind.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdFind.Size = new System.Drawing.Size(760, 155);
            this.grdFind.TabIndex = 1;
            this.grdFind.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdFind_CellFormatting);
            this.grdFind.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdFind_CellMouseDoubleClick);
            // 
            // colTranDate
            // 
            this.colTranDate.DataPropertyName = "TranDate";
            this.colTranDate.HeaderText = "Date";
            this.colTranDate.Name = "colTranDate";
            this.colTranDate.ReadOnly = true;
            this.colTranDate.Width = 80;
            // 
            // colAccount
            // 
            this.colAccount.DataPropertyName = "AccountID";
            this.colAccount.HeaderText = "Account";
            this.colAccount.Name = "colAccount";
            this.colAccount.ReadOnly = true;
            this.colAccount.Width = 90;
            // 
            // colCategoryPlusDescription
            // 
            this.colCategoryPlusDescription.DataPropertyName = "CategoryPlusDescription";
            this.colCategoryPlusDescription.HeaderText = "Category: Description";
            this.colCategoryPlusDescription.Name = "colCategoryPlusDescription";
            this.colCategoryPlusDescription.ReadOnly = true;
            this.colCategoryPlusDescription.Width = 220;
            // 
            // colParty
            // 
            this.colParty.DataPropertyName = "Party";
            this.colParty.HeaderText = "Payee";
            this.colParty.Name = "colParty";
            this.colParty.ReadOnly = true;
            // 
            // colImportText
            // 
            this.colImportText.DataPropertyName = "ImportText";
            this.colImportText.HeaderText = "Imported Text";
            this.colImportText.Name = "colImportText";
            this.colImportText.ReadOnly = true;
            this.colImportText.Width = 130;
            // 
            // colAmount
            // 
            this.colAmount.DataPropertyName = "Amount";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "#,##0.00";
            this.colAmount.DefaultCellStyle = dataGridViewCellStyle1;
            this.colAmount.HeaderText = "$";
            this.colAmount.Name = "colAmount";
            this.colAmount.ReadOnly = true;
            this.colAmount.Width = 80;
            // 
            // ctlForecast
            // 
            this.ctlForecast.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctlForecast.Location = new System.Drawing.Point(0, 241);
            this.ctlForecast.Name = "ctlForecast";
            this.ctlForecast.Size = new System.Drawing.Size(760, 150);
            this.ctlForecast.TabIndex = 2;
            // 
            // pnlChange
            // 
            this.pnlChange.BackColor = System.Drawing.SystemColors.Info;
            this.pnlChange.Controls.Add(this.lblChangeAll);
            this.pnlChange.Controls.Add(this.btnChangeAll);
            this.pnlChange.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlChange.Location = new System.Drawing.Point(0, 391);
            this.pnlChange.Name = "pnlChange";
            this.pnlChange.Size = new System.Drawing.Size(760, 60);
            this.pnlChange.TabIndex = 3;
            // 
            // lblChangeAll
            // 
            this.lblChangeAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChangeAll.Location = new System.Drawing.Point(8, 4);
            this.lblChangeAll.Name = "lblChangeAll";
            this.lblChangeAll.Size = new System.Drawing.Size(650, 52);
            this.lblChangeAll.TabIndex = 0;
            // 
            // btnChangeAll
            // 
            this.btnChangeAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeAll.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnChangeAll.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnChangeAll.Location = new System.Drawing.Point(673, 18);
            this.btnChangeAll.Name = "btnChangeAll";
            this.btnChangeAll.Size = new System.Drawing.Size(75, 23);
            this.btnChangeAll.TabIndex = 1;
            this.btnChangeAll.Text = "Change &All";
            this.toolTip1.SetToolTip(this.btnChangeAll, "Move all the payments found to the new category");
            this.btnChangeAll.UseVisualStyleBackColor = false;
            this.btnChangeAll.Click += new System.EventHandler(this.btnChangeAll_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pnlButtons.Controls.Add(this.lblCount);
            this.pnlButtons.Controls.Add(this.btnCriteria);
            this.pnlButtons.Controls.Add(this.btnSelect);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 451);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(760, 29);
            this.pnlButtons.TabIndex = 4;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(8, 8);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 13);
            this.lblCount.TabIndex = 0;
            // 
            // btnCriteria
            // 
            this.btnCriteria.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCriteria.Location = new System.Drawing.Point(493, 3);
            this.btnCriteria.Name = "btnCriteria";
            this.btnCriteria.Size = new System.Drawing.Size(85, 23);
            this.btnCriteria.TabIndex = 1;
            this.btnCriteria.Text = "Hide Criteria";
            this.btnCriteria.UseVisualStyleBackColor = true;
            this.btnCriteria.Click += new System.EventHandler(this.btnCriteria_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSelect.Location = new System.Drawing.Point(588, 3);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "&Select";
            this.toolTip1.SetToolTip(this.btnSelect, "Use the selected payment");
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(673, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Cl&ose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FrmFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.grdFind);
            this.Controls.Add(this.ctlForecast);
            this.Controls.Add(this.pnlChange);
            this.Controls.Add(this.pnlCriteria);
            this.Controls.Add(this.pnlButtons);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "FrmFind";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find Payments";
            ((System.ComponentModel.ISupportInitialize)(this.bscFind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFind)).EndInit();
            this.pnlCriteria.ResumeLayout(false);
            this.pnlCriteria.PerformLayout();
            this.pnlChange.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bscFind;
        private System.Windows.Forms.Panel pnlCriteria;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.CheckBox cbxImportText;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtmFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtmTo;
        private System.Windows.Forms.CheckBox cbxCategory;
        private System.Windows.Forms.CheckBox cbxAccount;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.DataGridView grdFind;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTranDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCategoryPlusDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImportText;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private BudgetInterface.PaymentForecastGrid ctlForecast;
        private System.Windows.Forms.Panel pnlChange;
        private System.Windows.Forms.Label lblChangeAll;
        private System.Windows.Forms.Button btnChangeAll;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btnCriteria;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
