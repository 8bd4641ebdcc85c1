/*
 * Keeps schedule detail lines consistent with their parent schedule, their category, their account
 * and any paired transfer or journal line, and gives scenario rows typed access to their detail
 * lines. InitialiseAfterFill prepares freshly loaded rows and accepts the derived values;
 * SwitchHandlersActive then wires the table events so later edits flow through
 * ScheduleDetail_NewRow and ScheduleDetail_ColumnChanged. Those handlers push changes outward
 * through CheckAmount, TransferAmountUpdated and the category update helpers. The parent
 * schedule's IsUpatingDetails flag is shared state: while it is true, ColumnChanged ignores the
 * row writes the handlers make themselves, so one user edit does not cascade into repeated
 * handling.
 */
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
        public partial class ScenarioRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Writes DBNull into this scenario's Indicator column, the typed way to clear it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetIndicatorNull() {
                this[this.tableScenario.IndicatorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public ScheduleDetailRow[] GetScheduleDetailRows() {
                // When the ScenarioScheduleDetail relation is not registered on the table, an
                // empty array is returned instead of null, so callers can always read Length or
                // loop over the result.
                if ((this.Table.ChildRelations["ScenarioScheduleDetail"] == null)) {
                    return new BudDS.ScheduleDetailRow[0];
                }
                else {
                    return ((ScheduleDetailRow[])(base.GetChildRows(this.Table.ChildRelations["ScenarioScheduleDetail"])));
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ScheduleDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Reference date handed to CalcAmountPerPeriod for every loaded row;
            /// InitialiseAfterFill sets it to today's date.
            /// </summary>
            internal global::System.DateTime AmountDate;

            private ScheduleRow DeletingScheduleRow;
            
            private ScheduleDetailRow DeletingOtherpart;
            
            private bool DeletingZero;
            
            private global::System.Data.DataColumn columnDetailID;
            
            private global::System.Data.DataColumn columnScheduleID;
            
            private global::System.Data.DataColumn columnAccountID;
            
            private global::System.Data.DataColumn columnNextDate;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnFreqDescription;
            
            private global::System.Data.DataColumn columnAmountIn;
            
            private global::System.Data.DataColumn columnAmountOut;
            
            private global::System.Data.DataColumn columnAmountPerPeriod;
            
            private global::System.Data.DataColumn columnIsSeasonal;
            
            private global::System.Data.DataColumn columnPaymentTypeID;
            
            private global::System.Data.DataColumn columnNotCurrent;
            
            private global::System.Data.DataColumn columnAmount;
            
            private global::System.Data.DataColumn columnCategoryID;
            
            private global::System.Data.DataColumn columnDetailDescription;
            
            private global::System.Data.DataColumn columnReference;
            
            private global::System.Data.DataColumn columnInclude;
            
            private global::System.Data.DataColumn columnCategoryPlusDescription;
            
            private global::System.Data.DataColumn columnParty;
            
            private global::System.Data.DataColumn columnIsSplit;
            
            private global::System.Data.DataColumn columnRegularSeasonal;
            
            private global::System.Data.DataColumn columnFirstDate;
            
            private global::System.Data.DataColumn columnM1;
            
            private global::System.Data.DataColumn columnM2;
            
            private global::System.Data.DataColumn columnM3;
            
            private global::System.Data.DataColumn columnM4;
            
            private global::System.Data.DataColumn columnM5;
            
            private global::System.Data.DataColumn columnM6;
            
            private global::System.Data.DataColumn columnM7;
            
            private global::System.Data.DataColumn columnM8;
            
            private global::System.Data.DataColumn columnM9;
            
            private global::System.Data.DataColumn columnM10;
            
            private global::System.Data.DataColumn columnM11;
            
            private global::System.Data.DataColumn columnM12;
            
            private global::System.Data.DataColumn columnPartyID;
            
            private global::System.Data.DataColumn columnSeasonalFixed;
            
            private global::System.Data.DataColumn columnTransferScheduleID;
            
            private global::System.Data.DataColumn columnLastDate;
            
            private global::System.Data.DataColumn columnPeriodicity;
            
            private global::System.Data.DataColumn columnInterestRate;
            
            private global::System.Data.DataColumn columnnPeriods;
            
            private global::System.Data.DataColumn columnHeading;
            
            private global::System.Data.DataColumn columnHeadingSeq;
            
            private global::System.Data.DataColumn columnCategoryDebtID;
            
            private global::System.Data.DataColumn columnScenarioID;
            
            private global::System.Data.DataColumn columnScenario;
            
            private global::System.Data.DataColumn columnIsOptional;
            
            private global::System.Data.DataColumn columnIsSaving;
            
            private global::System.Data.DataColumn columnOneOff;
            
            private global::System.Data.DataColumn columnEffectiveLastDate;
            
            public event EventHandler DisableGrid;

            /// <summary>
            /// Must run once after the table is filled and before handlers are switched on. LastID
            /// is the highest existing detail id and is narrowed to int. The next new row takes
            /// LastID + 1: a load ending at id 10 gives new rows the default 11.
            /// </summary>
            internal void InitialiseAfterFill(long LastID, int nPeriodsPeryear) {
                this.LastID = (int)LastID;
                DetailIDColumn.DefaultValue = LastID + 1;
                SeasonalFixedColumn.DefaultValue = true;
                nPeriodsPerYear = nPeriodsPeryear;
                AmountDate = DateTime.Today;
                // Rows to delete are gathered first and deleted after the loop, so Rows is not
                // changed while it is being enumerated.
                List<ScheduleDetailRow> SplitsToRemove = new List<ScheduleDetailRow>();
                foreach (ScheduleDetailRow sd in Rows) {
                    sd.CalcSeasons();
                    sd.CopyPaymentTypeFromCategory();
                    sd.CopyDataFromSchedule();
                    sd.CalcFreqDescription();
                    sd.CalcAmounts();
                    // Remembers the starting category and account, so later changes can be
                    // compared against them.
                    sd.PreviousCategory = sd.CategoryRow;
                    sd.PreviousAccount = sd.AccountRow;
                    sd.CalcAmountPerPeriod(AmountDate, nPeriodsPerYear);
                    // A transfer line whose schedule has no matching other half is queued for
                    // removal.
                    if (sd.IsTransfer && sd.ScheduleRow.OtherPartOfTransfer(sd) == null) {
                        SplitsToRemove.Add(sd); //remove these
                    }
                    sd.BeingChangedWithOtherDetail = false;
                }
                // Split flags depend on every detail of a schedule, so they are worked out only
                // after all detail rows have been prepared.
                foreach (ScheduleRow sr in ((BudDS)DataSet).Schedule.Rows) {
                    sr.CalcIsSplit();
                }
                // Accepting here marks the derived values written above as the loaded state, so
                // they do not show up as pending edits. The date trimming and deletions below come
                // after this call, so they stay pending changes.
                AcceptChanges();
                ((BudDS)DataSet).Schedule.AcceptChanges();
                //now sort out any dates with times
                foreach (ScheduleRow sr in ((BudDS)DataSet).Schedule.Rows) {
                    // Only assigns when a time part exists, so schedules whose dates are already
                    // whole days are left unchanged.
                    if (sr.NextDate != sr.NextDate.Date) sr.NextDate = sr.NextDate.Date; //remove any times;
                    if (!sr.IsFirstDateNull()) {
                        if (sr.FirstDate.Date != sr.FirstDate) sr.FirstDate = sr.FirstDate.Date; //remove any times;
                    }
                    if (!sr.IsLastDateNull()) {
                        if (sr.LastDate.Date != sr.LastDate) sr.LastDate = sr.LastDate.Date; //remove any times;
                    }
                }
                // Removing a single transfer half leaves the row marked Deleted, since
                // AcceptChanges has already run.
                foreach (ScheduleDetailRow sd in SplitsToRemove) //remove single splits
                    sd.Delete();
                // Select returns an array rather than a live view, so deleting the rows it found
                // while looping is allowed.
                foreach (ScheduleDetailRow sd in this.Select("CategoryID IS NULL")) { //remove the blank category lines
                    sd.Delete();
                }
                // These defaults only apply to rows created after the fill.
                AmountColumn.DefaultValue = 0;
                AmountPerPeriodColumn.DefaultValue = 0;
                IncludeColumn.DefaultValue = true;
            }

            /// <summary>
            /// Attaches or detaches all editing handlers together. Removing with a new delegate
            /// works because delegates for the same method on the same instance compare equal. Two
            /// calls with true attach every handler twice, so each event would then be handled
            /// twice.
            /// </summary>
            public void SwitchHandlersActive(bool IsActive) {
                if (IsActive) {
                    this.TableNewRow += new DataTableNewRowEventHandler(ScheduleDetail_NewRow);
                    this.ColumnChanged += new DataColumnChangeEventHandler(ScheduleDetail_ColumnChanged);
                    this.ScheduleDetailRowChanged += new ScheduleDetailRowChangeEventHandler(ScheduleDetail_RowChanged);
                    this.ScheduleDetailRowDeleted += new ScheduleDetailRowChangeEventHandler(ScheduleDetail_RowDeleted);
                    this.ScheduleDetailRowDeleting += new ScheduleDetailRowChangeEventHandler(ScheduleDetail_RowDeleting);
                }
                else {
                    this.TableNewRow -= new DataTableNewRowEventHandler(ScheduleDetail_NewRow);
                    this.ColumnChanged -= new DataColumnChangeEventHandler(ScheduleDetail_ColumnChanged);
                    this.ScheduleDetailRowChanged -= new ScheduleDetailRowChangeEventHandler(ScheduleDetail_RowChanged);
                    this.ScheduleDetailRowDeleted -= new ScheduleDetailRowChangeEventHandler(ScheduleDetail_RowDeleted);
                    this.ScheduleDetailRowDeleting -= new ScheduleDetailRowChangeEventHandler(ScheduleDetail_RowDeleting);
                }
            }
            /// <summary>
            /// Toggles only the new-row handler and leaves the column and row-change handlers as
            /// they are.
            /// </summary>
            public void EnableNew(bool blnActive) {
                if (blnActive) {
                    this.TableNewRow += new DataTableNewRowEventHandler(ScheduleDetail_NewRow);
                }
                else
                    this.TableNewRow -= new DataTableNewRowEventHandler(ScheduleDetail_NewRow);
            }
            /// <summary>
            /// Runs while the new row is being created, after it has taken the current DetailID
            /// default. Incrementing LastID and moving the default on by one means the next row
            /// gets the next id: with LastID 11, this row has 12, LastID becomes 12 and the default
            /// becomes 13.
            /// </summary>
            private void ScheduleDetail_NewRow(object sender, DataTableNewRowEventArgs e) {
                LastID++;
                DetailIDColumn.DefaultValue = LastID + 1;
                ScheduleDetailRow sdNew = (ScheduleDetailRow)e.Row;
                // The schedule's flag is saved and forced to true, so the column writes below skip
                // ScheduleDetail_ColumnChanged. It is restored at the end rather than cleared, so
                // a new row created inside another update does not end that update early.
                bool IsUpdatingDetails = sdNew.ScheduleRow.IsUpatingDetails;
                sdNew.ScheduleRow.IsUpatingDetails = true;
                // The row is not attached yet, so a count of zero means this is the schedule's
                // first detail.
                bool FirstDetail = sdNew.ScheduleRow.GetScheduleDetailRows().Length == 0;
                if (FirstDetail || sdNew.IsAccountIDNull()) {
                    // The settings default account is set when the row has no account, or on the
                    // schedule's first detail. It is only assigned when it differs, which avoids a
                    // needless column change.
                    if (sdNew.IsAccountIDNull() || (sdNew.AccountID != ((BudDS)DataSet).CurrentSettings.DefaultAccountID))
                        sdNew.AccountID = ((BudDS)DataSet).CurrentSettings.DefaultAccountID;
                }
                if (!FirstDetail) {
                    // For later split lines, the new line starts with whatever is still
                    // unallocated for its account. A remainder of zero leaves the amount at its
                    // default.
                    float SplitRemainder = (float)sdNew.ScheduleRow.SplitRemainder(sdNew.AccountRow);
                    if (SplitRemainder != 0) {
                        sdNew.Amount = SplitRemainder;
                    }
                }
                sdNew.CopyDataFromSchedule();
                sdNew.CalcAmounts();
                // Category-driven defaults are only applied when the table has a default
                // CategoryID set. CopyDataFromSchedule runs again afterwards because
                // DefaultFromCategory may have changed schedule fields.
                if (CategoryIDColumn.DefaultValue != DBNull.Value) {
                    this.DefaultFromCategory(sdNew);
                    sdNew.CopyPaymentTypeFromCategory();
                    sdNew.CalcFreqDescription();
                    sdNew.CopyDataFromSchedule();
                }
                sdNew.PreviousCategory = sdNew.CategoryRow;
                sdNew.PreviousAccount = sdNew.AccountRow;
                sdNew.ScheduleRow.IsUpatingDetails = IsUpdatingDetails;
            }
            /// <summary>
            /// Copies the category's nPeriods, Periodicity, default party and default account onto
            /// the schedule and this line, but only when this is the schedule's only detail and the
            /// line is not seasonal.
            /// </summary>
            private void DefaultFromCategory(ScheduleDetailRow sd) {
                if (sd.IsCategoryIDNull()) return;
                // An attached row counts itself among the child rows, so more than one means there
                // are siblings. A detached row is not counted, so any child row at all means there
                // are siblings.
                if (sd.RowState != DataRowState.Detached && sd.ScheduleRow.GetScheduleDetailRows().Length > 1) return;
                if (sd.RowState == DataRowState.Detached && sd.ScheduleRow.GetScheduleDetailRows().Length > 0) return;
                if (sd.IsSeasonal) return;
                CategoryRow cr = sd.CategoryRow;
                // Each copy only writes when the schedule value is null or different, so no column
                // change is raised when nothing would change.
                if (!cr.IsnPeriodsNull()) {
                    if (sd.ScheduleRow.IsnPeriodsNull() || sd.ScheduleRow.nPeriods != cr.nPeriods)
                        sd.ScheduleRow.nPeriods = cr.nPeriods;
                }
                if (!cr.IsPeriodicityNull()) {
                    if (sd.ScheduleRow.IsPeriodicityNull() || sd.ScheduleRow.Periodicity != cr.Periodicity)
                        sd.ScheduleRow.Periodicity = cr.Periodicity;
                }
                if (!cr.IsDefaultPartyIDNull()) {
                    if ((sd.ScheduleRow.IsPartyIDNull()) || (sd.ScheduleRow.PartyID != cr.DefaultPartyID))
                        sd.ScheduleRow.PartyID = cr.DefaultPartyID;
                }
                // The account is left alone when the category has no default account.
                if (sd.CategoryRow.IsDefaultAccountIDNull()) return;
                if (sd.AccountID != sd.CategoryRow.DefaultAccountID) {
                    sd.AccountID = sd.CategoryRow.DefaultAccountID;
                }
            }

            /// <summary>
            /// Central handler for edits to a detail column. It first decides whether the category
            /// forecast must be refreshed, then runs the case for the changed column, then clears
            /// the schedule flag and notifies the data set if needed.
            /// </summary>
            private void ScheduleDetail_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
                // Deleted rows and writes made while the schedule is updating its own details are
                // ignored. This is what stops the cascading writes below from being handled again.
                if (e.Row.RowState == DataRowState.Deleted) return;
                ScheduleDetailRow sdRow = (ScheduleDetailRow)(e.Row);
                if (sdRow.ScheduleRow.IsUpatingDetails) return;
                // Having both Proposed and Current versions means the row is inside an edit.
                // Together with a current Amount whose text is not "0", this lets a change away
                // from a non-zero amount still count, even when the new amount is zero.
                bool IsSingleLine = sdRow.HasVersion(DataRowVersion.Proposed) && sdRow.HasVersion(DataRowVersion.Current);
                IsSingleLine = IsSingleLine && sdRow["Amount",DataRowVersion.Current].ToString() != "0";
                // A change is reported only when money is involved and the row is not being
                // changed alongside its paired detail.
                sdRow.ChangeRequiresNotification = (sdRow.Amount != 0 || IsSingleLine) && !sdRow.BeingChangedWithOtherDetail;

                // Interest changes, and any change on a journal account, always need reporting,
                // whatever the amounts are.
                if (e.Column.ColumnName == "InterestRate" || (sdRow.AccountRow != null && sdRow.AccountRow.AccountType == EAccountType.Journal))
                    sdRow.ChangeRequiresNotification = true; //effects the account forecast so definitely needs it

                switch (e.Column.ColumnName) {
                    case "CategoryID":
                        CategoryChanged(sdRow);
                        CheckAmount(sdRow);
                        break;
                    case "InterestRate":
                        // When the category has a linked other account, that account is
                        // recalculated from the beginning. A negative rate is then made positive
                        // when that account's group is -1.
                        if (sdRow.CategoryRow.AccountRowByAccount_CategoryOther != null) {
                            sdRow.CategoryRow.AccountRowByAccount_CategoryOther.RecalculateFrom(DateTime.MinValue);
                            if (!sdRow.IsInterestRateNull() && sdRow.CategoryRow.AccountRowByAccount_CategoryOther.AccountGroup == -1 && sdRow.InterestRate < 0)
                                sdRow.InterestRate = sdRow.InterestRate * -1;
                        }
                        if (sdRow.AccountRow.AccountType == EAccountType.Journal) {
                            // On journal accounts the rate is mirrored to the other half. The flag
                            // set first keeps that write from being handled again, and the breaks
                            // skip writes that would change nothing.
                            ScheduleDetailRow OtherPart = sdRow.ScheduleRow.OtherPartOfJournal(sdRow);
                            if (OtherPart == null) break;
                            sdRow.ScheduleRow.IsUpatingDetails = true;
                            if (!sdRow.IsInterestRateNull()) {
                                if (!OtherPart.IsInterestRateNull() && OtherPart.InterestRate == sdRow.InterestRate) break;
                                OtherPart.InterestRate = sdRow.InterestRate;
                            } else {
                                if (OtherPart.IsInterestRateNull()) break;
                                OtherPart.SetInterestRateNull();
                            }
                        }
                        break;
                    case "AmountRemaining":
                        sdRow.ChangeRequiresNotification = false;
                        break;
                    case "Description":
                        // Turning null into an empty string re-enters this handler for the same
                        // row. That nested pass copies the text to the schedule and then clears
                        // the schedule flag.
                        if (sdRow.IsDescriptionNull()) sdRow.Description = "";
                        sdRow.ScheduleRow.Description = sdRow.Description;
                        sdRow.ChangeRequiresNotification = false;
                        break;
                    case "DetailDescription":
                        if (sdRow.IsDetailDescriptionNull()) sdRow.DetailDescription = "";
                        sdRow.ChangeRequiresNotification = false;
                        break;
                    case "Reference":
                        if (sdRow.IsReferenceNull()) sdRow.Reference = "";
                        sdRow.ChangeRequiresNotification = false;
                        sdRow.ScheduleRow.Reference = sdRow.Reference;
                        break;
                    case "ScenarioID":
                        bool ChangeScenarioCalcedInclude = false;
                        if (!sdRow.IsScenarioIDNull()) {
                            // A ScenarioID of 0 is stored as null. Otherwise the line takes on its
                            // scenario's Include value, and only that change keeps the
                            // notification on.
                            if (sdRow.ScenarioID == 0)
                                sdRow.SetScenarioIDNull();
                            else if (sdRow.Include != sdRow.ScenarioRow.Include) {
                                sdRow.Include = sdRow.ScenarioRow.Include; ChangeScenarioCalcedInclude = true;
                            }
                        }
                        sdRow.ScheduleRow.IsUpatingDetails = true;
                        // Every other detail of the same schedule is brought to the same scenario,
                        // or also cleared. The flag set just before stops these writes from
                        // running this handler again.
                        foreach (ScheduleDetailRow sdScen in sdRow.ScheduleRow.GetScheduleDetailRows())
                            if (sdScen != sdRow) {
                                if (sdRow.IsScenarioIDNull()) {
                                    if (!sdScen.IsScenarioIDNull()) sdScen.SetScenarioIDNull();
                                } else if (sdScen.IsScenarioIDNull() || sdScen.ScenarioID != sdRow.ScenarioID) {
                                    sdScen.ScenarioID = sdRow.ScenarioID;
                                }
                            }
                        if (!ChangeScenarioCalcedInclude)
                            sdRow.ChangeRequiresNotification = false;
                        break;
                    case "NextDate":
                        // A null detail date is filled back from the schedule; otherwise the
                        // schedule takes the detail's date. This keeps both dates equal.
                        if (sdRow.IsNextDateNull()) {
                            sdRow.NextDate = sdRow.ScheduleRow.NextDate;
                        } else {
                            sdRow.ScheduleRow.NextDate = sdRow.NextDate;
                        }
                        sdRow.ChangeRequiresNotification = false;
                        break;
                    case "Periodicity":
                        // The schedule takes the new periodicity, and then the category's
                        // periodicity is worked out again from all of its details.
                        sdRow.ScheduleRow.IsUpatingDetails = true;
                        sdRow.ScheduleRow.Periodicity = sdRow.Periodicity;
                        this.UpdateCategoryPeriodicity(sdRow);
                        break;
                    case "nPeriods":
                        sdRow.ScheduleRow.IsUpatingDetails = true;
                        // A null nPeriods is stored on the schedule as 1.
                        if (sdRow.IsnPeriodsNull()) {
                            sdRow.ScheduleRow.nPeriods = 1;
                        } else {
                            sdRow.ScheduleRow.nPeriods = sdRow.nPeriods;
                        }
                        this.UpdateCategoryPeriodicity(sdRow);
                        break;
                    case "AccountID":
                        sdRow.ScheduleRow.IsUpatingDetails = true;
                        // Both the new account and the previous one, read from the Original
                        // version, get their forecasts recalculated. A row with no Original
                        // version (one added since the last accept) only recalculates the new
                        // account.
                        sdRow.AccountRow.RecalculateForecast(); //new account
                        if (sdRow.HasVersion(DataRowVersion.Original)) //old Account
                            ((BudDS)DataSet).Account.FindByAccountID((Int16)sdRow["AccountID", DataRowVersion.Original]).RecalculateForecast();

                        // When this line is one of the schedule's main details, every main detail
                        // is moved to the same account.
                        if (sdRow.ScheduleRow.MainDetails.Contains(sdRow)) {
                            foreach (ScheduleDetailRow SDC in sdRow.ScheduleRow.MainDetails) {
                                if (SDC.AccountID != sdRow.AccountID) SDC.AccountID = sdRow.AccountID;
                            }
                        }
                        UpdateCategoryAccount(sdRow);
                        CheckAccounts(sdRow);
                        CheckAmount(sdRow);
                        break;
                    case "Include":
                        // Changing Include affects the linked other account's balance, so it is
                        // recalculated and the change is always reported.
                        if (sdRow.CategoryRow.AccountRowByAccount_CategoryOther != null) {
                            sdRow.CategoryRow.AccountRowByAccount_CategoryOther.RecalculateFrom(DateTime.MinValue);
                            sdRow.ChangeRequiresNotification = true;
                        }
                        sdRow.ScheduleRow.IsUpatingDetails = true;
                        // Include is kept the same on every detail of the schedule.
                        foreach (ScheduleDetailRow sdRelated in sdRow.ScheduleRow.GetScheduleDetailRows()) {
                            if (sdRelated != sdRow && sdRelated.Include != sdRow.Include)
                                sdRelated.Include = sdRow.Include;
                        }
                        break;
                    case "SeasonalFixed":
                        sdRow.ChangeRequiresNotification = false;
                        break;
                    case "PartyID":
                        sdRow.ChangeRequiresNotification = false;
                        // A PartyID of 0 is treated as no party, and the result is copied to the
                        // schedule only when it differs.
                        if (!sdRow.IsPartyIDNull() && sdRow.PartyID == 0)
                            sdRow.SetPartyIDNull();
                        if (sdRow.IsPartyIDNull()) {
                            if (!sdRow.ScheduleRow.IsPartyIDNull()) sdRow.ScheduleRow.SetPartyIDNull();
                        } else {
                            if (sdRow.ScheduleRow.IsPartyIDNull() || sdRow.ScheduleRow.PartyID != sdRow.PartyID)
                                sdRow.ScheduleRow.PartyID = sdRow.PartyID;
                        }
                        break;
                    case "AmountIn":
                        // AmountIn fills the signed Amount directly, with null taken as 0.
                        // Notification is worked out again because Amount has just changed.
                        sdRow.ScheduleRow.IsUpatingDetails = true;
                        if (sdRow.IsAmountInNull()) sdRow.AmountIn = 0;
                        sdRow.Amount = sdRow.AmountIn;
                        sdRow.ChangeRequiresNotification = (sdRow.Amount != 0 || IsSingleLine) && !sdRow.BeingChangedWithOtherDetail;
                        CheckAmount(sdRow);
                        TransferAmountUpdated(sdRow);
                        sdRow.CalcAmounts();
                        sdRow.CalcAmountPerPeriod();
                        // For transfers, the other half gets the negated per-period amount, so
                        // both sides always net to zero.
                        if (sdRow.IsTransfer) {
                            sdRow.ScheduleRow.OtherPartOfTransfer(sdRow).AmountPerPeriod = -sdRow.AmountPerPeriod;
                        }
                        break;
                    case "AmountOut":
                        sdRow.ScheduleRow.IsUpatingDetails = true;
                        if (sdRow.IsAmountOutNull()) sdRow.AmountOut = 0;
                        // AmountOut is stored as a negative Amount: entering 25 out gives an
                        // Amount of -25.
                        sdRow.Amount = -sdRow.AmountOut;
                        sdRow.ChangeRequiresNotification = (sdRow.Amount != 0 || IsSingleLine) && !sdRow.BeingChangedWithOtherDetail;
                        CheckAmount(sdRow);
                        TransferAmountUpdated(sdRow);
                        sdRow.CalcAmounts();
                        sdRow.CalcAmountPerPeriod();
                        if (sdRow.IsTransfer) {
                            sdRow.ScheduleRow.OtherPartOfTransfer(sdRow).AmountPerPeriod = -sdRow.AmountPerPeriod;
                        }
                        break;
                    case "Amount":
                        sdRow.ScheduleRow.IsUpatingDetails = true;
                        // A change to the amount shifts the balance of the category's linked other
                        // account, so it is recalculated from the beginning.
                        if (sdRow.CategoryRow != null && sdRow.CategoryRow.AccountRowByAccount_CategoryOther != null)
                            sdRow.CategoryRow.AccountRowByAccount_CategoryOther.RecalculateFrom(DateTime.MinValue);
                        if (sdRow.IsAmountNull()) sdRow.Amount = 0;
                        TransferAmountUpdated(sdRow);
                        sdRow.CalcAmounts();
                        CheckAmount(sdRow);
                        sdRow.CalcAmountPerPeriod();
                        if (sdRow.IsTransfer) {
                            ScheduleDetailRow sdTransfer = sdRow.ScheduleRow.OtherPartOfTransfer(sdRow);
                            // The other half's BeingChangedWithOtherDetail is held true while its
                            // per-period amount is written, and then put back to what it was.
                            bool WasBeingChanged = sdTransfer.BeingChangedWithOtherDetail;
                            sdTransfer.BeingChangedWithOtherDetail = true;
                            sdTransfer.AmountPerPeriod = -sdRow.AmountPerPeriod;
                            sdTransfer.BeingChangedWithOtherDetail = WasBeingChanged;
                        }
                        sdRow.AccountRow.RecalculateForecast();
                        // A positive amount on an expense line is flagged for a warning, but it is
                        // still accepted.
                        if (sdRow.Amount > 0 && sdRow.PaymentType == EPaymentType.Expenses) {
                            sdRow.NeedsPositiveWarning = true;
                        }
                        break;
                }
                // The flag is always cleared here, even if it was already set before this handler
                // ran.
                sdRow.ScheduleRow.IsUpatingDetails = false;
                if (sdRow.ChangeRequiresNotification) {
                    ((BudDS)DataSet).CategoryNeedsForecasting(sdRow.CategoryRow);
                }
            }
            /// <summary>
            /// Sets or clears the validation errors on the amount columns. For journal accounts, it
            /// also keeps the two halves equal and opposite before checking that their total is
            /// zero.
            /// </summary>
            public void CheckAmount(ScheduleDetailRow sd) {
                // Old errors are cleared first, so only problems that still exist stay marked
                // after the check.
                sd.SetColumnError("AmountIn", ""); sd.SetColumnError("AmountOut", "");
                if (sd.AccountRow.AccountType == EAccountType.Journal) {
                    ScheduleDetailRow OtherPartOfJournal = sd.ScheduleRow.OtherPartOfJournal(sd);
                    // The other half is only mirrored when the schedule has an even number of
                    // details: a line of 100 sets its pair to -100.
                    if (OtherPartOfJournal != null && sd.ScheduleRow.GetScheduleDetailRows().Length % 2 == 0) {
                        if (OtherPartOfJournal.Amount != -sd.Amount) OtherPartOfJournal.Amount = -sd.Amount;
                        OtherPartOfJournal.CalcAmounts();
                    }
                    // Every detail of the schedule is marked when the total for this account is
                    // not zero. For example, 100 and -60 leave 40, so every line gets an error.
                    float amount = (float)sd.ScheduleRow.TotalAmount (sd.AccountRow);
                    foreach (ScheduleDetailRow sdj in sd.ScheduleRow.GetScheduleDetailRows()) {
                        sdj.SetColumnError("AmountIn", ""); sdj.SetColumnError("AmountOut", "");
                        if (amount != 0) {
                            sdj.SetColumnError("AmountOut", "Parts of a Journal item must add to zero");
                        }
                    }
                    return;
                }
                if (!sd.IsCategoryIDNull()) {
                    if (sd.CategoryRow.AccountRowByAccount_CategoryOther != null) {
                        sd.CategoryRow.AccountRowByAccount_CategoryOther.RecalculateFrom(DateTime.MinValue);
                        sd.ChangeRequiresNotification = true;
                    }
                    // Net categories skip the income and expense sign checks.
                    if (sd.CategoryRow.IsNet) return; //no further checks on the amounts as this is a asset/liability category
                }
                if (sd.AccountRow.AccountType == EAccountType.Journal) return; //all done here - no column error to check  below
                BudDS ds = (BudDS)DataSet;
                // The sign checks add a warning only. An expense with a positive amount is flagged
                // on AmountOut, and an income with a negative amount is flagged on AmountIn; the
                // text uses the data set's currency.
                if (sd.PaymentType == EPaymentType.Expenses) { //expense type
                    if (sd.Amount > 0) sd.SetColumnError("AmountOut", "Expense items are usually " + ds.Currency + " Out ");
                } //else income type
                if (sd.PaymentType == EPaymentType.Income && sd.Amount < 0) sd.SetColumnError("AmountIn", "Income items are usually " + ds.Currency + " In");
            }
            /// <summary>
            /// Adds the opposite half of a journal line to the same schedule and returns it. The
            /// ScheduleID default is set first because creating the row runs ScheduleDetail_NewRow
            /// when it is attached, and that handler needs the parent schedule. The default stays
            /// set after this call.
            /// </summary>
            internal ScheduleDetailRow ChangeToJournal(ScheduleDetailRow NewDetail) {
                NewDetail.ScheduleRow.SetSplitTotal(NewDetail.AccountRow); //set split to zero
                this.ScheduleIDColumn.DefaultValue = NewDetail.ScheduleID;
                ScheduleDetailRow NewSL2 = NewScheduleDetailRow();
                // While this flag is true, the settings made below do not trigger a category
                // notification, because the row is being built together with its pair.
                NewSL2.BeingChangedWithOtherDetail = true;
                NewSL2.IsSplit = true;
                if (NewSL2.AccountID != NewDetail.AccountID) NewSL2.AccountID = NewDetail.AccountID;
                if (!NewDetail.IsInterestRateNull()) NewSL2.InterestRate = NewDetail.InterestRate; //add interest to journal item
                if (NewSL2.IsCategoryIDNull() || NewSL2.CategoryID != NewDetail.CategoryID) NewSL2.CategoryID = NewDetail.CategoryID;
                // The new half carries the negated amount, so the two lines add to zero: 250 on
                // the original gives -250 here.
                NewSL2.Amount = -NewDetail.Amount;
                NewSL2.Include = NewDetail.Include;
                NewSL2.CalcAmounts();
                AddScheduleDetailRow(NewSL2);
                CheckAmount(NewSL2);
                NewSL2.BeingChangedWithOtherDetail = false;
                return NewSL2;
            }
            /// <summary>
            /// Makes this account the category's default, but only when every non-deleted detail of
            /// the category already uses it. Journal and transfer lines never set the default.
            /// </summary>
            private void UpdateCategoryAccount(ScheduleDetailRow sd) {
                if (sd.CategoryRow.IsPeriodicityNull()) return;
                if (sd.CategoryRow.IsDefaultAccountIDNull()) return;
                if (sd.CategoryRow.DefaultAccountID == sd.AccountID) return;
                if (sd.AccountRow.AccountType == EAccountType.Journal) return;          //don't update for these so no default account
                if (sd.IsTransfer) return;                                          //don't update for these so no default account
                foreach (ScheduleDetailRow sdc in sd.CategoryRow.GetScheduleDetailRows()) {
                    if (sdc.RowState != DataRowState.Deleted && sdc.AccountID != sd.AccountID) return;
                }
                sd.CategoryRow.DefaultAccountID = sd.AccountID;
            }
            /// <summary>
            /// Works out the single periodicity and nPeriods shared by all of a category's
            /// repeating details, and saves it to the category. If the current schedules disagree,
            /// the category is left unchanged.
            /// </summary>
            private void UpdateCategoryPeriodicity(ScheduleDetailRow sd) {
                if (sd.CategoryRow.IsPeriodicityNull()) return;
                EPeriodicity Periodicity = EPeriodicity.Daily;
                // An nPeriods of 0 means no current schedule has been seen yet, since real counts
                // start at 1.
                byte nPeriods = 0;
                List<ScheduleDetailRow> SingleDates = new List<ScheduleDetailRow>();
                foreach (ScheduleDetailRow sdc in sd.CategoryRow.GetScheduleDetailRows()) {
                    // Deleted lines, lines without a periodicity and schedules whose periodicity
                    // is "O" are skipped. Missing nPeriods values are filled with 1 while
                    // scanning.
                    if (sdc.RowState != DataRowState.Deleted && !sdc.IsPeriodicityNull() && sdc.ScheduleRow.Periodicity != "O") {
                        if (sdc.IsnPeriodsNull()) {
                            sdc.nPeriods = 1;
                        }
                        if (sdc.ScheduleRow.IsCurrent()) {
                            if (nPeriods == 0) {
                                nPeriods = sdc.ScheduleRow.nPeriods;
                                Periodicity = PeriodicitiesDataTable.Periodicity(sdc.Periodicity);
                            } else if (nPeriods != sdc.ScheduleRow.nPeriods || Periodicity != PeriodicitiesDataTable.Periodicity(sdc.Periodicity))
                                return; //all special cases or Mixed periodicities
                        } else
                            SingleDates.Add(sdc);
                    }
                }
                // When no current schedule was found, the values come from a single non-current
                // one. With two or more, the category is left alone.
                if (nPeriods == 0) {//inly non current ones - if only one non-current one then copy inits periodicity
                    if (SingleDates.Count == 1) {
                        Periodicity = PeriodicitiesDataTable.Periodicity(SingleDates[0].Periodicity);
                        nPeriods = SingleDates[0].nPeriods;
                    } else return; //multiple sngle ones - leave alone
                }
                if (PeriodicitiesDataTable.Periodicity(sd.CategoryRow.Periodicity) != Periodicity) {
                    // The category stores only the first letter of the enum name, so
                    // EPeriodicity.Daily is stored as "D".
                    sd.CategoryRow.Periodicity = Periodicity.ToString().Substring(0, 1);
                }
                if (sd.CategoryRow.IsnPeriodsNull() || sd.CategoryRow.nPeriods != nPeriods) sd.CategoryRow.nPeriods = nPeriods;
            }
            /// <summary>
            /// Keeps a transfer's other half at the exact negative of this amount and recalculates
            /// its derived amounts. The other half is used without a null check, so this needs a
            /// paired line to exist for every transfer.
            /// </summary>
            private void TransferAmountUpdated(ScheduleDetailRow sd) {
                if (!sd.IsTransfer) return;
                ScheduleDetailRow OtherSide = sd.ScheduleRow.OtherPartOfTransfer(sd);
                OtherSide.Amount = -sd.Amount;
                OtherSide.CalcAmounts();
            }
        }
    }
}

#pragma warning restore 1591
