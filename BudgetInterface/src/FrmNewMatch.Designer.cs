namespace BudgetInterface
{
    partial class FrmNewMatch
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
            this.lblBankText = new System.Windows.Forms.Label();
            this.txtBankText = new System.Windows.Forms.TextBox();
            this.lblMatchText = new System.Windows.Forms.Label();
            this.txtMatchText = new System.Windows.Forms.TextBox();
            this.cbxAccount = new System.Windows.Forms.CheckBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.lblParty = new System.Windows.Forms.Label();
            this.cboParty = new System.Windows.Forms.ComboBox();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty)).BeginInit();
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
            // lblBankText
            // 
            this.lblBankText.AutoSize = true;
            this.lblBankText.Location = new System.Drawing.Point(12, 12);
            this.lblBankText.Name = "lblBankText";
            this.lblBankText.Size = new System.Drawing.Size(82, 13);
            this.lblBankText.TabIndex = 0;
            this.lblBankText.Text = "Bank payment:";
            // 
            // txtBankText
            // 
            this.txtBankText.Location = new System.Drawing.Point(140, 9);
            this.txtBankText.Name = "txtBankText";
            this.txtBankText.ReadOnly = true;
            this.txtBankText.Size = new System.Drawing.Size(283, 20);
            this.txtBankText.TabIndex = 1;
            this.txtBankText.TabStop = false;
            this.toolTip1.SetToolTip(this.txtBankText, "The bank's text and memo: copy the part that identifies such payments into the rule");
            // 
            // lblMatchText
            // 
            this.lblMatchText.AutoSize = true;
            this.lblMatchText.Location = new System.Drawing.Point(12, 38);
            this.lblMatchText.Name = "lblMatchText";
            this.lblMatchText.Size = new System.Drawing.Size(122, 13);
            this.lblMatchText.TabIndex = 2;
            this.lblMatchText.Text = "When the text contains:";
            // 
            // txtMatchText
            // 
            this.txtMatchText.Location = new System.Drawing.Point(140, 35);
            this.txtMatchText.Name = "txtMatchText";
            this.txtMatchText.Size = new System.Drawing.Size(283, 20);
            this.txtMatchText.TabIndex = 3;
            this.toolTip1.SetToolTip(this.txtMatchText, "Payments whose Text + Memo + Ref contain this text follow the rule; * stands for any characters");
            // 
            // cbxAccount
            // 
            this.cbxAccount.AutoSize = true;
            this.cbxAccount.Location = new System.Drawing.Point(140, 61);
            this.cbxAccount.Name = "cbxAccount";
            this.cbxAccount.Size = new System.Drawing.Size(88, 17);
            this.cbxAccount.TabIndex = 4;
            this.cbxAccount.Text = "& Account is:";
            this.toolTip1.SetToolTip(this.cbxAccount, "Tick to apply the rule to this account\'s payments only");
            this.cbxAccount.UseMnemonic = false;
            this.cbxAccount.UseVisualStyleBackColor = true;
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new System.Drawing.Point(12, 87);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(92, 13);
            this.lblCategory.TabIndex = 5;
            this.lblCategory.Text = "Then Category is:";
            // 
            // cboCategory
            // 
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Location = new System.Drawing.Point(140, 84);
            this.cboCategory.MaxDropDownItems = 20;
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(200, 21);
            this.cboCategory.TabIndex = 6;
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Location = new System.Drawing.Point(12, 114);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new System.Drawing.Size(53, 13);
            this.lblParty.TabIndex = 7;
            this.lblParty.Text = "Payee is:";
            // 
            // cboParty
            // 
            this.cboParty.DataSource = this.bscParty;
            this.cboParty.DisplayMember = "Party";
            this.cboParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParty.FormattingEnabled = true;
            this.cboParty.Location = new System.Drawing.Point(140, 111);
            this.cboParty.Name = "cboParty";
            this.cboParty.Size = new System.Drawing.Size(200, 21);
            this.cboParty.TabIndex = 8;
            this.toolTip1.SetToolTip(this.cboParty, "(optional) Delete clears the payee");
            this.cboParty.ValueMember = "PartyID";
            this.cboParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboParty_KeyDown);
            // 
            // btnYes
            // 
            this.btnYes.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(140, 145);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.TabIndex = 9;
            this.btnYes.Text = "&Add Rule";
            this.toolTip1.SetToolTip(this.btnYes, "Save the rule and apply it to other payments with this text");
            this.btnYes.UseVisualStyleBackColor = false;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Location = new System.Drawing.Point(221, 145);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(121, 23);
            this.btnNo.TabIndex = 10;
            this.btnNo.Text = "&This payment only";
            this.toolTip1.SetToolTip(this.btnNo, "Give only this payment the category, without a rule");
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(348, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmNewMatch
            // 
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(435, 178);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.cboParty);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cboCategory);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.cbxAccount);
            this.Controls.Add(this.txtMatchText);
            this.Controls.Add(this.lblMatchText);
            this.Controls.Add(this.txtBankText);
            this.Controls.Add(this.lblBankText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNewMatch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Import Rule";
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty)).EndInit();
            this.bscParty.Sort = "Party";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private BudgetBusiness.BudDS CurrentDS;
        private System.Windows.Forms.BindingSource bscParty;
        private System.Windows.Forms.Label lblBankText;
        private System.Windows.Forms.TextBox txtBankText;
        private System.Windows.Forms.Label lblMatchText;
        private System.Windows.Forms.TextBox txtMatchText;
        private System.Windows.Forms.CheckBox cbxAccount;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ComboBox cboCategory;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cboParty;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
