using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BudgetInterface
{
    /// <summary>
    /// The print preview window. RefreshData is raised each time it needs the document again.
    /// </summary>
    public partial class CoolPrintPreviewDialog : Form
    {
        public event EmptyEventHandler RefreshData;

        public CoolPrintPreviewDialog()
        {
            InitializeComponent();
        }

        public PrintDocument Document
        {
            get { throw new NotImplementedException("issue 11"); }
            set { throw new NotImplementedException("issue 11"); }
        }
    }
}
