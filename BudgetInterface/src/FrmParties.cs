using System;
using System.Data;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Maintains the payees (parties): adds them, renames them in the list and deletes unused
    /// ones. Payments and items show a payee through its row, so a new name shows at once.
    /// </summary>
    public partial class FrmParties : Form
    {
        public FrmParties(BudDS ds, bool AllowDelete)
        {
            InitializeComponent();
            // Repoints the binding source from the designer's data set to the one being edited.
            CurrentDS = ds;
            bscParty.DataSource = CurrentDS;
            btnDelete.Enabled = AllowDelete;
            grdParty.AllowUserToDeleteRows = AllowDelete;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            grdParty.EndEdit();
            short NewPartyID = FrmNewParty.AddParty(CurrentDS);
            if (NewPartyID > 0)
            {
                bscParty.Position = bscParty.Find("PartyID", NewPartyID);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (bscParty.Current == null) return;
            BudDS.PartyRow pr = (BudDS.PartyRow)((DataRowView)bscParty.Current).Row;
            if (!CanDelete(pr)) return;
            pr.Delete();
        }

        private void grdParty_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            BudDS.PartyRow pr = (BudDS.PartyRow)((DataRowView)e.Row.DataBoundItem).Row;
            e.Cancel = !CanDelete(pr);
        }

        /// <summary>
        /// The fixed "(None)" row (0) is kept, and so is a payee still named by a payment, budget
        /// item, category, bank payment or import rule: deleting it would leave those without
        /// their payee (or delete the rules).
        /// </summary>
        private bool CanDelete(BudDS.PartyRow pr)
        {
            if (pr.PartyID <= 0)
            {
                MessageBox.Show("Payee '" + pr.Party + "' cannot be deleted", "Delete Payee", MessageBoxButtons.OK);
                return false;
            }
            int Uses = pr.GetTransactionRows().Length + pr.GetScheduleRows().Length + pr.GetCategoryRows().Length
                + pr.GetBankPaymentRows().Length + pr.GetImportMatchRows().Length;
            if (Uses == 0) return true;
            MessageBox.Show("Payee '" + pr.Party + "' is used by " + Uses + " payments, budget items, categories or import rules and cannot be deleted.",
                "Delete Payee", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>
        /// A new name must not be blank or the name of another payee; the edit stays open until it
        /// is changed or Escape undoes it.
        /// </summary>
        private void grdParty_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!grdParty.IsCurrentCellDirty) return;
            string Name = e.FormattedValue.ToString().Trim();
            BudDS.PartyRow Edited = (BudDS.PartyRow)((DataRowView)grdParty.Rows[e.RowIndex].DataBoundItem).Row;
            foreach (BudDS.PartyRow pr in CurrentDS.Party)
            {
                if (Name == "" || (pr != Edited && pr.RowState != DataRowState.Deleted && !pr.IsPartyNull() && pr.Party.ToLower() == Name.ToLower()))
                {
                    MessageBox.Show("Payee name must be unique and not blank - '" + Name + "'", "Payees", MessageBoxButtons.OK);
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void grdParty_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void FrmParties_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A name still being typed is committed to the row as the form closes.
            grdParty.EndEdit();
            bscParty.EndEdit();
        }
    }
}
