/*
 * Edits the pay-period settings held in CurrentDS.CurrentSettings: the number of periods, the
 * periodicity and the recent pay date. SetData must run first, since it binds the dataset and
 * loads the three controls. Each change handler writes back only while its control is
 * ActiveControl. Each write sets FixedPeriodicity to true and raises PayPeriodsUpdated so the host
 * can recalculate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BudgetBusiness;
using System.Data;

namespace BudgetInterface
{
    public partial class SelectIncome : UserControl
    {
        public event EventHandler PayPeriodsUpdated;
        private List<BudDS.AccountRow> SelectedAccounts;
        /// <summary>
        /// True between the picker's DropDown and CloseUp, so clicks inside the open calendar are
        /// not applied one by one and CloseUp commits the final date once.
        /// </summary>
        private bool DateDroppedDown;
        public SelectIncome()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebinding both binding sources replaces the designer-created dataset with ds before the
        /// controls are loaded from its settings.
        /// </summary>
        public void SetData(BudDS ds, List<BudDS.AccountRow> SelectedAccounts)
        {
            this.CurrentDS = ds;
            this.SelectedAccounts = SelectedAccounts;
            bscPeriodicities.DataSource = CurrentDS;
            bscSetting.DataSource = CurrentDS;
            dtmNextDate.CustomFormat = BudDS.DateFormat + " ddd";
            SetupIncomes();
        }
        private void SetupIncomes()
        {
            nPeriodsNumericUpDown .Value = CurrentDS.CurrentSettings.nPeriods;
            dtmNextDate.Value = CurrentDS.CurrentSettings.RecentPayDate();
            // Items are DataRowViews from bscPeriodicities; the first whose Periodicity matches
            // the setting is selected, and the selection is left unchanged if none matches.
            foreach (object i in cboPeriodicity.Items)
            {
                if (CurrentDS.CurrentSettings.Periodicity == ((BudDS.PeriodicitiesRow)((DataRowView)i).Row).Periodicity)
                {
                    cboPeriodicity.SelectedItem = i;
                    break;
                }
            }
        }
        private void nPeriodsNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if(nPeriodsNumericUpDown ==ActiveControl)
            {
                // The byte cast stays in range because the spinner is limited to 1 through 10.
                CurrentDS.CurrentSettings.nPeriods = (byte)nPeriodsNumericUpDown.Value;
                CurrentDS.CurrentSettings.FixedPeriodicity = true;
                if (PayPeriodsUpdated != null) PayPeriodsUpdated(this, EventArgs.Empty);
            }
        }


        private void dtmNextDate_ValueChanged(object sender, EventArgs e)
        {
            if (dtmNextDate == ActiveControl)
            {
                if (DateDroppedDown) return;
                updateDate();
            }
        }
        private void updateDate()
        {
            // The picker is reset to the pay date the settings derive from the new
            // PeriodicityDate; that reset fires ValueChanged again, which finds the values equal
            // and stops.
            if (dtmNextDate.Value != CurrentDS.CurrentSettings.RecentPayDate())
            {
                CurrentDS.CurrentSettings.FixedPeriodicity = true;
                CurrentDS.CurrentSettings.PeriodicityDate = dtmNextDate.Value;
                dtmNextDate.Value = CurrentDS.CurrentSettings.RecentPayDate();
                if (PayPeriodsUpdated != null) PayPeriodsUpdated(this, EventArgs.Empty);
            }
        }

        private void cboPeriodicity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboPeriodicity == ActiveControl)
            {
                if (cboPeriodicity.DroppedDown) return;
                CurrentDS.CurrentSettings.FixedPeriodicity = true;
                // SelectedValue is the row's Periodicity column, set as the combo's ValueMember.
                CurrentDS.CurrentSettings.Periodicity = cboPeriodicity.SelectedValue.ToString();
                if (PayPeriodsUpdated != null) PayPeriodsUpdated(this, EventArgs.Empty);
            }
        }

        private void dtmNextDate_DropDown(object sender, EventArgs e)
        {
            DateDroppedDown = true;
        }

        private void dtmNextDate_CloseUp(object sender, EventArgs e)
        {
            DateDroppedDown = false;
            updateDate();
        }
    }

}
