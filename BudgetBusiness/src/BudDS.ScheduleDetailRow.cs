/*
 * Extends a typed DataSet with extra behaviour for its schedule-detail table and rows. The table's
 * static method builds the XML schema type for the table and adds the dataset schema to a schema
 * set unless a schema that compares equal byte by byte is already there. The row class derives
 * display text, due-soon status and category flags. It copies values from its parent schedule row
 * and category, clones another detail row along with any transfer counterpart, and computes
 * seasonal factors. Its three debt solvers share one path: EarliestDebtRegenDate, then the
 * schedule's repayment date, then GetEffectiveBalance, then either a field is set and an empty
 * string is returned, or a message beginning "Cannot calculate" is returned.
 */
using System;

namespace BudgetBusiness {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class BudDS : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ScheduleDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Builds a complex type whose sequence holds two lax wildcards, one for the XML Schema
            /// namespace that may occur any number of times and one for the diffgram namespace that
            /// must occur at least once. Two fixed attributes carry the dataset namespace and the
            /// table type name. As a side effect, it makes sure xs holds the dataset's own schema.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A throwaway dataset instance is created only to read its Namespace and its
                // serializable schema.
                BudDS ds = new BudDS();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                // decimal.MaxValue stands for an unbounded maximum occurrence count.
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
                attribute2.FixedValue = "ScheduleDetailDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // Schemas are compared by their serialized bytes, so a schema already loaded under
                // the same target namespace is not added a second time.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            // Truncating s2 before each write stops bytes from a longer, earlier
                            // schema from being left behind and skewing the length test.
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // Both streams advance in step until a read pair differs or s1
                                // runs out. Reaching the end of s1 is treated as a match, and the
                                // type is returned without adding anything.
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
                        // The finally block closes both buffers on the early return and on the
                        // fall-through path alike.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Reached when the namespace is absent or no stored schema matched, so the dataset
                // schema is registered before the type is returned.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ScheduleDetailRow : global::System.Data.DataRow {

            /// <summary>
            /// A one-shot flag that the GivePositiveWarning getter reads and then clears.
            /// </summary>
            internal bool NeedsPositiveWarning;
            internal bool BeingChangedWithOtherDetail;
            /// <summary>
            /// Set by CopyPaymentTypeFromCategory to the category that was last applied.
            /// </summary>
            internal CategoryRow PreviousCategory;
            internal AccountRow PreviousAccount;
            /// <summary>
            /// CalcSeason divides by this sum of the monthly factors when it normalises a seasonal
            /// amount.
            /// </summary>
            internal float TotalSeasonalFactors;
            
            private ScheduleDetailDataTable tableScheduleDetail;

            /// <summary>
            /// This getter has a side effect: it returns true once for each time the flag is
            /// raised, then false until NeedsPositiveWarning is set again.
            /// </summary>
            public bool GivePositiveWarning {
                get {
                    if (this.NeedsPositiveWarning) {
                        this.NeedsPositiveWarning = false;
                        return true;
                    }
                    return false;
                }
            }
            
            /// <summary>
            /// A PaymentTypeID of "" maps to Expenses; any other value is resolved through
            /// PaymentTypeDataTable.PaymentType.
            /// </summary>
            public EPaymentType PaymentType {
                get {
                    if (this.PaymentTypeID == "") {
                        return EPaymentType.Expenses;
                    } else {
                        return PaymentTypeDataTable.PaymentType(this.PaymentTypeID);
                    }
                }
            }
            
            public bool IsTransfer {
                get {
                    // A row with no category is never a transfer.
                    if ((this.CategoryRow == null)) {
                        return false;
                    }
                    return this.CategoryRow.IsTransfer;
                }
            }
            
            public string FullDescription {
                get {
                    BudDS ds = ((BudDS)(this.Table.DataSet));
                    // The format "#,##0.00 " ends in a space, so 1234.5 becomes "1,234.50 " and
                    // FreqDescription follows after that space.
                    string desc = this.CategoryPlusDescription + " " + ds.Currency + this.Amount.ToString("#,##0.00 ") + this.FreqDescription;
                    // The reference is appended in brackets only when the column holds a value.
                    if (!this.IsReferenceNull()) {
                        return desc + "[" + this.Reference + "]";
                    }
                    return desc;
                }
            }
            
            /// <summary>
            /// When blnPositive is set, the absolute amount is shown, so -45 becomes "45.00 ". A
            /// null CategoryPlusDescription leaves the text starting with the separating space.
            /// </summary>
            public string SummaryDescription(bool blnPositive) {
                string desc = "";
                if (!this.IsCategoryPlusDescriptionNull()) {
                    desc = this.CategoryPlusDescription.Trim();
                }
                BudDS ds = ((BudDS)(this.Table.DataSet));
                if (blnPositive) {
                    desc += (" " + ds.Currency + System.Math.Abs(this.Amount).ToString("#,##0.00 "));
                } else {
                    desc += (" " + ds.Currency + this.Amount.ToString("#,##0.00 "));
                }
                return desc;
            }
            
