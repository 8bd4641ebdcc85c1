namespace BudgetInterface
{
    partial class SelectIncome
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected BudgetBusiness.BudDS CurrentDS;
        private System.Windows.Forms.ComboBox cboPeriodicity;
        private System.Windows.Forms.NumericUpDown nPeriodsNumericUpDown;
        private System.Windows.Forms.BindingSource bscPeriodicities;
        private System.Windows.Forms.BindingSource bscSetting;
        private System.Windows.Forms.DateTimePicker dtmNextDate;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.bscSetting = new System.Windows.Forms.BindingSource(this.components);
            this.cboPeriodicity = new System.Windows.Forms.ComboBox();
            this.bscPeriodicities = new System.Windows.Forms.BindingSource(this.components);
            this.nPeriodsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.dtmNextDate = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPeriodicities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPeriodsNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bscSetting
            // 
            this.bscSetting.AllowNew = false;
            this.bscSetting.DataMember = "Settings";
            this.bscSetting.DataSource = this.CurrentDS;
            // 
            // cboPeriodicity
            // 
            this.cboPeriodicity.DataSource = this.bscPeriodicities;
            this.cboPeriodicity.DisplayMember = "Description";
            this.cboPeriodicity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriodicity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboPeriodicity.FormattingEnabled = true;
            this.cboPeriodicity.Location = new System.Drawing.Point(47, 0);
            this.cboPeriodicity.Name = "cboPeriodicity";
            this.cboPeriodicity.Size = new System.Drawing.Size(74, 21);
            this.cboPeriodicity.TabIndex = 4;
            this.cboPeriodicity.ValueMember = "Periodicity";
            this.cboPeriodicity.SelectedIndexChanged += new System.EventHandler(this.cboPeriodicity_SelectedIndexChanged);
            // 
            // bscPeriodicities
            // 
            this.bscPeriodicities.AllowNew = false;
            this.bscPeriodicities.DataMember = "Periodicities";
            this.bscPeriodicities.DataSource = this.CurrentDS;
            this.bscPeriodicities.Filter = "Periodicity<>\'O\'";
            // 
            // nPeriodsNumericUpDown
            // 
            this.nPeriodsNumericUpDown.Location = new System.Drawing.Point(2, 0);
            this.nPeriodsNumericUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nPeriodsNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPeriodsNumericUpDown.Name = "nPeriodsNumericUpDown";
            this.nPeriodsNumericUpDown.Size = new System.Drawing.Size(38, 20);
            this.nPeriodsNumericUpDown.TabIndex = 3;
            this.nPeriodsNumericUpDown.ThousandsSeparator = true;
            this.nPeriodsNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPeriodsNumericUpDown.ValueChanged += new System.EventHandler(this.nPeriodsNumericUpDown_ValueChanged);
            // 
            // dtmNextDate
            // 
            this.dtmNextDate.CustomFormat = "ddd dd MMM yy";
            this.dtmNextDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmNextDate.Location = new System.Drawing.Point(135, 0);
            this.dtmNextDate.Name = "dtmNextDate";
            this.dtmNextDate.Size = new System.Drawing.Size(122, 20);
            this.dtmNextDate.TabIndex = 5;
            this.dtmNextDate.CloseUp += new System.EventHandler(this.dtmNextDate_CloseUp);
            this.dtmNextDate.ValueChanged += new System.EventHandler(this.dtmNextDate_ValueChanged);
            this.dtmNextDate.DropDown += new System.EventHandler(this.dtmNextDate_DropDown);
            // 
            // SelectIncome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dtmNextDate);
            this.Controls.Add(this.cboPeriodicity);
            this.Controls.Add(this.nPeriodsNumericUpDown);
            this.Name = "SelectIncome";
            this.Size = new System.Drawing.Size(279, 32);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscPeriodicities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPeriodsNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
