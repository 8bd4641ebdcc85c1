namespace BudgetInterface
{
    partial class FrmCategoryBudget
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
            this.ctlSchedule = new BudgetInterface.PaymentScheduleGrid();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.cbxRegenerate = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlSchedule
            // 
            this.ctlSchedule.CurrentCategory = null;
            this.ctlSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlSchedule.Location = new System.Drawing.Point(0, 0);
            this.ctlSchedule.Name = "ctlSchedule";
            this.ctlSchedule.ShowOptionColumn = false;
            this.ctlSchedule.ShowvsHistory = false;
            this.ctlSchedule.Size = new System.Drawing.Size(900, 271);
            this.ctlSchedule.TabIndex = 0;
            this.ctlSchedule.UpdateEnabled = false;
            this.ctlSchedule.CategorySelect += new BudgetInterface.CategorySelectEventHandler(this.ctlSchedule_CategorySelect);
            this.ctlSchedule.EditSeasons += new BudgetInterface.DetailEventHandler(this.ctlSchedule_EditSeasons);
            this.ctlSchedule.UpdateEnable += new System.EventHandler(this.ctlSchedule_UpdateEnable);
            this.ctlSchedule.UpdateDisable += new System.EventHandler(this.ctlSchedule_UpdateDisable);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pnlButtons.Controls.Add(this.cbxRegenerate);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 271);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(900, 29);
            this.pnlButtons.TabIndex = 1;
            // 
            // cbxRegenerate
            // 
            this.cbxRegenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxRegenerate.Image = global::BudgetInterface.Properties.Resources.spanner2;
            this.cbxRegenerate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbxRegenerate.Location = new System.Drawing.Point(715, 5);
            this.cbxRegenerate.Name = "cbxRegenerate";
            this.cbxRegenerate.Size = new System.Drawing.Size(92, 20);
            this.cbxRegenerate.TabIndex = 1;
            this.cbxRegenerate.TabStop = false;
            this.cbxRegenerate.Text = "Regenerate";
            this.cbxRegenerate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.cbxRegenerate, "Whether to regenerate planned payments in these categories, as this form is close" +
                    "d");
            this.cbxRegenerate.UseVisualStyleBackColor = false;
            this.cbxRegenerate.CheckedChanged += new System.EventHandler(this.cbxRegenerate_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(818, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Cl&ose";
            this.toolTip1.SetToolTip(this.btnClose, "Close form");
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmCategoryBudget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 300);
            this.Controls.Add(this.ctlSchedule);
            this.Controls.Add(this.pnlButtons);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "FrmCategoryBudget";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Budget Items";
            this.Shown += new System.EventHandler(this.FrmCategoryBudget_Shown);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BudgetInterface.PaymentScheduleGrid ctlSchedule;
        private System.Windows.Forms.Panel pnlButtons;
        public System.Windows.Forms.CheckBox cbxRegenerate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
