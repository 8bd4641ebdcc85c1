using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface.Properties;

namespace BudgetInterface
{
    /// <summary>
    /// The main window's printing, print preview and report commands, and the Reports menu.
    /// </summary>
    public partial class FrmMain
    {
        // Printing state, shared with the preview's RefreshData callbacks.
        public CoolPrintPreviewDialog PreviewDlg;
        private PageSettings pageSettings;
        private PrinterSettings printerSettings;
        public string ReportBeingPrinted { get; set; }
        public DateRange ReportDateRange { get; set; }
        public List<string> ReportTitles { get; set; }
        public List<BudDS.AccountRow> ReportAccounts { get; set; }
        public object ReportAccountTag { get; set; }
        public int ReportGridHeaderLines { get; set; }

        /// <summary>
        /// The page settings the user chose (paper, margins, landscape), made from the default
        /// printer when first needed.
        /// </summary>
        public PageSettings pgSettings
        {
            get
            {
                if (pageSettings == null)
                {
                    pageSettings = new PageSettings(prtSettings);
                }
                return pageSettings;
            }
        }

        public PrinterSettings prtSettings
        {
            get
            {
                if (printerSettings == null)
                {
                    printerSettings = new PrinterSettings();
                }
                return printerSettings;
            }
        }

        public PageSettings PageSettings
        {
            get { return pgSettings; }
        }

        public PrinterSettings PrinterSettings
        {
            get { return prtSettings; }
        }

        #region printing

        /// <summary>
        /// Previews a grid as it is displayed, under the title lines. A grid too wide for a
        /// portrait page is previewed in landscape.
        /// </summary>
        public void PreviewGrd(DataGridView grd, List<string> Titles)
        {
            ReportBeingPrinted = Titles.Count > 0 ? Titles[0] : "";
            CoolPrintPreviewDialog cpp = CreatePreview(false, false, false, false, false);
            EmptyEventHandler refresh = delegate
            {
                DataPrinter dp = new DataPrinter(grd, Titles, 0);
                dp.SetPageSettings(pgSettings);
                // Grid widths print 1.2 times their screen width.
                SetLandcape(dp, dp.ColumnProportion < 1.2, false);
                PreviewData(dp);
            };
            cpp.RefreshData += refresh;
            cpp.ShowDialog(this);
            cpp.RefreshData -= refresh;
        }

        /// <summary>
        /// Hands the open preview a document that prints the DataPrinter's pages.
        /// </summary>
        public void PreviewData(DataPrinter dp)
        {
            dp.SetPageSettings(pgSettings);
            PrintDocument doc = new PrintDocument();
            doc.PrinterSettings = prtSettings;
            doc.DefaultPageSettings = (PageSettings)pgSettings.Clone();
            doc.DefaultPageSettings.Landscape = dp.IsLandscape;
            doc.DocumentName = ReportBeingPrinted;
            if (CurrentDS != null)
            {
                doc.DocumentName = CurrentDS.Name + " " + ReportBeingPrinted;
            }
            doc.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                e.HasMorePages = dp.DrawData(e.Graphics);
            };
            PreviewDlg.SetReport(dp);
            PreviewDlg.Document = doc;
        }

        /// <summary>
        /// Makes the preview window; the flags show the report settings that matter to the
        /// report: Summary Only, inactive items, by pay period, per budget period and options.
        /// </summary>
        public CoolPrintPreviewDialog CreatePreview(bool SummaryOnly, bool Inactives, bool ByPayPeriod, bool PerBudgetPeriod, bool Options)
        {
            if (PreviewDlg != null)
            {
                PreviewDlg.Dispose();
            }
            PreviewDlg = new CoolPrintPreviewDialog();
            PreviewDlg.MainForm = this;
            PreviewDlg.ShowSettings(SummaryOnly, Inactives, ByPayPeriod, PerBudgetPeriod, Options);
            return PreviewDlg;
        }