            public bool IsDueSoon {
                get {
                    BudDS ds = ((BudDS)(this.Table.DataSet));
                    // Excluded and non-current rows are never due soon.
                    if (!this.Include) {
                        return false;
                    }
                    if (this.NotCurrent) {
                        return false;
                    }
                    // A once-only schedule is due soon only when its next date falls strictly
                    // after today and strictly before today plus 14 days.
                    if (this.ScheduleRow.OnceOnly) {
                        return ((this.ScheduleRow.NextDate < System.DateTime.Today.AddDays(14)) 
                                    && (this.ScheduleRow.NextDate > System.DateTime.Today));
                    }
                    // Handle Regular
                    if ((((this.CategoryRow.IsRegular 
                                    && (this.Reference != "AP")) 
                                    && (this.Reference != "DD")) 
                                    && (this.Amount != 0))) {
                        // StartDate is the first schedule occurrence after PlanningDate.
                        System.DateTime StartDate = BudDS.GetDateOnorAfterDate(ds.PlanningDate.AddDays(1), this.ScheduleRow.NextDate, this.ScheduleRow.nPeriods, this.ScheduleRow.Periodicity);
                        // Stepping back from the day before StartDate gives the previous
                        // occurrence, so tspan spans exactly one period.
                        System.DateTime prevStartDate = BudDS.GetDateOnorBeforeDate(StartDate.AddDays(-1), StartDate, this.ScheduleRow.nPeriods, this.ScheduleRow.Periodicity);
                        System.TimeSpan tspan = (StartDate - prevStartDate);
                        // A row with periodicity "O" whose NextDate lies before the previous
                        // occurrence has nothing pending.
                        if ((this.Periodicity == "O") 
                                    && (this.NextDate < prevStartDate)) {
                            return false;
                        }
                        // A detail that stopped before the previous occurrence is not due.
                        if (!this.IsLastDateNull() && this.LastDate < prevStartDate) {
                            return false;
                        }
                        // The row counts as due from the last quarter of the period before
                        // StartDate onward. The division is on integers: a 30-day span gives 30/4
                        // = 7, so the row is due from 7 days before StartDate.
                        if (StartDate.AddDays(-tspan.Days/4) <= System.DateTime.Today) {
                            return true;
                        }
                    }
                    return false;
                }
            }
            
            public bool IsJournal {
                get {
                    // AccountRow is read without a null check, so the row must have an account.
                    return (this.AccountRow.AccountType == EAccountType.Journal);
                }
            }
            
            public bool IsInterest {
                get {
                    if ((this.CategoryRow == null)) {
                        return false;
                    }
                    // The test is a substring test against "IC", so a CategoryDebtID of "I" or "C"
                    // counts as interest.
                    return "IC".Contains(this.CategoryRow.CategoryDebtID);
                }
            }
            
            /// <summary>
            /// Does nothing when there is no category. Otherwise it writes PaymentTypeID only when
            /// it differs from the category's, then records the category in PreviousCategory.
            /// </summary>
            internal void CopyPaymentTypeFromCategory() {
                if (this.IsCategoryIDNull()) {
                    return;
                }
                if ((this.PaymentTypeID != this.CategoryRow.PaymentTypeID)) {
                    this.PaymentTypeID = this.CategoryRow.PaymentTypeID;
                }
                this.PreviousCategory = this.CategoryRow;
            }
            
            /// <summary>
            /// Returns true in only two cases: the detail has "T" while the category has neither
            /// "T" nor "S", or the detail has "S" while the category does not. A missing category,
            /// equal ids or an empty detail id all give false.
            /// </summary>
            internal bool IsDifferentPaymentType() {
                if (this.IsCategoryIDNull()) {
                    return false;
                }
                if ((this.PaymentTypeID == this.CategoryRow.PaymentTypeID)) {
                    return false;
                }
                if ((this.PaymentTypeID == "")) {
                    return false;
                }
                if (((this.PaymentTypeID == "T") 
                            && (this.CategoryRow.PaymentTypeID != "T") 
                            && (this.CategoryRow.PaymentTypeID != "S"))) {
                    return true;
                }
                if (((this.PaymentTypeID == "S") 
                            && (this.CategoryRow.PaymentTypeID != "S"))) {
                    return true;
                }
                return false;
            }
            
            internal void CopyDataFromSchedule() {
                // NextDate becomes the schedule's first occurrence after today that lies within
                // the schedule's date range.
                NextDate = this.ScheduleRow.GetDateOnorAfterDateWithinDates(System.DateTime.Today.AddDays(1));
                this.CalcFreqDescription();
                // Each copied field is assigned only when it differs, and null PartyID or nPeriods
                // values on the schedule are copied across as nulls.
                if ((this.Reference != this.ScheduleRow.Reference)) {
                    this.Reference = this.ScheduleRow.Reference;
                }
                if ((this.Description != this.ScheduleRow.Description)) {
                    this.Description = this.ScheduleRow.Description;
                }
                if (this.ScheduleRow.IsPartyIDNull()) {
                    this.SetPartyIDNull();
                } else {
                    this.PartyID = this.ScheduleRow.PartyID;
                }
                if ((this.IsPeriodicityNull() || (this.Periodicity != this.ScheduleRow.Periodicity))) {
                    this.Periodicity = this.ScheduleRow.Periodicity;
                }
                if (this.ScheduleRow.IsnPeriodsNull()) {
                    this.SetnPeriodsNull();
                } else if ((this.IsnPeriodsNull() || (this.ScheduleRow.nPeriods != this.nPeriods))) {
                    this.nPeriods = this.ScheduleRow.nPeriods;
                }
            }
            
            public float TotalSeasons {
                get {
                    return this.TotalSeasonalFactors;
                }
            }
            
