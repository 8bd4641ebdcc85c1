using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// The main window's printing, print preview and report commands.
    /// </summary>
    public partial class FrmMain
    {
        // Printing state, shared with the preview's RefreshData callbacks.
        public CoolPrintPreviewDialog PreviewDlg;
        public PageSettings pgSettings;
        public PrinterSettings prtSettings;
        public PageSettings PageSettings { get { return pgSettings; } }
        public PrinterSettings PrinterSettings { get { return prtSettings; } }
        public string ReportBeingPrinted { get; set; }
        public DateRange ReportDateRange { get; set; }
        public List<string> ReportTitles { get; set; }
        public List<BudDS.AccountRow> ReportAccounts { get; set; }
        public object ReportAccountTag { get; set; }
        public int ReportGridHeaderLines { get; set; }

        #region printing

        public void PreviewGrd(DataGridView grd, List<string> Titles)
        {
            throw new NotImplementedException("issue 11");
        }

        public void PreviewData(DataPrinter dp)
        {
            throw new NotImplementedException("issue 11");
        }

        public CoolPrintPreviewDialog CreatePreview(bool b1, bool b2, bool b3, bool b4, bool b5)
        {
            throw new NotImplementedException("issue 11");
        }

        public void SetLandcape(DataPrinter dp, bool b1, bool b2)
        {
            throw new NotImplementedException("issue 11");
        }

        public bool UserSetLandscape()
        {
            throw new NotImplementedException("issue 11");
        }

        public void SetupPrintDoc(ref PrintDocument Doc, string Title, bool b)
        {
            throw new NotImplementedException("issue 11");
        }

        #endregion

        #region report commands

        public void PrintBudgetReport(List<short> CategoryIDs, string Title, DateRange dr)
        {
            throw new NotImplementedException("issue 11");
        }

        public void PrintSpendingReport(List<short> CategoryIDs, DateRange dr, string Title, string s)
        {
            throw new NotImplementedException("issue 11");
        }

        public void PrintTrackingReport(List<short> CategoryIDs, DateRange dr, string Title, string s)
        {
            throw new NotImplementedException("issue 11");
        }

        public void PrintBalanceSheet(List<short> AccountIDs, string Title, DateRange dr, bool History, bool b)
        {
            throw new NotImplementedException("issue 11");
        }

        public void PrintCashFlow(DateRange dr, List<string> Titles, object AccountTag, List<BudDS.AccountRow> Accounts, bool b1, bool b2, string Filter)
        {
            throw new NotImplementedException("issue 11");
        }

        public void AccountBudgetReport(List<short> AccountIDs, string Title, bool b)
        {
            throw new NotImplementedException("issue 11");
        }

        public void CalculationReport(BudDS ds, List<short> AccountIDs, string Title, DateRange dr, bool b1, bool b2, bool b3)
        {
            throw new NotImplementedException("issue 11");
        }

        /// <summary>
        /// Draws the debt or asset calculation graph of an account in the panel, or with a null
        /// panel in its own window owned by Owner.
        /// </summary>
        public PrintDocument CalculationGraph(BudDS.AccountRow ac, DateRange dr, Panel pnl, out ZedGraph.ZedGraphControl Graph, Form Owner)
        {
            throw new NotImplementedException("issue 11");
        }

        public void DebtReport()
        {
            throw new NotImplementedException("issue 11");
        }

        public void ArrearsReport()
        {
            throw new NotImplementedException("issue 11");
        }

        public void PayPeriodPosition()
        {
            throw new NotImplementedException("issue 11");
        }

        public void DraftBudget()
        {
            throw new NotImplementedException("issue 11");
        }

        public void SpendingReportPayPeriod(int PayPeriod, EDataType DataType)
        {
            throw new NotImplementedException("issue 11");
        }

        public void TrackingReportPayPeriod(int PayPeriod)
        {
            throw new NotImplementedException("issue 11");
        }

        public void PlanningListPayPeriod(int PayPeriod, string AccountFilter, string AccountsTitle)
        {
            throw new NotImplementedException("issue 11");
        }

        public void PaymentForm(int PayPeriod)
        {
            throw new NotImplementedException("issue 11");
        }

        public void CashFlowExcel(DateRange dr, List<string> Titles, ref int[] PaymentTypeRowNo, DataGridView grd, bool AccountBalances)
        {
            throw new NotImplementedException("issue 11");
        }

        #endregion
    }
}