        /// <summary>
        /// A report prints in landscape when it asks for it or when the user chose landscape,
        /// unless Force keeps the report's own orientation.
        /// </summary>
        public void SetLandcape(DataPrinter dp, bool Landscape, bool Force)
        {
            dp.IsLandscape = Landscape || (!Force && UserSetLandscape());
        }

        public bool UserSetLandscape()
        {
            return pgSettings.Landscape;
        }

        /// <summary>
        /// Gives a graph's document the user's paper, margins and printer and the budget's name.
        /// </summary>
        public void SetupPrintDoc(ref PrintDocument Doc, string Title, bool Landscape)
        {
            if (Doc == null)
            {
                return;
            }
            Doc.DefaultPageSettings.Margins = pgSettings.Margins;
            Doc.DefaultPageSettings.PaperSize = pgSettings.PaperSize;
            Doc.DefaultPageSettings.Landscape = Landscape;
            Doc.DocumentName = CurrentDS.Name + " " + Title;
            Doc.PrinterSettings = prtSettings;
        }

        /// <summary>
        /// Previews a report built by the engine each time the preview asks for data, so changed
        /// settings show at once.
        /// </summary>
        private void PreviewReport(string Report, Func<ReportData> Build, bool Landscape, IWin32Window Owner,
            bool SummaryOnly, bool Inactives, bool ByPayPeriod, bool PerBudgetPeriod, bool Options)
        {
            if (CurrentDS == null)
            {
                return;
            }
            ReportBeingPrinted = Report;
            CoolPrintPreviewDialog cpp = CreatePreview(SummaryOnly, Inactives, ByPayPeriod, PerBudgetPeriod, Options);
            EmptyEventHandler refresh = delegate
            {
                Cursor.Current = Cursors.WaitCursor;
                DataPrinter dp = new DataPrinter(Build());
                SetLandcape(dp, Landscape, false);
                PreviewData(dp);
                Cursor.Current = Cursors.Default;
            };
            cpp.RefreshData += refresh;
            cpp.ShowDialog(Owner);
            cpp.RefreshData -= refresh;
        }

        private void PreviewReport(string Report, Func<ReportData> Build)
        {
            PreviewReport(Report, Build, false, this, true, true, false, false, true);
        }

        /// <summary>
        /// Dates of a pay period: 0 is the one holding today, 1 the next, -1 the one before.
        /// </summary>
        private DateRange PayPeriodRange(int PayPeriod)
        {
            byte nPeriods = 1;
            EPeriodicity Periodicity = EPeriodicity.Monthly;
            DateTime FirstDate = DateTime.Today;
            CurrentDS.GetPayPeriodParameters(null, ref nPeriods, ref Periodicity, ref FirstDate);
            DateTime StartDate = BudDS.GetDateOnorBeforeDate(DateTime.Today, FirstDate, nPeriods, Periodicity);
            StartDate = BudDS.GetDate(StartDate, PayPeriod, nPeriods, Periodicity);
            List<DateTime> Dates = new List<DateTime>();
            Dates.Add(StartDate);
            Dates.Add(BudDS.GetDate(StartDate, 1, nPeriods, Periodicity));
            return new DateRange(Dates, Periodicity, nPeriods);
        }

        private string AllTitle(string Title, string All)
        {
            if (string.IsNullOrEmpty(Title))
            {
                return All;
            }
            return Title;
        }

        #endregion

        #region report commands

        /// <summary>
        /// Budget amounts per category and group, per budget period, and as a percentage of
        /// income; for the categories given or all of them.
        /// </summary>
        public void PrintBudgetReport(List<short> CategoryIDs, string Title, DateRange dr)
        {
            PreviewReport("Budget Report", delegate
            {
                DateRange range = dr ?? Utils.GetFutureDateRange(CurrentDS, false);
                List<string> Titles = CurrentDS.GetTitles(true, "Budget Report", AllTitle(Title, "All Categories"));
                return Reporting.IncomeExpenseReport(CurrentDS, Titles, EDataType.BudgetCurrent, range, CurrentDS.Periodicity, true,
                    true, true, CategoryIDs, true, true, false, "", true, 0);
            });
        }

