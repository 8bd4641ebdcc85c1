using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface.Properties;

namespace BudgetInterface
{

    /// <summary>Maintenance form for scenario reports and budget item inclusion/exclusion records </summary>    
    public partial class FrmScenario : Form
    {
        private FrmBudget FrmBudget;
        private FrmMain MainForm;

        /// <summary>Maintenance form for scenario reports and budget item inclusion/exclusion records </summary>
        public FrmScenario(BudDS ds, FrmBudget FrmBudget, FrmMain MainForm)
        {
            InitializeComponent();

            // With no dataset the form is being built by the designer, so no data or events are
            // wired.
            if (ds == null)
                return; //Form is being deserialised by VS

            CurrentDS = ds;
            this.FrmBudget = FrmBudget;
            this.MainForm = MainForm;
            //List all budget items so that user can identify items to include
            Settings.Default.ShowOptionsOnly = false;

            bscScenario.DataSource = CurrentDS;

            btnPrint.Image = UI.imageList.Images[19];
            btnCopy.Image = UI.imageList.Images[20];


            // Regeneration is offered only when the dataset allows it.
            cbxRegenerate.Visible = CurrentDS.CanRegen; //only allow regen if there is at least one old non-deleted variation

            //start listening for schedule changes so list can be refreshed
            CurrentDS.Schedule.OnScheduleChanged += new BudDS.CategoryChangeEventHandler(Schedule_OnChanged);
            ctlUpdateOption.SetData(ds);

        }

        /// <summary> User wants to delete current scenario </summary>        
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            //send changes to scenario table
            try
            {
                // Commits a half-typed edit before deleting; failures are ignored so the delete
                // still runs.
                grdScenario.EndEdit();
            }
            catch { }
            DeleteScenario(null);
        }
        public event EventHandler UpdateDisable; //Asked by form to cancel timers etc. while busy updating
        public event EventHandler UpdateEnable; //Asked by form to resume timers etc. after updating


        /// <summary>Get user confirmation and delete a scenario </summary>
        /// <returns>The user has cancelled so stop deleting</returns>        
        private bool DeleteScenario(DataGridViewRow row)
        {
            // With no current scenario there is nothing to delete, and false lets any grid
            // deletion go ahead.
            if ( bscScenario.Current == null) return false;

            BudDS.ScenarioRow sc;
            if (row == null)
                sc = (BudDS.ScenarioRow)(((DataRowView)bscScenario.Current).Row);
            else
                sc = CurrentDS.Scenario.FindByScenarioID((short)row.Cells["ScenarioID"].Value);
 
            bool Reconciled = false;
            //confirm delete of a scenario that is used by budget items
            sc.CanBeDeleted(ref Reconciled);
            if (Reconciled)
                if (MessageBox.Show("Scenario '" + sc.Scenario + "' will be removed from budget items using it", "Delete Scenario", MessageBoxButtons.OKCancel) ==
                        DialogResult.Cancel)
                    return true;

            //make no changes to database yet - wait for db to be saved so we can catch exceptions and cancel edits for user
            //any attempts to update drid would result in db exceptions

            sc.RemoveAsChild();
            // A grid delete removes the row itself once this handler returns, so only the Delete
            // button deletes the row explicitly.
            if (row == null)
                sc.Delete();

            return false;
        }


