/*
 * Dialog that regenerates recorded payments, scheduled payments or interest for all categories,
 * one heading's categories or a single category, from a chosen date onward. The constructor works
 * out which scope options to show from the heading title, category list, current category and
 * Select code. UpdateSelected fills AllCats, and GetFilter turns the chosen scope into the
 * category list passed to the BudDS regeneration calls. btnReapply_Click runs Regenerate,
 * RecalInterest or scheduled regeneration, then sets DialogResult to OK, which closes the dialog
 * when it is shown modally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    public partial class FrmRefresh : Form
    {
        /// <summary>
        /// Categories offered by the middle option; null means that option has no list of its own.
        /// </summary>
        private List<short> CategoryIDs;
        /// <summary>
        /// The chosen categories followed by any further categories that GetSplitCategories adds,
        /// which is why the split text starts listing at selected.Count.
        /// </summary>
        private List<short> AllCats;
        private BudDS.CategoryRow ct;
        private FrmMain MainForm;
        /// <summary>
        /// When true, an all-category backdated regeneration always moves FirstDataDate to the
        /// regeneration start.
        /// </summary>
        private bool AssignFirstDate;

        public FrmRefresh(BudDS ds, string CurrentHeadingTitle, List<short> CategoryIDs, BudDS.CategoryRow CurrentCategory, int Select, DateTime Date, FrmMain MainForm, bool AssignFirstDate)
        {
            InitializeComponent();
            this.CategoryIDs = CategoryIDs;
            this.MainForm = MainForm;
            this.AssignFirstDate = AssignFirstDate;
            CurrentDS = ds;

            // A single ID with no category given makes that category the current one.
            if (CategoryIDs != null && CategoryIDs.Count == 1 && CurrentCategory == null)
            {
                CurrentCategory = ds.Category.FindByCategoryID(CategoryIDs[0]);
            }
            else if (CurrentCategory != null && Select == 0 && CategoryIDs == null && CurrentHeadingTitle == "")
            {
                CategoryIDs = new List<short>();
                CurrentHeadingTitle = CurrentCategory.HeadingRow.Heading;
                foreach (BudDS.CategoryRow category in CurrentCategory.HeadingRow.GetCategoryRows())
                {
                    CategoryIDs.Add(category.CategoryID);
                }
                this.CategoryIDs = CategoryIDs;
            }

            // Interest-only recalculation is offered only when debts are allowed and at least one
            // account has a nonzero AccountGroup.
            cbxInterestOnly.Visible = Properties.Settings.Default.AllowDebts && CurrentDS.Account.Select("AccountGroup<>0", "").Length > 0;
            ct = CurrentCategory;

            if (CurrentHeadingTitle == null)
                CurrentHeadingTitle = "";

            if (CurrentCategory != null && CurrentHeadingTitle == "" && CategoryIDs != null && CategoryIDs.Count > 0)
                CurrentHeadingTitle = CurrentCategory.HeadingRow.Heading;

            // A title equal to the all-categories label would duplicate that option, so the
            // heading name or "" is used instead.
            if (CurrentHeadingTitle == optAll.Text)
            {
                if (CurrentCategory != null)
                    CurrentHeadingTitle = CurrentCategory.HeadingRow.Heading;
                else
                    CurrentHeadingTitle = "";
            }

            if (CurrentHeadingTitle == "")
            {
                optSelected.Visible = false;
                cbxSplit.Visible = false;
            }
            optSelected.Text = CurrentHeadingTitle;

            if (CurrentCategory == null)
                optCategory.Visible = false;
            else
                optCategory.Text = CurrentCategory.Category;

            // Select codes: 0 all, 1 heading, 2 single category, above 2 single category with the
            // other two options disabled.
            if (Select >= 2)
                optCategory.Checked = true;
            if (Select > 2)
            {
                optAll.Enabled = false;
                optSelected.Enabled = false;
            }
            if (Select == 1)
                optSelected.Checked = true;
            if (Select == 0)
                optAll.Checked = true;

            // Must follow the radio setup above, since UpdateSelected reads optCategory and
            // optAll.
            UpdateSelected();
            bscScheduleDetail.DataSource = CurrentDS;
            // The pickers accept dates up to one day past GeneratedDate; Date must fall within the
            // picker range, or assigning it throws.
            dtmRecorded.MaxDate = CurrentDS.CurrentSettings.GeneratedDate.AddDays(1);
            dtmScheduled.MaxDate = dtmRecorded.MaxDate;

            if (CurrentDS.HistoryMode)
            {
                // Setting the value can fire dtmBackdate_ValueChanged, which also copies it to
                // dtmScheduled and ticks both boxes.
                dtmRecorded.Value = Date;
                cbxRecorded.Checked = true;
            }
            else
            {
                dtmRecorded.Value = Date;
                cbxRecorded.Checked = true;
            }
            dtmScheduled.Value = dtmRecorded.Value;

            if (CurrentDS.Transaction.Rows.Count == 0)
                cbxRecorded.Checked = true;

            if (Select == 3 && AllCats != null && AllCats.Count == 1)
                cbxSplit.Visible = false;
        }

        private void btnReapply_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // If the user cancels Regenerate's warning, the scheduled branch below still runs when
            // its box is ticked.
            if (cbxRecorded.Checked && !cbxInterestOnly.Checked)
                Regenerate();

            if (cbxInterestOnly.Checked)
            {
                // The interest path returns early, so scheduled payments are left alone and the
                // status text is not cleared.
                RecalInterest();
                this.Cursor = Cursors.Default;
                return;
            }

            if (cbxSceduled.Checked && !cbxInterestOnly.Checked)
            {
                MainForm.ShowCurrentStatus("Regenerating scheduled payments...");
                CurrentDS.DeleteBudgeted(dtmScheduled.Value.AddDays(-1), GetFilter());
                // firstRun holds only when there are no transactions yet and the start is not
                // after HistoryDate.
                bool firstRun = CurrentDS.Transaction.Count == 0 && dtmScheduled.Value <= CurrentDS.HistoryDate;
                CurrentDS.GenerateBudgetted(dtmScheduled.Value.AddDays(-1), CurrentDS.PlanningDate, GetFilter(), firstRun);
            }

            MainForm.ShowCurrentStatus("");
            this.Cursor = Cursors.Default;
            DialogResult = DialogResult.OK;
        }

        private string GetTitle()
        {
            if (optAll.Checked)
                return optAll.Text;
            if (optSelected.Checked)
                return optSelected.Text;
            return optCategory.Text;
        }

        private List<short> GetFilter()
        {
            // null stands for every category.
            if (optAll.Checked)
                return null;
            // cbxSplit remains checked while disabled, so AllCats is used for any non-all scope
            // unless the user unticks it.
            if (cbxSplit.Checked)
                return AllCats;
            if (optSelected.Checked)
                return CategoryIDs;

            // Single-category scope; ct must be non-null here.
            List<short> filter = new List<short>();
            filter.Add(ct.CategoryID);
            return filter;
        }

        private void RecalInterest()
        {
            if (MessageBox.Show("Do you want to recalculate interest for selected categories?", "Recalculate Interest", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            CurrentDS.RecalcInterest(dtmRecorded.Value, GetFilter());
            DialogResult = DialogResult.OK;
        }

        private void Regenerate()
        {
            MainForm.ShowCurrentStatus("Regenerating...");
            List<short> filter = GetFilter();
            DateTime fromDate;
            string reason;
            DialogResult result;
            DateTime toDate;
            bool firstRun;

            // The range starts one day before the picked date, e.g. 10 Mar gives 9 Mar.
            fromDate = dtmRecorded.Value.AddDays(-1);
            reason = CurrentDS.RegenReason;
            // The stock reason is replaced when the user picked a date other than the default
            // regeneration start.
            if (dtmRecorded.Value != CurrentDS.RegenFromDate(true))
                reason = "from " + dtmRecorded.Value.ToString(BudDS.DateFormat);

            // The warning can move fromDate through ref; Cancel stops before anything is deleted.
            result = UI.WarnRegenerate(CurrentDS, ref fromDate, filter, GetTitle(), reason, true);
            if (result == DialogResult.Cancel)
                return;

            toDate = CurrentDS.PlanningDate;
            CurrentDS.DeleteGeneratedTransactions(fromDate, toDate, false, false, false, GetFilter());
            firstRun = CurrentDS.Transaction.Count == 0 && dtmRecorded.Value <= CurrentDS.HistoryDate;
            CurrentDS.GenerateTransactions(fromDate, toDate, false, false, false, filter, firstRun, false);

            if (fromDate < DateTime.Today && CurrentDS.HistoryMode)
                CurrentDS.Account.InitRefreshBalances(fromDate);

            // Only an all-category regeneration of recorded payments that starts before
            // HistoryDate moves the tracking dates.
            if (fromDate < CurrentDS.HistoryDate && cbxRecorded.Checked && optAll.Checked)
            {
                // FirstDataDate becomes fromDate plus one day, the picked date unless the warning
                // moved fromDate: 9 Mar gives 10 Mar.
                if (AssignFirstDate || firstRun || CurrentDS.CurrentSettings.IsFirstDataDateNull() || CurrentDS.CurrentSettings.FirstDataDate > fromDate)
                    CurrentDS.Settings[0].FirstDataDate = fromDate.AddDays(1);

                // A TrackToDate on or after the picked date is pulled back to the day before it,
                // and the temporary copy follows.
                if (CurrentDS.Settings[0].TrackToDate >= dtmRecorded.Value)
                {
                    CurrentDS.Settings[0].TrackToDate = dtmRecorded.Value.AddDays(-1);
                    CurrentDS.Settings[0].TrackToDateTemp = CurrentDS.Settings[0].TrackToDate;
                }
            }

            CurrentDS.ForecastTransactions(filter, true);
            DialogResult = DialogResult.OK;
        }

        private void dtmBackdate_ValueChanged(object sender, EventArgs e)
        {
            // CheckDate runs before cbxRecorded is ticked, so it tests the box's earlier state.
            CheckDate();
            dtmScheduled.Value = dtmRecorded.Value;
            cbxRecorded.Checked = true;
        }

        private void CheckDate()
        {
            string error = "";
            // Warns only when recorded payments are included, the date is on or before
            // TrackToDate, and a confirmed transaction lies after it. An empty message clears the
            // icon.
            if (cbxRecorded.Checked && dtmRecorded.Value <= CurrentDS.CurrentSettings.TrackToDate && CurrentDS.Transaction.LastestConfirmed() > dtmRecorded.Value)
                error = "Regenerating Recorded payments earlier than the Track-To date";
            erpDate.SetError(cbxRecorded, error);
        }

        private void optAll_CheckedChanged(object sender, EventArgs e)
        {
            // Turning split off here is one-way; UpdateSelected re-enables it for other scopes.
            if (optAll.Checked)
                cbxSplit.Enabled = false;
        }

        private void cbxRegenerate_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSelected();
        }

        private void UpdateSelected()
        {
            List<short> selected = CategoryIDs;
            if (optCategory.Checked && ct != null)
            {
                selected = new List<short>();
                selected.Add(ct.CategoryID);
            }

            // Split categories are looked up as of the recorded date picker's current value.
            AllCats = CurrentDS.Schedule.GetSplitCategories(selected, dtmRecorded.Value);
            // Split can be toggled only when a narrower scope has extra split categories.
            cbxSplit.Enabled = selected != null && AllCats.Count > selected.Count && !optAll.Checked;
            cbxSplit.Checked = true;
            cbxSplit.Text = "Also Regenerate categories from split payments\n";

            if (selected != null && AllCats.Count > selected.Count)
            {
                for (int i = selected.Count; i < AllCats.Count; i++)
                    cbxSplit.Text = cbxSplit.Text + CurrentDS.Category.FindByCategoryID(AllCats[i]).Category + ", ";
                // Trims the trailing ", " left by the loop.
                cbxSplit.Text = cbxSplit.Text.Substring(0, cbxSplit.Text.Length - 2);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Raises HelpRequested with an empty point, the same as imgHelp_Click.
            this.OnHelpRequested(new HelpEventArgs(new Point()));
        }

        private void btnPayPeriod_Click(object sender, EventArgs e)
        {
            // Jumps the recorded date to the day after TrackToDate; any exception is ignored.
            try
            {
                dtmRecorded.Value = CurrentDS.CurrentSettings.TrackToDate.AddDays(1);
                CheckDate();
            }
            catch
            {
            }
        }

        private void optCategory_CheckedChanged(object sender, EventArgs e)
        {
            // Responds only to a click on this option, not to the programmatic checks in the
            // constructor or to being unchecked when another option is chosen.
            if (this.ActiveControl != optCategory)
                return;
            UpdateSelected();
        }

        private void optSelected_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ActiveControl != optSelected)
                return;
            UpdateSelected();
        }

        private void optSch_CheckedChanged(object sender, EventArgs e)
        {
            CheckDate();
        }

        private void optRecorded_CheckedChanged(object sender, EventArgs e)
        {
            CheckDate();
        }

        private void cbxRecorded_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking the last box re-ticks the other, so at least one payment type stays
            // selected.
            if (!cbxRecorded.Checked && !cbxSceduled.Checked)
                cbxSceduled.Checked = true;
        }

        private void cbxSceduled_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxRecorded.Checked && !cbxSceduled.Checked)
                cbxRecorded.Checked = true;
        }

        private void dtmScheduled_ValueChanged(object sender, EventArgs e)
        {
            // Picking a scheduled date, including the copy made by dtmBackdate_ValueChanged,
            // includes scheduled payments.
            cbxSceduled.Checked = true;
        }

        private void imgHelp_Click(object sender, EventArgs e)
        {
            this.OnHelpRequested(new HelpEventArgs(new Point()));
        }

        private void FrmRefresh_Load(object sender, EventArgs e)
        {
        }

        private void cbxInterestOnly_CheckedChanged(object sender, EventArgs e)
        {
            // dtmRecorded stays enabled because RecalInterest takes its start date from it.
            cbxRecorded.Enabled = !cbxInterestOnly.Checked;
            cbxSceduled.Enabled = !cbxInterestOnly.Checked;
            dtmScheduled.Enabled = !cbxInterestOnly.Checked;
        }
    }
}
