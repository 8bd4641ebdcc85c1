namespace BudgetInterface {
    partial class UpdateOption {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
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
            this.autoUpdateCheckBox = new System.Windows.Forms.CheckBox();
            this.btnUpdateNow = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // autoUpdateCheckBox
            // 
            this.autoUpdateCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.autoUpdateCheckBox.Location = new System.Drawing.Point(0, 0);
            this.autoUpdateCheckBox.Name = "autoUpdateCheckBox";
            this.autoUpdateCheckBox.Size = new System.Drawing.Size(190, 24);
            this.autoUpdateCheckBox.TabIndex = 0;
            this.autoUpdateCheckBox.Text = "Update views after each change";
            this.toolTip1.SetToolTip(this.autoUpdateCheckBox, "Whether the views are updated after each change, or only when Update Now is clicked");
            this.autoUpdateCheckBox.CheckedChanged += new System.EventHandler(this.autoUpdateCheckBox_CheckedChanged);
            // 
            // btnUpdateNow
            // 
            this.btnUpdateNow.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnUpdateNow.Location = new System.Drawing.Point(190, 0);
            this.btnUpdateNow.Name = "btnUpdateNow";
            this.btnUpdateNow.Size = new System.Drawing.Size(85, 24);
            this.btnUpdateNow.TabIndex = 1;
            this.btnUpdateNow.Text = "Update Now";
            this.btnUpdateNow.UseVisualStyleBackColor = true;
            this.btnUpdateNow.Click += new System.EventHandler(this.btnUpdateNow_Click);
            // 
            // UpdateOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnUpdateNow);
            this.Controls.Add(this.autoUpdateCheckBox);
            this.Name = "UpdateOption";
            this.Size = new System.Drawing.Size(298, 24);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox autoUpdateCheckBox;
        private System.Windows.Forms.Button btnUpdateNow;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
