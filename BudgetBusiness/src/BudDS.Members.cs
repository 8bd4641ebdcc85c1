/*
 * Adds hand-written members to the typed BudDS data set and its nested tables and rows. BudDS
 * exposes shortcuts that all read the first Settings row. Rows expose enum views built from
 * single-character ID columns. Tables and rows carry plain counters, flags and events. The
 * Settings table turns a changed column into the matching change event, so listeners only hear
 * about the setting they care about.
 */
using System;
using System.Data;

namespace BudgetBusiness {

    public partial class BudDS {

        internal int newTrans;

        public bool AccountingReportHistory;

        public bool TrackingShowAllHistory;

        public DateTime WhenOpened;

        private string Password = "";

        public string Filename {
            get { return filename; }
        }

        public string Name {
            // Drops the folder and extension, so a file named Home.bud gives "Home".
            get { return System.IO.Path.GetFileNameWithoutExtension(filename); }
        }

        public SettingsRow CurrentSettings {
            // Only the first Settings row is ever read, so the table must hold at least one row
            // before any of the shortcuts below are used.
            get { return Settings[0]; }
        }

        public string Currency {
            get { return CurrentSettings.Currency; }
        }

        public bool HistoryMode {
            get { return CurrentSettings.HistoryMode; }
        }

        public DateTime BudgetDate {
            get { return CurrentSettings.BudgetDate; }
        }

        public EPeriodicity Periodicity {
            get { return CurrentSettings.BudgetPeriodicity; }
        }

        public partial class SettingsDataTable {

