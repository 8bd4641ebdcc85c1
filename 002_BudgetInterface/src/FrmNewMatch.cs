using System;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Creates or edits an import-matching rule (ImportMatch row).
    /// </summary>
    public partial class FrmNewMatch : Form
    {
        /// <summary>
        /// The MatchID of the rule created, or -1.
        /// </summary>
        private short NewID = -1;
        public short NewMatchID { get { return NewID; } }

        /// <summary>
        /// The payee chosen, or -1.
        /// </summary>
        private short NewPartyID = -1;
        public short PartyID { get { return NewPartyID; } }

        public FrmNewMatch(BudDS ds, BudDS.ImportMatchRow Rule, BudDS.AccountRow Account, BudDS.BankPaymentRow BankPayment)
        {
            InitializeComponent();
            throw new NotImplementedException("issue 10");
        }

        public FrmNewMatch(BudDS ds, string BankText, string Memo, BudDS.CategoryRow Category, BudDS.PartyRow Party, BudDS.AccountRow Account)
        {
            InitializeComponent();
            throw new NotImplementedException("issue 10");
        }
    }
}
