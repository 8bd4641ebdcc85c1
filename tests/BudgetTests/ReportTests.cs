/*
 * Drives the main window's Reports menu against a small budget file in the temp folder and checks
 * the cells of each report its print preview shows. The constructor writes the budget through
 * TestBudget.Open and sets three report settings; field initializers have already captured their
 * old values, and Dispose puts them back and deletes the file. Report builds a FrmMain over a
 * fresh BudDS, clicks the menu item and reads the rows inside WhilePreviewing, whose timer finds
 * the open preview, lets a check run on it and closes it. Row and Amount then pick cells by column
 * index. The last tests page and print a plain grid through PreviewGrd and check page counts and
 * orientation, one of them by reading back the printed PDF.
 */
extern alias bi;

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface;
using Xunit;
using static BudgetTests.UiTest;
using DataGridView = bi::System.Windows.Forms.DataGridView;

namespace BudgetTests
{
    // A budget file with a cheque account reconciled at 1000 sixty days ago, a monthly salary
    // of 2000, monthly rent of 800 and weekly groceries of 50, with a grocery payment of 45
    // recorded ten days ago. Payments were generated up to sixty days ago.
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Read once, so every date built and compared in a run uses the same day.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;
        /// <summary>
        /// A new name per test instance, so each test works on its own file, which Dispose deletes.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wmb");

