using System;
using System.Windows.Forms;

namespace BudgetInterface
{
    /// <summary>
    /// The floating window a graph panel is moved into (UI.FloatGraph).
    /// </summary>
    public partial class frmGraph : Form
    {
        public frmGraph(UNextGraph ng)
        {
            InitializeComponent();
            throw new NotImplementedException("issue 9");
        }
    }
}
