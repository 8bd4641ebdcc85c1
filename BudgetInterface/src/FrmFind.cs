using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Finds payments by text, amount, dates, category and account. The recorded payments found
    /// are marked (TranDetail.Mark) and listed; the forecast payments are listed below them. The
    /// form can also pick one payment (SelectMode) or move all those found to another category.
    /// Its Name "FrmFind" is what the forecast grid tests to leave out editing on double-click.
    /// </summary>
    public partial class FrmFind : Form
    {
        private BudDS CurrentDS;
        private FrmMain MainForm;
        private bool SelectMode;
        private bool ActualOnly;
        private bool CriteriaShown = true;
        private List<short> FindCategoryIDs = null;
        private BudDS.AccountRow FindAccount = null;
        private BudDS.CategoryRow ChangeCategory = null;
        private BudDS.TranDetailRow selectedTranDetail = null;
        private string changeAllTitle = "";

        /// <summary>
        /// FromDate MinValue and ToDate MaxValue leave the dates open. SelectMode offers Select
        /// to pick a payment (SelectedTranDetail); ActualOnly leaves out forecast payments.
        /// </summary>
        public FrmFind(FrmMain MainForm, BudDS ds, DateTime FromDate, DateTime ToDate, bool SelectMode, bool b2, bool ActualOnly)
        {
            InitializeComponent();
            this.MainForm = MainForm;
            this.SelectMode = SelectMode;
            this.ActualOnly = ActualOnly;
            CurrentDS = ds;
            bscFind.DataSource = ds;
            bscFind.Sort = "TranDate desc";
            dtmFrom.CustomFormat = BudDS.DateFormat;
            dtmTo.CustomFormat = BudDS.DateFormat;
            if (FromDate > dtmFrom.MinDate && FromDate < dtmFrom.MaxDate)
            {
                dtmFrom.Value = FromDate;
                dtmFrom.Checked = true;
            }
            else
                dtmFrom.Checked = false;
            if (ToDate > dtmTo.MinDate && ToDate < dtmTo.MaxDate)
            {
                dtmTo.Value = ToDate;
                dtmTo.Checked = true;
            }
            else
                dtmTo.Checked = false;
            colTranDate.DefaultCellStyle.Format = BudDS.DateFormat;
            colAmount.HeaderText = ds.Currency;
            btnSelect.Visible = SelectMode;
            AcceptButton = SelectMode ? btnSelect : btnFind;
            Text = SelectMode ? "Select Payment" : "Find Payments";
            cbxCategory.Enabled = false;
            cbxAccount.Enabled = false;
            pnlChange.Visible = false;
            ctlForecast.Visible = !ActualOnly;
            if (!ActualOnly)
                ctlForecast.SetData(ds, 0, MainForm, null);
        }

        public void SelectCategory(BudDS.CategoryRow ct)
        {
            if (ct == null)
            {
                FindCategoryIDs = null;
                cbxCategory.Text = "Category";
                cbxCategory.Checked = false;
                cbxCategory.Enabled = false;
                return;
            }
            FindCategoryIDs = new List<short>();
            FindCategoryIDs.Add(ct.CategoryID);
            cbxCategory.Text = "Category: " + ct.Category;
            cbxCategory.Enabled = true;
            cbxCategory.Checked = true;
        }

        /// <summary>
        /// Finds the payments of every category of the heading.
        /// </summary>
        public void SelectCategory(BudDS.HeadingRow hd)
        {
            FindCategoryIDs = new List<short>();
            foreach (BudDS.CategoryRow ct in hd.GetCategoryRows())
            {
                if (ct.RowState != DataRowState.Deleted)
                    FindCategoryIDs.Add(ct.CategoryID);
            }
            cbxCategory.Text = "Group: " + hd.Heading;
            cbxCategory.Enabled = true;
            cbxCategory.Checked = true;
        }

        public void SelectAccount(BudDS.AccountRow ac)
        {
            FindAccount = ac;
            cbxAccount.Text = ac == null ? "Account" : "Account: " + ac.Account;
            cbxAccount.Enabled = ac != null;
            cbxAccount.Checked = ac != null;
        }

        /// <summary>
        /// Finds the payments whose imported bank text holds the import rule's text.
        /// </summary>
        public void SelectImportText(string MatchText)
        {
            txtText.Text = MatchText;
            cbxImportText.Checked = true;
        }

        /// <summary>
        /// Offers to move the payments found to this category.
        /// </summary>
        public void SelectCategoryChange(BudDS.CategoryRow ct)
        {
            ChangeCategory = ct;
            pnlChange.Visible = ct != null;
            UpdateChangeAll();
        }

        /// <summary>
        /// Marks the recorded payments that meet the criteria, and filters the forecast payments
        /// the same way.
        /// </summary>
        public void DoFind()
        {
            string FindText = txtText.Text.Trim().ToLower();
            bool UseAmount = false;
            float Amount = 0;
            if (txtAmount.Text.Trim() != "")
            {
                UseAmount = float.TryParse(txtAmount.Text, out Amount);
                Amount = Math.Abs(Amount);
            }
            DateTime FromDate = dtmFrom.Checked ? dtmFrom.Value.Date : DateTime.MinValue;
            DateTime ToDateExcl = dtmTo.Checked ? dtmTo.Value.Date.AddDays(1) : DateTime.MaxValue;
            List<short> CategoryIDs = cbxCategory.Checked ? FindCategoryIDs : null;
            BudDS.AccountRow ac = cbxAccount.Checked ? FindAccount : null;

            // The list is detached while the marks change, so it is not redrawn for each row.
            grdFind.DataSource = null;
            bscFind.RaiseListChangedEvents = false;
            try
            {
                foreach (BudDS.TranDetailRow td in CurrentDS.TranDetail)
                {
                    if (td.RowState == DataRowState.Deleted || td.RowState == DataRowState.Detached)
                        continue;
                    bool Found = IsFound(td, FindText, UseAmount, Amount, FromDate, ToDateExcl, CategoryIDs, ac);
                    bool Marked = !td.IsMarkNull() && td.Mark;
                    // Only rows whose mark changes are written.
                    if (Found != Marked)
                        td.Mark = Found;
                }
            }
            finally
            {
                bscFind.RaiseListChangedEvents = true;
                bscFind.ResetBindings(false);
                grdFind.DataSource = bscFind;
            }
            if (!ActualOnly)
                FindForecast(FindText, UseAmount, Amount, FromDate, ToDateExcl, CategoryIDs, ac);
            lblCount.Text = Count.ToString() + " payments found";
            UpdateChangeAll();
        }

        private bool IsFound(BudDS.TranDetailRow td, string FindText, bool UseAmount, float Amount, DateTime FromDate, DateTime ToDateExcl,
            List<short> CategoryIDs, BudDS.AccountRow ac)
        {
            if (td.IsTranDateNull() || td.TranDate.Date < FromDate || td.TranDate.Date >= ToDateExcl)
                return false;
            if (CategoryIDs != null && (td.IsCategoryIDNull() || !CategoryIDs.Contains(td.CategoryID)))
                return false;
            if (ac != null && (td.IsAccountIDNull() || td.AccountID != ac.AccountID))
                return false;
            // Amounts are compared to the cent, whether in or out.
            if (UseAmount && (td.IsAmountNull() || Math.Abs(Math.Abs(td.Amount) - Amount) >= 0.005))
                return false;
            if (FindText == "")
                return true;
            if (!td.IsImportTextNull() && td.ImportText.ToLower().Contains(FindText))
                return true;
            if (cbxImportText.Checked)
                return false;
            return (!td.IsDescriptionNull() && td.Description.ToLower().Contains(FindText))
                || (!td.IsDetailDescriptionNull() && td.DetailDescription.ToLower().Contains(FindText))
                || (!td.IsPartyNull() && td.Party.ToLower().Contains(FindText));
        }

        private void FindForecast(string FindText, bool UseAmount, float Amount, DateTime FromDate, DateTime ToDateExcl,
            List<short> CategoryIDs, BudDS.AccountRow ac)
        {
            ctlForecast.UpdateDateFilter(FromDate, ToDateExcl, false);
            ctlForecast.UpdateAccountFilter(ac == null ? "" : "AccountID=" + ac.AccountID.ToString(), ac == null ? "" : ac.Account, ac);
            string CategoryFilter = "";
            if (CategoryIDs != null)
            {
                CategoryFilter = "false";
                if (CategoryIDs.Count > 0)
                    CategoryFilter = "CategoryID IN (" + string.Join(",", CategoryIDs.ConvertAll(delegate(short id) { return id.ToString(); }).ToArray()) + ")";
            }
            ctlForecast.UpdateCategoryFilter(CategoryFilter);
            string Other = "";
            if (UseAmount)
            {
                string Low = (Amount - 0.005).ToString(CultureInfo.InvariantCulture);
                string High = (Amount + 0.005).ToString(CultureInfo.InvariantCulture);
                Other = "((Amount>" + Low + " AND Amount<" + High + ") OR (Amount>-" + High + " AND Amount<-" + Low + "))";
            }
            if (FindText != "")
            {
                // Forecasts have no imported text, so that search finds none of them.
                string Like = cbxImportText.Checked ? "false" : "(CategoryPlusDescription LIKE '%" + LikeText(FindText) + "%' OR DetailDescription LIKE '%"
                    + LikeText(FindText) + "%' OR Party LIKE '%" + LikeText(FindText) + "%')";
                Other = BudDS.AddCondition(Other, Like);
            }
            ctlForecast.UpdateOtherFilter(Other);
        }

        /// <summary>
        /// The text as a literal inside a LIKE pattern: quotes doubled and wildcards bracketed.
        /// </summary>
        private static string LikeText(string Text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in Text)
            {
                if (c == '\'')
                    sb.Append("''");
                else if ("[]*%".IndexOf(c) >= 0)
                    sb.Append("[" + c + "]");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Hides the criteria so only the payments found show, or shows them again.
        /// </summary>
        public void HideShow()
        {
            CriteriaShown = !CriteriaShown;
            pnlCriteria.Visible = CriteriaShown;
            btnCriteria.Text = CriteriaShown ? "Hide Criteria" : "Criteria...";
        }

        /// <summary>
        /// The number of recorded payments found.
        /// </summary>
        public int Count
        {
            get { return bscFind.Count; }
        }

        /// <summary>
        /// Text shown above the offer to move the payments found to another category.
        /// </summary>
        public string ChangeAllTitle
        {
            get { return changeAllTitle; }
            set
            {
                changeAllTitle = value;
                UpdateChangeAll();
            }
        }

        /// <summary>
        /// The payment picked with Select; null when none was.
        /// </summary>
        public BudDS.TranDetailRow SelectedTranDetail
        {
            get { return selectedTranDetail; }
        }

        private void UpdateChangeAll()
        {
            if (ChangeCategory == null)
                return;
            lblChangeAll.Text = changeAllTitle + "Change the category of the " + Count.ToString() + " payments found to '" + ChangeCategory.Category + "'?";
            btnChangeAll.Enabled = Count > 0;
        }

        private BudDS.TranDetailRow CurrentRow
        {
            get
            {
                if (bscFind.Current == null)
                    return null;
                return (BudDS.TranDetailRow)((DataRowView)bscFind.Current).Row;
            }
        }

        /// <summary>
        /// Shows the account's name for its ID.
        /// </summary>
        private void grdFind_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex != colAccount.Index || e.Value == null || e.Value == DBNull.Value)
                return;
            BudDS.AccountRow ac = CurrentDS.Account.FindByAccountID((short)e.Value);
            if (ac != null && !ac.IsAccountNull())
            {
                e.Value = ac.Account;
                e.FormattingApplied = true;
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            DoFind();
        }

        private void btnCriteria_Click(object sender, EventArgs e)
        {
            HideShow();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            selectedTranDetail = CurrentRow;
            if (selectedTranDetail == null)
                DialogResult = DialogResult.None;
        }

        private void grdFind_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!SelectMode || e.RowIndex == -1)
                return;
            selectedTranDetail = CurrentRow;
            if (selectedTranDetail == null)
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Moves every payment found to the chosen category.
        /// </summary>
        private void btnChangeAll_Click(object sender, EventArgs e)
        {
            if (ChangeCategory == null)
                return;
            List<BudDS.TranDetailRow> Found = new List<BudDS.TranDetailRow>();
            foreach (DataRowView dv in bscFind)
                Found.Add((BudDS.TranDetailRow)dv.Row);
            foreach (BudDS.TranDetailRow td in Found)
            {
                if (td.IsCategoryIDNull() || td.CategoryID != ChangeCategory.CategoryID)
                    td.CategoryID = ChangeCategory.CategoryID;
            }
        }
    }
}