        public ReportTests()
        {
            TestBudget.Open(file, (ds, cheque) =>
            {
                cheque.ReconciledDate = Today.AddDays(-60);
                cheque.ReconciledBalance = 1000;
                ds.Settings[0].GeneratedDate = Today.AddDays(-60);
                ds.Settings[0].HistoryMode = true;
                // Category IDs 1 to 3 also set each heading's Seq; the transaction below refers to
                // 3, which is Food. Amounts are signed, income positive and expenses negative.
                AddCategory(ds, 1, "Salary", "Income", "A", 1, "Pay", "M", 2000);
                AddCategory(ds, 2, "Rent", "Housing", "E", 2, "Rent", "M", -800);
                AddCategory(ds, 3, "Food", "Living", "E", 3, "Groceries", "W", -50);
                // One recorded payment of 45 out of Cheque for Food; td.TranID is read only after
                // the transaction row has been added to its table.
                BudDS.TransactionRow tr = ds.Transaction.NewTransactionRow();
                tr.TranDate = Today.AddDays(-10);
                tr.Description = "Supermarket";
                tr.TranStatusID = "C";
                tr.TranSourceID = "U";
                ds.Transaction.AddTransactionRow(tr);
                BudDS.TranDetailRow td = ds.TranDetail.NewTranDetailRow();
                td.TranID = tr.TranID;
                td.DetailID = 1;
                td.AccountID = cheque.AccountID;
                td.CategoryID = 3;
                td.PaymentTypeID = "E";
                td.TranDate = tr.TranDate;
                td.Amount = -45;
                ds.TranDetail.AddTranDetailRow(td);
            });
            // Reports list details and totals over their range; no grid layout was saved.
            Settings["SummaryOnly"] = false;
            Settings["ReportPerBudgetPeriod"] = false;
            Settings["PlanningColumns"] = null;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so these hold the settings as they
        /// were before the constructor changed them.
        /// </summary>
        private readonly object summaryOnly = Settings["SummaryOnly"];
        private readonly object perBudgetPeriod = Settings["ReportPerBudgetPeriod"];
        private readonly object planningColumns = Settings["PlanningColumns"];

        /// <summary>
        /// Runs even when a test changed a setting itself, as the per-budget-period test does.
        /// </summary>
        public void Dispose()
        {
            Settings["SummaryOnly"] = summaryOnly;
            Settings["ReportPerBudgetPeriod"] = perBudgetPeriod;
            Settings["PlanningColumns"] = planningColumns;
            File.Delete(file);
        }

        /// <summary>
        /// Each call adds its own heading, a category, a schedule and one detail line, all on the
        /// default account, paying every one period of the given periodicity.
        /// </summary>
        private static void AddCategory(BudDS ds, short CategoryID, string Category, string Heading, string PaymentTypeID,
            int DetailID, string Description, string Periodicity, float Amount)
        {
            BudDS.HeadingRow hr = ds.Heading.NewHeadingRow();
            hr.Heading = Heading;
            hr.Seq = (byte)CategoryID;
            hr.PaymentTypeID = PaymentTypeID;
            ds.Heading.AddHeadingRow(hr);
            BudDS.CategoryRow cr = ds.Category.NewCategoryRow();
            cr.CategoryID = CategoryID;
            cr.Category = Category;
            cr.HeadingID = hr.HeadingID;
            cr.CategoryTypeID = "R";
            cr.DefaultAccountID = ds.Settings[0].DefaultAccountID;
            ds.Category.AddCategoryRow(cr);
            BudDS.ScheduleRow sr = ds.Schedule.NewScheduleRow();
            sr.Description = Description;
            // Weekly groceries then fall on day -60 + 7n, so n = 9 gives the forecast three days
            // ahead that the pay period position test looks for.
            sr.NextDate = Today.AddDays(-60);
            sr.Periodicity = Periodicity;
            sr.nPeriods = 1;
            ds.Schedule.AddScheduleRow(sr);
            BudDS.ScheduleDetailRow sd = ds.ScheduleDetail.NewScheduleDetailRow();
            sd.DetailID = DetailID;
            sd.ScheduleID = sr.ScheduleID;
            sd.AccountID = ds.Settings[0].DefaultAccountID;
            sd.CategoryID = CategoryID;
            sd.Amount = Amount;
            sd.Periodicity = Periodicity;
            sd.nPeriods = 1;
            sd.Include = true;
            sd.IsSeasonal = false;
            ds.ScheduleDetail.AddScheduleDetailRow(sd);
        }

        // The main window with the budget open, as the Reports menu finds it.
        private FrmMain Main()
        {
            // The window is built but not shown; the commands read CurrentDS, loaded here from the
            // file as it stands, so a test that rewrites the file must save it before calling
            // this.
            FrmMain main = new FrmMain();
            main.CurrentDS = new BudDS(file, true);
            Assert.Null(BudDS.CreationError);
            return main;
        }

        // Runs a Reports menu item and returns the rows of the report previewed, each cell as
        // text; the preview shows at least one page. A report drawn from a grid gives the grid.
        private List<string[]> Report(string Menu, string Text)
        {
            FrmMain main = Main();
            List<string[]> rows = null;
            // rows is only assigned inside Look, so it stays null, and the assert below fails,
            // when no preview was seen.
            WhilePreviewing(main, () => Command(main, Menu, Text).PerformClick(), cpp =>
            {
                Assert.NotEmpty(Pages(cpp));
                DataGridView grd = Field<DataPrinter>(cpp, "printer").DataGrid;
                // A null grid means the report is not printed from a grid; its rows then come from
                // the DataTable bound to grdReport.
                if (grd == null)
                {
                    DataTable table = (DataTable)Field<DataGridView>(cpp, "grdReport").DataSource;
                    // Doubles become "0.##" text, so 216.666… gives "216.67" and 2000.0 gives
                    // "2000", letting tests compare plain strings; DBNull cells become empty
                    // strings.
                    rows = table.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(v => v is double ? ((double)v).ToString("0.##") : v.ToString()).ToArray()).ToList();
                }
                else
                {
                    // Convert.ToString turns a null cell value into an empty string.
                    rows = grd.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToList();
                }
            });
            Assert.NotNull(rows);
            return rows;
        }

