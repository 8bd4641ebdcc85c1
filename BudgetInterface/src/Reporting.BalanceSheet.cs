/*
 * Builds two report tables from a budget dataset: a carry-over report of per-category accumulated
 * amounts with the next relevant date, and a balance sheet of account-group open and close
 * balances and their change. Both methods first call ReCalcBalances on the accounts. They then let
 * the helper methods cut back the display flags using the saved application settings, and fill a
 * ReportData with captions, column widths and rows through AddRow and AddRowValue. Both methods
 * write into the caller's Titles list by index, so it must already hold enough entries. The
 * balance sheet builds either a detail section or a summary section; the summary section is placed
 * with InsertRow at an index passed by ref.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using BudgetBusiness;

namespace BudgetInterface {
    internal partial class Reporting {
        #region Specific Reports

        // carry-overs

        public static ReportData CarryOverReport(BudDS ds, List<string> Titles, DateRange dr,
            bool UseAverage, bool ShowInactive, bool ShowOptions) {

            // Account balances are recalculated before any carry-over is read.
            ds.Account.ReCalcBalances();
            // Both flags can only be turned off here, never on.
            CheckInactiveOptions(ds, ref ShowInactive, ref ShowOptions, dr);

            ReportData ret = new ReportData();
            ret.VlineColumn4 = true;

            DateTime earliestDate = ds.EarliestDate; // to be used for accumulated budgets

            // The nine captions line up index by index with the nine widths set below.
            string[] captions = new string[] { "", "", "", "",
                            ds.CurrentSettings.Currency + " Available Now ", "", ds.CurrentSettings.Currency + " Accumulated", ds.CurrentSettings.Currency + " Available Total", "Next Available"};
            ret.SetCaptions(captions);
            ret.SetColumnWidths(new int[] { 8, 30, 0, 0, 20, 0, 20, 20, 18 });

            ret.Titles = Titles;
            // Titles needs at least two entries; entry 1 is overwritten with a subtitle that
            // depends on history mode.
            Titles[1] = "Available at end of " + DateTime.Today.ToString(BudDS.DateFormat);
            if (ds.HistoryMode) {
                Titles[1] += ", based on Up-To-Date @" + ds.CurrentSettings.TrackToDate.ToString(BudDS.DateFormat);
            } else {
                Titles[1] += ", using payments since " + earliestDate.ToString(BudDS.DateFormat);
            }

            ret.LeftTitles = UI.GetOptionTitles(ds, ShowInactive, ShowOptions, false, dr);

            Dictionary<short, List<BudDS.HeadingRow>> HeadingGroups = ds.Heading.GetHeadingsSorted();
            int row = 0;
            float accPayTotal = 0;
            float accDatedTotal = 0;

            // iGroup is both the index into the EPaymentType names and the key into HeadingGroups,
            // so the enum's first two names must be the income and expense types in that order. A
            // missing key throws KeyNotFoundException.
            for (short iGroup = 0; iGroup < 2; iGroup++) // Income, Expenses
            {
                string type = Enum.GetNames(typeof(EPaymentType))[iGroup].ToUpper();
                row = AddRow(ret, ESummaryColumn.Heading, type, 2);

                // print accumulated budgets by type
                foreach (BudDS.HeadingRow hr in HeadingGroups[iGroup]) {
                    // Reset for each heading, so a heading row is written lazily just before its
                    // first shown category, and headings with nothing to show never appear.
                    bool first = false;
                    foreach (BudDS.CategoryRow cr in hr.GetCategoryRowsSorted()) {
                        if (cr.IsCarryOver) {
                            int sign = BudDS.Sign(cr.PaymentType);
                            float currAccPay = 0;
                            float currAccDated = 0;
                            // DateTime.MaxValue is the marker for "no next date"; GetCarryOver
                            // overwrites it only when it has one, and the check below prints " -"
                            // otherwise.
                            DateTime nextAccDateTime = DateTime.MaxValue;
                            cr.GetCarryOver(ref currAccPay, ref currAccDated, ref nextAccDateTime, earliestDate);

                            // Amounts within 0.03 of zero are treated as nothing to show. For
                            // example, pay 0.02 and dated -0.01 skips the category.
                            if (Math.Abs(currAccPay) > 0.03 || Math.Abs(currAccDated) > 0.03) {
                                if (!first) {
                                    row = AddRow(ret, ESummaryColumn.Heading, hr.Heading, 3);
                                    first = true;
                                }
                                // Only expense categories feed the grand totals; income
                                // carry-overs are listed but not totalled.
                                if (cr.PaymentType == EPaymentType.Expenses) {
                                    accPayTotal += currAccPay;
                                    accDatedTotal += currAccDated;
                                }
                                row = AddRow(ret, ESummaryColumn.Category, cr.Category, 3);

                                // Displayed values are multiplied by the category's sign, while
                                // the totals are kept unsigned and negated when written at the
                                // end.
                                AddRowValue(ret, row, ESummaryColumn.Amount2, (sign * currAccPay));
                                // The accumulated column is filled only for long carry-overs, but
                                // the total column below always adds currAccDated in.
                                if (cr.CategoryType == ECategoryType.LongCarryOver) {
                                    AddRowValue(ret, row, ESummaryColumn.Amount3, (sign * currAccDated));
                                }
                                AddRowValue(ret, row, ESummaryColumn.Amount4, (sign * (currAccPay + currAccDated)));

                                if (nextAccDateTime < DateTime.MaxValue) {
                                    AddRowValue(ret, row, ESummaryColumn.Percent, nextAccDateTime.ToString(BudDS.DateFormat));
                                } else {
                                    AddRowValue(ret, row, ESummaryColumn.Percent, " -");
                                }
                            }
                        }
                    }
                }
                // A blank row separates the income section from the expense section only.
                if (iGroup == 0) AddBlankRow(ret);
            }

            // Unlike the per-category check, this uses an exact zero test, so any nonzero expense
            // sum produces the total row.
            if (accPayTotal != 0 || accDatedTotal != 0) {
                row = AddRow(ret, ESummaryColumn.Heading, "Total Expense Carry-overs", 1);
                AddRowValue(ret, row, ESummaryColumn.Amount2, (-accPayTotal).ToString("#,##0.00.00"));
                AddRowValue(ret, row, ESummaryColumn.Amount3, (-accDatedTotal).ToString("#,##0.00.00"));
                AddRowValue(ret, row, ESummaryColumn.Amount4, (-accPayTotal - accDatedTotal).ToString("#,##0.00.00"));
            }

            return ret;
        }

        #endregion

        #region helpers

        /// <summary>
        /// Turns ShowOptions off when the saved ShowOptions setting is off. Turns both flags off
        /// when ReportInactives is off or the range ends before today; for example, a range ending
        /// yesterday hides both whatever was requested.
        /// </summary>
        private static void CheckInactiveOptions(BudDS ds, ref bool ShowInactive, ref bool ShowOptions, DateRange dr) {
            if (!Properties.Settings.Default.ShowOptions) ShowOptions = false;
            if (!Properties.Settings.Default.ReportInactives || dr.EndDateIncl < DateTime.Today) {
                ShowOptions = false;
                ShowInactive = false;
            }
        }

        /// <summary>
        /// Settles which sections to show. AlwaysShowDetails forces details only. When both are
        /// requested, the SummaryOnly setting keeps one of them. A single request is left as it is,
        /// and a request for neither stays neither.
        /// </summary>
        private static void CheckSummaryDetails(BudDS ds, ref bool ShowSummary, ref bool ShowDetails, bool AlwaysShowDetails) {
            if (AlwaysShowDetails) {
                ShowSummary = false;
                ShowDetails = true;
                return;
            }
            if (ShowSummary && ShowDetails) {
                if (Properties.Settings.Default.SummaryOnly) {
                    ShowDetails = false;
                } else {
                    ShowSummary = false;
                }
            }
        }

        #endregion

        #region ordinary reports
        /// <summary>
        /// Builds the balance sheet for dr, optionally limited to AccountIDs. Passing AccountIDs
        /// forces detail mode. TotalTitle is prefixed to each group's total label.
        /// </summary>
        public static ReportData BalanceSheetReport(BudDS ds, List<string> Titles, DateRange dr,
                    bool ShowDetails, bool ShowSummary, List<short> AccountIDs, bool ShowInactive, bool ShowOptions, string TotalTitle) {

            ds.Account.ReCalcBalances();
            // In snapshot mode the range collapses to one date: the end-exclusive date if the
            // range ends today or earlier, otherwise the start. For example, a January range
            // viewed in February becomes a range built from 1 February.
            if (ds.BalancesSnapshot) {
                if (dr.EndDateIncl <= DateTime.Today) {
                    dr = new DateRange(dr.EndDateExcl);
                } else {
                    dr = new DateRange(dr.StartDate);
                }
            }
            CheckSummaryDetails(ds, ref ShowSummary, ref ShowDetails, AccountIDs != null);
            CheckInactiveOptions(ds, ref ShowInactive, ref ShowOptions, dr);
            // After this at most one of summary and details remains on.
            if (ShowDetails) ShowSummary = false;

            ReportData ret = new ReportData();
            if (ShowDetails) {
                ret.VlineColumn4 = true;
            }

            // add asterisk if open date is unavailable
            FutureDate(dr, ref Titles);

            // factor used for average annual balances by group
            double avgCoeff = BudDS.GetFactor(dr.Periodicity, dr.nPeriods, ds.Periodicity, 1);

            ColumnHeading(EDataType.Budgeted, dr.StartDate, dr.EndDateIncl, ds);
            // Account rows below write the account type to data column 4, the open balance to 5,
            // the change to 7 and the close balance to 8.
            string[] captions = new string[] { "", "", ds.CurrentSettings.Currency + " ", "",
                            ds.Currency + " Open", "", "Change", ds.Currency + " Close", ""};
            ret.SetCaptions(captions);
            ret.SetColumnWidths(new int[] { 6, 22, 0, 13, 10, 0, 10, 10, 0 });
            // For a single-day range only the open balance column keeps a width, and the change
            // and close columns are zeroed.
            if (dr.StartDate == dr.EndDateIncl) {
                ret.SetColumnWidths(new int[] { 6, 30, 0, 14, 10, 0, 0, 0, 0 });
            }
            ret.Explanation = ExBalanceSheet;
            // Without details, column 3 gets no width, because account rows are only written in
            // detail mode.
            if (!ShowDetails) ret.ColumnWidths[3] = 0;
            if (dr.nDays <= 1) ret.Explanation = ret.Explanation.Replace("and close ", ""); // no doubt an inefficient way to do this :)

            ret.Titles = Titles;
            ret.LeftTitles = UI.GetOptionTitles(ds, ShowInactive, ShowOptions, false, dr);

            Dictionary<short, List<BudDS.AccountRow>> accountGroups = ds.Account.GetAccountsSorted();

            // earliestAvailDate becomes the latest of the selected accounts' earliest balance
            // dates, never earlier than the range start. groupContains records whether each group
            // holds any selected account.
            DateTime earliestAvailDate = dr.StartDate;
            Dictionary<short, bool> groupContains = new Dictionary<short, bool>();
            foreach (short accTypeId in accountGroups.Keys) {
                groupContains.Add(accTypeId, false);
                foreach (BudDS.AccountRow ar in accountGroups[accTypeId]) {
                    if (AccountIDs == null || AccountIDs.Contains(ar.AccountID)) {
                        groupContains[accTypeId] = true;
                        if (ar.EarliestBalanceDate() > earliestAvailDate) earliestAvailDate = ar.EarliestBalanceDate();
                    }
                }
            }

            // Without the AllowDebts setting, the debt and asset groups are dropped from the
            // report. With it, the explanation text is widened, and when specific accounts were
            // asked for, groups holding none of them are dropped.
            if (!Properties.Settings.Default.AllowDebts) {
                accountGroups.Remove((short)EAccountType.DebtsGroup);
                accountGroups.Remove((short)EAccountType.AssetsGroup);
            } else {
                ret.Explanation = ret.Explanation.Replace("accounts", "accounts/debts/assets");
                if (AccountIDs != null && !groupContains[(short)EAccountType.AccountsGroup]) {
                    accountGroups.Remove((short)EAccountType.AccountsGroup);
                }
                if (AccountIDs != null && !groupContains[(short)EAccountType.DebtsGroup]) {
                    accountGroups.Remove((short)EAccountType.DebtsGroup);
                }
                if (AccountIDs != null && !groupContains[(short)EAccountType.AssetsGroup]) {
                    accountGroups.Remove((short)EAccountType.AssetsGroup);
                }
            }

            string show = "";
            // The range start moves forward only to a date that is not in the future; the note in
            // show is added as the last row of the report.
            if (earliestAvailDate > dr.StartDate && earliestAvailDate <= DateTime.Today) {
                dr = new DateRange(earliestAvailDate, dr.EndDateExcl);
                show = earliestAvailDate.ToString(BudDS.DateFormat) + " is the earliest date that all start balances are available";
            }

            // Titles needs at least four entries; entry 3 describes the range.
            Titles[3] = dr.DescribeDateRange("Open Balance @", "Change in Balances");
            if (dr.nDays <= 1 && dr.StartDate < DateTime.Today) Titles[3] = "Close Balance @" + dr.StartDate.AddDays(-1).ToString(BudDS.DateFormat); // day before 'start balance date'

            // The accumulators are keyed after the group removals above, so only reported groups
            // are summed.
            Dictionary<short, double> startBalances = new Dictionary<short, double>();
            Dictionary<short, double> endBalances = new Dictionary<short, double>();
            foreach (short accType in accountGroups.Keys) {
                startBalances.Add(accType, 0);
                endBalances.Add(accType, 0);
            }

            int row = 0;
            if (ShowSummary && ShowDetails) {
                AddRow(ret, ESummaryColumn.Heading, "SUMMARY", 1);
            }
            // Index of the last row so far; the summary insert helpers take it by ref so they can
            // move it as rows are inserted.
            int summaryInsId = ret.Data.Rows.Count - 1;
            foreach (short accTypeId in accountGroups.Keys) {
                if (ShowDetails) {
                    row = AddBlankRow(ret);
                } else {
                    InsertBlankRow(ret, ref summaryInsId);
                }
                if (ShowDetails) {
                    AddRow(ret, ESummaryColumn.Heading,
                        BudDS.AccountTypeDataTable.AccountGroup(accTypeId).ToUpper() + "S", 2);
                }
                foreach (BudDS.AccountRow ar in accountGroups[accTypeId]) {
                    if (AccountIDs == null || AccountIDs.Contains(ar.AccountID)) {
                        // Accounts outside the Activity group are counted only when
                        // IsActiveDebtOrInvest is true.
                        if (ar.AccountGroup != (short)EAccountGroup.Activity && !ar.IsActiveDebtOrInvest()) {
                            // skip
                        } else {
                            // A debt with zero balances is still summed here, adding nothing, even
                            // though the check below keeps it off the detail rows.
                            startBalances[accTypeId] += ar.GetOpenBalance(dr.StartDate);
                            endBalances[accTypeId] += ar.GetOpenBalance(dr.EndDateExcl);

                            if (ar.AccountType != EAccountType.Debt || ar.GetOpenBalance(dr.StartDate) != 0 || ar.GetOpenBalance(dr.EndDateExcl) != 0) {
                                // debts must be set to something to appear in reports
                                if (ShowDetails) {
                                    row = AddRow(ret, ESummaryColumn.Category, ar.Account, 3);
                                    ret.Data.Rows[row][5] = ar.GetOpenBalance(dr.StartDate);
                                    ret.Data.Rows[row][4] = ar.AccountType.ToString();
                                    // Change and close values are written only when the range
                                    // covers more than one day.
                                    if (dr.StartDate != dr.EndDateIncl) {
                                        ret.Data.Rows[row][8] = ar.GetOpenBalance(dr.EndDateExcl);
                                        ret.Data.Rows[row][7] = ar.GetOpenBalance(dr.EndDateExcl) - ar.GetOpenBalance(dr.StartDate);
                                    }
                                }
                            }
                        }
                    }
                }
                if (ShowDetails) {
                    row = AddRow(ret, ESummaryColumn.Heading, "", 2);
                    AddRowValue(ret, row, ESummaryColumn.Heading, TotalTitle + BudDS.AccountTypeDataTable.AccountGroup(accTypeId).ToUpper() + "S: TOTAL");
                    ret.Data.Rows[row][5] = startBalances[accTypeId];
                    if (dr.StartDate != dr.EndDateIncl) {
                        ret.Data.Rows[row][8] = endBalances[accTypeId];
                        ret.Data.Rows[row][7] = (endBalances[accTypeId] - startBalances[accTypeId]);
                        // The per-period row appears only for a nonzero change, scaled by
                        // avgCoeff. For example, with a coefficient of 0.5 a change of 200 shows
                        // as 100.
                        if ((endBalances[accTypeId] - startBalances[accTypeId]) != 0) {
                            row = AddRow(ret, ESummaryColumn.Category, "per " + ds.Periodicity, 2);
                            AddRowValue(ret, row, ESummaryColumn.Amount3, avgCoeff * (endBalances[accTypeId] - startBalances[accTypeId]));
                        }
                    }
                }
                // Runs the same totals as the detail block above, but inserts them into the
                // summary area instead of appending them.
                if (ShowSummary) {
                    InsertRow(ret, ref summaryInsId, ESummaryColumn.Heading, TotalTitle + BudDS.AccountTypeDataTable.AccountGroup(accTypeId).ToUpper() + "S: TOTAL", 2);
                    ret.Data.Rows[summaryInsId][5] = startBalances[accTypeId];
                    if (dr.StartDate != dr.EndDateIncl) {
                        ret.Data.Rows[summaryInsId][8] = endBalances[accTypeId];
                        ret.Data.Rows[summaryInsId][7] = (endBalances[accTypeId] - startBalances[accTypeId]);
                        if ((endBalances[accTypeId] - startBalances[accTypeId]) != 0) {
                            InsertRow(ret, ref summaryInsId, ESummaryColumn.Category, "per " + ds.Periodicity, 2);
                            AddRowValue(ret, summaryInsId, ESummaryColumn.Amount3, avgCoeff * (endBalances[accTypeId] - startBalances[accTypeId]));
                        }
                    }
                }
            }
            // The overall block needs more than one group, and either no account filter or more
            // than one selected account.
            if (accountGroups.Count > 1 && (AccountIDs == null || AccountIDs.Count > 1)) {

                string overall = "OVERALL ";
                double overAllChange = 0;
                // For a multi-day range this is the net change (end minus start); for a single day
                // it is the sum of the end balances. For example, groups going 100→150 and -50→-80
                // give a change of +20.
                foreach (short accTypeId in endBalances.Keys) {
                    overAllChange += endBalances[accTypeId];
                    if (dr.StartDate != dr.EndDateIncl) {
                        overAllChange -= startBalances[accTypeId];
                    }
                }
                if (dr.StartDate != dr.EndDateIncl) {
                    // A change of exactly zero adds neither word, while a single-day total of zero
                    // counts as in credit.
                    if (overAllChange > 0) overall += " BETTER OFF";
                    if (overAllChange < 0) overall += " WORSE OFF";
                } else {
                    if (overAllChange >= 0) overall += " IN CREDIT";
                    if (overAllChange < 0) overall += " IN DEBT";
                }

                if (ShowDetails) {
                    row = AddBlankRow(ret);
                    row = AddRow(ret, ESummaryColumn.Heading, overall, 1);
                    double overallStart = 0;
                    foreach (short accTypeId in endBalances.Keys) {
                        overallStart += startBalances[accTypeId];
                    }
                    ret.Data.Rows[row][5] = overallStart;
                    if (dr.StartDate != dr.EndDateIncl) {
                        double overallEnd = 0;
                        foreach (short accTypeId in endBalances.Keys) {
                            overallEnd += endBalances[accTypeId];
                        }

                        ret.Data.Rows[row][8] = overallEnd;
                        ret.Data.Rows[row][7] = overallEnd - overallStart;
                        // In detail mode the overall per-period row is added even when the change
                        // is zero, unlike the per-group rows.
                        row = AddRow(ret, ESummaryColumn.Category, "per " + ds.Periodicity, 2);
                        AddRowValue(ret, row, ESummaryColumn.Amount3, avgCoeff * (overallEnd - overallStart));
                    }
                }
                // Builds the same overall figures as the detail block, inserted after a blank row
                // into the summary area.
                if (ShowSummary) {
                    InsertBlankRow(ret, ref summaryInsId);
                    InsertRow(ret, ref summaryInsId, ESummaryColumn.Heading, overall, 1);
                    double overallStart = 0;
                    double overallEnd = 0;
                    foreach (short accTypeId in endBalances.Keys) {
                        overallStart += startBalances[accTypeId];
                        overallEnd += endBalances[accTypeId];
                    }
                    ret.Data.Rows[summaryInsId][5] = overallStart;
                    if (dr.StartDate != dr.EndDateIncl) {
                        ret.Data.Rows[summaryInsId][8] = overallEnd;
                        ret.Data.Rows[summaryInsId][7] = overallEnd - overallStart;
                        InsertRow(ret, ref summaryInsId, ESummaryColumn.Category, "per " + ds.Periodicity, 2);
                        AddRowValue(ret, summaryInsId, ESummaryColumn.Amount3, avgCoeff * (overallEnd - overallStart));
                    }
                }
            }

            if (show != "") {
                AddRow(ret, ESummaryColumn.Heading, show, 3);
            }
            return ret;
        }
        #endregion
    }
}
