/*
 * Defines the arguments passed when a set of accounts is chosen, along with the enums and delegate
 * types the interface shares. The constructor holds the only logic. It walks the account rows
 * once, collecting their IDs and qualifying debt-category IDs, then joins them into an account
 * filter and a broader payment filter. A null list and an empty list give different results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

using BudgetBusiness;
using static BudgetBusiness.BudDS;


namespace BudgetInterface {
    public class AccountSelectedEventArgs: EventArgs {
        public List<AccountRow> AccountList;

        public readonly string AccountsTitle;

        public readonly string AccountFilter;

        public readonly string PaymentFilter;

        public readonly TreeNode SelectedNode;

        public List<short> AccountIDList;

        /// <summary>
        /// Stays -1 unless an account qualifies as debt with a balance; it then holds the default
        /// category of the first such account in list order.
        /// </summary>
        public short CategoryID=-1;

        public AccountSelectedEventArgs(List<AccountRow> ACs,string AccountsTitle,TreeNode SelectedNode) {
            this.AccountList=ACs;
            this.AccountsTitle=AccountsTitle;
            this.SelectedNode=SelectedNode;

            AccountIDList = new List<short>();

            AccountFilter = "";

            string CatIDs="";

            // A null list means no account restriction. AccountIDList becomes null and both
            // filters stay empty, unlike an empty list, which filters out everything below.
            if (this.AccountList == null) {
                AccountIDList=null;
            }
            else {
                foreach (AccountRow AC in AccountList) {
                    AccountIDList.Add(AC.AccountID);

                    // Only accounts with a nonzero group whose category is debt with a balance add
                    // their default category, so rows under that category also match the payment
                    // filter.
                    if (AC.AccountGroup != 0 && AC.CategoryRow.IsDebtWithBalance) {
                        CatIDs = CatIDs + AC.DefaultCategoryID.ToString() + ",";
                        
                        if (CategoryID == -1) {
                            CategoryID = AC.DefaultCategoryID;
                        }
                    }

                    AccountFilter = AccountFilter + AC.AccountID.ToString() + ",";
                }
            }
            
            // Drops the trailing comma. For example, IDs 3 and 5 give "AccountID IN (3,5)".
            if (AccountFilter != "") {
                AccountFilter = "AccountID IN (" + AccountFilter.Substring(0, AccountFilter.Length - 1) + ")";
            }

            PaymentFilter = AccountFilter;

            // The category test is ORed onto the account test. If account 5 has debt category 12,
            // the result is "AccountID IN (3,5) or CategoryID = 12". A single category uses = and
            // several use IN.
            if (CatIDs != "") {
                if (PaymentFilter != "") {
                    PaymentFilter += " or ";
                }

                CatIDs = CatIDs.Substring(0, CatIDs.Length - 1);

                if (CatIDs.Contains(",")) {
                    PaymentFilter = PaymentFilter + "CategoryID IN ( " + CatIDs + ")";
                }
                else {
                    PaymentFilter = PaymentFilter + "CategoryID = " + CatIDs;
                }
            }

            // An empty (not null) list sets both filters to the literal false, so no rows match.
            if ((AccountList != null)&&(AccountList.Count==0)) {
                AccountFilter = "false";
                PaymentFilter = "false";
            }
        }
    }

    public delegate void AccountSelectedEventHandler(object sender,AccountSelectedEventArgs e);
}
namespace BudgetInterface {
    public enum EDataStatus {
        Confirmed,Committed, ExcludeLong, All
    }

    public enum EDiffType {
        PctDifference, Difference, Pct
    }

    /// <summary>
    /// Values run 0 to 24 in declaration order. CarryOver and Cross are aliases with the same
    /// values as Cash and CashCrossed.
    /// </summary>
    public enum EImages {
        FolderClosed,
        FolderOpen,
        Document,
        Generate,
        Credit,
        Debit,
        Cash,
        PieChart,
        LineGraph,
        BarChart,
        spending,
        spreadsheet,
        Wallet,
        CashCrossed,
        alarm,
        DebtGraph,
        Asset,
        Journal,
        LongPause,
        Printer,
        Copy,
        Report,
        Add,
        Delete,
        Edit
        ,CarryOver = Cash
        ,Cross = CashCrossed
    }

    public enum EPaymentStatus {
        NotCarryOver, Carryover, CarryoverExpired, CarryOverZero, CarryOVerFuture
        ,Journal, Confirmed, Overdue, Accumulated, LongPause
    }

    public enum EReportPeriod {
        Year,Quarter, Month, Fortnight,Week, PayPeriod,BudgetDate
    }

    public enum ESummaryColumn {
        Heading, Category, Amount0, Amount1, Text, Amount2, Variation,Amount3, Amount4, Percent
    }

    public enum EView {
        Tracking, Accounting, Spending, CashFlow, Budget, All, None
    }
}
namespace BudgetInterface {
    public delegate void EmptyEventHandler();
    public delegate void CategorySelectedEventHandler(object sender, CategorySelectedEventArgs e);
    public delegate void TranDetailUpdatedEventHandler(object sender, EventArgs e);

    public delegate void TranDetailAddedEventHandler(object sender, TranDetailRow sd);

    public delegate void DetailEventHandler(object sender, ScheduleDetailRow sd);

    public delegate void CategorySelectEventHandler(object sender, CategorySelectEventArgs e);

}
