/*
 * A dialog that moves every uncommitted payment in a chosen set of accounts to a date the user
 * picks. The caller must call SetDatasource before showing it, since that stores the dataset, main
 * form and account list and sets the date picker's range. On Delay, the user confirms, and pending
 * changes may be saved first. The form then calls DelayUncommitted on the transaction details and
 * reports how many payments it moved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface {
    public class FrmDelayNonReg : Form {
        BudDS CurrentDS;
        FrmMain MainForm;
        List<BudDS.AccountRow> AccountList;
        private IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private Panel panel2;
        private ToolTip toolTip1;
        private Label label1;
        private Panel pnlAboveTab;
        public PictureBox picFind;
        private Label label3;
        private Label lblView;
        private Label label2;
        private Label label4;
        public DateTimePicker dtm;
        private CheckBox cbxSave;
        private Label lbl;
        private ErrorProvider errorProvider1;

        public FrmDelayNonReg() {
            InitializeComponent();
        }

        /// <summary>
        /// btnOK_Click depends on the fields set here. An empty title is shown as "All Accounts".
        /// </summary>
        public void SetDatasource(BudDS ds, FrmMain MainForm,
            List<BudDS.AccountRow> AccountList, string AccountTitle) {
            CurrentDS = ds;
            this.MainForm = MainForm;
            if (AccountTitle == "") {
                AccountTitle = "All Accounts";
            }
            this.AccountList = AccountList;
            lbl.Text = AccountTitle;
            dtm.Value = DateTime.Today.AddDays(1);
            dtm.CustomFormat = BudDS.DateFormat + " ddd";
            // The earliest date allowed is what RegenFromDate returns. If that is more than 10
            // days before today, a warning is attached to the picker.
            dtm.MinDate = ds.RegenFromDate(true);
            if (dtm.MinDate < DateTime.Today.AddDays(-10)) {
                errorProvider1.SetError(dtm, "Tracking data is more than 10 days out-of-date");
            }
            // The latest date is one month from today, or the day after PlanningDate if that is
            // sooner. For example, with today 1 March and PlanningDate 10 March, the limit is 11
            // March.
            DateTime MaxDate = DateTime.Today.AddMonths(1);
            if (ds.PlanningDate < MaxDate) {
                MaxDate = ds.PlanningDate.AddDays(1);
            }
            dtm.MaxDate = MaxDate;
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // A warning set in SetDatasource is shown above the question, followed by a blank
            // line.
            string s = errorProvider1.GetError(dtm);
            if (s != "") {
                s += "\n\n";
            }
            if (MessageBox.Show(
                s + "Do you want to delay all uncommitted payments " +
                "\n(carry-overs and planned irregular payments) " +
                "\nin " + lbl.Text +
                " until " + dtm.Value.ToString(BudDS.DateFormat) + "?",
                "Delay All", MessageBoxButtons.OKCancel) ==
                DialogResult.Cancel) {
                // btnOK has DialogResult OK, so without this reset the form would close even after
                // Cancel.
                DialogResult = DialogResult.None;
                return;
            }
            Cursor = Cursors.WaitCursor;
            MainForm.ShowCurrentStatus("Delaying uncommitted payments...");
            // The save happens before the delay changes data, and only when the box is checked and
            // there are unsaved changes.
            if (cbxSave.Checked && CurrentDS.HasChanges()) {
                CurrentDS.SaveDSAll();
            }
            // The return value is reported to the user as the number of payments delayed.
            int cnt = CurrentDS.TranDetail.DelayUncommitted(
                dtm.Value, AccountList);
            MainForm.ShowCurrentStatus("");
            Cursor = Cursors.Default;
            s = " payments were delayed";
            MessageBox.Show(cnt.ToString() + s, "Delay All");
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The OK and Cancel buttons close the dialog through their DialogResult values. cbxSave
        /// starts checked.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            btnOK = new Button();
            btnCancel = new Button();
            label4 = new Label();
            panel2 = new Panel();
            lbl = new Label();
            pnlAboveTab = new Panel();
            label2 = new Label();
            picFind = new PictureBox();
            label3 = new Label();
            lblView = new Label();
            label1 = new Label();
            dtm = new DateTimePicker();
            toolTip1 = new ToolTip(components);
            cbxSave = new CheckBox();
            errorProvider1 = new ErrorProvider(components);
            panel2.SuspendLayout();
            pnlAboveTab.SuspendLayout();
            ((ISupportInitialize)picFind).BeginInit();
            ((ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            // btnOK
            btnOK.BackColor = SystemColors.GradientActiveCaption;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnOK.Location = new Point(169, 128);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 3;
            btnOK.TabStop = false;
            btnOK.Text = "&Delay";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += new EventHandler(btnOK_Click);
            // btnCancel
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(250, 128);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 4;
            btnCancel.TabStop = false;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // label4
            label4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
            label4.Location = new Point(3, 78);
            label4.Name = "label4";
            label4.Size = new Size(320, 49);
            label4.TabIndex = 5;
            label4.Text = "Delay all carry-overs and planned irregular payments, usually until after the next income, in order to see what you can afford.\r\n(These payments build up on the day after the Track-To date.)";
            // panel2
            panel2.Controls.Add(lbl);
            panel2.Controls.Add(pnlAboveTab);
            panel2.Controls.Add(label1);
            panel2.Controls.Add(dtm);
            panel2.Location = new Point(0, 1);
            panel2.Name = "panel2";
            panel2.Size = new Size(338, 74);
            panel2.TabIndex = 6;
            // lbl
            lbl.BackColor = SystemColors.Window;
            lbl.Dock = DockStyle.Top;
            lbl.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbl.ForeColor = Color.Maroon;
            lbl.Location = new Point(0, 27);
            lbl.Name = "lbl";
            lbl.Size = new Size(338, 17);
            lbl.TabIndex = 64;
            lbl.TextAlign = ContentAlignment.TopCenter;
            // pnlAboveTab
            pnlAboveTab.BackColor = Color.Maroon;
            pnlAboveTab.Controls.Add(label2);
            pnlAboveTab.Controls.Add(picFind);
            pnlAboveTab.Controls.Add(label3);
            pnlAboveTab.Controls.Add(lblView);
            pnlAboveTab.Dock = DockStyle.Top;
            pnlAboveTab.Location = new Point(0, 0);
            pnlAboveTab.Name = "pnlAboveTab";
            pnlAboveTab.Size = new Size(338, 27);
            pnlAboveTab.TabIndex = 63;
            // label2
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label2.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Italic, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.White;
            label2.Location = new Point(42, -7);
            label2.Name = "label2";
            label2.Size = new Size(281, 40);
            label2.TabIndex = 13;
            label2.Text = "Delay all uncommitted payments";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // picFind
            picFind.Location = new Point(413, 4);
            picFind.Name = "picFind";
            picFind.Size = new Size(38, 28);
            picFind.TabIndex = 12;
            picFind.TabStop = false;
            // label3
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label3.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Italic, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.White;
            label3.Location = new Point(458, -3);
            label3.Name = "label3";
            label3.Size = new Size(0, 40);
            label3.TabIndex = 11;
            label3.Text = "View payments that fit the criteria";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // lblView
            lblView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblView.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblView.ForeColor = Color.White;
            lblView.Location = new Point(55, -3);
            lblView.Name = "lblView";
            lblView.Size = new Size(0, 40);
            lblView.TabIndex = 10;
            lblView.Text = "Set criteria for finding payments";
            lblView.TextAlign = ContentAlignment.MiddleLeft;
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(34, 53);
            label1.Name = "label1";
            label1.Size = new Size(56, 13);
            label1.TabIndex = 27;
            label1.Text = "Delay until";
            // dtm
            dtm.CustomFormat = "dd MMM yy";
            dtm.Format = DateTimePickerFormat.Custom;
            dtm.Location = new Point(109, 47);
            dtm.Name = "dtm";
            dtm.Size = new Size(116, 20);
            dtm.TabIndex = 26;
            // cbxSave
            cbxSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cbxSave.Checked = true;
            cbxSave.CheckState = CheckState.Checked;
            cbxSave.Location = new Point(13, 130);
            cbxSave.Name = "cbxSave";
            cbxSave.Size = new Size(164, 23);
            cbxSave.TabIndex = 55;
            cbxSave.TabStop = false;
            cbxSave.Text = "Save data before delaying";
            cbxSave.UseVisualStyleBackColor = true;
            // errorProvider1
            errorProvider1.ContainerControl = this;
            // FrmDelayNonReg
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(329, 154);
            ControlBox = false;
            Controls.Add(btnOK);
            Controls.Add(cbxSave);
            Controls.Add(panel2);
            Controls.Add(btnCancel);
            Controls.Add(label4);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "FrmDelayNonReg";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Delay All ";
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            pnlAboveTab.ResumeLayout(false);
            ((ISupportInitialize)picFind).EndInit();
            ((ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
        }
    }
}
