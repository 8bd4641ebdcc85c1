using System;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Adds a payee (party).
    /// </summary>
    public partial class FrmNewParty : Form
    {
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
            throw new NotImplementedException("issue 10");
        }

        public FrmNewParty(BudDS ds)
        {
            InitializeComponent();
            throw new NotImplementedException("issue 10");
        }
    }
}
