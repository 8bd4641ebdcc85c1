/*
 * Event handlers for the budget settings form. Each handler takes a control change and writes the
 * new value either to the persisted user settings (Settings.Default) or to the open data set's
 * settings row. It then asks the main form to redisplay, show or hide tabs, or regenerate
 * planning. A shared Ready flag gates most handlers: while it is false they return at once, and
 * code that sets control values itself clears it first so the change events it raises do not
 * re-enter. Planning changes are confirmed through UI.WarnRegenerate, applied with
 * Utils.UpdatePlanning using the date from CalcPlanningDate, and then shown again by ShowDates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BudgetInterface;
using BudgetBusiness;
using TableEnums;
using System.IO;
using BudgetInterface.Properties;

namespace BudgetInterface
{
    public partial class FrmBudgetSetting : System.Windows.Forms.Form
    {
        /// <summary>
        /// Clamps the stored month counts to the spinners' Maximum before assigning them, because a
        /// NumericUpDown throws ArgumentOutOfRangeException for a Value above Maximum. For example,
        /// a stored nMonthsAhead of 30 with a Maximum of 24 becomes 24 in both the settings and the
        /// control. The two pay-period counts are assigned without clamping. Callers clear Ready
        /// around this call so the spinners' ValueChanged handlers return early.
        /// </summary>
        private void SetupNMonths()
        {

            if (CurrentDS.CurrentSettings.nMonthsAhead > numMonthsFuture.Maximum)
                CurrentDS.CurrentSettings.nMonthsAhead = (byte)numMonthsFuture.Maximum;

            if (CurrentDS.CurrentSettings.nMonthsHistory > numMonthsHistory.Maximum)
                CurrentDS.CurrentSettings.nMonthsHistory = (byte)numMonthsHistory.Maximum;

            numMonthsFuture.Value = (decimal)CurrentDS.CurrentSettings.nMonthsAhead;
            numMonthsHistory.Value = (decimal)CurrentDS.CurrentSettings.nMonthsHistory;
            numPayFuture.Value = (decimal)CurrentDS.CurrentSettings.nFuturePeriods;
            numPayHistory.Value = (decimal)CurrentDS.CurrentSettings.nPreviousPeriods;
        }

        /// <summary>
        /// Persists the report-by-pay-period choice and reloads the count spinners with Ready
        /// cleared, so their own change handlers do not start a second update. It then redisplays.
        /// </summary>
        private void optByPayPeriod_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.Ready)
                return;

            Settings.Default.ReportByPayPeriod = optByPayPeriod.Checked;
            
            this.Ready = false;
            this.SetupNMonths();
            this.Ready = true;
            FrmMain.Redisplay();
        }

        /// <summary>
        /// Runs when the income selector reports new pay periods. When CalcPayPeriodsFromMonths
        /// returns true, the future pay-period count has been recalculated, so the spinner is
        /// refreshed while Ready is off.
        /// </summary>
        private void ctlselectIncome_PayPeriodsUpdated(object sender, EventArgs e)
        {
            if (!Ready)
                return;

            if (this.CurrentDS.CurrentSettings.CalcPayPeriodsFromMonths())
            {
                this.Ready = false;
                numPayFuture.Value = (decimal)CurrentDS.CurrentSettings.nFuturePeriods;
                this.Ready = true;
            }

            // Planning is regenerated only when the planning date differs from today's date; a
            // planning date equal to today is left as it is.
            if (CurrentDS.PlanningDate != DateTime.Today)
                Utils.UpdatePlanning(CurrentDS, CurrentDS.CurrentSettings.CalcPlanningDate(DateTime.MaxValue));
            this.ShowDates();
            // Only the budget, cash flow and spending views are redisplayed after a pay-period
            // change.
            if (this.CurrentView == EView.Budget || this.CurrentView == EView.CashFlow
                || this.CurrentView == EView.Spending)
                FrmMain.Redisplay();
        }

        /// <summary>
        /// Saves the current Ready value and restores it afterwards, rather than setting it to
        /// true, so this method can be called from handlers that have already cleared Ready without
        /// turning the guard back on early.
        /// </summary>
        private void ShowDates()
        {
            var b = Ready;
            Ready = false;
            // Shows the planning date in the application's date format followed by the abbreviated
            // weekday name, such as "Tue".
            txtPlanningDate.Text = CurrentDS.PlanningDate.ToString(BudDS.DateFormat + " ddd");
            DateTime dt = DateTime.Today;
            // The start date shown is FirstDataDate when one is stored, otherwise the data set's
            // EarliestDate.
            if (!CurrentDS.Settings[0].IsFirstDataDateNull())
                dt = CurrentDS.Settings[0].FirstDataDate;
            else
                dt = CurrentDS.EarliestDate;

            // Comparing before assigning avoids raising the picker's value-change events when the
            // date is already current.
            if (dtmAccountingStartDate.Value != dt)
                dtmAccountingStartDate.Value = dt;
            Ready = b;
        }

        private void cboSmooth_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void ctlselectIncome_Load_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// In the tracking view the tracking form's SpreadChanged flag is set before the redisplay;
        /// every other view just redisplays.
        /// </summary>
        private void cboSmooth_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            // Apply the change, tell any open forms
            EView ev = CurrentView;
            switch (ev)
            {
                case EView.Tracking:
                    this.FrmTracking.SpreadChanged = true;
                    break;
                default:
                    break;
            }
            FrmMain.Redisplay();
        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Turns automatic planning on or off. Child forms are disabled for the duration and
        /// re-enabled in the finally block, even when the body returns early or throws.
        /// </summary>
        private void cbxPlanningDate_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;

            FrmMain.EnableChildForms(false);
            try
            {
                if (!cbxPlanningDate.Checked)
                {
                    //Ask about removing planning date
                    DateTime dt = DateTime.Today;
                    // WarnRegenerate asks the user to confirm the removal. On Cancel the box is
                    // checked again; that raises CheckedChanged while Ready is still true, so a
                    // nested call runs the checked branch before this call returns.
                    if (UI.WarnRegenerate(CurrentDS, ref dt, null, "all Categories", "Remove the planning date to ", false) == DialogResult.Cancel)
                    {
                        cbxPlanningDate.Checked = true;
                        return;
                    }

                    else
                    {
                        // Removing planning clears UpdatePlanning, deletes generated transactions
                        // from today onward, and disables the pay-period spinner, which only
                        // matters while planning is on.
                        CurrentDS.CurrentSettings.UpdatePlanning = false;
                        CurrentDS.DeleteGeneratedTransactions(DateTime.Today.Date, true, true, true, null); //delete everything really
                        numPayPeriods.Enabled = false;
                    }
                }
                else
                {
                    // Turning planning on re-enables the spinner and regenerates planning up to
                    // the computed planning date.
                    CurrentDS.CurrentSettings.UpdatePlanning = true;
                    numPayPeriods.Enabled = true;
                    Utils.UpdatePlanning(CurrentDS, CurrentDS.CurrentSettings.CalcPlanningDate(DateTime.MaxValue));

                }
                
                // Both branches finish by refreshing the main form's planning date and this form's
                // date fields. The Cancel return skips these lines, HideShowTabs and the redisplay
                // below, but the finally block still runs.
                FrmMain.UpdatePlanningDate();
                this.ShowDates();

            }
            catch { }
            finally
            {
                FrmMain.EnableChildForms(true);
            }
            FrmMain.HideShowTabs();
            if (this.CurrentView == EView.Budget || this.CurrentView == EView.CashFlow
                || this.CurrentView == EView.Spending)
                FrmMain.Redisplay();
        }

        /// <summary>
        /// A smaller pay-period count triggers a warning before regeneration, and the planning date
        /// shown in it is computed with the tentative new count. A larger count regenerates without
        /// asking.
        /// </summary>
        private void numPayPeriods_ValueChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;

            //Need to notify if this will regenerate all upcoming paypeirids
            if (CurrentDS.CurrentSettings.nPayPeriods > numPayPeriods.Value)
            {
                byte OldPayPeriods = CurrentDS.CurrentSettings.nPayPeriods;
                CurrentDS.CurrentSettings.nPayPeriods = (byte)numPayPeriods.Value;
                DateTime dt = CurrentDS.CurrentSettings.CalcPlanningDate(DateTime.MaxValue);
                if (UI.WarnRegenerate(CurrentDS, ref dt, null, "", "Move the planning date", false) == DialogResult.Cancel)
                {
                    // Restoring the spinner raises ValueChanged again. At that point the stored
                    // count is still the tentative smaller value, so the nested call sees an
                    // increase, skips the warning and regenerates with the old count. The next
                    // line then writes the old count again.
                    numPayPeriods.Value = (decimal)OldPayPeriods;
                    CurrentDS.CurrentSettings.nPayPeriods = OldPayPeriods;
                    return;
                }
            }

            // Do generation and deletion
            CurrentDS.CurrentSettings.nPayPeriods = (byte)numPayPeriods.Value;
            // Child forms are disabled while planning is regenerated, then the dates on both forms
            // are refreshed.
            FrmMain.EnableChildForms(false);
            Utils.UpdatePlanning(CurrentDS, CurrentDS.CurrentSettings.CalcPlanningDate(DateTime.MaxValue));
            FrmMain.EnableChildForms(true);
            this.ShowDates();
            FrmMain.UpdatePlanningDate();
        }

        /// <summary>
        /// Set to true while the summary date picker's calendar is open; CloseUp clears it and
        /// commits the chosen date.
        /// </summary>
        private void dtmSummary_DropDown(object sender, EventArgs e)
        {
            BudgetDateDropped = true;
        }

        /// <summary>
        /// Set to true while the tracking date picker's calendar is open; CloseUp clears it and
        /// applies the date.
        /// </summary>
        private void dtmTracking_DropDown(object sender, EventArgs e)
        {
            TrackDateDropped = true;
        }

        /// <summary>
        /// Commits the accounting start date only when the calendar closes, not on each change
        /// while browsing it.
        /// </summary>
        private void dtmAccountingStartDate_CloseUp(object sender, EventArgs e)
        {
            DataDateDropped = false;
            this.StartDateaChanged();
        }

        /// <summary>
        /// NeedsRedisplay is computed before the date is overwritten. It is true only when a start
        /// date was already stored and the new date is earlier than it. In that case ApplyBudget
        /// runs before the redisplay; a later date, or one set when none was stored, only
        /// redisplays. The time part is dropped with .Date.
        /// </summary>
        private void StartDateaChanged()
        {
            bool NeedsRedisplay = (!CurrentDS.CurrentSettings.IsFirstDataDateNull()
                 && CurrentDS.Settings[0].FirstDataDate > dtmAccountingStartDate.Value.Date);
            CurrentDS.Settings[0].FirstDataDate = dtmAccountingStartDate.Value.Date;
            if (NeedsRedisplay)
                this.FrmMain.ApplyBudget(false, null, null, null, 0, true);

            FrmMain.Redisplay();

        }
        
        private void dtmAccountingStartDate_DropDown(object sender, EventArgs e)
        {
            DataDateDropped = true;
        }

        /// <summary>
        /// Stores the chosen date as the budget date and redisplays.
        /// </summary>
        private void dtmSummary_CloseUp(object sender, EventArgs e)
        {
            BudgetDateDropped = false;
            CurrentDS.Settings[0].BudgetDate = dtmSummary.Value;
            FrmMain.Redisplay();
        }

        private void dtmTracking_CloseUp(object sender, EventArgs e)
        {
            TrackDateDropped = false;
            ChangeTrackingDate();
        }

        /// <summary>
        /// Writes the temporary track-to date, not TrackToDate itself, then notifies the
        /// transaction table of the change before redisplaying.
        /// </summary>
        private void ChangeTrackingDate()
        {
            CurrentDS.Settings[0].TrackToDateTemp = dtmTracking.Value;
            CurrentDS.Transaction.NotifyChange();
            FrmMain.Redisplay();
        }

        private void cbxBalanceGraphs_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;

            // Persists whether accounting balance graphs are shown.
            Settings.Default.ShowAccountingBalances = cbxBalanceGraphs.Checked;
            FrmMain.Redisplay();
        }

        /// <summary>
        /// Returns early when the text is unchanged, so leaving the box without editing does not
        /// cause a redisplay. The cash label is then read back from the data set's Currency.
        /// </summary>
        private void txtCurrency_Validated(object sender, EventArgs e)
        {
            if (!Ready )
                return;

            if (CurrentDS.CurrentSettings.Currency == txtCurrency.Text)
                return;

            CurrentDS.CurrentSettings.Currency = txtCurrency.Text;
   
            lblCash.Text = CurrentDS.Currency;
            FrmMain.Redisplay();
        }

        /// <summary>
        /// The picker is enabled only while the box is checked. Unchecking clears FirstDataDate, so
        /// ShowDates falls back to EarliestDate. Checking stores the picker's current value, with
        /// Ready cleared during the write.
        /// </summary>
        private void cbxAccountingStartDate_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            dtmAccountingStartDate.Enabled = cbxAccountingStartDate.Checked;
            if (!cbxAccountingStartDate.Checked)
            {
                CurrentDS.Settings[0].SetFirstDataDateNull();
            }
            else
            {
                this.Ready = false;
                CurrentDS.Settings[0].FirstDataDate = dtmAccountingStartDate.Value;
                this.Ready = true;
            }
            this.ShowDates();
            this.FrmMain.Redisplay();
        }

        private void FrmBudgetSetting_Shown(object sender, EventArgs e)
        {

        }

        private void cbxDOLLARS_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;

            // The setting stores the opposite of the checkbox: a checked box means CashflowDollars
            // is false. The reset button sets it back to true.
            Settings.Default.CashflowDollars = !cbxDOLLARS.Checked;

            this.FrmMain.Redisplay();
        }

        /// <summary>
        /// Sets the tracking spread mode to None and flags the tracking form's TransactionChanged.
        /// Only the budget and spending views are redisplayed.
        /// </summary>
        private void optNone_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            CurrentDS.ShowSpread = (int)ESpreadTracking.None;
            FrmTracking.TransactionChanged = true;
            if (this.CurrentView == EView.Budget)
                FrmMain.Redisplay();
            if (this.CurrentView == EView.Spending)
                FrmMain.Redisplay();
        }

        /// <summary>
        /// Same as optNone_CheckedChanged, but with the Spread mode.
        /// </summary>
        private void optSpread_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            CurrentDS.ShowSpread = (int)ESpreadTracking.Spread;
            FrmTracking.TransactionChanged = true;
            if (this.CurrentView == EView.Budget)
                FrmMain.Redisplay();
            if (this.CurrentView == EView.Spending)
                FrmMain.Redisplay();
        }

        /// <summary>
        /// Same as optNone_CheckedChanged, but with the Due mode.
        /// </summary>
        private void optDuedate_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            CurrentDS.ShowSpread = (int)ESpreadTracking.Due;
            FrmTracking.TransactionChanged = true;
            if (this.CurrentView == EView.Budget)
                FrmMain.Redisplay();
            if (this.CurrentView == EView.Spending)
                FrmMain.Redisplay();
        }

        /// <summary>
        /// Restores every persisted display option to a fixed default and resets the data set's
        /// settings through DefaultSettings. It then sets history to 12 months, the budget date to
        /// tomorrow and the temporary tracking date to the stored one. Ready is cleared first and
        /// is still false when Setup reloads the controls. Child forms stay disabled for the whole
        /// batch.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Ready = false;
      
            this.FrmMain.EnableChildForms(false);
            Settings.Default.SummaryOnly = true;
            Settings.Default.Payees = false;
            Settings.Default.ReportInactives = false;
            Settings.Default.ReportPerBudgetPeriod = true;
            Settings.Default.ShowSituationAtstart = true;
            Settings.Default.PromptSignature = false;
            Settings.Default.OpenPreviousBudget = true;
            Settings.Default.NewBudgetTemplate = "";
            Settings.Default.AllowScenarios = false;
            Settings.Default.ExcelTemplate = "";
            Settings.Default.ShowSceduled = false;
            Settings.Default.CashflowDollars = true;
            Settings.Default.AllowMultipleAccounts = false;
            Settings.Default.AllowDebts = false;
            Settings.Default.ShowIEPieCharts = false;
            Settings.Default.ShowSplits = false;
            Settings.Default.FuturePayments = false;
            Settings.Default.SHowVsHistory = false;

            Settings.Default.ReportPerBudgetPeriod = true;
            Settings.Default.CategoryOutlineTracking = true;
            Settings.Default.CashFlowGraphIndex = 0;
            Settings.Default.TrackingGraphIndex = 0;
            Settings.Default.ReportByPayPeriod = true;

            Settings.Default.ShowTrackingGraph = true;
            Settings.Default.ShowAccountingBalances = false;
            Settings.Default.ShowAccountingGraph = false;
            Settings.Default.CategoryOutlineBudget = true;
            Settings.Default.ShowBudgetGraph = true;
            Settings.Default.ShowPayPeriodGraph = false;
            Settings.Default.ShowCashflowGraph = false;
            Settings.Default.SortPlanningByHeading = true;
            Settings.Default.UseColorCoding = false;
            Settings.Default.ShowCashFlowView = false;
            Settings.Default.ShowPayPeriodView = false;
             // Only the data set part is skipped when no data set is open; the persisted options
             // above are reset either way.
             if (this.CurrentDS != null)
            {
                this.CurrentDS.DefaultSettings();
                this.CurrentDS.CurrentSettings.nMonthsHistory = 12;
                this.CurrentDS.CurrentSettings.BudgetDate = DateTime.Today.AddDays(1);
                this.CurrentDS.CurrentSettings.TrackToDateTemp = this.CurrentDS.CurrentSettings.TrackToDate;
                this.CurrentDS.Heading.NotifyChange();
            }

            // Only the form for the current view is told to refresh its date filter or re-sort.
            switch (this.CurrentView)
            {
                case EView.Accounting:
                    frmAccounting.UpdateDateFilter();
                    break;
                case EView.Tracking:
                    this.FrmTracking.UpdateDateFilter();
                    break;
                case EView.Budget:
                    FrmBudget.Resort();
                    break;
                default:
                    break;
            }
            this.FrmMain.HideShowTabs();
            Setup(CurrentDS);
            this.FrmMain.EnableChildForms(true);

        }

        /// <summary>
        /// Opens the scenario display on the budget form.
        /// </summary>
        private void btnScenario_Click(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            FrmBudget.ShowScenarios(true,true);
        }

  
        /// <summary>
        /// The main form reads the new state itself; null is passed as the argument.
        /// </summary>
        private void cbxSummaryOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            this.FrmMain.SetSummaryOnly(null);
        }

  
      

        /// <summary>
        /// The main form applies the per-budget-period option; null is passed with true.
        /// </summary>
        private void cbxPerPEriod_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            this.FrmMain.SetPerBudgetPeriod(null, true);

        }

        /// <summary>
        /// This preference is written even when Ready is false.
        /// </summary>
        private void cbxOpenPrevious_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.OpenPreviousBudget = cbxOpenPrevious.Checked;
        }

        /// <summary>
        /// This preference is also written without checking Ready.
        /// </summary>
        private void cbxShowSituation_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.ShowSituationAtstart = cbxShowSituation.Checked;
        }

        private void cbxSignture_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every lowercase m becomes M because in .NET custom date formats "mm" means minutes and
        /// "MM" means months; for example, "dd/mm/yyyy" becomes "dd/MM/yyyy". The handler requires
        /// an item to be selected, since SelectedItem is null when the selection is cleared.
        /// </summary>
        private void cboDateFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Default.DateFormat = cboDateFormat.SelectedItem.ToString().Replace("m", "M");
            BudDS.DateFormat = Settings.Default.DateFormat;
        }

        /// <summary>
        /// Lets the user pick a .wmb template for new budgets, starting in the application folder.
        /// The full path is stored in the settings and only the file name is shown. Cancel leaves
        /// the setting unchanged.
        /// </summary>
        private void btnBrowseTemplage_Click(object sender, EventArgs e)
        {
            String gstrPattern;
            gstrPattern = "*.wmb|*.wmb";

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = gstrPattern;
            dlg.Title = "Template for new Budget files";
            dlg.InitialDirectory = Utils.AppFolder() ;
            dlg.FileName = Settings.Default.NewBudgetTemplate;
            if (dlg.ShowDialog() != DialogResult.Cancel)
            {
                Settings.Default.NewBudgetTemplate = dlg.FileName;
                txtTemplate.Text = Path.GetFileName(Settings.Default.NewBudgetTemplate);
            }
        }

        /// <summary>
        /// Clears the new-budget template path and the box showing it.
        /// </summary>
        private void btnLearTemplate_Click(object sender, EventArgs e)
        {
            Settings.Default.NewBudgetTemplate = "";
            txtTemplate.Text = "";
        }

        /// <summary>
        /// Same flow for the Excel export template, but without setting a starting folder.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
             String gstrPattern;
             gstrPattern = "*.xls|*.xls";

             OpenFileDialog dlg = new OpenFileDialog();
             dlg.Filter = gstrPattern;
             dlg.Title = "Template for Budget to Excel)";
             dlg.FileName = Settings.Default.ExcelTemplate;
             if (dlg.ShowDialog() != DialogResult.Cancel)
             {
                 Settings.Default.ExcelTemplate = dlg.FileName;
                 txtExcelFile.Text = Path.GetFileName(Settings.Default.ExcelTemplate);
             }
        }

        private void cbxInactive_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            this.FrmMain.ShowInactiveState();
        }

        /// <summary>
        /// Turns on all optional features and graphs. Scenarios and debts are enabled only in the
        /// full version; without it AllowScenarios becomes false and AllowDebts keeps its current
        /// value.
        /// </summary>
        private void btnAll_Click(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            FrmMain.EnableChildForms(false);
            Settings.Default.FuturePayments = true;
            Settings.Default.AllowMultipleAccounts = true;
            Settings.Default.ShowSplits = true;
            Settings.Default.ShowSceduled = true;
            Settings.Default.Payees = true;
            Settings.Default.AllowScenarios = FrmMain.FullVersion;
            Settings.Default.UseColorCoding = true;
            Settings.Default.SHowVsHistory = true;
            if (FrmMain.FullVersion)
                Settings.Default.AllowDebts = true;
            Settings.Default.ShowBudgetGraph = true;
            Settings.Default.ShowAccountingGraph = true;
            Settings.Default.ShowTrackingGraph = true;
            Settings.Default.ShowPayPeriodGraph = true;
            Settings.Default.ShowCashflowGraph = true;
            Settings.Default.ShowAccountingBalances = true;
            Settings.Default.ShowIEPieCharts = true;
            Settings.Default.ShowCashFlowView = true;
            Settings.Default.ShowPayPeriodView = true;
            Settings.Default.CategoryOutlineTracking = true;
            Settings.Default.CategoryOutlineBudget = true;
            // Resort runs before SortPlanningByHeading is set to true, so it sorts with the
            // previous value of that setting.
            if (this.FrmBudget != null)
                this.FrmBudget.Resort();
            Settings.Default.SortPlanningByHeading = true;
            // Resets the account table and notifies the heading table, so views pick up the newly
            // enabled account and color options.
            if (this.CurrentDS != null)
            {
                CurrentDS.Account.Reset();
                CurrentDS.Heading.NotifyChange();
            }
            // Only the current view's form is flagged with AccountsChanged.
            switch (this.CurrentView)
            {
                case EView.Budget:
                    FrmBudget.AccountsChanged = true;
                    break;
                case EView.Accounting:
                    frmAccounting.AccountsChanged = true;
                    break;
                case EView.CashFlow:
                    FrmSpreadsheet.AccountsChanged = true;
                    break;
                default:
                    break;
            }
            // Ready is cleared so the change events raised while Setup loads the controls from the
            // new settings are ignored.
            Ready = false;
            Setup(CurrentDS);
            this.FrmMain.EnableChildForms(true);

            FrmMain.HideShowTabs();
        }


        private void cbxPayee_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            // Persists whether payees are shown, then redisplays.
            Settings.Default.Payees = cbxPayee.Checked;
            FrmMain.Redisplay();
        }

        private void cbxScenario_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            // Without the full version, scenarios are forced off. If the user checked the box, it
            // is unchecked again. That re-enters this handler with Checked false, which returns
            // early, and then the user is told the feature is unavailable.
            if (!FrmMain.FullVersion)
            {
                Settings.Default.AllowScenarios = false;
                {
                    if (!cbxScenario.Checked)
                        return;
                    else
                    {
                        cbxScenario.Checked = false;
                        FrmMain.Unavailable();
                    }

                    return;
                }
            }
            // With the full version, the choice is stored and the main form updates its UI.
            Settings.Default.AllowScenarios = cbxScenario.Checked;
            this.FrmMain.UpdateUI();
        }

        private void cbxGrid_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            // The main form reads the grid option itself; null is passed with true.
            this.FrmMain.SetGrid(null, true);

        }

      

        /// <summary>
        /// Has no Ready check. Unchecking puts the temporary tracking date back to the stored
        /// TrackToDate when the two differ, and the wait cursor is shown while that happens.
        /// </summary>
        private void cbxTracking_CheckedChanged(object sender, EventArgs e)
        {
            dtmTracking.Enabled = cbxTracking.Checked;
            if (!cbxTracking.Checked
                && CurrentDS.Settings[0].TrackToDateTemp != CurrentDS.Settings[0].TrackToDate)
            {
                this.Cursor = Cursors.WaitCursor;
                CurrentDS.Settings[0].TrackToDateTemp = CurrentDS.Settings[0].TrackToDate;
                dtmTracking.Value = CurrentDS.Settings[0].TrackToDate;
                this.Cursor = Cursors.Default;
            }
        }

        private void cbxTomorrow_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            // Unchecked means the budget date is tomorrow, so it is reset and redisplayed. Checked
            // only enables the picker, and the date is committed when its calendar closes.
            if (!cbxTomorrow.Checked)
            {
                CurrentDS.CurrentSettings.BudgetDate = DateTime.Today.AddDays(1);
                ShowBudgetDate();
                this.FrmMain.Redisplay();
            }
            else
            {
                dtmSummary.Enabled = true;
            }
            
        }

        private void imgHelp_Click(object sender, EventArgs e)
        {
            // Raises the form's HelpRequested event with a default point of (0, 0).
            this.OnHelpRequested(new HelpEventArgs(new Point()));
        }

        /// <summary>
        /// Clears the Excel template path and the box showing it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Settings.Default.ExcelTemplate = "";
            txtExcelFile.Text = "";
        }

        private void cbxcolor_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;

            // Toggles color coding. The heading table is notified when a data set is open, then
            // the view is redisplayed.
            Settings.Default.UseColorCoding = cbxcolor.Checked;
            if (CurrentDS != null)
            {
                CurrentDS.Heading.NotifyChange();
            }
            this.FrmMain.Redisplay();
        }

        /// <summary>
        /// Text that is not an integer cancels validation, which keeps the user in the box. For
        /// example, "12.5" or an empty box fails, while "-3" parses and is stored. There is no
        /// Ready check here.
        /// </summary>
        private void txtCashThreshold_Validating(object sender, CancelEventArgs e)
        {
            int i = 0;
            if (! int.TryParse(txtCashThreshold.Text, out i))
            { e.Cancel = true; return; }
            CurrentDS.CurrentSettings.CashThreshold = i;
        }

        private void cboAccountDefault_SelectedIndexChanged(object sender, EventArgs e)
        {
             // Acts only when the combo box has focus, so selection changes made by code are
             // ignored.
             if (cboAccountDefault != this.ActiveControl)
                 return;

             // SelectedValue must hold a boxed short for this unboxing cast to work. The value is
             // written only when it differs from the stored one.
             if (CurrentDS.Settings[0].DefaultAccountID != (short)cboAccountDefault.SelectedValue)
                CurrentDS.Settings[0].DefaultAccountID = (short)cboAccountDefault.SelectedValue;
        }

        /// <summary>
        /// Does not read Checked; each click toggles a setting. In cash flow view the graph index
        /// alternates through (x + 1) % 2, so 0 becomes 1 and 1 becomes 0. In spending view the
        /// account-balances flag is flipped, and other views only redisplay.
        /// </summary>
        private void cbxCashflowAccounts_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            if (this.CurrentView == EView.CashFlow)
                Settings.Default.CashFlowGraphIndex = (Settings.Default.CashFlowGraphIndex + 1) % 2;
           else if  (this.CurrentView == EView.Spending)
                Settings.Default.PayPeriodAcBalances = !Settings.Default.PayPeriodAcBalances;

            this.FrmMain.Redisplay();
        }

        private void cbocashflowCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            // The shared combo box holds the category choice for whichever of the cash flow and
            // spending views is current.
            if (this.CurrentView == EView.CashFlow)
                CurrentDS.CashflowCategories = cbocashflowCategories.SelectedIndex;
            if (this.CurrentView == EView.Spending)
                CurrentDS.PayPeriodCategories = cbocashflowCategories.SelectedIndex;
            this.FrmMain.Redisplay();
        }

        /// <summary>
        /// When the combo box does not have focus, or the index equals the recorded
        /// SelectedHistory, the index is only recorded.
        /// </summary>
        private void cboHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            // Ignore this when explicitly setting it
            if (this.ActiveControl != cboHistory || SelectedHistory == cboHistory.SelectedIndex)
            {
                SelectedHistory = cboHistory.SelectedIndex;
                return;
            }
            // SwitchHistory returns -1 when no switch happened, and the previous SelectedHistory
            // is kept. For example, with SelectedHistory 2, a user choice of 4 and a result of -1,
            // the combo box is set back to 2 while Ready is off. Setup then reloads the controls.
            int newIndex = this.FrmMain.SwitchHistory(cboHistory.SelectedIndex);
            if (newIndex != -1)
                SelectedHistory = newIndex;
            if (cboHistory.SelectedIndex != SelectedHistory)
            {
                Ready = false;
                cboHistory.SelectedIndex = SelectedHistory;
                Ready = true;
            }
            Setup(CurrentDS);
        }

        private void txtAdvisor_TextChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
 
            // The advisor name is saved on every keystroke.
            Settings.Default.AdvisorName = txtAdvisor.Text;
          }

        private void cbkpayPeriodVie_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            // Shows or hides the pay-period view tab.
            Settings.Default.ShowPayPeriodView = cbkpayPeriodVie.Checked;
            FrmMain.HideShowTabs();
        }

        private void showCashFlowView_CheckedChanged(object sender, EventArgs e)
        {
            if (!Ready)
                return;
            // Shows or hides the cash flow view tab.
            Settings.Default.ShowCashFlowView = showCashFlowView.Checked;
            FrmMain.HideShowTabs();
        }

        private void txtDate_TextChanged(object sender, EventArgs e)
        {
            // The import column settings below are saved on every keystroke, with no Ready check.
            Settings.Default.ImportColDate = txtDate.Text;
        }

        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.ImportColAmount = txtAmount.Text;
        }

        private void txtCategory_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.ImportColCategory = txtCategory.Text;
        }

        private void txtExclude_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.ImportColsExclude = txtExclude.Text;
        }

        private void txtAccount_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.ImportColAccount = txtAccount.Text;
        }
        private void ExpandImportDetail(System.Windows.Forms.Label lbl, System.Windows.Forms.TextBox txt)
        {

        }

        private void RestoreImportDetail()
        {

        }

        private void txtExclude_Enter(object sender, EventArgs e)
        {
            ExpandImportDetail(lblExclude, txtExclude);
        }

        private void IMportDetail_Leave(object sender, EventArgs e)
        {
            RestoreImportDetail();
        }

        private void txtDate_Enter(object sender, EventArgs e)
        {
            ExpandImportDetail(lblDate, txtDate);
        }

        private void txtAccount_Enter(object sender, EventArgs e)
        {
            ExpandImportDetail(lblAccount, txtAccount);
        }

        private void txtCategory_Enter(object sender, EventArgs e)
        {
            ExpandImportDetail(lblCategory, txtCategory);
        }

        private void txtAmount_Enter(object sender, EventArgs e)
        {
            ExpandImportDetail(lblAMount, txtAmount);
        }
        private void cbxRecommended_CheckedChanged(object sender, EventArgs e)
        {
            // Saved without checking Ready.
            Properties.Settings.Default.ShowRecommended = cbxRecommended.Checked;

        }
    }
}
