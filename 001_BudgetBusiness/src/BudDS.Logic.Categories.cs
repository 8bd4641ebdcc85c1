using System;
using System.Collections.Generic;

namespace BudgetBusiness {

    // Categories, headings and the lookup tables: issue 6.
    public partial class BudDS {
        public List<string> GetTitles(bool WithDates, string Title, string SubTitle) {
            throw new NotImplementedException("issue 6");
        }

        public List<string> ActiveScenarios(bool Active) {
            throw new NotImplementedException("issue 6");
        }

        public List<string> IncludedOptions(bool Included, bool ShowOptions, bool ShowHeading, DateRange dr) {
            throw new NotImplementedException("issue 6");
        }

        public static List<string> Comments(string Text, string Separator, int Width) {
            throw new NotImplementedException("issue 6");
        }

        public static List<string> Comments(string Text, string Separator, int Width, List<string> AppendTo) {
            throw new NotImplementedException("issue 6");
        }
    }

    public partial class BudDS {

        public partial class CategoryDataTable {

            public List<CategoryForList> GetComboList(bool IncludeNewCategory, bool IncludeIncomeExpense, bool IncludeTransfer, bool IncludeCash, int HeadingID, bool IncludeDebt, bool IncludeNone, bool SortByHeading) {
                throw new NotImplementedException("issue 6");
            }

            public short ComboFirstCategoryID(short PaymentTypeNo) {
                throw new NotImplementedException("issue 6");
            }

            public short DebtAssetHeadingID(int Sign) {
                throw new NotImplementedException("issue 6");
            }

            public double GetMonthlyBudget(List<CategoryRow> Categories, DateTime BudgetDate) {
                throw new NotImplementedException("issue 6");
            }

            public void GetTotals(List<CategoryRow> Categories, int DoSpread, out double[] Budgets, out double[] Actuals, List<DateTime> Dates, EDataType DataType, sbyte OneOff, bool Smoothing) {
                throw new NotImplementedException("issue 6");
            }
        }
    }

    public partial class BudDS {

        public partial class CategoryRow {

            public bool AnnualBudget(DateTime ThisDate, out double AnnualBudget) {
                throw new NotImplementedException("issue 6");
            }

            public void GetPeriodicity(out byte nPeriods, out EPeriodicity Periodicity) {
                throw new NotImplementedException("issue 6");
            }

            public float GetBudget(DateTime BudgetDate, EPeriodicity Periodicity, short nPeriods, sbyte IsSaving) {
                throw new NotImplementedException("issue 6");
            }

            public float CalcActualTotals(List<DateTime> Dates, int DoSpread, ref float[] MetaData, DateTime ToDate, EDataType dt, ref bool Valid, string Filter, sbyte OneOff) {
                throw new NotImplementedException("issue 6");
            }

            public float CalcBudgettedTotals(List<DateTime> Dates, int DoSpread, ref float[] MetaData, DateTime ToDate, ref bool Valid, string Filter, sbyte IsSaving, sbyte OneOff) {
                throw new NotImplementedException("issue 6");
            }

            public float CalcForecastTotals(List<DateTime> Dates, int DoSpread, EDataType dt, ref float[] MetaData, DateTime ToDate, ref bool Valid, string Filter, sbyte IsSaving, sbyte OneOff) {
                throw new NotImplementedException("issue 6");
            }

            public float CalcAverageBudget(DateTime From, DateTime ToExcl, EPeriodicity Periodicity, short nPeriods, bool Smoothing, sbyte OneOff) {
                throw new NotImplementedException("issue 6");
            }

            public void GetCarryOver(ref float CarryOver, ref float LongCarryOver, ref DateTime CarryOverDate, DateTime ToDate) {
                throw new NotImplementedException("issue 6");
            }

            public float Getoverdue(DateTime ToDate, bool Regular, ref DateTime OverdueDate, ref bool HasOverdue, DateTime FromDate) {
                throw new NotImplementedException("issue 6");
            }

            public DateRange GetPeriodsInRange(DateRange dr) {
                throw new NotImplementedException("issue 6");
            }

            public DateRange GetPeriodsInRange(DateRange dr, int nPeriods, EPeriodicity Periodicity) {
                throw new NotImplementedException("issue 6");
            }

