using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

namespace BudgetBusiness {

    public partial class BudDS {

        /// <summary>
        /// A bank payment being imported, the recorded payment it is matched with (either may be
        /// missing), and what the import will do with them. The static members hold the state of
        /// the import in progress. The matches of an import are kept in lists keyed by category:
        /// an entry with a bank payment is filed under the bank payment's category, a recorded
        /// payment on its own under the recorded payment's category.
        /// </summary>
        public class PaymentMatch {

            /// <summary>
            /// A bank payment is matched by default only to a recorded payment of the same amount
            /// dated at most this many days away.
            /// </summary>
            private const int MatchDays = 7;

            public static BudDS CurrentDS;
            public static AccountRow ImportAccount;
            public static bool AccountHasPayments;
            public static bool IncludeOtherPayments;
            public static DateTime StartDate;
            public static DateTime EndDate;
            public static DateTime StartDateUser;
            public static DateTime EndDateUser;

            public BankPaymentRow BankPayment;
            public TranDetailRow TranDetail;
            public EImportAction PaymentAction;
            public string Reason = "";
            public bool UserSelected;
            public short OtherAccountID;

            public PaymentMatch(BankPaymentRow bp) {
                this.BankPayment = bp;
                this.DefaultAction();
            }

            public PaymentMatch(TranDetailRow td) {
                this.TranDetail = td;
                this.DefaultAction();
            }

            public bool HasBank {
                get { return BankPayment != null; }
            }

            public bool HasRecorded {
                get { return TranDetail != null; }
            }

            public bool HasBankOnly {
                get { return HasBank && !HasRecorded; }
            }

            public bool HasRecordedOnly {
                get { return HasRecorded && !HasBank; }
            }

            public bool HasMatch {
                get { return HasBank && HasRecorded; }
            }

