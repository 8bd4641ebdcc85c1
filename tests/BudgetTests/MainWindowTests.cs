/*
 * Starts the program's main window in-process and drives it through its budget file commands (new,
 * open, save as, backup, restore, password, compact), its view customisation, tab switching and
 * its error dialog, then checks the window's state and the budget data. Each test gets a fresh
 * temporary folder for its budget files. The constructor records the start-up and view settings
 * and then overrides them, and Dispose writes the recorded values back, saves the settings and
 * deletes the folder. A command that opens a modal dialog blocks until the dialog closes, so
 * WhileOpen must be armed before that command is called.
 */
extern alias bi;

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface;
using System.Configuration;
using Xunit;
using static BudgetTests.UiTest;
using Button = bi::System.Windows.Forms.Button;
using TabControl = bi::System.Windows.Forms.TabControl;

namespace BudgetTests
{
    // The main window as Program.Main starts it, driven through its file, view and tools
    // commands. The start-up settings are set so that no start-up dialog opens, and put back.
    public class MainWindowTests : IDisposable
    {
        // The program's user settings (Properties.Settings.Default, internal to the program).
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        /// <summary>
        /// Field initialisers run before the constructor body, so these fields capture the user's
        /// values before the constructor overwrites them, and Dispose restores from them.
        /// </summary>
        private readonly bool openPrevious = (bool)Settings["OpenPreviousBudget"];
        private readonly bool showSituation = (bool)Settings["ShowSituationAtstart"];
        private readonly int featureShown = (int)Settings["NewFeatureShown"];
        /// <summary>
        /// LastBudgetFile is not overridden by the constructor, but it is still restored because a
        /// test's NewBudget leaves its temporary file as the budget the next start opens.
        /// </summary>
        private readonly string lastFile = (string)Settings["LastBudgetFile"];
        private readonly string template = (string)Settings["NewBudgetTemplate"];
        /// <summary>
        /// Dispose restores these settings by index into views, so the two arrays must keep the
        /// same order.
        /// </summary>
        private readonly string[] viewSettings = { "AllowMultipleAccounts", "ShowCashFlowView", "ShowPayPeriodView" };
        private readonly bool[] views;

        public MainWindowTests()
        {
            Directory.CreateDirectory(folder);
            Settings["OpenPreviousBudget"] = false;
            Settings["ShowSituationAtstart"] = false;
            Settings["NewFeatureShown"] = 100000;
            Settings["NewBudgetTemplate"] = "";
            // The optional views start hidden, as in a new installation.
            views = viewSettings.Select(v => (bool)Settings[v]).ToArray();
            // The views array is filled on the line above, before this loop overwrites the
            // settings, so it still holds the original values.
            foreach (string v in viewSettings)
                Settings[v] = false;
        }

        /// <summary>
        /// xUnit calls this after every test, including failed ones. Settings.Save is called only
        /// here, after the restore, so any value a test set without saving is not kept.
        /// </summary>
        public void Dispose()
        {
            Settings["OpenPreviousBudget"] = openPrevious;
            Settings["ShowSituationAtstart"] = showSituation;
            Settings["NewFeatureShown"] = featureShown;
            Settings["LastBudgetFile"] = lastFile;
            Settings["NewBudgetTemplate"] = template;
            for (int i = 0; i < viewSettings.Length; i++)
                Settings[viewSettings[i]] = views[i];
            Settings.Save();
            // The recursive delete also removes backup files and the nested folder that the backup
            // test creates.
            Directory.Delete(folder, true);
        }

        private string InFolder(string name)
        {
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// DoEvents lets the window handle the messages queued by Show, including any start-up
        /// opening of the previous budget, before the test inspects it.
        /// </summary>
        private static FrmMain Start()
        {
            FrmMain f = new FrmMain();
            f.Show();
            Application.DoEvents();
            return f;
        }

        // Closes the budget without saving, then the window (which would otherwise ask to save).
        private static void Stop(FrmMain f)
        {
            f.CloseBudget(false);
            f.Close();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Single throws when no control, or more than one control, of that name lies anywhere
            // under the parent, so a duplicated name fails the test.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static string[] Tabs(FrmMain f)
        {
            // Returns the tab captions in order. Tests use them to see which optional views are
            // shown.
            return Find<TabControl>(f, "tabViews").TabPages.Cast<TabPage>().Select(tp => tp.Text).ToArray();
        }

        // Runs Act (which closes it) while a modal dialog of type T, with that title if given, is
        // open; from a timer.
        private static void WhileOpen<T>(Action<T> Act, string Title = null) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps firing while the dialog's
            // own modal loop runs. It polls every 100 ms until the form appears.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // When Title is null, any open form of type T matches. When a title is given with
                // T as Form, the dialog is picked by its caption alone.
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(d => Title == null || d.Text == Title);
                if (dlg == null)
                    return;
                // The timer is stopped before Act runs, so Act runs once even if it pumps messages
                // while closing the dialog.
                timer.Stop();
                Act(dlg);
            };
            timer.Start();
        }

