/*
 * A WinForms user control that shows one account row's first and last reconciliation, last import,
 * recent balance and balance-to-date, and starts reconciliation, import, clearing and the account
 * website for it. SetData binds the dataset and row, then UpdateUI copies row values into the
 * controls while the Updating flag keeps the change handlers those assignments trigger from
 * writing back. User edits flow back to the row by three routes: the balance text goes through
 * TextChanged, Validating and Validated; the picker date sets a flag on ValueChanged and is
 * written on CloseUp or Leave through UpdateBalanceDate; the checkbox is handled in
 * CheckedChanged. Reconciliation either completes at once or opens an FrmReconcile whose end and
 * cancel events pass through ReconcileEnd, which restores the controls, detaches from the form and
 * closes it before the owner is told by this control's events.
 */
namespace BudgetInterface
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows one account's balances and starts reconciliation, import, clearing and the website for
    /// it.
    /// </summary>
    public class AccountControl : UserControl
    {

        /// <summary>
        /// Only builds the child controls; UpdateUI returns at once until SetData supplies a row.
        /// </summary>
        public AccountControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Binds the control to an account row and redraws; any open reconciliation is cancelled
        /// first.
        /// </summary>
        public void SetData(BudgetBusiness.BudDS ds, BudgetBusiness.BudDS.AccountRow ac, bool ShowGroupBox)
        {
            // Replaces the empty dataset created in InitializeComponent, so HistoryMode,
            // CurrentSettings and the transaction date default are read from the caller's dataset
            // from here on.
            this.CurrentDS = ds;
            // With currency "$" this gives "Balance $", the same as the designer text.
            this.lblBalance.Text = "Balance " + ds.CurrentSettings.Currency;
            this.ac = ac;
            // A reconciliation still open is cancelled, raising AccountReconcileCancel; ac is
            // already replaced, so the UpdateUI inside it draws the new account.
            if (this.Frm != null)
            {
                this.ReconcileCancel(this, EventArgs.Empty);
            }
            // Outside history mode the tooltip is left as it was.
            if (this.CurrentDS.HistoryMode)
            {
                this.btnClear.ToolTipText = "Clear the Recent details or (if none) the Reconciliation details for this account";
            }
            // Replaces the designer format "dd MMM yy" so the picker shows dates the same way as
            // the read-only date boxes, which also use DateFormat.
            this.dtmRecent.CustomFormat = BudgetBusiness.BudDS.DateFormat;
            this.ReconcileMode = false;
            // The DataMember "Account" set in the designer stays, so the filter below applies to
            // the new dataset's Account table.
            this.bscAccount.DataSource = this.CurrentDS;
            // Restricts both navigators to this account's row.
            this.bscAccount.Filter = "AccountID=" + ac.AccountID;
            // Runs last so every control reflects the newly bound row.
            this.UpdateUI();
        }

        /// <summary>
        /// Rewrites every displayed value from the row; returns early when there is no row or the
        /// row is deleted.
        /// </summary>
        public void UpdateUI()
        {
            // Reached before SetData has supplied a row.
            if (this.ac == null)
            { return; }
            // Cleared before the deleted-row check so a deleted row also drops any pending balance
            // edit.
            this.balChanged = false;
            // For a deleted row this is the only button change made; for any other row the button
            // is made visible again below and cash or loan accounts get a disabled button instead.
            this.btnConnect.Visible = !(this.ac.AccountType == BudgetBusiness.EAccountType.Cash);

            // Reading the fields of a deleted DataRow throws, so every other control keeps its
            // previous text.
            if (this.ac.RowState == DataRowState.Deleted)
            { return; }
            // While Updating is true, the Validated, CheckedChanged and Leave handlers return at
            // once, so setting Checked or the picker value here does not recalculate or rewrite
            // the row.
            this.Updating = true;
            this.RecentDateChanged = false;
            try
            {
                // The import date label and box appear only in the full version in history mode.
                this.lblLastImport.Visible = FrmMain.FullVersion && CurrentDS.HistoryMode;
                this.txtImport.Visible = FrmMain.FullVersion && CurrentDS.HistoryMode;
                // Import is offered only for accounts with AccountGroup 0, and enabled only when
                // they are neither cash nor loan.
                this.btnImport.Enabled = (this.ac.AccountGroup == 0) && (this.ac.AccountType != BudgetBusiness.EAccountType.Cash) && (this.ac.AccountType != BudgetBusiness.EAccountType.Loan);
                this.btnImport.Visible = this.ac.AccountGroup == 0;
                this.btnConnect.Visible = true;
                // Reconcile also needs the AllowMultipleAccounts setting, so with it off the
                // button is hidden for every account.
                this.btnReconcile.Visible = (this.ac.AccountGroup == 0) && BudgetInterface.Properties.Settings.Default.AllowMultipleAccounts;
                this.btnConnect.Enabled = (this.ac.AccountType != BudgetBusiness.EAccountType.Cash) && (this.ac.AccountType != BudgetBusiness.EAccountType.Loan);
                // GetColumnError returns an empty string when the column has no error, and
                // SetError with an empty string removes the icon, so stale icons clear on each
                // refresh.
                this.erpLastReconcile.SetError(this.txtreconcileDate, this.ac.GetColumnError("ReconciledDate"));
                this.erpRecentBalance.SetError(this.dtmRecent, this.ac.GetColumnError("LastKnownDate"));
                this.erpToDate.SetError(this.lblBalance, this.ac.GetColumnError("Account"));
                // In history mode a zero balance with no date is shown blank, e.g. 0 with no
                // LastKnownDate shows "", while 0 dated shows "0.00".
                if ((this.ac.IsLastKnownBalanceNull() == false) && ((this.CurrentDS.HistoryMode == false) || (this.ac.IsLastKnownDateNull() == false) || (this.ac.LastKnownBalance != 0f)))
                {
                    // The format gives thousands separators and two decimals, e.g. 1234.5 shows
                    // "1,234.50" and -5 shows "-5.00".
                    this.txtRecentBalance.Text = this.ac.LastKnownBalance.ToString("#,##0.00");
                }
                else
                {
                    this.txtRecentBalance.Text = "";
                }
                // Cleared first so a zero or missing adjustment, or one outside history mode,
                // shows blank rather than "0.00".
                this.txtAdjustRecent.Text = "";
                if ((this.ac.IsRecentAdjustNull() == false) && (this.ac.RecentAdjust != 0f) && this.CurrentDS.HistoryMode)
                {
                    this.txtAdjustRecent.Text = this.ac.RecentAdjust.ToString("#,##0.00");
                }
                // The reconciled balance is shown only together with its date, under the same
                // history-mode and AllowMultipleAccounts conditions.
                if ((this.ac.IsReconciledDateNull() == false) && this.CurrentDS.HistoryMode && BudgetInterface.Properties.Settings.Default.AllowMultipleAccounts)
                {
                    this.txtreconcileDate.Text = this.ac.ReconciledDate.ToString(BudgetBusiness.BudDS.DateFormat);
                    this.txtReconcilledBalance.Text = this.ac.ReconciledBalance.ToString("#,##0.00");
                }
                else
                {
                    this.txtreconcileDate.Text = "";
                    this.txtReconcilledBalance.Text = "";
                }
                this.txtAdjustRecon.Text = "";
                // Uses the row's HasReconcileAdjust test rather than a null check.
                if (this.ac.HasReconcileAdjust && this.CurrentDS.HistoryMode && BudgetInterface.Properties.Settings.Default.AllowMultipleAccounts)
                {
                    this.txtAdjustRecon.Text = this.ac.ReconcileAdjust.ToString("#,##0.00");
                }
                if ((this.ac.IsImportDateNull() == false) && BudgetInterface.Properties.Settings.Default.AllowMultipleAccounts && this.CurrentDS.HistoryMode)
                {
                    this.txtImport.Text = this.ac.ImportDate.ToString(BudgetBusiness.BudDS.DateFormat);
                }
                else
                {
                    this.txtImport.Text = "";
                }
                // Focus moves off the date controls before they are changed or hidden; the Leave
                // that fires meanwhile sees Updating and does nothing.
                if (ActiveControl == this.cbxBalanceDate || ActiveControl == this.dtmRecent)
                    this.txtRecentBalance.Focus();
                // A DateTimePicker always holds a date, so a missing LastKnownDate is shown by
                // hiding the picker and unticking the box; the old picker value stays behind the
                // hidden control.
                if (!this.ac.IsLastKnownDateNull())
                {
                    this.dtmRecent.Value = this.ac.LastKnownDate;
                    this.dtmRecent.Visible = true;
                    this.cbxBalanceDate.Checked = true;
                }
                else
                {
                    this.dtmRecent.Visible = false;
                    this.cbxBalanceDate.Checked = false;
                }
                // Start date and start balance are shown or blanked together.
                if ((this.ac.IsStartDateNull() == false) && BudgetInterface.Properties.Settings.Default.AllowMultipleAccounts && this.CurrentDS.HistoryMode)
                {
                    this.txtStartDate.Text = this.ac.StartDate.ToString(BudgetBusiness.BudDS.DateFormat);
                    this.txtStartBalance.Text = this.ac.StartBalance.ToString("#,##0.00");
                }
                else
                {
                    this.txtStartDate.Text = "";
                    this.txtStartBalance.Text = "";
                }
                // When BalanceToDate is null the bottom strip is hidden and lblTotal keeps its
                // previous text.
                this.navTotal.Visible = !this.ac.IsBalanceToDateNull();
                if (this.ac.IsBalanceToDateNull() == false)
                {
                    // With currency "$" and 1234.5 this reads "Balance @<date>: $1,234.50".
                    this.lblTotal.Text = "Balance @" + CurrentDS.CurrentSettings.TrackToDate.ToString(BudgetBusiness.BudDS.DateFormat) + ": " + CurrentDS.CurrentSettings.Currency + this.ac.BalanceToDate.ToString("#,##0.00");
                }
            }
            finally
            {
                // In finally so an exception while formatting or reading the row still re-enables
                // the change handlers; otherwise every later user edit would be ignored.
                this.Updating = false;
            }
            // Reset again because the text assignments above raise TextChanged, which sets
            // balChanged; without this a later Validated would write the displayed balance back to
            // the row as if the user had typed it.
            this.balChanged = false;
        }

        // Properties
        public BudgetBusiness.BudDS.AccountRow AccountRow
        {
            // Null until SetData has been called.
            get
            {
                return this.ac;
            }
        }

        public DateTime NewDate
        {
            get
            {
                // Only meaningful while a reconciliation form is open; Frm is null otherwise.
                return this.Frm.NewDate;
            }
        }

        // Events
        public event EventHandler AccountReconcileStart;
        /// <summary>
        /// Forwarded from the open reconcile form by DateChanged with this control as sender, so
        /// handlers can read NewDate while the form is open.
        /// </summary>
        public event EventHandler ReconcileDateChanged;
        /// <summary>
        /// Raised after ReconcileEnd has refreshed and re-enabled the control, or straight after
        /// the direct reconciliation in ReconcileAccount.
        /// </summary>
        public event EventHandler AccountReconcileEnd;
        /// <summary>
        /// Also raised when SetData binds a new row while a reconcile form is open, after the form
        /// has been closed.
        /// </summary>
        public event EventHandler AccountReconcileCancel;
        /// <summary>
        /// Raised by the Import button after pending edits have been committed.
        /// </summary>
        public event EventHandler AccountImport;
        public event EventHandler ImportNow;
        public event EventHandler ClearNow;

        // Private methods
        private void EndEdits()
        {
            try
            {
                // Moving focus forward then back makes the active control run Validating and
                // Validated, so a half-typed balance reaches the row before the action; any
                // exception from this is ignored.
                this.SelectNextControl(this.ActiveControl, true, false, false, true);
                this.SelectNextControl(this.ActiveControl, false, false, false, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// EndEdits runs first so a recent balance still being typed reaches the row before
        /// CanReconcile and the reconcile form read it; false asks for a new date rather than
        /// reopening the last one.
        /// </summary>
        private void btnReconcile_Click(object sender, EventArgs e)
        {
            this.EndEdits();
            this.ReconcileAccount(false);
        }

        /// <summary>
        /// Starts reconciling; does nothing when there is no row or CanReconcile returns false.
        /// </summary>
        public void ReconcileAccount(bool SameDate)
        {
            // No message is shown in either early return; the button click simply does nothing.
            if (this.ac == null)
            { return; }

            if (ac.CanReconcile() == false)
            {
                return;
            }

            // First reconciliation when a dated recent balance exists: it is reconciled on that
            // date and balance at once, without the child form and without AccountReconcileStart.
            if (this.ac.IsStartDateNull() && this.ac.IsReconciledDateNull() && (this.ac.IsLastKnownDateNull() == false) && (this.ac.IsLastKnownBalanceNull() == false))
            {
                this.ac.Reconcile(this.ac.LastKnownDate, this.ac.LastKnownBalance, false, 0f);
                this.AccountReconcileEnd(this, EventArgs.Empty);
            }
            else
            {
                // E.g. a last reconciliation on the 31st makes new transactions default to the 1st
                // of the next month.
                if (this.ac.IsReconciledDateNull() == false)
                {
                    // New transactions default to the day after the last reconciliation while
                    // reconciling; ReconcileEnd puts the default back to today.
                    this.CurrentDS.Transaction.TranDateColumn.DefaultValue = this.ac.ReconciledDate.AddDays(1.0);
                }
                if (SameDate)
                {
                    // Reopens at the last reconciled date, starting from the balance before
                    // adjustment, e.g. reconciled 1,000.00 with adjustment 25.00 gives 975.00.
                    this.Frm = new FrmReconcile(this.CurrentDS, this.ac, this.ac.ReconciledDate, this.ac.ReconciledBalance - this.ac.ReconcileAdjust);
                }
                else
                {
                    // DateTime.MinValue and 0 are passed in place of the reconciled date and
                    // balance used for SameDate.
                    this.Frm = new FrmReconcile(this.CurrentDS, this.ac, DateTime.MinValue, 0.0);
                }
                // DateChanged, ReconcileEnd and ReconcileCancel are detached again in ReconcileEnd
                // before the form is closed.
                this.Frm.ReconcileDateChanged += this.DateChanged;
                this.Frm.ReconcileEnd += this.ReconcileEnd;
                this.Frm.ReconcileCancel += this.ReconcileCancel;
                this.Frm.HelpRequested += this.ReconHelpRequested;
                // The recent balance cannot be typed while the form is open; ReconcileEnd makes it
                // editable again.
                this.txtRecentBalance.ReadOnly = true;
                this.btnReconcile.Enabled = false;
                // The control stays disabled until ReconcileEnd re-enables it.
                this.Enabled = false;
                // Raised after this control is disabled and before the form appears, so handlers
                // see the reconciling state.
                this.AccountReconcileStart(this, EventArgs.Empty);
                // Show is modeless and returns at once, so this method finishes while
                // reconciliation continues; its result arrives later through the form's events.
                this.Frm.Show(this);
                // Set after Show so it replaces the position Show chose.
                this.Frm.Location = new Point(0, 0);
                FrmMain.MainForm.RefreshAccountSteps();
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Without the full version the user is told and no edits are committed.
            if (!FrmMain.FullVersion)
            {
                FrmMain.Unavailable(true);
                return;
            }
            this.EndEdits();
            if (this.AccountImport != null)
            {
                this.AccountImport(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The mouse position from the form is dropped and a fixed point is passed.
        /// </summary>
        private void ReconHelpRequested(object sender, HelpEventArgs e)
        {
            // Help asked for in the reconcile form is raised as this control's help.
            base.OnHelpRequested(new HelpEventArgs(new Point(0, 0)));
        }

        private void DateChanged(object sender, EventArgs e)
        {
            if (this.ReconcileDateChanged != null)
            {
                this.ReconcileDateChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The control is restored before the owner's handlers run, so they see refreshed values
        /// and an enabled control.
        /// </summary>
        private void ReconcileEnd(object sender, EventArgs e)
        {
            this.ReconcileEnd();
            this.AccountReconcileEnd(this, EventArgs.Empty);
        }

        /// <summary>
        /// Public so the owner can end a reconciliation itself; it runs both for a finished and a
        /// cancelled reconciliation.
        /// </summary>
        public void ReconcileEnd()
        {
            // The owner may call this after the control has been disposed.
            if (base.IsDisposed)
            { return; }
            // Undoes the day-after-reconciliation default set in ReconcileAccount.
            this.CurrentDS.Transaction.TranDateColumn.DefaultValue = DateTime.Today;
            this.UpdateUI();
            this.Enabled = true;
            this.txtRecentBalance.ReadOnly = false;
            this.btnReconcile.Enabled = true;
            // Also reached with no form after the direct reconciliation path, so only the UI is
            // restored.
            if (this.Frm == null)
            { return; }
            // Handlers are detached before Close so closing the form cannot raise ReconcileEnd or
            // ReconcileCancel back into this method.
            this.Frm.ReconcileDateChanged -= this.DateChanged;
            this.Frm.ReconcileEnd -= this.ReconcileEnd;
            this.Frm.ReconcileCancel -= this.ReconcileCancel;
            this.Frm.Close();
            this.Frm = null;
        }

        /// <summary>
        /// Also called directly by SetData, with this control as sender.
        /// </summary>
        private void ReconcileCancel(object sender, EventArgs e)
        {
            this.ReconcileEnd();
            this.AccountReconcileCancel(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs only after Validating accepted the text, so the parses below see empty, numeric or
        /// CheckCalc-accepted text.
        /// </summary>
        private void txtRecentBalance_Validated(object sender, EventArgs e)
        {
            if (this.Updating)
            { return; }
            // Nothing is written unless the text was edited since the last refresh.
            if (this.balChanged == false)
            { return; }
            // An emptied box writes nothing, so the row keeps its balance and the next refresh
            // shows it again.
            if (this.txtRecentBalance.Text != "")
            {
                // float.Parse uses the current culture and accepts thousands separators, so
                // "1,234.50" equals a stored 1234.5 and nothing is written.
                if (this.ac.IsLastKnownBalanceNull() || this.ac.LastKnownBalance != float.Parse(this.txtRecentBalance.Text))
                {
                    // A new balance is refused when the recent date equals the reconciliation
                    // date; the row is left unchanged.
                    if ((this.ac.IsReconciledDateNull() == false) && (this.ac.IsLastKnownDateNull() == false) && (this.ac.ReconciledDate == this.ac.LastKnownDate))
                    {
                        MessageBox.Show("Cannot enter another balance on the reconciliation date " + this.ac.ReconciledDate.ToString(BudgetBusiness.BudDS.DateFormat) + ".\nEnter a later date or use the reconcile function.", "Recent Date");
                        return;
                    }
                    // UpdateUI then redisplays the value formatted, e.g. typed "1234.5" becomes
                    // "1,234.50", and clears balChanged.
                    this.ac.LastKnownBalance = float.Parse(this.txtRecentBalance.Text);
                    this.UpdateUI();
                }
            }
        }

        private void dtmRecent_DropDown(object sender, EventArgs e)
        {
            this.RecentDateDroppedDown = true;
        }

        /// <summary>
        /// Empty text is accepted so the box can be left blank; see Validated for what a blank
        /// does.
        /// </summary>
        private void txtRecentBalance_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.txtRecentBalance.Text == "")
            {
                return;
            }
            // When Utils.CheckCalc returns true the text is accepted without the numeric test
            // below.
            if (Utils.CheckCalc(txtRecentBalance))
            {
                return;
            }
            float num;
            if (!float.TryParse(this.txtRecentBalance.Text, out num))
            {
                // Non-numeric text keeps focus in the box, so Validated and its float.Parse run
                // only on text that passed here.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Writes today's date straight to the row; UpdateUI then shows the picker and ticks the
        /// box under Updating, so no handler writes again.
        /// </summary>
        private void btnToday_Click(object sender, EventArgs e)
        {
            this.ac.LastKnownDate = DateTime.Today;
            this.UpdateUI();
        }

        /// <summary>
        /// Pending edits are committed before the account is cleared, and the refresh shows what
        /// the clear left on the row.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.EndEdits();
            UI.ClearAccount(this.ac, false);
            this.UpdateUI();
        }

        /// <summary>
        /// Pending edits are committed before leaving for the account website.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            this.EndEdits();
            UI.AccountWebsite(this.ac);
        }

        /// <summary>
        /// Runs only for user clicks, because UpdateUI sets Checked with Updating true.
        /// </summary>
        private void cbxBalanceDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Updating)
            { return; }
            if (this.ac == null)
            { return; }
            // Balances are recalculated from the start of history before the recent date is set or
            // cleared.
            this.ac.RecalculateFrom(DateTime.MinValue);
            if (this.cbxBalanceDate.Checked)
            {
                // Updating is false here, so these assignments raise ValueChanged and TextChanged
                // and set both change flags; the later Leave and Validated compare against the row
                // and write only a different value.
                this.ac.DefaultLastKnown();
                this.dtmRecent.Value = this.ac.LastKnownDate;
                this.txtRecentBalance.Text = this.ac.LastKnownBalance.ToString("#,##0.00");
                this.dtmRecent.Visible = true;
            }
            else
            {
                // With no reconciliation only the date is cleared and the balance kept; otherwise
                // ClearLastKnown is used.
                if (this.ac.IsReconciledDateNull())
                {
                    this.ac.SetLastKnownDateNull();
                }
                else
                {
                    this.ac.ClearLastKnown();
                }
                this.dtmRecent.Visible = false;
                // The box is blanked only when the row no longer holds a balance.
                if (this.ac.IsLastKnownBalanceNull())
                {
                    this.txtRecentBalance.Text = "";
                }
            }
        }

        /// <summary>
        /// Shared by CloseUp and Leave, so a calendar pick followed by leaving the picker writes
        /// once: the first call clears RecentDateChanged.
        /// </summary>
        private void UpdateBalanceDate()
        {
            if (this.ac == null)
            { return; }
            // Only a date changed since the last refresh is written; both CloseUp and Leave call
            // here.
            if (this.RecentDateChanged == false)
            { return; }
            this.ac.RecalculateFrom(DateTime.MinValue);
            if (this.cbxBalanceDate.Checked)
            {
                // Setting dtmRecent.Value in UpdateUI also raises ValueChanged, so the flag alone
                // can be set without a user edit; the row is written only when the date really
                // differs.
                if (this.ac.IsLastKnownDateNull() || (this.ac.LastKnownDate != this.dtmRecent.Value))
                {
                    this.ac.LastKnownDate = this.dtmRecent.Value;
                }
            }
            else if (this.ac.IsLastKnownDateNull() == false)
            {
                // The box is unticked but the row still has a date, so the date is cleared.
                this.ac.SetLastKnownDateNull();
            }
            this.RecentDateChanged = false;
        }

        /// <summary>
        /// A pick from the calendar is written on CloseUp; typed changes are written on Leave.
        /// </summary>
        private void dtmRecent_CloseUp(object sender, EventArgs e)
        {
            this.RecentDateDroppedDown = false;
            this.UpdateBalanceDate();
        }

        /// <summary>
        /// Only flags the change; the row is written on CloseUp or Leave, so dates passed over
        /// while scrolling the calendar are not each recalculated.
        /// </summary>
        private void dtmRecent_ValueChanged(object sender, EventArgs e)
        {
            this.RecentDateChanged = true;
        }

        private void txtRecentBalance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves to the next control, which runs validation of the balance.
                this.SelectNextControl(this.txtRecentBalance, true, true, false, false);
            }
        }

        /// <summary>
        /// Covers dates typed into the picker, which raise no CloseUp.
        /// </summary>
        private void dtmRecent_Leave(object sender, EventArgs e)
        {
            if (this.Updating)
            { return; }
            if (this.ac == null)
            { return; }
            this.UpdateBalanceDate();
        }

        /// <summary>
        /// Also set by programmatic text changes; UpdateUI clears it after its own assignments.
        /// </summary>
        private void txtRecentBalance_TextChanged(object sender, EventArgs e)
        {
            this.balChanged = true;
        }

        private void navAccount_RefreshItems(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The components container holds the navigators, binding source, error providers and
        /// tooltip; child controls are disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires the child controls; each BeginInit and SuspendLayout is paired
        /// with an EndInit or ResumeLayout at the end, so initialization and layout wait until
        /// every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AccountControl));
            this.label3 = new Label();
            this.txtRecentBalance = new TextBox();
            this.txtReconcilledBalance = new TextBox();
            this.txtreconcileDate = new TextBox();
            this.navAccount = new BindingNavigator(this.components);
            this.bscAccount = new BindingSource(this.components);
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.btnConnect = new ToolStripButton();
            this.btnImport = new ToolStripButton();
            this.btnReconcile = new ToolStripButton();
            this.btnClear = new ToolStripButton();
            this.txtImport = new TextBox();
            this.lblLastImport = new Label();
            this.txtStartBalance = new TextBox();
            this.label4 = new Label();
            this.txtStartDate = new TextBox();
            this.label6 = new Label();
            this.label7 = new Label();
            this.lblBalance = new Label();
            this.label8 = new Label();
            this.txtAdjustRecon = new TextBox();
            this.txtAdjustRecent = new TextBox();
            this.erpToDate = new ErrorProvider(this.components);
            this.erpLastReconcile = new ErrorProvider(this.components);
            this.erpRecentBalance = new ErrorProvider(this.components);
            this.navTotal = new BindingNavigator(this.components);
            this.lblTotal = new ToolStripLabel();
            this.dtmRecent = new DateTimePicker();
            this.cbxBalanceDate = new CheckBox();
            this.toolTip1 = new ToolTip(this.components);
            ((ISupportInitialize)this.navAccount).BeginInit();
            this.navAccount.SuspendLayout();
            ((ISupportInitialize)this.bscAccount).BeginInit();
            ((ISupportInitialize)this.CurrentDS).BeginInit();
            ((ISupportInitialize)this.erpToDate).BeginInit();
            ((ISupportInitialize)this.erpLastReconcile).BeginInit();
            ((ISupportInitialize)this.erpRecentBalance).BeginInit();
            ((ISupportInitialize)this.navTotal).BeginInit();
            this.navTotal.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(2, 141);
            this.label3.Name = "label3";
            this.label3.Size = new Size(83, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Recent balance";
            this.toolTip1.SetToolTip(this.label3, "Most recent balance for this account");
            // 
            // txtRecentBalance
            // 
            this.txtRecentBalance.Location = new Point(98, 137);
            this.txtRecentBalance.Name = "txtRecentBalance";
            this.txtRecentBalance.Size = new Size(65, 20);
            this.txtRecentBalance.TabIndex = 8;
            this.txtRecentBalance.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtRecentBalance, "Most recent balance for this account");
            this.txtRecentBalance.TextChanged += new EventHandler(this.txtRecentBalance_TextChanged);
            this.txtRecentBalance.Validating += new CancelEventHandler(this.txtRecentBalance_Validating);
            this.txtRecentBalance.Validated += new EventHandler(this.txtRecentBalance_Validated);
            this.txtRecentBalance.KeyDown += new KeyEventHandler(this.txtRecentBalance_KeyDown);
            // 
            // txtReconcilledBalance
            // 
            this.txtReconcilledBalance.BorderStyle = BorderStyle.None;
            this.txtReconcilledBalance.Location = new Point(100, 89);
            this.txtReconcilledBalance.Name = "txtReconcilledBalance";
            this.txtReconcilledBalance.ReadOnly = true;
            this.txtReconcilledBalance.Size = new Size(65, 13);
            this.txtReconcilledBalance.TabIndex = 2;
            this.txtReconcilledBalance.TabStop = false;
            this.txtReconcilledBalance.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtReconcilledBalance, "Most recent reconciliation of this account");
            // 
            // txtreconcileDate
            // 
            this.txtreconcileDate.BorderStyle = BorderStyle.None;
            this.txtreconcileDate.Location = new Point(180, 89);
            this.txtreconcileDate.Name = "txtreconcileDate";
            this.txtreconcileDate.ReadOnly = true;
            this.txtreconcileDate.Size = new Size(80, 13);
            this.txtreconcileDate.TabIndex = 3;
            this.txtreconcileDate.TabStop = false;
            this.toolTip1.SetToolTip(this.txtreconcileDate, "Most recent reconciliation of this account");
            // 
            // navAccount
            // 
            this.navAccount.AddNewItem = null;
            this.navAccount.BackColor = SystemColors.GradientActiveCaption;
            this.navAccount.BindingSource = this.bscAccount;
            this.navAccount.CountItem = null;
            this.navAccount.CountItemFormat = "{0} Accounts";
            this.navAccount.DeleteItem = null;
            this.navAccount.Items.AddRange(new ToolStripItem[] {
                this.btnConnect,
                this.btnImport,
                this.btnReconcile,
                this.btnClear});
            this.navAccount.Location = new Point(0, 0);
            this.navAccount.MoveFirstItem = null;
            this.navAccount.MoveLastItem = null;
            this.navAccount.MoveNextItem = null;
            this.navAccount.MovePreviousItem = null;
            this.navAccount.Name = "navAccount";
            this.navAccount.Padding = new Padding(0, 4, 1, 0);
            this.navAccount.PositionItem = null;
            this.navAccount.Size = new Size(334, 27);
            this.navAccount.TabIndex = 36;
            this.navAccount.Text = "bindingNavigator1";
            this.navAccount.RefreshItems += new EventHandler(this.navAccount_RefreshItems);
            // 
            // bscAccount
            // 
            this.bscAccount.DataMember = "Account";
            this.bscAccount.DataSource = this.CurrentDS;
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // btnConnect
            // 
            this.btnConnect.Image = (Image)resources.GetObject("btnConnect.Image");
            this.btnConnect.ImageTransparentColor = Color.Magenta;
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(69, 20);
            this.btnConnect.Text = "Website";
            this.btnConnect.ToolTipText = "Goto this account's website";
            this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
            // 
            // btnImport
            // 
            this.btnImport.Image = (Image)resources.GetObject("btnImport.Image");
            this.btnImport.ImageTransparentColor = Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(63, 20);
            this.btnImport.Text = "Import";
            this.btnImport.ToolTipText = "Import payments for this account, from either an internet banking file or a csv file exported from another accounting program ";
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // btnReconcile
            // 
            this.btnReconcile.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnReconcile.Image = (Image)resources.GetObject("btnReconcile.Image");
            this.btnReconcile.ImageTransparentColor = Color.Magenta;
            this.btnReconcile.Name = "btnReconcile";
            this.btnReconcile.Size = new Size(62, 20);
            this.btnReconcile.Text = "Reconcile";
            this.btnReconcile.ToolTipText = "Reconcile this account";
            this.btnReconcile.Click += new EventHandler(this.btnReconcile_Click);
            // 
            // btnClear
            // 
            this.btnClear.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnClear.Image = (Image)resources.GetObject("btnClear.Image");
            this.btnClear.ImageTransparentColor = Color.Magenta;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(38, 20);
            this.btnClear.Text = "Clear";
            this.btnClear.ToolTipText = "Clear the Recent details for this account";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // txtImport
            // 
            this.txtImport.BorderStyle = BorderStyle.None;
            this.txtImport.Location = new Point(180, 115);
            this.txtImport.Name = "txtImport";
            this.txtImport.ReadOnly = true;
            this.txtImport.Size = new Size(80, 13);
            this.txtImport.TabIndex = 5;
            this.txtImport.TabStop = false;
            this.toolTip1.SetToolTip(this.txtImport, "Most recent import (from internet banking) into this account");
            // 
            // lblLastImport
            // 
            this.lblLastImport.AutoSize = true;
            this.lblLastImport.Location = new Point(2, 115);
            this.lblLastImport.Name = "lblLastImport";
            this.lblLastImport.Size = new Size(59, 13);
            this.lblLastImport.TabIndex = 33;
            this.lblLastImport.Text = "Last Import";
            this.toolTip1.SetToolTip(this.lblLastImport, "Most recent import (from internet banking) into this account");
            // 
            // txtStartBalance
            // 
            this.txtStartBalance.BorderStyle = BorderStyle.None;
            this.txtStartBalance.Location = new Point(100, 63);
            this.txtStartBalance.Name = "txtStartBalance";
            this.txtStartBalance.ReadOnly = true;
            this.txtStartBalance.Size = new Size(65, 13);
            this.txtStartBalance.TabIndex = 0;
            this.txtStartBalance.TabStop = false;
            this.txtStartBalance.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtStartBalance, "First reconciliation of this account");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(2, 89);
            this.label4.Name = "label4";
            this.label4.Size = new Size(97, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Last Reconciliation";
            this.toolTip1.SetToolTip(this.label4, "Most recent reconciliation of this account");
            // 
            // txtStartDate
            // 
            this.txtStartDate.BorderStyle = BorderStyle.None;
            this.txtStartDate.Location = new Point(180, 63);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.ReadOnly = true;
            this.txtStartDate.Size = new Size(80, 13);
            this.txtStartDate.TabIndex = 1;
            this.txtStartDate.TabStop = false;
            this.toolTip1.SetToolTip(this.txtStartDate, "First reconciliation of this account");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(2, 63);
            this.label6.Name = "label6";
            this.label6.Size = new Size(96, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "First Reconciliation";
            this.toolTip1.SetToolTip(this.label6, "First reconciliation of this account");
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(193, 33);
            this.label7.Name = "label7";
            this.label7.Size = new Size(30, 13);
            this.label7.TabIndex = 33;
            this.label7.Text = "Date";
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = true;
            this.lblBalance.Location = new Point(103, 33);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new Size(55, 13);
            this.lblBalance.TabIndex = 30;
            this.lblBalance.Text = "Balance $";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(257, 33);
            this.label8.Name = "label8";
            this.label8.Size = new Size(59, 13);
            this.label8.TabIndex = 39;
            this.label8.Text = "Adjustment";
            // 
            // txtAdjustRecon
            // 
            this.txtAdjustRecon.BorderStyle = BorderStyle.None;
            this.txtAdjustRecon.ForeColor = Color.Gray;
            this.txtAdjustRecon.Location = new Point(262, 89);
            this.txtAdjustRecon.Name = "txtAdjustRecon";
            this.txtAdjustRecon.ReadOnly = true;
            this.txtAdjustRecon.Size = new Size(69, 13);
            this.txtAdjustRecon.TabIndex = 4;
            this.txtAdjustRecon.TabStop = false;
            this.txtAdjustRecon.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAdjustRecon, "Reconciliation adjustment because payments between first and last reconciliation do not match the change in balance");
            // 
            // txtAdjustRecent
            // 
            this.txtAdjustRecent.BorderStyle = BorderStyle.None;
            this.txtAdjustRecent.ForeColor = Color.Gray;
            this.txtAdjustRecent.Location = new Point(262, 138);
            this.txtAdjustRecent.Name = "txtAdjustRecent";
            this.txtAdjustRecent.ReadOnly = true;
            this.txtAdjustRecent.Size = new Size(69, 13);
            this.txtAdjustRecent.TabIndex = 10;
            this.txtAdjustRecent.TabStop = false;
            this.txtAdjustRecent.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAdjustRecent, "Recent balance adjustment because payments between last reconciliation and recent balance do not match the change in balance");
            // 
            // erpToDate
            // 
            this.erpToDate.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.erpToDate.ContainerControl = this;
            // 
            // erpLastReconcile
            // 
            this.erpLastReconcile.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.erpLastReconcile.ContainerControl = this;
            // 
            // erpRecentBalance
            // 
            this.erpRecentBalance.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.erpRecentBalance.ContainerControl = this;
            // 
            // navTotal
            // 
            this.navTotal.AddNewItem = null;
            this.navTotal.BackColor = SystemColors.GradientActiveCaption;
            this.navTotal.BindingSource = this.bscAccount;
            this.navTotal.CountItem = null;
            this.navTotal.CountItemFormat = "{0} Accounts";
            this.navTotal.DeleteItem = null;
            this.navTotal.Dock = DockStyle.Bottom;
            this.navTotal.Items.AddRange(new ToolStripItem[] {
                this.lblTotal});
            this.navTotal.Location = new Point(0, 168);
            this.navTotal.MoveFirstItem = null;
            this.navTotal.MoveLastItem = null;
            this.navTotal.MoveNextItem = null;
            this.navTotal.MovePreviousItem = null;
            this.navTotal.Name = "navTotal";
            this.navTotal.Padding = new Padding(0, 4, 1, 0);
            this.navTotal.PositionItem = null;
            this.navTotal.Size = new Size(334, 25);
            this.navTotal.TabIndex = 40;
            this.navTotal.Text = "bindingNavigator1";
            // 
            // lblTotal
            // 
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(34, 18);
            this.lblTotal.Text = "Total";
            // 
            // dtmRecent
            // 
            this.dtmRecent.CustomFormat = "dd MMM yy";
            this.dtmRecent.Format = DateTimePickerFormat.Custom;
            this.dtmRecent.Location = new Point(180, 137);
            this.dtmRecent.Name = "dtmRecent";
            this.dtmRecent.Size = new Size(80, 20);
            this.dtmRecent.TabIndex = 41;
            this.toolTip1.SetToolTip(this.dtmRecent, "Most recent balance for this account");
            this.dtmRecent.CloseUp += new EventHandler(this.dtmRecent_CloseUp);
            this.dtmRecent.ValueChanged += new EventHandler(this.dtmRecent_ValueChanged);
            this.dtmRecent.DropDown += new EventHandler(this.dtmRecent_DropDown);
            this.dtmRecent.Leave += new EventHandler(this.dtmRecent_Leave);
            // 
            // cbxBalanceDate
            // 
            this.cbxBalanceDate.AutoSize = true;
            this.cbxBalanceDate.CheckAlign = ContentAlignment.MiddleRight;
            this.cbxBalanceDate.Location = new Point(161, 138);
            this.cbxBalanceDate.Name = "cbxBalanceDate";
            this.cbxBalanceDate.Size = new Size(15, 14);
            this.cbxBalanceDate.TabIndex = 55;
            this.cbxBalanceDate.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.cbxBalanceDate, "Whether a date is known for the recent balance");
            this.cbxBalanceDate.UseVisualStyleBackColor = true;
            this.cbxBalanceDate.CheckedChanged += new EventHandler(this.cbxBalanceDate_CheckedChanged);
            // 
            // AccountControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.cbxBalanceDate);
            this.Controls.Add(this.dtmRecent);
            this.Controls.Add(this.navTotal);
            this.Controls.Add(this.txtAdjustRecent);
            this.Controls.Add(this.txtAdjustRecon);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.navAccount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtStartDate);
            this.Controls.Add(this.txtImport);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblLastImport);
            this.Controls.Add(this.txtReconcilledBalance);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtStartBalance);
            this.Controls.Add(this.txtRecentBalance);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.txtreconcileDate);
            this.Name = "AccountControl";
            this.Size = new Size(334, 193);
            ((ISupportInitialize)this.navAccount).EndInit();
            this.navAccount.ResumeLayout(false);
            this.navAccount.PerformLayout();
            ((ISupportInitialize)this.bscAccount).EndInit();
            ((ISupportInitialize)this.CurrentDS).EndInit();
            ((ISupportInitialize)this.erpToDate).EndInit();
            ((ISupportInitialize)this.erpLastReconcile).EndInit();
            ((ISupportInitialize)this.erpRecentBalance).EndInit();
            ((ISupportInitialize)this.navTotal).EndInit();
            this.navTotal.ResumeLayout(false);
            this.navTotal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // Fields
        private BudgetBusiness.BudDS.AccountRow ac;
        /// <summary>
        /// Set when ReconcileAccount opens a form and cleared by ReconcileEnd; SetData and NewDate
        /// depend on it.
        /// </summary>
        private FrmReconcile Frm;
        private bool RecentDateDroppedDown;
        /// <summary>
        /// Set by the picker's ValueChanged and cleared by UpdateBalanceDate and UpdateUI.
        /// </summary>
        private bool RecentDateChanged;
        /// <summary>
        /// True only inside UpdateUI; the balance Validated, checkbox and picker Leave handlers
        /// return at once while it is set.
        /// </summary>
        private bool Updating;
        /// <summary>
        /// Set by any text change in the balance box; Validated writes only when it is true.
        /// </summary>
        private bool balChanged;
        private bool ReconcileMode;
        private IContainer components;
        /// <summary>
        /// Replaced by the caller's dataset in SetData.
        /// </summary>
        protected BudgetBusiness.BudDS CurrentDS;
        /// <summary>
        /// Filtered by SetData to the bound account and shared by both navigators.
        /// </summary>
        private BindingSource bscAccount;
        private Label label3;
        /// <summary>
        /// The only editable text box; every other text box is read-only and skipped by Tab.
        /// </summary>
        private TextBox txtRecentBalance;
        private TextBox txtReconcilledBalance;
        private TextBox txtreconcileDate;
        private Label label4;
        private TextBox txtStartBalance;
        private Label lblBalance;
        private Label label6;
        private TextBox txtStartDate;
        private Label label7;
        private Label lblLastImport;
        private TextBox txtImport;
        private BindingNavigator navAccount;
        private ToolStripButton btnReconcile;
        private ToolStripButton btnImport;
        private ToolStripButton btnClear;
        private Label label8;
        private TextBox txtAdjustRecon;
        private TextBox txtAdjustRecent;
        private ErrorProvider erpToDate;
        private ErrorProvider erpLastReconcile;
        private ErrorProvider erpRecentBalance;
        private ToolStripButton btnConnect;
        private BindingNavigator navTotal;
        private ToolStripLabel lblTotal;
        /// <summary>
        /// Hidden whenever the row has no recent date.
        /// </summary>
        private DateTimePicker dtmRecent;
        /// <summary>
        /// Ticked when the row has a recent date; a user click sets or clears that date.
        /// </summary>
        private CheckBox cbxBalanceDate;
        private ToolTip toolTip1;
    }
}
