/*
 * Keeps the payment-detail part of the schedule editor in step with the data set in two
 * directions. The Update methods copy the current schedule detail row into the display: category
 * heading, the in/out amounts, the schedule total, and the debt balance and interest. The event
 * handlers write edits from combos, date pickers and text boxes back into the schedule, detail and
 * account rows. Most handlers first return when currentDetail is null or the sending control is
 * not the active one, so values set by code are not written back. After a write they commonly call
 * UpdateDates, end the binding edit through MoveNextAfterUpdate and raise OnDetailUpdated; date
 * pickers defer their commit until the calendar closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BudgetBusiness;
namespace BudgetInterface
{
    public partial class PaymentScheduleControl1 : UserControl
    {

#region Payment Detail

        private void UpdateCategory()
        {
            
            // The text boxes are cleared before the category checks, so a detail with no category,
            // or with a CategoryID of zero or less, leaves them blank.
            if (CurrentDS == null) return;

            txtRegularSeasonal.Text = "";
            txtHeading.Text = "";
            txtHeadingTrans.Text="";

            if (CurrentDetail == null  || CurrentDetail.IsCategoryIDNull() || CurrentDetail.CategoryID <= 0) return;
            
            // Both colour panels are set only when colour coding is on and the detail has a
            // CategoryDebtID; otherwise they keep whatever colour they already had.
            if (Properties.Settings.Default.UseColorCoding && !currentDetail.IsCategoryIDNull() && !currentDetail.IsCategoryDebtIDNull())
            {
                pnlColor.BackColor = CurrentDS.Heading.GetHeadingColor(currentDetail.CategoryRow.HeadingRow);
                pnlcolorTransfer.BackColor = CurrentDS.Heading.GetHeadingColor(currentDetail.CategoryRow.HeadingRow);
            }
            txtHeading.Text = CurrentDetail.CategoryRow.Heading;
            txtHeadingTrans.Text = CurrentDetail.CategoryRow.Heading;
            // The type text comes from SplitText applied to the enum name, and " Seasonal" is
            // appended when the detail is seasonal.
            txtRegularSeasonal.Text = BudDS.SplitText(CurrentDetail.CategoryRow.CategoryType.ToString());
            if (currentDetail.IsSeasonal) txtRegularSeasonal.Text += " Seasonal";
        }
        /// <summary>
        /// Shows the current detail's amount in the In or Out box, recomputes and labels the
        /// schedule total, and refreshes the debt fields. When sdSplit is given, it may also fill
        /// in a balancing amount on another detail.
        /// </summary>
        private void UpdateAmount(BudDS.ScheduleDetailRow sdSplit = null)
        {
            if (CurrentDS == null) return;
            if (currentDetail == null) return;
            BudDS.ScheduleDetailRow sd = CurrentDetail;
            
            // currentDetail is nulled while the boxes are rewritten, so handlers here that begin
            // with a null check on it do nothing during the rewrite; it is restored once the text
            // is set.
            currentDetail = null;
            txtAmountIn.Text = ""; txtAmountOut.Text = "";

            // Positive amounts, and a zero amount on payment type "A", go to the In box. Any other
            // amount is negated into the Out box, so an amount of -25.5 shows as "25.50" under
            // Out.
            if (sd.Amount > 0 || sd.Amount == 0 && sd.PaymentTypeID == "A")
                txtAmountIn.Text = sd.Amount.ToString("#,##0.00");
            else txtAmountOut.Text = ((-sd.Amount)).ToString("#,##0.00");

            currentDetail = sd;

            float Total = currentDetail.ScheduleRow.TotalAmount(CurrentDetail.AccountRow);
            
            // Split balancing runs only when a split row is given, the schedule's SplitTotal
            // differs from Single.MinValue and the split row's amount is non-zero. The first other
            // main detail whose amount is zero then takes SplitTotal minus the current total. For
            // example, SplitTotal 100 and Total 70 give that row 30, after which the total is
            // recomputed; the loop stops after that one row.
            if (sdSplit != null) 
                if (currentDetail.ScheduleRow.SplitTotal != Single.MinValue)
                    if (sdSplit.Amount != 0)
                        foreach (BudDS.ScheduleDetailRow s in currentDetail.ScheduleRow.MainDetails)
                            if (s.Amount == 0 &&  s != sdSplit)
                            {
                                float amount = sd.ScheduleRow.SplitTotal - Total;
                                if (s.Amount != amount)
                                    s.Amount = amount;
                                Total = currentDetail.ScheduleRow.TotalAmount(CurrentDetail.AccountRow);
                                break;
                            }
            // A negative total is shown as a positive number under an "Out" label, so -120 reads
            // "120.00" beside "Total <currency> Out: ".
            if (Total < 0)
            {
                txtTotal1.Text = ((-Total)).ToString("#,##0.00");
                lblTotal.Text = "Total " + CurrentDS.CurrentSettings.Currency + " Out: ";
            }
            else
            {
                txtTotal1.Text = Total.ToString("#,##0.00");
                lblTotal.Text = "Total " + CurrentDS.CurrentSettings.Currency + " In: ";
                
            }
            // The transfer box always shows the absolute amount, whatever the sign.
            txtAmountTransfer.Text = Math.Abs(sd.Amount).ToString("#,##0.00");

            // Clears the change flags so the next Validated event on the amount boxes does not
            // write the values just displayed back into the row.
            AmountOutChanged = false; AmountInChanged = false; AmountTransferChanged = false;
            // The debt fields are reset to their defaults here and filled in below only when a
            // debt row with a specified category debt is current.
            txtRemaining.Text = "";
            dtmBalance.Visible=false;
            label1.Visible=true;
            txtDebtInterest.Text = "?";
            btnCalculation.Visible = true;
            if (currentDebt != null)
            {
                if (!currentDebt.IsCategoryIDNull() && currentDebt.CategoryRow.CategoryDebt != ECategoryDebt._0NotSpecified)
                {
                    BudDS.AccountRow ar = currentDebt.AccountRow;
                    // For debt categories and loans, the balance lives on the category's other
                    // account rather than on the debt row's own account.
                    if (currentDebt.CategoryRow.IsDebt || currentDebt.CategoryRow.CategoryDebt == ECategoryDebt._5Loan)
                    {
                        ar = currentDebt.CategoryRow.AccountRowByAccount_CategoryOther;
                    }
                    
                    txtRemaining.ReadOnly = false;
                    // Shows any column error on LastKnownBalance through the error provider; the
                    // error is empty when there is no account.
                    errBalance.SetError(txtRemaining, ar == null ? "" : ar.GetColumnError("LastKnownBalance"));

                    if (ar != null && !ar.IsLastKnownBalanceNull())
                    {
                        // The remaining balance is filled in only for loans (tested on
                        // currentDetail's category) or debt categories (tested on currentDebt's
                        // category). The balance date, by contrast, is shown whenever the account
                        // has one.
                        if (currentDetail.CategoryRow.CategoryDebt == ECategoryDebt._5Loan)
                        {
                            if (!ar.IsLastKnownBalanceNull())
                                txtRemaining.Text = ar.LastKnownBalance.ToString("#,##0.00");
                        }
                        else if (currentDebt.CategoryRow.IsDebt)
                        {
                            if (!ar.IsLastKnownBalanceNull())
                                txtRemaining.Text = ar.LastKnownBalance.ToString("#,##0.00");
                        }
                        if (!ar.IsLastKnownDateNull())
                        {
                            dtmBalance.Value = ar.LastKnownDate;
                            cbxBalanceDate.Checked = true;
                            dtmBalance.Visible = true;
                        }
                    }
                }
                // The interest rate uses plain ToString; when the rate is null the box keeps the
                // "?" set above.
                if (!currentDebt.IsInterestRateNull()) txtDebtInterest.Text = currentDebt.InterestRate.ToString();

                AmountInChanged = false; AmountOutChanged = false; AmountTransferChanged = false;
            }
        }

        /// <summary>
        /// Sets the AccountID column default to the current detail's account, so ScheduleDetail
        /// rows created later start on the same account.
        /// </summary>
        private void UpdateAccount()
        {
            if (CurrentDS == null) return;
            if (currentDetail == null) return;
            CurrentDS.ScheduleDetail.AccountIDColumn.DefaultValue = currentDetail.AccountID;
        }
        private void UpdateUIPaymentFreq()
        {
            if (currentDetail == null) return;
            BudDS.ScheduleRow sr = currentDetail.ScheduleRow;

            // The number of periods can be edited unless the periodicity is "O".
            nPeriodsNumericUpDown.Enabled = (sr.Periodicity != "O");
        }
        /// <summary>
        /// The payment panel stays visible in split mode only when a debt is current. In split mode
        /// the grid's binding source is moved to the row view whose row is sd. Any exception from
        /// the cast or the position change is swallowed, so the panel visibility set above still
        /// stands.
        /// </summary>
        private void ShowHideTotal(BudDS.ScheduleDetailRow sd)
        {
            pnlSplit.Visible = ShowSplit;
            pnlPayment.Visible = !ShowSplit || currentDebt != null;
            
            
            if (ShowSplit)
            {
                try
                {
                    for (int i = 0; i < bscGrid.Count; i++)
                    {
                        if ((BudDS.ScheduleDetailRow)((DataRowView)bscGrid[i]).Row == sd)
                        {
                            bscGrid.Position = i;
                        }
                    }
                }
                catch { }
            }
        }

       
        /// <summary>
        /// Overload for controls whose binding source is passed in explicitly: it commits that
        /// source and, if asked, moves focus to the next tab stop.
        /// </summary>
        private void MoveNextAfterUpdate(Control ControlDataUpdated, bool TabNext, BindingSource bsc)
        {
            if (currentDetail == null) return;
            bsc.EndEdit();
            if (TabNext) this.SelectNextControl(ControlDataUpdated, true, true, true, true);
        }

        /// <summary>
        /// Raises the detail-updated notification with the current detail, if anything has
        /// subscribed to it.
        /// </summary>
        private void OnDetailUpdated() { if (detailUpdatedHandler != null) detailUpdatedHandler.Invoke(this, currentDetail); }
      
        /// <summary>
        /// Finds the binding source from the control's first data binding. A control with no
        /// binding, or any failure in EndEdit or in moving focus, is ignored.
        /// </summary>
        private void MoveNextAfterUpdate(Control ControlDataUpdated, bool TabNext = true)
        {
            if (currentDetail == null) return; try {
            BindingSource bs = (BindingSource)(ControlDataUpdated.DataBindings[0].DataSource);
            bs.EndEdit(); } catch (Exception ) { }
            try { if (TabNext) this.SelectNextControl(ControlDataUpdated, true, true, true, true); } catch( Exception ) { }
        }
        
        
 #endregion 

#region Control Events

        private void txtDescription_Validated(object sender, EventArgs e)
        {
            if (currentDetail == null) return;
            // The edit is committed only when the schedule row holds a Proposed version, meaning
            // an edit is pending; focus is not moved because TabNext is false.
            if (currentDetail.ScheduleRow.HasVersion(DataRowVersion.Proposed))
                MoveNextAfterUpdate(txtDescription, false);
        }

        private void txtReference_Validated(object sender, EventArgs e)
        {
            if (currentDetail == null) return;
            if (currentDetail.ScheduleRow.HasVersion(DataRowVersion.Proposed))
                MoveNextAfterUpdate(txtReference, false);

        }

        private void cboAccountTransferFrom_SelectionChangeCommitted(object sender, EventArgs e)
        {
            AccountTransferFromChanged();
        }
        /// <summary>
        /// Applies a new "from" account to a transfer, which is made of two detail rows. When
        /// TransferIsFrom is false the current detail is the receiving side, so the from and to
        /// roles are swapped before the new account is applied.
        /// </summary>
        private void AccountTransferFromChanged()
        {
            if (currentDetail == null) return;
            if (this.ActiveControl != cboAccountTransferFrom) return;
             BudDS.ScheduleDetailRow from = currentDetail;
            BudDS.ScheduleDetailRow to =
                currentDetail.ScheduleRow.OtherPartOfTransfer(currentDetail);

            if (!TransferIsFrom)
            {
                from = to;
                to = currentDetail;
            }
            // Picking the account already on the "to" side swaps the two sides, so both never
            // share an account. For example, from 3 and to 5, with 5 picked, gives to 3 and from
            // 5.
            if (to.AccountID == (short)cboAccountTransferFrom.SelectedValue)
            {
                to.AccountID = from.AccountID;
                cboAccountTransferTo.SelectedValue = to.AccountID;
            }

            // If the assignment throws, the exception is swallowed and the "from" row keeps its
            // old account, though the commits below still run.
            try
            {
                from.AccountID = (short)cboAccountTransferFrom.SelectedValue;
            }
            catch
            {
            }
            // Both transfer binding sources are committed before moving on, and
            // UpdateCategoryTransferAccounts runs after focus has moved.
            bscTransferAccountFrom.EndEdit();
            bscTransferAccountTo.EndEdit();
            MoveNextAfterUpdate(cboAccountTransferFrom, true);
            UpdateCategoryTransferAccounts();

        }

        private void cboAccountPayment_SelectionChangeCommitted(object sender, EventArgs e)
        {
            AccountPaymentChanged();

        }
        /// <summary>
        /// When the combo is not the active control, only the column default account is refreshed.
        /// Otherwise the account is written, its type text and image are shown, the edit is
        /// committed and the category default account is updated. Investment accounts also reload
        /// the detail through SetCurrentDetail and raise the calculation graph handler.
        /// </summary>
        private void AccountPaymentChanged()
        {
            if (currentDetail == null) return;
            if (cboAccountPayment != this.ActiveControl) { UpdateAccount(); return; }

            currentDetail.AccountID = (short)cboAccountPayment.SelectedValue;
            txtAccount.Text =  BudDS.SplitText(currentDetail.AccountRow.AccountType.ToString());
            pctACcount.Image = UI.imageList.Images[(int)UI.AccountImage(currentDetail.AccountRow.AccountType)];
            bscPaymentDetail.EndEdit();
            MoveNextAfterUpdate(cboAccountPayment, true);
            UpdateCategoryDefaultAccount();
            UpdateAccount();
            if (currentDetail != null)
                if (currentDetail.AccountRow.AccountType == EAccountType._3InvestmentAccount)
                {
                    SetCurrentDetail(currentDetail);
                    if (calculationGraphHandler != null) calculationGraphHandler.Invoke(this, currentDetail);
                }
            
        }
        /// <summary>
        /// Moves focus between txtCatComment and txtNote so the control that had focus loses it and
        /// its Validating and Validated handlers commit any pending text; exceptions are ignored.
        /// </summary>
        public void EndEdits()
        {
            try
            {
                if (this.ActiveControl == txtCatComment)
                    txtNote.Focus();
                else txtCatComment.Focus();
                
            }
            catch { }
        }
        private void cboAccountTransferTo_DropDownClosed(object sender, EventArgs e)
        {
         }

        private void cboAccountTransferTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void cboAccountTransferTo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            AccountTransferToChanged();
        }

        /// <summary>
        /// The new "to" account goes on the current detail when it is the receiving side, and
        /// otherwise on the other part of the transfer. Unlike the "from" handler, this does not
        /// check whether both sides now share an account.
        /// </summary>
        private void AccountTransferToChanged()
        {
            if (currentDetail == null) return;
            if (this.ActiveControl != cboAccountTransferTo) return;

            if (!TransferIsFrom)
                currentDetail.AccountID = (short)cboAccountTransferTo.SelectedValue;
            else
                currentDetail.ScheduleRow.OtherPartOfTransfer(currentDetail).AccountID =
                    (short)cboAccountTransferTo.SelectedValue;
            bscTransferAccountFrom.EndEdit();
            bscTransferAccountTo.EndEdit();
            MoveNextAfterUpdate(cboAccountTransferTo, true);
            UpdateCategoryTransferAccounts();
        }

        private void cboParty_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete sets the value to 0 and goes through PartyChanged, where 0 clears the party,
            // subject to that method's early-return guards.
            if (e.KeyCode == Keys.Delete)
            {
                cboParty.SelectedValue = 0;
                PartyChanged();
            }
        }

        private void cboParty_SelectionChangeCommitted(object sender, EventArgs e)
        {
            PartyChanged();
        }
        /// <summary>
        /// A selected value of "-1" opens FrmNewParty and shows it again while it reports
        /// NewPartyID -2 and was not cancelled. A positive id is stored on the schedule and the
        /// combo is synced to it, while 0 clears the party. Any negative id, such as -2 left by a
        /// cancelled dialog, puts the combo back to match the stored party.
        /// </summary>
        private void PartyChanged()
        {
            if (CurrentDS == null) return;
            if (currentDetail == null) return;
            if (cboParty.SelectedIndex == -1) return;
            if (cboParty != this.ActiveControl) return;

            // The starting value of -1 selects the restore branch when no id is found.
            short partyid = -1;
            if (cboParty.SelectedValue != null)
            if (cboParty.SelectedValue.ToString() == "-1")
            {
                FrmNewParty f = new FrmNewParty(CurrentDS);
                DialogResult res;
                for ( res = f.ShowDialog(); f.NewPartyID == -2 && res != DialogResult.Cancel ; res = f.ShowDialog()) { }

                partyid = f.NewPartyID;

            }
            else if(cboParty.SelectedIndex != -1)
                partyid = (short)cboParty.SelectedValue;

            if (partyid > 0)
            {
                if (currentDetail.ScheduleRow.IsPartyIDNull() || currentDetail.ScheduleRow.PartyID != partyid)
                    currentDetail.ScheduleRow.PartyID = partyid;

                // The combo is reset to the id only when its selected value does not equal it,
                // which also covers a party just created in the dialog.
                if (!partyid.Equals(cboParty.SelectedValue))
                    cboParty.SelectedValue = partyid;
            }
            else if (partyid == 0)
            {
                    currentDetail.ScheduleRow.SetPartyIDNull();
                    cboParty.SelectedIndex = -1;
            }
            else
            {
                if (currentDetail.ScheduleRow.IsPartyIDNull())
                    if (cboParty.SelectedIndex != -1) cboParty.SelectedIndex = -1;
                if (!currentDetail.ScheduleRow.IsPartyIDNull())
                    if (cboParty.SelectedValue != null)
                        if ((short)cboParty.SelectedValue != currentDetail.ScheduleRow.PartyID)
                            cboParty.SelectedValue = currentDetail.ScheduleRow.PartyID;
            }


            MoveNextAfterUpdate(cboParty, true);
            UpdateCategoryDefaultParty();

        }
        private void dtmNextDate_ValueChanged(object sender, EventArgs e)
        {
            if (currentDetail == null) return;
            // While the calendar is open, value changes are ignored; CloseUp then commits the
            // final pick once.
            if (mblnNextDateIsOpen) return;

            UpdateNextDate();
        }
        private void dtmNextDate_DropDown(object sender, EventArgs e)
        {
            mblnNextDateIsOpen = true;
        }
        private void dtmNextDate_CloseUp(object sender, EventArgs e)
        {
            mblnNextDateIsOpen = false;
            UpdateNextDate();
        }
        /// <summary>
        /// Does nothing when the picked date equals NextDate. NextDate is also left alone when the
        /// pick equals the schedule's GetDateOnorAfterDateWithinDates result for tomorrow, though
        /// UpdateDates and the focus move still run.
        /// </summary>
        private void UpdateNextDate()
        {
            if (currentDetail == null) return;
            if (currentDetail.ScheduleRow.NextDate == dtmNextDate.Value) return;

            if (currentDetail.ScheduleRow.NextDate != dtmNextDate.Value)
                if (currentDetail.ScheduleRow.GetDateOnorAfterDateWithinDates(DateTime.Today.AddDays(1)) != dtmNextDate.Value)
                    currentDetail.ScheduleRow.NextDate = dtmNextDate.Value;

            UpdateDates(currentDetail);
            MoveNextAfterUpdate(dtmNextDate, true);
        }
        /// <summary>
        /// Checking the box keeps an existing FirstDate. With no first date, a debt or investment
        /// category whose other account has a known date uses GetDate from that date; any other
        /// case takes the next-date picker's value. Unchecking clears FirstDate.
        /// </summary>
        private void cbxFirstDate_CheckedChanged(object sender, EventArgs e)
        {
            if (currentDetail == null) return; 
            if (cbxFirstDate.Checked)
            {
                if (currentDetail.ScheduleRow.IsFirstDateNull())
                    if (currentDetail.CategoryRow.IsDebtOrInvest && !currentDetail.CategoryRow.AccountRowByAccount_CategoryOther.IsLastKnownDateNull())
                        currentDetail.ScheduleRow.FirstDate = currentDetail.ScheduleRow.GetDate(currentDetail.CategoryRow.AccountRowByAccount_CategoryOther.LastKnownDate, 1);
                    else currentDetail.ScheduleRow.FirstDate = dtmNextDate.Value;
            }
            else
            {
                currentDetail.ScheduleRow.SetFirstDateNull();
            }

            UpdateDates(currentDetail);
            ShowHidEStopDetails(currentDetail);
            MoveNextAfterUpdate(dtmFirstDate, true);

        }

        private void dtmFirstDate_ValueChanged(object sender, EventArgs e)
        {
            if (currentDetail == null) return;
            // Value changes are skipped while the calendar is open, so only the value committed on
            // CloseUp is written.
            if (mblnFirstDateIsOpen) return;

            UpdateFirstDate();
            MoveNextAfterUpdate(dtmFirstDate, true);

        }
        /// <summary>
        /// Mirrors the balance-date checkbox and picker into LastKnownDate on the debt's other
        /// account, writing only when the value differs. It then refreshes the stop details, regen
        /// visibility and date checks, and raises the update notification.
        /// </summary>
        private void UpdateBalanceDate()
        {
            if (currentDebt == null) return;
            BudDS.AccountRow ar = currentDebt.CategoryRow.AccountRowByAccount_CategoryOther;
            if (ar == null) return;

            if (cbxBalanceDate.Checked)
            {
                if (ar.IsLastKnownDateNull() || (ar.LastKnownDate != dtmBalance.Value))
                    ar.LastKnownDate = dtmBalance.Value;
            }
            else
            {
                if (!ar.IsLastKnownDateNull())
                    ar.SetLastKnownDateNull();
            }

            ShowHidEStopDetails(currentDetail);
            HideShowRegenDebt();
            CheckBalanceDate();
            OnDetailUpdated();
        }
        /// <summary>
        /// Copies the first-date checkbox and picker into the schedule's FirstDate, writing or
        /// clearing it only when that changes the row, then refreshes the stop details and dates.
        /// </summary>
        private void UpdateFirstDate()
        {
            if (currentDetail == null) return;
            if (cbxFirstDate.Checked)
            {
                if (currentDetail.IsFirstDateNull() || (currentDetail.ScheduleRow.FirstDate != dtmFirstDate.Value))
                    currentDetail.ScheduleRow.FirstDate = dtmFirstDate.Value;
            }
            else
            {
                if (!currentDetail.ScheduleRow.IsFirstDateNull())
                    currentDetail.ScheduleRow.SetFirstDateNull();
            }

            ShowHidEStopDetails(currentDetail);
            UpdateDates(currentDetail);
            OnDetailUpdated();
        }

        private void dtmFirstDate_CloseUp(object sender, EventArgs e)
        {
            mblnFirstDateIsOpen = false;
            UpdateFirstDate();

        }
        private void dtmFirstDate_DropDown(object sender, EventArgs e)
        {
            mblnFirstDateIsOpen = true;
        }
        private void cbxLastDate_CheckedChanged(object sender, EventArgs e)
        {
            if (currentDetail == null) return;
            // Only a click by the user, with the checkbox active, is acted on; a change made by
            // code is ignored.
            if (this.ActiveControl == null || this.ActiveControl != cbxLastDate) return;
            
            // When checked, LastDate is set to one day before the date GetDateOnorAfterDate
            // returns for the day after the later of the first date (if one is set) and the next
            // date. Unchecking clears LastDate.
            if (cbxLastDate.Checked)
            {
                if (cbxFirstDate.Checked)
                {
                    if (dtmFirstDate.Value > dtmNextDate.Value)
                        currentDetail.ScheduleRow.LastDate =
                            CurrentDetail.ScheduleRow.GetDateOnorAfterDate(dtmFirstDate.Value.AddDays(1)).AddDays(-1);
                    else
                        currentDetail.ScheduleRow.LastDate =
                            CurrentDetail.ScheduleRow.GetDateOnorAfterDate(dtmNextDate.Value.AddDays(1)).AddDays(-1);
                }
                else
                    currentDetail.ScheduleRow.LastDate =
                        CurrentDetail.ScheduleRow.GetDateOnorAfterDate(dtmNextDate.Value.AddDays(1)).AddDays(-1);
            }
            else
            {
                currentDetail.ScheduleRow.SetLastDateNull();
            }

            UpdateDates(currentDetail);
            OnDetailUpdated();
        }

        /// <summary>
        /// Shows the stop group only when the last-date picker is enabled, then fills in the years
        /// and months from a start date to the end date. TermMode 1 starts from FirstDate and falls
        /// back to 2 when there is none. TermMode 2 starts from the earliest debt regen date and
        /// falls back to 0 when the category is not debt or investment, has no other account, or
        /// gives tomorrow. TermMode 0 starts from tomorrow and labels the term "From now".
        /// </summary>
        private void ShowHidEStopDetails(BudDS.ScheduleDetailRow sd)
        {
            grpStopDate.Visible = dtmLastDate.Enabled;
            if (!dtmLastDate.Enabled) return;

            BudDS.ScheduleRow slr = sd.ScheduleRow;
            if (slr == null) return;

            // The end date is the schedule date on or after the day following the last date.
            DateTime daEndDate = slr.GetDateOnorAfterDate(dtmLastDate.Value.AddDays(1));
            DateTime start = DateTime.Today.AddDays(1);

            cbxStop.Visible = !slr.IsFirstDateNull();
            if (TermMode == 1)
            {
                if (slr.IsFirstDateNull())
                    TermMode = 2;
                else start = slr.FirstDate;
            }
            // Any exception in the debt lookup is swallowed, which leaves TermMode and start as
            // they were at that point.
            try
            {
                if (sd.CategoryRow.IsDebtOrInvest)
                {
                    BudDS.AccountRow deb = sd.CategoryRow.AccountRowByAccount_CategoryOther;
                    DateTime earliestEnd = sd.EarliestDebtRegenDate(false);
                    if (deb != null && earliestEnd != DateTime.Today.AddDays(1))
                    {
                        cbxStop.Visible = true;
                        if (TermMode == 2) start = earliestEnd;
                    }
                    else
                    {
                        if (TermMode == 2) TermMode = 0;
                    }
                }
                else
                {
                    if (TermMode == 2) TermMode = 0;
                }
            }
            catch { }

            if (TermMode == 0)
            {
                cbxStop.Text = "From now";
            }
            else
            {
                cbxStop.Text = "From " + start.ToString(BudDS.DateFormat);
            }
            // Start is moved to the schedule date on or after it, so both ends of the term fall on
            // payment dates.
            start = sd.ScheduleRow.GetDateOnorAfterDate(start);
            
            // The years are days/365.25 rounded to 2 places, and the months are that value times
            // 12 rounded to 1 place. For example, 730 days gives 2.00 years and 24.0 months.
            TimeSpan tsToStop = daEndDate - start;
            double years = Math.Round(tsToStop.Days / 365.25, 2);
            double months = Math.Round(tsToStop.Days / 365.25 * 12, 1);

            // A whole figure is nudged down by 0.01 years (or 0.1 months) when adding it to start
            // overshoots the end. It is set to the whole number when adding it lands exactly on
            // the end. For a term ending before start, a whole figure is nudged up instead.
            if (daEndDate > start)
            {
                if (years == (int)years && start.AddYears((int)years) > daEndDate)
                    years -= .01;
                else if (start.AddYears((int)years) == daEndDate)
                    years = (int)years;
                if (months == (int)months && start.AddMonths((int)months) > daEndDate)
                    months -= .1;
                else if (start.AddMonths((int)months) == daEndDate)
                    months = (int)months;
            }
            else
            {
                if (years == (int)years && start.AddYears((int)years) < daEndDate)
                    years += .01;
                if (months == (int)months && start.AddMonths((int)months) < daEndDate)
                    months += .1;
            }

            // With the "##0.##" format, 1.99 shows as "1.99" and 2.0 shows as "2".
            txtYears.Text = years.ToString("##0.##");
            txtMonths.Text = months.ToString("##0.#");
        }
        private void dtmLastDate_ValueChanged(object sender, EventArgs e)
        {
            if (currentDetail == null) return;
            if (mblnLastDateIsOpen) return;

            UpdateLastDate();
            MoveNextAfterUpdate(dtmLastDate, true);
        }
        /// <summary>
        /// Copies the last-date checkbox and picker into the schedule's LastDate, writing or
        /// clearing it only when that changes the row, then refreshes the dates and raises the
        /// update notification.
        /// </summary>
        private void UpdateLastDate()
        {
            if (currentDetail == null) return;
            if (cbxLastDate.Checked)
            {
                if (currentDetail.ScheduleRow.IsLastDateNull() || (currentDetail.ScheduleRow.LastDate != dtmLastDate.Value))
                    currentDetail.ScheduleRow.LastDate = dtmLastDate.Value;
            }
            else
            {
                if (!currentDetail.ScheduleRow.IsLastDateNull())
                    currentDetail.ScheduleRow.SetLastDateNull();
            }
            UpdateDates(currentDetail);
            OnDetailUpdated();
        }

        private void dtmLastDate_DropDown(object sender, EventArgs e)
        {
            mblnLastDateIsOpen = true;
        }

        private void dtmLastDate_CloseUp(object sender, EventArgs e)
        {
            mblnLastDateIsOpen = false;
            UpdateLastDate();
            MoveNextAfterUpdate(dtmLastDate, true);
        }

        /// <summary>
        /// Acts only on a user selection made with the drop-down closed. When cbxChangePeriod is
        /// checked and neither the old nor the new periodicity is "O", every detail amount is
        /// scaled to keep its yearly total. For example, moving from 12 periods per year to 4 gives
        /// an Index of 3, so 50 becomes 150.
        /// </summary>
        private void cboPeriodicity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentDetail == null ) return;
            if (cboPeriodicity != this.ActiveControl) return;
            if (cboPeriodicity.DroppedDown) return;
            bscMaster.EndEdit();
            if (cbxChangePeriod.Checked)
                if (!CurrentDetail.ScheduleRow.IsPeriodicityNull() && !currentDetail.IsAmountNull())
                {

                    BudDS.ScheduleRow sr = currentDetail.ScheduleRow;

                    if (sr.Periodicity != "O" && cboPeriodicity.SelectedValue.ToString() != "O")
                    {
                        // IsUpatingDetails is raised around the per-detail rewrite and lowered
                        // once the amounts are redisplayed.
                        sr.IsUpatingDetails = true;
                        string newPeriod = cboPeriodicity.SelectedValue.ToString();
                        double Index = (double)(BudDS.Period_nPeriodsPerYear(sr.Periodicity)) / (double)(BudDS.Period_nPeriodsPerYear(newPeriod));
                        foreach (BudDS.ScheduleDetailRow sd in currentDetail.ScheduleRow.GetScheduleDetailRows())
                        {
                            sd.Amount = (float)((double)(sd.Amount * Index));
                            sd.CalcAmounts();
                        }
                        UpdateAmount(null);
                        sr.IsUpatingDetails = false;
                    }
                }
            // Choosing "O" copies the detail's NextDate onto the schedule before the periodicity
            // is written.
            if (cboPeriodicity.SelectedValue.ToString() == "O")
                currentDetail.ScheduleRow.NextDate = currentDetail.NextDate;

            currentDetail.Periodicity = cboPeriodicity.SelectedValue.ToString();
            UpdateDates(currentDetail);
            MoveNextAfterUpdate(cboPeriodicity, true);
            UpdateUIPaymentFreq();


        }
        private void nPeriodsNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentDetail == null) return;
            // When cbxChangePeriod is checked, amounts are scaled by the new count over the old
            // count, which is still stored on the schedule at this point. For example, going from
            // 1 to 2 periods turns 40 into 80.
            if (cbxChangePeriod.Checked)
                if (!CurrentDetail.ScheduleRow.IsPeriodicityNull()  && !currentDetail.IsAmountNull())
                {
                    BudDS.ScheduleRow sr = currentDetail.ScheduleRow;
                    sr.IsUpatingDetails = true;
                    foreach(BudDS.ScheduleDetailRow sd in sr.GetScheduleDetailRows())
                    {
                        sd.Amount = (float)(sd.Amount * (double)(double)nPeriodsNumericUpDown.Value / sr.nPeriods);
                        sd.CalcAmounts();
                    }
                    UpdateAmount(null);
                    sr.IsUpatingDetails = false;
                }

            // The new count is written only after the scaling, so the division above uses the old
            // value; the edit is committed on bscMaster without moving focus.
            currentDetail.nPeriods = (byte)nPeriodsNumericUpDown.Value;
            UpdateDates(currentDetail);
            MoveNextAfterUpdate(nPeriodsNumericUpDown, false, bscMaster);
            UpdateUIPaymentFreq();
        }
        /// <summary>
        /// Acts only when the transfer box was edited. An empty box zeroes the current detail's
        /// amount. Otherwise, when the current detail is the "from" side, the typed amount goes on
        /// the other part of the transfer.
        /// </summary>
        private void txtAmountTransfer_Validated(object sender, EventArgs e)
        {
            if (currentDetail == null) return;
            if (!AmountTransferChanged) return;

            if (txtAmountTransfer.Text == "")
            {
                if (currentDetail.Amount != 0)
                    currentDetail.Amount = 0;
            }
            else
            {
                float amt = float.Parse(txtAmountTransfer.Text);
                BudDS.ScheduleDetailRow sd = currentDetail;
                if (TransferIsFrom)
                    sd = sd.ScheduleRow.OtherPartOfTransfer(sd);
                
                if (sd.Amount != amt ) sd.Amount = amt;
            }
            MoveNextAfterUpdate(txtAmountTransfer, false);
        }

        private void txtAmountIn_Validating(object sender, CancelEventArgs e)
        {
            // An empty box is accepted, and so is any text for which Utils.CheckCalc returns true.
            // Any other text that does not parse as a float keeps focus in the box.
            if (txtAmountIn.Text == "") return;
            if (Utils.CheckCalc(txtAmountIn)) return;
            float f;
            if (! float.TryParse(txtAmountIn.Text, out f))  e.Cancel = true;

        }

        private void txtRemaining_Validating(object sender, CancelEventArgs e)
        {
            if (currentDebt == null) return;
            if (txtRemaining.Text == "") return;
            // The result of CheckCalc is ignored here; the validation is cancelled only when the
            // text does not parse.
            Utils.CheckCalc(txtRemaining);
            float f;
            if (!float.TryParse(txtRemaining.Text, out f)){ e.Cancel = true; return; }

            if (!currentDebt.IsCategoryIDNull())
            {
                BudDS.CategoryRow cr = currentDebt.CategoryRow;
                // A non-empty message from ReverseBalance is shown with OK and Cancel. OK flips
                // the sign of the typed value (500 becomes "-500.00"); Cancel keeps the text as
                // typed.
                string error = cr.CategoryDebtRow.ReverseBalance(f);
                if (error != "")
                {
                    if (MessageBox.Show(error, "Balance: " + currentDebt.CategoryRow.CategoryDebt.ToString(), MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
                    txtRemaining.Text = ((-f)).ToString("#,##0.00");
                }
            }

            
            
        }
        private void txtDebtInterest_Validating(object sender, CancelEventArgs e)
        {
            // An empty box or "?" means no rate and is accepted.
            if (txtDebtInterest.Text == "" || txtDebtInterest.Text == "?") return;
            float f;
            if (!float.TryParse(txtDebtInterest.Text, out f)) e.Cancel = true; 
        }
        /// <summary>
        /// Writes the typed remaining balance to the other account of a debt or investment
        /// category. The category is marked for forecasting before any change check, so this
        /// happens even when the balance is unchanged. An unchanged value returns without raising
        /// the update notification.
        /// </summary>
        private void txtRemaining_Validated(object sender, EventArgs e)
        {
            if (CurrentDS == null) return;
            if (currentDebt == null) return;
            if (!currentDebt.CategoryRow.IsDebtOrInvest) return;
            BudDS.AccountRow ar = currentDebt.CategoryRow.AccountRowByAccount_CategoryOther;
            if (ar == null) return;

            CurrentDS.CategoryNeedsForecasting(currentDebt.CategoryRow);

            if (txtRemaining.Text == "")
            {
                if (!ar.IsLastKnownBalanceNull())
                    ar.SetLastKnownBalanceNull();
                else return;
            }
            else
            {
                float f;
                if (!float.TryParse(txtRemaining.Text, out f)) return;
                if (ar.IsLastKnownBalanceNull() || ar.LastKnownBalance != f)
                    ar.LastKnownBalance = f;
                else return;
                // The balance error is refreshed only after a non-empty balance has been written.
                errBalance.SetError(txtRemaining, ar.GetColumnError("LastKnownBalance"));
            }
            OnDetailUpdated();
        }

        private void txtDebtInterest_Validated(object sender, EventArgs e)
        {
            if (currentDebt == null ) return;
            // An empty box or "?" clears the rate. Any other value is stored and the text is
            // rewritten from the stored float; no update notification is raised here.
            if (txtDebtInterest.Text == "" || txtDebtInterest.Text == "?")
            {
                if (!currentDebt.IsInterestRateNull())
                {
                    currentDebt.SetInterestRateNull();
                    
                }
            }
            else if (currentDebt.IsInterestRateNull() || currentDebt.InterestRate != float.Parse(txtDebtInterest.Text))
            {
                currentDebt.InterestRate = float.Parse(txtDebtInterest.Text);
                txtDebtInterest.Text = currentDebt.InterestRate.ToString();
            }

        }

        

        /// <summary>
        /// Acts only when the In box was typed in. The value is written as typed, so a negative
        /// entry becomes an outgoing amount: typing -30 shows "30.00" in the Out box after
        /// UpdateAmount.
        /// </summary>
        private void txtAmountIn_Validated(object sender, EventArgs e)
        {
            if (currentDetail == null) return;
            if (!AmountInChanged) return;

          
            if (txtAmountIn.Text == "")
            {
                if (currentDetail.Amount != 0)
                    currentDetail.Amount = 0;
            }
            else
            {
                float amt = float.Parse(txtAmountIn.Text);

                if (currentDetail.Amount != amt) currentDetail.Amount = amt;

            }
            AmountInChanged = false;
            UpdateAmount(null);

            // When either amount box has focus, focus moves past the Out box so the user is not
            // stopped in it after entering an In amount.
            if (this.ActiveControl == txtAmountIn || this.ActiveControl == txtAmountOut)
                this.SelectNextControl(txtAmountOut, true, true, true, true);

            
        }

        private void txtAmountIn_TextChanged(object sender, EventArgs e)
        {
            // Only text changes made while the box has focus set the flag, so text written by
            // UpdateAmount from elsewhere does not count as an edit.
            if (this.ActiveControl != txtAmountIn) return;

            AmountInChanged = true;
        }
        private void txtAmountOut_TextChanged(object sender, EventArgs e)
        {
            // As with the In box, only typing while this box is active marks the Out amount as
            // changed.
            if (this.ActiveControl != txtAmountOut) return;
         
            AmountOutChanged = true;
        }

#endregion
    }
}
