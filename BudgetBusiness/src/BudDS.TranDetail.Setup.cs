namespace BudgetBusiness {
    using System;
    using System.Collections.Generic;
    using System.Data;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class BudDS : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TransactionRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsReferenceNull() {
                return this.IsNull(this.tableTransaction.ReferenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetReferenceNull() {
                this[this.tableTransaction.ReferenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsImportTextNull() {
                return this.IsNull(this.tableTransaction.ImportTextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetImportTextNull() {
                this[this.tableTransaction.ImportTextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsTranSourceIDNull() {
                return this.IsNull(this.tableTransaction.TranSourceIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetTranSourceIDNull() {
                this[this.tableTransaction.TranSourceIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsIsImportedNull() {
                return this.IsNull(this.tableTransaction.IsImportedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetIsImportedNull() {
                this[this.tableTransaction.IsImportedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsIsAdjustmentNull() {
                return this.IsNull(this.tableTransaction.IsAdjustmentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetIsAdjustmentNull() {
                this[this.tableTransaction.IsAdjustmentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsPartyNull() {
                return this.IsNull(this.tableTransaction.PartyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetPartyNull() {
                this[this.tableTransaction.PartyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsTranOrDueDateNull() {
                return this.IsNull(this.tableTransaction.TranOrDueDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetTranOrDueDateNull() {
                this[this.tableTransaction.TranOrDueDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsOneOffNull() {
                return this.IsNull(this.tableTransaction.OneOffColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetOneOffNull() {
                this[this.tableTransaction.OneOffColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public TranDetailRow[] GetTranDetailRows() {
                if ((this.Table.ChildRelations["TransactionTranDetail"] == null)) {
                    return new TranDetailRow[0];
                }
                else {
                    return ((TranDetailRow[])(this.GetChildRows(this.Table.ChildRelations["TransactionTranDetail"])));
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class TranDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private bool HandlersActive;
            
            private BudDS.TransactionRow DeletingTranRow = null;
            private BudDS.TranDetailRow DeletingOtherpart = null;
            private bool DeletingZero = false;
            private int SwitchCount = 0;
            
            /// <summary>
            ///Occurs a data warning occurs.
            ///</summary>
            public event global::System.EventHandler DataWarning;
            
            public event global::System.EventHandler DisableGrid;
            private global::System.Data.DataColumn columnTranID;
            
            private global::System.Data.DataColumn columnDetailID;
            
            private global::System.Data.DataColumn columnAmountIn;
            
            private global::System.Data.DataColumn columnAmountOut;
            
            private global::System.Data.DataColumn columnAmount;
            
            private global::System.Data.DataColumn columnAccountID;
            
            private global::System.Data.DataColumn columnCategoryID;
            
            private global::System.Data.DataColumn columnPaymentTypeID;
            
            private global::System.Data.DataColumn columnTranDate;
            
            private global::System.Data.DataColumn columnDueDate;
            
            private global::System.Data.DataColumn columnCategoryPlusDescription;
            
            private global::System.Data.DataColumn columnSelectedBalance;
            
            private global::System.Data.DataColumn columnFindBalance;
            
            private global::System.Data.DataColumn columnImportText;
            
            private global::System.Data.DataColumn columnIsImported;
            
            private global::System.Data.DataColumn columnReference;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnDebtBalanceDate;
            
            private global::System.Data.DataColumn columnTranStatusID;
            
            private global::System.Data.DataColumn columnAmountDue;
            
            private global::System.Data.DataColumn columnOpenBalance;
            
            private global::System.Data.DataColumn columnFreqDescription;
            
            private global::System.Data.DataColumn columnDetailDescription;
            
            private global::System.Data.DataColumn columnIsAdjustment;
            
            private global::System.Data.DataColumn columnTranSourceID;
            
            private global::System.Data.DataColumn columnParty;
            
            private global::System.Data.DataColumn columnIsSplit;
            
            private global::System.Data.DataColumn columnDebtOpenBalance;
            
            private global::System.Data.DataColumn columnAmountInterest;
            
            private global::System.Data.DataColumn columnToday;
            
            private global::System.Data.DataColumn columnOverdue;
            
            private global::System.Data.DataColumn columnPartyID;
            
            private global::System.Data.DataColumn columnHeading;
            
            private global::System.Data.DataColumn columnHeadingSeq;
            
            private global::System.Data.DataColumn columnIsRegular;
            
            private global::System.Data.DataColumn columnIsConfirmed;
            
            private global::System.Data.DataColumn columnCategoryTypeID;
            
            private global::System.Data.DataColumn columnTranOrDueDate;
            
            private global::System.Data.DataColumn columnIsCarryOver;
            
            private global::System.Data.DataColumn columnMark;
            
            private global::System.Data.DataColumn columnAccountTypeID;
            
            private global::System.Data.DataColumn columnPeriodicity;
            
            private global::System.Data.DataColumn columnInterestRate;
            
            private global::System.Data.DataColumn columnDueOrTranDate;
            
            private global::System.Data.DataColumn columnNotConfirmed;
            
            private global::System.Data.DataColumn columnOneOff;
            
            private global::System.Data.DataColumn columnnPeriods;
            
            private global::System.Data.DataColumn columnCarryoverID;
            
            private global::System.Data.DataColumn columnLongCOStatus;
            
            internal void InitialiseAfterFill(long LastID) {
                short ct = -1;
                CategoryRow expenses = ((BudDS)(this.DataSet)).Category.GetCategoryOfPaymentType(EPaymentType.Expenses);
                if ((expenses != null)) {
                    ct = expenses.CategoryID;
                }
                this.LastID = ((int)(LastID));
                this.DetailIDColumn.DefaultValue = LastID + 1;
                foreach (TranDetailRow td in this.Rows) {
                    if (td.IsCategoryIDNull()) {
                        td.CategoryID = ct;
                    }
                    td.CopyPaymentTypeFromCategory();
                    td.CalcAmounts();
                    td.PreviousAccount = td.AccountRow;
                    td.PreviousCategory = td.CategoryRow;
                    td.SetDelayError();
                }
                foreach (TransactionRow tr in ((BudDS)(this.DataSet)).Transaction.Rows) {
                    tr.CalcIsSplit();
                }
                String filter;
                {
                    BudDS budDS = ((BudDS)(this.DataSet));
                    AcceptChanges();
                    ((BudDS)(this.DataSet)).Transaction.AcceptChanges();
                    {
                        List<TranDetailRow> badRows = new List<TranDetailRow>();
                        foreach (TranDetailRow td in this.Rows) {
                            if (td.TransactionRow == null) {
                                badRows.Add(td);
                            }
                            else if (td.IsTransfer && td.TransactionRow.OtherPartOfTransfer(td) == null) {
                                badRows.Add(td);
                            }
                        }
                        foreach (TranDetailRow badRow in badRows) {
                            badRow.Delete();
                        }
                        {
                            TranDetailRow deleteTd;
                            foreach (DataRow d in this.Select("CategoryID IS NULL")) {
                                deleteTd = ((TranDetailRow)(d));
                                deleteTd.Delete();
                            }
                            foreach (DataRow drct in Select("(Not AmountDue IS NULL) AND CategoryTypeID='C'"))
                            {
                                TranDetailRow td = (TranDetailRow)drct;
                                TranDetailRow tdCarry = this.GetLongCarryOver(td.CategoryRow, td.TranDate, td.TranOrDueDate, null);
                                this.LastID++;
                                this.DetailIDColumn.DefaultValue = this.LastID + 1;
                                tdCarry.UpdateLongCarryOver(td.AmountDue);
                                td.SetAmountDueNull();
                            }
                            foreach (DataRow dr in Select("TranSourceID='L' AND CategoryTypeID='P'"))
                            {
                                TranDetailRow td = (TranDetailRow)dr;
                                td.TransactionRow.TranSourceID = "C";
                            }

                            filter = "TranSourceID='L' AND CategoryTypeID='C' AND TranDate<'";
                            {
                                DateTime today = System.DateTime.Today;
                                foreach (DataRow dr in Select(filter + today.ToString("dd MMM yyyy") + "'")) {
                                    TranDetailRow td2 = ((TranDetailRow)(dr));
                                    td2.TransactionRow.TranDate = System.DateTime.Today;
                                    td2.TranDate = System.DateTime.Today;
                                }
                                foreach (DataRow d in Select(" Amount=0 and Not AmountDue is null"))
                                {
                                    TranDetailRow td3 = (TranDetailRow)d;
                                    TranDetailDataTable.SetOverspent(td3, budDS.Currency);
                                }
                                AmountColumn.DefaultValue = 0;
                                TableNewRow += new System.Data.DataTableNewRowEventHandler(this.TranDetail_NewRow);
                            }
                        }
                    }
                }
            }
            
            /// <summary>
            ///Update warnings if carryover below zero.
            ///</summary>
            public static void SetOverspent(TranDetailRow tdCarry, string Currency) {
                if (tdCarry.PaymentType == EPaymentType.None) return;
                if (tdCarry.CategoryRow.CategoryType == ECategoryType.LongCarryOver) return;
                if (!tdCarry.IsCarryOver) return;
                string category = tdCarry.CategoryRow.Category;
                {
                    string message = category;
                    string[] parts;
                    DateTime fromDate = tdCarry.TranOrDueDate;
                    DateTime toDate = tdCarry.TransactionRow.EndDate.AddDays(-1);
                    parts = new string[7];
                    parts[0] = message;
                    parts[1] = " short Carry-over amount for ";
                    parts[2] = BudDS.DescribeDateRange(fromDate, toDate);
                    parts[3] = " has been overspent by ";
                    parts[4] = Currency;
                    parts[5] = (-tdCarry.AmountDue * tdCarry.CategoryRow.PaymentTypeSign).ToString("#,##0");
                    parts[6] = ".\nThis zero payment will be adjusted as payments are entered or adjusted, then deleted when it expires.";
                    message = string.Concat(parts);
                    tdCarry.SetColumnError("AmountOut", message);
                }
            }

            public int DelayUncommitted(DateTime DelayDate, List<AccountRow> AccountList) {
                List<TransactionRow> delayed;
                {
                    delayed = new List<TransactionRow>();
                    TranDetailRow td;
                    foreach (DataRow dr in Select("TranStatusID<>'C' AND " + GetDateFilter(DateTime.MinValue, DelayDate))) {
                        td = ((TranDetailRow)(dr));
                        if (td.RowState !=System.Data.DataRowState.Deleted) {
                            if (!(delayed.Contains(td.TransactionRow))) {
                                if (AccountList == null || AccountList.Contains(td.AccountRow)) {
                                    if (!td.IsImported && td.AccountRow.AccountType != EAccountType.Journal) {
                                        if (td.IsCarryOver || td.CategoryRow.CategoryType == ECategoryType.Irregular && !td.TransactionRow.HasRegular) {
                                            delayed.Add(td.TransactionRow);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                foreach (TransactionRow tr
                    in delayed) {
                    tr.Delay(DelayDate);
                }
                return delayed.Count;
            }
            
            private void DefaultFromCategory(TranDetailRow td) {
                if (td.CategoryRow == null) return;
                if (td.RowState == System.Data.DataRowState.Detached) {
                    if (td.TransactionRow.GetTranDetailRows().Length > 0) return;
                }
                else if (td.TransactionRow.GetTranDetailRows().Length > 1) return;
                if (td.IsSplit) return;
                if (td.TransactionRow.TranStatusID == "C") return;
                {
                    CategoryRow category = td.CategoryRow;

                    if (category.IsRegular || !category.IsPeriodicityNull() || !td.TransactionRow.IsPeriodicityNull() && td.TransactionRow.Periodicity == "O") {
                        if (!category.IsnPeriodsNull()) {
                            if (td.TransactionRow.IsnPeriodsNull() || td.TransactionRow.nPeriods != category.nPeriods) {
                                td.TransactionRow.nPeriods = category.nPeriods;
                            }
                        }
                        bool periodicityCopied = false;
                        if (!category.IsPeriodicityNull()) {
                            if ((td.TransactionRow.IsPeriodicityNull() || td.TransactionRow.Periodicity != category.Periodicity)) {
                                td.TransactionRow.Periodicity = category.Periodicity;
                                periodicityCopied = true;
                            }
                        }
                        if (!periodicityCopied) {
                            byte nPeriods;
                            {
                                EPeriodicity periodicity;
                                category.GetPeriodicity(out nPeriods, out periodicity);
                                td.TransactionRow.Periodicity = ((EPeriodicity)(periodicity)).ToString().Substring(0, 1);
                            }
                            td.TransactionRow.nPeriods = nPeriods;
                        }
                    }
                    if (!category.IsDefaultPartyIDNull()) {
                        if (td.TransactionRow.IsPartyIDNull() || td.TransactionRow.PartyID != category.DefaultPartyID) {
                            td.TransactionRow.PartyID = category.DefaultPartyID;
                        }
                    }
                    if (!td.CategoryRow.IsDefaultAccountIDNull() && td.AccountDefaultedFromCategory) {
                        if (td.AccountID != td.CategoryRow.DefaultAccountID) {
                            td.AccountID = td.CategoryRow.DefaultAccountID;
                            td.AccountRow.RecalculateFrom(System.DateTime.MinValue);
                        }
                    }
                }
            }
            
            public void EnableNew(bool Active) {
                if (Active) {
                    TableNewRow += new System.Data.DataTableNewRowEventHandler(this.TranDetail_NewRow);
                }
                else {
                    TableNewRow -= new System.Data.DataTableNewRowEventHandler(this.TranDetail_NewRow);
                }
            }
            
            public void SwitchHandlersActive(bool IsActive) {
                if (IsActive) {
                    SwitchCount++;
                    ColumnChanged += new System.Data.DataColumnChangeEventHandler(TranDetail_ColumnChanged);
                    TranDetailRowChanged += new TranDetailRowChangeEventHandler(this.TranDetail_RowChanged);
                    TranDetailRowDeleted += new TranDetailRowChangeEventHandler(this.TranDetail_RowDeleted);
                    TranDetailRowDeleting += new TranDetailRowChangeEventHandler(this.TranDetail_RowDeleting);
                }
                else {
                    SwitchCount--;
                    ColumnChanged -= new System.Data.DataColumnChangeEventHandler(TranDetail_ColumnChanged);
                    TranDetailRowChanged -= new TranDetailRowChangeEventHandler(this.TranDetail_RowChanged);
                    TranDetailRowDeleted -= new TranDetailRowChangeEventHandler(this.TranDetail_RowDeleted);
                    TranDetailRowDeleting -= new TranDetailRowChangeEventHandler(this.TranDetail_RowDeleting);
                }
                if (SwitchCount > 1 || SwitchCount < 0) //break
                    SwitchCount = SwitchCount;
                HandlersActive = IsActive;
            }
            
            internal void TranDetail_NewRow(object sender, System.Data.DataTableNewRowEventArgs e) {
                LastID++;
                this.DetailIDColumn.DefaultValue = this.LastID + 1;
                TranDetailRow td = ((TranDetailRow)(e.Row));
                bool UpdatingDetails = td.TransactionRow.IsUpatingDetails;
                td.TransactionRow.IsUpatingDetails = true;
                if (td.IsAccountIDNull()) {
                    td.AccountID = ((BudDS)(DataSet)).CurrentSettings.DefaultAccountID;
                }
                if (this.HandlersActive)
                {
                    td.AccountRow.RecalculateFrom(td.TransactionRow.TranDate);
                }
                bool noDetails = td.TransactionRow.GetTranDetailRows().Length == 0;
                if (!noDetails) {
                    {
                        float Value = td.TransactionRow.SplitRemainder(td.AccountRow);
                        if (Value != 0) {
                            td.Amount = Value;
                        }
                    }
                }
                td.CopyDataFromTransaction();
                td.InterestRate = ((byte)0);
                td.CalcAmounts();
                if ((this.CategoryIDColumn.DefaultValue != ((object)(global::System.DBNull.Value)))) {
                    td.AccountDefaultedFromCategory = true;
                    this.DefaultFromCategory(td);
                    td.CopyPaymentTypeFromCategory();
                }
                td.PreviousCategory = td.CategoryRow;
                td.PreviousAccount = td.AccountRow;
                td.TransactionRow.IsUpatingDetails = UpdatingDetails;
            }
        }
    }
}
#pragma warning restore 1591
