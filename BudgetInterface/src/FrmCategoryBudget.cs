using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Edits the budget items of one or more categories, in a budget item grid. The caller
    /// regenerates when the result is OK and cbxRegenerate is ticked.
    /// </summary>
    public partial class FrmCategoryBudget : Form
    {
        public event EventHandler UpdateDisable;
        public event EventHandler UpdateEnable;

        private BudDS CurrentDS;
        private FrmMain MainForm;
        private List<BudDS.CategoryRow> Categories;
        private string Title = "";
        private BudDS.ScheduleDetailRow StartDetail;
        private bool EditNow;

        /// <summary>
        /// MainGrid, when given, is the grid that adds, copies and deletes items for this one.
        /// </summary>
        public FrmCategoryBudget(BudDS ds, PaymentScheduleGrid MainGrid, FrmMain MainForm)
        {
            InitializeComponent();
            CurrentDS = ds;
            this.MainForm = MainForm;
            // The grid sees this form, so its edit form offers "Edit Items" and comes back here.
            ctlSchedule.FrmCategoryBudget = this;
            ctlSchedule.MainGrid = MainGrid;
            ctlSchedule.SetData(ds, MainForm);
            cbxRegenerate.Checked = Properties.Settings.Default.RegenerateEditBudget;
            cbxRegenerate.Visible = CurrentDS.CanRegen;
        }

        /// <summary>
        /// Shows the items of the categories under the title, starting on sd when given; with
        /// EditNow that item is opened for editing as soon as the form shows.
        /// </summary>
        public void SetData(List<BudDS.CategoryRow> Categories, FrmMain MainForm, bool EditNow, string Title, BudDS.ScheduleDetailRow sd)
        {
            this.MainForm = MainForm;
            this.EditNow = EditNow;
            StartDetail = sd;
            ShowCategories(Categories, Title);
            if (sd != null && !sd.IsCategoryIDNull())
                ctlSchedule.SetCurrentDetail(sd, sd.CategoryRow);
        }

        /// <summary>
        /// Limits the grid to the items of the categories. The first category is the one new items
        /// are added to.
        /// </summary>
        private void ShowCategories(List<BudDS.CategoryRow> Categories, string Title)
        {
            this.Categories = Categories;
            this.Title = Title;
            Text = "Budget Items: " + Title;
            List<short> CategoryIDs = new List<short>();
            foreach (BudDS.CategoryRow ct in Categories)
                CategoryIDs.Add(ct.CategoryID);
            string Filter;
            // One category is written "CategoryID=n " (with the space), the form in which the
            // grid's Add button reads the category to add to.
            if (CategoryIDs.Count == 1)
                Filter = "CategoryID=" + CategoryIDs[0].ToString() + " ";
            else if (CategoryIDs.Count == 0)
                Filter = "false";
            else
                Filter = "CategoryID IN (" + string.Join(",", CategoryIDs.ConvertAll(delegate(short id) { return id.ToString(); }).ToArray()) + ")";
            ctlSchedule.UpdateFilter(Filter, CategoryIDs, Title);
            if (Categories.Count > 0)
                ctlSchedule.SetCurrentDetail(ctlSchedule.CurrentRow, Categories[0]);
        }

        private void FrmCategoryBudget_Shown(object sender, EventArgs e)
        {
            if (EditNow && StartDetail != null)
                ctlSchedule.EditDefinition(StartDetail, false);
        }

        /// <summary>
        /// The grid raises this with no sender as it opens an item's edit form, with the item's
        /// category when the user asks there to edit all items of it, and with no category when
        /// the edit form has closed.
        /// </summary>
        private void ctlSchedule_CategorySelect(object sender, CategorySelectEventArgs e)
        {
            if (sender == null)
                return;
            if (e != null && e.CurrentCategory != null)
            {
                List<BudDS.CategoryRow> cats = new List<BudDS.CategoryRow>();
                cats.Add(e.CurrentCategory);
                ShowCategories(cats, e.CurrentCategory.Category);
            }
            else if (Categories != null)
            {
                // The edit may have moved or added items, so the selection is applied again.
                BudDS.ScheduleDetailRow sd = ctlSchedule.CurrentRow;
                ShowCategories(Categories, Title);
                ctlSchedule.FindDetail(sd, false);
            }
        }

        private void ctlSchedule_EditSeasons(object sender, BudDS.ScheduleDetailRow sd)
        {
            ctlSchedule.UpdateEnabled = false;
            UI.EditSeasons(CurrentDS, sd, MainForm);
            ctlSchedule.UpdateEnabled = true;
        }

        private void ctlSchedule_UpdateDisable(object sender, EventArgs e)
        {
            ctlSchedule.UpdateEnabled = false;
            if (UpdateDisable != null)
                UpdateDisable(this, EventArgs.Empty);
        }

        private void ctlSchedule_UpdateEnable(object sender, EventArgs e)
        {
            if (UpdateEnable != null)
                UpdateEnable(this, EventArgs.Empty);
            ctlSchedule.UpdateEnabled = true;
        }

        private void cbxRegenerate_CheckedChanged(object sender, EventArgs e)
        {
            // Only a click by the user is saved as the preference.
            if (this.ActiveControl != cbxRegenerate)
                return;
            Properties.Settings.Default.RegenerateEditBudget = cbxRegenerate.Checked;
            Properties.Settings.Default.Save();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            ctlSchedule.EndEdits();
        }
    }
}