        private void grdScenario_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // DeleteScenario returns true only when the user cancels the confirmation, so the grid
            // keeps the row in that case.
            e.Cancel = DeleteScenario(e.Row);
        }

        private void grdScenario_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

            // Only duplicate-name errors are shown; other data errors are dropped without a
            // message.
            if (e.Exception.Message.IndexOf("unique") >= 0)
            {
                MessageBox.Show(e.Exception.Message, "Scenario Name");
            }

        }


        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            //Add a new blank scenario
            try
            {
                grdScenario.EndEdit();
                bscScenario.EndEdit();
                BudDS.ScenarioRow scenario = CurrentDS.Scenario.NewScenarioRow();
                CurrentDS.Scenario.Rows.Add(scenario);
                // The binding source filters to ScenarioID above zero and sorts by name, so the
                // new row may be hidden or sit anywhere; find it by ID instead of assuming it is
                // last.
                for (int i = 0; i < bscScenario.Count; i++)
                {
                    DataRowView row = (DataRowView)bscScenario[i];
                    BudDS.ScenarioRow r = (BudDS.ScenarioRow)(row.Row);
                    if (r.ScenarioID == scenario.ScenarioID)
                    {
                        //scenario is visible in binding source so show it in grid
                        bscScenario.Position = i;
                        // Column 1 is the Indicator column, so focus moves to the first text
                        // column of the new row.
                        grdScenario.CurrentCell = grdScenario[1, grdScenario.CurrentCell.RowIndex];
                        break;
                    }
                }
            }
            catch (Exception) { }
        }


        /// <summary> Notification that a schedule has changed. Refresh list of scenarios </summary> 
        private void Schedule_OnChanged(object sender, BudDS.CategoryChangeEventArgs e)
        {
            grdScenario.Refresh();
        }

        private void FrmParties_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CurrentDS == null)
                return;

            //send changes from form back to dataset
            try
            {
                grdScenario.EndEdit();
                bscScenario.EndEdit();
            }
            catch { }

           //stop listening to changes
            CurrentDS.Schedule.OnScheduleChanged -= new BudDS.CategoryChangeEventHandler(Schedule_OnChanged);
            // Closing returns the budget list to showing all items.
            Settings.Default.ShowOptionsOnly = false;
            MainForm.CloseScenarios(false);
        }


        private void btnPrint_Click(object sender, EventArgs e)
        {
            Print();
        }
        private void Print()
        {//printing
            List<string> titles = CurrentDS.GetTitles(true, "Scenarios", "");
            MainForm.PreviewGrd(grdScenario, titles);
        }


        private void btnCopy_Click(object sender, EventArgs e)
        {
            UI.CopyGrid(grdScenario, true, "Scenarios", CurrentDS);
        }



        private void btnApply_Click(object sender, EventArgs e)
        {
            MainForm.ShowCurrentStatus("Applying scenarios...");
            Cursor = Cursors.WaitCursor; 
            // Pending checkbox edits are committed first so each scenario's Include holds what the
            // user sees.
            try { grdScenario.EndEdit(); bscScenario.EndEdit(); } catch { }
            // Raised before the try, so the UpdateEnable in finally always follows it, even when
            // applying fails.
            this.UpdateDisable(this, EventArgs.Empty);
            try
            {
                List<Int16> AffectedCategories = new List<Int16>();
                CurrentDS.Account.GetOpenBalance(null, DateTime.Today.AddDays(1));
                //Update each budget item used in each scenario according to whether the scenario is active
                foreach (BudDS.ScenarioRow scenario in CurrentDS.Scenario)
                {
                    // Fields of a deleted DataRow cannot be read, so deleted scenarios are
                    // skipped.
                    if (scenario.RowState == DataRowState.Deleted) continue;

                    foreach (BudDS.ScheduleDetailRow sc in scenario.GetScheduleDetailRows())
                    {//check each scheduled use of this scenario
                        // Only uses with no last date, or one after today, follow the scenario;
                        // ended uses keep their Include value.
                        if (sc.IsLastDateNull() || sc.ScheduleRow.EffectiveLastDate > DateTime.Today)
                        {//and only for non-ended scenarios
                            // Unchanged uses are skipped so their categories are not regenerated.
                            if (sc.Include != scenario.Include)
                            {//only an sc which needs updating
                                sc.Include = scenario.Include;
                                // Each category is listed once, however many of its uses change.
                                if (!AffectedCategories.Contains(sc.CategoryID))
                                    AffectedCategories.Add(sc.CategoryID); //affected categories to regenerate
                            }
                        }
                    }

                }
                // The checkbox starts checked even while hidden, so Visible must also be tested to
                // keep regeneration off when CanRegen is false.
                if (cbxRegenerate.Visible && cbxRegenerate.Checked)
                {//Regenerate changed items starting from yesterday (today isat cutoff date) unless user overrides
                    // Regeneration starts one day before RegenFromDate(true).
                    UI.Regenerate(CurrentDS, AffectedCategories, CurrentDS.RegenFromDate(true).AddDays(-1), CurrentDS.RegenReason, "Categories affected by Scenario application", false);
                }

            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
                UpdateEnable(this, EventArgs.Empty);
            }
        }

        private void grdScenario_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {//Show unused scenarios in grey
            try
            {
                // A scenario is greyed when every use is deleted or ended by today; any failure
                // here leaves the default colour.
                BudDS.ScenarioRow sc = (BudDS.ScenarioRow)((DataRowView)bscScenario[e.RowIndex]).Row;
                if (sc == null) return;
                foreach (BudDS.ScheduleDetailRow scheduled in sc.GetScheduleDetailRows())
                {//check each scheduled use of this scenario
                    if (scheduled.RowState != DataRowState.Deleted)
                    {//only visible
                        if (scheduled.IsLastDateNull() || scheduled.LastDate > DateTime.Today)
                            return;  //At least one iteam in use
                    }
                }
                //there are no active usages of this scenario
                e.CellStyle.ForeColor = System.Drawing.Color.Gray;

            }
            catch
            {
            }
        }
        private void grdScenario_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            EndEdits();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void EndEdits()
        {
            try
            {
                grdScenario.EndEdit();
                bscScenario.EndEdit();
            }
            catch                {}
        }
        private void grdScenario_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            //make sure each click results in an edit event. DGV only sends edit when focus leaves cell
            if (grdScenario.CurrentCell.ColumnIndex == 0)
            {
                //this is required to cause grdScenario_CellEndEdit to fire immediately when a checkbox is clicked
                //otherwise grdScenario_CellEndEdit doesn't fire until focus leaves the cell
                grdScenario.CommitEdit(DataGridViewDataErrorContexts.CurrentCellChange);
                EndEdits();
            }
        }

        private void cbxInactives_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cbxOptionalOnly_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.ShowOptionsOnly = cbxOptionalOnly.Checked;
            FrmBudget.HideShowScenarioColumn();
        }

        private void imgHelp_Click(object sender, EventArgs e)
        {
          OnHelpRequested(new HelpEventArgs(new System.Drawing.Point()));
         }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            // Minimising keeps the form open so scenario functions stay shown, unlike Close.
            WindowState = FormWindowState.Minimized;
        }




    }
}
