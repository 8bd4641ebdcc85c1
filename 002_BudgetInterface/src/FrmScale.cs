using System;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Sets a graph panel's Y-axis scale by hand, or back to automatic.
    /// </summary>
    public partial class FrmScale : Form
    {
        public event EventHandler Automatic;

        public FrmScale()
        {
            InitializeComponent();
        }

        public void SetData(Panel pnl, BudDS ds)
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