        /// <summary>
        /// Recorded and forecast payments per category and group over the range.
        /// </summary>
        public void PrintSpendingReport(List<short> CategoryIDs, DateRange dr, string Title, string Filter)
        {
            PreviewReport("Spending Report", delegate
            {
                List<string> Titles = CurrentDS.GetTitles(dr.StartDate > DateTime.Today, "Spending Report", AllTitle(Title, "All Categories"));
                return Reporting.IncomeExpenseReport(CurrentDS, Titles, EDataType.Actual, dr, CurrentDS.Periodicity, Settings.Default.ReportPerBudgetPeriod,
                    true, true, CategoryIDs, true, true, false, Filter, true, CurrentDS.ShowSpread);
            }, false, this, true, true, false, true, true);
        }

        /// <summary>
        /// Payments per category compared against the budget, as the Tracking view compares them,
        /// over the tracking history unless a range is given.
        /// </summary>
        public void PrintTrackingReport(List<short> CategoryIDs, DateRange dr, string Title, string Filter)
        {
            PreviewReport("Tracking Report", delegate
            {
                DateRange range = dr ?? Utils.GetHistoryDateRange(CurrentDS, CurrentDS.ShowSpread == (int)TableEnums.ESpreadTracking.Spread);
                List<string> Titles = CurrentDS.GetTitles(range.StartDate > DateTime.Today, "Tracking Report", AllTitle(Title, "All Categories"));
                return Reporting.ComparisonReport(CurrentDS, Titles, EDataType.Payment, EDataType.BudgetHistory, range, CurrentDS.Periodicity, Settings.Default.ReportPerBudgetPeriod,
                    true, true, CategoryIDs, true, true, EDiffType.Difference, Filter, CurrentDS.ShowSpread);
            }, false, this, true, true, false, true, true);
        }

        /// <summary>
        /// Open and close balances of the accounts given or of all of them, over the history or
        /// the future; the future starts at the Up-To-Date date when FromTrackToDate is set.
        /// </summary>
        public void PrintBalanceSheet(List<short> AccountIDs, string Title, DateRange dr, bool History, bool FromTrackToDate)
        {
            PreviewReport("Balance Sheet", delegate
            {
                DateRange range = dr;
                if (range == null)
                {
                    range = History ? Utils.GetHistoryDateRange(CurrentDS, false) : Utils.GetFutureDateRange(CurrentDS, FromTrackToDate);
                }
                string title = AllTitle(Title, "All Accounts");
                List<string> Titles = CurrentDS.GetTitles(!History, "Balance Sheet", title);
                return Reporting.BalanceSheetReport(CurrentDS, Titles, range, true, true, AccountIDs, true, true, title);
            });
        }

        /// <summary>
        /// Payments per period and category with a running balance, in landscape.
        /// </summary>
        public void PrintCashFlow(DateRange dr, List<string> Titles, object AccountTag, List<BudDS.AccountRow> Accounts, bool Rounding, bool AccountBalances, string Filter)
        {
            if (CurrentDS == null)
            {
                return;
            }
            ReportBeingPrinted = "Cash Flow Report";
            ReportDateRange = dr;
            ReportTitles = Titles;
            ReportAccounts = Accounts;
            ReportAccountTag = AccountTag;
            ReportGridHeaderLines = 2;
            CoolPrintPreviewDialog cpp = CreatePreview(false, false, true, false, false);
            EmptyEventHandler refresh = delegate
            {
                DataPrinter dp = UI.GetPlanningReport(CurrentDS, Settings.Default.SortPlanningByHeading, float.MinValue, ReportAccountTag, ReportAccounts,
                    ReportDateRange, ReportTitles, Rounding, AccountBalances, Filter);
                SetLandcape(dp, true, false);
                PreviewData(dp);
            };
            cpp.RefreshData += refresh;
            cpp.ShowDialog(this);
            cpp.RefreshData -= refresh;
        }

