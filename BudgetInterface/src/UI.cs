/*
 * Shared static helpers for a Windows Forms budgeting program. They classify payment rows into
 * statuses with matching icons and tooltips, and turn BudDS reporting results into heading totals
 * for income and expense pie charts. They also fill the cash-flow planning grid and prepare
 * ZedGraph balance, usage, debt and history graphs. Dialog helpers use message boxes to decide
 * whether payments, budget items, reconciliations and regenerated forecasts may be deleted or
 * rebuilt, and they copy grids to the clipboard or a csv file. Initialise must run before the
 * status images or GraphColors are used, and several methods call it themselves while GraphColors
 * is still empty; many results depend on Properties.Settings.Default.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BudgetBusiness;
using ZedGraph;
using System.Collections.Specialized;
using System.Drawing.Imaging;
using System.Deployment.Application;
using System.Drawing.Printing;
namespace BudgetInterface
{
    public class UI
    {
        public const bool ExcludeTransferCashFlow = true;
        public const bool GraphAsset = false;

        /// <summary>
        /// Labels reused as pie slice names by AddSavingsPie and as words by GetSurplusDeficit.
        /// DeficitPhrase and SurplusPhrase below are built from them as compile-time constants, so
        /// renaming a term changes both phrases too.
        /// </summary>
        public const string DeficitTerm = "Shortfall";
        public const string SurplusTerm = "Surplus";
        public const string savingsDeficitTerm = "Shortfall: Savings";
        public const string SavingsSurplusTerm = "Savings";
        public const string DeficitPhrase = DeficitTerm + " (income < expenses & savings)";
        public const string SurplusPhrase = SurplusTerm + " (income > expenses & savings)";
        /// <summary>
        /// Help texts describing the budget tabs; they are plain public constants with no logic
        /// attached in this class.
        /// </summary>
        public const string BudgetPieChart = "Pie charts in the Budget - All Categories tab divide future payments into Income and Expense headings.";
        public const string BudgetForecast = "The Future Payments tab shows planned and forecast payments for the selected categories.";
        public const string CategoryTree = "The Category outline shows how the budget is organised into Income and Expense headings and categories.";
        public const string Account = "A budget can have multiple accounts (bank, cash, journal) and these are shown in the Account outline.";
        
        /// <summary>
        /// Status images cached by Initialise from imageList. They stay null until Initialise has
        /// run, so GetImage returns null for the carry-over statuses before then.
        /// </summary>
        private static Image carryOverImage;
        private static Image longPauseImage;
        private static Image carryOverImageFuture;
        private static Image carryOverCrossedImage;
        private static Image carryoverExpired;
        private static Image JournalImage;

        /// <summary>
        /// Shared image list that must already hold images at the EImages positions before
        /// Initialise reads it; Initialise indexes it by casting each enum value to byte.
        /// </summary>
        public static ImageList imageList = new ImageList();

        //
        // Summary: Set up standard graphing colours
        static public List<System.Drawing.Color> GraphColors = new List<Color>();
        //
        // Summary: Retrieve the surplus deficit phrase.
        static public string GetSurplusDeficit(double Net, bool WithBrackets)
        {
            // Zero gives an empty string so callers print nothing; a positive net gives
            // SurplusTerm and a negative one DeficitTerm. Brackets are added only for negative
            // values, e.g. Net -5 with brackets gives "(Shortfall)", while Net 5 gives "Surplus"
            // either way.
            if (Net == 0)
                return "";
            string Description = "";
            if ((WithBrackets) && (Net < 0))
                Description = "(";
            if (Net > 0)
                Description += UI.SurplusTerm;
            else
                Description += UI.DeficitTerm;
            if ((WithBrackets) && (Net < 0))
                Description += ")";
            return Description;
        }
        //
        // Summary: Setup standard colours for graphing (legends)
        public static void Initialise()
        {
            // Appends fourteen colours in a fixed order. Callers check GraphColors.Count == 0
            // before calling, because each call appends the whole set again instead of resetting
            // the list.
            GraphColors.Add(Color.Yellow);
            GraphColors.Add(Color.Olive);
            GraphColors.Add(Color.Coral);
            GraphColors.Add(Color.Purple);
            GraphColors.Add(Color.Crimson);
            GraphColors.Add(Color.Aqua);
            GraphColors.Add(Color.Orange);
            GraphColors.Add(Color.Green);
            GraphColors.Add(Color.Magenta);
            GraphColors.Add(Color.Chocolate);
            GraphColors.Add(Color.Blue);
            GraphColors.Add(Color.LawnGreen);
            GraphColors.Add(Color.SlateGray);
            GraphColors.Add(Color.HotPink);

            // Reads the carry-over, pause, cross and journal images by enum position, so imageList
            // must be filled before this runs.
            carryOverImage = imageList.Images[(byte)EImages.CarryOver];
            longPauseImage = imageList.Images[(byte)EImages.LongPause];
            // The future carry-over icon is the normal one scaled to two thirds with integer
            // truncation, e.g. a 25-pixel side gives 25 / 1.5 = 16.67, stored as 16.
            carryOverImageFuture = new Bitmap(carryOverImage, new Size((int)(carryOverImage.Width / 1.5), (int)(carryOverImage.Height / 1.5)));
            // The expired icon is a grayscale copy of the carry-over image made by MakeGrayscale3,
            // so the two always share one shape.
            carryoverExpired = MakeGrayscale3((Bitmap)carryOverImage);

            carryOverCrossedImage = imageList.Images[(byte)EImages.Cross];
            JournalImage = imageList.Images[(byte)EImages.Journal];
        }
        //
        // Summary:
        //     Get the standard color fro income graphs.
        static internal Color IncomeColor { get { return Color.MidnightBlue; } }
        //
        // Summary:
        //       Get the standard color for Expenses graphs.
        static internal Color ExpenseColor { get { return Color.Red; } }
        //
        // Summary:
        //       Get the standard color for regularly scheduled payments graphs.
        static internal Color PaymentsColor { get { return Color.LightBlue; } }
        //
        // Summary:
        //       Get the standard color for regularly scheduled withdrawals graphs.
        static internal Color WithdrawalsColor { get { return Color.Pink; } }
        //
        // Summary:
        //       Get the standard color for overdrawn charges .
        static internal Color InterestChargedColor { get { return Color.Magenta; } }
        //
        // Summary:
        //       Get the standard color for interest earned.
        static internal Color InterestEarnedColor { get { return Color.Aqua; } }
        //
        // Summary:
        //       Get the standard color for transfer graphs.
        static internal Color TransferColor { get { return Color.Purple; } }
        //
        // Summary:
        //       Get the standard color for budget graphs/legend.
        static internal Color BudgetColor { get { return Color.Green; } }
        //
        // Summary:
        //       Get the standard color for history graphs/legend.
        static internal Color HistoryColor { get { return Color.FromArgb(60, 27, 2); ; } }
        //
        // Summary:
        //       Get the standard color for planning graphs/legend.
        static internal Color PlanningColor { get { return Color.DarkOrange; } }
        //
        // Summary:
        //       Get the standard color for carryover graphs/legend.
        static internal Color CarryOverColor { get { return Color.DarkCyan; } }

        /// <summary>
        /// Maps the status chosen by GetStatus to help text. Statuses without a case, such as
        /// Confirmed's neighbour NotCarryOver, fall through to an empty string so no tooltip text
        /// is given.
        /// </summary>
        public static string GetTooltip(BudDS.TranDetailRow td)
        {
            switch (GetStatus(td))
            {
                case EPaymentStatus.Journal:
                    return "This is a Journal payment: \nIt moves an amount between categories.";
                case EPaymentStatus.Confirmed:
                    return "This payment has been Confirmed (it is an actual payment).";
                case EPaymentStatus.Overdue:
                    return "This regular payment seems to be Overdue.";
                case EPaymentStatus.CarryoverExpired:
                    return "This is an expired carry-over, no longer available.\nIt will be deleted when you run Up-To-Date";
                case EPaymentStatus.CarryOverZero:
                    return "This is an overspent carry-over, nothing available.";
                case EPaymentStatus.CarryOVerFuture:
                    return "This is a future carry-over, not yet available.";
                case EPaymentStatus.Carryover:
                    return "This is an available carry-over.";
                case EPaymentStatus.Accumulated:
                    return "This is an accumulated carry-over.";
                case EPaymentStatus.LongPause:
                    return "This is a paused accumulated carry-over. \nIt is excluded from all calculations.";
            }
            return "";
        }

        /// <summary>
        /// Tests run in a fixed priority order and the first match wins: journal account,
        /// confirmed, overdue, not a carry-over, then the carry-over sub-cases. A confirmed
        /// carry-over is therefore reported as Confirmed, never as Carryover, because the confirmed
        /// test comes first.
        /// </summary>
        public static EPaymentStatus GetStatus(BudDS.TranDetailRow td)
        {
            if (td.AccountRow.AccountType == EAccountType.Journal)
                return EPaymentStatus.Journal;
            if (td.IsConfirmed)
                return EPaymentStatus.Confirmed;
            // The category ID null check comes first, so rows without a category skip the overdue
            // test and continue to the carry-over checks.
            if ((!td.IsCategoryIDNull()) && (td.Overdue))
                return EPaymentStatus.Overdue;
            // Anything that is not a carry-over stops here; every test below only distinguishes
            // kinds of carry-over.
            if (!td.IsCarryOver)
                return EPaymentStatus.NotCarryOver;
            // A short carry-over whose transaction end date is today or earlier counts as expired,
            // and this takes priority over the zero-amount test below.
            if ((td.CategoryRow.CategoryType == ECategoryType.ShortCarryOver) && (td.TransactionRow.EndDate <= DateTime.Today))
                return EPaymentStatus.CarryoverExpired;
            // A short carry-over that has not expired but holds a zero amount is treated as fully
            // spent.
            if ((td.Amount == 0) && (td.CategoryRow.CategoryType == ECategoryType.ShortCarryOver))
                return EPaymentStatus.CarryOverZero;
            // Future-dated carry-overs are flagged as future only when the source ID is not "L";
            // rows with source "L" go to the branch below whatever their date.
            if ((td.TranOrDueDate > DateTime.Today) && (td.TranSourceID != "L"))
                return EPaymentStatus.CarryOVerFuture;
            else if (td.TranSourceID == "L")
            {
                // Among source "L" rows, LongCOStatus 1 selects LongPause and any other value
                // Accumulated.
                if (td.LongCOStatus == 1)
                    return EPaymentStatus.LongPause;
                return EPaymentStatus.Accumulated;
            }
            // Remaining carry-overs: current or past dated, not expired, not a zero short
            // carry-over and not from source "L".
            return EPaymentStatus.Carryover;
        }

        /// <summary>
        /// Combines GetStatus with the status-to-image overload so a grid cell can get its icon
        /// straight from a payment row.
        /// </summary>
        public static Image GetImage(BudDS.TranDetailRow td)
        {
            return GetImage(GetStatus(td));
        }

        /// <summary>
        /// Carryover and Accumulated share one icon. Statuses without a case, such as Confirmed or
        /// NotCarryOver, return null, meaning no image.
        /// </summary>
        public static Image GetImage(EPaymentStatus enm)
        {
            switch (enm)
            {
                case EPaymentStatus.Carryover:
                    return carryOverImage;
                case EPaymentStatus.Accumulated:
                    return carryOverImage;
                case EPaymentStatus.LongPause:
                    return longPauseImage;
                case EPaymentStatus.CarryOVerFuture:
                    return carryOverImageFuture;
                case EPaymentStatus.CarryoverExpired:
                    return carryoverExpired;
                case EPaymentStatus.CarryOverZero:
                    return carryOverCrossedImage;
                case EPaymentStatus.Overdue:
                    // Overdue builds a new ErrorProvider on every call and converts its standard
                    // icon to a bitmap, so each call returns a fresh image rather than a cached
                    // one.
                    return new ErrorProvider().Icon.ToBitmap();
                case EPaymentStatus.Journal:
                    return JournalImage;
            }
            return null;
        }

        /// <summary>
        /// Pas back appropriate image based on AccountType
        /// </summary>
        /// <param name="act">Account type to get image index for</param>
        /// <returns>Image Index</returns>
        public static EImages AccountImage(EAccountType act)
        {
            // Cash maps to the wallet icon, journal to the journal icon and savings to the Debit
            // icon; credit card, credit line, cheque and any type not listed fall to the Credit
            // icon through the default case.
            switch (act)
            {
                case EAccountType.Cash:
                    return EImages.Wallet;
                case EAccountType.Journal:
                    return EImages.Journal;
                
                case EAccountType.Savings:
                    return EImages.Debit;
                case EAccountType.CreditCard:
                case EAccountType.CreditLine:
                case EAccountType.Cheque:
                default:
                    return EImages.Credit;
            }
        }
        //
        // Summary: Get all the scenario budget names, plus the included option heading names
        // Parameters: TIncludeOptions value for 'ignored' scenarios, etc
        static public List<string> GetOptionTitles(BudDS ds, bool ShowInactive, bool ShowOptions, bool ShowHeading, DateRange dr)
        {
            // Builds a flat display list: an ACTIVE block, a blank separator, then an INACTIVE
            // block, each block kept only when it holds something beyond its header.
            var OptionTitles = new List<string>();

            // With neither flag set the result is an empty list.
            if (!ShowInactive && !ShowOptions)
                // no inactive requested
                return OptionTitles;

            // The active block is only built with ShowOptions; ShowInactive alone yields just the
            // inactive section.
            if (ShowOptions)
            {
                // The header gets an asterisk when headings are not shown.
                if ((ShowOptions) && ShowHeading == false)
                    OptionTitles.Add("ACTIVE *:");
                else
                    OptionTitles.Add("ACTIVE:");
                // Active scenarios come first, then the included options returned by BudDS for the
                // active side.
                OptionTitles.AddRange(ds.ActiveScenarios(true));
                OptionTitles.AddRange(ds.IncludedOptions(true, ShowOptions, ShowHeading, dr));
                // A count of 1 means only the header was added, so the list is reset to empty;
                // otherwise a blank entry separates it from the inactive block. Example: header
                // plus two scenarios gives count 3 and a blank line is appended.
                if (OptionTitles.Count == 1)
                    //only have 'ACTIVE' - reset to empty
                    OptionTitles = new List<string>();
                else
                    OptionTitles.Add("");
            }

            // The inactive block is built in its own list so it can be dropped whole when it holds
            // only its header.
            var inAct = new List<string>();
            inAct.Add("INACTIVE:");
            // Inactive scenarios are listed only with ShowOptions, while inactive options are
            // queried in every case.
            if (ShowOptions)
                inAct.AddRange(ds.ActiveScenarios(false));
            inAct.AddRange(ds.IncludedOptions(false, ShowOptions, ShowHeading, dr));

            // A count above 1 means at least one inactive item exists beyond the header.
            if (inAct.Count > 1)
                OptionTitles.AddRange(inAct);

            return OptionTitles;
        }
        // 
        // Summary: Add a new Row to the reporting structure, at the summary report level
        static private int AddRow(ReportData RepData, ESummaryColumn Column, object ColumnValue, byte RowLevel)
        {
            // Adds an empty row to the report table, puts one value in the given column, records
            // the row's heading level and returns the row's index for later AddRowValue calls.
            DataRow NewRow = RepData.Data.NewRow();
            RepData.Data.Rows.Add(NewRow);
            NewRow[(int)Column] = ColumnValue;
            // The index is taken after adding, so it is the position of the new last row.
            int i = RepData.Data.Rows.Count - 1;
            // The heading level is stored against the row object itself, not against its index.
            RepData.RowHeadingLevels.Add(NewRow, RowLevel);
            return i;
        }
        // 
        // Summary: Add a new value to an existing row in reporting strucuture.
        static private void AddRowValue(ReportData RepData, int RowNo, ESummaryColumn Column, object ColumnValue)
        {
            // Writes into an existing row by index; RowNo has to come from AddRow on the same
            // ReportData so it points at the intended row.
            RepData.Data.Rows[RowNo][(int)Column] = (object)ColumnValue;
        }
        //
        // Summary: Retrieve headings for the current year budget, separated between 'expenses' and 'income'.
        static public void GetBudgetTotals(BudDS ds, DateTime ThisDate, out List<double> InHeadingBudgets, out List<string> InHeadings, out List<Color> InHeadingColors, out List<double> ExHeadingBudgets, out List<string> ExHeadings, out List<Color> ExHeadingColors)
        {
            // The first caller to arrive while GraphColors is empty fills the graph colours and
            // the cached status images.
            if (GraphColors.Count == 0)
                Initialise();
            
            double savings = 0;
            InHeadingBudgets = new List<double>();
            InHeadings = new List<string>();
            InHeadingColors = new List<Color>();
            ExHeadingBudgets = new List<double>();
            ExHeadings = new List<string>();
            ExHeadingColors = new List<Color>();
            // Positive totals from expense-group headings are held in these lists and appended
            // after the ordinary income headings, so they show last and marked with an asterisk.
            var RegOnlyInBudget = new List<Double>();
            var RegOnlyInHeadings = new List<string>();
            var RegOnlyInColors = new List<Color>();
            double ExHeadingTotal = 0;
            double InHeadingTotal = 0;
            // Headings come grouped under short keys; the loops below treat key 1 as the expense
            // group and key 0 as the income group.
            var dic = ds.Heading.GetHeadingsSorted();
            Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>> values = null;
            // The future date range drives both the averaged per-period values and the savings
            // figure.
            var dr = Utils.GetFutureDateRange(ds, false);
            int IsSpread = 0;
            // AverageBudget chooses between per-period budget values summed per category and each
            // heading's annual budget scaled by a factor.
            if (ds.Settings[0].AverageBudget)
            {
                // Per-category values are only computed in the averaging path; values stays null
                // otherwise, and the category loops that read it only run in that path too.
                values = Reporting.CalcValues(ds, EDataType.BudgetByPeriod, dr, true,
                    ds.Periodicity,
                    (short)1, null, ref IsSpread, "", 0, -1);

                //must invert for correct calculations below
                savings = -Reporting.CalcValue(ds, EDataType.BudgetByPeriod, dr, true,
                    ds.Periodicity,
                    1, null, 0, 1, -1);
            }
            else
            {
                //must invert for correct calculations below
                savings = -Reporting.CalcValue(ds, EDataType.Budget, dr, true,
                    ds.Periodicity,
                    1, null, 0, 1, -1);
            }
            // The heading loops only read f in the non-averaging path.
            double f = BudDS.GetFactor(dr.Periodicity, dr.nPeriods, ds.Periodicity, 1);
            // Without averaging, f becomes the factor from one annual period to the budget
            // periodicity, so each heading's annual budget is turned into a per-budget-period
            // amount.
            if (!ds.Settings[0].AverageBudget)
                f = BudDS.GetFactor(EPeriodicity.Annually, 1, ds.Periodicity, 1);


            int c = 0;
            // Expense-group headings: a negative total becomes an expense slice with its sign
            // flipped so slices are positive, a positive total is held back as an income slice,
            // and zero adds nothing. Example: -300 gives an expense slice of 300.
            foreach (BudDS.HeadingRow dr1 in dic[(short)1])
            {
                double d = 0;
                if (ds.Settings[0].AverageBudget)
                {
                    // Deleted categories and categories missing from values are skipped, so a
                    // heading without calculated categories totals 0 and gets no slice.
                    foreach (BudDS.CategoryRow cat in dr1.GetCategoryRows())
                        if (cat.RowState != DataRowState.Deleted && values.ContainsKey(cat))
                            d += values[cat][EDataType.BudgetByPeriod];
                }
                else
                    d = dr1.AnnualBudget(ThisDate, 0) * f;


                // The sign of the heading total decides which pie the heading joins.
                if (d < 0)
                {
                    ExHeadingBudgets.Add(-d);
                    ExHeadings.Add(dr1.Heading);
                    ExHeadingColors.Add(ds.Heading.GetHeadingColor(dr1));
                    // Subtracting a negative keeps ExHeadingTotal positive; AddSavingsPie compares
                    // it with the income total.
                    ExHeadingTotal -= d;
                }
                else if (d > 0)
                {
                    RegOnlyInBudget.Add(d);
                    RegOnlyInHeadings.Add(dr1.Heading + "*");
                    RegOnlyInColors.Add(ds.Heading.GetHeadingColor(dr1));
                    InHeadingTotal += d;
                }

                c++;
            }

            // Income-group headings: positive totals are ordinary income slices, while negative
            // totals become expense slices marked with an asterisk.
            foreach (BudDS.HeadingRow dr1 in dic[(short)0])
            {
                double d = 0;

                if (ds.Settings[0].AverageBudget)
                {
                    foreach (BudDS.CategoryRow cat in dr1.GetCategoryRows())
                        if (cat.RowState != DataRowState.Deleted && values.ContainsKey(cat))
                            d += values[cat][EDataType.BudgetByPeriod];
                }
                else
                    d = dr1.AnnualBudget(ThisDate, 0) * f;

                // Zero totals match neither branch and are left out of both pies.
                if (d > 0)
                {
                    InHeadingBudgets.Add(d);
                    InHeadings.Add(dr1.Heading);
                    InHeadingColors.Add(ds.Heading.GetHeadingColor(dr1));
                    InHeadingTotal += d;
                }
                else if (d < 0)
                {
                    ExHeadingBudgets.Add(-d);
                    ExHeadings.Add(dr1.Heading + "*");
                    ExHeadingColors.Add(ds.Heading.GetHeadingColor(dr1));
                    ExHeadingTotal -= d;
                    c++;
                }
                c++;
            }

            // The held-back positive expense-group slices are appended after every ordinary income
            // slice, keeping the three income lists index-aligned.
            for (var i = 0; i < RegOnlyInBudget.Count; i++)
            {
                InHeadingBudgets.Add(RegOnlyInBudget[i]);
                InHeadings.Add(RegOnlyInHeadings[i]);
                InHeadingColors.Add(RegOnlyInColors[i]);
                c++;
            }

            // Adds savings, surplus or shortfall slices so the two pies can balance against each
            // other.
            AddSavingsPie(InHeadingTotal, ExHeadingTotal, savings, 
                ref InHeadingBudgets, ref InHeadings, ref InHeadingColors, 
                ref ExHeadingBudgets, ref ExHeadings, ref ExHeadingColors);
        }

        /// <summary>
        /// Balances the two pies, dropping any slice below 0.5% of income. With income 1000,
        /// expenses 700 and savings 200, slices of 200 savings and 100 surplus go to the expense
        /// pie. With expenses 1100 and savings 50, a shortfall of 100 and a savings shortfall of 50
        /// go to the income pie.
        /// </summary>
        private static void AddSavingsPie(double TotalIn, double TotalEx, double Savings,
                    ref List<double> InHeadingBudgets, ref List<string> InHeadings, ref List<Color> InHeadingColors,
                    ref List<double> ExHeadingBudgets, ref List<string> ExHeadings, ref List<Color> ExHeadingColors)
        {
            // Guards every ratio below against division by zero; zero or negative income adds no
            // slices at all.
            if (TotalIn > 0)
            {
                // The savings slice joins the expense pie whenever savings exceed 0.5% of income,
                // whatever the branches below decide.
                if (Savings / TotalIn > 0.005)
                {
                    ExHeadingBudgets.Add(Savings);
                    ExHeadings.Add(SavingsSurplusTerm);
                    ExHeadingColors.Add(Color.MidnightBlue);
                }
                // Surplus case: income left after expenses and savings, e.g. 1000 - 700 - 200 =
                // 100, which is 10% of income, so a surplus slice of 100 is added.
                if (TotalIn - TotalEx - Savings > 0)
                {
                    if ((TotalIn - TotalEx - Savings) / TotalIn > 0.005)
                    {
                        ExHeadingBudgets.Add(TotalIn - TotalEx - Savings);
                        ExHeadings.Add(SurplusTerm);
                        ExHeadingColors.Add(Color.MidnightBlue);
                    }
                }
                else if (TotalIn - TotalEx < 0)
                {
                    if ((TotalEx - TotalIn) / TotalIn > 0.005)
                    {
                        InHeadingBudgets.Add(TotalEx - TotalIn);
                        InHeadings.Add(DeficitTerm);
                        InHeadingColors.Add(Color.Red);
                    }

                    // In this shortfall case savings are also listed on the income side, as a
                    // savings shortfall.
                    if (Savings / TotalIn > 0.005)
                    {
                        InHeadingBudgets.Add(Savings);
                        InHeadings.Add(savingsDeficitTerm);
                        InHeadingColors.Add(Color.Red);
                    }
                }
                else if (Savings > 0 && (TotalEx + Savings - TotalIn) / TotalIn > 0.005)
                {
                    InHeadingBudgets.Add(TotalEx + Savings - TotalIn);
                    InHeadings.Add(savingsDeficitTerm);
                    InHeadingColors.Add(Color.Red);
                }
            }
        }

        /// <summary>
        /// Asks before reversing a payment's subtraction from carry-overs. Null rows and
        /// transactions that cannot be unsubtracted return quietly, and the user is told when no
        /// carry-over was found.
        /// </summary>
        public static void UnsubtractTran(BudDS.TranDetailRow td)
        {
            if (td == null)
                return;

            if (!td.TransactionRow.CanBeUnSubtracted())
                return;

            string addon = "";
            // Periodicity "O" only changes the wording to " one-off"; the null check comes first
            // because reading a null typed DataSet column throws.
            if (!td.TransactionRow.IsPeriodicityNull() && td.TransactionRow.Periodicity == "O")
                addon = " one-off";
            if (MessageBox.Show("Do you want to unsubtract this" + addon + " payment from carry-overs(s)?", "Unsubtract", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;
            // UnSubtract returns false when it finds no carry-over, which is then reported to the
            // user.
            if (!td.TransactionRow.UnSubtract())
                MessageBox.Show("No carry-over was found to Unsubtracted from", "Unsubtract");
        }
        //
        // Summary:
        //    Get totals for Actual and Budgetted main headings - averaged over the selected date range
        // Parameters:
        //    date range for averages
        static public void GetTrackingHeadingAveragesTotals(BudDS ds, DateRange dr, out double[] ActualTotalsIn, out double[] BudgettedTotalsIn, out string[] HeadingNamesIn,
            out double[] ActualTotalsEx, out double[] BudgettedTotalsEx, out string[] HeadingNamesEx)
        {
            // Outputs start as empty arrays, not null, so callers can read their lengths even when
            // nothing is found.
            HeadingNamesIn = new string[0];
            BudgettedTotalsIn = new double[0];
            ActualTotalsIn = new double[0];
            ActualTotalsEx = new double[0];
            BudgettedTotalsEx = new double[0];
            HeadingNamesEx = new string[0];
            // Retrieve calcs
            Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>> values = null;

            // The data set's spread setting is passed by reference into the calculation.
            int IsSpread = ds.ShowSpread;
            var dic = ds.Heading.GetHeadingsSorted();
            // One call returns both actual payments and budget history per category, per budget
            // period when the ReportPerBudgetPeriod setting is on; one-offs follow GetOneOff.
            values = Reporting.CalcValues(ds, EDataType.Payment, EDataType.BudgetHistory, dr,
                    BudgetInterface.Properties.Settings.Default.ReportPerBudgetPeriod,
                    ds.Periodicity,
                    (short)1, null, ref IsSpread, GetOneOff);
            // typ 0 fills the income outputs and typ 1 the expense outputs, each from the matching
            // heading group.
            for (short typ = 0; typ <= 1; typ++)
            {
                var names = new List<string>();
                var actuals = new List<Double>();
                var budds = new List<double>();
                foreach (BudDS.HeadingRow hd in dic[typ])
                {
                    // Float accumulators match the float values stored per category.
                    var hActual = 0F;
                    var hBudget = 0F;
                    foreach (BudDS.CategoryRow cat in hd.GetCategoryRows())
                        if (cat.RowState != DataRowState.Deleted && values.ContainsKey(cat))
                        {
                            hActual += values[cat][EDataType.Payment];
                            hBudget += values[cat][EDataType.BudgetHistory];
                        }

                    // Headings with neither actual nor budget activity are dropped, so the three
                    // lists stay index-aligned and hold only active headings.
                    if (hActual != 0 || hBudget != 0)
                    {
                        names.Add(hd.Heading);
                        actuals.Add(hActual);
                        budds.Add(hBudget);
                    }
                }

                if (typ == 0)
                {
                    // Lists are copied into arrays sized to the number of kept headings.
                    HeadingNamesIn = new string[names.Count];
                    names.CopyTo(HeadingNamesIn);
                    ActualTotalsIn = new Double[names.Count];
                    actuals.CopyTo(ActualTotalsIn);
                    BudgettedTotalsIn = new Double[names.Count];
                    budds.CopyTo(BudgettedTotalsIn);
                }
                else
                {
                    // Expense arrays are built the same way on the second pass.
                    HeadingNamesEx = new string[names.Count];
                    names.CopyTo(HeadingNamesEx);
                    ActualTotalsEx = new Double[names.Count];
                    actuals.CopyTo(ActualTotalsEx);
                    BudgettedTotalsEx = new Double[names.Count];
                    budds.CopyTo(BudgettedTotalsEx);
                }
            }
        }

        /// <summary>
        /// Draws income and expense pies per heading for any data type over dr, with the same
        /// savings, surplus and shortfall slices as GetBudgetTotals. Unlike it, every heading keeps
        /// its plain name without an asterisk, and both pies are registered with the main form for
        /// printing.
        /// </summary>
        static public void PieChart(BudDS ds, DateRange dr, ref SplitContainer spcPiechart, FrmMain Mainform, string Title, EDataType DataType, bool UseAverage, int IsSpread)
        {
            if (GraphColors.Count == 0)
                Initialise();
            var HeadingsIn = new List<Double>();
            var HeadingNamesIn = new List<string>();
            var HeadingColorsIn = new List<Color>();
            var HeadingsEx = new List<double>();
            var HeadingNamesEx = new List<string>();
            var HeadingColorsEx = new List<Color>();

            double savings = 0;
            double ExHeadingTotal = 0;
            double InHeadingTotal = 0;
            var dic = ds.Heading.GetHeadingsSorted();
            // Retrieve calcs
            Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>> values = null;

            // IsSpread is passed by ref here; the same variable then goes to the savings
            // calculation and the smoothing title below.
            values = Reporting.CalcValues(ds, DataType, dr, UseAverage, ds.Periodicity, (short)1, null, ref IsSpread, "", 0, GetOneOff);

            // Data types declared at or after BudgetByPeriod take savings from budget history,
            // earlier ones from the forecast; the comparison depends on the enum's declared order.
            EDataType savingsType = EDataType.Forecast;
            if (DataType >= EDataType.BudgetByPeriod)
                savingsType = EDataType.BudgetHistory;

            //must invert for correct calculations below
            savings = -Reporting.CalcValue(ds, savingsType, dr, UseAverage, ds.Periodicity, 1, null, IsSpread, 1, GetOneOff);
            // Negative savings after inversion are set to 0 so AddSavingsPie never receives a
            // negative savings amount.
            if (savings < 0)
                savings = 0;

            int c = 0;
            // Expense group: negative totals become expense slices and positive totals become
            // income slices, both under the heading's plain name.
            foreach (BudDS.HeadingRow dr1 in dic[1])
            {
                double d = 0;
                foreach (BudDS.CategoryRow cat in dr1.GetCategoryRows())
                    if (cat.RowState != DataRowState.Deleted && values.ContainsKey(cat))
                        d += values[cat][DataType];

                if (d < 0)
                {
                    HeadingsEx.Add(-d);
                    HeadingNamesEx.Add(dr1.Heading);
                    HeadingColorsEx.Add(ds.Heading.GetHeadingColor(dr1));
                    ExHeadingTotal -= d;
                }
                else if (d > 0)
                {
                    HeadingsIn.Add(d);
                    HeadingNamesIn.Add(dr1.Heading);
                    HeadingColorsIn.Add(ds.Heading.GetHeadingColor(dr1));
                    InHeadingTotal += d;
                }

                c++;
            }
            // Slice label suffix: " Total" for totals over the range, or "/" plus the budget
            // periodicity, such as "/Monthly", when values are averaged.
            string appendPie = " Total";
            if (UseAverage)
                appendPie = "/" + ds.Periodicity.ToString();
            // Income group: positive totals go to the income pie and negative ones to the expense
            // pie.
            foreach (BudDS.HeadingRow dr1 in dic[0])
            {
                double d = 0;
                foreach (BudDS.CategoryRow cat in dr1.GetCategoryRows())
                    if ((cat.RowState != DataRowState.Deleted) && values.ContainsKey(cat))
                        d += values[cat][DataType];

                if (d > 0)
                {
                    HeadingsIn.Add(d);
                    HeadingNamesIn.Add(dr1.Heading);
                    HeadingColorsIn.Add(ds.Heading.GetHeadingColor(dr1));
                    InHeadingTotal += d;
                }
                else if (d < 0)
                {
                    HeadingsEx.Add(-d);
                    HeadingNamesEx.Add(dr1.Heading);
                    HeadingColorsEx.Add(ds.Heading.GetHeadingColor(dr1));
                    ExHeadingTotal -= d;
                }
                c++;
            }

            // Balancing slices are added after all heading slices, so they appear last in each
            // pie.
            AddSavingsPie(InHeadingTotal, ExHeadingTotal, savings,
                ref HeadingsIn, ref HeadingNamesIn, ref HeadingColorsIn,
                ref HeadingsEx, ref HeadingNamesEx, ref HeadingColorsEx);

            // The smoothing text reflects the spread value as it stands after CalcValues.
            var smooth = Utils.GetSmoothTitle(IsSpread, false);

            // The expense pie goes in Panel2 and the income pie in Panel1; each returned print
            // document is handed to the main form with its own title.
            var doc = Graphs.PieChart(Title + " Expenses per Category Group\n" + dr.DescribeDateRange("", "") + " " + smooth, spcPiechart.Panel2, HeadingNamesEx, HeadingsEx, HeadingColorsEx, ds.Currency, appendPie);
            Mainform.SetupPrintDoc(ref doc, Title + " Expenses per category group", false);

            doc = Graphs.PieChart(Title + " Income per Category Group\n" + dr.DescribeDateRange("", "") + " " + smooth, spcPiechart.Panel1, HeadingNamesIn, HeadingsIn, HeadingColorsIn, ds.Currency, appendPie);
            Mainform.SetupPrintDoc(ref doc, Title + " Income per category group", false);
        }

        /// <summary>
        /// Opens the account's website, asking for one first if none is stored, and leaves the
        /// access number on the clipboard for manual pasting.
        /// </summary>
        static public void AccountWebsite(BudDS.AccountRow ac)
        {
            if (ac == null)
                return;

            // An account with a non-zero group and a linked category uses the category's website
            // instead, through the overload below.
            if (ac.AccountGroup != 0 && ac.CategoryRow != null)
            {
                // Linked Debt or asset account
                AccountWebsite(ac.CategoryRow);
                return;
            }

            // An empty website opens the entry form; cancelling leaves the row unchanged and opens
            // nothing.
            if (ac.GetWebsite() == "")
            {
                var frm = new FrmWebsite(ac.Account);
                if (frm.ShowDialog() == DialogResult.Cancel)
                    return;
                ac.Website = frm.Website();
            }
            try
            {
                // The clipboard is cleared even when there is no access number, so a number copied
                // for another account is not left behind.
                Clipboard.Clear();
                if (!ac.IsAccessNoNull() && ac.AccessNo != "")
                    Clipboard.SetText(ac.AccessNo); // with this text on the clipboard for when it's needed (manual paste)
            }
            catch
            {
                // Nothing for now
            }
            try
            {
                // Process.Start with an address hands it to the shell's default handler; any
                // failure is swallowed so a bad address does not stop the program.
                Process.Start(ac.GetWebsite()); // launch the website
            }
            catch
            {
                // Nothing for now
            }
        }
        static public void AccountWebsite(BudDS.CategoryRow ct)
        {
            if (ct == null)
                return;
            if (ct.IsWebsiteNull() || ct.Website == "" || ct.Website.Trim() == "http://")
            {
                var frm = new FrmWebsite(ct.Category);
                if (frm.ShowDialog() == DialogResult.Cancel)
                    return;
                ct.Website = frm.Website();
            }
            try
            {
                // Clipboard handling is left out for categories; only the website is launched.
                Process.Start(ct.Website);
            }
            catch
            {
                // ignore the error.
            }
        }
        //
        // Summary: Calculate difference and add with 1 decimal place
        static public string CalcDifference(double ActualAverage, double BudgettedAverage)
        {
            // Equal values print "-" and a zero budget prints "N/B". The sign is flipped for a
            // negative budget so that a positive result means more than budgeted in size. Example:
            // budget -100 and actual -120 give -20, flipped to +20, printed "+20.0".
            if (BudgettedAverage == ActualAverage)
                return "-";
            if (BudgettedAverage == 0)
                return "N/B";
            double diff = ActualAverage - BudgettedAverage;
            if (BudgettedAverage < 0)
                diff = -diff;
            // Only positive results get an explicit plus sign; negative ones carry their own
            // minus.
            if (diff > 0)
                return diff.ToString("+#0.0");
            else
                return diff.ToString("#0.0");
        }
        //
        // Summary: Calculate difference percentage and add with 1 decimal place
        static public string CalcDifferencePct(double ActualAverage, double BudgettedAverage)
        {
            // Percentage relative to the budget: actual 150 against budget 100 gives "+50.0", and
            // budget -100 with actual -150 also gives "+50.0" because dividing by the negative
            // budget cancels the sign.
            if (BudgettedAverage == ActualAverage)
                return "-";
            if (BudgettedAverage == 0)
                return "N/B";
            double pct = (ActualAverage - BudgettedAverage) / BudgettedAverage * 100;
            if (pct > 0)
                return pct.ToString("+#0.0");
            else
                return pct.ToString("#0.0");
        }
        //
        // Summary: Calculate a ratio and add with 1 decimal place
        static public string CalcPercent(double Top, double Bottom)
        {
            // Top as a percentage of Bottom, e.g. 25 of 200 gives "12.5"; a zero Bottom prints "-"
            // instead of dividing.
            if (Bottom == 0)
                return "-";
            else
                return (Top * 100 / Bottom).ToString("#0.0");
        }
        /// <summary>
        /// Text added to titles when one-offs are included, which is when GetOneOff is -1.
        /// </summary>
        static public string GetOneOffDescription
        {
            get
        {
            if (GetOneOff == 0)
                return "";
            else
                return " (incl One-offs)";
            }
        }
        /// <summary>
        /// Filter value passed to the reporting calls: 0 when the ExcludeOneOff setting is on, -1
        /// otherwise. Other methods here compare it with 0 to decide whether one-off rows are set
        /// apart from category totals.
        /// </summary>
        static public sbyte GetOneOff
        {
            get
            {
                if (Properties.Settings.Default.ExcludeOneOff)
                    return 0;
                else
                    return -1;
            }
        }
        //
        // Summary: Calculate the average overall budgetary values
        static public void GetComparisonOverall(BudDS ds, DateRange dr, EDataType DataType, out string[] Description, out Color[] Colors, 
            bool UseAverage, ref float ActualAverageIncome, ref float ActualAverageExpenses, ref IncomeExpenseBar InEx)
        {
            // Computes income and expense values over dr for the income and expense categories,
            // passes the net to Utils.CalcNet to fill colours and descriptions, then with
            // ShowSceduled overwrites entries 1 and 3 with over or under percentages.
            sbyte OneOff = GetOneOff;
            List<short> Cats = ds.Category.CategoriesOfPaymentType(EPaymentType.Income);
            List<short> Exps = ds.Category.CategoriesOfPaymentType(EPaymentType.Expenses);
            // ActualAverageIncome is a ref result filled with DataType values for income
            // categories only; budIncome is budget history for the same categories.
            ActualAverageIncome = Reporting.CalcValue(ds, DataType, dr, UseAverage, ds.Periodicity, 1, Cats, ds.ShowSpread, 0, OneOff);
            float budIncome = Reporting.CalcValue(ds, EDataType.BudgetHistory, dr, UseAverage, ds.Periodicity, 1, Cats, ds.ShowSpread, 0, OneOff);
            EDataType savingsType = EDataType.Forecast;
            // Later data types take savings from budget history, earlier ones from the forecast,
            // as in PieChart.
            if (DataType >= EDataType.BudgetByPeriod)
                savingsType = EDataType.BudgetHistory;

            // Savings are calculated over the expense categories and without the one-off filter.
            float savings = Reporting.CalcValue(ds, savingsType, dr, UseAverage, ds.Periodicity, 1, Exps, ds.ShowSpread, 1, -1);
            // Zero or positive savings become 0, so only a negative value survives, and its
            // negation reaches CalcNet as a positive amount.
            if (savings >= 0)
                savings = 0;
            ActualAverageExpenses = Reporting.CalcValue(ds, DataType, dr, UseAverage, ds.Periodicity, 1, Exps, ds.ShowSpread, 0, OneOff);
            float budExpenses = Reporting.CalcValue(ds, EDataType.BudgetHistory, dr, UseAverage, ds.Periodicity, 1, Exps, ds.ShowSpread, 0, OneOff);
            // Both arrays are replaced by CalcNet through its out parameters, so the arrays read
            // below are the ones CalcNet produced.
            Description = new string[4];
            Colors = new Color[5];
            Description[0] = "";
            string futureExp = "";
            // Expenses and savings are negated before CalcNet, which receives futureExp and InEx
            // by ref.
            Utils.CalcNet(ActualAverageIncome, -ActualAverageExpenses, -savings, dr, ds.Currency,
                out Colors, out Description, ref InEx, ref futureExp);

            // The ShowSceduled setting adds income and expense comparisons to entries 1 and 3.
            if (Properties.Settings.Default.ShowSceduled)
            {
                if (budIncome != 0)
                {
                    // Fractional difference shown with a three-part pattern: positive gives "n%
                    // Over", negative "n% Under", zero "as scheduled". Example: actual 1100
                    // against budget 1000 gives 0.1, shown "10% Over".
                    double diff = (ActualAverageIncome - budIncome) / budIncome;
                    Description[1] = ("Income " + diff.ToString("#0% Over;#0% Under;as scheduled"));
                }
                else
                    Description[1] = "No Income";

                // Income at or above budget takes the income colour, below it the expense colour.
                if (ActualAverageIncome >= budIncome)
                    Colors[1] = UI.IncomeColor;
                else
                    Colors[1] = UI.ExpenseColor;
                Description[3] = "";
                if (budExpenses != 0)
                {
                    // When both expense values are negative the ratio is positive for
                    // overspending: -1200 against -1000 gives 0.2, shown "20% Over".
                    double diff = (ActualAverageExpenses - budExpenses) / budExpenses;
                    Description[3] = ("Expenses " + diff.ToString("#0% Over;#0% Under;  -"));
                }
                else
                    Description[3] = "No Expenses";

                // Comparing negations: with both values negative, spending more than budgeted
                // makes the left side larger and picks the expense colour.
                if (-ActualAverageExpenses >= -budExpenses)
                    Colors[3] = UI.ExpenseColor;
                else
                    Colors[3] = UI.IncomeColor;
            }
        }

        /// <summary>
        /// Sums the annual budgets of the selected non-deleted accounts, or of their linked
        /// categories when blnAccounts is false, and describes them per budget period as "income -
        /// expenses = net" with an In or Out verdict.
        /// </summary>
        static public void GetAccountBudget(BudDS ds, DateTime ThisDate, out string[] Description, out Color Color, List<BudDS.AccountRow> SelectedAccountList, string AccountsTitle, bool blnAccounts)
        {
            Color = Color.Black;
            Description = new string[4];

            double Inc = 0;
            double Exp = 0;

            // A null SelectedAccountList means every account. In account mode each account row
            // adds its own income and expense into Inc and Exp through ref parameters.
            foreach (BudDS.AccountRow accRow in ds.Account)
                if (accRow.RowState != DataRowState.Deleted)
                    if (SelectedAccountList == null || (SelectedAccountList).Contains(accRow))
                        if (blnAccounts)
                            accRow.AnnualBudget(ThisDate, ref Inc, ref Exp, SelectedAccountList);
                        else
                        {
                            var ct = accRow.CategoryRow;
                            if (ct != null)
                            {
                                // In category mode a zero or positive annual budget counts as
                                // income and a negative one as expense, so Exp stays negative
                                // until the end.
                                var d = 0D;
                                ct.AnnualBudget(ThisDate, out d);
                                if (d >= 0)
                                    Inc += d;
                                else
                                    Exp += d;
                            }
                        }
            // Annual totals are divided by the number of periods per year and Exp is negated so
            // both print as positive. Example: 12000 and -9600 with 12 periods give 1000 and 800,
            // net 200, described "In".
            Inc = Inc / ds.nPeriodsPerYear;
            Exp = Exp / ds.nPeriodsPerYear * -1.0;

            Description[0] = "Budget per " + ds.CurrentSettings.BudgetPeriodicity;

            // The currency text is added through the format string and only in front of the net
            // amount.
            Description[1] = Inc.ToString("#,##0")+" - "+Exp.ToString("#,##0")+" = "+(Inc - Exp).ToString(ds.CurrentSettings.Currency+"#,##0");
            // Equal income and expenses count as "In".
            if (Inc >= Exp)
                Description[2] = "In";
            else
                Description[2] = "Out";
        }
        //
        // Summary:
        //     Average budgetted data over a particular frequency
        static public void GetAccountBudget(BudDS ds, DateRange dr, out string[] Description, out Color Color, List<BudDS.AccountRow> SelectedAccountList, string AccountsTitle, bool blnAccounts)
        {
            // Same description as the overload above, but averaged over the date range per budget
            // period instead of annual totals divided by periods.
            Color = Color.Black;
            Description = new string[4];

            var Inc = 0F;
            var Exp = 0F;

            // Account mode accumulates into the float Inc and Exp through ref parameters.
            foreach (BudDS.AccountRow accRow in ds.Account)
                if (accRow.RowState != DataRowState.Deleted)
                    if (SelectedAccountList == null || (SelectedAccountList).Contains(accRow))
                        if (blnAccounts)
                            accRow.CalcAverageBudget(dr.StartDate, dr.EndDateExcl, ds.CurrentSettings.BudgetPeriodicity,
                                (short)1, true, ref Inc, ref Exp);
                        else
                        {
                            var ct = accRow.CategoryRow;
                            if (ct != null)
                            {
                                // Category mode: positive averages add to Inc and negatives are
                                // subtracted from Exp, so Exp is already positive here, unlike the
                                // annual overload where it is negated at the end.
                                var f = ct.CalcAverageBudget(dr.StartDate, dr.EndDateExcl, ds.CurrentSettings.BudgetPeriodicity,
                                    (short)1, true, -1);

                                if (f >= 0)
                                    Inc += f;
                                else
                                    Exp -= f;
                            }
                        }

            // Heading text names the budget periodicity used for the averages.
            Description[0] = "Budget per " + ds.CurrentSettings.BudgetPeriodicity;

            Description[1] = Inc.ToString("#,##0") + " - " + Exp.ToString("#,##0")
                + " = " + (Inc - Exp).ToString(ds.CurrentSettings.Currency + "#,##0");
            if (Inc >= Exp)
                Description[2] = "In";
            else
                Description[2] = "Out";
        }

        /// <summary>
        /// Default overload that totals actual payments.
        /// </summary>
        static public void GetPeriodTotals(BudDS ds, DateTime FromDate, DateTime ToDate, List<BudDS.AccountRow> SelectedAccountList,
            out string[] Description, out Color OverallColor, ref float Income, ref float Expense)
        {
            GetPeriodTotals(ds, FromDate, ToDate, SelectedAccountList, EDataType.Payment, out Description, out OverallColor, ref Income, ref Expense);
        }

        /// <summary>
        /// Totals payments from FromDate to ToDate inclusive for the selected accounts, adds
        /// forecasts when the range passes the planning date, and for all accounts includes
        /// scheduled savings in the net.
        /// </summary>
        static public void GetPeriodTotals(BudDS ds, DateTime FromDate, DateTime ToDate, List<BudDS.AccountRow> SelectedAccountList,
                EDataType Datatype,
                out string[] Description, out Color OverallColor, ref float Income, ref float Expense)
        {
            Dictionary<BudDS.AccountRow, Dictionary<BudDS.AccountRow, float>> xfers = null;

            // ToDate.AddDays(1) makes the end inclusive for a call that takes an exclusive end;
            // entries 0, 1 and 2 are used below as income, expense and net.
            var values = ds.Transaction.Total(FromDate, ToDate.AddDays(1), SelectedAccountList, Datatype, GetOneOff, ref xfers);

            double net = 0;
            // Savings are only computed when all accounts are shown (a null list); for a chosen
            // subset net stays 0 and no savings term appears.
            if (SelectedAccountList == null)
                net = Reporting.CalcValue(ds, EDataType.BudgetHistory, new DateRange(FromDate, ToDate.AddDays(1)), false, ds.Periodicity, 1, null, 0, 1, -1);
            // Forecasts are added only when the range reaches past the planning date; the xfers
            // dictionary is shared between both Total calls.
            if (ToDate > ds.PlanningDate)
            {
                var forecastIE = ds.Forecast.Total(FromDate, ToDate.AddDays(1), SelectedAccountList, GetOneOff, ref xfers);
                values[0] += forecastIE[0];
                values[1] += forecastIE[1];
                values[2] += forecastIE[2];
            }

            Description = new string[5];

            // The colour is chosen from the net before savings are added, so savings never change
            // it.
            if (values[2] >= 0)
                OverallColor = IncomeColor;
            else
                OverallColor = ExpenseColor;
            // net comes from budget history and is added as is, while the text below shows it
            // negated.
            values[2] += (float)net;

            Income = values[0];
            Expense = values[1];

            // Example: income 2000, expense 1500, net 500 before savings and savings -100 give
            // "2,000 - 1,500 - 100 = " followed by the currency and 400.
            Description[0] = Income.ToString("#,##0") + " - " + Expense.ToString("#,##0");
            if (net != 0)
                Description[0] += " - " + (-net).ToString("#,##0");
            Description[0] += " = " + ds.CurrentSettings.Currency+ values[2].ToString("#,##0");
        }

        //
        // Summary: Build a printable planning report from an already filled planning grid
        public static DataPrinter GetPlanningReport(BudDS ds, DataGridView grd, bool ExcludeCO, string DateRange, List<string> Titles, bool ShowAccountBal)
        {
            // Titles needs at least four entries; entry 3 is overwritten with the date range, the
            // basis (accumulated amounts or account balances) and the period unit taken from
            // settings.
            Titles[3] = DateRange;
            if (!ShowAccountBal)
                Titles[3] += "  Accumulated amounts";
            else
                Titles[3] += "  Account balances";
            if (Properties.Settings.Default.ReportByPayPeriod)
                Titles[3] += "  By Pay Period";
            else
                Titles[3] += "  By Month";
            // The printer is built from the grid exactly as already filled.
            return new DataPrinter(grd, Titles, 2);
        }

        //
        // Summary: Fill a new planning grid and build a printable report from it
        public static DataPrinter GetPlanningReport(BudDS ds, bool SortByHeading, float StartBalance, object AccountTag, List<BudDS.AccountRow> SelectedAccountList,
            DateRange dr, List<string> Titles, bool rounding, bool AccountBal, string Filter)
        {
            // Fills a grid that is never shown, using DisplayPlanningGrid, and turns it into a
            // printable report.
            var grd = new DataGridView();
            float[] periodIncome = null;
            float[] periodExpenses = null;
            float[] periodOneOff = null;
            float[] periodTransfer = null;
            float[] periodTotal = null;
            List<DateTime> periods = null;
            List<BudDS.TranDetailRow>[,] planningData = null;
            List<BudDS.ForecastRow>[,] forecastData = null;
            List<BudDS.CategoryRow> categories = null;
            int totalPeriodNo;
            int balancePeriodNo;
            int currentPeriodColNo = 0;
            // Keeps the "Future " prefix of the first title in step with the range: added when the
            // range starts after today, removed when it starts today or earlier.
            if (dr.StartDate > DateTime.Today && !Titles[0].ToLower().Contains("future"))
                Titles[0] = "Future " + Titles[0];
            else if (dr.StartDate <= DateTime.Today && Titles[0].ToLower().Contains("future"))
                Titles[0] = Titles[0].Replace("Future ", "");

            int[] paymentTypeRowNo;
            // Grouping by month is the opposite of the ReportByPayPeriod setting; accumulated
            // carry-overs are excluded and daily mode is off.
            DisplayPlanningGrid(ds, grd, true, SelectedAccountList, ref periodIncome, ref periodExpenses, ref periodTransfer, ref periodOneOff, ref periodTotal,
                ref periods, ref planningData, ref forecastData, ref categories, out totalPeriodNo, out balancePeriodNo, SortByHeading,
                !Properties.Settings.Default.ReportByPayPeriod, ref currentPeriodColNo, StartBalance, AccountTag, true, dr, out paymentTypeRowNo,
                rounding, false, AccountBal, 0, Filter);
            // The last period boundary is exclusive, so one day is subtracted for the described
            // range.
            return GetPlanningReport(ds, grd, true, BudDS.DescribeDateRange(periods[0], periods[periods.Count - 1].AddDays(-1)), Titles, AccountBal);
        }

        //
        // Summary: Fill a new planning grid for exporting
        public static DataGridView GetPlanningReportExcel(BudDS ds, bool SortByHeading, float StartBalance, object AccountTag, List<BudDS.AccountRow> SelectedAccountList,
            DateRange dr, List<string> Titles, out int[] PaymentTYpeRowNo, bool ROunding, string Filter)
        {
            if (SelectedAccountList == null)
                MessageBox.Show("No Accounts selected");
            var grd = new DataGridView();
            float[] periodIncome = null;
            float[] periodExpenses = null;
            float[] periodOneOff = null;
            float[] periodTransfer = null;
            float[] periodTotal = null;
            List<DateTime> periods = null;
            List<BudDS.TranDetailRow>[,] planningData = null;
            List<BudDS.ForecastRow>[,] forecastData = null;
            List<BudDS.CategoryRow> categories = null;
            int totalPeriodNo;
            int balancePeriodNo;
            int currentPeriodColNo = 0;
            if (dr.StartDate > DateTime.Today && !Titles[0].ToLower().Contains("future"))
                Titles[0] = "Future " + Titles[0];
            else if (dr.StartDate <= DateTime.Today && Titles[0].ToLower().Contains("future"))
                Titles[0] = Titles[0].Replace("Future ", "");

            // Export uses unrounded numbers and account balances, and hands PaymentTYpeRowNo back
            // so the caller can find the income, expense and transfer total rows.
            DisplayPlanningGrid(ds, grd, true, SelectedAccountList, ref periodIncome, ref periodExpenses, ref periodTransfer, ref periodOneOff, ref periodTotal,
                ref periods, ref planningData, ref forecastData, ref categories, out totalPeriodNo, out balancePeriodNo, SortByHeading,
                !Properties.Settings.Default.ReportByPayPeriod, ref currentPeriodColNo, StartBalance, AccountTag, true, dr, out PaymentTYpeRowNo,
                false, false, true, 0, Filter);
            // The returned report object is discarded; this call is made for its changes to
            // Titles, since entry 3 is rewritten inside it.
            GetPlanningReport(ds, grd, true, BudDS.DescribeDateRange(periods[0], periods[periods.Count - 1].AddDays(-1)), Titles, true);
            return grd;
        }

        //
        // Summary: Fill the cash flow spreadsheet with payments and forecasts per category and period
        public static void DisplayPlanningGrid(BudDS ds, DataGridView grdSpreadsheet, bool blnFreshCatsList, List<BudDS.AccountRow> SelectedAccountList,
            ref float[] PeriodIncome, ref float[] PeriodExpenses, ref float[] PeriodTransfer, ref float[] PeriodOneOff, ref float[] PeriodTotal,
            ref List<DateTime> CurrentPlanningPeriods, ref List<BudDS.TranDetailRow>[,] CurrentPlanningData, ref List<BudDS.ForecastRow>[,] CurrentForecastData,
            ref List<BudDS.CategoryRow> CurrentCategories, out int TotalPeriodNo, out int BalancePeriodNo, bool SortByHeading, bool ByMonth,
            ref int CurrentPeriodColNo, float StartBalance, object AccountTag, bool ExcludeAccumulated, DateRange dr, out int[] PaymentTypeRowNo,
            bool rounding, bool daily, bool Accountbalances, byte AllCategories, string Filter)
        {
            // Layout: rows 0 and 1 are headers, 2 opening balance, 3 net per period, 4 one-offs, 5
            // closing balance, 6 a spacer, then for each payment type a header row, one row per
            // category and a total row. Columns are group, colour swatch, category and total, then
            // one column per period from column 4. Savings rows may be inserted at row 6 once the
            // rest is filled.
            Dictionary<BudDS.CategoryRow, List<BudDS.TranDetailRow>[]>[] payments;
            Dictionary<BudDS.CategoryRow, List<BudDS.ForecastRow>[]>[] forecasts;
            float balance;
            // One slot per payment type for the row number of that type's total row; a skipped
            // type's slot stays 0.
            PaymentTypeRowNo = new int[3];
            BalancePeriodNo = 0;
            // first column holding period values
            int firstPeriodCol = 4;
            string payPeriodName = "";
            // GetPlanning supplies the period boundaries, per-type dictionaries from category to
            // per-period payment and forecast lists, the opening balance, the first period that
            // gets a balance and the first period that gets totals; payPeriodName comes back for
            // the header.
            ds.Account.GetPlanning(SelectedAccountList, ref CurrentPlanningPeriods, out payments, out forecasts, out balance, ref BalancePeriodNo, out TotalPeriodNo,
                blnFreshCatsList, SortByHeading, ByMonth, StartBalance, ref payPeriodName, dr, daily, Accountbalances, AllCategories, Filter);

            // find the column of the current period
            CurrentPeriodColNo = 0;
            // Scans the boundaries for the period containing today. Example: boundaries d0, d1, d2
            // with today between d1 and d2 gives index 1, column 5. With no match the loop stops
            // at Count - 1, one past the last period.
            while (CurrentPeriodColNo < CurrentPlanningPeriods.Count - 1)
            {
                if (DateTime.Today >= CurrentPlanningPeriods[CurrentPeriodColNo] && DateTime.Today < CurrentPlanningPeriods[CurrentPeriodColNo + 1])
                    break;
                CurrentPeriodColNo++;
            }
            // Turns a period index into a grid column by adding the four fixed columns.
            CurrentPeriodColNo += firstPeriodCol;

            // Rows are cleared first, so a null result leaves an empty grid while the caller still
            // gets CurrentPeriodColNo.
            grdSpreadsheet.Rows.Clear();
            if (payments == null)
                return;

            // Six fixed rows plus, for each of the three types, a header row, a total row and one
            // row per category. Example: 3 income, 5 expense and 0 transfer categories give 6 + 5
            // + 7 + 2 = 20; the data arrays get two rows more than this count.
            int rowCount = 6;
            for (int type = 0; type < 3; type++)
                rowCount += 2 + payments[type].Count;
            // Indexed by grid row and grid column, so the payments behind any cell can be found
            // from its position; the four fixed columns have slots but no data.
            CurrentPlanningData = new List<BudDS.TranDetailRow>[rowCount + 2, CurrentPlanningPeriods.Count + firstPeriodCol];
            CurrentForecastData = new List<BudDS.ForecastRow>[rowCount + 2, CurrentPlanningPeriods.Count + firstPeriodCol];
            // Per-period accumulators with one slot per boundary, although only Count - 1 periods
            // are filled.
            PeriodTotal = new float[CurrentPlanningPeriods.Count];
            PeriodIncome = new float[CurrentPlanningPeriods.Count];
            PeriodExpenses = new float[CurrentPlanningPeriods.Count];
            PeriodTransfer = new float[CurrentPlanningPeriods.Count];
            PeriodOneOff = new float[CurrentPlanningPeriods.Count];

            // Columns are rebuilt from scratch on every call.
            grdSpreadsheet.ColumnHeadersVisible = true;
            grdSpreadsheet.RowHeadersVisible = false;
            grdSpreadsheet.CurrentCell = null;
            grdSpreadsheet.ColumnCount = 0;
            grdSpreadsheet.Columns.Add("Heading", "Group");
            // The group column shows only when sorting by heading, and the 16-pixel colour swatch
            // only with the UseColorCoding setting.
            grdSpreadsheet.Columns[0].Visible = SortByHeading;
            grdSpreadsheet.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            grdSpreadsheet.Columns.Add("Color", "");
            grdSpreadsheet.Columns[1].Width = 16;
            grdSpreadsheet.Columns[1].Visible = Properties.Settings.Default.UseColorCoding;
            grdSpreadsheet.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

            // The category column header names the period unit and ends with ">": "Months>" by
            // month, "Day >" daily, or "Pay Periods " plus the pay period name otherwise; by-month
            // takes priority over daily.
            string periodTitle = ">";
            string plural = "";
            if (!daily)
                plural = "s";
            if (ByMonth)
                periodTitle = "Month" + plural + periodTitle;
            else if (daily)
                periodTitle = "Day " + periodTitle;
            else
                periodTitle = "Pay Period" + plural + " " + payPeriodName + periodTitle;
            grdSpreadsheet.Columns.Add("Category", periodTitle);
            grdSpreadsheet.Columns[2].Width = 150;
            grdSpreadsheet.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            grdSpreadsheet.Columns.Add("Type", ds.Currency + " Total");
            grdSpreadsheet.Columns[3].Width = 80;
            grdSpreadsheet.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;

            // Two decimals by default; whole numbers only when both the CashflowDollars setting
            // and the rounding argument are on.
            var numberStyle = new DataGridViewCellStyle();
            numberStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            numberStyle.Format = "#,##0.00";
            if (Properties.Settings.Default.CashflowDollars && rounding)
                numberStyle.Format = "#,##0";
            // Derived styles are clones, so changing the shaded or bold style leaves numberStyle,
            // used by the period columns, untouched.
            var shadedStyle = numberStyle.Clone();
            shadedStyle.BackColor = SystemColors.Control;
            var boldStyle = shadedStyle.Clone();
            boldStyle.Font = new Font(grdSpreadsheet.DefaultCellStyle.Font, FontStyle.Bold);

            int row;
            grdSpreadsheet.Rows.Clear();
            grdSpreadsheet.Columns[0].DefaultCellStyle = new DataGridViewCellStyle();
            grdSpreadsheet.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdSpreadsheet.Columns[0].DefaultCellStyle.BackColor = grdSpreadsheet.RowHeadersDefaultCellStyle.BackColor;
            // The total column shares column 0's style object, so until it is replaced after the
            // type loop a change to one shows in both.
            grdSpreadsheet.Columns[3].DefaultCellStyle = grdSpreadsheet.Columns[0].DefaultCellStyle;

            // two header rows
            bool showPeriodEnd = false;
            // Rows 0 and 1 become header rows: column headers are later copied into row 0 and the
            // real headers blanked, so header text sits in ordinary cells.
            row = grdSpreadsheet.Rows.Add();
            grdSpreadsheet.Rows.Add();
            // Row 0 is doubled in height with wrapping on, to fit two-line period headers.
            grdSpreadsheet.Rows[0].Height = 2 * grdSpreadsheet.Rows[0].Height;
            grdSpreadsheet.Rows[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdSpreadsheet.Rows[0].DefaultCellStyle.BackColor = grdSpreadsheet.RowHeadersDefaultCellStyle.BackColor;
            grdSpreadsheet.Rows[1].DefaultCellStyle.BackColor = grdSpreadsheet.RowHeadersDefaultCellStyle.BackColor;
            grdSpreadsheet.Rows[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            string format = numberStyle.Format;
            if (daily)
                grdSpreadsheet.Rows[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdSpreadsheet[2, 1].Value = "Category";

            // One column per period; the last boundary only closes the final period. A whole
            // calendar month, starting on the 1st with the next boundary also on the 1st, is
            // headed with its described range when the date format shows month names; otherwise
            // row 1 shows the period's last day.
            for (int pd = 0; pd < CurrentPlanningPeriods.Count - 1; pd++)
            {
                string header = CurrentPlanningPeriods[pd].ToString(BudDS.DateFormat);
                // Once any period needs its end date shown, showPeriodEnd stays true for every
                // later column.
                if (daily)
                    showPeriodEnd = true;
                else if (BudDS.DateFormat.Contains("MMM") && CurrentPlanningPeriods[pd].Day == 1 && CurrentPlanningPeriods[pd + 1].Day == 1)
                    header = BudDS.DescribeDateRange(CurrentPlanningPeriods[pd], CurrentPlanningPeriods[pd + 1].AddDays(-1));
                else
                    showPeriodEnd = true;

                grdSpreadsheet.Columns.Add("PD" + pd.ToString(), header);
                // Daily grids show the upper-case weekday abbreviation in row 1 instead of an end
                // date.
                if (daily)
                    grdSpreadsheet[pd + firstPeriodCol, 1].Value = CurrentPlanningPeriods[pd].ToString("ddd").ToUpper();
                else if (showPeriodEnd)
                    grdSpreadsheet[pd + firstPeriodCol, 1].Value = "- " + CurrentPlanningPeriods[pd + 1].AddDays(-1).ToString(BudDS.DateFormat);
                grdSpreadsheet.Columns[pd + firstPeriodCol].Width = 70;
                grdSpreadsheet.Columns[pd + firstPeriodCol].DefaultCellStyle = numberStyle;
                grdSpreadsheet.Columns[pd + firstPeriodCol].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // The currency total heading moves to row 1 and its column header is cleared, so the
            // copy into row 0 below leaves that cell blank.
            grdSpreadsheet.Rows[1].Cells[3].Value = grdSpreadsheet.Columns[3].HeaderText;
            grdSpreadsheet.Columns[3].HeaderText = "";
            // move column headers into the first row
            for (int col = 0; col < grdSpreadsheet.Columns.Count; col++)
            {
                grdSpreadsheet[col, 0].Value = grdSpreadsheet.Columns[col].HeaderText;
                grdSpreadsheet.Columns[col].HeaderText = "";
            }

            // Today's column in both header rows is painted red, left-aligned.
            var todayStyle = new DataGridViewCellStyle(numberStyle);
            todayStyle.BackColor = Color.Red;
            todayStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // Highlighting needs the grid to start on or before today and the column to exist;
            // when no period holds today the scan leaves CurrentPeriodColNo equal to ColumnCount,
            // so this check skips it.
            if (CurrentPeriodColNo < grdSpreadsheet.ColumnCount && CurrentPlanningPeriods[0] <= DateTime.Today)
            {
                grdSpreadsheet[CurrentPeriodColNo, 0].Style = todayStyle;
                grdSpreadsheet[CurrentPeriodColNo, 1].Style = todayStyle;
            }

            // summary rows
            row = grdSpreadsheet.Rows.Add();
            // Row 2 is the opening balance, or with Accountbalances off an accumulated amount
            // whose total column starts at "0".
            grdSpreadsheet[2, row].Value = "Open Balance";
            // Accumulated mode relabels the opening row and seeds its total.
            if (!Accountbalances)
            {
                grdSpreadsheet[2, row].Value = "Open Accum Amount";
                grdSpreadsheet[3, row].Value = "0";
            }
            grdSpreadsheet.Rows[row].DefaultCellStyle = boldStyle;

            var boldFontStyle = new DataGridViewCellStyle();
            boldFontStyle.Font = new Font(grdSpreadsheet.DefaultCellStyle.Font, FontStyle.Bold);

            // CurrentCategories gets null for each summary row and the category itself for each
            // category row, so the two kinds of row can be told apart.
            CurrentCategories = new List<BudDS.CategoryRow>();
            CurrentCategories.Add(null);
            row = grdSpreadsheet.Rows.Add();
            CurrentCategories.Add(null);
            // Row 3 holds the net per period; it is relabelled further down when transfers are
            // present.
            grdSpreadsheet[2, row].Value = "Income - Expenses";
            grdSpreadsheet.Rows[row].DefaultCellStyle = boldStyle;

            // Row 4 is left unlabelled here; it is labelled for one-off payments or hidden once
            // the totals are known.
            row = grdSpreadsheet.Rows.Add();
            CurrentCategories.Add(null);
            grdSpreadsheet.Rows[row].DefaultCellStyle = boldStyle;

            row = grdSpreadsheet.Rows.Add();
            CurrentCategories.Add(null);
            // Row 5 receives the closing balance per period.
            grdSpreadsheet[2, row].Value = "Close Balance";
            if (!Accountbalances)
                grdSpreadsheet[2, row].Value = "Close Accum Amount";
            grdSpreadsheet.Rows[row].DefaultCellStyle = boldStyle;

            // Row 6 is a shaded half-height spacer before the payment types.
            row = grdSpreadsheet.Rows.Add();
            CurrentCategories.Add(null);
            grdSpreadsheet.Rows[row].DefaultCellStyle = shadedStyle;
            grdSpreadsheet.Rows[row].Height = grdSpreadsheet.Rows[row].Height / 2;

            bool hasOneOff = false;
            bool hasSavings = false;
            double netTotal = 0;
            double oneOffTotal = 0;
            // Transfers (type 2) are only listed when showing account balances.
            int typeCount = 3;
            if (!Accountbalances)
                typeCount = 2;

            for (int type = 0; type < typeCount; type++)
            {
                // The transfer section is skipped when it has no categories; the income and
                // expense sections appear even when empty.
                if (type >= 2 && payments[type].Keys.Count == 0)
                    continue;

                string lastHeading = "";
                row = grdSpreadsheet.Rows.Add();
                CurrentCategories.Add(null);
                grdSpreadsheet.Rows[row].DefaultCellStyle = boldStyle;
                // Freezing column 3 also freezes the columns to its left, keeping group, colour,
                // category and total visible while periods scroll.
                grdSpreadsheet.Columns[3].Frozen = true;

                var typeStyle = new DataGridViewCellStyle();
                typeStyle.Font = new Font(grdSpreadsheet.DefaultCellStyle.Font, FontStyle.Bold);
                typeStyle.BackColor = shadedStyle.BackColor;
                // Each type header gets its label and the matching income, expense or transfer
                // colour.
                switch (type)
                {
                    case 0:
                        grdSpreadsheet[2, row].Value = "INCOME";
                        typeStyle.ForeColor = IncomeColor;
                        break;
                    case 1:
                        grdSpreadsheet[2, row].Value = "EXPENSES";
                        typeStyle.ForeColor = ExpenseColor;
                        break;
                    case 2:
                        grdSpreadsheet[2, row].Value = "TRANSFERS";
                        typeStyle.ForeColor = TransferColor;
                        break;
                }
                grdSpreadsheet.Rows[row].DefaultCellStyle = typeStyle;

                // Read once per type; 0 means one-off rows are taken out of category cells and
                // totalled in row 4 instead.
                sbyte oneOff = GetOneOff;
                double typeTotal = 0;
                foreach (BudDS.CategoryRow cat in payments[type].Keys)
                {
                    double catTotal = 0;
                    row = grdSpreadsheet.Rows.Add();
                    CurrentCategories.Add(cat);
                    // With SortByHeading the group name is written only on the first category of
                    // each heading, leaving repeats blank; without it every row shows its heading.
                    if (!SortByHeading || cat.Heading != lastHeading)
                    {
                        lastHeading = cat.Heading;
                        grdSpreadsheet[0, row].Value = cat.Heading;
                    }
                    grdSpreadsheet[2, row].Value = cat.Category;
                    grdSpreadsheet[1, row].Style = new DataGridViewCellStyle(boldFontStyle);
                    // Column 1's cell is tinted with the heading's colour to act as a swatch.
                    grdSpreadsheet[1, row].Style.BackColor = ds.Heading.GetHeadingColor(cat.HeadingRow);
                    string hoverHint = "\n\nHover over payment count (lower left) \nfor a list of payments in selected cell.";

                    if (payments[type].ContainsKey(cat))
                    {
                        for (int pd = 0; pd < CurrentPlanningPeriods.Count - 1; pd++)
                        {
                            int col = pd + firstPeriodCol;
                            // The cell's payment and forecast lists are stored so the rows behind
                            // a cell can be found later from its position.
                            CurrentPlanningData[row, col] = payments[type][cat][pd];
                            CurrentForecastData[row, col] = forecasts[type][cat][pd];
                            float amount = 0;
                            bool planned = false;
                            bool overdue = false;
                            bool carryOver = false;

                            if (CurrentPlanningData[row, col].Count != 0)
                            {
                                foreach (BudDS.TranDetailRow td in CurrentPlanningData[row, col])
                                {
                                    // When one-offs are excluded (oneOff 0), one-off payments go
                                    // to the period's one-off total instead of the category cell,
                                    // though they can still mark the cell as planned.
                                    if (oneOff == 0 && td.OneOff == 1)
                                    {
                                        // With ExcludeAccumulated, payments whose LongCOStatus is
                                        // 1 are left out of the amounts but still count for the
                                        // flags.
                                        if (td.LongCOStatus != 1 || !ExcludeAccumulated)
                                            PeriodOneOff[pd] += td.Amount;
                                        hasOneOff = true;
                                        if (!td.IsConfirmed)
                                            planned = true;
                                    }
                                    else
                                    {
                                        // Ordinary payments add to the cell amount and set the
                                        // planned, overdue and carry-over flags used for
                                        // colouring.
                                        if (td.LongCOStatus != 1 || !ExcludeAccumulated)
                                            amount += td.Amount;
                                        if (!td.IsConfirmed)
                                            planned = true;
                                        // A payment only marks the cell overdue when its amount is
                                        // non-zero.
                                        if (td.IsOverDue && td.Amount != 0)
                                            overdue = true;
                                        if (td.IsCarryOver)
                                            carryOver = true;
                                    }
                                }
                                // Expenses are stored as negative amounts, so their sign is
                                // flipped for display and for the expense period total; income and
                                // transfers keep their sign. Example: a -80 expense shows as 80.
                                if (type == 0)
                                {
                                    grdSpreadsheet[col, row].Value = amount;
                                    PeriodIncome[pd] += amount;
                                }
                                else if (type == 1)
                                {
                                    grdSpreadsheet[col, row].Value = -amount;
                                    PeriodExpenses[pd] += -amount;
                                }
                                else
                                {
                                    grdSpreadsheet[col, row].Value = amount;
                                    PeriodTransfer[pd] += amount;
                                }
                                // catTotal follows the displayed sign, so the total column matches
                                // the row's cells.
                                if (type == 1)
                                    catTotal -= amount;
                                else
                                    catTotal += amount;
                                grdSpreadsheet[col, row].ToolTipText = "Brown = Confirmed payment" + hoverHint;
                            }
                            // Every period cell gets the bold history colour first, even when
                            // empty; forecasts and flags below can override it.
                            grdSpreadsheet[col, row].Style = new DataGridViewCellStyle(boldFontStyle);
                            grdSpreadsheet[col, row].Style.ForeColor = HistoryColor;

                            // Forecasts for the same category and period are added on top of the
                            // payments.
                            float forecastAmount = 0;
                            if (CurrentForecastData[row, col].Count != 0)
                            {
                                foreach (BudDS.ForecastRow fc in CurrentForecastData[row, col])
                                {
                                    // Forecasts follow the same one-off rule; forecasts with
                                    // IsSaving 1 are left out of the cell entirely.
                                    if (oneOff == 0 && fc.OneOff == 1)
                                    {
                                        PeriodOneOff[pd] += fc.Amount;
                                        hasOneOff = true;
                                    }
                                    else if (fc.IsSaving != 1)
                                        forecastAmount += fc.Amount;
                                }
                                // The cell value is rewritten as payments plus forecasts with the
                                // same sign handling; only the forecast part is added to the
                                // period totals here, since the payment part was added above.
                                if (type == 0)
                                {
                                    grdSpreadsheet[col, row].Value = amount + forecastAmount;
                                    PeriodIncome[pd] += forecastAmount;
                                }
                                else if (type == 1)
                                {
                                    grdSpreadsheet[col, row].Value = -amount - forecastAmount;
                                    PeriodExpenses[pd] += -forecastAmount;
                                }
                                else
                                {
                                    grdSpreadsheet[col, row].Value = amount + forecastAmount;
                                    PeriodTransfer[pd] += forecastAmount;
                                }
                                grdSpreadsheet[col, row].Style = new DataGridViewCellStyle(boldFontStyle);
                                grdSpreadsheet[col, row].Style.ForeColor = BudgetColor;
                                grdSpreadsheet[col, row].ToolTipText = "Green = Forecast payment" + hoverHint;
                            }

                            // Colour priority: overdue red, then carry-over, then planned, each
                            // replacing the forecast or history colour set above.
                            if (overdue)
                            {
                                grdSpreadsheet[col, row].Style.ForeColor = Color.Red;
                                grdSpreadsheet[col, row].ToolTipText = "Red = Overdue payment" + hoverHint;
                            }
                            else if (carryOver)
                            {
                                grdSpreadsheet[col, row].ToolTipText = "Aqua = planned Carry-over" + hoverHint;
                                grdSpreadsheet[col, row].Style.ForeColor = CarryOverColor;
                            }
                            else if (planned)
                            {
                                grdSpreadsheet[col, row].Style.ForeColor = PlanningColor;
                                grdSpreadsheet[col, row].ToolTipText = "Orange = Planned payment" + hoverHint;
                            }
                            // PeriodTotal adds raw signed amounts of every type, so expenses
                            // reduce it; it feeds the net row and the running balance.
                            PeriodTotal[pd] += amount + forecastAmount;
                            if (type == 1)
                                catTotal -= forecastAmount;
                            else
                                catTotal += forecastAmount;
                        }
                    }
                    // typeTotal sums the displayed category totals, so for expenses it is
                    // positive.
                    typeTotal += catTotal;
                    grdSpreadsheet[3, row].Value = catTotal.ToString(format);
                }

                // total row for this payment type
                row = grdSpreadsheet.Rows.Add();
                // The type's total row is also a non-category row in CurrentCategories.
                CurrentCategories.Add(null);
                grdSpreadsheet.Rows[row].DefaultCellStyle = boldStyle;
                if (type == 0)
                    grdSpreadsheet[2, row].Value = "Total Income";
                else if (type == 1)
                    grdSpreadsheet[2, row].Value = "Total Expenses";
                else
                    grdSpreadsheet[2, row].Value = "Total Transfers";
                grdSpreadsheet[3, row].Value = typeTotal.ToString(format);
                // netTotal subtracts the positive expense total and adds income and transfers,
                // e.g. income 3000 and expenses 2500 give 500 for row 3's total column.
                if (type == 1)
                    netTotal -= typeTotal;
                else
                    netTotal += typeTotal;
                // Remembered so callers such as the export can locate each type's total row.
                PaymentTypeRowNo[type] = row;
                // Period totals start at TotalPeriodNo; earlier period columns stay blank in the
                // total rows.
                for (int pd = TotalPeriodNo; pd < CurrentPlanningPeriods.Count - 1; pd++)
                {
                    if (type == 0)
                        grdSpreadsheet[pd + firstPeriodCol, row].Value = PeriodIncome[pd].ToString(format);
                    else if (type == 1)
                        grdSpreadsheet[pd + firstPeriodCol, row].Value = PeriodExpenses[pd].ToString(format);
                    else
                    {
                        // Any non-zero transfer in a period renames row 3, because its per-period
                        // net then includes transfers.
                        if (PeriodTransfer[pd] != 0)
                            grdSpreadsheet[2, 3].Value = "Income - Exp + Transfers";
                        grdSpreadsheet[pd + firstPeriodCol, row].Value = PeriodTransfer[pd].ToString(format);
                    }
                }
            }
            // Replaces the shared style, so column 3 is shaded from here on while column 0 keeps
            // its own.
            grdSpreadsheet.Columns[3].DefaultCellStyle = shadedStyle;

            // open and close balances
            for (int pd = BalancePeriodNo; pd < CurrentPlanningPeriods.Count - 1; pd++)
            {
                // Running balance: each column opens with the previous close. One-offs move the
                // balance only when showing account balances. Example: opening 1000, period total
                // -200 and one-offs -50 close at 750 with account balances, or 800 without.
                grdSpreadsheet[pd + firstPeriodCol, 2].Value = balance.ToString(format);
                // The total column's opening balance is only written when balances start in the
                // first period.
                if (pd == 0)
                    grdSpreadsheet[3, 2].Value = balance.ToString(format);
                balance += PeriodTotal[pd];
                if (Accountbalances)
                    balance += PeriodOneOff[pd];
                // oneOffTotal sums one-offs over every balance period whether or not they were
                // added to the balance.
                oneOffTotal += PeriodOneOff[pd];
                grdSpreadsheet[pd + firstPeriodCol, 5].Value = balance.ToString(format);
            }
            // After the loop balance holds the last closing value, written to the total column.
            grdSpreadsheet[3, 5].Value = balance.ToString(format);
            // A negative TotalPeriodNo is raised to 0 so the loop below starts at the first
            // period.
            if (TotalPeriodNo < 0)
                TotalPeriodNo = 0;

            // Row 4 is shown only when some one-off was set apart.
            grdSpreadsheet.Rows[4].Visible = hasOneOff;
            for (int pd = TotalPeriodNo; pd < CurrentPlanningPeriods.Count - 1; pd++)
            {
                if (hasOneOff)
                {
                    string oneOffTitle = "One-off payments";
                    // In accumulated mode the label adds " Excl", since one-offs were not added to
                    // the running amount.
                    if (!Accountbalances)
                        oneOffTitle += " Excl";
                    grdSpreadsheet[2, 4].Value = oneOffTitle;
                    grdSpreadsheet[pd + firstPeriodCol, 4].Value = PeriodOneOff[pd].ToString(format);
                }
                grdSpreadsheet[pd + firstPeriodCol, 3].Value = PeriodTotal[pd].ToString(format);
            }
            grdSpreadsheet[3, 4].Value = oneOffTotal.ToString(format);
            grdSpreadsheet[3, 3].Value = netTotal.ToString(format);

            // scheduled savings, only for all accounts
            if (AccountTag != null && AccountTag.ToString() == "0")
            {
                // Savings are computed per period from budget history. The first non-zero value
                // inserts two rows at index 6, pushing the spacer and everything below down by
                // two, so rows 6 and 7 become savings and net after savings. Example: period total
                // 500 and savings -100 show 100 and 400.
                for (int pd = 0; pd < CurrentPlanningPeriods.Count - 1; pd++)
                {
                    float savings = Reporting.CalcValue(ds, EDataType.BudgetHistory, new DateRange(CurrentPlanningPeriods[pd], CurrentPlanningPeriods[pd + 1]),
                        false, EPeriodicity.Monthly, 1, null, 0, 1, -1);
                    if (savings != 0)
                    {
                        // The insert happens only once; later periods write into the rows already
                        // added.
                        if (!hasSavings)
                            grdSpreadsheet.Rows.Insert(6, 2);
                        hasSavings = true;
                        grdSpreadsheet[pd + firstPeriodCol, 6].Value = (-savings).ToString(format);
                        grdSpreadsheet[pd + firstPeriodCol, 7].Value = (PeriodTotal[pd] + savings).ToString(format);
                    }
                }
            }
            if (hasSavings)
            {
                grdSpreadsheet[2, 6].Value = "Scheduled Savings";
                grdSpreadsheet[2, 7].Value = "Inc - Exp - Savings";
                // Two null entries are inserted into CurrentCategories for the two new grid rows.
                CurrentCategories.Insert(6, null);
                CurrentCategories.Insert(6, null);
                // Freezing the spacer row, now row 8, also freezes every row above it, so the
                // summaries stay visible while categories scroll.
                grdSpreadsheet.Rows[8].Frozen = true;
            }
            else
                grdSpreadsheet.Rows[6].Frozen = true;

            // Saved column settings are applied to the grid and the possibly changed collection is
            // written back to the user settings.
            StringCollection planningColumns = Properties.Settings.Default.PlanningColumns;
            Utils.SetupGridColumns(grdSpreadsheet, ref planningColumns, 5);
            Properties.Settings.Default.PlanningColumns = planningColumns;

            // Group and category cells of every row below the first take row 0's style, so names
            // share the header look.
            for (int r = 1; r < grdSpreadsheet.Rows.Count; r++)
            {
                grdSpreadsheet.Rows[r].Cells[0].Style = grdSpreadsheet.Rows[0].DefaultCellStyle;
                grdSpreadsheet.Rows[r].Cells[2].Style = grdSpreadsheet.Rows[0].DefaultCellStyle;
            }
            // Every column is read-only; edits happen elsewhere.
            foreach (DataGridViewColumn column in grdSpreadsheet.Columns)
                column.ReadOnly = true;
            // A group column narrower than 10 pixels is widened to 100 when grouping by heading.
            if (SortByHeading && grdSpreadsheet.Columns[0].Width < 10)
                grdSpreadsheet.Columns[0].Width = 100;
            grdSpreadsheet.Columns[0].Visible = SortByHeading;
        }

        //
        // Summary: Copy the whole grid to the clipboard, optionally offering a csv export
        public static DataObject CopyGrid(DataGridView grd, bool Message, string title, BudDS ds)
        {
            // Selects every cell so the clipboard copy takes the whole grid; the finally block
            // clears the selection on every exit path.
            grd.SelectAll();
            try
            {
                // Header text is included in the copied data in every case.
                grd.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                DataObject content = grd.GetClipboardContent();
                // Mono's copy also takes hidden columns and leaves commas inside CSV fields
                // unquoted; the list is then copied as .NET copies it.
                if (content != null && Type.GetType("Mono.Runtime") != null) content = VisibleCellsContent(grd);
                grd.ClearSelection();
                // Without Message the content is only returned and the clipboard is left
                // untouched.
                if (Message && content != null)
                {
                    Clipboard.Clear();
                    Clipboard.SetDataObject(content);
                    // Cancel is the default button. Cancel returns null although the data is
                    // already on the clipboard; OK goes on to save a csv and returns the content.
                    if (MessageBox.Show("The list has been copied to clipboard, ready for pasting into another program.\n\nDo you also want to Export the list to a csv file?",
                        "Copy or Export", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        return null;
                    // The file name offered is the data set's name followed by the title.
                    PrintData(ds.Name + " " + title, content);
                }
                return content;
            }
            finally
            {
                grd.ClearSelection();
            }
        }

        //
        // Summary: The selected cells of the visible columns and rows, with the column headers, as
        // tab-separated text and as CSV (fields holding a comma, quote or line break quoted)
        static DataObject VisibleCellsContent(DataGridView grd)
        {
            // Builds the two formats a grid copy gives: a header line, then one line per visible
            // row that has any selected cell in a visible column.
            var text = new System.Text.StringBuilder();
            var csv = new System.Text.StringBuilder();
            var columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in grd.Columns)
                if (c.Visible)
                    columns.Add(c);
            // Columns are ordered by display position, not by collection index, so reordered
            // columns copy in the order seen on screen.
            columns.Sort((c1, c2) => c1.DisplayIndex.CompareTo(c2.DisplayIndex));
            var lines = new List<List<string>>();
            // The first line holds the visible column headers.
            lines.Add(columns.ConvertAll(c => c.HeaderText));
            // A row is copied whole across all visible columns when any of its visible cells is
            // selected; the new-row placeholder is left out. Formatted values are used, so numbers
            // copy as displayed, such as "1,234.00".
            foreach (DataGridViewRow r in grd.Rows)
                if (r.Visible && !r.IsNewRow && columns.Exists(c => r.Cells[c.Index].Selected))
                    lines.Add(columns.ConvertAll(c => Convert.ToString(r.Cells[c.Index].FormattedValue)));
            foreach (List<string> line in lines)
            {
                // An empty leading field keeps the fields aligned with the row header column when
                // row headers are shown.
                if (grd.RowHeadersVisible)
                    line.Insert(0, "");
                text.AppendLine(string.Join("\t", line.ToArray()));
                // CSV quoting: a field holding a comma, double quote, CR or LF is wrapped in
                // quotes with inner quotes doubled, e.g. 1,234 becomes "1,234" and say "hi"
                // becomes "say ""hi""".
                csv.AppendLine(string.Join(",", line.ConvertAll(v => v.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0 ? v : "\"" + v.Replace("\"", "\"\"") + "\"").ToArray()));
            }
            var content = new DataObject();
            // The same tab-separated text is stored as Unicode and plain text, and the CSV format
            // holds the version PrintData writes out.
            content.SetData(DataFormats.UnicodeText, text.ToString());
            content.SetData(DataFormats.Text, text.ToString());
            content.SetData(DataFormats.CommaSeparatedValue, csv.ToString());
            return content;
        }

        //
        // Summary: Save the copied data as a csv file chosen by the user
        public static void PrintData(string Title, DataObject TextForFile)
        {
            // Null data, such as the result of a cancelled copy, exits before any dialog.
            if (TextForFile == null)
                return;
            var dlg = new SaveFileDialog();
            dlg.Filter = "csv file|*.csv";
            string fileName = Title;
            // Invalid file-name characters in the title are replaced by spaces, e.g. "Cash/Bank"
            // becomes "Cash Bank".
            while (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) > 0)
            {
                int pos = fileName.IndexOfAny(Path.GetInvalidFileNameChars());
                fileName = fileName.Substring(0, pos) + " " + fileName.Substring(pos + 1);
            }
            dlg.FileName = fileName;
            if (dlg.ShowDialog() == DialogResult.Cancel)
                return;
            fileName = dlg.FileName;
            // The extension is added when the chosen name lacks it, compared without regard to
            // case.
            if (!fileName.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
                fileName += ".csv";
            // Retry loop: a failure shows the error with Retry and Cancel; Retry repeats the
            // delete and write, Cancel gives up, and success breaks out.
            while (true)
            {
                try
                {
                    // An existing file with the chosen name is replaced.
                    if (File.Exists(fileName))
                        File.Delete(fileName);
                    // Writes the csv format stored in the data object.
                    File.WriteAllText(fileName, TextForFile.GetText(TextDataFormat.CommaSeparatedValue));
                    MessageBox.Show("Data has been exported to csv file", "Export");
                }
                catch (Exception ex)
                {
                    if (MessageBox.Show("Cannot Export file: " + ex.Message, "Export", MessageBoxButtons.RetryCancel) == DialogResult.Cancel)
                        break;
                    continue;
                }
                break;
            }
        }

        //
        // Summary: Ask whether a budget item (or part of a split item) should be deleted
        public static DialogResult DeleteSchedule(BudDS.ScheduleDetailRow sd, bool Allowpart)
        {
            // Returns Yes without asking for simple items: not split, a zero amount on the first
            // detail, and not a debt category tied to an active debt or investment account.
            // Otherwise asks with OK/Cancel, or Yes/No/Cancel for split items where No means
            // delete only this part.
            var sc = sd.ScheduleRow;
            string summary = sc.SummaryDescription(sd, Allowpart);
            string msg = summary + "\nDelete this budget item?\n";
            // The first detail row decides whether the item is described as a journal.
            if (sc.GetScheduleDetailRows()[0].IsJournal)
                msg = summary + "\nDelete this journal budget item?\n";
            var first = sc.GetScheduleDetailRows()[0];
            // Part deletion is offered only for split items, and for a journal only when it has
            // more than two details.
            Allowpart = Allowpart && sc.IsSplit && (!first.IsJournal || first.ScheduleRow.GetScheduleDetailRows().Length > 2);
            if (Allowpart)
                msg = summary + "\nDelete all parts of this split budget item?\nOr click No to delete only this part* of the split. \n\nPart of a Split item can also be deleted within Edit Budget Item.";
            // Any of these conditions makes the deletion worth confirming.
            if (sc.IsSplit || first.Amount != 0
                || (first.CategoryRow.IsDebt && first.CategoryRow.AccountRowByAccount_CategoryOther.IsActiveDebtOrInvest(DateTime.Today)))
            {
                // Both prompts default to Cancel: the third button for Yes/No/Cancel, the second
                // for OK/Cancel.
                if (Allowpart)
                    return MessageBox.Show(msg, "Delete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                return MessageBox.Show(msg, "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            return DialogResult.Yes;
        }

        //
        // Summary: Ask whether a payment should be deleted, depending on its status
        public static DialogResult DeleteTranDetail(BudDS.TranDetailRow td, bool AllowPart)
        {
            // Returns the user's choice: Yes to delete, Cancel to keep, No for alternatives such
            // as delaying or keeping a zero carry-over, and Abort for deleting only one part of a
            // split. Null or detached rows return Cancel at once.
            if (td == null)
                return DialogResult.Cancel;
            if (td.RowState == DataRowState.Detached)
                return DialogResult.Cancel;

            string findHint = "\n\nThe Find function can used to identify then delete multiple payments at once.";
            // The owning BudDS is reached through the transaction table's DataSet.
            var tr = td.TransactionRow;
            var ds = (BudDS)tr.Table.DataSet;
            // Date text shows the payment date and, when set, its due date.
            string dateText = "@" + td.TranDate.ToString(BudDS.DateFormat);
            if (!td.IsDueDateNull())
                dateText += " (due: " + td.DueDate.ToString(BudDS.DateFormat) + ")";
            string description = tr.SummaryDescription(td, AllowPart) + " " + dateText + "\n";
            // As in DeleteSchedule, part deletion needs a split, and a journal split needs more
            // than two details.
            AllowPart = AllowPart && tr.IsSplit && (!td.IsJournal || td.TransactionRow.GetTranDetailRows().Length > 2);

            // Short carry-over text by default, replaced for long carry-over categories.
            string carryOverMsg = "This is a short Carry-over amount and will be automatically deleted when it expires. \n"
                + "Delete payment?\nOr click No to keep a zero carry-over to be adjusted as payments are entered or adjusted." + findHint;
            if (td.CategoryRow.CategoryType == ECategoryType.LongCarryOver)
                carryOverMsg = "This is a long Carry-over amount and will be accumulated with future amounts.\nDelete payment?" + findHint;

            bool isJournal = false;
            // Zero transactions skip this whole block and go straight to the carry-over and
            // imported checks at the end.
            if (!tr.IsZero)
            {
                // An Adjusted transaction is refused when multiple accounts are allowed and the
                // outer test holds: a status other than "G", a regular schedule, or several
                // details where this one is not payment type "T".
                if (tr.TranStatusID != "G" || tr.HasRegular || (tr.GetTranDetailRows().Length > 1 && td.PaymentTypeID != "T"))
                {
                    if (tr.TranStatus == ETranStatus.Adjusted && Properties.Settings.Default.AllowMultipleAccounts)
                    {
                        MessageBox.Show(description + "This is a temporary balance adjustment and cannot be deleted.", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return DialogResult.Cancel;
                    }
                }
                // Scans the transaction's parts: a journal account sets isJournal and ends the
                // scan. A part whose account was reconciled on or after the transaction date,
                // without a reconcile adjustment, needs an explicit OK, which also ends the scan,
                // while Cancel stops the deletion.
                foreach (BudDS.TranDetailRow part in tr.GetTranDetailRows())
                {
                    if (part.AccountRow.AccountType == EAccountType.Journal)
                    {
                        isJournal = true;
                        break;
                    }
                    if (!part.AccountRow.IsReconciledDateNull() && part.AccountRow.ReconciledDate >= tr.TranDate && !part.AccountRow.HasReconcileAdjust)
                    {
                        if (MessageBox.Show(description + "\nAccount " + part.AccountRow.Account + " was reconciled on "
                            + part.AccountRow.ReconciledDate.ToString(BudDS.DateFormat) + "\nDelete this " + tr.TranStatus.ToString()
                            + " payment and make the reconciliation incorrect?", "Delete", MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                            break;
                        return DialogResult.Cancel;
                    }
                }

                // Debt case: outside history mode, with debts allowed, for a categorised payment
                // whose transaction-or-due date is before its payment date, on a debt with a
                // balance and on or after that debt's earliest balance date.
                if (!ds.HistoryMode && Properties.Settings.Default.AllowDebts && !td.IsCategoryIDNull() && td.TranOrDueDate < td.TranDate
                    && td.CategoryRow.IsDebtWithBalance && td.TranDate >= td.CategoryRow.AccountRowByAccount_CategoryOther.EarliestBalanceDate())
                {
                    var resp = MessageBox.Show(description + "This is a Debt/Asset payment and can be retained in order to include interest in the current balance.\n"
                        + "Delete payment?\nOr click No to Confirm the payment at its Due date " + td.TransactionRow.DueDate.ToString(BudDS.DateFormat),
                        "Delete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    // No confirms the payment at its due date instead of deleting: the date moves
                    // to the due date, the due date is cleared and the status becomes "C"; Cancel
                    // is returned so the caller keeps the row.
                    if (resp == DialogResult.No)
                    {
                        td.TransactionRow.TranDate = td.TransactionRow.DueDate;
                        td.TransactionRow.SetDueDateNull();
                        td.TransactionRow.TranStatusID = "C";
                        return DialogResult.Cancel;
                    }
                    return resp;
                }

                // A transaction with a status other than "C", dated today or earlier and outside
                // history mode, is deleted without asking.
                if (tr.TranStatusID != "C" && !ds.HistoryMode && tr.TranOrDueDate <= DateTime.Today)
                    return DialogResult.Yes;

                // Confirmation is needed for status "C", for regular payments in history mode or
                // in the future, and for multi-part details that are not type "T"; the checks run
                // in order split, journal, regular, carry-over, then a plain prompt.
                if (tr.TranStatusID == "C" || (tr.HasRegular && (ds.HistoryMode || tr.TranOrDueDate > DateTime.Today))
                    || (tr.GetTranDetailRows().Length > 1 && td.PaymentTypeID != "T"))
                {
                    if (AllowPart)
                    {
                        var resp = MessageBox.Show(description + "\n\nDelete ALL PARTS of this split payment?\nOr click No to delete only this part* of the split. \n\nPart of a Split payment can also be deleted within Edit Payment.",
                            "Delete Split", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                        // No is turned into Abort so the caller can tell delete-this-part apart
                        // from other answers; Cancel is returned unchanged.
                        if (resp == DialogResult.No)
                            resp = DialogResult.Abort;
                        if (resp != DialogResult.Yes)
                            return resp;
                        // After confirming a whole split, a regular split gets a second prompt
                        // where No means delay.
                        if (tr.HasRegular)
                            resp = MessageBox.Show("Split payment " + dateText + "\n\nThis is a REGULAR payment and should be Delayed rather than Deleted unless it is not going to be paid. Delete payment?\nOr click No to Delay the payment.",
                                "Delete Regular", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        return resp;
                    }
                    // Journal payments get a plain OK/Cancel prompt mapped to Yes or Cancel.
                    if (isJournal)
                    {
                        if (MessageBox.Show(description + "\nDelete this JOURNAL payment?", "Delete", MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                            return DialogResult.Cancel;
                        return DialogResult.Yes;
                    }
                    // Regular payments offer No as delay instead of delete.
                    if (tr.HasRegular)
                        return MessageBox.Show(description + "\nThis is a REGULAR payment and should be Delayed rather than Deleted unless it is not going to be paid. Delete payment?\nOr click No to Delay the payment." + findHint,
                            "Delete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    // Carry-overs show the short or long carry-over text chosen above.
                    if (td.IsCarryOver)
                        return MessageBox.Show(description + carryOverMsg, "Delete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (MessageBox.Show(description + "\nDelete this " + tr.TranStatus.ToString() + " payment?" + findHint, "Delete",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                        return DialogResult.Cancel;
                    return DialogResult.Yes;
                }
            }

            // History-mode carry-overs in carry-over categories: long carry-overs get OK/Cancel,
            // short ones Yes/No/Cancel with No keeping a zero carry-over.
            if (td.IsCarryOver && td.CategoryRow.IsCarryOver && ds.HistoryMode)
            {
                if (td.CategoryRow.CategoryType == ECategoryType.LongCarryOver)
                    return MessageBox.Show(description + carryOverMsg, "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                return MessageBox.Show(description + carryOverMsg, "Delete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            // Imported payments ask before deletion.
            if (td.IsImported)
                return MessageBox.Show(description + "\nDelete this imported payment?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            // Anything else is deleted without a prompt.
            return DialogResult.Yes;
        }

        //
        // Summary: Show read-only columns in gray
        public static void GrayReadonlyColumns(DataGridView grd)
        {
            // Only columns already read-only that have a style object are recoloured; their text
            // turns dark slate gray.
            foreach (DataGridViewColumn column in grd.Columns)
                if (column.ReadOnly && column.DefaultCellStyle != null)
                    column.DefaultCellStyle.ForeColor = Color.DarkSlateGray;
        }

        //
        // Summary: Describe what a view is used for
        public static string GetViewDescription(EView View)
        {
            // Each view gets a phrase meant to follow a sentence start; unknown views give an
            // empty string.
            switch (View)
            {
                case EView.Tracking:
                    return "to edit payments per category and compare with payments scheduled from the budget";
                case EView.CashFlow:
                    return "to overview payments for upcoming pay periods in a spreadsheet and manage cash flow";
                case EView.Spending:
                    return "to edit payments and view results for a single pay period at a time";
                case EView.Accounting:
                    return "to edit payments and view balances per account, and use accounting functions";
                case EView.Budget:
                    return "to setup the budget and view future results";
            }
            return "";
        }

        //
        // Summary: Graph the balances of all accounts (and debts/assets)
        public static PrintDocument UpdateBalanceGraph(BudDS ds, Panel pnlGraph, out ZedGraphControl Graph, bool TrackToBalance)
        {
            // Plots each qualifying account's balance, split into negative and positive groups,
            // with budgeted income as a reference value.
            var negativeNames = new List<string>();
            var positiveNames = new List<string>();
            var negativeBalances = new List<float>();
            var positiveBalances = new List<float>();
            float negativeTotal = 0;
            float positiveTotal = 0;
            var balances = new DataTable();
            balances.Columns.Add("Account", typeof(string));
            balances.Columns.Add("Balance", typeof(float));
            // Balances are opening balances at the start of the future range, or in history
            // tracking mode at the exclusive end of the history range, which is the close of its
            // last day.
            var dr = Utils.GetFutureDateRange(ds, true);
            if (ds.HistoryMode && TrackToBalance)
                dr = Utils.GetHistoryDateRange(ds, false);

            // Rows with AccountTypeID 'J' are excluded by the select filter.
            foreach (DataRow row in ds.Account.Select("AccountTypeID<>'J'"))
            {
                var ac = (BudDS.AccountRow)row;
                if (ac.RowState == DataRowState.Deleted)
                    continue;
                // Ordinary accounts (group 0) qualify in every case; other groups only when debts
                // are allowed and the account is an active debt or investment.
                if (ac.AccountGroup == 0 || (Properties.Settings.Default.AllowDebts && ac.IsActiveDebtOrInvest()))
                {
                    if (ac.IsActiveDebtOrInvest() || ac.AccountGroup == 0)
                    {
                        var newRow = balances.NewRow();
                        newRow["Account"] = ac.Account;
                        if (ds.HistoryMode && TrackToBalance)
                            newRow["Balance"] = ac.GetOpenBalance(dr.EndDateExcl);
                        else
                            newRow["Balance"] = ac.GetOpenBalance(dr.StartDate);
                        balances.Rows.Add(newRow);
                    }
                }
            }
            // Rows are read sorted by balance ascending and negatives are inserted at the front.
            // Example: -50, -10, 20, 80 give negatives -10, -50 and positives 20, 80.
            foreach (DataRow row in balances.Select("", "Balance"))
            {
                if ((float)row["Balance"] < 0)
                {
                    negativeBalances.Insert(0, (float)row["Balance"]);
                    negativeNames.Insert(0, row["Account"].ToString());
                    negativeTotal += (float)row["Balance"];
                }
                else
                {
                    positiveBalances.Add((float)row["Balance"]);
                    positiveNames.Add(row["Account"].ToString());
                    positiveTotal += (float)row["Balance"];
                }
            }

            // The average budget setting selects per-period budgeting; budgeted income is
            // calculated monthly over the future range.
            var budgetType = EDataType.Budget;
            if (ds.CurrentSettings.AverageBudget)
                budgetType = EDataType.BudgetByPeriod;
            float budget = Reporting.CalcBudget(ds, budgetType, Utils.GetFutureDateRange(ds, true).Dates, EPeriodicity.Monthly, EPaymentType.Income);

            // Titles change when debts are not allowed, since then only accounts are shown.
            string title = "Overall";
            string subTitle = "All Balances";
            if (!Properties.Settings.Default.AllowDebts)
            {
                title = "All Accounts";
                subTitle = "All Accounts";
            }
            if (ds.HistoryMode && TrackToBalance)
                subTitle += " Close balance @" + dr.EndDateIncl.ToString(BudDS.DateFormat);
            else
                subTitle += " Future Open balance @" + dr.StartDate.ToString(BudDS.DateFormat);

            // The sum of both totals is passed as the combined balance of everything shown.
            return Graphs.GraphAmounts(negativeNames, negativeBalances, positiveNames, positiveBalances, positiveTotal + negativeTotal,
                title, budget, subTitle, pnlGraph, out Graph, ds.Currency);
        }

        //
        // Summary: Graph how each account is used by payment type
        public static PrintDocument UpdateAccountUseGraph(BudDS ds, Panel pnlGraph, out ZedGraphControl Graph, bool TrackToBalance)
        {
            // Totals each account's payments for the future range, or the history range when
            // tracking to balance in history mode, per budget period when ReportPerBudgetPeriod is
            // on.
            int isSpread = 0;
            var dr = Utils.GetFutureDateRange(ds, true);
            string title = "Future Account Usage: All Accounts\n";
            string appendTitle = " Total";
            var dataType = EDataType.Payment;
            if (Properties.Settings.Default.ReportPerBudgetPeriod)
                appendTitle = " per " + ds.CurrentSettings.BudgetPeriodicity.ToString();
            if (ds.HistoryMode && TrackToBalance)
            {
                dr = Utils.GetHistoryDateRange(ds, false);
                title = "History Account Usage: All Accounts\n";
            }
            title += dr.DescribeDateRange("", "");
            var values = Reporting.CalcAccounts(ds, dr, dataType, Properties.Settings.Default.ReportPerBudgetPeriod,
                ds.CurrentSettings.BudgetPeriodicity, 1, null, ref isSpread, 0, GetOneOff);
            return Graphs.GraphAmountsUsage(values, title, pnlGraph, out Graph, ds.Currency, appendTitle);
        }

        //
        // Summary: Graph actual and forecast balances of the selected accounts, or of accounts, debts and assets
        public static PrintDocument UpdateAccountGraph(BudDS ds, List<BudDS.AccountRow> Accounts, string title, DateTime[] Dates, Panel pnlGraph,
            float StartBalance, string CalcSelectedBalance, out ZedGraphControl Graph, bool IsDebt, bool IsInvest, List<DateTime> OtherDates,
            bool ExcludeAccumulated, bool SHowGraph)
        {
            // Legend order matches the series slots: 0 accounts, 1 debts, 2 assets, 3 overall.
            var legend = new string[] { "Accounts", "Debts", "Assets", "Overall" };
            Graph = new ZedGraphControl();
            // Debt and investment graphs ignore the given start balance and pass float.MinValue
            // instead.
            if (IsDebt || IsInvest)
                StartBalance = float.MinValue;
            float endBalance = 0;
            // Dates[0] is the start, Dates[1] the end of actual data and Dates[2] the end of the
            // forecast; the actual end is capped at the forecast end.
            if (Dates[1] > Dates[2])
                Dates[1] = Dates[2];

            var actuals = new Dictionary<DateTime, float>[4][];
            // Actual balances run two days past Dates[1] unless actuals and forecasts end on the
            // same day.
            var actualEnd = Dates[1].AddDays(2);
            if (Dates[1] == Dates[2])
                actualEnd = Dates[1];
            // endBalance comes back by ref from the actual balances and seeds the forecast series,
            // so the two lines join.
            actuals[0] = ds.Account.GetActualBalances(Dates[0], actualEnd, Accounts, CalcSelectedBalance, StartBalance, ref endBalance, ExcludeAccumulated);
            var forecasts = new Dictionary<DateTime, float>[4];
            forecasts[0] = ds.Account.GetForecastBalances(Dates[0], Dates[2], true, Accounts, endBalance);
            // With SHowGraph false the balances are still computed, but nothing is drawn and null
            // is returned.
            if (!SHowGraph)
                return null;

            var colors = new Color[5];
            colors[0] = BudgetColor;
            colors[1] = ExpenseColor;
            colors[2] = IncomeColor;
            colors[3] = TransferColor;
            // With no selection the first series becomes the overall series in slot 3, and slots 0
            // to 2 are recomputed for ordinary accounts, debts and assets (GetAccountsByDebt 0, -1
            // and 1), each forecast continuing from its own actual end.
            if (Accounts == null)
            {
                actuals[3] = actuals[0];
                forecasts[3] = forecasts[0];
                Accounts = ds.Account.GetAccountsByDebt(0, false);
                actuals[0] = ds.Account.GetActualBalances(Dates[0], Dates[1].AddDays(2), Accounts, "", StartBalance, ref endBalance, ExcludeAccumulated);
                forecasts[0] = ds.Account.GetForecastBalances(Dates[0], Dates[2], false, Accounts, endBalance);
                Accounts = ds.Account.GetAccountsByDebt(-1, false);
                actuals[1] = ds.Account.GetActualBalances(Dates[0], Dates[1], Accounts, "", float.MinValue, ref endBalance, ExcludeAccumulated);
                forecasts[1] = ds.Account.GetForecastBalances(Dates[0], Dates[2], false, Accounts, endBalance);
                Accounts = ds.Account.GetAccountsByDebt(1, false);
                actuals[2] = ds.Account.GetActualBalances(Dates[0], Dates[1], Accounts, "", float.MinValue, ref endBalance, ExcludeAccumulated);
                forecasts[2] = ds.Account.GetForecastBalances(Dates[0], Dates[2], false, Accounts, endBalance);
            }
            else if (IsDebt)
            {
                // A selected debt moves into slot 1 so it is drawn with the debt series colour;
                // slot 0 is emptied.
                actuals[1] = actuals[0];
                actuals[0] = null;
                forecasts[1] = forecasts[0];
                forecasts[0] = null;
                colors[1] = ExpenseColor;
                // A single account that is not an effective debt or asset is marked inactive in
                // the title.
                if (Accounts.Count == 1 && !Accounts[0].IsEffectiveDebtAsset)
                    title += " (Inactive)";
            }
            else if (IsInvest)
            {
                // Investments also move into slot 1, but coloured as income.
                actuals[1] = actuals[0];
                actuals[0] = null;
                forecasts[1] = forecasts[0];
                forecasts[0] = null;
                colors[1] = IncomeColor;
                if (Accounts.Count == 1 && !Accounts[0].IsEffectiveDebtAsset)
                    title += " (Inactive)";
            }
            return Graphs.GraphAccountBalances(actuals, forecasts, Dates, title, legend, colors, pnlGraph, out Graph,
                ds.CurrentSettings.TrackToDate, ds.CurrentSettings.Currency, ds.CurrentSettings.Currency, OtherDates, false, false, "Date");
        }

        //
        // Summary: Graph the payments and interest of debt or asset accounts
        public static PrintDocument UpdateDebtItnerestGraphs(BudDS ds, List<BudDS.AccountRow> Accounts, string title, string Accname, DateTime[] Dates,
            Panel pnlGraph, out ZedGraphControl Graph, bool combine, bool WithoutHeadings)
        {
            // An empty account list clears the panel and returns null along with an empty graph
            // control.
            Graph = new ZedGraphControl();
            if (Accounts.Count == 0)
            {
                pnlGraph.Controls.Clear();
                return null;
            }
            // Combined mode builds one series summing all accounts; otherwise there is one series
            // per account.
            int seriesCount = 1;
            if (!combine)
                seriesCount = Accounts.Count;
            var names = new string[seriesCount];
            var openBalances = new List<double>(0);
            var paidAmounts = new List<double>();
            var interestAmounts = new List<double>();
            // firstDate comes from FirstBalanceDateFrom; open balances are taken there and the
            // title's range starts there.
            var firstDate = ds.Account.FirstBalanceDateFrom(Dates[0], Accounts);
            string typeName = "Debt";
            // The first account's group decides the label: group 1 gives Asset, anything else
            // Debt.
            if (Accounts.Count > 0 && Accounts[0].AccountGroup == 1)
                typeName = "Asset";
            if (combine)
                names[0] = "All " + typeName + "s";

            for (int a = 0; a < Accounts.Count; a++)
            {
                var ac = Accounts[a];
                // Payments and forecasts are filtered by the date range and by the account's
                // linked category.
                string filter = BudDS.GetDateFilter(Dates[0], Dates[Dates.Length - 1]) + " AND CategoryID=" + ac.CategoryRow.CategoryID.ToString();
                if (!combine)
                {
                    openBalances.Add(ac.GetOpenBalance(firstDate));
                    names[a] = ac.Account;
                }
                else
                {
                    if (openBalances.Count == 0)
                        openBalances.Add(0);
                    openBalances[0] += ac.GetOpenBalance(firstDate);
                }

                double paid = 0;
                double interest = 0;
                var view = new DataView(ds.TranDetail);
                view.RowFilter = filter;
                // Rows are walked from the end of the view backwards, skipping deleted ones.
                for (int r = view.Count - 1; r >= 0; r--)
                {
                    var td = (BudDS.TranDetailRow)view[r].Row;
                    if (td.RowState == DataRowState.Deleted)
                        continue;
                    // A journal whose other part is marked as interest counts as interest with its
                    // sign flipped; any other payment adds its amount to paid and its interest
                    // part to interest.
                    if (td.IsJournal && td.TransactionRow.OtherPartOfJournal(td).IsInterest)
                        interest -= td.Amount;
                    else
                    {
                        paid += td.Amount;
                        interest += td.AmountInt;
                    }
                }
                // Forecasts are treated the same way, with the other journal part found through
                // the schedule.
                view = new DataView(ds.Forecast);
                view.RowFilter = filter;
                for (int r = view.Count - 1; r >= 0; r--)
                {
                    var fc = (BudDS.ForecastRow)view[r].Row;
                    if (fc.IsJournal && fc.ScheduleDetailRow.ScheduleRow.OtherPartOfJournal(fc.ScheduleDetailRow).IsInterest)
                        interest -= fc.Amount;
                    else
                    {
                        paid += fc.Amount;
                        interest += fc.AmountInt;
                    }
                }

                // Combined totals live in the first slot, created for the first account.
                if (combine)
                {
                    if (paidAmounts.Count == 0)
                    {
                        paidAmounts.Add(0);
                        interestAmounts.Add(0);
                    }
                    paidAmounts[0] += paid;
                    interestAmounts[0] += interest;
                }
                else
                {
                    paidAmounts.Add(paid);
                    interestAmounts.Add(interest);
                }
            }
            if (combine)
                title += "\n";
            // WithoutHeadings replaces the whole title with the date range and blanks the type
            // name; the last date is exclusive, so one day is subtracted.
            if (WithoutHeadings)
            {
                title = BudDS.DescribeDateRange(firstDate, Dates[Dates.Length - 1].AddDays(-1));
                typeName = "";
            }
            else
                title = title + " " + BudDS.DescribeDateRange(firstDate, Dates[Dates.Length - 1].AddDays(-1));
            return Graphs.GraphDebtInterest(ds, names, openBalances, paidAmounts, interestAmounts, title, true, pnlGraph, out Graph,
                ds.CurrentSettings.Currency, typeName, combine);
        }

        //
        // Summary: Graph the debt and interest balances over time, with an optional summary graph
        public static PrintDocument UpdateDebtIntGraph(BudDS ds, List<BudDS.AccountRow> Accounts, string title, string Accname, Panel pnlGraph,
            out ZedGraphControl Graph, DateRange dr, Panel SummaryGraphPanel)
        {
            // The interest graph is drawn only when the selection is not a single account with a
            // non-negative group, and only if pnlGraph is given; the summary graph is drawn
            // whenever its panel is given. An empty PrintDocument is returned when no interest
            // graph is drawn.
            var doc = new PrintDocument();
            Graph = new ZedGraphControl();
            if (!(Accounts.Count == 1 && Accounts[0].AccountGroup >= 0))
            {
                Graph = new ZedGraphControl();
                var lastDate = DateTime.Today;
                bool hasInterestDue = false;
                // GetDebtBalances returns a list of dated series and reports the last date and
                // whether interest is due through ref parameters.
                var balances = ds.Account.GetDebtBalances(Accounts, dr, ref lastDate, ref hasInterestDue);
                if (pnlGraph != null)
                {
                    var legend = new List<string>();
                    var colors = new List<Color>();
                    // Five series mean a balance was over-paid: a series holding the negation of
                    // series 0 is inserted after it, with a blank white legend entry beside the
                    // over-paid one.
                    if (balances.Count == 5)
                    {
                        legend.Add("Debt Over-paid");
                        colors.Add(IncomeColor);
                        var overPaid = new Dictionary<DateTime, float>();
                        foreach (DateTime date in balances[0].Keys)
                            overPaid.Add(date, -balances[0][date]);
                        balances.Insert(1, overPaid);
                        legend.Add("");
                        colors.Add(Color.White);
                    }
                    // Without interest due, the fourth series from the end is removed instead,
                    // matching the legend that leaves out "Interest to be Paid".
                    if (hasInterestDue)
                    {
                        legend.Add("Interest to be Paid");
                        colors.Add(InterestChargedColor);
                    }
                    else
                        balances.RemoveAt(balances.Count - 4);
                    legend.Add("Debt to be Paid");
                    legend.Add("Interest Paid");
                    legend.Add("Debt Paid");
                    colors.Add(ExpenseColor);
                    colors.Add(WithdrawalsColor);
                    colors.Add(PaymentsColor);
                    doc = Graphs.GraphInterest(title, pnlGraph, out Graph, ds.CurrentSettings.Currency, balances, legend, colors, dr, lastDate);
                }
            }
            // The summary graph is independent of the interest graph above.
            if (SummaryGraphPanel != null)
            {
                ZedGraphControl summaryGraph;
                // The summary uses the per-account payments and interest graph without headings,
                // and its control is discarded.
                UpdateDebtItnerestGraphs(ds, Accounts, "", "", dr.Dates.ToArray(), SummaryGraphPanel, out summaryGraph, false, true);
            }
            return doc;
        }

        //
        // Summary: Graph the balances of the selected accounts together and individually
        public static PrintDocument UpdateAccountIndGraph(BudDS ds, List<BudDS.AccountRow> Accounts, string title, string Accname, DateTime[] Dates,
            Panel pnlGraph, float StartBalance, string CalcSelectedBalance, out ZedGraphControl Graph, bool IsDebt, bool IsInvest,
            List<DateTime> OtherDates, bool ExcludeAccumulated, bool SHowGraph)
        {
            // Slot 0 holds the combined balance of all selected accounts under Accname; slots 1
            // onwards hold each account alone.
            var names = new string[Accounts.Count + 1];
            Graph = new ZedGraphControl();
            if (IsDebt || IsInvest)
                StartBalance = float.MinValue;
            float endBalance = 0;
            if (Dates[1] > Dates[2])
                Dates[1] = Dates[2];

            var actuals = new Dictionary<DateTime, float>[Accounts.Count + 1][];
            var forecasts = new Dictionary<DateTime, float>[Accounts.Count + 1];
            var actualEnd = Dates[1].AddDays(2);
            if (Dates[1] == Dates[2])
                actualEnd = Dates[1];
            // The combined series uses the given start balance and selected-balance text, with
            // forecasts continuing from the combined actual end.
            actuals[0] = ds.Account.GetActualBalances(Dates[0], actualEnd, Accounts, CalcSelectedBalance, StartBalance, ref endBalance, ExcludeAccumulated);
            forecasts[0] = ds.Account.GetForecastBalances(Dates[0], Dates[2], true, Accounts, endBalance);
            names[0] = Accname;
            for (int a = 0; a < Accounts.Count; a++)
            {
                var ac = Accounts[a];
                // Each single-account series starts with float.MinValue as its start balance.
                StartBalance = float.MinValue;
                names[a + 1] = ac.Account;
                var single = new List<BudDS.AccountRow>();
                single.Add(ac);
                actuals[a + 1] = ds.Account.GetActualBalances(Dates[0], actualEnd, single, CalcSelectedBalance, StartBalance, ref endBalance, ExcludeAccumulated);
                forecasts[a + 1] = ds.Account.GetForecastBalances(Dates[0], Dates[2], true, single, endBalance);
            }
            // The first account's group is passed to the graph; an empty list gives 0.
            short accountGroup = 0;
            if (Accounts.Count != 0)
                accountGroup = Accounts[0].AccountGroup;
            return Graphs.GraphAccountIndBalances(actuals, forecasts, Dates, title.Replace("Individual All", "Individual"), names, pnlGraph, out Graph,
                ds.CurrentSettings.TrackToDate, ds.CurrentSettings.Currency, ds.CurrentSettings.Currency, accountGroup, false, "Date");
        }

        //
        // Summary: Move the graph panel into its own window, or back into the parent form
        public static bool FloatGraph(Form frmParent, Button btnFloat, Panel panelTop, string title, Panel pnlHidePanel, UNextGraph ng)
        {
            // Moves the graph panel between the parent form's first control and a separate
            // frmGraph window. Returns true when the panel was floated, or when the parent has no
            // controls, and false when it is docked back.
            if (frmParent.Controls.Count == 0)
                return true;
            if (frmParent.Controls[0].Controls.Contains(panelTop))
            {
                Form frm = new frmGraph(ng);
                frm.Icon = frmParent.Icon;
                // The docked height is kept in Tag so docking back can restore it.
                panelTop.Tag = panelTop.Height;
                // Escape maps to the graph's minimise button and Enter to the float button.
                frm.CancelButton = ng.btnMin;
                frm.AcceptButton = btnFloat;
                frm.Text = title + " Graph";
                frm.Width = panelTop.Width - 100;
                // The panel is moved, not copied: it is removed from the parent before being added
                // to the new form.
                frmParent.Controls[0].Controls.Remove(panelTop);
                frm.Controls.Add(panelTop);
                panelTop.Dock = DockStyle.Fill;
                frm.Show(frmParent);
                return true;
            }
            // Docking back takes the panel's current parent as the floating form, returns the
            // panel to the parent and then closes that form.
            var floatingForm = (Form)panelTop.Parent;
            floatingForm.Controls.Remove(panelTop);
            panelTop.Dock = DockStyle.Top;
            if (panelTop.Tag != null)
                panelTop.Height = (int)panelTop.Tag;
            frmParent.Controls[0].Controls.Add(panelTop);
            floatingForm.Close();
            return false;
        }

        /// <summary>
        /// Regenerates one category; debt or investment categories are first marked as needing
        /// forecasting.
        /// </summary>
        internal static bool Regenerate(BudDS ds, BudDS.CategoryRow ct, DateTime NewGenerationDate, bool DateFixed)
        {
            if (ct == null)
                return false;
            var cats = new List<short>();
            cats.Add(ct.CategoryID);
            if (ct.IsDebtOrInvest)
                ds.CategoryNeedsForecasting(ct);
            return Regenerate(ds, cats, NewGenerationDate, DateFixed);
        }

        internal static void EditSeasons(BudDS ds, BudDS.ScheduleDetailRow sd, FrmMain MainForm)
        {
            // Opens the seasons editor for a schedule detail; a Yes result regenerates that
            // category with status text shown around it, and any exception is swallowed.
            try
            {
                var ct = sd.CategoryRow;
                var frmSeas = new FrmSeasons(sd, sd.PaymentType, MainForm);
                var a = frmSeas.ShowDialog();
                if (a == DialogResult.Yes)
                {
                    MainForm.ShowCurrentStatus("Regenerating ...");
                    // DateTime.MinValue lets Regenerate choose its own start date.
                    Regenerate(ds, ct, DateTime.MinValue, false);
                    MainForm.ShowCurrentStatus("");
                }
            }
            catch
            {
                // something wrong
            }
        }

        internal static void DebtCalculated(string Message, DateTime RegenDate, BudDS.ScheduleDetailRow sd, string CalcType)
        {
            // Either shows the calculation message or, when it is empty and the regeneration date
            // is on or before the planning date, offers to regenerate the category from that date;
            // exceptions are swallowed.
            try
            {
                var ds = (BudDS)sd.Table.DataSet;

                if (Message != "")
                {
                    MessageBox.Show(Message, CalcType);
                }
                else
                {
                    if (RegenDate > ds.PlanningDate)
                        return;
                    // OK regenerates from the day before RegenDate with DateFixed true, so
                    // WarnRegenerate does not move the start forward.
                    if (MessageBox.Show("The calculation was based on expected payments from " + RegenDate.ToString(BudDS.DateFormat)
                        + "\nDo you want to regenerate from this date?"
                        + "\n\nTo regenerate from a different date, use the Regenerate function.", CalcType, MessageBoxButtons.OKCancel) == DialogResult.OK)
                        Regenerate(ds, sd.CategoryRow, RegenDate.AddDays(-1), true);
                }
            }
            catch
            {
            }
        }
        // 
        // Summary: Regenerate the upcoming payments from the current day.
        static public bool Regenerate(BudDS ds, List<short> ChangedCategories, DateTime NewGenerationDate, bool DateFixed)
        {
            // Uses the data set's regeneration reason and lets the title default.
            return Regenerate(ds, ChangedCategories, NewGenerationDate, ds.RegenReason, "", DateFixed);
        }
        /// <summary>
        /// Returns true when nothing needed doing, when regeneration ran, or when the user answered
        /// No to the warning; false for a null data set, for Cancel, or for any exception.
        /// </summary>
        static public bool Regenerate(BudDS ds, List<short> ChangedCategories, DateTime NewGenerationDate, string Reason, string title, bool DateFixed)
        {
            try
            {
                if (ds == null)
                    return false;
                // MinValue selects the default start: the day before RegenFromDate(true).
                if (NewGenerationDate == DateTime.MinValue)
                    NewGenerationDate = ds.RegenFromDate(true).AddDays(-1);
                // Returns at once when the date equals the planning date.
                if (NewGenerationDate == ds.PlanningDate)
                    return true;
                // Categories sharing split schedules from the day after the generation date are
                // added in place, so the caller's list grows too.
                var optionCats = ds.Schedule.GetSplitCategories(ChangedCategories, NewGenerationDate.AddDays(1));

                foreach (var sp in optionCats)
                    if (!ChangedCategories.Contains(sp))
                        ChangedCategories.Add(sp);

                // Without a title, the first changed category's name is used.
                if (title == "")
                {
                    if (ChangedCategories == null)
                        title = "All Categories";
                    else
                        title = ds.Category.FindByCategoryID(ChangedCategories[0]).Category;
                }

                // WarnRegenerate may move NewGenerationDate by ref before anything is deleted.
                var resp = WarnRegenerate(ds, ref NewGenerationDate, ChangedCategories, title, Reason, DateFixed);
                if (resp != DialogResult.Yes)
                {
                    // Listeners are notified even when the user declines.
                    ds.Transaction.NotifyChange(null);
                    return (resp == DialogResult.No);
                }
                else
                {
                    // allow future regeneration
                    var ed = ds.Settings[0].GeneratedDate;

                    // Generated rows are deleted and rebuilt from the new date up to the last
                    // generated date in settings, only for the changed categories.
                    ds.DeleteGeneratedTransactions(NewGenerationDate, ed, false, false, true, ChangedCategories);

                    ds.GenerateTransactions(NewGenerationDate, ed, false, 
                        true, true, ChangedCategories, false, false);

                    ds.Transaction.NotifyChange(null);
                }
            }
            catch
            {
                // Any exception ends in false, without a message.
                return false;
            }
            return true;
        }
        //
        // Summary: Warn that confirmed payments will be destroyed if Regenerate is used
        // Set NewGenerationDate with the last confirmed date if NewGenerationDate is less than it.
        public static DialogResult WarnRegenerate(BudDS ds, ref DateTime NewGenerationDate, 
            List<short> CategoriesToRegenerate, string title, string reason, bool DateFixed)
        {
            // CountConfirmed returns two counts, entry 0 for confirmed and entry 1 for adjusted
            // payments in the way, plus the last date of each.
            var LastConfDate = DateTime.Today;
            var LastAdjDate = DateTime.Today;
            var Cnt = ds.CountConfirmed(ds, NewGenerationDate,
                CategoriesToRegenerate, out LastAdjDate, out LastConfDate, DateFixed);
            if (!DateFixed)
            {
                // Unless the date is fixed, confirmed payments move the start to the last
                // confirmed date and the counts are taken again from there.
                if (Cnt[0] > 0)
                {
                    // confirmed exist beteen generation date and now - bring the generation date up
                    NewGenerationDate = LastConfDate;
                    Cnt = ds.CountConfirmed(ds, NewGenerationDate,
                        CategoriesToRegenerate, out LastAdjDate, out LastConfDate, DateFixed);
                }
            }
            // With no affected payments the result is Yes without any prompt.
            if (Cnt[0] > 0 || Cnt[1] > 0)
            {
                var resp = "";
                resp += "While regenerating payments for " + title;
                // More than one category means others were pulled in through split budget items.
                if (CategoriesToRegenerate != null && CategoriesToRegenerate.Count > 1)
                {
                    resp += " (and other categories in split budget items)";
                }
                resp += " " + reason
                    + ", some payments will be deleted or replaced: \n";
                if (Cnt[0] > 0)
                    resp += "  - confirmed payments to " + LastConfDate.ToString(BudDS.DateFormat) + "   \n";
                if (Cnt[1] > 0)
                    resp += "  - adjusted payments to " + LastAdjDate.ToString(BudDS.DateFormat) + " \n";

                DialogResult res;
                // While the start is still before the last confirmed date, Yes/No/Cancel is
                // offered: No moves the start to the last adjusted date and is returned as Yes.
                if (NewGenerationDate < LastConfDate)
                {
                    resp += "\n\nDo you want to continue regenerating?"
                    + "\nClick No to only regenerate after "
                    + LastAdjDate.ToString(BudDS.DateFormat);
                    res = MessageBox.Show(resp, "Regenerate " + title, MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (res == DialogResult.No)
                    {
                        NewGenerationDate = LastAdjDate;
                        res = DialogResult.Yes;
                    }
                    return res;
                }
                // Otherwise a Yes/No prompt defaults to No, and No is returned as Cancel.
                resp += "\nDo you want to continue regenerating?";
                res = MessageBox.Show(resp, "Regenerate " + title, MessageBoxButtons.YesNo,
                    MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
                if (res == DialogResult.No)
                    res = DialogResult.Cancel;
                return res;
            }
            return DialogResult.Yes;
        }
        /// <summary>
        /// Returns period start dates for graphs and sets the labels by ref: pay periods when
        /// ReportByPayPeriod is set, otherwise months.
        /// </summary>
        static List<DateTime> GetDates(BudDS ds, bool IncludeHistory, ref string pd, ref string perPD, ref string time, bool Smoothing)
        {
            // get a list of start dates for reporting
            List<DateTime> Dates = null;
            time = "Future";
            if (IncludeHistory)
                time = "History";
            if (BudgetInterface.Properties.Settings.Default.ReportByPayPeriod)
            {
                // ==> Pay perirods shown
                if (IncludeHistory) // past pay periods
                    Dates = ds.CurrentSettings.PayPeriodDates(true);
                else
                {
                    // Future pay periods start from the index GetPayPeriodStarting gives for the
                    // data set's end date, within the future range.
                    var i = ds.GetPayPeriodStarting(ds.EndDate);
                    var q = 0;
                    Dates = ds.GetPayPeriods(null, 0, i, ref q, Utils.GetFutureDateRange(ds, false), true);
                }
                pd = ds.GetPayPeriodDescription();
                perPD = "Pay Period";
            }
            else
            {
                // ==> Monthly Params
                var per = EPeriodicity.Monthly; 
                // Monthly steps of one month each; per, no and dt are passed by ref to
                // BudDS.GetDates.
                short no = 1;
                // dt is the first day of the current month: on the 17th, AddDays(1 - 17) goes back
                // 16 days. Future months start tomorrow and run for the months-ahead setting.
                var dt = DateTime.Today.AddDays(1 - DateTime.Today.Day);
                if (IncludeHistory)
                {
                    var dr = Utils.GetHistoryDateRange(ds, Smoothing);
                    // The history range is cut to end the day after the planning date.
                    dr = new DateRange(dr.StartDate, ds.PlanningDate.AddDays(1));
                    // History mode limits dates to the months-of-history setting; otherwise up to
                    // 100 months are requested, bounded by the range.
                    if (ds.HistoryMode)
                        Dates = BudDS.GetDates(ref per, ref no, ref dt, ds.CurrentSettings.nMonthsHistory,
                           12, true, DateTime.MinValue, true, dr);
                    else
                        Dates = BudDS.GetDates(ref per, ref no, ref dt, 100,
                           12, true, DateTime.MinValue, true, dr); // from the start of the last year
                }
                else
                    Dates = BudDS.GetDates(ref per, ref no, ref dt, 0,
                        ds.CurrentSettings.nMonthsAhead, false, DateTime.Today.AddDays(1), true, null);

                pd = "month";
                perPD = "Month";
            }
            return Dates;
        }
        /// <summary>
        /// For each period, sums payments of each expense-group heading into its own series with
        /// the sign flipped, and sums all income-group headings into one total, then graphs them as
        /// headings against that total.
        /// </summary>
        static public PrintDocument StackedGraph(BudDS CurrentDS, ref Panel pnlGraph, ref ZedGraphControl CurrentGraph,
            bool IncludeHistory, bool IncludeFuture, bool Smoothing)
        {
            string pd = "";
            string time = "";
            string perPD = "";
            var Dates = GetDates(CurrentDS, IncludeHistory, ref pd, ref perPD, ref time, Smoothing);
            var dr = new DateRange(Dates);
            if (GraphColors.Count == 0)
                Initialise();
            // separate totals collections for divertion
            var missedTotals = new Dictionary<DateTime, float>();
            var headingValues = new List<Dictionary<DateTime, float>>();
            var headingNames = new List<string>();
            var headingColors = new List<Color>();
            var dic = CurrentDS.Heading.GetHeadingsSorted();
            EDataType dt = EDataType.Payment;
            int c = 0;
            // One series per expense-group heading in sorted order; names, colours and value
            // dictionaries stay index-aligned.
            foreach (var dr1 in dic[(short)1])
            {
                headingNames.Add(dr1.Heading);
                headingColors.Add(CurrentDS.Heading.GetHeadingColor(dr1));
                headingValues.Add(new Dictionary<DateTime, float>());
                c++;
            }
                // get the headings totals
                for (c = 0; c < Dates.Count - 1; c++)
                {
                    // Each period runs from one date to the next; the last date only closes the
                    // final period.
                    var DatesEx = new DateRange(Dates[c], Dates[c + 1]);
                    Dictionary<BudDS.CategoryRow, Dictionary<EDataType, Single>> values = null;
                    int IsSpread = CurrentDS.ShowSpread;
                    values = Reporting.CalcValues(CurrentDS, dt, DatesEx, false, DatesEx.Periodicity,
                        DatesEx.nPeriods, null, ref IsSpread, "", 0, GetOneOff);
                    // separate totals per heading for divertion
                    foreach (var dr1 in dic[(short)1])
                    {
                        var catTotal = 0D;

                        foreach (var cat in dr1.GetCategoryRows())
                            if (cat.RowState != DataRowState.Deleted && values.ContainsKey(cat))
                                catTotal += values[cat][dt];
                        // The series is found by heading name.
                        var i = headingNames.IndexOf(dr1.Heading);
                        // Stored with the sign flipped, e.g. a -250 heading total becomes 250.
                        headingValues[i].Add(DatesEx.StartDate, (float)-catTotal);
                    }
                    var missedTotal = 0D;
                    foreach (var dr1 in dic[(short)0])
                    {
                        foreach (var cat in dr1.GetCategoryRows())
                            if (cat.RowState != DataRowState.Deleted && values.ContainsKey(cat))
                                missedTotal += values[cat][dt];
                    }

                    // Income-group totals keep their sign, one value per period start.
                    missedTotals.Add(DatesEx.StartDate, (float)missedTotal);
                }
            string title = time + " Income and Expenses: by " + perPD;
            title += Utils.GetSmoothTitle(CurrentDS.ShowSpread, false);
            var doc = Graphs.GraphHeadings(title, pnlGraph, out CurrentGraph, CurrentDS.Currency + "/" + pd, CurrentDS.Currency,
                missedTotals, headingValues, headingNames, headingColors, !BudgetInterface.Properties.Settings.Default.ReportByPayPeriod, dr);
            return doc;
        }

        //
        // Summary: Displays a graph of columns between the selected dates
        public static PrintDocument BarGraph(BudDS CurrentDS, List<BudDS.CategoryRow> Categories, string CategoryTitle, 
            ref Panel pnlGraph, bool GraphCummulative, ref ZedGraphControl CurrentGraph, 
            bool IncludeHistory, bool UseSpread)
        {
            // Graphs actual against scheduled payments per period for the given categories, either
            // as bars with a monthly budget average or as accumulated lines; any exception returns
            // null.
            var DataType = EDataType.Payment;

            try
            {
                double[] ActualArray;
                double[] BudgetArray;
                int ind = 0;

                double Avg = 0;
                var pd = "";
                var time = "";
                var perPD = "";
                var axisTitle = "Month";

                // Spread is only used with UseSpread, and a spread value of 2 also turns on
                // smoothing for the history dates.
                int IsSpread = 0;
                if (UseSpread)
                {
                    IsSpread = CurrentDS.ShowSpread;
                }
                var Dates = GetDates(CurrentDS, IncludeHistory, ref pd, ref perPD, ref time, IsSpread == 2);
                // Budget totals are requested with history only when ShowSceduled is on.
                CurrentDS.Category.GetTotals(Categories, IsSpread, out ActualArray, out BudgetArray, Dates, DataType, GetOneOff,
                    !BudgetInterface.Properties.Settings.Default.ShowSceduled ? false : IncludeHistory);
                    // Monthly budget at the budget date; for pay periods it is divided by the pay
                    // period factor to give a per-pay-period average.
                    Avg = CurrentDS.Category.GetMonthlyBudget(Categories, CurrentDS.Settings[0].BudgetDate);
                if (BudgetInterface.Properties.Settings.Default.ReportByPayPeriod)
                {
                    Avg = Avg / CurrentDS.CurrentSettings.GetPayPeriodFactor(EPeriodicity.Monthly, 1);
                    axisTitle = "Pay period start date";
                }

                var xtext = CurrentDS.CurrentSettings.GetDateNames(Dates);

                var ytext = "Tracking per " + perPD + ": " + CategoryTitle;
                if (!BudgetInterface.Properties.Settings.Default.ShowSceduled || !IncludeHistory)
                    ytext = "Payments per " + perPD + ": " + CategoryTitle;
                ytext = time + " " + ytext;
                if (UseSpread)
                    ytext += Utils.GetSmoothTitle(IsSpread, false);

                PrintDocument doc = null;
                // Accumulated mode: running sums of actual and, with ShowSceduled, budget values
                // per period, drawn as balance lines with empty forecast series.
                if (GraphCummulative)
                {
                    var legend = new string[2];
                    legend[0] = "History";
                    legend[1] = "Scheduled";

                    var Values = new Dictionary<DateTime, float>[3][];
                    Values[0] = new Dictionary<DateTime, float>[2];
                    Values[0][0] = new Dictionary<DateTime, float>();
                    Values[0][1] = new Dictionary<DateTime, float>();
                    Values[1] = new Dictionary<DateTime, float>[2];
                    Values[1][0] = new Dictionary<DateTime, float>();
                    Values[1][1] = new Dictionary<DateTime, float>();

                    // Dates2 gives the start, actual end and forecast end the balance graph
                    // expects; both ends are the last date.
                    var Dates2 = new DateTime[3];
                    Dates2[0] = Dates[0];
                    Dates2[1] = Dates[Dates.Count - 1];
                    Dates2[2] = Dates[Dates.Count - 1];

                    float cum1 = 0;
                    float cum2 = 0;

                    var Colors = new Color[3];
                    Colors[0] = UI.HistoryColor;
                    Colors[1] = UI.BudgetColor;

                    // Example: actuals 100, 50 and 80 over four dates give points 100, 150 and 230
                    // at the first three dates, and the final total is repeated at the last date
                    // below.
                    for (var i = 0; i < Dates.Count - 1; i++)
                    {
                        cum1 += (float)ActualArray[i];
                        if (BudgetInterface.Properties.Settings.Default.ShowSceduled)
                            cum2 += (float)BudgetArray[i];

                        if (i >= Dates.Count - ind - 1)
                        {
                            Values[0][1].Add(Dates[i], cum1);
                            Values[1][1].Add(Dates[i], cum2);
                        }
                        else
                        {
                            Values[0][0].Add(Dates[i], cum1);
                            Values[1][0].Add(Dates[i], cum2);
                        }
                    }
                    if (ind > 0)
                    {
                        Values[0][1].Add(Dates[Dates.Count - 1], cum1);
                        Values[1][1].Add(Dates[Dates.Count - 1], cum2);
                    }
                    else
                    {
                        Values[0][0].Add(Dates[Dates.Count - 1], cum1);
                        Values[1][0].Add(Dates[Dates.Count - 1], cum2);
                    }

                    var Values2 = new Dictionary<DateTime, float>[3];
                    Values2[0] = new Dictionary<DateTime, float>();
                    Values2[1] = new Dictionary<DateTime, float>();
                    doc = Graphs.GraphAccountBalances(Values, Values2, Dates2,
                        "Accumulated: " + ytext, legend, Colors,
                        pnlGraph, out CurrentGraph,
                        CurrentDS.CurrentSettings.TrackToDateTemp,
                        CurrentDS.CurrentSettings.Currency, CurrentDS.CurrentSettings.Currency, null, true, false, pd);
                }
                else
                {
                    doc = Graphs.GraphActualvsBudgetted(CurrentDS, xtext, axisTitle, Dates, IncludeHistory, ActualArray, Avg,
                       pd, BudgetArray, ytext,
                       CurrentDS.CurrentSettings.Currency + "/" + pd,
                       true,
                       pnlGraph, out CurrentGraph,
                       CurrentDS.Settings[0].BudgetDate,
                       CurrentDS.CurrentSettings.Currency,
                       BudgetInterface.Properties.Settings.Default.ShowSceduled);
                }
                return doc;

            }
            catch (Exception)
            {
            }
            return null;
        }
        //
        // Summary: Clears the current account (not a category/debt account)
        //
        // Parameters:
        //   Clear reconciled date
        static public bool ClearAccount(BudDS.AccountRow ac, bool All)
        {
            // Works one level at a time: recent balance details first, then reconciliation
            // details; true is returned only when reconciliation was removed. Account event
            // handlers are switched off before any change.
            if (ac == null)
                return false;
            var ds = ((BudDS)ac.Table.DataSet);
            ds.Account.SwitchHandlersActive(false);
            // && binds tighter than ||, so the test is a last-known date, or a non-null, non-zero
            // last-known balance.
            if (!ac.IsLastKnownDateNull() || !ac.IsLastKnownBalanceNull() && ac.LastKnownBalance != 0)
            {
                ac.RemoveRecent();
                // Without All, clearing the recent details is the only step taken.
                if (!All)
                    return false;
            }
            if (!ac.IsStartDateNull())
            {
                var resp = MessageBox.Show("Do you want to remove all reconciliation details for account '" + ac.Account
                    + "'?\nOr click No to keep the first reconciliation", "Clear Reconciliation",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
                // Yes removes all reconciliation details and No keeps the first reconciliation.
                if (resp == DialogResult.Cancel)
                {
                    ds.Account.SwitchHandlersActive(true);
                    return false;
                }
                ac.RemoveReconcile(resp == DialogResult.Yes);
                return true;
            }
            if (!ac.IsReconciledDateNull())
            {
                if (MessageBox.Show("Do you want to remove reconciliation details for account '"
                    + ac.Account + "'?", "Clear Reconciliation", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.None, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    ds.Account.SwitchHandlersActive(true);
                    return false;
                }
                ac.RemoveReconcile(true);
                return true;
            }
            ds.Account.SwitchHandlersActive(true);
            return false;
        }

        public static Image GetBalanceChangeMini(double Balances, double BalancesEnd)
        {
            // Draws a tiny two-point line from the start balance to the end balance, with a zero
            // line for reference, and returns it as a 60 by 32 image at 200 dpi.
            ZedGraph.ZedGraphControl zg = new ZedGraphControl();
            zg.AutoSize = true;
            PointPairList point = new PointPairList();
            zg.GraphPane.Title.Text = "";
            zg.GraphPane.XAxis.IsVisible = false;
            zg.GraphPane.YAxis.IsVisible = false;
            zg.GraphPane.Legend.IsVisible = false;
            zg.GraphPane.Border.IsVisible = false;
            zg.BorderStyle = BorderStyle.None;
            point.Add(0, Balances);
            point.Add(1, BalancesEnd);
            var clr = Color.Black;
            // The line uses the transfer colour when debts are allowed, black otherwise.
            if (BudgetInterface.Properties.Settings.Default.AllowDebts)
                clr = UI.TransferColor;
            LineItem lC = zg.GraphPane.AddCurve("", point, clr);
            lC.Line.Width = 4;
            
            point = new PointPairList();
            point.Add(0, 0);
            point.Add(1, 0);
            zg.GraphPane.AddCurve("", point, Color.Black);
            zg.AxisChange();
            return zg.GraphPane.GetImage(60, 32, 200);
        }

        /// <summary>
        /// Draws one bar each for Balances[0], [1] and [2] and, when non-zero, [4]; the array needs
        /// at least five entries.
        /// </summary>
        public static Image GetBalanceMini(double[] Balances)
        {
            ZedGraph.ZedGraphControl zg = new ZedGraphControl();
            zg.GraphPane.Fill.Type = FillType.Solid;
            zg.AutoSize = true;
            PointPairList point = new PointPairList();
            zg.GraphPane.Title.Text = "";
            zg.GraphPane.BarSettings.ClusterScaleWidth = 1;
            zg.GraphPane.XAxis.IsVisible = false;
            zg.GraphPane.YAxis.IsVisible = false;
            zg.GraphPane.Legend.IsVisible = false;
            zg.GraphPane.Border.IsVisible = false;
            zg.BorderStyle = BorderStyle.None;
            zg.GraphPane.Margin.All = 0;
            point.Add(0, Balances[0]);
            zg.GraphPane.XAxis.Type = AxisType.Linear;
            zg.GraphPane.AddBar("Accounts", point, Color.Black);

            point = new PointPairList();
            point.Add(0, Balances[1]);
            zg.GraphPane.AddBar("Assets", point, UI.IncomeColor);
            point = new PointPairList();
            point.Add(0, Balances[2]);
            zg.GraphPane.AddBar("Debts", point, UI.ExpenseColor);
            // The Long bar appears only for a non-zero value.
            if (Balances[4] != 0)
            {
                point = new PointPairList();
                point.Add(0, Balances[4]);
                zg.GraphPane.AddBar("Long", point, UI.PlanningColor);
            }
            point = new PointPairList();
            point.Add(0, 0);
            point.Add(0, 0);
            zg.GraphPane.AddCurve("", point, Color.Black);
            zg.GraphPane.Margin.All = 0;
            zg.Dock = DockStyle.Fill;
            zg.AxisChange();
            return (zg).GraphPane.GetImage(60, 32, 200);
        }

        /// <summary>
        /// Draws the original through a colour matrix that gives every output channel 0.3 of red
        /// plus 0.59 of green plus 0.11 of blue, so each pixel turns gray with alpha unchanged.
        /// Example: pure red (255, 0, 0) becomes about (77, 77, 77), and white stays white since
        /// the weights sum to 1.
        /// </summary>
        public static Bitmap MakeGrayscale3(Bitmap original)
        {
            //create a blank bitmap the same size as original 
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image 
            Graphics g = Graphics.FromImage(newBitmap);

            //create the grayscale ColorMatrix 
            ColorMatrix colorMatrix = new ColorMatrix(
               new float[][] 
              {
                 new float[] {.3f, .3f, .3f, 0, 0},
                 new float[] {.59f, .59f, .59f, 0, 0},
                 new float[] {.11f, .11f, .11f, 0, 0},
                 new float[] {0, 0, 0, 1, 0},
                 new float[] {0, 0, 0, 0, 1}
              });

            //create some image attributes 
            ImageAttributes attributes = new ImageAttributes();

            //set the color matrix attribute 
            attributes.SetColorMatrix(colorMatrix);

            //draw the original image on the new image 
            //using the grayscale color matrix 
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
               0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

            //dispose the Graphics object 
            g.Dispose();
            // The caller receives a new bitmap; the original is left unchanged.
            return newBitmap;
        }
    }
}