            /// <summary>
            /// Tells the views which setting has changed.
            /// </summary>
            private void Settings_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
                // Stays null for any column not listed, so an unlisted column raises nothing.
                EventHandler handler = null;
                switch (e.Column.ColumnName) {
                    // Three different columns share one event, so a listener cannot tell which of
                    // them moved the start date, only that it changed.
                    case "nMonthsHistory":
                    case "nPreviousPeriods":
                    case "FirstDataDate":
                        handler = this.startDateChanged;
                        break;
                    case "nMonthsAhead":
                    case "nFuturePeriods":
                        handler = this.endDateChanged;
                        break;
                    case "GeneratedDate":
                        handler = this.generatedDateChanged;
                        break;
                    case "ShowSpread":
                        handler = this.spreadChanged;
                        break;
                    case "ShowNetBalance":
                        handler = this.showNetBalanceChanged;
                        break;
                    case "BudgetPeriodicityID":
                        handler = this.periodicityChanged;
                        break;
                    case "PrintTitle":
                        handler = this.printTitleChanged;
                        break;
                    case "ReportSummaries":
                        handler = this.reportSummariesChanged;
                        break;
                    case "TrackTotal":
                        handler = this.trackTotalChanged;
                        break;
                    case "AverageBudget":
                        handler = this.averageBudgetChanged;
                        break;
                    // Columns are matched by literal name, so renaming a column in the schema
                    // silently stops its event from firing.
                    case "Currency":
                        handler = this.currencyChanged;
                        break;
                    case "TrackToDate":
                        handler = this.trackDateChanged;
                        break;
                    case "BudgetDate":
                        handler = this.budgetDateChanged;
                        break;
                }
                // Copying the event into a local and testing it skips the call when nothing is
                // subscribed.
                if (handler != null) {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        public partial class SettingsRow {
            public EPeriodicity BudgetPeriodicity {
                // The stored ID is turned into the enum by the static lookup on the periodicities
                // table.
                get { return PeriodicitiesDataTable.Periodicity(this.BudgetPeriodicityID); }
            }
        }

        public partial class CategoryDataTable {
            internal long LastID;
        }

        public partial class CategoryRow {

            /// <summary>
            /// Starts true for every row object; code can clear it per row.
            /// </summary>
            internal bool ChangeRequiresNotification = true;

            internal HeadingRow PreviousHeading;

            public EPaymentType PaymentType {
                // The null check comes first because reading a null typed column throws a
                // StrongTypingException; a null ID reaches the lookup as an empty string.
                get { return PaymentTypeDataTable.PaymentType(this.IsPaymentTypeIDNull() ? "" : this.PaymentTypeID); }
            }

            /// <summary>
            /// Transfers and cash withdrawals ('T' and 'S') move money between accounts.
            /// </summary>
            public bool IsTransfer {
                get { return this.PaymentTypeID == "T" || this.PaymentTypeID == "S"; }
            }

            public ECategoryType CategoryType {
                // Only the first character of the ID is used, and its character code becomes the
                // enum value. A null ID gives 0.
                get { return this.IsCategoryTypeIDNull() ? 0 : (ECategoryType)this.CategoryTypeID[0]; }
            }

            public ECategoryDebt CategoryDebt {
                // Both a null ID and "N" mean no debt; any other ID casts its first character, as
                // CategoryType does.
                get { return this.IsCategoryDebtIDNull() || this.CategoryDebtID == "N" ? ECategoryDebt.None : (ECategoryDebt)this.CategoryDebtID[0]; }
            }

            public bool IsCarryOver {
                // True for either carry-over kind, long or short.
                get { return this.CategoryType == ECategoryType.LongCarryOver || this.CategoryType == ECategoryType.ShortCarryOver; }
            }
        }

        public partial class HeadingDataTable {
            public event EventHandler OnHeadingChanged;
        }

        public partial class HeadingRow {

            public EPaymentType PaymentType {
                get { return PaymentTypeDataTable.PaymentType(this.PaymentTypeID); }
            }

            public bool IsTransfer {
                // Uses the same transfer test as CategoryRow.IsTransfer, with no null check on the
                // heading's ID.
                get { return this.PaymentTypeID == "T" || this.PaymentTypeID == "S"; }
            }
        }

        public partial class AccountDataTable {

            public event EventHandler OnAccountsChanged;

            public bool RecalcAfterEdit;
        }

        public partial class AccountRow {

            internal TranDetailRow RecentAdjustment;

            internal TranDetailRow ReconcileAdjustment;

            public bool RecentIsEnabled {
                // Wraps the recentIsEnabled field with no checks or side effects.
                get { return this.recentIsEnabled; }
                set { this.recentIsEnabled = value; }
            }

            public EAccountType AccountType {
                // Casts the first character of the ID like CategoryType, and gives 0 when the ID
                // is null.
                get { return this.IsAccountTypeIDNull() ? 0 : (EAccountType)this.AccountTypeID[0]; }
            }
        }

        public partial class ScheduleDataTable {
            public event CategoryChangeEventHandler OnScheduleChanged;
        }

        public partial class ScheduleRow {
            public bool IsUpatingDetails;
        }

        public partial class ScheduleDetailDataTable {

            internal int LastID;

            internal int nPeriodsPerYear;
        }

        public partial class ScheduleDetailRow {
            internal bool ChangeRequiresNotification = true;
        }

        public partial class TransactionDataTable {

            public event EventHandler OnConfirmation;

            public event EventHandler OnTransactionChanged;
        }

        public partial class TransactionRow {

            private TransactionDataTable tableTransaction;

            public bool IsUpatingDetails;

            public ETranSource TranSource {
                // The first character of TranSourceID is cast directly, so the ID must be non-null
                // and non-empty or the read throws.
                get { return (ETranSource)this.TranSourceID[0]; }
            }

            public ETranStatus TranStatus {
                // Follows the same rule as TranSource: TranStatusID must hold at least one
                // character.
                get { return (ETranStatus)this.TranStatusID[0]; }
            }
        }

        public partial class TranDetailDataTable {

            internal int LastID;
        }

        public partial class TranDetailRow {

            internal bool ChangeRequiresNotification = true;

            public bool IsJournal {
                // Reads the parent account through the relation, so the detail row must be linked
                // to an account row.
                get { return this.AccountRow.AccountType == EAccountType.Journal; }
            }
        }

        public partial class ForecastRow {

            public string GetReference {
                // Gives text ready to prefix a description: "INV7" becomes "[INV7] " with a
                // trailing space, while an empty reference adds nothing.
                get { return this.Reference == "" ? "" : "[" + this.Reference + "] "; }
            }

            public bool IsJournal {
                // Also needs a linked account row, as TranDetailRow.IsJournal does.
                get { return this.AccountRow.AccountType == EAccountType.Journal; }
            }
        }
    }
}