        /// <summary>
        /// Budget items and budget amounts per account over the future.
        /// </summary>
        public void AccountBudgetReport(List<short> AccountIDs, string Title, bool UseAverage)
        {
            PreviewReport("Budget by Account Report", delegate
            {
                List<string> Titles = CurrentDS.GetTitles(true, "Budget by Account Report", AllTitle(Title, "All Accounts"));
                return Reporting.AccountReport(CurrentDS, Titles, EDataType.Budgetted, Utils.GetFutureDateRange(CurrentDS, false), CurrentDS.Periodicity, UseAverage,
                    true, true, AccountIDs, true, true);
            });
        }

        /// <summary>
        /// Interest and balances of debt or asset accounts. Without a range it covers the future
        /// or the history; HeadingTotals adds totals over several accounts; FromDialog opens the
        /// preview over the dialog that asked for it.
        /// </summary>
        public void CalculationReport(BudDS ds, List<short> AccountIDs, string Title, DateRange dr, bool Future, bool HeadingTotals, bool FromDialog)
        {
            IWin32Window owner = this;
            if (FromDialog && Form.ActiveForm != null)
            {
                owner = Form.ActiveForm;
            }
            PreviewReport("Calculation Report", delegate
            {
                DateRange range = dr;
                if (range == null)
                {
                    range = Future ? Utils.GetFutureDateRange(ds, false) : Utils.GetHistoryDateRange(ds, false);
                }
                List<string> Titles = ds.GetTitles(Future, "Calculation Report", Title);
                return Reporting.DebtCalculationReport(ds, Titles, range, true, true, AccountIDs, HeadingTotals, Title);
            }, false, owner, true, false, false, false, false);
        }

        /// <summary>
        /// Draws the debt or asset calculation graph of an account in the panel, or with a null
        /// panel in its own window owned by Owner.
        /// </summary>
        public PrintDocument CalculationGraph(BudDS.AccountRow ac, DateRange dr, Panel pnl, out ZedGraph.ZedGraphControl Graph, Form Owner)
        {
            if (dr == null)
            {
                dr = ac.DateRange(false, null);
            }
            Form frm = null;
            if (pnl == null)
            {
                frm = new Form();
                frm.Text = ac.Account + " Graph";
                frm.ShowIcon = false;
                frm.ShowInTaskbar = false;
                frm.Size = new System.Drawing.Size(700, 500);
                pnl = new Panel();
                pnl.Dock = DockStyle.Fill;
                frm.Controls.Add(pnl);
            }
            List<BudDS.AccountRow> Accounts = new List<BudDS.AccountRow>();
            Accounts.Add(ac);
            PrintDocument Doc = UI.UpdateDebtIntGraph(CurrentDS, Accounts, "Payments and Interest: " + ac.Account, ac.Account, pnl, out Graph, dr, null);
            SetupPrintDoc(ref Doc, ac.Account + " graph", true);
            if (frm != null)
            {
                frm.Show(Owner);
            }
            return Doc;
        }

        public void DebtReport()
        {
            PreviewReport("Debt Report", delegate
            {
                List<string> Titles = CurrentDS.GetTitles(true, "Debt Report", "All Debts");
                return Reporting.DebtReport(CurrentDS, Titles, Utils.GetFutureDateRange(CurrentDS, false), false, true, true);
            });
        }

        public void ArrearsReport()
        {
            PreviewReport("Arrears Report", delegate
            {
                List<string> Titles = CurrentDS.GetTitles(false, "Arrears Report", "All Categories");
                return Reporting.ArrearsReport(CurrentDS, Titles, Utils.GetFutureDateRange(CurrentDS, false), false, true, true);
            });
        }

        /// <summary>
        /// Payments made and remaining in the current pay period.
        /// </summary>
        public void PayPeriodPosition()
        {
            PreviewReport("Pay Period Position", delegate
            {
                List<string> Titles = CurrentDS.GetTitles(false, "Pay Period Position", "");
                return Reporting.ProgressReport(CurrentDS, Titles, PayPeriodRange(0), !Settings.Default.SummaryOnly);
            }, false, this, true, false, false, false, false);
        }

