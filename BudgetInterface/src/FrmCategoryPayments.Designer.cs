namespace BudgetInterface
{
    partial class FrmCategoryPayments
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
            this.ctlPayments = new BudgetInterface.PaymentActualGrid();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlPayments
            // 
            this.ctlPayments.AllowEdits = true;
            this.ctlPayments.CategorySort = false;
            this.ctlPayments.CurrentCategory = null;
            this.ctlPayments.DefaultFromCategory = true;
            this.ctlPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlPayments.Location = new System.Drawing.Point(0, 0);
            this.ctlPayments.Name = "ctlPayments";
            this.ctlPayments.ReverseSort = false;
            this.ctlPayments.SaveColumnSettings = true;
            this.ctlPayments.ShowBorder = true;
            this.ctlPayments.ShowBudget = false;
            this.ctlPayments.ShowDelayAll = false;
            this.ctlPayments.ShowHelp = false;
            this.ctlPayments.ShowMenuDates = false;
            this.ctlPayments.Size = new System.Drawing.Size(800, 271);
            this.ctlPayments.TabIndex = 0;
            this.ctlPayments.UpdateEnabled = false;
            this.ctlPayments.UpdateEnable += new System.EventHandler(this.ctlPayments_UpdateEnable);
            this.ctlPayments.UpdateDisable += new System.EventHandler(this.ctlPayments_UpdateDisable);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 271);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(800, 29);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(718, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Cl&ose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FrmCategoryPayments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(800, 300);
            this.Controls.Add(this.ctlPayments);
            this.Controls.Add(this.pnlButtons);
            this.MinimizeBox = false;
            this.Name = "FrmCategoryPayments";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Payments";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BudgetInterface.PaymentActualGrid ctlPayments;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnClose;
    }
}