        private static ToolStripMenuItem Command(FrmMain main, string Menu, string Text)
        {
            // Menu texts are matched as stored, mnemonic ampersands included; Single throws unless
            // exactly one item matches.
            ToolStripMenuItem reports = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "&Reports");
            ToolStripMenuItem menu = reports.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == Menu);
            return menu.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == Text);
        }

        // The first row whose cells, joined by '|', start with the text.
        private static string[] Row(List<string[]> rows, string Start)
        {
            // Joining with '|' lets "|Rent" match a row whose first cell is empty and second is
            // Rent, and "|Salary  Pay" the start of the second cell. First throws when no row
            // matches.
            return rows.First(r => string.Join("|", r).StartsWith(Start));
        }

        private static double Amount(string[] row, int column)
        {
            return double.Parse(row[column]);
        }

        private static T Field<T>(object o, string name)
        {
            // GetField returns null for an unknown name, so a renamed private field fails here
            // with a NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        // Runs a command that opens the print preview; while the preview is open, Look examines
        // it, then the preview is closed as its user would.
        internal static void WhilePreviewing(FrmMain main, Action command, Action<CoolPrintPreviewDialog> Look)
        {
            ExceptionDispatchInfo error = null;
            // A Windows Forms timer ticks on the UI thread, so Look can only run while command is
            // pumping messages, as it does while the preview is open.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                CoolPrintPreviewDialog cpp = main.PreviewDlg;
                // Preview not open yet: keep polling every 100 ms.
                if (cpp == null || !cpp.Visible) return;
                // Stopped before Look so that a tick during Look's own message pumping cannot run
                // Look a second time.
                timer.Stop();
                try { Look(cpp); }
                catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
                // Closing the preview is what lets command return.
                cpp.Close();
            };
            timer.Start();
            try { command(); }
            finally { timer.Stop(); }
            // If no preview ever opened, Look never ran and nothing is thrown; callers check their
            // own flags for that case.
            if (error != null) error.Throw();
        }

        private static List<Image> Pages(CoolPrintPreviewDialog cpp)
        {
            // The rendered page images of the preview.
            return Field<List<Image>>(cpp, "pages");
        }

        private static DataGridView Grid(int rows)
        {
            DataGridView grd = new DataGridView();
            // No blank new row at the end, so the grid holds exactly the number of rows asked for.
            grd.AllowUserToAddRows = false;
            grd.Columns.Add("Item", "Item");
            grd.Columns.Add("Amount", "Amount");
            for (int i = 0; i < rows; i++)
                grd.Rows.Add("Item " + i, (i * 10).ToString());
            return grd;
        }

        /// <summary>
        /// Ampersands are doubled as they are in the menu items' Text, where they display as one.
        /// </summary>
        private const string Budget = "Budget && Forecast Reports";
        private const string Payments = "Payment Reports";
        private const string Tracking = "Tracking Reports";

        // Monthly budget per category: 50 a week is 50 x 52 / 12 = 216.67 a month.
        [Fact]
        public void BudgetReportGivesTheMonthlyBudgetOfEachCategory()
        {
            // Expenses are 800 + 216.67 = 1016.67 and the surplus 2000 - 1016.67 = 983.33.
            List<string[]> rows = Report(Budget, "Budget Report");
            Assert.Equal("2000", Row(rows, "|Salary")[5]);
            Assert.Equal("800", Row(rows, "|Rent")[5]);
            Assert.Equal("216.67", Row(rows, "|Food")[5]);
            Assert.Equal("1016.67", Row(rows, "TOTAL EXPENSES")[7]);
            Assert.Equal("983.33", Row(rows, "INCOME - EXPENSES  SURPLUS")[7]);
        }

        [Fact]
        public void DraftBudgetListsTheBudgetItems()
        {
            List<string[]> rows = Report(Budget, "Draft Budget Report");
            // The second cell joins the category and the item's description with two spaces.
            Assert.Equal("2000", Row(rows, "|Salary  Pay")[3]);
            Assert.StartsWith("monthly", Row(rows, "|Rent  Rent")[4]);
            Assert.StartsWith("weekly", Row(rows, "|Food  Groceries")[4]);
            Assert.Equal("1016.67", Row(rows, "TOTAL EXPENSES")[7]);
        }

        [Fact]
        public void BudgetByAccountTotalsTheAccount()
        {
            List<string[]> rows = Report(Budget, "Budget by Account Report");
            Assert.Contains(rows, r => r[0] == "Cheque");
            string[] total = Row(rows, "TOTAL");
            // The same totals as the Budget Report: 2000 in, 1016.67 out and 983.33 left.
            Assert.Equal(new[] { "2000", "1016.67", "983.33" }, new[] { total[5], total[7], total[8] });
        }

        // The close balance is the open balance plus the future payments in and out.
        [Fact]
        public void BalanceSheetMovesTheAccountByItsPayments()
        {
            string[] cheque = Row(Report(Budget, "Balance Sheet"), "|Cheque");
            List<string[]> payments = Report(Payments, "Payment List");
            string[] total = Row(payments, "Total");
            // The Cheque row's movement equals the Payment List's total in less its total out, and
            // open plus movement gives the close.
            Assert.Equal(Amount(total, 5) - Amount(total, 7), Amount(cheque, 7), 2);
            Assert.Equal(Amount(cheque, 5) + Amount(cheque, 7), Amount(cheque, 8), 2);
        }

        [Fact]
        public void CarryOverReportHasNoCarryOversWithoutThem()
        {
            List<string[]> rows = Report(Budget, "Carry-Over Report");
            // Only the section rows appear: INCOME, a blank separator and EXPENSES.
            Assert.Equal(new[] { "INCOME", "", "EXPENSES" }, rows.Select(r => r[0]));
        }

        [Fact]
        public void DebtReportTotalsNoDebt()
        {
            Assert.Equal("0", Row(Report(Budget, "Debt Report"), "TOTAL DEBT")[3]);
        }

        [Fact]
        public void PaymentListTotalsEachPayment()
        {
            List<string[]> rows = Report(Payments, "Payment List");
            // Each future payment is one row; the out total is 800 per rent plus 50 per grocery,
            // so the recorded 45 is not part of this list.
            int pays = rows.Count(r => r[1].StartsWith("Salary  Pay"));
            int rents = rows.Count(r => r[1].StartsWith("Rent  Rent"));
            int groceries = rows.Count(r => r[1].StartsWith("Food  Groceries"));
            Assert.True(pays >= 3 && groceries >= 12);
            string[] total = Row(rows, "Total");
            Assert.Equal(2000 * pays, Amount(total, 5), 2);
            Assert.Equal(800 * rents + 50 * groceries, Amount(total, 7), 2);
        }

        [Fact]
        public void PaymentListByCategoryTotalsEachCategory()
        {
            List<string[]> rows = Report(Payments, "Payment List by Category");
            // A category's total row reads "Total (n) Food", with n the number of its rows.
            string[] food = rows.First(r => r[1].StartsWith("Total (") && r[1].EndsWith(" Food"));
            int groceries = rows.Count(r => r[1].StartsWith("Food  Groceries"));
            Assert.Equal("Total (" + groceries + ") Food", food[1]);
            Assert.Equal(50 * groceries, Amount(food, 7), 2);
            string[] overall = Row(rows, "OVERALL");
            // OVERALL's last column is its income less its expenses.
            Assert.Equal(Amount(overall, 5) - Amount(overall, 7), Amount(overall, 8), 2);
        }

        [Fact]
        public void CashFlowReportListsTheCategoriesPerPeriod()
        {
            List<string> cells = Report(Payments, "Cash Flow Report").SelectMany(r => r).ToList();
            Assert.Contains("Salary", cells);
            Assert.Contains("Rent", cells);
            Assert.Contains("Food", cells);
        }

        // The current pay period (this month) holds the pay, the rent, the groceries and the 45
        // recorded.
        [Fact]
        public void PaymentListPayPeriodHoldsThisMonthsPayments()
        {
            List<string[]> rows = Report(Payments, "Payment List - Pay Period");
            // The recorded 45 shows as a row marked "√", under Food, with 45 out.
            Assert.Contains(rows, r => r[0].StartsWith("√") && r[1] == "Food" && r[7] == "45");
            int groceries = rows.Count(r => r[1].StartsWith("Food  Groceries"));
            string[] total = Row(rows, "Total");
            Assert.Equal("2000", total[5]);
            // With four grocery rows, for example, the out total is 800 + 45 + 4 × 50 = 1045.
            Assert.Equal(800 + 45 + 50 * groceries, Amount(total, 7), 2);
        }

        [Fact]
        public void PaymentFormPayPeriodListsThePaymentsToFillIn()
        {
            List<string> cells = Report(Payments, "Payment Form - Pay Period").Select(r => r[1]).ToList();
            Assert.Contains(cells, c => c.StartsWith("Salary  Pay   $2,000.00 @"));
            Assert.Contains(cells, c => c.StartsWith("Rent  Rent   $800.00 @"));
            Assert.Contains(cells, c => c.StartsWith("Food     $45.00 @"));
        }

        [Fact]
        public void BlankPaymentFormListsTheBudgetItems()
        {
            List<string> cells = Report(Payments, "Payment Form (Blank)").Select(r => r[1]).ToList();
            Assert.Contains("Salary  Pay   $2,000.00/ 1 Monthly", cells);
            Assert.Contains("Food  Groceries   $50.00/ 1 Weekly", cells);
        }

        [Fact]
        public void SpendingReportPayPeriodGivesThisMonthsPayments()
        {
            List<string[]> payments = Report(Payments, "Payment List - Pay Period");
            List<string[]> rows = Report(Payments, "Spending Report - Pay Period");
            Assert.Equal("2000", Row(rows, "|Salary")[5]);
            Assert.Equal("800", Row(rows, "|Rent")[5]);
            // Both pay period reports give the same expense total, compared as text.
            Assert.Equal(Row(payments, "Total")[7], Row(rows, "TOTAL EXPENSES")[7]);
        }

        [Fact]
        public void PayPeriodPositionSplitsPaidFromRemaining()
        {
            List<string[]> rows = Report(Payments, "Pay Period Position");
            string[] expenses = Row(rows, "TOTAL EXPENSES");
            // The 45 recorded is what is paid; paid plus remaining gives the column 8 total.
            Assert.Equal("45", expenses[5]);
            Assert.Equal(Amount(expenses, 5) + Amount(expenses, 7), Amount(expenses, 8), 2);
            Assert.Equal("2000", Row(rows, "TOTAL INCOME")[8]);
        }

        // Pay period from yesterday: the groceries forecast in three days is a row of the period,
        // under Remaining with the payments not yet made.
        [Fact]
        public void PayPeriodPositionListsForecastsUnderRemaining()
        {
            BudDS ds = new BudDS(file, true);
            // Saved and disconnected before Report, so the BudDS that Main loads reads the new pay
            // period start.
            ds.Settings[0].PeriodicityDate = Today.AddDays(-1);
            ds.SaveDSAll();
            ds.Disconnect();
            string[] forecast = Row(Report(Payments, "Pay Period Position"), "|" + Today.AddDays(3).ToString(BudDS.DateFormat));
            // The forecast has no paid amount and 50 out, signed, under Remaining.
            Assert.Equal(new[] { "", "-50" }, new[] { forecast[5], forecast[7] });
        }

        // The history holds the payments generated since sixty days ago and the 45 recorded.
        [Fact]
        public void SpendingReportTotalsTheHistory()
        {
            List<string[]> rows = Report(Tracking, "Spending Report");
            double food = Amount(Row(rows, "|Food"), 5);
            // Generated grocery payments are multiples of 50, so a remainder of 45 shows the
            // recorded payment counted once; Rent and Food together make all the expenses.
            Assert.Equal(45, food % 50, 2);
            Assert.Equal(Amount(Row(rows, "|Rent"), 5) + food, Amount(Row(rows, "TOTAL EXPENSES"), 7), 2);
        }

        // Per Budget Period: Recorded/mth is the history's total divided by its months (within 2%
        // as the span is counted in weeks, days or months), from the first of the month three
        // months back to today.
        [Fact]
        public void SpendingReportPerBudgetPeriodGivesTheMonthlyAverage()
        {
            double total = Amount(Row(Report(Tracking, "Spending Report"), "|Rent"), 5);
            Settings["ReportPerBudgetPeriod"] = true;
            double perMonth = Amount(Row(Report(Tracking, "Spending Report"), "|Rent"), 5);
            // The first of the month three months back: on 15 June this is 15 March moved back 14
            // days to 1 March, and the span to the end of today is 107 days, about 3.52 months, so
            // perMonth × 3.52 should be near total.
            DateTime first = Today.AddMonths(-3).AddDays(1 - Today.AddMonths(-3).Day);
            Assert.InRange(perMonth / total * (Today.AddDays(1) - first).Days * 12 / 365, 0.98, 1.02);
        }

        // Data from today, as a bank statement imported today sets it (no whole history month yet):
        // the Reports menu's Spending Report gives the program's no-history message, not a preview.
        [Fact]
        public void SpendingReportWithNoHistoryMonthGivesTheMessageAndNoPreview()
        {
            FrmMain main = Main();
            // Changed in memory only, on the data set the command reads.
            main.CurrentDS.Settings[0].FirstDataDate = Today;
            string title = null;
            bool previewed = false;
            // Closing the box lets the command go on; previewed only turns true if a preview
            // opened.
            UiTest.On("MessageBoxForm", box => { title = box.Text; box.Close(); });
            WhilePreviewing(main, () => Command(main, Tracking, "Spending Report").PerformClick(), cpp => previewed = true);
            UiTest.Check();
            Assert.Equal("Spending Report", title);
            Assert.False(previewed);
        }

        [Fact]
        public void TrackingReportComparesPaymentsWithTheBudget()
        {
            List<string[]> rows = Report(Tracking, "Tracking Report");
            string[] rent = Row(rows, "|Rent");
            // The rent paid, divided by 800, counts the same months as the salary divided by 2000.
            Assert.Equal(rent[5], rent[7]);
            Assert.Equal(Amount(rent, 5) / 800, Amount(Row(rows, "|Salary"), 7) / 2000, 2);
        }

        [Fact]
        public void TrackingReportPayPeriodComparesThisMonth()
        {
            string[] salary = Row(Report(Tracking, "Tracking Report - Pay Period"), "|Salary");
            // This month holds one pay: 2000 budgeted and 2000 recorded.
            Assert.Equal(new[] { "2000", "2000" }, new[] { salary[5], salary[7] });
        }

        [Fact]
        public void IncomeExpensesReportComparesWithTheMonthlyBudget()
        {
            List<string[]> rows = Report(Tracking, "Income && Expenses Report");
            // The same monthly figures as the Budget Report: 216.67 for Food and 1016.67 in all.
            Assert.Equal("216.67", Row(rows, "|Food")[7]);
            Assert.Equal("1016.67", Row(rows, "TOTAL EXPENSES")[7]);
        }

        [Fact]
        public void BudgetVsHistoryAveragesEachCategory()
        {
            List<string[]> rows = Report(Tracking, "Budget vs History Report");
            string[] salary = Row(rows, "|Salary");
            // The average cell ends with the item's period, a month for Salary and a week for
            // Food.
            Assert.EndsWith(" x 1 Month", salary[4]);
            Assert.Contains(rows, r => r[1] == "Food" && r[4].EndsWith(" x 1 Week"));
        }

        [Fact]
        public void ArrearsReportListsUnconfirmedPayments()
        {
            List<string[]> rows = Report(Tracking, "Arrears Report");
            Assert.Equal("800", Row(rows, "|Rent")[8]);
            // Overdue expenses are the overdue rent plus the overdue groceries.
            Assert.Equal(Amount(Row(rows, "|Rent"), 8) + Amount(Row(rows, "|Food"), 8), Amount(Row(rows, "EXPENSES Overdue"), 8), 2);
        }

        [Fact]
        public void PreviewGrdPagesEveryRowOfTheGrid()
        {
            FrmMain main = new FrmMain();
            DataGridView grd = Grid(150);
            HashSet<int> printed = new HashSet<int>();
            // The set keeps distinct row indexes, so a row formatted twice counts once; 150 means
            // every row went through formatting.
            grd.CellFormatting += (s, e) => { if (e.ColumnIndex == 0) printed.Add(e.RowIndex); };
            int pages = 0;
            WhilePreviewing(main, () => main.PreviewGrd(grd, new List<string> { "Grid List", "", "Everything" }),
                cpp => pages = Pages(cpp).Count);
            Assert.True(pages > 1);
            Assert.Equal(150, printed.Count);
        }

        // A list of several landscape pages, printed from the preview to the PDF printer: every
        // page of the PDF is landscape and upright, as the first one.
        [Fact]
        public void LandscapePagesPrintUpright()
        {
            FrmMain main = new FrmMain();
            // cups-pdf writes to the PDF folder of the user's home as the system knows it.
            string folder = Path.Combine(File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).First(u => u[0] == Environment.UserName)[5], "PDF");
            // Only PDF files written after this moment count as this test's output.
            DateTime start = DateTime.Now;
            int pages = 0;
            // Set back to false in finally, even when an assert fails.
            main.pgSettings.Landscape = true;
            try
            {
                WhilePreviewing(main, () => main.PreviewGrd(Grid(150), new List<string> { "Grid List", "", "" }), cpp =>
                {
                    pages = Pages(cpp).Count;
                    // Printing is started from the preview's own button while the preview is still
                    // open.
                    Field<ToolStripButton>(cpp, "btnPrint").PerformClick();
                });
            }
            finally
            {
                main.pgSettings.Landscape = false;
            }
            Assert.True(pages > 1);
            string text = "";
            // Up to 300 polls 100 ms apart, about 30 seconds, until the text ends with %%EOF, the
            // PDF end marker, so a half-written file is not parsed.
            for (int i = 0; i < 300 && !text.TrimEnd().EndsWith("%%EOF"); i++, System.Threading.Thread.Sleep(100))
            {
                string pdf = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= start) : null;
                // The same encoding reads the text and turns it back into bytes below, so indexes
                // found in the text serve as byte offsets into data.
                text = pdf == null ? "" : File.ReadAllText(pdf, Encoding.GetEncoding(28591));
            }
            // Each page's content draws its image with a matrix that neither turns nor stands it up.
            byte[] data = Encoding.GetEncoding(28591).GetBytes(text);
            List<double[]> drawn = new List<double[]>();
            // Each FlateDecode stream's data starts right after its "stream" line.
            foreach (Match m in Regex.Matches(text, @"/FlateDecode>>\s*stream\r?\n"))
            {
                int from = m.Index + m.Length;
                // The first 2 bytes, the zlib header, are skipped because DeflateStream reads raw
                // deflate data; the length runs to "endstream" less those 2 bytes.
                using (StreamReader r = new StreamReader(new DeflateStream(new MemoryStream(data, from + 2, text.IndexOf("endstream", from) - from - 2), CompressionMode.Decompress), Encoding.GetEncoding(28591)))
                {
                    // In a content stream "a b c d e f cm" sets the matrix before Do draws the
                    // page image; the group captures all six numbers.
                    Match cm = Regex.Match(r.ReadToEnd(), @"([-\d. ]+) cm\s*/\w+ Do");
                    if (cm.Success)
                        drawn.Add(cm.Groups[1].Value.Trim().Split(' ').Select(double.Parse).ToArray());
                }
            }
            // One drawn image per previewed page.
            Assert.Equal(pages, drawn.Count);
            // b and c at zero mean no rotation or shear; a greater than d means the image is drawn
            // wider than tall.
            Assert.All(drawn, v => Assert.True(v[1] == 0 && v[2] == 0 && v[0] > v[3]));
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
                    // With no landscape setting the first page is portrait; btnLandscape
                    // re-renders the pages wide.
                    Image page = Pages(cpp)[0];
                    Assert.True(page.Height > page.Width);
                    Field<ToolStripButton>(cpp, "btnLandscape").PerformClick();
                    page = Pages(cpp)[0];
                    Assert.True(page.Width > page.Height);
                });
                // The user's choice is remembered, so a second preview of the same grid opens
                // landscape without pgSettings being set; three rows fit on one page.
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
