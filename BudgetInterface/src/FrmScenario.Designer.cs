namespace BudgetInterface
{
    partial class FrmScenario
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmScenario));
            this.grdScenario = new System.Windows.Forms.DataGridView();
            this.includeDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Indicator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScenarioID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scenarioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bscScenario = new System.Windows.Forms.BindingSource(this.components);
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.navScenario = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHide = new System.Windows.Forms.Button();
            this.cbxOptionalOnly = new System.Windows.Forms.CheckBox();
            this.ctlUpdateOption = new BudgetInterface.UpdateOption();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxRegenerate = new System.Windows.Forms.CheckBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imgHelp = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdScenario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscScenario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navScenario)).BeginInit();
            this.navScenario.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // grdScenario
            // 
            this.grdScenario.AllowUserToAddRows = false;
            this.grdScenario.AllowUserToOrderColumns = true;
            this.grdScenario.AutoGenerateColumns = false;
            this.grdScenario.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdScenario.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdScenario.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.includeDataGridViewCheckBoxColumn,
            this.Indicator,
            this.ScenarioID,
            this.scenarioDataGridViewTextBoxColumn,
            this.Description});
            this.grdScenario.DataSource = this.bscScenario;
            this.grdScenario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdScenario.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grdScenario.Location = new System.Drawing.Point(0, 24);
            this.grdScenario.Name = "grdScenario";
            this.grdScenario.RowHeadersWidth = 25;
            this.grdScenario.ShowEditingIcon = false;
            this.grdScenario.Size = new System.Drawing.Size(508, 192);
            this.grdScenario.TabIndex = 0;
            this.grdScenario.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdScenario_CellEndEdit);
            this.grdScenario.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdScenario_CellFormatting);
            this.grdScenario.CurrentCellDirtyStateChanged += new System.EventHandler(this.grdScenario_CurrentCellDirtyStateChanged);
            this.grdScenario.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdScenario_DataError);
            this.grdScenario.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.grdScenario_UserDeletingRow);
            // 
            // includeDataGridViewCheckBoxColumn
            // 
            this.includeDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.includeDataGridViewCheckBoxColumn.DataPropertyName = "Include";
            this.includeDataGridViewCheckBoxColumn.FillWeight = 76.14214F;
            this.includeDataGridViewCheckBoxColumn.HeaderText = "Active";
            this.includeDataGridViewCheckBoxColumn.Name = "includeDataGridViewCheckBoxColumn";
            this.includeDataGridViewCheckBoxColumn.Width = 40;
            // 
            // Indicator
            // 
            this.Indicator.DataPropertyName = "Indicator";
            this.Indicator.FillWeight = 27.65498F;
            this.Indicator.HeaderText = "Ind";
            this.Indicator.MaxInputLength = 2;
            this.Indicator.Name = "Indicator";
            this.Indicator.ToolTipText = "Symbol or abbreviation to indicate this scenario in reports";
            // 
            // ScenarioID
            // 
            this.ScenarioID.DataPropertyName = "ScenarioID";
            this.ScenarioID.HeaderText = "ScenarioID";
            this.ScenarioID.Name = "ScenarioID";
            this.ScenarioID.ReadOnly = true;
            this.ScenarioID.Visible = false;
            // 
            // scenarioDataGridViewTextBoxColumn
            // 
            this.scenarioDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.scenarioDataGridViewTextBoxColumn.DataPropertyName = "Scenario";
            this.scenarioDataGridViewTextBoxColumn.FillWeight = 119.211F;
            this.scenarioDataGridViewTextBoxColumn.HeaderText = "Scenario";
            this.scenarioDataGridViewTextBoxColumn.MaxInputLength = 20;
            this.scenarioDataGridViewTextBoxColumn.Name = "scenarioDataGridViewTextBoxColumn";
            this.scenarioDataGridViewTextBoxColumn.Width = 120;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.FillWeight = 176.9919F;
            this.Description.HeaderText = "Description";
            this.Description.MaxInputLength = 100;
            this.Description.Name = "Description";
            // 
            // bscScenario
            // 
            this.bscScenario.DataMember = "Scenario";
            this.bscScenario.DataSource = this.CurrentDS;
            this.bscScenario.Filter = "ScenarioID >0";
            this.bscScenario.Sort = "Scenario";
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // navScenario
            // 
            this.navScenario.AddNewItem = null;
            this.navScenario.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.navScenario.BindingSource = this.bscScenario;
            this.navScenario.CountItem = this.bindingNavigatorCountItem;
            this.navScenario.CountItemFormat = "{0} Scenarios";
            this.navScenario.DeleteItem = null;
            this.navScenario.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.navScenario.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint,
            this.btnCopy,
            this.toolStripSeparator1,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator2,
            this.btnAdd,
            this.btnDelete});
            this.navScenario.Location = new System.Drawing.Point(0, 216);
            this.navScenario.MoveFirstItem = null;
            this.navScenario.MoveLastItem = null;
            this.navScenario.MoveNextItem = null;
            this.navScenario.MovePreviousItem = null;
            this.navScenario.Name = "navScenario";
            this.navScenario.PositionItem = null;
            this.navScenario.Size = new System.Drawing.Size(508, 25);
            this.navScenario.TabIndex = 1;
            this.navScenario.Text = "bindingNavigator1";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(74, 22);
            this.bindingNavigatorCountItem.Text = "{0} Scenarios";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of payees";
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
            // btnCopy
            // 
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(55, 22);
            this.btnCopy.Text = "Copy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RightToLeftAutoMirrorImage = true;
            this.btnAdd.Size = new System.Drawing.Size(49, 22);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RightToLeftAutoMirrorImage = true;
            this.btnDelete.Size = new System.Drawing.Size(60, 22);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 58);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(50, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "&Close";
            this.toolTip1.SetToolTip(this.btnCancel, "Close this form and hide all scenario-related functions");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnHide);
            this.panel1.Controls.Add(this.cbxOptionalOnly);
            this.panel1.Controls.Add(this.ctlUpdateOption);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbxRegenerate);
            this.panel1.Controls.Add(this.btnApply);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 241);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(508, 84);
            this.panel1.TabIndex = 6;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // btnHide
            // 
            this.btnHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHide.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnHide.Location = new System.Drawing.Point(451, 58);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(50, 23);
            this.btnHide.TabIndex = 58;
            this.btnHide.TabStop = false;
            this.btnHide.Text = "&Min";
            this.toolTip1.SetToolTip(this.btnHide, "Minimise this form but keep showing  all scenario-ralated functions\r\n");
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // cbxOptionalOnly
            // 
            this.cbxOptionalOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxOptionalOnly.AutoSize = true;
            this.cbxOptionalOnly.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxOptionalOnly.Location = new System.Drawing.Point(12, 58);
            this.cbxOptionalOnly.Name = "cbxOptionalOnly";
            this.cbxOptionalOnly.Size = new System.Drawing.Size(145, 17);
            this.cbxOptionalOnly.TabIndex = 57;
            this.cbxOptionalOnly.TabStop = false;
            this.cbxOptionalOnly.Text = "Show scenario items only";
            this.cbxOptionalOnly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.cbxOptionalOnly, "Whether to only show budget items that are assigned to a scenario");
            this.cbxOptionalOnly.CheckedChanged += new System.EventHandler(this.cbxOptionalOnly_CheckedChanged);
            // 
            // ctlUpdateOption
            // 
            this.ctlUpdateOption.Location = new System.Drawing.Point(204, 31);
            this.ctlUpdateOption.Name = "ctlUpdateOption";
            this.ctlUpdateOption.Size = new System.Drawing.Size(298, 24);
            this.ctlUpdateOption.TabIndex = 56;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(213, 47);
            this.label1.TabIndex = 51;
            this.label1.Text = "Keep this form open or minimised while you assign budget items to scenarios, apply scenario activation and view results.";
            // 
            // cbxRegenerate
            // 
            this.cbxRegenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxRegenerate.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbxRegenerate.Checked = true;
            this.cbxRegenerate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxRegenerate.Image = global::BudgetInterface.Properties.Resources.spanner2;
            this.cbxRegenerate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbxRegenerate.Location = new System.Drawing.Point(212, 58);
            this.cbxRegenerate.Name = "cbxRegenerate";
            this.cbxRegenerate.Size = new System.Drawing.Size(95, 23);
            this.cbxRegenerate.TabIndex = 50;
            this.cbxRegenerate.Text = "Regenerate";
            this.cbxRegenerate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.cbxRegenerate, "Whether to regenerate planned payments after applying scenarios");
            this.cbxRegenerate.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(318, 58);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 49;
            this.btnApply.TabStop = false;
            this.btnApply.Text = "&Apply";
            this.toolTip1.SetToolTip(this.btnApply, "Activate/deactivate budget items in scenarios, according to whether the scenario is Active");
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // imgHelp
            // 
            this.imgHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgHelp.BackColor = System.Drawing.Color.White;
            this.imgHelp.Image = ((System.Drawing.Image)(resources.GetObject("imgHelp.Image")));
            this.imgHelp.Location = new System.Drawing.Point(485, 26);
            this.imgHelp.Name = "imgHelp";
            this.imgHelp.Size = new System.Drawing.Size(18, 20);
            this.imgHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgHelp.TabIndex = 71;
            this.imgHelp.TabStop = false;
            this.toolTip1.SetToolTip(this.imgHelp, "Help");
            this.imgHelp.Click += new System.EventHandler(this.imgHelp_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Maroon;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(508, 24);
            this.label5.TabIndex = 69;
            this.label5.Text = "Assign and activate/deactivate groups of budget items";
            // 
            // FrmScenario
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(508, 325);
            this.Controls.Add(this.imgHelp);
            this.Controls.Add(this.grdScenario);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.navScenario);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "FrmScenario";
            this.Text = "Edit Scenarios";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmParties_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdScenario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscScenario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navScenario)).EndInit();
            this.navScenario.ResumeLayout(false);
            this.navScenario.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BudgetBusiness.BudDS CurrentDS;
        private System.Windows.Forms.DataGridView grdScenario;
        private System.Windows.Forms.BindingSource bscScenario;
        private System.Windows.Forms.BindingNavigator navScenario;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton btnCopy;
        public System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbxRegenerate;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.ToolTip toolTip1;
        private UpdateOption ctlUpdateOption;
        protected System.Windows.Forms.CheckBox cbxOptionalOnly;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox imgHelp;
        private System.Windows.Forms.DataGridViewCheckBoxColumn includeDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Indicator;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScenarioID;
        private System.Windows.Forms.DataGridViewTextBoxColumn scenarioDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.Button btnHide;
    }
}
