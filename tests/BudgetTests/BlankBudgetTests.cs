/*
 * Round-trips a budget file made by BudDS.CreateBudgetFile. Rows are added to an open BudDS, which
 * is saved and disconnected, and a second BudDS opened on the same file must see them and forecast
 * the scheduled item.
 */
using System;
using System.IO;
using BudgetBusiness;
using Xunit;

namespace BudgetTests
{
    public class BlankBudgetTests
    {
        // A blank budget file opens unchanged, takes a group, a category, an account and a monthly
        // budget item, and after saving reopens with them, forecasting the item.
        [Fact]
        public void BlankBudgetFileOpensTakesABudgetAndReopensWithIt()
        {
            // A unique temp path; the finally block deletes it even when an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wmb");
            BudDS.CreateBudgetFile(file);
            try
            {
                BudDS ds = new BudDS(file, true);
                Assert.Null(BudDS.CreationError);
                // Loading a blank file must not by itself leave pending changes.
                Assert.False(ds.HasChanges());
                BudDS.HeadingRow hr = ds.Heading.NewHeadingRow();
                hr.Heading = "Living";
                hr.PaymentTypeID = "E";
                ds.Heading.AddHeadingRow(hr);
                BudDS.CategoryRow cr = ds.Category.NewCategoryRow();
                cr.Category = "Rent";
                cr.HeadingID = hr.HeadingID;
                cr.CategoryTypeID = "R";
                cr.IsNet = false;
                ds.Category.AddCategoryRow(cr);
                BudDS.AccountRow ar = ds.Account.NewAccountRow();
                ar.Account = "Savings";
                ar.AccountTypeID = "B";
                ds.Account.AddAccountRow(ar);
                // AddSchedule returns the new detail row. Its periodicity and account are left to
                // AddSchedule's defaults, which the checks after reopening look at.
                BudDS.ScheduleDetailRow sd = ds.Schedule.AddSchedule(cr.CategoryID, true);
                sd.Amount = -1000;
                ds.SaveDSAll();
                // Disconnect ends this BudDS's hold on the file before the second BudDS opens it.
                ds.Disconnect();

                BudDS opened = new BudDS(file, true);
                Assert.Null(BudDS.CreationError);
                Assert.Equal("Living", opened.Heading.FindByHeadingID(hr.HeadingID).Heading);
                Assert.Equal("Rent", opened.Category.FindByCategoryID(cr.CategoryID).Category);
                Assert.Equal("Savings", opened.Account.FindByAccountID(ar.AccountID).Account);
                BudDS.ScheduleDetailRow item = opened.ScheduleDetail.FindByDetailID(sd.DetailID);
                Assert.Equal("M", item.ScheduleRow.Periodicity);
                Assert.Equal(opened.CurrentSettings.DefaultAccountID, item.AccountID);
                // Forecast rows for the item, ordered by TranDate. The first is expected one month
                // from today at -1000.
                BudDS.ForecastRow first = (BudDS.ForecastRow)opened.Forecast.Select("ScheduleDetailID=" + sd.DetailID, "TranDate")[0];
                Assert.Equal(DateTime.Today.AddMonths(1), first.TranDate);
                Assert.Equal(-1000f, first.Amount);
                opened.Disconnect();
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
