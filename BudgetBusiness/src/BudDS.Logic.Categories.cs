using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

namespace BudgetBusiness {

    // Categories, headings and the lookup tables.
    public partial class BudDS {

        /// <summary>
        /// The title lines of a printed list or report: the title with the budget's name, the
        /// budget's print title (budget lists only), the subtitle, and a line the reports fill
        /// with their dates (Titles[3]).
        /// </summary>
        public List<string> GetTitles(bool Budget, string Title, string SubTitle) {
            List<string> Titles = new List<string>();
            Titles.Add(Title + ": " + this.Name);
            if (Budget && !CurrentSettings.IsPrintTitleNull()) {
                Titles.Add(CurrentSettings.PrintTitle);
            } else {
                Titles.Add("");
            }
            Titles.Add(SubTitle);
            Titles.Add("");
            return Titles;
        }

        /// <summary>
        /// Names of the scenarios in use by budget items that are switched on (Active) or off.
        /// </summary>
        public List<string> ActiveScenarios(bool Active) {
            List<string> Names = new List<string>();
            foreach (DataRow dr in Scenario.Select("ScenarioID>0", "Scenario")) {
                ScenarioRow sc = (ScenarioRow)dr;
                if (sc.IsIncludeNull() || sc.Include != Active || sc.IsScenarioNull()) { continue; }
                foreach (ScheduleDetailRow sd in sc.GetScheduleDetailRows()) {
                    if (sd.RowState != DataRowState.Deleted) {
                        Names.Add(sc.Scenario);
                        break;
                    }
                }
            }
            return Names;
        }

        /// <summary>
        /// Budget items in the date range whose own Include differs from what their scenario
        /// says: items switched on although their scenario is off (Included), or items switched
        /// off although their scenario is on or they have none. When scenarios are not listed
        /// (ShowOptions false) every item switched off is named. ShowHeading puts the heading
        /// before each item.
        /// </summary>
        public List<string> IncludedOptions(bool Included, bool ShowOptions, bool ShowHeading, DateRange dr) {
            List<string> Names = new List<string>();
            foreach (DataRow dr1 in ScheduleDetail.Select("", "Heading,CategoryPlusDescription")) {
                ScheduleDetailRow sd = (ScheduleDetailRow)dr1;
                if (sd.IsIncludeNull() || sd.Include != Included) { continue; }
                if (!sd.IsFirstDateNull() && sd.FirstDate >= dr.EndDateExcl) { continue; }
                if (!sd.IsLastDateNull() && sd.LastDate < dr.StartDate) { continue; }
                bool ScenarioIncluded = sd.ScenarioRow == null || (!sd.ScenarioRow.IsIncludeNull() && sd.ScenarioRow.Include);
                if (ShowOptions && ScenarioIncluded == Included) { continue; }
                if (sd.IsCategoryPlusDescriptionNull()) { continue; }
                string Name = sd.CategoryPlusDescription.Trim();
                if (ShowHeading && !sd.IsHeadingNull()) { Name = sd.Heading + ": " + Name; }
                if (!Names.Contains(Name)) { Names.Add(Name); }
            }
            return Names;
        }

        public static List<string> Comments(string Text, string Separator, int Width) {
            return Comments(Text, Separator, Width, null);
        }

        /// <summary>
        /// The lines of a comment or note that start with the filter (a pattern matched at the
        /// start of each line: "." any line, "%" lines starting with %, "[?>]" lines starting
        /// with ? or >), each wrapped at a space to Width characters (0 leaves it whole).
        /// Empty lines are never returned. The lines are added to AppendTo when given.
        /// </summary>
        public static List<string> Comments(string Text, string Separator, int Width, List<string> AppendTo) {
            List<string> Lines = AppendTo;
            if (Lines == null) { Lines = new List<string>(); }
            if (Text == null) { return Lines; }
            foreach (string Line in Text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)) {
                string s = Line.Trim();
                if (s == "" || !Regex.IsMatch(s, "^(?:" + Separator + ")")) { continue; }
                while (Width > 0 && s.Length > Width) {
                    int Cut = s.LastIndexOf(' ', Width);
                    if (Cut <= 0) { Cut = Width; }
                    Lines.Add(s.Substring(0, Cut).TrimEnd());
                    s = s.Substring(Cut).TrimStart();
                }
                if (s != "") { Lines.Add(s); }
            }
            return Lines;
        }

        /// <summary>
        /// Adds Amount to the periods of Dates (period i runs from Dates[i] to Dates[i + 1]) in
        /// MetaData. An amount is counted on its date, or spread by day over the time from its
        /// date to EndDate. Returns the part that falls in the range.
        /// </summary>
        private static float AddToPeriods(List<DateTime> Dates, float[] MetaData, DateTime Date, DateTime EndDate, float Amount) {
            float Total = 0;
            double Days = (EndDate - Date).TotalDays;
            for (int i = 0; i < Dates.Count - 1; i++) {
                float Part = 0;
                if (Days <= 0) {
                    if (Date >= Dates[i] && Date < Dates[i + 1]) { Part = Amount; }
                } else {
                    DateTime From = Date > Dates[i] ? Date : Dates[i];
                    DateTime To = EndDate < Dates[i + 1] ? EndDate : Dates[i + 1];
                    if (To > From) { Part = (float)(Amount * (To - From).TotalDays / Days); }
                }
                MetaData[i] += Part;
                Total += Part;
            }
            return Total;
        }

