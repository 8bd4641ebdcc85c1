using System;
using System.Windows.Forms;

namespace BudgetInterface
{
    /// <summary>
    /// Shows an error: a heading, the exception's message and its details. ShowDialog returns
    /// Abort when the user chooses to close the program.
    /// </summary>
    public partial class FrmError : Form
    {
        public FrmError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ShowDetails shows the full exception, whose text the callers have put on the
        /// clipboard; after a Fatal error the program cannot go on, so only closing is offered.
        /// </summary>
        public void SettError(string Title, Exception ex, bool ShowDetails, bool Fatal)
        {
            Text = Title;
            lblTitle.Text = Title;
            txtMessage.Text = ex == null ? "" : ex.Message;
            txtDetails.Text = ex == null ? "" : ex.ToString().Replace("\n", Environment.NewLine);
            txtDetails.Visible = ShowDetails;
            lblClipboard.Visible = ShowDetails;
            if (!ShowDetails)
            {
                Height -= txtDetails.Height + lblClipboard.Height;
            }
            btnContinue.Visible = !Fatal;
            btnClose.Text = Fatal ? "Close" : "Close Program";
            AcceptButton = Fatal ? btnClose : btnContinue;
        }
    }
}
