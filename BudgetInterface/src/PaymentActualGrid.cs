/*
 * Shows the TranDetail rows of a BudDS dataset in a grid bound through bscTranDetail, and runs the
 * toolbar, keyboard and context-menu actions on those payments: add, edit, copy, delete, delay,
 * move by a day, reduce, confirm, match and subtract. SetData has to run first, because it binds
 * every binding source to the dataset, hooks the dataset events, picks the sort and applies the
 * first date filter; most other members return early while CurrentDS is null. Filtering is built
 * from four separate pieces (date, account, category, other) that UpdateFilterString joins and
 * applies in one step while the grid is briefly unbound. The UpdateEnabled flag gates UpdateUI,
 * which recomputes button states and column read-only flags from the current row, and
 * currentDetail records the row last processed so repeated calls do nothing. Matching spans
 * several user gestures: StartMatch stores TranBeingMatched and MatchAction, a click or Home then
 * calls FinishMatch and DoMatch, and Escape calls StopMatch.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.Specialized;
using BudgetBusiness;
using BudgetInterface.Properties;

namespace BudgetInterface
{
    public partial class PaymentActualGrid : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Public field behind CurrentCategory. Code that writes the field directly, as
        /// UpdateCategoryFilter and AddDetail do, bypasses the setter, so the TranDetail CategoryID
        /// default value is not updated on those paths.
        /// </summary>
        public BudDS.CategoryRow currentCategory;
        /// <summary>
        /// Holds the row that UpdateUI last processed. UpdateUI returns at once while this equals
        /// CurrentRow, so code that needs the buttons recomputed for the same row sets it to null
        /// first, as the UpdateEnabled setter, EditPayment and Confirm do.
        /// </summary>
        private BudDS.TranDetailRow currentDetail = null;
        /// <summary>
        /// Set by SetData and used for images, help forwarding and status text; IsLoaded reports
        /// whether it has been set.
        /// </summary>
        private FrmMain MainForm;
        /// <summary>
        /// True after ConnectData(true) has added the dataset handlers. A second connect removes
        /// them first, so each handler stays attached once.
        /// </summary>
        private bool Connected = false;
        /// <summary>
        /// Captured in CellBeginEdit so that CellEndEdit works on the row whose cell was edited,
        /// even after EndEdits has committed the change and the current row may have moved.
        /// </summary>
        private BudDS.TranDetailRow DetailEdited;

        /// <summary>
        /// Accounts selected by the host, passed in through UpdateAccountFilter. AddDetail falls
        /// back to the first entry when a new payment's account is not in the list, and EditPayment
        /// warns when a new payment ends up outside it.
        /// </summary>
        private List<BudDS.AccountRow> AccountList;
        /// <summary>
        /// Inclusive start of the shown date window, set by UpdateDateFilter; DateTime.MinValue
        /// means the filter has no lower bound.
        /// </summary>
        public DateTime StartDate;
        /// <summary>
        /// Exclusive end of the shown date window; DateTime.MaxValue means the filter has no upper
        /// bound.
        /// </summary>
        public DateTime ExclEndDate;

        /// <summary>
        /// Only the value 1 lets UpdateBalanceColumn show the running balance column; SetData and
        /// SetBalanceCol set it.
        /// </summary>
        private int balanceColumn = 0;
        /// <summary>
        /// Gate for UpdateUI and for the RowEnter and CurrentChanged handlers; written through the
        /// UpdateEnabled property so that turning it on also refreshes headers, column visibility
        /// and buttons.
        /// </summary>
        private bool updateEnabled = false;
        /// <summary>
        /// Image shown in the status column for regular unconfirmed payments whose Reference is
        /// "remind" and that are due within 14 days; SetData loads it.
        /// </summary>
        private Image ExclamationImage;
        /// <summary>
        /// The date part of the row filter, built by UpdateDateFilter as a DataView expression on
        /// TranDate.
        /// </summary>
        private string strDateFilter = "";
        /// <summary>
        /// The category part of the row filter. AddDetail also checks it for "=" to decide whether
        /// the new payment's account should follow its category.
        /// </summary>
        private string strCategoryFilter = "";
        /// <summary>
        /// The free-form part of the row filter. While it is non-empty the running balance column
        /// stays hidden.
        /// </summary>
        private string strOtherFilter = "";
        /// <summary>
        /// The account part of the row filter. AddDetail looks for "CategoryID =" in it as a second
        /// trigger for applying the category's account.
        /// </summary>
        private string strAccountFilter = "";
        /// <summary>
        /// Title of the selected accounts, passed on to FrmDelayNonReg.
        /// </summary>
        private string AccountTitle = "";

        /// <summary>
        /// AddDetail uses this value when it is called with AccountID -1. It only changes when
        /// UpdateAccountFilter is given an account whose AccountGroup is 0.
        /// </summary>
        private short DefaultAccountID = -1; // used when refreshing an existing screen with a different account
        /// <summary>
        /// Backing field for AllowEdits; the setter also hides Add and Confirm and makes the whole
        /// grid read-only.
        /// </summary>
        private bool allowEdits = true;
        private bool showBudget = true;
        private bool showHelp = true;
        /// <summary>
        /// When false, SetData paints the four 3-pixel edge panels with the history color; when
        /// true, UpdateDateFilter colors them from the date window.
        /// </summary>
        private bool showBorder = false;
        /// <summary>
        /// When true, AddDetail takes the payment type and category from the current category and
        /// may apply the category's account.
        /// </summary>
        private bool defaultFromCategory = true;
        /// <summary>
        /// Raised while SetupColumns applies a saved layout, so the width and display-index
        /// handlers do not save a half-applied layout or notify the other grids.
        /// </summary>
        private bool IsSettingUpColumns = false;
        /// <summary>
        /// Set when a category or heading changes while updates are disabled. The UpdateEnabled
        /// setter then rebuilds the category list instead of rebuilding it during the change.
        /// </summary>
        private bool CategoryChanged = false;
        /// <summary>
        /// When true, SetData sorts by category plus description and ignores reverseSort.
        /// </summary>
        private bool categorySort = false;
        /// <summary>
        /// When false, width and column-order changes are neither saved nor announced to other
        /// instances.
        /// </summary>
        private bool saveColumnsSettings = true;
        /// <summary>
        /// When true, SetData starts with the newest-first date sort.
        /// </summary>
        private bool reverseSort = true;
        /// <summary>
        /// Together with a subscribed ShowMenuDatesChanged handler, lets the context menu offer the
        /// "List old payments" and "List future payments" toggles.
        /// </summary>
        private bool showMenuDates = false;
        /// <summary>
        /// SetData shows the "Delay All" button only when this is true and the dataset is in
        /// history mode.
        /// </summary>
        private bool showDelayAll = false;
        /// <summary>
        /// Static, so every instance shares one event. Each constructor subscribes
        /// Columns_OnChanged, so a layout saved by one grid is reloaded by the others; the handler
        /// ignores the instance that raised it.
        /// </summary>
        public static event EventHandler ColumnWidthsChanged;
        /// <summary>
        /// The host carries out the delay. SetData shows btnDelay only when a handler is already
        /// attached at that point.
        /// </summary>
        public event TranDetailAddedEventHandler TranDetailToBeDelayed;
        public event TranDetailAddedEventHandler TranDetailToBeSeparated;
        public event TranDetailAddedEventHandler ViewBudget;
        public event EventHandler PaymentHelpRequested;
        public event EventHandler ShowMenuDatesChanged;
        /// <summary>
        /// UpdateEnable and UpdateDisable are raised around bulk changes and modal dialogs so the
        /// host can pause and then resume its own refreshing.
        /// </summary>
        public event EventHandler UpdateEnable;
        public event EventHandler UpdateDisable;
        public event EventHandler Preview;
        public event EventHandler ByPeriodCHanged;
        public event CategorySelectEventHandler CategorySelect;
        public event CategorySelectEventHandler vsHistory;
        /// <summary>
        /// Scroll position saved by ShowHideData(false) and restored on show; -1 means there is
        /// nothing to restore.
        /// </summary>
        private int HideShowRow = -1;

        // matching variables
        private string RememberedSort = "";
        /// <summary>
        /// Grid column that was sorted when RememberSort ran; RestoreSort re-sorts by it before
        /// putting the sort string back.
        /// </summary>
        private DataGridViewColumn RemeemberedSortCol;
        /// <summary>
        /// Non-null while a match or subtract is in progress. It is the first row the user picked;
        /// FinishMatch pairs it with the row clicked next.
        /// </summary>
        private BudDS.TranDetailRow TranBeingMatched = null;
        /// <summary>
        /// Match_with makes DoMatch merge the two rows; Budget_reduced makes it subtract the
        /// payment from the budgeted row. It also chooses the wording of the prompts.
        /// </summary>
        private EImportAction MatchAction;
        /// <summary>
        /// Row whose cells 2 to 9 RowEnter last highlighted, so the next RowEnter can reset their
        /// style.
        /// </summary>
        private DataGridViewRow PreviousRow;
        /// <summary>
        /// Highlight style that RowEnter applies to part of the current row; the constructor builds
        /// it once.
        /// </summary>
        private DataGridViewCellStyle styHighlight;
        /// <summary>
        /// Cleared by mouse, key and click handlers and by UpdateFilterString.
        /// </summary>
        BudDS.TranDetailRow GotoRow = null;

        /// <summary>
        /// Builds the designer controls, applies the saved column layout, subscribes to layout
        /// changes made by other instances, and sets up the highlight style. No data is bound until
        /// SetData runs.
        /// </summary>
        public PaymentActualGrid()
        {
            InitializeComponent();
            // Applies the column widths and order stored in settings before any data is bound.
            SetupColumns();
            ColumnWidthsChanged += new EventHandler(Columns_OnChanged);

            styHighlight = new DataGridViewCellStyle();
            styHighlight.BackColor = SystemColors.Highlight;
            styHighlight.ForeColor = Color.White;

            // Gives the empty area below the last row the same color as the rows themselves, which
            // is the RowTemplate back color set in the designer.
            grdTranSimple.BackgroundColor = grdTranSimple.RowTemplate.DefaultCellStyle.BackColor;
            UI.GrayReadonlyColumns(grdTranSimple);

        }

        /// <summary>
        /// Changes the balance column's header and tooltip. UpdateAccountFilter later overwrites
        /// the header with "Balance: " plus the account title.
        /// </summary>
        public void SetBalanceName(string Name, string ToolTipText)
        {
            this.colSelectedBalance.HeaderText = Name;
            this.colSelectedBalance.ToolTipText = ToolTipText;
        }

        /// <summary>
        /// True once SetData has stored the main form.
        /// </summary>
        public bool IsLoaded
        {
            get { return (this.MainForm != null); }
        }
        public bool ShowMenuDates
        {
            get { return showMenuDates; }
            set { showMenuDates = value; }
        }
        /// <summary>
        /// Unbinds the grid to hide the rows and rebinds it to show them again, keeping the scroll
        /// position across the gap. With no DataSource the grid also stops reacting to changes in
        /// the data.
        /// </summary>
        public void ShowHideData(bool show)
        {
            if (show)
            {
                this.grdTranSimple.DataSource = this.bscTranDetail;
                try
                {
                    // Restores the scroll position saved on hide. Assigning an index beyond the
                    // current rows throws, and the empty catch then leaves the grid scrolled
                    // wherever rebinding put it.
                    if ((this.HideShowRow != -1) && (this.grdTranSimple.FirstDisplayedScrollingRowIndex != this.HideShowRow))
                        this.grdTranSimple.FirstDisplayedScrollingRowIndex = this.HideShowRow;
                }
                catch { }
            }
            else
            {
                this.HideShowRow = this.grdTranSimple.FirstDisplayedScrollingRowIndex;
                this.grdTranSimple.DataSource = null;
            }
        }
        /// <summary>
        /// Main setup: binds every binding source to ds, hooks the dataset events, chooses the
        /// sort, sets images and border colors, applies the first date filter and finally enables
        /// updates. It can be called again with a new dataset, because ConnectData(true) removes
        /// the old handlers first.
        /// </summary>
        public void SetData(FrmMain mainForm, BudDS ds, DateTime StartDate, DateTime ExclEndDate,
            bool ShowReduce, int BalanceColumn, string DelayText, bool DefaultFromCategory)
        {
            this.CurrentDS = ds;
            // In planning mode, replaces the designer's Delay tooltip with wording that names
            // tomorrow first.
            if (!ds.HistoryMode)
                this.btnDelay.ToolTipText = "Delay this payment until tomorrow, or next pay period";

            this.MainForm = mainForm;
            // Runs the ShowBudget setter again now that CurrentDS is set; the setter returns early
            // while CurrentDS is null, so the budget buttons' visibility would otherwise not be
            // worked out.
            this.ShowBudget = this.ShowBudget;
            this.DefaultFromCategory = DefaultFromCategory;
            this.balanceColumn = BalanceColumn;
            this.ExclamationImage = UI.imageList.Images[14];
            this.btnDelayNonReg.Visible = (this.showDelayAll && this.CurrentDS.HistoryMode);

            this.bscAccountTransaction.DataSource = ds;
            this.bscPaymentTypeTransaction.DataSource = ds;
            // Fills the category combo from the new dataset and picks a default category before
            // the detail rows are bound.
            this.UpdateCategoryList();
            this.bscTranDetail.DataSource = ds;
            this.bscPaymentSource.DataSource = ds;
            this.bscPaymentAccount.DataSource = ds;
            this.bscPaymentStatus.DataSource = ds;
            this.bscPaymentParty.DataSource = ds;
            this.bscCategoryType.DataSource = ds;
            this.bscPeriodicities.DataSource = ds;

            // Hooks CurrentChanged and the dataset's category, heading and DisableGrid events.
            // Calling it again does not add a second set of handlers.
            this.ConnectData(true);


            // Forgets any scroll position saved for the previous data.
            this.HideShowRow = -1;
            // Picks the starting sort. The reversed form adds " desc" to every key, for example
            // "TranDate,IsAdjustment" becomes "TranDate desc,IsAdjustment desc", so rows are
            // newest first with ties broken by the same keys.
            if ((this.categorySort == true))
                bscTranDetail.Sort = "categoryplusdescription";
            else if (this.reverseSort)
                bscTranDetail.Sort = "TranDate,IsAdjustment,NotConfirmed,DueOrTrandate,TranID,DetailID".Replace(",", " desc,") + " desc";
            else 
                bscTranDetail.Sort = "TranDate,IsAdjustment,NotConfirmed,DueOrTrandate,TranID,DetailID";

            btnCopy.Image = UI.imageList.Images[20];
            btnPrint.Image = UI.imageList.Images[19];
            cmnuCopyGrid.Image = MainForm.copyToolStripMenuItem.Image ;
            cmnyuPreviewGrid.Image = MainForm.printPreviewToolStripButton.Image;
            grdTranSimple.Columns[0].Frozen = true;

            Color clr = UI.HistoryColor;
            // With no date-driven border, all four edge panels take the history color;
            // UpdateDateFilter recolors them only when showBorder is true.
            if (showBorder == false)
            {
                panel1.BackColor = UI.HistoryColor;
                panel2.BackColor = panel1.BackColor;
                panel3.BackColor = panel1.BackColor;
                panel4.BackColor = panel1.BackColor;
            }

            this.UpdateBalanceColumn();
            this.AmountIn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.AmountOut.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colSelectedBalance.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.btnDelay.Image = this.btnNext.Image;
            this.btnDelayNonReg.Image = this.btnDelay.Image;
            // The Delay button only makes sense when the host handles TranDetailToBeDelayed, so it
            // is shown only if a handler is attached before SetData.
            this.btnDelay.Visible = (TranDetailToBeDelayed != null);
            this.btnReduce.Visible = ShowReduce;
            // The filter is applied before updates are enabled, so the UpdateUI calls inside
            // UpdateFilterString return early; the next line turns updates on and recomputes the
            // buttons once. Future rows are allowed only when the window ends after today.
            this.UpdateDateFilter(StartDate, ExclEndDate, ExclEndDate > DateTime.Today);
            this.UpdateEnabled = true;
            this.IsConfirmed.Image = this.btnConfirm.Image;
            // With a null NullValue, status cells that have no image show nothing instead of the
            // image column's default placeholder.
            this.IsConfirmed.DefaultCellStyle.NullValue = null;
            this.AmountIn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.AmountOut.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Adds (true) or removes (false) the handlers that tie the control to the dataset and to
        /// the current row. Connecting while already connected removes the handlers first, so each
        /// stays attached once. Dispose calls the disconnect path, which also removes this
        /// instance's ColumnWidthsChanged handler.
        /// </summary>
        private void ConnectData(System.Boolean connect)
        {
            if (connect)
            {
                if (this.Connected)
                    this.ConnectData(false);

                this.Connected = true;
                this.bscTranDetail.CurrentChanged += new System.EventHandler(this.bscTranDetail_CurrentChanged);
                this.CurrentDS.Category.OnCategoryChanged += new EventHandler(this.Categories_OnChanged);
                this.CurrentDS.Heading.OnHeadingChanged += new EventHandler(this.Categories_OnChanged);
                this.CurrentDS.TranDetail.DisableGrid += new EventHandler(OnDisableGrid);
            }
            else
            {
                this.Connected = false;
                // Connected is cleared before this check, so a disconnect without a dataset still
                // leaves the control marked as not connected.
                if (this.CurrentDS == null)
                    return;
                PaymentActualGrid.ColumnWidthsChanged -= new EventHandler(Columns_OnChanged);
                this.bscTranDetail.CurrentChanged -= new System.EventHandler(this.bscTranDetail_CurrentChanged);
                this.CurrentDS.Category.OnCategoryChanged -= new EventHandler(this.Categories_OnChanged);
                this.CurrentDS.Heading.OnHeadingChanged -= new EventHandler(this.Categories_OnChanged);
                this.CurrentDS.TranDetail.DisableGrid -= new EventHandler(OnDisableGrid);
            }
        }

        /// <summary>
        /// Scrolls the grid back to its leftmost column.
        /// </summary>
        public void ResetScroll()
        {
            this.grdTranSimple.HorizontalScrollingOffset = 0;
        }

        /// <summary>
        /// Switches the balance column mode and recomputes whether the column is visible; does
        /// nothing when the mode is unchanged.
        /// </summary>
        public void SetBalanceCol(int col)
        {
            if (this.balanceColumn == col)
            {
                return;
            }
            this.balanceColumn = col;
            this.UpdateBalanceColumn();
        }

        // As the default sort is by date, we want to remember when sorting by other columns
        public void RememberSort()
        {
            // An empty sort is not stored, so an earlier remembered sort survives it.
            if (this.bscTranDetail.Sort == "")
                return;
            this.RememberedSort = this.bscTranDetail.Sort;
            this.RemeemberedSortCol = this.grdTranSimple.SortedColumn;
        }
        /// <summary>
        /// Puts back the sort saved by RememberSort. It first sorts the grid by the remembered
        /// column ascending, which raises Sorted and can rewrite bscTranDetail.Sort, then reapplies
        /// the saved string to recover the direction and the secondary keys. It does nothing if no
        /// sort was ever remembered.
        /// </summary>
        public void RestoreSort()
        {
            if (this.RememberedSort == "")
                return;
            if (this.grdTranSimple.SortedColumn != this.RemeemberedSortCol)
            {
                this.grdTranSimple.Sort(this.RemeemberedSortCol, ListSortDirection.Ascending);
            }
            if (this.bscTranDetail.Sort != this.RememberedSort)
                this.bscTranDetail.Sort = this.RememberedSort;
        }

        /// <summary>
        /// Loads the saved column layout into the grid. SetupGridColumns can replace the collection
        /// it is given, so the result is written back to settings.
        /// </summary>
        private void SetupColumns()
        {
            this.IsSettingUpColumns = true;
            StringCollection strs = Settings.Default.ActualGridColumns;
            Utils.SetupGridColumns(this.grdTranSimple, ref strs);
            Settings.Default.ActualGridColumns = strs;
            this.IsSettingUpColumns = false;
        }

        /// <summary>
        /// Rebuilds the category drop-down from the dataset. If there is no current category, or it
        /// has been deleted, it falls back to the expense category through the CurrentCategory
        /// setter, which also updates the default CategoryID for new rows.
        /// </summary>
        private void UpdateCategoryList()
        {
            if (this.CurrentDS == null) 
                return ;
            colCategoryID.DataSource = this.CurrentDS.Category.GetComboList(false, true, true, true);
            colCategoryID.ValueMember = "CategoryID";
            colCategoryID.DisplayMember = "Text";
            if ((this.currentCategory == null) || (this.currentCategory.RowState == DataRowState.Deleted))
                this.CurrentCategory = this.CurrentDS.Category.GetCategoryOfPaymentType(EPaymentType.Expenses);
            // The list is now current, so a deferred rebuild is no longer needed.
            this.CategoryChanged = false;
        }

        public bool ShowBorder
        {
            get { return this.showBorder; }
            set { this.showBorder = value; }
        }

        public bool ReverseSort
        {
            get { return this.reverseSort; }
            set { this.reverseSort = value; }
        }

        public bool CategorySort
        {
            get { return this.categorySort; }
            set { this.categorySort = value; }
        }
        /// <summary>
        /// Read-only mode hides Add and Confirm and locks every grid cell; other buttons keep the
        /// states UpdateUI gives them.
        /// </summary>
        public bool AllowEdits
        {
            get { return this.allowEdits; }
            set { this.allowEdits = value; this.btnAdd.Visible = value; this.btnConfirm.Visible = value; this.grdTranSimple.ReadOnly = (value == false); }
        }
        /// <summary>
        /// The two budget buttons are shown one at a time, and only while value is true and a
        /// ViewBudget handler exists: "vs Budget" when the SHowVsHistory setting is on and the
        /// dataset is in history mode, "Edit Budget" otherwise. The new value is not stored while
        /// CurrentDS is null.
        /// </summary>
        public bool ShowBudget
        {
            get { return this.showBudget; }
            set
            {
                if (this.CurrentDS == null)
                    return;
                this.btnvsBudget.Visible = ((this.ViewBudget != null) && (value != false) && (Properties.Settings.Default.SHowVsHistory && this.CurrentDS.HistoryMode));
                this.btnBudget.Visible = ((this.ViewBudget != null) && (value != false) && ((!Properties.Settings.Default.SHowVsHistory) || (!this.CurrentDS.HistoryMode)));
                this.showBudget = value;
            }
        }

        public bool ShowHelp
        {
            get { return this.showHelp; }
            set { this.showHelp = value; }
        }
        public int Count
        {
            get
            {
                return this.bscTranDetail.Count;
            }
        }

        /// <summary>
        /// Setting true refreshes headers, date formats and column visibility from the dataset and
        /// settings, then forces UpdateUI to recompute the buttons for the current row. Setting
        /// false only clears currentDetail, so the next enable is not skipped by UpdateUI's
        /// same-row check.
        /// </summary>
        public bool UpdateEnabled
        {
            get
            {
                return this.updateEnabled;
            }
            set
            {
                this.updateEnabled = value;
                if (this.CurrentDS == null)
                    return;
                if (value)
                {
                    // The amount headers take the dataset's currency symbol, for example "$ In"
                    // and "$ Out".
                    AmountIn.HeaderText = CurrentDS.Currency + " In";
                    AmountOut.HeaderText = CurrentDS.Currency + " Out";
                    // Going through the property setter moves CurrentCategory to the current row's
                    // category; the field is then cleared below so UpdateUI does not return early.
                    this.CurrentDetail = this.CurrentRow;
                    // Adds the weekday to the dataset's date format, so dates show with a short
                    // day name.
                    this.colDueDate.DefaultCellStyle.Format = BudDS.DateFormat + " ddd";
                    this.colTrandateSimple.DefaultCellStyle.Format = BudDS.DateFormat + " ddd";
                    this.DetailDescription.Visible = Settings.Default.ShowSplits;
                    this.colSplit.Visible = Settings.Default.ShowSplits;
                    // Import text is shown only in the full version, in history mode, and when the
                    // window starts no later than today.
                    this.colImportText.Visible = FrmMain.FullVersion && this.CurrentDS.HistoryMode && (this.StartDate <= DateTime.Today);
                    this.PartyID.Visible = Settings.Default.Payees;
                    this.colAccountSimple.Visible = Settings.Default.AllowMultipleAccounts;
                    this.AssignCurrentCategory();
                    this.currentDetail = null;
                    this.UpdateUI();
                    // Carries out a category-list rebuild that Categories_OnChanged put off while
                    // updates were disabled.
                    if (CategoryChanged)
                        this.UpdateCategoryList();
                    this.grdTranSimple.Focus();
                    if (this.CurrentDS.HistoryMode)
                        this.btnvsBudget.Text = "vs Budget";
                    else
                        this.btnvsBudget.Text = "Budget";
                    this.color.Visible = Properties.Settings.Default.UseColorCoding;
                }
                else
                {
                    this.currentDetail = null;
                }

            }
        }

        
        /// <summary>
        /// Returns the TranDetailRow under the binding source's current position, or null when
        /// nothing is current or the current item cannot be cast, since any exception is caught.
        /// </summary>
        public BudDS.TranDetailRow CurrentRow
        {
            get
            {
                try
                {
                    if (this.bscTranDetail.Current == null)
                        return null;
                    else
                        return (BudDS.TranDetailRow)((DataRowView)this.bscTranDetail.Current).Row;
                }
                catch
                {
                    return null;
                }
            }
        }
        
        public DataGridView DataGrid
        {
            get
            {
                return this.grdTranSimple;
            }
        }
        /// <summary>
        /// The shown window as a DateRange, from StartDate to the exclusive ExclEndDate.
        /// </summary>
        public DateRange DateRange
        {
            get
            {
                return new DateRange(this.StartDate, this.ExclEndDate);
            }
        }
        /// <summary>
        /// Sums the rows in the current filtered view. A row is counted if it is dated no later
        /// than the day after PlanningDate, or if its LongCOStatus is 1 at any date. Rows with
        /// LongCOStatus 1 go only into TotalInAcc or TotalOutAcc; all other counted rows go into
        /// TotalIn or TotalOut and the return value. Positive amounts are in; zero and negative
        /// amounts are out.
        /// </summary>
        public float TotalAmount(out float TotalIn, out float TotalOut, out short Count, 
            out float TotalInAcc, out float  TotalOutAcc)
        {
            float retVal = 0;
            TotalIn = 0;
            TotalOut = 0;
            TotalInAcc = 0;
            TotalOutAcc = 0;
            Count = 0;
            foreach (DataRowView drv in this.bscTranDetail)
            {
                BudDS.TranDetailRow tr = (BudDS.TranDetailRow)drv.Row;
                // Example with the planning date on day 10: +100 on day 5 and -40 on day 11 both
                // pass (day 11 is not after day 10 plus one), and -30 on day 20 with LongCOStatus
                // 1 also passes. Result: TotalIn 100, TotalOut -40, TotalOutAcc -30, return 60,
                // Count 3.
                if ((tr.TranDate <= CurrentDS.PlanningDate.AddDays(1)) || tr.LongCOStatus == 1)
                {
                    if (tr.Amount > 0)
                    {
                        if (tr.LongCOStatus == 1)
                            TotalInAcc += tr.Amount;
                        else
                        {
                            TotalIn += tr.Amount;
                            retVal += tr.Amount;
                        }
                    }
                    else
                    {
                        if (tr.LongCOStatus == 1)
                            TotalOutAcc += tr.Amount;
                        else
                        {
                            TotalOut += tr.Amount;
                            retVal += tr.Amount;
                        }
                    }
                    Count++;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Ignores null values and a missing dataset. For categories that are not transfers, it
        /// also makes the category the default CategoryID for new TranDetail rows; a transfer
        /// category leaves the previous default in place.
        /// </summary>
        public BudDS.CategoryRow CurrentCategory
        {
            get
            {
                return this.currentCategory;
            }
            set
            {
                if (value == null) 
                    return ;
                if (this.CurrentDS == null) 
                    return ;

                this.currentCategory = value;

                if (!value.IsTransfer)
                    this.CurrentDS.TranDetail.CategoryIDColumn.DefaultValue = value.CategoryID;
            }
        }
        
		
        /// <summary>
        /// Setting a row with a category also moves CurrentCategory to that category, which updates
        /// the default CategoryID for new rows.
        /// </summary>
        private BudDS.TranDetailRow CurrentDetail
        {
            get
            {
                return this.currentDetail;
            }
            set
            {
                this.currentDetail = value;
                if ((value != null) && (!value.IsCategoryIDNull()))
                    this.CurrentCategory = value.CategoryRow;
            }
        }

        /// <summary>
        /// When false, changes to column width and order are neither saved nor sent to other
        /// instances.
        /// </summary>
        public bool SaveColumnSettings
        {
            get
            {
                return this.saveColumnsSettings;
            }
            set
            {
                this.saveColumnsSettings = value;
            }
        }
        public bool ShowDelayAll
        {
            get { return this.showDelayAll; }
            set { this.showDelayAll = value; }
        }

        public bool DefaultFromCategory
        {
            get { return this.defaultFromCategory; }
            set { this.defaultFromCategory = value; }
        }
        /// <summary>
        /// Write-only; replaces the Delay button's tooltip.
        /// </summary>
        public string DelayText
        {
            set { this.btnDelay.ToolTipText = value; }
        }

        /// <summary>
        /// Same as the six-argument overload with UpdateNow true, so the combined filter is applied
        /// at once.
        /// </summary>
        public void UpdateAccountFilter(string strFilter, string AccountTitle, List<BudDS.AccountRow> Accounts, string strAccountTitle, 
                    BudDS.AccountRow ac)
        {
            UpdateAccountFilter(strFilter, AccountTitle, Accounts, strAccountTitle, ac, true);
        }

        /// <summary>
        /// Stores the account filter, title and account list, labels the balance column, and
        /// decides whether the interest column is shown and the balance column can be edited. When
        /// UpdateNow is false the new filter waits for the next UpdateFilterString.
        /// </summary>
        public void UpdateAccountFilter(string strFilter, string AccountTitle, List<BudDS.AccountRow> Accounts, string strAccountTitle, 
                    BudDS.AccountRow ac, bool UpdateNow)
        {
            this.strAccountFilter = strFilter;
            this.AccountTitle = AccountTitle;
            this.AccountList = Accounts;
            this.colSelectedBalance.HeaderText = "Balance: " + strAccountTitle;
            if (UpdateNow)
                this.UpdateFilterString();

            // Reset first, so any account that is not a debt, a non-group account, or turned-off
            // debt support leaves interest hidden and the balance read-only.
            this.colAmountInterest.Visible = false;
            this.colSelectedBalance.ReadOnly = true;

            if ((ac != null) && (ac.AccountGroup != 0) && Properties.Settings.Default.AllowDebts)
            {
                // For group accounts with debts allowed, a Loan or ReverseMortgage category shows
                // interest, and the balance can be typed only for Loan; OtherSpecify shows
                // interest and allows the balance to be edited.
                if ((ac.CategoryRow.CategoryDebt == ECategoryDebt.Loan) || 
                    (ac.CategoryRow.CategoryDebt == ECategoryDebt.ReverseMortgage))
                {
                    this.colAmountInterest.Visible = true;
                    this.colSelectedBalance.ReadOnly = (ac.CategoryRow.CategoryDebt == ECategoryDebt.ReverseMortgage);
                }
                else if (ac.CategoryRow.CategoryDebt == ECategoryDebt.OtherSpecify)
                {
                    this.colAmountInterest.Visible = true;
                    this.colSelectedBalance.ReadOnly = false;
                }
            }
            // Gray text marks a balance column that cannot be edited.
            if (this.colSelectedBalance.ReadOnly)
                this.colSelectedBalance.DefaultCellStyle.ForeColor = Color.DarkSlateGray;
            else
                this.colSelectedBalance.DefaultCellStyle.ForeColor = Color.Black;

            // Only a non-group account becomes the default for new payments; picking a group keeps
            // the earlier default.
            if ((ac != null) && ac.AccountGroup == 0)
                this.DefaultAccountID = ac.AccountID;
        }

        /// <summary>
        /// Same as the two-argument overload with UpdateNow true.
        /// </summary>
        public void UpdateCategoryFilter(string strFilter)
        {
            UpdateCategoryFilter(strFilter, true);

        }
        /// <summary>
        /// Stores the category filter and makes sure currentCategory is one of the categories it
        /// selects. When the current category is null or not among the matches, the first match is
        /// taken. When nothing matches, indexing the empty result throws and the catch leaves
        /// currentCategory unchanged. The field is written directly, so the default CategoryID for
        /// new rows is not changed here.
        /// </summary>
        public void UpdateCategoryFilter(string strFilter, bool UpdateNow)
        {
            this.strCategoryFilter = strFilter;
            if (this.CurrentDS == null) 
                return;
            try
            {
                bool found = false;
                if (this.currentCategory == null)
                    this.currentCategory = (BudDS.CategoryRow)CurrentDS.Category.Select(strFilter)[0];
                else
                {
                    foreach (DataRow dr in CurrentDS.Category.Select(strFilter))
                    {
                        BudDS.CategoryRow ct = (BudDS.CategoryRow)dr;
                        if (ct == this.currentCategory)
                            found = true;
                    }
                }
                if (!found)
                    this.currentCategory = (BudDS.CategoryRow)CurrentDS.Category.Select(strFilter)[0];
            }
            catch { }
            if (UpdateNow)
                this.UpdateFilterString();
        }

        public void UpdateOtherFilter(string strFilter)
        {
            UpdateOtherFilter(strFilter, true);

        }
        /// <summary>
        /// Stores the free-form filter part; while it is non-empty, UpdateBalanceColumn hides the
        /// running balance.
        /// </summary>
        public void UpdateOtherFilter(string strFilter, bool UpdateNow)
        {
            this.strOtherFilter = strFilter;
            if (UpdateNow)
                this.UpdateFilterString();
        }

        /// <summary>
        /// Same as the four-argument overload with UpdateNow true.
        /// </summary>
        public void UpdateDateFilter(DateTime StartDate, DateTime ExclEndDate, bool AllowFuture)
        {
            this.UpdateDateFilter(StartDate, ExclEndDate, true, AllowFuture);
        }

        /// <summary>
        /// Shows or hides the "List future payments" item and ticks both date items from the
        /// dataset flags that belong to the parent form. It does nothing until the control has a
        /// parent form. "List future payments" is ticked when the form is not limited to today, and
        /// the accounting form always hides it.
        /// </summary>
        private void UpdateShowMenuDates()
        {
            if (this.ParentForm == null)
                return;
            cmnulistPaymentsAfter.Visible = ((this.ShowMenuDates) && (this.ExclEndDate > DateTime.Today) && (this.ShowMenuDatesChanged != null));
            if (this.CurrentDS == null)
                return;
            if (this.ParentForm.Name == "FrmTracking")
            {
                this.cmnuListBefore.Checked = this.CurrentDS.TrackingShowAllHistory;
                this.cmnulistPaymentsAfter.Checked = !this.CurrentDS.TrackingShowTodayOnly;
            }
            if (this.ParentForm.Name == "frmAccounting")
            {
                this.cmnuListBefore.Checked = this.CurrentDS.AccountingShowAllHistory;
                this.cmnulistPaymentsAfter.Checked = !this.CurrentDS.AccountingShowTodayOnly;
                this.cmnulistPaymentsAfter.Visible = false;
            }
        }
        /// <summary>
        /// Builds the date part of the filter from the window and applies it unless UpdateNow is
        /// false. Bounds of MinValue or MaxValue are left out, so with both the date filter is
        /// empty. With both bounds set the text is TranDate &gt;='&lt;start&gt;' AND
        /// TranDate&lt;'&lt;end&gt;', with dates written as "dd MMM yyyy". It also sets menu
        /// visibility, border color and whether Match and Subtract are shown.
        /// </summary>
        public void UpdateDateFilter(DateTime StartDate, DateTime ExclEndDate, bool UpdateNow, bool AllowFuture)
        {
            if (this.CurrentDS == null)
                return;
            this.colImportText.Visible = FrmMain.FullVersion && this.CurrentDS.HistoryMode && (StartDate <= DateTime.Today);
            string s = "";
            this.StartDate = StartDate;
            this.ExclEndDate = ExclEndDate;
            if (StartDate != DateTime.MinValue)
            {
                s = "TranDate >='" + StartDate.ToString("dd MMM yyyy") + "'";
            }
            // "List old payments" is offered only when the window reaches back to today or
            // earlier, menu dates are enabled, and a host handler exists.
            cmnuListBefore.Visible = ((this.ShowMenuDates) && (StartDate <= DateTime.Today) && (this.ShowMenuDatesChanged != null));
            cmnulistPaymentsAfter.Visible = (true == AllowFuture) && ((this.ShowMenuDates) && (this.ShowMenuDatesChanged != null));
            // When the control has a parent form, this recomputes the future item's visibility
            // from ExclEndDate and replaces the AllowFuture-based value set just above.
            this.UpdateShowMenuDates();
            if (ExclEndDate != DateTime.MaxValue)
            {
                if (s != "") s += " AND ";
                s += " TranDate<'" + ExclEndDate.ToString("dd MMM yyyy") + "'";
            }
            this.strDateFilter = s;
            if (UpdateNow)
                this.UpdateFilterString();
            navTranDetail.Refresh();
            // With date-driven borders, the planning color is used only when a track-to date is
            // set, the window ends more than one day after it, and the window starts within the
            // last month; every other case keeps the history color.
            if (showBorder == true)
            {
                Color clr = UI.HistoryColor;
                if (!CurrentDS.CurrentSettings.IsTrackToDateNull())
                {
                    if (ExclEndDate > CurrentDS.CurrentSettings.TrackToDate.AddDays(1))
                    {
                        if (StartDate > DateTime.Today.AddMonths(-1))
                            clr = UI.PlanningColor;
                    }
                }

                panel1.BackColor = clr;
                panel2.BackColor = clr;
                panel3.BackColor = clr;
                panel4.BackColor = clr;

            }
            // Matching and subtracting apply to payments that have already happened, so both
            // buttons are hidden for windows that start after today.
            this.btnMatch.Visible = StartDate <= DateTime.Today;
            this.btnPartPayment.Visible = StartDate <= DateTime.Today;
        }

        /// <summary>
        /// Joins the four filter parts and applies them, trying to keep the current row, the sort
        /// and the current column. If the joined filter equals the one already applied, it returns
        /// at once so position and scroll stay as they are. Afterwards it goes back to the previous
        /// row if it is still visible; otherwise it may jump to the latest confirmed payment or to
        /// the first row.
        /// </summary>
        public void UpdateFilterString()
        {
            // The column to keep the cursor in, defaulting to AmountOut when no cell is current.
            int col = this.grdTranSimple.Columns["AmountOut"].Index;
            if (this.grdTranSimple.CurrentCell != null)
                col = this.grdTranSimple.CurrentCell.ColumnIndex;
            string s = this.bscTranDetail.Sort;
            DataGridViewColumn sc = this.grdTranSimple.SortedColumn;
            string tfs = strDateFilter;
            tfs = BudDS.AddCondition(tfs, strAccountFilter);
            tfs = BudDS.AddCondition(tfs, strOtherFilter);
            tfs = BudDS.AddCondition(tfs, strCategoryFilter);
            if (bscTranDetail.Filter == tfs)
                return;
            BudDS.TranDetailRow tr = this.currentDetail;

            // The grid is unbound while the filter changes. While DataSource is null,
            // bscTranDetail_CurrentChanged skips UpdateUI, so the view is never refreshed
            // half-filtered.
            // Leaves a cell the user has not changed without writing it back, as .NET does (Mono writes it).
            if (!grdTranSimple.IsCurrentCellDirty) grdTranSimple.CancelEdit();
            grdTranSimple.DataSource = null;
            this.GotoRow = null;
            
            // A filter expression the DataView cannot parse throws; the exception is swallowed and
            // the grid is rebound either way.
            try
            {
                bscTranDetail.Filter = tfs;
            }
            catch { }

            grdTranSimple.DataSource = this.bscTranDetail;
            UpdateBalanceColumn();
            if (this.StartDate > DateTime.Today)
                navTranDetail.CountItemFormat = "{0} Planned Payments";
            else
                navTranDetail.CountItemFormat = "{0} Payments";
            // Reapplies the sort captured before the filter change; a failure here is ignored.
            try
            {
                bscTranDetail.Sort = s;
            }
            catch { }

            // If the row that was current has been filtered out, the button states are recomputed
            // for whatever row is now current.
            if (tr != null)
            {
                if (!this.FindDetail(tr, false))
                {
                    tr = null;
                    this.UpdateUI();

                }
            }
            else
                this.UpdateUI();

            // In history mode, with settings present and no surviving row, the selection jumps to
            // the latest confirmed payment.
            if (tr == null && CurrentDS.Settings.Count > 0 && CurrentDS.HistoryMode)
                this.FindLatest();
            else
            {
                try
                {
                    // When the current row has been scrolled to the top, moving the top up three
                    // rows shows up to three rows of context above it, for example top row 10
                    // becomes top row 7. Near row 0 a negative index throws and the catch stops
                    // the adjustment part way.
                    if (grdTranSimple.FirstDisplayedScrollingRowIndex == grdTranSimple.CurrentCell.RowIndex)
                    {
                        grdTranSimple.FirstDisplayedScrollingRowIndex -= 1;
                        grdTranSimple.FirstDisplayedScrollingRowIndex -= 1;
                        grdTranSimple.FirstDisplayedScrollingRowIndex -= 1;
                    }
                }
                catch{}
            }
            // With no current payment, the first row is selected in the remembered column; an
            // empty view throws and is ignored.
            if (currentDetail == null)
            {
                try
                {
                    this.grdTranSimple.CurrentCell = this.grdTranSimple.Rows[0].Cells[col];
                    this.RowEnter(0);
                }
                catch { }

            }
            this.UpdateUI();
        }

        public String TranFilter
        {
            get { return bscTranDetail.Filter; }
        }

        /// <summary>
        /// The running balance only makes sense in date order over an unfiltered account view, so
        /// the column is shown only in balance mode 1, with no free-form filter, and while the grid
        /// is sorted by the date column.
        /// </summary>
        private void UpdateBalanceColumn()
        {
            this.colSelectedBalance.Visible = ((this.balanceColumn == 1) && (this.strOtherFilter == "")
                                        && (this.grdTranSimple.SortedColumn == colTrandateSimple));
        }

        /// <summary>
        /// Sets the category used for new rows and then selects td if it is in the current view.
        /// </summary>
        public void SetCurrentDetail(BudDS.TranDetailRow td, BudDS.CategoryRow CurrentCategory)
        {
            this.CurrentCategory = CurrentCategory;
            this.FindDetail(td, false);
        }
        public void TranDateAltered(DateTime InitialDate, DateTime NewDate)
        {
            MessageBox.Show("The date was altered from "
                + InitialDate.ToString(BudDS.DateFormat)
                + " to " + NewDate.ToString(BudDS.DateFormat)
                + " because it was after the Planning date", "Date change",
                MessageBoxButtons.OK);
        }

        /// <summary>
        /// Creates a new transaction for the current window and selects it, optionally opening the
        /// edit form. It returns null when the window has no start, there is no dataset, or no
        /// category exists while one is required. Most of the work is choosing the date: the
        /// Transaction TranDate default value is moved into the window, then capped at the day
        /// after the planning date, then kept inside the carry-over's range. The result is the new
        /// detail row.
        /// </summary>
        public BudDS.TranDetailRow AddDetail(BudDS.TranDetailRow tdCarry, bool BlankCategory, bool EditNow, bool enableAfter, short AccountID)
        {
            // Only a carry-over can serve as the source for a subtract, so any other row is
            // ignored.
            if ((tdCarry != null) && (!tdCarry.IsCarryOver))
                tdCarry = null;

            if (this.StartDate == DateTime.MaxValue)
                return null;
            if (this.CurrentDS == null) 
                return null;

            BudDS.TranDetailRow td;
            DataColumn c = this.CurrentDS.Transaction.TranDateColumn;
            // A window that contains today counts as history, and out-of-range defaults are then
            // pulled to today instead of to the window edge.
            bool IsHistory = ((StartDate <= System.DateTime.Today) && (this.ExclEndDate > System.DateTime.Today));
            // Example, with today outside a window running from day 10 to day 20 exclusive: a
            // default of day 5 becomes day 10, and a default of day 25 becomes day 19.
            if ((DateTime)c.DefaultValue < StartDate)
            {
                if (IsHistory)
                    c.DefaultValue = System.DateTime.Today;
                else
                    c.DefaultValue = StartDate;
            }
            if ((DateTime)c.DefaultValue >= this.ExclEndDate)
            {
                if (IsHistory)
                    c.DefaultValue = System.DateTime.Today;
                else
                    c.DefaultValue = this.ExclEndDate.AddDays(-1);
            }
            // Continuing the example with the planning date on day 15: day 19 is after it, so the
            // default becomes day 16.
            if ((DateTime)c.DefaultValue > this.CurrentDS.PlanningDate)
                c.DefaultValue = this.CurrentDS.PlanningDate.AddDays(1);
            // A carry-over source pulls the date back to the day before the carry-over's end,
            // provided that end falls after the window start.
            if ((tdCarry != null)
                && ((DateTime)c.DefaultValue >= tdCarry.TransactionRow.EndDate)
                && (tdCarry.TransactionRow.EndDate > StartDate))
                    c.DefaultValue = tdCarry.TransactionRow.EndDate.AddDays(-1);
            // The date also cannot come before the carry-over transaction's own date, as long as
            // that date lies inside the window.
            if ((tdCarry != null)
                && ((DateTime)c.DefaultValue < tdCarry.TransactionRow.TranDate) && (tdCarry.TransactionRow.TranDate < this.ExclEndDate))
                c.DefaultValue = tdCarry.TransactionRow.TranDate;

            if ((CurrentCategory == null) && (!BlankCategory))
            {
                MessageBox.Show("You need to create categories, before adding", "Add");
                return null;
            }

            // When the selected row is a carry-over, the date is kept within that row's range from
            // its TranDate up to, but not including, its transaction's EndDate.
            bool CarryOver = ((currentDetail != null) && (currentDetail.IsCarryOver));

            if (CarryOver)
            {
                if (((DateTime)CurrentDS.Transaction.TranDateColumn.DefaultValue < currentDetail.TranDate)
                    || ((DateTime)CurrentDS.Transaction.TranDateColumn.DefaultValue >= currentDetail.TransactionRow.EndDate))
                    CurrentDS.Transaction.TranDateColumn.DefaultValue = currentDetail.TranDate;
            }

            EPaymentType pt = EPaymentType.Expenses;
            short cc = -1;
            // A category filter with "=" or an account filter on a single CategoryID means the
            // list shows one category, so the new payment's account may follow that category.
            bool ApplyCategoryAccount = (strCategoryFilter.Contains("=") || strAccountFilter.Contains("CategoryID ="));
            // Without DefaultFromCategory or a carry-over, the payment is created as an expense
            // with category -1.
            if (!BlankCategory)
            {
                if (this.DefaultFromCategory || CarryOver)
                {
                    if (currentCategory == null)
                        currentCategory = this.CurrentDS.Category.GetCategoryOfPaymentType(EPaymentType.Expenses);
                    pt = this.CurrentCategory.PaymentType;
                    cc = currentCategory.CategoryID;
                }
            }

            if (UpdateDisable != null)
                this.UpdateDisable.Invoke(this, EventArgs.Empty);

            // -1 means "no explicit account"; DefaultAccountID, which may itself be -1, is passed
            // on in its place.
            bool UseDefaultAccount = (AccountID == -1);
            if (AccountID == -1)
                AccountID = DefaultAccountID;
            td = this.CurrentDS.Transaction.AddTransaction(pt, cc, (this.defaultFromCategory == true) ? ApplyCategoryAccount : false, 
                                AccountID, (DateTime)this.CurrentDS.Transaction.TranDateColumn.DefaultValue, 0);
            // An explicit account is forced onto the row if AddTransaction picked another.
            // Otherwise, when the chosen account is not among the selected ones, a non-group first
            // selection supplies the account and category assignment is redone. A group selection
            // with debts allowed takes the account of a CreditorOrMortgage schedule detail of the
            // group's category, the last such detail winning.
            if ((UseDefaultAccount == false) && (td.AccountID != AccountID))
                    td.AccountID = AccountID;
            else if ((AccountList != null) && (AccountList.Count > 0) && (!AccountList.Contains(td.AccountRow)))
            {
                if (AccountList[0].AccountGroup == 0)
                {
                    td.AccountID = AccountList[0].AccountID;
                    BudDS.CategoryDataTable.AssignCategoryAccountFromdata(this.CurrentDS, td, AccountList, (BlankCategory == false));
                }
                else
                {
                    if (Properties.Settings.Default.AllowDebts)
                    {
                        try
                        {
                            foreach (BudDS.ScheduleDetailRow sd in AccountList[0].CategoryRow.GetScheduleDetailRows())
                            {
                                if ((sd.RowState != DataRowState.Deleted) && (sd.AccountRow.AccountType == EAccountType.CreditorOrMortgage))
                                    td.AccountID = sd.AccountID;
                            }
                        }
                        catch { }
                    }
                }
            }
            // In a window that starts tomorrow, a payment dated tomorrow gets today as its due
            // date.
            if ((StartDate == DateTime.Today.AddDays(1))
                && (td.TranDate == StartDate))
                td.TransactionRow.DueDate = DateTime.Today;
            // A new payment made from a carry-over whose source is "L" inherits that carry-over's
            // due date.
            if ((tdCarry != null) && 
                tdCarry.TranSourceID == "L")
            {
                if (tdCarry.IsDueDateNull() == false)
                    td.TransactionRow.DueDate = tdCarry.DueDate;
            }

            // A blank category lets the user choose one in the form; EditPayment deletes the row
            // if it is still blank afterwards.
            if (BlankCategory)
                td.SetCategoryIDNull();

            this.FindDetail(td, true);
            // Without editing, UpdateEnable is raised only when enableAfter is set; otherwise the
            // host stays disabled after the UpdateDisable raised above.
            if (EditNow == false)
            {
                if ((enableAfter) && (UpdateEnable != null))
                    this.UpdateEnable.Invoke(this, EventArgs.Empty);

                return td;
            }
            // Opened as a new payment, so cancelling the form deletes the row again.
            this.EditPayment(td, true, tdCarry);
            return td;
        }

        /// <summary>
        /// Subtracts td from matching carry-overs without asking. FindCarryOvers supplies the
        /// pairs; tdCarry is added or replaces td's pair when both share a category, td is not
        /// split, and td falls inside tdCarry's range or tdCarry's source is "L". Nothing happens
        /// unless the transaction can be subtracted, and exceptions are swallowed.
        /// </summary>
        private void DoSubtract(BudDS.TranDetailRow td, BudDS.TranDetailRow tdCarry)
        {
            try
            {
                if (td == null)
                    return;
                if (td.TransactionRow.CanBeSubtracted(true))
                {
                    Dictionary<BudDS.TranDetailRow, BudDS.TranDetailRow> d = td.TransactionRow.FindCarryOvers();

                    if ((tdCarry != null) && (tdCarry.CategoryID == td.CategoryID) && (td.IsSplit == false))
                    {
                        // Inside the range means from the carry-over's TranOrDueDate up to, but
                        // not including, its transaction's EndDate.
                        if (((td.TranDate >= tdCarry.TranOrDueDate) && (td.TranDate < tdCarry.TransactionRow.EndDate))
                            || (tdCarry.TranSourceID == "L"))
                        {
                            if (d == null)
                                d = new Dictionary<BudDS.TranDetailRow, BudDS.TranDetailRow>();
                            if (d.ContainsKey(td))
                                d[td] = tdCarry;
                            else
                                d.Add(td, tdCarry);
                            this.MatchAction = EImportAction.Budget_reduced;
                        }
                    }
                    if ((d != null) && d.Count > 0)
                        this.DoMatch(d, false);
                }
            }
            catch { }
        }

        /// <summary>
        /// Recomputes the enabled state, text and tooltip of every row action, and the column
        /// read-only flags, for the current row. It returns early with no dataset, no settings,
        /// updates disabled, or the current row already handled. Buttons are switched off first, so
        /// an empty view or an exception part way through leaves them off rather than reflecting an
        /// earlier row.
        /// </summary>
        public void UpdateUI()
        {
            try
            {
                if (this.CurrentDS == null)
                    return;
                if (this.CurrentDS.CurrentSettings == null)
                    return;
                if (this.UpdateEnabled == false)
                    return;
                if ((this.CurrentDetail != null) && (this.CurrentDetail == this.CurrentRow))
                    return;
                
                this.btnReduce.Enabled = false;
                this.btnDelay.Enabled = false;
                this.btnDayMInus.Enabled = false;
                this.btnAddDay.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnCopy.Enabled = false;
                this.btnConfirm.Enabled = false;

                this.btnvsBudget.Enabled = true;
                this.btnEdit.Enabled = false;
                this.btnMatch.Enabled = false;
                this.btnPartPayment.Enabled = false;

                this.AssignCurrentCategory();
                this.CurrentDetail = this.CurrentRow;
                if ((this.CurrentDetail != null) && (this.CurrentDetail.CategoryRow != null))
                    CurrentCategory = CurrentDetail.CategoryRow;

                if (this.CurrentDetail == null)
                    return;

                BudDS.TranDetailRow td = this.CurrentDetail;
                if (td == null) return;

                this.btnvsBudget.Enabled = true;
                this.btnEdit.Enabled = true;
                // Match and Subtract start only from transactions marked as added.
                this.btnMatch.Enabled = td.TransactionRow.IsAdded;
                this.btnPartPayment.Enabled = td.TransactionRow.IsAdded;

                // Re-runs the setter so the budget buttons follow the current ViewBudget handler
                // and settings.
                this.ShowBudget = this.ShowBudget;
                // Delay and Delete are switched off for transactions whose status is "C".
                this.btnDelay.Enabled = (td.TransactionRow.TranStatusID != "C");
                this.btnDelete.Enabled = (td.TransactionRow.TranStatusID != "C");
                this.btnCopy.Enabled = true;
                // Adjustments and carry-overs cannot be confirmed from here.
                this.btnConfirm.Enabled = ((td.IsAdjustment == false) && (td.IsCarryOver == false));
                // With no reconciled date, +1 is allowed only up to the day after the planning
                // date and -1 is always allowed. With a reconciled date, +1 is also refused on the
                // reconciled date, and -1 is refused on the day after it, so a payment cannot move
                // onto the reconciled date. Example: reconciled on day 5, payment on day 6, so -1
                // is disabled.
                if (td.AccountRow.IsReconciledDateNull())
                {
                    this.btnAddDay.Enabled = (td.TranDate <= this.CurrentDS.PlanningDate.AddDays(1));
                    this.btnDayMInus.Enabled = true;
                }
                else
                {
                    this.btnAddDay.Enabled = (td.TransactionRow.TranDate != td.AccountRow.ReconciledDate)
                                        && (td.TranDate <= this.CurrentDS.PlanningDate.AddDays(1));
                    this.btnDayMInus.Enabled = (td.TransactionRow.TranDate != td.AccountRow.ReconciledDate.AddDays(1));
                }
                // In planning mode a payment dated tomorrow cannot move earlier, into today.
                if (this.CurrentDS.HistoryMode == false)
                    if (td.TranDate == DateTime.Today.AddDays(1))
                        this.btnDayMInus.Enabled = false;
                this.btnReduce.Text = "Reduce";
                // Reduce needs a category and a status other than "C". The percent comes from the
                // category, defaulting to 10 when it is unset; a category percent of 0 turns the
                // button off, and a value of 25 labels it "Reduce 25%".
                this.btnReduce.Enabled = ((!td.IsCategoryIDNull())
                    && (!td.IsTranStatusIDNull())
                    && (td.TranStatusID != "C"));
                if (this.btnReduce.Enabled)
                {
                    float Percent = 10;
                    if (!this.CurrentDetail.CategoryRow.IsReducePctNull())
                        Percent = this.CurrentDetail.CategoryRow.ReducePct;
                    if (Percent == 0)
                        this.btnReduce.Enabled = false;

                    this.btnReduce.Text = "Reduce " + Percent.ToString() + "%";
                }

                // The confirm button toggles: a confirmed transaction offers "Unconfirm", which
                // Confirm turns back to Edited.
                if (td.TransactionRow.TranStatusID == BudDS.TranStatusDataTable.TranStatusID(ETranStatus.Confirmed))
                {
                    this.btnConfirm.Text = "Unconfirm";
                    this.btnConfirm.ToolTipText = "Change this payment's status from Confirmed to Updated";
                }
                else
                {
                    this.btnConfirm.Text = "Confirm";
                    this.btnConfirm.ToolTipText = "Change this payment's status to Confirmed";
                }


                this.SetUpdateable();

                this.grdTranSimple.Refresh();

            }
            catch 
            {
            }

        }

        /// <summary>
        /// Same as EndEdits(false).
        /// </summary>
        public bool EndEdits()
        {
            return this.EndEdits(false);
        }
        /// <summary>
        /// Commits any grid edit in progress and cancels a pending match. It returns false only
        /// when there is no dataset, so the handlers that start with "if (!EndEdits()) return" do
        /// nothing before SetData; every other path returns true, including after an exception.
        /// </summary>
        public bool EndEdits(bool Always)
        {
            if (this.CurrentDS == null) 
                return false;
            try
            {
                if (this.grdTranSimple.CurrentCell == null)
                    return true;
                // Editing a cell abandons any match the user had started.
                if (this.grdTranSimple.CurrentCell.IsInEditMode)
                    StopMatch();
                // Leaves a cell the user has not changed without writing it back, as .NET does (Mono writes it).
                if (!this.grdTranSimple.IsCurrentCellDirty) this.grdTranSimple.CancelEdit();
                // Always forces both the cell edit and the row edit in the binding source to be
                // committed, even outside edit mode; CellEndEdit relies on this to push the change
                // into the dataset.
                if ((Always) || (this.grdTranSimple.CurrentCell.IsInEditMode))
                {
                    this.grdTranSimple.EndEdit();
                    this.bscTranDetail.EndEdit();
                }
            }
            catch
            {
            }
            return true;
        }

        private void AssignCurrentCategory()
        {
        }

        /// <summary>
        /// Sets column-level read-only flags from the current row, so they affect every row but are
        /// recomputed on each row change through UpdateUI. Rows with status "C" lock date, account
        /// and, unless they are journals, the amounts; status "T" locks the account; adjustments
        /// lock the date and category; carry-overs lock the category.
        /// </summary>
        private void SetUpdateable()
        {

            if (this.CurrentDetail == null) return;
            bool IsConfirmed = (this.CurrentDetail.TransactionRow.TranStatusID == "C");

            try
            {
                this.colTrandateSimple.ReadOnly = IsConfirmed || this.currentDetail.IsAdjustment;
                this.AmountIn.ReadOnly = (IsConfirmed && (!this.currentDetail.IsJournal));
                this.AmountOut.ReadOnly = (IsConfirmed && (!this.currentDetail.IsJournal));
                this.colAccountSimple.ReadOnly = IsConfirmed || this.currentDetail.TranStatusID == "T"; 
                this.colCategoryID.ReadOnly = ( this.currentDetail.IsAdjustment||
                    this.currentDetail.IsCarryOver );
            }
            catch { }

        }
        /// <summary>
        /// Opens the edit form for the current row as an existing payment; does nothing with no
        /// current row.
        /// </summary>
        public void EditPayment()
        {
            if (this.CurrentRow == null)
                return;
            EditPayment(this.CurrentRow, false, null);
        }
        /// <summary>
        /// Shows FrmEditPayment modally and passes on its delay, separate and help requests.
        /// Updates are disabled while the form is open, and the host gets UpdateDisable first and
        /// UpdateEnable afterwards. The dialog result then chooses the next step: Ignore starts
        /// another new payment, Abort deletes the current payment, and any other result optionally
        /// subtracts, reselects the row and refreshes.
        /// </summary>
        public void EditPayment(BudDS.TranDetailRow td, bool IsNew, BudDS.TranDetailRow tdCarry)
        {
            if (td == null)
                return;
            if (this.CurrentDS == null) 
                return ;

            this.Cursor = Cursors.WaitCursor;
            FrmEditPayment f = new FrmEditPayment(this.CurrentDS, td, IsNew);
            this.Cursor = Cursors.Default;
            f.TranDetailToBeDelayed += new TranDetailAddedEventHandler(DelayTran);
            f.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
            f.TranDetailToBeSeparated += new TranDetailAddedEventHandler(SeparateTran);

            this.UpdateEnabled = false;
            if (UpdateDisable != null)
                this.UpdateDisable.Invoke(null, EventArgs.Empty);

            DialogResult DR = DialogResult.OK;
            try
            {

                f.Opacity = 0;
                DR = f.ShowDialog();
                f.TranDetailToBeDelayed -= new TranDetailAddedEventHandler(DelayTran);
                f.TranDetailToBeSeparated -= new TranDetailAddedEventHandler(SeparateTran);
                f.HelpRequested -= new HelpEventHandler(this.OnHelpRequested);

                this.AssignCurrentCategory();
            }
            catch { }

            // Read before Dispose, because the checkbox belongs to the form.
            bool bSub = f.cbxSubtract.Checked;
            f.Dispose();
            // The form may have deleted the payment; later steps then work with null.
            if ((td.RowState == DataRowState.Deleted) || (td.RowState == DataRowState.Detached))
                td = null;
            if (td != null)
            {
                // A payment left without a category, or a new payment whose form was cancelled, is
                // removed.
                if (td.IsCategoryIDNull() || ((IsNew == true) && (DR == DialogResult.Cancel)))
                {
                    td.TransactionRow.IsUpatingDetails = true;
                    td.Delete();
                    td = null;
                }
            }
            this.UpdateEnabled = true;

            // Ignore opens another new payment. It is based on td only when td still exists and is
            // a carry-over, since AddDetail drops any other source row.
            if (DR == DialogResult.Ignore)
            {
                AddDetail(td, false, true, true, -1);
            }
            else if (DR != DialogResult.Abort)
            {
                // The form's Subtract checkbox subtracts the saved payment from its carry-overs,
                // with tdCarry as the preferred match.
                if (bSub)
                    DoSubtract(td, tdCarry);
                this.FindDetail(td, false);
                // Cleared so UpdateUI recomputes the buttons for the edited row even though it is
                // still current.
                this.currentDetail = null;
                this.UpdateUI();
            }
            if (this.UpdateEnable != null)
                this.UpdateEnable.Invoke(this, EventArgs.Empty);

            // Abort deletes whatever row is current after the reselect above, offering no
            // part-deletion choice.
            if (DR == DialogResult.Abort)
            {
                this.DeletePayment(false);
                return;
            }

            try
            {
                // A new payment saved to an account outside the selection would vanish from the
                // filtered list, so the user is offered another chance to change it.
                if (IsNew && (AccountList != null) && (AccountList.Contains(td.AccountRow) == false)
                    && (AccountList.Count > 0) && (AccountList[0].AccountGroup == 0))
                    if (MessageBox.Show("This payment will not be visible because " + td.AccountRow.Account
                            + " is not one of the selected accounts.\nDo you want to edit it again?",
                        "Account", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        EditPayment(td, false, null);
                this.grdTranSimple.Focus();
            }
            catch { }

        }

        /// <summary>
        /// Passes the edit form's delay request on to this control's host.
        /// </summary>
        void DelayTran(object sender, BudDS.TranDetailRow td)
        {
            this.TranDetailToBeDelayed.Invoke(sender, td);
        }
        /// <summary>
        /// Passes the edit form's separate request on to this control's host.
        /// </summary>
        void SeparateTran(object sender, BudDS.TranDetailRow td)
        {
            this.TranDetailToBeSeparated.Invoke(sender, td);
        }
        /// <summary>
        /// Selects the most recent confirmed payment in the current filter, using the newest-first
        /// sort key list, and scrolls up two rows so it is not stuck at the top. If no confirmed
        /// payment matches, indexing the empty result throws and nothing changes.
        /// </summary>
        public void FindLatest()
        {
            try
            {
                if (this.CurrentDS == null) 
                    return ;
                string tfs = bscTranDetail.Filter;
                tfs = BudDS.AddCondition(tfs, "TranStatusID='C'");
                BudDS.TranDetailRow td = (BudDS.TranDetailRow)CurrentDS.TranDetail.Select(tfs,
                    "TranDate,IsAdjustment,NotConfirmed,DueOrTrandate,TranID,DetailID".Replace(",", " desc,") + " desc")[0];

                this.FindDetail(td, false);

                if (grdTranSimple.FirstDisplayedScrollingRowIndex == grdTranSimple.CurrentCell.RowIndex)
                {
                    grdTranSimple.FirstDisplayedScrollingRowIndex -= 1;
                    grdTranSimple.FirstDisplayedScrollingRowIndex -= 1;
                }
            }
            catch { }
        }

        /// <summary>
        /// Finds td in the current filtered and sorted view by DetailID, moves the binding position
        /// to it and keeps the cursor in the same column. It returns false for null, deleted or
        /// detached rows and for rows the filter hides. When currentDetail is null it also runs
        /// UpdateUI for the found row.
        /// </summary>
        public bool FindDetail(BudDS.TranDetailRow td, bool WarnNotFound)
        {
            bool found = false;
            try
            {
                if ((td == null)
                    || (td.RowState == DataRowState.Deleted) || (td.RowState == DataRowState.Detached))
                    return false;
                // Linear scan over the view, so its cost grows with the number of visible rows.
                for (int i = 0; i < bscTranDetail.Count; i++)
                {
                    DataRowView drv = (DataRowView)bscTranDetail[i];
                    BudDS.TranDetailRow dtd = (BudDS.TranDetailRow)drv.Row;
                    if (dtd.DetailID == td.DetailID)
                    {
                        bscTranDetail.Position = i;

                        found = true;
                        break;

                    }
                }
                if (found)
                {
                    try
                    {
                        int i = grdTranSimple.CurrentCell.ColumnIndex;
                        grdTranSimple.CurrentCell = grdTranSimple.Rows[bscTranDetail.Position].Cells[i];
                        if (currentDetail == null)
                        {
                            this.CurrentDetail = this.CurrentRow;
                            this.UpdateUI();
                        }
                    }
                    catch { }
                }
            }
            catch { }
            return found;
        }


        /// <summary>
        /// Ends a match: clears the row being matched and restores the normal cursor.
        /// </summary>
        private void StopMatch()
        {
            this.grdTranSimple.Cursor = Cursors.Default;
            this.TranBeingMatched = null;
        }

        /// <summary>
        /// Second step of a match, run on a grid click or Home: pairs TranBeingMatched with the row
        /// now current. Whichever row has a source of "C" or "B" becomes the budget side, and the
        /// other must have a source of "U" or "I" or be regular. Rejections show a message but
        /// leave the match active, so the user can click another row or press Escape.
        /// </summary>
        private void FinishMatch()
        {
            if (this.currentDetail == null)
                return;
            if (this.TranBeingMatched == null)
            {
                StopMatch();
                return;
            }

            if (this.currentDetail.PaymentType != TranBeingMatched.PaymentType)
            {
                MessageBox.Show("Cannot " + this.MatchAction.ToString()
                    + " with a different payment type: " + this.currentDetail.PaymentType.ToString()
                    + " and " + TranBeingMatched.PaymentType.ToString(),
                    this.MatchAction.ToString());
                return;
            }


            BudDS.TranDetailRow td = null, tdBudget = null;
            // The order of picking does not matter: whichever of the two rows is budgeted goes
            // into tdBudget, and the current row wins if both qualify.
            if ("CB".Contains(TranBeingMatched.TranSourceID))
                tdBudget = TranBeingMatched;
            else td = TranBeingMatched;
            if ("CB".Contains(currentDetail.TranSourceID))
                tdBudget = currentDetail;
            else if ("UI".Contains(currentDetail.TranSourceID) || currentDetail.IsRegular)
                td = currentDetail;

            if ((tdBudget == null) || (td == null))
            {
                MessageBox.Show("Cannot " + this.MatchAction.ToString()
                    + "!\nMust " + this.MatchAction.ToString().ToLower()
                    + " with a Budgeted or Carried_Over payment (not already imported)."
                    + "\nHit Escape to quit the " + this.MatchAction.ToString(),
                        this.MatchAction.ToString());
                return;
            }

            if (currentDetail.TranSourceID == "S")
            {
                MessageBox.Show("Cannot " + this.MatchAction.ToString()
                    + " to a " + td.TransactionRow.TranSource.ToString() + " payment"
                    + "\nHit Escape to quit the " + this.MatchAction.ToString(),
                        this.MatchAction.ToString());
                return;
            }
            // A budgeted row that has already absorbed an import cannot be matched again.
            if (tdBudget.IsImported == true)
            {
                MessageBox.Show("Cannot " + this.MatchAction.ToString()
                    + " with an already imported Budgeted or Carried_Over payment",
                    this.MatchAction.ToString()
                    );
                return;
            }
            this.AskMatch(td, tdBudget);
        }

        /// <summary>
        /// Wraps one pair in a dictionary and lets DoMatch ask the user before changing anything.
        /// </summary>
        private void AskMatch(BudDS.TranDetailRow td, BudDS.TranDetailRow tdBudget)
        {
            Dictionary<BudDS.TranDetailRow, BudDS.TranDetailRow> d = new Dictionary<BudDS.TranDetailRow, BudDS.TranDetailRow>();
            d.Add(td, tdBudget);
            DoMatch(d, true);
        }
        /// <summary>
        /// Applies each payment-to-budget pair. Match_with merges them: normally the budget row's
        /// details are copied into the payment and the budget row is deleted, but a single unsplit
        /// payment against a split budget row is copied into the budget row and the payment is
        /// deleted instead. Budget_reduced subtracts the payment from the budget row. With
        /// PromptUser the user confirms first: Cancel ends the match, and No leaves it open to pick
        /// another row.
        /// </summary>
        private void DoMatch(Dictionary<BudDS.TranDetailRow, BudDS.TranDetailRow> tdToCarry, bool PromptUser)
        {
            if (this.CurrentDS == null) 
                return ;

            if (PromptUser)
            {
                string s = "Do you want to " + this.MatchAction.ToString() + ":\n";
                string sBudgetName = "payment ";
                foreach (BudDS.TranDetailRow t in tdToCarry.Keys)
                {
                    BudDS.TranDetailRow tBudget = tdToCarry[t];
                    if (t.CategoryID == tBudget.CategoryID)
                        s += t.CategoryRow.Category + " ";
                    if (t.PaymentType == EPaymentType.Expenses)
                    {
                        // Amounts use the currency symbol as a literal prefix to "#,##0.00", and
                        // expenses are negated so they read as positive; -1234.5 with "$" shows as
                        // "$1,234.50".
                        s += "expense " + (-1 * (float)t.Amount).ToString(CurrentDS.CurrentSettings.Currency + "#,##0.00");
                    }
                    else
                    {
                        s += "payment " + ((float)t.Amount).ToString(CurrentDS.CurrentSettings.Currency + "#,##0.00");
                    }
                    if (t.CategoryID != tBudget.CategoryID)
                    {
                        s += " in category '" + t.CategoryRow.Category + "'";
                    }
                    s += " ";

                    if (this.MatchAction == EImportAction.Budget_reduced)
                        s += "  from";
                    else
                        s += "  with";
                    if (tBudget.IsCarryOver)
                        sBudgetName = "carry-over ";
                    if (tBudget.IsSplit)
                        s += " split";
                    s += " " + sBudgetName;
                    // The replacement only matches when the text reads "from carry-over", which is
                    // a subtract from an unsplit carry-over. The closing parenthesis is part of
                    // the format string and comes out as a literal character.
                    if ((tBudget.IsCarryOver) && ((float)tBudget.Amount == 0)
                        && (!tBudget.IsAmountDueNull())
                        && (tBudget.PaymentType == EPaymentType.Expenses))
                    {
                        s = s.Replace("from carry-over", "from zero carry-over")
                            + " (overspent by " + tBudget.AmountDue.ToString(CurrentDS.CurrentSettings.Currency + "#,##0.00)");
                    }
                    else if ((tBudget.TranSourceID == "L")
                            && ((float)tBudget.Amount > 0)
                            && (tBudget.PaymentType == EPaymentType.Expenses))
                    {
                        s = s.Replace("from carry-over", "from overspent carry-over");
                    }
                    else if (t.PaymentType == EPaymentType.Expenses)
                    {
                        s += (-1 * (float)tBudget.Amount).ToString(CurrentDS.CurrentSettings.Currency + "#,##0.00");
                    }
                    else
                    {
                        s += ((float)tBudget.Amount).ToString(CurrentDS.CurrentSettings.Currency + "#,##0.00");
                    }
                    s += " due " + t.TranOrDueDate.ToString(BudDS.DateFormat);

                    if (t.CategoryID != tBudget.CategoryID)
                    {
                        s += " in category '" + tBudget.CategoryRow.Category + "'?";
                    }
                    s += "\n";
                }
                s += "\nOr click No to select a different " + sBudgetName + ".";
                if (this.MatchAction == EImportAction.Budget_reduced)
                    s += "\n\n(If you later change or delete this payment the carry-over will be adjusted automatatically.)";
                DialogResult res = MessageBox.Show(s, this.MatchAction.ToString(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Cancel)
                {
                    StopMatch();
                    return;
                }
                // For a subtract that has no match in progress, the current row becomes
                // TranBeingMatched, so the next click picks the carry-over to use instead.
                if (res == DialogResult.No)
                {
                    if ((this.TranBeingMatched == null) && (this.MatchAction == EImportAction.Budget_reduced))
                        StartMatch(true);
                    return;
                }
            }

            if (UpdateDisable != null)
                this.UpdateDisable.Invoke(this, EventArgs.Empty);
            BudDS.TranDetailRow t1 = null;
            // t1 ends up as the last payment processed and is reselected afterwards.
            foreach (BudDS.TranDetailRow t in tdToCarry.Keys)
            {
                t1 = t;
                BudDS.TranDetailRow tBudget = tdToCarry[t];
                if (this.MatchAction == EImportAction.Match_with)
                {
                    if ((t.IsSplit == false) && tBudget.IsSplit && (tdToCarry.Count == 1)
                        && (!t.IsTransfer) && (!t.IsJournal))
                    {
                        tBudget.CopyFromImported(t);
                        t.Delete();
                    }
                    else
                    {
                        tBudget.CopyDetailsTo(t, true);
                        tBudget.Delete();
                    }
                }
                else
                    t.SubtractFromBudget(tBudget);
            }
            if (UpdateEnable != null)
                this.UpdateEnable.Invoke(this, EventArgs.Empty);

            this.StopMatch();
            this.FindDetail(t1, false);
        }

        /// <summary>
        /// Binds the balance column to a different data column of the TranDetail rows.
        /// </summary>
        public void SetBalanceData(string DataName)
        {
            this.colSelectedBalance.DataPropertyName = DataName;
        }

        /// <summary>
        /// Adds a payment with the default account (-1) and opens it for editing.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            if (!this.EndEdits()) return;
            AddDetail(null, false, true, true, -1 /* default account should be used*/);
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            DeletePayment(true);
        }
        /// <summary>
        /// Asks through UI.DeleteTranDetail how to remove the current payment and carries out the
        /// answer. OK counts as Yes and deletes the whole transaction; Abort deletes only this
        /// detail; No zeroes a carry-over or hands any other payment to the delay handler; other
        /// answers do nothing. The current row is cleared first and picked up again at the end.
        /// </summary>
        public void DeletePayment(bool AllowPart)
        {
            if (!this.EndEdits()) return;
            BudDS.TranDetailRow td = this.CurrentDetail;
            this.CurrentDetail = null;
            if (td == null) return;
            if (UpdateDisable != null)
                this.UpdateDisable.Invoke(this, EventArgs.Empty);

            DialogResult DR = UI.DeleteTranDetail(td, AllowPart);
            if (DR == DialogResult.OK)
                DR = DialogResult.Yes;
            switch (DR)
            {
                case System.Windows.Forms.DialogResult.No:
                    // Zeroing a carry-over could disturb its planned amount and the CategoryID
                    // error text, so both are read first and put back afterwards.
                    if (td.IsCarryOver)
                    {
                        float amtPlanned = 0;

                        if (!td.IsAmountDueNull())
                            amtPlanned = td.AmountDue;
                        string strError = td.GetColumnError("CategoryID");
                        td.Amount = 0;
                        if (amtPlanned != 0)
                            td.AmountDue = amtPlanned;
                        td.SetColumnError("CategoryID", strError);
                    }
                    else
                        TranDetailToBeDelayed.Invoke(this, td);
                    break;
                case System.Windows.Forms.DialogResult.Abort:
                    td.Delete();
                    break;
                case System.Windows.Forms.DialogResult.Yes:
                    BudDS.TransactionRow tr = td.TransactionRow;
                    CurrentDS.Transaction.DeleteTransaction(tr);
                    break;

            }
            if (UpdateEnable != null)
                this.UpdateEnable.Invoke(this, EventArgs.Empty);
            this.CurrentDetail = this.CurrentRow;
            this.grdTranSimple.Focus();
        }

        private void btnDelay_Click(object sender, System.EventArgs e)
        {
            DelayPayment();
        }
        /// <summary>
        /// Hands the current payment to the host's delay handler, surrounded by UpdateDisable and
        /// UpdateEnable. It returns without action when no row is current or no handler exists.
        /// Status "T" is refused with a message naming it a temporary balance adjustment.
        /// </summary>
        public void DelayPayment()
        {
            if (!this.EndEdits()) return;
            if (this.CurrentDetail == null)
                return;
            if (this.TranDetailToBeDelayed == null)
                return;

            if (this.CurrentDetail.TranStatusID == "T")
            {
                MessageBox.Show("This is a temporary balance adjustment and cannot be delayed.",
                    "Delay", MessageBoxButtons.OK);
                return;
            }

            BudDS.TranDetailRow td = currentDetail;
            if (UpdateDisable != null)
                this.UpdateDisable.Invoke(this, EventArgs.Empty);
            this.TranDetailToBeDelayed.Invoke(this, td);
            if (this.UpdateEnable != null)
                this.UpdateEnable.Invoke(this, EventArgs.Empty);

            this.CurrentDetail = this.CurrentRow;
        }

        private void btnReduce_Click(object sender, System.EventArgs e)
        {
            ReducePayment();
        }
        /// <summary>
        /// Cuts the current payment by its category's reduce percent, 10 when unset, and switches
        /// the button off until the next UpdateUI.
        /// </summary>
        public void ReducePayment()
        {
            if (!this.EndEdits()) return;
            if (currentDetail == null)
                return;
            float Percent = 10;
            if (!this.CurrentDetail.CategoryRow.IsReducePctNull())
                Percent = this.CurrentDetail.CategoryRow.ReducePct;
            currentDetail.TransactionRow.Reduce(Percent, currentDetail); 
            this.btnReduce.Enabled = false;
        }

        private void btnConfirm_Click(object sender, System.EventArgs e)
        {
            if (!this.EndEdits()) return;
            Confirm();
        }
        /// <summary>
        /// Toggles the current transaction between Confirmed and Edited. A carry-over first asks:
        /// Yes confirms it, No instead adds a payment to subtract from it, and Cancel does nothing.
        /// The grid is rebound afterwards and the cursor is returned to the column it was in.
        /// </summary>
        public void Confirm()
        {
            if (this.currentDetail == null)
                return;

            int i = 0;
            try
            {
                i = grdTranSimple.CurrentCell.ColumnIndex;
            }
            catch { }
            if (this.currentDetail.IsCarryOver == true)
            {
                DialogResult res = MessageBox.Show(
                    "Do you want to Confirm this carry-over,"
                    + " changing it into an actual payment and 'using up' the remainder of the carry-over?"
                    + " \n\nOr click No to Add a payment that will be Subtracted from the carry-over."
                    ,
                    "Confirm Carry-over", MessageBoxButtons.YesNoCancel);
                if (res == DialogResult.Cancel)
                    return;
                if (res == DialogResult.No)
                {
                    this.AddDetail(this.currentDetail, false, true, true, -1);
                    return;
                }

            }
            BudDS.TranDetailRow td = this.currentDetail;
            // Cleared so the later FindDetail and UpdateUI recompute everything for this row.
            currentDetail = null;

            if (td.TransactionRow.TranStatusID == BudDS.TranStatusDataTable.TranStatusID(ETranStatus.Confirmed))
            {
                td.TransactionRow.TranStatusID = BudDS.TranStatusDataTable.TranStatusID(ETranStatus.Edited);
                this.btnConfirm.Text = "Confirm";
                btnDelete.Enabled = true;
                btnDelay.Enabled = true;
            }
            else
            {
                td.TransactionRow.TranStatusID = BudDS.TranStatusDataTable.TranStatusID(ETranStatus.Confirmed);
                this.btnConfirm.Text = "Unconfirm";
                btnDelete.Enabled = false;
                btnDelay.Enabled = false;
            }


            // Rebinding forces the grid to re-read every row, so the status icons and formatting
            // reflect the new status.
            this.grdTranSimple.DataSource = null;
            this.grdTranSimple.DataSource = this.bscTranDetail;

            this.FindDetail(td, false);
            this.SetUpdateable();
            this.UpdateUI();
            try
            {
                this.grdTranSimple.CurrentCell = this.grdTranSimple.Rows[this.grdTranSimple.CurrentCell.RowIndex].Cells[i];
            }
            catch { }
            this.grdTranSimple.Focus();
        }

        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            if (!this.EndEdits()) return;

            this.EditPayment();
        }

        /// <summary>
        /// Click handler of the "vs Budget" button, and only active when a ViewBudget handler
        /// exists. Planning mode sends the current row to ViewBudget; history mode sends the
        /// current category to vsHistory if someone listens.
        /// </summary>
        private void btnBudget_Click(object sender, System.EventArgs e)
        {
            if (!this.EndEdits()) return;

            if (ViewBudget != null)
            {
                if (this.CurrentDS.HistoryMode == false)
                    this.ViewBudget.Invoke(this, this.CurrentRow);
                else if (this.vsHistory != null)
                    this.vsHistory.Invoke(this, new CategorySelectEventArgs(this.currentCategory));
            }
        }

        /// <summary>
        /// Forwards FrmCategoryBudget's disable request to this control's host while that form is
        /// open.
        /// </summary>
        private void OnUpdateDisable(object sender, EventArgs e)
        {
            this.UpdateDisable.Invoke(sender, e);
        }
        /// <summary>
        /// Forwards FrmCategoryBudget's enable request to this control's host.
        /// </summary>
        private void OnUpdateEnable(object sender, EventArgs e)
        {
            this.UpdateEnable.Invoke(sender, e);
        }
        /// <summary>
        /// Sends the edit form's help request to the main form.
        /// </summary>
        private void OnHelpRequested(object sender, EventArgs e)
        {
            this.MainForm.OnHelpRequested(sender, e);
        }

        /// <summary>
        /// Raises PaymentHelpRequested when someone listens.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            if (this.PaymentHelpRequested != null)
                this.PaymentHelpRequested.Invoke(this, EventArgs.Empty);

        }
        /// <summary>
        /// Raised by the dataset's TranDetail table: a null sender unbinds the grid, and any other
        /// sender binds it to bscTranDetail again.
        /// </summary>
        private void OnDisableGrid(object sender, EventArgs e)
        {
            if (sender == null)
            {
                this.grdTranSimple.DataSource = null;
                return;
            }
            this.grdTranSimple.DataSource = this.bscTranDetail;
        }


        /// <summary>
        /// Subscribed both in InitializeComponent and by ConnectData(true), so it can run twice for
        /// one change; the second UpdateUI call returns at its same-row check.
        /// </summary>
        private void bscTranDetail_CurrentChanged(object sender, System.EventArgs e)
        {

            if (this.updateEnabled)
                if (grdTranSimple.DataSource != null)
                {
                    this.UpdateUI();
                }

        }
        private void bscTranDetail_PositionChanged(object sender, EventArgs e)
        {
            this.CheckGOto();
        }


        /// <summary>
        /// Moves the row highlight only while updates are enabled.
        /// </summary>
        private void grdTranSimple_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.updateEnabled)
                return;
            this.RowEnter(e.RowIndex);
        }

        /// <summary>
        /// Moves the highlight from the previous row to RowIndex. Cells 2 to 9 are positions in the
        /// Columns collection, not display order: the date, due date, HeadingSeq, TranID, DetailID,
        /// type, group and color columns. The first call has no previous row, and the reset fails
        /// into its catch. With no current cell the previous row is forgotten and nothing is
        /// highlighted.
        /// </summary>
        public void RowEnter(int RowIndex)
        {
            try
            {
                PreviousRow.Cells[2].Style = new DataGridViewCellStyle();
                PreviousRow.Cells[3].Style = new DataGridViewCellStyle();
                PreviousRow.Cells[4].Style = new DataGridViewCellStyle();
                PreviousRow.Cells[5].Style = new DataGridViewCellStyle();
                PreviousRow.Cells[6].Style = new DataGridViewCellStyle();
                PreviousRow.Cells[7].Style = new DataGridViewCellStyle();
                PreviousRow.Cells[8].Style = new DataGridViewCellStyle();
                PreviousRow.Cells[9].Style = new DataGridViewCellStyle();
            }
            catch { }
            try
            {
                if (this.grdTranSimple.CurrentCell == null)
                {
                    PreviousRow = null;
                    return;
                }
                PreviousRow = this.grdTranSimple.Rows[RowIndex];
                PreviousRow.Cells[2].Style = styHighlight;
                PreviousRow.Cells[3].Style = styHighlight;
                PreviousRow.Cells[4].Style = styHighlight;
                PreviousRow.Cells[5].Style = styHighlight;
                PreviousRow.Cells[6].Style = styHighlight;
                PreviousRow.Cells[7].Style = styHighlight;
                PreviousRow.Cells[8].Style = styHighlight;
                PreviousRow.Cells[9].Style = styHighlight;


            }
            catch { }

        }

        /// <summary>
        /// Turns the grid's single-column sort into a multi-key sort for date, type, group,
        /// category, payee and due-date columns. The date column follows the grid's SortOrder with
        /// the full key list. The other columns switch between ascending and descending by
        /// comparing the current sort string with their ascending string; note the trailing space
        /// in some of those strings.
        /// </summary>
        private void grdTranSimple_Sorted(object sender, EventArgs e)
        {
            if (this.grdTranSimple.SortedColumn == this.colTrandateSimple)
                if (this.grdTranSimple.SortOrder == SortOrder.Descending)
                {
                    this.bscTranDetail.Sort = "TranDate,IsAdjustment,NotConfirmed,DueOrTrandate,TranID,DetailID".Replace(",", " desc,") + " desc";
                }
                else
                {
                    this.bscTranDetail.Sort = "TranDate,IsAdjustment,NotConfirmed,DueOrTrandate,TranID,DetailID";
                }
            // Runs before the column-specific sorts so the balance column follows whether the date
            // column is now the sorted one.
            UpdateBalanceColumn();
            if ((this.grdTranSimple.SortedColumn == this.PaymentTypeColumnSimple)
                || (this.grdTranSimple.SortedColumn == this.colHeading))
            {
                string s = "PaymentTypeID,HeadingSeq,CategoryPlusDescription ";
                if (this.bscTranDetail.Sort == s)
                {
                    this.bscTranDetail.Sort = "PaymentTypeID desc,HeadingSeq desc,CategoryPlusDescription desc";
                }
                else
                    this.bscTranDetail.Sort = s;
            }
            if (this.grdTranSimple.SortedColumn == this.colCategoryID)
            {
                string s = "CategoryPlusDescription ";
                if (this.bscTranDetail.Sort == s)
                    this.bscTranDetail.Sort = "CategoryPlusDescription desc";
                else
                    this.bscTranDetail.Sort = s;

            }
            if (this.grdTranSimple.SortedColumn == this.PartyID)
            {
                string s = "Party";
                if (this.bscTranDetail.Sort == s)
                    this.bscTranDetail.Sort = "Party desc";
                else
                    this.bscTranDetail.Sort = s;
            }
            if (this.grdTranSimple.SortedColumn == this.colDueDate)
            {
                string s = "TranOrDueDate, TranDate";
                if (this.bscTranDetail.Sort == s)
                    this.bscTranDetail.Sort = "TranOrDueDate desc, TranDate Desc";
                else
                    this.bscTranDetail.Sort = s;
            }
        }


        /// <summary>
        /// Handling DataError stops the grid's default error dialog. Only failed date conversions
        /// get a message; every other data error passes silently.
        /// </summary>
        private void grdTranSimple_DataError(object sender, DataGridViewDataErrorEventArgs anError)
        {
            if (anError.Exception.Message.Contains("valid DateTime"))
                MessageBox.Show("You must enter a date in this column, or a partial date such as \'3 Jul\'.\nEither change what you have entered or hit the Escape key to cancel.\n\nIn the edit form (available by double-clicking anywhere in the row) dates can be entered using a calendar.", "Not a Date");
        }
        /// <summary>
        /// A right-click moves the current cell to the clicked cell, so the context menu acts on
        /// the row under the mouse.
        /// </summary>
        private void grdTranSimple_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GotoRow = null;
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hit = this.grdTranSimple.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.Cell)
                    this.grdTranSimple.CurrentCell = this.grdTranSimple.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
            }
        }

        /// <summary>
        /// Runs when the user deletes a grid row with the Delete key, after UI.DeleteTranDetail has
        /// asked how. Cancel keeps the row. No hands the payment to the delay handler and returns
        /// without setting e.Cancel. Any other answer lets the grid delete the row.
        /// </summary>
        private void grdTranSimple_UserDeletingRow(object sender, System.Windows.Forms.DataGridViewRowCancelEventArgs e)
        {
            if (this.CurrentDS == null) 
                return ;
            BudDS.TranDetailRow td = this.CurrentDS.TranDetail.FindByDetailID((int)e.Row.Cells["DetailIDSimple"].Value);
            DialogResult DR = UI.DeleteTranDetail(td, false);
            if (DR == DialogResult.No)
            {
                TranDetailToBeDelayed.Invoke(this, td);
                return;
            }
            if (DR == DialogResult.Cancel)
                e.Cancel = true;


        }
        /// <summary>
        /// Saves the layout after a user resize and tells the other grids to reload it. It is
        /// skipped before the handle exists, while a saved layout is being applied, and when saving
        /// is off.
        /// </summary>
        private void grdTranSimple_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            if (this.IsHandleCreated == false)
                return;
            if (this.IsSettingUpColumns)
                return;
            if (!saveColumnsSettings)
                return;
            Settings.Default.ActualGridColumns = Utils.SaveColumns(this.grdTranSimple);
            Settings.Default.Save();
            if (ColumnWidthsChanged != null)
                ColumnWidthsChanged.Invoke(this, EventArgs.Empty);


        }

        /// <summary>
        /// Same saving and notifying as a width change, for a column dragged to a new position.
        /// </summary>
        private void grdTranSimple_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (this.IsHandleCreated == false)
                return;

            if (this.IsSettingUpColumns)
                return;

            if (!saveColumnsSettings)
                return;
            Settings.Default.ActualGridColumns = Utils.SaveColumns(this.grdTranSimple);
            Settings.Default.Save();
            if (ColumnWidthsChanged != null)
                ColumnWidthsChanged.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Double-clicking a data row opens its edit form; the header row, index -1, is ignored.
        /// </summary>
        private void grdTranSimple_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!this.EndEdits()) return;


            if (e.RowIndex == -1) return;
            this.EditPayment();
        }
        /// <summary>
        /// Rebuilds the category list at once when updates are enabled; otherwise marks it for the
        /// UpdateEnabled setter.
        /// </summary>
        private void Categories_OnChanged(object sender, EventArgs e)
        {
            if (updateEnabled == true)
                this.UpdateCategoryList();
            else
                this.CategoryChanged = true;
        }
        /// <summary>
        /// Reloads the layout another instance just saved. It ignores its own announcements and any
        /// raised while this grid is applying a layout.
        /// </summary>
        private void Columns_OnChanged(object sender, EventArgs e)
        {
            if (sender == this)
                return;
            if (IsSettingUpColumns)
                return;
            this.SetupColumns();

        }

        private void btnMatch_Click(object sender, System.EventArgs e)
        {

            StartMatch(false);
        }

        /// <summary>
        /// First step of a match: records the current row, chooses between merging (false) and
        /// subtracting (true), and shows the help cursor until the user picks the second row.
        /// </summary>
        private void StartMatch(bool DoCarryOver)
        {
            if (this.currentDetail == null) return;

            if (DoCarryOver)
                this.MatchAction = EImportAction.Budget_reduced;
            else
                this.MatchAction = EImportAction.Match_with;

            this.TranBeingMatched = this.currentDetail;
            this.grdTranSimple.Cursor = Cursors.Help;
            this.grdTranSimple.Focus();

        }

        /// <summary>
        /// Keyboard shortcuts: Home starts or finishes a match, Escape cancels one, and navigation
        /// keys are left to the grid. Delete in the payee or period column clears that transaction
        /// field. Other plain keys in a locked column of a confirmed or adjustment row open the
        /// edit form when the column is date, amount or account.
        /// </summary>
        private void grdTranSimple_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            GotoRow = null;
            switch (e.KeyCode)
            {
                case Keys.Home:
                    if (this.TranBeingMatched != null)
                        this.FinishMatch();
                    else if (this.btnMatch.Enabled)
                        this.StartMatch(false);
                    return;
                case Keys.Escape:
                    this.StopMatch();
                    return;
                case Keys.RButton:
                case Keys.MButton:
                case Keys.Tab:
                case Keys.Return:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Down:
                case Keys.Up:
                case Keys.Left:
                case Keys.Right:
                    return;
                case Keys.Delete:
                    if (currentDetail == null) return;
                    // The columns are identified by DataPropertyName, so only the PartyID and
                    // Periodicity columns react; Delete then continues to the checks below.
                    switch (this.grdTranSimple.Columns[this.grdTranSimple.CurrentCell.ColumnIndex].DataPropertyName)
                    {
                        case "PartyID":
                            currentDetail.TransactionRow.SetPartyIDNull();
                            break;
                        case "Periodicity":
                            currentDetail.TransactionRow.SetPeriodicityNull();
                            break;
                    }
                    break;
            }

            // Keys held with Control, Shift or Alt are left to the grid.
            if (e.Control) 
                return ;
            if (e.Shift) 
                return ;
            if (e.Alt) 
                return ;

            try
            {
                if (grdTranSimple.Columns[grdTranSimple.CurrentCell.ColumnIndex].ReadOnly)
                {
                    if (currentDetail != null)
                        if (currentDetail.IsConfirmed || currentDetail.IsAdjustment)
                        {
                            if ((grdTranSimple.Columns[grdTranSimple.CurrentCell.ColumnIndex] != colTrandateSimple) && 
                                (grdTranSimple.Columns[grdTranSimple.CurrentCell.ColumnIndex] != AmountIn) &&
                                (grdTranSimple.Columns[grdTranSimple.CurrentCell.ColumnIndex] != AmountOut) &&
                                (grdTranSimple.Columns[grdTranSimple.CurrentCell.ColumnIndex] != colAccountSimple))
                                return;
                            else
                            {
                                EditPayment();
                                return;
                            }
                        }

                    if ((currentDetail != null) && (!currentDetail.IsCategoryIDNull()) && currentDetail.IsCarryOver && currentDetail.CategoryRow.IsCarryOver)
                        if (((this.CurrentDS.HistoryMode == true) && !EndEdits()))
                            return;

                }
            }
            catch { }

        }

        /// <summary>
        /// Starts a subtract from the current added payment. For a carry-over category it looks for
        /// carry-overs to subtract from and asks the user about them. When there are none, it
        /// offers to turn the payment into a carry-over by setting its source to "C". In every
        /// other case the match stays open for the user to click the target row.
        /// </summary>
        private void btnPartPayment_Click(object sender, System.EventArgs e)
        {
            if (this.currentDetail == null)
                return;
            if (!this.currentDetail.TransactionRow.IsAdded)
            {
                MessageBox.Show("Only User_Added or Import_Added payments can be subtracted from another payment", "Subtract");
                return;
            }
            this.StartMatch(true);

            if (currentDetail.CategoryRow.IsCarryOver)
            {
                Dictionary<BudDS.TranDetailRow, BudDS.TranDetailRow> d = CurrentDetail.TransactionRow.FindCarryOvers();
                if ((d != null) && (d.Count > 0))
                {
                    this.DoMatch(d, true);
                    return;
                }
                DialogResult res = MessageBox.Show("There is no applicable Carry-over to Subtract from, do you want to turn this paymment into a Carry-over which other payments can be subtracted from.", "Subtract", MessageBoxButtons.OKCancel);
                if (res == DialogResult.OK)
                {
                    currentDetail.TransactionRow.TranSourceID = "C";
                    this.StopMatch();
                }


            }

        }

        /// <summary>
        /// A click on the grid completes a pending match with the clicked row, which is already
        /// current by then.
        /// </summary>
        private void grdTranSimple_Click(object sender, System.EventArgs e)
        {
            GotoRow = null;
            this.FinishMatch();
        }

        /// <summary>
        /// Double-clicking the Edit button only commits pending grid edits.
        /// </summary>
        private void btnEdit_DoubleClick(object sender, System.EventArgs e)
        {
            this.EndEdits();
        }


        /// <summary>
        /// Remembers the row being edited for CellEndEdit.
        /// </summary>
        private void grdTranSimple_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DetailEdited = currentDetail;
        }

        /// <summary>
        /// Commits the edit, then reacts to two columns. Moving a payment into a carry-over
        /// category subtracts it from carry-overs, unless its periodicity is "O" or it cannot be
        /// subtracted. Setting the periodicity to "O" reverses an earlier subtraction when
        /// possible. A null DetailEdited or any failure is swallowed.
        /// </summary>
        private void grdTranSimple_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            this.EndEdits(true);
            try
            {
                if (this.grdTranSimple.Columns[e.ColumnIndex] == colCategoryID)
                {
                    if (DetailEdited.CategoryRow.IsCarryOver)
                        if (DetailEdited.TransactionRow.CanBeSubtracted(true))
                        {
                            if (DetailEdited.TransactionRow.IsPeriodicityNull() ||  
                                DetailEdited.TransactionRow.Periodicity != "O")
                                DoSubtract(DetailEdited, null);
                        }
                }
                else if (this.grdTranSimple.Columns[e.ColumnIndex] == Periodicity)
                    if ((DetailEdited.TransactionRow.IsPeriodicityNull() == false)
                        && (DetailEdited.TransactionRow.Periodicity == "O")
                        && DetailEdited.TransactionRow.CanBeUnSubtracted())
                        UI.UnsubtractTran(DetailEdited);
            }
            catch { }
        }
        /// <summary>
        /// Supplies display-only values: the heading color for the color column when color coding
        /// is on, and the status image for the first column. Creditor or mortgage accounts always
        /// use UI.GetImage. Unconfirmed rows show an error icon when overdue with a category, the
        /// carry-over image, or the exclamation image for "remind" payments due within 14 days.
        /// Confirmed rows in other accounts keep the cell's own value.
        /// </summary>
        private void grdTranSimple_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (this.CurrentDS == null) 
                return ;
            if (this.grdTranSimple.DataSource == null)
                return;
            try
            {
                DataGridViewRow dgvr = grdTranSimple.Rows[e.RowIndex];
                BudDS.TranDetailRow tr = (BudDS.TranDetailRow)((DataRowView)dgvr.DataBoundItem).Row;

                if ((e.ColumnIndex == color.Index) && (Settings.Default.UseColorCoding))
                    e.CellStyle.BackColor = CurrentDS.Heading.GetHeadingColor(tr.CategoryRow.HeadingRow);
                if (e.ColumnIndex != this.IsConfirmed.Index)
                    return;
                if (tr.AccountRow.AccountType == EAccountType.CreditorOrMortgage)
                    e.Value = UI.GetImage(tr);
                else if (!tr.IsConfirmed)
                {
                    e.Value = null;
                    if ((tr.IsCategoryIDNull() == false) && (tr.Overdue))
                        e.Value = new ErrorProvider().Icon.ToBitmap();
                    else if (tr.IsCarryOver)
                        e.Value = UI.GetImage(tr);
                    else if ((tr.IsRegular) && (!tr.IsConfirmed) && (tr.TransactionRow.Reference.ToLower() == "remind"))
                    {
                        // "Remind" is compared without case, and the icon appears once the date is
                        // at most 14 days ahead: due in 10 days shows it, due in 20 days does not.
                        if (tr.TranOrDueDate <= DateTime.Today.AddDays(14))
                            e.Value = ExclamationImage;
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Moves the current payment one day earlier. Adjustments are refused. For payments with
        /// source "B", "C" or "P" and no due date, the original date is first saved as DueDate, and
        /// the due date is cleared once the payment is back on it. Example: planned for day 10, -1
        /// gives TranDate 9 and DueDate 10; a later +1 returns it to day 10 and clears DueDate.
        /// </summary>
        private void btnDayMInus_Click(object sender, System.EventArgs e)
        {
            if (!this.EndEdits()) return;
            BudDS.TranDetailRow td = this.CurrentDetail;
            this.CurrentDetail = null;
            if (td == null) return;
            if (td.IsAdjustment)
            {
                MessageBox.Show("A temporary balance adjustment cannot have its date changed", "Date", 
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (td.TransactionRow.IsDueDateNull()
                && "BCP".Contains(td.TranSourceID))
            {
                td.TransactionRow.IsUpatingDetails = true;
                td.TransactionRow.DueDate = td.TransactionRow.TranDate;
                td.TransactionRow.IsUpatingDetails = false;
            }
            td.TransactionRow.TranDate = td.TransactionRow.TranDate.AddDays(-1);
            if ((td.TransactionRow.IsDueDateNull() == false) && (td.TransactionRow.TranDate == td.TransactionRow.DueDate))
                td.TransactionRow.SetDueDateNull();

            this.FindDetail(td, false);
        }

        /// <summary>
        /// Moves the current payment one day later, with the same due-date bookkeeping as the minus
        /// button. It never moves past the day after the planning date, and adjustments are
        /// refused.
        /// </summary>
        private void btnAddDay_Click(object sender, System.EventArgs e)
        {
            if (!this.EndEdits()) return;
            BudDS.TranDetailRow td = this.CurrentDetail;
            if (td == null) return;
            if (td.TranDate >= CurrentDS.PlanningDate.AddDays(1))
                return;
            if (td.IsAdjustment)
            {
                MessageBox.Show("A temporary balance adjustment cannot have its date changed", "Date", 
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.CurrentDetail = null;
            if (td.TransactionRow.IsDueDateNull()
                && "BCP".Contains(td.TranSourceID))
            {
                td.TransactionRow.IsUpatingDetails = true;
                td.TransactionRow.DueDate = td.TransactionRow.TranDate;
                td.TransactionRow.IsUpatingDetails = false;
            }
            td.TransactionRow.TranDate = td.TransactionRow.TranDate.AddDays(1);
            if ((td.TransactionRow.IsDueDateNull() == false) && (td.TransactionRow.TranDate == td.TransactionRow.DueDate))
                td.TransactionRow.SetDueDateNull();
            this.FindDetail(td, false);
        }

        /// <summary>
        /// Leaves printing to the host's Preview handler when there is one; otherwise the main form
        /// previews this grid with the dataset's payment titles.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            if (this.Preview != null)
            {
                this.Preview.Invoke(this, EventArgs.Empty);
                return;
            }
            List<string> Titles = this.CurrentDS.GetTitles(false, "Payments", "");
            FrmMain.MainForm.PreviewGrd(this.grdTranSimple, Titles);
        }

        /// <summary>
        /// Copies the grid contents to the clipboard under the title "Payments".
        /// </summary>
        private void btnCopy_Click(object sender, System.EventArgs e)
        {
            UI.CopyGrid(this.grdTranSimple, true, "Payments", this.CurrentDS);
        }

        /// <summary>
        /// Status-column cells, and amount cells of carry-over rows, get UI.GetTooltip's text; the
        /// "remind" text replaces it under the same 14-day rule as the icon. The color column shows
        /// the category's comment when it has one.
        /// </summary>
        private void grdTranSimple_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            try
            {
                DataGridViewRow dgvr = grdTranSimple.Rows[e.RowIndex];
                BudDS.TranDetailRow tr = (BudDS.TranDetailRow)((DataRowView)dgvr.DataBoundItem).Row;
                if ((e.ColumnIndex == IsConfirmed.Index) || (tr.IsCarryOver && grdTranSimple.Columns[e.ColumnIndex].Name.Contains("Amount")))
                {
                    if (e.RowIndex >= 0)
                    {
                        e.ToolTipText = UI.GetTooltip(tr);
                        if ((tr.IsRegular) && (!tr.IsConfirmed) && (tr.TransactionRow.Reference.ToLower() == "remind"))
                        {
                            if (tr.TranOrDueDate <= DateTime.Today.AddDays(14))
                                e.ToolTipText = "You wanted to be Reminded about this payment";
                        }
                    }
                }
                else if ((e.ColumnIndex == this.color.Index) &&
                    (tr != null) && (!tr.CategoryRow.IsCommentNull()) && (tr.CategoryRow.Comment != ""))
                    e.ToolTipText = tr.CategoryRow.Comment;
            }
            catch { }

        }

        /// <summary>
        /// Lets Utils.CheckCalc check the text being typed in a cell; the amount tooltips say a
        /// calculation can be entered. A failed check cancels validation and keeps the user in the
        /// cell. Cells not in edit mode, and an unbound grid, are skipped.
        /// </summary>
        private void grdTranSimple_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            if (this.grdTranSimple.DataSource == null)
                return;
            if (!this.grdTranSimple[e.ColumnIndex, e.RowIndex].IsInEditMode)
            {
                return;
            }
            try
            {
                if (!Utils.CheckCalc(this.grdTranSimple, e))
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch { }
        }

        private void grdTranSimple_RowLeave(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void CheckGOto()
        {
        }

        /// <summary>
        /// Opens the budget editor for the current category.
        /// </summary>
        private void btnBudget_Click_1(object sender, EventArgs e)
        {
            this.EditBudget(this.currentCategory, null);
        }

        /// <summary>
        /// Opens FrmCategoryBudget modally for one category: the schedule detail's category when
        /// one is given with a category, otherwise ct. Updates are disabled while it is open and
        /// turned on again even if something throws. When the user confirms with Regenerate ticked,
        /// the category's payments are regenerated, with the main form's status text shown during
        /// the work.
        /// </summary>
        public void EditBudget(BudDS.CategoryRow ct, BudDS.ScheduleDetailRow sd)
        {
            if (!this.EndEdits()) 
                return;
            if ((ct == null) && (sd == null))
                return;
            try
            {
                this.UpdateEnabled = false;
                FrmCategoryBudget f = new FrmCategoryBudget(this.CurrentDS, null, this.MainForm);
                List<BudDS.CategoryRow> cts = new List<BudDS.CategoryRow>();
                if ((sd == null) || (sd.IsCategoryIDNull()))
                    cts.Add(ct);
                else
                    cts.Add(sd.CategoryRow);
                f.SetData(cts, this.MainForm, false, ct.Category, sd);
                f.UpdateDisable += new EventHandler(OnUpdateDisable);
                f.UpdateEnable += new EventHandler(OnUpdateEnable);
                DialogResult DR = f.ShowDialog();
                bool bRegenerate = ((DR == DialogResult.OK) && (f.cbxRegenerate.Checked));
                f.UpdateDisable -= new EventHandler(OnUpdateDisable);
                f.UpdateEnable -= new EventHandler(OnUpdateEnable);
                f.Dispose();
                f = null;
                if (bRegenerate)
                {
                    this.MainForm.ShowCurrentStatus("Regenerating...");
                    UI.Regenerate(this.CurrentDS, ct, System.DateTime.MinValue, false);
                    this.MainForm.ShowCurrentStatus("");
                }
            }
            catch { }
            this.UpdateEnabled = true;
        }

        /// <summary>
        /// Toggles the "today only" flag that belongs to the parent form, refreshes the menu ticks,
        /// and asks the host to reload the list; nothing happens without a ShowMenuDatesChanged
        /// handler.
        /// </summary>
        private void cmnulistPaymentsAfter_Click(object sender, EventArgs e)
        {
            if (ShowMenuDatesChanged == null)
                return;
            if (this.ParentForm.Name == "FrmTracking")
                this.CurrentDS.TrackingShowTodayOnly = !this.CurrentDS.TrackingShowTodayOnly;
            if (this.ParentForm.Name == "frmAccounting")
                this.CurrentDS.AccountingShowTodayOnly = !this.CurrentDS.AccountingShowTodayOnly;
            this.UpdateShowMenuDates();
            this.ShowMenuDatesChanged.Invoke(this, EventArgs.Empty);

        }

        /// <summary>
        /// Toggles the "show all history" flag that belongs to the parent form, refreshes the menu
        /// ticks, and asks the host to reload the list.
        /// </summary>
        private void cmnuListBefore_Click(object sender, EventArgs e)
        {
            if (ShowMenuDatesChanged == null)
                return;
            if (this.ParentForm.Name == "FrmTracking")
                this.CurrentDS.TrackingShowAllHistory = !this.CurrentDS.TrackingShowAllHistory;
            if (this.ParentForm.Name == "frmAccounting")
                this.CurrentDS.AccountingShowAllHistory = !this.CurrentDS.AccountingShowAllHistory;
            this.UpdateShowMenuDates();
            this.ShowMenuDatesChanged.Invoke(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// Same clipboard copy as the toolbar Copy button.
        /// </summary>
        private void cmnuCopyGrid_Click(object sender, System.EventArgs e)
        {
            UI.CopyGrid(this.grdTranSimple, true, "Payments", this.CurrentDS);
        }

        /// <summary>
        /// Unlike the toolbar Print button, this menu item only previews through the host's Preview
        /// handler and has no fallback.
        /// </summary>
        private void cmnyuPreviewGrid_Click(object sender, System.EventArgs e)
        {
            if (this.Preview != null)
            {
                this.Preview.Invoke(this, EventArgs.Empty);
                return;
            }

        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Flips the report-by-pay-period setting and tells the host through ByPeriodCHanged.
        /// </summary>
        private void byPayPeriodToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.ReportByPayPeriod = !Properties.Settings.Default.ReportByPayPeriod;

            this.ByPeriodCHanged.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows FrmDelayNonReg for the selected accounts between UpdateDisable and UpdateEnable;
        /// the finally block raises UpdateEnable even if the dialog throws.
        /// </summary>
        private void btnDelayNonReg_Click(object sender, System.EventArgs e)
        {
            this.UpdateDisable.Invoke(this, EventArgs.Empty);
            try
            {
                FrmDelayNonReg f = new FrmDelayNonReg();
                f.SetDatasource(this.CurrentDS, this.MainForm, this.AccountList, this.AccountTitle);
                f.ShowDialog();
            }
            finally
            {
                this.UpdateEnable.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Adds a copy of the current payment after committing pending edits.
        /// </summary>
        private void tbbCopy_Click(object sender, System.EventArgs e)
        {
            if (!this.EndEdits()) return;
            this.CopyItem(this.currentDetail);
        }

        /// <summary>
        /// Clones the payment's transaction, reselects the original, and opens the clone in the
        /// edit form. The clone is opened as an existing payment, so cancelling the form keeps the
        /// copy rather than deleting it.
        /// </summary>
        private void CopyItem(BudDS.TranDetailRow sd)
        {
            if (sd == null) return;

            if (this.UpdateDisable != null)
                this.UpdateDisable.Invoke(this, EventArgs.Empty);

            BudDS.TranDetailRow td = sd.TransactionRow.Clone(sd, true);

            this.FindDetail(sd, false);
            if (this.UpdateEnable != null)
                this.UpdateEnable.Invoke(this, EventArgs.Empty);
            EditPayment(td, false, null);
            this.grdTranSimple.Focus();
        }

    }
}