        /// <summary>
        /// The budget items behind each category's budget, with or without timing and other
        /// details by the Summary Only setting.
        /// </summary>
        public void DraftBudget()
        {
            PreviewReport("Draft Budget Report", delegate
            {
                List<string> Titles = CurrentDS.GetTitles(true, "Draft Budget Report", "All Categories");
                return Reporting.IncomeExpenseReport(CurrentDS, Titles, EDataType.BudgetCurrent, Utils.GetFutureDateRange(CurrentDS, false), CurrentDS.Periodicity, true,
                    !Settings.Default.SummaryOnly, false, null, true, true, true, "", true, 0);
            });
        }

        public void SpendingReportPayPeriod(int PayPeriod, EDataType DataType)
        {
            PreviewReport("Spending Report - Pay Period", delegate
            {
                DateRange dr = PayPeriodRange(PayPeriod);
                List<string> Titles = CurrentDS.GetTitles(dr.StartDate > DateTime.Today, "Spending Report", "Pay Period");
                return Reporting.IncomeExpenseReport(CurrentDS, Titles, DataType, dr, dr.Periodicity, false,
                    true, true, null, true, true, false, "", true, 0);
            });
        }

        public void TrackingReportPayPeriod(int PayPeriod)
        {
            PreviewReport("Tracking Report - Pay Period", delegate
            {
                DateRange dr = PayPeriodRange(PayPeriod);
                List<string> Titles = CurrentDS.GetTitles(dr.StartDate > DateTime.Today, "Tracking Report", "Pay Period");
                return Reporting.ComparisonReport(CurrentDS, Titles, EDataType.Payment, EDataType.BudgetHistory, dr, dr.Periodicity, false,
                    true, true, null, true, true, EDiffType.Difference, "", 0);
            });
        }

        /// <summary>
        /// Payments of a pay period, of the accounts the filter selects.
        /// </summary>
        public void PlanningListPayPeriod(int PayPeriod, string AccountFilter, string AccountsTitle)
        {
            PreviewReport("Payment List - Pay Period", delegate
            {
                DateRange dr = PayPeriodRange(PayPeriod);
                List<string> Titles = CurrentDS.GetTitles(dr.StartDate > DateTime.Today, "Payment List", AllTitle(AccountsTitle, "All Accounts"));
                return Reporting.PlanningList(CurrentDS, Titles, dr, AccountFilter, true, true);
            });
        }

        /// <summary>
        /// The budget outline of a pay period as a form to fill in.
        /// </summary>
        public void PaymentForm(int PayPeriod)
        {
            PreviewReport("Payment Form - Pay Period", delegate
            {
                List<string> Titles = CurrentDS.GetTitles(true, "Payment Form", "");
                return Reporting.BudgetForm(CurrentDS, Titles, PayPeriodRange(PayPeriod));
            }, false, this, false, false, false, false, false);
        }

        /// <summary>
        /// The cash flow as an Excel file made from the template; full version only.
        /// </summary>
        public void CashFlowExcel(DateRange dr, List<string> Titles, ref int[] PaymentTypeRowNo, DataGridView grd, bool AccountBalances)
        {
            if (!FullVersion)
            {
                Unavailable();
                return;
            }
            string Filename = AskExcelFile(CurrentDS.Name + " Cash Flow");
            if (Filename == "")
            {
                return;
            }
            string AmountFormat = Settings.Default.CashflowDollars ? "#,##0" : "#,##0.00";
            int[] RowNos = PaymentTypeRowNo;
            RunExcel(delegate
            {
                return ReportingExcel.CashflowExcel(Settings.Default.ExcelTemplate, Filename, CurrentDS, Titles, RowNos, grd, AmountFormat, !Settings.Default.ExcludeOneOff);
            });
        }

        #endregion

        #region reports without a view

        /// <summary>
        /// Payments in the future, payment by payment.
        /// </summary>
        private void PaymentList()
        {
            PreviewReport("Payment List", delegate
            {
                DateRange dr = Utils.GetFutureDateRange(CurrentDS, false);
                List<string> Titles = CurrentDS.GetTitles(true, "Payment List", "All Accounts");
                return Reporting.PlanningList(CurrentDS, Titles, dr, "", true, true);
            });
        }

