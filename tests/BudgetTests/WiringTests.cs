/*
 * Drives the real main window, reaching private controls by reflection, to check two UI wirings
 * end to end. The constructor saves four user settings, turns startup prompts off and writes a
 * temporary budget file with two monthly items. Dispose restores and saves those settings and
 * deletes the file. Each test calls Start to show the window and open that file, acts on controls,
 * and pumps the message loop with Application.DoEvents so queued events run. It then calls Stop in
 * a finally block, and uses WhileOpen to handle a modal dialog before the click that opens it.
 */
extern alias bi;

using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface;
using Xunit;
using static BudgetTests.UiTest;
using DataGridView = bi::System.Windows.Forms.DataGridView;

namespace BudgetTests
{
    // Jobs reached through a control or event the first commit left unwired, run through the
    // main window on a budget with tracking, and groceries (Food) and rent (Rent) items.
    public class WiringTests : IDisposable
    {
        /// <summary>
        /// A GUID name gives each test instance its own budget file.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wmb");
        private readonly object[] saved;
        /// <summary>
        /// saved holds the old values in this same order, so Dispose can restore them by index.
        /// </summary>
        private static readonly string[] Names = { "OpenPreviousBudget", "ShowSituationAtstart", "NewFeatureShown", "LastBudgetFile" };

        public WiringTests()
        {
            saved = Names.Select(n => Settings[n]).ToArray();
            Settings["OpenPreviousBudget"] = false;
            Settings["ShowSituationAtstart"] = false;
            Settings["NewFeatureShown"] = 100000;
            TestBudget.Open(file, (ds, ar) =>
            {
                ds.Settings[0].HistoryMode = true;
                AddItem(ds, ar, 1, "Food", "Living", "Groceries", -50);
                AddItem(ds, ar, 2, "Rent", "Housing", "Rent", -800);
            });
        }

        public void Dispose()
        {
            for (int i = 0; i < Names.Length; i++)
                Settings[Names[i]] = saved[i];
            Settings.Save();
            File.Delete(file);
        }

        /// <summary>
        /// Builds a heading, category, schedule and schedule detail, each new row taking the ID of
        /// the row added before it, so the order of adds matters. CategoryID is reused as heading
        /// Seq, detail ID and category ID, so Food added with 1 is later found by
        /// FindByDetailID(1).
        /// </summary>
        private static void AddItem(BudDS ds, BudDS.AccountRow ar, short CategoryID, string Category, string Heading, string Description, float Amount)
        {
            BudDS.HeadingRow hr = ds.Heading.NewHeadingRow();
            hr.Heading = Heading;
            hr.Seq = (byte)CategoryID;
            hr.PaymentTypeID = "E";
            ds.Heading.AddHeadingRow(hr);
            BudDS.CategoryRow cr = ds.Category.NewCategoryRow();
            cr.CategoryID = CategoryID;
            cr.Category = Category;
            cr.HeadingID = hr.HeadingID;
            cr.CategoryTypeID = "R";
            cr.IsNet = false;
            cr.DefaultAccountID = ar.AccountID;
            ds.Category.AddCategoryRow(cr);
            BudDS.ScheduleRow sr = ds.Schedule.NewScheduleRow();
            sr.Description = Description;
            sr.NextDate = DateTime.Today.AddDays(3);
            sr.Periodicity = "M";
            sr.nPeriods = 1;
            ds.Schedule.AddScheduleRow(sr);
            BudDS.ScheduleDetailRow sd = ds.ScheduleDetail.NewScheduleDetailRow();
            sd.DetailID = CategoryID;
            sd.ScheduleID = sr.ScheduleID;
            sd.AccountID = ar.AccountID;
            sd.CategoryID = CategoryID;
            sd.Periodicity = "M";
            sd.nPeriods = 1;
            sd.Amount = Amount;
            ds.ScheduleDetail.AddScheduleDetailRow(sd);
        }

