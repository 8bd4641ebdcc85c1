namespace BudgetInterface
{
    partial class FrmContinue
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
            this.lblItem = new System.Windows.Forms.Label();
            this.lblStop = new System.Windows.Forms.Label();
            this.dtmStop = new System.Windows.Forms.DateTimePicker();
            this.cbxRestart = new System.Windows.Forms.CheckBox();
            this.dtmRestart = new System.Windows.Forms.DateTimePicker();
            this.lblScenario = new System.Windows.Forms.Label();
            this.cboScenario = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblItem
            // 
            this.lblItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItem.AutoEllipsis = true;
            this.lblItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem.Location = new System.Drawing.Point(12, 9);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(360, 30);
            this.lblItem.TabIndex = 0;
            this.lblItem.Text = "Budget item";
            // 
            // lblStop
            // 
            this.lblStop.AutoSize = true;
            this.lblStop.Location = new System.Drawing.Point(12, 48);
            this.lblStop.Name = "lblStop";
            this.lblStop.Size = new System.Drawing.Size(109, 13);
            this.lblStop.TabIndex = 1;
            this.lblStop.Text = "Stop payments from";
            // 
            // dtmStop
            // 
            this.dtmStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmStop.Location = new System.Drawing.Point(150, 45);
            this.dtmStop.Name = "dtmStop";
            this.dtmStop.Size = new System.Drawing.Size(120, 20);
            this.dtmStop.TabIndex = 2;
            this.toolTip1.SetToolTip(this.dtmStop, "No payments of this budget item are made on or after this date");
            // 
            // cbxRestart
            // 
            this.cbxRestart.AutoSize = true;
            this.cbxRestart.Location = new System.Drawing.Point(12, 76);
            this.cbxRestart.Name = "cbxRestart";
            this.cbxRestart.Size = new System.Drawing.Size(130, 17);
            this.cbxRestart.TabIndex = 3;
            this.cbxRestart.Text = "Restart payments from";
            this.toolTip1.SetToolTip(this.cbxRestart, "Add a similar budget item whose payments start again on this date");
            this.cbxRestart.UseVisualStyleBackColor = true;
            this.cbxRestart.CheckedChanged += new System.EventHandler(this.cbxRestart_CheckedChanged);
            // 
            // dtmRestart
            // 
            this.dtmRestart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmRestart.Location = new System.Drawing.Point(150, 73);
            this.dtmRestart.Name = "dtmRestart";
            this.dtmRestart.Size = new System.Drawing.Size(120, 20);
            this.dtmRestart.TabIndex = 4;
            // 
            // lblScenario
            // 
            this.lblScenario.AutoSize = true;
            this.lblScenario.Location = new System.Drawing.Point(30, 104);
            this.lblScenario.Name = "lblScenario";
            this.lblScenario.Size = new System.Drawing.Size(49, 13);
            this.lblScenario.TabIndex = 5;
            this.lblScenario.Text = "Scenario";
            // 
            // cboScenario
            // 
            this.cboScenario.DisplayMember = "Scenario";
            this.cboScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScenario.FormattingEnabled = true;
            this.cboScenario.Location = new System.Drawing.Point(150, 101);
            this.cboScenario.Name = "cboScenario";
            this.cboScenario.Size = new System.Drawing.Size(120, 21);
            this.cboScenario.TabIndex = 6;
            this.toolTip1.SetToolTip(this.cboScenario, "Which scenario the restarted budget item is in");
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(116, 135);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(206, 135);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmContinue
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 170);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboScenario);
            this.Controls.Add(this.lblScenario);
            this.Controls.Add(this.dtmRestart);
            this.Controls.Add(this.cbxRestart);
            this.Controls.Add(this.dtmStop);
            this.Controls.Add(this.lblStop);
            this.Controls.Add(this.lblItem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmContinue";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stop/Start Budget Item";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label lblStop;
        private System.Windows.Forms.DateTimePicker dtmStop;
        private System.Windows.Forms.CheckBox cbxRestart;
        private System.Windows.Forms.DateTimePicker dtmRestart;
        private System.Windows.Forms.Label lblScenario;
        private System.Windows.Forms.ComboBox cboScenario;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
