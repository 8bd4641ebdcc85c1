using System;
using System.Collections.Generic;

namespace BudgetBusiness {

    public partial class BudDS {

        /// <summary>
        /// A bank payment being imported, the recorded payment it is matched with (either may be
        /// missing), and what the import will do with them. The static members hold the state of
        /// the import in progress.
        /// </summary>
        public class PaymentMatch {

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
            }

            public PaymentMatch(TranDetailRow td) {
                this.TranDetail = td;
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

            public float Amount {
                get { throw new NotImplementedException("issue 12"); }
            }

            public DateTime TranDate {
                get { throw new NotImplementedException("issue 12"); }
            }

            public short CategoryID {
                get { throw new NotImplementedException("issue 12"); }
            }

            public CategoryRow CategoryRow {
                get { throw new NotImplementedException("issue 12"); }
            }

            public ImportMatchRow ImportMatchRow {
                get { throw new NotImplementedException("issue 12"); }
            }

            public string TransferReason {
                get { throw new NotImplementedException("issue 12"); }
            }

            public void AddToCategory(Dictionary<short, List<PaymentMatch>> Matches) {
                throw new NotImplementedException("issue 12");
            }

            public void AddToCategory(Dictionary<short, List<PaymentMatch>> Matches, bool AtStart) {
                throw new NotImplementedException("issue 12");
            }

            public void CheckMatch() {
                throw new NotImplementedException("issue 12");
            }

            public static void CombineCarryOver(BudDS ds, DateTime Date) {
                throw new NotImplementedException("issue 12");
            }

            public static DateTime DateToDelay() {
                throw new NotImplementedException("issue 12");
            }

            public void DefaultAction() {
                throw new NotImplementedException("issue 12");
            }

            public static void DefaultMatching(short CategoryID, Dictionary<short, List<PaymentMatch>> Matches) {
                throw new NotImplementedException("issue 12");
            }

            public void DeleteTran() {
                throw new NotImplementedException("issue 12");
            }

            public string DescriptionTran(bool WithDate, AccountRow Account) {
                throw new NotImplementedException("issue 12");
            }

            public static PaymentMatch FindBankInMatches(BankPaymentRow bp, Dictionary<short, List<PaymentMatch>> Matches) {
                throw new NotImplementedException("issue 12");
            }

            public static PaymentMatch FindTranInMatches(TransactionRow tr, short CategoryID, Dictionary<short, List<PaymentMatch>> Matches) {
                throw new NotImplementedException("issue 12");
            }

            public static string IncludeActualPayments(Dictionary<short, List<PaymentMatch>> Matches) {
                throw new NotImplementedException("issue 12");
            }

            public static string MatchAlreadyImported(Dictionary<short, List<PaymentMatch>> Matches, int nDays, ref List<int> MatchedTranIDs, bool Remove) {
                throw new NotImplementedException("issue 12");
            }

            public static void MatchPaymentsForCategory(short CategoryID, Dictionary<short, List<PaymentMatch>> Matches) {
                throw new NotImplementedException("issue 12");
            }

            public PaymentMatch Unmatch(Dictionary<short, List<PaymentMatch>> Matches) {
                throw new NotImplementedException("issue 12");
            }
        }

        public partial class BankPaymentDataTable {
            public static string ColAccount;
            public static string ColAmount;
            public static string ColCategory;
            public static string ColDate;
            public static string ColExclude;
            public static Dictionary<string, string> ReferenceCodes;
        }

        public partial class BankPaymentRow {

            public TranDetailRow AddTransaction() {
                throw new NotImplementedException("issue 12");
            }

            public void CopyFromBank(TranDetailRow td, AccountRow Account, Dictionary<short, List<PaymentMatch>> Matches) {
                throw new NotImplementedException("issue 12");
            }

            public void MakeTranDetail() {
                throw new NotImplementedException("issue 12");
            }
        }

        public partial class ImportMatchDataTable {

            public event ImportMatchRowChangeEventHandler ImportChanged;

            public ImportMatchRow HasMatch(string Text, ref short PartyID, ref short CategoryID, AccountRow Account) {
                throw new NotImplementedException("issue 12");
            }
        }

        public partial class ImportMatchRow {

            public CategoryRow PreviousCategory;

            public bool HasMatch(string Text, ref short PartyID, ref short CategoryID, AccountRow Account) {
                throw new NotImplementedException("issue 12");
            }
        }
    }
}
