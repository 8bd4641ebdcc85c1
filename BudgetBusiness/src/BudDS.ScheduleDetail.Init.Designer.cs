#pragma warning disable 1591

namespace BudgetBusiness {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class BudDS : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ScheduleDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event ScheduleDetailRowChangeEventHandler ScheduleDetailRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event ScheduleDetailRowChangeEventHandler ScheduleDetailRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void AddScheduleDetailRow(ScheduleDetailRow row) {
                // The row must come from this table, for example from NewScheduleDetailRow. A row
                // that already belongs to a table throws an exception.
                this.Rows.Add(row);
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleDetailRow AddScheduleDetailRow(int DetailID, ScheduleRow parentScheduleRowByScheduleScheduleDetail, AccountRow parentAccountRowByAccountScheduleDetail, System.DateTime NextDate, string Description, string FreqDescription, float AmountIn, float AmountOut, float AmountPerPeriod, bool IsSeasonal, string PaymentTypeID, bool NotCurrent, float Amount, CategoryRow parentCategoryRowByCategoryScheduleDetail, string DetailDescription, string Reference, bool Include, string CategoryPlusDescription, string Party, bool IsSplit, string RegularSeasonal, System.DateTime FirstDate, float M1, float M2, float M3, float M4, float M5, float M6, float M7, float M8, float M9, float M10, float M11, float M12, short PartyID, bool SeasonalFixed, ScheduleRow parentScheduleRowByScheduleCoverTransfer, System.DateTime LastDate, string Periodicity, float InterestRate, byte nPeriods, string Heading, byte HeadingSeq, string CategoryDebtID, ScenarioRow parentScenarioRowByScenarioScheduleDetail, string Scenario, bool IsOptional, sbyte IsSaving, sbyte OneOff, System.DateTime EffectiveLastDate) {
                ScheduleDetailRow rowScheduleDetailRow = ((ScheduleDetailRow)(this.NewRow()));
                // The order of the array must match the column order built in InitClass; ItemArray
                // assigns values by position. Adding or moving a column means updating both
                // overloads.
                object[] columnValuesArray = new object[] {
                        DetailID,
                        null,
                        null,
                        NextDate,
                        Description,
                        FreqDescription,
                        AmountIn,
                        AmountOut,
                        AmountPerPeriod,
                        IsSeasonal,
                        PaymentTypeID,
                        NotCurrent,
                        Amount,
                        null,
                        DetailDescription,
                        Reference,
                        Include,
                        CategoryPlusDescription,
                        Party,
                        IsSplit,
                        RegularSeasonal,
                        FirstDate,
                        M1,
                        M2,
                        M3,
                        M4,
                        M5,
                        M6,
                        M7,
                        M8,
                        M9,
                        M10,
                        M11,
                        M12,
                        PartyID,
                        SeasonalFixed,
                        null,
                        LastDate,
                        Periodicity,
                        InterestRate,
                        nPeriods,
                        Heading,
                        HeadingSeq,
                        CategoryDebtID,
                        null,
                        Scenario,
                        IsOptional,
                        IsSaving,
                        OneOff,
                        EffectiveLastDate};
                if ((parentScheduleRowByScheduleScheduleDetail != null)) {
                    // A parent row supplies its key through its first column. The placeholder null
                    // in the array keeps the value DBNull when no parent is passed.
                    columnValuesArray[1] = parentScheduleRowByScheduleScheduleDetail[0];
                }
                if ((parentAccountRowByAccountScheduleDetail != null)) {
                    columnValuesArray[2] = parentAccountRowByAccountScheduleDetail[0];
                }
                if ((parentCategoryRowByCategoryScheduleDetail != null)) {
                    columnValuesArray[13] = parentCategoryRowByCategoryScheduleDetail[0];
                }
                if ((parentScheduleRowByScheduleCoverTransfer != null)) {
                    columnValuesArray[36] = parentScheduleRowByScheduleCoverTransfer[0];
                }
                if ((parentScenarioRowByScenarioScheduleDetail != null)) {
                    // The scenario key is taken from column 3 of the parent scenario row, while
                    // the other parents use column 0. Reordering columns in the Scenario table
                    // would change which value is stored in ScenarioID.
                    columnValuesArray[44] = parentScenarioRowByScenarioScheduleDetail[3];
                }
                // Assigning ItemArray puts the values through column type conversion and the
                // column constraints before the row is added. A value of the wrong type throws an
                // exception here, and the row is never added.
                rowScheduleDetailRow.ItemArray = columnValuesArray;
                // The row is checked against the unique DetailID constraint when it is added. A
                // DetailID that is already present throws a ConstraintException, and the table is
                // left unchanged.
                this.Rows.Add(rowScheduleDetailRow);
                return rowScheduleDetailRow;
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleDetailRow AddScheduleDetailRow(int DetailID, ScheduleRow parentScheduleRowByScheduleScheduleDetail, AccountRow parentAccountRowByAccountScheduleDetail, System.DateTime NextDate, string Description, string FreqDescription, float AmountIn, float AmountOut, float AmountPerPeriod, bool IsSeasonal, string PaymentTypeID, float Amount, CategoryRow parentCategoryRowByCategoryScheduleDetail, string DetailDescription, string Reference, bool Include, bool IsSplit, float M1, float M2, float M3, float M4, float M5, float M6, float M7, float M8, float M9, float M10, float M11, float M12, short PartyID, bool SeasonalFixed, ScheduleRow parentScheduleRowByScheduleCoverTransfer, string Periodicity, float InterestRate, byte nPeriods, ScenarioRow parentScenarioRowByScenarioScheduleDetail) {
                ScheduleDetailRow rowScheduleDetailRow = ((ScheduleDetailRow)(this.NewRow()));
                // The nulls in this array fall on computed columns and relation keys. Keep the
                // positions aligned with InitClass.
                object[] columnValuesArray = new object[] {
                        DetailID,
                        null,
                        null,
                        NextDate,
                        Description,
                        FreqDescription,
                        AmountIn,
                        AmountOut,
                        AmountPerPeriod,
                        IsSeasonal,
                        PaymentTypeID,
                        null,
                        Amount,
                        null,
                        DetailDescription,
                        Reference,
                        Include,
                        null,
                        null,
                        IsSplit,
                        null,
                        null,
                        M1,
                        M2,
                        M3,
                        M4,
                        M5,
                        M6,
                        M7,
                        M8,
                        M9,
                        M10,
                        M11,
                        M12,
                        PartyID,
                        SeasonalFixed,
                        null,
                        null,
                        Periodicity,
                        InterestRate,
                        nPeriods,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null};
                if ((parentScheduleRowByScheduleScheduleDetail != null)) {
                    columnValuesArray[1] = parentScheduleRowByScheduleScheduleDetail[0];
                }
                if ((parentAccountRowByAccountScheduleDetail != null)) {
                    columnValuesArray[2] = parentAccountRowByAccountScheduleDetail[0];
                }
                if ((parentCategoryRowByCategoryScheduleDetail != null)) {
                    columnValuesArray[13] = parentCategoryRowByCategoryScheduleDetail[0];
                }
                if ((parentScheduleRowByScheduleCoverTransfer != null)) {
                    columnValuesArray[36] = parentScheduleRowByScheduleCoverTransfer[0];
                }
                if ((parentScenarioRowByScenarioScheduleDetail != null)) {
                    columnValuesArray[44] = parentScenarioRowByScenarioScheduleDetail[3];
                }
                rowScheduleDetailRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowScheduleDetailRow);
                return rowScheduleDetailRow;
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleDetailRow FindByDetailID(int DetailID) {
                // The lookup uses the primary key set on DetailID. It returns null when no row
                // matches, so callers must check the result.
                return ((ScheduleDetailRow)(this.Rows.Find(new object[] {
                            DetailID})));
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                // The enumerator walks every row in the collection, including rows marked deleted.
                return this.Rows.GetEnumerator();
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // base.Clone copies the schema but not the typed column fields. InitVars re-binds
                // those fields to the columns of the clone; without it, typed accessors would
                // point at the original table's columns.
                ScheduleDetailDataTable cln = ((ScheduleDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ScheduleDetailDataTable();
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // Columns are looked up by name. A renamed column leaves its field null, and typed
                // access to that field then fails.
                this.columnDetailID = base.Columns["DetailID"];
                this.columnScheduleID = base.Columns["ScheduleID"];
                this.columnAccountID = base.Columns["AccountID"];
                this.columnNextDate = base.Columns["NextDate"];
                this.columnDescription = base.Columns["Description"];
                this.columnFreqDescription = base.Columns["FreqDescription"];
                this.columnAmountIn = base.Columns["AmountIn"];
                this.columnAmountOut = base.Columns["AmountOut"];
                this.columnAmountPerPeriod = base.Columns["AmountPerPeriod"];
                this.columnIsSeasonal = base.Columns["IsSeasonal"];
                this.columnPaymentTypeID = base.Columns["PaymentTypeID"];
                this.columnNotCurrent = base.Columns["NotCurrent"];
                this.columnAmount = base.Columns["Amount"];
                this.columnCategoryID = base.Columns["CategoryID"];
                this.columnDetailDescription = base.Columns["DetailDescription"];
                this.columnReference = base.Columns["Reference"];
                this.columnInclude = base.Columns["Include"];
                this.columnCategoryPlusDescription = base.Columns["CategoryPlusDescription"];
                this.columnParty = base.Columns["Party"];
                this.columnIsSplit = base.Columns["IsSplit"];
                this.columnRegularSeasonal = base.Columns["RegularSeasonal"];
                this.columnFirstDate = base.Columns["FirstDate"];
                this.columnM1 = base.Columns["M1"];
                this.columnM2 = base.Columns["M2"];
                this.columnM3 = base.Columns["M3"];
                this.columnM4 = base.Columns["M4"];
                this.columnM5 = base.Columns["M5"];
                this.columnM6 = base.Columns["M6"];
                this.columnM7 = base.Columns["M7"];
                this.columnM8 = base.Columns["M8"];
                this.columnM9 = base.Columns["M9"];
                this.columnM10 = base.Columns["M10"];
                this.columnM11 = base.Columns["M11"];
                this.columnM12 = base.Columns["M12"];
                this.columnPartyID = base.Columns["PartyID"];
                this.columnSeasonalFixed = base.Columns["SeasonalFixed"];
                this.columnTransferScheduleID = base.Columns["TransferScheduleID"];
                this.columnLastDate = base.Columns["LastDate"];
                this.columnPeriodicity = base.Columns["Periodicity"];
                this.columnInterestRate = base.Columns["InterestRate"];
                this.columnnPeriods = base.Columns["nPeriods"];
                this.columnHeading = base.Columns["Heading"];
                this.columnHeadingSeq = base.Columns["HeadingSeq"];
                this.columnCategoryDebtID = base.Columns["CategoryDebtID"];
                this.columnScenarioID = base.Columns["ScenarioID"];
                this.columnScenario = base.Columns["Scenario"];
                this.columnIsOptional = base.Columns["IsOptional"];
                this.columnIsSaving = base.Columns["IsSaving"];
                this.columnOneOff = base.Columns["OneOff"];
                this.columnEffectiveLastDate = base.Columns["EffectiveLastDate"];
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDetailID = new global::System.Data.DataColumn("DetailID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDetailID);
                this.columnScheduleID = new global::System.Data.DataColumn("ScheduleID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScheduleID);
                this.columnAccountID = new global::System.Data.DataColumn("AccountID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccountID);
                this.columnNextDate = new global::System.Data.DataColumn("NextDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNextDate);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnFreqDescription = new global::System.Data.DataColumn("FreqDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreqDescription);
                this.columnAmountIn = new global::System.Data.DataColumn("AmountIn", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmountIn);
                this.columnAmountOut = new global::System.Data.DataColumn("AmountOut", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmountOut);
                this.columnAmountPerPeriod = new global::System.Data.DataColumn("AmountPerPeriod", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmountPerPeriod);
                this.columnIsSeasonal = new global::System.Data.DataColumn("IsSeasonal", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsSeasonal);
                this.columnPaymentTypeID = new global::System.Data.DataColumn("PaymentTypeID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaymentTypeID);
                this.columnNotCurrent = new global::System.Data.DataColumn("NotCurrent", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNotCurrent);
                this.columnAmount = new global::System.Data.DataColumn("Amount", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount);
                this.columnCategoryID = new global::System.Data.DataColumn("CategoryID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCategoryID);
                this.columnDetailDescription = new global::System.Data.DataColumn("DetailDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDetailDescription);
                this.columnReference = new global::System.Data.DataColumn("Reference", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReference);
                this.columnInclude = new global::System.Data.DataColumn("Include", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInclude);
                this.columnCategoryPlusDescription = new global::System.Data.DataColumn("CategoryPlusDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCategoryPlusDescription);
                this.columnParty = new global::System.Data.DataColumn("Party", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParty);
                this.columnIsSplit = new global::System.Data.DataColumn("IsSplit", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsSplit);
                this.columnRegularSeasonal = new global::System.Data.DataColumn("RegularSeasonal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRegularSeasonal);
                this.columnFirstDate = new global::System.Data.DataColumn("FirstDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirstDate);
                this.columnM1 = new global::System.Data.DataColumn("M1", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnM1);
                this.columnM2 = new global::System.Data.DataColumn("M2", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnM2);
                this.columnM3 = new global::System.Data.DataColumn("M3", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnM3);
                this.columnM4 = new global::System.Data.DataColumn("M4", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnM4);
                this.columnM5 = new global::System.Data.DataColumn("M5", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnM5);
                this.columnM6 = new global::System.Data.DataColumn("M6", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnM6);
                this.columnM7 = new global::System.Data.DataColumn("M7", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnM7);
                this.columnM8 = new global::System.Data.DataColumn("M8", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnM8);
                this.columnM9 = new global::System.Data.DataColumn("M9", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnM9);
                this.columnM10 = new global::System.Data.DataColumn("M10", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnM10);
                this.columnM11 = new global::System.Data.DataColumn("M11", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnM11);
                this.columnM12 = new global::System.Data.DataColumn("M12", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnM12);
                this.columnPartyID = new global::System.Data.DataColumn("PartyID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartyID);
                this.columnSeasonalFixed = new global::System.Data.DataColumn("SeasonalFixed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSeasonalFixed);
                this.columnTransferScheduleID = new global::System.Data.DataColumn("TransferScheduleID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransferScheduleID);
                this.columnLastDate = new global::System.Data.DataColumn("LastDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastDate);
                this.columnPeriodicity = new global::System.Data.DataColumn("Periodicity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPeriodicity);
                this.columnInterestRate = new global::System.Data.DataColumn("InterestRate", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInterestRate);
                this.columnnPeriods = new global::System.Data.DataColumn("nPeriods", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnPeriods);
                this.columnHeading = new global::System.Data.DataColumn("Heading", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeading);
                this.columnHeadingSeq = new global::System.Data.DataColumn("HeadingSeq", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeadingSeq);
                this.columnCategoryDebtID = new global::System.Data.DataColumn("CategoryDebtID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCategoryDebtID);
                this.columnScenarioID = new global::System.Data.DataColumn("ScenarioID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScenarioID);
                this.columnScenario = new global::System.Data.DataColumn("Scenario", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScenario);
                this.columnIsOptional = new global::System.Data.DataColumn("IsOptional", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsOptional);
                this.columnIsSaving = new global::System.Data.DataColumn("IsSaving", typeof(sbyte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsSaving);
                this.columnOneOff = new global::System.Data.DataColumn("OneOff", typeof(sbyte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOneOff);
                this.columnEffectiveLastDate = new global::System.Data.DataColumn("EffectiveLastDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffectiveLastDate);
                // The true argument makes DetailID the primary key, which is what FindByDetailID
                // and Rows.Find rely on.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDetailID}, true));
                // The primary key cannot be null, so every new row needs a DetailID before it is
                // added.
                this.columnDetailID.AllowDBNull = false;
                this.columnDetailID.Unique = true;
                this.columnDescription.DefaultValue = "";
                this.columnIsSeasonal.DefaultValue = false;
                // PaymentTypeID defaults to an empty string, so rows created through
                // NewScheduleDetailRow pass the non-null rule even if it is never set.
                this.columnPaymentTypeID.AllowDBNull = false;
                this.columnPaymentTypeID.DefaultValue = "";
                // The columns marked ReadOnly are the computed ones listed in InitExpressions.
                // Writing to any of them through a row throws an exception.
                this.columnNotCurrent.ReadOnly = true;
                this.columnAmount.DefaultValue = ((float)(0));
                this.columnDetailDescription.DefaultValue = "";
                this.columnReference.DefaultValue = "";
                // Include is shown to users as "Active". New lines start active.
                this.columnInclude.Caption = "Active";
                this.columnInclude.DefaultValue = true;
                this.columnCategoryPlusDescription.ReadOnly = true;
                this.columnParty.ReadOnly = true;
                this.columnIsSplit.DefaultValue = false;
                this.columnRegularSeasonal.ReadOnly = true;
                this.columnFirstDate.ReadOnly = true;
                this.columnSeasonalFixed.DefaultValue = false;
                this.columnLastDate.ReadOnly = true;
                this.columnHeading.ReadOnly = true;
                this.columnHeadingSeq.ReadOnly = true;
                this.columnCategoryDebtID.ReadOnly = true;
                this.columnScenario.ReadOnly = true;
                this.columnIsOptional.ReadOnly = true;
                this.columnIsSaving.ReadOnly = true;
                this.columnOneOff.ReadOnly = true;
                this.columnEffectiveLastDate.ReadOnly = true;
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleDetailRow NewScheduleDetailRow() {
                return ((ScheduleDetailRow)(this.NewRow()));
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ScheduleDetailRow(builder);
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ScheduleDetailRow);
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitExpressions() {
                // Computed columns read their values through the named relations, so the relations
                // ScheduleScheduleDetail, CategoryScheduleDetail and ScenarioScheduleDetail must
                // be in the DataSet before these expressions are set. A detail row with no parent
                // on a relation gets DBNull from a Parent() reference.
                this.NotCurrentColumn.Expression = "Parent(ScheduleScheduleDetail).NotCurrent";
                // The label joins the category name, then two spaces and the schedule description,
                // then one space and DetailDescription. ISNULL turns a missing schedule
                // description or DetailDescription into an empty string, so the label still
                // builds. For example, "Food" with "Weekly shop" and "Milk" gives "Food  Weekly
                // shop Milk".
                this.CategoryPlusDescriptionColumn.Expression = "Parent(CategoryScheduleDetail).Category +  ISNULL(\'  \'+ Parent(ScheduleScheduleDet" +
                    "ail).Description,\'\')  + \' \' + Isnull(DetailDescription,\'\')";
                // The relation name here is spelled with a lower-case "s". DataSet relation names
                // are looked up case-insensitively unless a second relation differs only by case,
                // so this resolves to the same relation as the lines around it.
                this.PartyColumn.Expression = "Parent(scheduleScheduleDetail).Party ";
                // The text is "Regular" or "Irregular", then a space, then "Seasonal" or nothing.
                // A missing IsRegular or IsSeasonal counts as 0. For example, a regular,
                // non-seasonal line gives "Regular " with a trailing space.
                this.RegularSeasonalColumn.Expression = "IIF(ISNULL(Parent(CategoryScheduleDetail).IsRegular,0)=1,\'Regular\',\'Irregular\') +" +
                    " \' \' + IIF(ISNULL(IsSeasonal,0)=1,\'Seasonal\',\'\')";
                this.FirstDateColumn.Expression = "Parent(ScheduleScheduleDetail).FirstDate";
                this.LastDateColumn.Expression = "Parent(ScheduleScheduleDetail).LastDate";
                this.HeadingColumn.Expression = "Parent(CategoryScheduleDetail).Heading";
                this.HeadingSeqColumn.Expression = "Parent(CategoryScheduleDetail).HeadingSeq";
                this.CategoryDebtIDColumn.Expression = "Parent(CategoryScheduleDetail).CategoryDebtID";
                this.ScenarioColumn.Expression = "Parent(ScenarioScheduleDetail).Scenario";
                // A line counts as optional exactly when it has a scenario. Lines with a null
                // ScenarioID are treated as part of the base budget.
                this.IsOptionalColumn.Expression = "not ScenarioID is null";
                // The result is 1 only when the category is a saving and the line is not a one-off
                // ('O'). A one-off line in a saving category gives 0, so one-offs never count as
                // savings.
                this.IsSavingColumn.Expression = "iif(Parent(CategoryScheduleDetail).IsSaving and Periodicity<>\'O\',1,0)";
                // Periodicity 'O' marks a one-off. Any other value, including null, gives 0.
                this.OneOffColumn.Expression = "iif(Periodicity=\'O\',1,0)";
                this.EffectiveLastDateColumn.Expression = "Parent(ScheduleScheduleDetail).EffectiveLastDate";
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                // The base handler runs first, and the typed event is raised after it. The handler
                // is checked for null so that nothing is raised when no one has subscribed.
                base.OnRowChanged(e);
                if ((this.ScheduleDetailRowChanged != null)) {
                    this.ScheduleDetailRowChanged(this, new ScheduleDetailRowChangeEvent(((ScheduleDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                // This event fires before the change is committed. An exception thrown by a
                // subscriber stops the change.
                base.OnRowChanging(e);
                if ((this.ScheduleDetailRowChanging != null)) {
                    this.ScheduleDetailRowChanging(this, new ScheduleDetailRowChangeEvent(((ScheduleDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ScheduleDetailRowDeleted != null)) {
                    this.ScheduleDetailRowDeleted(this, new ScheduleDetailRowChangeEvent(((ScheduleDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                // Deleting fires before the row is marked deleted, so handlers can still read its
                // current values there. In Deleted, reading current values from the row throws an
                // exception.
                base.OnRowDeleting(e);
                if ((this.ScheduleDetailRowDeleting != null)) {
                    this.ScheduleDetailRowDeleting(this, new ScheduleDetailRowChangeEvent(((ScheduleDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveScheduleDetailRow(ScheduleDetailRow row) {
                // Rows.Remove detaches the row entirely instead of marking it deleted. As a
                // result, no delete is recorded for a later save. Use Delete on the row when the
                // removal must reach the database.
                this.Rows.Remove(row);
            }
        }
    }
}

#pragma warning restore 1591
