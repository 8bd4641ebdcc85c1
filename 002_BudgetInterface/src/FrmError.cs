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

        public void SettError(string Title, Exception ex, bool ShowDetails, bool Fatal)
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
