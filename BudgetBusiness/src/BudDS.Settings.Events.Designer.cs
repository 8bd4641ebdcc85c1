namespace BudgetBusiness {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class BudDS : global::System.Data.DataSet {
        
        public partial class SettingsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnGeneratedDate = new global::System.Data.DataColumn("GeneratedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGeneratedDate);
                this.columnnMonthsHistory = new global::System.Data.DataColumn("nMonthsHistory", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnMonthsHistory);
                this.columnnMonthsAhead = new global::System.Data.DataColumn("nMonthsAhead", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnMonthsAhead);
                this.columnAutoUpdate = new global::System.Data.DataColumn("AutoUpdate", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutoUpdate);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnDefaultAccountID = new global::System.Data.DataColumn("DefaultAccountID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefaultAccountID);
                this.columnBudgetPeriodicityID = new global::System.Data.DataColumn("BudgetPeriodicityID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBudgetPeriodicityID);
                this.columnHistoryMode = new global::System.Data.DataColumn("HistoryMode", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHistoryMode);
                this.columnCurrentView = new global::System.Data.DataColumn("CurrentView", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentView);
                this.columnPrintTitle = new global::System.Data.DataColumn("PrintTitle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintTitle);
                this.columnShowSpread = new global::System.Data.DataColumn("ShowSpread", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowSpread);
                this.columnCashAccountID = new global::System.Data.DataColumn("CashAccountID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCashAccountID);
                this.columnnPeriods = new global::System.Data.DataColumn("nPeriods", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnPeriods);
                this.columnPeriodicity = new global::System.Data.DataColumn("Periodicity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPeriodicity);
                this.columnFixedPeriodicity = new global::System.Data.DataColumn("FixedPeriodicity", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFixedPeriodicity);
                this.columnPeriodicityTranID = new global::System.Data.DataColumn("PeriodicityTranID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPeriodicityTranID);
                this.columnPeriodicityDate = new global::System.Data.DataColumn("PeriodicityDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPeriodicityDate);
                this.columnnPayPeriods = new global::System.Data.DataColumn("nPayPeriods", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnPayPeriods);
                this.columnFirstDataDate = new global::System.Data.DataColumn("FirstDataDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirstDataDate);
                this.columnTrackTotal = new global::System.Data.DataColumn("TrackTotal", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrackTotal);
                this.columnCashThreshold = new global::System.Data.DataColumn("CashThreshold", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCashThreshold);
                this.columnnPreviousPeriods = new global::System.Data.DataColumn("nPreviousPeriods", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnPreviousPeriods);
                this.columnnFuturePeriods = new global::System.Data.DataColumn("nFuturePeriods", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnFuturePeriods);
                this.columnShowAccounting = new global::System.Data.DataColumn("ShowAccounting", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowAccounting);
                this.columnUpdatePlanning = new global::System.Data.DataColumn("UpdatePlanning", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpdatePlanning);
                this.columnStartReconOption = new global::System.Data.DataColumn("StartReconOption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartReconOption);
                this.columnListOptions = new global::System.Data.DataColumn("ListOptions", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnListOptions);
                this.columnAverageBudget = new global::System.Data.DataColumn("AverageBudget", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAverageBudget);
                this.columnShowNetBalance = new global::System.Data.DataColumn("ShowNetBalance", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowNetBalance);
                this.columnBudgetDate = new global::System.Data.DataColumn("BudgetDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBudgetDate);
                this.columnReportSummaries = new global::System.Data.DataColumn("ReportSummaries", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportSummaries);
                this.columnFutureDateFrom = new global::System.Data.DataColumn("FutureDateFrom", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFutureDateFrom);
                this.columnFutureDateTo = new global::System.Data.DataColumn("FutureDateTo", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFutureDateTo);
                this.columnReportName = new global::System.Data.DataColumn("ReportName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportName);
                this.columnTrackToDate = new global::System.Data.DataColumn("TrackToDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrackToDate);
                this.columnFutureDateCustom = new global::System.Data.DataColumn("FutureDateCustom", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFutureDateCustom);
                this.columnCurrency = new global::System.Data.DataColumn("Currency", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrency);
                this.columnDataChecked = new global::System.Data.DataColumn("DataChecked", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataChecked);
                this.columnTrackToDateTemp = new global::System.Data.DataColumn("TrackToDateTemp", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrackToDateTemp);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                this.columnBudgetPeriodicityID.MaxLength = 1;
                this.columnPeriodicity.MaxLength = 1;
                this.columnStartReconOption.MaxLength = 1;
                this.columnCurrency.MaxLength = 2;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public SettingsRow NewSettingsRow() {
                return ((SettingsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SettingsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(SettingsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.settingsRowChanged != null)) {
                    this.settingsRowChanged(this, new SettingsRowChangeEvent(((SettingsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.settingsRowChanging != null)) {
                    this.settingsRowChanging(this, new SettingsRowChangeEvent(((SettingsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.settingsRowDeleted != null)) {
                    this.settingsRowDeleted(this, new SettingsRowChangeEvent(((SettingsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.settingsRowDeleting != null)) {
                    this.settingsRowDeleting(this, new SettingsRowChangeEvent(((SettingsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void RemoveSettingsRow(SettingsRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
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
                attribute2.FixedValue = "SettingsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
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
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }

            public event global::System.EventHandler StartDateChanged
            {
                add
                {
                    global::System.EventHandler handler = this.startDateChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Combine(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.startDateChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
                remove
                {
                    global::System.EventHandler handler = this.startDateChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Remove(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.startDateChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
            }

            public event global::System.EventHandler EndDateChanged
            {
                add
                {
                    global::System.EventHandler handler = this.endDateChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Combine(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.endDateChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
                remove
                {
                    global::System.EventHandler handler = this.endDateChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Remove(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.endDateChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
            }

            public event global::System.EventHandler GeneratedDateChanged
            {
                add
                {
                    global::System.EventHandler handler = this.generatedDateChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Combine(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.generatedDateChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
                remove
                {
                    global::System.EventHandler handler = this.generatedDateChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Remove(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.generatedDateChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
            }

            public event global::System.EventHandler SpreadChanged
            {
                add
                {
                    global::System.EventHandler handler = this.spreadChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Combine(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.spreadChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
                remove
                {
                    global::System.EventHandler handler = this.spreadChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Remove(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.spreadChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
            }

            public event global::System.EventHandler ShowNetBalanceChanged
            {
                add
                {
                    global::System.EventHandler handler = this.showNetBalanceChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Combine(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.showNetBalanceChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
                remove
                {
                    global::System.EventHandler handler = this.showNetBalanceChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Remove(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.showNetBalanceChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
            }

            public event global::System.EventHandler PeriodicityChanged
            {
                add
                {
                    global::System.EventHandler handler = this.periodicityChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Combine(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.periodicityChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
                remove
                {
                    global::System.EventHandler handler = this.periodicityChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Remove(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.periodicityChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
            }

            public event global::System.EventHandler PrintTitleChanged
            {
                add
                {
                    global::System.EventHandler handler = this.printTitleChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Combine(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.printTitleChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
                remove
                {
                    global::System.EventHandler handler = this.printTitleChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Remove(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.printTitleChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
            }

            public event global::System.EventHandler ReportSummariesChanged
            {
                add
                {
                    global::System.EventHandler handler = this.reportSummariesChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Combine(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.reportSummariesChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
                remove
                {
                    global::System.EventHandler handler = this.reportSummariesChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Remove(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.reportSummariesChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
            }

            public event global::System.EventHandler TrackTotalChanged
            {
                add
                {
                    global::System.EventHandler handler = this.trackTotalChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Combine(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.trackTotalChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
                remove
                {
                    global::System.EventHandler handler = this.trackTotalChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Remove(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.trackTotalChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
            }

            public event global::System.EventHandler AverageBudgetChanged
            {
                add
                {
                    global::System.EventHandler handler = this.averageBudgetChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Combine(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.averageBudgetChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
                remove
                {
                    global::System.EventHandler handler = this.averageBudgetChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Remove(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.averageBudgetChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
            }

            public event global::System.EventHandler CurrencyChanged
            {
                add
                {
                    global::System.EventHandler handler = this.currencyChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Combine(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.currencyChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
                remove
                {
                    global::System.EventHandler handler = this.currencyChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Remove(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.currencyChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
            }

            public event global::System.EventHandler TrackDateChanged
            {
                add
                {
                    global::System.EventHandler handler = this.trackDateChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Combine(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.trackDateChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
                remove
                {
                    global::System.EventHandler handler = this.trackDateChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Remove(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.trackDateChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
            }

            public event global::System.EventHandler BudgetDateChanged
            {
                add
                {
                    global::System.EventHandler handler = this.budgetDateChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Combine(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.budgetDateChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
                remove
                {
                    global::System.EventHandler handler = this.budgetDateChanged;
                    global::System.EventHandler eventToCompare;
                    do
                    {
                        eventToCompare = handler;
                        global::System.EventHandler newHandler = ((global::System.EventHandler)(global::System.Delegate.Remove(eventToCompare, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.budgetDateChanged, newHandler, eventToCompare);
                    }
                    while ((handler != eventToCompare));
                }
            }

            internal void Initialise()
            {
                base.EndInit();
                if (this.Rows.Count == 0)
                {
                    SettingsRow row = this.NewSettingsRow();
                    row.ID = "0";
                    this.Rows.Add(row);
                }

                this.ColumnChanged += new global::System.Data.DataColumnChangeEventHandler(this.Settings_ColumnChanged);
                this.SettingsRowChanging += new SettingsRowChangeEventHandler(this.Settings_RowChanging);
            }


            private void Settings_RowChanging(object sender,
                                              SettingsRowChangeEvent e)
            {
                if (e.Row.IsDefaultAccountIDNull())
                {
                    e.Row.SetColumnError(DefaultAccountIDColumn, "Default Account is required");
                }
            }

        }
    }
}

#pragma warning restore 1591
