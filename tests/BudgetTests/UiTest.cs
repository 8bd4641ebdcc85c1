extern alias bi;

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface;
using TabControl = bi::System.Windows.Forms.TabControl;

namespace BudgetTests
{
    /// <summary>
    /// What the tests of the main window share: the program's settings, the rows of the small
    /// budgets they make, and driving the window as a user does; dialogs are answered from timers.
    /// </summary>
    public static class UiTest
    {
        public static readonly ApplicationSettingsBase Settings = (ApplicationSettingsBase)typeof(FrmMain).Assembly
            .GetType("BudgetInterface.Properties.Settings").GetProperty("Default").GetValue(null, null);
        private static Exception HandlerError;
        private static readonly HashSet<Form> Handled = new HashSet<Form>();
        private static readonly MethodInfo WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);

        public static BudDS.HeadingRow AddHeading(BudDS ds, string Heading, string PaymentTypeID, byte Seq)
        {
            BudDS.HeadingRow hr = ds.Heading.NewHeadingRow();
            hr.Heading = Heading;
            hr.PaymentTypeID = PaymentTypeID;
            hr.Seq = Seq;
            ds.Heading.AddHeadingRow(hr);
            return hr;
        }

        public static BudDS.CategoryRow AddCategory(BudDS ds, string Category, BudDS.HeadingRow hr, string CategoryTypeID)
        {
            BudDS.CategoryRow cr = ds.Category.NewCategoryRow();
            cr.Category = Category;
            cr.HeadingID = hr.HeadingID;
            cr.CategoryTypeID = CategoryTypeID;
            cr.CategoryDebtID = "N";
            cr.IsNet = false;
            cr.DefaultAccountID = 1;
            ds.Category.AddCategoryRow(cr);
            return cr;
        }

        public static void AddItem(BudDS ds, BudDS.CategoryRow cr, float Amount, string Periodicity, DateTime NextDate)
        {
            BudDS.ScheduleDetailRow sd = ds.Schedule.AddSchedule(cr.CategoryID, true);
            sd.Amount = Amount;
            sd.ScheduleRow.Periodicity = Periodicity;
            sd.ScheduleRow.NextDate = NextDate;
        }

        // Runs Act on the next modal form of that type to open, from the message loop; a failure
        // closes the form and is thrown by Check.
        public static void On(string Type, Action<Form> Act)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d.GetType().Name == Type && d.Modal && d.Visible && !Handled.Contains(d));
                if (dlg == null)
                    return;
                timer.Dispose();
                Handled.Add(dlg);
                dlg.BeginInvoke((Action)(() => Guard(dlg, () => Act(dlg))));
            };
            timer.Start();
        }

        // Runs Act on a dialog from the message loop; a failure closes the dialog and is thrown by
        // Check.
        public static void Guard(Form Dlg, Action Act)
        {
            try { Act(); }
            catch (Exception ex) { HandlerError = ex; Dlg.Close(); }
        }

        public static void Check()
        {
            Exception ex = HandlerError;
            HandlerError = null;
            if (ex != null)
                throw new Exception("In a dialog: " + ex.Message, ex);
        }

        // Runs Action, answering OK to every message box it shows; gives their captions.
        public static List<string> Answering(Action Action)
        {
            List<string> answered = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    answered.Add(f.Text);
                    f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try { Action(); }
            finally { timer.Dispose(); }
            return answered;
        }

        // The exceptions that reach the program's unhandled-exception handler while Act runs.
        public static List<Exception> Unhandled(Action Act)
        {
            List<Exception> unhandled = new List<Exception>();
            System.Threading.ThreadExceptionEventHandler report = (s, e) => unhandled.Add(e.Exception);
            Application.ThreadException += report;
            try { Act(); }
            finally { Application.ThreadException -= report; }
            return unhandled;
        }

        public static object Field(object o, string Name)
        {
            return o.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        public static T Find<T>(Control Parent, string Name) where T : Control
        {
            return (T)Parent.Controls.Find(Name, true).First();
        }

        public static void Click(object Owner, string Item)
        {
            ((ToolStripItem)Field(Owner, Item)).PerformClick();
            Application.DoEvents();
            Check();
        }

        public static void View(FrmMain f, string Text)
        {
            TabControl tabs = Find<TabControl>(f, "tabViews");
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(tp => tp.Text == Text);
            Application.DoEvents();
        }

        public static BudDS.CategoryRow Category(FrmMain f, string Name)
        {
            return (BudDS.CategoryRow)f.CurrentDS.Category.Select("Category='" + Name + "'")[0];
        }

        // The value a user types into a box, committed as the box is left.
        public static void Type(TextBox Box, string Text, Control Next)
        {
            Box.Focus();
            Box.Text = Text;
            Next.Focus();
        }

        // Characters typed into a box, each reaching it as a key typed on the keyboard does.
        public static void TypeKeys(Control Box, string Text)
        {
            foreach (char c in Text)
                WndProc.Invoke(Box, new object[] { Message.Create(Box.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });
            if (Box.Text != Text)
                throw new Exception("'" + Text + "' typed into " + Box.Name + " gave '" + Box.Text + "'");
        }

        // A key pressed on the keyboard, handed on as the message loop does: Tab, Return and Escape
        // to the dialog keys of the control and its parents, other keys to the control itself.
        public static void PressKey(Control Box, Keys Key)
        {
            Message m = Message.Create(Box.Handle, 0x0100, (IntPtr)Key, IntPtr.Zero);
            if (!Box.PreProcessMessage(ref m))
                WndProc.Invoke(Box, new object[] { m });
            Application.DoEvents();
            Check();
        }

        // A mouse button pressed and let go at a point of a control, handed on as the message loop does.
        public static void MouseClick(Control Box, System.Drawing.Point At, bool Right)
        {
            IntPtr position = (IntPtr)((At.Y << 16) | At.X);
            foreach (int message in Right ? new[] { 0x0204, 0x0205 } : new[] { 0x0201, 0x0202 })
                WndProc.Invoke(Box, new object[] { Message.Create(Box.Handle, message, (IntPtr)(message == 0x0201 ? 1 : message == 0x0204 ? 2 : 0), position) });
            Application.DoEvents();
            Check();
        }

        public static IEnumerable<TreeNode> Nodes(TreeNodeCollection Nodes)
        {
            foreach (TreeNode n in Nodes)
            {
                yield return n;
                foreach (TreeNode c in UiTest.Nodes(n.Nodes))
                    yield return c;
            }
        }
    }
}
