using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// The modeless panel that reconciles an account with a bank statement. The user gives the
    /// statement's date and balance; the panel shows the balance the payments since the previous
    /// reconciliation come to and the difference, while the payments are confirmed or delayed in
    /// the history beside it. Finish reconciles the account on that date, confirming its payments
    /// up to it and recording any remaining difference as a payment.
    /// </summary>
    public partial class FrmReconcile : Form
    {
        public event EventHandler ReconcileDateChanged;
        public event EventHandler ReconcileEnd;
        public event EventHandler ReconcileCancel;

        private BudDS CurrentDS;
        private BudDS.AccountRow ac;
        private bool Updating;

        /// <summary>
        /// ReconcileDate and ReconcileBalance are the statement date and balance to start from:
        /// the last reconciliation's to redo it, or DateTime.MinValue for a new one, which starts
        /// from the account's recent balance when it is later, else from today.
        /// </summary>
        public FrmReconcile(BudDS ds, BudDS.AccountRow ac, DateTime ReconcileDate, double ReconcileBalance)
        {
            InitializeComponent();
            CurrentDS = ds;
            this.ac = ac;
            this.Text = "Reconcile " + ac.Account;
            dtmDate.CustomFormat = BudDS.DateFormat;
            Updating = true;
            if (ReconcileDate != DateTime.MinValue)
            {
                dtmDate.Value = ReconcileDate;
                txtBalance.Text = ReconcileBalance.ToString("#,##0.00");
            }
            else if (!ac.IsLastKnownDateNull() && !ac.IsLastKnownBalanceNull() && (ac.IsReconciledDateNull() || ac.LastKnownDate > ac.ReconciledDate))
            {
                dtmDate.Value = ac.LastKnownDate;
                txtBalance.Text = ac.LastKnownBalance.ToString("#,##0.00");
            }
            else
            {
                dtmDate.Value = DateTime.Today;
            }
            Updating = false;
            UpdateTotals();
            // The totals follow the payments confirmed, changed or delayed meanwhile.
            CurrentDS.TranDetail.RowChanged += TranDetail_Changed;
            CurrentDS.TranDetail.RowDeleted += TranDetail_Changed;
            this.ActiveControl = txtBalance;
        }

        /// <summary>
        /// The date being reconciled to.
        /// </summary>
        public DateTime NewDate
        {
            get { return dtmDate.Value.Date; }
        }

        /// <summary>
        /// The reconciliation the new one starts from: the latest of the account's reconciled
        /// and start (earlier reconciliation) balances dated before NewDate, or none (MinValue,
        /// balance 0), when payments count from the first.
        /// </summary>
        private DateTime OpeningDate(out float Balance)
        {
            DateTime OpenDate = DateTime.MinValue;
            Balance = 0;
            if (!ac.IsReconciledDateNull() && ac.ReconciledDate < NewDate)
            {
                OpenDate = ac.ReconciledDate;
                Balance = ac.IsReconciledBalanceNull() ? 0 : ac.ReconciledBalance;
            }
            else if (!ac.IsStartDateNull() && ac.StartDate < NewDate)
            {
                OpenDate = ac.StartDate;
                Balance = ac.IsStartBalanceNull() ? 0 : ac.StartBalance;
            }
            return OpenDate;
        }

        /// <summary>
        /// The statement balance less the balance the payments come to.
        /// </summary>
        private float Difference
        {
            get
            {
                float Opening;
                DateTime OpenDate = OpeningDate(out Opening);
                float Payments = ac.CalcTransBetween(OpenDate == DateTime.MinValue ? OpenDate : OpenDate.AddDays(1), NewDate);
                return DifferenceFrom(Opening + Payments);
            }
        }

        // The statement balance less the calculated balance, to the cent.
        private float DifferenceFrom(float Calculated)
        {
            float Statement = 0;
            float.TryParse(txtBalance.Text, out Statement);
            return (float)Math.Round(Statement - Calculated, 2);
        }

        private void UpdateTotals()
        {
            float Opening;
            DateTime OpenDate = OpeningDate(out Opening);
            txtOpenDate.Text = OpenDate == DateTime.MinValue ? "" : OpenDate.ToString(BudDS.DateFormat);
            txtOpening.Text = Opening.ToString("#,##0.00");
            float Payments = ac.CalcTransBetween(OpenDate == DateTime.MinValue ? OpenDate : OpenDate.AddDays(1), NewDate);
            txtPayments.Text = Payments.ToString("#,##0.00");
            txtCalculated.Text = (Opening + Payments).ToString("#,##0.00");
            float Diff = DifferenceFrom(Opening + Payments);
            txtDifference.Text = txtBalance.Text == "" ? "" : Diff.ToString("#,##0.00");
            txtDifference.ForeColor = txtBalance.Text != "" && Diff != 0 ? System.Drawing.Color.Red : System.Drawing.SystemColors.WindowText;
            btnFinish.Enabled = txtBalance.Text != "";
        }

        private void TranDetail_Changed(object sender, DataRowChangeEventArgs e)
        {
            if (!IsDisposed) UpdateTotals();
        }

        private void dtmDate_ValueChanged(object sender, EventArgs e)
        {
            if (Updating) return;
            UpdateTotals();
            // The owner refreshes the history to the payments up to the new date.
            if (ReconcileDateChanged != null) ReconcileDateChanged(this, EventArgs.Empty);
        }

        private void txtBalance_TextChanged(object sender, EventArgs e)
        {
            if (Updating) return;
            UpdateTotals();
        }

        /// <summary>
        /// Empty text is accepted, as is a number or a calculation that CheckCalc works out.
        /// </summary>
        private void txtBalance_Validating(object sender, CancelEventArgs e)
        {
            if (txtBalance.Text == "") return;
            if (!Utils.CheckCalc(txtBalance)) e.Cancel = true;
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            float Statement = float.Parse(txtBalance.Text);
            float Diff = Difference;
            if (Diff != 0)
            {
                if (MessageBox.Show("The statement balance differs from the payments by " + CurrentDS.Currency + Diff.ToString("#,##0.00")
                    + "\nFind and correct the payments, or OK to record the difference as a payment and finish.",
                    "Reconciliation Difference", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    return;
                // The difference is recorded in the account's default category, as a
                // post-reconciliation adjustment is.
                if (ac.CategoryRow == null)
                    ac.DefaultCategoryID = CurrentDS.Category.GetCategoryOfPaymentType(EPaymentType.Expenses).CategoryID;
            }
            CurrentDS.TranDetail.RowChanged -= TranDetail_Changed;
            CurrentDS.TranDetail.RowDeleted -= TranDetail_Changed;
            // An earlier reconciliation is kept as the start, so this one can be redone later.
            ac.Reconcile(NewDate, Statement, true, Diff);
            if (ReconcileEnd != null) ReconcileEnd(this, EventArgs.Empty);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (ReconcileCancel != null) ReconcileCancel(this, EventArgs.Empty);
        }

        private void FrmReconcile_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closed by the user while the owner is still hooked: the owner is told to cancel,
            // after this close is refused, and then closes the form itself.
            if (e.CloseReason == CloseReason.UserClosing && ReconcileCancel != null)
            {
                e.Cancel = true;
                BeginInvoke(new EventHandler(btnCancel_Click), this, EventArgs.Empty);
            }
        }

        private void FrmReconcile_FormClosed(object sender, FormClosedEventArgs e)
        {
            CurrentDS.TranDetail.RowChanged -= TranDetail_Changed;
            CurrentDS.TranDetail.RowDeleted -= TranDetail_Changed;
        }
    }
}
