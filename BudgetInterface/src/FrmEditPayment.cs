/*
 * Hosts a dialog for editing one payment detail row of a BudDS data set, or for entering a new
 * one. Most editing happens in the embedded PaymentActualControl1; this form configures the
 * surrounding toolbar, status icon, Subtract checkbox and height from the current detail row, and
 * re-reads that row from the control after a category change, a confirm or a close. The
 * constructor must receive the data set and row before the form is shown; Shown then builds the
 * status message and size. Closing commits pending edits, can warn about reconciliations in
 * history mode and fix up descriptions. The caller reads the outcome from DialogResult: Abort for
 * delete, Ignore for add-and-subtract, OK or Cancel otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using BudgetBusiness;

namespace BudgetInterface {

    /// <summary>
    /// Allows the user to edit the details of a single payment in a Report, or to
    /// enter a new payment (where the command is Add Payment).
    /// </summary>
    public class FrmEditPayment : Form {

        /// <summary>
        /// Setting this false prevents the Add Payment button from being displayed.
        /// This is set false by (for example) Search where it is irrelevant.
        /// </summary>
        public bool ShowAddPayment = true;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Button btnClose;
        private PaymentActualControl1 ctlpaymentActual;
        private ErrorProvider erp;
        private Button btnCancel;
        private PictureBox pcbCarryover;
        private Label lblNew;
        private ToolTip toolTip1;
        private BindingNavigator navTranDetail;
        public ToolStripButton btnDelete;
        private ToolStripButton btnDayMInus;
        private ToolStripButton btnAddDay;
        private ToolStripButton btnSubtract;
        public ToolStripButton btnConfirm;
        private ToolStripButton btnSplit;
        public CheckBox cbxSubtract;
        public ToolStripButton btnArrears;
        private ToolStripButton btnwebsite;

        /// <summary>
        /// The image of the Confirm button, kept for restoring it
        /// </summary>
        Image ConfirmImage;

        /// <summary>
        /// The detail record being referenced
        /// </summary>
        BudDS.TranDetailRow td;

        /// <summary>
        /// The user's data
        /// </summary>
        protected BudDS CurrentDS;

        /// <summary>
        /// Used to delay separating the carryover
        /// </summary>
        public event TranDetailAddedEventHandler TranDetailToBeDelayed;

        /// <summary>
        /// Used to separate a debtors payment onceconfirmed
        /// </summary>
        public event TranDetailAddedEventHandler TranDetailToBeSeparated;

        /// <summary>
        /// Snapshot of accounts taken by the constructor in history mode. Only the keys are used
        /// and every value is 0. FormClosing walks these keys to find accounts whose reconciliation
        /// went out of balance during the edit.
        /// </summary>
        Dictionary<BudDS.AccountRow, float> acs = new Dictionary<BudDS.AccountRow, float>();

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The components container owns the ErrorProvider, ToolTip and BindingNavigator, so
            // disposing it releases them together.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditPayment));
            this.CurrentDS = new BudDS();
            this.btnClose = new Button();
            this.erp = new ErrorProvider(this.components);
            this.btnCancel = new Button();
            this.pcbCarryover = new PictureBox();
            this.lblNew = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.cbxSubtract = new CheckBox();
            this.navTranDetail = new BindingNavigator(this.components);
            this.btnwebsite = new ToolStripButton();
            this.btnDelete = new ToolStripButton();
            this.btnDayMInus = new ToolStripButton();
            this.btnAddDay = new ToolStripButton();
            this.btnConfirm = new ToolStripButton();
            this.btnSplit = new ToolStripButton();
            this.btnArrears = new ToolStripButton();
            this.btnSubtract = new ToolStripButton();
            this.ctlpaymentActual = new PaymentActualControl1();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCarryover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navTranDetail)).BeginInit();
            this.navTranDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.BackColor = SystemColors.GradientActiveCaption;
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new Point(390, 307);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(59, 23);
            this.btnClose.TabIndex = 13;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "Cl&ose";
            this.toolTip1.SetToolTip(this.btnClose, "Close form");
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // erp
            // 
            this.erp.ContainerControl = this;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(309, 307);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Cancel new payment");
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pcbCarryover
            // 
            this.pcbCarryover.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pcbCarryover.BackColor = Color.FromArgb(255, 255, 180);
            this.pcbCarryover.BackgroundImage = Properties.Resources.note12;
            this.pcbCarryover.BackgroundImageLayout = ImageLayout.Zoom;
            this.pcbCarryover.Location = new Point(386, 2);
            this.pcbCarryover.Name = "pcbCarryover";
            this.pcbCarryover.Size = new Size(22, 22);
            this.pcbCarryover.TabIndex = 20;
            this.pcbCarryover.TabStop = false;
            this.toolTip1.SetToolTip(this.pcbCarryover, "test");
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.BackColor = Color.FromArgb(255, 255, 180);
            this.lblNew.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblNew.ForeColor = Color.Red;
            this.lblNew.Location = new Point(245, 3);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new Size(106, 15);
            this.lblNew.TabIndex = 21;
            this.lblNew.Text = "NEW PAYMENT";
            // 
            // cbxSubtract
            // 
            this.cbxSubtract.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbxSubtract.BackColor = SystemColors.GradientActiveCaption;
            this.cbxSubtract.CheckAlign = ContentAlignment.TopLeft;
            this.cbxSubtract.Checked = true;
            this.cbxSubtract.CheckState = CheckState.Checked;
            this.cbxSubtract.Image = Properties.Resources.note13;
            this.cbxSubtract.ImageAlign = ContentAlignment.MiddleLeft;
            this.cbxSubtract.Location = new Point(300, 310);
            this.cbxSubtract.Name = "cbxSubtract";
            this.cbxSubtract.Size = new Size(82, 20);
            this.cbxSubtract.TabIndex = 49;
            this.cbxSubtract.TabStop = false;
            this.cbxSubtract.Text = "Subtract";
            this.cbxSubtract.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.cbxSubtract, "Whether to subtract this payment from relevant carry-over(s), as this edit form is closed");
            this.cbxSubtract.UseVisualStyleBackColor = false;
            // 
            // navTranDetail
            // 
            this.navTranDetail.AddNewItem = null;
            this.navTranDetail.BackColor = SystemColors.GradientActiveCaption;
            this.navTranDetail.CountItem = null;
            this.navTranDetail.CountItemFormat = "{0} Payments";
            this.navTranDetail.DeleteItem = null;
            this.navTranDetail.Dock = DockStyle.Bottom;
            this.navTranDetail.Items.AddRange(new ToolStripItem[] {
                this.btnwebsite,
                this.btnDelete,
                this.btnDayMInus,
                this.btnAddDay,
                this.btnConfirm,
                this.btnSplit,
                this.btnArrears,
                this.btnSubtract});
            this.navTranDetail.Location = new Point(0, 307);
            this.navTranDetail.MoveFirstItem = null;
            this.navTranDetail.MoveLastItem = null;
            this.navTranDetail.MoveNextItem = null;
            this.navTranDetail.MovePreviousItem = null;
            this.navTranDetail.Name = "navTranDetail";
            this.navTranDetail.PositionItem = null;
            this.navTranDetail.Size = new Size(449, 25);
            this.navTranDetail.TabIndex = 22;
            // 
            // btnwebsite
            // 
            this.btnwebsite.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnwebsite.Image = ((Image)(resources.GetObject("btnwebsite.Image")));
            this.btnwebsite.ImageTransparentColor = Color.White;
            this.btnwebsite.Name = "btnwebsite";
            this.btnwebsite.Size = new Size(23, 22);
            this.btnwebsite.ToolTipText = "Goto the website for this category";
            this.btnwebsite.Click += new EventHandler(this.btnwebsite_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RightToLeftAutoMirrorImage = true;
            this.btnDelete.Size = new Size(60, 22);
            this.btnDelete.Text = "Delete";
            this.btnDelete.ToolTipText = "Delete this recorded payment";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnDayMInus
            // 
            this.btnDayMInus.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnDayMInus.Image = ((Image)(resources.GetObject("btnDayMInus.Image")));
            this.btnDayMInus.ImageTransparentColor = Color.Magenta;
            this.btnDayMInus.Name = "btnDayMInus";
            this.btnDayMInus.Size = new Size(23, 22);
            this.btnDayMInus.Text = "-1";
            this.btnDayMInus.ToolTipText = "Move this payment one day earlier";
            this.btnDayMInus.Click += new EventHandler(this.btnDayMInus_Click);
            // 
            // btnAddDay
            // 
            this.btnAddDay.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnAddDay.Image = ((Image)(resources.GetObject("btnAddDay.Image")));
            this.btnAddDay.ImageTransparentColor = Color.Magenta;
            this.btnAddDay.Name = "btnAddDay";
            this.btnAddDay.Size = new Size(51, 22);
            this.btnAddDay.Text = "Day  +1";
            this.btnAddDay.ToolTipText = "Move this payment one day later";
            this.btnAddDay.Click += new EventHandler(this.btnAddDay_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Image = ((Image)(resources.GetObject("btnConfirm.Image")));
            this.btnConfirm.ImageTransparentColor = Color.Magenta;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(71, 22);
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // btnSplit
            // 
            this.btnSplit.Image = ((Image)(resources.GetObject("btnSplit.Image")));
            this.btnSplit.ImageTransparentColor = Color.Magenta;
            this.btnSplit.Name = "btnSplit";
            this.btnSplit.Size = new Size(50, 22);
            this.btnSplit.Text = "Split";
            this.btnSplit.ToolTipText = "Split this payment into more than one category";
            this.btnSplit.Click += new EventHandler(this.btnSplit_Click);
            // 
            // btnArrears
            // 
            this.btnArrears.Image = ((Image)(resources.GetObject("btnArrears.Image")));
            this.btnArrears.Name = "btnArrears";
            this.btnArrears.RightToLeftAutoMirrorImage = true;
            this.btnArrears.Size = new Size(64, 22);
            this.btnArrears.Text = "Arrears";
            this.btnArrears.ToolTipText = "Move this recorded payment into its Arrears category";
            this.btnArrears.Click += new EventHandler(this.btnArrears_Click);
            // 
            // btnSubtract
            // 
            this.btnSubtract.Image = ((Image)(resources.GetObject("btnSubtract.Image")));
            this.btnSubtract.ImageTransparentColor = Color.White;
            this.btnSubtract.Name = "btnSubtract";
            this.btnSubtract.Size = new Size(98, 20);
            this.btnSubtract.Text = "Add/Subtract";
            this.btnSubtract.ToolTipText = "Add a payment then Subtract it from this carry-over";
            this.btnSubtract.Click += new EventHandler(this.btnPartPayment_Click);
            // 
            // ctlpaymentActual
            // 
            this.ctlpaymentActual.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlpaymentActual.BackColor = Color.FromArgb(255, 255, 180);
            this.ctlpaymentActual.BorderStyle = BorderStyle.FixedSingle;
            this.ctlpaymentActual.Location = new Point(0, 0);
            this.ctlpaymentActual.Name = "ctlpaymentActual";
            this.ctlpaymentActual.Size = new Size(449, 304);
            this.ctlpaymentActual.TabIndex = 15;
            this.ctlpaymentActual.TranDetailToBeDelayed += new TranDetailAddedEventHandler(this.ctlpaymentActual_TranDetailToBeDelayed);
            this.ctlpaymentActual.TranDetailToBeSeparated += new TranDetailAddedEventHandler(this.ctlpaymentActual_TranDetailToBeSeparated);
            this.ctlpaymentActual.CategoryChanged += new EventHandler(this.ctlpaymentActual_CategoryChanged);
            this.ctlpaymentActual.DeletePayment += new EventHandler(this.ctlpaymentActual_DeletePayment);
            this.ctlpaymentActual.CloseNow += new EventHandler(this.ctlpaymentActual_CloseNow);
            this.ctlpaymentActual.HelpRequested += new HelpEventHandler(this.ctlpaymentActual_HelpRequested);
            // 
            // FrmEditPayment
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(449, 332);
            this.Controls.Add(this.cbxSubtract);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.navTranDetail);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pcbCarryover);
            this.Controls.Add(this.ctlpaymentActual);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(465, 900);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(465, 370);
            this.Name = "FrmEditPayment";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Payment";
            this.FormClosing += new FormClosingEventHandler(this.FrmEditPayment_FormClosing);
            this.Shown += new EventHandler(this.FrmEditPayment_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCarryover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navTranDetail)).EndInit();
            this.navTranDetail.ResumeLayout(false);
            this.navTranDetail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Creates a nre instance of <see cref="FrmEditPayment"/>
        /// </summary>
        public FrmEditPayment() {
            // Builds the controls only: td stays null and CurrentDS is the empty BudDS created in
            // InitializeComponent, so UpdateMessage and Resize leave the defaults alone.
            InitializeComponent();
        }

        /// <summary>
        /// Creates a new instance of <see cref="FrmEditPayment"/>
        /// </summary>
        /// <param name="ds">The data set that is being edited</param>
        /// <param name="td">An AccountPayment that references the payment to be edited</param>
        /// <param name="IsNew">Whether this payment is new (has been added)</param>
        public FrmEditPayment(BudDS ds,
            BudDS.TranDetailRow td, bool IsNew) {
            // Must run first, because every following step reads or changes controls that this
            // call creates.
            InitializeComponent();

            // Remember the Confirm image
            ConfirmImage = btnConfirm.Image;

            // Only show the confirm button if not History Mode
            btnConfirm.Visible = ds.HistoryMode;

            // Note the image wasbackground image (which is stretched to be convenient above.
            // Now we shrink it to normal size as system icon which has the effect of blurring it.
            this.cbxSubtract.Image = new Bitmap(this.pcbCarryover.BackgroundImage, 15, 15);
            // After its picture is copied into the checkbox image, the background is cleared so
            // the box only shows the Image that UpdateMessage assigns.
            this.pcbCarryover.BackgroundImage = null;

            this.td = td;
            // Replaces the empty BudDS created by InitializeComponent with the caller's data.
            this.CurrentDS = ds;
            this.IsNew = IsNew;
            lblNew.Visible = IsNew;
            btnSplit.Visible = Properties.Settings.Default.ShowSplits;
            // Split is disabled for status "C" (the status the tooltips call Confirmed) or for a
            // detail that is already split; UpdateMessage and CategoryChanged apply the same rule
            // again.
            btnSplit.Enabled = td.TranStatusID != "C" && !td.IsSplit;

            // Setup the child payment actual control.
            this.ctlpaymentActual.Setup(ds);

            // Set up the default account and display the payment.
            this.ctlpaymentActual.SetCurrentDetail(td);
            // Visibility follows the first answer only, so later lines can uncheck the box but
            // leave it on screen. For example, an existing payment that can be subtracted shows
            // the box unchecked, and a new one shows it checked unless its periodicity is "O".
            cbxSubtract.Checked = td.TransactionRow.CanBeSubtracted(true);
            this.cbxSubtract.Visible = cbxSubtract.Checked;

            // If this is a new payment, set the Cancel action to Cancel.
            // Otherwise, close is the Cancel action and turn off Subtract
            if (IsNew) {
                CancelButton = btnCancel;
            } else {
                cbxSubtract.Checked = false;
                // For an existing payment, Escape acts like Close, whose DialogResult is OK, so
                // edits made so far are kept rather than cancelled.
                CancelButton = btnClose;
            }

            // No Date bills don't show 'subtract' on confirm - but user can do it.

            if (!td.TransactionRow.IsPeriodicityNull() && td.TransactionRow.Periodicity == "O") {
                // Periodicity "O" leaves the box unchecked by default, but the user can still tick
                // it.
                cbxSubtract.Checked = false;
            }

            // If this is history mode record current reconciliations status
            if (CurrentDS.HistoryMode) {
                // Only accounts in group 0 that are not deleted and currently have no reconcile
                // adjustment are recorded. The closing check therefore reports only accounts that
                // went from balanced to unbalanced during this edit; accounts already out of
                // balance are ignored.
                acs.Clear();

                // Match accounts with reconciliations
                foreach (DataRow dra in CurrentDS.Account.Select("AccountGroup=0")) {

                    BudDS.AccountRow a = (BudDS.AccountRow)dra;
                    if (a.RowState != DataRowState.Deleted && !a.HasReconcileAdjust) {
                        // Add would throw on a duplicate key, but the dictionary was just cleared
                        // and Select yields each row once.
                        acs.Add(a, 0);
                    }
                }
            }

            // Brute force recalc
            if (td != null) {
                // Recomputes the transaction's split total from its details before anything is
                // displayed.
                td.TransactionRow.SetSplitTotal(null);

            }
        }

        /// <summary>
        /// Records the constructor's IsNew argument.
        /// </summary>
        bool IsNew;

        /// <summary>
        /// Resets every indicator to its default state and then rebuilds it from td. Only one
        /// status message is shown, chosen in this order: journal, confirmed, carry-over, overdue.
        /// When td is null everything stays reset.
        /// </summary>
        private void UpdateMessage() {

            // Clear the tool tip & image to be reset if a message needs to be set.
            toolTip1.SetToolTip(pcbCarryover, "");
            pcbCarryover.Visible = false;
            btnConfirm.Image = ConfirmImage;
            btnConfirm.Text = "&Confirm";
            btnConfirm.Enabled = true;
            btnSubtract.Visible = false;
            btnArrears.Visible = false;

            if (td != null) {

                btnSplit.Enabled = td.TranStatusID != "C" && !td.IsSplit;
                // Once the detail is confirmed, Delete is disabled, and Arrears is disabled as
                // well; Arrears is also disabled for journal details.
                btnDelete.Enabled = !td.IsConfirmed;
                btnArrears.Enabled = !td.IsConfirmed && !td.IsJournal;

                // Check category type before Dropping Debt icon
                if (!td.IsCategoryIDNull()) {
                    // Arrears is offered only when the category has an ArrearsDebt and debts are
                    // allowed in settings.
                    btnArrears.Visible =
                        td.CategoryRow.ArrearsDebt != null && Properties.Settings.Default.AllowDebts;
                }

                // Set up confirm button depending on whether payment is confirmed
                if (td.TranStatusID == "C") {
                    // CategoryChanged sets the same caption again after calling this method.
                    btnConfirm.Text = "Un&confirm";
                    btnSplit.Enabled = false;

                }

                // Journal Payment
                if (td.AccountRow.AccountType == EAccountType.Journal) {
                    toolTip1.SetToolTip(pcbCarryover, "This is a Journal payment: \nIt moves an amount between categories.");
                    pcbCarryover.Image = UI.imageList.Images[17];
                    pcbCarryover.Visible = true;

                } else

                if (td.TranStatusID=="C") {
                    // The confirmed icon reuses the Confirm button's image that the constructor
                    // saved.
                    toolTip1.SetToolTip(pcbCarryover, "This payment has been Confirmed: " +
                        "\nIts amount, date and account cannot be changed, unless you first Unconfirm it.");
                    pcbCarryover.Image = ConfirmImage;
                    pcbCarryover.Visible = true;
                    
                } else
                    
                    if (!td.IsCategoryIDNull() && td.IsCarryOver & td.CategoryRow.IsCarryOver) {

                    // Only display the partpayment image for advance carry-overs where the
                    // amount has not been overspent as those should have a subtract attached
                    if (td.Amount==0 && td.CategoryRow.CategoryType == ECategoryType.ShortCarryOver
                        && !td.IsAmountDueNull()) {
                        // Chosen only for a zero-amount short carry-over that has an AmountDue.
                        // The shown overspend is -AmountDue times the category's PaymentTypeSign;
                        // for example, an AmountDue of -25 with a sign of 1 reads as the currency
                        // followed by 25.
                        toolTip1.SetToolTip(pcbCarryover, "This is a short carry-over that has been overspent by " +
                            CurrentDS.Currency +
                            (-td.AmountDue * td.CategoryRow.PaymentTypeSign) + // directly in Tip
                            "\nEither change the carry-over itself, or Add a payment to be Subtracted from the carry-over.");
                        pcbCarryover.Image = UI.imageList.Images[13];
                    } else
                    if (td.LongCOStatus == 1) {   // Inactive
                        // LongCOStatus values of 0 or below fall through to the final generic
                        // carry-over message.
                        toolTip1.SetToolTip(pcbCarryover, "This is an accumulated long Carry-over, paused and " +
                            "therefore excluded from all calculations. \n" +
                            "The carry-over amount can be changed, or Add a payment to be Subtracted from the carry-over.");

                        pcbCarryover.Image = UI.GetImage(td);
                    } else
                        if (td.LongCOStatus > 1) {  //Compound 
                        toolTip1.SetToolTip(pcbCarryover, "This is an accumulated long Carry-over. \n" +
                        "The carry-over amount can be changed, or Add a payment to be Subtracted from the carry-over.");

                        pcbCarryover.Image = UI.GetImage(td);
                    } else {
                        toolTip1.SetToolTip(pcbCarryover, UI.GetTooltip(td) + " \n" +
                            "Either change the carry-over itself, or Add a payment and it " +
                            "will be Subtracted from the carry-over.");
                        pcbCarryover.Image = UI.GetImage(td);
                    }

                    // Every carry-over branch ends here, showing the icon and the Add/Subtract
                    // button, which closes the form with Ignore.
                    pcbCarryover.Visible = true;
                    btnSubtract.Visible = true;
                } else
                    if (!td.IsCategoryIDNull() && td.Overdue) {

                        // Warn if overdue (Real transactions only - this avoids showing overdue in
                        // the middle of editing a newly entered regular transaction). Not back dated ones.
                        if (CurrentDS.HistoryMode || td.TranDate > DateTime.Today) {

                            // Shown only in history mode or for a detail dated after today;
                            // otherwise an overdue detail gets no icon.
                            toolTip1.SetToolTip(pcbCarryover, "This regular payment seems to be overdue.\n" +
                                "Confirm it if paid, unless you will be importing.");
                            // Scales the default ErrorProvider icon into a 20-by-20 bitmap for the
                            // picture box.
                            pcbCarryover.Image = new Bitmap(new ErrorProvider().Icon.ToBitmap(), 20, 20);
                            pcbCarryover.Visible = true;
                        }
                    }
            }
        }

        /// <summary>
        /// Gets the current detail (read only)
        /// </summary>
        public BudDS.TranDetailRow CurrentDetail {
            // td can be replaced by the control's current detail during editing, so callers get
            // the latest row here rather than the one passed in.
            get { return td; }
        }


        /// <summary>
        /// Forces the split radio button on startup
        /// </summary>
        public void ShowSplit() {
            ctlpaymentActual.ShowSplit();
        }

        /// <summary>
        /// Exists for access to ErrorProvider from the parent window
        /// </summary>
        /// <param name="msg">Message to be displayed</param>
        public void SetError(string msg) {
            // Anchors the error icon to the Close button, so a message from the parent appears
            // beside it.
            erp.SetError(btnClose, msg);
        }

        private void FrmEditPayment_Shown(object sender, EventArgs e) {
            // The message is built before Resize, and the form is shown at full opacity only after
            // both have run.
            UpdateMessage();
            Resize();
            this.Opacity = 1;
        }

        /// <summary>
        /// Resize ourselves for split or transfer
        /// </summary>
        private void Resize() {

            // Any exception from sizing is swallowed, so a detail that cannot be read leaves the
            // height unchanged.
            try {
                ctlpaymentActual.Focus();
                if (td != null) {
                    if (td.IsSplit) {
                        // Allows 22 pixels per detail row on top of 347, capped at 600, and the
                        // form only grows. For example, 4 details give 435, while 12 details give
                        // 611, which is capped to 600.
                        int ht = 347 + td.TransactionRow.GetTranDetailRows().Length * 22;
                        if (ht > 600) ht = 600;

                        if (this.Height < ht) this.Height = ht;
                    } else
                        if (td.IsTransfer)
                        this.Height = 395;
                    else
                        this.Height = 370;
                }
            } catch {}
        }

        private void ctlpaymentActual_TranDetailToBeDelayed(object sender, BudDS.TranDetailRow sd) {
            // Relays the control's event to this form's subscribers with the same sender and row.
            TranDetailToBeDelayed(sender, sd);

        }

        private void ctlpaymentActual_TranDetailToBeSeparated(object sender, BudDS.TranDetailRow sd) {
            // Relays the control's separation request unchanged to this form's subscribers.
            TranDetailToBeSeparated(sender, sd);

        }

        private void FrmEditPayment_FormClosing(object sender, FormClosingEventArgs e) {

            try {
                // Commits pending edits in the control before the reconciliation and description
                // checks read the row; failures are ignored.
                ctlpaymentActual.EndEdits();
            } catch {}

            // Check whether recon changed.
            if (CurrentDS.HistoryMode) {
                try {

                    // Brute force this
                    CurrentDS.Account.ReCalcBalances();

                    // Collects names of snapshotted accounts now out of balance, comma separated;
                    // for example, two accounts named A and B give "A, B".
                    string aids = "";

                    // Find whether any out
                    foreach (BudDS.AccountRow a in acs.Keys) {
                        if (a.HasReconcileAdjust) {
                            if (aids != "") aids += ", ";
                            aids += a.Account;
                        }
                    }

                    if (aids != "") {
                        if (MessageBox.Show(
                            "The edits you made to this payment have put the reconciliation " +
                            "\nout of balance for account(s): " + aids + "\nDo you want to edit again?",
                            "Edit affected Reconciliation",
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) {

                            // OK keeps the form open for further editing; Cancel lets the close go
                            // ahead with the reconciliation still out of balance.
                            e.Cancel = true;
                            return;
                        }
                    }
                } catch {}
            }


            // Ensure aren't rejecting a detail description
            // Detail Description normally transfers to Description on SAVE in the table adapter, but in a top up immediately
            // being confirmed, this sequence means the detail description has not yet been moved to Description.
            try {
                // Takes the row the control now holds, which may differ from the one passed to the
                // constructor.
                td = ctlpaymentActual.CurrentDetail;

                // Review for single detail
                if (td.DetailDescription != "" && td.TransactionRow.MainDetails.Count == 1 &&
                    td.TransactionRow.Description == "") {

                    // Clean it in case it was never used
                    if (td.DetailDescription.ToLower() != "varies") {
                        // A detail description of "varies", in any letter case, is not copied to
                        // the transaction. In both cases the detail's Description takes the
                        // transaction's and DetailDescription is emptied. Example: "Rent" makes
                        // both descriptions "Rent"; "Varies" leaves both empty.
                        td.TransactionRow.Description = td.DetailDescription;
                    }
                    td.Description = td.TransactionRow.Description;
                    td.DetailDescription = "";
                }
            } catch {}


            if (td != null) {
                // A deleted or detached row is swapped for the control's current detail so
                // CurrentDetail does not return it.
                if (td.RowState == DataRowState.Deleted || td.RowState == DataRowState.Detached) td = ctlpaymentActual.CurrentDetail;
            }

            // Clean the event handler link in ctlpayment
            this.ctlpaymentActual.SetCurrentDetail(null);

            // Clean up here too
            this.ctlpaymentActual.Dispose();
        }

        /// <summary>
        /// DialogResult is left as it stands, so the caller sees whatever result was already set.
        /// </summary>
        private void ctlpaymentActual_CloseNow(object sender, EventArgs e) {

            // Pass the close event through from the control
            // to this form.
            this.Close();
        }

        /// <summary>
        /// Re-raises the control's help request as this form's own, with an empty point.
        /// </summary>
        private void ctlpaymentActual_HelpRequested(object sender, HelpEventArgs hlpevent) {
            // Fire a Help request
            OnHelpRequested(new HelpEventArgs(new Point()));

        }

        /// <summary>
        /// Routes a Confirm click in this order: reload the detail, commit edits, then handle
        /// carry-overs (close with Ignore) and unconfirmed adjustments (refuse) before toggling the
        /// confirm status.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e) {

            // If user hits a detail to another account, it will
            // no logner have an account ID, so reload it

            try {
                // If reading the account ID throws, td is likewise replaced with the control's
                // detail.
                if (td.IsAccountIDNull()) td = ctlpaymentActual.CurrentDetail;
            } catch {
                td = ctlpaymentActual.CurrentDetail;
            }


            ctlpaymentActual.EndEdits();

            // OK as the precursor to allowing carry-overs to be confirmed directly
            if (ctlpaymentActual.CurrentDetail != null && ctlpaymentActual.CurrentDetail.IsCarryOver) {
                // Carry-overs are never confirmed. Choosing OK closes with Ignore, the same result
                // the Add/Subtract button gives, so the caller can add a payment to subtract from
                // the carry-over.
                DialogResult dr = MessageBox.Show(
                  "A carry-over cannot be confirmed.\nDo you want to Add a payment " +
                  "that will be Subtracted from the carry-over?", "Carry-over",
                  MessageBoxButtons.OKCancel);
                if (dr == DialogResult.Cancel) return;
                DialogResult = DialogResult.Ignore;
                Close();
                return;
            }


            // Can't (yet) confirm a temporary Balance Adjustment
            if (ctlpaymentActual.CurrentDetail != null && ctlpaymentActual.CurrentDetail.IsAdjustment && !CurrentDetail.IsConfirmed) {
                // The message is shown and nothing changes.
                MessageBox.Show(
                   "An adjustment is temporary and cannot be confirmed.\n" +
                   "You could Copy it and use that payment as a permanent adjustment.", "Adjustment",
                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // On success the display is refreshed in place; otherwise setting DialogResult to OK
            // closes the modal form.
            bool success = ctlpaymentActual.ChangeConfirmStatus();

            // If the status changed, refresh the display; otherwise close the form.
            if (success) {
                // Resets the caption first; UpdateMessage then switches it to Unconfirm when the
                // status is now "C".
                btnConfirm.Text = "&Confirm";
                ctlpaymentActual.SetCurrentDetail(td);
                UpdateMessage();
            } else {
                // Close the form.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }


        // Add or subtract one day from the date.
        private void btnDayMInus_Click(object sender, EventArgs e) {
            // Does nothing without a detail or category, and refuses temporary adjustments.
            if (td == null) return;


            if (td.IsCategoryIDNull()) return;

            if (td.IsAdjustment) {
                MessageBox.Show("A temporary balance adjustment cannot have its date changed", "Date",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // If a Not Now bill dated earlier than today's date, save the original date as due date
            if (td.TransactionRow.IsDueDateNull() && "BCP".Contains(td.TranSourceID)) {    //BCP 
                td.TransactionRow.IsUpatingDetails = true;
                td.TransactionRow.DueDate = td.TransactionRow.TranDate;
                td.TransactionRow.IsUpatingDetails = false;
            }

            // Example: a detail on day 10 with no due date gets due date 10 and moves to day 9; a
            // later +1 moves it back to 10, matching the due date, which is then cleared.
            td.TransactionRow.TranDate = td.TransactionRow.TranDate.AddDays(-1);
            if (!td.TransactionRow.IsDueDateNull() && td.TransactionRow.TranDate == td.TransactionRow.DueDate) {
                td.TransactionRow.SetDueDateNull();
            }
            ctlpaymentActual.SetCurrentDetail(td);
        }

        private void btnAddDay_Click(object sender, EventArgs e) {
            if (td == null) return;

            if (td.IsCategoryIDNull()) return;
            // Stops at the day after the planning date: with a planning date of day N, a detail on
            // day N can move to N+1 but no further.
            if (td.TranDate >= CurrentDS.PlanningDate.AddDays(1)) return;

            if (td.IsAdjustment) {
                MessageBox.Show("A temporary balance adjustment cannot have its date changed", "Date",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // If a Not Now bill dated earlier than today's date, save the original date as due date
            if (td.TransactionRow.IsDueDateNull() && "BCP".Contains(td.TranSourceID)) {  // BCP
                td.TransactionRow.IsUpatingDetails = true;
                td.TransactionRow.DueDate = td.TransactionRow.TranDate;
                td.TransactionRow.IsUpatingDetails = false;
            }

            // Same due-date bookkeeping as the -1 button, so moving back onto the recorded due
            // date clears it.
            td.TransactionRow.TranDate = td.TransactionRow.TranDate.AddDays(1);
            if (!td.TransactionRow.IsDueDateNull() && td.TransactionRow.TranDate == td.TransactionRow.DueDate) {
                td.TransactionRow.SetDueDateNull();
            }
            ctlpaymentActual.SetCurrentDetail(td);
        }

        /// <summary>
        /// Only sets the result; the caller acts on Abort, and this form deletes nothing itself.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) {

            // Close the form with a different (abort) response.
            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
            Close();
        }


        private void btnSplit_Click(object sender, EventArgs e) {
            // The button stays disabled until UpdateMessage or CategoryChanged re-evaluates it.
            ctlpaymentActual.Split();
            btnSplit.Enabled = false;
        }

        private void btnPartPayment_Click(object sender, EventArgs e) {


            // Because & binds tighter than &&, both carry-over flags are tested only after the
            // category ID is known to be present, so CategoryRow is never read without one.
            if (td != null && !td.IsCategoryIDNull() && td.IsCarryOver & td.CategoryRow.IsCarryOver) {
                DialogResult = System.Windows.Forms.DialogResult.Ignore;
                Close();
            }
        }


        /// <summary>
        /// Re-reads the detail after a category change and refreshes the Subtract checkbox,
        /// Arrears, the status message, the confirm caption and the height, in that order. Errors
        /// in the first and third steps are swallowed.
        /// </summary>
        private void ctlpaymentActual_CategoryChanged(object sender, EventArgs e) {

            try {
                td = ctlpaymentActual.CurrentDetail;

                cbxSubtract.Checked = CurrentDetail.TransactionRow.CanBeSubtracted(true);
                // As in the constructor, visibility follows CanBeSubtracted, and periodicity "O"
                // then only unchecks the box.
                cbxSubtract.Visible = cbxSubtract.Checked;

                if (!CurrentDetail.TransactionRow.IsPeriodicityNull() && CurrentDetail.TransactionRow.Periodicity == "O") {
                    cbxSubtract.Checked = false;
                }


                if (!td.IsCategoryIDNull()) {
                    btnArrears.Visible =
                        td.CategoryRow.ArrearsDebt != null && Properties.Settings.Default.AllowDebts;
                }

            } catch { }
            // UpdateMessage runs after td is refreshed, so it describes the new category.
            UpdateMessage();
            try {
                //btn didn't reset
                if (CurrentDetail.IsConfirmed) {
                    // The caption follows IsConfirmed, which may differ from status "C", which
                    // UpdateMessage tests.
                    btnConfirm.Text = "Un&confirm";
                } else {
                    btnConfirm.Text = "&Confirm";
                }
                btnSplit.Enabled = td.TranStatusID != "C" && !td.IsSplit;
                btnArrears.Enabled = !td.IsConfirmed && !td.IsJournal;

            } catch { }
            // Re-sizes, because the new category can change whether the detail is split or a
            // transfer.
            Resize();

        }

        private void ctlpaymentActual_DeletePayment(object sender, EventArgs e) {
            // Close the form with a different (abort) response.
            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
            // Same Abort result as the Delete button, raised from inside the control.
            Close();
        }

        private void btnArrears_Click(object sender, EventArgs e) {
            // The move into the arrears category is handled entirely by the control.
            ctlpaymentActual.Arreasrs();
        }

        private void btnwebsite_Click(object sender, EventArgs e) {

            // Not all - Search porly configured

            try { 
                // Uses the control's selected detail rather than td; any failure, such as a
                // missing category, is ignored and nothing opens.
                BudDS.CategoryRow cr = ctlpaymentActual.SelectedDetail().CategoryRow;
                UI.AccountWebsite(cr);
            } catch { }
        }


    }

}
