using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Edits the budget items of one or more categories. The caller regenerates when the result is
    /// OK and cbxRegenerate is ticked.
    /// </summary>
    public partial class FrmCategoryBudget : Form
    {
        public event EventHandler UpdateDisable;
        public event EventHandler UpdateEnable;

        public FrmCategoryBudget(BudDS ds, PaymentScheduleGrid MainGrid, FrmMain MainForm)
        {
            InitializeComponent();
            throw new NotImplementedException("issue 9");
        }

        /// <summary>
        /// Shows the items of the categories under the title, starting on sd when given.
        /// </summary>
        public void SetData(List<BudDS.CategoryRow> Categories, FrmMain MainForm, bool b, string Title, BudDS.ScheduleDetailRow sd)
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
