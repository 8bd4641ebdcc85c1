namespace BudgetInterface
{
    partial class FrmParties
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
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.bscParty = new System.Windows.Forms.BindingSource(this.components);
            this.grdParty = new System.Windows.Forms.DataGridView();
            this.colParty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.navParty = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdParty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navParty)).BeginInit();
            this.navParty.SuspendLayout();
            this.SuspendLayout();
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bscParty
            // 
            this.bscParty.DataMember = "Party";
            this.bscParty.DataSource = this.CurrentDS;
            this.bscParty.Filter = "PartyID<>-1";
            // 
            // grdParty
            // 
            this.grdParty.AllowUserToAddRows = false;
            this.grdParty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdParty.AutoGenerateColumns = false;
            this.grdParty.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grdParty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdParty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colParty});
            this.grdParty.DataSource = this.bscParty;
            this.grdParty.Location = new System.Drawing.Point(0, 25);
            this.grdParty.MultiSelect = false;
            this.grdParty.Name = "grdParty";
            this.grdParty.RowHeadersWidth = 24;
            this.grdParty.Size = new System.Drawing.Size(334, 296);
            this.grdParty.TabIndex = 1;
            this.grdParty.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdParty_CellValidating);
            this.grdParty.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdParty_DataError);
            this.grdParty.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.grdParty_UserDeletingRow);
            // 
            // colParty
            // 
            this.colParty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colParty.DataPropertyName = "Party";
            this.colParty.HeaderText = "Payee";
            this.colParty.Name = "colParty";
            this.colParty.ToolTipText = "Type over a name to rename the payee everywhere it is used";
            // 
            // navParty
            // 
            this.navParty.AddNewItem = null;
            this.navParty.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.navParty.BindingSource = this.bscParty;
            this.navParty.CountItem = this.bindingNavigatorCountItem;
            this.navParty.CountItemFormat = "{0} Payees";
            this.navParty.DeleteItem = null;
            this.navParty.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.btnAdd,
            this.btnDelete});
            this.navParty.Location = new System.Drawing.Point(0, 0);
            this.navParty.MoveFirstItem = null;
            this.navParty.MoveLastItem = null;
            this.navParty.MoveNextItem = null;
            this.navParty.MovePreviousItem = null;
            this.navParty.Name = "navParty";
            this.navParty.PositionItem = null;
            this.navParty.Size = new System.Drawing.Size(334, 25);
            this.navParty.TabIndex = 0;
            this.navParty.Text = "bindingNavigator1";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(54, 22);
            this.bindingNavigatorCountItem.Text = "{0} Payees";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of payees";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(33, 22);
            this.btnAdd.Text = "Add";
            this.btnAdd.ToolTipText = "Add a new payee";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(44, 22);
            this.btnDelete.Text = "Delete";
            this.btnDelete.ToolTipText = "Delete the selected payee, when nothing uses it";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(253, 327);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Cl&ose";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // FrmParties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(334, 356);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grdParty);
            this.Controls.Add(this.navParty);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(250, 200);
            this.Name = "FrmParties";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Payees";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmParties_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty)).EndInit();
            this.bscParty.Sort = "Party";
            ((System.ComponentModel.ISupportInitialize)(this.grdParty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navParty)).EndInit();
            this.navParty.ResumeLayout(false);
            this.navParty.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private BudgetBusiness.BudDS CurrentDS;
        private System.Windows.Forms.BindingSource bscParty;
        private System.Windows.Forms.DataGridView grdParty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParty;
        private System.Windows.Forms.BindingNavigator navParty;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.Button btnClose;
    }
}
