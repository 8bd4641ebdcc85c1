using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using BudgetBusiness;
using BudgetInterface;
using Xunit;

namespace BudgetTests
{
    public class SchemaTests
    {
        // The forecast grid sorts its list on "TranDate,DetailID": payments of one day stay in the
        // order they were forecast, so a running balance reads in the order it was accumulated.
        [Fact]
        public void ForecastGridKeepsSameDayPaymentsInTheOrderTheyWereForecast()
        {
            PaymentForecastGrid grid = new PaymentForecastGrid();
            IEnumerable bsc = (IEnumerable)typeof(PaymentForecastGrid).GetField("bscForecast", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
            BudDS ds = (BudDS)typeof(PaymentForecastGrid).GetField("CurrentDS", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
            foreach (var (day, amount) in new[] { (5, -30f), (5, -10f), (1, -20f), (5, -40f) })
            {
                BudDS.ForecastRow fr = ds.Forecast.NewForecastRow();
                fr.TranDate = new DateTime(2024, 3, day);
                fr.Amount = amount;
                ds.Forecast.AddForecastRow(fr);
            }
            Assert.Equal(new[] { -20f, -30f, -10f, -40f }, bsc.Cast<DataRowView>().Select(r => ((BudDS.ForecastRow)r.Row).Amount));
        }
    }
}
