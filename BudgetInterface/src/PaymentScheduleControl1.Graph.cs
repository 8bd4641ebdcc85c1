/*
 * Handles the balance-date checkbox, the category comment, the help icon and the
 * payments-and-interest graph on the payment schedule control. Ticking or unticking the balance
 * date recalculates the debt's linked account, flags its category for forecasting, and then sets
 * or clears the account's last known date. The graph button shows the inline graph panel. When the
 * detail checkbox is visible and checked, it also builds a separate form that holds a docked
 * panel. RefreshGraph draws the chart into pnlGraph, and into that form's panel when detail is on,
 * then passes the print document to MainForm. GraphForm and GraphPanel are fields kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    public partial class PaymentScheduleControl1 : UserControl
    {
        private void cbxBalanceDate_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentDS == null)
                return;
            // Reacts only when the checkbox itself has focus, so Checked changes made while
            // another control is active do not rewrite the account.
            if (this.ActiveControl != cbxBalanceDate)
                return;
            if (currentDebt == null)
                return;
            BudDS.AccountRow debtAct = currentDebt.CategoryRow.AccountRowByAccount_CategoryOther;
            // Recalculates the linked account from DateTime.MinValue, so the whole history is
            // covered, before the last known date is changed.
            debtAct.RecalculateFrom(DateTime.MinValue);
            this.CurrentDS.CategoryNeedsForecasting(currentDebt.CategoryRow);
            if (cbxBalanceDate.Checked)
            {
                debtAct.LastKnownDate = DateTime.Today;
                dtmBalance.Value = debtAct.LastKnownDate;
                dtmBalance.Visible = true;
            }
            else
            {
                // Clears the date only when it is set.
                if (debtAct.IsLastKnownDateNull() == false) debtAct.SetLastKnownDateNull();
                dtmBalance.Visible = false;
            }
            ShowHidEStopDetails(currentDetail);

        }

        private void txtCatComment_TextChanged(object sender, EventArgs e)
        {
            // Uses the same focus guard as the balance checkbox, so text set while another control
            // is active is not copied into the category.
            if (this.ActiveControl != txtCatComment)
                return;
            UpdateCtComment();
        }

        private void UpdateCtComment()
        {
            if (currentDetail == null)
                return;
            if (currentDetail.CategoryRow == null)
                return;
            currentDetail.CategoryRow.Comment = txtCatComment.Text;
        }
        private void imgHelp_Click(object sender, EventArgs e)
        {
            // Raises HelpRequested with a default (0,0) point.
            this.OnHelpRequested(new HelpEventArgs(new System.Drawing.Point()));
        }
        private void btnGraph_Click(object sender, EventArgs e)
        {
            if (currentDebt == null)
                return;
            // The graph is drawn only for a current debt whose category is set and is a debt or
            // investment.
            if (currentDebt.IsCategoryIDNull())
                return;
            if (currentDebt.CategoryRow.IsDebtOrInvest == false)
                return;

            pnlGraph.Visible = true;

            if (cbxGraphDetail.Visible)
                if (cbxGraphDetail.Checked)
                {
                    if (GraphForm == null|| GraphForm.IsDisposed)
                    {
                        GraphPanel = new Panel();
                        GraphForm = new Form();
                        GraphForm.ShowIcon = false;
                        GraphForm.Controls.Add(GraphPanel);
                        GraphForm.MinimizeBox = false;
                        GraphForm.Width = 600;
                        GraphPanel.Dock = DockStyle.Fill;
                        // The detail form is created for both kinds, but it is shown, owned by the
                        // parent form, only for debt categories.
                        if (currentDebt.CategoryRow.IsDebt)
                            GraphForm.Show(ParentForm);
                    }
                }

            RefreshGraph();
            
        }
        private void RefreshGraph()
        {
            if (CurrentDS == null)
                return;
            if (pnlGraph.Visible == false)
                return;
            // Balances of all accounts are recalculated before drawing.
            CurrentDS.Account.ReCalcBalances();

            // With no linked account there is nothing to chart, so any detail form is closed, the
            // panel is hidden, and the form reference is dropped.
            if (currentDebt == null || currentDebt.CategoryRow == null || currentDebt.CategoryRow.AccountRowByAccount_CategoryOther == null)
            {
                try
                {
                    GraphForm.Close();
                }
                catch { }
                pnlGraph.Visible = false;
                GraphForm = null;
                return;
            }

            // When detail is off, the separate form is closed and dropped, and only pnlGraph gets
            // the chart.
            if (cbxGraphDetail.Visible == false || cbxGraphDetail.Checked == false)
            {
                try
                {
                    GraphForm.Close();
                }
                catch { }
                GraphForm = null;
            }
            if (GraphPanel == null|| GraphPanel.IsDisposed)
                GraphPanel = new Panel();

            BudDS.AccountRow debtAct = currentDebt.CategoryRow.AccountRowByAccount_CategoryOther;

            ZedGraph.ZedGraphControl _zedGraphControl1;
            List<BudDS.AccountRow> actlist = new List<BudDS.AccountRow>();
            actlist.Add(debtAct);
            // The plotted range depends on the start-report checkbox and the current debt.
            DateRange GraphRange = debtAct.DateRange(cbxStartReport.Checked, this.currentDebt);

            Panel p = GraphPanel;
            // A null panel tells UpdateDebtIntGraph to draw only into pnlGraph.
            if (cbxGraphDetail.Visible == false || cbxGraphDetail.Checked == false)
                p = null;
            else
            {
                GraphForm.Text = debtAct.Account + " Graph";
            }
            System.Drawing.Printing.PrintDocument Graph = UI.UpdateDebtIntGraph(this.CurrentDS, actlist, "Payments and Interest: " + debtAct.Account, debtAct.Account, p, out _zedGraphControl1, GraphRange, pnlGraph);

            // Registers the graph's print document under the account name.
            MainForm.SetupPrintDoc(ref Graph, debtAct.Account + " graph", true);
        }

        private void pnlTransfer_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