        /// <summary>
        /// -1 takes every row, 0 only rows without the flag and 1 only rows with it.
        /// </summary>
        private static bool PassesFlag(sbyte Wanted, sbyte Value) {
            return Wanted == -1 || Wanted == Value;
        }
    }

    public partial class BudDS {

        public partial class CategoryDataTable {

            /// <summary>
            /// Combo entries for categories: "(New Category)" (-1), "(None)" (0), then the
            /// categories grouped income, expenses and transfers (cash out and transfers). Each
            /// group starts with an entry of ID -2, -3 or -4 that stands for the group's first
            /// category (ComboFirstCategoryID). Transfers and cash out that have accounts are
            /// offered only when one of them is AccountID (-1 offers all).
            /// </summary>
            public List<CategoryForList> GetComboList(bool IncludeNewCategory, bool IncludeIncomeExpense, bool IncludeTransfer, bool IncludeCash, int AccountID, bool IncludeDebt, bool SortByHeading, bool IncludeNone) {
                List<CategoryForList> lst = new List<CategoryForList>();
                if (IncludeNewCategory) { lst.Add(new CategoryForList(-1, "(New Category)", "(New Category)")); }
                if (IncludeNone) { lst.Add(new CategoryForList(0, "(None)", "(None)")); }
                FirstCategoryPerPaymentType = new Dictionary<short, short>();
                FirstCategoryPerPaymentType.Add(-2, 0);
                FirstCategoryPerPaymentType.Add(-3, 0);
                FirstCategoryPerPaymentType.Add(-4, 0);
                short Group = 0;
                foreach (CategoryRow ct in GetCategoriesSortedAlpha(SortByHeading, true)) {
                    if (ct.IsPaymentTypeIDNull()) { continue; }
                    short CtGroup;
                    switch (ct.PaymentTypeID) {
                        case "A":
                            CtGroup = -2;
                            if (!IncludeIncomeExpense) { continue; }
                            break;
                        case "E":
                            CtGroup = -3;
                            if (!IncludeIncomeExpense) { continue; }
                            break;
                        case "S":
                            CtGroup = -4;
                            if (!IncludeCash) { continue; }
                            break;
                        default:
                            CtGroup = -4;
                            if (!IncludeTransfer) { continue; }
                            break;
                    }
                    if (!IncludeDebt && ct.IsDebtOrInvest) { continue; }
                    if (AccountID != -1 && ct.IsTransfer && !(ct.IsDefaultAccountIDNull() && ct.IsOtherAccountIDNull())
                            && !(!ct.IsDefaultAccountIDNull() && ct.DefaultAccountID == AccountID)
                            && !(!ct.IsOtherAccountIDNull() && ct.OtherAccountID == AccountID)) {
                        continue;
                    }
                    if (CtGroup != Group) {
                        Group = CtGroup;
                        string GroupName = Group == -2 ? "INCOME" : Group == -3 ? "EXPENSES" : "TRANSFERS";
                        lst.Add(new CategoryForList(Group, GroupName, GroupName));
                        FirstCategoryPerPaymentType[Group] = ct.CategoryID;
                    }
                    string Heading = ct.IsHeadingNull() ? "" : ct.Heading + ": ";
                    lst.Add(new CategoryForList(ct.CategoryID, ct.Category, Heading + ct.Category));
                }
                return lst;
            }

            /// <summary>
            /// The first category of the group that a group entry (-2, -3, -4) of the last combo
            /// list stands for; 0 when the group had none.
            /// </summary>
            public short ComboFirstCategoryID(short PaymentTypeNo) {
                if (FirstCategoryPerPaymentType == null || !FirstCategoryPerPaymentType.ContainsKey(PaymentTypeNo)) { return 0; }
                return FirstCategoryPerPaymentType[PaymentTypeNo];
            }

            /// <summary>
            /// The heading for a new debt (Sign -1) or asset (1) category: that of an existing
            /// debt or asset category, else the first expense heading, else 0.
            /// </summary>
            public short DebtAssetHeadingID(int Sign) {
                foreach (CategoryRow ct in this.Rows) {
                    if (ct.RowState != DataRowState.Deleted && ct.CategoryID > 0 && !ct.IsHeadingIDNull()) {
                        if ((Sign < 0 && ct.IsDebt) || (Sign > 0 && ct.IsInvest)) { return ct.HeadingID; }
                    }
                }
                List<HeadingRow> Expenses = ((BudDS)DataSet).Heading.GetHeadingsSorted()[(short)EPaymentType.Expenses];
                if (Expenses.Count > 0) { return Expenses[0].HeadingID; }
                return 0;
            }

            /// <summary>
            /// The categories a null list stands for, as the views pass it for All Categories:
            /// every category but the fixed ones (ID 0 or less).
            /// </summary>
            private List<CategoryRow> AllIfNull(List<CategoryRow> Categories) {
                if (Categories != null) { return Categories; }
                List<CategoryRow> All = new List<CategoryRow>();
                foreach (CategoryRow ct in this.Rows) {
                    if (ct.RowState != DataRowState.Deleted && ct.CategoryID > 0) { All.Add(ct); }
                }
                return All;
            }

            /// <summary>
            /// The budget per month of the categories at BudgetDate (a twelfth of the annual
            /// budget), expenses negative.
            /// </summary>
            public double GetMonthlyBudget(List<CategoryRow> Categories, DateTime BudgetDate) {
                double Total = 0;
                double AnnualBudget;
                Categories = AllIfNull(Categories);
                foreach (CategoryRow ct in Categories) {
                    if (ct.AnnualBudget(BudgetDate, out AnnualBudget)) { Total += AnnualBudget; }
                }
                return Total / 12;
            }

            /// <summary>
            /// Totals of the categories per period of Dates (slot i for Dates[i] to Dates[i + 1]):
            /// payments in Actuals and, with Scheduled, the budgetted and forecast amounts in
            /// Budgets. Without Scheduled the forecasts count with the payments.
            /// </summary>
            public void GetTotals(List<CategoryRow> Categories, int DoSpread, out double[] Actuals, out double[] Budgets, List<DateTime> Dates, EDataType DataType, sbyte OneOff, bool Scheduled) {
                float[] ActualData = new float[Dates.Count];
                float[] BudgetData = new float[Dates.Count];
                bool Valid = false;
                Categories = AllIfNull(Categories);
                foreach (CategoryRow ct in Categories) {
                    ct.CalcActualTotals(Dates, DoSpread, ref ActualData, DateTime.MinValue, DataType, ref Valid, "", OneOff);
                    if (Scheduled) {
                        ct.CalcBudgettedTotals(Dates, DoSpread, ref BudgetData, DateTime.MinValue, ref Valid, "", -1, OneOff);
                        ct.CalcForecastTotals(Dates, DoSpread, EDataType.Forecast, ref BudgetData, DateTime.MinValue, ref Valid, "", -1, OneOff);
                    } else {
                        ct.CalcForecastTotals(Dates, DoSpread, DataType, ref ActualData, DateTime.MinValue, ref Valid, "", -1, OneOff);
                    }
                }
                Actuals = new double[Dates.Count - 1];
                Budgets = new double[Dates.Count - 1];
                for (int i = 0; i < Dates.Count - 1; i++) {
                    Actuals[i] = ActualData[i];
                    Budgets[i] = BudgetData[i];
                }
            }
        }
    }

    public partial class BudDS {

        public partial class CategoryRow {

            /// <summary>
            /// The budget for a year from the budget items switched on at ThisDate, expenses
            /// negative. False when no item has a budget, as for transfers.
            /// </summary>
            public bool AnnualBudget(DateTime ThisDate, out double AnnualBudget) {
                AnnualBudget = 0;
                bool HasBudget = false;
                foreach (ScheduleDetailRow sd in GetScheduleDetailRows()) {
                    if (sd.RowState != DataRowState.Deleted && sd.Include) {
                        double Amount = 0;
                        if (sd.AnnualBudget(ThisDate, ref Amount, false)) {
                            AnnualBudget += Amount;
                            HasBudget = true;
                        }
                    }
                }
                return HasBudget;
            }

            /// <summary>
            /// The category's period: its own, else that of its first regular budget item, else
            /// one period of the budget.
            /// </summary>
            public void GetPeriodicity(out byte nPeriods, out EPeriodicity Periodicity) {
                nPeriods = 1;
                if (!IsPeriodicityNull()) {
                    Periodicity = PeriodicitiesDataTable.Periodicity(this.Periodicity);
                    if (!IsnPeriodsNull()) { nPeriods = this.nPeriods; }
                    return;
                }
                foreach (ScheduleDetailRow sd in GetScheduleDetailRows()) {
                    if (sd.RowState != DataRowState.Deleted && !sd.ScheduleRow.IsPeriodicityNull() && sd.ScheduleRow.Periodicity != "O") {
                        Periodicity = PeriodicitiesDataTable.Periodicity(sd.ScheduleRow.Periodicity);
                        if (!sd.ScheduleRow.IsnPeriodsNull()) { nPeriods = sd.ScheduleRow.nPeriods; }
                        return;
                    }
                }
                Periodicity = ((BudDS)Table.DataSet).Periodicity;
            }

            /// <summary>
            /// The budget at BudgetDate per nPeriods of Periodicity, from the budget items
            /// switched on (IsSaving: -1 all, 0 no savings, 1 savings only).
            /// </summary>
            public float GetBudget(DateTime BudgetDate, EPeriodicity Periodicity, short nPeriods, sbyte IsSaving) {
                float Budget = 0;
                foreach (ScheduleDetailRow sd in GetScheduleDetailRows()) {
                    if (sd.RowState != DataRowState.Deleted && sd.Include && PassesFlag(IsSaving, sd.IsSaving)) {
                        Budget += sd.CalcBudget(BudgetDate, Periodicity, nPeriods);
                    }
                }
                return Budget;
            }

            /// <summary>
            /// Date a payment row is counted on and the end of the time it covers: DoSpread 0
            /// counts on the payment date, 1 on the due date, 2 spreads it from its date over
            /// the periods it pays for (one-offs are never spread).
            /// </summary>
            private static void SpreadDates(int DoSpread, DateTime TranDate, DateTime DueDate, sbyte OneOff, ref DateTime Date, ref DateTime EndDate, Func<DateTime> PeriodEnd) {
                Date = DoSpread == 1 ? DueDate : TranDate;
                EndDate = Date;
                if (DoSpread == 2 && OneOff != 1) { EndDate = PeriodEnd(); }
            }

            private DataRow[] SelectRows(DataTable Table, string Filter) {
                return Table.Select(BudDS.AddCondition("CategoryID=" + CategoryID.ToString(), Filter));
            }

            /// <summary>
            /// Recorded payments of the category over Dates, added per period into MetaData.
            /// Confirmed counts confirmed payments only, Saving and Recorded (the recorded savings
            /// of a report's SAVINGS section) only savings and Expenditure no savings; long
            /// carry-over amounts put aside are not payments. Forecast and OneOff count none
            /// (the forecasts alone, from CalcForecastTotals). ToDate, when given, ends the
            /// payments counted. Valid is set when a payment falls in the range.
            /// </summary>
            public float CalcActualTotals(List<DateTime> Dates, int DoSpread, ref float[] MetaData, DateTime ToDate, EDataType dt, ref bool Valid, string Filter, sbyte OneOff) {
                if (MetaData == null || MetaData.Length < Dates.Count) { MetaData = new float[Dates.Count]; }
                float Total = 0;
                if (dt == EDataType.Forecast || dt == EDataType.OneOff) { return Total; }
                bool SavingRow;
                bool SavingCategory = (dt == EDataType.Saving || dt == EDataType.Recorded || dt == EDataType.Expenditure) && !IsIsSavingNull() && IsSaving;
                foreach (DataRow dr in SelectRows(((BudDS)Table.DataSet).TranDetail, Filter)) {
                    TranDetailRow td = (TranDetailRow)dr;
                    if (td.IsTranDateNull() || !PassesFlag(OneOff, td.OneOff)) { continue; }
                    if (!td.IsLongCOStatusNull() && td.LongCOStatus == 1) { continue; }
                    if (dt == EDataType.Confirmed && (td.IsTranStatusIDNull() || td.TranStatusID != "C")) { continue; }
                    SavingRow = SavingCategory && td.OneOff != 1;
                    if (((dt == EDataType.Saving || dt == EDataType.Recorded) && !SavingRow) || (dt == EDataType.Expenditure && SavingRow)) { continue; }
                    DateTime Date = td.TranDate, EndDate = td.TranDate;
                    SpreadDates(DoSpread, td.TranDate, td.IsTranOrDueDateNull() ? td.TranDate : td.TranOrDueDate, td.OneOff, ref Date, ref EndDate,
                        delegate { return td.TransactionRow.EndDate; });
                    if (ToDate > DateTime.MinValue && Date >= ToDate) { continue; }
                    float Part = AddToPeriods(Dates, MetaData, Date, EndDate, td.Amount);
                    if (Part != 0 || (Dates.Count > 1 && Date >= Dates[0] && Date < Dates[Dates.Count - 1])) { Valid = true; }
                    Total += Part;
                }
                return Total;
            }

            /// <summary>
            /// Amounts the budget set for the category in the past (Budgetted rows) over Dates,
            /// as CalcActualTotals does for payments.
            /// </summary>
            public float CalcBudgettedTotals(List<DateTime> Dates, int DoSpread, ref float[] MetaData, DateTime ToDate, ref bool Valid, string Filter, sbyte IsSaving, sbyte OneOff) {
                if (MetaData == null || MetaData.Length < Dates.Count) { MetaData = new float[Dates.Count]; }
                float Total = 0;
                foreach (DataRow dr in SelectRows(((BudDS)Table.DataSet).Budgetted, Filter)) {
                    BudgettedRow br = (BudgettedRow)dr;
                    if (br.IsTranDateNull() || !PassesFlag(OneOff, br.OneOff) || !PassesFlag(IsSaving, br.IsSaving)) { continue; }
                    DateTime Date = br.TranDate, EndDate = br.TranDate;
                    SpreadDates(DoSpread, br.TranDate, br.TranDate, br.OneOff, ref Date, ref EndDate,
                        delegate { return br.IsPeriodicityNull() ? br.TranDate : BudDS.GetDate(br.TranDate, 1, 1, PeriodicitiesDataTable.Periodicity(br.Periodicity)); });
                    if (ToDate > DateTime.MinValue && Date >= ToDate) { continue; }
                    float Part = AddToPeriods(Dates, MetaData, Date, EndDate, br.Amount);
                    if (Part != 0 || (Dates.Count > 1 && Date >= Dates[0] && Date < Dates[Dates.Count - 1])) { Valid = true; }
                    Total += Part;
                }
                return Total;
            }

            /// <summary>
            /// Forecast payments of the category over Dates, as CalcActualTotals does for
            /// recorded ones. Confirmed and Recorded take no forecasts.
            /// </summary>
            public float CalcForecastTotals(List<DateTime> Dates, int DoSpread, EDataType dt, ref float[] MetaData, DateTime ToDate, ref bool Valid, string Filter, sbyte IsSaving, sbyte OneOff) {
                if (MetaData == null || MetaData.Length < Dates.Count) { MetaData = new float[Dates.Count]; }
                float Total = 0;
                if (dt == EDataType.Confirmed || dt == EDataType.Recorded) { return Total; }
                foreach (DataRow dr in SelectRows(((BudDS)Table.DataSet).Forecast, Filter)) {
                    ForecastRow fr = (ForecastRow)dr;
                    if (fr.IsTranDateNull() || !PassesFlag(OneOff, fr.OneOff) || !PassesFlag(IsSaving, fr.IsSaving)) { continue; }
                    DateTime Date = fr.TranDate, EndDate = fr.TranDate;
                    SpreadDates(DoSpread, fr.TranDate, fr.TranDate, fr.OneOff, ref Date, ref EndDate,
                        delegate { return fr.IsEndDateNull() ? fr.TranDate : fr.EndDate; });
                    if (ToDate > DateTime.MinValue && Date >= ToDate) { continue; }
                    float Part = AddToPeriods(Dates, MetaData, Date, EndDate, fr.Amount);
                    if (Part != 0 || (Dates.Count > 1 && Date >= Dates[0] && Date < Dates[Dates.Count - 1])) { Valid = true; }
                    Total += Part;
                }
                return Total;
            }

            /// <summary>
            /// The average budget per nPeriods of Periodicity from From to ToExcl, from the
            /// budget items switched on (IsSaving: -1 all, 0 no savings, 1 savings only).
            /// </summary>
            public float CalcAverageBudget(DateTime From, DateTime ToExcl, EPeriodicity Periodicity, short nPeriods, bool Smoothing, sbyte IsSaving) {
                float Budget = 0;
                foreach (ScheduleDetailRow sd in GetScheduleDetailRows()) {
                    if (sd.RowState != DataRowState.Deleted && sd.Include && PassesFlag(IsSaving, sd.IsSaving)) {
                        Budget += sd.CalcAverageAmount(From, ToExcl, Periodicity, nPeriods, Smoothing);
                    }
                }
                return Budget;
            }

            /// <summary>
            /// Carry-overs of the category since FromDate: the short carry-overs available now
            /// (CarryOver), the long carry-over put aside (LongCarryOver), and the date the next
            /// carry-over becomes available if earlier than CarryOverDate.
            /// </summary>
            public void GetCarryOver(ref float CarryOver, ref float LongCarryOver, ref DateTime CarryOverDate, DateTime FromDate) {
                foreach (TranDetailRow td in GetTranDetailRows()) {
                    if (td.RowState == DataRowState.Deleted || td.IsTranOrDueDateNull() || td.TranOrDueDate < FromDate) { continue; }
                    if (!td.IsLongCOStatusNull() && td.LongCOStatus > 0) {
                        LongCarryOver += td.Amount;
                    } else if (!td.IsIsCarryOverNull() && td.IsCarryOver) {
                        if (td.TranOrDueDate <= DateTime.Today) {
                            CarryOver += td.Amount;
                        } else if (td.TranOrDueDate < CarryOverDate) {
                            CarryOverDate = td.TranOrDueDate;
                        }
                    }
                }
            }

            /// <summary>
            /// Total of the category's payments due from FromDate up to ToDate (including ToDate
            /// when ToDateIncluded) that are not confirmed, adjusted, imported, zero or journal.
            /// When there are any, HasOverdue is set and OverdueDate lowered to the earliest.
            /// </summary>
            public float Getoverdue(DateTime ToDate, bool ToDateIncluded, ref DateTime OverdueDate, ref bool HasOverdue, DateTime FromDate) {
                float Total = 0;
                foreach (TranDetailRow td in GetTranDetailRows()) {
                    if (td.RowState == DataRowState.Deleted || td.IsTranOrDueDateNull() || td.Amount == 0) { continue; }
                    if (!td.IsTranStatusIDNull() && (td.TranStatusID == "C" || td.TranStatusID == "T")) { continue; }
                    if ((!td.IsIsImportedNull() && td.IsImported) || (!td.IsAccountTypeIDNull() && td.AccountTypeID == "J")) { continue; }
                    DateTime Due = td.TranOrDueDate;
                    if (Due < FromDate || Due > ToDate || (!ToDateIncluded && Due == ToDate)) { continue; }
                    Total += td.Amount;
                    HasOverdue = true;
                    if (Due < OverdueDate) { OverdueDate = Due; }
                }
                return Total;
            }

            public DateRange GetPeriodsInRange(DateRange dr) {
                byte nPeriods;
                EPeriodicity Periodicity;
                GetPeriodicity(out nPeriods, out Periodicity);
                return GetPeriodsInRange(dr, nPeriods, Periodicity);
            }

            /// <summary>
            /// The whole periods of nPeriods x Periodicity inside the range, counted from the
            /// date of the category's first regular budget item (else from the range start). A
            /// one-off period leaves the range as it is.
            /// </summary>
            public DateRange GetPeriodsInRange(DateRange dr, int nPeriods, EPeriodicity Periodicity) {
                if (Periodicity == EPeriodicity.OneOff || Periodicity == EPeriodicity.NoTotal || Periodicity == EPeriodicity.ForEach) { return dr; }
                DateTime Start = dr.StartDate;
                foreach (ScheduleDetailRow sd in GetScheduleDetailRows()) {
                    if (sd.RowState != DataRowState.Deleted && !sd.ScheduleRow.IsPeriodicityNull() && sd.ScheduleRow.Periodicity != "O" && !sd.ScheduleRow.IsNextDateNull()) {
                        Start = sd.ScheduleRow.NextDate;
                        break;
                    }
                }
                List<DateTime> Dates = new List<DateTime>();
                DateTime d = BudDS.GetDateOnorAfterDate(dr.StartDate, Start, (byte)nPeriods, Periodicity);
                while (d <= dr.EndDateExcl) {
                    Dates.Add(d);
                    d = BudDS.GetDateOnorAfterDate(d.AddDays(1), Start, (byte)nPeriods, Periodicity);
                }
                return new DateRange(Dates, Periodicity, (short)nPeriods);
            }

            /// <summary>
            /// The category's budget items in the order of their descriptions.
            /// </summary>
            public List<ScheduleDetailRow> GetScheduleDetailRowsSorted() {
                List<ScheduleDetailRow> lst = new List<ScheduleDetailRow>();
                foreach (ScheduleDetailRow sd in GetScheduleDetailRows()) {
                    if (sd.RowState != DataRowState.Deleted) { lst.Add(sd); }
                }
                lst.Sort(delegate(ScheduleDetailRow a, ScheduleDetailRow b) {
                    int c = string.Compare(a.IsCategoryPlusDescriptionNull() ? "" : a.CategoryPlusDescription,
                        b.IsCategoryPlusDescriptionNull() ? "" : b.CategoryPlusDescription, StringComparison.CurrentCultureIgnoreCase);
                    return c != 0 ? c : a.DetailID.CompareTo(b.DetailID);
                });
                return lst;
            }

            /// <summary>
            /// Keeps the period and accounts usable: a periodicity gets a count, a carry-over
            /// category (its carry-overs are made per period) gets a periodicity, and a transfer
            /// cannot have the same account at both ends.
            /// </summary>
            public void CheckPeriodAccount() {
                if (!IsPeriodicityNull() && IsnPeriodsNull()) { nPeriods = 1; }
                if (IsCarryOver && IsPeriodicityNull()) {
                    byte n;
                    EPeriodicity p;
                    GetPeriodicity(out n, out p);
                    Periodicity = ((char)p).ToString();
                    nPeriods = n;
                }
                if (!IsPaymentTypeIDNull() && PaymentTypeID == "T" && !IsDefaultAccountIDNull() && !IsOtherAccountIDNull() && DefaultAccountID == OtherAccountID) {
                    SetOtherAccountIDNull();
                }
            }

            /// <summary>
            /// A payment of the category changed from FromDate, so its forecasts are made again.
            /// </summary>
            public void NeedsRecalculatingFrom(DateTime FromDate) {
                ((BudDS)Table.DataSet).CategoryNeedsForecasting(this);
            }

            /// <summary>
            /// The fixed "(New Category)" and "(None)" rows cannot be deleted. Otherwise reports
            /// (adding to the counts) whether the category has data, its active budget items,
            /// confirmed payments and import rules, all of which go with it.
            /// </summary>
            public bool CanBeDeleted(ref bool blnUsed, ref int ActiveItems, ref int ConfirmedPayments, ref bool HasRules) {
                if (CategoryID <= 0) { return false; }
                BudDS ds = (BudDS)Table.DataSet;
                blnUsed = blnUsed ||
                    (ds.ScheduleDetail.Select("CategoryID=" + CategoryID).Length > 0) ||
                    (ds.TranDetail.Select("CategoryID=" + CategoryID).Length > 0) ||
                    (ds.Budgetted.Select("CategoryID=" + CategoryID).Length > 0) ||
                    (ds.ImportMatch.Select("CategoryID=" + CategoryID).Length > 0);
                ActiveItems += ds.ScheduleDetail.Select("CategoryID=" + CategoryID + " AND Include AND Amount<>0").Length;
                ConfirmedPayments += ds.TranDetail.Select("CategoryID=" + CategoryID + " AND TranStatusID='C'").Length;
                HasRules = ds.ImportMatch.Select("CategoryID=" + CategoryID).Length > 0 ? true : HasRules;
                return true;
            }

            /// <summary>
            /// Deletes what belongs to the category before it is deleted: budget items (with
            /// their schedule when it has no other category), payments (with their transaction
            /// when it has no other category), budgetted amounts, forecasts and import rules.
            /// Unmatched bank payments and accounts in arrears on it let it go.
            /// </summary>
            public void DeleteData() {
                BudDS ds = (BudDS)Table.DataSet;
                List<DataRow> itmList = new List<DataRow>();
                foreach (ScheduleDetailRow sd in GetScheduleDetailRows()) {
                    if (sd.RowState == DataRowState.Deleted) { continue; }
                    if (sd.ScheduleRow != null && OnlyThisCategory(sd.ScheduleRow.GetScheduleDetailRows())) {
                        ds.Schedule.DeleteScedule(sd.ScheduleRow);
                    } else {
                        itmList.Add(sd);
                    }
                }
                foreach (TranDetailRow td in GetTranDetailRows()) {
                    if (td.RowState == DataRowState.Deleted) { continue; }
                    itmList.Add(td);
                    if (td.TransactionRow != null && OnlyThisCategory(td.TransactionRow.GetTranDetailRows()) && !itmList.Contains(td.TransactionRow)) {
                        itmList.Add(td.TransactionRow);
                    }
                }
                itmList.AddRange(GetBudgettedRows());
                itmList.AddRange(GetForecastRows());
                itmList.AddRange(GetImportMatchRows());
                foreach (BankPaymentRow bp in GetBankPaymentRows()) {
                    bp.SetCategoryIDNull();
                }
                foreach (AccountRow ar in ds.Account.Select("ArrearsCategoryID=" + CategoryID)) {
                    ar.SetArrearsCategoryIDNull();
                }
                foreach (DataRow dr in itmList) {
                    if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached) { dr.Delete(); }
                }
                ds.Forecast.AcceptChanges();
            }

            private bool OnlyThisCategory(DataRow[] Rows) {
                foreach (DataRow dr in Rows) {
                    if (dr.RowState != DataRowState.Deleted && !dr["CategoryID"].Equals(CategoryID)) { return false; }
                }
                return true;
            }

            /// <summary>
            /// Whether a budget item of the category is in use at From.
            /// </summary>
            public bool IsActive(DateTime From) {
                foreach (ScheduleDetailRow sd in GetScheduleDetailRows()) {
                    if (sd.RowState != DataRowState.Deleted && sd.IsActive(From, false)) { return true; }
                }
                return false;
            }

            /// <summary>
            /// Whether a budget item of the category is in use between From and ToExcl.
            /// </summary>
            public bool IsActive(DateTime From, DateTime ToExcl) {
                foreach (ScheduleDetailRow sd in GetScheduleDetailRows()) {
                    if (sd.RowState != DataRowState.Deleted && sd.IsActive(From, ToExcl, false)) { return true; }
                }
                return false;
            }

            /// <summary>
            /// How often the category's payments come, like the frequency of a payment ("1
            /// Month", "One-off"), with "Carry Over" for carry-over categories. The long form
            /// adds the category type.
            /// </summary>
            public string FreqDescription(bool Short) {
                BudDS ds = (BudDS)Table.DataSet;
                byte n;
                EPeriodicity p;
                GetPeriodicity(out n, out p);
                string Description;
                PeriodicitiesRow pr = ds.Periodicities.FindByPeriodicity(((char)p).ToString());
                if (p == EPeriodicity.OneOff) {
                    Description = "One-off";
                } else {
                    Description = n.ToString() + " " + (pr == null ? p.ToString() : pr.Description);
                }
                if (IsCarryOver) { Description += " Carry Over"; }
                if (!Short && !IsCategoryTypeIDNull()) {
                    CategoryTypeRow tr = ds.CategoryType.FindByCategoryTypeID(CategoryTypeID);
                    if (tr != null) { Description += " (" + tr.CategoryType + ")"; }
                }
                return Description;
            }

            public string GetWebsite() {
                if (IsWebsiteNull() || Website.Trim() == "http://") { return ""; }
                return Website.Trim();
            }

            /// <summary>
            /// The debt account whose arrears are paid through this category.
            /// </summary>
            public AccountRow ArrearsDebt {
                get {
                    foreach (AccountRow ar in ((BudDS)Table.DataSet).Account.Select("ArrearsCategoryID=" + CategoryID)) {
                        return ar;
                    }
                    return null;
                }
            }

            /// <summary>
            /// A debt, repaid or interest only ('D', 'O').
            /// </summary>
            public bool IsDebt {
                get { return CategoryDebt == ECategoryDebt.Debt || CategoryDebt == ECategoryDebt.DebtInterestOnly; }
            }

            /// <summary>
            /// An asset or investment ('V').
            /// </summary>
            public bool IsInvest {
                get { return CategoryDebt == ECategoryDebt.Asset; }
            }

            /// <summary>
            /// A debt, asset or overdraft interest ('D', 'O', 'V', 'I'): a category with a debt or
            /// asset account of its own (OtherAccountID).
            /// </summary>
            public bool IsDebtOrInvest {
                get { return IsDebtWithBalance || CategoryDebt == ECategoryDebt.Account_ODInterest; }
            }

            /// <summary>
            /// A debt or asset whose balance the category's account carries ('D', 'O', 'V').
            /// </summary>
            public bool IsDebtWithBalance {
                get { return IsDebt || IsInvest; }
            }

            /// <summary>
            /// -1 for expenses, so they read positive, and 1 otherwise.
            /// </summary>
            public float PaymentTypeSign {
                get { return PaymentType == EPaymentType.Expenses ? -1 : 1; }
            }

            /// <summary>
            /// The usual accounts of a transfer: default, then other.
            /// </summary>
            public short[] TransferAccounts {
                get { return new short[] { DefaultAccountID, OtherAccountID }; }
            }
        }
    }

    public partial class BudDS {

        public partial class HeadingDataTable {

            /// <summary>
            /// Total annual budget of the headings of a payment type (see HeadingRow.AnnualBudget).
            /// </summary>
            public float AnnualBudget(DateTime ThisDate, EPaymentType PaymentType, int DoSpread) {
                float Total = 0;
                foreach (HeadingRow hr in this.Rows) {
                    if (hr.RowState != DataRowState.Deleted && hr.HeadingID > 0 && !hr.IsPaymentTypeIDNull() && hr.PaymentType == PaymentType) {
                        Total += hr.AnnualBudget(ThisDate, DoSpread);
                    }
                }
                return Total;
            }

            private static readonly string[] DefaultColors = { "LightSkyBlue", "LightGreen", "Khaki", "LightPink", "Plum", "PeachPuff",
                "Aquamarine", "LightSalmon", "Thistle", "PaleGoldenrod", "LightSteelBlue", "Wheat" };

            /// <summary>
            /// The colour chosen for the heading (a colour name), else a default colour that
            /// follows the heading's place in the table.
            /// </summary>
            public System.Drawing.Color GetHeadingColor(HeadingRow hr) {
                // A group deleted since the last save keeps its place in Rows until then.
                if (hr == null || hr.RowState == DataRowState.Deleted) { return System.Drawing.Color.White; }
                if (!hr.IsHeadingColorNull()) {
                    System.Drawing.Color c = System.Drawing.Color.FromName(hr.HeadingColor);
                    if (c.IsKnownColor) { return c; }
                }
                int i = this.Rows.IndexOf(hr);
                if (i < 0) { i = 0; }
                return System.Drawing.Color.FromName(DefaultColors[i % DefaultColors.Length]);
            }

            /// <summary>
            /// The headings of each payment type 0 to 3 (every key present), in the order of Seq
            /// then name, leaving out the fixed headings (HeadingID 0 or less).
            /// </summary>
            public Dictionary<short, List<HeadingRow>> GetHeadingsSorted() {
                Dictionary<short, List<HeadingRow>> Headings = new Dictionary<short, List<HeadingRow>>();
                for (short i = 0; i < 4; i++) { Headings.Add(i, new List<HeadingRow>()); }
                foreach (HeadingRow hr in this.Select("", "Seq,Heading")) {
                    if (hr.HeadingID <= 0 || hr.IsPaymentTypeIDNull()) { continue; }
                    short PaymentType = (short)hr.PaymentType;
                    if (Headings.ContainsKey(PaymentType)) { Headings[PaymentType].Add(hr); }
                }
                return Headings;
            }

            /// <summary>
            /// Tells the views that headings (or what they show) have changed.
            /// </summary>
            public void NotifyChange() {
                if (OnHeadingChanged != null) {
                    OnHeadingChanged(this, EventArgs.Empty);
                }
            }
        }
    }

    public partial class BudDS {

        public partial class HeadingRow {

            /// <summary>
            /// The annual budget of the heading's categories at ThisDate, expenses negative; with
            /// DoSpread, the average budget over the year from ThisDate with smoothing.
            /// </summary>
            public float AnnualBudget(DateTime ThisDate, int DoSpread) {
                float Total = 0;
                double Budget;
                foreach (CategoryRow ct in GetCategoryRows()) {
                    if (ct.RowState == DataRowState.Deleted) { continue; }
                    if (DoSpread == 0) {
                        if (ct.AnnualBudget(ThisDate, out Budget)) { Total += (float)Budget; }
                    } else {
                        Total += ct.CalcAverageBudget(ThisDate, ThisDate.AddYears(1), EPeriodicity.Yearly, 1, true, -1);
                    }
                }
                return Total;
            }

            /// <summary>
            /// The heading's categories by name, leaving out the fixed ones (ID 0 or less).
            /// </summary>
            public List<CategoryRow> GetCategoryRowsSorted() {
                List<CategoryRow> lst = new List<CategoryRow>();
                foreach (CategoryRow ct in GetCategoryRows()) {
                    if (ct.RowState != DataRowState.Deleted && ct.CategoryID > 0) { lst.Add(ct); }
                }
                lst.Sort(delegate(CategoryRow a, CategoryRow b) {
                    int c = string.Compare(a.IsCategoryNull() ? "" : a.Category, b.IsCategoryNull() ? "" : b.Category, StringComparison.CurrentCultureIgnoreCase);
                    return c != 0 ? c : a.CategoryID.CompareTo(b.CategoryID);
                });
                return lst;
            }
        }
    }

    public partial class BudDS {

        public partial class CategoryDebtRow {

            /// <summary>
            /// A question when the balance has the unusual sign for this kind of debt or asset
            /// (assets are positive, debts negative), else "".
            /// </summary>
            public string ReverseBalance(float Balance) {
                switch (this.CategoryDebtID) {
                    case "V":
                        if (Balance < 0) { return "An asset usually has a positive balance.\nDo you want to make it " + (-Balance).ToString("#,##0.00") + "?"; }
                        break;
                    case "D":
                    case "O":
                    case "I":
                        if (Balance > 0) { return "A debt usually has a negative balance.\nDo you want to make it " + (-Balance).ToString("#,##0.00") + "?"; }
                        break;
                }
                return "";
            }
        }
    }

    public partial class BudDS {

        public partial class ScenarioRow {

            /// <summary>
            /// Sets blnUsed when budget items use the scenario.
            /// </summary>
            public void CanBeDeleted(ref bool blnUsed) {
                foreach (ScheduleDetailRow sd in GetScheduleDetailRows()) {
                    if (sd.RowState != DataRowState.Deleted) { blnUsed = true; }
                }
            }

            /// <summary>
            /// Takes the scenario off the budget items that use it.
            /// </summary>
            public void RemoveAsChild() {
                foreach (ScheduleDetailRow sd in GetScheduleDetailRows()) {
                    if (sd.RowState != DataRowState.Deleted) { sd.SetScenarioIDNull(); }
                }
            }
        }
    }

    public partial class BudDS {

        public partial class PaymentTypeDataTable {

            /// <summary>
            /// The payment type stored as 'A' (income), 'E', 'S' (cash out) or 'T'; None for any
            /// other.
            /// </summary>
            public static EPaymentType PaymentType(string PaymentTypeID) {
                switch (PaymentTypeID) {
                    case "A":
                        return EPaymentType.Income;
                    case "E":
                        return EPaymentType.Expenses;
                    case "S":
                        return EPaymentType.Cash_Out;
                    case "T":
                        return EPaymentType.Transfers;
                    default:
                        return EPaymentType.None;
                }
            }

            public static string PaymentTypeID(EPaymentType PaymentType) {
                switch (PaymentType) {
                    case EPaymentType.Income:
                        return "A";
                    case EPaymentType.Expenses:
                        return "E";
                    case EPaymentType.Cash_Out:
                        return "S";
                    case EPaymentType.Transfers:
                    case EPaymentType.TransferNeg:
                        return "T";
                    default:
                        return "";
                }
            }
        }
    }

    public partial class BudDS {

        public partial class PeriodicitiesDataTable {

            /// <summary>
            /// The periodicity stored as its letter ("M" monthly), in either case as the database
            /// compares it ("m" is monthly too).
            /// </summary>
            public static EPeriodicity Periodicity(string PeriodicityID) {
                return (EPeriodicity)char.ToUpperInvariant(PeriodicityID[0]);
            }
        }
    }

    public partial class BudDS {

        public partial class AccountTypeDataTable {

            /// <summary>
            /// A short name of the account type for report columns.
            /// </summary>
            public static string Abbrev(EAccountType AccountType) {
                switch ((char)AccountType) {
                    case 'S':
                        return "Cash";
                    case 'B':
                        return "Bank";
                    case 'C':
                        return "Card";
                    case 'J':
                        return "Jnl";
                    case 'L':
                        return "Loan";
                    case 'O':
                        return "O/D";
                    case 'V':
                        return "Inv";
                    default:
                        return ((char)AccountType).ToString();
                }
            }

            /// <summary>
            /// The name of an account group (AccountGroup 0 accounts, -1 debts, 1 assets); the
            /// reports add the plural "S".
            /// </summary>
            public static string AccountGroup(short AccountGroup) {
                switch (AccountGroup) {
                    case -1:
                        return "Debt";
                    case 1:
                        return "Asset";
                    default:
                        return "Account";
                }
            }
        }
    }

    public partial class BudDS {

        public partial class TranStatusDataTable {

            /// <summary>
            /// The letter a transaction status is stored as.
            /// </summary>
            public static string TranStatusID(ETranStatus TranStatus) {
                return ((char)TranStatus).ToString();
            }
        }
    }

}
