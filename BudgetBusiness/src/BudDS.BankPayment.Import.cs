#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BudgetBusiness {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class BudDS : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class BankPaymentDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Reads a bank statement into this table and returns the matched payments keyed by
            /// category ID. A file name ending in ".csv" goes to the CSV reader; any other file is
            /// read as QIF, where the first character of each line is the field
            /// code. ImportType is passed by reference because a "!" line sets it and the caller
            /// gets the value back.
            /// </summary>
            public Dictionary<short, List<PaymentMatch>> ReadBankStatement(string Filename, AccountRow ac, ref string ImportType) {
                // The extension test ignores case, so "Stmt.CSV" also goes to the CSV reader. That
                // path never reads or sets ImportType.
                if (Filename.ToLower().EndsWith(".csv")) {
                    return this.ReadBankStatementcsv(Filename, ac);
                }

                // old qif format
                Dictionary<short, List<PaymentMatch>> KnownPayments = new Dictionary<short, List<PaymentMatch>>();
                // These start at the extremes so that the first parsed date replaces both of them.
                // If the file has no "D" lines, they stay at MaxValue and MinValue.
                DateTime StartDate = DateTime.MaxValue;
                DateTime EndDate = DateTime.MinValue;
                // The static fields are set before any parsing because AssignBankCat reads
                // PaymentMatch.CurrentDS and ImportAccount while the records are being closed.
                PaymentMatch.ImportAccount = ac;
                PaymentMatch.CurrentDS = (BudDS)(ac.Table.DataSet);
                PaymentMatch.AccountHasPayments = ac.GetTranDetailRows().Length > 0;
                string s = "";
                int LineNo = 0;
                // The table is reused, so each import replaces the rows of the one before.
                this.Rows.Clear();
                // A QIF record is built field by field into this row. It is only added to
                // the table when a "^" line closes it.
                BankPaymentRow bp = (BankPaymentRow)this.NewRow();
                try {
                    using (StreamReader sr = new StreamReader(Filename)) {
                        while ((s = sr.ReadLine()) != null) {
                            LineNo++;
                            if (s != "") {
                                // Any line whose first character is not one of the handled codes
                                // is ignored.
                                switch (s.Substring(0, 1)) {
                                    case "!":
                                        // This holds the rest of the header line in upper case.
                                        // For example "!Type:CCard" becomes "TYPE:CCARD", which
                                        // GetCode later tests for "CCARD".
                                        ImportType = s.Substring(1).ToUpper();
                                        break;
                                    case "^": // new transaction
                                        // A record with no "D" line is dropped, but a fresh row is
                                        // still started below. A record after the last "^" line is
                                        // never added.
                                        if (!(bp.IsTranDateNull())) {
                                            bp.AccountID = ac.AccountID;
                                            // If there was no "P" line, the text is taken from the
                                            // memo. "Shop;Card 1234" gives Text "Shop" and Memo
                                            // "Card 1234". If ";" is missing or is the last
                                            // character, the whole memo becomes the text and the
                                            // memo is emptied.
                                            if (bp.Text == "" && !bp.IsMemoNull()) {
                                                if (bp.Memo.Contains(";") && bp.Memo.Length > (bp.Memo.IndexOf(";") + 1)) {
                                                    bp.Text = bp.Memo.Substring(0, bp.Memo.IndexOf(";")).Trim();
                                                    bp.Memo = bp.Memo.Substring(bp.Memo.IndexOf(";") + 1).Trim();
                                                } else {
                                                    bp.Text = bp.Memo;
                                                    bp.Memo = "";
                                                }
                                            }
                                            // The raw reference is kept because GetCode may
                                            // rewrite it, and the raw value is the better fallback
                                            // text.
                                            string oref = bp.Reference;
                                            bp.Reference = GetCode(bp.Reference, ImportType);
                                            if (bp.Text == "") {
                                                bp.Text = oref;
                                                bp.NoImport = true;
                                                bp.SetColumnError("Text", "This bank payment has no text and may not have been fully processed by the bank - do not import it unless you are sure it has been processed");
                                            }
                                            short PartyID = -1;
                                            short CategoryID = -1;
                                            // This runs only after Text and Reference are final,
                                            // because the match key is built from ImportText and
                                            // Reference.
                                            AssignBankCat(bp, ref PartyID, ref CategoryID, KnownPayments);
                                            Rows.Add(bp);
                                        }
                                        bp = (BankPaymentRow)(NewRow());
                                        break;
                                    case "D":       // The date of the transaction. Typically uses one of the following formats.
                                        if ((!ac.IsImportDateFormatNull()) && ac.ImportDateFormat.Trim() != "") {
                                            // Lowercase "m" is swapped for "M" because in .NET
                                            // format strings "m" means minutes, so a user-entered
                                            // "dd/mm/yyyy" would otherwise read the month as
                                            // minutes.
                                            bp.TranDate = DateTime.ParseExact(s.Substring(1), ac.ImportDateFormat.Replace("m", "M"), System.Globalization.CultureInfo.InvariantCulture);
                                        } else {
                                            // With no format on the account, the date is parsed
                                            // with the current culture's rules.
                                            bp.TranDate = Convert.ToDateTime(s.Substring(1));
                                        }
                                        if (bp.TranDate < StartDate) {
                                            StartDate = bp.TranDate;
                                        }
                                        if (bp.TranDate > EndDate) {
                                            EndDate = bp.TranDate;
                                        }
                                        break;
                                    case "P":       // The description of the transaction.
                                        bp.Text = s.Substring(1).Trim();
                                        // "cheque" is 6 characters, and +7 also skips the
                                        // separator after it. For "Payment cheque 123", the
                                        // reference becomes "123" and is stored as "CHQ123". The
                                        // text is cut to "Payment cheque". If the word is absent
                                        // or ends the text, the text is left as it is.
                                        if (bp.Text.IndexOf("cheque", StringComparison.InvariantCultureIgnoreCase) < 0 || bp.Text.IndexOf("cheque", StringComparison.InvariantCultureIgnoreCase) + 7 > bp.Text.Length) {
                                            break;
                                        }
                                        bp.Reference = bp.Text.Substring(bp.Text.IndexOf("cheque", StringComparison.InvariantCultureIgnoreCase) + 7);
                                        bp.Text = bp.Text.Substring(0, bp.Text.Length - bp.Reference.Length - 1);
                                        bp.Reference = "CHQ" + bp.Reference;
                                        break;

                                    case "L":       // The category or subcategory for the transaction.
                                        // This overwrites any cheque reference taken from the "P"
                                        // line if the "L" line comes after it, so within a record
                                        // the later line wins.
                                        bp.Reference = s.Substring(1).Trim();
                                        break;

                                    case "M":       // A memo describing the transaction.
                                        if (bp.Memo == "") {
                                            // The "Part=", "Code=" and "Ref=" labels are removed,
                                            // and each pair of spaces becomes one. Several "M"
                                            // lines in one record are joined with a space.
                                            bp.Memo = s.Substring(1).Replace("Part=", "").Replace("Code=", "").Replace("Ref=", "").Trim().Replace("  ", " ");
                                        } else {
                                            bp.Memo = bp.Memo + " " + s.Substring(1).Replace("Part=", "").Replace("Code=", "").Replace("Ref=", "").Trim().Replace("  ", " ");
                                        }
                                        break;

                                    case "T":       // The total amount of the transaction.
                                        // This parses with the current culture. A zero amount
                                        // keeps the row but marks it not to be imported.
                                        bp.Amount = float.Parse(s.Substring(1));
                                        if (bp.Amount == 0) {
                                            bp.NoImport = true;
                                        }
                                        break;
                                }
                            }
                        }
                    }

                    PaymentMatch.StartDate = StartDate;
                    PaymentMatch.StartDateUser = StartDate;
                    PaymentMatch.EndDate = EndDate;
                    PaymentMatch.EndDateUser = EndDate;
                    return KnownPayments;
                } catch (Exception ex) {
                    string err = "There was a problem reading the bank statment file " + Path.GetFileName(Filename) + "\n" +
                        "Error in line " + LineNo.ToString() + ": " + s + "\n" +
                        ex.Message;
                    // The hint about the account's date format is added only when the message text
                    // mentions DateTime.
                    if (err.Contains("DateTime")) {
                        err += "\nTry entering/changing the Date Format for this account";
                    }
                    throw new Exception(err);
                }
            }

            /// <summary>
            /// This returns true as soon as any row has a null in the column. When excludeFirst is
            /// set, the row at index 0 is skipped, for example a heading row.
            /// </summary>
            bool HasNulls(DataTable dt, DataColumn col, bool excludeFirst) {
                foreach (DataRow r in dt.Rows) {
                    if (r.IsNull(col)) {
                        if (!excludeFirst || r != dt.Rows[0]) {
                            return true;
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// This is static, so it depends on PaymentMatch.CurrentDS and ImportAccount having
            /// been set by a read. partyID and categoryID come back as set by HasMatch, and only
            /// values above zero are copied onto the row.
            /// </summary>
            public static void AssignBankCat(BankPaymentRow bp, ref short partyID, ref short categoryID, Dictionary<short, List<PaymentMatch>> KnownPayments) {
                ImportMatchRow iRow = PaymentMatch.CurrentDS.ImportMatch.HasMatch(bp.ImportText + " " + bp.Reference, ref partyID, ref categoryID, PaymentMatch.ImportAccount);
                if (iRow != null) {
                    if (partyID > 0) {
                        bp.PartyID = partyID;
                    }
                    if (categoryID > 0) {
                        bp.CategoryID = categoryID;

                        // A payment is added to KnownPayments only when the rule supplied a
                        // category. A rule that gives only a party leaves CategoryID null, so the
                        // name lookup below still runs.
                        PaymentMatch tp = new PaymentMatch(bp);
                        tp.AddToCategory(KnownPayments);
                        bp.MatchID = iRow.MatchID;
                    }
                }
                // no match, look for any category that matches the text
                if (bp.IsCategoryIDNull()) {
                    // Single quotes are doubled so that DataTable.Select reads text like "O'Brien"
                    // as one string literal. This loop has no break, so every category with that
                    // exact name adds a payment, and the last one decides CategoryID.
                    foreach (DataRow catdr in PaymentMatch.CurrentDS.Category.Select("Category='" + bp.Text.Replace("'", "''") + "'")) {
                        CategoryRow CatRow = (CategoryRow)catdr;
                        bp.CategoryID = CatRow.CategoryID;
                        PaymentMatch tp = new PaymentMatch(bp);
                        tp.AddToCategory(KnownPayments);
                    }
                }
            }

            /// <summary>
            /// The loop runs backwards so that removing a row does not shift the rows still to be
            /// visited. A row is removed only if every column is null. AcceptChanges then commits
            /// the removals and any other pending changes in the table.
            /// </summary>
            void RemoveBlankRows(DataTable dt) {
                for (int r = dt.Rows.Count - 1; r >= 0; r--) {
                    DataRow dr = dt.Rows[r];
                    bool allblank = true;
                    foreach (DataColumn dc in dt.Columns) {
                        if (!dr.IsNull(dc)) {
                            allblank = false;
                            break;
                        }
                    }
                    if (allblank) {
                        dt.Rows.Remove(dr);
                    }
                }
                dt.AcceptChanges();
            }

            /// <summary>
            /// This builds its rows in two passes. The first reads every line, splits it, and
            /// tracks per-column flags. The second maps the columns to roles and creates the rows.
            /// If a role cannot be found, a read fails, or the account choice is cancelled, it
            /// shows a message and returns null, with the table already cleared.
            /// </summary>
            public Dictionary<short, List<PaymentMatch>> ReadBankStatementcsv(string Filename, AccountRow ac) {
                Dictionary<short, List<PaymentMatch>> KnownPayments = new Dictionary<short, List<PaymentMatch>>();
                DateTime StartDate = DateTime.MaxValue;
                DateTime EndDate = DateTime.MinValue;
                PaymentMatch.ImportAccount = ac;
                PaymentMatch.CurrentDS = (BudDS)(ac.Table.DataSet);
                PaymentMatch.AccountHasPayments = ac.GetTranDetailRows().Length > 0;

                // if values include commas they will have quotes around
                Regex CSVParser = new Regex(",(?=(?:[^\"]*\"[^\"]*\")*(?![^\"]*\"))");

                // csv parameters adjustable in customise
                IList<string> HeaderExclude = TrimList(CSVParser.Split(ColExclude.ToLower()));
                // Each customised setting is a comma-separated list of header names, split with
                // the same quote-aware pattern, lowercased and trimmed. Header cells are
                // lowercased before they are compared with these lists.
                IList<string> HeaderAccount = TrimList(CSVParser.Split(ColAccount.ToLower()));
                IList<string> HeaderAmount = TrimList(CSVParser.Split(ColAmount.ToLower()));
                IList<string> HeaderDate = TrimList(CSVParser.Split(ColDate.ToLower()));
                IList<string> HeaderCategory = TrimList(CSVParser.Split(ColCategory.ToLower()));
                // end csv

                string s = "";
                // This is filled only by a single-value preamble line before the first real row,
                // and is later passed to GetCode.
                string AccType = "";
                int LineNo = 0;
                Rows.Clear();
                List<string> HeadingRow = new List<string>();

                List<string[]> Data = new List<string[]>();
                // These lists are indexed by column. IsNum and IsDate describe the column's
                // values, and NotBlank means no blank value has been seen in it.
                List<bool> IsDate = new List<bool>();
                List<bool> IsNum = new List<bool>();
                List<bool> NotBlank = new List<bool>();
                // "xx" marks a date format not yet chosen. "" means DateTime.Parse with the
                // current culture. Any other value is an exact format.
                string dateformat = "xx";
                string FirstRow = "";
                using (StreamReader sr = new StreamReader(Filename)) {
                    while ((s = sr.ReadLine()) != null) {
                        // The pattern splits only on commas followed by an even number of quotes,
                        // that is, commas outside quoted text. a,"b,c",d gives three parts, and
                        // "b,c" keeps its comma once the quotes are stripped.
                        string[] splits = CSVParser.Split(s);
                        int valuecols = 0;
                        for (int j = 0; j < splits.Length; j++) {
                            // Double quotes and apostrophes are removed from every value, and
                            // valuecols counts the values that are not blank.
                            splits[j] = splits[j].Replace("\"", "").Replace("'", "").Trim();
                            if (splits[j] != "") {
                                valuecols++;
                            }
                        }
                        DateTime dat = DateTime.Today;
                        double num = 0;
                        LineNo++;
                        bool HeadingLine = false;
                        if (LineNo == 1) {
                            // A leading line with one value, or only one non-blank value, is kept
                            // as the account type and not counted. The next line is then treated
                            // as the first line, so several such lines leave only the last one in
                            // AccType.
                            if (splits.Length == 1 || valuecols <= 1) {
                                AccType = splits[0];
                                LineNo--;
                                continue;
                            }
                            for (int i = 0; i < splits.Length; i++) {
                                NotBlank.Add(true);
                                // Numbers are tested before dates, so a numeric cell is never
                                // flagged as a date.
                                if (double.TryParse(splits[i], out num)) { // first row is number - must be data
                                    IsNum.Add(true);
                                    IsDate.Add(false);
                                } else {
                                    IsNum.Add(false);
                                    // A date cell is tried with the current culture, then with the
                                    // account's import format, then with the dataset-wide format.
                                    // dateformat ends up set by the last non-numeric cell in the
                                    // row, so a text cell after a date cell resets it to "xx".
                                    if (DateTime.TryParse(splits[i], out dat)) {
                                        IsDate.Add(true);
                                        dateformat = "";
                                    } else {
                                        try {
                                            dateformat = PaymentMatch.ImportAccount.ImportDateFormat.Replace("m", "M");
                                            dat = DateTime.ParseExact(splits[i], dateformat, System.Globalization.CultureInfo.InvariantCulture);
                                            IsDate.Add(true);
                                        } catch {
                                            try {
                                                dateformat = BudDS.DateFormat.Replace("m", "M");
                                                dat = DateTime.ParseExact(splits[i], dateformat, System.Globalization.CultureInfo.InvariantCulture);
                                                IsDate.Add(true);
                                            } catch {
                                                IsDate.Add(false);
                                                dateformat = "xx";
                                            }
                                        }
                                    }
                                }
                            }
                            // The first row counts as data only if it has both a date cell and a
                            // numeric cell. Otherwise it is read as headings and left out of Data.
                            if (!(IsDate.Contains(true) && IsNum.Contains(true))) { // not data row, headings?
                                FirstRow = s;
                                if (s.Length > 80) {
                                    // Long heading lines are cut to 80 characters plus "..." so
                                    // that the later error message stays readable.
                                    FirstRow = s.PadRight(80).Substring(0, 80).Trim() + "...";
                                }
                                HeadingRow.Clear();
                                HeadingLine = true;
                                for (int i = 0; i < splits.Length; i++) {
                                    splits[i] = splits[i].ToLower();
                                    // The order of the checks decides conflicts. Date is tried
                                    // first, then amount, then category, then credit and debit,
                                    // then account, then transaction type. So a cell such as "date
                                    // amount" becomes date.
                                    if (!AddHeading(HeadingRow, "date", splits[i], HeaderDate)) {
                                        if (!AddHeading(HeadingRow, "amount", splits[i], HeaderAmount)) {
                                            if (!AddHeading(HeadingRow, "category", splits[i], HeaderCategory)) {
                                                // Credit is recognised as "cr", a cell starting with
                                                // "cr ", or the dataset currency followed by " in".
                                                // Only the first such column becomes "in", and debit
                                                // is handled the same way for "out".
                                                if (!HeadingRow.Contains("in") && (splits[i] == "cr" || splits[i].StartsWith("cr ") || splits[i] == PaymentMatch.CurrentDS.Currency + " in")) {
                                                    HeadingRow.Add("in");
                                                } else if (!HeadingRow.Contains("out") && (splits[i] == "dr" || splits[i].StartsWith("dr ") || splits[i] == PaymentMatch.CurrentDS.Currency + " out")) {
                                                    HeadingRow.Add("out");
                                                } else if (!AddHeading(HeadingRow, "account", splits[i], HeaderAccount)) {
                                                    if (!HeadingRow.Contains("tran type") && splits[i].Contains("tran type")) {
                                                        HeadingRow.Add("tran type");
                                                    } else if (!HeadingRow.Contains("tran type") && (splits[i] == "ref" || splits[i] == "reference" || splits[i] == "num" || splits[i] == "number")) {
                                                        HeadingRow.Add("tran type");
                                                    } else {
                                                        // Unrecognised headings are kept as they are,
                                                        // lowercased. That lets "payee", "due" or "number"
                                                        // reach their own cases, and everything else becomes
                                                        // memo text.
                                                        HeadingRow.Add(splits[i].ToLower());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        } else {
                            for (int i = 0; i < splits.Length; i++) {
                                // A row with more columns than the first row adds new columns that
                                // are assumed to be numbers until a value disproves it, and are
                                // blank in the rows before.
                                if (IsNum.Count <= i) {
                                    IsNum.Add(true);
                                    IsDate.Add(false);
                                    NotBlank.Add(false);
                                }
                                // These flags can only go from true to false, so one blank or
                                // non-numeric value clears them for good. A data row wider than
                                // the first row has its extra columns added above.
                                if (splits[i] == "" && NotBlank[i]) {
                                    NotBlank[i] = false;
                                }
                                if (IsNum[i] && splits[i] != "" && !double.TryParse(splits[i], out num)) {
                                    IsNum[i] = false;
                                }
                                if (IsDate[i] && splits[i] == "") {
                                    IsDate[i] = false;
                                }
                            }
                        }
                        // Data keeps the split, cleaned values of each data line in file order,
                        // and the row indexes in later messages count these lines only.
                        if (!HeadingLine) {
                            Data.Add(splits);
                        }
                    }
                }

                // With no headings, roles are guessed. The first numeric column is labelled "amount"
                // and later ones are left unnamed, the first date column becomes "date", the first
                // non-blank text column becomes "tran type", and the next one becomes "category".
                if (HeadingRow.Count == 0) {
                    for (int i = 0; i < IsNum.Count; i++) {
                        if (IsNum[i]) {
                            if (!HeadingRow.Contains("amount")) {
                                HeadingRow.Add("amount");
                            } else {
                                HeadingRow.Add("");
                            }
                        } else if (IsDate[i] && !HeadingRow.Contains("date")) {
                            HeadingRow.Add("date");
                        } else {
                            HeadingRow.Add("");
                        }
                    }
                    // The first non-blank text column becomes "tran type" and the second becomes
                    // "category". With only one such column, no category is set here.
                    if (!HeadingRow.Contains("category")) {
                        for (int i = 0; i < IsNum.Count; i++) {
                            if (!IsDate[i] && !IsNum[i] && NotBlank[i]) {
                                if (!HeadingRow.Contains("tran type")) {
                                    HeadingRow[i] = "tran type";
                                } else {
                                    HeadingRow[i] = "category";
                                    break;
                                }
                            }
                        }
                    }
                    // This catches the single-text-column case. The column just named "tran type"
                    // is renamed "category", so the one text column becomes the category.
                    if (!HeadingRow.Contains("category")) {
                        for (int i = 0; i < IsNum.Count; i++) {
                            if (!IsDate[i] && !IsNum[i] && NotBlank[i]) {
                                HeadingRow[i] = "category";
                                break;
                            }
                        }
                    }
                    if (!HeadingRow.Contains("category") || !HeadingRow.Contains("amount")) {
                        MessageBox.Show("Cannot determine amount and category columns in file - please read the Help", "Import csv");
                        // Null tells the caller the import was abandoned after the message box.
                        return null;
                    }
                    if (!HeadingRow.Contains("date")) {
                        MessageBox.Show("Cannot determine date column in file, you may need to enter a date format for this account - please read the Help", "Import csv");
                        return null;
                    }
                } else {
                    // When both "amount" and "in" are found, the credit and debit columns are
                    // renamed "inz" and "outz" so that they fall to the memo case. A lone "in"
                    // column becomes "amount", and "out" stays to be subtracted.
                    if (HeadingRow.Contains("amount") && HeadingRow.Contains("in")) {
                        if (HeadingRow.Contains("out")) {
                            HeadingRow[HeadingRow.IndexOf("out")] = "outz";
                        }
                        HeadingRow[HeadingRow.IndexOf("in")] = "inz";
                    } else if (HeadingRow.Contains("in")) {
                        HeadingRow[HeadingRow.IndexOf("in")] = "amount";
                    }
                    // With headings present, all three roles must be found. The message lists the
                    // missing ones and shows the shortened heading line.
                    if (!HeadingRow.Contains("category") || !HeadingRow.Contains("amount") || !HeadingRow.Contains("date")) {
                        string MissingCol = "";
                        if (!HeadingRow.Contains("category")) {
                            MissingCol += "category ";
                        }
                        if (!HeadingRow.Contains("amount")) {
                            MissingCol += "amount ";
                        }
                        if (!HeadingRow.Contains("date")) {
                            MissingCol += "date ";
                        }
                        MessageBox.Show("Cannot determine columns - " + MissingCol + "- from headers in this file:  \n" + FirstRow + "\n\nYou need to enter the column headers in Customise or else edit the column headers in this file - please read the Help", "Import csv");
                        return null;
                    }
                }
                string AccountName = "";
                // Only distinct non-blank account values are collected. The dialog appears only
                // when there are two or more. Cancel abandons the import, and index 0 leaves the
                // filter off, so rows from every account are kept.
                if (HeadingRow.Contains("account")) {
                    int c = HeadingRow.IndexOf("account");
                    List<string> AccountNames = new List<string>();
                    for (int i = 0; i < Data.Count; i++) {
                        if (Data[i][c] != "" && !AccountNames.Contains(Data[i][c])) {
                            AccountNames.Add(Data[i][c]);
                        }
                    }
                    if (AccountNames.Count > 1) {
                        FrmAccountSelect frm = new FrmAccountSelect();
                        frm.SetData(AccountNames, PaymentMatch.ImportAccount.Account);
                        if (frm.ShowDialog() == DialogResult.Cancel) {
                            return null;
                        }
                        if (frm.cboAccount.SelectedIndex > 0) {
                            AccountName = frm.cboAccount.Text;
                        }
                    }
                }
                for (int i = 0; i < Data.Count; i++) {
                    // The account column is looked up only when a name was chosen, which can
                    // happen only if that column exists.
                    if (AccountName == "" || Data[i][HeadingRow.IndexOf("account")] == AccountName) {
                        BankPaymentRow bp = (BankPaymentRow)(NewRow());
                        // Amount starts at zero because "amount" columns add to it and "out"
                        // columns subtract from it. A row with a blank in and "25.50" out ends up
                        // at -25.5.
                        bp.Amount = 0;
                        DateTime date = DateTime.Today;
                        for (int j = 0; j < Data[i].Length; j++) {
                            string ColType = "";
                            // Values beyond the known columns get an empty role and fall to the
                            // memo case.
                            if (j < HeadingRow.Count) {
                                ColType = HeadingRow[j];
                            }
                            switch (ColType) {
                                case "due":
                                case "due date":
                                    // Due-date columns are skipped so that they are neither read
                                    // as the transaction date nor added to the memo.
                                    break;
                                case "date":
                                    // If no format was chosen earlier, one is chosen from the
                                    // first date value reached, using the same three tries as the
                                    // first row. That choice is then used for every later row.
                                    if (dateformat == "xx") {
                                        dateformat = "";
                                        if (!DateTime.TryParse(Data[i][j], out date)) {
                                            try {
                                                dateformat = PaymentMatch.ImportAccount.ImportDateFormat.Replace("m", "M");
                                                date = DateTime.ParseExact(Data[i][j], dateformat, System.Globalization.CultureInfo.InvariantCulture);
                                            } catch {
                                                try {
                                                    dateformat = BudDS.DateFormat.Replace("m", "M");
                                                    date = DateTime.ParseExact(Data[i][j], dateformat, System.Globalization.CultureInfo.InvariantCulture);
                                                } catch {
                                                    dateformat = "";
                                                }
                                            }
                                        }
                                    }
                                    if (dateformat != "") {
                                        try {
                                            bp.TranDate = DateTime.ParseExact(Data[i][j], dateformat, System.Globalization.CultureInfo.InvariantCulture);
                                        } catch {
                                            // i + 1 counts data rows only, so a heading or
                                            // preamble line is not included in the number shown.
                                            MessageBox.Show("Cannot read date in line " + (i + 1).ToString() + " : " + Data[i][j] + " " + "\nYou may need to enter/change the import date format for this account", "Import csv", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return null;
                                        }
                                    } else {
                                        try {
                                            bp.TranDate = DateTime.Parse(Data[i][j]);
                                        } catch {
                                            MessageBox.Show("Cannot read date in line " + (i + 1).ToString() + " : " + Data[i][j] + " " + "\nYou may need to enter/change the import date format for this account", "Import csv", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return null;
                                        }
                                    }
                                    if (bp.TranDate < StartDate) {
                                        StartDate = bp.TranDate;
                                    }
                                    if (bp.TranDate > EndDate) {
                                        EndDate = bp.TranDate;
                                    }
                                    break;
                                case "payee":
                                    // The payee goes into the memo with a trailing space. A
                                    // "cheque" in it also sets the reference to "CHQ" plus the
                                    // text after "cheque ".
                                    bp.Memo += Data[i][j].Trim() + " ";
                                    if (Data[i][j].IndexOf("cheque", StringComparison.InvariantCultureIgnoreCase) >= 0 && Data[i][j].IndexOf("cheque", StringComparison.InvariantCultureIgnoreCase) + 7 <= Data[i][j].Length) {
                                        bp.Reference = Data[i][j].Substring(Data[i][j].IndexOf("cheque", StringComparison.InvariantCultureIgnoreCase) + 7);
                                        bp.Reference = "CHQ" + bp.Reference;
                                    }
                                    break;
                                case "category":
                                    // The category text is added with a trailing space, and a
                                    // "cheque" in it moves the text after "cheque " into the
                                    // reference, as in the QIF reader.
                                    bp.Text += Data[i][j].Trim() + " ";
                                    if (bp.Text.IndexOf("cheque", StringComparison.InvariantCultureIgnoreCase) >= 0) {
                                        bp.Reference = bp.Text.Substring(bp.Text.IndexOf("cheque", StringComparison.InvariantCultureIgnoreCase) + 7);
                                        bp.Text = bp.Text.Substring(0, bp.Text.Length - bp.Reference.Length - 1);
                                        bp.Reference = "CHQ" + bp.Reference;
                                    }
                                    break;
                                case "tran type":
                                    // Appending lets an earlier "number" value and a
                                    // transaction-type value build one reference.
                                    bp.Reference += Data[i][j];
                                    break;
                                case "number":
                                    bp.Reference = Data[i][j];
                                    break;
                                case "amount":
                                    try {
                                        if (Data[i][j] != "") {
                                            // This parses with the current culture. A blank cell
                                            // adds nothing, so split credit and debit columns can
                                            // be blank on one side.
                                            bp.Amount += float.Parse(Data[i][j]);
                                        }
                                    } catch {
                                        MessageBox.Show("Cannot read amount in column " + (j + 1).ToString() + " line " + (i + 1).ToString() + " : " + Data[i][j] + " " + "\nYou may need to enter/change the column names - please read the Help", "Import csv", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return null;
                                    }
                                    break;
                                case "out":
                                    try {
                                        if (Data[i][j] != "") {
                                            bp.Amount -= float.Parse(Data[i][j]);
                                        }
                                    } catch {
                                        MessageBox.Show("Cannot read amount in column " + (j + 1).ToString() + " line " + (i + 1).ToString() + " : " + Data[i][j] + " " + "\nYou may need to enter/change the column names - please read the Help", "Import csv", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return null;
                                    }
                                    break;
                                default: // extra columns become memos
                                    // A column is left out of the memo only when its role name is
                                    // in the customised exclude list. The field labels are removed
                                    // as in the QIF memo.
                                    if (!HeaderExclude.Contains(ColType.ToLower())) {
                                        bp.Memo += " " + Data[i][j].Trim().Replace("Part=", "").Replace("Code=", "").Replace("Ref=", "");
                                        bp.Memo = bp.Memo.Trim();
                                    }
                                    break;
                            }
                        }
                        // Rows without a parsed date are dropped.
                        if (!(bp.IsTranDateNull())) {
                            bp.AccountID = ac.AccountID;
                            string oref = bp.Reference;
                            // After GetCode, "heque" and "heck" are shortened, so a reference
                            // holding "cheque" becomes "chq" and "check" becomes "chk".
                            bp.Reference = GetCode(bp.Reference, AccType).Replace("heque", "hq").Replace("heck", "hk");
                            if (bp.Text == "") {
                                bp.Text = oref;
                                bp.NoImport = true;
                                bp.SetColumnError("Text", "This bank payment has no text and may not have been fully processed by the bank - do not import it unless you are sure it has been processed");
                            }
                            short PartyID = -1;
                            short CategoryID = -1;
                            // This repeats the matching done in AssignBankCat, but the name lookup
                            // below stops at the first category with that name.
                            ImportMatchRow match = PaymentMatch.CurrentDS.ImportMatch.HasMatch(bp.ImportText + " " + bp.Reference, ref PartyID, ref CategoryID, PaymentMatch.ImportAccount);
                            if (match != null) {
                                if (PartyID > 0) {
                                    bp.PartyID = PartyID;
                                }
                                if (CategoryID > 0) {
                                    bp.CategoryID = CategoryID;

                                    PaymentMatch tp = new PaymentMatch(bp);
                                    tp.AddToCategory(KnownPayments);
                                    bp.MatchID = match.MatchID;
                                }
                            }
                            // no match, look for any category that matches the text
                            if (bp.IsCategoryIDNull()) {
                                BudDS ds = (BudDS)(ac.Table.DataSet);
                                foreach (DataRow catdr in ds.Category.Select("Category='" + bp.Text.Replace("'", "''") + "'")) {
                                    CategoryRow CatRow = (CategoryRow)catdr;
                                    bp.CategoryID = CatRow.CategoryID;
                                    PaymentMatch tp = new PaymentMatch(bp);
                                    tp.AddToCategory(KnownPayments);
                                    break;
                                }
                            }
                            Rows.Add(bp);
                        }
                        bp = (BankPaymentRow)(NewRow());
                    }
                }
                // The date range of the whole file is stored on PaymentMatch for the caller. With
                // no dated rows, the start stays MaxValue and the end stays MinValue.
                PaymentMatch.StartDate = StartDate;
                PaymentMatch.StartDateUser = StartDate;
                PaymentMatch.EndDate = EndDate;
                PaymentMatch.EndDateUser = EndDate;
                return KnownPayments;
            }

            /// <summary>
            /// This trims each entry in place and returns the same list. For a string array from
            /// Regex.Split, the array itself is changed.
            /// </summary>
            static IList<string> TrimList(IList<string> nameSetting) {
                int c = 0;
                foreach (string s in nameSetting) {
                    nameSetting[c] = s.Trim();
                    c++;
                }
                return nameSetting;
            }

            /// <summary>
            /// For a role not yet assigned, a cell matches if it equals a customised header or
            /// contains the role name, so "transaction date" matches "date". For a role already
            /// assigned, only an exact customised header matches. The earlier column is then
            /// renamed "xx" and falls to the memo. With "value date" in the date setting, "date"
            /// followed by "value date" assigns the role to "value date".
            /// </summary>
            static bool AddHeading(List<string> heads, string name, string value, IList<string> nameSetting) {
                if (value.Trim() == "") {
                    return false;
                }
                if (!heads.Contains(name)) {
                    if (nameSetting.Contains(value) || value.Contains(name)) {
                        heads.Add(name);
                        return true;
                    }
                } else {
                    // two or more columns with the same name
                    if (nameSetting.Contains(value)) {
                        heads[heads.IndexOf(name)] = "xx";
                        heads.Add(name);
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// The value is compared in lower case with each ReferenceCodes key. The first key
            /// found gives its mapped code followed by the lowercased value with every occurrence
            /// of that key removed. If no key matches, an empty value on a CCARD account type
            /// becomes "CC", and any other value is returned unchanged.
            /// </summary>
            public static string GetCode(string Value, string AccountType) {
                foreach (string rc in ReferenceCodes.Keys) {
                    if (Value.ToLower().Contains(rc)) {
                        return ReferenceCodes[rc] + Value.ToLower().Replace(rc, "");
                    }
                }
                if (AccountType.Contains("CCARD") && Value == "") {
                    Value = "CC" + Value;
                }
                return Value;
            }
            
            /// <summary>
            /// The table name is set, then column setup runs between BeginInit and EndInit so that
            /// the table finishes initialising in one step.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public BankPaymentDataTable() {
                this.TableName = "BankPayment";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
        }
    }
}

#pragma warning restore 1591