            /// <summary>
            /// CategoryID is copied first because IsTransfer, used below, reads the category
            /// through CategoryRow.
            /// </summary>
            internal void Clone(ScheduleDetailRow sd1) {
                this.CategoryID = sd1.CategoryID;
                this.DetailDescription = sd1.DetailDescription;
                this.AccountID = sd1.AccountID;
                if (!sd1.IsInterestRateNull()) {
                    this.InterestRate = sd1.InterestRate;
                }
                this.Amount = sd1.Amount;
                // For a transfer, the counterpart detail in this schedule is updated, or created
                // and added to the table if none exists. It receives the negated amount (100
                // becomes -100) and the account taken from sd1's own counterpart, then gets the
                // same recalculation sequence as this row.
                if (this.IsTransfer) {
                    ScheduleDetailRow sd2 = this.ScheduleRow.OtherPartOfTransfer(this);
                    if ((sd2 == null)) {
                        BudDS ds = ((BudDS)(this.Table.DataSet));
                        sd2 = ds.ScheduleDetail.NewScheduleDetailRow();
                        ds.ScheduleDetail.Rows.Add(sd2);
                        sd2.CategoryID = sd1.CategoryID;
                    }
                    sd2.Amount = -sd1.Amount;
                    sd2.AccountID = sd1.ScheduleRow.OtherPartOfTransfer(sd1).AccountID;
                    sd2.CalcAmounts();
                    sd2.CopyDataFromSchedule();
                    sd2.CopyPaymentTypeFromCategory();
                    sd2.CalcSeasons();
                    sd2.CalcFreqDescription();
                    sd2.CalcAmountPerPeriod();
                }
                // The per-period amount is computed here, and CalcAmounts, the schedule copy and
                // the payment-type copy follow once Include and ScenarioID are in place.
                this.CalcAmountPerPeriod();
                this.Include = sd1.Include;
                if (!sd1.IsScenarioIDNull()) {
                    this.ScenarioID = sd1.ScenarioID;
                }
                this.CalcAmounts();
                this.CopyDataFromSchedule();
                this.CopyPaymentTypeFromCategory();
                this.SeasonalFixed = sd1.SeasonalFixed;
                // Monthly factors sit in columns "M1" to "M12". Only non-null source values are
                // copied, so a null in sd1 leaves this row's existing factor unchanged.
                for (int i = 1; (i <= 12); i++) {
                    if (!sd1.IsNull(("M" + i.ToString()))) {
                        this["M" + i.ToString()] = sd1["M" + i.ToString()];
                    }
                }
                // Seasons and the frequency text are recalculated last, after every input they
                // depend on has been copied.
                this.CalcSeasons();
                this.CalcFreqDescription();
            }
            
            /// <summary>
            /// Returns 1 for a row that is not seasonal, unless the other part of its transfer or
            /// journal is seasonal, in which case that part's factor is used.
            /// </summary>
            public float CalcSeason(System.DateTime FromDate, System.DateTime PeriodEndDate) {
                float seas = 1;
                if (this.IsSeasonal) {
                    // regular and seasonal
                    // add up the factors
                    int cntr = 0;
                    seas = 0;
                    // Month steps start at FromDate and stop before PeriodEndDate. The factor for
                    // each month visited is summed, and cntr counts the months.
                    for (System.DateTime d1 = FromDate; (d1 < PeriodEndDate); d1 = d1.AddMonths(1)) {
                        cntr = (cntr + 1);
                        // The unboxing cast requires each Mn column to hold a float.
                        seas = (seas + ((float)(this["M" + d1.Month.ToString()])));
                    }
                    // account for varying number of factors for different amounts in a split, and adjust for period length
                    seas = (((seas / cntr) 
                                / this.TotalSeasonalFactors * 12));
                } else if (this.IsTransfer) {
                    // use same seasonal adjustment as other transfer part
                    ScheduleDetailRow sdOther = this.ScheduleRow.OtherPartOfTransfer(this);
                    if ((sdOther != null) 
                                && sdOther.IsSeasonal) {
                        // The counterpart is already known to be seasonal, so the recursive call
                        // takes the seasonal branch and does not bounce back.
                        return sdOther.CalcSeason(FromDate, PeriodEndDate);
                    }
                } else if (this.IsJournal) {
                    // use seasonal adjustment of other part of journal if not transfer
                    ScheduleDetailRow sdOther = this.ScheduleRow.OtherPartOfJournal(this);
                    if ((sdOther != null) 
                                && sdOther.IsSeasonal) {
                        return sdOther.CalcSeason(FromDate, PeriodEndDate);
                    }
                }
                return seas;
            }
            
            /// <summary>
            /// Returns 0 for non-debt categories, for a missing or zero last known balance, and for
            /// a schedule with no periods per year. Otherwise it gives the account's open balance
            /// at the next repayment after today, or at the schedule's first date if that is later,
            /// provided the account is active then.
            /// </summary>
            public float CurrentBalance() {
                if (!this.CategoryRow.IsDebtWithBalance) {
                    return 0;
                }
                AccountRow ar1 = this.CategoryRow.AccountRowByAccount_CategoryOther;
                if ((ar1.IsLastKnownBalanceNull() || (ar1.LastKnownBalance == 0))) {
                    return 0;
                }
                if ((this.ScheduleRow.nPeriodsPerYear == 0)) {
                    return 0;
                }
                System.DateTime repayDate = this.ScheduleRow.GetDateOnorAfterDate(System.DateTime.Today.AddDays(1));
                if (((!this.ScheduleRow.IsFirstDateNull() 
                            && (this.ScheduleRow.FirstDate > repayDate)))) {
                    repayDate = this.ScheduleRow.FirstDate;
                }
                if (ar1.IsActiveDebtOrInvest(repayDate)) {
                    return ar1.GetOpenBalance(repayDate);
                }
                return 0;
            }
            
