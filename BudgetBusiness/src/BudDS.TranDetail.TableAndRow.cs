/*
 * Defines the table of transaction detail lines in the typed BudDS dataset, and the row type for
 * one such line. InitClass builds the columns, their rules and the DetailID primary key.
 * InitExpressions turns 22 read-only columns into expressions that pull values from parent
 * transaction, category, account and periodicity rows through named relations. InitVars rebinds
 * the column fields after a clone. Row events are raised again as typed events. The row helpers
 * copy fields from the parent transaction, default payment types and transfer accounts from the
 * category, trigger account or debt recalculation, and build display text.
 */
namespace BudgetBusiness {
    public partial class BudDS {
        public partial class TranDetailDataTable {
            /// <summary>
            /// Rows.Find works only because InitClass makes DetailID the primary key through a
            /// UniqueConstraint. The result is null when no row has the given DetailID.
            /// </summary>
            public TranDetailRow FindByDetailID(int DetailID) {
                return ((TranDetailRow)(this.Rows.Find(new object[] {
                            DetailID})));
            }
            /// <summary>
            /// Enumerates the table's rows directly. Each item is a DataRow that the table created
            /// through NewRowFromBuilder, so it can be cast to TranDetailRow.
            /// </summary>
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            /// <summary>
            /// base.Clone builds the copy through CreateInstance, so the copy has the same columns
            /// but its typed column fields are not yet bound to them. InitVars binds those fields
            /// to the copy's own columns by name.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                TranDetailDataTable cln = ((TranDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            /// <summary>
            /// Lets DataTable operations that create a new table, such as Clone, produce this typed
            /// class instead of a plain DataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new TranDetailDataTable();
            }
            /// <summary>
            /// Looks up each column by name and stores it in its field. The names must match those
            /// given in InitClass exactly, including the lowercase "nPeriods". A name the string
            /// indexer cannot find leaves that field null.
            /// </summary>
            internal void InitVars() {
                this.columnTranID = base.Columns["TranID"];
                this.columnDetailID = base.Columns["DetailID"];
                this.columnAmountIn = base.Columns["AmountIn"];
                this.columnAmountOut = base.Columns["AmountOut"];
                this.columnAmount = base.Columns["Amount"];
                this.columnAccountID = base.Columns["AccountID"];
                this.columnCategoryID = base.Columns["CategoryID"];
                this.columnPaymentTypeID = base.Columns["PaymentTypeID"];
                this.columnTranDate = base.Columns["TranDate"];
                this.columnDueDate = base.Columns["DueDate"];
                this.columnCategoryPlusDescription = base.Columns["CategoryPlusDescription"];
                this.columnSelectedBalance = base.Columns["SelectedBalance"];
                this.columnFindBalance = base.Columns["FindBalance"];
                this.columnImportText = base.Columns["ImportText"];
                this.columnIsImported = base.Columns["IsImported"];
                this.columnReference = base.Columns["Reference"];
                this.columnDescription = base.Columns["Description"];
                this.columnDebtBalanceDate = base.Columns["DebtBalanceDate"];
                this.columnTranStatusID = base.Columns["TranStatusID"];
                this.columnAmountDue = base.Columns["AmountDue"];
                this.columnOpenBalance = base.Columns["OpenBalance"];
                this.columnFreqDescription = base.Columns["FreqDescription"];
                this.columnDetailDescription = base.Columns["DetailDescription"];
                this.columnIsAdjustment = base.Columns["IsAdjustment"];
                this.columnTranSourceID = base.Columns["TranSourceID"];
                this.columnParty = base.Columns["Party"];
                this.columnIsSplit = base.Columns["IsSplit"];
                this.columnDebtOpenBalance = base.Columns["DebtOpenBalance"];
                this.columnAmountInterest = base.Columns["AmountInterest"];
                this.columnToday = base.Columns["Today"];
                this.columnOverdue = base.Columns["Overdue"];
                this.columnPartyID = base.Columns["PartyID"];
                this.columnHeading = base.Columns["Heading"];
                this.columnHeadingSeq = base.Columns["HeadingSeq"];
                this.columnIsRegular = base.Columns["IsRegular"];
                this.columnIsConfirmed = base.Columns["IsConfirmed"];
                this.columnCategoryTypeID = base.Columns["CategoryTypeID"];
                this.columnTranOrDueDate = base.Columns["TranOrDueDate"];
                this.columnIsCarryOver = base.Columns["IsCarryOver"];
                this.columnMark = base.Columns["Mark"];
                this.columnAccountTypeID = base.Columns["AccountTypeID"];
                this.columnPeriodicity = base.Columns["Periodicity"];
                this.columnInterestRate = base.Columns["InterestRate"];
                this.columnDueOrTranDate = base.Columns["DueOrTranDate"];
                this.columnNotConfirmed = base.Columns["NotConfirmed"];
                this.columnOneOff = base.Columns["OneOff"];
                this.columnnPeriods = base.Columns["nPeriods"];
                this.columnCarryoverID = base.Columns["CarryoverID"];
                this.columnLongCOStatus = base.Columns["LongCOStatus"];
            }
            /// <summary>
            /// Creates all 49 columns in a fixed order and adds them to the table. Money values use
            /// float, the account, category and party IDs use short, and most status or type codes
            /// use string. After the columns, it applies the key, null, default, length and
            /// read-only rules that the row helpers depend on.
            /// </summary>
            private void InitClass() {
                this.columnTranID = new global::System.Data.DataColumn("TranID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTranID);
                this.columnDetailID = new global::System.Data.DataColumn("DetailID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDetailID);
                this.columnAmountIn = new global::System.Data.DataColumn("AmountIn", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmountIn);
                this.columnAmountOut = new global::System.Data.DataColumn("AmountOut", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmountOut);
                this.columnAmount = new global::System.Data.DataColumn("Amount", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount);
                this.columnAccountID = new global::System.Data.DataColumn("AccountID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccountID);
                this.columnCategoryID = new global::System.Data.DataColumn("CategoryID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCategoryID);
                this.columnPaymentTypeID = new global::System.Data.DataColumn("PaymentTypeID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaymentTypeID);
                this.columnTranDate = new global::System.Data.DataColumn("TranDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTranDate);
                this.columnDueDate = new global::System.Data.DataColumn("DueDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDueDate);
                this.columnCategoryPlusDescription = new global::System.Data.DataColumn("CategoryPlusDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCategoryPlusDescription);
                this.columnSelectedBalance = new global::System.Data.DataColumn("SelectedBalance", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSelectedBalance);
                this.columnFindBalance = new global::System.Data.DataColumn("FindBalance", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFindBalance);
                this.columnImportText = new global::System.Data.DataColumn("ImportText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportText);
                this.columnIsImported = new global::System.Data.DataColumn("IsImported", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsImported);
                this.columnReference = new global::System.Data.DataColumn("Reference", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReference);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnDebtBalanceDate = new global::System.Data.DataColumn("DebtBalanceDate", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDebtBalanceDate);
                this.columnTranStatusID = new global::System.Data.DataColumn("TranStatusID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTranStatusID);
                this.columnAmountDue = new global::System.Data.DataColumn("AmountDue", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmountDue);
                this.columnOpenBalance = new global::System.Data.DataColumn("OpenBalance", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpenBalance);
                this.columnFreqDescription = new global::System.Data.DataColumn("FreqDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreqDescription);
                this.columnDetailDescription = new global::System.Data.DataColumn("DetailDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDetailDescription);
                this.columnIsAdjustment = new global::System.Data.DataColumn("IsAdjustment", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsAdjustment);
                this.columnTranSourceID = new global::System.Data.DataColumn("TranSourceID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTranSourceID);
                this.columnParty = new global::System.Data.DataColumn("Party", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParty);
                this.columnIsSplit = new global::System.Data.DataColumn("IsSplit", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsSplit);
                this.columnDebtOpenBalance = new global::System.Data.DataColumn("DebtOpenBalance", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDebtOpenBalance);
                this.columnAmountInterest = new global::System.Data.DataColumn("AmountInterest", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmountInterest);
                // Today is a stored column with no expression or default. The Overdue expression
                // compares dates against it, so the value placed in each row decides what counts
                // as overdue.
                this.columnToday = new global::System.Data.DataColumn("Today", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnToday);
                this.columnOverdue = new global::System.Data.DataColumn("Overdue", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOverdue);
                this.columnPartyID = new global::System.Data.DataColumn("PartyID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartyID);
                this.columnHeading = new global::System.Data.DataColumn("Heading", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeading);
                this.columnHeadingSeq = new global::System.Data.DataColumn("HeadingSeq", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeadingSeq);
                this.columnIsRegular = new global::System.Data.DataColumn("IsRegular", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsRegular);
                this.columnIsConfirmed = new global::System.Data.DataColumn("IsConfirmed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsConfirmed);
                this.columnCategoryTypeID = new global::System.Data.DataColumn("CategoryTypeID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCategoryTypeID);
                this.columnTranOrDueDate = new global::System.Data.DataColumn("TranOrDueDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTranOrDueDate);
                this.columnIsCarryOver = new global::System.Data.DataColumn("IsCarryOver", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsCarryOver);
                this.columnMark = new global::System.Data.DataColumn("Mark", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMark);
                this.columnAccountTypeID = new global::System.Data.DataColumn("AccountTypeID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccountTypeID);
                this.columnPeriodicity = new global::System.Data.DataColumn("Periodicity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPeriodicity);
                this.columnInterestRate = new global::System.Data.DataColumn("InterestRate", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInterestRate);
                this.columnDueOrTranDate = new global::System.Data.DataColumn("DueOrTranDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDueOrTranDate);
                this.columnNotConfirmed = new global::System.Data.DataColumn("NotConfirmed", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNotConfirmed);
                // OneOff is a signed byte because its expression yields the integers 1 or 0, not a
                // boolean.
                this.columnOneOff = new global::System.Data.DataColumn("OneOff", typeof(sbyte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOneOff);
                this.columnnPeriods = new global::System.Data.DataColumn("nPeriods", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnPeriods);
                this.columnCarryoverID = new global::System.Data.DataColumn("CarryoverID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCarryoverID);
                this.columnLongCOStatus = new global::System.Data.DataColumn("LongCOStatus", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongCOStatus);
                // The final true argument makes this constraint the table's primary key on
                // DetailID. FindByDetailID and the uniqueness of detail lines both rely on that.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDetailID}, true));
                // TranID and DetailID cannot be null, so a new row must have both set before it
                // can be added to the table.
                this.columnTranID.AllowDBNull = false;
                this.columnDetailID.AllowDBNull = false;
                this.columnDetailID.Unique = true;
                // PaymentTypeID is never null and defaults to an empty string. The PaymentType
                // property reads an empty code as Expenses.
                this.columnPaymentTypeID.AllowDBNull = false;
                this.columnPaymentTypeID.DefaultValue = "";
                // Every column marked read-only from here on is given an expression in
                // InitExpressions. Its value is computed from other columns or parent rows and
                // cannot be assigned directly.
                this.columnDueDate.ReadOnly = true;
                this.columnCategoryPlusDescription.ReadOnly = true;
                // ImportText is non-null with an empty default, yet it is also computed from the
                // parent transaction's ImportText.
                this.columnImportText.AllowDBNull = false;
                this.columnImportText.ReadOnly = true;
                this.columnImportText.DefaultValue = "";
                this.columnIsImported.ReadOnly = true;
                this.columnReference.AllowDBNull = false;
                this.columnReference.DefaultValue = "";
                // Reference holds at most 10 characters, and assigning a longer string raises an
                // exception. CopyDataFromTransaction copies the transaction's Reference into this
                // column, so that value must fit too.
                this.columnReference.MaxLength = 10;
                this.columnDescription.DefaultValue = "";
                this.columnDebtBalanceDate.DefaultValue = false;
                this.columnTranStatusID.ReadOnly = true;
                this.columnFreqDescription.ReadOnly = true;
                // The caption is what data-bound controls show as the header for the frequency
                // text, in place of the column name.
                this.columnFreqDescription.Caption = "Regular";
                this.columnDetailDescription.DefaultValue = "";
                this.columnIsAdjustment.ReadOnly = true;
                this.columnTranSourceID.ReadOnly = true;
                // TranSourceID is a one-character code. IsCarryOver and LongCOStatus compare it
                // against single letters.
                this.columnTranSourceID.MaxLength = 1;
                this.columnParty.ReadOnly = true;
                this.columnIsSplit.DefaultValue = false;
                this.columnOverdue.ReadOnly = true;
                this.columnHeading.ReadOnly = true;
                this.columnHeadingSeq.ReadOnly = true;
                this.columnIsRegular.ReadOnly = true;
                this.columnIsConfirmed.ReadOnly = true;
                this.columnCategoryTypeID.ReadOnly = true;
                this.columnTranOrDueDate.ReadOnly = true;
                this.columnIsCarryOver.ReadOnly = true;
                this.columnMark.DefaultValue = false;
                this.columnAccountTypeID.ReadOnly = true;
                this.columnDueOrTranDate.ReadOnly = true;
                this.columnNotConfirmed.ReadOnly = true;
                this.columnOneOff.ReadOnly = true;
                this.columnLongCOStatus.ReadOnly = true;
            }
            /// <summary>
            /// NewRow goes through NewRowFromBuilder, so the cast always succeeds. The row comes
            /// back detached, with column defaults filled in, and joins the table only when it is
            /// added.
            /// </summary>
            public TranDetailRow NewTranDetailRow() {
                return ((TranDetailRow)(this.NewRow()));
            }
            /// <summary>
            /// Called by DataTable whenever it needs a row object, so every row in this table is a
            /// TranDetailRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TranDetailRow(builder);
            }
            /// <summary>
            /// Tells DataTable which element type to use when it builds row arrays, so arrays of
            /// this table's rows can be cast to TranDetailRow arrays.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(TranDetailRow);
            }
            /// <summary>
            /// Each expression names a relation, such as TransactionTranDetail, CategoryTranDetail,
            /// AccountTranDetail or periodicities_Trandetail. Those relations must exist in the
            /// dataset before the expressions are set, or setting them fails. Parent(...) yields
            /// null for a row with no matching parent.
            /// </summary>
            private void InitExpressions() {
                // Concatenating a null Description yields null, so ISNULL replaces it with an
                // empty string. For example, category "Food" with Description "weekly" and no
                // DetailDescription gives "Food  weekly ", with two spaces inside and a trailing
                // space that SummaryDescription trims.
                this.DueDateColumn.Expression = "Parent(TransactionTranDetail).DueDate";
                this.CategoryPlusDescriptionColumn.Expression = "Parent(CategoryTranDetail).Category +  ISNULL(\'  \'+Description,\'\')  + " +
                    "\' \' + Isnull(DetailDescription,\'\')";
                this.ImportTextColumn.Expression = "Parent(TransactionTranDetail).ImportText";
                this.IsImportedColumn.Expression = "Parent(TransactionTranDetail).Isimported";
                this.TranStatusIDColumn.Expression = "Parent(TransactionTranDetail).TranStatusID";
                // Periodicity 'O' gives "One-off". A null periodicity or a null nPeriods gives an
                // empty string. Otherwise the count is joined to the parent periodicity's
                // Description; for example, nPeriods 3 gives "3 " followed by that Description.
                this.FreqDescriptionColumn.Expression = "iif(Periodicity=\'O\',\'One-off\',iif(periodicity is null or nPeriods is null,\'\'," +
                    "nperiods+\' \' + parent(periodicities_Trandetail).Description))";
                this.IsAdjustmentColumn.Expression = "Parent(TransactionTranDetail).IsAdjustment";
                this.TranSourceIDColumn.Expression = "Parent(TransactionTranDetail).TranSourceID";
                this.PartyColumn.Expression = "Parent(TransactionTranDetail).Party";
                // True when the due date, or the transaction date when there is no due date, is on
                // or before the row's Today value, and all of these hold: the status is neither
                // 'C' nor 'T', the category is regular, the amount is non-zero, the row is not
                // imported, and the account type is not 'J'.
                this.OverdueColumn.Expression = "(dueDate<=Today or (dueDate is null and trandate <=today)) and Not TranStatusID " +
                    "IN (\'C\',\'T\') AND  Parent(CategoryTranDetail).IsRegular  and  Amount<>0 and ( not " +
                    "IsImported) and Parent(AccountTranDetail).AccountTypeID<>\'J\'";
                this.HeadingColumn.Expression = "Parent(CategoryTranDetail).Heading";
                this.HeadingSeqColumn.Expression = "Parent(CategoryTranDetail).HeadingSeq";
                this.IsRegularColumn.Expression = "Parent(CategoryTranDetail).IsRegular";
                // IsConfirmed means status 'C'. NotConfirmed further down is simply its negation.
                this.IsConfirmedColumn.Expression = "TranStatusID=\'C\'";
                this.CategoryTypeIDColumn.Expression = "Parent(CategoryTranDetail).CategoryTypeID";
                this.TranOrDueDateColumn.Expression = "Parent(TransactionTranDetail).TranOrDueDate";
                // Builds on other expression columns (IsImported, TranSourceID, CategoryTypeID and
                // TranStatusID), so its value changes whenever the parent rows behind them change.
                // Every listed condition must hold at once. For example, a split detail is never a
                // carry-over.
                this.IsCarryOverColumn.Expression = "PaymentTypeID IN (\'E\',\'A\') and (NOT IsImported) AND TranSourceID IN (\'C\',\'B\',\'L\'" +
                    ") AND CategoryTypeID in (\'C\',\'P\') AND (Not IsSplit) AND NOT TranStatusID IN (\'C\'," +
                    "\'T\')";
                this.AccountTypeIDColumn.Expression = "Parent(AccountTranDetail).AccountTypeID";
                // Falls back to TranDate only when DueDate, which itself comes from the parent
                // transaction, is null.
                this.DueOrTranDateColumn.Expression = "iif(DueDate is null,TranDate,DueDate)";
                this.NotConfirmedColumn.Expression = "Not IsConfirmed";
                this.OneOffColumn.Expression = "IIF(Periodicity=\'O\',1,0)";
                // Gives 0 unless the source code is 'L'. For source 'L' it gives 2 when the
                // category's LongCOSpend is true and 1 otherwise.
                this.LongCOStatusColumn.Expression = "iif(Transourceid=\'L\',iif(parent(categoryTrandetail).LongCOSpend,2,1),0)";
            }
            /// <summary>
            /// The base handler runs first. The typed event is raised only when it has subscribers,
            /// and it carries the row already cast to TranDetailRow.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TranDetailRowChanged != null)) {
                    this.TranDetailRowChanged(this, new TranDetailRowChangeEvent(((TranDetailRow)(e.Row)), e.Action));
                }
            }
            /// <summary>
            /// Raised before the change is committed. A handler that throws here stops the change
            /// from being applied.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TranDetailRowChanging != null)) {
                    this.TranDetailRowChanging(this, new TranDetailRowChangeEvent(((TranDetailRow)(e.Row)), e.Action));
                }
            }
            /// <summary>
            /// Raised after deletion, when the row's field values can no longer be read through the
            /// normal current version.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TranDetailRowDeleted != null)) {
                    this.TranDetailRowDeleted(this, new TranDetailRowChangeEvent(((TranDetailRow)(e.Row)), e.Action));
                }
            }
            /// <summary>
            /// Raised before deletion, while the row's values can still be read. A handler that
            /// throws here stops the delete.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TranDetailRowDeleting != null)) {
                    this.TranDetailRowDeleting(this, new TranDetailRowChangeEvent(((TranDetailRow)(e.Row)), e.Action));
                }
            }
            /// <summary>
            /// Rows.Remove takes the row out of the table completely instead of marking it Deleted.
            /// No deleted row is left behind for an update to send to a database.
            /// </summary>
            public void RemoveTranDetailRow(TranDetailRow row) {
                this.Rows.Remove(row);
            }
            /// <summary>
            /// Builds the XML schema type for this table when it is serialized on its own. The type
            /// holds an optional, repeatable wildcard for XML Schema content and a required
            /// DiffGram wildcard, plus fixed attributes giving the dataset namespace and the table
            /// type name. It then makes sure the dataset's own schema is in the schema set exactly
            /// once.
            /// </summary>
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                BudDS ds = new BudDS();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "TranDetailDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // The dataset schema and each existing schema under the same target namespace are
                // written to memory and compared byte by byte. A match returns early, so the same
                // schema is never added twice.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        // Only schemas already registered under the same target namespace are
                        // candidates for a match.
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            // s2 is emptied before each candidate is written, so the comparison
                            // sees only that candidate's bytes.
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Streams of different lengths cannot match, so the byte loop runs
                            // only when the lengths are equal.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // The loop stops at the first differing byte or at the end of s1.
                                // Reaching the end means every byte matched.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        // The finally block closes both streams on every path, including the early
                        // return on a match.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Reached when the set has no schema for this namespace, or when no registered
                // schema matched byte for byte.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TranDetailRow : global::System.Data.DataRow {
            /// <summary>
            /// A one-shot flag that GivePositiveWarning reads and clears.
            /// </summary>
            internal bool NeedsPositiveWarning = false;
            internal bool BeingChangedWithOtherDetail = false;
            
            internal CategoryRow PreviousCategory;
            
            internal AccountRow PreviousAccount;
            
            public bool AccountDefaultedFromCategory;
            
            private TranDetailDataTable tableTranDetail;
            
            /// <summary>
            /// Checks for a null CategoryID first, so a detail with no category reports false
            /// without reading a parent category row.
            /// </summary>
            public bool IsTransfer {
                get {
                    if ((this.IsCategoryIDNull())) {
                        return false;
                    }
                    else {
                        return this.CategoryRow.IsTransfer;
                    }
                }
            }
            
            /// <summary>
            /// Builds the trimmed category-and-description text, a space, the dataset currency and
            /// the formatted amount. For example, with Amount -1234.5, blnPositive true gives
            /// "1,234.50 " after the currency and false gives "-1,234.50 ". The trailing space
            /// comes from the format string. With withDate set, "@" and the transaction date (day,
            /// short month, four-digit year) are added at the end.
            /// </summary>
            public string SummaryDescription(bool blnPositive, bool withDate) {
                string s = "";
                // When CategoryPlusDescription is null, s stays empty, so the result starts with
                // the separating space.
                if ((this.IsCategoryPlusDescriptionNull() == false)) {
                    s = this.CategoryPlusDescription.Trim();
                }
                BudDS b = ((BudDS)(this.Table.DataSet));
                if (blnPositive) {
                    s = (s + (" " 
                                + (b.Currency 
                                + (System.Math.Abs(this.Amount).ToString("#,##0.00 "))))); }
                else {
                    s = (s + (" " 
                                + (b.Currency + (this.Amount.ToString("#,##0.00 "))))); }
                if (withDate) {
                    return (s + ("@" + (this.TransactionRow.TranDate.ToString("dd MMM yyyy")))); }
                return s;
            }
            
            /// <summary>
            /// Gives an empty string when Reference is empty. Otherwise it gives the reference in
            /// square brackets with a trailing space, ready to put in front of other text.
            /// Reference cannot be null because its column disallows null.
            /// </summary>
            public string GetReference {
                get {
                    if ((this.Reference == "")) {
                        return ""; }
                    else {
                        return ("[" + (this.Reference + "] "));
                    }
                }
            }
            
            /// <summary>
            /// Returns true at most once for each time NeedsPositiveWarning is set, because it
            /// clears the flag when it does. A zero amount or a transaction with status 'T' returns
            /// false but leaves the flag set, so a later read can still return true.
            /// </summary>
            public bool GivePositiveWarning {
                get {
                    if (this.NeedsPositiveWarning) {
                        if ((this.Amount == 0)) {
                            return false; }
                        if ((this.TransactionRow.TranStatusID == "T")) {
                            return false; }
                        this.NeedsPositiveWarning = false;
                        return true;
                    }
                    else {
                        return false;
                    }
                }
            }
            
            /// <summary>
            /// An empty code, which is the column default, maps to Expenses. Any other code is
            /// converted by PaymentTypeDataTable.PaymentType.
            /// </summary>
            public EPaymentType PaymentType {
                get {
                    if ((this.PaymentTypeID == "")) {
                        return EPaymentType.Expenses; }
                    else {
                        return BudgetBusiness.BudDS.PaymentTypeDataTable.PaymentType(this.PaymentTypeID);
                    }
                }
            }

            internal void SetDelayError() {
                try {
                    if (((this.TransactionRow.TranStatusID != "C")
                                && ((this.TransactionRow.TranSourceID != "C")
                                && ((this.TransactionRow.IsDueDateNull() == false)
                                && (this.CategoryRow.IsRegular))))) {
                        if ((this.TransactionRow.DueDate < System.DateTime.Today)) {
                        }
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// Does nothing for a detail without a category. It assigns the category's payment type
            /// only when it differs, so no edit happens when the two already agree.
            /// </summary>
            internal void CopyPaymentTypeFromCategory() {
                if ((this.IsCategoryIDNull())) {
                    return; }
                if ((this.PaymentTypeID != this.CategoryRow.PaymentTypeID)) {
                    this.PaymentTypeID = this.CategoryRow.PaymentTypeID; }
            }
            
            /// <summary>
            /// Returns true only in two cases: the detail is 'T' and the category is neither 'T'
            /// nor 'S', or the detail is 'S' and the category is not 'S'. For example, detail 'S'
            /// with category 'T' gives true, and detail 'T' with category 'S' gives false. No
            /// category, equal codes or an empty detail code all give false.
            /// </summary>
            internal bool IsDifferentPaymentType() {
                if ((this.IsCategoryIDNull())) {
                    return false; }
                if ((this.PaymentTypeID == this.CategoryRow.PaymentTypeID)) {
                    return false; }
                if ((this.PaymentTypeID == "")) {
                    return false; }
                if ((((this.PaymentTypeID == "T")
                            && ((this.CategoryRow.PaymentTypeID != "T")
                            && (this.CategoryRow.PaymentTypeID != "S")))
                            || ((this.PaymentTypeID == "S")
                            && (this.CategoryRow.PaymentTypeID != "S")))) {
                    return true; }
                return false;
            }
            
            /// <summary>
            /// Runs only for details whose category's payment type is Transfers. It looks through
            /// the category's schedule detail rows for accounts other than this row's. If exactly
            /// one such account appears, even several times, every other detail in the same
            /// transaction is moved to it. CheckAccounts then runs whether or not an account was
            /// found.
            /// </summary>
            internal void DefaultTransferAccount() {
                if ((this.IsCategoryIDNull()
                            || (this.CategoryRow.PaymentType != EPaymentType.Transfers))) {
                    return; }
                AccountRow aFound = null;
                ScheduleDetailRow[] rows = this.CategoryRow.GetScheduleDetailRows();
                // For example, with this row on account 1 and schedule rows on 1, 5, 5, aFound
                // ends as account 5. With rows on 1, 5, 7, the second distinct account resets
                // aFound to null and the loop stops, so nothing is changed.
                foreach (BudDS.ScheduleDetailRow r in rows) {
                        if ((r.AccountID != this.AccountID)) {
                            if ((aFound == null)) {
                                aFound = r.AccountRow; }
                            if (((aFound != null)
                                        && ((aFound == r.AccountRow) == false))) {
                                aFound = null;
                                break;
                            }
                        }
                    }
                if ((aFound != null)) {
                    TranDetailRow[] otherRows = this.TransactionRow.GetTranDetailRows();
                    foreach (TranDetailRow r2 in otherRows) {
                        // The object casts force a reference comparison, so only this exact row is
                        // skipped.
                        if ((((object)(r2) == (object)(this)) == false)) {
                            if ((r2.AccountID != aFound.AccountID)) {
                                r2.AccountID = aFound.AccountID;
                                // The account just assigned is recalculated from
                                // DateTime.MinValue, which means from its earliest entry.
                                r2.AccountRow.RecalculateFrom(System.DateTime.MinValue);
                            }
                        }
                    }
                }
                this.CheckAccounts();
            }
            
            /// <summary>
            /// Makes this detail mirror its parent transaction's date, party, reference,
            /// description, periodicity and period count. A null on the transaction becomes a null
            /// here. Each null is tested before a typed value is read, and most fields are assigned
            /// only when they differ.
            /// </summary>
            internal void CopyDataFromTransaction() {
                this.TranDate = this.TransactionRow.TranDate;
                if (this.TransactionRow.IsPartyIDNull()) {
                    if ((this.IsPartyIDNull() == false)) {
                        this.SetPartyIDNull(); }
                }
                else {
                    if (this.IsPartyIDNull()) {
                        this.PartyID = this.TransactionRow.PartyID; }
                    else {
                        if ((this.PartyID != this.TransactionRow.PartyID)) {
                            this.PartyID = this.TransactionRow.PartyID; }
                    }
                }
                // The transaction's Reference must fit the 10-character limit on this column, or
                // the assignment throws.
                if ((this.Reference != this.TransactionRow.Reference)) {
                    this.Reference = this.TransactionRow.Reference; }
                if ((this.Description != this.TransactionRow.Description)) {
                    this.Description = this.TransactionRow.Description; }
                if (this.TransactionRow.IsPeriodicityNull()) {
                    if ((this.IsPeriodicityNull() == false)) {
                        this.SetPeriodicityNull(); }
                }
                else {
                    if (this.IsPeriodicityNull()) {
                        this.Periodicity = this.TransactionRow.Periodicity; }
                    else {
                        if ((this.Periodicity != this.TransactionRow.Periodicity)) {
                            this.Periodicity = this.TransactionRow.Periodicity; }
                    }
                }
                // Unlike the other nullable fields, nPeriods is set to null whenever the
                // transaction's count is null, without first checking whether it is already null.
                if (this.TransactionRow.IsnPeriodsNull()) {
                    this.SetnPeriodsNull(); }
                else {
                    if (this.IsnPeriodsNull()) {
                        this.nPeriods = this.TransactionRow.nPeriods; }
                    else {
                        if ((this.TransactionRow.nPeriods != this.nPeriods)) {
                            this.nPeriods = this.TransactionRow.nPeriods; }
                    }
                }
            }

            /// <summary>
            /// Acts only for categories flagged as debt or investment. It recalculates the account
            /// reached through the AccountRowByAccount_CategoryOther relation from the earliest
            /// date, and marks the category to be recalculated from the earliest date. Any
            /// exception inside is caught and discarded, so the call never throws to its caller.
            /// </summary>
            public void RecalcDebt() {
                try {
                    if ((this.IsCategoryIDNull())) {
                        return; }
                    if ((this.CategoryRow.IsDebtOrInvest == false)) {
                        return; }
                    this.CategoryRow.AccountRowByAccount_CategoryOther.RecalculateFrom(System.DateTime.MinValue);
                    this.CategoryRow.NeedsRecalculatingFrom(System.DateTime.MinValue);
                }
                catch {
                }
            }
            
            /// <summary>
            /// Reads the parent transaction's periodicity, not this row's own columns. One-off
            /// gives "one-off". A null periodicity or a null count gives an empty string. Otherwise
            /// the count is left-padded to two characters and followed by the periodicity's enum
            /// name. For example, a count of 3 gives " 3 " and then the name, and a count of 12
            /// gives "12 " and then the name.
            /// </summary>
            public string PeriodDescription() {
                if (this.TransactionRow.IsPeriodicityNull()==false) {
                    if (BudDS.PeriodicitiesDataTable.Periodicity(this.TransactionRow.Periodicity) == EPeriodicity.OneOff) {
                        return "one-off";
                    }
                }
                    
                if (this.TransactionRow.IsPeriodicityNull() ||
                    this.TransactionRow.IsnPeriodsNull()) {
                    return ""; 
                }

                return this.TransactionRow.nPeriods.ToString().PadLeft(2) + " " + BudDS.PeriodicitiesDataTable.Periodicity(this.TransactionRow.Periodicity).ToString();
            }
        }
    }
}
