namespace BudgetInterface
{
    partial class FrmReconcile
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
            this.lblOpening = new System.Windows.Forms.Label();
            this.txtOpenDate = new System.Windows.Forms.TextBox();
            this.txtOpening = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtmDate = new System.Windows.Forms.DateTimePicker();
            this.lblBalance = new System.Windows.Forms.Label();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.lblPayments = new System.Windows.Forms.Label();
            this.txtPayments = new System.Windows.Forms.TextBox();
            this.lblCalculated = new System.Windows.Forms.Label();
            this.txtCalculated = new System.Windows.Forms.TextBox();
            this.lblDifference = new System.Windows.Forms.Label();
            this.txtDifference = new System.Windows.Forms.TextBox();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblOpening
            // 
            this.lblOpening.AutoSize = true;
            this.lblOpening.Location = new System.Drawing.Point(8, 11);
            this.lblOpening.Name = "lblOpening";
            this.lblOpening.Size = new System.Drawing.Size(83, 13);
            this.lblOpening.TabIndex = 0;
            this.lblOpening.Text = "Last reconciled:";
            // 
            // txtOpenDate
            // 
            this.txtOpenDate.Location = new System.Drawing.Point(110, 8);
            this.txtOpenDate.Name = "txtOpenDate";
            this.txtOpenDate.ReadOnly = true;
            this.txtOpenDate.Size = new System.Drawing.Size(76, 20);
            this.txtOpenDate.TabIndex = 1;
            this.txtOpenDate.TabStop = false;
            // 
            // txtOpening
            // 
            this.txtOpening.Location = new System.Drawing.Point(190, 8);
            this.txtOpening.Name = "txtOpening";
            this.txtOpening.ReadOnly = true;
            this.txtOpening.Size = new System.Drawing.Size(80, 20);
            this.txtOpening.TabIndex = 2;
            this.txtOpening.TabStop = false;
            this.txtOpening.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtOpening, "The balance the reconciliation starts from");
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(8, 37);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(81, 13);
            this.lblDate.TabIndex = 3;
            this.lblDate.Text = "Statement date:";
            // 
            // dtmDate
            // 
            this.dtmDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmDate.Location = new System.Drawing.Point(190, 34);
            this.dtmDate.Name = "dtmDate";
            this.dtmDate.Size = new System.Drawing.Size(80, 20);
            this.dtmDate.TabIndex = 4;
            this.toolTip1.SetToolTip(this.dtmDate, "The date of the bank statement\'s closing balance");
            this.dtmDate.ValueChanged += new System.EventHandler(this.dtmDate_ValueChanged);
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = true;
            this.lblBalance.Location = new System.Drawing.Point(8, 63);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(96, 13);
            this.lblBalance.TabIndex = 5;
            this.lblBalance.Text = "Statement balance:";
            // 
            // txtBalance
            // 
            this.txtBalance.Location = new System.Drawing.Point(190, 60);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Size = new System.Drawing.Size(80, 20);
            this.txtBalance.TabIndex = 6;
            this.txtBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtBalance, "The bank statement\'s closing balance");
            this.txtBalance.TextChanged += new System.EventHandler(this.txtBalance_TextChanged);
            this.txtBalance.Validating += new System.ComponentModel.CancelEventHandler(this.txtBalance_Validating);
            // 
            // lblPayments
            // 
            this.lblPayments.AutoSize = true;
            this.lblPayments.Location = new System.Drawing.Point(8, 93);
            this.lblPayments.Name = "lblPayments";
            this.lblPayments.Size = new System.Drawing.Size(56, 13);
            this.lblPayments.TabIndex = 7;
            this.lblPayments.Text = "Payments:";
            // 
            // txtPayments
            // 
            this.txtPayments.Location = new System.Drawing.Point(190, 90);
            this.txtPayments.Name = "txtPayments";
            this.txtPayments.ReadOnly = true;
            this.txtPayments.Size = new System.Drawing.Size(80, 20);
            this.txtPayments.TabIndex = 8;
            this.txtPayments.TabStop = false;
            this.txtPayments.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtPayments, "The payments of this account after the last reconciliation up to the statement date");
            // 
            // lblCalculated
            // 
            this.lblCalculated.AutoSize = true;
            this.lblCalculated.Location = new System.Drawing.Point(8, 119);
            this.lblCalculated.Name = "lblCalculated";
            this.lblCalculated.Size = new System.Drawing.Size(100, 13);
            this.lblCalculated.TabIndex = 9;
            this.lblCalculated.Text = "Calculated balance:";
            // 
            // txtCalculated
            // 
            this.txtCalculated.Location = new System.Drawing.Point(190, 116);
            this.txtCalculated.Name = "txtCalculated";
            this.txtCalculated.ReadOnly = true;
            this.txtCalculated.Size = new System.Drawing.Size(80, 20);
            this.txtCalculated.TabIndex = 10;
            this.txtCalculated.TabStop = false;
            this.txtCalculated.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDifference
            // 
            this.lblDifference.AutoSize = true;
            this.lblDifference.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDifference.Location = new System.Drawing.Point(8, 145);
            this.lblDifference.Name = "lblDifference";
            this.lblDifference.Size = new System.Drawing.Size(70, 13);
            this.lblDifference.TabIndex = 11;
            this.lblDifference.Text = "Difference:";
            // 
            // txtDifference
            // 
            this.txtDifference.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDifference.Location = new System.Drawing.Point(190, 142);
            this.txtDifference.Name = "txtDifference";
            this.txtDifference.ReadOnly = true;
            this.txtDifference.Size = new System.Drawing.Size(80, 20);
            this.txtDifference.TabIndex = 12;
            this.txtDifference.TabStop = false;
            this.txtDifference.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtDifference, "Statement balance less calculated balance: confirm, delay or correct payments until it is 0");
            // 
            // btnFinish
            // 
            this.btnFinish.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnFinish.Enabled = false;
            this.btnFinish.Location = new System.Drawing.Point(114, 174);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(75, 23);
            this.btnFinish.TabIndex = 13;
            this.btnFinish.Text = "&Finish";
            this.toolTip1.SetToolTip(this.btnFinish, "Reconcile the account on the statement date and confirm its payments up to it");
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.Location = new System.Drawing.Point(195, 174);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmReconcile
            // 
            this.AcceptButton = this.btnFinish;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(180)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(280, 206);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.txtDifference);
            this.Controls.Add(this.lblDifference);
            this.Controls.Add(this.txtCalculated);
            this.Controls.Add(this.lblCalculated);
            this.Controls.Add(this.txtPayments);
            this.Controls.Add(this.lblPayments);
            this.Controls.Add(this.txtBalance);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.dtmDate);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.txtOpening);
            this.Controls.Add(this.txtOpenDate);
            this.Controls.Add(this.lblOpening);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReconcile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Reconcile";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmReconcile_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmReconcile_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblOpening;
        private System.Windows.Forms.TextBox txtOpenDate;
        private System.Windows.Forms.TextBox txtOpening;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtmDate;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Label lblPayments;
        private System.Windows.Forms.TextBox txtPayments;
        private System.Windows.Forms.Label lblCalculated;
        private System.Windows.Forms.TextBox txtCalculated;
        private System.Windows.Forms.Label lblDifference;
        private System.Windows.Forms.TextBox txtDifference;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
