/*
 * Adds budgeting behaviour to the strongly typed Transaction row of the BudDS DataSet, on top of
 * typed column accessors that read and write the underlying DataRow through the column objects of
 * the owning TransactionDataTable. Most of the logic works on the transaction's detail rows from
 * GetTranDetailRows. Transfer halves are paired by ascending DetailID (OtherPartOfTransfer,
 * MainDetails); the class also copies a transaction with its details (the two Clone overloads),
 * moves a detail into a transaction of its own (Separate), shifts dates forward (Delay), looks up
 * carry-over rows and totals amounts per account. Clone(sdx, NotifyChange) and Separate first turn
 * off handlers on the TranDetail, Transaction and Account tables and enable new-row creation, then
 * mutate rows, then restore both settings. A per-row cached split total in splitTotal is written
 * by SetSplitTotal or the SplitTotal setter and read by SplitTotal and SplitRemainder.
 */
namespace BudgetBusiness {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class BudDS : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TransactionRow : global::System.Data.DataRow {
            internal bool ChangeRequiresNotification = true;

            /// <summary>
            /// Cached split total for this row, not stored in any column. float.MinValue is the
            /// "not set" sentinel: SetSplitTotal(null) restores it, and SplitRemainder returns 0
            /// while it holds.
            /// </summary>
            private float splitTotal = float.MinValue;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TransactionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Keeps the owning table, cast to TransactionDataTable, so that every accessor
                // below can index this row by that table's column objects. Constructing the row in
                // a table of another type makes this cast throw InvalidCastException.
                this.tableTransaction = ((TransactionDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int TranID {
                get {
                    // Unlike the other accessors, this one has no catch. A DBNull value fails the
                    // unboxing cast with a plain InvalidCastException instead of a
                    // StrongTypingException.
                    return ((int)(this[this.tableTransaction.TranIDColumn]));
                }
                set {
                    this[this.tableTransaction.TranIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.DateTime TranDate {
                get {
                    try {
                        // Unboxing DBNull to DateTime throws InvalidCastException, which is
                        // rethrown as StrongTypingException. Callers that allow a missing value
                        // should check IsTranDateNull first.
                        return ((global::System.DateTime)(this[this.tableTransaction.TranDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TranDate\' in table \'Transaction\' is DBNull.", e);
                    }
                }
                set {
                    // Writing through the DataRow indexer stores the value in the row's current
                    // version and marks an unchanged row as modified.
                    this[this.tableTransaction.TranDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short PartyID {
                get {
                    try {
                        // The unboxing cast needs the stored value to be a boxed Int16 exactly, so
                        // the column must hold short values. IsPartyIDNull guards the DBNull case.
                        return ((short)(this[this.tableTransaction.PartyIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PartyID\' in table \'Transaction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransaction.PartyIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public byte nPeriods {
                get {
                    try {
                        // The stored value must be a boxed byte. Clone and Separate test
                        // IsnPeriodsNull before they copy this value, so that a missing count does
                        // not throw.
                        return ((byte)(this[this.tableTransaction.nPeriodsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'nPeriods\' in table \'Transaction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransaction.nPeriodsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string Periodicity {
                get {
                    try {
                        // DBNull cannot be cast to string, so a missing value reaches the catch.
                        // An empty string is returned as it is.
                        return ((string)(this[this.tableTransaction.PeriodicityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Periodicity\' in table \'Transaction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransaction.PeriodicityColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableTransaction.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'Transaction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransaction.DescriptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.DateTime DueDate {
                get {
                    try {
                        // DueDate can be null. Delay fills it with the transaction's date from
                        // before the move, and the parameterless Clone copies it only when it is
                        // set.
                        return ((global::System.DateTime)(this[this.tableTransaction.DueDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DueDate\' in table \'Transaction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransaction.DueDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string TranStatusID {
                get {
                    try {
                        // Clone writes a status code here, Reduce may overwrite it, and Separate
                        // copies it unchanged to the new transaction.
                        return ((string)(this[this.tableTransaction.TranStatusIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TranStatusID\' in table \'Transaction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransaction.TranStatusIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string Reference {
                get {
                    try {
                        return ((string)(this[this.tableTransaction.ReferenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Reference\' in table \'Transaction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransaction.ReferenceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string ImportText {
                get {
                    try {
                        return ((string)(this[this.tableTransaction.ImportTextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ImportText\' in table \'Transaction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransaction.ImportTextColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string TranSourceID {
                get {
                    try {
                        // IsAdded tests this value against a short code string, so a DBNull here
                        // makes IsAdded throw through this catch.
                        return ((string)(this[this.tableTransaction.TranSourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TranSourceID\' in table \'Transaction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransaction.TranSourceIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsImported {
                get {
                    try {
                        return ((bool)(this[this.tableTransaction.IsImportedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsImported\' in table \'Transaction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransaction.IsImportedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAdjustment {
                get {
                    try {
                        return ((bool)(this[this.tableTransaction.IsAdjustmentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsAdjustment\' in table \'Transaction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransaction.IsAdjustmentColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string Party {
                get {
                    try {
                        return ((string)(this[this.tableTransaction.PartyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Party\' in table \'Transaction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransaction.PartyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.DateTime TranOrDueDate {
                get {
                    try {
                        // FindCarryOvers orders and compares detail rows by the TranOrDueDate of
                        // those rows, not by this row-level value.
                        return ((global::System.DateTime)(this[this.tableTransaction.TranOrDueDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TranOrDueDate\' in table \'Transaction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransaction.TranOrDueDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public sbyte OneOff {
                get {
                    try {
                        return ((sbyte)(this[this.tableTransaction.OneOffColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OneOff\' in table \'Transaction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransaction.OneOffColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public BudDS.PartyRow PartyRow {
                get {
                    // The parent is resolved through the relation named "PartyTransaction".
                    // GetParentRow returns null when no Party row matches this row's key, so
                    // callers must handle a null PartyRow.
                    return ((BudDS.PartyRow)(this.GetParentRow(this.Table.ParentRelations["PartyTransaction"])));
                }
                set {
                    // SetParentRow copies the parent's key values into this row's foreign-key
                    // column. Assigning a Party row therefore changes PartyID as well.
                    this.SetParentRow(value, this.Table.ParentRelations["PartyTransaction"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTranDateNull() {
                return this.IsNull(this.tableTransaction.TranDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTranDateNull() {
                // Convert.DBNull is DBNull.Value. After this call the typed getter throws
                // StrongTypingException until a real value is written.
                this[this.tableTransaction.TranDateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPartyIDNull() {
                return this.IsNull(this.tableTransaction.PartyIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPartyIDNull() {
                // After this, PartyRow finds no parent and IsPartyIDNull returns true, so Clone
                // and Separate skip copying the party.
                this[this.tableTransaction.PartyIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsnPeriodsNull() {
                return this.IsNull(this.tableTransaction.nPeriodsColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetnPeriodsNull() {
                this[this.tableTransaction.nPeriodsColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPeriodicityNull() {
                return this.IsNull(this.tableTransaction.PeriodicityColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPeriodicityNull() {
                this[this.tableTransaction.PeriodicityColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableTransaction.DescriptionColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDescriptionNull() {
                this[this.tableTransaction.DescriptionColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDueDateNull() {
                return this.IsNull(this.tableTransaction.DueDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDueDateNull() {
                this[this.tableTransaction.DueDateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTranStatusIDNull() {
                return this.IsNull(this.tableTransaction.TranStatusIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTranStatusIDNull() {
                this[this.tableTransaction.TranStatusIDColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Finds the other half of a transfer. The transfer details of this transaction that
            /// share one category are sorted by DetailID and paired by position as (0,1), (2,3) and
            /// so on. PreviousCategory, when given, replaces TranDetail's current category as the
            /// one matched. Example: DetailIDs 10, 11, 14 and 15 in that category give TranDetail
            /// 14 at index 2, and 15 is returned; TranDetail 11 at index 1 gets 10. The result is
            /// null for a non-transfer category, for an unpaired last element, or when TranDetail
            /// is not among the parts.
            /// </summary>
            public BudDS.TranDetailRow OtherPartOfTransfer(BudDS.TranDetailRow TranDetail, BudDS.CategoryRow PreviousCategory = null) {
                if (PreviousCategory == null) {
                    // Uses the category the detail has now when the caller gives none. A detail
                    // without a CategoryRow makes the IsTransfer check below throw
                    // NullReferenceException.
                    PreviousCategory = TranDetail.CategoryRow;
                }
                if (!PreviousCategory.IsTransfer) {
                    return null;
                }
                global::System.Collections.Generic.SortedList<int, BudDS.TranDetailRow> transferParts = new global::System.Collections.Generic.SortedList<int, BudDS.TranDetailRow>();
                foreach (BudDS.TranDetailRow detail in this.GetTranDetailRows()) {
                    // TranDetail is always included, even if its current category differs from
                    // PreviousCategory. Other details must match by CategoryID and have a
                    // CategoryRow.
                    if (detail == TranDetail || (detail.CategoryRow != null && detail.CategoryID == PreviousCategory.CategoryID)) {
                        // SortedList.Add throws ArgumentException on a duplicate key, so every
                        // DetailID collected here must be distinct.
                        transferParts.Add(detail.DetailID, detail);
                    }
                }
                // A detached row is not returned by GetTranDetailRows, so it is added here by hand
                // so that it can still find its partner.
                if (TranDetail.RowState == global::System.Data.DataRowState.Detached) {
                    transferParts.Add(TranDetail.DetailID, TranDetail);
                }
                for (int index = 0; index < transferParts.Count; index++) {
                    if (transferParts.Values[index] == TranDetail) {
                        // An odd index is the second half of a pair, so its partner sits just
                        // before it.
                        if (index % 2 == 1) {
                            return transferParts.Values[index - 1];
                        }
                        // An even index is a first half. Its partner follows it if one exists;
                        // otherwise the half is unpaired and null is returned.
                        if (index < transferParts.Count - 1) {
                            return transferParts.Values[index + 1];
                        }
                        return null;
                    }
                }
                return null;
            }

            /// <summary>
            /// Sums Amount over MainDetails, so each transfer pair counts once, through its
            /// lower-DetailID half, and every non-transfer detail counts fully. Example:
            /// non-transfer details 40 and 60 plus a transfer pair of 100 and -100 give 40 + 60 +
            /// 100 = 200, if the 100 half has the lower DetailID.
            /// </summary>
            public float MainTotal() {
                float total = 0f;
                foreach (BudDS.TranDetailRow detail in this.MainDetails) {
                    total += detail.Amount;
                }
                return total;
            }

            /// <summary>
            /// Builds a new list on each read. It holds the non-transfer details in
            /// GetTranDetailRows order, then the first half of each transfer pair. Transfers are
            /// paired by position among all transfer details sorted by DetailID, whatever their
            /// category, while OtherPartOfTransfer filters by one category. Example: transfer
            /// DetailIDs 5, 6, 9 and 12 keep 5 and 9.
            /// </summary>
            public global::System.Collections.Generic.List<BudDS.TranDetailRow> MainDetails {
                get {
                    global::System.Collections.Generic.List<BudDS.TranDetailRow> details = new global::System.Collections.Generic.List<BudDS.TranDetailRow>();
                    global::System.Collections.Generic.SortedList<int, BudDS.TranDetailRow> transfers = new global::System.Collections.Generic.SortedList<int, BudDS.TranDetailRow>();
                    foreach (BudDS.TranDetailRow detail in this.GetTranDetailRows()) {
                        if (detail.IsTransfer) {
                            transfers.Add(detail.DetailID, detail);
                        }
                        else {
                            details.Add(detail);
                        }
                    }
                    for (int index = 0; index < transfers.Count; index++) {
                        // Even positions are the first halves of the pairs. With an odd count, the
                        // last transfer detail is also kept as a first half.
                        if (index % 2 == 0) {
                            details.Add(transfers.Values[index]);
                        }
                    }
                    return details;
                }
            }

            public float SplitTotal {
                get {
                    try {
                        // A journal account's transaction always reports 0. The try covers a
                        // transaction with no details (an index error) and a detail without an
                        // AccountRow; in those cases the cached value is returned.
                        if (this.GetTranDetailRows()[0].AccountRow.AccountType == EAccountType.Journal) {
                            return 0f;
                        }
                    }
                    catch {
                    }
                    // Returns the cached value, which is float.MinValue until SetSplitTotal or the
                    // setter stores something.
                    return this.splitTotal;
                }
                set {
                    // Stores the value directly. Unlike SetSplitTotal, nothing is computed from an
                    // account.
                    this.splitTotal = value;
                }
            }

            /// <summary>
            /// Creates a new transaction that copies the transaction of sdx with all its main
            /// details, and returns the new detail that plays the role sdx played. If sdx is the
            /// second half of a transfer, the copy is built from its first half and the new partner
            /// is returned. Table handlers are off while rows are created, and balances and change
            /// events are raised afterwards only when NotifyChange is true.
            /// </summary>
            public BudDS.TranDetailRow Clone(BudDS.TranDetailRow sdx, bool NotifyChange) {
                BudDS dataSet = (BudDS)this.Table.DataSet;
                // Handlers are switched off on all three tables before any row changes. Every exit
                // below must switch them back on, or later edits in the DataSet will run without
                // them.
                dataSet.TranDetail.SwitchHandlersActive(false);
                dataSet.Transaction.SwitchHandlersActive(false);
                dataSet.Account.SwitchHandlersActive(false);
                dataSet.TranDetail.EnableNew(true);
                dataSet.Transaction.EnableNew(true);
                BudDS.TranDetailRow mainDetail = sdx;
                // A transfer half that is missing from MainDetails is a second half. The copy
                // starts from its first half, so that the loop below does not copy the pair twice.
                if (sdx.IsTransfer && !sdx.TransactionRow.MainDetails.Contains(sdx)) {
                    mainDetail = sdx.TransactionRow.OtherPartOfTransfer(sdx);
                }
                global::System.Collections.Generic.List<BudDS.TranDetailRow> mainDetails = mainDetail.TransactionRow.MainDetails;
                // AddTransaction creates the new transaction together with its first detail,
                // taking payment type, category, account, date and amount from the main detail.
                BudDS.TranDetailRow newDetail = dataSet.Transaction.AddTransaction(mainDetail.CategoryRow.PaymentType, mainDetail.CategoryID, false, mainDetail.AccountID, mainDetail.TranDate, mainDetail.Amount);
                BudDS.TransactionRow newTransaction = newDetail.TransactionRow;
                // The header date comes from sdx's transaction. nPeriods, Periodicity, Reference
                // and PartyID below come from this row, and Description comes from the main
                // detail's transaction.
                newTransaction.TranDate = sdx.TransactionRow.TranDate;
                // IsUpatingDetails stays true while the details are built and is cleared after
                // CalcIsSplit near the end.
                newTransaction.IsUpatingDetails = true;
                if (!this.IsnPeriodsNull()) {
                    newTransaction.nPeriods = this.nPeriods;
                }
                if (!this.IsPeriodicityNull()) {
                    newTransaction.Periodicity = this.Periodicity;
                }
                if (!this.IsReferenceNull()) {
                    newTransaction.Reference = this.Reference;
                }
                newTransaction.Description = mainDetail.TransactionRow.Description;
                if (!this.IsPartyIDNull()) {
                    newTransaction.PartyID = this.PartyID;
                }
                newDetail.CopyDataFromTransaction();
                if (!sdx.IsDetailDescriptionNull()) {
                    newDetail.DetailDescription = sdx.DetailDescription;
                }
                // Only the main detail's category is reported in the change notification;
                // categories of the other copied details are not added to this list.
                global::System.Collections.Generic.List<short> changedCategories = new global::System.Collections.Generic.List<short>();
                changedCategories.Add(mainDetail.CategoryID);
                // NewTranDetailRow fills TranID from this default, so every copy created in the
                // loop belongs to the new transaction before it is added. The default is left set
                // after the method returns.
                dataSet.TranDetail.TranIDColumn.DefaultValue = newTransaction.TranID;
                foreach (BudDS.TranDetailRow detail in mainDetails) {
                    if (detail != mainDetail) {
                        // Each copy gets its fields before Rows.Add. AmountInterest is reset to 0
                        // before CalcAmounts, so interest is not carried over.
                        BudDS.TranDetailRow copy = dataSet.TranDetail.NewTranDetailRow();
                        copy.CategoryID = detail.CategoryID;
                        copy.AccountID = detail.AccountID;
                        copy.Amount = detail.Amount;
                        copy.AmountInterest = 0f;
                        copy.CalcAmounts();
                        copy.CopyDataFromTransaction();
                        if (!detail.IsDetailDescriptionNull()) {
                            copy.DetailDescription = detail.DetailDescription;
                        }
                        dataSet.TranDetail.Rows.Add(copy);
                    }
                }
                // The account of sdx is recalculated from sdx's own date, before the handlers are
                // switched back on.
                sdx.AccountRow.RecalculateFrom(sdx.TranDate);
                newTransaction.CalcIsSplit();
                newTransaction.IsUpatingDetails = false;
                dataSet.TranDetail.EnableNew(false);
                dataSet.Transaction.EnableNew(false);
                dataSet.TranDetail.SwitchHandlersActive(true);
                dataSet.Transaction.SwitchHandlersActive(true);
                dataSet.Account.SwitchHandlersActive(true);
                // The change notifications are raised only after all three tables have their
                // handlers active again.
                if (NotifyChange) {
                    dataSet.Account.ReCalcBalances();
                    BudDS.CategoryChangeEventArgs changeArgs = new BudDS.CategoryChangeEventArgs(changedCategories);
                    dataSet.Schedule.NotifyChange(changeArgs);
                    dataSet.Account.NotifyChange();
                }
                // If sdx was itself the main detail, the new first detail is its counterpart.
                // Otherwise the second half of the new pair is returned.
                if (mainDetail == sdx) {
                    return newDetail;
                }
                return newDetail.TransactionRow.OtherPartOfTransfer(newDetail);
            }

            /// <summary>
            /// Moves the detail tdx, together with its resolved main detail when tdx is the second
            /// half of a transfer, into a new transaction. That transaction takes this row's date,
            /// status, source, import text, period fields, reference, description and party. Both
            /// moved details get IsSplit false, and the original transaction's split state is
            /// recalculated at the end.
            /// </summary>
            public void Separate(BudDS.TranDetailRow tdx) {
                BudDS.TransactionRow originalTransaction = tdx.TransactionRow;
                BudDS dataSet = (BudDS)this.Table.DataSet;
                dataSet.TranDetail.SwitchHandlersActive(false);
                dataSet.Transaction.SwitchHandlersActive(false);
                dataSet.Account.SwitchHandlersActive(false);
                dataSet.TranDetail.EnableNew(true);
                dataSet.Transaction.EnableNew(true);
                BudDS.TranDetailRow mainDetail = tdx;
                // For a second transfer half, mainDetail becomes its first half. Otherwise
                // mainDetail is tdx, and the two TranID writes below set the same row twice.
                if (tdx.IsTransfer && !tdx.TransactionRow.MainDetails.Contains(tdx)) {
                    mainDetail = tdx.TransactionRow.OtherPartOfTransfer(tdx);
                }
                BudDS.TransactionRow newTransaction = dataSet.Transaction.NewTransactionRow();
                // The date is written only when the new row's default differs from this
                // transaction's date.
                if (newTransaction.TranDate != this.TranDate) {
                    newTransaction.TranDate = this.TranDate;
                }
                // The new transaction is added to the table before any detail is pointed at its
                // TranID.
                dataSet.Transaction.Rows.Add(newTransaction);
                mainDetail.TranID = newTransaction.TranID;
                tdx.TranID = newTransaction.TranID;
                mainDetail.IsSplit = false;
                tdx.IsSplit = false;
                newTransaction.TranStatusID = this.TranStatusID;
                newTransaction.TranSourceID = this.TranSourceID;
                if (!this.IsImportTextNull()) {
                    newTransaction.ImportText = this.ImportText;
                }
                if (!this.IsnPeriodsNull()) {
                    newTransaction.nPeriods = this.nPeriods;
                }
                if (!this.IsPeriodicityNull()) {
                    newTransaction.Periodicity = this.Periodicity;
                }
                if (!this.IsReferenceNull()) {
                    newTransaction.Reference = this.Reference;
                }
                // The description is taken from this transaction when it is non-empty. Otherwise
                // it comes from tdx's detail description, except when that text is "varies" in any
                // letter case. In both detail-text cases the detail's own text is then cleared.
                if (!this.IsDescriptionNull() && this.Description != "") {
                    newTransaction.Description = this.Description;
                }
                else if (!tdx.IsDetailDescriptionNull() && tdx.DetailDescription != "") {
                    if (tdx.DetailDescription.ToLower() != "varies") {
                        newTransaction.Description = tdx.DetailDescription;
                    }
                    tdx.DetailDescription = "";
                }
                // Copies the chosen transaction description onto tdx's Description.
                tdx.Description = newTransaction.Description;
                if (!this.IsPartyIDNull()) {
                    newTransaction.PartyID = this.PartyID;
                }
                dataSet.TranDetail.EnableNew(false);
                dataSet.Transaction.EnableNew(false);
                // This can delete the original transaction and its last detail, when only one
                // transfer half remains there (see CalcIsSplit).
                originalTransaction.CalcIsSplit();
                dataSet.TranDetail.SwitchHandlersActive(true);
                dataSet.Transaction.SwitchHandlersActive(true);
                dataSet.Account.SwitchHandlersActive(true);
            }

            /// <summary>
            /// Copies the transaction of tdx into a new one, like the other overload, but it
            /// switches no handlers, recalculates no account and raises no notifications.
            /// EPaymentType.Expenses is passed to AddTransaction, and CopyPaymentTypeFromCategory
            /// then sets each new detail's payment type from its category. The new transaction gets
            /// status "E" and source "B", and the new detail matching tdx's role is returned.
            /// </summary>
            public BudDS.TranDetailRow Clone(BudDS.TranDetailRow tdx) {
                BudDS dataSet = (BudDS)this.Table.DataSet;
                BudDS.TranDetailRow mainDetail = tdx;
                if (tdx.IsTransfer && !tdx.TransactionRow.MainDetails.Contains(tdx)) {
                    mainDetail = tdx.TransactionRow.OtherPartOfTransfer(tdx);
                }
                global::System.Collections.Generic.List<BudDS.TranDetailRow> mainDetails = mainDetail.TransactionRow.MainDetails;
                BudDS.TranDetailRow newDetail = dataSet.Transaction.AddTransaction(EPaymentType.Expenses, mainDetail.CategoryID, false, mainDetail.AccountID, mainDetail.TranDate, mainDetail.Amount);
                // DueDate is copied only when it is set, because reading it while null throws
                // StrongTypingException.
                if (!tdx.TransactionRow.IsDueDateNull()) {
                    newDetail.TransactionRow.DueDate = tdx.TransactionRow.DueDate;
                }
                newDetail.DetailDescription = mainDetail.DetailDescription;
                newDetail.Amount = mainDetail.Amount;
                newDetail.TransactionRow.TranStatusID = "E";
                newDetail.TransactionRow.TranSourceID = "B";
                newDetail.CalcAmounts();
                newDetail.CopyPaymentTypeFromCategory();
                BudDS.TransactionRow newTransaction = newDetail.TransactionRow;
                newTransaction.IsUpatingDetails = true;
                newDetail.AccountID = mainDetail.AccountID;
                if (!this.IsnPeriodsNull()) {
                    newTransaction.nPeriods = this.nPeriods;
                }
                if (!this.IsPeriodicityNull()) {
                    newTransaction.Periodicity = this.Periodicity;
                }
                if (!this.IsReferenceNull()) {
                    newTransaction.Reference = this.Reference;
                }
                newTransaction.Description = mainDetail.TransactionRow.Description;
                if (!this.IsPartyIDNull()) {
                    newTransaction.PartyID = this.PartyID;
                }
                // Copies made in the loop take their TranID from this default. It must be set
                // before NewTranDetailRow runs and it stays set afterwards.
                dataSet.TranDetail.TranIDColumn.DefaultValue = newTransaction.TranID;
                newDetail.CopyDataFromTransaction();
                foreach (BudDS.TranDetailRow detail in mainDetails) {
                    if (detail != mainDetail) {
                        BudDS.TranDetailRow copy = dataSet.TranDetail.NewTranDetailRow();
                        // In this overload each copy is added to the table before its fields are
                        // filled, so column-change logic runs on a row that is already attached.
                        dataSet.TranDetail.Rows.Add(copy);
                        copy.CategoryID = detail.CategoryID;
                        copy.DetailDescription = detail.DetailDescription;
                        copy.AccountID = detail.AccountID;
                        copy.Amount = detail.Amount;
                        copy.CalcAmounts();
                        copy.CopyDataFromTransaction();
                        copy.CopyPaymentTypeFromCategory();
                    }
                }
                newTransaction.CalcIsSplit();
                newTransaction.IsUpatingDetails = false;
                if (mainDetail == tdx) {
                    return newDetail;
                }
                return newDetail.TransactionRow.OtherPartOfTransfer(newDetail);
            }

            /// <summary>
            /// Gets the target date from BudDS.DelayDate for the current TranDate, then applies it
            /// through Delay(DateTime) and the rules there.
            /// </summary>
            public void Delay() {
                BudDS dataSet = (BudDS)this.Table.DataSet;
                this.Delay(dataSet.DelayDate(this.TranDate));
            }

            public bool IsAdded {
                get {
                    // string.Contains does a substring test, so TranSourceID values "I", "U", "IU"
                    // and the empty string all give true. A DBNull source makes the getter throw.
                    return "IU".Contains(this.TranSourceID);
                }
            }

            /// <summary>
            /// Appends NewDescription to Description, separated by one space. A null Description is
            /// first turned into "", even when the new text is then ignored. Text that is empty
            /// after Trim is skipped, and a null argument throws NullReferenceException. Example:
            /// "Rent" plus "May" gives "Rent May"; the appended text keeps its own surrounding
            /// spaces.
            /// </summary>
            public void AddDescription(string NewDescription) {
                if (this.IsDescriptionNull()) {
                    this.Description = "";
                }
                if (NewDescription.Trim() == "") {
                    return;
                }
                if (this.Description != "") {
                    this.Description = this.Description + " " + NewDescription;
                    return;
                }
                this.Description = NewDescription;
            }

            /// <summary>
            /// Maps each detail of this transaction whose category is a carry-over category, but
            /// which is not a carry-over row itself, to a carry-over detail of the same category.
            /// Details without a match are left out, except in LongCarryOver categories, which fall
            /// back to GetLongCarryOver. Each detail is visited once, so Dictionary.Add never sees
            /// a duplicate key.
            /// </summary>
            public global::System.Collections.Generic.Dictionary<BudDS.TranDetailRow, BudDS.TranDetailRow> FindCarryOvers() {
                global::System.Collections.Generic.Dictionary<BudDS.TranDetailRow, BudDS.TranDetailRow> carryOvers = new global::System.Collections.Generic.Dictionary<BudDS.TranDetailRow, BudDS.TranDetailRow>();
                BudDS dataSet = (BudDS)this.Table.DataSet;
                BudDS.TranDetailRow carryOver = null;
                foreach (BudDS.TranDetailRow detail in this.GetTranDetailRows()) {
                    if (detail.CategoryRow.IsCarryOver && !detail.IsCarryOver) {
                        string filter = "CategoryID=" + detail.CategoryID.ToString() + " AND IsCarryOver";
                        // Reset for each detail, so that the previous detail's match cannot be
                        // reused.
                        carryOver = null;
                        if (detail.CategoryRow.CategoryType != ECategoryType.ShortCarryOver) {
                            // Outside ShortCarryOver categories, candidates are carry-over rows of
                            // the category whose TranSourceID is not 'L' and that pass the date
                            // filter built from DateTime.MinValue to one day after the detail's
                            // TranOrDueDate. They are sorted by TranSourceID, then by newest
                            // TranOrDueDate first, and the first row is taken.
                            global::System.Data.DataRow[] earlierRows = dataSet.TranDetail.Select(filter + " AND TranSourceID<>'L' AND " + BudDS.GetDateorDueFilter(global::System.DateTime.MinValue, detail.TranOrDueDate.AddDays(1d)), "TranSourceID, TranOrDueDate Desc");
                            if (earlierRows.Length > 0) {
                                carryOver = (BudDS.TranDetailRow)earlierRows[0];
                            }
                        }
                        if (carryOver == null) {
                            // Fallback scan in ascending TranOrDueDate. A non-short category takes
                            // the earliest carry-over row. A ShortCarryOver category takes the
                            // first row whose period, from its TranOrDueDate up to its
                            // transaction's EndDate (end excluded), contains the detail's date.
                            foreach (global::System.Data.DataRow row in dataSet.TranDetail.Select(filter, "TranOrDueDate")) {
                                BudDS.TranDetailRow candidate = (BudDS.TranDetailRow)row;
                                if (detail.CategoryRow.CategoryType != ECategoryType.ShortCarryOver || (detail.TranOrDueDate >= candidate.TranOrDueDate && detail.TranOrDueDate < candidate.TransactionRow.EndDate)) {
                                    carryOver = candidate;
                                    break;
                                }
                            }
                        }
                        if (carryOver != null) {
                            carryOvers.Add(detail, carryOver);
                        }
                        else if (detail.CategoryRow.CategoryType == ECategoryType.LongCarryOver) {
                            carryOvers.Add(detail, dataSet.TranDetail.GetLongCarryOver(detail.CategoryRow, detail.TranDate, detail.TranOrDueDate, null));
                        }
                    }
                }
                return carryOvers;
            }

            /// <summary>
            /// Moves the transaction and all its details forward to ThisDate, clamped to one day
            /// after PlanningDate, and never moves them backward. Example: TranDate day 10,
            /// PlanningDate day 31, request day 45: the date is clamped to day 32, which is later
            /// than day 10, so the rows move to day 32. A DueDate that was null becomes day 10.
            /// </summary>
            public void Delay(System.DateTime ThisDate) {
                System.DateTime originalDate = this.TranDate;
                BudDS dataSet = (BudDS)this.Table.DataSet;
                if (ThisDate > dataSet.PlanningDate.AddDays(1d)) {
                    ThisDate = dataSet.PlanningDate.AddDays(1d);
                }
                // A target on or before the current date leaves every row unchanged, including
                // after clamping.
                if (ThisDate <= this.TranDate) {
                    return;
                }
                this.TranDate = ThisDate;
                foreach (BudDS.TranDetailRow detail in this.GetTranDetailRows()) {
                    // Only details whose date differs are written, which avoids extra
                    // column-change events on rows that are already right.
                    if (detail.TranDate != ThisDate) {
                        detail.TranDate = ThisDate;
                    }
                }
                // The pre-delay date is kept as DueDate only when no due date exists yet, so an
                // existing DueDate is never replaced.
                if (this.IsDueDateNull() && originalDate != ThisDate) {
                    this.DueDate = originalDate;
                }
            }

            /// <summary>
            /// Caches TotalAmount for the given account so that SplitTotal and SplitRemainder can
            /// use it later. A null account restores the float.MinValue sentinel.
            /// </summary>
            public void SetSplitTotal(BudDS.AccountRow ac) {
                if (ac == null) {
                    this.splitTotal = float.MinValue;
                    return;
                }
                this.splitTotal = this.TotalAmount(ac);
            }

            /// <summary>
            /// Sets IsSplit on every detail. More than two details count as split. Two details
            /// count as split unless the first is a transfer half, which makes them a transfer
            /// pair. One non-transfer detail or none is not split. A lone transfer half means its
            /// partner is gone, so both the detail and this transaction are deleted. Every
            /// exception is swallowed.
            /// </summary>
            public void CalcIsSplit() {
                try {
                    BudDS.TranDetailRow[] details = this.GetTranDetailRows();
                    bool isSplit = false;
                    if (details.Length > 2) {
                        isSplit = true;
                    }
                    else if (details.Length == 2 && !details[0].IsTransfer) {
                        isSplit = true;
                    }
                    else if (details.Length == 1 && details[0].IsTransfer) {
                        try {
                            // Each delete is tried on its own, so a failure on the detail still
                            // lets the transaction delete run. The method then returns without
                            // touching IsSplit.
                            details[0].Delete();
                        }
                        catch {
                        }
                        try {
                            this.Delete();
                        }
                        catch {
                        }
                        return;
                    }
                    foreach (BudDS.TranDetailRow detail in details) {
                        // Writes only changed flags, so details that already agree raise no change
                        // events.
                        if (detail.IsSplit != isSplit) {
                            detail.IsSplit = isSplit;
                        }
                    }
                }
                catch {
                }
            }

            /// <summary>
            /// Returns how much of the cached split total is not yet covered by this account's
            /// details, keeping the sign of the total. Example: splitTotal 100 with details of 70
            /// gives 30; splitTotal -100 with details of -40 gives -60. It returns 0 when the cache
            /// is 0 or unset, or when the details reach or pass the total. SetSplitTotal must run
            /// first for the result to mean anything.
            /// </summary>
            public float SplitRemainder(BudDS.AccountRow ac) {
                if (this.splitTotal == 0f) {
                    return 0f;
                }
                if (this.splitTotal == float.MinValue) {
                    return 0f;
                }
                // TotalAmount is evaluated again for the subtraction, so the same sum is computed
                // twice on this path.
                if (this.splitTotal > 0f && this.splitTotal > this.TotalAmount(ac)) {
                    return this.splitTotal - this.TotalAmount(ac);
                }
                if (this.splitTotal < 0f && this.splitTotal < this.TotalAmount(ac)) {
                    return this.splitTotal - this.TotalAmount(ac);
                }
                return 0f;
            }

            /// <summary>
            /// Reduces td.Amount by ReducePct percent and keeps the old amount in AmountDue.
            /// Example: 25 on 200 gives (100 - 25) / 100 * 200 = 150, with AmountDue 200. A value
            /// of 0 leaves the amount as it was, and values above 100 make it change sign. The
            /// status becomes "U" unless it is already "C" or "U".
            /// </summary>
            public void Reduce(double ReducePct, BudDS.TranDetailRow td) {
                // The flag is held while the detail changes and is cleared before the table's
                // NotifyChange, so the notification sees the finished state.
                this.IsUpatingDetails = true;
                float originalAmount = td.Amount;
                td.Amount = (float)(100d - ReducePct) / 100f * td.Amount;
                td.CalcAmounts();
                // AmountDue is written after CalcAmounts, so whatever CalcAmounts sets in that
                // column is replaced by the pre-reduction amount.
                td.AmountDue = originalAmount;
                if (this.TranStatusID != "C" && this.TranStatusID != "U") {
                    this.TranStatusID = "U";
                }
                this.IsUpatingDetails = false;
                ((BudDS.TransactionDataTable)this.Table).NotifyChange(null);
            }

            /// <summary>
            /// Sums Amount over this transaction's details that post to the given account, so both
            /// halves of a transfer count when they share that account. With no details the result
            /// is 0 and the account is never read; with details a null account throws
            /// NullReferenceException.
            /// </summary>
            public float TotalAmount(BudDS.AccountRow ac) {
                BudDS.TranDetailRow[] details = this.GetTranDetailRows();
                if (details.Length == 0) {
                    return 0f;
                }
                float total = 0f;
                foreach (BudDS.TranDetailRow detail in details) {
                    if (detail.AccountID == ac.AccountID) {
                        total += detail.Amount;
                    }
                }
                return total;
            }

            /// <summary>
            /// Like TotalAmount(ac), but it counts only details whose lower-cased DetailDescription
            /// contains Proportion. Proportion is not lower-cased, so any uppercase letter in it
            /// never matches, and an empty Proportion matches every detail of the account. The
            /// IndexOf call uses the current culture.
            /// </summary>
            public float TotalAmount(BudDS.AccountRow ac, string Proportion) {
                BudDS.TranDetailRow[] details = this.GetTranDetailRows();
                if (details.Length == 0) {
                    return 0f;
                }
                float total = 0f;
                foreach (BudDS.TranDetailRow detail in details) {
                    if (detail.AccountID == ac.AccountID && detail.DetailDescription.ToLower().IndexOf(Proportion) >= 0) {
                        total += detail.Amount;
                    }
                }
                return total;
            }
        }
    }
}
#pragma warning restore 1591
