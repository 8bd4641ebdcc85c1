/*
 * Reads and writes Excel workbooks by late-bound COM automation: the Excel.Application ProgID and
 * reflection's InvokeMember, with no interop types. ImportExcel scans the first worksheet of a
 * budget sheet and creates headings, categories and schedules in a BudDS. BudgetExcel fills a copy
 * of a template with a two-column budget report: income and expense groups, per-group totals and a
 * summary block. CashflowExcel copies a DataGridView into a sheet and adds balance and total
 * formulas. The small cell helpers all address cells in A1 notation through GetSetCell and
 * GetLetter. AddCategory sets static flags and an Indicators list during a report run, and
 * BudgetExcel later prints a legend line for each of them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;

using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Stateless apart from the static fields below; every Excel object is an untyped object that
    /// is driven through reflection calls.
    /// </summary>
    class ReportingExcel
    {       
        /// <summary>
        /// Number of title rows above the report body. BudgetExcel sets it to 10 (through
        /// xlEdgeRight) for a template or to Titles.Count for the wizard, and CashflowExcel always
        /// sets it to Titles.Count.
        /// </summary>
        static int nHeaderRows = 10;
        /// <summary>
        /// Set by AddCategory when it writes a '*' start/stop marker; BudgetExcel reads it to add
        /// the matching legend line. Both report methods reset it before they write anything.
        /// </summary>
        static bool HasStopStart = false;
        /// <summary>
        /// Set by AddCategory when a seasonal amount gets a '+' marker; it triggers the seasonal
        /// legend line under the left column.
        /// </summary>
        static bool HasSeasonal = false;
        /// <summary>
        /// Set by AddCategory when it writes a once-only '1@' frequency; it triggers the once-only
        /// legend line.
        /// </summary>
        static bool HasOnceOnly = false;
        /// <summary>
        /// Makes AddCategory draw the "Transfers" heading only before the first transfer of a
        /// report run.
        /// </summary>
        static bool TransferHeadingShow = false;
        /// <summary>
        /// Legend texts gathered from category comments and from account, scenario and transfer
        /// indicators. Contains checks keep each text unique, and BudgetExcel writes them below the
        /// left column in the order they were added.
        /// </summary>
        static List<string> Indicators = new List<string>();
        #region Constants

        /// <summary>
        /// Numeric values of Excel and Office enumerations. They are passed as plain ints because
        /// every call goes through InvokeMember.
        /// </summary>
        public const int xlContinuous = 1;
        /// <summary>
        /// Dotted bottom borders are drawn with hairline weight by the border helpers; every other
        /// line style gets thin weight.
        /// </summary>
        public const int xlDot = -4118;
        /// <summary>
        /// Passed as the shift direction when whole rows are deleted or inserted.
        /// </summary>
        public const int xlUp = -4162;
        public const int xlSolid = 1;

        public const int xlCenter = -4108;
        public const int xlHAlignCenter = -4108;

        public const int xlMedium = -4138;
        /// <summary>
        /// Used as a line style in the border calls, even though its name matches a weight
        /// enumeration.
        /// </summary>
        public const int xlHairline = 1;
        public const int xlThin = 2;
        public const int xlThick = 4;

        public const int xlRight = -4152;

        /// <summary>
        /// Shape type handed to Shapes.AddShape for the section title boxes drawn by
        /// ShowPaymentType.
        /// </summary>
        public const int msoShapeRoundedRectangle = 5;
        
        public const int xlEdgeLeft = 7;
        public const int xlEdgeTop = 8;
        public const int xlEdgeBottom = 9;
        /// <summary>
        /// Apart from naming the right border edge, this constant also serves as the plain number
        /// 10 for start rows, a row threshold and a blank-row limit.
        /// </summary>
        public const int xlEdgeRight = 10;
        
        #endregion

        #region Import/export

        /// <summary>
        /// Imports a budget sheet into ds. On success it returns an empty string, otherwise an
        /// error message; import problems are never thrown to the caller. The sheet has two blocks
        /// of columns, A-D for income and F-I for expenses. Each block is scanned from row 11 down
        /// until enough blank rows have passed. Heading rows set the current heading, and category
        /// rows create or update a category and a schedule detail under it.
        /// </summary>
        public static string ImportExcel(string Filename, BudDS ds, bool UseExcelHeadings)
        {
            // Set Excel object
            Type oXL = Type.GetTypeFromProgID("Excel.Application");
            // Starts an Excel instance through COM. The reference is only dropped in the finally
            // block at the end.
            object objApp = Activator.CreateInstance(oXL);
            
            try
            {
                // Opens the file through Workbooks.Open with the file name as the only argument.
                object objBooks = objApp.GetType().InvokeMember("Workbooks", System.Reflection.BindingFlags.GetProperty, null, objApp, null);

                object[] Args = new object[1];
                Args[0] = Filename;
                object objBook = objBooks.GetType().InvokeMember("Open", System.Reflection.BindingFlags.InvokeMethod, null, objBooks, Args);
                // Declared outside the inner try so that its catch block can report the row being
                // read when it failed.
                int RowNo = 11; // Excel row no. has to be 1 more than loop count
                try
                {
                    object Sheets = objBook.GetType().InvokeMember("Worksheets", System.Reflection.BindingFlags.GetProperty, null, objBook, null);
                    object[] axParams = new Object[1];
                    axParams[0] = 1;
                    // Worksheets.Item(1) picks the first sheet; other sheets are never read.
                    object WS = Sheets.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, Sheets, axParams);
                    BudDS.HeadingRow currHeadingRow = null;
                    // Find heading row
                    if (ds.Heading.Select("PaymentTypeID='A'").Length > 0)
                    {
                        currHeadingRow = (BudDS.HeadingRow) ds.Heading.Select("PaymentTypeID='A'")[0];
                    }
                    else
                    {
                        currHeadingRow = ds.Heading.NewHeadingRow();
                        currHeadingRow.Heading = "Income";
                        ds.Heading.AddHeadingRow(currHeadingRow);
                    }
                    // 0=income, 1=expense
                    for (int PaymentType = 0; PaymentType <= 1; PaymentType++)
                    {
                        // Both passes restart at row 11 and share the same current heading, so the
                        // expense pass begins under the last heading the income pass set.
                        RowNo = 11;
                        // Counts blank rows in a row. It ends the scan and also gates heading
                        // detection: a text-only row counts as a heading only after at least one
                        // blank row.
                        int nLoops = 0;
                        while (true)
                        {
                            float dValue = 0;
                            // Block offset 5 * PaymentType picks the columns: column 1/6 holds the
                            // name, 2/7 the frequency, 3/8 the amount and 4/9 a numeric check
                            // value.
                            object amountCol = GetValue(WS, RowNo, 5 * PaymentType + 3);
                            object catCol = GetValue(WS, RowNo, 5 * PaymentType + 2);
                            object headingReadCol = GetValue(WS, RowNo, 5 * PaymentType + 1);
                            object catReadCol = GetValue(WS, RowNo, 5 * PaymentType + 4);
                            // A row with an empty name column can only add to the blank count; it
                            // never creates a heading or category.
                            if (headingReadCol == null)
                            {
                                // Stops once more than ten blank rows have been counted. The
                                // twelfth consecutive blank row ends the pass.
                                if (nLoops > xlEdgeRight) break;
                                // A row counts as blank only when neither numeric column parses. A
                                // row holding numbers but no name still clears the scan without
                                // resetting the counter.
                                if (headingReadCol == null && (catReadCol == null || !float.TryParse(catReadCol.ToString(), out dValue))
                                    && (amountCol == null || !float.TryParse(amountCol.ToString(), out dValue)))
                                    nLoops++;
                            }
                            else
                            {
                                // Rows whose name contains "subtotal", in any case, are never
                                // taken as headings.
                                if (!headingReadCol.ToString().ToLower().Contains("subtotal"))
                                    if ((amountCol == null || !float.TryParse(amountCol.ToString(), out dValue)) && nLoops >= 1)
                                        if (catReadCol == null || !float.TryParse(catReadCol.ToString(), out dValue))
                                        {
                                            // The previous heading is deleted when no category was
                                            // attached to it, so headings with nothing under them
                                            // do not stay in ds.
                                            if (currHeadingRow != null)
                                                if (currHeadingRow.GetCategoryRows().Length == 0)
                                                    currHeadingRow.Delete();
                                            // Single quotes are doubled because the name goes into
                                            // a DataTable.Select filter string.
                                            if (ds.Heading.Select("Heading='" + headingReadCol.ToString().Replace("'", "''") + "'").Length > 0)
                                            {
                                                currHeadingRow = (BudDS.HeadingRow)ds.Heading.Select("Heading='" + headingReadCol.ToString().Replace("'", "''") + "'")[0];
                                            }
                                            else
                                            {
                                                // New heading names are put in title case. Example:
                                                // "  car EXPENSES" is lowered and trimmed to "car
                                                // expenses", the first letter is raised to give "Car
                                                // expenses", and the loop raises each letter after a
                                                // space to give "Car Expenses". A name cell of only
                                                // spaces trims to nothing, Substring(0, 1) then
                                                // throws, and the catch below returns the row error.
                                                string s;
                                                currHeadingRow = ds.Heading.NewHeadingRow();
                                                s = headingReadCol.ToString().ToLower().Trim();
                                                s = s.Substring(0, 1).ToUpper() + s.Substring(1);
                                                for (int p = 1; p < s.Length; p++)
                                                {
                                                    if (s.Substring(p - 1, 1) == " ")
                                                        s = s.Substring(0, p) + s.Substring(p, 1).ToUpper() + (s + " ").Substring(p + 1).TrimEnd();
                                                }

                                                currHeadingRow.Heading = s;
                                                currHeadingRow.PaymentTypeID = "E";
                                                ds.Heading.AddHeadingRow(currHeadingRow);
                                            }
                                            // Only headings found in the income pass at row 13 or
                                            // above become income ('A'); every other heading,
                                            // whether found or newly made, is set to expense.
                                            if (PaymentType == 0 && RowNo <= 13)
                                                currHeadingRow.PaymentTypeID = "A"; // Income
                                            else
                                                currHeadingRow.PaymentTypeID = "E";
                                        }
                                // A category row needs both numeric columns to parse and a nonzero
                                // amount. The amount is parsed last, so dValue ends up holding the
                                // amount, not the check value.
                                if (amountCol != null && catReadCol != null && float.TryParse(catReadCol.ToString(), out dValue)
                                        && float.TryParse(amountCol.ToString(), out dValue) && dValue != 0)
                                {
                                    BudDS.CategoryRow catRow = null;
                                    // Expense amounts are stored as negative values.
                                    if (currHeadingRow.PaymentTypeID == "E")
                                        dValue = -dValue;
                                    // Categories are matched by name across all headings, so a
                                    // name used in both blocks updates one category.
                                    if (ds.Category.Select("Category='" + headingReadCol.ToString().Replace("'", "''").Trim() + "'").Length > 0)
                                    {
                                        catRow = (BudDS.CategoryRow)ds.Category.Select("Category='" + headingReadCol.ToString().Replace("'", "''").Trim() + "'")[0];
                                    }
                                    else
                                    {
                                        catRow = ds.Category.NewCategoryRow();
                                        // Names longer than 50 characters are cut to their first
                                        // 50.
                                        String catName = headingReadCol.ToString().Trim(); // check for max 50 chars
                                        if (catName.Length > 50) 
                                            catName = catName.Substring(0, 50);
                                        catRow.Category = catName;
                                        catRow.HeadingID = currHeadingRow.HeadingID;
                                        ds.Category.AddCategoryRow(catRow);
                                        // A newly created category is marked as not a debt.
                                        catRow.CategoryDebtID = "N"; // No debt
                                    }

                                    // When UseExcelHeadings is set, an existing category is moved
                                    // under the heading it appears under in the sheet. Otherwise
                                    // it keeps its stored heading, and only new categories take
                                    // the sheet's heading.
                                    if (UseExcelHeadings)
                                    {
                                        if (catRow.HeadingID != currHeadingRow.HeadingID)
                                            catRow.HeadingID = currHeadingRow.HeadingID;
                                    } 
                                    BudDS.ScheduleDetailRow newSchedDetRow = null;
                                    //                      create Schedule   
                                    byte nPeriods = 1;
                                    // The frequency cell may start with a one- or two-digit count,
                                    // for example "12M" gives 12 and "M", "3W" gives 3 and "W",
                                    // and "Y" gives 1 and "Y". The trailing space added here lets
                                    // Substring(1) and Substring(2) work on short values. A null
                                    // catCol is read as an empty frequency.
                                    string Periodicity = Convert.ToString(catCol).ToUpper() + " ";
                                    // Tries a two-character count first. Byte.TryParse accepts
                                    // trailing white space, so "3 " can parse as 3 here as well.
                                    if (Byte.TryParse(Periodicity.PadRight(2).Substring(0, 2), out nPeriods))
                                    {
                                        // Skips the two count characters and keeps the remaining
                                        // code, for example "M" from "12M ".
                                        Periodicity = Periodicity.Substring(2).Trim();
                                    }
                                    else if (Byte.TryParse(Periodicity.Substring(0, 1), out nPeriods))
                                    {
                                        // Single-digit count: the code is everything after the
                                        // first character, for example "W" from "3W ".
                                        Periodicity = Periodicity.PadRight(1).Substring(1).Trim();
                                    }
                                    else
                                    {
                                        // No leading count: one period of whatever code the cell
                                        // holds.
                                        nPeriods = 1;
                                        Periodicity = Periodicity.Trim();
                                    }
                                    // 'B' and 'H' are stored as six-monthly, so "B" becomes
                                    // nPeriods 6 with code "M".
                                    if (Periodicity == "B" || Periodicity == "H")
                                    {
                                        nPeriods = 6;
                                        Periodicity = "M"; // for project planner, because 'B'i-annual can be confused with 'O'nce only
                                    }

                                    // Codes not contained in "WFQYMO" create no schedule. The row
                                    // then only adds or updates the category.
                                    if ("WFQYMO".Contains(Periodicity))
                                    {
                                        // Reuses a schedule detail of this category whose Amount
                                        // is 0 and whose frequency matches, instead of adding a
                                        // duplicate. Once that detail gets an amount it no longer
                                        // matches, so a second row for the same category and
                                        // frequency adds a new schedule.
                                        string filter = "Amount=0 and CategoryID=" + catRow.CategoryID.ToString() + " AND Periodicity='" + Periodicity + "'";
                                        // Once-only schedules match on code alone, without the
                                        // period count.
                                        if (Periodicity != "O") filter += " AND nPeriods=" + nPeriods.ToString();
                                        if (ds.ScheduleDetail.Select(filter).Length > 0)
                                        {
                                            newSchedDetRow = (BudDS.ScheduleDetailRow)ds.ScheduleDetail.Select(filter)[0];
                                        }
                                        else
                                        {
                                            // AddSchedule returns the new schedule's detail row;
                                            // its parent ScheduleRow takes the parsed frequency.
                                            newSchedDetRow = ds.Schedule.AddSchedule(catRow.CategoryID, false);
                                            newSchedDetRow.ScheduleRow.Periodicity = Periodicity;
                                            newSchedDetRow.ScheduleRow.nPeriods = nPeriods;
                                        }
                                        // Imported schedules have no first or last date, so they
                                        // run without limits.
                                        newSchedDetRow.Amount = dValue;
                                        newSchedDetRow.ScheduleRow.SetLastDateNull();
                                        newSchedDetRow.ScheduleRow.SetFirstDateNull();
                                    }
                                }
                                // Only a row with all four cells empty counts as blank here. Any
                                // other row with a name resets the counter, so the next text-only
                                // row cannot be read as a heading.
                                if (headingReadCol == null && catCol == null && amountCol == null && catReadCol == null)
                                {
                                    nLoops++;
                                }
                                else
                                {
                                    nLoops = 0;
                                }
                            }
                            RowNo++;
                        } // End while (true)
                    }
                }
                catch
                {
                    // On a read or parse failure the workbook is closed without saving
                    // (Close(false)). The message then names the row being read.
                    try
                    {
                        Args = new object[1];
                        Args[0] = false;
                        objBook.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, objBook, Args);
                    }
                    catch
                    { }
                    string s = "An error occured while importing from Excel in row " + RowNo.ToString();
                    return s;
                }
                // Normal close after both passes finish.
                objBook.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, objBook, null);
            }
            catch
            {
                // Catches failures of the outer calls, such as opening the workbook, and returns a
                // message without a row number.
                string s = "An error occured while importing from Excel";
                return s;
            }
            finally
            {
                objApp = null;
            }
            return "";
        }
        
        /// <summary>
        /// Reads one cell through Worksheet.Range, using an A1 address built by GetLetter. Example:
        /// column 8, row 11 gives "H11". If reading Value throws, the method returns null, and
        /// ImportExcel treats null as an empty cell.
        /// </summary>
        private static object GetValue(object ws, int RowNo, int ColNo)
        {
            object[] Args = new object[2];
            Args = new object[1];
            Args[0] = GetLetter(ColNo) + RowNo.ToString();
            object oRng = ws.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, ws, Args);
            object oResult = null;
            Args = new object[1];
            try
            {
                oResult = oRng.GetType().InvokeMember("Value", System.Reflection.BindingFlags.GetProperty, null, oRng, Args);
                return oResult;
            }
            catch
            { }
            return null;
        }

        /// <summary>
        /// Writes a budget report to Filename, based on the template (an empty template name means
        /// the wizard layout). It returns a success message with tips, or an error message. Income
        /// categories go in the left block (columns B-E) and expense groups follow. From the first
        /// expense group with Seq 20 or more, the report continues in the right block (G-J). A
        /// summary with per-group subtotals, percentages of income and a surplus/deficit formula
        /// closes the right block, and legend lines go under the left block.
        /// </summary>
        public static string BudgetExcel(string TemplateFilename, string Filename, BudDS ds, List<string> Titles, EDataType DataType, DateRange dr, EPeriodicity ReportTotalPeriodity, bool ShowInactive, bool ShowOptions)
        {
            // Default tip. If the report logic adds nothing in front of it, it is dropped before
            // the method returns.
            string TipString = "In Edit Categories you can set Group order to 20 or more for groups which should go into the right-hand side.\n";

            // Set Excel object
            Type oXL = Type.GetTypeFromProgID("Excel.Application");
            object objApp = Activator.CreateInstance(oXL);
            
            // The static flags and Indicators collect markers for this run only; AddCategory
            // updates them as it writes rows.
            HasStopStart = false;
            HasSeasonal = false;
            HasOnceOnly = false;
            TransferHeadingShow = false;
            Indicators = new List<string>(); // personalised

            try
            {
                object objBooks = objApp.GetType().InvokeMember("Workbooks", System.Reflection.BindingFlags.GetProperty, null, objApp, null);

                object[] Args = new object[1];
                Args[0] = TemplateFilename;
                // Workbooks.Add opens a new workbook based on the template file, so the template
                // itself is never written to.
                object template = objBooks.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, objBooks, Args);

                // save under different name so as not to overwrite template
                Args[0] = Filename;
                // Any existing report file is deleted first, so SaveAs always writes a fresh file
                // at that path.
                if (File.Exists(Filename)) File.Delete(Filename);
                template.GetType().InvokeMember("SaveAs", System.Reflection.BindingFlags.InvokeMethod, null, template, Args);

                try
                {
                    object Sheets = template.GetType().InvokeMember("Worksheets", System.Reflection.BindingFlags.GetProperty, null, template, null);
                    object[] axParams = new Object[1];
                    axParams[0] = 1;
                    // Holds the first worksheet despite its name; every cell helper below receives
                    // it.
                    object objBook = Sheets.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, Sheets, axParams);

                    // Templates keep their first 10 rows as a header block; PrepareSheet clears
                    // everything from this row down.
                    int RowNo = xlEdgeRight;
                    nHeaderRows = xlEdgeRight;
                    if (TemplateFilename == "") // wizard
                    {
                        RowNo = 1;
                        nHeaderRows = Titles.Count;
                    }

                    if (ds.CurrentSettings.IsPrintTitleNull()) ds.CurrentSettings.PrintTitle = ""; // older data files don't have this field
                    // PrepareSheet inserts a print title row at the top when one is set. From here
                    // on RowNo is only an offset: 1 if that row was added, else 0.
                    if (PrepareSheet(objBook, RowNo, ds.CurrentSettings.PrintTitle, true))
                        RowNo = 1;
                    else
                        RowNo = 0;
                    // Bottom rows of the left and right blocks. IncomeRow later decides where the
                    // legend lines go and from which row unused rows are deleted.
                    int IncomeRow = 1;
                    int ExpenseRow = 1;
                    List<EDataType> DataTypes = new List<EDataType>();
                    DataTypes.Add(DataType);
                    // Period word used in captions and totals, as given by BudDS.Periodly for the
                    // report total periodicity.
                    string PD = BudDS.Periodly(ReportTotalPeriodity);
                    // Titles needs at least three entries; entry 2 is replaced by the date range
                    // text. A start-amount report shows "@" followed by the start date instead.
                    Titles[2] = BudDS.DescribeDateRange(dr.StartDate, dr.EndDateIncl);
                    
                    if (DataType == EDataType.StartAmount)
                        Titles[2] = "@" + dr.StartDate.ToString(BudDS.DateFormat);

                    if (TemplateFilename == "")
                    {
                        // The wizard layout puts the name and date titles in column B and leaves
                        // them editable after the sheet is protected.
                        GetSetCell(objBook, RowNo + 1, 2, Titles[0]);
                        SetCellUnLocked(objBook, RowNo + 1, 2);
                        GetSetCell(objBook, RowNo + 2, 2, Titles[2]);
                        SetCellUnLocked(objBook, RowNo + 2, 2);
                    }
                    else
                    {    // User defined template
                        // Template layout: name in D, date text in E of the seventh header row,
                        // and the placeholder in G of that row cleared.
                        GetSetCell(objBook, RowNo + 1, 4, ds.Name);
                        GetSetCell(objBook, RowNo + 7, 5, Titles[2]);
                        GetSetCell(objBook, RowNo + 7, 7, "", true); // clear placeholder
                        SetCellUnLocked(objBook, RowNo + 7, 5);
                    }

                    // 2 selects the left block (name column B, amount formula column E) and 7 the
                    // right block (G to J).
                    int ColNo_Rows = 2;

                    // Next free row; each writing helper advances it through its ref parameter.
                    int row1 = RowNo + nHeaderRows;
                    // One dictionary for income and one for expenses, mapping a heading name to a
                    // list. Entry 0 is the block column (2 or 7), the following entries are the
                    // category rows, and for expense groups a last entry is the row after the
                    // group total. The totals helpers rely on this layout.
                    Dictionary<string, List<int>>[] Headings;
                    Headings = new Dictionary<string, List<int>>[2];
                    
                    // Row of the left-hand income total; the percentage formulas in the summary
                    // divide by column E of this row.
                    int col7_Total_Inc = 0; // Sum of Income on right side
                    // Headings grouped by payment type key (0 income, 1 expense, 2 and 3 for the
                    // extra account types) and sorted within each group.
                    Dictionary<short, System.Collections.Generic.List<BudDS.HeadingRow>> Groups = ds.Heading.GetHeadingsSorted();
                    for (short PaymentType = 0; PaymentType < 2; PaymentType++) // 0,1=income,expenses
                    {
                        Headings[PaymentType] = new Dictionary<string, List<int>>();
                        // Add header for income/expenses
                        if (PaymentType == 0)
                        {
                            // Income gets one unnamed heading, so all income categories share the
                            // key "" and are summed in one total.
                            ShowPaymentType(template, objBook, ref row1, ColNo_Rows, Enum.GetNames(typeof(EPaymentType))[PaymentType].ToUpper(), PD, false, ds.Currency);
                            AddHeading(objBook, ref row1, ColNo_Rows, "", Headings[PaymentType]);
                            Headings[PaymentType][""].Add(ColNo_Rows);
                        }
                        else
                        { // do income total before expense header
                            // The income total is written before the expenses title.
                            // AddHeadingTotal has then advanced row1, so row1 - 1 is the total's
                            // row.
                            AddHeadingTotal(objBook, ref row1, ColNo_Rows, "TOTAL " + PD.ToUpper() + " INCOME", Headings[0]);
                            col7_Total_Inc = row1 - 1;
                            ShowPaymentType(template, objBook, ref row1, ColNo_Rows, Enum.GetNames(typeof(EPaymentType))[PaymentType].ToUpper(), PD, false, ds.Currency);
                        }
                        foreach (BudDS.HeadingRow Group in Groups[PaymentType])
                        {
                            // Moves expenses into the right block at the first expense group with
                            // Seq 20 or more. The left block's bottom is saved in IncomeRow,
                            // writing restarts at the top body row, and a "continued" title box is
                            // drawn.
                            if (PaymentType == 1 && ColNo_Rows == 2 && Group.Seq >= 20)
                            {
                                IncomeRow = row1;
                                row1 = nHeaderRows + RowNo;
                                ColNo_Rows = 7;
                                ShowPaymentType(template, objBook, ref row1, ColNo_Rows, "EXPENSES", PD, true, ds.Currency);
                            }
                            int Sign = BudDS.Sign(PaymentType);
                            bool HeadingShown = false;
                            // Each category's comments may carry indicator lines starting with
                            // "=". The text after the "=" is added once to the legend list.
                            foreach (BudDS.CategoryRow catRow in Group.GetCategoryRowsSorted())
                            {
                                if (!catRow.IsCommentNull())
                                {
                                    List<string> comment_list = BudDS.Comments(catRow.Comment, "=", (int)EComment.Indicator, null);
                                    foreach (string comment in comment_list)
                                    {
                                        string comm = comment;
                                        if (comm.Substring(0, 1) == "=") comm = comm.Substring(1).Trim();
                                        if (!Indicators.Contains(comm))
                                            Indicators.Add(comm);
                                    }
                                }
                                foreach (BudDS.ScheduleDetailRow sdRow in catRow.GetScheduleDetailRowsSorted())
                                {
                                    double Amount = 0;
                                    // A start-amount report values each detail at the start date.
                                    // Other reports use its average over the range, per report
                                    // period.
                                    if (DataType == EDataType.StartAmount)
                                    {
                                        if (sdRow.IsActive(dr.StartDate, false))
                                        {
                                            Amount = (Sign * sdRow.CalcBudget(dr.StartDate, ReportTotalPeriodity, 1));
                                        }
                                        // don't skip inactives here, as some inactives may have started in the past
                                    }
                                    else
                                        if (sdRow.IsActive(dr.StartDate, dr.EndDateExcl, false))
                                        {
                                            Amount = Sign * sdRow.CalcAverageAmount(dr.StartDate, dr.EndDateExcl, ReportTotalPeriodity, 1, true);
                                        }
                                    // Details with zero amount are left out unless they are active
                                    // in the range. For debt categories with a balance, the
                                    // activity check takes the category's own activity into
                                    // account.
                                    if (Amount == 0)
                                    {
                                        // include debt
                                        if (!sdRow.IsActive(dr.StartDate, dr.EndDateExcl, (sdRow.CategoryRow.IsDebtWithBalance && sdRow.CategoryRow.IsActive(dr.StartDate, dr.EndDateExcl))))
                                            continue;
                                    }
                                    
                                    // A group heading is drawn only before its first shown detail,
                                    // so groups with nothing to show take no rows. Income shows no
                                    // group headings.
                                    if (!HeadingShown)
                                    {
                                        if(PaymentType != 0)
                                        {
                                            AddHeading(objBook, ref row1, ColNo_Rows, Group.Heading, Headings[PaymentType]);
                                            Headings[PaymentType][Group.Heading].Add(ColNo_Rows);
                                        }
                                        HeadingShown = true;
                                    }

                                    // AddCategory returns the row of the detail's main line, which
                                    // is recorded for the group's SUM formula.
                                    if (PaymentType == 1)
                                        Headings[PaymentType][Group.Heading].Add(AddCategory(objBook, ref row1, ColNo_Rows, sdRow, Amount, dr));
                                    else
                                        Headings[PaymentType][""].Add(AddCategory(objBook, ref row1, ColNo_Rows, sdRow, Amount, dr));
                                }
                            }

                            // A group total is written only for expense groups that showed a
                            // heading. Afterwards the row after the total is appended, so that the
                            // summary can address the total row as the last entry minus 1.
                            if (HeadingShown && PaymentType == 1)
                                AddHeadingTotal(objBook, ref row1, ColNo_Rows, Group.Heading, Headings[PaymentType]);
                            if (Headings[PaymentType].ContainsKey(Group.Heading))
                                Headings[PaymentType][Group.Heading].Add(row1);
                        } // End Foreach (BudDS.HeadingRow Group in ds.Heading)

                        if (ColNo_Rows == 2) IncomeRow = row1;
                        else ExpenseRow = row1;
                    } // End Foreach (short PaymentType in Groups.Keys)

                    // Personalised:
                    byte nGroupTypes = 4;
                    // Groups of types 2 and 3 are only added when the multiple-accounts setting is
                    // on. Their details are listed where writing stopped, with absolute amounts,
                    // and only details booked on their schedule's main account are included.
                    if (!Properties.Settings.Default.AllowMultipleAccounts)
                        nGroupTypes = 2;
                    for (short PaymentType1 = 2; PaymentType1 < nGroupTypes; PaymentType1++)
                    {
                        foreach (BudDS.HeadingRow Group in Groups[PaymentType1])
                        {
                            foreach (BudDS.CategoryRow catRow in Group.GetCategoryRowsSorted())
                            {
                                foreach (BudDS.ScheduleDetailRow sdRow in catRow.GetScheduleDetailRowsSorted())
                                {
                                    if (sdRow.IsActive(dr.StartDate, dr.EndDateExcl, sdRow.CategoryRow.IsDebtOrInvest)
                                        && sdRow.AccountID == sdRow.ScheduleRow.MainAccountID)
                                    {
                                        AddCategory(objBook, ref row1, ColNo_Rows, sdRow, Math.Abs(sdRow.Amount), dr);
                                    }
                                }
                            }
                        }
                    }

                    // Records where the block in use ended, after the extra account rows.
                    if (ColNo_Rows == 2) IncomeRow = row1; else ExpenseRow = row1;
                    // If no group reached Seq 20, everything stayed in the left block and the
                    // summary starts at the top of the right block.
                    if (ColNo_Rows == 2)
                    {
                        // Put transfers into left column
                        row1 = nHeaderRows + RowNo;
                        TipString = "All groups have been put into the first column. " + TipString;
                    }
                    else
                    {
                        // Check bottom of right column
                        int RowBreak = IncomeRow - 7 - Headings[1].Count;
                        // A gap of more than 20 rows between the natural end of the right block
                        // and that target adds a balance tip.
                        if (Math.Abs(RowBreak - row1) > 20)
                            TipString = "The two sides are not well balanced. " + TipString;
                        // When the right block is short, its right border is continued with dotted
                        // lines down to RowBreak. The loop variable steps through rows, not
                        // columns.
                        if (RowBreak >= row1)
                        {
                            // text already in bottom row. Add lines:
                            for (int col = row1; col <= RowBreak; col++)
                                BorderCell(objBook, col, 7, xlEdgeRight, xlDot, false);
                            BorderCell(objBook, RowBreak, 7, xlEdgeRight, xlHairline, false);// thin
                            row1 = RowBreak + 1;
                        }
                    }
                    

                    ColNo_Rows = 7;
                    // The summary title box has no period word, so ShowPaymentType draws no
                    // frequency and amount captions under it.
                    ShowPaymentType(template, objBook, ref row1, ColNo_Rows, "SUMMARY", "", false, ds.Currency);
                    // Income total repeated in the summary; its SUM result sits in column J of
                    // this row, which the surplus formula reads.
                    AddHeadingTotal(objBook, ref row1, ColNo_Rows, "TOTAL " + PD.ToUpper() + " INCOME", Headings[0]);
                    // Caption row for the per-group lines: name in G, percentage in H, amount in
                    // I.
                    GetSetCell(objBook, row1, ColNo_Rows, "SUBTOTALS");
                    BoldCell(objBook, row1, ColNo_Rows, false);
                    BorderCells(objBook, row1, ColNo_Rows, xlHairline, 4, true);
                    GetSetCell(objBook, row1, ColNo_Rows + 1, "%");
                    BoldCell(objBook, row1, ColNo_Rows + 1, false);
                    SetCellAlign(objBook, row1, ColNo_Rows + 1, xlCenter);
                    GetSetCell(objBook, row1, ColNo_Rows + 2, ds.Currency + " Amount");
                    SetCellAlign(objBook, row1, ColNo_Rows + 2, xlCenter);
                    BoldCell(objBook, row1, ColNo_Rows + 2, false);
                    row1++; RowNo++;
                    int rowNb = 1;
                    // One line per expense group, numbered in the order the dictionary returns its
                    // keys. Each line links to that group's total row and shows it as a percentage
                    // of the left-hand income total.
                    foreach (string Sub in Headings[1].Keys)
                    {
                        AddHeadingTotal(objBook, ref row1, ColNo_Rows, Sub, Headings[1], col7_Total_Inc, rowNb);
                        rowNb++; RowNo++;
                    }

                    // First per-group line, because exactly one line was written per expense
                    // group.
                    int Row1 = row1 - Headings[1].Count;
                    GetSetCell(objBook, row1, ColNo_Rows+3, "=SUM(I" + Row1.ToString() + ":I" + (row1 - 1).ToString() + ")");
                    GetSetCell(objBook, row1, ColNo_Rows+1, "=J" + row1.ToString() + "/E"+col7_Total_Inc.ToString()+"*100");
                    FormatCell(objBook, row1, ColNo_Rows + 1, "#,##0");
                    FormatCell(objBook, row1, ColNo_Rows + 3, "");
                    GetSetCell(objBook, row1, ColNo_Rows, "TOTAL EXPENSES");
                    BorderCells(objBook, row1, ColNo_Rows, xlHairline, 4, true);
                    BoldCell(objBook, row1, ColNo_Rows+3, false);
                    BoldCell(objBook, row1, ColNo_Rows, false);

                    row1++;
                    string s = "TOTAL " + PD.ToUpper();
                    string address = "J" + row1.ToString();
                    string suppText = s + " SURPLUS ==========>>>";
                    string defText = s + " DEFICIT ==========>>>";
                    // The label switches between surplus and deficit with the sign of the J cell
                    // on the same row.
                    string formula = "=IF(" + address + ">0,\"" + suppText + "\",\"" + defText + "\")";
                    GetSetCell(objBook, row1, ColNo_Rows, formula);
                    // Row1 - 2 is the summary income total row (above the SUBTOTALS caption) and
                    // row1 - 1 the total expenses row, so this J cell is income minus expenses.
                    GetSetCell(objBook, row1, ColNo_Rows + 3, "=J" + (Row1 - 2).ToString() + "-J" + (row1 - 1).ToString());
                    FormatCell(objBook, row1, ColNo_Rows + 3, "");
                    BoldCell(objBook, row1, ColNo_Rows, false);
                    BorderCell(objBook, row1, ColNo_Rows, ColNo_Rows + 2, xlHairline, true);
                    BorderCell(objBook, row1, ColNo_Rows + 3, xlHairline);
                    BoldCell(objBook, row1, ColNo_Rows + 3, false);

                    row1++;
                    GetSetCell(objBook, row1, ColNo_Rows, "© Contoso Templates - used by permission");
                    ItalicCell(objBook, row1, ColNo_Rows);
                    SmallPrintCell(objBook, row1, ColNo_Rows);
                    row1++;
                    GetSetCell(objBook, row1, ColNo_Rows, "Produced: " + DateTime.Today.ToString(BudDS.DateFormat) + "   Watch My Budget");
                    ItalicCell(objBook, row1, ColNo_Rows);
                    SmallPrintCell(objBook, row1, ColNo_Rows);

                    // Row just below the footer. The row deletion further down never removes rows
                    // up to here.
                    int RowMax = row1 + 1;
                    if (HasStopStart)
                    {
                        // Legend lines are written below the left block starting at IncomeRow, and
                        // only for markers that AddCategory actually wrote.
                        GetSetCell(objBook, IncomeRow, 2, "*Start/Stop - " + PD + " amount is proportioned from report time");
                        ItalicCell(objBook, IncomeRow, 2);
                        IncomeRow++;
                    }
                    if (HasSeasonal)
                    {
                        // With a range longer than one day, seasonal amounts are averaged over the
                        // report range; otherwise over a year.
                        if (dr != null && dr.nDays > 1)
                        {
                            GetSetCell(objBook, IncomeRow, 2, "+Seasonal - " + PD + " amount is average over report time");
                        }
                        else
                        {
                            GetSetCell(objBook, IncomeRow, 2, "+Seasonal - " + PD + " amount is average over a year");
                        }
                        ItalicCell(objBook, IncomeRow, 2);
                        IncomeRow++;
                    }
                    if (HasOnceOnly)
                    {
                        GetSetCell(objBook, IncomeRow, 2, "@Once Only - amount is spread over report time");
                        ItalicCell(objBook, IncomeRow, 2);
                        IncomeRow++;
                    }
                    // Personalise
                    foreach (string Tip in Indicators)
                    {
                        GetSetCell(objBook, IncomeRow, 2, Tip);
                        ItalicCell(objBook, IncomeRow, 2);
                        IncomeRow++;
                    }


                    // D1 stays editable once the sheet is protected.
                    SetCellUnLocked(objBook, 1, 4);
                    // Unused rows are deleted from below the lower of the two ends: the legend end
                    // or the summary footer.
                    if (RowMax > IncomeRow) IncomeRow = RowMax;

                    Args = new object[1];
                    // remove extra rows (below 120 & to right of 'J')
                    Args[0] = "";
                    GetSetCell(objBook, 1, 1, ""); // Clear error message, as protection is back on
                    // Deletes every row from 120 up to the last used row. Going from the bottom up
                    // means each deletion leaves the rows not yet visited at their row numbers.
                    // Failures on single rows are ignored.
                    for (int row = 120; row >= IncomeRow; row--)
                    {
                        object range = GetSetCell(objBook, row, 1, "");
                        try
                        {
                            object[] Parms1 = new Object[1];
                            Parms1[0] = 1;
                            object theRow = range.GetType().InvokeMember("EntireRow", System.Reflection.BindingFlags.GetProperty, null, range, null);
                            Parms1 = new Object[1];
                            Parms1[0] = xlUp;
                            theRow.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, theRow, Parms1);
                        }
                        catch
                        { }
                    }
                    // Deletes columns K through column 120, leaving A to J.
                    for (int col = 120; col >= 11; col--)
                    {
                        object range = GetSetCell(objBook, 1, col, "");
                        try
                        {
                            object[] Parms1 = new Object[1];
                            Parms1[0] = 1;
                            object theRow = range.GetType().InvokeMember("EntireColumn", System.Reflection.BindingFlags.GetProperty, null, range, null);
                            Parms1 = new Object[1];
                            Parms1[0] = xlRight;
                            theRow.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, theRow, Parms1);
                        }
                        catch
                        { }
                    }

                    // Protects the worksheet again; PrepareSheet removed protection before
                    // writing. Only cells set to unlocked stay editable.
                    objBook.GetType().InvokeMember("Protect", System.Reflection.BindingFlags.InvokeMethod, null, objBook, Args);

                    Args[0] = Filename;
                    // The workbook was already saved under Filename by SaveAs, so Save writes the
                    // report there before closing.
                    template.GetType().InvokeMember("Save", System.Reflection.BindingFlags.InvokeMethod, null, template, null);
                    template.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, template, null);

                    // A tip still starting with "In Edit" had nothing added in front of it, so it
                    // is not shown.
                    if (TipString.Substring(0, 7) == "In Edit")
                        TipString = "";
                    TipString = "Excel budget report has been written to:\n " + Filename + ".\n\n" + TipString;
                }
                catch
                {
                    // On any failure while writing, the workbook is closed without saving changes,
                    // and a fixed message is returned.
                    try
                    {
                        Args = new object[1];
                        Args[0] = false;
                        template.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, template, Args);
                    }
                    catch
                    { }
                    string s = "An error occured while writing the report to Excel";
                    return s;
                }
            }
            catch (System.Exception ex)
            {
                // Errors from creating or saving the workbook itself are returned with the
                // exception text.
                string s = "An error occured while writing the report to Excel:\n" + ex.Message;
                return s;
            }
            finally
            {
                objApp = null;
            }
            return TipString;
        }

        /// <summary>
        /// Overload used all over the class to get a cell range: with an empty value and no Remove
        /// flag, nothing is written.
        /// </summary>
        private static object GetSetCell(object ws, int Rowno, int Colno, string Value)
        {
            return GetSetCell(ws, Rowno, Colno, Value, false);
        }

        /// <summary>
        /// Returns the Range for one cell, addressed in A1 form, with Missing passed as the
        /// optional second corner. Value is written only when it is not empty or Remove is set.
        /// Remove lets callers clear a cell with an empty value, as done for the template
        /// placeholder.
        /// </summary>
        private static object GetSetCell(object ws, int Rowno, int Colno, string Value, bool Remove)
        {
            object[] Args = new object[2];
            Args[0] = GetLetter(Colno) + Rowno.ToString();
            Args[1] = System.Reflection.Missing.Value;
            object oRng = ws.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, ws, Args);
            if (Value != "" || Remove)
            {
                Args = new object[1];
                Args[0] = Value;
                oRng.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, oRng, Args);
            }
            return oRng;
        }

        /// <summary>
        /// Gets the first worksheet ready for writing. It removes protection, deletes rows FirstRow
        /// to 120, and resets the row height of the rows below FirstRow. For budgets it also sets a
        /// solid white-filled, locked base format and fixed column widths. If a print title is
        /// given, a row is inserted at the top for it. Returns true only when that title row was
        /// inserted, and callers then shift every row by one.
        /// </summary>
        private static bool PrepareSheet(object ws, int FirstRow, string PrintTitle, bool Budget)
        {
            bool HasTitle = false;
            // Remove unlocked formating
            ws.GetType().InvokeMember("Unprotect", System.Reflection.BindingFlags.InvokeMethod, null, ws, null);

            // remove surplus rows
            for (int i = 120; i >= FirstRow; i--)
            {
                // Deletes rows from the bottom up, so that each delete leaves the lower-numbered
                // rows still to be visited in place. Rows that fail to delete are skipped.
                object range = GetSetCell(ws, i, 1, "");
                try
                {
                    object[] Parms = new Object[1];
                    Parms[0] = 1;
                    object theRow = range.GetType().InvokeMember("EntireRow", System.Reflection.BindingFlags.GetProperty, null, range, null);
                    Parms = new Object[1];
                    Parms[0] = xlUp;
                    theRow.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, theRow, Parms);
                }
                catch
                { }
            }
            for (int i = 120; i > FirstRow; i--)
            {
                object range = GetSetCell(ws, i, 1, "");
                try
                {
                    object[] Parms = new Object[1];
                    Parms[0] = 1;
                    object theRow = range.GetType().InvokeMember("EntireRow", System.Reflection.BindingFlags.GetProperty, null, range, null);
                    Parms = new Object[1];
                    Parms[0] = 13;
                    // Row height 13 is applied to rows below FirstRow; FirstRow itself keeps its
                    // height.
                    theRow.GetType().InvokeMember("RowHeight", System.Reflection.BindingFlags.SetProperty, null, theRow, Parms);
                }
                catch
                { }
            }

            if (Budget)
            {
                // Unhatch
                for (int Count = FirstRow; Count < 120; Count++)
                {
                    object range = GetSetCell(ws, Count, 1, "");
                    object[] Parms = new Object[1];
                    Parms[0] = 1;
                    object theRow = range.GetType().InvokeMember("EntireRow", System.Reflection.BindingFlags.GetProperty, null, range, null);
                    object Interior = theRow.GetType().InvokeMember("Interior", System.Reflection.BindingFlags.GetProperty, null, theRow, null);
                    Parms[0] = 2;
                    Interior.GetType().InvokeMember("ColorIndex", System.Reflection.BindingFlags.SetProperty, null, Interior, Parms);
                    Parms[0] = 1;
                    Interior.GetType().InvokeMember("Pattern", System.Reflection.BindingFlags.SetProperty, null, Interior, Parms);
                    object f1 = theRow.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, theRow, null);
                    Parms[0] = 9;
                    f1.GetType().InvokeMember("Size", System.Reflection.BindingFlags.SetProperty, null, f1, Parms);
                    Parms[0] = true;
                    theRow.GetType().InvokeMember("Locked", System.Reflection.BindingFlags.SetProperty, null, theRow, Parms);
                }

                // Header
                for (int i = 0; i <= 1; i++)
                {
                    // Widths for two blocks of columns, A-F and F-K, matching the two report
                    // blocks. Column F is set by both passes, so the second value is the one kept.
                    SetColumnWidth(ws, 1 + 5 * i, 1.14);
                    SetColumnWidth(ws, 2 + 5 * i, 24);
                    SetColumnWidth(ws, 3 + 5 * i, 5);
                    SetColumnWidth(ws, 4 + 5 * i, 9);
                    SetColumnWidth(ws, 5 + 5 * i, 10);
                    SetColumnWidth(ws, 6 + 5 * i, 1.4);
                }
            }

            // Print Title
            if (PrintTitle != "")
            {

                try
                {
                    // Inserts a new row 1 above everything for the title; any insert error leaves
                    // HasTitle false.
                    object range = GetSetCell(ws, 1, 1, "");
                    object[] Parms = new Object[1];
                    Parms[0] = 1;
                    object theRow = range.GetType().InvokeMember("EntireRow", System.Reflection.BindingFlags.GetProperty, null, range, null);
                    Parms = new Object[1];
                    Parms[0] = xlUp;
                    theRow.GetType().InvokeMember("Insert", System.Reflection.BindingFlags.InvokeMethod, null, theRow, Parms);

                    GetSetCell(ws, 1, 2, PrintTitle);
                    HasTitle = true;
                    BoldCell(ws, 1, 2, false);
                }
                catch { }
            }
            return HasTitle;
        }

        /// <summary>
        /// Sets the width of a whole column through the Range of its row-1 cell.
        /// </summary>
        private static void SetColumnWidth(object ws, int Colno, double width)
        {
            object[] Args = new object[1];
            object range = GetSetCell(ws, 1, Colno, "");
            Args[0] = width;
            range.GetType().InvokeMember("ColumnWidth", System.Reflection.BindingFlags.SetProperty, null, range, Args);
        }

        /// <summary>
        /// Draws a rounded, filled title box over two rows and four columns starting at the given
        /// cell. It writes Text into the cell beneath the box and advances RowNo past the two box
        /// rows. When PD is set, it also writes two rows of column captions ("Freq-"/"uency",
        /// "Enter"/amount, PD/amount) in the three columns right of ColNo.
        /// </summary>
        private static void ShowPaymentType(object xls, object ws, ref int RowNo, int ColNo, string Text, string PD, bool Continued, string currency)
        {
            GetSetCell(ws, RowNo + 1, ColNo, Text);
            // The box's size comes from cell positions: from the top-left of (RowNo, ColNo) to the
            // top-left of (RowNo + 2, ColNo + 4).
            object tl = GetSetCell(ws, RowNo, ColNo, "");
            float Left = float.Parse(tl.GetType().InvokeMember("Left", System.Reflection.BindingFlags.GetProperty, null, tl, null).ToString());
            float Top = float.Parse(tl.GetType().InvokeMember("Top", System.Reflection.BindingFlags.GetProperty, null, tl, null).ToString());
            tl = GetSetCell(ws, RowNo + 2, ColNo + 4, "");
            float HeightBox = float.Parse(tl.GetType().InvokeMember("Top", System.Reflection.BindingFlags.GetProperty, null, tl, null).ToString()) - Top;
            // Boxes below row 10 start a quarter of their height lower and get shorter by the same
            // amount, which leaves a gap above them.
            if (RowNo > xlEdgeRight) { Top += HeightBox / 4; HeightBox -= HeightBox / 4; }
            float WidthBox = float.Parse(tl.GetType().InvokeMember("Left", System.Reflection.BindingFlags.GetProperty, null, tl, null).ToString()) - Left;
            object MyShapes = ws.GetType().InvokeMember("Shapes", System.Reflection.BindingFlags.GetProperty, null, ws, null);
            object[] Args = new object[5];
            Args[0] = msoShapeRoundedRectangle;
            Args[1] = Left;
            Args[2] = Top;
            Args[3] = WidthBox;
            Args[4] = HeightBox;
            object MyRoundedRectangle = MyShapes.GetType().InvokeMember("AddShape", System.Reflection.BindingFlags.InvokeMethod, null, MyShapes, Args);

            object Fill = MyRoundedRectangle.GetType().InvokeMember("Fill", System.Reflection.BindingFlags.GetProperty, null, MyRoundedRectangle, null);
            Args = new Object[1];
            Args[0] = true;
            Fill.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.SetProperty, null, Fill, Args);
            Fill.GetType().InvokeMember("Solid", System.Reflection.BindingFlags.InvokeMethod, null, Fill, null);

            object Text1 = Fill.GetType().InvokeMember("BackColor", System.Reflection.BindingFlags.GetProperty, null, Fill, null);
            Args[0] = 55;
            // The same RGB value is used for the fill's back color and the outline color.
            Text1.GetType().InvokeMember("RGB", System.Reflection.BindingFlags.SetProperty, null, Text1, Args);

            string TextPlus = Text;
            int TextSize = Text.Length;
            // A continued box gets eight leading spaces and the word " continued". TextSize grows
            // by eight so the bold range covers the padded title.
            if (Continued)
            {
                TextPlus = "        " + Text + " continued";
                TextSize += 8;
            }
            object text2 = MyRoundedRectangle.GetType().InvokeMember("TextFrame", System.Reflection.BindingFlags.GetProperty, null, MyRoundedRectangle, null);
            Args = new Object[2];
            Args[0] = 0;
            Args[1] = 0;
            // Characters(0, 0) with Insert puts the title text into the shape's empty text frame.
            object Chars = text2.GetType().InvokeMember("Characters", System.Reflection.BindingFlags.InvokeMethod, null, text2, Args);
            Args = new Object[1];
            Args[0] = TextPlus;
            Chars.GetType().InvokeMember("Insert", System.Reflection.BindingFlags.InvokeMethod, null, Chars, Args);
            Args[0] = xlHAlignCenter;
            text2.GetType().InvokeMember("HorizontalAlignment", System.Reflection.BindingFlags.SetProperty, null, text2, Args);

            Args = new Object[2];
            Args[0] = 0;
            Args[1] = TextSize;
            Chars = text2.GetType().InvokeMember("Characters", System.Reflection.BindingFlags.InvokeMethod, null, text2, Args);
            object f = Chars.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, Chars, null);
            Args = new Object[1];
            Args[0] = true;
            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, Args);
            Args[0] = 13;
            f.GetType().InvokeMember("Size", System.Reflection.BindingFlags.SetProperty, null, f, Args);
            // Italic is set on 11 characters starting at position TextSize, around the appended "
            // continued" suffix.
            if (Continued)
            {
                Args = new Object[2];
                Args[0] = TextSize;
                Args[1] = 11;
                Chars = text2.GetType().InvokeMember("Characters", System.Reflection.BindingFlags.InvokeMethod, null, text2, Args);
                f = Chars.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, Chars, null);
                Args = new Object[1];
                Args[0] = true;
                f.GetType().InvokeMember("Italic", System.Reflection.BindingFlags.SetProperty, null, f, Args);
            }
            object line = MyRoundedRectangle.GetType().InvokeMember("Line", System.Reflection.BindingFlags.GetProperty, null, MyRoundedRectangle, null);
            object foreCol = line.GetType().InvokeMember("ForeColor", System.Reflection.BindingFlags.GetProperty, null, line, null);
            Args = new Object[1];
            Args[0] = 55;
            foreCol.GetType().InvokeMember("RGB", System.Reflection.BindingFlags.SetProperty, null, foreCol, Args);
            // Only the two box rows are skipped. The captions below share their rows with what the
            // caller writes next in ColNo, because AddHeading draws over RowNo and RowNo + 1.
            RowNo += 2;
            if (PD != "")
            {
                GetSetCell(ws, RowNo, ColNo + 1, "Freq-");
                SetCellAlign(ws, RowNo, ColNo + 1, xlCenter);
                SetBorderStyle(ws, RowNo, ColNo + 1, xlEdgeLeft, xlHairline, xlThin);
                SetBorderStyle(ws, RowNo + 1, ColNo + 1, xlEdgeLeft, xlHairline, xlThin);
                GetSetCell(ws, RowNo, ColNo + 2, "Enter");
                SetCellAlign(ws, RowNo, ColNo + 2, xlCenter);
                SetBorderStyle(ws, RowNo, ColNo + 2, xlEdgeLeft, xlHairline, xlThin);
                SetBorderStyle(ws, RowNo + 1, ColNo + 2, xlEdgeLeft, xlHairline, xlThin);
                GetSetCell(ws, RowNo, ColNo + 3, PD);
                SetCellAlign(ws, RowNo, ColNo + 3, xlCenter);
                SetBorderStyle(ws, RowNo, ColNo + 3, xlEdgeLeft, xlHairline, xlThin);
                SetBorderStyle(ws, RowNo + 1, ColNo + 3, xlEdgeLeft, xlHairline, xlThin);
                GetSetCell(ws, RowNo + 1, ColNo + 1, "uency");
                SetCellAlign(ws, RowNo + 1, ColNo + 1, xlCenter);
                GetSetCell(ws, RowNo + 1, ColNo + 2, currency + " Amount");
                SetCellAlign(ws, RowNo + 1, ColNo + 2, xlCenter);
                GetSetCell(ws, RowNo + 1, ColNo + 3, currency + " Amount");
                SetCellAlign(ws, RowNo + 1, ColNo + 3, xlCenter);
            }
        }

        /// <summary>
        /// Sets horizontal alignment of one cell; any failure is ignored.
        /// </summary>
        private static void SetCellAlign(object ws, int RowNo, int ColNo, int Align)
        {
            try
            {
                object oRng = GetSetCell(ws, RowNo, ColNo, "");
                object[] oParms;
                object[] oArgs = new object[1];
                oArgs[0] = Align;
                oParms = oArgs;
                oRng.GetType().InvokeMember("HorizontalAlignment", System.Reflection.BindingFlags.SetProperty, null, oRng, oParms);
            }
            catch
            { }
        }

        /// <summary>
        /// Clears the Locked flag so the cell stays editable after Protect; any failure is ignored.
        /// </summary>
        private static void SetCellUnLocked(object ws, int RowNo, int ColNo)
        {
            try
            {
                object oRng = GetSetCell(ws, RowNo, ColNo, "");
                object[] oParms;
                object[] oArgs = new object[1];
                oArgs[0] = false;
                oParms = oArgs;
                oRng.GetType().InvokeMember("Locked", System.Reflection.BindingFlags.SetProperty, null, oRng, oParms);
            }
            catch
            { }
        }

        /// <summary>
        /// Frames cells ColNo to ColNoTo of one row as a single box: left edge on the first cell,
        /// right edge on the last, a bottom line on each and an optional top line. Dotted bottoms
        /// get hairline weight, all other styles thin.
        /// </summary>
        private static void BorderCell(object ws, int RowNo, int ColNo, int ColNoTo, int BottomLIneStyle, bool TopLine)
        {
			SetBorderStyle(ws, RowNo, ColNo, xlEdgeLeft, xlHairline, xlThin);
			SetBorderStyle(ws, RowNo, ColNoTo, xlEdgeRight, xlHairline, xlThin);
			for (int Col = ColNo; Col <= ColNoTo; Col++)
			{
                if (BottomLIneStyle == xlDot)
                    SetBorderStyle(ws, RowNo, Col, xlEdgeBottom, BottomLIneStyle, xlHairline);
                else
                    SetBorderStyle(ws, RowNo, Col, xlEdgeBottom, BottomLIneStyle, xlThin);
                if(TopLine) SetBorderStyle(ws, RowNo, Col, xlEdgeTop, xlHairline, xlThin);
            }
            
        }

        /// <summary>
        /// Gets the Borders item for one edge of a cell and sets its line style and weight.
        /// </summary>
        public static void SetBorderStyle(object ws, int RowNo, int ColNo, int Edge, int LineStyle, int Weight)
        {
            object oRng = GetSetCell(ws, RowNo, ColNo, "");
                object[] oParms;
                object[] oArgs = new object[1];
                // Set Border
                oArgs[0] = Edge;
                oParms = oArgs;
                object Border = oRng.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, oRng, oParms);
                oArgs[0] = LineStyle;
                oParms = oArgs;
                oRng.GetType().InvokeMember("LineStyle", System.Reflection.BindingFlags.SetProperty, null, Border, oParms);
                oArgs[0] = Weight;
                oParms = oArgs;
                oRng.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, Border, oParms);
        }

        /// <summary>
        /// Single-cell box; the bottom style and top-line flag work as in BorderCells.
        /// </summary>
        private static void BorderCell(object ws, int RowNo, int ColNo, int BottomLIneStyle, bool TopLine)
        {
            BorderCells(ws, RowNo, ColNo, BottomLIneStyle, 1, TopLine);
        }

        /// <summary>
        /// Boxes a cell together with the cell below it: top, left and right on RowNo, and left,
        /// right and the given bottom style on RowNo + 1.
        /// </summary>
        private static void BorderCell(object ws, int RowNo, int ColNo, int BottomLIneStyle)
        {
            SetBorderStyle(ws, RowNo, ColNo, xlEdgeTop, xlHairline, xlThin);
            SetBorderStyle(ws, RowNo, ColNo, xlEdgeLeft, xlHairline, xlThin);
            SetBorderStyle(ws, RowNo, ColNo, xlEdgeRight, xlHairline, xlThin);
            
            SetBorderStyle(ws, RowNo + 1, ColNo, xlEdgeLeft, xlHairline, xlThin);
            SetBorderStyle(ws, RowNo + 1, ColNo, xlEdgeRight, xlHairline, xlThin);
            if (BottomLIneStyle == xlDot)
                SetBorderStyle(ws, RowNo + 1, ColNo, xlEdgeBottom, BottomLIneStyle, xlHairline);
            else
                SetBorderStyle(ws, RowNo + 1, ColNo, xlEdgeBottom, BottomLIneStyle, xlThin);
        }

        /// <summary>
        /// Gives nCols adjacent cells each their own left, right and bottom border, plus a top
        /// border when TopLine is set.
        /// </summary>
        private static void BorderCells(object ws, int RowNo, int ColNo, int BottomLIneStyle, int nCols, bool TopLine)
        {
            for (int Count = 0; Count < nCols; Count++)
            {
	            if (TopLine) SetBorderStyle(ws, RowNo, ColNo + Count, xlEdgeTop, xlHairline, xlThin);
	            SetBorderStyle(ws, RowNo, ColNo + Count, xlEdgeLeft, xlHairline, xlThin);
	            SetBorderStyle(ws, RowNo, ColNo + Count, xlEdgeRight, xlHairline, xlThin);

	            if (BottomLIneStyle == xlDot)
		            SetBorderStyle(ws, RowNo, ColNo + Count, xlEdgeBottom, BottomLIneStyle, xlHairline);
	            else
		            SetBorderStyle(ws, RowNo, ColNo + Count, xlEdgeBottom, BottomLIneStyle, xlThin);
            }
        }

        /// <summary>
        /// An empty format string means two decimals with thousands separators. Errors are ignored.
        /// </summary>
        private static void FormatCell(object ws, int RowNo, int ColNo, string Format)
        {
            try
            {
                object oRng = GetSetCell(ws, RowNo, ColNo, "");
                if (Format == "")
                {
                    Format = "#,##0.00";
                }
                object[] oParms;
                object[] oArgs = new object[1];
                oArgs[0] = Format;
                oParms = oArgs;
                oRng.GetType().InvokeMember("NumberFormat", System.Reflection.BindingFlags.SetProperty, null, oRng, oParms);
            }
            catch
            { }
        }

        /// <summary>
        /// Sets bold, and italic as well when Italic is true. Unlike most helpers it does not catch
        /// errors, so a failure reaches the report method's catch.
        /// </summary>
        private static void BoldCell(object ws, int RowNo, int ColNo, bool Italic)
        {
                object oRng = GetSetCell(ws, RowNo, ColNo, "");
                object oFont = oRng.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, oRng, null);
                object[] oArgs = new object[1];
                oArgs[0] = true;
                oFont.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, oFont, oArgs);
                if (Italic)
                    oFont.GetType().InvokeMember("Italic", System.Reflection.BindingFlags.SetProperty, null, oFont, oArgs);
        }

        /// <summary>
        /// Sets italic on one cell; errors are ignored.
        /// </summary>
        private static void ItalicCell(object ws, int RowNo, int ColNo)
        {
            try
            {
                object oRng = GetSetCell(ws, RowNo, ColNo, "");
                object oFont = oRng.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, oRng, null);
                object[] oArgs = new object[1];
                oArgs[0] = true;
                oFont.GetType().InvokeMember("Italic", System.Reflection.BindingFlags.SetProperty, null, oFont, oArgs);

            }
            catch
            { }
        }

        /// <summary>
        /// Sets font size 7 for the footer lines; errors are not caught here.
        /// </summary>
        private static void SmallPrintCell(object ws, int RowNo, int ColNo)
        {
            object oRng = GetSetCell(ws, RowNo, ColNo, "");
            object oFont = oRng.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, oRng, null);
            object[] oArgs = new object[1];
            oArgs[0] = 7;
            oFont.GetType().InvokeMember("Size", System.Reflection.BindingFlags.SetProperty, null, oFont, oArgs);

        }

        /// <summary>
        /// Writes a heading name in upper case, bold and italic, in the row below RowNo, framed
        /// across four columns over two rows, and advances RowNo by 2. When a dictionary is given,
        /// the name is added with an empty row list. A name already present makes Dictionary.Add
        /// throw, and the report then ends through its catch.
        /// </summary>
        private static void AddHeading(object ws, ref int RowNo, int ColNo, string Name, Dictionary<string, List<int>> Headings)
        {
            if (Headings != null)
                Headings.Add(Name, new List<int>());
            GetSetCell(ws, RowNo + 1, ColNo, Name.ToUpper());
            BoldCell(ws, RowNo + 1, ColNo, true);

		    // Add Lines
            SetBorderStyle(ws, RowNo, ColNo, xlEdgeLeft, xlHairline, xlThin);
            SetBorderStyle(ws, RowNo + 1, ColNo, xlEdgeLeft, xlHairline, xlThin);
            SetBorderStyle(ws, RowNo, ColNo + 3, xlEdgeRight, xlHairline, xlThin);
            SetBorderStyle(ws, RowNo + 1, ColNo + 3, xlEdgeRight, xlHairline, xlThin);

            for (int nCount = 0; nCount <= 3; nCount++)
            {
                SetBorderStyle(ws, RowNo, ColNo + nCount, xlEdgeTop, xlHairline, xlThin);
                SetBorderStyle(ws, RowNo + 1, ColNo + nCount, xlEdgeBottom, xlHairline, xlThin);
            }

            RowNo += 2;
        }

        /// <summary>
        /// Writes a total row at RowNo and advances it by one. The dictionary holding key "" is the
        /// income list, which gets Name as its label and its "" entry summed. Any other dictionary
        /// gets a "Total &lt;Name&gt; Expenses" label and a "Total (n)" tag, where n is the number
        /// of groups added so far. Example: list [7, 20, 21] yields =SUM(J20:J21).
        /// </summary>
        private static void AddHeadingTotal(object ws, ref int RowNo, int ColNo, string Name, Dictionary<string, List<int>> Headings)
        {
            if (Headings.ContainsKey(""))
            {
                GetSetCell(ws, RowNo, ColNo, Name);
                BoldCell(ws, RowNo, ColNo , false);
                BorderCell(ws, RowNo, ColNo, ColNo + 2, xlHairline, true);
                BorderCell(ws, RowNo, ColNo + 3, xlHairline, true);

                Name = "";
            }
            else
            {
                GetSetCell(ws, RowNo, ColNo, "Total " + Name + " Expenses");
                BoldCell(ws, RowNo, ColNo, false);
                BorderCell(ws, RowNo, ColNo, ColNo + 1, xlHairline, true);
                GetSetCell(ws, RowNo, ColNo + 2, "Total (" + Headings.Count.ToString() + ")");
                BorderCell(ws, RowNo, ColNo + 2, xlHairline, true);
                BoldCell(ws, RowNo, ColNo + 2, false);
                SetCellAlign(ws, RowNo, ColNo + 2, xlRight);
            }
            String c = "E";
            // Entry 0 is the block column: column 2 sums amount formulas in E, column 7 sums those
            // in J.
            if(Headings[Name][0] > 2) c = "J";
            // With no category rows the list holds only the column, so no formula is written and
            // the cell is only formatted.
            if (Headings[Name].Count > 1)
                GetSetCell(ws, RowNo, ColNo + 3, "=SUM(" + c + Headings[Name][1].ToString() + ":" + c + Headings[Name][Headings[Name].Count - 1].ToString() + ")");
            FormatCell(ws, RowNo, ColNo + 3, "");
            BoldCell(ws, RowNo, ColNo + 3, false);
            BorderCell(ws, RowNo, ColNo + 3, xlHairline, true);
            RowNo ++;
        }

        private static void AddHeadingTotal(object ws, ref int RowNo, int ColNo, string Name, Dictionary<string, List<int>> Headings, int IncomeRow, int HeadingIndex)
        {
            string Name1 = "     " + Name;
            if (HeadingIndex >= 1) Name1 += " (Total " + HeadingIndex.ToString() + ")";
            GetSetCell(ws, RowNo, ColNo, Name1);
            BorderCell(ws, RowNo, ColNo, xlDot, false);
            String c = "E";
            if (Headings[Name][0] > 2) c = "J";
            int r = Headings[Name][Headings[Name].Count - 1] - 1;
            GetSetCell(ws, RowNo, ColNo + 2, "=" + c + r.ToString());
            FormatCell(ws, RowNo, ColNo + 2, "");
            BorderCell(ws, RowNo, ColNo + 2, xlDot, false);
            GetSetCell(ws, RowNo, ColNo + 1, "=I" + RowNo.ToString() + "/E" + IncomeRow.ToString() + "*100");
            FormatCell(ws, RowNo, ColNo + 1, "#,##0");
            BorderCell(ws, RowNo, ColNo + 1, xlDot, false);
            SetBorderStyle(ws, RowNo, ColNo + 3, xlEdgeRight, xlHairline, xlThin);
            RowNo++;
        }

        /// <summary>
        /// Writes one schedule detail as a report line. Column ColNo gets the description, ColNo +
        /// 1 the frequency, ColNo + 2 the editable entered amount, and ColNo + 3 a formula turning
        /// it into the report period amount. A start/stop note row may follow. Returns the main
        /// line's row for the caller's SUM range, even when a "Transfers" heading was drawn above
        /// it.
        /// </summary>
        private static int AddCategory(object ws, ref int RowNo, int ColNo, BudDS.ScheduleDetailRow sd, double Amount, DateRange dr)
        {
            if (sd.IsTransfer)
            {
                if (!TransferHeadingShow) AddHeading(ws, ref RowNo, ColNo, "Transfers", null);
                TransferHeadingShow = true;
            }

            string Desc = sd.CategoryPlusDescription;
            try
            {
                // Account and scenario indicators are appended to the description. Any error
                // looking them up is ignored, and the plain description is used.
                if (!sd.AccountRow.IsIndicatorNull() && sd.AccountRow.Indicator.Trim() != "") Desc += " " + sd.AccountRow.Indicator;
                if (sd.IsOptional)
                    if (!sd.ScenarioRow.IsIndicatorNull() && sd.ScenarioRow.Indicator.Trim() != "") Desc += " " + sd.ScenarioRow.Indicator;
            }
            catch { }
            GetSetCell(ws, RowNo, ColNo, Desc);
            BorderCell(ws, RowNo, ColNo, xlDot, false);
            string PD = "";
            // Each shown indicator also becomes a legend line such as "<indicator> =
            // account:<name>", added only once.
            if (!sd.AccountRow.IsIndicatorNull() && sd.AccountRow.Indicator.Trim() != "")
            {
                string indicator = sd.AccountRow.Indicator + " = account:" + sd.AccountRow.Account;
                if (!Indicators.Contains(indicator))
                    Indicators.Add(indicator);
            }
            if (sd.IsOptional && !sd.ScenarioRow.IsIndicatorNull() && sd.ScenarioRow.Indicator.Trim() != "")
            {
                string indicator = sd.ScenarioRow.Indicator + " = scenario:" + sd.ScenarioRow.Scenario;
                if (!Indicators.Contains(indicator))
                    Indicators.Add(indicator);
            }
            // For transfers, the description is rewritten with the other side's account indicator,
            // replacing the one appended above.
            if(sd.IsTransfer)
            {
                BudDS.ScheduleDetailRow osdRow = sd.ScheduleRow.OtherPartOfTransfer(sd);
                if (!osdRow.AccountRow.IsIndicatorNull() && osdRow.AccountRow.Indicator.Trim() != "")
                {
                    string indicator = osdRow.AccountRow.Indicator + " " + osdRow.AccountRow.Account;
                    if (!Indicators.Contains(indicator))
                    {
                        Indicators.Add(indicator);
                    }
                    GetSetCell(ws, RowNo, ColNo, sd.CategoryPlusDescription + " " + osdRow.AccountRow.Indicator);
                }
            }
		    // The frequency cell gets the lowercase code with a count prefix above one: nPeriods 3
		    // with "M" shows "3m". Seasonal details get "+" unless the range spans exactly one
		    // year from its start date.
		    if (!sd.ScheduleRow.OnceOnly)
		    {
			    PD = sd.ScheduleRow.Periodicity.ToLower();
			    if (sd.ScheduleRow.nPeriods > 1)
				    PD = sd.ScheduleRow.nPeriods.ToString() + PD;
			    if (sd.IsSeasonal)
			    {
				    if (dr.EndDateExcl != dr.StartDate.AddYears(1)) // whole year doesn't count as seasonal
				    {
					    HasSeasonal = true;
					    GetSetCell(ws, RowNo, ColNo + 1, PD + "+");
				    }
				    else
					    GetSetCell(ws, RowNo, ColNo + 1, PD);
			    }
			    else
				    GetSetCell(ws, RowNo, ColNo + 1, PD);
		    }
		    else
		    {
			    // The leading apostrophe makes Excel store "1@" as text.
			    GetSetCell(ws, RowNo, ColNo + 1, "'1@");
			    HasOnceOnly = true;
		    }
		    SetCellAlign(ws, RowNo, ColNo + 1, xlCenter);
			BorderCell(ws, RowNo, ColNo + 1, xlDot, false);
			// Transfers show the report amount; other details show the stored schedule amount
			// times the sign of their category's payment type.
			if(sd.IsTransfer)
                GetSetCell(ws, RowNo, ColNo + 2, Amount.ToString());
            else
                GetSetCell(ws, RowNo, ColNo + 2, (sd.Amount * BudDS.Sign(sd.CategoryRow.PaymentType)).ToString());
            SetCellUnLocked(ws, RowNo, ColNo + 2);
			FormatCell(ws, RowNo, ColNo + 2, "");
			BorderCell(ws, RowNo, ColNo + 2, xlDot, false);
            string ColLetter;
            if (!sd.IsTransfer)
            {
                ColLetter = "D";
                if (ColNo > 2) ColLetter = "I";
                if (sd.Amount != 0)
                {
                    double d = Math.Round(Amount / sd.Amount * BudDS.Sign(sd.CategoryRow.PaymentType), 5);
                    GetSetCell(ws, RowNo, ColNo + 3, "=" + ColLetter + RowNo.ToString() + "*" + d.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
			FormatCell(ws, RowNo, ColNo + 3, "");
			BorderCell(ws, RowNo, ColNo + 3, xlDot, false);

			// Report on amount de-proportioned from report time due to start-stop
			int rtn = RowNo;
			RowNo++;
			string s = "";
			// For ranges longer than one day, a schedule that starts or stops inside the range
			// gets "*" appended to its frequency and an extra note row with the StartStop text.
			// This sets HasStopStart for the legend.
			if (dr != null && dr.nDays > 1)
			{
				s = sd.ScheduleRow.StartStop(dr.StartDate, dr.EndDateExcl);
				if (s != "")
				{
					GetSetCell(ws, RowNo - 1, ColNo + 1, PD + "*");
					GetSetCell(ws, RowNo, ColNo, "  " + s);
					BorderCells(ws, RowNo, ColNo, xlDot, 4, false);
					RowNo++;
					HasStopStart = true;
				}
				s = "";
			}
			BudDS.CategoryRow cr = sd.CategoryRow;
			if (s != "")
			{
				GetSetCell(ws, RowNo, ColNo, "   " + s);
				BorderCells(ws, RowNo, ColNo, xlDot, 4, false);
				RowNo++;
			}
			return rtn;
        }

        /// <summary>
        /// Writes the cash flow grid to Filename, based on the template, and returns a success or
        /// error message like BudgetExcel. Grid cells are copied one to one, starting below the
        /// title rows. Grid rows 2, 3 and 5 and the section total rows given by PaymentTYpeRowNo
        /// become formulas, and column D gets row totals. Cells that stay values are unlocked.
        /// </summary>
        public static string CashflowExcel(string TemplateFilename, string Filename, BudDS ds, List<string> Titles, int[] PaymentTYpeRowNo, DataGridView grd, string AmountFormat, bool AddOneOff)
        {
		    // Disable all non-selected Columns
		    StringCollection sc = Properties.Settings.Default.PlanningColumns;
            // Applies the saved column selection to the grid before copying; column widths read
            // later come from the grid after this call.
            Utils.SetupGridColumns(grd, ref sc, 4);
			
		    string TipString = "";
		    
            // Set Excel object
            Type oXL = Type.GetTypeFromProgID("Excel.Application");
            object objApp = Activator.CreateInstance(oXL);
            
            // Resets the same static state as BudgetExcel, because both use the shared fields.
            HasStopStart = false;
            HasSeasonal = false;
            HasOnceOnly = false;
            TransferHeadingShow = false;
            Indicators = new List<string>(); // personalised

            try
            {
                object objBooks = objApp.GetType().InvokeMember("Workbooks", System.Reflection.BindingFlags.GetProperty, null, objApp, null);

                object[] Args = new object[1];
                Args[0] = TemplateFilename;
                object template = objBooks.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, objBooks, Args);

                // save under different name so as not to overwrite template
                Args[0] = Filename;
                if (File.Exists(Filename)) File.Delete(Filename);
                template.GetType().InvokeMember("SaveAs", System.Reflection.BindingFlags.InvokeMethod, null, template, Args);

                try
                {
                    object Sheets = template.GetType().InvokeMember("Worksheets", System.Reflection.BindingFlags.GetProperty, null, template, null);
                    object[] axParams = new Object[1];
                    axParams[0] = 1;
                    object objBook = Sheets.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, Sheets, axParams);

                    int RowNo = xlEdgeRight;
                    if (TemplateFilename == "") // wizard
                    {
                        RowNo = 1;
                    }
                    // Title rows always come from Titles.Count here, even with a template.
                    nHeaderRows = Titles.Count;

                    if (ds.CurrentSettings.IsPrintTitleNull()) ds.CurrentSettings.PrintTitle = ""; // older data files don't have this field
                    // No title text is passed and the base formatting is skipped (Budget = false);
                    // the returned value sets RowNo to 1 or 0 by the same rule as the budget
                    // report.
                    if (PrepareSheet(objBook, RowNo, "", false))
                        RowNo = 1;
                    else
                        RowNo = 0;

                    if (TemplateFilename == "")
                    {
                        int i = 1;
                        foreach (string s in Titles)
                        {
                            GetSetCell(objBook, RowNo + i, 2, s);
                            SetCellUnLocked(objBook, RowNo + 2, 2);
                            i++;
                        }
                    }
                    else
                    {    // User defined template
                        // Template layout: name and title entry 2 in column D of the first two
                        // rows; the title cell stays editable.
                        GetSetCell(objBook, RowNo + 1, 4, ds.Name);
                        GetSetCell(objBook, RowNo + 2, 4, Titles[2]);
                        SetCellUnLocked(objBook, RowNo + 2, 4);
                    }
				
				    // First grid column right of D that has a value in grid row 2. That column
				    // keeps its value; each later column takes its opening value from grid row 5
				    // of the column to its left.
				    int SurplusCol = -1;
				    for (int col = 0; col < grd.ColumnCount; col++)
				    {
					    for (int row = 0; row < grd.RowCount; row++)
					    {
						    // Grid row r maps to sheet row RowNo + 1 + nHeaderRows + r, and grid
						    // column c to sheet column c + 1. All row arithmetic below follows
						    // this mapping.
						    int Row1 = row + RowNo + 1 + nHeaderRows;

                            if (grd[col, row].Value != null)
							    GetSetCell(objBook, Row1, col + 1, grd[col, row].Value.ToString());
						    // Rows from grid row 2 down are amounts in AmountFormat; rows 0 and 1
						    // are captions, centered right of column C.
						    if (row >= 2) 
                                FormatCell(objBook, Row1, col + 1, AmountFormat);
						    else
						    {
                                if(row == 0 && col == 1) // title
                                {
                                    GetSetCell(objBook, Row1, col + 1, grd[col, row].Value.ToString());
                                }
							    if (col > 2)
                                    SetCellAlign(objBook, Row1, col + 1, xlCenter);
						    }
						    if (row == 2)
						    {
							    if (col > 3)
							    {
								    if (grd[col, row].Value !=null)
								    {
									    // GetLetter(col) is the sheet column one left of this
									    // cell, and Row1 + 3 is grid row 5. Each period therefore
									    // opens with the previous period's closing value.
									    if (SurplusCol < 0){ SurplusCol = col;}
									    else GetSetCell(objBook, Row1, col + 1, "=" + GetLetter(col) + (Row1 + 3).ToString());
								    }
							    }
							    else if (col == 3)  GetSetCell(objBook, Row1, col + 1, "=" + GetLetter(col + 2) + (Row1).ToString());
						    }
						    else if (col >= 3 && row > 0)
						    {
							    if (row == 5)
							    {
								    // Grid row 5 is row 2 plus row 3, plus row 4 when AddOneOff is
								    // set.
								    string f = "=" + GetLetter(col + 1) + (Row1 - 3).ToString() + "+" + GetLetter(col + 1) + (Row1 - 2).ToString();  // Active Balance + cashed in
								    if (AddOneOff) f += "+" + GetLetter(col + 1) + (Row1 - 1).ToString();
								    GetSetCell(objBook, Row1, col + 1, f);
							    }
							    else if (row == 3)
							    {
								    // Grid row 3 adds the income total row, subtracts the
								    // commitments total when at least three rows follow income,
								    // and adds the savings transfer total when that section
								    // exists. The income term is only added when its sheet row is
								    // above 13.
								    string f = "=0";
								    int row11 = RowNo + nHeaderRows + 1 + PaymentTYpeRowNo[0]; // income
                                    if (row11 > 13)
								        f += " + " + GetLetter(col + 1) + row11.ToString();
								    int row21 = RowNo + nHeaderRows + 1 + PaymentTYpeRowNo[1]; // committments
									if (row21 - row11 >= 3)
									    f += "-" + GetLetter(col + 1) + row21.ToString();
								    int row31 = RowNo + nHeaderRows + 1 + PaymentTYpeRowNo[2]; // savings transfers
								    if (PaymentTYpeRowNo[2] > 0)
									    f += "+" + GetLetter(col + 1) + row31.ToString();
								    GetSetCell(objBook, Row1, col + 1, f);
							    }
							    else if (row == PaymentTYpeRowNo[0]) // income
							    {
								    // Income total: SUM of grid rows 8 through the row just above
								    // it, written only when that range can exist; otherwise 0. The
								    // label and the section caption in grid row 7 are made bold.
								    if(9 <= RowNo + PaymentTYpeRowNo[0])
                                        GetSetCell(objBook, Row1, col + 1, "=Sum(" + GetLetter(col + 1) + (RowNo + 9 + nHeaderRows).ToString() 
									       + ":" + GetLetter(col + 1) + (RowNo + nHeaderRows + PaymentTYpeRowNo[0]).ToString() + ")");
                                else
                                    GetSetCell(objBook, Row1, col + 1, "=0");
                                BoldCell(objBook, Row1, col + 1, false);
								BoldCell(objBook, Row1, 2, false);
								BoldCell(objBook, RowNo + 8 + nHeaderRows, 2 , false);
							    
							    }
							    else if (row == PaymentTYpeRowNo[1]) // Expenses
							    {
								    // Expenses total: SUM from two rows below the income total to
								    // the row above this one, or 0 when fewer than three rows
								    // separate the two totals.
								    if(3 + PaymentTYpeRowNo[0] <= PaymentTYpeRowNo[1])
								        GetSetCell(objBook, Row1, col + 1, "=Sum(" + GetLetter(col + 1) + (RowNo + 3 + nHeaderRows + PaymentTYpeRowNo[0]).ToString() 
									        + ":" + GetLetter(col + 1) + (RowNo + nHeaderRows + PaymentTYpeRowNo[1]).ToString() + ")");
								    else
                                        GetSetCell(objBook, Row1, col + 1, "=0");
                                BoldCell(objBook, Row1, 2, false);
								BoldCell(objBook, Row1, col + 1, false);
								BoldCell(objBook, RowNo + 3 + nHeaderRows + PaymentTYpeRowNo[0], 2, false);
							    
							    }
							    else if (row == PaymentTYpeRowNo[2]) // Commitments
							    {
								    // Commitments total: SUM from two rows below the expenses
								    // total to the row above, with no guard on the range.
								    GetSetCell(objBook, Row1, col + 1, "=Sum(" + GetLetter(col + 1) + (RowNo + 3 + nHeaderRows + PaymentTYpeRowNo[1]).ToString() 
									    + ":" + GetLetter(col + 1) + (RowNo + nHeaderRows + PaymentTYpeRowNo[2]).ToString() + ")");
								    BoldCell(objBook, Row1, 2, false);
								    BoldCell(objBook, Row1, col + 1, false);
								    BoldCell(objBook, RowNo + 3 + nHeaderRows + PaymentTYpeRowNo[1], 2, false);
							    }
							    else if (col == 4 && 
								    (row == 3 || row == 4 || 
								    (row > 7 && row != PaymentTYpeRowNo[0] + 1 && row != PaymentTYpeRowNo[1] + 1)))
							    {
								    // Column D (sheet column col, with col equal to 4) holds the
								    // row total, a SUM from column E to the last grid column.
								    GetSetCell(objBook, Row1, col, "=Sum(" + GetLetter(col +1) + Row1.ToString() + ":" + GetLetter(grd.Columns.Count) + Row1.ToString() + ")");
							    }
							    else
								    SetCellUnLocked(objBook, Row1, col + 1);
						    }
						    else
							    SetCellUnLocked(objBook, Row1, col + 1);
						    if (row == 2 || row == 5) BoldCell(objBook, Row1, col + 1, false);
					    }
					    // Sheet width is the grid pixel width divided by five, using integer
					    // division; grid columns 5 pixels wide or less are hidden with width 0.
					    SetColumnWidth(objBook, col + 1, grd.Columns[col].Width / 5);
				        // hide unused columns
				        if (grd.Columns[col].Width <= 5) SetColumnWidth(objBook, col + 1, 0);
				    }
				

                    Args = new object[1];
                    
                    Args[0] = Filename;
                    // The file was created by SaveAs above; Save writes the copied grid there
                    // before closing.
                    template.GetType().InvokeMember("Save", System.Reflection.BindingFlags.InvokeMethod, null, template, null);
                    template.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, template, null);

                    // The length check stops Substring(0, 7) from throwing on the empty tip this
                    // method starts with.
                    if (TipString.Length > 0 && TipString.Substring(0, 7) == "In Edit")
                        TipString = "";
                    TipString = "Excel cash flow report has been written to:\n " + Filename + ".\n\n" + TipString;
                }
                catch
                {
                    // On failure the workbook is closed without saving, and a fixed message is
                    // returned.
                    try
                    {
                        Args = new object[1];
                        Args[0] = false;
                        template.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, template, Args);
                    }
                    catch
                    { }
                    string s = "An error occured while writing the report to Excel";
                    return s;
                }
            }
            catch (System.Exception ex)
            {
                string s = "An error occured while writing the report to Excel:\n" + ex.Message;
                return s;
            }
            finally
            {
                objApp = null;
            }
            return TipString;
        }

        /// <summary>
        /// Turns a 1-based column number into letters. The remainder gives the last letter and the
        /// quotient the first. Example: 28 becomes 27, giving remainder 1 ('B') and quotient 1
        /// ('A'), so "AB". Column 26 gives "Z" and column 702 gives "ZZ". Only one- and two-letter
        /// results are produced.
        /// </summary>
        private static string GetLetter(int Colno)
        {
            Colno--;
            int l1 = Colno % 26;
            int l2 = (int)Math.Floor(Colno / 26d);
            byte[] bytes = new byte[1];
            // 65 is the ASCII code of 'A', so remainder 0 to 25 maps to 'A' to 'Z'.
            bytes[0] = byte.Parse((65 + l1).ToString());
            Char[] c = new Char[1];
            c = Encoding.ASCII.GetChars(bytes);
            string s = c[0].ToString();
            if (l2 == 0) return s;

            // The first letter uses quotient - 1, so quotient 1 gives 'A'.
            bytes[0] = byte.Parse((65 + l2 - 1).ToString());
            c = Encoding.ASCII.GetChars(bytes);
            s = c[0].ToString() + s;
            return s;
        }

        #endregion
    }
}
