using System;
using System.Windows.Forms;

namespace BudgetInterface
{
    /// <summary>
    /// The floating window a graph panel is moved into (UI.FloatGraph). Its Name "frmGraph" is
    /// what the views test to know that their graph is floating.
    /// </summary>
    public partial class frmGraph : Form
    {
        private UNextGraph ng;

        public frmGraph(UNextGraph ng)
        {
            InitializeComponent();
            this.ng = ng;
        }

        /// <summary>
        /// Closing the window by hand docks the graph back into its view first, through the graph
        /// buttons' own float command; UI.FloatGraph then takes the panel out and closes this
        /// window again. Without that the panel would be disposed with the window.
        /// </summary>
        private void frmGraph_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ng == null || e.CloseReason != CloseReason.UserClosing || Controls.Count == 0)
                return;
            e.Cancel = true;
            // Run after this close has been refused, since docking back closes the window anew.
            BeginInvoke(new MethodInvoker(ng.CLoseGraph));
        }
    }
}
