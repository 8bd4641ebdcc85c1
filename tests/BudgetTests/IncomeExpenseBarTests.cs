using System.Drawing;
using BudgetInterface;
using Xunit;

namespace BudgetTests
{
    // The status bar's income-against-expense bar: the larger amount fills the width and the other is
    // drawn to the same scale, so more income and more expense give mirrored pictures.
    public class IncomeExpenseBarTests
    {
        private static int[] BarWidths(double Income, double Expense)
        {
            IncomeExpenseBar bar = new IncomeExpenseBar { BackColor = Color.White };
            bar.SetDatasource(Income, Expense);
            Bitmap bmp = (Bitmap)bar.GetImage(40, 18);
            int income = 0, expense = 0;
            for (int x = 0; x < bmp.Width; x++)
            {
                if (bmp.GetPixel(x, 2).ToArgb() == Color.MidnightBlue.ToArgb()) income++;
                if (bmp.GetPixel(x, 12).ToArgb() == Color.Red.ToArgb()) expense++;
            }
            return new[] { income, expense };
        }

        [Fact]
        public void LargerAmountFillsTheWidthAndTheOtherIsToScale()
        {
            Assert.Equal(new[] { 40, 20 }, BarWidths(200, 100));
            Assert.Equal(new[] { 20, 40 }, BarWidths(100, 200));
            Assert.Equal(new[] { 0, 0 }, BarWidths(0, 0));
        }
    }
}