            public System.DateTime EarliestDebtRegenDate() {
                return this.EarliestDebtRegenDate(true);
            }
            
            /// <summary>
            /// The result starts at the account's earliest balance date. If the last known date L
            /// is on or after it, the result moves to the day after L. When WithStart is set, a
            /// later schedule FirstDate wins.
            /// </summary>
            public System.DateTime EarliestDebtRegenDate(bool WithStart) {
                BudDS ds = ((BudDS)(this.Table.DataSet));
                AccountRow ar1 = this.CategoryRow.AccountRowByAccount_CategoryOther;
                System.DateTime regen = ar1.EarliestBalanceDate();
                if (((!ar1.IsLastKnownDateNull() 
                            && (ar1.LastKnownDate >= regen)))) {
                    regen = ar1.LastKnownDate.AddDays(1);
                }
                if (((WithStart 
                            && (!this.ScheduleRow.IsFirstDateNull() 
                            && (this.ScheduleRow.FirstDate > regen))))) {
                    regen = this.ScheduleRow.FirstDate;
                }
                return regen;
            }
            
            /// <summary>
            /// Acts only when StartDate is on or before PlanningDate. It deletes generated
            /// transactions for this row's category alone, from the day before StartDate up to
            /// PlanningDate.
            /// </summary>
            public void ClearPayments(BudDS ds, System.DateTime StartDate) {
                if ((StartDate <= ds.PlanningDate)) {
                    System.Collections.Generic.List<short> CategIDs = new System.Collections.Generic.List<short>();
                    CategIDs.Add(this.CategoryID);
                    System.DateTime repayDate = ds.PlanningDate;
                    ds.DeleteGeneratedTransactions(StartDate.AddDays(-1), ds.PlanningDate, false, false, true, CategIDs);
                }
            }
            
            /// <summary>
            /// Uses the same window and single-category filter as ClearPayments, deletes and then
            /// regenerates, and returns whether that happened.
            /// </summary>
            public bool RegenerateRepayments(BudDS ds,System. DateTime StartDate) {
                if ((StartDate <= ds.PlanningDate)) {
                    System.Collections.Generic.List<short> CategIDs = new System.Collections.Generic.List<short>();
                    CategIDs.Add(this.CategoryID);
                    System.DateTime repayDate = ds.PlanningDate;
                    ds.DeleteGeneratedTransactions(StartDate.AddDays(-1), ds.PlanningDate, false, false, true, CategIDs);
                    ds.GenerateTransactions(StartDate.AddDays(-1), repayDate, true, true, true, CategIDs, false, false);
                    return true;
                }
                return false;
            }
            
