extern alias bi;

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface;
using Xunit;
using NumericUpDown = bi::System.Windows.Forms.NumericUpDown;

namespace BudgetTests
{
    public class CustomiseTests
    {
        private static T Field<T>(object o, string Name)
        {
            return (T)o.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        // The Customise dialog over a test budget that Fill sets up, shown as the main window
        // shows it; Use drives it, then the file is deleted.
        private static void InCustomise(Action<BudDS> Fill, FrmMain Main, Action<FrmBudgetSetting, BudDS> Use)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wmb");
            BudDS ds = TestBudget.Open(file, (setup, ar) => Fill(setup));
            try
            {
                FrmBudgetSetting frm = new FrmBudgetSetting();
                frm.SetData(ds, Main);
                frm.Show();
                Application.DoEvents();
                Use(frm, ds);
                ds.Disconnect();
            }
            finally
            {
                File.Delete(file);
            }
        }

        // In the Customise dialog with all the options (the one the main window opens; changing the
        // pay period there asks nothing of the main window), the user changes the pay period from
        // monthly to fortnightly: the budget's settings take it, the pay periods the views show
        // are a fortnight apart, and the three months ahead now hold six of them.
        [Fact]
        public void PayPeriodLengthChangesTheSettingsAndThePayPeriodsShown()
        {
            InCustomise(setup => setup.Settings[0].PeriodicityDate = DateTime.Today.AddDays(-10), null, (frm, ds) =>
            {
                SelectIncome ctlselectIncome = Field<SelectIncome>(frm, "ctlselectIncome");
                ListControl cboPeriodicity = Field<ListControl>(ctlselectIncome, "cboPeriodicity");
                NumericUpDown numPayFuture = Field<NumericUpDown>(frm, "numPayFuture");
                Assert.Equal("M", cboPeriodicity.SelectedValue);
                Assert.Equal(3, numPayFuture.Value);

                cboPeriodicity.Focus();
                cboPeriodicity.SelectedValue = "F";

                Assert.Equal(6, numPayFuture.Value);
                frm.Dispose();
                Assert.Equal("F", ds.CurrentSettings.Periodicity);
                Assert.True(ds.CurrentSettings.FixedPeriodicity);
                Assert.Equal(6, ds.CurrentSettings.nFuturePeriods);
                var dates = ds.CurrentSettings.PayPeriodDates(false);
                Assert.Equal(8, dates.Count);
                Assert.All(dates.Skip(1).Zip(dates, (b, a) => (b - a).Days), d => Assert.Equal(14, d));
            });
        }

        // More pay periods ahead than the months box can show (monthly pay), then 6 months ahead:
        // the dialog still takes the months, and the pay periods follow them.
        [Fact]
        public void MonthsAheadAreTakenAfterTooManyPayPeriods()
        {
            InCustomise(setup => { }, new FrmMain(), (frm, ds) =>
            {
                Field<NumericUpDown>(frm, "numPayFuture").Value = 200;
                Field<NumericUpDown>(frm, "numMonthsFuture").Value = 6;

                Assert.Equal(6, ds.CurrentSettings.nMonthsAhead);
                Assert.Equal(6, ds.CurrentSettings.nFuturePeriods);
                frm.Dispose();
            });
        }
    }
}