        private static void AddHeading(FrmMain f, string Heading)
        {
            // The row is added only to the in-memory dataset. It reaches the file only through a
            // save, save as or compact, and the tests rely on that to tell files apart.
            BudDS.HeadingRow hr = f.CurrentDS.Heading.NewHeadingRow();
            hr.Heading = Heading;
            hr.Seq = 9;
            hr.PaymentTypeID = "E";
            f.CurrentDS.Heading.AddHeadingRow(hr);
        }

        private static bool HasHeading(FrmMain f, string Heading)
        {
            // Exactly one matching row counts: no match and a duplicate heading both give false.
            return f.CurrentDS.Heading.Select("Heading='" + Heading + "'").Length == 1;
        }

        [Fact]
        public void StartsWithNoBudgetAndShowsTheViewTabs()
        {
            FrmMain f = Start();
            // The static MainForm is expected to refer to the window just constructed.
            Assert.Same(f, FrmMain.MainForm);
            Assert.Null(f.CurrentDS);
            Assert.Equal(new[] { "Budget View", "Tracking View" }, Tabs(f));
            Assert.Equal(25, UI.imageList.Images.Count);
            f.Close();
            // Closing the window is expected to set Program's static AlreadyClosing flag, which is
            // read by reflection from the program's assembly.
            Assert.True((bool)typeof(FrmMain).Assembly.GetType("BudgetInterface.Program").GetField("AlreadyClosing").GetValue(null));
        }

        [Fact]
        public void NewBudgetIsOpenedAgainByTheNextStart()
        {
            FrmMain f = Start();
            // NewBudget creates the file at that path and opens the Budget View as the active MDI
            // child.
            Assert.True(f.NewBudget(InFolder("new.wmb")));
            Assert.NotNull(f.BudgetForm);
            Assert.Same(f.BudgetForm, f.ActiveMdiChild);
            Stop(f);

            // This is set only after the first window has stopped, so only the second start reads
            // it. That start opens the file the first window recorded as its last budget.
            Settings["OpenPreviousBudget"] = true;
            FrmMain g = Start();
            Assert.Equal(InFolder("new.wmb"), g.CurrentDS.Filename);
            Assert.NotNull(g.BudgetForm);
            Stop(g);
        }

        [Fact]
        public void SaveAsThenOpenTheCopy()
        {
            FrmMain f = Start();
            f.NewBudget(InFolder("a.wmb"));
            AddHeading(f, "Holidays");
            // After Save As the open budget is b.wmb. Reopening a.wmb shows the heading went only
            // into the copy, because a.wmb was never saved with it.
            Assert.True(f.SaveBudgetAs(InFolder("b.wmb")));
            Assert.True(f.OpenBudget(InFolder("b.wmb"), null));
            Assert.True(HasHeading(f, "Holidays"));
            Assert.True(f.OpenBudget(InFolder("a.wmb"), null));
            Assert.False(HasHeading(f, "Holidays"));
            Stop(f);
        }

        // File > Save As onto the budget's own file saves the budget there.
        [Fact]
        public void SaveAsOntoItsOwnFileSavesTheChanges()
        {
            FrmMain f = Start();
            f.NewBudget(InFolder("a.wmb"));
            AddHeading(f, "Holidays");
            // The target path is the budget's own path.
            Assert.True(f.SaveBudgetAs(InFolder("a.wmb")));
            // Closing without saving shows that the heading was written by Save As and not by the
            // close.
            f.CloseBudget(false);
            Assert.True(f.OpenBudget(InFolder("a.wmb"), null));
            Assert.True(HasHeading(f, "Holidays"));
            Stop(f);
        }