            /// <summary>
            /// On success it sets InterestRate and returns an empty string; otherwise it returns a
            /// reason. RegenDate always receives the regeneration date when the guards pass.
            /// </summary>
            public string SetInterestRate(ref System.DateTime RegenDate) {
                string ret = "Cannot calculate Interest rate ";
                if ((this.Amount == 0)) {
                    return (ret + "with a zero payment amount");
                }
                if ((this.IsCategoryIDNull() || this.CategoryRow.IsOtherAccountIDNull())) {
                    return ret;
                }
                AccountRow ar1 = this.CategoryRow.AccountRowByAccount_CategoryOther;
                if ((ar1.IsLastKnownBalanceNull() || (ar1.LastKnownBalance == 0))) {
                    return (ret + "without a balance");
                }
                if ((this.ScheduleRow.nPeriodsPerYear == 0)) {
                    return (ret + "without a period");
                }
                // Every category except interest-only needs a LastDate after today, because the
                // rate is fitted to the span ending there.
                if ((this.CategoryRow.CategoryDebt != ECategoryDebt.DebtInterestOnly)) {
                    // repayment loans require a pre-determined period
                    if ((this.ScheduleRow.IsLastDateNull() || (this.ScheduleRow.LastDate <= System.DateTime.Today))) {
                        return (ret + "without a future stop date.");
                    }
                }
                BudDS ds = ((BudDS)(this.Table.DataSet));
                RegenDate = this.EarliestDebtRegenDate();
                System.DateTime repayDate = this.ScheduleRow.GetDateOnorAfterDate(RegenDate);
                float Bal = this.GetEffectiveBalance(this.CategoryRow, ar1, this.ScheduleRow, repayDate, RegenDate);
                // For interest-only debt the rate is Amount / Bal * periods per year * 100,
                // rounded to 2 places. For example, -50 / -10000 * 1200 = 6.00.
                if ((this.CategoryRow.CategoryDebt == ECategoryDebt.DebtInterestOnly)) {
                    this.InterestRate = ((float)(Math.Round((double)(((this.Amount / Bal) 
                                        * (this.ScheduleRow.nPeriodsPerYear * 100))), 2)));
                    return "";
                }
                // prevStopDate is the last occurrence on or before LastDate, and prevStartDate is
                // the last occurrence before repayDate; the rate searches count periods between
                // the two.
                System.DateTime prevStopDate = this.ScheduleRow.GetDateOnorBeforeDate(this.ScheduleRow.LastDate);
                System.DateTime prevStartDate = this.ScheduleRow.GetDateOnorBeforeDate(repayDate.AddDays(-1));
                if ((this.CategoryRow.CategoryDebt != ECategoryDebt.Debt)) {
                    return ret;
                }
                // repayment loan
                float Return = this.Amount;
                // Return is the payment size with its sign removed.
                if ((Return < 0)) {
                    Return = (Return * -1);
                }
                double nPeriods;
                float Rate;
                float nPerYr;
                nPerYr = this.ScheduleRow.nPeriodsPerYear;
                // For periodicities "W" and "F", nPerYr is scaled by 365.25/7/52, so 52 becomes
                // about 52.18.
                if (((this.ScheduleRow.Periodicity == "W") 
                            || (this.ScheduleRow.Periodicity == "F"))) {
                    nPerYr = ((float)((nPerYr * 365.25) / 7 / 52));
                }
                try {
                    // Only a negative effective balance is accepted; it is then negated so that
                    // Bal is the positive amount owed.
                    if ((Bal > 0)) {
                        return (ret + "with a positive balance @" + RegenDate.ToString("dd MMM yyyy"));
                    }
                    Bal = (Bal * -1);
                    nPeriods = 0;
                    // find rate that gives a reasonable period length between stop dates
                    for (Rate = 0; (Rate < 100); Rate++) {
                        double ip = ((Rate / 100) / nPerYr);
                        nPeriods = Math.Log((Return / (Return - (Bal * ip))));
                        nPeriods = Math.Round((nPeriods / Math.Log((1 + ip))), 1);
                        nPeriods = Math.Ceiling(nPeriods);
                        // At 0% the logarithm formula divides by ln(1) = 0, so the count is taken
                        // as Bal/Return instead: 1200/100 = 12, and 1200/110 = 10.909 rounds up to
                        // 11.
                        if ((Rate == 0)) {
                            // if 0% interest, just find starting date
                            nPeriods = (Bal / Return);
                            if ((Math.Round((nPeriods - ((int)(nPeriods))), 3) == 0)) {
                                nPeriods = ((int)(nPeriods));
                            } else {
                                nPeriods = Math.Ceiling(nPeriods);
                            }
                        }
                        if (((nPeriods != double.NaN) 
                                    && (this.ScheduleRow.GetDate(prevStartDate, ((int)(nPeriods))) > prevStopDate))) {
                            break;
                        }
                    }
                    // When the very first rate already overshoots, the code checks whether a zero
                    // rate fits. It steps up to 1000 periods from repayDate to find prevStopDate,
                    // accepts 0 if Bal/(n+1) ≤ Return, and otherwise reports that minimum payment,
                    // for example 1200/12 = 100.
                    if ((Rate == 0)) {
                        // interest rate is 0
                        nPeriods = 1;
                        while ((nPeriods <= 1000)) {
                            if ((this.ScheduleRow.GetDate(repayDate, ((int)(nPeriods))) == prevStopDate)) {
                                if ((Math.Round((Bal / (nPeriods + 1)), 2) <= Return)) {
                                    this.InterestRate = 0;
                                    return "";
                                }
                                return (ret + "because repayment needs to be at least " 
                                            + (ds.Currency 
                                            + ((Bal / (nPeriods + 1)).ToString("#,##0.##"))));
                            }
                            nPeriods = (nPeriods + 1);
                        }
                        return ret;
                    }
                    if ((Rate >= 100)) {
                        return (ret + "because repayment amount is too large");
                    }
                    // find rate increment that gives same number of stop dates
                    float tryRate = Rate;
                    float loRate = Rate;
                    for (; (tryRate > 0); tryRate = (tryRate - 0.1f)) {
                        double ip = ((tryRate / 100) / nPerYr);
                        nPeriods = Math.Log((Return / (Return - (Bal * ip))));
                        nPeriods = Math.Round((nPeriods / Math.Log((1 + ip))), 1);
                        nPeriods = Math.Ceiling(nPeriods);
                        if ((this.ScheduleRow.GetDate(prevStartDate, ((int)(nPeriods))) < prevStopDate)) {
                            break;
                        }
                    }
                    float r1 = ((float)(Math.Round((tryRate + 0.1), 2)));
                    if ((r1 == 0)) {
                        r1 = 0.01f;
                    }
                    float hintRate = (loRate + 0.1f);
                    float repayAmount = 0;
                    try {
                        // calc actual amount for short periods
                        System.TimeSpan ts = (this.ScheduleRow.EffectiveLastDate - this.ScheduleRow.GetDateOnorAfterDate(repayDate));
                        float nPerBetween = (((float)((ts.Days + 1))) / 365.25f);
                        int Span = BudDS.GetPDOnorAfterDate(this.ScheduleRow.GetDateOnorAfterDate(repayDate), this.ScheduleRow.NextDate, this.ScheduleRow.nPeriods, BudDS.PeriodicitiesDataTable.Periodicity(this.ScheduleRow.Periodicity));
                        int Span2 = BudDS.GetPDOnorAfterDate(prevStopDate, this.ScheduleRow.NextDate, this.ScheduleRow.nPeriods, BudDS.PeriodicitiesDataTable.Periodicity(this.ScheduleRow.Periodicity));
                        nPerBetween = (((Span2 - Span) 
                                        + 1) / this.ScheduleRow.nPeriodsPerYear);
                        if (((this.ScheduleRow.Periodicity == "W") 
                                    || (this.ScheduleRow.Periodicity == "F"))) {
                            nPerBetween = ((float)((prevStopDate - prevStartDate).Days + 1) / 365.25f);
                        }
                        tryRate = r1;
                        // Fine search in 0.005 steps up to Rate + 1. At rates whose count lands
                        // exactly on prevStopDate, the annuity payment
                        // -Bal*i/(1-(1+i)^-(nPerYr*years)) is computed; B = 1200 at 1% for 12
                        // periods gives -106.62. The rate whose payment is closest to Amount is
                        // kept.
                        for (; (tryRate < (Rate + 1)); tryRate = (tryRate + 0.005f)) {
                            double ip = (((tryRate / 100) 
                                            / nPerYr));
                            nPeriods = Math.Log((Return / (Return - (Bal * ip))));
                            nPeriods = Math.Round((nPeriods / Math.Log((1 + ip))), 1);
                            nPeriods = Math.Ceiling(nPeriods);
                            if ((this.ScheduleRow.GetDate(prevStartDate, ((int)(nPeriods))) == prevStopDate)) {
                                double i1 = (1 + ((tryRate / 100) / nPerYr));
                                float la = (float)(((-1 * Bal) 
                                            * (((tryRate / 100) 
                                            / nPerYr) 
                                            / (1 - Math.Pow(i1, (-1 * (nPerYr * nPerBetween)))))));
                                if (((repayAmount == 0) 
                                            || (Math.Abs((Amount - repayAmount)) > Math.Abs((Amount - la))))) {
                                    hintRate = tryRate;
                                    repayAmount = la;
                                    // A match to the cent is tried again at the rate rounded to
                                    // one decimal. If that also matches, the rounded rate is kept
                                    // as the cleaner value.
                                    if ((Math.Round(Math.Abs((Amount - repayAmount)), 2) == 0)) {
                                        i1 = (1 + (Math.Round(tryRate, 1) / 100 / nPerYr));
                                        la = (float)(((-1 * Bal) 
                                                    * (((Math.Round(tryRate, 1) / 100) 
                                                    / nPerYr) 
                                                    / (1 - Math.Pow(i1, (-1 * (nPerYr * nPerBetween)))))));
                                        if ((Math.Round(Math.Abs((Amount - la)), 2) != 0)) {
                                            break;
                                        }
                                        hintRate = ((float)(Math.Round(tryRate, 1)));
                                        break;
                                    }
                                } else if ((repayAmount != 0)) {
                                    break;
                                }
                            }
                            // Rates whose count runs past the stop date cannot match, so the
                            // search ends there.
                            if ((this.ScheduleRow.GetDate(prevStartDate, ((int)(nPeriods))) > prevStopDate)) {
                                break;
                            }
                        }
                        this.InterestRate = ((float)(Math.Round((double)(((tryRate + hintRate) / 2)), 2)));
                        // The stored rate is hintRate rounded to two places; if no candidate
                        // matched, hintRate is the coarse rate plus 0.1.
                        this.InterestRate = ((float)(Math.Round((double)(hintRate), 2)));
                    } catch (Exception Excep) {
                        // Any arithmetic or date exception gives the plain "Cannot calculate"
                        // message.
                        return ret;
                    }
                } catch (Exception Excep) {
                    return ret;
                }
                return "";
            }
            