            public List<ScheduleDetailRow> GetScheduleDetailRowsSorted() {
                throw new NotImplementedException("issue 6");
            }

            public void CheckPeriodAccount() {
                throw new NotImplementedException("issue 6");
            }

            public void NeedsRecalculatingFrom(DateTime FromDate) {
                throw new NotImplementedException("issue 6");
            }

            public bool CanBeDeleted(ref bool blnUsed, ref int ActiveItems, ref int ConfirmedPayments, ref bool HasRules) {
                throw new NotImplementedException("issue 6");
            }

            public void DeleteData() {
                throw new NotImplementedException("issue 6");
            }

            public bool IsActive(DateTime From) {
                throw new NotImplementedException("issue 6");
            }

            public bool IsActive(DateTime From, DateTime ToExcl) {
                throw new NotImplementedException("issue 6");
            }

            public string FreqDescription(bool Short) {
                throw new NotImplementedException("issue 6");
            }

            public string GetWebsite() {
                throw new NotImplementedException("issue 6");
            }

            public AccountRow ArrearsDebt {
                get { throw new NotImplementedException("issue 6"); }
            }

            public bool IsDebt {
                get { throw new NotImplementedException("issue 6"); }
            }

            public bool IsInvest {
                get { throw new NotImplementedException("issue 6"); }
            }

            public bool IsDebtOrInvest {
                get { throw new NotImplementedException("issue 6"); }
            }

            public bool IsDebtWithBalance {
                get { throw new NotImplementedException("issue 6"); }
            }

            public float PaymentTypeSign {
                get { throw new NotImplementedException("issue 6"); }
            }

            public short[] TransferAccounts {
                get { throw new NotImplementedException("issue 6"); }
            }
        }
    }

    public partial class BudDS {

        public partial class HeadingDataTable {

            public float AnnualBudget(DateTime ThisDate, EPaymentType PaymentType, int DoSpread) {
                throw new NotImplementedException("issue 6");
            }

            public System.Drawing.Color GetHeadingColor(HeadingRow hr) {
                throw new NotImplementedException("issue 6");
            }

            public Dictionary<short, List<HeadingRow>> GetHeadingsSorted() {
                throw new NotImplementedException("issue 6");
            }

            public void NotifyChange() {
                throw new NotImplementedException("issue 6");
            }
        }
    }

    public partial class BudDS {

        public partial class HeadingRow {

            public float AnnualBudget(DateTime ThisDate, int DoSpread) {
                throw new NotImplementedException("issue 6");
            }

            public List<CategoryRow> GetCategoryRowsSorted() {
                throw new NotImplementedException("issue 6");
            }
        }
    }

    public partial class BudDS {

        public partial class CategoryDebtRow {

            public string ReverseBalance(float Balance) {
                throw new NotImplementedException("issue 6");
            }
        }
    }

    public partial class BudDS {

        public partial class ScenarioRow {

            public void CanBeDeleted(ref bool blnUsed) {
                throw new NotImplementedException("issue 6");
            }

            public void RemoveAsChild() {
                throw new NotImplementedException("issue 6");
            }
        }
    }

    public partial class BudDS {

        public partial class PaymentTypeDataTable {

            public static EPaymentType PaymentType(string PaymentTypeID) {
                throw new NotImplementedException("issue 6");
            }

            public static string PaymentTypeID(EPaymentType PaymentType) {
                throw new NotImplementedException("issue 6");
            }
        }
    }

    public partial class BudDS {

        public partial class PeriodicitiesDataTable {

            public static EPeriodicity Periodicity(string PeriodicityID) {
                throw new NotImplementedException("issue 6");
            }
        }
    }

    public partial class BudDS {

        public partial class AccountTypeDataTable {

            public static string Abbrev(EAccountType AccountType) {
                throw new NotImplementedException("issue 6");
            }

            public static string AccountGroup(short AccountGroup) {
                throw new NotImplementedException("issue 6");
            }
        }
    }

    public partial class BudDS {

        public partial class TranStatusDataTable {

            public static string TranStatusID(ETranStatus TranStatus) {
                throw new NotImplementedException("issue 6");
            }
        }
    }

}