        [Fact]
        public void BackupThenRestoreBringsBackTheBackedUpFile()
        {
            FrmMain f = Start();
            f.NewBudget(InFolder("a.wmb"));
            // The backup is taken before the heading is added. SaveBudget then writes the heading
            // into a.wmb, and RestoreBackup replaces the file with the backup, so the heading is
            // gone.
            f.BackupBudget();
            AddHeading(f, "Holidays");
            f.SaveBudget();
            Assert.True(f.RestoreBackup());
            Assert.False(HasHeading(f, "Holidays"));
            Stop(f);
        }

        [Fact]
        public void BackupThatCannotBeCopiedKeepsTheBudgetFile()
        {
            FrmMain f = Start();
            f.NewBudget(InFolder("a.wmb"));
            // A folder stands in the backup's place (Mono copies into a folder, so one more within).
            Directory.CreateDirectory(Path.Combine(InFolder("a.wmb.bak"), "a.wmb"));
            Assert.Equal(new[] { "Backup" }, Answering(() => f.BackupBudget()));
            // After the copy fails, the budget still points at its own file and is not marked as
            // backed up.
            Assert.Equal(InFolder("a.wmb"), f.CurrentDS.Filename);
            Assert.False(f.CurrentDS.BeenBackup);
            Stop(f);
        }

        [Fact]
        public void PasswordIsNeededToOpenAgain()
        {
            FrmMain f = Start();
            f.NewBudget(InFolder("a.wmb"));
            Assert.True(f.SetBudgetPassword("secret"));
            // The password is set and the budget is then closed without a further save, so
            // reopening proves the password was stored.
            f.CloseBudget(false);
            // A wrong password fails and leaves no budget open.
            Assert.False(f.OpenBudget(InFolder("a.wmb"), "wrong"));
            Assert.Null(f.CurrentDS);
            // Armed before OpenBudget is called with a null password, which prompts with the
            // dialog titled Password. The handler types the password into that dialog's only text
            // box and presses its accept button.
            WhileOpen<Form>(dlg =>
            {
                dlg.Controls.OfType<TextBox>().Single().Text = "secret";
                ((Button)dlg.AcceptButton).PerformClick();
            }, "Password");
            Assert.True(f.OpenBudget(InFolder("a.wmb"), null));
            Assert.NotNull(f.BudgetForm);
            Stop(f);
        }

        [Fact]
        public void CompactKeepsTheData()
        {
            FrmMain f = Start();
            f.NewBudget(InFolder("a.wmb"));
            AddHeading(f, "Holidays");
            // The heading is never saved explicitly, so finding it after reopening shows that
            // compacting keeps the unsaved changes.
            Assert.True(f.CompactBudget());
            Assert.True(f.OpenBudget(InFolder("a.wmb"), null));
            Assert.True(HasHeading(f, "Holidays"));
            Stop(f);
        }

        [Fact]
        public void CustomiseAllowingAccountsShowsTheAccountingView()
        {
            // The setting is put back in the finally block as soon as the test ends, whether or
            // not it passes.
            bool accounts = (bool)Settings["AllowMultipleAccounts"];
            Settings["AllowMultipleAccounts"] = false;
            try
            {
                FrmMain f = Start();
                f.NewBudget(InFolder("a.wmb"));
                Assert.DoesNotContain("Accounting View", Tabs(f));
                // Customise opens FrmBudgetSetting modally. Ticking the box and closing the dialog
                // is expected to store the setting and add the Accounting View tab.
                WhileOpen<FrmBudgetSetting>(dlg =>
                {
                    Find<CheckBox>(dlg, "cbxMultipleAccounts").Checked = true;
                    dlg.Close();
                });
                f.Customise();
                Assert.True((bool)Settings["AllowMultipleAccounts"]);
                Assert.Contains("Accounting View", Tabs(f));
                TabControl tabs = Find<TabControl>(f, "tabViews");
                // Selecting a tab in code is expected to activate the view the same way a click
                // does.
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(tp => tp.Text == "Accounting View");
                Assert.Same(f.AccountingForm, f.ActiveMdiChild);
                Stop(f);
            }
            finally
            {
                Settings["AllowMultipleAccounts"] = accounts;
            }
        }

        // The names of the items under Reports, then the submenu of that text, in a menu strip.
        private static string[] ReportItems(MenuStrip strip, string Submenu)
        {
            // "&Reports" includes the mnemonic ampersand, as the menu's Text holds it.
            ToolStripMenuItem reports = strip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "&Reports");
            ToolStripMenuItem sub = reports.DropDownItems.OfType<ToolStripMenuItem>().Single(m => m.Text == Submenu);
            return sub.DropDownItems.Cast<ToolStripItem>().Select(i => i.Name).ToArray();
        }