            /// <summary>
            /// Non-debt categories return an empty string and leave Amount unchanged. Every other
            /// path either sets Amount and runs CalcAmounts, or returns a reason.
            /// </summary>
            public string SetAmount(ref System.DateTime RegenDate) {
                string ret = "Cannot calculate repayment amount ";
                if (!this.CategoryRow.IsDebtWithBalance) {
                    return "";
                }
                else if ((this.ScheduleRow.nPeriodsPerYear == 0)) {
                    return (ret + "without a period");
                }
                string noZeroBal = " - you should manually set the stop date to when the debt reaches zero balance";
                AccountRow ar1 = this.CategoryRow.AccountRowByAccount_CategoryOther;
                BudDS ds = ((BudDS)(this.Table.DataSet));
                // Any CategoryDebtID other than "O" needs a stop date after PlanningDate.
                if ((this.CategoryDebtID != "O")) {
                    if (this.ScheduleRow.IsLastDateNull()) {
                        return (ret + "without a Stop date");
                    }
                    if ((this.ScheduleRow.EffectiveLastDate <= ds.PlanningDate)) {
                        return (ret + "without a Stop date later than " + ds.PlanningDate.ToString("dd MMM yyyy"));
                    }
                }
                RegenDate = this.EarliestDebtRegenDate();
                System.DateTime repayDate = this.ScheduleRow.GetDateOnorAfterDate(RegenDate);
                float Bal = this.GetEffectiveBalance(this.CategoryRow, ar1, this.ScheduleRow, repayDate, RegenDate);
                // A zero effective balance is reported as already paid off, with advice to set the
                // stop date manually.
                if ((Bal == 0)) {
                    if ((ar1.GetOpenBalance(System.DateTime.Today.AddDays(1)) != 0)) {
                        return (ret.Trim() + ", already paid off by " + RegenDate.ToString("dd MMM yyyy") + noZeroBal);
                    }
                    else if ((ar1.GetOpenBalance(System.DateTime.Today.AddDays(1)) == 0)) {
                        return (ret.Trim() + ", already paid off" + noZeroBal);
                    }
                    return (ret + " with a zero balance @" + RegenDate.ToString("dd MMM yyyy"));
                }
                Bal = (Bal * -1);
                if ((Bal == 0)) {
                    return (ret + " with a zero balance");
                }
                // sign is +1 only for Account_InterestIncome. After negation, the balance is
                // rejected when Bal*sign > 0, so a debt needs a negative effective balance and
                // interest income a positive one.
                int sign = 1;
                if ((this.CategoryRow.CategoryDebt != ECategoryDebt.Account_InterestIncome)) {
                    sign = -1;
                }
                if (((Bal * sign) 
                            > 0)) {
                    return ret;
                }
                if (this.IsInterestRateNull()) {
                    return (ret + "without an interest rate. \nEnter an estimated rate, or a zero rate if there is no interest.");
                }
                // For non-repayment debt, the per-period interest is -Bal * rate / 100 / periods
                // per year. An effective balance of -10000 at 6% paid 12 times a year gives -50.
                if ((this.CategoryRow.CategoryDebt != ECategoryDebt.Debt)) {
                    if ((this.IsInterestRateNull() || (this.InterestRate == 0))) {
                        return "Cannnot calculate interest payment without interest rate";
                    }
                    this.Amount = ((float)(((-Bal * (this.InterestRate / 100)) / this.ScheduleRow.nPeriodsPerYear)));
                    this.CalcAmounts();
                    return "";
                }
                // repayment loan
                float ir = 0;
                if (!this.IsInterestRateNull()) {
                    ir = (this.InterestRate / 100);
                }
                System.DateTime prevStopDate = this.ScheduleRow.EffectiveLastDate;
                float nPerYr;
                nPerYr = this.ScheduleRow.nPeriodsPerYear;
                if (((this.ScheduleRow.Periodicity == "W") 
                            || (this.ScheduleRow.Periodicity == "F"))) {
                    nPerYr = ((float)((nPerYr * 365.25) / 7 / 52));
                }
                // Period numbers for the first repayment and for the day after the stop date;
                // their difference is the number of payments left.
                int Loan_PeriodNo = BudDS.GetPDOnorAfterDate(this.ScheduleRow.GetDateOnorAfterDate(repayDate), this.ScheduleRow.NextDate, this.ScheduleRow.nPeriods, BudDS.PeriodicitiesDataTable.Periodicity(this.ScheduleRow.Periodicity));
                int prevStopDate_PeriodNo = BudDS.GetPDOnorAfterDate(prevStopDate.AddDays(1), this.ScheduleRow.NextDate, this.ScheduleRow.nPeriods, BudDS.PeriodicitiesDataTable.Periodicity(this.ScheduleRow.Periodicity));
                // At zero interest the balance is split evenly, so -1200 owed over 12 periods
                // gives -100. When the result already equals Amount, the method returns without
                // writing it or calling CalcAmounts.
                if ((ir == 0)) {
                    float Amnt = ((float)(((sign * Bal) 
                                    / (prevStopDate_PeriodNo - Loan_PeriodNo))));
                    if ((Amnt == this.Amount)) {
                        return "";
                    }
                    this.Amount = Amnt;
                } else {
                    float nPerBetween = (((prevStopDate_PeriodNo - Loan_PeriodNo) 
                                    / this.ScheduleRow.nPeriodsPerYear));
                    if (((this.ScheduleRow.Periodicity == "W") 
                                || (this.ScheduleRow.Periodicity == "F"))) {
                        nPerBetween = ((float)((prevStopDate - this.ScheduleRow.GetDateOnorAfterDate(repayDate)).Days + 1) / 365.25f);
                    }
                    // Standard annuity payment, rounded to cents. Bal = 1200 at 12% with 12 per
                    // year over 1 year gives -106.62.
                    double i1 = (1 + (ir / nPerYr));
                    float f1 = ((float)(((sign * Bal) 
                                    * ((ir / nPerYr) 
                                    / (1 - Math.Pow(i1, (-1 * (nPerYr * nPerBetween))))))));
                    this.Amount = ((float)(Math.Round(((double)(f1)), 2)));
                }
                this.CalcAmounts();
                return "";
            }
            
