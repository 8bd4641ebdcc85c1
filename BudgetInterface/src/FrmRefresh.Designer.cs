namespace BudgetInterface
{
    partial class FrmRefresh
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRefresh));
            this.bscScheduleDetail = new System.Windows.Forms.BindingSource(this.components);
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.btnReapply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dtmRecorded = new System.Windows.Forms.DateTimePicker();
            this.optAll = new System.Windows.Forms.RadioButton();
            this.optSelected = new System.Windows.Forms.RadioButton();
            this.cbxSplit = new System.Windows.Forms.CheckBox();
            this.imgHelp = new System.Windows.Forms.PictureBox();
            this.optCategory = new System.Windows.Forms.RadioButton();
            this.erpDate = new System.Windows.Forms.ErrorProvider(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cbxRecorded = new System.Windows.Forms.CheckBox();
            this.cbxSceduled = new System.Windows.Forms.CheckBox();
            this.dtmScheduled = new System.Windows.Forms.DateTimePicker();
            this.cbxInterestOnly = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bscScheduleDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpDate)).BeginInit();
            this.SuspendLayout();
            // 
            // bscScheduleDetail
            // 
            this.bscScheduleDetail.DataMember = "ScheduleDetail";
            this.bscScheduleDetail.DataSource = this.CurrentDS;
            this.bscScheduleDetail.Filter = "Amount>0";
            this.bscScheduleDetail.Sort = "Amount";
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnReapply
            // 
            this.btnReapply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReapply.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnReapply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReapply.Image = global::BudgetInterface.Properties.Resources.spanner;
            this.btnReapply.Location = new System.Drawing.Point(190, 207);
            this.btnReapply.Name = "btnReapply";
            this.btnReapply.Size = new System.Drawing.Size(103, 23);
            this.btnReapply.TabIndex = 14;
            this.btnReapply.TabStop = false;
            this.btnReapply.Text = "Regenerate ";
            this.btnReapply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReapply.UseVisualStyleBackColor = false;
            this.btnReapply.Click += new System.EventHandler(this.btnReapply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(300, 207);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // dtmRecorded
            // 
            this.dtmRecorded.CustomFormat = "dd MMM yy";
            this.dtmRecorded.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmRecorded.Location = new System.Drawing.Point(204, 120);
            this.dtmRecorded.Name = "dtmRecorded";
            this.dtmRecorded.Size = new System.Drawing.Size(109, 20);
            this.dtmRecorded.TabIndex = 26;
            this.dtmRecorded.ValueChanged += new System.EventHandler(this.dtmBackdate_ValueChanged);
            // 
            // optAll
            // 
            this.optAll.AutoSize = true;
            this.optAll.Checked = true;
            this.optAll.Location = new System.Drawing.Point(11, 47);
            this.optAll.Name = "optAll";
            this.optAll.Size = new System.Drawing.Size(89, 17);
            this.optAll.TabIndex = 32;
            this.optAll.TabStop = true;
            this.optAll.Text = "All Categories";
            this.optAll.UseVisualStyleBackColor = true;
            this.optAll.CheckedChanged += new System.EventHandler(this.optAll_CheckedChanged);
            // 
            // optSelected
            // 
            this.optSelected.Location = new System.Drawing.Point(106, 47);
            this.optSelected.Name = "optSelected";
            this.optSelected.Size = new System.Drawing.Size(131, 17);
            this.optSelected.TabIndex = 33;
            this.optSelected.Text = "Selected Categories";
            this.optSelected.UseVisualStyleBackColor = true;
            this.optSelected.CheckedChanged += new System.EventHandler(this.optSelected_CheckedChanged);
            // 
            // cbxSplit
            // 
            this.cbxSplit.Checked = true;
            this.cbxSplit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSplit.Enabled = false;
            this.cbxSplit.Location = new System.Drawing.Point(61, 64);
            this.cbxSplit.Name = "cbxSplit";
            this.cbxSplit.Size = new System.Drawing.Size(276, 52);
            this.cbxSplit.TabIndex = 35;
            this.cbxSplit.Text = "Also Regenerate categories from split payments:";
            this.cbxSplit.UseVisualStyleBackColor = true;
            // 
            // imgHelp
            // 
            this.imgHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.imgHelp.Image = ((System.Drawing.Image)(resources.GetObject("imgHelp.Image")));
            this.imgHelp.Location = new System.Drawing.Point(363, 27);
            this.imgHelp.Name = "imgHelp";
            this.imgHelp.Size = new System.Drawing.Size(18, 20);
            this.imgHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgHelp.TabIndex = 52;
            this.imgHelp.TabStop = false;
            this.imgHelp.Click += new System.EventHandler(this.imgHelp_Click);
            // 
            // optCategory
            // 
            this.optCategory.Location = new System.Drawing.Point(243, 47);
            this.optCategory.Name = "optCategory";
            this.optCategory.Size = new System.Drawing.Size(138, 17);
            this.optCategory.TabIndex = 54;
            this.optCategory.Text = "Category";
            this.optCategory.UseVisualStyleBackColor = true;
            this.optCategory.CheckedChanged += new System.EventHandler(this.optCategory_CheckedChanged);
            // 
            // erpDate
            // 
            this.erpDate.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.erpDate.ContainerControl = this;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Maroon;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(388, 24);
            this.label1.TabIndex = 70;
            this.label1.Text = "Back-date or re-apply my budget \r\n";
            // 
            // cbxRecorded
            // 
            this.cbxRecorded.AutoSize = true;
            this.cbxRecorded.Location = new System.Drawing.Point(43, 120);
            this.cbxRecorded.Name = "cbxRecorded";
            this.cbxRecorded.Size = new System.Drawing.Size(144, 17);
            this.cbxRecorded.TabIndex = 71;
            this.cbxRecorded.Text = "Recorded payments from";
            this.cbxRecorded.UseVisualStyleBackColor = true;
            this.cbxRecorded.CheckedChanged += new System.EventHandler(this.cbxRecorded_CheckedChanged);
            // 
            // cbxSceduled
            // 
            this.cbxSceduled.AutoSize = true;
            this.cbxSceduled.Checked = true;
            this.cbxSceduled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSceduled.Location = new System.Drawing.Point(43, 172);
            this.cbxSceduled.Name = "cbxSceduled";
            this.cbxSceduled.Size = new System.Drawing.Size(148, 17);
            this.cbxSceduled.TabIndex = 73;
            this.cbxSceduled.Text = "Scheduled payments from";
            this.cbxSceduled.UseVisualStyleBackColor = true;
            this.cbxSceduled.CheckedChanged += new System.EventHandler(this.cbxSceduled_CheckedChanged);
            // 
            // dtmScheduled
            // 
            this.dtmScheduled.CustomFormat = "dd MMM yy";
            this.dtmScheduled.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmScheduled.Location = new System.Drawing.Point(204, 170);
            this.dtmScheduled.Name = "dtmScheduled";
            this.dtmScheduled.Size = new System.Drawing.Size(109, 20);
            this.dtmScheduled.TabIndex = 72;
            this.dtmScheduled.ValueChanged += new System.EventHandler(this.dtmScheduled_ValueChanged);
            // 
            // cbxInterestOnly
            // 
            this.cbxInterestOnly.AutoSize = true;
            this.cbxInterestOnly.Location = new System.Drawing.Point(43, 140);
            this.cbxInterestOnly.Name = "cbxInterestOnly";
            this.cbxInterestOnly.Size = new System.Drawing.Size(266, 17);
            this.cbxInterestOnly.TabIndex = 74;
            this.cbxInterestOnly.Text = "Recalculate Interest, without payment regeneration\r\n";
            this.cbxInterestOnly.UseVisualStyleBackColor = true;
            this.cbxInterestOnly.CheckedChanged += new System.EventHandler(this.cbxInterestOnly_CheckedChanged);
            // 
            // FrmRefresh
            // 
            this.AcceptButton = this.btnReapply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(388, 234);
            this.Controls.Add(this.cbxInterestOnly);
            this.Controls.Add(this.imgHelp);
            this.Controls.Add(this.cbxSceduled);
            this.Controls.Add(this.dtmScheduled);
            this.Controls.Add(this.cbxRecorded);
            this.Controls.Add(this.optCategory);
            this.Controls.Add(this.cbxSplit);
            this.Controls.Add(this.optSelected);
            this.Controls.Add(this.optAll);
            this.Controls.Add(this.dtmRecorded);
            this.Controls.Add(this.btnReapply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRefresh";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Regenerate Payments";
            this.Load += new System.EventHandler(this.FrmRefresh_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bscScheduleDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource bscScheduleDetail;
        protected BudgetBusiness.BudDS CurrentDS;
        private System.Windows.Forms.Button btnReapply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton optAll;
        private System.Windows.Forms.RadioButton optSelected;
        private System.Windows.Forms.CheckBox cbxSplit;
        private System.Windows.Forms.PictureBox imgHelp;
        private System.Windows.Forms.RadioButton optCategory;
        private System.Windows.Forms.ErrorProvider erpDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbxRecorded;
        private System.Windows.Forms.CheckBox cbxSceduled;
        public System.Windows.Forms.DateTimePicker dtmRecorded;
        public System.Windows.Forms.DateTimePicker dtmScheduled;
        private System.Windows.Forms.CheckBox cbxInterestOnly;
    }
}
