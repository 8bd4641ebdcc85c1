/*
 * Holds the hand-written part of the typed DataSet BudDS along with a set of static helpers. The
 * generated members turn off designer serialization of the table properties, react to schema
 * removals, and publish the DataSet's XML schema. InitExpressions links the tables through
 * computed columns that read parent rows by relation name. The static methods work with a grid of
 * dates reached by stepping whole periods from an anchor date: the GetPD methods find a step
 * number, GetDate turns a step number back into a date, and GetDates and GetMonthDates build lists
 * of period boundaries. The rest build row-filter strings, compute length factors and signs, and
 * format text.
 */
namespace BudgetBusiness {
    using System;
    using System.Data;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Data.SqlClient;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Data.OleDb;
    using System.ComponentModel.Design;
    
    
    public partial class BudDS : DataSet {
        
        /// <summary>
        /// Under the System.ComponentModel ShouldSerialize&lt;Property&gt; convention, returning
        /// false keeps the Settings table property out of designer serialization. Each
        /// ShouldSerialize method below does the same for its own table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeSettings() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeForecast() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeAccountType() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializePeriodicities() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeTranStatus() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeBudgetted() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeImportMatch() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeTranSource() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeTransaction() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeScenario() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializePaymentType() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeBankPayment() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeCategoryDebt() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeCategoryType() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void SchemaChanged(object sender, CollectionChangeEventArgs e) {
            // InitVars runs only when an item is removed from the collection. Additions do not
            // trigger it.
            if ((e.Action == CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs) {
            // This fresh instance is created only to read the namespace and the serializable
            // schema. No data from the caller's DataSet is involved.
            BudDS ds = new BudDS();
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            // The returned complex type holds a single xs:any in the DataSet's namespace, so it
            // accepts any content from that namespace rather than listing the tables.
            XmlSchemaAny any = new XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            XmlSchema dsSchema = ds.GetSchemaSerializable();
            // The streams are compared only when the set already holds a schema for this target
            // namespace. Otherwise the schema is added at once.
            if (xs.Contains(dsSchema.TargetNamespace)) {
                MemoryStream s1 = new MemoryStream();
                MemoryStream s2 = new MemoryStream();
                try {
                    XmlSchema schema = null;
                    dsSchema.Write(s1);
                    // Each schema already registered under the namespace is a candidate. It is
                    // written to s2 and compared with the DataSet schema held in s1.
                    for (IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((XmlSchema)(schemas.Current));
                        // s2 is reused for every candidate, so it is truncated before each write.
                        // s1 is written once and only rewound.
                        s2.SetLength(0);
                        schema.Write(s2);
                        // Writes of different length cannot match, so the byte-by-byte pass runs
                        // only when the lengths are equal.
                        if ((s1.Length == s2.Length)) {
                            s1.Position = 0;
                            s2.Position = 0;
                            // The empty loop body is deliberate. The condition itself reads one
                            // byte from each stream and stops at the first unequal pair or at the
                            // end of s1.
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            // When s1 has been read to its end, the candidate counts as a match.
                            // The type is returned without adding the schema again.
                            if ((s1.Position == s1.Length)) {
                                return type;
                            }
                        }
                    }
                }
                finally {
                    // The finally block closes both streams on every exit, including the early
                    // return from inside the loop.
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            // Reached when the namespace was absent or no candidate passed the comparison. The
            // DataSet schema is then added to the set.
            xs.Add(dsSchema);
            return type;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitExpressions() {
            // Each string becomes a DataColumn.Expression, and ADO.NET evaluates it as a computed
            // column. Parent(Name) reads the named column from the row's parent through the named
            // relation, so every relation and column named here must exist on the tables. Some
            // formulas read other computed columns, for example ScheduleDetail.NotCurrent reads
            // Schedule.NotCurrent.
            this.Category.PaymentTypeIDColumn.Expression = "parent(headingcategory).PaymentTypeID";
            this.Category.HeadingColumn.Expression = "parent(headingcategory).heading";
            this.Category.HeadingSeqColumn.Expression = "parent(headingcategory).seq";
            // IsRegular is true only when CategoryTypeID is exactly 'R'.
            this.Category.IsRegularColumn.Expression = "IIF(CategoryTypeID =\'R\',True,False)";
            this.Category.PartyColumn.Expression = "Parent(PartyCategory).party";
            // The heading and the category are joined with one space. If either is null, the
            // result is null.
            this.Category.HeadingCategoryColumn.Expression = "heading +\' \'+category";
            this.Category.IsSavingColumn.Expression = "PaymentTypeID=\'E\' and CategoryTypeID=\'U\'";
            // LongCOStatus is 2 when LongCOSpend is true and 1 otherwise.
            this.Category.LongCOStatusColumn.Expression = "iif(LongCOSpend,2,1)";
            this.Account.AccountGroupColumn.Expression = "Parent(AccountType_Account).AccountGroup";
            // An account counts as reconciled as soon as ReconciledDate has any value.
            this.Account.IsReconciledColumn.Expression = "not ReconciledDate is null";
            this.Schedule.PartyColumn.Expression = "Parent(PartySchedule).Party";
            // True once LastDate is on or before today, or, for schedules with Periodicity 'O',
            // once nextDate is.
            this.Schedule.NotCurrentColumn.Expression = "LastDate<=today or (Periodicity=\'O\' AND nextDate<=today)";
            this.ScheduleDetail.NotCurrentColumn.Expression = "Parent(ScheduleScheduleDetail).NotCurrent";
            // A null parent Description makes the two-space concatenation null, and ISNULL then
            // turns it into an empty string. A missing description therefore adds no stray spaces
            // before the detail text.
            this.ScheduleDetail.CategoryPlusDescriptionColumn.Expression = "Parent(CategoryScheduleDetail).Category +  ISNULL(\'  \'+ Parent(ScheduleScheduleDetail)" +
                ".Description,\'\')  + \' \' + Isnull(DetailDescription,\'\')";
            this.ScheduleDetail.PartyColumn.Expression = "Parent(scheduleScheduleDetail).Party ";
            this.ScheduleDetail.RegularSeasonalColumn.Expression = "IIF(ISNULL(Parent(CategoryScheduleDetail).IsRegular,0)=1,\'Regular\',\'Irregular\') +" +
                " \' \' + IIF(ISNULL(IsSeasonal,0)=1,\'Seasonal\',\'\')";
            this.ScheduleDetail.FirstDateColumn.Expression = "Parent(ScheduleScheduleDetail).FirstDate";
            this.ScheduleDetail.LastDateColumn.Expression = "Parent(ScheduleScheduleDetail).LastDate";
            this.ScheduleDetail.HeadingColumn.Expression = "Parent(CategoryScheduleDetail).Heading";
            this.ScheduleDetail.HeadingSeqColumn.Expression = "Parent(CategoryScheduleDetail).HeadingSeq";
            this.ScheduleDetail.CategoryDebtIDColumn.Expression = "Parent(CategoryScheduleDetail).CategoryDebtID";
            this.ScheduleDetail.ScenarioColumn.Expression = "Parent(ScenarioScheduleDetail).Scenario";
            // A detail is optional exactly when it is tied to a scenario, meaning ScenarioID is
            // not null.
            this.ScheduleDetail.IsOptionalColumn.Expression = "not ScenarioID is null";
            this.ScheduleDetail.IsSavingColumn.Expression = "iif(Parent(CategoryScheduleDetail).IsSaving and Periodicity<>\'O\',1,0)";
            this.ScheduleDetail.OneOffColumn.Expression = "iif(Periodicity=\'O\',1,0)";
            this.ScheduleDetail.EffectiveLastDateColumn.Expression = "Parent(ScheduleScheduleDetail).EffectiveLastDate";
            this.TranDetail.DueDateColumn.Expression = "Parent(TransactionTranDetail).DueDate";
            this.TranDetail.CategoryPlusDescriptionColumn.Expression = "Parent(CategoryTranDetail).Category +  ISNULL(\'  \'+Description,\'\')  + \' \' + Isnul" +
                "l(DetailDescription,\'\')";
            this.TranDetail.ImportTextColumn.Expression = "Parent(TransactionTranDetail).ImportText";
            this.TranDetail.IsImportedColumn.Expression = "Parent(TransactionTranDetail).Isimported";
            this.TranDetail.TranStatusIDColumn.Expression = "Parent(TransactionTranDetail).TranStatusID";
            // With Periodicity 'O' the result is 'One-off'. If either Periodicity or nPeriods is
            // null, it is empty. Otherwise it is the count, a space, and the Description of the
            // parent Periodicities row; for example, 3 and that description.
            this.TranDetail.FreqDescriptionColumn.Expression = "iif(Periodicity=\'O\',\'One-off\',iif(periodicity is null or nPeriods is null,\'\',nperiods" +
                "+\' \' + parent(periodicities_Trandetail).Description))";
            this.TranDetail.IsAdjustmentColumn.Expression = "Parent(TransactionTranDetail).IsAdjustment";
            this.TranDetail.TranSourceIDColumn.Expression = "Parent(TransactionTranDetail).TranSourceID";
            this.TranDetail.PartyColumn.Expression = "Parent(TransactionTranDetail).Party";
            // A detail is overdue only when all of these hold: its due date, or its TranDate when
            // no due date is set, is not later than today; the status is neither 'C' nor 'T'; the
            // category is regular; the amount is non-zero; the row was not imported; and the
            // account type is not 'J'.
            this.TranDetail.OverdueColumn.Expression = @"(dueDate<=Today or (dueDate is null and trandate <=today)) and Not TranStatusID IN ('C','T') AND  Parent(CategoryTranDetail).IsRegular  and  Amount<>0 and ( not IsImported) and Parent(AccountTranDetail).AccountTypeID<>'J'";
            this.TranDetail.HeadingColumn.Expression = "Parent(CategoryTranDetail).Heading";
            this.TranDetail.HeadingSeqColumn.Expression = "Parent(CategoryTranDetail).HeadingSeq";
            this.TranDetail.IsRegularColumn.Expression = "Parent(CategoryTranDetail).IsRegular";
            this.TranDetail.IsConfirmedColumn.Expression = "TranStatusID=\'C\'";
            this.TranDetail.CategoryTypeIDColumn.Expression = "Parent(CategoryTranDetail).CategoryTypeID";
            this.TranDetail.TranOrDueDateColumn.Expression = "Parent(TransactionTranDetail).TranOrDueDate";
            // Carry-over needs every condition at once: payment type 'E' or 'A', not imported,
            // source 'C', 'B' or 'L', category type 'C' or 'P', not split, and a status other than
            // 'C' and 'T'.
            this.TranDetail.IsCarryOverColumn.Expression = "PaymentTypeID IN (\'E\',\'A\') and (NOT IsImported) AND TranSourceID IN (\'C\',\'B\',\'L\') A" +
                "ND CategoryTypeID in (\'C\',\'P\') AND (Not IsSplit) AND NOT TranStatusID IN (\'C\',\'T\')";
            this.TranDetail.AccountTypeIDColumn.Expression = "Parent(AccountTranDetail).AccountTypeID";
            // Uses the row's own DueDate column. TranOrDueDate, a few lines up, takes the same
            // choice from the parent transaction instead.
            this.TranDetail.DueOrTranDateColumn.Expression = "iif(DueDate is null,TranDate,DueDate)";
            this.TranDetail.NotConfirmedColumn.Expression = "Not IsConfirmed";
            this.TranDetail.OneOffColumn.Expression = "IIF(Periodicity=\'O\',1,0)";
            // LongCOStatus is 0 for any source other than 'L'. For 'L' it is 2 or 1, depending on
            // the category's LongCOSpend.
            this.TranDetail.LongCOStatusColumn.Expression = "iif(Transourceid=\'L\',iif(parent(categoryTrandetail).LongCOSpend,2,1),0)";
            // Amount is split into two non-negative columns. For example, 50 gives AmountIn 50 and
            // a null AmountOut, while -20 gives a null AmountIn and AmountOut 20. Zero falls on
            // the out side as 0.
            this.Forecast.AmountInColumn.Expression = "iIF(Amount>0, Amount,null)";
            this.Forecast.AmountOutColumn.Expression = "iIF(Amount<=0, -Amount,null)";
            this.Forecast.IsRegularColumn.Expression = "Parent(CategoryForecastTranDetail).IsRegular";
            this.Forecast.PaymentTypeIDColumn.Expression = "Parent(CategoryForecastTranDetail).PaymentTypeID";
            this.Forecast.PartyIDColumn.Expression = "Parent(ScheduleDetail_Forecast).PartyID";
            // Forecast rows are never overdue. Their TranOrDueDate is always TranDate, because
            // forecasts carry no separate due date here.
            this.Forecast.OverdueColumn.Expression = "false";
            this.Forecast.ReferenceColumn.Expression = "isnull(Parent(ScheduleDetail_Forecast).Reference,\'\')";
            this.Forecast.TranOrDueDateColumn.Expression = "TranDate";
            this.Forecast.HeadingColumn.Expression = "Parent(CategoryForecastTranDetail).Heading";
            this.Forecast.PartyColumn.Expression = "Parent(ScheduleDetail_Forecast).Party";
            this.Forecast.IsSavingColumn.Expression = "iif(Parent(CategoryForecastTranDetail).IsSaving and Periodicity<>\'O\',1,0)";
            this.Forecast.OneOffColumn.Expression = "iif(Periodicity=\'O\',1,0)";
            // Unlike TranDetail.IsCarryOver, a forecast qualifies on the category type alone, 'C'
            // or 'P'.
            this.Forecast.IsCarryOverColumn.Expression = "Parent(CategoryForecastTrandetail).CategoryTypeID in (\'C\',\'P\')";
            this.Budgetted.CategoryPlusDescriptionColumn.Expression = "Parent(CategoryBudgetted).Category +\' \'+  ISNULL(Description,\'\')  ";
            this.Budgetted.AmountInColumn.Expression = "iIF(Amount>0, Amount,null)";
            this.Budgetted.AmountOutColumn.Expression = "iIF(Amount<=0, -Amount,null)";
            this.Budgetted.IsSavingColumn.Expression = "iif(Parent(CategoryBudgetted).IsSaving and Periodicity<>\'O\',1,0)";
            this.Budgetted.OneOffColumn.Expression = "IIF(Periodicity=\'O\',1,0)";
            this.Budgetted.HeadingColumn.Expression = "Parent(CategoryBudgetted).heading";
            this.ImportMatch.CategoryColumn.Expression = "Parent(FK_Category_ImportMatch).Category";
            this.ImportMatch.PartyColumn.Expression = "Parent(FK_Party_ImportMatch).Party";
            this.ImportMatch.IsTransferColumn.Expression = "parent(FK_Category_ImportMatch).PaymentTypeID in (\'t\',\'s\')";
            // A transaction counts as imported only when ImportText is neither null nor empty.
            this.Transaction.IsImportedColumn.Expression = "Not ImportText is null AND  ImportText<>\'\'";
            this.Transaction.IsAdjustmentColumn.Expression = "TranSourceID=\'A\'";
            this.Transaction.PartyColumn.Expression = "Parent(PartyTransaction).Party";
            this.Transaction.TranOrDueDateColumn.Expression = "IIF (DueDate is null, TranDate,DueDate)";
            this.Transaction.OneOffColumn.Expression = "iif(Periodicity=\'O\',1,0)";
        }
        
        /// <summary>
        ///Finds the later of dates on Budget and Current Date. Expects Budget date>1/7/2008.
        ///If the budget date is not on a date boundary, adjusts timing appropriately
        ///</summary>
        public static DateTime GetDateOnorAfterDate(DateTime ThisDate, DateTime CurrentDate, byte nPeriods, 
                    EPeriodicity Periodicity) {
            // A one-off has no grid to step along, so CurrentDate is returned unchanged and
            // ThisDate is ignored.
            if ((Periodicity == BudgetBusiness.EPeriodicity.OneOff)) {
                return CurrentDate;
            }
            if ((nPeriods == 0)) {
                nPeriods = 1;
            }
            // The step number and the final date both come from the same anchor, CurrentDate.
            // Unlike the string overload, this one passes CurrentDate to GetDate without
            // truncating its time; GetPDOnorAfterDate truncates only its own copies.
            return GetDate(CurrentDate, GetPDOnorAfterDate(ThisDate, CurrentDate, nPeriods, Periodicity), ((short)(nPeriods)), 
                Periodicity);
        }
        
        /// <summary>
        ///Finds the later of dates on Budget and Current Date. Expects Budget date>1/7/2008.
        ///If the budget date is not on a date boundary, adjusts timing appropriately
        ///</summary>
        public static DateTime GetDateOnorAfterDate(DateTime ThisDate, DateTime CurrentDate, byte nPeriods, 
                    string Periodicity) {
            // Both dates are cut to midnight, so the time of day cannot push the result one step
            // later.
            ThisDate = ThisDate.Date;
            CurrentDate = CurrentDate.Date;
            // The periodicity code is converted to EPeriodicity through
            // PeriodicitiesDataTable.Periodicity before any date arithmetic.
            EPeriodicity PeriodicitynPeriods = BudDS.PeriodicitiesDataTable.Periodicity(Periodicity);
            if ((PeriodicitynPeriods == BudgetBusiness.EPeriodicity.OneOff)) {
                return CurrentDate;
            }
            // As in the enum overload, a zero nPeriods is replaced with 1.
            if ((nPeriods == 0)) {
                nPeriods = 1;
            }
            return GetDate(CurrentDate, GetPDOnorAfterDate(ThisDate, CurrentDate, nPeriods, PeriodicitynPeriods), ((short)(nPeriods)), PeriodicitynPeriods);
        }
        
        public static int GetPDOnorAfterDate(DateTime ThisDate, DateTime CurrentDate, byte nPeriods, EPeriodicity Periodicity) {
            // Truncating to midnight makes the comparisons in the loops below depend on calendar
            // days only.
            ThisDate = ThisDate.Date;
            CurrentDate = CurrentDate.Date;
            if ((Periodicity == BudgetBusiness.EPeriodicity.OneOff)) {
                // A one-off always maps to step 0, the anchor itself.
                return 0;
            }
            // The first guess divides the day gap by the length of one period and rounds up. For
            // example, a 45-day gap with a 30-day period gives ceiling(1.5) = 2. The guess only
            // shortens the loops that follow.
            int PDNo = ((int)(System.Math.Ceiling(((double)((ThisDate - CurrentDate).Days) / Period_nDays(Periodicity)))));
            
            // Adjust so that ThisDate is before or on next date
            for (; (GetDate(CurrentDate, PDNo, ((short)(nPeriods)), Periodicity) > ThisDate);) {
                PDNo = (PDNo - 1);
            }
            
            // Adjust so that ThisDate is on
            for (; (GetDate(CurrentDate, PDNo, ((short)(nPeriods)), Periodicity) < ThisDate);) {
                PDNo = (PDNo + 1);
            }
            return PDNo;
        }

        /// <summary>
        ///Finds the later of dates on Budget and Current Date. Expects Budget date>1/7/2008.
        ///If the budget date is not on a date boundary, adjusts timing appropriately
        ///</summary>
        public static DateTime GetDateOnorBeforeDate(DateTime ThisDate, DateTime CurrentDate, byte nPeriods, 
                    EPeriodicity Periodicity) {
            if ((Periodicity == BudgetBusiness.EPeriodicity.OneOff)) {
                return CurrentDate;
            }
            // Unlike the on-or-after overloads, a zero nPeriods is not replaced with 1 here; it is
            // passed through unchanged.
            return GetDate(CurrentDate, GetPdOnorBeforeDate(ThisDate, CurrentDate, nPeriods, Periodicity)
                         , ((short)(nPeriods)), Periodicity);
        }
        
        /// <summary>
        ///Finds the later of dates on Budget and Current Date. Expects Budget date>1/7/2008.
        ///If the budget date is not on a date boundary, adjusts timing appropriately
        ///</summary>
        public static DateTime GetDateOnorBeforeDate(DateTime ThisDate, DateTime CurrentDate, byte nPeriods, 
                    string Periodicity) {
            // The string code is converted exactly as in the on-or-after string overload. The
            // dates here are not truncated to midnight.
            EPeriodicity PeriodicityValue = BudDS.PeriodicitiesDataTable.Periodicity(Periodicity);
            if ((PeriodicityValue == BudgetBusiness.EPeriodicity.OneOff)) {
                return CurrentDate;
            }
            return GetDate(CurrentDate, GetPdOnorBeforeDate(ThisDate, CurrentDate, nPeriods, PeriodicityValue), ((short)(nPeriods)), 
                PeriodicityValue);
        }
        
        public static int GetPdOnorBeforeDate(DateTime ThisDate, DateTime CurrentDate, byte nPeriods, EPeriodicity Periodicity) {
            // A one-off maps to step 0, so GetDate returns the anchor.
            if ((Periodicity == BudgetBusiness.EPeriodicity.OneOff)) {
                return 0;
            }
            // As in GetPDOnorAfterDate, the estimate only seeds the loops, and the loops alone
            // decide the result. These dates keep their time of day, so the comparisons include
            // it.
            int PDNo = ((int)(System.Math.Ceiling(((double)(((ThisDate - CurrentDate).Days) / Period_nDays(Periodicity))))));
            
            // Adjust so that ThisDate is  or on next date
            for (; (GetDate(CurrentDate, PDNo, ((short)(nPeriods)), Periodicity) < ThisDate);) {
                PDNo = (PDNo + 1);
            }
            
            // Adjust so that ThisDate is on
            for (; (GetDate(CurrentDate, PDNo, ((short)(nPeriods)), Periodicity) > ThisDate);) {
                PDNo = (PDNo - 1);
            }
            return PDNo;
        }
        
        /// <summary>
        ///Calculated the length fraction between 2 dates for a given Periodicity, eg, 
        ///the number of months for a year.
        ///Trims to onto the Period boundaries if they are close
        ///</summary>
        public static double LengthFactor(DateTime Date1, DateTime Date2, float nPeriodsPerYear) {
            // The whole-day gap is measured in 365-day years. NoOfPeriods therefore holds a
            // fraction of a year, not a count of periods.
            double LengthDays = (Date2 - Date1).Days;
            double NoOfPeriods = (LengthDays / 365);
            
            // If period is example monthly and dates are Date boundaries (1st of month), round to whole number
            if (((Date1.Day == 1) 
                        && ((Date2.Day == 1) 
                        && (nPeriodsPerYear <= 12f)))) {
                double NoOfMonths = System.Math.Round((NoOfPeriods * nPeriodsPerYear), 0);
                // Example: two firsts of the month 90 days apart give 90/365 × 12 = 2.959, which
                // rounds to 3. The error is (3 − 2.959)/2.959 ≈ 0.014, below 0.09, so the result
                // becomes exactly 3/12 = 0.25. A zero-length span gives 0/0 = NaN, the test fails,
                // and the result stays 0.
                double Error = ((NoOfMonths - (NoOfPeriods * nPeriodsPerYear)) 
                            / (NoOfPeriods * nPeriodsPerYear));
                
                // If within 9% of a whole Period, round it off
                if ((System.Math.Abs(Error) < 0.09)) {
                    NoOfPeriods = (NoOfMonths / nPeriodsPerYear);
                }
            }
            // With 26 periods a year, an exact calendar year returns 1. Any other span is measured
            // in 364-day years of 26 fortnights; for example, 182 days gives 0.5.
            if ((nPeriodsPerYear == 26f)) {
                if ((Date2 == Date1.AddYears(1))) {
                    return 1;
                }
                else {
                    return ((LengthDays / 14) / 26);
                }
            }
            // With 52 periods a year, the same rule uses 52 weeks of 7 days, which is again 364
            // days per year.
            if ((nPeriodsPerYear == 52f)) {
                if ((Date2 == Date1.AddYears(1))) {
                    return 1;
                }
                else {
                    return ((LengthDays / 7) / 52);
                }
            }
            // For any other count per year, the result is the 365-day fraction, rounded to whole
            // periods only when the check above allowed it.
            return NoOfPeriods;
        }
        
        public static string GetDateFilter(DateTime StartDate) {
            // DateTime.MaxValue acts as "no end", so the filter gets only a lower bound.
            return GetDateFilter(StartDate, DateTime.MaxValue);
        }
        
        /// <summary>
        ///If an filter also wants to check against DueDate (not just Trandate) use this one.
        ///</summary>
        public static string GetDateorDueFilter(DateTime StartDate, DateTime EndDate) {
            // Every occurrence of TranDate in the filter is renamed. When both bounds are open,
            // the filter is empty and nothing changes.
            return GetDateFilter(StartDate, EndDate).Replace("TranDate", "TranorDueDate");
        }
        
        public static string GetDateFilter(DateTime StartDate, DateTime EndDateExcl) {
            string ReturnValue = "";
            // DateTime.MinValue means no lower bound and DateTime.MaxValue means no upper bound.
            // When both apply, the filter is an empty string.
            if ((StartDate > DateTime.MinValue)) {
                // Dates are written as 'dd MMM yyyy' in single quotes. The month abbreviation
                // comes from the current culture.
                ReturnValue = ("TranDate>=\'" + (StartDate.ToString("dd MMM yyyy") + "\'"));
            }
            // The upper bound uses < and so excludes the end date. AND is inserted only when a
            // lower bound was written first.
            if ((EndDateExcl < DateTime.MaxValue)) {
                if ((StartDate > DateTime.MinValue)) {
                    ReturnValue = (ReturnValue + " AND ");
                }
                ReturnValue = (ReturnValue + ("TranDate<\'" + (EndDateExcl.ToString("dd MMM yyyy") + "\'")));
            }
            return ReturnValue;
        }
        
        /// <summary>
        ///Calculated the length fraction between 2 dates for a given Periodicity, eg, the number of months for a year.
        ///Trims to onto the Period boundaries if they are close
        ///</summary>
        public static double LengthFactor(DateTime Date1, DateTime Date2, DateTime Date3, DateTime Date4) {
            // allow for complete months 
            double SourceLenDays;
            double DestLenDays;
            // When each span starts and ends on the same day of the month, both spans are counted
            // in whole months of about 30.4 days.
            if (((Date1.Day == Date2.Day) 
                        && (Date3.Day == Date4.Day))) {
                SourceLenDays = (Date2 - Date1).Days;
                DestLenDays = (Date4 - Date3).Days;
                if ((SourceLenDays == 0)) {
                    return 0;
                }
                // Example: a 91-day source span rounds to 3 months and a 30-day destination span
                // rounds to 1, so the factor is 1/3. A zero-day source span returns 0 rather than
                // dividing by zero.
                return (System.Math.Round((DestLenDays / 30.4), 0) / System.Math.Round((SourceLenDays / 30.4), 0));
            }
            else {
                SourceLenDays = (Date2 - Date1).Days;
                DestLenDays = (Date4 - Date3).Days;
                if ((SourceLenDays == 0)) {
                    return 0;
                }
                // For any other spans, the factor is the plain ratio of destination days to source
                // days. A zero-day source span again returns 0.
                return (DestLenDays / SourceLenDays);
            }
        }
        
        /// <summary>
        /// Inserts a space before a capital that follows a non-capital. For example, BankPayment
        /// becomes Bank Payment. A run of capitals stays joined: ABCDef is unchanged. Empty text
        /// returns empty.
        /// </summary>
        public static string SplitText(string Text) {
            string StrTemp = "";
            bool Upper = false;
            char n;
            string StrSource = Text;
            for (int i = 0; (i 
                        < StrSource.Length); i++) {
                n = StrSource[i];
                // A character counts as upper when ToUpper leaves it unchanged, which includes
                // digits and spaces. Pay2Go therefore becomes Pay 2Go. A space after a lower-case
                // letter is itself preceded by an added space. No space is ever added before '&'
                // or ','.
                if (((n.ToString().ToUpper() == n.ToString()) 
                            && ((StrTemp != "") 
                            && ((n.ToString() != "&") 
                            && ((n.ToString() != ",") 
                            && !(Upper)))))) {
                    StrTemp = (StrTemp + " ");
                }
                StrTemp = (StrTemp + n.ToString());
                // Upper records whether the character just added counted as upper. A space is
                // inserted only on a change from non-upper to upper.
                Upper = (n.ToString() == n.ToString().ToUpper());
            }
            return StrTemp;
        }
        
        /// <summary>
        ///Used to construct SQL filter statements AND  
        ///</summary>
        public static string AddCondition(string Condition, string NewCondition) {
            // Only empty strings count as missing conditions, and the other side is returned
            // unchanged.
            if (((Condition == "") 
                        && (NewCondition == ""))) {
                return "";
            }
            if ((Condition == "")) {
                return NewCondition;
            }
            if ((NewCondition == "")) {
                return Condition;
            }
            // Only the new condition is wrapped in parentheses. For example, A with B or C gives A
            // AND (B or C).
            return (Condition + (" AND (" + (NewCondition + ")")));
        }
        
        public static int Sign(EPaymentType PaymentType) {
            // Income gives +1 and Expenses gives -1. Every other payment type gives 0, so its
            // amounts contribute nothing when multiplied by the sign.
            switch (PaymentType) {
                case BudgetBusiness.EPaymentType.Income:
                    return 1;
                case BudgetBusiness.EPaymentType.Expenses:
                    return -1;
                default:
                    return 0;
            }
        }
        
        public static int Sign(int PaymentTypeNo) {
            switch (PaymentTypeNo) {
                // This is the same mapping for a payment type given as its integer value.
                case ((int)(BudgetBusiness.EPaymentType.Income)):
                    return 1;
                case ((int)(BudgetBusiness.EPaymentType.Expenses)):
                    return -1;
                default:
                    return 0;
            }
        }
        
        public static List<DateTime> GetMonthDates(DateTime StartDate, DateTime EndDateIncl) {
            List<DateTime> Dates = new List<DateTime>();
            // Each date is one month after the previous one. Because the result of AddMonths feeds
            // the next step, a start on the 31st is clamped to a shorter month's last day and
            // stays on that day afterwards.
            for (; (StartDate <= EndDateIncl); StartDate = StartDate.AddMonths(1)) {
                Dates.Add(StartDate);
            }
            // When EndDateIncl is the last day of a month, the next month's date is added as a
            // closing boundary. A start on the first of a month with an end on the last day two
            // months later gives four dates bounding three months. This also applies when the loop
            // added nothing.
            if ((EndDateIncl.AddDays(1).Day == 1)) {
                Dates.Add(StartDate);
            }
            return Dates;
        }
        
        public static List<DateTime> GetMonthDates(float nMonthsBefore, float nMonthsAfter, DateTime FirstDate) {
            int nBefore = 0;
            // A value of exactly 0.5 means "up to tomorrow" rather than a month count. Other
            // fractions are truncated; for example, 2.7 becomes 2.
            if ((nMonthsBefore != 0.5)) {
                nBefore = ((int)(nMonthsBefore));
            }
            int nAfter = 0;
            if ((nMonthsAfter != 0.5)) {
                nAfter = ((int)(nMonthsAfter));
            }
            // StartDate is the first of the month nBefore months before today.
            DateTime StartDate = DateTime.Today.AddMonths(-nBefore).AddDays((1 - DateTime.Today.AddMonths(-nBefore).Day));
            DateTime EndDate = System.DateTime.Today.AddMonths(nAfter);
            if ((nMonthsAfter != 0.5)) {
                // StartDate.Day is 1 here, so this adds no days. EndDate simply moves one more
                // month past today plus nAfter months.
                EndDate = EndDate.AddDays((1 - StartDate.Day)).AddMonths(1);
            }
            // A later FirstDate replaces the start. It is moved up to the first of the next month
            // unless it already falls on a first.
            if ((FirstDate > StartDate)) {
                StartDate = FirstDate;
                if ((StartDate.Day > 1)) {
                    StartDate = StartDate.AddDays((1 - StartDate.Day)).AddMonths(1);
                }
            }
            // EndDate is exclusive, so a day is taken off before calling the inclusive overload.
            List<DateTime> Dates = GetMonthDates(StartDate, EndDate.AddDays(-1));
            // With the 0.5 sentinel, the first boundary becomes tomorrow instead of the start of
            // the month.
            if ((nMonthsBefore == 0.5)) {
                Dates[0] = System.DateTime.Today.AddDays(1);
            }
            // With the 0.5 sentinel, the last boundary becomes tomorrow, so the list ends at the
            // current date.
            if ((nMonthsAfter == 0.5)) {
                Dates[(Dates.Count - 1)] = System.DateTime.Today.AddDays(1);
            }
            // A single date is duplicated, so any non-empty result has at least two boundaries and
            // describes a range.
            if ((Dates.Count == 1)) {
                Dates.Add(Dates[0]);
            }
            return Dates;
        }
        
        public static float CalcTotal(float[] Totals) {
            float Total = 0;
            // The values are summed in single precision, and an empty array gives 0. The cast
            // leaves each value as it is, since T is already a float.
            foreach (float T in Totals) {
                System.Single TFloat = ((float)(T));
                Total = (Total + TFloat);
            }
            return Total;
        }

        /// <summary>
        ///Finds the later of dates on Budget and Current Date. Expects Budget date>1/7/2008.
        ///If the budget date is not on a date boundary, adjusts timing appropriately.
        ///If DateRange is specified these dates are broken into period boundaries.
        ///If DateRange is not specified, an arbitrary number of hisotry and future dates are returned.
        ///</summary>
        public static List<DateTime> GetDates(ref EPeriodicity Periodicity, ref short nPeriods, 
                    ref DateTime PeriodOneStartDate, float PreviousPeriodNo, float FuturePeriodNo, bool AllowHistoryDates, 
                    DateTime MinDate, bool OnBoundary, DateRange dr) {
            bool FullPeriods_unUsed;
            // Same as the full overload, except that the FullPeriods flag is discarded.
            return GetDates(ref Periodicity, ref nPeriods, ref PeriodOneStartDate, PreviousPeriodNo, FuturePeriodNo, AllowHistoryDates, MinDate, OnBoundary, out FullPeriods_unUsed, dr);
        }

        /// <summary>
        ///Finds the later of dates on Budget and Current Date. Expects Budget date>1/7/2008.
        ///If the budget date is not on a date boundary, adjusts timing appropriately.
        ///If DateRange is specified these dates are broken into period boundaries.
        ///If DateRange is not specified, an arbitrary number of hisotry and future dates are returned.
        ///Checks whether period parameters are suitable for display. If not automatically fits period in.
        ///nPeriods are changed and FullPeriods specifies if they are.
        ///</summary>
        public static List<DateTime> GetDates(ref EPeriodicity Periodicity, 
            ref short nPeriods,// this is intent out as we sometiems replace them (ie trandate range daily)
                    ref DateTime PeriodOneStartDate, float PreviousPeriodNo, float FuturePeriodNo, bool AllowHistoryDates, 
                    DateTime MinDate, bool OnBoundary, out bool FullPeriods, DateRange dr) {
            DateTime BudgetDate_tmp = System.DateTime.Today;
            // BudgetDate becomes the first step of the PeriodOneStartDate grid on or after
            // tomorrow. Every list below is built from this anchor.
            DateTime BudgetDate = GetDateOnorAfterDate(BudgetDate_tmp.AddDays(1), PeriodOneStartDate, ((byte)(nPeriods)), Periodicity);
            // Only Monthly, Quarterly and Yearly are snapped to calendar boundaries. Other
            // periodicities fall through the switch unchanged, but the call after it still runs.
            if (OnBoundary) {
                switch (Periodicity) {
                    case EPeriodicity.Monthly:
                        if ((BudgetDate.Day != 1)) {
                            BudgetDate = BudgetDate.AddDays((1 - BudgetDate.Day)).AddMonths(1);
                        }
                        break;
                    case EPeriodicity.Quarterly:
                        if ((BudgetDate.Day != 1)) {
                            BudgetDate = BudgetDate.AddDays((1 - BudgetDate.Day)).AddMonths(1);
                        }
                        // Round up to quarter
                        int q = 0;
                        // q starts as the month's remainder mod 3 and becomes the number of months
                        // to the next quarter start. For example, February moves to April and
                        // March moves to April.
                        System.Math.DivRem(BudgetDate.Month, 3, out q);
                        q = (4 - q) % 3;
                        // Only months 1, 4, 7 and 10 give q = 0, so those months are the quarter
                        // starts left where they are.
                        if ((q != 0)) {
                            BudgetDate = BudgetDate.AddMonths(q);
                        }
                        break;
                    case EPeriodicity.Yearly:
                        // round up to day one of the month
                        if ((BudgetDate.Day != 1)) {
                            BudgetDate = BudgetDate.AddDays((1 - BudgetDate.Day)).AddMonths(1);
                        }
                        // Round up to the year (this could take 11 months)
                        if ((BudgetDate.Month != 1)) {
                            // A first of the month other than January moves to the first of
                            // January in the following year.
                            BudgetDate = BudgetDate.AddMonths((1 - BudgetDate.Month)).AddYears(1);
                        }
                        break;
                }
                // The rounded date becomes the new anchor. The result is the earliest step of that
                // grid that is not before tomorrow, which can move back whole steps if the
                // rounding went further than one step.
                BudgetDate = GetDateOnorAfterDate(DateTime.Today.AddDays(1), BudgetDate, ((byte)(nPeriods)), Periodicity);
            }
            List<DateTime> Dates = new List<DateTime>();
            // With a DateRange, the list holds the range's start, every grid step after the start
            // and before the exclusive end, and the end. Periodicity and nPeriods are left
            // unchanged.
            if (!((dr == null))) {
                // Without OnBoundary, the start is always included. With it, the start is included
                // only when it is not after the first grid step on or after it.
                if ((!(OnBoundary) 
                            || (dr.StartDate <= GetDateOnorAfterDate(dr.StartDate, BudgetDate, ((byte)(nPeriods)), Periodicity)))) {
                    Dates.Add(dr.StartDate);
                }
                // Adding a day means a start that lies on the grid is not listed twice.
                DateTime NewDate = GetDateOnorAfterDate(dr.StartDate.AddDays(1), BudgetDate, ((byte)(nPeriods)), Periodicity);
                for (; (NewDate < dr.EndDateExcl); ) {
                    Dates.Add(NewDate);
                    NewDate = GetDateOnorAfterDate(NewDate.AddDays(1), BudgetDate, ((byte)(nPeriods)), Periodicity);
                }
                // The exclusive end is appended under the same rule as the start, so consecutive
                // dates bound each period.
                if ((!(OnBoundary) 
                            || (dr.EndDateExcl <= GetDateOnorAfterDate(dr.EndDateExcl, BudgetDate, ((byte)(nPeriods)), Periodicity)))) {
                    Dates.Add(dr.EndDateExcl);
                }
                // A range always reports FullPeriods as false.
                FullPeriods = false;
                return Dates;
            }
            int nUpperPeriods = 0;
            // PreviousPeriodNo 0.5 becomes -1, so the loop stops at step 0 and no history steps
            // are generated. Other values are truncated to whole steps.
            if ((PreviousPeriodNo != 0.5)) {
                nUpperPeriods = ((int)(PreviousPeriodNo));
            }
            else {
                nUpperPeriods = -1;
            }
            int nLowerPeriods = 0;
            // FuturePeriodNo 0.5 gives 0 future steps. The last boundary is then adjusted to
            // tomorrow further down.
            if ((FuturePeriodNo != 0.5)) {
                nLowerPeriods = ((int)(FuturePeriodNo));
            }
            // The steps run from nLowerPeriods down to −nUpperPeriods − 1. For example, Previous 2
            // and Future 3 give steps 3 down to −3, which is seven dates around BudgetDate.
            for (int j = nLowerPeriods; (j 
                        >= (-nUpperPeriods - 1)); j = (j - 1)) {
                DateTime tempDate = GetDate(BudgetDate, j, nPeriods, Periodicity);
                if ((tempDate 
                            < MinDate)) {
                    // The steps run from later to earlier, so the first date before MinDate ends
                    // the loop. All remaining steps would be earlier still.
                    break;
                }
                if ((!(AllowHistoryDates) 
                            && (tempDate 
                            < System.DateTime.Today.AddDays(1)))) {
                    // When history is not allowed, dates before tomorrow are skipped, but later
                    // steps have already been added.
                    continue;
                }
                // Inserting at the front turns the descending loop into an ascending list.
                Dates.Insert(0, tempDate);
            }
            FullPeriods = false;
            // An empty list returns with FullPeriods false, before the checks below read Dates[0].
            if ((Dates.Count == 0)) {
                return Dates;
            }
            // With the 0.5 sentinel, PeriodOneStartDate is added as the opening boundary unless
            // the list already starts there.
            if (((PreviousPeriodNo == 0.5) 
                        && (Dates[0] 
                        != PeriodOneStartDate))) {
                Dates.Insert(0, PeriodOneStartDate);
            }
            // When the last boundary lies beyond tomorrow, it is cut back to tomorrow. The
            // caller's Periodicity becomes Daily and nPeriods becomes the day count between the
            // first and last boundary; for example, 10 when the first date is ten days before
            // tomorrow.
            if ((FuturePeriodNo == 0.5)) {
                if ((Dates[(Dates.Count - 1)] 
                            > System.DateTime.Today.AddDays(1))) {
                    Dates[(Dates.Count - 1)] = System.DateTime.Today.AddDays(1);
                    Periodicity = BudgetBusiness.EPeriodicity.Daily;
                    nPeriods = ((short)((Dates[(Dates.Count - 1)] - Dates[0]).Days));
                    FullPeriods = false;
                    return Dates;
                }
            }
            // FullPeriods is true only here: no DateRange was given, the list is not empty, and no
            // boundary was cut to tomorrow.
            FullPeriods = true;
            return Dates;
        }
        
        public static float GetFactor(EPeriodicity DateRangePeriodicity, short DateRangenPeriods, 
                    EPeriodicity ResultPeriodicity, short ResultnPeriods) {
            // A zero-length date range returns 0 instead of dividing by zero.
            if ((DateRangenPeriods == 0)) {
                return 0;
            }
            if ((DateRangePeriodicity == ResultPeriodicity)) {
                // With the same periodicity, the factor is a plain ratio of counts. For example, a
                // 3-period range and a 1-period result give 1/3.
                return (((float)(ResultnPeriods)) / ((float)(DateRangenPeriods)));
            }
            else {
                // Otherwise the counts are scaled by periods per year. With per-year counts of 12
                // for the range and 52 for the result, 2 range periods and 1 result period give
                // 12/52 × 1/2 ≈ 0.115.
                return ((((float)(Period_nPeriodsPerYear(DateRangePeriodicity))) / ((float)(Period_nPeriodsPerYear(ResultPeriodicity)))) 
                            * ResultnPeriods / DateRangenPeriods);
            }
        }
        
        public static float GetFactor(string DateRangePeriodicity, short DateRangenPeriods, EPeriodicity ResultPeriodicity, 
                    short ResultnPeriods) {
            // The range's periodicity code is converted with PeriodicitiesDataTable.Periodicity
            // before the enum overload runs.
            return GetFactor(BudgetBusiness.BudDS.PeriodicitiesDataTable.Periodicity(DateRangePeriodicity), DateRangenPeriods, 
                ResultPeriodicity, ResultnPeriods);
        }
        
        /// <summary>
        ///Takes a list of dates, the start and end are endendpoints. The result is the start and end dates.
        ///Add a day and your have a daterange of nDays;
        ///</summary>
        public static DateTime[] GetDateRange(List<DateTime> Dates) {
            DateTime[] ReturnValue = new DateTime[2];
            // An empty list throws on Dates[0].
            ReturnValue[0] = Dates[0];
            // A single date becomes a one-day range ending the next day. Otherwise the result is
            // the first and last dates.
            if ((Dates.Count == 1)) {
                ReturnValue[1] = ReturnValue[0].AddDays(1);
            }
            else {
                ReturnValue[1] = Dates[(Dates.Count - 1)];
            }
            return ReturnValue;
        }
        
        /// <summary>
        /// Unlike AddCondition, neither side is put in parentheses, so an operand containing OR
        /// groups by the filter language's own precedence.
        /// </summary>
        public static string AddFilter(string Filter, string NewFilter) {
            if ((Filter == "")) {
                return NewFilter;
            }
            if ((NewFilter == "")) {
                return Filter;
            }
            return (Filter + (" and " + NewFilter));
        }
        
        public static string DescribeDate(DateTime DateFrom) {
            // A single date is described as a range that starts and ends on that date.
            return DescribeDateRange(DateFrom, DateFrom);
        }
        
        public static string DescribeDateRangePeriod(DateTime DateFrom, DateTime DateTo) {
            DateRange d = new DateRange(DateFrom, DateTo);
            int nPeriods = d.nPeriods;
            // A single period gives the bare enum name. Otherwise the count is followed by a space
            // and the enum name with an s appended.
            if ((nPeriods == 1)) {
                return d.Periodicity.ToString();
            }
            else {
                return (((int)(nPeriods)).ToString() + (" " + (d.Periodicity.ToString() + "s")));
            }
        }
    }
}
