/*
 * Drives the budget item form as a user would. A budget file is set up with one weekly item paying
 * 50 out, the form is shown, its private controls are reached by reflection, and a new amount and
 * periodicity are entered before the form is closed. The test then checks that the edit reached
 * both the detail and its schedule, and that forecasting pays the new amount monthly from the
 * unchanged next date. The bi alias reaches a second assembly that declares System.Windows.Forms
 * types; Button is taken from it so that the cast in Field matches the form's buttons.
 */
extern alias bi;

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface;
using Xunit;
using Button = bi::System.Windows.Forms.Button;

namespace BudgetTests
{
    public class BudgetItemTests
    {
        private static T Field<T>(object o, string Name)
        {
            // GetField returns null for a wrong name, which makes GetValue throw. A field holding
            // another type fails the cast.
            return (T)o.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        // The user types a new amount out, picks Month for Week and closes the budget item form:
        // the detail and its schedule take them, and the forecast pays the new amount monthly.
        [Fact]
        public void EditingAmountAndPeriodicityChangesTheItemAndItsForecast()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wmb");
            // The date is relative to today, so the item's next date stays three days ahead
            // whenever the test runs.
            DateTime next = DateTime.Today.AddDays(3);
            BudDS ds = TestBudget.Open(file, (setup, ar) =>
            {
                BudDS.HeadingRow hr = setup.Heading.NewHeadingRow();
                hr.Heading = "Living";
                hr.PaymentTypeID = "E";
                setup.Heading.AddHeadingRow(hr);
                BudDS.CategoryRow cr = setup.Category.NewCategoryRow();
                cr.CategoryID = 1;
                cr.Category = "Food";
                cr.HeadingID = hr.HeadingID;
                cr.CategoryTypeID = "R";
                cr.IsNet = false;
                cr.DefaultAccountID = ar.AccountID;
                setup.Category.AddCategoryRow(cr);
                BudDS.ScheduleRow sr = setup.Schedule.NewScheduleRow();
                sr.Description = "Groceries";
                sr.NextDate = next;
                sr.Periodicity = "W";
                sr.nPeriods = 1;
                setup.Schedule.AddScheduleRow(sr);
                BudDS.ScheduleDetailRow item = setup.ScheduleDetail.NewScheduleDetailRow();
                item.DetailID = 1;
                item.ScheduleID = sr.ScheduleID;
                item.AccountID = ar.AccountID;
                item.CategoryID = 1;
                item.Periodicity = "W";
                item.nPeriods = 1;
                // Amounts out are stored negative: -50 here is shown in the AmountOut box as
                // "50.00".
                item.Amount = -50;
                setup.ScheduleDetail.AddScheduleDetailRow(item);
            });
            try
            {
                BudDS.ScheduleDetailRow sd = ds.ScheduleDetail[0];
                FrmEditDefinition frm = new FrmEditDefinition(ds, sd, false, false, null, null);
                frm.Show();
                // Lets the shown form handle its pending messages before its controls are read.
                Application.DoEvents();
                PaymentScheduleControl1 ctl = Field<PaymentScheduleControl1>(frm, "ctlpaymentSchedule");
                TextBox txtAmountOut = Field<TextBox>(ctl, "txtAmountOut");
                ListControl cboPeriodicity = Field<ListControl>(ctl, "cboPeriodicity");
                Assert.Equal("50.00", txtAmountOut.Text);
                Assert.Equal("W", cboPeriodicity.SelectedValue);

                txtAmountOut.Focus();
                txtAmountOut.Text = "80";
                // Moving focus to the combo takes it off the amount box before the periodicity
                // changes, as a user's tab would.
                cboPeriodicity.Focus();
                cboPeriodicity.SelectedValue = "M";
                Field<Button>(frm, "btnClose").PerformClick();
                frm.Close();

                // The 80 typed into the out box is stored as -80.
                Assert.Equal(-80f, sd.Amount);
                Assert.Equal("M", sd.Periodicity);
                Assert.Equal("M", sd.ScheduleRow.Periodicity);
                ds.ForecastTransactions();
                var forecasts = ds.Forecast.Select("ScheduleDetailID=" + sd.DetailID, "TranDate").Cast<BudDS.ForecastRow>().Take(3).ToList();
                // From the unchanged next date the forecast now steps a month at a time: next,
                // then one month and two months later.
                Assert.Equal(new[] { next, next.AddMonths(1), next.AddMonths(2) }, forecasts.Select(f => f.TranDate));
                Assert.All(forecasts, f => Assert.Equal(-80f, f.Amount));
                // Reached only when every assertion has passed; the finally block deletes the file
                // either way.
                ds.Disconnect();
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
