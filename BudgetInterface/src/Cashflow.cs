using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using BudgetBusiness;
namespace BudgetInterface
{
    public partial class Cashflow : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised after a dialog or edit this control started has finished. OnEnable, AddRecorded,
        /// CellEndEdit and several child-grid handlers invoke it directly, so a handler must be
        /// attached before those paths run.
        /// </summary>
        public event EventHandler UpdateEnable;
        /// <summary>
        /// Raised before a dialog or change that the host should not refresh in the middle of. Like
        /// UpdateEnable, it is invoked without a subscriber check in OnDisable and the child-grid
        /// handlers.
        /// </summary>
        public event EventHandler UpdateDisable;
        /// <summary>
        /// Raised when the selected period column changes in the non-daily view, after any
        /// transaction or schedule change redraw, and when Previous or Next steps the daily view to
        /// another period.
        /// </summary>
        public event EventHandler ColumnChanged;
        /// <summary>
        /// Host form, used for status bar text, report state, print preview, Excel export, help and
        /// budget views. Most actions dereference it, so it must be set through SetData first.
        /// </summary>
        public FrmMain MainForm;
        /// <summary>
        /// Set to the period list from the last non-daily rebuild of the on-screen grid. In daily
        /// mode CurrentPlanningPeriods holds days instead, so the NonDaily properties and
        /// Previous/Next read the period columns from here.
        /// </summary>
        public List<DateTime> NonDailyPlanningPeriods;
        #region data items relating to spreadsheet size
        /// <summary>
        /// Start date of each period column. Column c (c &gt;= FirstPdColumn) uses index c -
        /// FirstPdColumn. The following entry is the next period's start, so a column ends the day
        /// before it. With starts on days 1, 15 and 29, column 4 covers days 1 to 14.
        /// </summary>
        public List<DateTime> CurrentPlanningPeriods;
        /// <summary>
        /// Category shown on each grid row, offset by the two header rows, so grid row r maps to
        /// index r - 2. An entry can be null, which UpdateCellFilter checks before filtering.
        /// </summary>
        List<BudDS.CategoryRow> CurrentCategories;
        /// <summary>
        /// Per-cell recorded and forecast rows, filled by UI.DisplayPlanningGrid through UpdateCF.
        /// Nothing in this file reads them directly.
        /// </summary>
        List<BudDS.TranDetailRow>[,] CurrentPlanningData;
        List<BudDS.ForecastRow>[,] CurrentForecastData;
        /// <summary>
        /// True while the grid shows the days of one period instead of all periods. It changes how
        /// selection is tracked, which status is shown and whether column layout is saved.
        /// </summary>
        private bool dailyCashflow;
        /// <summary>
        /// Style applied to the two header cells of the selected column and to column 2 of the
        /// selected row. CellSelected swaps it in and out.
        /// </summary>
        DataGridViewCellStyle styHighlight;
        /// <summary>
        /// Passed to DisplayPlanningGrid and to Excel export. Print titles label it "Account
        /// balances" when true and "Accumulated amounts" when false.
        /// </summary>
        bool accountBalances;
        /// <summary>
        /// When true, the Daily toggle button is shown, header-row double-clicks toggle daily mode,
        /// and CashflowCategories is used instead of PayPeriodCategories. SetData reads it, so it
        /// must be set beforehand.
        /// </summary>
        bool allowPeriod;
        /// <summary>
        /// Set by category or heading change events, by SetData and after the category dialog.
        /// Every completed redraw clears it.
        /// </summary>
        public bool CategoriesChanged;
        /// <summary>
        /// Row numbers returned by DisplayPlanningGrid. Excel export receives them together with
        /// the on-screen grid.
        /// </summary>
        int[] PaymentTYpeRowNo;
        /// <summary>
        /// Column of the period selected in the non-daily view. CellSelected does not update it
        /// while in daily mode, so it still points at the period being viewed by day, and
        /// Previous/Next move it one step.
        /// </summary>
        int SelectedColNo = FirstPdColumn;
        /// <summary>
        /// Cell highlighted by the last selection; -1 means nothing is highlighted.
        /// UpdatePlanningSpreadsheet resets both values, so CellSelected does not restore styles on
        /// cells of a rebuilt grid.
        /// </summary>
        int PreviousCol = -1;
        int PreviousRow = -1;
        /// <summary>
        /// Column of the current period. When its highlight is removed, its two header cells are
        /// painted red instead of the default style.
        /// </summary>
        int CurrentPeriodColNo;
        #endregion
        /// <summary>
        /// Set from DisplayPlanningGrid. AddRecorded and AddItem use FirstPdColumn + TotalPeriodNo
        /// as the column to move to after adding, and UpdateColumnStatus shows no totals for
        /// columns with iCol - 2 &lt;= TotalPeriodNo.
        /// </summary>
        int TotalPeriodNo;
        /// <summary>
        /// True while UpdateCF rebuilds the grid. CellSelected and CellValidating return at once,
        /// so selection changes caused by the rebuild are ignored.
        /// </summary>
        bool Redisplaying;
        /// <summary>
        /// Per-period totals indexed like CurrentPlanningPeriods (column - FirstPdColumn).
        /// UpdateColumnStatus uses them for the status bar text and bar chart.
        /// </summary>
        public float[] PeriodIncome;
        public float[] PeriodExpenses;
        float[] PeriodTransfer;
        float[] PeriodOneOff;
        float[] PeriodTotal;
        /// <summary>
        /// Passed to DisplayPlanningGrid and to print. When its string form is "0",
        /// UpdateColumnStatus also adds the period's one-off amount.
        /// </summary>
        public object AccountTag;
        string accountTitle = "";
        /// <summary>
        /// Account filter text passed to both child grids when the cell filter is applied.
        /// </summary>
        public string AccountsPaymentFilter = "";
        /// <summary>
        /// Accounts the view is limited to. Null means every account with AccountGroup=0 is offered
        /// in the Add menu. Otherwise only these are offered, and new schedules whose account is
        /// not in the list are moved to its first account.
        /// </summary>
        List<BudDS.AccountRow> AccountList;
        /// <summary>
        /// Passed to AddDetail as the account for new recorded payments. It is -1 unless the user
        /// picked an account from the Add drop-down.
        /// </summary>
        short DefaultAddAccountid = -1;//so that Default payment can reset if new account added by ctl.
        bool DefaultccDroppedDown;
        /// <summary>
        /// Amount from the last successful validation. float.MinValue marks a cleared cell, which
        /// CellEndEdit turns into a delete. It is reset on every cell selection, so a stale value
        /// never reaches another cell.
        /// </summary>
        float ValidatedValue = float.MinValue;
        /// <summary>
        /// True when the current cell is in a period column and on a category row. It guards every
        /// edit, delete, delay and reduce action.
        /// </summary>
        bool CellIsEditable;
        /// <summary>
        /// Set when the user changes the cell's text and cleared on each selection. Validation and
        /// end-edit handling run only when it is true.
        /// </summary>
        bool CellEdited;
        /// <summary>
        /// Gate for redraws caused by dataset events. Only the UpdateEnabled setter changes it,
        /// except that CellEndEdit clears it directly so its own changes do not redraw mid-edit.
        /// </summary>
        bool updateEnabled;
        /// <summary>
        /// Date range shown in daily mode, or null for the full range. It is passed to UpdateCF on
        /// each redraw and replaced by the Daily, Previous and Next buttons.
        /// </summary>
        public DateRange dr;

        /// <summary>
        /// Columns to the left hold the heading (0), the category (1) and other row information.
        /// Column 2 gets the row highlight.
        /// </summary>
        const int FirstPdColumn = 4;//the first column contains the first planning period
       
