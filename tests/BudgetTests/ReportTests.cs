using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using BudgetInterface;
using Xunit;

namespace BudgetTests
{
    public class ReportTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        // Runs a command that opens the print preview; while the preview is open, Look examines
        // it, then the preview is closed as its user would.
        private static void WhilePreviewing(FrmMain main, Action command, Action<CoolPrintPreviewDialog> Look)
        {
            ExceptionDispatchInfo error = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                CoolPrintPreviewDialog cpp = main.PreviewDlg;
                if (cpp == null || !cpp.Visible) return;
                timer.Stop();
                try { Look(cpp); }
                catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
                cpp.Close();
            };
            timer.Start();
            command();
            timer.Stop();
            if (error != null) error.Throw();
        }

        private static List<Image> Pages(CoolPrintPreviewDialog cpp)
        {
            return Field<List<Image>>(cpp, "pages");
        }

        private static DataGridView Grid(int rows)
        {
            DataGridView grd = new DataGridView();
            grd.AllowUserToAddRows = false;
            grd.Columns.Add("Item", "Item");
            grd.Columns.Add("Amount", "Amount");
            for (int i = 0; i < rows; i++)
                grd.Rows.Add("Item " + i, (i * 10).ToString());
            return grd;
        }

        [Fact]
        public void PreviewGrdPagesEveryRowOfTheGrid()
        {
            FrmMain main = new FrmMain();
            DataGridView grd = Grid(150);
            HashSet<int> printed = new HashSet<int>();
            grd.CellFormatting += (s, e) => { if (e.ColumnIndex == 0) printed.Add(e.RowIndex); };
            int pages = 0;
            WhilePreviewing(main, () => main.PreviewGrd(grd, new List<string> { "Grid List", "", "Everything" }),
                cpp => pages = Pages(cpp).Count);
            Assert.True(pages > 1);
            Assert.Equal(150, printed.Count);
        }

        [Fact]
        public void LandscapeSetByTheUserIsKept()
        {
            FrmMain main = new FrmMain();
            DataGridView grd = Grid(3);
            List<string> titles = new List<string> { "Grid List", "", "" };
            try
            {
                WhilePreviewing(main, () => main.PreviewGrd(grd, titles), cpp =>
                {
                    Image page = Pages(cpp)[0];
                    Assert.True(page.Height > page.Width);
                    Field<ToolStripButton>(cpp, "btnLandscape").PerformClick();
                    page = Pages(cpp)[0];
                    Assert.True(page.Width > page.Height);
                });
                Assert.True(main.UserSetLandscape());
                WhilePreviewing(main, () => main.PreviewGrd(grd, titles), cpp =>
                {
                    Image page = Assert.Single(Pages(cpp));
                    Assert.True(page.Width > page.Height);
                });
            }
            finally
            {
                main.pgSettings.Landscape = false;
            }
        }
    }
}