            /// <summary>
            /// The bank amount, or the recorded amount when there is no bank payment.
            /// </summary>
            public float Amount {
                get {
                    if (HasBank) {
                        return BankPayment.Amount;
                    }
                    if (HasRecorded) {
                        return TranDetail.Amount;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// The bank date, or the recorded payment's date when there is no bank payment.
            /// </summary>
            public DateTime TranDate {
                get {
                    if (HasBank) {
                        return BankPayment.TranDate;
                    }
                    if (HasRecorded) {
                        return TranDetail.TranDate;
                    }
                    return DateTime.MinValue;
                }
            }

            /// <summary>
            /// The key this entry is filed under: the bank payment's category, or the recorded
            /// payment's category when there is no bank payment.
            /// </summary>
            public short CategoryID {
                get {
                    if (HasBank) {
                        return BankPayment.CategoryID;
                    }
                    return TranDetail.CategoryID;
                }
            }

            public CategoryRow CategoryRow {
                get {
                    if (HasBank) {
                        return BankPayment.CategoryRow;
                    }
                    return TranDetail.CategoryRow;
                }
            }

            /// <summary>
            /// The import rule that categorised the bank payment, or null when none did or the
            /// rule has since been deleted.
            /// </summary>
            public ImportMatchRow ImportMatchRow {
                get {
                    if (!HasBank || BankPayment.IsMatchIDNull()) {
                        return null;
                    }
                    ImportMatchRow mr = ((BudDS)BankPayment.Table.DataSet).ImportMatch.FindByMatchID(BankPayment.MatchID);
                    if (mr == null || mr.RowState == DataRowState.Deleted) {
                        return null;
                    }
                    return mr;
                }
            }

            /// <summary>
            /// Warns when a bank payment in a transfer category would make a transfer with the
            /// import account on both sides. The other account is the one chosen on the line, or
            /// else the other side of the matched recorded transfer.
            /// </summary>
            public string TransferReason {
                get {
                    if (!HasBank || BankPayment.IsCategoryIDNull() || BankPayment.CategoryRow == null || !BankPayment.CategoryRow.IsTransfer) {
                        return "";
                    }
                    short other = OtherAccountID;
                    if (other <= 0 && HasRecorded && IsLive(TranDetail)) {
                        TranDetailRow otherPart = TranDetail.TransactionRow.OtherPartOfTransfer(TranDetail);
                        if (otherPart != null) {
                            other = TranDetail.AccountID == ImportAccount.AccountID ? otherPart.AccountID : TranDetail.AccountID;
                        }
                    }
                    if (other == ImportAccount.AccountID) {
                        return "This transfer has " + ImportAccount.Account + " as both of its accounts - select the other account";
                    }
                    return "";
                }
            }

            public void AddToCategory(Dictionary<short, List<PaymentMatch>> Matches) {
                this.AddToCategory(Matches, false);
            }

            /// <summary>
            /// Files this entry under its category, at the end of the list or, with AtStart, at
            /// its start. An entry already in the list is not added again.
            /// </summary>
            public void AddToCategory(Dictionary<short, List<PaymentMatch>> Matches, bool AtStart) {
                short id = this.CategoryID;
                if (!Matches.ContainsKey(id)) {
                    Matches.Add(id, new List<PaymentMatch>());
                }
                if (Matches[id].Contains(this)) {
                    return;
                }
                if (AtStart) {
                    Matches[id].Insert(0, this);
                } else {
                    Matches[id].Add(this);
                }
            }

            /// <summary>
            /// Brings the action in line with what the entry holds and sets Reason to what the
            /// user should know about the match. A bank payment whose text was already imported
            /// into the recorded payment becomes iaExisting; a recorded transfer already imported
            /// from its other account is only updated (Update_Description). An action that needs
            /// a side the entry does not have falls back to DefaultAction.
            /// </summary>
            public void CheckMatch() {
                string reason = "";
                if (HasMatch && IsLive(TranDetail)) {
                    TransactionRow tr = TranDetail.TransactionRow;
                    if (tr.IsImported && tr.ImportText == BankPayment.ImportText) {
                        PaymentAction = EImportAction.Update_Description;
                    } else if (tr.IsImported && TranDetail.IsTransfer) {
                        PaymentAction = EImportAction.Update_Description;
                    } else {
                        if (PaymentAction == EImportAction.Select || PaymentAction == EImportAction.SelectMatch || PaymentAction == EImportAction.Add_to_Transactions) {
                            DefaultAction();
                        }
                        if (tr.IsImported) {
                            reason = AddLine(reason, "This recorded payment was imported before, from a different bank payment");
                        }
                    }
                    if (PaymentAction == EImportAction.Match_Payment) {
                        if (!TranDetail.IsSplit && Math.Abs(TranDetail.Amount - BankPayment.Amount) >= 0.005) {
                            reason = AddLine(reason, "The recorded amount " + TranDetail.Amount.ToString("#,##0.00") + " will be changed to the bank amount");
                        }
                        if (TranDetail.AccountID != ImportAccount.AccountID && !TranDetail.IsTransfer) {
                            reason = AddLine(reason, "The recorded payment will be moved from account " + TranDetail.AccountRow.Account);
                        }
                    }
                } else {
                    bool needsBank = PaymentAction == EImportAction.Add_to_Transactions || NeedsBoth(PaymentAction);
                    bool needsRecorded = PaymentAction == EImportAction.Delay_Payment || PaymentAction == EImportAction.Delete_From_Bank || NeedsBoth(PaymentAction);
                    if ((needsBank && !HasBank) || (needsRecorded && !HasRecorded)) {
                        DefaultAction();
                    }
                }
                Reason = reason;
            }

            /// <summary>
            /// Actions that need both a bank payment and a recorded payment.
            /// </summary>
            private static bool NeedsBoth(EImportAction Action) {
                return Action == EImportAction.Match_Payment || Action == EImportAction.SubtractCarryOver ||
                    Action == EImportAction.SubtractCarryOver || Action == EImportAction.Update_Description ||
                    Action == EImportAction.Update_Description || Action == EImportAction.SelectMatch;
            }

            private static string AddLine(string Text, string Line) {
                if (Text != "") {
                    Text += "\n";
                }
                return Text + Line;
            }

            /// <summary>
            /// True for a row that still belongs to its table.
            /// </summary>
            private static bool IsLive(DataRow dr) {
                return dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached;
            }

            /// <summary>
            /// Carry-over payments in each carry-over category dated from Date onward are summed
            /// into the earliest of them, and the later ones are deleted.
            /// </summary>
            public static void CombineCarryOver(BudDS ds, DateTime Date) {
                foreach (CategoryRow cr in ds.Category.Select("CategoryTypeID IN ('C','P')")) {
                    DataRow[] rows = ds.TranDetail.Select("CategoryID=" + cr.CategoryID.ToString() + " AND IsCarryOver AND TranSourceID='C' AND " + BudDS.GetDateorDueFilter(Date, DateTime.MaxValue), "TranOrDueDate");
                    if (rows.Length < 2) {
                        continue;
                    }
                    TranDetailRow first = (TranDetailRow)rows[0];
                    float total = first.Amount;
                    for (int i = 1; i < rows.Length; i++) {
                        TranDetailRow td = (TranDetailRow)rows[i];
                        total += td.Amount;
                        ds.Transaction.DeleteTransaction(td.TransactionRow);
                    }
                    SetAmount(first, total);
                }
            }

            /// <summary>
            /// Recorded payments that are not found in the bank statement are delayed to the day
            /// after the end of the statement period.
            /// </summary>
            public static DateTime DateToDelay() {
                return EndDateUser.AddDays(1);
            }

            /// <summary>
            /// The action an entry takes when the user has not chosen one: a match edits the
            /// recorded payment (or subtracts from it, for a carry-over), a bank payment alone is
            /// added unless it is marked NoImport, and a recorded payment alone is left as it is.
            /// </summary>
            public void DefaultAction() {
                if (HasMatch) {
                    if (IsLive(TranDetail) && TranDetail.IsCarryOver) {
                        PaymentAction = EImportAction.SubtractCarryOver;
                    } else {
                        PaymentAction = EImportAction.Match_Payment;
                    }
                } else if (HasBank) {
                    if (BankPayment.NoImport) {
                        PaymentAction = EImportAction.Select;
                    } else {
                        PaymentAction = EImportAction.Add_to_Transactions;
                    }
                } else {
                    PaymentAction = EImportAction.Select;
                }
            }

            /// <summary>
            /// Entries of the category that hold one side only and that the user has not chosen
            /// get their default action again, then the category's payments are matched.
            /// </summary>
            public static void DefaultMatching(short CategoryID, Dictionary<short, List<PaymentMatch>> Matches) {
                if (!Matches.ContainsKey(CategoryID)) {
                    return;
                }
                foreach (PaymentMatch pm in Matches[CategoryID]) {
                    if (!pm.UserSelected && !pm.HasMatch) {
                        pm.DefaultAction();
                    }
                }
                MatchPaymentsForCategory(CategoryID, Matches);
            }

            /// <summary>
            /// Deletes the recorded payment's transaction, unless it is already gone.
            /// </summary>
            public void DeleteTran() {
                if (!HasRecorded || !IsLive(TranDetail)) {
                    return;
                }
                ((BudDS)TranDetail.Table.DataSet).Transaction.DeleteTransaction(TranDetail.TransactionRow);
            }

            /// <summary>
            /// Describes the recorded payment: its date (WithDate), reference, payee, descriptions,
            /// the bank text it was imported from, and its account when that is not Account.
            /// </summary>
            public string DescriptionTran(bool WithDate, AccountRow Account) {
                if (!HasRecorded || !IsLive(TranDetail)) {
                    return "";
                }
                TransactionRow tr = TranDetail.TransactionRow;
                string s = "";
                if (WithDate) {
                    s = TranDetail.TranOrDueDate.ToString(BudDS.DateFormat) + " ";
                }
                s += TranDetail.GetReference;
                if (tr.PartyRow != null) {
                    s += tr.PartyRow.Party + " ";
                }
                if (!tr.IsDescriptionNull() && tr.Description != "") {
                    s += tr.Description + " ";
                }
                if (!TranDetail.IsDetailDescriptionNull() && TranDetail.DetailDescription != "") {
                    s += TranDetail.DetailDescription + " ";
                }
                if (tr.IsImported) {
                    s += "(" + tr.ImportText + ") ";
                }
                if (Account != null && TranDetail.AccountID != Account.AccountID) {
                    s += "in " + TranDetail.AccountRow.Account;
                }
                return s.Trim();
            }

            /// <summary>
            /// The first entry that holds the bank payment, or null.
            /// </summary>
            public static PaymentMatch FindBankInMatches(BankPaymentRow bp, Dictionary<short, List<PaymentMatch>> Matches) {
                foreach (List<PaymentMatch> list in Matches.Values) {
                    foreach (PaymentMatch pm in list) {
                        if (pm.BankPayment == bp) {
                            return pm;
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// The first entry holding a detail of the transaction, looking in the category's list
            /// first and then in all lists; null when there is none.
            /// </summary>
            public static PaymentMatch FindTranInMatches(TransactionRow tr, short CategoryID, Dictionary<short, List<PaymentMatch>> Matches) {
                if (Matches.ContainsKey(CategoryID)) {
                    foreach (PaymentMatch pm in Matches[CategoryID]) {
                        if (pm.HasRecorded && IsLive(pm.TranDetail) && pm.TranDetail.TransactionRow == tr) {
                            return pm;
                        }
                    }
                }
                foreach (List<PaymentMatch> list in Matches.Values) {
                    foreach (PaymentMatch pm in list) {
                        if (pm.HasRecorded && IsLive(pm.TranDetail) && pm.TranDetail.TransactionRow == tr) {
                            return pm;
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// Adds the recorded payments around the statement period that are not yet listed
            /// (carry-overs from any earlier date, adjustments never), matches every category,
            /// and returns a message naming bank payments that are left unmatched while a recorded
            /// payment of the same amount and date is in another account. With
            /// IncludeOtherPayments the period is taken a month further on.
            /// </summary>
            public static string IncludeActualPayments(Dictionary<short, List<PaymentMatch>> Matches) {
                Dictionary<TranDetailRow, bool> held = new Dictionary<TranDetailRow, bool>();
                foreach (List<PaymentMatch> list in Matches.Values) {
                    foreach (PaymentMatch pm in list) {
                        if (pm.HasRecorded) {
                            held[pm.TranDetail] = true;
                        }
                    }
                }
                DateTime From = StartDateUser.AddDays(-2 * MatchDays);
                DateTime To = EndDateUser.AddDays(2 * MatchDays);
                if (IncludeOtherPayments) {
                    To = To.AddMonths(1);
                }
                foreach (TranDetailRow td in CurrentDS.TranDetail.Rows) {
                    if (!IsLive(td) || td.IsCategoryIDNull() || held.ContainsKey(td) || (!td.IsIsAdjustmentNull() && td.IsAdjustment)) {
                        continue;
                    }
                    if ((td.TranDate >= From && td.TranDate < To) || (td.TranOrDueDate >= From && td.TranOrDueDate < To) ||
                            (td.IsCarryOver && td.TranOrDueDate < To)) {
                        new PaymentMatch(td).AddToCategory(Matches);
                    }
                }
                foreach (short id in new List<short>(Matches.Keys)) {
                    DefaultMatching(id, Matches);
                }

                string Message = "";
                int count = 0;
                foreach (List<PaymentMatch> list in Matches.Values) {
                    foreach (PaymentMatch pm in list) {
                        if (!pm.HasBankOnly || pm.BankPayment.NoImport) {
                            continue;
                        }
                        foreach (PaymentMatch other in list) {
                            if (other.HasRecordedOnly && IsLive(other.TranDetail) && other.TranDetail.AccountID != ImportAccount.AccountID &&
                                    !other.TranDetail.IsCarryOver && !other.TranDetail.IsTransfer && !other.TranDetail.IsImported &&
                                    Math.Abs(other.TranDetail.Amount - pm.BankPayment.Amount) < 0.005 &&
                                    Math.Abs((other.TranDetail.TranOrDueDate - pm.BankPayment.TranDate).TotalDays) <= MatchDays) {
                                if (count == 3) {
                                    Message += "   ...\n";
                                } else if (count < 3) {
                                    Message += "   " + pm.CategoryRow.Category + " " + pm.BankPayment.Amount.ToString("#,##0.00") + " on " +
                                        pm.BankPayment.TranDate.ToString(BudDS.DateFormat) + " is recorded in " + other.TranDetail.AccountRow.Account + "\n";
                                }
                                count++;
                                break;
                            }
                        }
                    }
                }
                if (Message != "") {
                    Message = "These bank payments match recorded payments in other accounts:\n" + Message;
                }
                return Message;
            }

            /// <summary>
            /// Finds bank payments that were imported before: a transaction whose import text is
            /// the bank text, with the same amount in the import account and a date at most nDays
            /// from the bank date. Such a bank payment is matched to it as iaExisting, under its
            /// category. MatchedTranIDs collects the transactions matched so far, so the calls for
            /// growing nDays never use one twice; with Remove, a bank payment that fits more than
            /// one transaction is left unmatched. Returns a message naming bank payments that were
            /// imported into another account.
            /// </summary>
            public static string MatchAlreadyImported(Dictionary<short, List<PaymentMatch>> Matches, int nDays, ref List<int> MatchedTranIDs, bool Remove) {
                string Message = "";
                Dictionary<string, List<TransactionRow>> imported = new Dictionary<string, List<TransactionRow>>();
                foreach (TransactionRow tr in CurrentDS.Transaction.Rows) {
                    if (IsLive(tr) && tr.IsImported) {
                        if (!imported.ContainsKey(tr.ImportText)) {
                            imported.Add(tr.ImportText, new List<TransactionRow>());
                        }
                        imported[tr.ImportText].Add(tr);
                    }
                }
                foreach (BankPaymentRow bp in CurrentDS.BankPayment.Select("", "TranDate")) {
                    PaymentMatch pm = FindBankInMatches(bp, Matches);
                    if ((pm != null && pm.HasRecorded) || !imported.ContainsKey(bp.ImportText)) {
                        continue;
                    }
                    bool reported = false;
                    List<TransactionRow> found = new List<TransactionRow>();
                    foreach (TransactionRow tr in imported[bp.ImportText]) {
                        if (MatchedTranIDs.Contains(tr.TranID) || Math.Abs((tr.TranDate.Date - bp.TranDate.Date).TotalDays) > nDays) {
                            continue;
                        }
                        bool inAccount = false;
                        foreach (TranDetailRow td in tr.GetTranDetailRows()) {
                            if (td.AccountID == ImportAccount.AccountID) {
                                inAccount = true;
                            } else if (Math.Abs(td.Amount - bp.Amount) < 0.005 && !reported) {
                                Message += "   " + bp.Text + " " + bp.Amount.ToString("#,##0.00") + " on " + bp.TranDate.ToString(BudDS.DateFormat) +
                                    " was imported into " + td.AccountRow.Account + "\n";
                                reported = true;
                            }
                        }
                        if (inAccount && Math.Abs(tr.TotalAmount(ImportAccount) - bp.Amount) < 0.005) {
                            found.Add(tr);
                        }
                    }
                    if (found.Count == 0 || (Remove && found.Count > 1)) {
                        continue;
                    }
                    TransactionRow match = found[0];
                    MatchedTranIDs.Add(match.TranID);
                    if (pm != null) {
                        foreach (List<PaymentMatch> list in Matches.Values) {
                            list.Remove(pm);
                        }
                    }
                    bool first = true;
                    foreach (TranDetailRow td in match.GetTranDetailRows()) {
                        if (td.AccountID != ImportAccount.AccountID) {
                            continue;
                        }
                        if (first) {
                            // The bank payment takes the category of the payment it was imported as.
                            if (bp.IsCategoryIDNull() || bp.CategoryID != td.CategoryID) {
                                bp.CategoryID = td.CategoryID;
                            }
                        }
                        PaymentMatch existing = new PaymentMatch(bp);
                        existing.TranDetail = td;
                        existing.PaymentAction = EImportAction.Update_Description;
                        if (first) {
                            existing.AddToCategory(Matches);
                            first = false;
                        } else {
                            // Other parts of a split payment are listed under their own category.
                            if (!Matches.ContainsKey(td.CategoryID)) {
                                Matches.Add(td.CategoryID, new List<PaymentMatch>());
                            }
                            Matches[td.CategoryID].Add(existing);
                        }
                    }
                }
                if (Message != "") {
                    Message = "These bank payments were imported into other accounts:\n" + Message;
                }
                return Message;
            }

            /// <summary>
            /// Pairs each bank payment of the category that stands alone (and that the user has
            /// not chosen an action for) with the nearest-dated recorded payment of the same
            /// amount in the import account, within MatchDays. Recorded payments already imported,
            /// carry-overs and those the user has chosen are left alone. When the import account
            /// has no payments at all, recorded payments in any account are used. The recorded
            /// entries of the transaction in that account take the bank payment, and the bank
            /// payment's own entry is removed.
            /// </summary>
            public static void MatchPaymentsForCategory(short CategoryID, Dictionary<short, List<PaymentMatch>> Matches) {
                if (!Matches.ContainsKey(CategoryID)) {
                    return;
                }
                List<PaymentMatch> list = Matches[CategoryID];
                List<PaymentMatch> banks = new List<PaymentMatch>();
                foreach (PaymentMatch pm in list) {
                    if (pm.HasBankOnly && !pm.UserSelected && !pm.BankPayment.NoImport) {
                        banks.Add(pm);
                    }
                }
                banks.Sort(delegate(PaymentMatch a, PaymentMatch b) { return a.TranDate.CompareTo(b.TranDate); });
                foreach (PaymentMatch bank in banks) {
                    PaymentMatch best = null;
                    double bestDays = double.MaxValue;
                    foreach (PaymentMatch pm in list) {
                        if (!pm.HasRecordedOnly || pm.UserSelected || pm.PaymentAction != EImportAction.Select || !IsLive(pm.TranDetail)) {
                            continue;
                        }
                        TranDetailRow td = pm.TranDetail;
                        if (td.IsCarryOver || td.IsImported || (AccountHasPayments && td.AccountID != ImportAccount.AccountID)) {
                            continue;
                        }
                        if (Math.Abs(td.TransactionRow.TotalAmount(td.AccountRow) - bank.BankPayment.Amount) >= 0.005) {
                            continue;
                        }
                        double days = Math.Min(Math.Abs((td.TranDate - bank.TranDate).TotalDays), Math.Abs((td.TranOrDueDate - bank.TranDate).TotalDays));
                        if (days <= MatchDays && days < bestDays) {
                            best = pm;
                            bestDays = days;
                        }
                    }
                    if (best == null) {
                        continue;
                    }
                    List<PaymentMatch> parts = new List<PaymentMatch>();
                    foreach (List<PaymentMatch> l in Matches.Values) {
                        foreach (PaymentMatch pm in l) {
                            if (pm.HasRecordedOnly && !pm.UserSelected && IsLive(pm.TranDetail) &&
                                    pm.TranDetail.TransactionRow == best.TranDetail.TransactionRow && pm.TranDetail.AccountID == best.TranDetail.AccountID) {
                                parts.Add(pm);
                            }
                        }
                    }
                    foreach (PaymentMatch pm in parts) {
                        pm.BankPayment = bank.BankPayment;
                        pm.Reason = "";
                        pm.DefaultAction();
                        pm.CheckMatch();
                    }
                    list.Remove(bank);
                }
            }

            /// <summary>
            /// Separates the bank payment from its recorded payment. Every entry that holds this
            /// bank payment with a recorded payment keeps only the recorded payment, is filed
            /// under its category, and is marked as chosen so default matching does not pair it
            /// again. Returns a new entry for the bank payment alone, filed under its category;
            /// an entry with only a bank payment returns itself, one with only a recorded payment
            /// returns null.
            /// </summary>
            public PaymentMatch Unmatch(Dictionary<short, List<PaymentMatch>> Matches) {
                if (!HasBank) {
                    return null;
                }
                if (!HasRecorded) {
                    return this;
                }
                BankPaymentRow bp = this.BankPayment;
                List<PaymentMatch> released = new List<PaymentMatch>();
                released.Add(this);
                foreach (List<PaymentMatch> list in Matches.Values) {
                    foreach (PaymentMatch pm in list) {
                        if (pm != this && pm.BankPayment == bp && pm.HasRecorded) {
                            released.Add(pm);
                        }
                    }
                }
                foreach (PaymentMatch pm in released) {
                    foreach (List<PaymentMatch> list in Matches.Values) {
                        list.Remove(pm);
                    }
                    pm.BankPayment = null;
                    pm.Reason = "";
                    pm.UserSelected = true;
                    pm.DefaultAction();
                    if (IsLive(pm.TranDetail)) {
                        pm.AddToCategory(Matches);
                    }
                }
                PaymentMatch bankOnly = new PaymentMatch(bp);
                bankOnly.AddToCategory(Matches);
                return bankOnly;
            }

            /// <summary>
            /// Sets a detail's amount and its in/out amounts, and for a transfer gives the other
            /// half the opposite amount.
            /// </summary>
            internal static void SetAmount(TranDetailRow td, float Amount) {
                if (td.Amount != Amount) {
                    td.Amount = Amount;
                }
                td.CalcAmounts();
                if (td.IsTransfer) {
                    TranDetailRow otherPart = td.TransactionRow.OtherPartOfTransfer(td);
                    if (otherPart != null) {
                        if (otherPart.Amount != -Amount) {
                            otherPart.Amount = -Amount;
                        }
                        otherPart.CalcAmounts();
                    }
                }
            }
        }

        public partial class BankPaymentDataTable {
            public static string ColAccount;
            public static string ColAmount;
            public static string ColCategory;
            public static string ColDate;
            public static string ColExclude;

            /// <summary>
            /// Transaction types found in a bank reference (lower case) and the short code GetCode
            /// puts in their place.
            /// </summary>
            public static Dictionary<string, string> ReferenceCodes = new Dictionary<string, string>() {
                {"direct debit", "DD"},
                {"direct credit", "DC"},
                {"automatic payment", "AP"},
                {"bill payment", "BP"},
                {"eftpos", "EFT"},
                {"deposit", "DEP"},
                {"withdrawal", "WD"},
                {"transfer", "TFR"},
            };
        }

        public partial class BankPaymentRow {

            /// <summary>
            /// The bank's text and memo, as kept in a transaction's ImportText once imported and
            /// as compared with the import rules.
            /// </summary>
            public string ImportText {
                get {
                    return (this.Text + " " + this.Memo).Trim();
                }
            }

            /// <summary>
            /// The text, memo and reference on separate lines, leaving out empty ones.
            /// </summary>
            public string Description {
                get {
                    string s = this.Text;
                    if (this.Memo != "") {
                        s += "\n" + this.Memo;
                    }
                    if (this.Reference != "") {
                        s += "\n" + this.Reference;
                    }
                    return s;
                }
            }

            /// <summary>
            /// Records the bank payment as a new confirmed, imported transaction in its category
            /// and account, and returns its detail; null when the payment has no category.
            /// </summary>
            public TranDetailRow AddTransaction() {
                if (this.IsCategoryIDNull() || this.CategoryRow == null) {
                    return null;
                }
                BudDS ds = (BudDS)this.Table.DataSet;
                TranDetailRow td = ds.Transaction.AddTransaction(this.CategoryRow.PaymentType, this.CategoryID, true, this.AccountID, this.TranDate, this.Amount);
                if (td.AccountID != this.AccountID) {
                    td.AccountID = this.AccountID;
                }
                PaymentMatch.SetAmount(td, this.Amount);
                TransactionRow tr = td.TransactionRow;
                if (!this.IsPartyIDNull() && this.PartyID > 0) {
                    tr.PartyID = this.PartyID;
                } else if (this.CategoryRow.PartyRow != null) {
                    tr.PartyID = this.CategoryRow.DefaultPartyID;
                }
                tr.TranSourceID = "I";
                this.MarkImported(tr);
                return td;
            }

            /// <summary>
            /// Makes the matched recorded payment td the record of this bank payment: it takes
            /// the bank date (its old date is kept as the due date), amount, payee, reference and
            /// text, moves to Account unless it is a transfer, and becomes confirmed and imported.
            /// A split payment whose total differs from the bank amount is scaled to it, as the
            /// import screen describes: all parts in proportion, or only the parts described as
            /// "varies" when some are. A carry-over or budget payment becomes an imported one.
            /// </summary>
            public void CopyFromBank(TranDetailRow td, AccountRow Account, Dictionary<short, List<PaymentMatch>> Matches) {
                TransactionRow tr = td.TransactionRow;
                if (tr.TranDate != this.TranDate) {
                    if (tr.IsDueDateNull()) {
                        tr.DueDate = tr.TranDate;
                    }
                    tr.TranDate = this.TranDate;
                }
                if (td.AccountID != Account.AccountID && !td.IsTransfer) {
                    short oldAccountID = td.AccountID;
                    foreach (TranDetailRow d in tr.GetTranDetailRows()) {
                        if (d.AccountID == oldAccountID && !d.IsTransfer) {
                            d.AccountID = Account.AccountID;
                        }
                    }
                }
                if (!td.IsSplit) {
                    PaymentMatch.SetAmount(td, this.Amount);
                } else {
                    double main = tr.MainTotal();
                    double split = tr.TotalAmount(Account, "varies");
                    if (Math.Abs(main - this.Amount) > 0.005 && main != 0.0) {
                        foreach (TranDetailRow d in tr.GetTranDetailRows()) {
                            if (d.AccountID != Account.AccountID) {
                                continue;
                            }
                            if (main == split || split == 0) {
                                PaymentMatch.SetAmount(d, (float)Math.Round(d.Amount * this.Amount / main, 2));
                            } else if (d.DetailDescription.ToLower().IndexOf("varies") >= 0) {
                                PaymentMatch.SetAmount(d, (float)Math.Round(d.Amount * (this.Amount - main + split) / split, 2));
                            }
                        }
                    }
                }
                if (!this.IsPartyIDNull() && this.PartyID > 0 && (tr.IsPartyIDNull() || tr.PartyID != this.PartyID)) {
                    tr.PartyID = this.PartyID;
                }
                if (!tr.IsTranSourceIDNull() && "CBL".Contains(tr.TranSourceID)) {
                    tr.TranSourceID = "I";
                }
                this.MarkImported(tr);
            }

            /// <summary>
            /// Gives the transaction the bank reference, user text and import text, confirms it,
            /// and copies the transaction's values to its details.
            /// </summary>
            private void MarkImported(TransactionRow tr) {
                if (this.Reference != "" && tr.Reference != this.Reference) {
                    tr.Reference = this.Reference;
                }
                if (!this.IsUserTextNull()) {
                    tr.AddDescription(this.UserText);
                }
                tr.ImportText = this.ImportText;
                if (tr.TranStatusID != "C") {
                    tr.TranStatusID = "C";
                }
                foreach (TranDetailRow d in tr.GetTranDetailRows()) {
                    d.CopyDataFromTransaction();
                }
            }

            /// <summary>
            /// Records the bank payment straight away (see AddTransaction).
            /// </summary>
            public void MakeTranDetail() {
                this.AddTransaction();
            }
        }

        public partial class ImportMatchDataTable {

            public event ImportMatchRowChangeEventHandler ImportChanged;

            /// <summary>
            /// The first rule, in SeqID order, that matches the text for the account (see
            /// ImportMatchRow.HasMatch); null when none does.
            /// </summary>
            public ImportMatchRow HasMatch(string Text, ref short PartyID, ref short CategoryID, AccountRow Account) {
                foreach (DataRow dr in this.Select("", "SeqID, MatchText")) {
                    ImportMatchRow row = (ImportMatchRow)dr;
                    if (row.HasMatch(Text, ref PartyID, ref CategoryID, Account)) {
                        return row;
                    }
                }
                return null;
            }

            /// <summary>
            /// Keeps a rule's category before it changes, so ImportChanged can tell which payments
            /// the rule placed before.
            /// </summary>
            protected override void OnColumnChanging(DataColumnChangeEventArgs e) {
                base.OnColumnChanging(e);
                if (e.Column == this.CategoryIDColumn) {
                    ((ImportMatchRow)e.Row).PreviousCategory = ((ImportMatchRow)e.Row).CategoryRow;
                }
            }

            /// <summary>
            /// Raises ImportChanged when the category of a stored rule with a text changes.
            /// </summary>
            protected override void OnColumnChanged(DataColumnChangeEventArgs e) {
                base.OnColumnChanged(e);
                ImportMatchRow row = (ImportMatchRow)e.Row;
                if (e.Column == this.CategoryIDColumn && this.ImportChanged != null && row.RowState != DataRowState.Detached && !row.IsMatchTextNull()) {
                    this.ImportChanged(this, new ImportMatchRowChangeEvent(row, DataRowAction.Change));
                }
            }
        }

        public partial class ImportMatchRow {

            public CategoryRow PreviousCategory;

            /// <summary>
            /// True when the rule's text is found in Text, ignoring case, where a "*" in the rule
            /// stands for any characters, and the rule has no account or is for Account. The
            /// rule's payee and category, when it has them, are passed back in PartyID and
            /// CategoryID; otherwise those keep the values passed in.
            /// </summary>
            public bool HasMatch(string Text, ref short PartyID, ref short CategoryID, AccountRow Account) {
                if (Text == null || this.IsMatchTextNull() || this.MatchText.Trim() == "") {
                    return false;
                }
                if (!this.IsAccountIDNull() && Account != null && this.AccountID != Account.AccountID) {
                    return false;
                }
                string pattern = Regex.Escape(this.MatchText.Trim()).Replace("\\*", ".*");
                if (!Regex.IsMatch(Text, pattern, RegexOptions.IgnoreCase)) {
                    return false;
                }
                if (!this.IsPartyIDNull()) {
                    PartyID = this.PartyID;
                }
                if (!this.IsCategoryIDNull()) {
                    CategoryID = this.CategoryID;
                }
                return true;
            }
        }
    }
}