        private System.ComponentModel.IContainer components;
        ToolTip toolTip1;
        private TabControl tab;
        private TabPage pgeRecorded;
        private TabPage pgeForecast;
        BindingNavigator navTranDetail;
        ToolStripButton btnExel;
        BindingNavigator navScheduleDetail;
        ToolStripLabel bindingNavigatorCountItem;
        /// <summary>
        /// Hidden grid of recorded payments. This control filters it to the selected cell and uses
        /// its count, current row and buttons for its own toolbar and editing.
        /// </summary>
        PaymentActualGrid ctlPaymentActualSpreadsheet;
        /// <summary>
        /// Hidden grid of forecast payments, filtered like the recorded grid. Its rows carry the
        /// schedule details that editing and deletion act on.
        /// </summary>
        PaymentForecastGrid ctlpaymentForecastGrid;
        BindingNavigator bindingNavigator1;
        public ToolStripButton btnPrevious;
        public ToolStripButton btnNext;
        /// <summary>
        /// The designer creates an empty dataset here; SetData replaces it with the shared one.
        /// </summary>
        protected BudDS CurrentDS;
        ToolStripButton btnPrint;
        ToolStripButton btnCopy;
        ToolStripSeparator bindingNavigatorSeparator2;
        ToolStripButton btnEdit;
        internal ToolStripButton btnAddPayment;
        public ToolStripButton btnDelete;
        ToolStripButton btnDelay;
        ToolStripButton btnReduce;
        ToolStripSeparator toolStripSeparator1;
        ToolStripButton btnEditItem;
        ToolStripButton navAddItem;
        ToolStripButton btnBudget;
        public ToolStripButton btnConfirm;
        public ContextMenuStrip cmnuGrid;
        ToolStripMenuItem cmnuCopyGrid;
        ToolStripMenuItem cmnuPrintGrid;
        public DataGridView grdSpreadsheet;
        ToolStripButton btnPeriod;
        ToolStripDropDownButton dbtnAddPayment;
        ToolStripMenuItem summarisePaymentsToolStripMenuItem;
        ToolStripButton btnDelayNonReg;
        ToolStripMenuItem byGroupToolStripMenuItem;
        #region initialization + updating
        /// <summary>
        /// Builds only the controls; SetData must be called before the control is used.
        /// </summary>
        public Cashflow()
        {
            this.InitializeComponent();
        }
        public void SetData(BudDS ds, FrmMain MainForm)
        {
            this.CurrentDS = ds;
            this.MainForm = MainForm;
            btnCopy.Image = UI.imageList.Images[20];
            btnPrint.Image = UI.imageList.Images[19];
            // The date range given here only starts the grid; UpdateCellFilter replaces it on the
            // first cell selection.
            ctlPaymentActualSpreadsheet.SetData(MainForm, ds, DateTime.Today.AddDays(1), DateTime.Today.AddDays(2), true, 0, "Delay this payment until the next pay period", true);
            ctlPaymentActualSpreadsheet.DelayText = "Delay this payment until the next pay period";
            ctlpaymentForecastGrid.SetData(ds, 0, MainForm,null);
            // The budget comparison button appears only in history mode, when the vs-history
            // setting is on, and outside daily view.
            btnBudget.Visible = CurrentDS.HistoryMode && Properties.Settings.Default.SHowVsHistory && !dailyCashflow;
            btnExel.Visible = FrmMain.FullVersion;
            CategoriesChanged = true;
            cmnuCopyGrid.Image = UI.imageList.Images[20];
            cmnuPrintGrid.Image = UI.imageList.Images[19];
            // Each of these events redraws the spreadsheet through Transaction_OnChanged, but only
            // while updates are enabled. Dispose removes the same set of handlers.
            CurrentDS.Transaction.OnTransactionChanged += Transaction_OnChanged;
            CurrentDS.Settings.ShowNetBalanceChanged += Transaction_OnChanged;
            CurrentDS.Schedule.OnScheduleChanged += Transaction_OnChanged;
            CurrentDS.Settings.EndDateChanged += Transaction_OnChanged;
            CurrentDS.Settings.StartDateChanged += Transaction_OnChanged;
            // Category and heading changes only raise CategoriesChanged; the rows are not rebuilt
            // until the next redraw with a fresh category list.
            CurrentDS.Category.OnCategoryChanged += Category_OnChanged;
            CurrentDS.Heading.OnHeadingChanged += Category_OnChanged;
            btnDelayNonReg.Visible = CurrentDS.HistoryMode;
            styHighlight = new DataGridViewCellStyle();
            styHighlight.BackColor = System.Drawing.SystemColors.Highlight;
            styHighlight.ForeColor = System.Drawing.Color.White;
            btnDelay.Image = ctlPaymentActualSpreadsheet.btnDelay.Image;
            btnDelayNonReg.Image = btnDelay.Image;
            // The button's visibility follows AllowPeriod, so AllowPeriod has to be set before
            // this call.
            btnPeriod.Visible = allowPeriod;
            dbtnAddPayment.Image = btnAddPayment.Image;
            SetupAddAccount();
            // Resets the Daily button and dr, so the first redraw shows all periods.
            if (allowPeriod)
            {
                TurnOffDaily();
            }
        }        
        /// <summary>
        /// Rebuilds the Add drop-down to match the current account choice. The item for the account
        /// currently named on the button and the "(no default)" item are kept, and every other item
        /// is removed. The accounts are then re-added from AccountList, or from all AccountGroup=0
        /// accounts when it is null. If the kept default account is no longer among them, it is
        /// removed and the default is cleared. Example: the button shows "Add: Cheque" and
        /// AccountList holds Savings and Visa; Savings and Visa are added, Cheque is not found, so
        /// its item goes, the text becomes "Add Payment" and the default id becomes -1.
        /// </summary>
        private void SetupAddAccount()
        {
            DefaultccDroppedDown = false;
            ToolStripItem tsi = null;//the default payment menu item
            // Strips the prefix written by dbtnAddPayment_DropDownItemClicked. With no default
            // chosen, the text stays "Add Payment" and matches no account.
            string sDefSelected = dbtnAddPayment.Text.Replace("Add: ", "");
            List<ToolStripItem> lstTsis = new List<ToolStripItem>();//the non-specified, non-selected account menu items, to delete
            // On first use the list is empty, so the "(no default)" entry is created here.
            if (dbtnAddPayment.DropDown.Items.Count == 0)
            {
                dbtnAddPayment.DropDown.Items.Add("(no default)");
            }
            foreach (ToolStripItem tsi2 in dbtnAddPayment.DropDown.Items)
            {
                if (tsi2.Text == sDefSelected)//if it is the default payment item
                {
                    tsi = tsi2;
                }
                else
                {
                    if (tsi2.Text != "(no default)")
                    {
                        lstTsis.Add(tsi2);
                    }
                }
            }
            
            // Removal is done after the enumeration above, so the item collection is not changed
            // while it is being enumerated.
            foreach (ToolStripItem tsi3 in lstTsis)
            {
                dbtnAddPayment.DropDown.Items.Remove(tsi3);
            }
            {
                bool blnSelectedDefFound = false;
                // With no account filter, every account with AccountGroup=0 is offered.
                if (this.AccountList == null)
                {
                    foreach (DataRow dr2 in CurrentDS.Account.Select("AccountGroup=0"))
                    {
                        BudDS.AccountRow dr=(BudDS.AccountRow)dr2;

                        // The default account is not re-added, because its item was kept above.
                        if (dr.Account == sDefSelected)
                        {
                            blnSelectedDefFound = true;
                        }
                        else
                        {
                            dbtnAddPayment.DropDown.Items.Add(dr.Account);
                        }
                    }
                }
                else
                {
                        foreach (BudDS.AccountRow dr in this.AccountList)
                        {
                            if (dr.Account== sDefSelected)
                            {
                                blnSelectedDefFound = true;
                            }
                            else
                            {
                                dbtnAddPayment.DropDown.Items.Add(dr.Account);
                            }
                        }

                }

                //if an old (no-longer included) default account was selected, remove it,
                if (sDefSelected != "" && blnSelectedDefFound==false && tsi!=null)
                {
                    dbtnAddPayment.DropDown.Items.Remove(tsi);
                    dbtnAddPayment.Text = "Add Payment";
                    this.DefaultAddAccountid = -1;
                } 
            }
        }
        public bool DailyCashFlow
        {
            get { return this.dailyCashflow; }
            set { this.dailyCashflow = value; }
        }
        public bool AccountBalances
        {
            get { return this. accountBalances; }
            set { this.accountBalances = value; }
        }
        /// <summary>
        /// Must be set before SetData, which reads it to show the Daily button and to leave daily
        /// mode.
        /// </summary>
        public bool AllowPeriod
        {
            get { return this.allowPeriod; }
            set { this.allowPeriod = value; }
        }
        #endregion
        #region variables
        /// <summary>
        /// Start date of the period selected in the non-daily view. If the index is out of range or
        /// the list is missing, it falls back to the first period and then to today.
        /// </summary>
        public DateTime NonDailyStartDate
        {
            get
            {
                try
                {
                    return NonDailyPlanningPeriods[SelectedNonDailyCol - FirstPdColumn];
                }
                catch
                {
                    try
                    {
                        return NonDailyPlanningPeriods[0];
                    }
                    catch { }
                }
                return DateTime.Today;
            }
        }
        /// <summary>
        /// Start of the current cell's period, taken from the list that is on screen, so in daily
        /// mode it is a single day. Example: column 6 reads index 2. With no current cell or a
        /// header column (negative index), the exception leads to the first period or to today.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                try
                {
                    return CurrentPlanningPeriods[grdSpreadsheet.CurrentCell.ColumnIndex - FirstPdColumn];
                }
                catch
                {
                    try
                    {
                        return CurrentPlanningPeriods[0];
                    }
                    catch { }
                }
                return DateTime.Today;
            }
        }
        /// <summary>
        /// Returns 0 when a header column is selected, when reporting is by month, or when the
        /// lookup throws. Otherwise it asks the dataset for the pay period starting at the selected
        /// non-daily period's start.
        /// </summary>
        public int SelectedPayPeriod
        {
            get
            {
                if (SelectedNonDailyCol < FirstPdColumn)
                {
                    return 0;
                }
                if (!Properties.Settings.Default.ReportByPayPeriod)
                {
                    return 0;
                }
                try
                {
                    return CurrentDS.GetPayPeriodStarting(NonDailyPlanningPeriods[SelectedNonDailyCol - FirstPdColumn]);
                }
                catch { }
                return 0;
            }
        }
        /// <summary>
        /// Last day of the current cell's period: the next period's start minus one day. Example:
        /// starts on days 1, 15 and 29 with column 5 selected gives day 28. When there is no
        /// following entry, it falls back to the start of the last period, then to today.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                DateTime dt;
                //date after end of selected column
                try
                {
                    dt = CurrentPlanningPeriods[grdSpreadsheet.CurrentCell.ColumnIndex - FirstPdColumn + 1].AddDays(-1);
                }
                catch
                {
                    try
                    {
                        dt = CurrentPlanningPeriods[CurrentPlanningPeriods.Count - 1];
                    }
                    catch { return DateTime.Today; }
                }
                return dt;
            }
        }
        /// <summary>
        /// Unlike EndDate, this returns the following period's start itself, not the day before it.
        /// </summary>
        public DateTime NonDailyEndDate
        {
            get
            {
                //date after end of selected column
                try
                {
                    return NonDailyPlanningPeriods[SelectedNonDailyCol - FirstPdColumn + 1];
                }
                catch
                {
                    try
                    {
                        return NonDailyPlanningPeriods[NonDailyPlanningPeriods.Count - 1];
                    }
                    catch { }
                }
                return DateTime.Today;
            }
        }
        /// <summary>
        /// Reads SelectedColNo, so in daily view it still refers to the period column that was
        /// chosen before switching.
        /// </summary>
        private int SelectedNonDailyCol
        {
            get
            {
                try
                {
                    return (this.SelectedColNo);
                }
                catch { }
                return 0;
            }
        }
        /// <summary>
        /// Returns 0 instead of throwing when the grid has no current cell. Callers therefore treat
        /// "no cell" as a header column.
        /// </summary>
        private int CurrentCol
        {
            get
            {
                try
                {
                    return grdSpreadsheet.CurrentCell.ColumnIndex;
                }
                catch { }
                return 0;
            }
        }
        private int CurrentRow
        {
            get
            {
                try
                {
                    return grdSpreadsheet.CurrentCell.RowIndex;
                }
                catch { }
                return 0;
            }
        }
        /// <summary>
        /// Category of the current row. It is null for the two header rows (negative index), for
        /// null list entries and when there is no current cell.
        /// </summary>
        public BudDS.CategoryRow CurrentCategory
        {
            get
            {
                try
                {
                    return CurrentCategories[grdSpreadsheet.CurrentCell.RowIndex - 2];
                }
                catch
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Used in print titles, Excel titles and the status bar. An empty value makes printing
        /// show "All Accounts".
        /// </summary>
        public string AccountTitle
        { set { accountTitle = value; } }
        #endregion
        #region Print Spreadsheet
        /// <summary>
        /// Puts the report settings on the main form and opens its print preview. The preview calls
        /// CashflowPreview each time it refreshes, and the handler is removed again after the
        /// dialog closes.
        /// </summary>
        public void PrintSpreadsheet(bool Print)
        {
            string strReportBeingPrinted = "Cash Flow Report";
            List<String> lstTitles      
                    = this.CurrentDS.GetTitles(true, 
                    strReportBeingPrinted, accountTitle);
            // Title slot 2 holds the account description; an empty account title means no account
            // filter.
            if (this.accountTitle == "")
            {
                lstTitles[2] = "All Accounts";
            }
            MainForm.ReportBeingPrinted = "Cash Flow Report";
            // The report covers from the first period start to the last entry of the on-screen
            // list. The preview can change this range, and CashflowPreview reads it back.
            MainForm.ReportDateRange = new DateRange(CurrentPlanningPeriods[0],
                CurrentPlanningPeriods[CurrentPlanningPeriods.Count - 1]);
            MainForm.ReportTitles = lstTitles;
            MainForm.ReportAccounts = AccountList;
            MainForm.ReportAccountTag = AccountTag;
            MainForm.ReportGridHeaderLines = 2;
            CoolPrintPreviewDialog cpp = MainForm.CreatePreview(false, false, !dailyCashflow, false, false);
            cpp.RefreshData += new EmptyEventHandler(CashflowPreview);
            cpp.ShowDialog(this);
            cpp.RefreshData -= new EmptyEventHandler(CashflowPreview);
        }
        /// <summary>
        /// Rebuilds the cash flow for the preview's current date range into a new, unshown
        /// DataGridView, using locals instead of fields, so the on-screen grid and its state are
        /// left as they are. It then adjusts the titles and sends the grid to the main form's
        /// preview.
        /// </summary>
        void CashflowPreview()
        {
            // A range starting after today gets a "Future " prefix on title 0. A range starting
            // today or earlier has the prefix removed, so repeated refreshes never add it twice.
            if (MainForm.ReportDateRange.StartDate > DateTime.Today
                && !MainForm.ReportTitles[0].ToLower().Contains("future"))
            {
                MainForm.ReportTitles[0] = "Future " + MainForm.ReportTitles[0];
            }
            else
                if (MainForm.ReportDateRange.StartDate <= DateTime.Today
                && MainForm.ReportTitles[0].ToLower().Contains("future"))
                {
                    MainForm.ReportTitles[0] = MainForm.ReportTitles[0].Replace("Future ", "");
                }
            int BalancePeriodNo = 0;
            // Title 3 is rebuilt from scratch on each refresh: the range, then accumulated or
            // balances, then by day, by pay period or by month.
            MainForm.ReportTitles[3]
                = MainForm.ReportDateRange.DescribeDateRange("", "");
            if (!accountBalances)
            {
                MainForm.ReportTitles[3] += "  Accumulated amounts";
            }
            else
            {
                MainForm.ReportTitles[3] += "  Account balances";
            }
            if (dailyCashflow)
            {
                MainForm.ReportTitles[3] += "  By Day";
            }
            else
            {
                if (Properties.Settings.Default.ReportByPayPeriod)
                {
                    MainForm.ReportTitles[3] += "  By Pay Period";
                }
                else
                {
                    MainForm.ReportTitles[3] += "  By Month";
                }
            }
            // These locals share names with the fields, so the UpdateCF call below fills only
            // them. UpdateCF changes NonDailyPlanningPeriods only for the on-screen grid, so this
            // preview leaves it untouched.
            int _TotalPeriodNo = 0;
            DataGridView grdSpreadsheet
            = new DataGridView();
            List<DateTime> CurrentPlanningPeriods = null;
            List<BudDS.CategoryRow> CurrentCategories = null;
            List<BudDS.TranDetailRow>[,] CurrentPlanningData = null;
            List<BudDS.ForecastRow>[,] CurrentForecastData = null;
            int CurrentPeriodColNo = 0;
            float[] PeriodIncome = null;
            float[] PeriodExpenses = null;
            float[] PeriodTransfer = null;
            float[] PeriodOneOff = null;
            float[] PeriodTotal = null;
            int[] PaymentTYpeRowNo;
            UpdateCF(grdSpreadsheet,
                false,
                out BalancePeriodNo,
                out _TotalPeriodNo,MainForm.ReportDateRange,
                 ref CurrentPlanningPeriods, 
                 ref CurrentCategories, 
                 ref CurrentPlanningData, 
                 ref CurrentForecastData, 
                 ref PeriodIncome, 
                 ref PeriodExpenses, 
                 ref PeriodTransfer,
                 ref PeriodOneOff, 
                 ref PeriodTotal, 
                 ref CurrentPeriodColNo,out PaymentTYpeRowNo);
            // Two header lines, matching the two header rows the planning grid uses.
            DataPrinter dp = new DataPrinter(grdSpreadsheet, this.MainForm.ReportTitles,
                2);
            this.MainForm.SetLandcape(dp, true,false);
            MainForm.PreviewData(dp);
        }
        #endregion
        #region toolbar
        /// <summary>
        /// Opens the budget view for the category of the recorded grid's current payment.
        /// </summary>
        void ctlPaymentActualSpreadsheet_ViewBudget(object sender, BudDS.TranDetailRow sd)
        {
            this.MainForm.ViewBudgetCategory(this.ctlPaymentActualSpreadsheet.CurrentRow);
        }
        /// <summary>
        /// Exports the on-screen grid over the full range from the first to the last period start,
        /// with the same titles as printing.
        /// </summary>
        private void btnExel_Click(object sender, EventArgs e)
        {
            MainForm.CashFlowExcel(new DateRange(CurrentPlanningPeriods[0], CurrentPlanningPeriods[CurrentPlanningPeriods.Count - 1]),
                CurrentDS.GetTitles(true, "Cash Flow Report", accountTitle),
                ref PaymentTYpeRowNo, grdSpreadsheet, accountBalances);
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.PrintSpreadsheet(false);
        }
        private void btnCopy_Click(object sender, EventArgs e)
        {
            CopySpreadsheet();
        }
        /// <summary>
        /// Copies the grid as it is shown, so in daily view only the days of the selected period
        /// are copied.
        /// </summary>
        public void CopySpreadsheet()
        {
            UI.CopyGrid(grdSpreadsheet,true,"Cash flow",this.CurrentDS);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            EditRecorded();
        }
        /// <summary>
        /// Opens a window for editing recorded payments.
        /// </summary>
        bool EditRecorded()
        {
            // Does nothing on header cells and header rows.
            if (!CellIsEditable)
            {
               return false;
            }
            // With more than one recorded payment in the cell, the category payments form opens
            // for that cell's category and period. With one or none, EditCell handles the cell
            // instead.
            if (ctlPaymentActualSpreadsheet.Count >1)
            {
                //show many payments in a category on a payment date
                FrmCategoryPayments p = new FrmCategoryPayments(CurrentDS, null,MainForm);
                DateTime dtStart = this.CurrentPlanningPeriods[this.CurrentCol - FirstPdColumn];
                // dtEnd starts at two days after the planning date and is replaced by the next
                // period's start when the column test below passes.
                DateTime dtEnd = this.CurrentDS.PlanningDate.AddDays(2);
                if ((this.CurrentCol - 1) < this.grdSpreadsheet.ColumnCount - 1)
                {
                    dtEnd = this.CurrentPlanningPeriods[this.CurrentCol - FirstPdColumn + 1];
                }
                p.SetData(this.CurrentCategory, MainForm, dtStart, dtEnd);
                p.UpdateDisable += OnDisable;
                p.UpdateEnable += OnEnable;
                p.ShowDialog();
                p.UpdateDisable -= OnDisable;
                p.UpdateEnable -= OnEnable;

                // True tells the caller a form was shown, so DoubleClick does not add a payment as
                // well.
                return true;//noting a form for user has been opened
            }
            else
            {
                return (EditCell(true, true));
            }
            
        }
        /// <summary>
        /// Gate for redraws triggered by dataset events. Assignments are dropped until MainForm and
        /// both datasets exist. A change from false to true redraws at once, so setting false then
        /// true forces a refresh. The value is also passed to the recorded grid, and true focuses
        /// the spreadsheet.
        /// </summary>
        public bool UpdateEnabled
        {
            get
            { return updateEnabled; }
            set
            {
                if (MainForm == null)
                {
                    return;
                }
                if (MainForm.CurrentDS == null)
                { return; }
                if (this.CurrentDS == null)
                {
                    return;
                }
                byGroupToolStripMenuItem.Checked =Properties.Settings.Default.SortPlanningByHeading;
                bool blnWasUpToDate = this.updateEnabled;
                this.updateEnabled = value;
                if (this.ctlPaymentActualSpreadsheet != null)
                {
                    this.ctlPaymentActualSpreadsheet.UpdateEnabled = value; 
                }

               if (value && blnWasUpToDate == false)
               {
                   UpdateIfChanged();
               }
               if (value)
               {
                   this.ActiveControl = grdSpreadsheet;
               }
            }
        }
        /// <summary>
        /// Full redraw with a fresh category list and forecast recalculation, done only while
        /// updates are enabled.
        /// </summary>
        public void UpdateIfChanged()
        {
            if (!updateEnabled)
            {return;}
            UpdatePlanningSpreadsheet(true,true);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddRecorded(true,true);
        }
  
        /// <summary>
        /// Add an unplanned and unpaid payment in the current column
        /// </summary>
        void AddRecorded(bool blnEditNow,bool enableAfter)
        {
            try
            {
                // The new payment goes into the account chosen in the Add drop-down, or gets no
                // account default when that id is -1. The second argument is true when no category
                // row is selected. Any failure in adding or editing is swallowed.
                BudDS.TranDetailRow tdr = this.ctlPaymentActualSpreadsheet.AddDetail
                    (null, CurrentCategory == null, false, enableAfter,this.DefaultAddAccountid);
                if (blnEditNow)
                {
                    this.ctlPaymentActualSpreadsheet.EditPayment(tdr, true, null);
                    // Moves to the new payment's category row, offset by the two header rows, in
                    // column FirstPdColumn + TotalPeriodNo.
                    this.grdSpreadsheet.CurrentCell = this.grdSpreadsheet[
                        Cashflow.FirstPdColumn + TotalPeriodNo,
                        this.CurrentCategories.IndexOf(tdr.CategoryRow) + 2];
                }
            }
            catch { }

            // UpdateEnable is raised whenever editing was requested, even if the add failed.
            if (blnEditNow)
            {
                OnEnable(this, EventArgs.Empty);
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }
        /// <summary>
        /// A recorded payment in the cell takes priority: it is deleted unless confirmed. Otherwise
        /// the forecast's schedule is offered for deletion. Cancel only redraws. No deletes just
        /// this schedule detail. Any other answer deletes the whole schedule. Forecasts are then
        /// regenerated for the split categories. When the cell has neither kind of row, a redraw
        /// restores the cell text after a cleared in-line edit.
        /// </summary>
        void Delete()
        {
            if (!CellIsEditable)
            {
                return;
            }
            BudDS.TranDetailRow dr = this.ctlPaymentActualSpreadsheet.CurrentRow;
            if (dr != null)
            {
                if (dr.IsConfirmed)
                {
                    MessageBox.Show("The payment cannot be deleted because it is Confirmed", "Delete");
                    return;
                }
                this.ctlPaymentActualSpreadsheet.DeletePayment(true);
            }
            else
            {
                BudDS.ForecastRow fr = ctlpaymentForecastGrid.CurrentRow;
               if (fr != null && fr.IsScheduleDetailIDNull() == false)
                {
                    DialogResult dr2 = UI.DeleteSchedule(fr.ScheduleDetailRow, true);
                    if (dr2 == DialogResult.Cancel)
                    {
                        this.UpdatePlanningSpreadsheet(false,false);
                    }
                    else
                    {
                        if (this.UpdateDisable != null)
                        {
                            UpdateDisable(this, EventArgs.Empty);
                        }
                        // Forecasts are regenerated for the categories that GetSplitCategories
                        // returns for the current one, counted from the day after TrackToDate, so
                        // categories linked through split schedules are recalculated too.
                        List<short> lst = new List<short>();
                        lst.Add(this.CurrentCategory.CategoryID);
                        List<short> lst1 = CurrentDS.Schedule.GetSplitCategories(lst, this.CurrentDS.CurrentSettings.TrackToDate.AddDays(1));


                        if (dr2 == DialogResult.No)
                            //only delete this detail item
                        {
                            fr.ScheduleDetailRow.Delete();
                        }
                        else
                        {
                            CurrentDS.Schedule.DeleteScedule(fr.ScheduleDetailRow.ScheduleRow);
                        }
                        UI.Regenerate(CurrentDS, lst1,DateTime.MinValue, false);

                        if (this.UpdateEnable != null)
                        {
                            UpdateEnable(this, EventArgs.Empty);
                        }
                    }
                }
               else
               {
                   this.UpdatePlanningSpreadsheet(false,false);
               }
            }
        }
        private void btnDelay_Click(object sender, EventArgs e)
        {
            if (!CellIsEditable)
            {
                return;
            }
            try{
                ctlPaymentActualSpreadsheet.DelayPayment();
            }
            catch { }
        }

        /// <summary>
        /// Finds the period holding the payment date (start &lt;= date &lt; next start), delays the
        /// payment to the next period's start, and moves the selection one column right unless it
        /// is already in the last column. Example: starts on days 1, 15 and 29 and a payment on day
        /// 20 move it to day 29. A payment in the last period has no following start, so it matches
        /// nothing and is left unchanged.
        /// </summary>
        void ctlPaymentActualSpreadsheet_TranDetailToBeDelayed(object sender, BudDS.TranDetailRow td)
        {
            for (int i = 0; i < this.CurrentPlanningPeriods.Count - 1; i++)
            {
                if (CurrentPlanningPeriods[i] <= td.TranDate &&
                    CurrentPlanningPeriods[i + 1] > td.TranDate)
                {
                    td.TransactionRow.Delay(CurrentPlanningPeriods[i + 1]);
                    if (this.grdSpreadsheet.CurrentCell.ColumnIndex >= this.grdSpreadsheet.Columns.Count - 1)
                    {
                        break;
                    }
                    this.grdSpreadsheet.CurrentCell = this.grdSpreadsheet[this.grdSpreadsheet.CurrentCell.ColumnIndex + 1,
                        this.grdSpreadsheet.CurrentCell.RowIndex];
                    break;
                }
            }
        }

        private void btnReduce_Click(object sender, EventArgs e)
        {
            if (!CellIsEditable)
            {return;}
            try
            {
                this.ctlPaymentActualSpreadsheet.ReducePayment();
            }
            catch { }
        }
        private void btnEditItem_Click(object sender, EventArgs e)
        {
            if (!CellIsEditable)
            {
                return;
            }
            EditSchedule();
        }
        /// <summary>
        /// Opens the category budget form for the current category and regenerates its forecasts
        /// when the user presses OK with Regenerate ticked. Exceptions are swallowed, which
        /// includes having no current category.
        /// </summary>
        void EditSchedule()
        {
            try
            {
                {
                    FrmCategoryBudget frm = new FrmCategoryBudget(CurrentDS, null, MainForm);
                    List<BudDS.CategoryRow> lstCategory = new List<BudDS.CategoryRow>();
                    lstCategory.Add(CurrentCategory);
                    frm.SetData(lstCategory, MainForm, false, this.CurrentCategory.Category, null);
                    frm.UpdateDisable += OnDisable;
                    frm.UpdateEnable += OnEnable;
                    DialogResult dr = frm.ShowDialog();
                    if (dr == DialogResult.OK && frm.cbxRegenerate.Checked)
                    {
                        UI.Regenerate(CurrentDS,
                            CurrentCategory, DateTime.MinValue, false);
                    }
                    frm.UpdateDisable -= OnDisable;
                    frm.UpdateEnable -= OnEnable;
                    frm.Dispose();
                    frm = null;
                }
            }
            catch { }
                // Setting false then true forces UpdateIfChanged, so the grid always shows the
                // result of the form.
                this.UpdateEnabled = false;
                this.UpdateEnabled = true;

        }        
        #region navigation
        private void navAddNewItem_Click(object sender, EventArgs e)
        {
            AddItem(true);
        }
     
        /// <summary>
        /// Adds a schedule whose next date is the current cell's period start. It goes in the
        /// current category, or in category -1 when the cell is not editable. Updates are paused
        /// while it is created, so the half-built schedule is not redrawn. Returns the new detail
        /// row, or null if anything throws. With EditNow false, the caller finishes the row itself,
        /// as CellEndEdit does.
        /// </summary>
        BudDS.ScheduleDetailRow AddItem(bool EditNow)
        {
            try
            {
                this.UpdateEnabled = false;
                short iCatID = -1;
                if (CellIsEditable)
                {
                    if (CurrentCategory != null)//always add to a cat even if it is altered
                    { iCatID = CurrentCategory.CategoryID; }//current category id
                }

                BudDS.ScheduleDetailRow sdr = CurrentDS.Schedule.AddSchedule
                    (iCatID, false);
                sdr.ScheduleRow.NextDate = this.StartDate;
                try
                {
                    // When the view is filtered to accounts, a schedule whose default account
                    // falls outside them is moved to the first listed account, so it is visible in
                    // this view.
                    if (this.AccountList != null)
                    {
                        if (!this.AccountList.Contains(sdr.AccountRow))
                        {
                            sdr.AccountID = this.AccountList[0].AccountID;
                        }
                    }
                }
                catch { }

                this.UpdateEnabled = true;
                if (!EditNow)
                {
                    return sdr;
                }
                this.EditDefinition(sdr, true);
                this.grdSpreadsheet.CurrentCell = this.grdSpreadsheet[
                    Cashflow.FirstPdColumn + TotalPeriodNo,
                    this.CurrentCategories.IndexOf(sdr.CategoryRow) + 2];
                return sdr;
            }
            catch { }
            return null;
        }
        /// <summary>
        /// Pauses redraws while the forecast grid's editor is open; re-enabling afterwards redraws
        /// once with the result.
        /// </summary>
        void EditDefinition(BudDS.ScheduleDetailRow sd, bool IsNew)
        {
            this.UpdateEnabled = false;
            ctlpaymentForecastGrid.EditDefinition(sd,IsNew,false);
            this.UpdateEnabled = true;
        }
        #endregion
        #endregion
        /// <summary>
        /// Opens a window for editing a payment.
        /// If the payment is in fact forecast, this edits the generating schedule
        /// </summary>
        bool EditCell(bool blnRecorded, bool blnForecast)
        {
            if (!CellIsEditable)
            {
                return false;
            }
            BudDS.TranDetailRow dr = this.ctlPaymentActualSpreadsheet.CurrentRow;
            // An existing recorded payment in the cell is edited directly when recorded editing is
            // allowed.
            if (blnRecorded && dr != null)//edit recorded
            {
                this.ctlPaymentActualSpreadsheet.EditPayment();
                return true;
            }
            if (blnForecast)//edit forecast
            {
                BudDS.ForecastRow fr = this.ctlpaymentForecastGrid.CurrentRow;
                if (fr !=null)
                {
                    // Several forecasts in one cell open the category's budget items together; a
                    // single forecast opens its own schedule detail.
                    if (this.ctlpaymentForecastGrid.Count > 1)
                    {
                        this.EditSchedule();
                    }
                    else
                    {
                         EditDefinition(this.CurrentDS.ScheduleDetail.FindByDetailID(fr.ScheduleDetailID),false);
                    }
                    return true;
                                  
                }
                // An empty future cell creates a new schedule starting at the period start. An
                // empty cell in a past or current period creates a recorded payment instead.
                if ((this.StartDate > CurrentDS.PlanningDate)
                    && CurrentCategory != null)//not a schedule
                {//add new one
                    BudDS.ScheduleDetailRow sdr = this.CurrentDS.Schedule.AddSchedule
                        (this.CurrentCategory.CategoryID, true);
                    sdr.ScheduleRow.NextDate = this.StartDate;
                    if (this.AccountList != null && this.AccountList.Count > 0)//maybe a specific account has been selected as current, and payment not in it, so need to assign new one to it
                    {
                        if (!this.AccountList.Contains(sdr.AccountRow))
                        {
                            sdr.AccountID = this.AccountList[0].AccountID;
                        }
                    }
                    EditDefinition(sdr, true);
                    return true;                    
                }
                else
                if (this.StartDate <= CurrentDS.PlanningDate
                    && CurrentCategory != null)//not a schedule
                {//add a recorded one
                    BudDS.TranDetailRow drTranDetail = this.ctlPaymentActualSpreadsheet.AddDetail
                        (null, false, true, true, this.DefaultAddAccountid);
                    // The new recorded payment's column is made writable so its amount can be
                    // typed in place.
                    this.grdSpreadsheet.Columns[grdSpreadsheet.CurrentCell.ColumnIndex].ReadOnly = false;
                    return true;                    
                }
                else
                {
                    return false;//nothing to edit
                }
             
            }
            else
            {
                // With forecast editing not requested, focus goes back to the grid and nothing
                // opens.
                this.grdSpreadsheet.Focus();
                return false;
            }
        }
        /// <summary>
        /// Forwards child dialog notifications as this control's own events, with this control as
        /// sender.
        /// </summary>
        private void OnEnable(object sender, EventArgs e)
        {
            this.UpdateEnable(this,EventArgs.Empty);
        }
        private void OnDisable(object sender, EventArgs e)
        {
            this.UpdateDisable(this,EventArgs.Empty);
        }

        private void dbtnAddPayment_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The drop-down button is 120 pixels wide. A press left of x = 100 adds a payment at once,
        /// and a press on the rest of the button is left to open the account list.
        /// </summary>
        private void dbtnAddPayment_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.X < 100)
            {
                this.AddRecorded(true,true);
            }
        }

        /// <summary>
        /// Picking an item first clears the default, then looks the item's text up in the same
        /// account source that SetupAddAccount used. "(no default)" matches no account, so it
        /// leaves id -1 and the plain caption. A payment is added straight after the choice.
        /// </summary>
        private void dbtnAddPayment_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.DefaultAddAccountid = -1;
            dbtnAddPayment.Text = "Add payment";
            if (this.AccountList == null)//got all the choices from budget
            {
                foreach (DataRow dr1 in this.CurrentDS.Account.Select("AccountGroup=0"))
                {BudDS.AccountRow dr=(BudDS.AccountRow)dr1;
                    if (e.ClickedItem.ToString() == dr.Account)
                    {
                        this.DefaultAddAccountid = dr.AccountID;
                        dbtnAddPayment.Text = "Add: " + dr.Account;
                        break;
                    }
                }
            }
            else//choices = just selected accounts
            {
                foreach (BudDS.AccountRow dr in this.AccountList)
                {
                    if (e.ClickedItem.ToString() == dr.Account)
                    {
                        this.DefaultAddAccountid = dr.AccountID;
                        dbtnAddPayment.Text = "Add: " + dr.Account;
                        break;
                    }
                }
            }
          this.AddRecorded(true, true);
        }

        /// <summary>
        /// The finally block makes sure UpdateEnable is raised even if the dialog throws.
        /// </summary>
        private void btnDelayNonReg_Click(object sender, EventArgs e)
        {
            this.UpdateDisable(this, EventArgs.Empty);
            try
            {
                FrmDelayNonReg frm = new FrmDelayNonReg();
                frm.SetDatasource(this.CurrentDS, MainForm, this.AccountList,this. accountTitle);
                frm.ShowDialog();
            }
            finally
            {
                this.UpdateEnable(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Commits any in-line edit first. The current category then opens in the budget view, or
        /// in history mode in the budget-vs-history view.
        /// </summary>
        private void btnBudget_Click(object sender, EventArgs e)
        {
            try
            {
                EndEdit();
                if (this.CurrentCategory == null)
                {
                    return;
                }
                if (!CurrentDS.HistoryMode)
                {
                    MainForm.ViewBudgetCategory(this.CurrentCategory);
                }
                else
                {
                    MainForm.ShowvsHistory(this.CurrentCategory, false);
                }
            }
            catch { }
        }
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            ctlPaymentActualSpreadsheet.Confirm();
        }
        #region in-line editing
        /// <summary>
        /// Applies a typed amount once editing ends. Nothing happens unless updates are enabled,
        /// the text was changed and the column is writable. A cleared cell deletes. A cell with
        /// forecasts gets the amount spread over its schedules. A cell with recorded payments gets
        /// it spread over them. An empty cell gets a new recorded payment (past or current period)
        /// or a new schedule (future period).
        /// </summary>
        private void grdSpreadsheet_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (!updateEnabled)
            {
                return;
            }
            if (!CellEdited)
            {
                return;
            }
            if (grdSpreadsheet.Columns[e.ColumnIndex].ReadOnly)
            {
                return;
            }
            if (ValidatedValue == float.MinValue)//cell was cleared
            {
                Delete();
                return;
            }
            // Kept in a local because the add steps below run before the amount is applied, and
            // the recorded path writes it back into ValidatedValue for UpdateRecorded to read.
            float fltValue = ValidatedValue;
            this.updateEnabled = false;
            if (ctlpaymentForecastGrid.Count > 0)
            {
                UpdateItem();
            }
            else if (ctlPaymentActualSpreadsheet.bscTranDetail.Count > 0)
            {
                UpdateRecorded();
            }
            else
            {
                if (this.StartDate <= CurrentDS.PlanningDate)
                {
                    AddRecorded(false, false);
                    ValidatedValue = fltValue;
                    UpdateRecorded();
                    this.UpdateEnable(this, EventArgs.Empty);
                    return;
                }
                BudDS.ScheduleDetailRow sdr = AddItem(false);
                // The typed amount is always positive; BudDS.Sign gives the multiplier for the
                // category's payment type.
                sdr.Amount = fltValue * BudDS.Sign(CurrentCategory.PaymentType);
                sdr.ScheduleRow.NextDate = this.StartDate;
                EditDefinition(sdr, true);
            }
            this.UpdateEnabled = true;
        }
        /// <summary>
        /// Spreads the typed total evenly over the schedule details behind the cell's forecasts,
        /// then regenerates the category's forecasts. Example: 300 typed over three forecast rows
        /// sets each schedule detail to 100 times the sign. Transfers use sign 1. The divisor is
        /// the number of forecast rows in the cell.
        /// </summary>
        void UpdateItem()
        {
            int iSign = BudDS.Sign(CurrentCategory.PaymentType);
            if (CurrentCategory.IsTransfer)
            {
                iSign = 1;
            }
            foreach (DataRowView drv in ctlpaymentForecastGrid.bscForecast)
            {
                BudDS.ForecastRow fr = (BudDS.ForecastRow)drv.Row;
                if (!fr.IsScheduleDetailIDNull())
                {
                    fr.ScheduleDetailRow.Amount = ValidatedValue * iSign / ctlpaymentForecastGrid.Count;
                }
            }
            MainForm.ShowCurrentStatus("Regenerating...");
            UI.Regenerate(CurrentDS, CurrentCategory, DateTime.MinValue, false);
        }
        /// <summary>
        /// Spreads the typed total over the recorded payments in the cell. A transfer cell with
        /// exactly two rows divides by 1, so both rows get the full amount: 50 typed gives 50 each,
        /// while a non-transfer cell with two rows gives 25 each. Transfers use sign 1.
        /// </summary>
        void UpdateRecorded()
        {
            int iSign = BudDS.Sign(CurrentCategory.PaymentType);
            if (CurrentCategory.IsTransfer)
            {
                iSign = 1;
            }
            foreach (DataRowView drv in ctlPaymentActualSpreadsheet.bscTranDetail)
            {
                BudDS.TranDetailRow tdr = (BudDS.TranDetailRow)drv.Row;
                // An empty carry-over row means: carry-over category, source "U", zero amount and
                // not one-off. Once it gets an amount, that amount is subtracted from the budget
                // row FindCarryOvers pairs with it.
                bool blnEmptyCarryOver = tdr.CategoryRow.IsCarryOver && tdr.TranSourceID == "U"
                    && tdr.Amount == 0 && !(tdr.OneOff == 1);
                int iCount = ctlPaymentActualSpreadsheet.Count;
                if (iCount == 2 && CurrentCategory.IsTransfer)
                {
                    iCount = 1;
                }
                tdr.Amount = ValidatedValue * iSign / iCount;
                if (blnEmptyCarryOver && tdr.Amount != 0)
                {
                    Dictionary<BudDS.TranDetailRow, BudDS.TranDetailRow> dicCarryOvers = tdr.TransactionRow.FindCarryOvers();
                    if (dicCarryOvers.ContainsKey(tdr))
                    {
                        tdr.SubtractFromBudget(dicCarryOvers[tdr]);
                    }
                }
            }
        }
        /// <summary>
        /// Turns the typed text into ValidatedValue for CellEndEdit. Blank text sets the
        /// float.MinValue sentinel, which CellEndEdit turns into a delete. Text that is not a
        /// number goes to Utils.CheckCalc. If that also returns an empty string, the edit is
        /// cancelled, which keeps the cell in edit mode, and CellEdited is cleared so CellEndEdit
        /// will not apply anything.
        /// </summary>
        private void grdSpreadsheet_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!CellEdited)
            {
                return;
            }
            if (Redisplaying)
            {
                return;
            }
            if (grdSpreadsheet.CurrentCell == null)
            {
                return;
            }
            if (grdSpreadsheet.Columns[e.ColumnIndex].ReadOnly)
            {
                return;
            }
            if (e.FormattedValue.ToString().Trim() == "")
            {
                ValidatedValue = float.MinValue;
                return;
            }
            float fltValue = 0;
            if (!float.TryParse(e.FormattedValue.ToString(), out fltValue))
            {
                string strCalc = Utils.CheckCalc(e.FormattedValue.ToString());
                if (strCalc == "")
                {
                    e.Cancel = true;
                    CellEdited = false;
                    return;
                }
                // The string from CheckCalc is parsed with float.Parse, which uses the current
                // culture's number format.
                fltValue = float.Parse(strCalc);
            }
            ValidatedValue = fltValue;
        }
        #endregion
        /// <summary>
        /// When the user resizes a period column, every period column takes its width and the
        /// layout is saved to settings. Widths set by the program while another control is active,
        /// or while only the header rows exist, are ignored. Setting a width re-enters this
        /// handler, but the nested call finds all widths equal and changes nothing.
        /// </summary>
        private void grdSpreadsheet_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (this.ActiveControl != grdSpreadsheet)
            {
                return;
            }
            if (grdSpreadsheet.Rows.Count <= 2)
            {
                return;
            }
            if (e.Column.Index >= FirstPdColumn)//keep all period columns the same width
            {
                for (int i = FirstPdColumn; i < grdSpreadsheet.ColumnCount; i++)
                {
                    if (grdSpreadsheet.Columns[i].Width != e.Column.Width)
                    {
                        grdSpreadsheet.Columns[i].Width = e.Column.Width;
                    }
                }
            }
            if (grdSpreadsheet.Columns.Count > 0)
            {
                Properties.Settings.Default.PlanningColumns = Utils.SaveColumns(grdSpreadsheet);
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Recomputes editability, filters the child grids to the new cell, sets the count tooltip,
        /// and makes the whole column read-only unless the selected cell can take in-line typing.
        /// Column status is refreshed only when the column changed and not in daily view.
        /// </summary>
        void CellChanged()
        {
            CellEdited = false;
            CellIsEditable = CurrentCol >= FirstPdColumn && CurrentCategory != null;
            UpdateCellFilter();
            if (!CellIsEditable)
            {
                bindingNavigatorCountItem.ToolTipText = "";
            }
            else
            {
                bindingNavigatorCountItem.ToolTipText = GetList(false);
            }
            // ReadOnly applies to the whole column, so it is reset on every selection to match the
            // selected cell.
            grdSpreadsheet.Columns[CurrentCol].ReadOnly = !CellIsEditable || !CanEditInLine();
            if (CurrentCol != PreviousCol && !dailyCashflow)
            {
                UpdateColumnStatus();
            }
        }
        private void grdSpreadsheet_CurrentCellChanged(object sender, EventArgs e)
        {
            CellSelected();
        }
        /// <summary>
        /// Handles every change of selected cell. Steps: remove the old highlights, update filters
        /// and editability, highlight the new column and row, then set the payment count and button
        /// states from the filtered child grids. The old highlight must be removed before
        /// PreviousCol and PreviousRow are overwritten.
        /// </summary>
        void CellSelected()
        {
            if (Redisplaying)
            {
                return;
            }
            if (grdSpreadsheet.Rows.Count == 0)
            {
                return;
            }
            if (!dailyCashflow && grdSpreadsheet.CurrentCell != null)
            {
                // Only updated in the non-daily view, so in daily mode SelectedColNo keeps the
                // period column.
                SelectedColNo = grdSpreadsheet.CurrentCell.ColumnIndex;
            }
            ValidatedValue = float.MinValue;
            //remove the highlight from the previous column and row headers
            if (PreviousCol != -1)
            {
                grdSpreadsheet[PreviousCol, 0].Style = new DataGridViewCellStyle();
                grdSpreadsheet[PreviousCol, 1].Style = new DataGridViewCellStyle();
                // The current period column keeps its red headers when it loses the highlight.
                if (PreviousCol == CurrentPeriodColNo)
                {
                    grdSpreadsheet[PreviousCol, 0].Style.BackColor = Color.Red;
                    grdSpreadsheet[PreviousCol, 1].Style.BackColor = Color.Red;
                }
            }
            if (PreviousRow != -1)
            {
                // Column 2 of the old row gets back the style of column 0 in the same row.
                grdSpreadsheet[2, PreviousRow].Style = grdSpreadsheet[0, PreviousRow].Style;
            }
            CellChanged();
            if (this.BackColor == Color.Black)
            {
                this.BackColor = grdSpreadsheet.CurrentCell.Style.BackColor;
            }
            // Worked out before PreviousCol is overwritten. The first selection after a redraw
            // (PreviousCol -1) does not count as a column change.
            bool blnColumnChanged = PreviousCol != -1 && PreviousCol != CurrentCol;
            PreviousCol = CurrentCol;
            PreviousRow = CurrentRow;
            grdSpreadsheet[PreviousCol, 0].Style = styHighlight;
            grdSpreadsheet[PreviousCol, 1].Style = styHighlight;
            grdSpreadsheet[2, PreviousRow].Style = styHighlight;
            if (!CellIsEditable)
            {
                bindingNavigatorCountItem.Text = "";
            }
            else if (ctlPaymentActualSpreadsheet.Count + ctlpaymentForecastGrid.Count == 1)
            {
                bindingNavigatorCountItem.Text = "1 payment";
            }
            else
            {
                bindingNavigatorCountItem.Text = (ctlPaymentActualSpreadsheet.Count + ctlpaymentForecastGrid.Count).ToString() + " payments";
            }
            // Editing recorded payments is offered only when the recorded grid's start date is no
            // later than one day after the planning date.
            btnEdit.Enabled = CellIsEditable && ctlPaymentActualSpreadsheet.StartDate <= CurrentDS.PlanningDate.AddDays(1);
            btnDelete.Enabled = CellIsEditable && (ctlPaymentActualSpreadsheet.btnDelete.Enabled || ctlpaymentForecastGrid.CurrentRow != null);
            btnDelay.Enabled = CellIsEditable && ctlPaymentActualSpreadsheet.btnDelay.Enabled;
            btnReduce.Enabled = CellIsEditable && ctlPaymentActualSpreadsheet.btnReduce.Enabled;
            btnConfirm.Visible = CurrentDS.HistoryMode;
            btnConfirm.Enabled = CellIsEditable && ctlPaymentActualSpreadsheet.CurrentRow != null;
            // A current recorded payment that cannot be deleted shows "Unconfirm"; this matches
            // Delete refusing confirmed payments.
            if (!btnDelete.Enabled && ctlPaymentActualSpreadsheet.CurrentRow != null)
            {
                btnConfirm.Text = "Unconfirm";
            }
            else
            {
                btnConfirm.Text = "Confirm";
            }
            btnEditItem.Enabled = CellIsEditable;
            btnBudget.Enabled = CurrentCategory != null;
            grdSpreadsheet.Focus();
            if (blnColumnChanged && ColumnChanged != null && CurrentCol >= FirstPdColumn && !dailyCashflow)
            {
                ColumnChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// The first keystroke in a cell marks it as edited, which enables validation and end-edit
        /// handling.
        /// </summary>
        private void grdSpreadsheet_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CellEdited = true;
        }
        /// <summary>
        /// Filters both child grids to the current cell. The date filter runs from the period start
        /// up to the day after EndDate, which is the next period's start. For editable cells, the
        /// category filter and account filters follow. When debts are enabled, a borrowing or
        /// repayment category also brings in its other account.
        /// </summary>
        void UpdateCellFilter()
        {
            DateTime dtStart = this.StartDate;
            DateTime dtEnd = CurrentDS.PlanningDate.AddDays(2);
            if (CurrentCol >= FirstPdColumn)
            {
                if (CurrentCol <= grdSpreadsheet.ColumnCount - 1)
                {
                    dtEnd = this.EndDate.AddDays(1);
                }
                ctlPaymentActualSpreadsheet.UpdateDateFilter(dtStart, dtEnd, false);
                ctlpaymentForecastGrid.UpdateDateFilter(dtStart, dtEnd, true);
            }
            if (!CellIsEditable)
            {
                return;
            }
            if (grdSpreadsheet.CurrentCell.RowIndex <= 1
                || CurrentCategories[grdSpreadsheet.CurrentCell.RowIndex - 2] == null)
            {
                return;
            }
            BudDS.CategoryRow cr = CurrentCategory;
            ctlPaymentActualSpreadsheet.CurrentCategory = cr;
            string strCategoryFilter = " CategoryID=" + cr.CategoryID.ToString();
            ctlPaymentActualSpreadsheet.UpdateCategoryFilter(strCategoryFilter);
            BudDS.AccountRow arOther = null;
            if (Properties.Settings.Default.AllowDebts)
            {
                if (cr.CategoryDebt == ECategoryDebt.Borrowing || cr.CategoryDebt == ECategoryDebt.Repayment)
                {
                    arOther = cr.AccountRowByAccount_CategoryOther;
                }
            }
            ctlPaymentActualSpreadsheet.UpdateAccountFilter(AccountsPaymentFilter, "", AccountList, "", arOther);
            ctlpaymentForecastGrid.UpdateAccountFilter(AccountsPaymentFilter, "", arOther);
            ctlpaymentForecastGrid.UpdateCategoryFilter(strCategoryFilter);
        }
        /// <summary>
        /// Shows the selected period on the status bar. A header column clears it (not in daily
        /// mode) and shows nothing more. For a period column, the date range is shown. Columns with
        /// iCol - 2 &lt;= TotalPeriodNo clear the status. Otherwise the text is income - expenses
        /// [- one-off] = total, coloured as income when the total is not negative. Example: income
        /// 1,000, expenses 800, total 200 and one-off -50 give "1,000 - 800 - 50 = $150".
        /// </summary>
        public void UpdateColumnStatus()
        {
            int iCol = 0;
            if (grdSpreadsheet.CurrentCell != null)
            {
                iCol = grdSpreadsheet.CurrentCell.ColumnIndex;
            }
            if (iCol < FirstPdColumn && !dailyCashflow)
            {
                MainForm.ClearStatus(EView.None);
            }
            if (iCol < FirstPdColumn)
            {
                return;
            }
            MainForm.ShowContextStatus(accountTitle + " " + BudDS.DescribeDateRange(CurrentPlanningPeriods[iCol - FirstPdColumn],
                CurrentPlanningPeriods[iCol - FirstPdColumn + 1].AddDays(-1)));
            if (TotalPeriodNo >= iCol - 2)
            {
                MainForm.ClearStatus();
                return;
            }
            float fltOneOff = 0;
            DateRange drPeriod = new DateRange(this.StartDate, this.EndDate.AddDays(1));
            // The one-off amount is calculated only when the account tag reads "0", and is then
            // added to the period total.
            if (AccountTag != null && AccountTag.ToString() == "0")
            {
                fltOneOff = Reporting.CalcValue(CurrentDS, EDataType.OneOff, drPeriod, false, CurrentDS.Periodicity, 1, null, 0, 1, -1);
            }
            Color clrStatus;
            if (PeriodTotal[iCol - FirstPdColumn] + fltOneOff >= 0)
            {
                clrStatus = UI.IncomeColor;
            }
            else
            {
                clrStatus = UI.ExpenseColor;
            }
            string strStatus = PeriodIncome[iCol - FirstPdColumn].ToString("#,##0") + " - "
                + PeriodExpenses[iCol - FirstPdColumn].ToString("#,##0");
            if (fltOneOff != 0)
            {
                strStatus = strStatus + " - " + (-fltOneOff).ToString("#,##0");
            }
            strStatus = strStatus + " = $" + (PeriodTotal[iCol - FirstPdColumn] + fltOneOff).ToString("#,##0");
            IncomeExpenseBar bar = new IncomeExpenseBar();
            bar.SetDatasource(PeriodIncome[iCol - FirstPdColumn], PeriodExpenses[iCol - FirstPdColumn]);
            MainForm.ShowContextStatus(accountTitle + " " + BudDS.DescribeDateRange(CurrentPlanningPeriods[iCol - FirstPdColumn],
                CurrentPlanningPeriods[iCol - FirstPdColumn + 1].AddDays(-1)) + UI.GetOneOffDescription);
            MainForm.ShowStatus(strStatus, "", "", "", clrStatus, Color.Black, Color.Black, Color.Black, bar, "Income - Expenses", "", "", "");
        }
        /// <summary>
        /// Whether the amount in the current cell can be typed straight into the spreadsheet
        /// </summary>
        bool CanEditInLine()
        {
            if (CurrentCategory == null)
            {
                return false;
            }
            if (CurrentCol < FirstPdColumn)
            {
                return false;
            }
            if (ctlpaymentForecastGrid.Count > 0 && ctlPaymentActualSpreadsheet.Count > 0)
            {
                return false;
            }
            if (ctlPaymentActualSpreadsheet.Count == 0 && ctlpaymentForecastGrid.Count <= 1)
            {
                return true;
            }
            if (ctlpaymentForecastGrid.Count == 0 && ctlPaymentActualSpreadsheet.Count == 0)
            {
                return true;
            }
            if (ctlpaymentForecastGrid.Count == 0 && ctlPaymentActualSpreadsheet.Count == 1
                && !ctlPaymentActualSpreadsheet.CurrentRow.IsConfirmed
                && ctlPaymentActualSpreadsheet.CurrentRow.TranSourceID != "L")
            {
                return true;
            }
            if (ctlPaymentActualSpreadsheet.Count == 0 && this.StartDate > CurrentDS.PlanningDate
                && ctlpaymentForecastGrid.Count <= 1)
            {
                return true;
            }
            float fltAmount = float.MinValue;
            foreach (DataRowView drv in ctlPaymentActualSpreadsheet.bscTranDetail)
            {
                BudDS.TranDetailRow tdr = (BudDS.TranDetailRow)drv.Row;
                if (tdr.IsConfirmed)
                {
                    return false;
                }
                if (fltAmount == float.MinValue)
                {
                    fltAmount = tdr.Amount;
                }
                else if (fltAmount != tdr.Amount)
                {
                    // Different recorded amounts are allowed only when they are exact negatives on
                    // a transfer, such as the two legs of one transfer.
                    if (fltAmount != -tdr.Amount || !tdr.IsTransfer)
                    {
                        return false;
                    }
                }
            }
            foreach (DataRowView drv in ctlpaymentForecastGrid.bscForecast)
            {
                BudDS.ForecastRow fr = (BudDS.ForecastRow)drv.Row;
                if (fltAmount == float.MinValue)
                {
                    fltAmount = fr.Amount;
                }
                else if (fltAmount != fr.Amount)
                {
                    return false;
                }
            }
            return true;
        }
        private void ctlPaymentActualSpreadsheet_PaymentHelpRequested(object sender, EventArgs e)
        {
            MainForm.ProvideHelp("Payment Details");
        }
        /// <summary>
        /// Commits an in-line edit in progress, so validation and end-edit run before the caller
        /// acts. With no current cell, the exception is ignored.
        /// </summary>
        public void EndEdit()
        {
            try
            {
                if (grdSpreadsheet.CurrentCell.IsInEditMode)
                {
                    grdSpreadsheet.EndEdit();
                }
            }
            catch { }
        }
        /// <summary>
        /// On non-editable cells, a double-click on column 1 edits the category and on column 0
        /// edits the heading. When period switching is allowed, a double-click on a header row
        /// toggles daily view. On editable cells, the payments open, or a new recorded payment is
        /// added when EditRecorded reports nothing was opened.
        /// </summary>
        private void grdSpreadsheet_DoubleClick(object sender, EventArgs e)
        {
            EndEdit();
            if (!CellIsEditable)
            {
                try
                {
                    if (grdSpreadsheet.CurrentCell.ColumnIndex == 1)//category column
                    {
                        FrmNewCategory frm = new FrmNewCategory(CurrentCategory, "", false);
                        this.UpdateEnabled = false;
                        frm.ShowDialog();
                        CategoriesChanged = true;
                        this.UpdateEnabled = true;
                    }
                    if (grdSpreadsheet.CurrentCell.ColumnIndex == 0)//heading column
                    {
                        FrmNewHeading frmHeading = new FrmNewHeading(CurrentCategory.HeadingRow);
                        frmHeading.ShowDialog();
                        UpdatePlanningSpreadsheet(true, false);
                    }
                    if (allowPeriod && grdSpreadsheet.CurrentCell.RowIndex <= 1)
                    {
                        btnPeriod_Click(this, EventArgs.Empty);
                    }
                }
                catch { }
                return;
            }
            if (!EditRecorded())
            {
                AddRecorded(true, true);
            }
        }
        /// <summary>
        /// Delete removes, and Insert adds a recorded payment. Return or a top-row digit opens the
        /// recorded payments for past or current periods and the budget items for future ones.
        /// Nothing happens on non-editable cells.
        /// </summary>
        private void grdSpreadsheet_KeyDown(object sender, KeyEventArgs e)
        {
            if (!CellIsEditable)
            {
                return;
            }
            if (e.KeyCode == Keys.Delete)
            {
                Delete();
            }
            if (e.KeyCode == Keys.Insert)
            {
                AddRecorded(true, true);
            }
            if (CellIsEditable)
            {
                if (e.KeyCode == Keys.Return || (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9))
                {
                    try
                    {
                        DateTime dtPeriod = CurrentPlanningPeriods[grdSpreadsheet.CurrentCell.ColumnIndex - FirstPdColumn];
                        if (dtPeriod <= CurrentDS.PlanningDate)
                        {
                            EditRecorded();
                        }
                        else
                        {
                            EditSchedule();
                        }
                    }
                    catch { }
                }
            }
            grdSpreadsheet.Focus();
        }
        /// <summary>
        /// Any mouse button, including a right-click before the context menu opens, moves the
        /// current cell to the cell under the pointer. Hits outside cells have index -1, so the
        /// indexer throws and the exception is ignored.
        /// </summary>
        private void grdSpreadsheet_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView.HitTestInfo hti = grdSpreadsheet.HitTest(e.X, e.Y);
                grdSpreadsheet.CurrentCell = grdSpreadsheet[hti.ColumnIndex, hti.RowIndex];
            }
            catch { }
        }
        #region updating the spreadsheet
        /// <summary>
        /// Recalculates forecasts only when asked to and when the dataset reports they are needed.
        /// The rest only sets the cursor and clears the status text.
        /// </summary>
        void Recalc(bool UpdateForecasts)
        {
            this.Cursor = Cursors.WaitCursor;
            if (UpdateForecasts && CurrentDS.NeedsForecasting)
            {
                MainForm.ShowCurrentStatus("Calculating forecasts...");
                CurrentDS.ForecastTransactions();
            }
            MainForm.ShowCurrentStatus("Calculating balances...");
            MainForm.ShowCurrentStatus("");
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Redraws with the existing category list and recomputed forecasts, then tells listeners
        /// the column may show different figures.
        /// </summary>
        private void Transaction_OnChanged(object sender, EventArgs e)
        {
            if (!updateEnabled)
            {
                return;
            }
            UpdatePlanningSpreadsheet(false, true);
            if (ColumnChanged != null)
            {
                ColumnChanged(this, EventArgs.Empty);
            }
        }
        private void Category_OnChanged(object sender, EventArgs e)
        {
            CategoriesChanged = true;
        }
        /// <summary>
        /// Redraws with a fresh category list but no forecast recalculation, and only while updates
        /// are enabled.
        /// </summary>
        public void UpdateNow()
        {
            if (updateEnabled)
            {
                UpdatePlanningSpreadsheet(true, false);
            }
        }
        /// <summary>
        /// Applies a new account selection: stores the filter, re-filters the recorded grid and
        /// rebuilds the Add drop-down. With UpdateNow set, it also redraws with a fresh category
        /// list.
        /// </summary>
        public void AccountSelected(object AccountTag, string accountTitle, string AccountsPaymentFilter, List<BudDS.AccountRow> AccountList, bool UpdateNow)
        {
            this.AccountTag = AccountTag;
            this.accountTitle = accountTitle;
            this.AccountsPaymentFilter = AccountsPaymentFilter;
            this.AccountList = AccountList;
            ctlPaymentActualSpreadsheet.UpdateAccountFilter(AccountsPaymentFilter, "", AccountList, "", null);
            SetupAddAccount();
            if (UpdateNow)
            {
                UpdatePlanningSpreadsheet(true, false);
            }
        }
        /// <summary>
        /// Rebuilds the grid and then selects the same category and period again. The transaction
        /// handler is detached during recalculation and rebuild, so forecast changes made there do
        /// not start another redraw from inside this one. Redisplaying keeps the rebuild from
        /// triggering selection and validation logic.
        /// </summary>
        public void UpdatePlanningSpreadsheet(bool blnFreshCatsList, bool UpdateForecasts)
        {
            // The old cells are replaced, so their highlights are forgotten instead of restored.
            PreviousCol = -1;
            PreviousRow = -1;
            Redisplaying = true;
            int iHorizontalOffset = grdSpreadsheet.HorizontalScrollingOffset;
            int iFirstDisplayedRow = grdSpreadsheet.FirstDisplayedScrollingRowIndex;
            BudDS.CategoryRow crSelected = CurrentCategory;
            DateTime dtSelected = this.StartDate;
            CurrentDS.Transaction.OnTransactionChanged -= Transaction_OnChanged;
            Recalc(UpdateForecasts);
            int iBalancePeriodNo = 0;
            UpdateCF(grdSpreadsheet, blnFreshCatsList, out iBalancePeriodNo, out TotalPeriodNo, dr,
                ref CurrentPlanningPeriods,
                ref CurrentCategories,
                ref CurrentPlanningData,
                ref CurrentForecastData,
                ref PeriodIncome,
                ref PeriodExpenses,
                ref PeriodTransfer,
                ref PeriodOneOff,
                ref PeriodTotal,
                ref CurrentPeriodColNo, out PaymentTYpeRowNo);
            Redisplaying = false;
            CurrentDS.Transaction.OnTransactionChanged += Transaction_OnChanged;
            //reselect the previously selected cell, if still shown
            int iRow = 6;
            if (crSelected != null && CurrentCategories.Contains(crSelected))
            {
                iRow = CurrentCategories.IndexOf(crSelected) + 2;
                if (iFirstDisplayedRow >= 0)
                {
                    try
                    {
                        grdSpreadsheet.FirstDisplayedScrollingRowIndex = iFirstDisplayedRow;
                    }
                    catch { }
                }
            }
            int iCol = FirstPdColumn;
            // The period is reselected only if its start is still in the list and is not the final
            // entry. Otherwise the first period column is used, and the horizontal scroll is not
            // restored.
            if (CurrentPlanningPeriods.Contains(dtSelected)
                && CurrentPlanningPeriods.IndexOf(dtSelected) < CurrentPlanningPeriods.Count - 1)
            {
                iCol = CurrentPlanningPeriods.IndexOf(dtSelected) + FirstPdColumn;
                try
                {
                    grdSpreadsheet.HorizontalScrollingOffset = iHorizontalOffset;
                }
                catch { }
            }
            try
            {
                grdSpreadsheet.CurrentCell = grdSpreadsheet[iCol, iRow];
            }
            catch { }
            // Called directly because setting CurrentCell to the same cell raises no
            // CurrentCellChanged, and the highlights were dropped by the rebuild.
            CellSelected();
            CategoriesChanged = false;
            grdSpreadsheet.Focus();
        }
        /// <summary>
        /// Fills the given grid and the period, category and total collections through
        /// UI.DisplayPlanningGrid, with sorting and grouping from settings and the given date range
        /// (null for all periods). The out values are set to 0 and null first, so a failed build
        /// shows a message and leaves them at those values.
        /// </summary>
        void UpdateCF(DataGridView grdSpreadsheet,
            bool blnFreshCatsList,
            out int BalancePeriodNo,
            out int TotalPeriodNo,
            DateRange dr,
            ref List<DateTime> CurrentPlanningPeriods,
            ref List<BudDS.CategoryRow> CurrentCategories,
            ref List<BudDS.TranDetailRow>[,] CurrentPlanningData,
            ref List<BudDS.ForecastRow>[,] CurrentForecastData,
            ref float[] PeriodIncome,
            ref float[] PeriodExpenses,
            ref float[] PeriodTransfer,
            ref float[] PeriodOneOff,
            ref float[] PeriodTotal,
            ref int CurrentPeriodColNo,
            out int[] PaymentTYpeRowNo)
        {
            BalancePeriodNo = 0;
            TotalPeriodNo = 0;
            PaymentTYpeRowNo = null;
            try
            {
                byte bytCategories = 0;
                // With period switching allowed, the cash flow category set is used; otherwise the
                // pay period category set.
                if (allowPeriod)
                {
                    bytCategories = (byte)CurrentDS.CashflowCategories;
                }
                else
                {
                    bytCategories = (byte)CurrentDS.PayPeriodCategories;
                }
                UI.DisplayPlanningGrid(CurrentDS, grdSpreadsheet, blnFreshCatsList, AccountList,
                    ref PeriodIncome,
                    ref PeriodExpenses,
                    ref PeriodTransfer,
                    ref PeriodOneOff,
                    ref PeriodTotal,
                    ref CurrentPlanningPeriods,
                    ref CurrentPlanningData,
                    ref CurrentForecastData,
                    ref CurrentCategories,
                    out TotalPeriodNo,
                    out BalancePeriodNo,
                    Properties.Settings.Default.SortPlanningByHeading,
                    !Properties.Settings.Default.ReportByPayPeriod,
                    ref CurrentPeriodColNo,
                    float.MinValue,
                    AccountTag,
                    true,
                    dr,
                    out PaymentTYpeRowNo,
                    true,
                    DailyCashFlow,
                    accountBalances,
                    bytCategories,
                    "");
                // Only a non-daily rebuild of the on-screen grid replaces NonDailyPlanningPeriods,
                // so daily views and print previews keep the period columns available.
                if (!dailyCashflow && grdSpreadsheet == this.grdSpreadsheet)
                {
                    NonDailyPlanningPeriods = CurrentPlanningPeriods;
                }
            }
            catch
            {
                MessageBox.Show("Error while calculating the cash flow spreadsheet", "Cash Flow");
            }
        }
        #endregion
        #region context menu
        private void cmnuCopyGrid_Click(object sender, EventArgs e)
        {
            CopySpreadsheet();
        }
        private void cmnuPrintGrid_Click(object sender, EventArgs e)
        {
            PrintSpreadsheet(false);
        }
        /// <summary>
        /// Toggles exact amounts and redraws with the same category list.
        /// </summary>
        private void shoeExactAmountsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.CashflowDollars = !Properties.Settings.Default.CashflowDollars;
            UpdatePlanningSpreadsheet(false, false);
        }
        /// <summary>
        /// Toggling grouping by heading changes the row order, so the category list is rebuilt.
        /// </summary>
        private void categoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.SortPlanningByHeading = !Properties.Settings.Default.SortPlanningByHeading;
            byGroupToolStripMenuItem.Checked = Properties.Settings.Default.SortPlanningByHeading;
            UpdatePlanningSpreadsheet(true, false);
        }
        /// <summary>
        /// Listing payments needs an editable cell, because the list comes from the filtered child
        /// grids.
        /// </summary>
        private void cmnuGrid_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            summarisePaymentsToolStripMenuItem.Enabled = CellIsEditable;
        }
        private void summarisePaymentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(GetList(true), "List Payments: " + CurrentCategory.Category + ": "
                + BudDS.DescribeDateRange(this.StartDate, this.EndDate),
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion
        #region payment grid events
        /// <summary>
        /// Season editing and the debt calculations below are bracketed by UpdateDisable and
        /// UpdateEnable, so the host does not refresh in the middle of the change.
        /// </summary>
        private void ctlpaymentForecastGrid_EditSeasons(object sender, BudDS.ScheduleDetailRow sd)
        {
            this.UpdateDisable(this, EventArgs.Empty);
            UI.EditSeasons(CurrentDS, sd, MainForm);
            this.UpdateEnable(this, EventArgs.Empty);
        }
        private void ctlPaymentActualSpreadsheet_UpdateDisable(object sender, EventArgs e)
        {
            this.UpdateDisable(sender, e);
        }
        private void ctlPaymentActualSpreadsheet_UpdateEnable(object sender, EventArgs e)
        {
            this.UpdateEnable(sender, e);
        }
        private void ctlpaymentForecastGrid_UpdateDisable(object sender, EventArgs e)
        {
            this.UpdateDisable(sender, e);
        }
        private void ctlpaymentForecastGrid_UpdateEnable(object sender, EventArgs e)
        {
            this.UpdateEnable(sender, e);
        }
        private void ctlpaymentForecastGrid_EditCategory(object sender, BudDS.ScheduleDetailRow sd)
        {
            ctlPaymentActualSpreadsheet.EditBudget(sd.CategoryRow, sd);
        }
        /// <summary>
        /// SetAmount sets dtCalculated, which starts as today, and returns a result string that
        /// UI.DebtCalculated shows. A missing detail is ignored.
        /// </summary>
        private void ctlpaymentForecastGrid_PaymemtSetAmount(object sender, BudDS.ScheduleDetailRow sd)
        {
            if (sd == null)
            {
                return;
            }
            DateTime dtCalculated = DateTime.Today;
            this.UpdateDisable(this, EventArgs.Empty);
            string strResult = sd.SetAmount(ref dtCalculated);
            UI.DebtCalculated(strResult, dtCalculated, sd, "Calculate Payment Amount");
            this.UpdateEnable(this, EventArgs.Empty);
        }
        private void ctlpaymentForecastGrid_PaymemtSetInterest(object sender, BudDS.ScheduleDetailRow sd)
        {
            if (sd == null)
            {
                return;
            }
            DateTime dtCalculated = DateTime.Today;
            this.UpdateDisable(this, EventArgs.Empty);
            string strResult = sd.SetInterestRate(ref dtCalculated);
            UI.DebtCalculated(strResult, dtCalculated, sd, "Calculate Interest Rate");
            this.UpdateEnable(this, EventArgs.Empty);
        }
        private void ctlpaymentForecastGrid_PaymemtSetStop(object sender, BudDS.ScheduleDetailRow sd)
        {
            if (sd == null)
            {
                return;
            }
            DateTime dtCalculated = DateTime.Today;
            this.UpdateDisable(this, EventArgs.Empty);
            string strResult = sd.SetStopDate(true, ref dtCalculated);
            UI.DebtCalculated(strResult, dtCalculated, sd, "Calculate Stop Date");
            this.UpdateEnable(this, EventArgs.Empty);
        }
        #endregion
        #region daily view
        /// <summary>
        /// Switches between all periods and a day-by-day view of the selected period. Leaving daily
        /// mode clears the range, redraws and selects the saved period column again. Entering it
        /// needs a period column: the range runs from that period's start to the next column's
        /// start, and the Previous/Next buttons appear.
        /// </summary>
        private void btnPeriod_Click(object sender, EventArgs e)
        {
            if (dailyCashflow)
            {
                TurnOffDaily();
                int iCol = SelectedColNo;
                UpdatePlanningSpreadsheet(false, false);
                try
                {
                    grdSpreadsheet.CurrentCell = grdSpreadsheet[iCol, grdSpreadsheet.CurrentCell.RowIndex];
                    CellSelected();
                }
                catch { }
                return;
            }
            if (SelectedNonDailyCol < FirstPdColumn)
            {
                MessageBox.Show("Cannot show Daily until a period column is selected - you are in a header column.", "Daily");
                return;
            }
            // Outside daily mode SelectedColNo matches the current column, so column 5 gives the
            // range from index 1 to index 2 of the period starts.
            dr = new DateRange(CurrentPlanningPeriods[SelectedNonDailyCol - FirstPdColumn],
                CurrentPlanningPeriods[CurrentCol - FirstPdColumn + 1]);
            btnPeriod.Text = "˄˄ Not Daily";
            dailyCashflow = true;
            btnNext.Image = ctlPaymentActualSpreadsheet.btnNext.Image;
            btnPrevious.Image = ctlPaymentActualSpreadsheet.btnPrevious.Image;
            btnPrevious.Visible = true;
            btnNext.Visible = true;
            btnPeriod.ToolTipText = "Return to viewing all periods, not daily";
            UpdatePlanningSpreadsheet(false, false);
        }
        /// <summary>
        /// Only resets state and buttons; callers redraw afterwards.
        /// </summary>
        void TurnOffDaily()
        {
            btnPeriod.Text = "˅˅ Daily";
            dr = null;
            dailyCashflow = false;
            btnPrevious.Visible = false;
            btnNext.Visible = false;
            btnPeriod.ToolTipText = "View the selected period in a daily spreadsheet";
        }
        /// <summary>
        /// Steps the daily view back one period, unless the first period column is already
        /// selected. After the redraw it notifies listeners and refreshes the status for the new
        /// current cell.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            if (SelectedNonDailyCol == FirstPdColumn)
            {
                return;
            }
            SelectedColNo--;
            dr = new DateRange(NonDailyPlanningPeriods[SelectedNonDailyCol - FirstPdColumn],
                NonDailyPlanningPeriods[SelectedNonDailyCol - FirstPdColumn + 1]);
            UpdatePlanningSpreadsheet(false, false);
            if (ColumnChanged != null)
            {
                ColumnChanged(this, EventArgs.Empty);
            }
            UpdateColumnStatus();
        }
        /// <summary>
        /// Steps the daily view forward one period. The range needs a following period start after
        /// the new column, taken from NonDailyPlanningPeriods.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (SelectedNonDailyCol > NonDailyPlanningPeriods.Count)
            {
                return;
            }
            SelectedColNo++;
            dr = new DateRange(NonDailyPlanningPeriods[SelectedNonDailyCol - FirstPdColumn],
                NonDailyPlanningPeriods[SelectedNonDailyCol - FirstPdColumn + 1]);
            UpdatePlanningSpreadsheet(false, false);
            if (ColumnChanged != null)
            {
                ColumnChanged(this, EventArgs.Empty);
            }
            UpdateColumnStatus();
        }
        #endregion
        private void dbtnAddPayment_DropDownOpened(object sender, EventArgs e)
        {
            DefaultccDroppedDown = true;
        }
        private void dbtnAddPayment_DropDownClosed(object sender, EventArgs e)
        {
            DefaultccDroppedDown = false;
        }
        /// <summary>
        /// The tooltip describes the current cell's category and period, whichever cell is under
        /// the pointer.
        /// </summary>
        private void grdSpreadsheet_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            try
            {
                if (CurrentCategory == null)
                {
                    return;
                }
                e.ToolTipText = CurrentCategory.Category + " " + BudDS.DescribeDateRange(this.StartDate, this.EndDate);
            }
            catch { }
        }
        /// <summary>
        /// Describes the payments in the current cell
        /// </summary>
        string GetList(bool WithMSg)
        {
            try
            {
                if (CurrentCategory == null)
                {
                    return "";
                }
                string strList = "";
                int iCount = 0;
                float fltTotal = 0;
                foreach (DataRowView drv in ctlPaymentActualSpreadsheet.bscTranDetail)
                {
                    BudDS.TranDetailRow tdr = (BudDS.TranDetailRow)drv.Row;
                    string strLine = " payment";
                    if (tdr.IsConfirmed)
                    {
                        strLine = "Confirmed " + strLine;
                    }
                    else if (tdr.IsOverDue)
                    {
                        strLine = "Overdue " + strLine;
                    }
                    else if (tdr.IsCarryOver)
                    {
                        // Carry-over rows replace the whole " payment" label instead of prefixing
                        // it.
                        strLine = "Carry-over";
                        if (tdr.CategoryRow.CategoryType == ECategoryType.LongCarryOver)
                        {
                            strLine += " long";
                        }
                        else
                        {
                            strLine += " short";
                        }
                    }
                    else
                    {
                        strLine = "Planned " + strLine;
                    }
                    if (!dailyCashflow)
                    {
                        strLine = tdr.TranDate.ToString(BudDS.DateFormat) + " " + strLine;
                    }
                    strLine = strLine + " " + CurrentDS.Currency + tdr.Amount.ToString("#,##0.00");
                    iCount++;
                    fltTotal += tdr.Amount;
                    strList = strList + strLine + "\n";
                }
                foreach (DataRowView drv in ctlpaymentForecastGrid.bscForecast)
                {
                    BudDS.ForecastRow fr = (BudDS.ForecastRow)drv.Row;
                    string strLine = "Forecast payment";
                    if (!dailyCashflow)
                    {
                        strLine = fr.TranDate.ToString(BudDS.DateFormat) + " " + strLine;
                    }
                    strLine = strLine + " " + CurrentDS.Currency + fr.Amount.ToString("#,##0.00");
                    iCount++;
                    fltTotal += fr.Amount;
                    strList = strList + strLine + "\n";
                }
                if (iCount == 1)
                {
                    strList = iCount.ToString() + " payment: \n" + strList;
                }
                else
                {
                    strList = iCount.ToString() + " payments: Total " + CurrentDS.Currency
                        + fltTotal.ToString("#,##0.00") + "\n" + strList;
                }
                if (WithMSg)
                {
                    strList += "\n\n(This list is also visible by hovering over the number of payments, in the function bar.)";
                }
                else
                {
                    strList = CurrentCategory.Category + ": " + BudDS.DescribeDateRange(this.StartDate, this.EndDate)
                        + "\n" + strList;
                }
                return strList;
            }
            catch { }
            return "";
        }
        /// <summary>
        /// Removes the same seven dataset handlers SetData added, so the dataset no longer keeps
        /// references to this control. Column layout is saved only in the non-daily view, where the
        /// columns are periods.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (CurrentDS != null)
            {
                CurrentDS.Transaction.OnTransactionChanged -= Transaction_OnChanged;
                CurrentDS.Settings.ShowNetBalanceChanged -= Transaction_OnChanged;
                CurrentDS.Schedule.OnScheduleChanged -= Transaction_OnChanged;
                CurrentDS.Settings.EndDateChanged -= Transaction_OnChanged;
                CurrentDS.Settings.StartDateChanged -= Transaction_OnChanged;
                CurrentDS.Category.OnCategoryChanged -= Category_OnChanged;
                CurrentDS.Heading.OnHeadingChanged -= Category_OnChanged;
            }
            try
            {
                if (!dailyCashflow)
                {
                    Properties.Settings.Default.PlanningColumns = Utils.SaveColumns(grdSpreadsheet);
                }
            }
            catch { }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