            /// <summary>
            /// With SetNow false, it only returns the computed stop date as text. With SetNow true,
            /// it writes LastDate on success, or returns the date in a message for split items.
            /// </summary>
            public string SetStopDate(bool SetNow, ref System.DateTime RegenDate) {
                string ret = "Cannot calculate Stop date ";
                string noZeroBal = " - you should manually set the stop date to when the debt reaches zero balance";
                if ((this.Amount == 0)) {
                    return (ret + "with a zero payment amount");
                }
                if ((this.IsCategoryIDNull() || this.CategoryRow.IsOtherAccountIDNull())) {
                    return ret;
                }
                AccountRow ar1 = this.CategoryRow.AccountRowByAccount_CategoryOther;
                if ((ar1.IsLastKnownBalanceNull() || (ar1.LastKnownBalance == 0))) {
                    return (ret + "without a balance");
                }
                if (this.IsInterestRateNull()) {
                    return (ret + "without an interest rate. \nEnter an estimated rate, or a zero rate if there is no interest.");
                }
                if ((this.CategoryRow.CategoryDebt != ECategoryDebt.Debt)) {
                    return ret;
                }
                if ((this.ScheduleRow.nPeriodsPerYear == 0)) {
                    return (ret + "without a period");
                }
                BudDS ds = ((BudDS)(this.Table.DataSet));
                RegenDate = this.EarliestDebtRegenDate();
                System.DateTime repayDate = this.ScheduleRow.GetDateOnorAfterDate(RegenDate);
                System.DateTime? prevLastDate = null;
                // LastDate is cleared before GetEffectiveBalance and saved in prevLastDate; every
                // failure path below restores it through RestoreLastDate.
                if ((SetNow && !this.ScheduleRow.IsLastDateNull())) {
                    prevLastDate = this.ScheduleRow.LastDate;
                    this.ScheduleRow.SetLastDateNull();
                }
                float Bal = this.GetEffectiveBalance(this.CategoryRow, ar1, this.ScheduleRow, repayDate, RegenDate);
                float Return = this.Amount;
                if ((Return < 0)) {
                    Return = (Return * -1);
                }
                if ((Bal > 0)) {
                    this.RestoreLastDate(prevLastDate);
                    return (ret + "with a positive balance @" + repayDate.ToString("dd MMM yyyy"));
                }
                Bal = (Bal * -1);
                double Amnt = 0;
                try {
                    System.DateTime prevStartDate = this.ScheduleRow.GetDateOnorAfterDate(RegenDate);
                    // At zero interest, Bal/Return is rounded up unless its fractional part rounds
                    // to 0 at one decimal: 12.04 gives 12 and 12.2 gives 13.
                    if ((this.IsInterestRateNull() || (this.InterestRate == 0))) {
                        Amnt = (Bal / Return);
                        if ((Math.Round((Amnt 
                                            - ((int)(Amnt))), 1) == 0)) {
                            Amnt = ((int)(Amnt));
                        } else {
                            Amnt = Math.Ceiling(Amnt);
                        }
                    } else {
                        // loan
                        float nPerYr;
                        nPerYr = this.ScheduleRow.nPeriodsPerYear;
                        if (((this.ScheduleRow.Periodicity == "W") 
                                    || (this.ScheduleRow.Periodicity == "F"))) {
                            nPerYr = ((float)((nPerYr * 365.25) / 7 / 52));
                        }
                        double ip = ((this.InterestRate / 100) / nPerYr);
                        // This is the same payment-count formula as in the rate search. A payment
                        // that only just covers the interest makes the count infinite, which the
                        // MaxValue test catches.
                        Amnt = Math.Log((Return / (Return - (Bal * ip))));
                        Amnt = Math.Round((Amnt / Math.Log((1 + ip))), 1);
                        Amnt = Math.Ceiling(Amnt);
                        if ((Amnt >= double.MaxValue)) {
                            this.RestoreLastDate(prevLastDate);
                            return (ret + "because payment amount is too small");
                        }
                    }
                    // number of payments for full repayment
                    // check no double-dating due to small repayment
                    if (((!this.IsInterestRateNull() 
                                && ((Return 
                                - ((Bal * this.InterestRate) 
                                / this.ScheduleRow.nPeriodsPerYear / 100)) < 0)))) {
                        this.RestoreLastDate(prevLastDate);
                        return (ret + "because repayment amount is too small");
                    }
                    System.DateTime prevStopDate = prevStartDate;
                    // The first payment falls on prevStartDate itself, so the stop date is Amnt -
                    // 1 periods later; 12 payments end 11 periods on.
                    if ((Amnt > 0)) {
                        prevStopDate = BudDS.GetDate(prevStopDate, ((int)(Amnt - 1)), ((short)(this.ScheduleRow.nPeriods)), BudDS.PeriodicitiesDataTable.Periodicity(this.ScheduleRow.Periodicity));
                    }
                    // A preview call never cleared LastDate, because prevLastDate is only saved
                    // when SetNow is set, so nothing needs restoring here.
                    if (!SetNow) {
                        return prevStopDate.ToString("dd MMM yyyy");
                    }
                    if (this.IsSplit) {
                        this.RestoreLastDate(prevLastDate);
                        return ("The calculated Stop Date is " 
                                    + (prevStopDate.ToString("dd MMM yyyy") 
                                    + " but this is a SPLIT budget item. You should either:\n" +
                                    "   Budget the debt separately, so that other parts of the split are not affected by debt scheduling\n" +
                                    "  Use the StopStart function at this calculated Stop date then remove the debt item from the second budget item."));
                    }
                    this.ScheduleRow.LastDate = prevStopDate;
                    // A zero payment count means the debt is already cleared. LastDate is still
                    // set to the first repayment date, and the result is returned as a warning.
                    if ((Amnt == 0)) {
                        return ("Stop date set, but already paid off by " 
                                    + (prevStopDate.ToString("dd MMM yyyy") + noZeroBal));
                    }
                } catch (Exception Excep) {
                    this.RestoreLastDate(prevLastDate);
                    return ret;
                }
                return "";
            }
            
            /// <summary>
            /// Writes LastDate back only when a value was saved; otherwise LastDate stays as it
            /// was, which may be the null left by the clearing step.
            /// </summary>
            private void RestoreLastDate(System.DateTime? lastDate) {
                if (lastDate.HasValue) {
                    this.ScheduleRow.LastDate = lastDate.Value;
                }
            }
        }
    }
}
