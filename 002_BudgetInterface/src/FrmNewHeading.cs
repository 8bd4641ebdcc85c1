using System;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Creates or edits a heading (group).
    /// </summary>
    public partial class FrmNewHeading : Form
    {
        /// <summary>
        /// -1 means nothing added, -2 a rejected duplicate name, otherwise the ID of the new
        /// heading.
        /// </summary>
        private short NewID = -1;
        public short NewHeadingID { get { return NewID; } }

        /// <summary>
        /// Opens the form when the "-1" (new) entry is selected; returns the heading's ID, or -1.
        /// </summary>
        public static short CheckIfNewHeading(ComboBox cbo, BudDS ds, string HeadingFilter, string CurrentPaymentTypeID)
        {
            throw new NotImplementedException("issue 9");
        }

        public FrmNewHeading(BudDS ds, string Heading, string PaymentTypeID)
        {
            InitializeComponent();
            throw new NotImplementedException("issue 9");
        }

        public FrmNewHeading(BudDS.HeadingRow hd)
        {
            InitializeComponent();
            throw new NotImplementedException("issue 9");
        }
    }
}
