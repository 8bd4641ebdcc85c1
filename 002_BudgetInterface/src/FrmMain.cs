using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// The main window: holds the open budget and the five views, the status bar, the steps, the
    /// file and tools commands, and the printing and report commands the views call.
    /// </summary>
    public partial class FrmMain : Form
    {
        #region state

        /// <summary>
        /// The running main window, for code that was given no FrmMain.
        /// </summary>
        public static FrmMain MainForm;

        /// <summary>
        /// The purchase flag. Nothing in the program sets it; only a test's own code does (and
        /// puts it back).
        /// </summary>
        public static bool FullVersion;

        /// <summary>
        /// The open budget; null when none is open or once the program is closing.
        /// </summary>
        public BudDS CurrentDS;

        /// <summary>
        /// True while the main window is closing.
        /// </summary>
        public bool IsClosing { get; private set; }

        // The open views. Each view clears its own reference when it is disposed.
        public FrmBudget BudgetForm;
        public frmAccounting AccountingForm;
        public FrmSpending SpendingForm;
        public FrmTracking TrackingForm;
        public FrmSpreadsheet SpreadsheetForm;

        #endregion

        public FrmMain()
        {
            InitializeComponent();
            MainForm = this;
            AddReportMenus();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue 7");
        }

        /// <summary>
        /// Tells the user that the feature is in the full version.
        /// </summary>
        public static void Unavailable()
        {
            throw new NotImplementedException("issue 7");
        }

        public static void Unavailable(bool Import)
        {
            throw new NotImplementedException("issue 7");
        }

        #region views and child forms

        public void Redisplay()
        {
            throw new NotImplementedException("issue 7");
        }

        public void EnableChildForms(bool Enable)
        {
            throw new NotImplementedException("issue 7");
        }

        public void HideShowTabs()
        {
            throw new NotImplementedException("issue 7");
        }

        public void UpdateUI()
        {
            throw new NotImplementedException("issue 7");
        }

        public void UpdatePlanningDate()
        {
            throw new NotImplementedException("issue 7");
        }

        public void UpdateAccounts()
        {
            throw new NotImplementedException("issue 7");
        }

        /// <summary>
        /// Switches between budgeting only (0) and with tracking (1); returns the index now in
        /// use, or -1 when it does not switch.
        /// </summary>
        public int SwitchHistory(int Index)
        {
            throw new NotImplementedException("issue 7");
        }

        public void ChangeShowEdit()
        {
            throw new NotImplementedException("issue 7");
        }

        public void ViewBudgetCategory(BudDS.TranDetailRow td)
        {
            throw new NotImplementedException("issue 7");
        }

        public void ViewBudgetCategory(BudDS.CategoryRow ct)
        {
            throw new NotImplementedException("issue 7");
        }

        public void ViewAccount(BudDS.AccountRow ac)
        {
            throw new NotImplementedException("issue 7");
        }

        public void ShowvsHistory(BudDS.CategoryRow ct, bool FromTracking)
        {
            throw new NotImplementedException("issue 7");
        }

        /// <summary>
        /// Opens account editing on the account, or none with -1.
        /// </summary>
        public void EditAccounts(int AccountID)
        {
            throw new NotImplementedException("issue 7");
        }

        /// <summary>
        /// Opens category and heading editing on the heading, or none with -1.
        /// </summary>
        public void EditCategories(int HeadingID)
        {
            throw new NotImplementedException("issue 7");
        }

        public void EditScenarios()
        {
            throw new NotImplementedException("issue 7");
        }

        public void CloseScenarios(bool CloseForm)
        {
            throw new NotImplementedException("issue 7");
        }

        public void ImportBankStatement()
        {
            throw new NotImplementedException("issue 7");
        }

        public void DataUpToDate()
        {
            throw new NotImplementedException("issue 7");
        }

        public void Regenerate()
        {
            throw new NotImplementedException("issue 7");
        }

        /// <summary>
        /// Select: 0 all categories, 1 a heading or filtered title, 2 the single category.
        /// </summary>
        public void ApplyBudget(bool ShowDialog, string CurrentHeadingTitle, List<short> CategoryIDs, BudDS.CategoryRow CurrentCategory, int Select)
        {
            throw new NotImplementedException("issue 7");
        }

        public void ApplyBudget(bool ShowDialog, string CurrentHeadingTitle, List<short> CategoryIDs, BudDS.CategoryRow CurrentCategory, int Select, bool AssignFirstDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public void SyncShort()
        {
            throw new NotImplementedException("issue 7");
        }

        public void SHowHideSmooth()
        {
            throw new NotImplementedException("issue 7");
        }

        public void CopyCurrentTab()
        {
            throw new NotImplementedException("issue 7");
        }

        public void PrintCurrentTab(bool Print)
        {
            throw new NotImplementedException("issue 7");
        }

        #endregion

        #region setting toggles (sender is null when called from the Customise form)

        public void SetSummaryOnly(object sender)
        {
            throw new NotImplementedException("issue 7");
        }

        public void SetPerBudgetPeriod(object sender, bool Apply)
        {
            throw new NotImplementedException("issue 7");
        }

        public void SetGrid(object sender, bool Apply)
        {
            throw new NotImplementedException("issue 7");
        }

        public void ShowInactiveState()
        {
            throw new NotImplementedException("issue 7");
        }

        public void SetSnapshot(object sender)
        {
            throw new NotImplementedException("issue 7");
        }

        public void SetAcBalances(object sender, bool Apply)
        {
            throw new NotImplementedException("issue 7");
        }

        #endregion

        #region status bar

        public void ShowCurrentStatus(string Status)
        {
            throw new NotImplementedException("issue 7");
        }

        public void ShowContextStatus(string Status)
        {
            throw new NotImplementedException("issue 7");
        }

        /// <summary>
        /// Four coloured texts, an income against expense bar (may be null) and four tooltips.
        /// </summary>
        public void ShowStatus(string Text1, string Text2, string Text3, string Text4,
            Color Color1, Color Color2, Color Color3, Color Color4, IncomeExpenseBar Bar,
            string Tip1, string Tip2, string Tip3, string Tip4)
        {
            throw new NotImplementedException("issue 7");
        }

        public void ShowImage(Image image, string ToolTip)
        {
            throw new NotImplementedException("issue 7");
        }

        public void ClearStatus()
        {
            throw new NotImplementedException("issue 7");
        }

        public void ClearStatus(EView View)
        {
            throw new NotImplementedException("issue 7");
        }

        #endregion

        #region steps

        public void AddStep(string Step, bool Important, string Command)
        {
            throw new NotImplementedException("issue 7");
        }

        public void RefreshAccountSteps()
        {
            throw new NotImplementedException("issue 7");
        }

        public void RefreshCashSteps()
        {
            throw new NotImplementedException("issue 7");
        }

        public void RefreshDebtSteps()
        {
            throw new NotImplementedException("issue 7");
        }

        public void RefreshOldDataSteps()
        {
            throw new NotImplementedException("issue 7");
        }

        public void RefreshPlanningSteps()
        {
            throw new NotImplementedException("issue 7");
        }

        #endregion

        #region help

        public void ProvideHelp(string Topic)
        {
            throw new NotImplementedException("issue 7");
        }

        /// <summary>
        /// Help for the control that asked (the sender); called directly and as a HelpEventHandler.
        /// </summary>
        public void OnHelpRequested(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue 7");
        }

        #endregion

    }
}
