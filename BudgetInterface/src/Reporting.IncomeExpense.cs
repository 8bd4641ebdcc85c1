/*
 * Builds an income-versus-expenses report as a ReportData. It first settles the date range, the
 * titles and the column layout, then gets one value per category from CalcValues and totals the
 * income values as the base for every percentage. It walks the income and expense headings in
 * turn. Detail rows are appended at the end, while summary rows are inserted at a moving position
 * (posAdd) near the top, so both sections build in the same pass. The surplus, any debt and asset
 * movement, savings, one-offs, transfer listings and an abbreviation legend follow. The caller's
 * Titles list and some dataset rows are written to along the way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using BudgetBusiness;

namespace BudgetInterface
{
    partial class Reporting
    {
        #region income-expense
        /// <summary>
        /// Titles must hold at least four entries because index 3 is overwritten with the report
        /// description. IsSpread is passed by ref into CalcValues, so the value tested for the
        /// title suffix is the one set before that call (1 adds "On Due Date", 2 adds "With
        /// Smoothing"). The four Show flags choose which rows are written: ShowDetails,
        /// ShowDefinitions and ShowComments append body rows, and ShowSummary inserts rows near the
        /// top.
        /// </summary>
        public static ReportData IncomeExpenseReport(BudDS ds, List<string> Titles, EDataType DataType, DateRange dr, EPeriodicity ReportTotalPeriodicity, bool UseAverage, bool ShowDetails, bool ShowSummary, List<short> CategoryIDs, bool ShowInactive, bool ShowOptions, bool ShowDefinitions, string Filter, bool ShowDebtInvest, bool ShowComments, int IsSpread, string CommentFilter)
        {
            // The settings switch wins over the caller's request, so with debts disallowed no debt
            // or asset rows can appear anywhere below.
            if (!Properties.Settings.Default.AllowDebts)
            {
                ShowDebtInvest = false;
            }

            // The adjusted range replaces dr, and every later call uses this range.
            dr = CheckSmoothDateRange(IsSpread, dr, ds);
            // Averaged reports never show balance movement; the check at the debt section also
            // requires UseAverage to be false.
            if (UseAverage == true)
                ShowDebtInvest = false;

            // Balances are recalculated before GetOpenBalance is read in the debt section, so the
            // opening and closing figures reflect current data.
            ds.Account.ReCalcBalances();
            // An empty list is treated the same as null, meaning no category filter. Passing new
            // List<short>() therefore gives the same report as passing null, including the savings
            // section, which needs CategoryIDs == null.
            if (CategoryIDs != null && CategoryIDs.Count == 0)
                CategoryIDs = null;
            List<BudDS.ScheduleRow> TransRows = new List<BudDS.ScheduleRow>() { };
            // Both flags are passed by ref and may be changed for the given range before they feed
            // the left titles and the option markers.
            CheckInactiveOptions(ds, ref ShowInactive, ref ShowOptions, dr);
            // With a category filter, the date range is replaced by the one returned for those
            // categories.
            if (CategoryIDs != null)
                dr = GetEventDateRange(ds, CategoryIDs, dr);

            // Only non-budget data types go through FutureDate, which may change the Titles list.
            if (DataType != EDataType.Budget && DataType != EDataType.DifferenceBudgetActual)
                FutureDate(dr, ref Titles);
            ReportData rd = new ReportData();

            // The short period name is used only in the averaged column heading, for example head
            // + "/" + abbreviation.
            string PeriodAbbrev = BudDS.Period_Abbrev(ReportTotalPeriodicity);
            string[] titles;

            // incexp stays empty in every branch. The Budget branch only collapses the range to a
            // DateRange built from the start date alone.
            string incexp = "";
            if (DataType == EDataType.DifferenceBudgetActual)
            {
                incexp = "";
            }
            else if (DataType == EDataType.Budget)
            {
                dr = new DateRange(dr.StartDate);
            }

            // Titles[3] becomes the data-type title followed by the range description. The
            // currency wording and the spread note are appended later.
            Titles[3] = dr.DescribeDateRange("@", incexp);
            Titles[3] = DataTypeTitle(DataType) + Titles[3];

            // head is the caption of the main amount column (index 6), built from the type and the
            // final range.
            string head = ColumnHeading(DataType, dr.StartDate, dr.EndDateIncl, ds);

            // titles holds nine captions, one per report column: index 2 is the currency, 6 the
            // amount heading and 8 the "% Inc" percentage heading.
            if (UseAverage)
            {
                Titles[3] += ", " + ds.Currency + " per " + ReportTotalPeriodicity;
                titles = new string[] { "", "", ds.CurrentSettings.Currency, "Period", " ", "", head + "/" + PeriodAbbrev, "", "% Inc" };
            }
            else
            {
                Titles[3] += " " + ds.Currency + " Total";
                titles = new string[] { "", "", ds.CurrentSettings.Currency + " ", "", " ", "", head, "", "% Inc" };
            }

            // In plain report mode, CheckSummaryDetails may adjust both flags by ref. When
            // definitions or comments are shown, the flags are used as given.
            if (!ShowDefinitions && !ShowComments)
                CheckSummaryDetails(ds, ref ShowSummary, ref ShowDetails, false);

            #region col widths
            // Nine widths match the nine captions, and a width of 0 hides a column. This default
            // shows the event, category and three amount columns; the blocks below replace it per
            // mode.
            rd.SetColumnWidths( new int[] { 6, 30, 0, 0, 10, 0, 10, 0, 10 });
            // The definitions layout opens columns 2 and 3. With details it also opens column 5
            // and relabels it for the account and payee text written later.
            if (ShowDefinitions)
            {
                if (!ShowDetails)
                {
                    rd.SetColumnWidths(new int[] { 3, 35, 9, 24, 0, 0, 13, 0, 8 });
                }
                else
                {
                    rd.SetColumnWidths(new int[] { 3, 35, 9, 30, 0, 35, 13, 0, 8 });
                    titles[5] = "Account and Payee";
                }
            }
            else
            {
                // Without definitions, the currency and period captions over the hidden columns
                // are blanked.
                titles[2] = " ";
                titles[3] = " ";
            }

            // Comments mode replaces any earlier layout with a narrower category column (25) and
            // clears the title line.
            if (ShowComments)
            {
                Titles[3] = "";
                rd.SetColumnWidths(new int[] { 3, 25, 9, 12, 0, 0, 0, 0, 0 });
            }
            // Landscape is applied after the layout is chosen, so it widens column 1 in every
            // mode, for example 30 to 60 or 25 to 55. This wider value also drives the wrap widths
            // used for comments and event descriptions below.
            if (FrmMain.MainForm.UserSetLandscape())
            {
                rd.ColumnWidths[1] += 30;
            }
            #endregion

            // Collects legend lines without duplicates: account and scenario indicators and
            // category comment definitions. They are printed at the very end at level 4.
            List<string> Abbreviations = new List<string>() { };


            rd.Titles = Titles;
            rd.LeftTitles = UI.GetOptionTitles(ds, ShowInactive, ShowOptions, false, dr);

            if (IsSpread == 1)
                Titles[3] += " (On Due Date)";
            if (IsSpread == 2)
                Titles[3] += " (With Smoothing)";
            // Headings are grouped by payment type, keyed by the type's short value.
            Dictionary<short, List<BudDS.HeadingRow>> hes = ds.Heading.GetHeadingsSorted();

            // GotCat records, for each of the four payment types 0 to 3, whether any category
            // passes the category filter.
            Dictionary<short, bool> GotCat = new Dictionary<short, bool>();
            for (short hetype = 0; hetype < 4; hetype++)
            {
                GotCat.Add(hetype, false);
            }

            // A type counts as present as soon as one of its categories is in CategoryIDs, or
            // always when there is no filter.
            foreach (short i in hes.Keys)
            {
                foreach (BudDS.HeadingRow he in hes[i])
                {
                    foreach (BudDS.CategoryRow category in he.GetCategoryRows())
                    {
                        if (CategoryIDs == null || CategoryIDs.Contains(category.CategoryID))
                        {
                            GotCat[i] = true;
                        }
                    }
                }
            }
            // Types with no matching category are dropped, so hes.Count afterwards is the number
            // of types that still appear. Many later choices hinge on whether that count is 1 or
            // more.
            if (!GotCat[(short)EPaymentType.Income])
                hes.Remove((short)EPaymentType.Income);
            if (!GotCat[(short)EPaymentType.Expenses])
                hes.Remove((short)EPaymentType.Expenses);
            if (!GotCat[(short)EPaymentType.Cash_Out])
                hes.Remove((short)EPaymentType.Cash_Out);
            if (!GotCat[(short)EPaymentType.Transfers])
                hes.Remove((short)EPaymentType.Transfers);

            // The one-off setting is zeroed for budget and budget-versus-actual reports. The same
            // value is passed both to CalcValues and to ShowOneOff.
            sbyte oneoff = UI.GetOneOff;
            if (DataType == EDataType.DifferenceBudgetActual || DataType == EDataType.Budget)
                oneoff = 0;

            List<EDataType> dts = new List<EDataType>() { };
            dts.Add(DataType);
            // Only the requested data type is calculated, so Values[cat][DataType] is the single
            // figure read per category below.
            Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>> Values = CalcValues(ds, dts, dr, UseAverage, ReportTotalPeriodicity, 1, CategoryIDs, ref IsSpread, Filter, 0, oneoff);

            // Total is the unsigned sum of the income categories' values. Every percentage column
            // divides by it, so percentages are relative to income.
            double Total = 0;
            foreach (BudDS.CategoryRow cat in Values.Keys)
            {
                if (cat.PaymentType == EPaymentType.Income)
                {
                    Total += Values[cat][DataType];
                }
            }

            double DebtReduction = 0;
            double DebtMovement = 0;
            // With only one payment type left, there is nothing to compare, so the percentage
            // caption is blanked.
            if (hes.Count == 1)//nothing else to total
                titles[8] = " ";
            rd.SetCaptions(titles);
            // The SUMMARY heading is only needed when details follow the summary; a summary-only
            // report has no section to separate.
            if (ShowSummary)
            {
                if (ShowDetails)
                    AddRow(rd, ESummaryColumn.Heading, "SUMMARY", 1);
            }

            #region add debt and savings
            // Opening (Last) and closing (This) balance sums, kept separately for debt accounts
            // (group -1), asset accounts (group 1) and other grouped accounts.
            double LastBalance = 0;
            double ThisBalance = 0;
            double LastSaved = 0;
            double ThisSaved = 0;
            double AssetLastBalance = 0;
            double AssetThisBalance = 0;
            // Debt and asset movement is only gathered when more than one payment type remains.
            if (hes.Count > 1)//debt and saving
            {
                if (ShowDebtInvest)
                {
                    // All five conditions must hold: totals rather than averages, debts allowed, a
                    // data type no later than CashForecast, an active debt or investment in the
                    // range, and no text filter.
                    if ((UseAverage == false) && (Properties.Settings.Default.AllowDebts) && (DataType <= EDataType.CashForecast) && (ds.Account.HasActiveDebtorInvest(dr.StartDate, dr.EndDateExcl)) && Filter == "")
                    {
                        //add debt movement and saving movement
                        foreach (BudDS.AccountRow account in ds.Account)
                        {
                            // An account counts only when it is not deleted, has a nonzero group,
                            // and its category is a debt with a balance.
                            if (account.RowState != DataRowState.Deleted &&
                                account.AccountGroup != 0 &&
                                account.CategoryRow.IsDebtWithBalance)//active and part of group
                            {
                                // If any counted account has no balance back to the start date,
                                // the whole section is switched off. The loop still finishes, but
                                // its sums are discarded by the check after it.
                                if (account.EarliestBalanceDate() <= dr.StartDate)
                                {
                                    if (account.AccountGroup == -1)//debts
                                    {
                                        LastBalance += account.GetOpenBalance(dr.StartDate);
                                        ThisBalance += account.GetOpenBalance(dr.EndDateExcl);
                                    }
                                    else if (account.AccountGroup == 1)//assets
                                    {
                                        AssetLastBalance += account.GetOpenBalance(dr.StartDate);
                                        AssetThisBalance += account.GetOpenBalance(dr.EndDateExcl);
                                    }
                                    else
                                    {
                                        LastSaved += account.GetOpenBalance(dr.StartDate);
                                        ThisSaved += account.GetOpenBalance(dr.EndDateExcl);
                                    }
                                }
                                else
                                {
                                    ShowDebtInvest = false;
                                }
                            }
                        }

                        if (ShowDebtInvest)
                        {
                            // Example: debt balances of 5000 at the start and 4000 at the end give
                            // -1000, which prints under DEBTS INCREASE and lowers the overall
                            // figure. DebtReduction is the end minus start of the asset balances.
                            DebtMovement = ThisBalance - LastBalance;//-ve better off
                            DebtReduction = AssetThisBalance - AssetLastBalance;//+ve better off
                        }
                    }
                    else
                        ShowDebtInvest = false;
                }
            }
            #endregion

            // Index 0 holds the income total and index 1 the expense total. Only those two types
            // are totalled.
            double[] TotalAmount = new double[2];

            // posAdd starts at the last row already present (the SUMMARY heading, or -1 when there
            // is none). InsertRow advances it by ref, so summary rows stack in order above the
            // body rows that AddRow appends.
            int posAdd = rd.Data.Rows.Count - 1;

            int row = 0;
            // Only income (0) and expenses (1) get totals here. Transfer types 2 and 3 are only
            // listed later, when definitions are shown.
            foreach (short hetype in new short[] { 0, 1 })
            {
                if (hes.ContainsKey(hetype))
                {
                    // The section title is the upper-cased name at position hetype in the
                    // EPaymentType name list.
                    string Heading = System.Enum.GetNames(typeof(EPaymentType))[hetype].ToUpper();


                    if (ShowDetails || ShowDefinitions || ShowComments)
                        AddRow(rd, ESummaryColumn.Heading, Heading, 1);

                    if (ShowSummary)
                        InsertRow(rd, ref posAdd, ESummaryColumn.Heading, Heading, 1);


                    double HeadingTotal = 0;
                    // Stored values are multiplied by this sign, so each type shows with its own
                    // sign convention. The same factor is applied to event amounts.
                    int Sign = BudDS.Sign(hetype);

                    foreach (BudDS.HeadingRow he in hes[hetype])
                    {
                        // RowHeadTotal sums one heading's categories. NewHeading records whether
                        // the heading row was written, or in plain summary mode whether the
                        // heading had any value.
                        double RowHeadTotal = 0;

                        bool NewHeading = false;
                        // Categories and events sit one level below their heading, except in
                        // comments mode, where they use level 2.
                        byte HeadingAddLevel = 3;//add a heading level if with other detail
                        if (ShowComments)
                            HeadingAddLevel = 2;
                        foreach (BudDS.CategoryRow category in he.GetCategoryRowsSorted())
                        {
                            double CatAmount = 0;
                            // A category missing from Values adds nothing to the totals, but in
                            // definitions or comments mode its events can still be listed below.
                            if (Values.ContainsKey(category))
                            {
                                CatAmount = Sign * Values[category][DataType];
                                RowHeadTotal += CatAmount;

                                // In plain summary mode no heading row is written, so this flag
                                // alone lets the heading's total be inserted later.
                                if (!ShowDetails && !ShowDefinitions && !ShowComments)
                                    NewHeading = true;

                                // Definition text from category comments is collected only for
                                // budget-type reports. Each line is split on "=" at width 66, and
                                // a leading "=" is removed before the line is added once to the
                                // legend.
                                if (DataType == EDataType.DifferenceBudgetActual || DataType == EDataType.Budget)
                                {
                                    if (ShowDefinitions && !ShowComments)
                                    {
                                        if (!category.IsCommentNull())
                                        {
                                            List<string> comments = BudDS.Comments(category.Comment, "=", 66, null);
                                            foreach (string com in comments)
                                            {
                                                string s = com;
                                                if (s.Substring(0, 1) == "=")
                                                {
                                                    s = s.Substring(1).Trim();
                                                }
                                                if (!Abbreviations.Contains(s))
                                                {
                                                    Abbreviations.Add(s);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if (ShowDetails || ShowDefinitions || ShowComments)
                            {
                                // tr is the row that event values are written into. It is updated
                                // whenever a new category row is added.
                                int tr = row + 1;
                                // Plain details mode writes one row per valued category, with the
                                // amount in column 5. The heading row is written just before the
                                // first such category.
                                if (Values.ContainsKey(category) && !ShowDefinitions && !ShowComments)
                                {
                                    if (!NewHeading)
                                    {
                                        row = AddRow(rd, ESummaryColumn.Heading, he.Heading, 2);
                                        NewHeading = true;
                                    }
                                    row = AddRow(rd, ESummaryColumn.Category, category.Category, HeadingAddLevel);
                                    tr = row;
                                    rd.Data.Rows[tr][5] = CatAmount;
                                }
                                else//add events
                                {
                                    // Reached in definitions or comments mode, or for a category
                                    // without a value. Each schedule detail is then considered as
                                    // an event row.
                                    tr = row;

                                    category.IsActive(dr.StartDate, dr.EndDateExcl);

                                    // Ensures the category's own comment is taken only once, on
                                    // its first active event.
                                    bool CatisActive = false;

                                    foreach (BudDS.ScheduleDetailRow sd in category.GetScheduleDetailRowsSorted())
                                    {
                                        // Saving events are skipped here; the savings section
                                        // lists them.
                                        if (sd.IsSaving == 0)//not saving - they need to appear when repeating in the saving area
                                        {
                                            // The third argument is true in comments mode, or when
                                            // the category is an active debt or investment.
                                            bool SDIsActive = (sd.IsActive(dr.StartDate, dr.EndDateExcl, ShowComments || (category.IsDebtOrInvest && category.IsActive(dr.StartDate, dr.EndDateExcl))));
                                            if (SDIsActive)
                                            {
                                                List<string> subcomments = new List<string>() { };
                                                // Null notes and comments are replaced with "" on
                                                // the dataset rows themselves, so Comments always
                                                // receives a string. This changes the data set, not
                                                // just the report.
                                                if (sd.ScheduleRow.IsNoteNull())
                                                    sd.ScheduleRow.Note = "";
                                                if (sd.CategoryRow.IsCommentNull())
                                                    sd.CategoryRow.Comment = "";

                                                // The wrap width scales with the category column. At
                                                // width 25 it is 86*25/25 = 86 characters; at 55
                                                // (landscape) it is 4730/25 = 189 after integer
                                                // division.
                                                int Chars = 86 * rd.ColumnWidths[1] / 25;
                                                // The category comment starts the list. The schedule
                                                // note is then appended to the same list, unless
                                                // that schedule row is already in TransRows.
                                                if (ShowComments && CatisActive == false)
                                                {
                                                    subcomments = BudDS.Comments(sd.CategoryRow.Comment, CommentFilter, Chars, null);
                                                    CatisActive = true;
                                                }

                                                if ((ShowComments) && (!TransRows.Contains(sd.ScheduleRow)))
                                                {
                                                    subcomments = BudDS.Comments(sd.ScheduleRow.Note, CommentFilter, Chars, subcomments);
                                                }

                                                // An event row is written in definitions mode, or in
                                                // comments mode only when there is comment text to
                                                // show.
                                                if ((ShowDefinitions) || (subcomments.Count > 0))
                                                {
                                                    if (!NewHeading)
                                                    {
                                                        row = AddRow(rd, ESummaryColumn.Heading, he.Heading, 2);
                                                        NewHeading = true;
                                                    }
                                                    row = AddRow(rd, ESummaryColumn.Category, category.Category, HeadingAddLevel);
                                                    tr = row;
                                                    string incDes = sd.CategoryPlusDescription.Trim();
                                                    // Optional events get a "*" marker in the heading
                                                    // column, but only when options and definitions are
                                                    // both shown.
                                                    if (sd.IsOptional)
                                                    {
                                                        if (ShowOptions)
                                                        {
                                                            if (ShowDefinitions)
                                                                AddRowValue(rd, tr, ESummaryColumn.Heading, "*");
                                                        }
                                                    }

                                                    if ((ShowDetails) || (ShowDefinitions))
                                                    {
                                                        if (ShowDetails && Properties.Settings.Default.AllowDebts)
                                                        {
                                                            // Debt categories show the rate: 4.5 becomes "
                                                            // @4.5%", and 0 adds nothing. A missing rate on a
                                                            // non-journal event shows " @?%".
                                                            if (category.CategoryDebt != ECategoryDebt.None)
                                                            {
                                                                if (!sd.IsInterestRateNull() && sd.InterestRate != 0)
                                                                {
                                                                    incDes += " @" + sd.InterestRate.ToString("##0.##") + "%";
                                                                }

                                                                if (sd.IsInterestRateNull() && (!sd.IsJournal))
                                                                {
                                                                    incDes += " @?%";
                                                                }
                                                            }

                                                            // Loans and mortgages also name the account the
                                                            // payment is on.
                                                            if ((category.CategoryDebt == ECategoryDebt.Loan) || (category.CategoryDebt == ECategoryDebt.Mortgage))
                                                            {
                                                                if (!sd.IsJournal)
                                                                    incDes += " on " + sd.AccountRow.Account;
                                                            }
                                                        }

                                                        if (ShowDetails && (sd.ScheduleRow.Reference != ""))
                                                        {
                                                            incDes += " [" + sd.ScheduleRow.Reference.Trim() + "]";
                                                        }

                                                        // The account indicator is added to the text, and a
                                                        // matching legend line "indicator =  account: name"
                                                        // is recorded once.
                                                        if (!sd.AccountRow.IsIndicatorNull() && (sd.AccountRow.Indicator.Trim() != ""))
                                                        {
                                                            incDes += " " + sd.AccountRow.Indicator;
                                                            string f = sd.AccountRow.Indicator + " =  account: " + sd.AccountRow.Account;
                                                            if (!Abbreviations.Contains(f))
                                                            {
                                                                Abbreviations.Add(f);
                                                            }
                                                        }

                                                        // Scenario indicators appear only for optional
                                                        // events when the ShowOptions setting is on, and
                                                        // each is added to the legend once.
                                                        if (sd.IsOptional && Properties.Settings.Default.ShowOptions && (!sd.ScenarioRow.IsIndicatorNull()) && (sd.ScenarioRow.Indicator.Trim() != ""))
                                                        {
                                                            incDes += " " + sd.ScenarioRow.Indicator;
                                                            string f = sd.ScenarioRow.Indicator + " =  scenario: " + sd.ScenarioRow.Scenario;
                                                            if (!Abbreviations.Contains(f))
                                                            {
                                                                Abbreviations.Add(f);
                                                            }
                                                        }

                                                        // The description is wrapped on "." to the category
                                                        // column width. The first piece goes on the event
                                                        // row and the remaining pieces become continuation
                                                        // rows further down.
                                                        List<string> comments = BudDS.Comments(incDes, ".", rd.ColumnWidths[1], null); ;
                                                        AddRowValue(rd, tr, ESummaryColumn.Category, comments[0]);
                                                        // Amount1 holds the signed per-occurrence amount.
                                                        // The Text column gets the schedule description,
                                                        // with detail only when details are shown outside
                                                        // comments mode.
                                                        AddRowValue(rd, tr, ESummaryColumn.Amount1, Sign * sd.Amount);
                                                        string descrip = sd.FDescription(true, dr.StartDate, dr.EndDateExcl, (ShowDetails && !ShowComments), false);

                                                        AddRowValue(rd, tr, ESummaryColumn.Text, descrip);

                                                        if (ShowDefinitions)
                                                        {
                                                            if (ShowDetails)
                                                            {
                                                                string acc = sd.AccountRow.Account;
                                                                if (!sd.IsPartyIDNull())
                                                                    acc += "\t\t  " + sd.Party;

                                                                AddRowValue(rd, tr, ESummaryColumn.Variation, acc);
                                                            }
                                                        }

                                                        // Amount3 holds the per-period figure. Budget
                                                        // reports use the budget for the start date; other
                                                        // types average the events over the whole range by
                                                        // the report periodicity.
                                                        float av = 0;
                                                        if (DataType == EDataType.Budget)
                                                        {
                                                            av = sd.CalcBudget(dr.StartDate, ReportTotalPeriodicity, 1);
                                                        }
                                                        else
                                                        {
                                                            av = sd.CalcAverageAmount(dr.StartDate, dr.EndDateExcl, ReportTotalPeriodicity, 1, true);
                                                        }

                                                        // Comments mode omits the per-period amount and the
                                                        // start/stop line.
                                                        if (!ShowComments)
                                                        {
                                                            AddRowValue(rd, tr, ESummaryColumn.Amount3, Sign * av);


                                                            //add majority event if repeating
                                                            string se = sd.ScheduleRow.StartStop(dr.StartDate, dr.EndDateExcl);
                                                            // A start/stop note, if any, follows the event row
                                                            // at the same level.
                                                            if (se != "")
                                                                row = AddRow(rd, ESummaryColumn.Text, se
                                                                    , HeadingAddLevel);
                                                        }


                                                        // Continuation pieces of a wrapped description start
                                                        // at index 1, because piece 0 is already on the
                                                        // event row.
                                                        for (int re = 1; re < comments.Count; re++)
                                                        {
                                                            row = AddRow(rd, ESummaryColumn.Category, comments[re]
                                                                , 3);
                                                        }
                                                    }
                                                }

                                                // In comments mode the heading is written before the
                                                // first non-empty comment list, and each comment
                                                // line is indented five spaces at level 2.
                                                if (ShowComments)
                                                {
                                                    if (!NewHeading && subcomments.Count > 0)
                                                    {
                                                        row = AddRow(rd, ESummaryColumn.Heading, he.Heading, 2);
                                                        NewHeading = true;
                                                    }
                                                    foreach (string subcomment in subcomments)
                                                    {
                                                        row = AddRow(rd, ESummaryColumn.Category, "     " + subcomment, 2);
                                                    }
                                                }
                                            }
                                        }
                                    }


                                }
                            }
                        }


                        // The heading total is added to the type total whatever rows were written.
                        HeadingTotal += RowHeadTotal;

                        // A heading's total row is written only when the heading had rows, and
                        // never in comments mode. Column 9 is the ratio to income, for example 300
                        // against a Total of 1200.
                        if (NewHeading && !ShowComments)
                        {
                            if (ShowDetails || ShowDefinitions)
                            {
                                row = AddRow(rd, ESummaryColumn.Amount3, RowHeadTotal, 2);
                                AddRowValue(rd, row, ESummaryColumn.Heading, "Total " + he.Heading);
                                if (hes.Count > 1) rd.Data.Rows[row][9] = UI.CalcPercent(RowHeadTotal, Total);
                                row = AddBlankRow(rd);
                            }

                            // The summary copy of the heading total is inserted at posAdd, with
                            // the name, amount and percentage written directly into columns 0, 7
                            // and 9.
                            if (ShowSummary)
                            {
                                //Insert summed heading
                                InsertRow(rd, ref posAdd, ESummaryColumn.Heading, he.Heading, 2);
                                rd.Data.Rows[posAdd][0] = he.Heading;
                                rd.Data.Rows[posAdd][7] = RowHeadTotal;
                                rd.Data.Rows[posAdd][9] = UI.CalcPercent(RowHeadTotal, Total);
                            }
                        }
                    }
                    // Type totals are skipped in comments mode. Only the expense total gets a
                    // percentage, and only when both types are present.
                    if (!ShowComments)
                    {
                        if (ShowDetails || ShowDefinitions)
                        {
                            row = AddRow(rd, ESummaryColumn.Heading, "TOTAL " + Heading, 1);
                            rd.Data.Rows[row][7] = HeadingTotal;
                            if (hes.Count > 1 && hetype == 1) rd.Data.Rows[row][9] = UI.CalcPercent(HeadingTotal, Total);
                            if (UseAverage)
                                AddRowValue(rd, row, ESummaryColumn.Text, " per " + ReportTotalPeriodicity);
                            if (hes.Count > 1)
                            {
                                row = AddBlankRow(rd);
                            }
                        }

                        if (ShowSummary)
                        {
                            InsertRow(rd, ref posAdd, ESummaryColumn.Heading, "TOTAL " + Heading, 1);
                            rd.Data.Rows[posAdd][7] = HeadingTotal;
                            if (hetype == 1 && hes.Count > 1) rd.Data.Rows[posAdd][9] = UI.CalcPercent(HeadingTotal, Total);
                            InsertBlankRow(rd, ref posAdd);
                        }

                        // TotalAmount is filled only outside comments mode; comments mode also
                        // skips the surplus section that reads it.
                        TotalAmount[hetype] += HeadingTotal;
                    }
                }
            }


            // Comments mode skips the surplus, debt, savings, one-off and transfer sections. The
            // abbreviation legend below is still added.
            if (!ShowComments)
            {
                if (hes.Count > 1)
                {
                    //final values
                    double surplus = TotalAmount[0] - TotalAmount[1];
                    // The surplus is income minus expenses, for example 2000 - 1500 = 500,
                    // described by UI.GetSurplusDeficit.
                    string descrip = "Income - Expenses  " + UI.GetSurplusDeficit(surplus, false);
                    string percent = UI.CalcPercent(surplus, Total);
                    if (ShowDetails || ShowDefinitions)
                    {
                        row = AddRow(rd, ESummaryColumn.Heading, descrip.ToUpper(), 1);
                        rd.Data.Rows[row][7] = surplus;
                        rd.Data.Rows[row][9] = percent;
                        if (UseAverage)
                            AddRowValue(rd, row, ESummaryColumn.Text, " per " + ReportTotalPeriodicity);

                        // With definitions, a row is inserted at posAdd and posAdd is stepped past
                        // it. The surplus is then written into row 0, so the report opens with the
                        // result before the summary block continues.
                        if (ShowDefinitions)
                        {
                            InsertRow(rd, ref posAdd, ESummaryColumn.Heading, "", 1);
                            posAdd++;
                            rd.Data.Rows[0][0] = descrip.ToUpper();
                            rd.Data.Rows[0][7] = surplus;
                            rd.Data.Rows[0][9] = percent;
                            if (UseAverage)
                                AddRowValue(rd, 0, ESummaryColumn.Text, " per " + ReportTotalPeriodicity);
                            InsertBlankRow(rd, ref posAdd);
                            posAdd++;
                        }
                        // The overall figure is surplus + DebtMovement + DebtReduction. Example:
                        // 500 - 1000 + 200 = -300 gives OVERALL WORSE OFF. A result of exactly
                        // zero is also labelled worse off.
                        if (ShowDebtInvest)
                        {
                            row = AddBlankRow(rd);

                            if (DebtMovement >= 0)
                            {
                                row = AddRow(rd, ESummaryColumn.Heading, "DEBTS PAID OFF", 1);

                            }
                            else
                            {
                                row = AddRow(rd, ESummaryColumn.Heading, "DEBTS INCREASE", 1);
                            }
                            AddRowValue(rd, row, ESummaryColumn.Amount3, DebtMovement);
                            if (DebtReduction >= 0)
                            {
                                row = AddRow(rd, ESummaryColumn.Heading, "ASSETS INCREASE", 1);
                            }
                            else
                            {
                                row = AddRow(rd, ESummaryColumn.Heading, "ASSETS DECREASE", 1);
                            }
                            AddRowValue(rd, row, ESummaryColumn.Amount3, DebtReduction);

                            row = AddRow(rd, ESummaryColumn.Heading, "", 1);
                            rd.Data.Rows[row][7] = surplus + DebtMovement + DebtReduction;
                            if (surplus + DebtMovement + DebtReduction > 0)
                            {
                                rd.Data.Rows[row][0] = "OVERALL BETTER OFF";
                            }
                            else
                            {
                                rd.Data.Rows[row][0] = "OVERALL WORSE OFF";
                            }
                            AddRowValue(rd, row, ESummaryColumn.Percent, UI.CalcPercent(surplus + DebtMovement + DebtReduction, Total));


                        }
                    }

                    // The summary repeats the surplus and the debt lines at posAdd, using the
                    // labels ASSET and OVERALL (...) instead of the body wording.
                    if (ShowSummary)
                    {
                        InsertRow(rd, ref posAdd, ESummaryColumn.Heading, descrip.ToUpper(), 1);
                        rd.Data.Rows[posAdd][7] = surplus;
                        rd.Data.Rows[posAdd][9] = percent;
                        if (UseAverage)
                            AddRowValue(rd, posAdd, ESummaryColumn.Text, " per " + ReportTotalPeriodicity);
                        if (ShowDebtInvest)
                        {
                            InsertBlankRow(rd, ref posAdd);
                            if (DebtMovement >= 0)
                            {
                                InsertRow(rd, ref posAdd, ESummaryColumn.Heading, "DEBTS PAID OFF", 1);
                            }
                            else
                            {
                                InsertRow(rd, ref posAdd, ESummaryColumn.Heading, "DEBTS INCREASE", 1);
                            }
                            AddRowValue(rd, posAdd, ESummaryColumn.Amount3, DebtMovement);
                            if (DebtReduction >= 0)
                            {
                                InsertRow(rd, ref posAdd, ESummaryColumn.Heading, "ASSET INCREASE", 1);
                            }
                            else
                            {
                                InsertRow(rd, ref posAdd, ESummaryColumn.Heading, "ASSET DECREASE", 1);
                            }
                            AddRowValue(rd, posAdd, ESummaryColumn.Amount3, DebtReduction);
                            InsertRow(rd, ref posAdd, ESummaryColumn.Heading, "", 1);
                            rd.Data.Rows[posAdd][7] = surplus + DebtMovement + DebtReduction;
                            if (surplus + DebtMovement + DebtReduction > 0)
                            {
                                rd.Data.Rows[posAdd][0] = "OVERALL (BETTER OFF)";
                            }
                            else
                            {
                                rd.Data.Rows[posAdd][0] = "OVERALL (WORSE OFF)";
                            }
                            AddRowValue(rd, posAdd, ESummaryColumn.Percent, UI.CalcPercent(surplus + DebtMovement + DebtReduction, Total));
                        }
                    }



                    // Savings are shown only without a text filter or category selection. With
                    // both types present, the surplus is passed through; otherwise double.MinValue
                    // is passed in its place.
                    if ((Filter == "") && (CategoryIDs == null))
                        ShowSavings(ds, DataType, DataType, rd, ShowSummary, ShowDetails, ShowDefinitions, ref posAdd, dr, UseAverage, ReportTotalPeriodicity, surplus, Total, surplus, Total, CategoryIDs, IsSpread, Filter, true);
                }
                else if ((Filter == "") && (CategoryIDs == null))
                    ShowSavings(ds, DataType, DataType, rd, ShowSummary, ShowDetails, ShowDefinitions, ref posAdd, dr, UseAverage, ReportTotalPeriodicity, double.MinValue, Total, double.MinValue, Total, CategoryIDs, IsSpread, Filter, false);

                //add events
                ShowOneOff(ds, DataType, DataType, rd, ShowSummary, ShowDetails, ShowDefinitions, ref posAdd, dr, UseAverage, ReportTotalPeriodicity, oneoff, CategoryIDs, IsSpread, Filter, false);


                // Transfer types 2 and 3 are listed only with definitions and when multiple
                // accounts are allowed. A single explanatory heading is written before the first
                // active category.
                if (ShowDefinitions && Properties.Settings.Default.AllowMultipleAccounts)//add transfer payments
                {
                    bool HadHeading = false;
                    for (short hetype = 2; hetype < 4; hetype++)
                    {
                        if (hes.ContainsKey(hetype))
                        {
                            foreach (BudDS.HeadingRow he in hes[hetype])
                            {
                                foreach (BudDS.CategoryRow category in he.GetCategoryRowsSorted())
                                {
                                    if (category.IsActive(dr.StartDate, dr.EndDateExcl))
                                    {
                                        if (!HadHeading)
                                        {
                                            AddBlankRow(rd);
                                            AddRow(rd, ESummaryColumn.Heading, "Transfers do not affect the budget:", 2);
                                        }
                                        HadHeading = true;
                                        bool CatisActive = category.IsActive(dr.StartDate, dr.EndDateExcl);
                                        foreach (BudDS.ScheduleDetailRow sd in category.GetScheduleDetailRowsSorted())
                                        {
                                            // Only the detail on the schedule's main account is
                                            // listed, so each transfer appears once, with its
                                            // amount shown as an absolute value.
                                            if (sd.IsActive(dr.StartDate, dr.EndDateExcl, CatisActive) && sd.AccountID == sd.ScheduleRow.MainAccountID)
                                            {
                                                row = AddRow(rd, ESummaryColumn.Category, "", 3);
                                                AddRowValue(rd, row, ESummaryColumn.Category, category.Category);
                                                string des = sd.CategoryPlusDescription;
                                                if (sd.ScheduleRow.Reference != "")
                                                {
                                                    des += "[" + sd.ScheduleRow.Reference.Trim() + "]";
                                                }
                                                // Account indicators for both sides of the transfer
                                                // are added only when the next occurrence is after
                                                // today.
                                                if (sd.NextDate > DateTime.Today)
                                                {
                                                    if (!sd.AccountRow.IsIndicatorNull() && sd.AccountRow.Indicator != "")
                                                    {
                                                        des += " " + sd.AccountRow.Indicator;
                                                    }
                                                    if (!sd.ScheduleRow.OtherPartOfTransfer(sd).AccountRow.IsIndicatorNull() && sd.ScheduleRow.OtherPartOfTransfer(sd).AccountRow.Indicator != "")
                                                    {
                                                        des += " " + sd.ScheduleRow.OtherPartOfTransfer(sd).AccountRow.Indicator;
                                                    }
                                                }

                                                AddRowValue(rd, row, ESummaryColumn.Category, des);
                                                AddRowValue(rd, row, ESummaryColumn.Amount1, Math.Abs(sd.Amount));
                                                string desc = sd.FDescription(true, dr.StartDate, dr.EndDateExcl, ShowDetails, false);
                                                //add majority event if repeating
                                                AddRowValue(rd, row, ESummaryColumn.Text, desc);

                                                // As in the main listing, a start/stop note follows
                                                // the transfer row when there is one.
                                                string se = sd.ScheduleRow.StartStop(dr.StartDate, dr.EndDateExcl);
                                                if (se != "")
                                                    row = AddRow(rd, ESummaryColumn.Text, se
                                                        , 3);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }



            #region print terms - suppress
            // The explanation text is attached to the report whatever mode was used.
            rd.Explanation = ExDraftBudgetReport;

            //add abbreviations
            if (Abbreviations.Count > 0)
                AddRow(rd, ESummaryColumn.Heading, "", 4);
            // When any abbreviations were collected, a blank level-4 row is written first, then
            // each legend line in the order it was found.
            foreach (string s in Abbreviations)
            {
                AddRow(rd, ESummaryColumn.Heading, s, 4);
            }

            #endregion
            // The returned ReportData holds the body rows followed by the legend, with summary
            // rows inserted ahead of the body rows.
            return rd;
        }
        #endregion


    }
}
