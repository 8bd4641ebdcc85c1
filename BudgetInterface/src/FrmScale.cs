using System;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Sets a graph panel's Y-axis scale by hand, or back to automatic. The scale is kept by
    /// Graphs for the panel and the graph type last drawn in it, so the graph must have been drawn
    /// once before the form opens.
    /// </summary>
    public partial class FrmScale : Form
    {
        /// <summary>
        /// Raised, while the dialog is still open, each time a new scale has been stored, so the
        /// owner redraws the graph with it.
        /// </summary>
        public event EventHandler Automatic;

        private Panel pnl;
        private BudDS CurrentDS;
        private double MinAuto;
        private double MaxAuto;

        public FrmScale()
        {
            InitializeComponent();
        }

        public void SetData(Panel pnl, BudDS ds)
        {
            this.pnl = pnl;
            CurrentDS = ds;
            double min, max;
            bool IsAuto = Graphs.GetScale(pnl, out min, out max, out MinAuto, out MaxAuto);
            lblCurrency.Text = ds.Currency;
            cbxAutomatic.Checked = IsAuto;
            // While automatic, the boxes show the range the graph chose, as a starting point for a
            // fixed scale.
            if (IsAuto)
                ShowRange(MinAuto, MaxAuto);
            else
                ShowRange(min, max);
            txtMax.Enabled = !IsAuto;
            txtMin.Enabled = !IsAuto;
        }

        private void ShowRange(double min, double max)
        {
            txtMax.Text = max.ToString("#,##0");
            txtMin.Text = min.ToString("#,##0");
        }

        private void cbxAutomatic_CheckedChanged(object sender, EventArgs e)
        {
            txtMax.Enabled = !cbxAutomatic.Checked;
            txtMin.Enabled = !cbxAutomatic.Checked;
            if (cbxAutomatic.Checked)
                ShowRange(MinAuto, MaxAuto);
        }

        private void txtAmount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Utils.CheckCalc((TextBox)sender);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cbxAutomatic.Checked)
            {
                Graphs.SetScale(pnl, true, 0, 0);
            }
            else
            {
                double min, max;
                if (!double.TryParse(txtMin.Text, out min) || !double.TryParse(txtMax.Text, out max) || min >= max)
                {
                    MessageBox.Show("Enter a Maximum that is larger than the Minimum", "Scale");
                    // The dialog stays open so the values can be corrected.
                    DialogResult = DialogResult.None;
                    return;
                }
                Graphs.SetScale(pnl, false, min, max);
            }
            if (Automatic != null)
                Automatic(this, EventArgs.Empty);
        }
    }
}
