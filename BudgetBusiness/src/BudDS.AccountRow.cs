#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Data;

namespace BudgetBusiness {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class BudDS : global::System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class AccountRow : System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal AccountRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAccount = ((AccountDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public short AccountID {
                get {
                    return ((short)(this[this.tableAccount.AccountIDColumn]));
                }
                set {
                    this[this.tableAccount.AccountIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string Account {
                get {
                    try {
                        return ((string)(this[this.tableAccount.AccountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Account\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.AccountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public System.DateTime ReconciledDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAccount.ReconciledDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReconciledDate\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.ReconciledDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public float ReconciledBalance {
                get {
                    try {
                        return ((float)(this[this.tableAccount.ReconciledBalanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReconciledBalance\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.ReconciledBalanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public System.DateTime LastKnownDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAccount.LastKnownDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastKnownDate\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.LastKnownDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public float LastKnownBalance {
                get {
                    try {
                        return ((float)(this[this.tableAccount.LastKnownBalanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastKnownBalance\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.LastKnownBalanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string AccountTypeID {
                get {
                    try {
                        return ((string)(this[this.tableAccount.AccountTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AccountTypeID\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.AccountTypeIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public float StartBalance {
                get {
                    try {
                        return ((float)(this[this.tableAccount.StartBalanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartBalance\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.StartBalanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool IsFavorite {
                get {
                    try {
                        return ((bool)(this[this.tableAccount.IsFavoriteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsFavorite\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.IsFavoriteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public System.DateTime StartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAccount.StartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartDate\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.StartDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public System.DateTime ImportDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAccount.ImportDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ImportDate\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.ImportDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string ReconcileOption {
                get {
                    try {
                        return ((string)(this[this.tableAccount.ReconcileOptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReconcileOption\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.ReconcileOptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string Indicator {
                get {
                    try {
                        return ((string)(this[this.tableAccount.IndicatorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Indicator\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.IndicatorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string ImportDateFormat {
                get {
                    try {
                        return ((string)(this[this.tableAccount.ImportDateFormatColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ImportDateFormat\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.ImportDateFormatColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string Website {
                get {
                    try {
                        return ((string)(this[this.tableAccount.WebsiteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Website\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.WebsiteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string AccessNo {
                get {
                    try {
                        return ((string)(this[this.tableAccount.AccessNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AccessNo\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.AccessNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public short DefaultCategoryID {
                get {
                    try {
                        return ((short)(this[this.tableAccount.DefaultCategoryIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DefaultCategoryID\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.DefaultCategoryIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public short ArrearsCategoryID {
                get {
                    try {
                        return ((short)(this[this.tableAccount.ArrearsCategoryIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ArrearsCategoryID\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.ArrearsCategoryIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public short AccountGroup {
                get {
                    try {
                        return ((short)(this[this.tableAccount.AccountGroupColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AccountGroup\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.AccountGroupColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public float BalanceToDate {
                get {
                    try {
                        return ((float)(this[this.tableAccount.BalanceToDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BalanceToDate\' in table \'Account\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAccount.BalanceToDateColumn] = value;
                }
            }
            
            
            internal string PreviousAccountType = "";
            
            internal System.Collections.Generic.SortedList<System.DateTime, float> RecordedBalances = new System.Collections.Generic.SortedList<System.DateTime, float>();
            
            internal System.Collections.Generic.SortedList<System.DateTime, float> ForecastBalances = new System.Collections.Generic.SortedList<System.DateTime, float>();
            
            private bool recentIsEnabled = true;
            
            private bool BalanceDatePast = true;

            internal void AddReconcileAjustment(System.DateTime AdjDate, float Difference, float Balance) {
                SetReconcileAdjustNull();
                this.SetColumnError("ReconciledDate", "");
                if (System.Math.Abs(Difference) <= 0.004) {
                    Difference = 0;
                }
                TransactionRow NewTrans;
                if ((ReconcileAdjustment == null) || ReconcileAdjustment.RowState == System.Data.DataRowState.Deleted
                    || ReconcileAdjustment.RowState == System.Data.DataRowState.Detached || (ReconcileAdjustment.TranStatusID != "T")) {
                    // If there's still a difference, then add it to an transaction
                    if(Difference != 0){
                        NewTrans = (TransactionRow)((BudDS)Table.DataSet).Transaction.NewRow();
                        ((BudDS)Table.DataSet).Transaction.Rows.Add(NewTrans);
                        ((BudDS)Table.DataSet).TranDetail.TranIDColumn.DefaultValue = NewTrans.TranID;

                        if (CategoryRow == null)
                            DefaultCategoryID = ((BudDS)Table.DataSet).Category.GetCategoryOfPaymentType(EPaymentType.Expenses).CategoryID;
                        ((BudDS)Table.DataSet).TranDetail.CategoryIDColumn.DefaultValue = DefaultCategoryID;
                        ReconcileAdjustment = (TranDetailRow)((BudDS)Table.DataSet).TranDetail.NewRow();
                        ReconcileAdjustment.AccountID = AccountID;
                        ReconcileAdjustment.TransactionRow.TranSourceID = "A";

                        ((BudDS)Table.DataSet).TranDetail.Rows.Add(ReconcileAdjustment);
                    }else{        // If it's zero and there was an existing adjust row clear the value
                        try{
                            if(ReconcileAdjustment.Amount!=0)
                                ReconcileAdjustment.Amount = 0;
                        }catch{}
                        return;
                    }
                }
                TransactionRow ThisTrans = ReconcileAdjustment.TransactionRow;

                ThisTrans.IsUpatingDetails = true;
                ThisTrans.Description = "Post-Reconciliation adjustment";
                ReconcileAdjustment.Description = "Post-Reconciliation adjustment";
                ReconcileAdjustment.Amount = Difference;
                ReconcileAdjust = Difference;

                ThisTrans.TranDate = AdjDate;

                ReconcileAdjustment.TranDate = AdjDate;
                ReconcileAdjustment.CalcAmounts();

                ThisTrans.Periodicity = "O";

                // Adjust the balance so that it appears as if the adjustment took place last time
                ReconcileAdjustment.OpenBalance = Balance - Difference;

                ThisTrans.TranStatusID = "T";
                BudDS ds = (BudDS)Table.DataSet;
                this.SetColumnError("ReconciledDate", "A post-reconciliation adjustment of " + ds.Currency + Difference.ToString("#,##0.00") + " has been added because \npayments between reconciliations do not equal the change in balance. \nEither find and correct the payments or confirm the adjustment.");
                if(Difference==0)
                    this.SetColumnError("ReconciledDate", "");
                ReconcileAdjustment.SetColumnError("AmountOut", GetColumnError("ReconciledDate"));
                ThisTrans.IsUpatingDetails = false;
            }

            public bool HasReconcileAdjust {
                get {
                    if (IsReconcileAdjustNull())
                        return false;

                    if (Math.Abs(ReconcileAdjust) > 0.005)
                        return true;
                    else
                        return false;
                }
            }

            public bool IsBeingUsed() {
                if (IsBalanceToDateNull())
                    return true;
                else if (BalanceToDate != 0)
                    return true;
                else if(!IsLastKnownDateNull() && LastKnownDate >= ((BudDS)Table.DataSet).CurrentSettings.TrackToDate)
                    return true;

                return false;
            }

            public void RemoveRecent() {
                if (IsLastKnownBalanceNull() || LastKnownBalance==0) {
                    if (IsLastKnownDateNull())
                        return;
                }
                BudDS ds = (BudDS)Table.DataSet;

                ds.TranDetail.SwitchHandlersActive(false);
                ds.Transaction.SwitchHandlersActive(false);
                ds.Account.SwitchHandlersActive(false);

                if (!IsLastKnownDateNull()) {
                    SetLastKnownDateNull();
                }else {
                    SetLastKnownBalanceNull();
                }

                SetRecentAdjustNull();
                SetColumnError("LastKnownDate", "");
                SetColumnError("LastKnownBalance", "");
                if ((RecentAdjustment != null) && RecentAdjustment.RowState != System.Data.DataRowState.Deleted) {
                    TransactionRow RecTran = RecentAdjustment.TransactionRow;
                    RecentAdjustment.Delete();
                    try { RecTran.Delete(); } catch { }
                    RecentAdjustment = null;
                }

                RecalculateFrom(DateTime.MinValue);
                CalcRecordedBalances();
                CalcForecastBalances();

                ds.Account.SwitchHandlersActive(true);
                ds.TranDetail.SwitchHandlersActive(true);
                ds.Transaction.SwitchHandlersActive(true);

                Account = Account;
            }

            public bool CanReconcile() {
                if (IsStartDateNull() && IsReconciledDateNull() && !IsLastKnownDateNull() && !IsLastKnownBalanceNull()) {
                    BudDS ds = (BudDS)Table.DataSet;
                    if(LastKnownDate > ds.CurrentSettings.TrackToDate) {
                        System.Windows.Forms.MessageBox.Show(string.Concat(
							"Reconcilation date ( ",LastKnownDate.ToString(DateFormat)
                        ,") cannot be later than the track-to date "
                        , ds.CurrentSettings.TrackToDate.ToString(DateFormat),"\n",
						"Either get the data more up-to-date or enter a Recent Balance on the track-to date."),"Reconcilation Date");
                        return false;
                    }
                }
                return true;
            }
            public void RemoveReconcile(bool ClearEarliest) {
                BudDS ds = (BudDS)Table.DataSet;

                ds.TranDetail.SwitchHandlersActive(false);
                ds.Transaction.SwitchHandlersActive(false);
                ds.Account.SwitchHandlersActive(false);

                SetReconcileAdjustNull();
                SetRecentAdjustNull();

                if (!ClearEarliest && !IsStartDateNull()) {
                    ReconciledDate = StartDate;
                    ReconciledBalance = StartBalance;
                }else{
                    SetReconciledDateNull();
                    SetReconciledBalanceNull();
                }
                SetStartDateNull();
                SetStartBalanceNull();

                SetLastKnownDateNull();
                SetLastKnownBalanceNull();

                if ((ReconcileAdjustment != null) && ReconcileAdjustment.RowState != System.Data.DataRowState.Deleted) {
                    TransactionRow RecTran = ReconcileAdjustment.TransactionRow;
                    ReconcileAdjustment.Delete();
                    RecTran.Delete();
                    ReconcileAdjustment = null;
                }

                if ((RecentAdjustment != null) && RecentAdjustment.RowState != System.Data.DataRowState.Deleted) {
                    TransactionRow RecTran = RecentAdjustment.TransactionRow;
                    RecentAdjustment.Delete();

                    try { RecTran.Delete(); } catch { }
                    RecentAdjustment = null;
                }
                RecalculateFrom(DateTime.MinValue);
                SetColumnError("ReconciledDate", "");
                CalcRecordedBalances();
                CalcForecastBalances();

                ds.Account.SwitchHandlersActive(true);
                ds.TranDetail.SwitchHandlersActive(true);
                ds.Transaction.SwitchHandlersActive(true);

                Account = Account;
            }

            public void Reconcile(DateTime NewReconcileDate, float NewReconcileBalance, bool KeepEarlyDate, float Difference) {
                BudDS ds = (BudDS)Table.DataSet;

                ds.TranDetail.SwitchHandlersActive(false);
                ds.Transaction.SwitchHandlersActive(false);
                ds.Account.SwitchHandlersActive(false);


                TranDetailRow NewTrans;
                if (Math.Abs(Difference) > 0.005) {
                    NewTrans = ds.Transaction.AddTransaction(EPaymentType.Expenses, DefaultCategoryID, false, AccountID, NewReconcileDate, 0);
                    NewTrans.Amount = Difference;
                    NewTrans.CalcAmounts();
                    NewTrans.TransactionRow.Description = "Reconciliation Difference";
                    NewTrans.Description = NewTrans.TransactionRow.Description;
                }

                // Get the transactions not already reconciled
                DataView tranView = new DataView(ds.Transaction);
                String RowFilter = " Trandate<= '" + NewReconcileDate.ToString("dd MMM yyyy") + 
                    "' AND TranStatusID IN ('G','E')";
                tranView.RowFilter = RowFilter;
                tranView.Sort = "Trandate,IsAdjustment,TranID";

                //Change all the unconfirmed payments up to the reconcilation date into confirmed

                // Start at the end and work backwards so that any transactions that have already been confirmed will have come after the new one
                for (int i = tranView.Count - 1; i >= 0; i--) {
                    TransactionRow trans = (TransactionRow)tranView[i].Row;
                    TranDetailRow[] Details = trans.GetTranDetailRows();
                    for (int j = Details.Length - 1; j >= 0; j--) {
                        if (Details[j].AccountID == AccountID)
                            if (trans.TranStatusID != "T" && trans.TranStatusID != "C")
                                trans.TranStatusID = "C";
                    }
                }

                if (!IsLastKnownBalanceNull()) {
                    SetLastKnownBalanceNull();
                }
                if (!IsLastKnownDateNull()) {
                    SetLastKnownDateNull();
                }

                if (KeepEarlyDate & IsStartDateNull() && !IsReconciledDateNull()) {
                    // If the last reconciliation date is before the new one, keep it but move it to the Start
                    if (ReconciledDate < NewReconcileDate) {
                        StartDate = ReconciledDate;
                        StartBalance = ReconciledBalance;
                    }
                }

                if (!IsStartDateNull()) {
                    if (!KeepEarlyDate || (StartDate >= NewReconcileDate)) {
                        // Clear the start reconcilation if it's going to be cleared or is later that the new reconcilation
                        SetStartBalanceNull();
                        SetStartDateNull();
                    }
                }

                ReconciledDate = NewReconcileDate;
                ReconciledBalance = NewReconcileBalance;
                EndEdit();
                RecalculateFrom(DateTime.MinValue);
                recentIsEnabled = true;

                ds.Account.SwitchHandlersActive(true);
                ds.TranDetail.SwitchHandlersActive(true);
                ds.Transaction.SwitchHandlersActive(true);

                ds.Account.ReCalcBalances();

            }
            public void CalcAverageBudget(System.DateTime DateFrom, System.DateTime DateTo, EPeriodicity Periodicity, short nPeriods, 
                bool blnUseSeasons, ref float Income, ref float Expense) {
                float Amount =0;

                foreach (ScheduleDetailRow TranRow in GetScheduleDetailRows()) {
                    if (TranRow.Include) {
                        Amount = TranRow.CalcAverageAmount(DateFrom, DateTo, Periodicity, nPeriods, blnUseSeasons);
                        if (Amount > 0) {
                            Income += Amount;
                        } else {
                            Expense -= Amount;
                        }
                    }                    
                }
            }

            public bool CanBeDeleted(ref bool blnUsed, ref int ActiveItems, ref int ConfirmedPayments, ref bool HasRules) {
                BudDS ds = (BudDS)Table.DataSet;
                if (ds.CurrentSettings.DefaultAccountID == AccountID)
                    return false;

                blnUsed = blnUsed ||
                    (ds.ScheduleDetail.Select("AccountID=" + AccountID).Length > 0) ||
                    (ds.TranDetail.Select("AccountID=" + AccountID).Length > 0) ||
                    (ds.Budgetted.Select("AccountID=" + AccountID).Length > 0) ||
                    (ds.ImportMatch.Select("AccountID=" + AccountID).Length > 0);

                ActiveItems += ds.ScheduleDetail.Select("AccountID=" + AccountID + " AND Include AND AMount<>0").Length;
                ConfirmedPayments += ds.TranDetail.Select("AccountID=" + AccountID + " AND TranStatusID='C'").Length;
                HasRules = ds.ImportMatch.Select("AccountID=" + AccountID).Length > 0 ? true : HasRules;
                return true;
            }

            public void DeleteData(bool UseMainAccount) {
                BudDS ds = (BudDS)Table.DataSet;
                short CurrentAccount = ds.CurrentSettings.DefaultAccountID;

                System.Collections.Generic.List<System.Data.DataRow> itmList = new List<System.Data.DataRow>();

                // Move or delete the budget allocations linked to this account
                foreach (BudgettedRow tr in ds.Budgetted.Select("AccountID=" + AccountID)) {
                    if (UseMainAccount) {
                        tr.AccountID = CurrentAccount;
                    } else {
                        itmList.Add(tr);
                    }
                }

                foreach (ScheduleDetailRow tr in ds.ScheduleDetail.Select("AccountID=" + AccountID)) {
                    if (UseMainAccount) {
                        tr.AccountID = CurrentAccount;
                    } else {
                        itmList.Add(tr);
                    }
                }
                foreach (ForecastRow tr in ds.Forecast.Select("AccountID=" + AccountID)) {
                    if (UseMainAccount) {
                        tr.AccountID = CurrentAccount;
                    } else {
                        itmList.Add(tr);
                    }
                }
                foreach (TranDetailRow tr in ds.TranDetail.Select("AccountID=" + AccountID)) {
                    if (UseMainAccount) {
                        tr.AccountID = CurrentAccount;
                    } else {
                        itmList.Add(tr);
                    }
                }

                foreach (CategoryRow tr in ds.Category.Select("DefaultAccountID=" + AccountID)) {
                    if (UseMainAccount) {
                        tr.DefaultAccountID = CurrentAccount;
                    } else {
                        tr.SetDefaultAccountIDNull();
                    }
                }

                foreach (CategoryRow tr in ds.Category.Select("OtherAccountID=" + AccountID)) {
                    if (UseMainAccount) {
                        tr.OtherAccountID = CurrentAccount;
                    } else {
                        tr.SetOtherAccountIDNull();
                    }
                }

                foreach (ImportMatchRow tr in ds.ImportMatch.Select("AccountID=" + AccountID)) {
                    if (UseMainAccount) {
                        tr.AccountID = CurrentAccount;
                    } else {
                        itmList.Add(tr);
                    }
                }
                for (int i = itmList.Count - 1; i >= 0; i--) {
                    itmList[i].Delete();
                }
                ds.Forecast.AcceptChanges();
            }

            public float CalcTransBetween(DateTime StartDate, DateTime NewReconcileDate) {
                BudDS ds = (BudDS)Table.DataSet;
                DataView dView = new DataView(ds.TranDetail);

                DataView tranView = dView;
                tranView.RowFilter = "TranDate >= '" + StartDate.ToString("dd MMM yyyy") + "' and Trandate<= '" + 
                    NewReconcileDate.ToString("dd MMM yyyy") + "' AND AccountID=" +
                    AccountID + " AND TranStatusID<>'T'";
                if (dView.Count == 0)
                    return 0;

                double sum = 0;
                for (int i = dView.Count - 1; i >= 0; i--) {
                    TranDetailRow trans = (TranDetailRow)dView[i].Row;
                    sum += trans.Amount;
                }
                return (float)sum;
            }

            public bool CanBeDeleted() {
                BudDS ds = (BudDS)Table.DataSet;
                if (GetBankPaymentRows().Length > 0)
                    return false;

                if ((ds.ScheduleDetail.Select("AccountID=" + AccountID).Length > 0) ||
                    (ds.TranDetail.Select("AccountID=" + AccountID).Length > 0) ||
                    (ds.Budgetted.Select("AccountID=" + AccountID).Length > 0))
                    return false;
                return true;
            }

            public bool AnnualBudget(DateTime ThisDate, ref double Income, ref double Expenses, System.Collections.Generic.List<AccountRow> SelectedAccountList) {

                bool bResult = false;
                foreach (ScheduleDetailRow sRow in GetScheduleDetailRows()) {
                    if (sRow.RowState != DataRowState.Deleted && sRow.Include) {
                        double Amount = 0;
                        bool OtherAccountsSelected = true;
                        // Only include transfers where both sides are selected accounts
                        if (sRow.PaymentTypeID == "T") {
                            foreach (ScheduleDetailRow sRow1 in sRow.ScheduleRow.GetScheduleDetailRows()) {
                                if (sRow1.RowState != DataRowState.Deleted && sRow1 != sRow) {
                                    if (SelectedAccountList == null || SelectedAccountList.Contains(sRow1.AccountRow)) {
                                        OtherAccountsSelected = false;
                                    }
                                }
                            }
                        }
                        if (OtherAccountsSelected && sRow.AnnualBudget(ThisDate, ref Amount, true)) {
                            switch (sRow.PaymentType) {
                                case EPaymentType.Income:
                                    Income += Amount;
                                    break;
                                case EPaymentType.Expenses:
                                    Expenses += Amount;
                                    break;
                                case EPaymentType.Transfers:
                                    if (Amount > 0) {
                                        Income += Amount;
                                    } else {
                                        Expenses += Amount;
                                    }
                                    break;
                            }
                        }
                    }
                }
                bResult = true;
                return bResult;
            }
        }
    }
}

#pragma warning restore 1591
