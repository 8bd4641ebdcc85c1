namespace BudgetInterface {
    partial class ShowNetBalance {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            CurrentDS.Settings.ShowNetBalanceChanged -= new System.EventHandler(UpdateCheck);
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
            this.optShow = new System.Windows.Forms.CheckBox();
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.lbl = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            this.SuspendLayout();
            // 
            // optShow
            // 
            this.optShow.Dock = System.Windows.Forms.DockStyle.Left;
            this.optShow.Location = new System.Drawing.Point(0, 3);
            this.optShow.Name = "optShow";
            this.optShow.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.optShow.Size = new System.Drawing.Size(21, 21);
            this.optShow.TabIndex = 10;
            this.optShow.TabStop = false;
            this.toolTip1.SetToolTip(this.optShow, "Whether to start the accounts balance from the following balance, or use entered " +
        "account balances");
            this.optShow.CheckedChanged += new System.EventHandler(this.autoUpdateCheckBox_CheckedChanged);
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lbl
            // 
            this.lbl.Location = new System.Drawing.Point(21, 1);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(153, 21);
            this.lbl.TabIndex = 11;
            this.lbl.Text = "Start accounts balance from:";
            this.lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(174, 1);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(76, 20);
            this.txtAmount.TabIndex = 12;
            this.txtAmount.Text = "0";
            this.txtAmount.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
            this.txtAmount.Validated += new System.EventHandler(this.txtAmount_Validated);
            this.txtAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAmount_KeyDown);
            this.txtAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtAmount_Validating);
            // 
            // ShowNetBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.optShow);
            this.Name = "ShowNetBalance";
            this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.Size = new System.Drawing.Size(281, 24);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.CheckBox optShow;
        protected BudgetBusiness.BudDS CurrentDS;
        private System.Windows.Forms.Label lbl;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
