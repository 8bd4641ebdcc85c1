namespace BudgetInterface
{
    partial class PaymentActualControl1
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
            this.components = new System.ComponentModel.Container();
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.bscAccount = new System.Windows.Forms.BindingSource(this.components);
            this.bscOtherAccount = new System.Windows.Forms.BindingSource(this.components);
            this.bscParty = new System.Windows.Forms.BindingSource(this.components);
            this.bscSplit = new System.Windows.Forms.BindingSource(this.components);
            this.lblDate = new System.Windows.Forms.Label();
            this.dtmTranDate = new System.Windows.Forms.DateTimePicker();
            this.rdoPayment = new System.Windows.Forms.RadioButton();
            this.rdoSplit = new System.Windows.Forms.RadioButton();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.cboAccount = new System.Windows.Forms.ComboBox();
            this.lblOtherAccount = new System.Windows.Forms.Label();
            this.cboOtherAccount = new System.Windows.Forms.ComboBox();
            this.lblParty = new System.Windows.Forms.Label();
            this.cboParty = new System.Windows.Forms.ComboBox();
            this.lblAmountIn = new System.Windows.Forms.Label();
            this.txtAmountIn = new System.Windows.Forms.TextBox();
            this.lblAmountOut = new System.Windows.Forms.Label();
            this.txtAmountOut = new System.Windows.Forms.TextBox();
            this.lblReference = new System.Windows.Forms.Label();
            this.txtReference = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.pnlSplit = new System.Windows.Forms.Panel();
            this.grdSplit = new System.Windows.Forms.DataGridView();
            this.colCategory = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDetailDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmountIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmountOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.navSplit = new System.Windows.Forms.BindingNavigator(this.components);
            this.btnAddPart = new System.Windows.Forms.ToolStripButton();
            this.btnDeletePart = new System.Windows.Forms.ToolStripButton();
            this.btnSeparate = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lblTotal = new System.Windows.Forms.ToolStripLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscOtherAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscSplit)).BeginInit();
            this.pnlSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSplit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navSplit)).BeginInit();
            this.navSplit.SuspendLayout();
            this.SuspendLayout();
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bscAccount
            // 
            this.bscAccount.DataMember = "Account";
            this.bscAccount.DataSource = this.CurrentDS;
            // 
            // bscOtherAccount
            // 
            this.bscOtherAccount.DataMember = "Account";
            this.bscOtherAccount.DataSource = this.CurrentDS;
            // 
            // bscParty
            // 
            this.bscParty.DataMember = "Party";
            this.bscParty.DataSource = this.CurrentDS;
            // 
            // bscSplit
            // 
            this.bscSplit.AllowNew = false;
            this.bscSplit.DataMember = "TranDetail";
            this.bscSplit.DataSource = this.CurrentDS;
            this.bscSplit.Filter = "TranID=-1";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(6, 9);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(33, 13);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "Date:";
            // 
            // dtmTranDate
            // 
            this.dtmTranDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmTranDate.Location = new System.Drawing.Point(80, 5);
            this.dtmTranDate.Name = "dtmTranDate";
            this.dtmTranDate.Size = new System.Drawing.Size(95, 20);
            this.dtmTranDate.TabIndex = 1;
            this.dtmTranDate.ValueChanged += new System.EventHandler(this.dtmTranDate_ValueChanged);
            // 
            // rdoPayment
            // 
            this.rdoPayment.AutoSize = true;
            this.rdoPayment.Checked = true;
            this.rdoPayment.Location = new System.Drawing.Point(280, 6);
            this.rdoPayment.Name = "rdoPayment";
            this.rdoPayment.Size = new System.Drawing.Size(66, 17);
            this.rdoPayment.TabIndex = 2;
            this.rdoPayment.TabStop = true;
            this.rdoPayment.Text = "Payment";
            this.toolTip1.SetToolTip(this.rdoPayment, "One category for the whole payment");
            this.rdoPayment.UseVisualStyleBackColor = true;
            // 
            // rdoSplit
            // 
            this.rdoSplit.AutoSize = true;
            this.rdoSplit.Location = new System.Drawing.Point(360, 6);
            this.rdoSplit.Name = "rdoSplit";
            this.rdoSplit.Size = new System.Drawing.Size(45, 17);
            this.rdoSplit.TabIndex = 3;
            this.rdoSplit.Text = "Split";
            this.toolTip1.SetToolTip(this.rdoSplit, "Show the parts of the payment, each with its own category and amount");
            this.rdoSplit.UseVisualStyleBackColor = true;
            this.rdoSplit.CheckedChanged += new System.EventHandler(this.rdoSplit_CheckedChanged);
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new System.Drawing.Point(6, 35);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(52, 13);
            this.lblCategory.TabIndex = 4;
            this.lblCategory.Text = "Category:";
            // 
            // cboCategory
            // 
            this.cboCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Location = new System.Drawing.Point(80, 31);
            this.cboCategory.MaxDropDownItems = 20;
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(355, 21);
            this.cboCategory.TabIndex = 5;
            this.toolTip1.SetToolTip(this.cboCategory, "The category of the payment, or (New Category) to add one");
            this.cboCategory.SelectionChangeCommitted += new System.EventHandler(this.cboCategory_SelectionChangeCommitted);
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(6, 61);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(50, 13);
            this.lblAccount.TabIndex = 6;
            this.lblAccount.Text = "Account:";
            // 
            // cboAccount
            // 
            this.cboAccount.DataSource = this.bscAccount;
            this.cboAccount.DisplayMember = "Account";
            this.cboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(80, 57);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(150, 21);
            this.cboAccount.TabIndex = 7;
            this.cboAccount.ValueMember = "AccountID";
            this.cboAccount.SelectionChangeCommitted += new System.EventHandler(this.cboAccount_SelectionChangeCommitted);
            // 
            // lblOtherAccount
            // 
            this.lblOtherAccount.AutoSize = true;
            this.lblOtherAccount.Location = new System.Drawing.Point(238, 61);
            this.lblOtherAccount.Name = "lblOtherAccount";
            this.lblOtherAccount.Size = new System.Drawing.Size(63, 13);
            this.lblOtherAccount.TabIndex = 8;
            this.lblOtherAccount.Text = "To account:";
            // 
            // cboOtherAccount
            // 
            this.cboOtherAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboOtherAccount.DataSource = this.bscOtherAccount;
            this.cboOtherAccount.DisplayMember = "Account";
            this.cboOtherAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOtherAccount.FormattingEnabled = true;
            this.cboOtherAccount.Location = new System.Drawing.Point(315, 57);
            this.cboOtherAccount.Name = "cboOtherAccount";
            this.cboOtherAccount.Size = new System.Drawing.Size(120, 21);
            this.cboOtherAccount.TabIndex = 9;
            this.toolTip1.SetToolTip(this.cboOtherAccount, "The other account of this transfer");
            this.cboOtherAccount.ValueMember = "AccountID";
            this.cboOtherAccount.SelectionChangeCommitted += new System.EventHandler(this.cboOtherAccount_SelectionChangeCommitted);
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Location = new System.Drawing.Point(6, 87);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new System.Drawing.Size(40, 13);
            this.lblParty.TabIndex = 10;
            this.lblParty.Text = "Payee:";
            // 
            // cboParty
            // 
            this.cboParty.DataSource = this.bscParty;
            this.cboParty.DisplayMember = "Party";
            this.cboParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParty.FormattingEnabled = true;
            this.cboParty.Location = new System.Drawing.Point(80, 83);
            this.cboParty.Name = "cboParty";
            this.cboParty.Size = new System.Drawing.Size(200, 21);
            this.cboParty.TabIndex = 11;
            this.toolTip1.SetToolTip(this.cboParty, "(optional) Delete clears the payee");
            this.cboParty.ValueMember = "PartyID";
            this.cboParty.SelectionChangeCommitted += new System.EventHandler(this.cboParty_SelectionChangeCommitted);
            this.cboParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboParty_KeyDown);
            // 
            // lblAmountIn
            // 
            this.lblAmountIn.AutoSize = true;
            this.lblAmountIn.Location = new System.Drawing.Point(6, 113);
            this.lblAmountIn.Name = "lblAmountIn";
            this.lblAmountIn.Size = new System.Drawing.Size(57, 13);
            this.lblAmountIn.TabIndex = 12;
            this.lblAmountIn.Text = "Amount In:";
            // 
            // txtAmountIn
            // 
            this.txtAmountIn.Location = new System.Drawing.Point(80, 109);
            this.txtAmountIn.Name = "txtAmountIn";
            this.txtAmountIn.Size = new System.Drawing.Size(90, 20);
            this.txtAmountIn.TabIndex = 13;
            this.txtAmountIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAmountIn, "Money received (a number or a calculation)");
            this.txtAmountIn.TextChanged += new System.EventHandler(this.txtAmountIn_TextChanged);
            this.txtAmountIn.Validating += new System.ComponentModel.CancelEventHandler(this.txtAmount_Validating);
            this.txtAmountIn.Validated += new System.EventHandler(this.txtAmountIn_Validated);
            // 
            // lblAmountOut
            // 
            this.lblAmountOut.AutoSize = true;
            this.lblAmountOut.Location = new System.Drawing.Point(190, 113);
            this.lblAmountOut.Name = "lblAmountOut";
            this.lblAmountOut.Size = new System.Drawing.Size(27, 13);
            this.lblAmountOut.TabIndex = 14;
            this.lblAmountOut.Text = "Out:";
            // 
            // txtAmountOut
            // 
            this.txtAmountOut.Location = new System.Drawing.Point(225, 109);
            this.txtAmountOut.Name = "txtAmountOut";
            this.txtAmountOut.Size = new System.Drawing.Size(90, 20);
            this.txtAmountOut.TabIndex = 15;
            this.txtAmountOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAmountOut, "Money paid out (a number or a calculation)");
            this.txtAmountOut.TextChanged += new System.EventHandler(this.txtAmountOut_TextChanged);
            this.txtAmountOut.Validating += new System.ComponentModel.CancelEventHandler(this.txtAmount_Validating);
            this.txtAmountOut.Validated += new System.EventHandler(this.txtAmountOut_Validated);
            // 
            // lblReference
            // 
            this.lblReference.AutoSize = true;
            this.lblReference.Location = new System.Drawing.Point(6, 139);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(60, 13);
            this.lblReference.TabIndex = 16;
            this.lblReference.Text = "Reference:";
            // 
            // txtReference
            // 
            this.txtReference.Location = new System.Drawing.Point(80, 135);
            this.txtReference.MaxLength = 10;
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(90, 20);
            this.txtReference.TabIndex = 17;
            this.toolTip1.SetToolTip(this.txtReference, "(optional) e.g. a cheque number");
            this.txtReference.TextChanged += new System.EventHandler(this.txtReference_TextChanged);
            this.txtReference.Validated += new System.EventHandler(this.txtReference_Validated);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(6, 165);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 13);
            this.lblDescription.TabIndex = 18;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(80, 161);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(355, 20);
            this.txtDescription.TabIndex = 19;
            this.toolTip1.SetToolTip(this.txtDescription, "Return saves the payment and closes the form");
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            this.txtDescription.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDescription_KeyDown);
            this.txtDescription.Validated += new System.EventHandler(this.txtDescription_Validated);
            // 
            // pnlSplit
            // 
            this.pnlSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSplit.Controls.Add(this.grdSplit);
            this.pnlSplit.Controls.Add(this.navSplit);
            this.pnlSplit.Location = new System.Drawing.Point(0, 187);
            this.pnlSplit.Name = "pnlSplit";
            this.pnlSplit.Size = new System.Drawing.Size(447, 115);
            this.pnlSplit.TabIndex = 20;
            this.pnlSplit.Visible = false;
            // 
            // grdSplit
            // 
            this.grdSplit.AllowUserToAddRows = false;
            this.grdSplit.AllowUserToDeleteRows = false;
            this.grdSplit.AutoGenerateColumns = false;
            this.grdSplit.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grdSplit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSplit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCategory,
            this.colDetailDescription,
            this.AmountIn,
            this.AmountOut});
            this.grdSplit.DataSource = this.bscSplit;
            this.grdSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSplit.Location = new System.Drawing.Point(0, 25);
            this.grdSplit.MultiSelect = false;
            this.grdSplit.Name = "grdSplit";
            this.grdSplit.RowHeadersWidth = 20;
            this.grdSplit.Size = new System.Drawing.Size(447, 90);
            this.grdSplit.TabIndex = 1;
            this.grdSplit.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSplit_CellEndEdit);
            this.grdSplit.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdSplit_CellValidating);
            this.grdSplit.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdSplit_DataError);
            // 
            // colCategory
            // 
            this.colCategory.DataPropertyName = "CategoryID";
            this.colCategory.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colCategory.HeaderText = "Category";
            this.colCategory.MaxDropDownItems = 20;
            this.colCategory.Name = "colCategory";
            this.colCategory.Width = 150;
            // 
            // colDetailDescription
            // 
            this.colDetailDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDetailDescription.DataPropertyName = "DetailDescription";
            this.colDetailDescription.HeaderText = "Description";
            this.colDetailDescription.Name = "colDetailDescription";
            // 
            // AmountIn
            // 
            this.AmountIn.DataPropertyName = "AmountIn";
            this.AmountIn.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.AmountIn.DefaultCellStyle.Format = "#,##0.00;;\"\"";
            this.AmountIn.HeaderText = "In";
            this.AmountIn.Name = "AmountIn";
            this.AmountIn.Width = 70;
            // 
            // AmountOut
            // 
            this.AmountOut.DataPropertyName = "AmountOut";
            this.AmountOut.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.AmountOut.DefaultCellStyle.Format = "#,##0.00;;\"\"";
            this.AmountOut.HeaderText = "Out";
            this.AmountOut.Name = "AmountOut";
            this.AmountOut.Width = 70;
            // 
            // navSplit
            // 
            this.navSplit.AddNewItem = null;
            this.navSplit.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.navSplit.BindingSource = this.bscSplit;
            this.navSplit.CountItem = null;
            this.navSplit.DeleteItem = null;
            this.navSplit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddPart,
            this.btnDeletePart,
            this.btnSeparate,
            this.bindingNavigatorSeparator1,
            this.lblTotal});
            this.navSplit.Location = new System.Drawing.Point(0, 0);
            this.navSplit.MoveFirstItem = null;
            this.navSplit.MoveLastItem = null;
            this.navSplit.MoveNextItem = null;
            this.navSplit.MovePreviousItem = null;
            this.navSplit.Name = "navSplit";
            this.navSplit.PositionItem = null;
            this.navSplit.Size = new System.Drawing.Size(447, 25);
            this.navSplit.TabIndex = 0;
            this.navSplit.Text = "bindingNavigator1";
            // 
            // btnAddPart
            // 
            this.btnAddPart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAddPart.Name = "btnAddPart";
            this.btnAddPart.Size = new System.Drawing.Size(56, 22);
            this.btnAddPart.Text = "Add part";
            this.btnAddPart.ToolTipText = "Add a part for the amount not yet given a category";
            this.btnAddPart.Click += new System.EventHandler(this.btnAddPart_Click);
            // 
            // btnDeletePart
            // 
            this.btnDeletePart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDeletePart.Name = "btnDeletePart";
            this.btnDeletePart.Size = new System.Drawing.Size(67, 22);
            this.btnDeletePart.Text = "Delete part";
            this.btnDeletePart.ToolTipText = "Delete the selected part";
            this.btnDeletePart.Click += new System.EventHandler(this.btnDeletePart_Click);
            // 
            // btnSeparate
            // 
            this.btnSeparate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSeparate.Name = "btnSeparate";
            this.btnSeparate.Size = new System.Drawing.Size(58, 22);
            this.btnSeparate.Text = "Separate";
            this.btnSeparate.ToolTipText = "Make the selected part a payment of its own";
            this.btnSeparate.Click += new System.EventHandler(this.btnSeparate_Click);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // lblTotal
            // 
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(34, 22);
            this.lblTotal.Text = "Total";
            // 
            // PaymentActualControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSplit);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtReference);
            this.Controls.Add(this.lblReference);
            this.Controls.Add(this.txtAmountOut);
            this.Controls.Add(this.lblAmountOut);
            this.Controls.Add(this.txtAmountIn);
            this.Controls.Add(this.lblAmountIn);
            this.Controls.Add(this.cboParty);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cboOtherAccount);
            this.Controls.Add(this.lblOtherAccount);
            this.Controls.Add(this.cboAccount);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.cboCategory);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.rdoSplit);
            this.Controls.Add(this.rdoPayment);
            this.Controls.Add(this.dtmTranDate);
            this.Controls.Add(this.lblDate);
            this.Name = "PaymentActualControl1";
            this.Size = new System.Drawing.Size(449, 304);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscOtherAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscSplit)).EndInit();
            this.bscAccount.Sort = "Account";
            this.bscOtherAccount.Sort = "Account";
            this.bscParty.Sort = "Party";
            this.bscSplit.Sort = "DetailID";
            this.pnlSplit.ResumeLayout(false);
            this.pnlSplit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSplit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navSplit)).EndInit();
            this.navSplit.ResumeLayout(false);
            this.navSplit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private BudgetBusiness.BudDS CurrentDS;
        private System.Windows.Forms.BindingSource bscAccount;
        private System.Windows.Forms.BindingSource bscOtherAccount;
        private System.Windows.Forms.BindingSource bscParty;
        private System.Windows.Forms.BindingSource bscSplit;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtmTranDate;
        private System.Windows.Forms.RadioButton rdoPayment;
        private System.Windows.Forms.RadioButton rdoSplit;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ComboBox cboCategory;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.ComboBox cboAccount;
        private System.Windows.Forms.Label lblOtherAccount;
        private System.Windows.Forms.ComboBox cboOtherAccount;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cboParty;
        private System.Windows.Forms.Label lblAmountIn;
        private System.Windows.Forms.TextBox txtAmountIn;
        private System.Windows.Forms.Label lblAmountOut;
        private System.Windows.Forms.TextBox txtAmountOut;
        private System.Windows.Forms.Label lblReference;
        private System.Windows.Forms.TextBox txtReference;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Panel pnlSplit;
        private System.Windows.Forms.DataGridView grdSplit;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDetailDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmountIn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmountOut;
        private System.Windows.Forms.BindingNavigator navSplit;
        private System.Windows.Forms.ToolStripButton btnAddPart;
        private System.Windows.Forms.ToolStripButton btnDeletePart;
        private System.Windows.Forms.ToolStripButton btnSeparate;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripLabel lblTotal;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
