/*
 * Shows one import entry at a time and changes how bank statement payments are paired with
 * recorded transaction details, where every pairing is a PaymentMatch kept in the Matches
 * dictionary of lists keyed by category ID. ShowRow reads the entry from the selected grdCategory
 * row's Tag and sets labels, combos and button states to suit its action and which sides it has.
 * Matching takes two steps: StartMatch stores ImportBeingMatched and MatchAction, and FinishMatch,
 * run later with another CurrentImport, pairs the two entries, while StopMatch cancels the pending
 * step and redraws the row. The Check helpers ask the user to settle category or payee differences
 * before pairing and return false when the user cancels. Most editing actions move entries between
 * category lists with Remove and AddToCategory, set UserSelected, and end by calling
 * DisplayImports.
 */
namespace BudgetInterface
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using BudgetBusiness;
    using static BudgetBusiness.BudDS;
    using System.Linq;

    public partial class FrmImportNew : Form
    {
        /// <summary>
        /// Display the proposed matches, with components to edit the match
        /// </summary>
        /// <param name="RowIndex">Row index of grdCategory whose import is currently selected</param>
        private void ShowRow(int RowIndex)
        {
            // Every control is reset before the new row is read, so a row with no entry, or a
            // failed lookup, shows nothing left over from the previously selected row.
            CurrentImport = null;
            cboCategoryEdit.SelectedIndex = -1;
            cbopartyEdit.SelectedIndex = -1;
            txtRef.Text = "";
            txtMemo.Text = "";
            lblBankPayment.Text = "";
            lblActualPayment.Text = "";
            lblActualDesc.Visible = false;
            lblBankDesc.Text = "";
            btnAddEdit.Text = "Edit";
            btnAddEdit.Image = this.btnEdit.Image;
            btnEditRule.Image = this.btnEdit.Image;
            btnDelete.Enabled = false;
            lblMatched.Visible = false;

            try
            {
                // The grid row's Tag holds the PaymentMatch; a bad index or a Tag of another type
                // throws, and the catch leaves CurrentImport null so the method takes the "no
                // payment selected" path below.
                CurrentImport = (PaymentMatch)grdCategory.Rows[RowIndex].Tag;
            }
            catch
            {
                CurrentImport = null;
            }

            // The rule panel appears only for an entry with a bank side that also has an import
            // match row, and its label shows that row's MatchText.
            bool ShowRule = CurrentImport != null && CurrentImport.HasBank && CurrentImport.ImportMatchRow != null;
            if (ShowRule)
            {
                lblRule.Text = CurrentImport.ImportMatchRow.MatchText;
            }

            pnlRule.Visible = ShowRule;
            btnApplyRule.Enabled = false;
            btnAddRule.Enabled = true;
            btnEditRule.Enabled = true;
            btnDeleteRule.Enabled = true;

            // The edit panel and the bank description are only meaningful when a bank payment
            // exists, so both are hidden for recorded-only entries.
            pnlEdit.Visible = CurrentImport != null && CurrentImport.HasBank;
            lblBankDesc.Visible = CurrentImport != null && CurrentImport.HasBank;

            // Edit needs a recorded detail to open, or a bank payment about to be added; in the
            // second case the bank-only branch below relabels the button "Add Now".
            btnAddEdit.Enabled =
                CurrentImport != null &&
                (CurrentImport.TranDetail != null || CurrentImport.PaymentAction == EImportAction.Add_to_Transactions);
            btnSplit.Enabled = CurrentImport != null && (CurrentImport.HasBankOnly || !CurrentImport.TranDetail.IsConfirmed);
            btnPartPayment.Enabled = CurrentImport != null && CurrentImport.PaymentAction == EImportAction.Match_Payment;

            // With no entry, the controls keep the reset state from above and navigation is
            // disabled, so the buttons enabled further down stay in their reset state.
            if (CurrentImport == null)
            {
                this.lblBankPayment.Text = "(No payment selected)";
                navPayment.Enabled = false;
                return;
            }

            cboCategoryEdit.SelectedValue = CurrentImport.CategoryID;
            navPayment.Enabled = true;
            btnMatch.Enabled = true;
            btnCombine.Enabled = true;
            btnPartPayment.Enabled = true;
            // A split recorded payment cannot take a part payment, so this overrides the enable on
            // the line before it.
            if (CurrentImport.TranDetail != null)
            {
                if (CurrentImport.TranDetail.IsSplit) btnPartPayment.Enabled = false;
            }
            btnNoAction.Enabled = true;

            // The combo is cleared first so an entry whose OtherAccountID is zero or less shows no
            // selection rather than the previous row's account.
            cboOtherAccount.Enabled = false;
            cboOtherAccount.SelectedIndex = -1;
            if (CurrentImport.OtherAccountID > 0)
                cboOtherAccount.SelectedValue = CurrentImport.OtherAccountID;
            cboOtherAccount.Enabled = true;

            // Transfer categories have another account rather than a payee, so the other-account
            // combo takes the payee combo's place and the label changes with it.
            if (CurrentImport.CategoryRow.IsTransfer)
            {
                this.lblPayee.Text = "Other account";
                cbopartyEdit.Visible = false;
                cboOtherAccount.Visible = true;
            }
            else
            {
                this.lblPayee.Text = "Payee";
                cbopartyEdit.Visible = true;
                cboOtherAccount.Visible = false;
            }

            if (CurrentImport.TranDetail != null)
            {
                // The line is the currency text, the amount in "#,##0.00 " format and the
                // description; for example 1234.5 is shown as "1,234.50 " followed by the
                // DescriptionTran text.
                lblActualDesc.Text = CurrentDS.Currency + CurrentImport.TranDetail.Amount.ToString("#,##0.00 ") +
                                     CurrentImport.DescriptionTran(true, ImportAccount);
                lblActualDesc.Visible = true;
            }

            if (CurrentImport.HasBank)
            {
                // PartyID is copied into the payee combo only when the bank payment has one, so a
                // bank payment without a payee leaves the combo cleared.
                if (!CurrentImport.BankPayment.IsPartyIDNull()) cbopartyEdit.SelectedValue = CurrentImport.BankPayment.PartyID;
                lblBankDesc.Text = CurrentDS.Currency + CurrentImport.BankPayment.Amount.ToString("#,##0.00 ") +
                                   CurrentImport.BankPayment.Description;
            }
            else
            {
                // Recorded-only entry: the label states what will happen to the recorded payment;
                // for any action other than the three listed it stays as "This recorded payment ".
                this.lblActualPayment.Text = "This recorded payment ";

                switch (CurrentImport.PaymentAction)
                {
                    case EImportAction.Delay_Payment:
                        this.lblActualPayment.Text += "will be DELAYED until " +
                                                 PaymentMatch.DateToDelay().ToString(DateFormat) + ":";
                        break;
                    case EImportAction.Delete_From_Bank:
                        this.lblActualPayment.Text += "will be DELETED:";
                        break;
                    case EImportAction.Select:
                        this.lblActualPayment.Text += "will NOT be edited:";
                        break;
                }

                // A recorded payment with no bank side can be deleted or delayed but not
                // unmatched, and Find is disabled; the early return skips the bank-only settings
                // below.
                btnAdd.Enabled = false;
                btnDelete.Enabled = true;
                btnDelay.Enabled = true;
                btnUnmatch.Enabled = false;
                btnFind.Enabled = false;
                return;
            }

            // From here on the entry has a bank payment, so its reference and memo can be shown.
            this.txtRef.Text = CurrentImport.BankPayment.Reference;
            if (!CurrentImport.BankPayment.IsUserTextNull()) this.txtMemo.Text = CurrentImport.BankPayment.UserText;

            // Bank-only entry: only Add_to_Transactions turns the button into "Add Now" with the
            // add image, and Find is enabled so the user can attach a recorded payment through
            // DoFind.
            if (CurrentImport.TranDetail == null)
            {
                this.lblBankPayment.Text = "This bank statement payment ";
                pnlEdit.Enabled = true;
                switch (CurrentImport.PaymentAction)
                {
                    case EImportAction.Add_to_Transactions:
                        this.lblBankPayment.Text += "will be ADDED:";
                        btnAddEdit.Text = "Add Now";
                        btnAddEdit.Image = this.btnAdd.Image;
                        break;
                    case EImportAction.Select:
                        this.lblBankPayment.Text += "will NOT be imported:";
                        break;
                }
                pnlEdit.Enabled = true;
                btnAdd.Enabled = true;
                btnDelete.Enabled = false;
                btnDelay.Enabled = false;
                btnUnmatch.Enabled = false;
                btnFind.Enabled = true;
                return;
            }

            // Both sides are present: deleting is allowed only while the recorded detail is
            // unconfirmed, and the label names the effect of the pairing.
            btnDelete.Enabled = !CurrentImport.TranDetail.IsConfirmed;
            lblMatched.Visible = true;
            switch (CurrentImport.PaymentAction)
            {
                case EImportAction.Match_Payment: lblMatched.Text = "<<This bank payment is MATCHED to and will edit this recorded payment>>"; break;
                case EImportAction.SubtractCarryOver:
                    lblMatched.Text = "<<This bank payment will be SUBTRACTED from this carry-over>>";
                    // SubtractCarryOver is worded by IsCarryOver, so a non-carry-over detail is
                    // described as an ordinary recorded payment.
                    if (!CurrentImport.TranDetail.IsCarryOver) lblMatched.Text = "<<This bank payment will be SUBTRACTED from this recorded payment>>";
                    break;
                default: lblMatched.Text = "<<This bank payment corresponds to this already IMPORTED recorded payment>>"; break;
            }

            btnUnmatch.Enabled = true;
            btnAdd.Enabled = true;
            btnDelay.Enabled = false;
            // Find is enabled only when the detail's status ID occurs within the string "GE", for
            // example "G" or "E".
            btnFind.Enabled = "GE".Contains(CurrentImport.TranDetail.TranStatusID);
        }


        /// <summary>
        /// Change the current import because user cannot decide action
        /// </summary>
        private void SetAdd()
        {
            // Only entries with a bank payment can be added. The PaymentMatch that Unmatch returns
            // becomes the current entry and is marked to be added as a new transaction.
            if (CurrentImport == null || !CurrentImport.HasBank) return;

            CurrentImport = CurrentImport.Unmatch(Matches);

            CurrentImport.PaymentAction = EImportAction.Add_to_Transactions;
            // UserSelected records that the user chose this; FinishMatch checks it before asking
            // to undo an existing match, and CheckSameCategory asks about a category conflict only
            // when it is set.
            CurrentImport.UserSelected = true;

            DisplayImports();
        }

        /// <summary>
        /// Sets Select (no action) on the bank entry returned by Unmatch and on every entry whose
        /// recorded detail belongs to the current entry's transaction.
        /// </summary>
        private void SetNoAction()
        {
            if (CurrentImport == null) return;

            PaymentMatch BankImport = CurrentImport.Unmatch(Matches);

            // Every category list is searched because details of one transaction can be filed
            // under different categories, and each of them must get the same action.
            foreach (Int16 CategoryID in Matches.Keys)
            {
                List<PaymentMatch> PMList = Matches[CategoryID];
                foreach (PaymentMatch Match in PMList)
                {
                    if (CurrentImport.HasRecorded && Match.HasRecorded &&
                        Match.TranDetail.TransactionRow == CurrentImport.TranDetail.TransactionRow)
                    {
                        Match.PaymentAction = EImportAction.Select;
                        Match.UserSelected = true;
                    }
                }
            }

            // Unmatch can return null here, so the bank side is updated only when one came back.
            if (BankImport != null)
            {
                BankImport.PaymentAction = EImportAction.Select;
                BankImport.UserSelected = true;
            }

            DisplayImports();
        }


        /// <summary>
        /// Check whether to change the category of an selected import that
        /// matches an existing recorded payment, in the case where the categories are 
        /// different, based on user selection.
        /// </summary>
        /// <returns>Whether the calling code can continue processing</returns>
        private bool CheckSameCategory(PaymentMatch Match, TranDetailRow td, bool StopMatchIfFalse)
        {
            // Recorded-only entries have no bank payment whose category could be changed, so they
            // always pass.
            if (!Match.HasBank) return true;

            if (Match.CategoryRow != td.CategoryRow)
            {
                // The test is true when exactly one of the two categories is a transfer; such a
                // pair can be matched only by moving the bank payment into the recorded detail's
                // category.
                if ((Match.CategoryRow.IsTransfer && !td.CategoryRow.IsTransfer) ||
                    (!Match.CategoryRow.IsTransfer && td.CategoryRow.IsTransfer))
                {
                    if (MessageBox.Show(
                        "These payments cannot be matched unless the bank statement payment is changed to category '" + td.CategoryRow.Category + "'\nChange category?",
                        "Match Transfer",
                        MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        if (StopMatchIfFalse) StopMatch();
                        return false;
                    }
                    else
                    {
                        // The entry is taken out of the list it currently sits in before the bank
                        // payment's category changes, and AddToCategory then files it under the
                        // new category.
                        Matches[Match.CategoryID].Remove(Match);  //eg Match here is the banked payment
                        Match.BankPayment.CategoryID = td.CategoryID;
                        Match.AddToCategory(Matches);
                        return true;
                    }
                }

                // Keep defaults to No, so an entry the user did not select moves to the recorded
                // category without a prompt. Yes keeps the bank category and falls through to
                // return true, and Cancel returns false.
                DialogResult Keep = DialogResult.No;
                if (Match.UserSelected)
                    Keep = MessageBox.Show(
                        "This recorded payment's category is different to the bank payment's category.\nDo you want to match them in category '" + Match.BankPayment.CategoryRow.Category +
                        "'? \nOr click No to match them in category '" + td.CategoryRow.Category + "'.",
                        "Match",
                        MessageBoxButtons.YesNoCancel);

                if (Keep == DialogResult.Cancel)
                {
                    if (StopMatchIfFalse) StopMatch();
                    return false;
                }

                if (Keep == DialogResult.No)
                {
                    Matches[Match.CategoryID].Remove(Match);
                    Match.BankPayment.CategoryID = td.CategoryID;
                    Match.AddToCategory(Matches);
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Subtracting a carry-over is refused for a split detail. Unlike the other checks, this
        /// one does not call StopMatch, so the caller simply returns.
        /// </summary>
        private bool CheckSplitCarryOver(TranDetailRow td, EImportAction MatchAction)
        {
            if (MatchAction == EImportAction.SubtractCarryOver && td.IsSplit)
            {
                MessageBox.Show(
                    "Use Match rather than Carry-over for a split payment - parts of the split payment which are in Carry-over categories will carried over anyway",
                    "Split Payment");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Passes when the recorded transaction or the bank payment has no payee. Yes keeps the
        /// bank payee, No copies the recorded payee onto the bank payment, and Cancel returns
        /// false, also stopping the match when asked.
        /// </summary>
        private bool CheckSamePayee(PaymentMatch Match, TranDetailRow td, bool StopMatchIfFalse)
        {
            if (!Match.HasBank) return true;
            if (td.TransactionRow.IsPartyIDNull()) return true;
            if (!Match.BankPayment.IsPartyIDNull() && Match.BankPayment.PartyID != td.TransactionRow.PartyID)
            {
                DialogResult Keep =
                    MessageBox.Show(
                        "This recorded payment's payee is different to the bank statement payment's payee.\nDo you want to keep the import payee as '" +
                        Match.BankPayment.PartyRow.Party + "'? \nOr click No to set the import payee to '" + td.TransactionRow.PartyRow.Party + "'.",
                        "Match", MessageBoxButtons.YesNoCancel);
                if (Keep == DialogResult.Cancel)
                {
                    if (StopMatchIfFalse) StopMatch();
                    return false;
                }

                if (Keep == DialogResult.No)
                {
                    Match.BankPayment.PartyID = td.TransactionRow.PartyID;
                    return true;
                }
            }
            return true;
        }

        private void DoFind()
        {
            // The search runs over the form's date range and the import account before the dialog
            // is shown, so it opens with results already listed.
            FrmFind FindForm =
                new FrmFind(MainForm, CurrentDS, dtmStartDate.Value, dtmEndDate.Value, true, false, true);
            FindForm.SelectAccount(ImportAccount);
            FindForm.DoFind();
            if (FindForm.ShowDialog() == DialogResult.Cancel) return;

            TranDetailRow td = FindForm.SelectedTranDetail;

            if (td != null)
            {
                // Passing false skips StopMatch on cancel because no two-step match is pending
                // here.
                if (!CheckSameCategory(CurrentImport, td, false)) return; // We don't need to StopMatch as we are about to Match

                // Finds the entry that already holds this transaction's detail in this category,
                // so the detail is not shown twice once it is attached to CurrentImport.
                PaymentMatch Match = PaymentMatch.FindTranInMatches(td.TransactionRow, td.CategoryID, Matches);

                // Unmatch any payment matched to this existing tran
                if (Match != null)
                {
                    // Another entry with a bank side is unmatched, which frees the recorded
                    // payment; otherwise the recorded-only entry for that detail is taken out of
                    // its category list.
                    if (Match != CurrentImport && Match.HasBank)
                    {
                        Match.Unmatch(Matches);
                    }
                    else
                    {
                        if (Match.TranDetail != null)
                        {
                            foreach (PaymentMatch PM in Matches[Match.TranDetail.CategoryID])
                                if (PM.TranDetail == Match.TranDetail)
                                {
                                    // The break straight after Remove is needed because
                                    // enumerating a List after changing it throws.
                                    Matches[Match.TranDetail.CategoryID].Remove(PM);
                                    break;
                                }
                        }
                    }
                }

                // The chosen detail is attached as a user-selected Match_Payment and checked with
                // CheckMatch before the grid is redrawn.
                CurrentImport.TranDetail = td;
                CurrentImport.UserSelected = true;
                CurrentImport.PaymentAction = EImportAction.Match_Payment;
                CurrentImport.CheckMatch();

                // Display the new match
                DisplayImports();
            }
        }

        /// <summary>
        /// First step of a two-step match: the entry and the action are stored for FinishMatch, the
        /// Help cursor signals pick mode, and the grid takes focus so the user can click or move to
        /// the target. The label shows the enum name, for example "Match_Payment".
        /// </summary>
        private void StartMatch(EImportAction Action)
        {
            if (CurrentImport == null) return;

            MatchAction = Action;
            ImportBeingMatched = CurrentImport;
            grdCategory.Cursor = Cursors.Help;
            this.lblActualPayment.Text = "Now indicate the payment to " + Action + " to (click it or move to it then use the " + Action +
                                         " function again)";

            this.grdCategory.Focus();
            return;
        }

        private void DoUnmatch()
        {
            // An Update_Description entry looks previously imported, so the user is asked first,
            // with Cancel as the default button; any other action is unmatched without a prompt.
            if (CurrentImport.PaymentAction == EImportAction.Update_Description &&
                MessageBox.Show(
                "This bank payment seems to have been imported previously, because it has the same Import Text as the recorded payment. Are you sure you want to Unmatch it?",
                "Unmatch", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) ==
                DialogResult.Cancel) return;

            CurrentImport.Unmatch(Matches);

            // Display the changes
            DisplayImports();
        }

        private void SetDelete()
        {
            try
            {
                if (CurrentImport == null || CurrentImport.TranDetail == null) return;

                DialogResult answer;

                // The returned answer decides what follows: Cancel stops here, Yes or OK deletes
                // the transaction, and No keeps it but changes the matched entries.
                answer = UI.DeleteTranDetail(CurrentImport.TranDetail,true);

                if (answer == DialogResult.Cancel) return;

                PaymentMatch NewImport;
                // Unless the transaction is kept, the bank payment gets a new entry of its own so
                // it stays listed after its recorded payment is gone.
                if (answer != DialogResult.No && CurrentImport.HasBank)
                {
                    NewImport = new PaymentMatch(CurrentImport.BankPayment);
                    NewImport.AddToCategory(Matches, false);
                }

                // Entries to drop are collected and removed after the loop, because removing from
                // a List while enumerating it throws.
                List<PaymentMatch> Remove = new List<PaymentMatch>();
                foreach (Int16 CategoryID in Matches.Keys)
                {
                    List<PaymentMatch> PMList = Matches[CategoryID];
                    foreach (PaymentMatch PM in PMList)
                    {
                        if (PM.HasRecorded && PM.TranDetail.TransactionRow == CurrentImport.TranDetail.TransactionRow)
                        {
                            // Only change if indicated, so that cancelling the Payment Edit leaves matches unchanged
                            if (answer == DialogResult.Yes || answer == DialogResult.OK)
                            {
                                PM.PaymentAction = EImportAction.Delete_From_Bank;
                                PM.Reason = "";
                                Remove.Add(PM);
                            }
                            else if (answer == DialogResult.No)
                            {
                                // Must reset the amount so that the payment stays as BudgetedBalance=zero
                                if (PM.TranDetail.IsCarryOver)
                                {
                                    // AmountDue is read before Amount is zeroed and written back
                                    // when non-zero; for example, AmountDue 50 with Amount 30 ends
                                    // as Amount 0 and AmountDue 50.
                                    float amountdue = 0F;
                                    if (!PM.TranDetail.IsAmountDueNull()) amountdue = PM.TranDetail.AmountDue;

                                    // The CategoryID column error is saved before the amount
                                    // changes and set back afterwards, so it is the same as
                                    // before.
                                    string sSaveError = PM.TranDetail.GetColumnError("CategoryID");
                                    PM.TranDetail.Amount = 0F;
                                    if (amountdue != 0F) PM.TranDetail.AmountDue = amountdue;
                                    PM.TranDetail.SetColumnError("CategoryID", sSaveError);
                                }
                                else
                                {
                                    // A kept recorded payment that is not a carry-over is delayed.
                                    PM.PaymentAction = EImportAction.Delay_Payment;
                                }
                            }
                            if (answer != DialogResult.Cancel) PM.UserSelected = true; // Stops rematching to this, even if it's delayed
                        }
                    }
                }
                foreach (PaymentMatch PM in Remove) Matches[PM.CategoryID].Remove(PM);

                // The transaction itself is deleted only when the user did not choose No;
                // CurrentImport is then cleared because its detail may no longer exist.
                if (answer != DialogResult.No)
                {
                    CurrentDS.Transaction.DeleteTransaction(CurrentImport.TranDetail.TransactionRow);
                }
                CurrentImport = null;
            }
            catch
            {
            }

            DisplayImports();
        }

        private void FinishMatch()
        {
            // Second step of a two-step match. Without a pending entry, StopMatch only resets the
            // cursor and the row display; Combine is handed to DoCombine.
            if (CurrentImport == null) return;

            if (ImportBeingMatched == null)
            {
                StopMatch();
                return;
            }

            if (MatchAction == EImportAction.Combine)
            {
                DoCombine();
                return;
            }
            // Pairs that cannot be matched are ignored: two bank-only entries, two entries with no
            // bank side, or two entries that both already have a match.
            if (CurrentImport.HasBankOnly && ImportBeingMatched.HasBankOnly) return; // Can't match two banks together
            if (!CurrentImport.HasBank && !ImportBeingMatched.HasBank) return; // Can't match two recorded payments together
            if (CurrentImport.HasMatch && ImportBeingMatched.HasMatch) return;

            // It doesn't matter what order they start in - re-order them so that we are working with bank,T or T,bank
            if (ImportBeingMatched.HasBank && CurrentImport.HasRecordedOnly)
            {
                PaymentMatch switchSave = CurrentImport;
                CurrentImport = ImportBeingMatched;
                ImportBeingMatched = switchSave;
            }

            #region Bank-only Current
            if (CurrentImport.HasBank && ImportBeingMatched.HasRecordedOnly)
            {
                // Category, payee and split checks run first; each may change the bank payment or
                // cancel the whole match.
                if (!CheckSameCategory(CurrentImport, ImportBeingMatched.TranDetail, true)) return;
                if (!CheckSamePayee(CurrentImport, ImportBeingMatched.TranDetail, true)) return;
                if (!CheckSplitCarryOver(ImportBeingMatched.TranDetail, MatchAction)) return;

                // An entry the user already matched is unmatched only after confirmation, because
                // Match pairs one bank payment with one recorded payment.
                if (CurrentImport.HasRecorded && MatchAction == EImportAction.Match_Payment && CurrentImport.UserSelected && MessageBox.Show("Undo the existing Match? \n(If you want to Match a bank payment to multiple recorded payments then Combine them first into a split payment.)", "Match", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    StopMatch();
                    return;
                }

                CurrentImport = CurrentImport.Unmatch(Matches);

                // The recorded entry takes over the bank payment and, when the categories differ,
                // is moved to the list for the bank payment's category.
                ImportBeingMatched.BankPayment = CurrentImport.BankPayment;

                // Move any bank-only payment now matched to a recorded payment to its category
                if (ImportBeingMatched.TranDetail.CategoryID != CurrentImport.BankPayment.CategoryID)
                {
                    Matches[ImportBeingMatched.TranDetail.CategoryID].Remove(ImportBeingMatched);
                    ImportBeingMatched.AddToCategory(Matches, false);
                }

                // The bank-only entry is no longer needed, because the recorded entries now carry
                // its bank payment.
                Matches[CurrentImport.CategoryID].Remove(CurrentImport);

                foreach (Int16 CategoryID in Matches.Keys)
                {
                    List<PaymentMatch> PMList = Matches[CategoryID];
                    foreach (PaymentMatch Match in PMList)
                    {
                        if (Match.HasRecorded && Match.TranDetail.TransactionRow == ImportBeingMatched.TranDetail.TransactionRow)
                        {
                            Match.BankPayment = CurrentImport.BankPayment;
                            Match.Reason = "";
                            // A carry-over detail matched with Match_Payment gets
                            // SubtractCarryOver instead, so the bank amount is taken from the
                            // carry-over.
                            if (Match.TranDetail.IsCarryOver && MatchAction == EImportAction.Match_Payment)
                            {
                                Match.PaymentAction = EImportAction.SubtractCarryOver;
                            }
                            else
                            {
                                Match.PaymentAction = MatchAction;
                            }
                            Match.UserSelected = true;
                            Match.CheckMatch();
                        }
                    }
                }

                // The recorded-side entry becomes current so the redraw shows the new pair.
                CurrentImport = ImportBeingMatched;
                // Display the new matches
                DisplayImports();
                return;
            }
            #endregion

            // Second reordering: for example, starting on bank-only B and clicking M, which
            // already has both sides, gives CurrentImport B and ImportBeingMatched M.
            if (ImportBeingMatched.HasBankOnly && CurrentImport.HasRecorded)
            {
                PaymentMatch switchSave = CurrentImport;
                CurrentImport = ImportBeingMatched;
                ImportBeingMatched = switchSave;
            }
            #region Recorded Current

            if (CurrentImport.HasBankOnly && ImportBeingMatched.HasRecorded)
            {
                if (!CheckSameCategory(CurrentImport, ImportBeingMatched.TranDetail, true)) return;
                if (!CheckSamePayee(CurrentImport, ImportBeingMatched.TranDetail, true)) return;
                if (!CheckSplitCarryOver(ImportBeingMatched.TranDetail, MatchAction)) return;
                // Check whether to Unmatch first
                if (ImportBeingMatched.HasBank && ImportBeingMatched.PaymentAction == EImportAction.SubtractCarryOver)
                {
                    CurrentImport.TranDetail = ImportBeingMatched.TranDetail;
                    CurrentImport.PaymentAction = EImportAction.SubtractCarryOver;
                    CurrentImport.Reason = "";
                }
                else
                { // Used in preference to Match in a split tran because Match could be carried over and then have the remaining amount reset just by selecting Match again
                    // Matching with Match_Payment onto a target that already has a bank payment: a
                    // split target must be unmatched first, while for a non-split target Yes
                    // unmatches and No keeps both bank payments on one recorded payment.
                    if (ImportBeingMatched.HasBank && MatchAction == EImportAction.Match_Payment)
                    {
                        if (ImportBeingMatched.TranDetail.IsSplit)
                        {
                            // Don't allow chopping a bank payment from a split payment
                            if (MessageBox.Show("Undo the existing Match? \n(If you want to Match multiple bank payments to a split recorded payment then Separate parts of it into new recorded payments and Match each payment to the appropriate bank payment.)", "Match", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            {
                                StopMatch();
                                return;
                            }
                            ImportBeingMatched.Unmatch(Matches);
                        }
                        else
                        {
                            DialogResult UnMatchChoice = MessageBox.Show("Undo the existing Match? \nOr click No if you want to Match multiple bank payments to the same recorded payment.", "Match", MessageBoxButtons.YesNoCancel);
                            if (UnMatchChoice == DialogResult.Cancel)
                            {
                                StopMatch();
                                return;
                            }
                            if (UnMatchChoice == DialogResult.Yes) ImportBeingMatched.Unmatch(Matches);
                        }
                    }

                    // When the target still has a bank side, the current entry becomes a second
                    // pairing with the same detail and action; otherwise the bank-only entry
                    // leaves its list and the loop below hands its bank payment to the recorded
                    // entries.
                    if (ImportBeingMatched.HasBank && ImportBeingMatched.PaymentAction != EImportAction.SubtractCarryOver)
                    {
                        CurrentImport.TranDetail = ImportBeingMatched.TranDetail;
                        CurrentImport.PaymentAction = ImportBeingMatched.PaymentAction;
                        CurrentImport.CheckMatch(); // If we match to a payment in Transfer or Bill, regard it as Existing
                    }
                    else
                    {
                        Matches[CurrentImport.CategoryID].Remove(CurrentImport); // Unmatched so remove from current import
                    }

                    // Match to the bank import any other recorded-only payments of the same transaction
                    foreach (Int16 CategoryID in Matches.Keys)
                    {
                        List<PaymentMatch> PMList = Matches[CategoryID];
                        foreach (PaymentMatch Match in PMList)
                        {
                            if (Match.HasRecordedOnly && Match.TranDetail.TransactionRow == ImportBeingMatched.TranDetail.TransactionRow)
                            {
                                Match.BankPayment = CurrentImport.BankPayment;
                                Match.PaymentAction = MatchAction;
                                Match.UserSelected = true; // Just in case a different Combine will change it
                                Match.Reason = "";
                                Match.CheckMatch();
                            }
                        }
                    }
                }

                // The recorded-side entry becomes current before the redraw.
                CurrentImport = ImportBeingMatched;
                DisplayImports();
            }
            #endregion
        }

        /// <summary>
        /// Set the Payment Action for a match set.
        /// </summary>
        private void SetMatchAction(PaymentMatch mt, EImportAction Action)
        {
            // Only entries with a bank side take an action, and SubtractCarryOver is silently
            // refused for split details. No redraw happens here.
            if (!mt.HasBank) return;
            if (Action == EImportAction.SubtractCarryOver && mt.TranDetail.IsSplit) return;

            foreach (Int16 CategoryID in Matches.Keys)
            {
                List<PaymentMatch> PMList = Matches[CategoryID];
                foreach (PaymentMatch Match in PMList)
                {
                    if (Match.HasRecorded && Match.TranDetail.TransactionRow == mt.TranDetail.TransactionRow)
                    {
                        // For Match_Payment, mt alone keeps the detail; every other entry of the
                        // same transaction loses it and is set to be added as a new transaction.
                        // Any other action is applied to all entries of the transaction.
                        if (Action == EImportAction.Match_Payment)
                        {
                            if (Match == mt)
                            {
                                Match.PaymentAction = Action;
                            }
                            else
                            {
                                Match.TranDetail = null;
                                Match.PaymentAction = EImportAction.Add_to_Transactions;
                            }
                        }
                        else
                        {
                            Match.PaymentAction = Action;
                        }
                    }
                }
            }
        }

        private void StopMatch()
        {
            // The cursor is reset before the null check, so it returns to default even when no
            // cell is current.
            grdCategory.Cursor = Cursors.Default;

            if (grdCategory.CurrentCell == null) return;
            if (ImportBeingMatched != null)
            {
                ImportBeingMatched = null;
                grdCategory.Cursor = Cursors.Default;
            }
            // Redrawing the row also replaces the instruction text that StartMatch put in
            // lblActualPayment.
            ShowRow(grdCategory.CurrentCell.RowIndex);
        }

        private String GetPrevious()
        {
            string text = "";

            // Returns an empty string when no previously imported categories are listed.
            if (CatsImported.Count == 0) return "";

            text = "There are previously-imported payments that do not seem to match payments in this file";
            // The transfer hint is added once at most, when any listed category is a transfer.
            foreach (CategoryRow cr in CatsImported)
                if (cr.IsTransfer)
                {
                    text +=
                    ".\nTransfers may have been imported in other accounts, using an incorrect transfer category involving " +
                    this.ImportAccount.Account;
                    break;
                }

            text += ":\n";
            int count = 0;
            // At most three categories are listed. With five categories A to E, lines for A, B and
            // C are followed by "   ..."; with exactly three, the loop ends before the ellipsis is
            // added.
            foreach (CategoryRow cr in CatsImported)
            {
                if (count == 3)
                {
                    text += "   ...";
                    break;
                }

                text += "   " + cr.Category + "  \n";
                count++;
            }

            return text;
        }
    }
}
