/*
 * Edits one schedule detail row of a caller-supplied BudDS data set through an embedded
 * PaymentScheduleControl1, as a dialog whose DialogResult tells the caller what to do next. The
 * constructor forecasts transactions, hands the data set and row to the control, subscribes to
 * schedule changes to collect the IDs of affected categories, and sets the static BudgetIsEditing
 * flag. Control events are either re-raised through this form's own events or turned into a
 * DialogResult followed by Close. The Close button regenerates the collected categories when
 * Regenerate is ticked and visible, and otherwise only sends a change notice. FormClosing then
 * commits edits, tidies descriptions, releases the control, unsubscribes and clears the flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Deployment.Application;
using System.Drawing;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    public class FrmEditDefinition : Form
    {
        private ToolTip toolTip1;
        private IContainer components;

        /// <summary>
        /// InitializeComponent creates a fresh BudDS here, but the constructor replaces it with the
        /// caller's data set, so every edit lands in the caller's data.
        /// </summary>
        protected BudgetBusiness.BudDS CurrentDS;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditDefinition));
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.btnClose = new System.Windows.Forms.Button();
            this.erp = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbxRegenerate = new System.Windows.Forms.CheckBox();
            this.navScheduleDetail = new System.Windows.Forms.BindingNavigator(this.components);
            this.btnwebsite = new System.Windows.Forms.ToolStripButton();
            this.btnEditAll = new System.Windows.Forms.ToolStripButton();
            this.navDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.btnSplit = new System.Windows.Forms.ToolStripButton();
            this.btnSeasons = new System.Windows.Forms.ToolStripButton();
            this.btnCategory = new System.Windows.Forms.ToolStripButton();
            this.ctlpaymentSchedule = new BudgetInterface.PaymentScheduleControl1();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navScheduleDetail)).BeginInit();
            this.navScheduleDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(426, 573);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(64, 20);
            this.btnClose.TabIndex = 13;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "Cl&ose";
            this.toolTip1.SetToolTip(this.btnClose, "Close form");
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // erp
            // 
            this.erp.ContainerControl = this;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 573);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Close form ");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbxRegenerate
            // 
            this.cbxRegenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxRegenerate.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cbxRegenerate.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbxRegenerate.Image = global::BudgetInterface.Properties.Resources.spanner2;
            this.cbxRegenerate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbxRegenerate.Location = new System.Drawing.Point(339, 575);
            this.cbxRegenerate.Name = "cbxRegenerate";
            this.cbxRegenerate.Size = new System.Drawing.Size(92, 20);
            this.cbxRegenerate.TabIndex = 48;
            this.cbxRegenerate.TabStop = false;
            this.cbxRegenerate.Text = "Regenerate";
            this.cbxRegenerate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.cbxRegenerate, "Whether to regenerate planned payments in affected categories, as this edit form " +
                    "is closed");
            this.cbxRegenerate.UseVisualStyleBackColor = false;
            this.cbxRegenerate.CheckedChanged += new System.EventHandler(this.cbxRegenerate_CheckedChanged);
            // 
            // navScheduleDetail
            // 
            this.navScheduleDetail.AddNewItem = null;
            this.navScheduleDetail.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.navScheduleDetail.CountItem = null;
            this.navScheduleDetail.CountItemFormat = "{0} Budget Items";
            this.navScheduleDetail.DeleteItem = null;
            this.navScheduleDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.navScheduleDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnwebsite,
            this.btnEditAll,
            this.navDeleteItem,
            this.btnSplit,
            this.btnSeasons,
            this.btnCategory});
            this.navScheduleDetail.Location = new System.Drawing.Point(0, 571);
            this.navScheduleDetail.MoveFirstItem = null;
            this.navScheduleDetail.MoveLastItem = null;
            this.navScheduleDetail.MoveNextItem = null;
            this.navScheduleDetail.MovePreviousItem = null;
            this.navScheduleDetail.Name = "navScheduleDetail";
            this.navScheduleDetail.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.navScheduleDetail.PositionItem = null;
            this.navScheduleDetail.Size = new System.Drawing.Size(494, 25);
            this.navScheduleDetail.TabIndex = 49;
            this.navScheduleDetail.Text = "bindingNavigator1";
            // 
            // btnwebsite
            // 
            this.btnwebsite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnwebsite.Image = ((System.Drawing.Image)(resources.GetObject("btnwebsite.Image")));
            this.btnwebsite.ImageTransparentColor = System.Drawing.Color.White;
            this.btnwebsite.Name = "btnwebsite";
            this.btnwebsite.Size = new System.Drawing.Size(23, 22);
            this.btnwebsite.ToolTipText = "Goto the website for this category";
            this.btnwebsite.Click += new System.EventHandler(this.btnwebsite_Click);
            // 
            // btnEditAll
            // 
            this.btnEditAll.Image = ((System.Drawing.Image)(resources.GetObject("btnEditAll.Image")));
            this.btnEditAll.ImageTransparentColor = System.Drawing.Color.White;
            this.btnEditAll.Name = "btnEditAll";
            this.btnEditAll.Size = new System.Drawing.Size(79, 22);
            this.btnEditAll.Text = "Edit Items";
            this.btnEditAll.ToolTipText = "Show list for editing all items in this category";
            this.btnEditAll.Click += new System.EventHandler(this.btnEditAll_Click);
            // 
            // navDeleteItem
            // 
            this.navDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("navDeleteItem.Image")));
            this.navDeleteItem.Name = "navDeleteItem";
            this.navDeleteItem.RightToLeftAutoMirrorImage = true;
            this.navDeleteItem.Size = new System.Drawing.Size(60, 22);
            this.navDeleteItem.Text = "Delete";
            this.navDeleteItem.ToolTipText = "Delete this budget item";
            this.navDeleteItem.Click += new System.EventHandler(this.navDeleteItem_Click);
            // 
            // btnSplit
            // 
            this.btnSplit.Image = ((System.Drawing.Image)(resources.GetObject("btnSplit.Image")));
            this.btnSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSplit.Name = "btnSplit";
            this.btnSplit.Size = new System.Drawing.Size(50, 22);
            this.btnSplit.Text = "Split";
            this.btnSplit.ToolTipText = "Split this budget item into more than one category";
            this.btnSplit.Click += new System.EventHandler(this.btnSplit_Click);
            // 
            // btnSeasons
            // 
            this.btnSeasons.Image = ((System.Drawing.Image)(resources.GetObject("btnSeasons.Image")));
            this.btnSeasons.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSeasons.Name = "btnSeasons";
            this.btnSeasons.Size = new System.Drawing.Size(69, 22);
            this.btnSeasons.Text = "Seasons";
            this.btnSeasons.ToolTipText = "Edit Seasons for this budget item";
            this.btnSeasons.Click += new System.EventHandler(this.btnSeasons_Click);
            // 
            // btnCategory
            // 
            this.btnCategory.Image = ((System.Drawing.Image)(resources.GetObject("btnCategory.Image")));
            this.btnCategory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCategory.Name = "btnCategory";
            this.btnCategory.Size = new System.Drawing.Size(98, 22);
            this.btnCategory.Text = "Edit Category";
            this.btnCategory.ToolTipText = "Edit the category of this budget item";
            this.btnCategory.Click += new System.EventHandler(this.btnEditCategories_Click);
            // 
            // ctlpaymentSchedule
            // 
            this.ctlpaymentSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlpaymentSchedule.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(225)))), ((int)(((byte)(253)))));
            this.ctlpaymentSchedule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlpaymentSchedule.Location = new System.Drawing.Point(0, 0);
            this.ctlpaymentSchedule.Name = "ctlpaymentSchedule";
            this.ctlpaymentSchedule.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ctlpaymentSchedule.Size = new System.Drawing.Size(493, 568);
            this.ctlpaymentSchedule.TabIndex = 15;
            this.ctlpaymentSchedule.DetailUpdated += new DetailEventHandler(this.ctlpaymentSchedule_DetailUpdated);
            this.ctlpaymentSchedule.NeedsResize += new DetailEventHandler(this.ctlpaymentSchedule_NeedsResize);
            this.ctlpaymentSchedule.CategoryChanged += new DetailEventHandler(this.ctlpaymentSchedule_CategoryChanged);
            this.ctlpaymentSchedule.DetailSetStop += new DetailEventHandler(this.ctlpaymentSchedule_DetailSetStop);
            this.ctlpaymentSchedule.DetailSetAmount += new DetailEventHandler(this.ctlpaymentSchedule_DetailSetAmount);
            this.ctlpaymentSchedule.DetailSetInterest += new DetailEventHandler(this.ctlpaymentSchedule_DetailSetInterest);
            this.ctlpaymentSchedule.CloseNow += new System.EventHandler(this.ctlpaymentSchedule_CloseNow);
            this.ctlpaymentSchedule.CalculationReport += new DetailEventHandler(this.ctlpaymentSchedule_CalculationReport);
            this.ctlpaymentSchedule.CalculationGraph += new DetailEventHandler(this.ctlpaymentSchedule_CalculationGraph);
            this.ctlpaymentSchedule.DeleteItem += new System.EventHandler(this.ctlpaymentSchedule_DeleteItem);
            this.ctlpaymentSchedule.ActiveChanged += new System.EventHandler(this.ctlpaymentSchedule_ActiveChanged);
            this.ctlpaymentSchedule.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ctlpaymentSchedule_HelpRequested);
            // 
            // FrmEditDefinition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(494, 596);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cbxRegenerate);
            this.Controls.Add(this.navScheduleDetail);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ctlpaymentSchedule);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(610, 900);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "FrmEditDefinition";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Budget Item";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditDefinition_FormClosing);
            this.Shown += new System.EventHandler(this.FrmEditDefinition_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navScheduleDetail)).EndInit();
            this.navScheduleDetail.ResumeLayout(false);
            this.navScheduleDetail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region Delegates
        /// <summary>
        /// The stop, amount and interest events are raised from the matching control events with
        /// the same sender and row.
        /// </summary>
        public event DetailEventHandler DetailSetStop;
        public event DetailEventHandler DetailSetAmount;
        public event DetailEventHandler DetailSetInterest;
        public event DetailEventHandler CalculationReport;
        public event DetailEventHandler CalculationGraph;
        /// <summary>
        /// UpdateDisable and UpdateEnable are raised around the nested category dialog and around
        /// regeneration.
        /// </summary>
        public event EventHandler UpdateDisable;
        public event EventHandler UpdateEnable;
        public event EventHandler ActiveChanged;
        #endregion
        private Button btnClose;
        private PaymentScheduleControl1 ctlpaymentSchedule;
        private ErrorProvider erp;
        private Button btnCancel;
        private CheckBox cbxRegenerate;
        private BindingNavigator navScheduleDetail;
        private ToolStripButton navDeleteItem;
        internal ToolStripButton btnSeasons;
        private ToolStripButton btnCategory;
        private ToolStripButton btnSplit;
        private ToolStripButton btnwebsite;
        private ToolStripButton btnEditAll;

        /// <summary>
        /// Starts as the row passed in. FormClosing overwrites it with the control's current
        /// detail, which can differ after a category change.
        /// </summary>
        internal BudgetBusiness.BudDS.ScheduleDetailRow sd;

        /// <summary>
        /// The constructor only checks whether this is null, to choose between showing Edit Items
        /// and showing Delete.
        /// </summary>
        public FrmCategoryBudget FrmCategoryBudget;

        /// <summary>
        /// Set by the constructor and cleared in FormClosing.
        /// </summary>
        public static bool BudgetIsEditing = false;

        /// <summary>
        /// The caller reads DialogResult to learn what was chosen: Yes for close, Retry for
        /// seasons, Abort for delete, Ignore for edit all, Cancel for cancel.
        /// </summary>
        public FrmEditDefinition(BudgetBusiness.BudDS ds, BudgetBusiness.BudDS.ScheduleDetailRow sd,
            bool IsNew, bool ShowRegenerate, FrmMain MainForm, FrmCategoryBudget FrmCategoryBudget)
        {
            InitializeComponent();
            ds.ForecastTransactions();
            // Replaces the designer's data set, so the schedule subscription below and all
            // regeneration use the caller's data.
            CurrentDS = ds;
           mainForm = MainForm;
            this.FrmCategoryBudget = FrmCategoryBudget;
            this.sd = sd;
            // Setup gives the control the data set and main form before any row is assigned to it.
            ctlpaymentSchedule.Setup(ds, mainForm);
            ctlpaymentSchedule.SetCurrentDetail(sd);
            // With a category budget form, Edit Items is offered and Delete is hidden. Without
            // one, it is the other way round.
            if (FrmCategoryBudget == null)
                btnEditAll.Visible = false;
            else
                navDeleteItem.Visible = false;

            if (IsNew)
            {
                CancelButton = btnCancel;
                btnCancel.Visible = true;
                Text = "New Budget Item";
            }

            // A null row is treated like a non-seasonal one and gets "Add Seasons".
            if (sd != null && sd.IsSeasonal)
                btnSeasons.Text = "Edit Seasons";
            else
                btnSeasons.Text = "Add Seasons";
            // The handler is attached after ForecastTransactions, so changes that forecast raises
            // are not collected.
            CurrentDS.Schedule.OnScheduleChanged += new BudgetBusiness.BudDS.CategoryChangeEventHandler(Schedule_OnChanged);
            ChangedCategories = new List<short>();
            btnSplit.Visible = BudgetInterface.Properties.Settings.Default.ShowSplits;
            // Split stays disabled while the control already shows a split.
            btnSplit.Enabled = !ctlpaymentSchedule.ShowSplit;
            if (sd != null)
                sd.ScheduleRow.SetSplitTotal(null);

            BudgetIsEditing = true;
        }

        private FrmMain mainForm;
        /// <summary>
        /// Holds distinct category IDs reported by schedule changes. It is read when the form is
        /// closed through the Close button and again in FormClosing.
        /// </summary>
        private List<short> ChangedCategories = null;

        /// <summary>
        /// Collects each changed category ID once, whatever the order or repeats, and ticks
        /// Regenerate.
        /// </summary>
        private void Schedule_OnChanged(object sender, BudgetBusiness.BudDS.CategoryChangeEventArgs e)
        {
            foreach (short ID in e.ChangedCategories)
            {
                // For example, events carrying {3, 5} and then {5, 7} leave the list as [3, 5, 7].
                if (!ChangedCategories.Contains(ID))
                    ChangedCategories.Add(ID);
            }
            cbxRegenerate.Checked = true;
        }

        /// <summary>
        /// Unlike the CategoryChanged handler, this does not refresh the Seasons label or the Split
        /// button.
        /// </summary>
        public void SetCurrentDetail(BudgetBusiness.BudDS.ScheduleDetailRow sd)
        {
            this.sd = sd;
            ctlpaymentSchedule.SetCurrentDetail(sd);
        }

        public void SetError(string msg)
        {
            // The error icon is shown beside the Close button.
            erp.SetError(btnClose, msg);
        }

        private void FrmEditDefinition_Shown(object sender, EventArgs e)
        {
            // Sizes the form to its content once it is shown, then makes it fully opaque.
            Resize(true);
            Opacity = 1;
        }

        private void Resize(bool AllowSmaller)
        {
            if (ctlpaymentSchedule.CanResize())
                FormBorderStyle = FormBorderStyle.Sizable;
            else
                FormBorderStyle = FormBorderStyle.FixedSingle;
            try
            {
                // 80 pixels are added for the navigator strip and buttons below the control. For
                // example, a best height of 500 gives a form height of 580.
                int H = ctlpaymentSchedule.BestHeight() + 80;
                // The form's MinimumSize of 500x400 and MaximumSize of 610x900 still apply. For
                // example, a best height of 850 asks for 930, and the form stops at 900.
                Height = H;
                ctlpaymentSchedule.Focus();
                // This visibility also decides whether the Close button regenerates anything.
                cbxRegenerate.Visible = CurrentDS.CanRegen;
                int W = 500;
                // Debt items need extra width for their fields.
                if (ctlpaymentSchedule.IsDebt)
                    W = 550;
                // For example, a debt item widens the form to 550 and a non-debt item keeps it at
                // 500. Width is only assigned when it differs. Any failure in this block is
                // swallowed, leaving the size as it was.
                if (Width != W)
                    Width = W;

            }
            catch { }
        }

        private void ctlpaymentSchedule_DetailSetStop(object sender, BudgetBusiness.BudDS.ScheduleDetailRow sd)
        {
            DetailSetStop(sender, sd);
        }

        private void ctlpaymentSchedule_DetailSetInterest(object sender, BudgetBusiness.BudDS.ScheduleDetailRow sd)
        {
            DetailSetInterest(sender, sd);

        }

        private void ctlpaymentSchedule_DetailUpdated(object sender, BudgetBusiness.BudDS.ScheduleDetailRow sd)
        {
        }

        private void ctlpaymentSchedule_DetailSetAmount(object sender, BudgetBusiness.BudDS.ScheduleDetailRow sd)
        {
            DetailSetAmount(sender, sd);
        }

        private void ctlpaymentSchedule_CalculationReport(object sender, BudgetBusiness.BudDS.ScheduleDetailRow sd)
        {
            // Re-raises the control's report request with the same sender and row.
            CalculationReport.Invoke(sender, sd);
        }

        /// <summary>
        /// Runs however the form closes, including Escape and the title-bar close, which leave
        /// DialogResult as Cancel. Each step has its own try so a failure in one does not skip the
        /// rest.
        /// </summary>
        private void FrmEditDefinition_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // EndEdits commits pending input before CurrentDetail is read. If there is no
                // current detail, the exception is caught and the description step is skipped.
                ctlpaymentSchedule.EndEdits();
                sd = ctlpaymentSchedule.CurrentDetail;
                // When the schedule has one main detail and no description of its own, the
                // detail's description is moved up to the schedule. "Varies", in any case, is not
                // copied up, but the detail text is still cleared.
                if (sd.DetailDescription != "" && sd.ScheduleRow.MainDetails.Count == 1 && sd.ScheduleRow.Description == "")
                {
                    if (sd.DetailDescription.ToLower() != "varies")
                        sd.ScheduleRow.Description = sd.DetailDescription;
                    // For example, a detail text of "Rent" with one main detail and an empty
                    // schedule description gives the schedule "Rent", and the detail's Description
                    // becomes "Rent". A detail text of "Varies" leaves both descriptions empty.
                    sd.Description = sd.ScheduleRow.Description;
                    sd.DetailDescription = "";
                }
            }
            catch { }
            try
            {
                // Cancelled edits that changed categories still send a change notice, because the
                // edits were made directly in the shared data set.
                if (DialogResult == DialogResult.Cancel && ChangedCategories.Count > 0)
                    CurrentDS.Transaction.NotifyChange(null);
            }
            catch { }
            // The detail is cleared before the control is disposed, so the control no longer holds
            // the row.
            ctlpaymentSchedule.SetCurrentDetail(null);
            ctlpaymentSchedule.Dispose();
            // Removing a newly built delegate works because delegates compare equal on target and
            // method.
            CurrentDS.Schedule.OnScheduleChanged -= new BudgetBusiness.BudDS.CategoryChangeEventHandler(Schedule_OnChanged);
            // Static flag shared by every instance, so the first dialog to close clears it for
            // all.
            BudgetIsEditing = false;
        }

        private void ctlpaymentSchedule_CloseNow(object sender, EventArgs e)
        {
            // No result is set here, so closing a modal dialog this way reports Cancel.
            Close();
        }

        private void btnEditCategories_Click(object sender, EventArgs e)
        {
            // Returns without action when there is no current detail or it has no category.
            if (ctlpaymentSchedule.CurrentDetail == null || ctlpaymentSchedule.CurrentDetail.IsCategoryIDNull())
                return;
            // Callers are told to disable updates while the nested category dialog is open, and to
            // enable them again after it closes.
            UpdateDisable(this, EventArgs.Empty);
            FrmNewCategory frmNewCategory = new FrmNewCategory(ctlpaymentSchedule.CurrentDetail.CategoryRow, "", false);
            frmNewCategory.ShowDialog();

            // Setting the same detail again reloads it from the category edited in the dialog
            // above.
            ctlpaymentSchedule.SetCurrentDetail(ctlpaymentSchedule.CurrentDetail);
            Resize(true);

            UpdateEnable(this, EventArgs.Empty);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The button's own OK result is applied before this handler runs. Setting Yes here
            // replaces it, so the caller sees Yes.
            ctlpaymentSchedule.EndEdits();
            DialogResult = DialogResult.Yes;
            // Regeneration needs the box both ticked and visible, and visibility follows
            // CurrentDS.CanRegen.
            if (cbxRegenerate.Checked && cbxRegenerate.Visible)
            {
                try
                {
                    // With nothing recorded, the current detail's category is regenerated so the
                    // list is never empty.
                    if (ChangedCategories.Count == 0)
                    {
                        try
                        {
                            mainForm.ShowCurrentStatus("Regenerating...");
                            // need to do this because going to a new category may cause the old one to regenerate, it seems
                            ChangedCategories.Add(ctlpaymentSchedule.CurrentDetail.CategoryID);
                        }
                        catch { }
                    }
                    UpdateDisable(this, EventArgs.Empty);
                    // Runs over every collected category in one call. A failure anywhere in this
                    // block is swallowed, so the dialog still closes.
                    UI.Regenerate(CurrentDS, ChangedCategories, DateTime.MinValue, false);
                    UpdateEnable(this, EventArgs.Empty);
                }
                catch { }
            }
            else
            {
                // A hidden checkbox counts as unchecked, so only a change notice is sent.
                if (ChangedCategories.Count > 0)
                    CurrentDS.Transaction.NotifyChange(null);
            }
        }

        private void cbxRegenerate_CheckedChanged(object sender, EventArgs e)
        {
            // Only a click by the user is saved as the preference. When Schedule_OnChanged checks
            // the box from code, the focus is elsewhere and nothing is saved.
            if (this.ActiveControl != cbxRegenerate)
                return;
            BudgetInterface.Properties.Settings.Default.RegenerateEditBudget = cbxRegenerate.Checked;
            // Saving immediately persists the user's choice even if the dialog is later cancelled.
            BudgetInterface.Properties.Settings.Default.Save();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Commits control edits on cancel too. Nothing shown here rolls them back, so they
            // remain in the shared data set.
            ctlpaymentSchedule.EndEdits();
        }

        private void btnSeasons_Click(object sender, EventArgs e)
        {
            // Pending edits are committed before the form closes with Retry, so the caller sees
            // them on the row.
            ctlpaymentSchedule.EndEdits();
            DialogResult = DialogResult.Retry;
            Close();
        }

        private void ctlpaymentSchedule_CategoryChanged(object sender, BudgetBusiness.BudDS.ScheduleDetailRow sd)
        {
            try
            {
                // The new row is loaded into the control, and the Seasons label and Split button
                // are then refreshed for it. Errors are ignored.
                ctlpaymentSchedule.SetCurrentDetail(sd);
                if (sd.IsSeasonal)
                    btnSeasons.Text = "Edit Seasons";
                else
                    btnSeasons.Text = "Add Seasons";
                btnSplit.Enabled = !ctlpaymentSchedule.ShowSplit;
            }
            catch { }
        }


        private void ctlpaymentSchedule_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Raises the form's own help request at point (0,0), dropping the position carried by
            // the control's event.
            OnHelpRequested(new HelpEventArgs(new Point()));
        }

        private void navDeleteItem_Click(object sender, EventArgs e)
        {
            // Same result as the control's own DeleteItem event, so the caller handles both in one
            // way.
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void btnSplit_Click(object sender, EventArgs e)
        {
            // Resize passes false here, unlike the other callers.
            ctlpaymentSchedule.Split();
            // A detail can be split only once per dialog.
            btnSplit.Enabled = false;
            Resize(false);
        }

        private void ctlpaymentSchedule_DeleteItem(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void ctlpaymentSchedule_NeedsResize(object sender, BudgetBusiness.BudDS.ScheduleDetailRow sd)
        {
            // Resizes whenever the control reports that its content size changed.
            Resize(true);
        }

        private void btnwebsite_Click(object sender, EventArgs e)
        {
            try
            {
                // Fails into the empty catch when there is no current detail or no category row.
                BudgetBusiness.BudDS.CategoryRow r = ctlpaymentSchedule.CurrentDetail.CategoryRow;
                UI.AccountWebsite(r);
            }
            catch { }

        }


        private void ctlpaymentSchedule_CalculationGraph(object sender, BudgetBusiness.BudDS.ScheduleDetailRow sd)
        {
            // Re-raises the control's graph request with the same sender and row.
            CalculationGraph.Invoke(sender, sd);
        }

        private void btnEditAll_Click(object sender, EventArgs e)
        {
            // Ignore asks the caller for the edit-all list. EndEdits is not called here, but
            // FormClosing still calls it.
            DialogResult = DialogResult.Ignore;
            Close();
        }

        private void ctlpaymentSchedule_ActiveChanged(object sender, EventArgs e)
        {
            // Raised only when a handler is attached.
            if (ActiveChanged != null)
                ActiveChanged(sender, e);
        }
    }
}
