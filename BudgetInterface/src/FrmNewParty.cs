using System;
using System.Data;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Adds a payee (party).
    /// </summary>
    public partial class FrmNewParty : Form
    {
        BudDS CurrentDS;
        /// <summary>
        /// -1 means nothing added, -2 a rejected duplicate name, otherwise the ID of the new
        /// payee.
        /// </summary>
        private short NewID = -1;
        public short NewPartyID { get { return NewID; } }

        /// <summary>
        /// Opens the form when the "-1" (new) entry is selected; returns the payee's ID, or 0 or less.
        /// </summary>
        public static short CheckNewParty(ComboBox cbo, BudDS ds)
        {
            if (cbo.SelectedValue != null && cbo.SelectedValue.ToString() == "-1")
            {
                // The selection is cleared while the dialog runs; the new ID reaches the caller
                // only through the return value, as with FrmNewCategory.CheckIfNewCategory.
                cbo.SelectedIndex = -1;
                return AddParty(ds);
            }
            try
            {
                // A null or non-short SelectedValue returns -1.
                return (short)cbo.SelectedValue;
            }
            catch { return -1; }
        }

        /// <summary>
        /// Opens the form for a new payee; returns its ID, or -1 when none was added.
        /// </summary>
        public static short AddParty(BudDS ds)
        {
            FrmNewParty frm = new FrmNewParty(ds);
            DialogResult dlgResult = frm.ShowDialog();
            // Shown again while the last name was a duplicate (-2) and the user did not
            // cancel.
            while (frm.NewPartyID == -2 && dlgResult != DialogResult.Cancel)
                dlgResult = frm.ShowDialog();
            return dlgResult == DialogResult.Cancel || frm.NewPartyID < 0 ? (short)-1 : frm.NewPartyID;
        }

        public FrmNewParty(BudDS ds)
        {
            InitializeComponent();
            CurrentDS = ds;
            this.ActiveControl = txtParty;
        }

        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            // Add starts disabled in the designer and is enabled only while the box holds a name.
            btnOK.Enabled = txtParty.Text.Trim() != "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string Name = txtParty.Text.Trim();
            foreach (BudDS.PartyRow pr in CurrentDS.Party)
            {
                // Names are compared case-insensitively; deleted rows are skipped.
                if (pr.RowState != DataRowState.Deleted && !pr.IsPartyNull() && pr.Party.ToLower() == Name.ToLower())
                {
                    MessageBox.Show("Payee name must be unique - '" + Name + "' already exists", "New Payee", MessageBoxButtons.OK);
                    txtParty.Text = "";
                    // -2 marks a rejected duplicate. Setting DialogResult to None overrides the
                    // button's OK, so the dialog stays open.
                    NewID = -2;
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            BudDS.PartyRow row = CurrentDS.Party.NewPartyRow();
            row.Party = Name;
            CurrentDS.Party.AddPartyRow(row);
            NewID = row.PartyID;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            NewID = -1;
        }
    }
}