        // Switching tabs activates the view (which switches itself on), switches the other off
        // and merges the active view's hidden Reports menu into the main menu in place of the
        // view's own.
        [Fact]
        public void SwitchingTabsActivatesTheViewAndMergesItsMenu()
        {
            bool accounts = (bool)Settings["AllowMultipleAccounts"];
            Settings["AllowMultipleAccounts"] = true;
            try
            {
                FrmMain f = Start();
                f.NewBudget(InFolder("a.wmb"));
                // The doubled ampersand is how a literal "&" is written in a menu text, so the
                // caption shows "Budget & Forecast Reports".
                const string Budget = "Budget && Forecast Reports";
                Assert.True(f.BudgetForm.UpdateEnabled);
                // The active view's items are moved into the main menu when merged, which leaves
                // the view's own submenu empty.
                Assert.Empty(ReportItems(f.BudgetForm.MainMenuStrip, Budget));
                Assert.Contains("upcomingRegularExpensesToolStripMenuItem", ReportItems(f.MainMenuStrip, Budget));
                Assert.Contains("mnuBudgetReport", ReportItems(f.MainMenuStrip, Budget));

                TabControl tabs = Find<TabControl>(f, "tabViews");
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(tp => tp.Text == "Accounting View");
                Assert.Same(f.AccountingForm, f.ActiveMdiChild);
                Assert.True(f.AccountingForm.UpdateEnabled);
                Assert.False(f.BudgetForm.UpdateEnabled);
                // Once Budget View is inactive, its five report items return to its own strip, and
                // the Accounting View's items move into the main menu instead.
                Assert.Equal(5, ReportItems(f.BudgetForm.MainMenuStrip, Budget).Length);
                Assert.Empty(ReportItems(f.AccountingForm.MainMenuStrip, Budget));
                Assert.DoesNotContain("mnuBudgetReport", ReportItems(f.MainMenuStrip, Budget));
                Assert.Contains("mnuForecastList", ReportItems(f.MainMenuStrip, Budget));
                Assert.Contains("mnuRecordedList", ReportItems(f.MainMenuStrip, "Payment Reports"));
                Stop(f);
            }
            finally
            {
                Settings["AllowMultipleAccounts"] = accounts;
            }
        }

        // The view tabs clicked as a user clicks them, in a window wider than it starts: after the
        // Accounting View and then the Budget View are shown by their tabs, a click on the
        // Accounting View's tab reaches the tab strip (no page lies over it) and shows that view.
        [Fact]
        public void ClickedTabsSwitchViewsAfterTheBudgetViewIsBroughtBack()
        {
            // No try/finally is used here because AllowMultipleAccounts is one of viewSettings, so
            // Dispose restores it.
            Settings["AllowMultipleAccounts"] = true;
            FrmMain f = Start();
            // The window is enlarged before the budget opens, so the views are laid out at this
            // size.
            f.Size = new System.Drawing.Size(1270, 920);
            f.NewBudget(InFolder("a.wmb"));
            TabControl tabs = Find<TabControl>(f, "tabViews");
            // Tab 1 is the Accounting View and tab 0 is the Budget View. The third click is the
            // step checked after Budget View has been brought back.
            ClickTab(tabs, 1);
            Assert.Same(f.AccountingForm, f.ActiveMdiChild);
            ClickTab(tabs, 0);
            Assert.Same(f.BudgetForm, f.ActiveMdiChild);
            ClickTab(tabs, 1);
            Assert.Same(f.AccountingForm, f.ActiveMdiChild);
            Stop(f);
        }

        /// <summary>
        /// Xlib call, usable only where Windows Forms runs on an X display.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libX11")]
        private static extern bool XTranslateCoordinates(IntPtr Display, IntPtr Source, IntPtr Dest, int X, int Y, out int DestX, out int DestY, out IntPtr Child);

