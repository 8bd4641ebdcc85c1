/*
 * Static helpers for the budget program's forms, in four groups: saving and restoring grid column
 * layouts, evaluating typed arithmetic in text boxes and grid cells, MD5 hex hashing, and building
 * date ranges and summary figures for the dashboard. Grid layouts round-trip as a StringCollection
 * of "DisplayIndex,Width,Visible,Name" strings: SaveColumns writes them and SetupGridColumns reads
 * them back. The date helpers turn a BudDS dataset's settings into DateRange objects. Getbalances,
 * GetForecastSpending, GetBudgetAmounts, GetTracking and CalcNet use those ranges to fill ref or
 * out arrays of figures, captions and colours for display.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Data;
using System.Collections.Specialized;
using BudgetBusiness;
using System.Drawing;
using System.Collections.Generic;
using System.Security.Cryptography;
using ZedGraph;
using System.Text;


namespace BudgetInterface
{
    /// <summary>
    /// Holds no state; every member is static and works only on the arguments and the application
    /// settings it reads.
    /// </summary>
    class Utils
    {


        /// <summary>
        /// Returns a caption fragment with a leading space so callers can append it to a title. A
        /// ShowSpread of 0 gives " No Smoothing" only when SHowIfNone is true, otherwise an empty
        /// string. Values other than 0, 1 and 2 also give an empty string.
        /// </summary>
        public static string GetSmoothTitle(int ShowSpread, Boolean SHowIfNone)
        {
            switch (ShowSpread)
            {
                case 0:
                    if (!SHowIfNone) { return ""; }
                    return " No Smoothing";
                case 1:
                    return " On Due Date";
                case 2:
                    return " With Smoothing";
                default:
                    return ""; ;
            }
        }


        /// <summary>
        /// Returns true when the saved layout cannot be applied, and then sets the caller's list to
        /// null through the ref parameter. A null list also returns true. It returns false only
        /// when every saved entry has at least four fields and names an existing column, and every
        /// grid column is named in the list.
        /// </summary>
        private static Boolean RemoveGridSettingIfDifferent(DataGridView grd, ref StringCollection lstColumns)

        {
            if (lstColumns == null) { return true; }

            Boolean ColumnsDiffer = false;

            List<string> lstColumnName = new List<string>();
            for (int i = 0; i < lstColumns.Count; i++)
            {
                // Field 3 is the column name, in the format SaveColumns writes. An entry with
                // fewer than four fields counts as a mismatch.
                string[] ss = lstColumns[i].Split(new char[] { ',' });

                if (ss.Length < 4 || !(grd.Columns.Contains(ss[3])))
                {
                    ColumnsDiffer = true;
                    break;
                }
                lstColumnName.Add(ss[3]);
            }

            // The reverse check catches grid columns added since the layout was saved, which the
            // first loop cannot see.
            foreach (DataGridViewColumn GridCol in grd.Columns)
            {
                if (!(lstColumnName.Contains(GridCol.Name)))
                {
                    ColumnsDiffer = true;
                    break;
                }

            }

            if (!(ColumnsDiffer)) { return false; }
            lstColumns = null;
            return true;
        }




        public static string AppFolder()
        {
            // CodeBase is a URI string, so the directory still carries its "file:" scheme and
            // leading separators. The next lines strip both and leave a plain local path.
            string MyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
            if (MyPath.IndexOf("file:") == 0) { MyPath = MyPath.Substring(5); }
            // Strips every leading slash or backslash, not just one, so any number of separators
            // after the scheme is removed.
            while (MyPath.IndexOf(@"\") == 0 || MyPath.IndexOf("/") == 0)
            {
                MyPath = MyPath.Substring(1);
            }
            return (MyPath);
        }
        /// <summary>
        /// Replaces the box text with the evaluated and formatted value, or with an empty string
        /// when the input is blank or invalid. It returns true only when something usable is left.
        /// </summary>
        public static bool CheckCalc(TextBox TextBox)
        {
            TextBox.Text = CheckCalc(TextBox.Text);
            if (TextBox.Text != "") { return true; } else { return false; }
        }
        /// <summary>
        /// A plain number is returned with two decimals, so "1234.5" gives "1,234.50". Any other
        /// input is evaluated as a DataTable column expression, and the result is shown to the user
        /// and copied to the clipboard. Blank or invalid input returns an empty string.
        /// </summary>
        public static string CheckCalc(string Value)
        {
            try
            {
                if (Value.Trim() == "") { return ""; }
                float aa = 0;
                // float.TryParse accepts thousands separators, so "1,000" takes this path and
                // never reaches the expression evaluator.
                if (float.TryParse(Value, out aa)) { return aa.ToString("#,##0.00"); }


                DataTable dt = new DataTable();
                // A computed decimal column is used as the calculator. Setting its Expression and
                // adding one row makes the DataTable evaluate the arithmetic.
                DataColumn dc = dt.Columns.Add("Test", typeof(decimal), "");
                
                string Amount = Value;
                // An optional leading "=" is dropped, so "=10/4" and "10/4" give the same result.
                if (Value.Substring(0, 1) == "=") {Amount=Value.Substring(1);}

                try
                {
                    // Commas are removed before evaluation so grouped numbers work in expressions.
                    // For example, "1,000*2" becomes "1000*2", which gives 2000 and is returned as
                    // "2,000".
                    dc.Expression = Amount.Replace(",", "");
                    DataRow dr = dt.NewRow();
                    dt.Rows.Add(dr);
                    // A calculated result uses "#,##0.##", so 10/4 returns "2.5". Plain numbers
                    // returned above always show two decimals.
                    Value = ((decimal)(dr["Test"])).ToString("#,##0.##");
                    Amount += " = " + Value;

                    // Clipboard failures are ignored so that a busy clipboard cannot stop the
                    // result being shown and returned.
                    try { Clipboard.Clear(); Clipboard.SetText(Amount); }
                    catch { }
                    MessageBox.Show(Amount + "\n\n(Also copied to clipboard).", "Calculation");
                    return Value;
                }
                catch { MessageBox.Show("You must enter a number, or a calculation that results in a number", "Not a Number"); }

            }
            catch { }

            return "";
        }
        /// <summary>
        /// Cell-validating helper. It returns true to accept the entry and false to reject it. Only
        /// columns whose name contains "Amount" or "Balance" are checked; all other columns are
        /// accepted unchanged.
        /// </summary>
        public static Boolean CheckCalc(DataGridView grd, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (!(grd.Columns[e.ColumnIndex].Name.Contains("Amount")) && !(grd.Columns[e.ColumnIndex].Name.Contains("Balance")))
                { return true; }

                if (e.FormattedValue.ToString() == "") { return true; }

                float aa = 0;
                
                DataGridViewCell cell = grd.CurrentCell;  
                // A whitespace-only entry is accepted as an empty cell: the edit is cancelled and
                // the cell is set to DBNull.
                if (e.FormattedValue.ToString().Trim() == "")
                {  
                    grd.CancelEdit();
                    cell.Value = DBNull.Value; 
                    return ( true); 
                }
                // A plain number is accepted as typed, and the grid's own parsing stores it.
                if (float.TryParse(e.FormattedValue.ToString(), out aa)) {  return true; }


                DataTable dt = new DataTable();
                DataColumn dc = dt.Columns.Add("Test", typeof(decimal), "");
                string s = e.FormattedValue.ToString();
                if (s == "") { return false; }
                if (s.Substring(0, 1) == "=") { s = s.Substring(1); }
                dc.Expression = s.Replace(",", "");
                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);
                // The pending edit is cancelled before the computed value is assigned, so the
                // typed expression text is not committed over it. EndEdit then finishes the edit
                // with the new value.
                grd.CancelEdit();
                // The result is rounded to two places and stored as a float. For example, "=100/3"
                // stores 33.33.
                cell.Value = (float)Math.Round((decimal)(dr["Test"]), 2);
                grd.EndEdit();
                

                s += " = " + Math.Round((decimal)(dr["Test"]), 2).ToString("#,##0.##");
                try { Clipboard.Clear(); Clipboard.SetText(s); }
                catch { }
                MessageBox.Show(s + "\n\n(Also copied to clipboard).", "Calculation");

                return true;

            }
            catch { MessageBox.Show("You must enter a number in this column, or a calculation that results in a number such as 34*4+2.\nEither change what you have entered or hit the Escape key to cancel.", "Not a Number"); }
                // Reached only when evaluation or cell access throws. Returning false reports the
                // entry as invalid to the caller.
                return false;
        }

        /// <summary>
        /// Applies a full saved layout: both display order and width for every column.
        /// </summary>
        public static void SetupGridColumns(DataGridView grd, ref StringCollection lstColumns)    { SetupGridColumns(grd, ref lstColumns, 0); }
        /// <summary>
        /// With ExcludeFromCol 0, the layout is applied only if it still matches the grid's columns
        /// exactly. A mismatch returns early and leaves the caller's list null. With ExcludeFromCol
        /// greater than 0, the match check and display order are skipped and only widths are set,
        /// for every grid column.
        /// </summary>
        public static void SetupGridColumns(DataGridView grd, ref StringCollection lstColumns, int ExcludeFromCol)
        {
            if (lstColumns == null || lstColumns.Count == 0) { return; }
            if (ExcludeFromCol == 0 && RemoveGridSettingIfDifferent(grd, ref lstColumns)) { return; }

            int Limit = lstColumns.Count;
            // In exclude mode the loop covers all grid columns, because columns from
            // ExcludeFromCol onward have no entry of their own in the saved list.
            if (ExcludeFromCol > 0) { Limit = grd.ColumnCount; }
            try
            {
                for (int i = 0; i < Limit; i++)
                {
                    string[] ss = null;
                    // From ExcludeFromCol onward, each column takes its width from saved entry
                    // ExcludeFromCol-1. For example, with ExcludeFromCol 3 and six columns,
                    // columns 3 to 5 all get entry 2's width.
                    if (ExcludeFromCol > 0 && i >= ExcludeFromCol)
                    {
                        ss = lstColumns[ExcludeFromCol - 1].Split(new char[] { ',' });
                    }
                    else
                    {
                        ss = lstColumns[i].Split(new char[] { ',' });
                    }
                    // Saved entries beyond the grid's column count are skipped rather than
                    // indexed.
                    if (grd.Columns.Count > i)
                    {
                        // Only fields 0 (display index) and 1 (width) are applied; the saved
                        // Visible field is not read here.
                        if (ExcludeFromCol == 0) { grd.Columns[i].DisplayIndex = short.Parse(ss[0]); }
                        grd.Columns[i].Width = short.Parse(ss[1]);
                    }
                }
            }
            catch (System.NullReferenceException) { }
        }

        /// <summary>
        /// Records every column as "DisplayIndex,Width,Visible,Name", in the grid's column order.
        /// SetupGridColumns and RemoveGridSettingIfDifferent read this format back by position.
        /// </summary>
        public static StringCollection SaveColumns(DataGridView grd)
        {
            StringCollection lstColumns = new System.Collections.Specialized.StringCollection();
            try
            {
                foreach (DataGridViewColumn c in grd.Columns)
                {
                    lstColumns.Add(string.Format("{0},{1},{2},{3}", c.DisplayIndex, c.Width, c.Visible, c.Name));
                }
            }
            catch (System.NullReferenceException) { }
            return lstColumns;
        }

        /// <summary>
        /// Builds a short code from chosen characters of the 32-character hex hash. For example,
        /// Digits {0, 5, 31} gives a three-character string. Every index must lie between 0 and 31.
        /// </summary>
        public static string EncrptData(string Text, int[] Digits)
        {
            string EncText = EncrptData(Text);
            string s = "";
            for (int i = 0; i < Digits.Length; i++)
            {
                s += EncText[Digits[i]];
            }
            return (s);

        }

        /// <summary>
        /// Returns the MD5 hash of the ASCII bytes of Text as 32 uppercase hex characters. The same
        /// input always gives the same output, and characters outside ASCII are encoded as '?'
        /// before hashing.
        /// </summary>
        public static string EncrptData(string Text)
        {
            // First convert the password string to a byte array
            MD5 md5 = MD5.Create();
            Byte[] InputBytes = Encoding.ASCII.GetBytes(Text);

            // Hash the password with MD5
            Byte[] OutputBytes = md5.ComputeHash(InputBytes);

            string Result= ByteArrayToHexString(OutputBytes);
            return (Result);
        }

        private static string ByteArrayToHexString(byte[] hash)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // "X2" gives two uppercase hex digits per byte, padding values below 16 with a
                // leading zero.
                sb.Append(hash[i].ToString("X2"));
            }
            return (sb.ToString());
        }

        /// <summary>
        /// The start date depends on the flags. With UseTrackToDate, it is the day after
        /// TrackToDateTemp in history mode and EarliestDate otherwise. Without UseTrackToDate, it
        /// is BudgetDate. The end date is the day after EndDate, so the range excludes its end.
        /// </summary>
        public static DateRange GetFutureDateRange(BudDS ds, Boolean UseTrackToDate)
        {

            EPeriodicity Periodicity = EPeriodicity.Monthly;
             Int16 nMonthsAhead = ds.Settings[0].nMonthsAhead;
             List<DateTime> Dates = new List<DateTime>();
             if (UseTrackToDate)
             {
                 if (ds.HistoryMode)
                 { Dates.Add(ds.CurrentSettings.TrackToDateTemp.AddDays(1)); }

                 else
                 { Dates.Add(ds.EarliestDate); }
             }
             else   { Dates.Add(ds.BudgetDate); }
             Dates.Add(ds.EndDate.AddDays(1));
             // Periodicity is reset to OneOff before FindPeriodicity, which can change both it and
             // nMonthsAhead through their ref parameters. The Monthly starting value is therefore
             // never used.
             Periodicity=EPeriodicity.OneOff;
             BudDS.FindPeriodicity(Dates, ref nMonthsAhead, ref Periodicity);

            return new DateRange(Dates, Periodicity, nMonthsAhead);
        }
        /// <summary>
        /// Runs from 1 January of the track-to date's year, or from FirstDataDate if that is later,
        /// to the day after TrackToDate. This keeps the range from starting before any data exists.
        /// </summary>
        public static DateRange GetYearToDateRange(BudDS ds)
        {
            DateTime StartDate = ds.CurrentSettings.TrackToDate;
            StartDate = new DateTime(StartDate.Year, 1, 1);
            if (!ds.CurrentSettings.IsFirstDataDateNull() && ds.CurrentSettings.FirstDataDate > StartDate)
            { StartDate = ds.CurrentSettings.FirstDataDate; }
            return (new DateRange(StartDate, ds.CurrentSettings.TrackToDate.AddDays(1)));
        }
        public static DateRange GetHistoryDateRange(BudDS ds, Boolean Smoothing)
        {
            // Asks the settings row for its month dates and wraps them in a range. Smoothing is
            // passed through unchanged.
            return (new DateRange(ds.Settings[0].MonthDates(false, Smoothing)));
            

        }

        /// <summary>
        /// Returns false when the range is empty: it has only one date, or it starts on or after
        /// its exclusive end. The message, captioned with Title, is shown only in history mode. A
        /// range starting after today returns true without further checks.
        /// </summary>
        public static Boolean CheckHistoryDateRange(DateRange dr, string Title, BudDS ds)
        {
            if (dr.StartDate > DateTime.Today) { return true; }
            if (dr.Dates.Count == 1 || dr.StartDate >= dr.EndDateExcl)
            {
               
                if (ds.HistoryMode)
                {
                    MessageBox.Show("There is No History to report between the earliest data date, the Track-To date and the number of History months", Title);
                }
                return false;
            }

            return true;
            
        }

      

        /// <summary>
        /// Returns true only when DefaultValue is true and the ShowOptions user setting is off.
        /// </summary>
        public static Boolean ListOptions(Boolean DefaultValue)
        {
            if (!DefaultValue) { return false; }
            if (BudgetInterface.Properties.Settings.Default.ShowOptions) { return false; }
            return true;
        }
        /// <summary>
        /// Returns null when there is no dataset. CombineDates keeps only the first and last dates,
        /// so the range becomes one span instead of per-period steps. This needs GetDates to return
        /// at least one date.
        /// </summary>
        public static DateRange GetDateRange(BudDS ds, EReportPeriod ReportPeriod, float nPeriodsBefore, float nPeriodsAfter, Boolean CombineDates)
        {
            if (ds == null) { return null; }

            EPeriodicity DateRangePeriodicity;
            Int16 DateRangenPeriods;
            DateTime PeriodOneStartDate;
            List<DateTime> lstDates = GetDates(ds, ReportPeriod, nPeriodsBefore, nPeriodsAfter, out DateRangePeriodicity, out DateRangenPeriods, out PeriodOneStartDate, null);
            if (CombineDates)
            {
                List<DateTime> lst2 = new List<DateTime>();
                lst2.Add(lstDates[0]);
                lst2.Add(lstDates[lstDates.Count - 1]);
                lstDates = lst2;
            }

            DateRange dr = new DateRange(lstDates, DateRangePeriodicity, DateRangenPeriods);

            return dr;
    
        }


        public static List<DateTime> GetDates(BudDS ds, EReportPeriod ReportPeriod, float nPeriodsBefore, float nPeriodsAfter)
        {
            EPeriodicity DateRangePeriodicity;
            Int16 DateRangenPeriods;
            DateTime PeriodOneStartDate;
            return GetDates(ds, ReportPeriod, nPeriodsBefore, nPeriodsAfter, out DateRangePeriodicity, out DateRangenPeriods, out PeriodOneStartDate, null);
        }

        /// <summary>
        /// Returns the period boundary dates for the requested report period, and sets the
        /// periodicity and period count that describe them. A missing FirstDataDate is passed on as
        /// DateTime.MinValue. PeriodOneStartDate starts at tomorrow and may be changed by
        /// BudDS.GetDates.
        /// </summary>
        public static List<DateTime> GetDates(BudDS ds, EReportPeriod ReportPeriod, float nPeriodsBefore, float nPeriodsAfter, out EPeriodicity DateRangePeriodicity, out Int16 DateRangenPeriods, out DateTime PeriodOneStartDate
                    , DateRange dr)
        {
            List<DateTime> lstDates = new List<DateTime>();

            DateRangenPeriods = 1;
            DateRangePeriodicity = EPeriodicity.OneOff;

            DateTime FirstDataDate = DateTime.MinValue;
            if (!ds.Settings[0].IsFirstDataDateNull()) { FirstDataDate = ds.Settings[0].FirstDataDate; }


            PeriodOneStartDate = DateTime.Today.AddDays(1);
            switch (ReportPeriod)
            {
                // The budget-date case builds a single one-year period starting at the budget
                // date, with the count left at 1.
                case EReportPeriod.BudgetDate:
                    lstDates.Add(ds.CurrentSettings.BudgetDate);
                    lstDates.Add(ds.CurrentSettings.BudgetDate.AddYears(1));
                    DateRangePeriodicity = EPeriodicity.Yearly; 
                    break;

                case EReportPeriod.Week:
                    DateRangePeriodicity = EPeriodicity.Weekly;
                    lstDates = BudDS.GetDates(ref DateRangePeriodicity, ref DateRangenPeriods, ref PeriodOneStartDate, nPeriodsBefore, nPeriodsAfter, true, FirstDataDate, false, dr);
                    break;
                case EReportPeriod.Fortnight:
                    DateRangePeriodicity = EPeriodicity.Fortnightly;
                    lstDates = BudDS.GetDates(ref DateRangePeriodicity, ref DateRangenPeriods, ref PeriodOneStartDate, nPeriodsBefore, nPeriodsAfter, true, FirstDataDate, false, dr);
                    break;
                case EReportPeriod.Month:
                    DateRangePeriodicity = EPeriodicity.Monthly;
                    // Month is the only case whose seventh argument depends on input: it is true
                    // only when at least one period before is requested. Week, Fortnight and Year
                    // always pass true.
                    lstDates = BudDS.GetDates(ref DateRangePeriodicity, ref DateRangenPeriods, ref PeriodOneStartDate, nPeriodsBefore, nPeriodsAfter
                        , (nPeriodsBefore >= 1), FirstDataDate, true, dr);
                    break;
                case EReportPeriod.PayPeriod:
                    int nMonthsAhead=0;
                    // Pay periods return straight away, so PeriodOneStartDate keeps its default of
                    // tomorrow.
                    return ds.GetPayPeriods(null, nPeriodsBefore, nPeriodsAfter, ref nMonthsAhead, ref DateRangenPeriods, ref DateRangePeriodicity, null, false);
                    
                case EReportPeriod.Year:
                    DateRangePeriodicity = EPeriodicity.Yearly;
                    lstDates = BudDS.GetDates(ref DateRangePeriodicity, ref DateRangenPeriods, ref PeriodOneStartDate, nPeriodsBefore, nPeriodsAfter, true, FirstDataDate, true, dr);
                    break;
                // An unknown period returns an empty list with OneOff periodicity and a count of
                // 1.
                default:
                    break;
            }

            return lstDates;
        }

        /// <summary>
        /// Moving forward generates transactions from the current generated date up to the new
        /// date. Any other date, including the same date, deletes generated transactions from the
        /// new date on. Both branches return OK.
        /// </summary>
        public static DialogResult UpdatePlanning(BudDS CurrentDS, DateTime NewPlanningDate)
        {
            string txt = "Do you want to ";
            if (NewPlanningDate > CurrentDS.CurrentSettings.GeneratedDate)
            { 
                txt += "set the Planning date forward to " + NewPlanningDate.ToString(BudDS.DateFormat)+"?";
                CurrentDS.GenerateTransactions(CurrentDS.CurrentSettings.GeneratedDate, NewPlanningDate, true, true, true, null, false, false);
                return DialogResult.OK;
               
            }
            else
            {
                txt += "set the Planning date back to " + NewPlanningDate.ToString(BudDS.DateFormat);
                CurrentDS.DeleteGeneratedTransactions(NewPlanningDate, true, true, true, null);
                return DialogResult.OK;
              
            }
        }


        /// <summary>
        /// Fills five balance slots and five caption slots. Balances: [0] holds accounts from
        /// GetAccountsByDebt(0), [1] those from GetAccountsByDebt(1), [2] those from
        /// GetAccountsByDebt(-1), [3] the sum of [0] to [2], and [4] the negated long carryover
        /// total. Description: [0] the sum text, [1] the status word, [2] the heading, [3] months
        /// of income, [4] the label. All slots are recreated on each call.
        /// </summary>
        public static void Getbalances(BudDS ds, ref double[] Balances, ref string[] Description, ref string tooltip, ref Color color, DateRange dr, string format, Boolean WithLongCO)
        {
            Description = new string[5];
            Balances = new double[5];
            tooltip = "";
            float CurrentAccountBal = ds.Account.GetOpenBalance(ds.Account.GetAccountsByDebt(0,false), dr.StartDate);
            Balances[0] = CurrentAccountBal;
            float CurrentLOanBal = 0;
            float CurrentCreditBal = 0;
            color = Color.Black;
            tooltip = "All accounts Balance";
            Description[3] = "";

            float Diff = 0;
            float endBal = 0;

            // Only carryover rows with TranSourceid 'l' are counted, and their amounts are
            // subtracted, so [4] has the opposite sign to their sum.
            if (WithLongCO)
            {
                foreach (DataRow dr2 in ds.TranDetail.Select("IsCarryover and TranSourceid='l'"))
                {
                    BudDS.TranDetailRow row = (BudDS.TranDetailRow)dr2;
                    Balances[4] -= row.Amount;
                }
            }
            // A range of one day or less is reported as an opening balance. A longer range is
            // reported as the change from start to end.
            if (dr.nDays <= 1)
            {
                Description[2] = "Open balance @ " + dr.StartDate.ToString(BudDS.DateFormat);
            }
            else
            {
                Description[2] = "Change in balance " + dr.DescribeDateRange("", "");
            }
            if (BudgetInterface.Properties.Settings.Default.AllowDebts)
            {
                Description[4] = "Overall";
                tooltip = "Accounts + Assets - Debts";
                if (Balances[4] != 0) { tooltip += " - LongCO"; }
                CurrentLOanBal = ds.Account.GetOpenBalance(ds.Account.GetAccountsByDebt(1, false), dr.StartDate);
                Balances[1] = CurrentLOanBal;
                CurrentCreditBal = ds.Account.GetOpenBalance(ds.Account.GetAccountsByDebt(-1, false), dr.StartDate);
                Balances[2] = CurrentCreditBal;
               
                // Diff is the combined opening total at the range start, including the carryover
                // slot.
                Diff=CurrentAccountBal + CurrentLOanBal + CurrentCreditBal + (float)Balances[4];

                if (dr.nDays <= 1)
                {
                    EDataType ExpenditureType = EDataType.ExpenditureAndSavings;
                    if (ds.CurrentSettings.AverageBudget) { ExpenditureType = EDataType.ExpenditureAndSavings_OneOffByPeriod; }
                    DateRange dr1 = new DateRange(dr.StartDate, ds.EndDateExcl);
                    float Budget = Reporting.CalcBudget(ds, ExpenditureType, dr1.Dates, EPeriodicity.Monthly, EPaymentType.Income);
                    Description[0] = CurrentAccountBal.ToString(format);
                    Description[0] += " + " + CurrentLOanBal.ToString(format);
                    // Negative balances are shown as subtractions of their absolute value. For
                    // example, accounts 500, slot [1] 0 and slot [2] -200 display "500 + 0 - 200 =
                    // " followed by the currency and 300.
                    Description[0] += " - " + (-CurrentCreditBal).ToString(format);
                    if (Balances[4] != 0) { Description[0] += " - " + (-Balances[4]).ToString(format); }
                    Description[0] += " = " + ds.Currency + Diff.ToString(format);
                    // The months figure is |Diff / Budget| with one decimal. For example, Diff
                    // 3000 and Budget 1200 give "2.5mth income". A zero budget leaves the slot
                    // blank.
                    if (Budget != 0) 
                    {
                        Description[3] = (Math.Abs(Diff / Budget)).ToString("#0.#") + "mth income";                         
                    }
                }
                else
                { tooltip = "Close balance - Open balance = Change";
                // Multi-day ranges recompute the same three groups at the exclusive end date. The
                // caption then shows the opening total, the closing total, and closing minus
                // opening.
                CurrentAccountBal = ds.Account.GetOpenBalance(ds.Account.GetAccountsByDebt(0, false), dr.EndDateExcl);
                CurrentLOanBal = ds.Account.GetOpenBalance(ds.Account.GetAccountsByDebt(1, false), dr.EndDateExcl);
                CurrentCreditBal = ds.Account.GetOpenBalance(ds.Account.GetAccountsByDebt(-1, false), dr.EndDateExcl);
               
                endBal = CurrentAccountBal + CurrentLOanBal + CurrentCreditBal;
                Description[0] = Diff.ToString(format) + " to " + endBal.ToString(format) + " = " + ds.Currency +(endBal-Diff).ToString(format); ;
                }

               
            }
            else
            {
                // Without debts only account balances are used. Slots [1] and [2] stay 0, so [3]
                // equals [0].
                Description[4] = "All Accounts";
                Diff = CurrentAccountBal;
                if (dr.nDays <= 1)
                {
                    Description[0] = ds.Currency + CurrentAccountBal.ToString(format);
                }
                else
                {
                    tooltip = "Close balance - Open balance = Change";
                    endBal = ds.Account.GetOpenBalance(ds.Account.GetAccountsByDebt(0, false), dr.EndDateExcl);
                    Description[0] = Diff.ToString(format) + " to " + endBal.ToString(format) + " = " + ds.Currency + (endBal - Diff).ToString(format); ;
                }

            }

            Balances[3] = Balances[0] + Balances[1] + Balances[2];
            if (dr.nDays <= 1)
            {
                // Totals within half a unit of zero count as "Zero", so rounding leftovers are not
                // labelled as credit or debt.
                if (Math.Abs(Diff) < 0.5)
                { Description[1] = "Zero"; }
                else if (Diff >= 0) { Description[1] = "In Credit"; }
                else
                { color = UI.ExpenseColor; Description[1] = "In Debt"; }
            }
            else
            {
                // For a span, the status compares the closing total with the opening total. Equal
                // totals count as "Better Off".
                if (endBal >= Diff)
                { Description[1] = "Better Off"; }
                else
                {
                    color = UI.ExpenseColor;
                    Description[1] = "Worse Off";
                }
            }
        }


        /// <summary>
        /// Sums income, expense and saving over the range. Expense and saving are negated so they
        /// come back as positive amounts. A null range is replaced with the future range, and that
        /// range is returned to the caller.
        /// </summary>
        public static void GetForecastSpending(BudDS ds, ref double Income, ref double Expense, ref double Saving, ref DateRange dr, ref string Descrip,Boolean UseTrackToDate)
        {
            if (dr == null)
            {
                dr = GetFutureDateRange(ds, UseTrackToDate);
            }
            Descrip = "Total ";
            if (BudgetInterface.Properties.Settings.Default.ReportPerBudgetPeriod) { Descrip = "Per " + ds.Periodicity + " "; }
            // The caption says "Forecast" when the whole range starts after the planning date.
            // Otherwise it may include recorded payments and says "Recorded/Forecast".
            if (dr.StartDate > ds.PlanningDate)
            {
                Descrip += "Forecast Payments ";
            }
            else
            {
                Descrip += "Recorded/Forecast Payments ";
            }
            Descrip += dr.DescribeDateRange("", "") +UI.GetOneOffDescription;
            Income = 0;
            Expense = 0;
            Saving = 0;

             
                Income = Reporting.CalcValue(ds, EDataType.Expenditure, dr, BudgetInterface.Properties.Settings.Default.ReportPerBudgetPeriod, ds.Periodicity, 1, ds.Category.CategoriesOfPaymentType(EPaymentType.Income), 0, 0, UI.GetOneOff);
                    
                Expense = -Reporting.CalcValue(ds, EDataType.Expenditure, dr, BudgetInterface.Properties.Settings.Default.ReportPerBudgetPeriod, ds.Periodicity, 1, ds.Category.CategoriesOfPaymentType(EPaymentType.Expenses), 0, 0, UI.GetOneOff);

                Saving = -Reporting.CalcValue(ds, EDataType.Saving, dr, BudgetInterface.Properties.Settings.Default.ReportPerBudgetPeriod, ds.Periodicity, 1, ds.Category.CategoriesOfPaymentType(EPaymentType.Expenses), 0, 1, -1);
        
        }

        /// <summary>
        /// Budget figures are always calculated per budget period. A null range becomes a
        /// single-date range at the budget date. When AverageBudget is set, it becomes the future
        /// range from the budget date instead, using the one-off-by-period data type. A range
        /// passed in by the caller always uses ExpenditureAndSavings.
        /// </summary>
        public static void GetBudgetAmounts(BudDS ds, ref double Income, ref double Expense, ref double Saving, ref DateRange dr,
                                                                        ref string Descrip)
        {
            Income = 0;
            Expense = 0;
            Saving = 0;

            
            
            Descrip = "Per " + ds.Periodicity + " Budget ";
            EDataType ExpenditureType = EDataType.ExpenditureAndSavings;
            if (dr == null)
            {
                dr = new DateRange(ds.CurrentSettings.BudgetDate);
                if (ds.Settings[0].AverageBudget)
                {
                    ExpenditureType = EDataType.ExpenditureAndSavings_OneOffByPeriod;
                    dr = Utils.GetFutureDateRange(ds, false);
                }
            }
            // A multi-day range is described as an average over the range; a single date as "@"
            // followed by the date.
            if (dr.nDays > 1) { Descrip += "Average " + dr.DescribeDateRange("", ""); }
            else
            {
                Descrip += "@" + dr.StartDate.ToString(BudDS.DateFormat);
            }

            Income = Reporting.CalcValue(ds, ExpenditureType, dr, true, ds.Periodicity, 1
                ,ds.Category.CategoriesOfPaymentType( EPaymentType.Income), 0, -1,-1);
            Expense = -Reporting.CalcValue(ds, ExpenditureType, dr, true, ds.Periodicity, 1
                , ds.Category.CategoriesOfPaymentType(EPaymentType.Expenses), 0, 0, -1);
            Saving = -Reporting.CalcValue(ds, ExpenditureType, dr, true, ds.Periodicity, 1
                , ds.Category.CategoriesOfPaymentType( EPaymentType.Expenses), 0, 1, -1);
        }

        /// <summary>
        /// Builds the tracking caption and lets UI.GetComparisonOverall fill the caption array,
        /// colours, totals and bar. The bar is then given income and the negated expense.
        /// </summary>
        public static  void GetTracking(BudDS ds, ref string[] Description, ref Color[] InExColors
            ,ref IncomeExpenseBar InEx, ref string Descrip, Boolean ByMonth)
        {
            
            Descrip = "Per " + ds.Periodicity;
            if (!BudgetInterface.Properties.Settings.Default.ReportPerBudgetPeriod)
            { Descrip = "Total"; }
            // The smoothing title is asked for without the "No Smoothing" text, and Trim removes
            // the leading space when it is empty. For example, ShowSpread 0 with per-period
            // reporting gives just "Per " followed by the periodicity.
            Descrip = (Utils.GetSmoothTitle(ds.ShowSpread, false) + " " + Descrip).Trim();
            Descrip += UI.GetOneOffDescription;

            // The history range uses smoothed month dates only when ShowSpread is 2.
            DateRange dr = GetHistoryDateRange(ds, (ds.ShowSpread==2));
            Descrip +=" "+ dr.DescribeDateRange("", "");
            
            float IncomeValue=0;
            float ExpenseValue=0;
            UI.GetComparisonOverall(ds, dr, EDataType.Expenditure, out Description, out InExColors, BudgetInterface.Properties.Settings.Default.ReportPerBudgetPeriod, ref IncomeValue,ref ExpenseValue, ref InEx);
            

 
            
            InEx.SetDatasource(IncomeValue, -ExpenseValue);
        }

        /// <summary>
        /// Net is Income - Expense - Saving, so Expense and Saving must arrive as positive amounts.
        /// For example, 3000, 2000 and 500 give a net of 500. A new bar replaces the caller's, fed
        /// with income and expense only.
        /// </summary>
        public static void  CalcNet(double Income, double Expense, double Saving, DateRange dr, 
                    String Currency, out Color[] colors, out String[] Description, ref IncomeExpenseBar InEx, ref string tooltip)
        {
            
            Description = new String[4];
            // Five colours are allocated. Slots [0] to [2] are always set; [3] is set only on a
            // deficit and [4] is never set.
            colors = new Color[5];
            colors[0] = Color.Black;
            colors[1] = Color.Black;
            colors[2] = UI.IncomeColor;
            tooltip = "Income - Expenses";
            double NetAmount =Income- Expense- Saving;


            Description[0] = Income.ToString("#,##0") + " - " + Expense.ToString("#,##0");
            if (Saving != 0)
            {
                Description[0] += " - " + Saving.ToString("#,##0");
                tooltip = "Income - Expenses - Savings";
            }
            // The currency string is placed in front of the number format, so it appears as a
            // prefix of the formatted net amount.
            Description[0] += " = " + NetAmount.ToString(Currency + "#,##0");
            
            Description[1] = UI.GetSurplusDeficit(Income - Expense - Saving, false);
            Description[2] = "";
            Description[3] = "";
            if (Income != 0)
            {
                // The percentage is net divided by income. In the example above, 500 / 3000 shows
                // "17%". A negative share switches slots [2] and [3] to the expense colour.
                double Percent = (Income - Expense - Saving) / Income;
                Description[3] = Percent.ToString("0%");
                if (Percent < 0) { colors[2] = UI.ExpenseColor; colors[3] = UI.ExpenseColor; } 
            }
                else if (Expense > 0) { colors[2] = UI.ExpenseColor; colors[3] = UI.ExpenseColor; }
            
            InEx = new IncomeExpenseBar();
            InEx.SetDatasource(Income, Expense);
        }
    }
}