        /// <summary>
        /// Payments in the history or future, listed per category.
        /// </summary>
        private void PaymentListByCategory()
        {
            PreviewReport("Payment List by Category", delegate
            {
                DateRange dr = Utils.GetFutureDateRange(CurrentDS, false);
                List<string> Titles = CurrentDS.GetTitles(true, "Payment List by Category", "All Categories");
                return Reporting.PlanningListByCategory(CurrentDS, Titles, dr, "", null, true, true);
            });
        }

        private void CarryOverReport()
        {
            PreviewReport("Carry-Over Report", delegate
            {
                List<string> Titles = CurrentDS.GetTitles(false, "Carry-Over Report", "All Categories");
                return Reporting.CarryOverReport(CurrentDS, Titles, Utils.GetFutureDateRange(CurrentDS, false), false, true, true);
            });
        }

        /// <summary>
        /// Current budget per budget period against payments over the tracking history.
        /// </summary>
        private void BudgetComparisonReport()
        {
            PreviewReport("Income & Expenses Report", delegate
            {
                DateRange dr = Utils.GetHistoryDateRange(CurrentDS, CurrentDS.ShowSpread == (int)TableEnums.ESpreadTracking.Spread);
                List<string> Titles = CurrentDS.GetTitles(false, "Income & Expenses Report", "All Categories");
                return Reporting.ComparisonReport(CurrentDS, Titles, EDataType.Actual, EDataType.BudgetCurrent, dr, CurrentDS.Periodicity, true,
                    true, true, null, true, true, EDiffType.PctDifference, "", CurrentDS.ShowSpread);
            }, false, this, true, true, false, true, true);
        }

        /// <summary>
        /// Current budget per category against the average of recorded payments.
        /// </summary>
        private void HistoryComparisonReport()
        {
            PreviewReport("Budget vs History Report", delegate
            {
                DateRange dr = Utils.GetHistoryDateRange(CurrentDS, CurrentDS.ShowSpread == (int)TableEnums.ESpreadTracking.Spread);
                List<string> Titles = CurrentDS.GetTitles(false, "Budget vs History Report", "All Categories");
                return Reporting.CompareHistoryReport(CurrentDS, Titles, dr, true, true, CurrentDS.ShowSpread);
            });
        }

        /// <summary>
        /// A blank budget outline to fill in by hand.
        /// </summary>
        private void BlankPaymentForm()
        {
            PreviewReport("Payment Form", delegate
            {
                List<string> Titles = CurrentDS.GetTitles(true, "Payment Form", "");
                return Reporting.BudgetForm(CurrentDS, Titles, null);
            }, false, this, false, false, false, false, false);
        }

        private void CashFlowReport()
        {
            DateRange dr = Utils.GetFutureDateRange(CurrentDS, false);
            PrintCashFlow(dr, CurrentDS.GetTitles(true, "Cash Flow Report", "All Accounts"), null, null, Settings.Default.CashflowDollars, false, "");
        }

        /// <summary>
        /// All debts and assets in one calculation report.
        /// </summary>
        private void AllCalculationReport()
        {
            List<short> AccountIDs = new List<short>();
            foreach (BudDS.AccountRow ar in CurrentDS.Account)
            {
                if (ar.RowState != System.Data.DataRowState.Deleted && ar.AccountGroup != (short)EAccountGroup.Activity)
                {
                    AccountIDs.Add(ar.AccountID);
                }
            }
            CalculationReport(CurrentDS, AccountIDs, "Debts and Assets", null, true, AccountIDs.Count > 1, false);
        }

        #endregion

        #region Excel

        /// <summary>
        /// The budget as an Excel file made from the template; full version only.
        /// </summary>
        private void BudgetExcel()
        {
            if (!FullVersion)
            {
                Unavailable();
                return;
            }
            string Filename = AskExcelFile(CurrentDS.Name + " Budget");
            if (Filename == "")
            {
                return;
            }
            RunExcel(delegate
            {
                List<string> Titles = CurrentDS.GetTitles(true, "Budget", "All Categories");
                return ReportingExcel.BudgetExcel(Settings.Default.ExcelTemplate, Filename, CurrentDS, Titles, EDataType.BudgetCurrent,
                    Utils.GetFutureDateRange(CurrentDS, false), CurrentDS.Periodicity, Settings.Default.ReportInactives, Settings.Default.ShowOptions);
            });
        }