        // A left click on the middle of a tab, handed to the window that the X server finds there.
        private static void ClickTab(TabControl Tabs, int Index)
        {
            // Reads the X display handle and the tab control's X client window from internal types
            // of the Windows Forms implementation, using reflection.
            System.Reflection.BindingFlags any = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            Type hwnd = typeof(Control).Assembly.GetType("System.Windows.Forms.Hwnd");
            IntPtr display = (IntPtr)typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("DisplayHandle", any).GetValue(null);
            object tabsWindow = hwnd.GetMethod("ObjectFromHandle", any).Invoke(null, new object[] { Tabs.Handle });
            IntPtr client = (IntPtr)hwnd.GetProperty("ClientWindow").GetValue(tabsWindow, null);
            System.Drawing.Rectangle tab = Tabs.GetTabRect(Index);
            // The click point is the centre of the tab's rectangle, in the tab control's client
            // coordinates.
            System.Drawing.Point at = new System.Drawing.Point(tab.X + tab.Width / 2, tab.Y + tab.Height / 2);
            // With the same source and destination window the coordinates stay unchanged. The call
            // is used only for child, the subwindow of the client window that contains the point,
            // or zero when none does.
            XTranslateCoordinates(display, client, client, at.X, at.Y, out _, out _, out IntPtr child);
            // When a child window is found, it is mapped back to its internal window object and
            // then to the control that owns its handle.
            Control target = child == IntPtr.Zero ? Tabs
                : Control.FromHandle((IntPtr)hwnd.GetProperty("Handle").GetValue(hwnd.GetMethod("GetObjectFromWindow", any).Invoke(null, new object[] { child }), null));
            // The point is converted from the tab control's coordinates to the target control's
            // coordinates through screen coordinates.
            MouseClick(target, target.PointToClient(Tabs.PointToScreen(at)), false);
        }

        // The suggested tasks follow the budget: an account with no balance, a budget with no
        // budget items (until one is added).
        [Fact]
        public void StepsSuggestTasksFromTheBudget()
        {
            string file = InFolder("a.wmb");
            // The window is built but never shown. The budget is attached directly, so only the
            // step lists are exercised.
            BudDS.CreateBudgetFile(file);
            FrmMain f = new FrmMain();
            f.CurrentDS = new BudDS(file, true);
            Func<string[]> steps = () => Find<ListView>(f, "lvwSteps").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            f.RefreshAccountSteps();
            f.RefreshPlanningSteps();
            // A new file has a Main account with no balance and no budget items, which gives one
            // step of each kind.
            Assert.Equal(new[] { "Setup account balance for Main account.", "Add budget items in Budget View." }, steps());

            BudDS.HeadingRow hr = f.CurrentDS.Heading.NewHeadingRow();
            hr.Heading = "Living";
            hr.PaymentTypeID = "E";
            f.CurrentDS.Heading.AddHeadingRow(hr);
            BudDS.CategoryRow cr = f.CurrentDS.Category.NewCategoryRow();
            cr.Category = "Rent";
            cr.HeadingID = hr.HeadingID;
            cr.CategoryTypeID = "R";
            cr.IsNet = false;
            f.CurrentDS.Category.AddCategoryRow(cr);
            // Giving the new category a scheduled amount makes it a budget item, so only the
            // account step remains.
            f.CurrentDS.Schedule.AddSchedule(cr.CategoryID, true).Amount = -1000;
            f.RefreshPlanningSteps();
            Assert.Equal(new[] { "Setup account balance for Main account." }, steps());
            // Disconnecting closes the budget file before the window is disposed, so Dispose can
            // later delete the folder.
            f.CurrentDS.Disconnect();
            f.Dispose();
        }

        [Fact]
        public void OpeningErrorIsShownInFrmError()
        {
            FrmMain f = Start();
            string title = null;
            // Armed before OpenBudget, which shows FrmError modally for the missing file. The
            // handler records the title and presses Continue.
            WhileOpen<FrmError>(fe =>
            {
                title = Find<Label>(fe, "lblTitle").Text;
                Find<Button>(fe, "btnContinue").PerformClick();
            });
            Assert.False(f.OpenBudget(InFolder("missing.wmb"), null));
            Assert.Equal("Budget View cannot be opened", title);
            Assert.Null(f.CurrentDS);
            f.Close();
        }

        [Fact]
        public void FrmErrorReturnsAbortWhenTheUserClosesTheProgram()
        {
            using (FrmError fe = new FrmError())
            {
                // The exception's message is expected in txtMessage.
                fe.SettError("Unhandled Exception", new InvalidOperationException("broken"), true, false);
                Assert.Equal("broken", Find<TextBox>(fe, "txtMessage").Text);
                WhileOpen<FrmError>(dlg => Find<Button>(dlg, "btnClose").PerformClick());
                // ShowDialog blocks until the timer presses Close, and that button is expected to
                // end the dialog with Abort.
                Assert.Equal(DialogResult.Abort, fe.ShowDialog());
            }
        }
    }
}
