/*
 * Shows a list of payment groups, each a filter condition over either the forecast table or the
 * transaction detail table, as one summary row with a match count and money in and out totals.
 * Callers call SetData first, which resets all per-group lists, then AddData once per group, then
 * ShowData to fill the summary grid and open the current group. Entering or double-clicking a row
 * shows that group's matching rows in the forecast grid or the payment grid below, with its title
 * and explanation. The per-group lists are parallel, so the i-th AddData call becomes grid row i.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BudgetBusiness;
using System.Data;

namespace BudgetInterface.Controls
{
    public partial class ShowResults : UserControl
    {
        /// <summary>
        /// Dataset that every condition is run against; set by SetData.
        /// </summary>
        BudDS CurrentDS;
        private bool showAccountGrid = true;
        private bool showAccountTotal = false;
        private string accountFilter = "";
        /// <summary>
        /// These lists must keep equal length, since one index addresses all of them and the
        /// matching grid row.
        /// </summary>
        List<string> Titles;
        List<string> Explanations;
        List<string> Conditions;
        List<bool> IsForecast;
        List<EImportAction> Actions;
        /// <summary>
        /// Each entry is false and is only copied into the No Action column; Action reads that grid
        /// cell, not this list.
        /// </summary>
        List<bool> NoActions;
        List<bool> ReverseSorts;
        List<System.Drawing.Image> Images;
        List<bool> CategorySorts;
        bool ShowActions;
        /// <summary>
        /// Row whose group is shown below; -1 means none yet. It survives later ShowData calls, so
        /// the same row is chosen again.
        /// </summary>
        int CurrentRow = -1;
        /// <summary>
        /// True while the grid is rebuilt or a group is being shown, so RowEnter events raised by
        /// adding rows or moving the current cell do not re-enter ShowPaymentGroup.
        /// </summary>
        bool SettinUp = false;
        FrmMain MainForm;
        bool WithImage;

        public event EventHandler DoubleClicked;

        public ShowResults()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces every per-group list, so groups from earlier AddData calls are dropped and must
        /// be added again before ShowData.
        /// </summary>
        public void SetData(BudDS ds, bool ShowActions, string AccountFilter, FrmMain MainForm, bool WithImage)
        {
            CurrentDS = ds;
            this.WithImage = WithImage;
            colAmountIn.HeaderText = ds.CurrentSettings.Currency + " In";
            colAmountOut.HeaderText = ds.CurrentSettings.Currency + " Out";
            this.MainForm = MainForm;
            accountFilter = AccountFilter;
            Titles = new List<string>();
            Explanations = new List<string>();
            Conditions = new List<string>();
            IsForecast = new List<bool>();
            this.ShowActions = ShowActions;
            Actions = new List<EImportAction>();
            NoActions = new List<bool>();
            ReverseSorts = new List<bool>();
            CategorySorts = new List<bool>();
            Images = new List<Image>();
            colImage.Visible = WithImage;
            // Uses ShowAccountGrid as set before this call; changing that property afterwards has
            // no effect until SetData runs again.
            acc.Visible = showAccountGrid;
            // Import is offered only in history mode and only when FrmMain.FullVersion is set.
            acc.ShowImport = ds.HistoryMode && FrmMain.FullVersion;
        }
        public bool ShowAccountGrid
        {
            get
            {
                return showAccountGrid;
            }
            set
            {
                showAccountGrid = value;
            }
        }
        public bool ShowAccountTotal
        {
            get
            {
                return showAccountTotal;
            }
            set
            {
                showAccountTotal = value;
                // Pushed to the balances control at once; ShowAccounts also passes the stored
                // value.
                acc.ShowTotal = value;
            }
        }
        public Image GetImage()
        {
            return grdPayment.btnConfirm.Image;
        }
        /// <summary>
        /// Same as the other overload with CategorySort set to false.
        /// </summary>
        public void AddData(string Title, string Condition, bool IsForecast, EImportAction ImportAction,
            string Explanation, bool reverseSort, System.Drawing.Image Image)
        {
            AddData(Title, Condition, IsForecast, ImportAction,
                Explanation,  reverseSort, false, Image);
        }
        public void AddData(string Title, string Condition, bool IsForecast, EImportAction ImportAction,
            string Explanation, bool reverseSort, bool CategorySort, System.Drawing.Image Image)
        {
            Titles.Add(Title);
            Conditions.Add(Condition);
            Explanations.Add(Explanation);
            this.IsForecast.Add(IsForecast);
            Actions.Add(ImportAction);
            NoActions.Add(false);
            ReverseSorts.Add(reverseSort);
            CategorySorts.Add(CategorySort);
            Images.Add(Image);
        }
        /// <summary>
        /// Hides both detail grids; ShowPaymentGroup then makes one of them visible.
        /// </summary>
        public void ClearContols()
        {
            grdForecast.Visible = false;
            grdPayment.Visible = false;
        }
        public void ShowAccounts()
        {
            // Balances are recalculated before the balances control reads them.
            CurrentDS.Account.ReCalcBalances();
            acc.SetData(CurrentDS, accountFilter, showAccountTotal,""); 
        }
        public void ShowData()
        {
            SettinUp = true;
            // Read before the rebuild so ShowPaymentGroup knows whether focus should stay on the
            // list.
            bool GridHasFocus = ActiveControl == grd;
            ShowAccounts();
            ClearContols();
            colAction.Visible = ShowActions;
            colNoAction.Visible = ShowActions;
            for (int index = 0; index < Titles.Count; index++)
            {
                // Existing rows are reused and a row is added only when the grid is one short, so
                // a second ShowData overwrites rows in place.
                if (grd.Rows.Count == index)
                {
                    grd.Rows.Add();
                }
                grd.Rows[index].Cells[2].Value = Titles[index];
                // The enum name is passed through BudDS.SplitText and upper-cased for display.
                grd.Rows[index].Cells[5].Value = BudDS.SplitText(Actions[index].ToString()).ToUpper();
                grd.Rows[index].Cells[6].Value = NoActions[index];
                int Count = 0;
                // Forecast groups filter with Select, other groups with a DataView RowFilter on
                // TranDetail. Positive amounts add to In and zero or negative ones to Out, which
                // is shown as positive. Example: 50, -20 and -5 give Count 3, In 50, Out 25; with
                // no positive amount the In cell is left empty.
                if (IsForecast[index])
                {
                    float AmountIn = 0;
                    float AmountOut = 0;
                    DataRow[] ResultsT = CurrentDS.Forecast.Select(Conditions[index]);
                    grd.Rows[index].Cells[1].Value = ResultsT.Length;
                    Count = ResultsT.Length;
                    foreach (System.Data.DataRow dr in ResultsT)
                    {
                        BudDS.ForecastRow drt = (BudDS.ForecastRow)dr;
                        if (drt.Amount > 0)
                        {
                            AmountIn += drt.Amount;
                        }
                        else
                        {
                            AmountOut += drt.Amount;
                        }
                    }
                    if (AmountIn > 0)
                    {
                        grd.Rows[index].Cells[3].Value = AmountIn;
                    }
                    else
                    {
                        grd.Rows[index].Cells[3].Value = null;
                    }
                    if (AmountOut < 0)
                    {
                        grd.Rows[index].Cells[4].Value = -AmountOut;
                    }
                    else
                    {
                        grd.Rows[index].Cells[4].Value = null;
                    }
                }
                else
                {
                    float AmountIn = 0;
                    float AmountOut = 0;
                    DataView TmpView = new DataView(CurrentDS.TranDetail);
                    TmpView.RowFilter = Conditions[index];
                    Count = TmpView.Count;
                    grd.Rows[index].Cells[1].Value = Count;
                    foreach (DataRowView drv in TmpView)
                    {
                        if ((float)drv["Amount"] > 0)
                        {
                            AmountIn += (float)drv["Amount"];
                        }
                        else
                        {
                            AmountOut += (float)drv["Amount"];
                        }
                    }
                    if (AmountIn > 0)
                    {
                        grd.Rows[index].Cells[3].Value = AmountIn;
                    }
                    else
                    {
                        grd.Rows[index].Cells[3].Value = null;
                    }
                    if (AmountOut < 0)
                    {
                        grd.Rows[index].Cells[4].Value = -AmountOut;
                    }
                    else
                    {
                        grd.Rows[index].Cells[4].Value = null;
                    }
                }
                // Groups with no matches are hidden unless images are shown; the first row
                // reaching this branch becomes the current row if none was chosen before.
                if (Count == 0 && !WithImage)
                {
                    grd.Rows[index].Visible = false;
                }
                else if (CurrentRow == -1)
                {
                    CurrentRow = index;
                }
            }
            // SettinUp is cleared before ShowPaymentGroup, which returns at once while it is set;
            // any exception from selecting the cell or showing the group is caught, and SettinUp
            // is cleared again afterwards.
            if (CurrentRow != -1)
            {
                try
                {
                    grd.CurrentCell = grd.Rows[CurrentRow].Cells[2];
                    SettinUp = false;
                    ShowPaymentGroup(CurrentRow, GridHasFocus);
                }
                catch { }
            }
            SettinUp = false;
        }
        public string Condition(int RowNo)
        {
            return Conditions[RowNo];
        }
        public bool Action(int RowNo)
        {
            // True when the No Action box is unchecked; the cell value is cast straight to bool.
            return !(bool)grd.Rows[RowNo].Cells[6].Value;
        }
        private void grd_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.ShowPaymentGroup(e.RowIndex, true);
        }

        /// <summary>
        /// Shows the group first, then raises DoubleClicked so handlers see the detail grid already
        /// filled.
        /// </summary>
        private void grd_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ShowPaymentGroup(e.RowIndex, true);
            if (DoubleClicked != null)
            {
                DoubleClicked(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Fills the heading and one detail grid for the given row; ignored while SettinUp is set
        /// or for a negative index, such as a header cell.
        /// </summary>
        private void ShowPaymentGroup(int RowIndex, bool ListHasFocus)
        {
            if (SettinUp)
            {
                return;
            }
            if (RowIndex < 0)
            {
                return;
            }

            this.SettinUp = true;
            CurrentRow = RowIndex;
            ClearContols();
            lblHeading.Text = Titles[RowIndex];
            lblExplain.Text = Explanations[RowIndex];
            if (IsForecast[RowIndex])
            {
                PaymentForecastGrid grd = this.grdForecast;
                // The forecast grid is loaded and then filtered by the group's condition.
                grd.SetData(CurrentDS, 0, MainForm, null);
                grd.UpdateOtherFilter(Conditions[RowIndex]);
                grdForecast.Visible = true;
                // Focus moves to the detail grid only when the list did not have it, so keyboard
                // navigation in the list is not interrupted.
                if (!ListHasFocus)
                {
                    grdForecast.Focus();
                }
            }
            else
            {
                // Filter and sort flags are set before SetData, which is given the widest DateTime
                // range so only the condition limits the rows.
                grdPayment.UpdateOtherFilter(Conditions[RowIndex]);
                grdPayment.ReverseSort = ReverseSorts[RowIndex];
                grdPayment.CategorySort = CategorySorts[RowIndex];
                grdPayment.SetData(this.MainForm, CurrentDS, DateTime.MinValue, DateTime.MaxValue, false, 0, "", false);
                grdPayment.Visible = true;
                if (!ListHasFocus)
                {
                    grdPayment.Focus();
                }
            }
            this.SettinUp = false;
        }
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ShowData();
        }
        /// <summary>
        /// Import of the account chosen in the balances: the account is shown in Accounting View
        /// and imported there.
        /// </summary>
        private void acc_ImportNow(object sender, EventArgs e)
        {
            // The account is opened in the main form first, then the statement import runs there.
            MainForm.ViewAccount(acc.CurrentAccount);
            MainForm.ImportBankStatement();
        }
        public void UpdateEnabled(bool Enable)
        {
            acc.UpdateEnabled = Enable;
        }

        /// <summary>
        /// Only column 0 is changed, and only when images are enabled; a null image leaves the
        /// cell's default value.
        /// </summary>
        private void grd_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (!WithImage)
            {
                return;
            }
            if (e.ColumnIndex != 0)
            {
                return;
            }
            if (Images[e.RowIndex] == null)
            {
                return;
            }
            e.Value = Images[e.RowIndex];
        }
    }
}
