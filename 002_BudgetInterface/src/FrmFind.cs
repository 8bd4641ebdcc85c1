using System;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Finds payments by category, account, text and dates.
    /// </summary>
    public partial class FrmFind : Form
    {
        public FrmFind(FrmMain MainForm, BudDS ds, DateTime FromDate, DateTime ToDate, bool b1, bool b2, bool b3)
        {
            InitializeComponent();
            throw new NotImplementedException("issue 9");
        }

        public void SelectCategory(BudDS.CategoryRow ct)
        {
            throw new NotImplementedException("issue 9");
        }

        public void SelectCategory(BudDS.HeadingRow hd)
        {
            throw new NotImplementedException("issue 9");
        }

        public void SelectAccount(BudDS.AccountRow ac)
        {
            throw new NotImplementedException("issue 9");
        }

        public void SelectImportText(string MatchText)
        {
            throw new NotImplementedException("issue 9");
        }

        public void SelectCategoryChange(BudDS.CategoryRow ct)
        {
            throw new NotImplementedException("issue 9");
        }

        public void DoFind()
        {
            throw new NotImplementedException("issue 9");
        }

        public void HideShow()
        {
            throw new NotImplementedException("issue 9");
        }

        public int Count
        {
            get { throw new NotImplementedException("issue 9"); }
        }

        public string ChangeAllTitle
        {
            get { throw new NotImplementedException("issue 9"); }
            set { throw new NotImplementedException("issue 9"); }
        }

        public BudDS.TranDetailRow SelectedTranDetail
        {
            get { throw new NotImplementedException("issue 9"); }
        }
    }
}