        /// <summary>
        /// Reads an instance field of the object's runtime type, public or not. A wrong name makes
        /// GetField return null and the GetValue call throw, and a wrong T throws on the cast.
        /// </summary>
        private static T Field<T>(object o, string Name)
        {
            return (T)o.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        // The main window as Program.Main starts it, with the budget open in the Budget View.
        private FrmMain Start()
        {
            FrmMain f = new FrmMain();
            f.Show();
            // Lets the window's show and load events run before the budget is opened.
            Application.DoEvents();
            Assert.True(f.OpenBudget(file, null));
            Application.DoEvents();
            return f;
        }

        private static void Stop(FrmMain f)
        {
            f.CloseBudget(false);
            f.Close();
        }

        // Runs Act while a modal dialog of type T is open, from a timer.
        private static void WhileOpen<T>(Action<T> Act) where T : Form
        {
            // Polls every 100 ms because the dialog only exists once the click's modal call is
            // running. The timer stops on the first match so Act runs once, and keeps ticking if
            // no such dialog ever opens.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dlg == null)
                    return;
                timer.Stop();
                Act(dlg);
            };
            timer.Start();
        }

        // "Edit Items" in a budget item's form selects the item's category in the Budget View's
        // tree, so the list shows that category's items.
        [Fact]
        public void EditItemsInTheItemFormSelectsItsCategoryInTheBudgetView()
        {
            FrmMain f = Start();
            try
            {
                PaymentScheduleGrid grid = Field<PaymentScheduleGrid>(f.BudgetForm, "ctlpaymentScheduleGrid");
                BudDS.ScheduleDetailRow food = f.CurrentDS.ScheduleDetail.FindByDetailID(1);
                // Selects the Food detail in the grid so btnEdit acts on it.
                grid.FindDetail(food, false);
                // Set up before the click, because the click does not return until the dialog
                // closes.
                WhileOpen<FrmEditDefinition>(dlg => Field<ToolStripButton>(dlg, "btnEditAll").PerformClick());
                Field<ToolStripButton>(grid, "btnEdit").PerformClick();
                Application.DoEvents();

                TreeView tree = Field<TreeView>(f.BudgetForm.ctlCategoryTree, "tvwCategoryTree");
                Assert.Same(food.CategoryRow, tree.SelectedNode.Tag);
                DataGridView grd = Field<DataGridView>(grid, "grdSchedule");
                // Maps each grid row back to its bound DataRow, so the list must hold exactly the
                // Food detail.
                Assert.Equal(new[] { food }, grd.Rows.Cast<DataGridViewRow>().Select(r => ((System.Data.DataRowView)r.DataBoundItem).Row));
            }
            finally
            {
                Stop(f);
            }
        }
        // Enter in the Accounting View's recent balance box moves on, and so records the balance
        // of an account that had none.
        [Fact]
        public void EnterRecordsTheRecentBalanceInTheAccountingView()
        {
            // Kept here because the constructor does not save this setting, and restored in
            // finally.
            object accounts = Settings["AllowMultipleAccounts"];
            Settings["AllowMultipleAccounts"] = true;
            FrmMain f = Start();
            try
            {
                // Single throws unless exactly one account is named Cheque.
                BudDS.AccountRow cheque = (BudDS.AccountRow)f.CurrentDS.Account.Select("Account='Cheque'").Single();
                f.ViewAccount(cheque);
                Application.DoEvents();
                TextBox txt = Field<TextBox>(Field<AccountControl>(f.AccountingForm, "ctlAccountControl"), "txtRecentBalance");
                txt.Focus();
                txt.Text = "1234";
                // Calls the protected OnKeyDown through reflection to raise KeyDown as a Return
                // press would, without real keyboard input.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(txt, new object[] { new KeyEventArgs(Keys.Return) });
                Assert.False(txt.Focused);
                Assert.Equal(1234f, cheque.LastKnownBalance);
            }
            finally
            {
                Stop(f);
                Settings["AllowMultipleAccounts"] = accounts;
            }
        }
    }
}