        /// <summary>
        /// Adds the categories and budget items of an Excel budget to the open budget; full
        /// version only.
        /// </summary>
        private void ImportExcel()
        {
            if (!FullVersion)
            {
                Unavailable();
                return;
            }
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel files|*.xls;*.xlsx";
            dlg.Title = "Import Budget from Excel";
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            bool UseExcelHeadings = MessageBox.Show("Do you want to use the groups of the Excel budget?\nClick No to put the items into the existing groups.",
                "Import Budget from Excel", MessageBoxButtons.YesNo) == DialogResult.Yes;
            RunExcel(delegate
            {
                return ReportingExcel.ImportExcel(dlg.FileName, CurrentDS, UseExcelHeadings);
            });
        }

        private string AskExcelFile(string Name)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel files|*.xls";
            dlg.FileName = Name;
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return "";
            }
            return dlg.FileName;
        }

        /// <summary>
        /// Excel is driven through its COM automation; where it cannot be started the user is
        /// told so. A message it returns is shown.
        /// </summary>
        private void RunExcel(Func<string> Job)
        {
            string Message;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                Message = Job();
            }
            catch (Exception ex)
            {
                Message = "Excel could not be used: " + ex.Message;
            }
            Cursor.Current = Cursors.Default;
            if (!string.IsNullOrEmpty(Message))
            {
                MessageBox.Show(Message, "Excel");
            }
        }

        #endregion

        #region Reports menu

        /// <summary>
        /// Fills the Reports menu. The views' own report items replace the items of the same
        /// text while a view is active (their menus merge into this one), so the items that only
        /// a view can produce are kept here hidden.
        /// </summary>
        private void AddReportMenus()
        {
            ToolStripMenuItem mnuReports = MenuItem(MainMenuStrip.Items, "&Reports");
            ToolStripMenuItem mnuBudget = MenuItem(mnuReports.DropDownItems, "Budget && Forecast Reports");
            ToolStripMenuItem mnuPayments = MenuItem(mnuReports.DropDownItems, "Payment Reports");
            ToolStripMenuItem mnuTracking = MenuItem(mnuReports.DropDownItems, "Tracking Reports");

            AddReport(mnuBudget, "Budget Report", Reporting.ExBudgetReport, delegate { PrintBudgetReport(null, "", null); });
            AddReport(mnuBudget, "Draft Budget Report", Reporting.ExDraftBudgetReport, DraftBudget);
            AddReport(mnuBudget, "Budget by Account Report", Reporting.ExBudgetReportAccount, delegate { AccountBudgetReport(null, "", true); });
            AddReport(mnuBudget, "Balance Sheet", Reporting.ExBalanceSheet, delegate { PrintBalanceSheet(null, "", null, false, false); });
            AddReport(mnuBudget, "Carry-Over Report", "Calculates carry-overs available now and in future", CarryOverReport);
            AddReport(mnuBudget, "Debt Report", Reporting.ExDebtReport, DebtReport);
            AddReport(mnuBudget, "Calculation Report", Reporting.ExDebtCalcReport, AllCalculationReport);
            AddReport(mnuBudget, "Budget List", Reporting.ExBudgetList, null);
            AddReport(mnuBudget, "Forecast List", Reporting.ExForecastList, null);

            AddReport(mnuPayments, "Payment List", Reporting.ExPaymentList, PaymentList);
            AddReport(mnuPayments, "Payment List by Category", Reporting.ExPaymentList, PaymentListByCategory);
            AddReport(mnuPayments, "Cash Flow Report", Reporting.ExCashFlowReport, CashFlowReport);
            AddReport(mnuPayments, "Payment List - Pay Period", Reporting.ExPaymentList, delegate { PlanningListPayPeriod(0, "", ""); });
            AddReport(mnuPayments, "Payment Form - Pay Period", Reporting.ExPaymentForm, delegate { PaymentForm(0); });
            AddReport(mnuPayments, "Payment Form (Blank)", Reporting.ExPaymentFormBlank, BlankPaymentForm);
            AddReport(mnuPayments, "Spending Report - Pay Period", Reporting.ExSpendingReport, delegate { SpendingReportPayPeriod(0, EDataType.Actual); });
            AddReport(mnuPayments, "Pay Period Position", Reporting.ExPayPeriodPosition, PayPeriodPosition);
            AddReport(mnuPayments, "Spending List - Pay Period", Reporting.ExRecordedList, null);
            AddReport(mnuPayments, "Recorded List", Reporting.ExRecordedList, null);

            AddReport(mnuTracking, "Spending Report", Reporting.ExSpendingReport, delegate
            {
                DateRange dr = Utils.GetHistoryDateRange(CurrentDS, CurrentDS.ShowSpread == (int)TableEnums.ESpreadTracking.Spread);
                if (Utils.CheckHistoryDateRange(dr, "Spending Report", CurrentDS))
                    PrintSpendingReport(null, dr, "All Categories", "");
            });
            AddReport(mnuTracking, "Tracking Report", Reporting.ExTrackingReport, delegate
            {
                if (Utils.CheckHistoryDateRange(Utils.GetHistoryDateRange(CurrentDS, CurrentDS.ShowSpread == (int)TableEnums.ESpreadTracking.Spread), "Tracking Report", CurrentDS))
                    PrintTrackingReport(null, null, "All Categories", "");
            });
            AddReport(mnuTracking, "Tracking Report - Pay Period", Reporting.ExTrackingReport, delegate { TrackingReportPayPeriod(0); });
            AddReport(mnuTracking, "Spending Report - Pay Period", Reporting.ExSpendingReport, delegate { SpendingReportPayPeriod(0, EDataType.Actual); });
            AddReport(mnuTracking, "Income && Expenses Report", Reporting.ExIncomeExReport, BudgetComparisonReport);
            AddReport(mnuTracking, "Budget vs History Report", Reporting.ExvsHistoryReport, HistoryComparisonReport);
            AddReport(mnuTracking, "Arrears Report", Reporting.ExArrearsReport, ArrearsReport);

            mnuReports.DropDownItems.Add(new ToolStripSeparator());
            AddReport(mnuReports, "Budget to Excel...", "Exports the budget to an Excel file (full version)", BudgetExcel);
            AddReport(mnuReports, "Import Budget from Excel...", "Adds the budget of an Excel file to this budget (full version)", ImportExcel);
            mnuReports.DropDownOpening += new EventHandler(mnuReports_DropDownOpening);
        }

        /// <summary>
        /// The menu item of that text, added when the menu has none.
        /// </summary>
        private static ToolStripMenuItem MenuItem(ToolStripItemCollection Items, string Text)
        {
            foreach (ToolStripItem item in Items)
            {
                if (item.Text == Text && item is ToolStripMenuItem)
                {
                    return (ToolStripMenuItem)item;
                }
            }
            ToolStripMenuItem menu = new ToolStripMenuItem(Text);
            Items.Add(menu);
            return menu;
        }

        /// <summary>
        /// A report item; one with no command stands in, hidden, for the item a view brings.
        /// </summary>
        private void AddReport(ToolStripMenuItem Menu, string Text, string ToolTip, MethodInvoker Command)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Text);
            item.ToolTipText = ToolTip;
            if (Command == null)
            {
                item.Visible = false;
            }
            else
            {
                item.Click += delegate
                {
                    if (CurrentDS != null)
                    {
                        Command();
                    }
                };
            }
            Menu.DropDownItems.Add(item);
        }

        private void mnuReports_DropDownOpening(object sender, EventArgs e)
        {
            foreach (ToolStripItem item in ((ToolStripMenuItem)sender).DropDownItems)
            {
                item.Enabled = CurrentDS != null;
            }
        }

        #endregion
    }
}
