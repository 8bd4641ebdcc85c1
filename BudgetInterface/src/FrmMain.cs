using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface.Properties;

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

        private FrmScenario ScenarioForm;
        private bool ShowEdit;
        // Set while the tabs or the smoothing list are being brought in line with the data, so
        // their change handlers do not act on it.
        private bool Syncing;
        private bool SituationPending;
        // The view whose figures the status bar shows.
        private EView StatusView = EView.None;
        // The steps group that AddStep files new steps under; "" for steps added by other forms.
        private string StepGroup = "";

        #endregion

        public FrmMain()
        {
            InitializeComponent();
            MainForm = this;
            FillImageList();
            // The status images are taken from the image list, so it is filled first.
            if (UI.GraphColors.Count == 0)
            {
                UI.Initialise();
            }
            copyToolStripMenuItem.Image = UI.imageList.Images[(int)EImages.Copy];
            cmnuCopy.Image = copyToolStripMenuItem.Image;
            printPreviewToolStripButton.Image = UI.imageList.Images[(int)EImages.Printer];
            printPreviewToolStripMenuItem.Image = printPreviewToolStripButton.Image;
            cmnuPreview.Image = printPreviewToolStripButton.Image;
            tpgBudget.Tag = EView.Budget;
            tpgAccounting.Tag = EView.Accounting;
            tpgTracking.Tag = EView.Tracking;
            tpgSpending.Tag = EView.Spending;
            tpgCashFlow.Tag = EView.CashFlow;
            foreach (TabPage tp in new TabPage[] { tpgBudget, tpgAccounting, tpgTracking, tpgSpending, tpgCashFlow })
            {
                tp.ToolTipText = tp.Text + ": " + UI.GetViewDescription((EView)tp.Tag);
            }
            AddReportMenus();
        }

        /// <summary>
        /// The fixed images in EImages order (indexes 0 to 24); a resource bitmap where one has
        /// the image's name, otherwise a blank placeholder. Heading colour swatches are added
        /// after them by the category outline.
        /// </summary>
        private static void FillImageList()
        {
            if (UI.imageList.Images.Count > 0)
            {
                return;
            }
            UI.imageList.ColorDepth = ColorDepth.Depth32Bit;
            UI.imageList.ImageSize = new Size(16, 16);
            for (EImages image = EImages.FolderClosed; image <= EImages.Edit; image++)
            {
                Image bitmap;
                switch (image)
                {
                    case EImages.PieChart: bitmap = Resources.pie; break;
                    case EImages.LineGraph: bitmap = Resources.line1; break;
                    case EImages.Asset: bitmap = Resources.Asset; break;
                    default: bitmap = new Bitmap(16, 16); break;
                }
                UI.imageList.Images.Add(image.ToString(), bitmap);
            }
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Mono saves an unchanged string setting as empty; the format then keeps its default.
            if (Settings.Default.DateFormat != "")
            {
                BudDS.DateFormat = Settings.Default.DateFormat;
            }
            HideShowTabs();
            // A budget opened brings the menus and suggested tasks up to date itself.
            if (!(Settings.Default.OpenPreviousBudget && Settings.Default.LastBudgetFile != ""
                && File.Exists(Settings.Default.LastBudgetFile) && OpenBudget(Settings.Default.LastBudgetFile, null)))
            {
                UpdateUI();
                RefreshAllSteps();
            }
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            using (FrmNewFeatures features = new FrmNewFeatures(false))
            {
                if (features.HasFeatures)
                {
                    features.ShowDialog(this);
                }
            }
            if (SituationPending)
            {
                ShowSituation();
            }
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!AskToSave())
            {
                e.Cancel = true;
                return;
            }
            IsClosing = true;
            if (BudgetForm != null) BudgetForm.ProgramClosing();
            if (AccountingForm != null) AccountingForm.ProgramClosing();
            if (TrackingForm != null) TrackingForm.ProgramClosing();
            if (SpendingForm != null) SpendingForm.ProgramClosing();
            if (SpreadsheetForm != null) SpreadsheetForm.ProgramClosing();
            Program.AlreadyClosing = true;
            if (CurrentDS != null)
            {
                CurrentDS.Disconnect();
            }
            CurrentDS = null;
            try
            {
                Settings.Default.Save();
            }
            catch { }
        }

        /// <summary>
        /// Tells the user that the feature is in the full version.
        /// </summary>
        public static void Unavailable()
        {
            Unavailable(false);
        }

        public static void Unavailable(bool Import)
        {
            string feature = Import ? "Importing bank statements" : "This function";
            MessageBox.Show(feature + " is only available in the Full version.", "Full version");
        }

        #region budget file

        /// <summary>
        /// Asks whether to save changes to the open budget. False when the user cancels.
        /// </summary>
        private bool AskToSave()
        {
            if (CurrentDS == null || !CurrentDS.HasChanges())
            {
                return true;
            }
            switch (MessageBox.Show("Save the changes to " + CurrentDS.Name + "?", Text, MessageBoxButtons.YesNoCancel))
            {
                case DialogResult.Cancel:
                    return false;
                case DialogResult.Yes:
                    CurrentDS.SaveDSAll();
                    break;
            }
            return true;
        }

        /// <summary>
        /// Closes the views and the open budget. False when the user cancels saving.
        /// </summary>
        public bool CloseBudget(bool Prompt)
        {
            if (CurrentDS == null)
            {
                return true;
            }
            if (Prompt && !AskToSave())
            {
                return false;
            }
            if (ScenarioForm != null)
            {
                ScenarioForm.Close();
            }
            RevertMenus();
            foreach (Form view in OpenViews())
            {
                view.Close();
            }
            CurrentDS.Disconnect();
            CurrentDS = null;
            ClearStatus();
            ShowCurrentStatus("");
            ShowContextStatus("");
            UpdateUI();
            RefreshAllSteps();
            return true;
        }

        /// <summary>
        /// Makes a budget file, from the template when one is set, and opens it.
        /// </summary>
        public bool NewBudget(string Filename)
        {
            if (!CloseBudget(true))
            {
                return false;
            }
            try
            {
                if (File.Exists(Filename))
                {
                    File.Delete(Filename);
                }
                if (Settings.Default.NewBudgetTemplate != "" && File.Exists(Settings.Default.NewBudgetTemplate))
                {
                    File.Copy(Settings.Default.NewBudgetTemplate, Filename);
                }
                else
                {
                    BudDS.CreateBudgetFile(Filename);
                }
            }
            catch (Exception ex)
            {
                ShowOpeningError("The budget file cannot be created", ex);
                return false;
            }
            return OpenBudget(Filename, null);
        }

        /// <summary>
        /// Opens a budget file. A file with a password is opened with the given one, or with a
        /// null Password the user is asked for it. False when it is not opened.
        /// </summary>
        public bool OpenBudget(string Filename, string Password)
        {
            if (!CloseBudget(true))
            {
                return false;
            }
            Cursor = Cursors.WaitCursor;
            BudDS ds = null;
            try
            {
                ShowCurrentStatus("Opening " + Path.GetFileName(Filename) + "...");
                ds = new BudDS(Filename, true);
                if (ds.HasPassword)
                {
                    string Prompt = "Password for " + Path.GetFileName(Filename) + ":";
                    while (true)
                    {
                        string Try = Password ?? AskPassword(Prompt);
                        if (Try == null)
                        {
                            return false;
                        }
                        try
                        {
                            ds.SetPassword(Try, true);
                            break;
                        }
                        catch (Exception ex)
                        {
                            // A wrong password is asked for again, unless it was given.
                            if (!ex.Message.Contains("password"))
                            {
                                ShowOpeningError("Budget View cannot be opened", ex);
                                return false;
                            }
                            if (Password != null)
                            {
                                return false;
                            }
                            Prompt = "The password is not correct. Password for " + Path.GetFileName(Filename) + ":";
                        }
                    }
                }
                else if (BudDS.CreationError != null)
                {
                    ShowOpeningError("Budget View cannot be opened", BudDS.CreationError);
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (ds != null)
                {
                    ds.Disconnect();
                }
                ShowOpeningError("Budget View cannot be opened", ex);
                return false;
            }
            finally
            {
                Cursor = Cursors.Default;
                ShowCurrentStatus("");
            }
            CurrentDS = ds;
            Settings.Default.LastBudgetFile = Filename;
            try
            {
                Settings.Default.Save();
            }
            catch { }
            HideShowTabs();
            ShowView(EView.Budget);
            UpdateUI();
            RefreshAllSteps();
            if (Settings.Default.ShowSituationAtstart)
            {
                if (Visible)
                {
                    ShowSituation();
                }
                else
                {
                    SituationPending = true;
                }
            }
            return true;
        }

        private void ShowOpeningError(string Title, Exception ex)
        {
            using (FrmError fe = new FrmError())
            {
                fe.SettError(Title, ex, false, false);
                // At start-up the main window is not shown yet, so it cannot own the dialog.
                if (fe.ShowDialog(Visible ? this : null) == DialogResult.Abort)
                {
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Asks for a password; null when cancelled.
        /// </summary>
        private string AskPassword(string Prompt)
        {
            using (Form frm = new Form())
            {
                Label lbl = new Label();
                TextBox txt = new TextBox();
                Button btnOK = new Button();
                Button btnCancel = new Button();
                lbl.SetBounds(12, 12, 300, 30);
                lbl.Text = Prompt;
                txt.SetBounds(12, 46, 300, 20);
                txt.UseSystemPasswordChar = true;
                btnOK.SetBounds(156, 78, 75, 23);
                btnOK.Text = "OK";
                btnOK.DialogResult = DialogResult.OK;
                btnCancel.SetBounds(237, 78, 75, 23);
                btnCancel.Text = "Cancel";
                btnCancel.DialogResult = DialogResult.Cancel;
                frm.ClientSize = new Size(324, 113);
                frm.Controls.AddRange(new Control[] { lbl, txt, btnOK, btnCancel });
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.MinimizeBox = false;
                frm.MaximizeBox = false;
                frm.ShowInTaskbar = false;
                frm.AcceptButton = btnOK;
                frm.CancelButton = btnCancel;
                frm.Text = "Password";
                if (frm.ShowDialog(Visible ? this : null) != DialogResult.OK)
                {
                    return null;
                }
                return txt.Text;
            }
        }

        public void SaveBudget()
        {
            if (CurrentDS == null)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            CurrentDS.SaveDSAll();
            Cursor = Cursors.Default;
            ShowCurrentStatus(CurrentDS.Name + " saved");
        }

        /// <summary>
        /// Copies the budget file to a new name, switches to it and saves the changes there.
        /// </summary>
        public bool SaveBudgetAs(string Filename)
        {
            if (CurrentDS == null)
            {
                return false;
            }
            string OldFilename = CurrentDS.Filename;
            if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(Filename))))
            {
                MessageBox.Show("The folder of " + Filename + " does not exist.", "Save As");
                return false;
            }
            CurrentDS.SaveAs(Filename, true, true);
            if (CurrentDS.Filename != Filename)
            {
                // SaveAs leaves the data set without a file when copying or saving fails, so the
                // budget is opened again from its own file.
                MessageBox.Show("The budget could not be saved as " + Filename + ". Changes since it was last saved are lost.", "Save As");
                CloseBudget(false);
                OpenBudget(OldFilename, null);
                return false;
            }
            Settings.Default.LastBudgetFile = Filename;
            UpdateUI();
            ShowCurrentStatus(CurrentDS.Name + " saved");
            return true;
        }

        /// <summary>
        /// Copies the budget file, as last saved, to its backup.
        /// </summary>
        public void BackupBudget()
        {
            if (CurrentDS == null)
            {
                return;
            }
            try
            {
                CurrentDS.Backup();
            }
            catch (Exception ex)
            {
                MessageBox.Show("The backup could not be made: " + ex.Message, "Backup");
                return;
            }
            UpdateUI();
            ShowCurrentStatus("Backup of " + CurrentDS.Name + " made " + CurrentDS.BackupDateTime);
        }

        /// <summary>
        /// Puts the backup in place of the budget file and opens it again; changes since the
        /// backup are lost.
        /// </summary>
        public bool RestoreBackup()
        {
            if (CurrentDS == null || !CurrentDS.BackupExists)
            {
                return false;
            }
            string Filename = CurrentDS.Filename;
            if (!CloseBudget(false))
            {
                return false;
            }
            BudDS.RenameBackup(Filename + ".bak", Filename);
            return OpenBudget(Filename, null);
        }

        /// <summary>
        /// Sets, changes or (with "") removes the budget file's password.
        /// </summary>
        public bool SetBudgetPassword(string Password)
        {
            if (CurrentDS == null)
            {
                return false;
            }
            if (Password.Contains("]"))
            {
                MessageBox.Show("A password cannot contain the character ].", "Password");
                return false;
            }
            if (!CurrentDS.AddPassword(Password))
            {
                MessageBox.Show("The password could not be changed.", "Password");
                return false;
            }
            ShowCurrentStatus(Password == "" ? "Password removed" : "Password set");
            return true;
        }

        /// <summary>
        /// Saves the changes, then compacts the budget file.
        /// </summary>
        public bool CompactBudget()
        {
            if (CurrentDS == null)
            {
                return false;
            }
            Cursor = Cursors.WaitCursor;
            CurrentDS.SaveDSAll();
            CurrentDS.Disconnect();
            bool Done = CurrentDS.Compact();
            Cursor = Cursors.Default;
            if (!Done)
            {
                MessageBox.Show("The budget file could not be compacted.", "Compact");
                return false;
            }
            ShowCurrentStatus(CurrentDS.Name + " compacted");
            return true;
        }

        private string AskFile(FileDialog dlg, string Title)
        {
            dlg.Title = Title;
            dlg.Filter = "Budget files (*.wmb)|*.wmb";
            dlg.DefaultExt = "wmb";
            if (CurrentDS != null)
            {
                dlg.InitialDirectory = Path.GetDirectoryName(CurrentDS.Filename);
            }
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return null;
            }
            return dlg.FileName;
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                string Filename = AskFile(dlg, "New Budget");
                if (Filename != null)
                {
                    NewBudget(Filename);
                }
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                string Filename = AskFile(dlg, "Open Budget");
                if (Filename != null)
                {
                    OpenBudget(Filename, null);
                }
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveBudget();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                string Filename = AskFile(dlg, "Save Budget As");
                if (Filename != null)
                {
                    SaveBudgetAs(Filename);
                }
            }
        }

        private void backupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BackupBudget();
        }

        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Restore " + CurrentDS.Name + " from the backup made " + CurrentDS.BackupDateTime
                + "?\nAll changes since then are lost.", "Restore from Backup", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                RestoreBackup();
            }
        }

        private void passwordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Password = AskPassword("New password for " + CurrentDS.Name + " (leave blank for none):");
            if (Password != null)
            {
                SetBudgetPassword(Password);
            }
        }

        private void compactToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CompactBudget();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region views and child forms

        private Form GetView(EView View)
        {
            switch (View)
            {
                case EView.Budget: return BudgetForm;
                case EView.Accounting: return AccountingForm;
                case EView.Tracking: return TrackingForm;
                case EView.Spending: return SpendingForm;
                case EView.CashFlow: return SpreadsheetForm;
            }
            return null;
        }

        private List<Form> OpenViews()
        {
            List<Form> views = new List<Form>();
            foreach (Form view in new Form[] { BudgetForm, AccountingForm, TrackingForm, SpendingForm, SpreadsheetForm })
            {
                if (view != null && !view.IsDisposed)
                {
                    views.Add(view);
                }
            }
            return views;
        }

        private EView ActiveView
        {
            get
            {
                Form active = ActiveMdiChild;
                if (active == null) return EView.None;
                if (active == BudgetForm) return EView.Budget;
                if (active == AccountingForm) return EView.Accounting;
                if (active == TrackingForm) return EView.Tracking;
                if (active == SpendingForm) return EView.Spending;
                if (active == SpreadsheetForm) return EView.CashFlow;
                return EView.None;
            }
        }

        /// <summary>
        /// Brings a view to the front, creating it for the open budget the first time.
        /// </summary>
        private Form ShowView(EView View)
        {
            if (CurrentDS == null)
            {
                return null;
            }
            Form view = GetView(View);
            if (view == null || view.IsDisposed)
            {
                Cursor = Cursors.WaitCursor;
                switch (View)
                {
                    case EView.Budget: view = BudgetForm = new FrmBudget(CurrentDS, this); break;
                    case EView.Accounting: view = AccountingForm = new frmAccounting(CurrentDS, this); break;
                    case EView.Tracking: view = TrackingForm = new FrmTracking(CurrentDS, this); break;
                    case EView.Spending: view = SpendingForm = new FrmSpending(CurrentDS, this); break;
                    case EView.CashFlow: view = SpreadsheetForm = new FrmSpreadsheet(CurrentDS, this, null); break;
                    default: return null;
                }
                view.FormClosed += new FormClosedEventHandler(View_FormClosed);
                view.MdiParent = this;
                view.WindowState = FormWindowState.Maximized;
                // Mono activates a shown MDI child as its window is made, before its controls
                // have theirs (a tree's first AfterSelect comes with its window): the view's window
                // is made while hidden, so Show makes the controls' windows before activating it.
                IntPtr handle = view.Handle;
                view.Show();
                Cursor = Cursors.Default;
            }
            view.Activate();
            return view;
        }

        private void View_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (sender == MergedChild)
            {
                RevertMenus();
            }
        }

        private void tabViews_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Syncing || tabViews.SelectedTab == null)
            {
                return;
            }
            ShowView((EView)tabViews.SelectedTab.Tag);
        }

        /// <summary>
        /// The newly active view is switched on (Mono raises a view's Activated only when it is
        /// first shown, not when it is brought back); the others are switched off, so they bring
        /// themselves up to date when shown again. The view's hidden menus are merged into the
        /// main menu.
        /// </summary>
        private void FrmMain_MdiChildActivate(object sender, EventArgs e)
        {
            if (IsClosing)
            {
                return;
            }
            Form active = ActiveMdiChild;
            foreach (Form view in OpenViews())
            {
                SetUpdateEnabled(view, view == active);
            }
            Syncing = true;
            foreach (TabPage tp in tabViews.TabPages)
            {
                if (active != null && GetView((EView)tp.Tag) == active)
                {
                    tabViews.SelectedTab = tp;
                }
            }
            Syncing = false;
            MergeMenus(active);
            HideControlBox(active);
            if (ActiveView != StatusView)
            {
                ClearStatus();
                ShowContextStatus("");
                StatusView = ActiveView;
            }
            UpdateUI();
        }

        public void Redisplay()
        {
            Form active = ActiveMdiChild;
            if (active == null || CurrentDS == null || GetView(ActiveView) != active)
            {
                return;
            }
            SetUpdateEnabled(active, false);
            SetUpdateEnabled(active, true);
        }

        /// <summary>
        /// Switches the views off (while data is being rebuilt) and the shown view back on.
        /// </summary>
        public void EnableChildForms(bool Enable)
        {
            Form active = ActiveMdiChild;
            foreach (Form view in OpenViews())
            {
                if (!Enable || view == active)
                {
                    SetUpdateEnabled(view, Enable);
                }
            }
        }

        private void SetUpdateEnabled(Form View, bool Enable)
        {
            if (View == BudgetForm) BudgetForm.UpdateEnabled = Enable;
            else if (View == AccountingForm) AccountingForm.UpdateEnabled = Enable;
            else if (View == TrackingForm) TrackingForm.UpdateEnabled = Enable;
            else if (View == SpendingForm) SpendingForm.UpdateEnabled = Enable;
            else if (View == SpreadsheetForm) SpreadsheetForm.UpdateEnabled = Enable;
        }

        /// <summary>
        /// Shows the tab of each view the settings and the budget allow: Accounting View with
        /// multiple accounts, Tracking View with tracking, Pay Period View (optional) with
        /// tracking or a planning date, Cash Flow View (optional). A view whose tab goes is closed.
        /// </summary>
        public void HideShowTabs()
        {
            bool Tracking = CurrentDS == null || CurrentDS.HistoryMode;
            List<TabPage> Shown = new List<TabPage>();
            Shown.Add(tpgBudget);
            if (Settings.Default.AllowMultipleAccounts)
                Shown.Add(tpgAccounting);
            if (Tracking)
                Shown.Add(tpgTracking);
            if (Settings.Default.ShowPayPeriodView && (Tracking || CurrentDS.PlanningDate > DateTime.Today))
                Shown.Add(tpgSpending);
            if (Settings.Default.ShowCashFlowView)
                Shown.Add(tpgCashFlow);

            Syncing = true;
            TabPage Selected = tabViews.SelectedTab;
            foreach (TabPage tp in new TabPage[] { tpgBudget, tpgAccounting, tpgTracking, tpgSpending, tpgCashFlow })
            {
                if (Shown.Contains(tp))
                {
                    if (!tabViews.TabPages.Contains(tp))
                    {
                        tabViews.TabPages.Insert(Math.Min(Shown.IndexOf(tp), tabViews.TabPages.Count), tp);
                    }
                }
                else if (tabViews.TabPages.Contains(tp))
                {
                    tabViews.TabPages.Remove(tp);
                    Form view = GetView((EView)tp.Tag);
                    if (view != null && !view.IsDisposed)
                    {
                        view.Close();
                        // Mono ignores Close while a modal dialog (the view's own Customise) keeps
                        // the view disabled: the view is closed once the dialog has closed.
                        Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(open => open.Modal);
                        if (!view.IsDisposed && dialog != null)
                        {
                            FormClosedEventHandler closeView = null;
                            closeView = delegate
                            {
                                dialog.FormClosed -= closeView;
                                BeginInvoke((Action)view.Close);
                            };
                            dialog.FormClosed += closeView;
                        }
                    }
                }
            }
            if (Selected != null && tabViews.TabPages.Contains(Selected))
            {
                tabViews.SelectedTab = Selected;
            }
            Syncing = false;
            if (CurrentDS != null && ActiveMdiChild == null)
            {
                ShowView(EView.Budget);
            }
        }

        /// <summary>
        /// Brings the menus, toolbar and title in line with the open budget and the settings.
        /// </summary>
        public void UpdateUI()
        {
            bool Open = CurrentDS != null;
            Text = Open ? CurrentDS.Name + " - Budget" : "Budget";
            foreach (ToolStripItem item in new ToolStripItem[] { saveToolStripMenuItem, saveAsToolStripMenuItem,
                backupToolStripMenuItem, passwordToolStripMenuItem, compactToolStripMenuItem, copyToolStripMenuItem,
                printPreviewToolStripMenuItem, printPreviewToolStripButton, customiseToolStripMenuItem, situationToolStripMenuItem,
                findToolStripMenuItem, upToDateToolStripMenuItem, regenerateToolStripMenuItem, syncShortToolStripMenuItem,
                editCategoriesToolStripMenuItem, editAccountsToolStripMenuItem, importToolStripMenuItem,
                tbbSummaryOnly, tbbPerBudgetPeriod, tbbGrid, tbbInactive, tbbSnapshot, tbbAcBalances })
            {
                item.Enabled = Open;
            }
            customiseToolStripMenuItem.Enabled = true;
            restoreToolStripMenuItem.Enabled = Open && CurrentDS.BackupExists;
            scenariosToolStripMenuItem.Visible = Settings.Default.AllowScenarios;
            scenariosToolStripMenuItem.Enabled = Open;
            upToDateToolStripMenuItem.Visible = !Open || CurrentDS.HistoryMode;
            importToolStripMenuItem.Visible = !Open || CurrentDS.HistoryMode;
            editAccountsToolStripMenuItem.Visible = Settings.Default.AllowMultipleAccounts;

            tbbSummaryOnly.Checked = Settings.Default.SummaryOnly;
            tbbPerBudgetPeriod.Checked = Settings.Default.ReportPerBudgetPeriod;
            tbbGrid.Checked = Settings.Default.ShowGridLines;
            tbbInactive.Checked = Settings.Default.ReportInactives;
            tbbAcBalances.Checked = Settings.Default.CashFlowGraphIndex == 0;
            tbbSnapshot.Checked = Open && !CurrentDS.CurrentSettings.AverageBudget;
            tbbSnapshot.Visible = ActiveView == EView.Budget;
            tbbAcBalances.Visible = ActiveView == EView.CashFlow;
            SHowHideSmooth();
            UpdatePlanningDate();
        }

        /// <summary>
        /// Shows the planning date, the end of the generated payments.
        /// </summary>
        public void UpdatePlanningDate()
        {
            if (CurrentDS == null)
            {
                lblPlanningDate.Text = "";
                return;
            }
            lblPlanningDate.Text = "Planning to " + CurrentDS.PlanningDate.ToString(BudDS.DateFormat);
        }

        /// <summary>
        /// After accounts, debts or assets are switched on or off, the views rebuild their
        /// account outlines when next shown.
        /// </summary>
        public void UpdateAccounts()
        {
            if (BudgetForm != null) BudgetForm.AccountsChanged = true;
            if (AccountingForm != null) AccountingForm.AccountsChanged = true;
            if (SpreadsheetForm != null) SpreadsheetForm.AccountsChanged = true;
            UpdateUI();
        }

        /// <summary>
        /// Switches between budgeting only (0) and with tracking (1); returns the index now in
        /// use, or -1 when it does not switch.
        /// </summary>
        public int SwitchHistory(int Index)
        {
            if (CurrentDS == null || Index < 0)
            {
                return -1;
            }
            bool History = Index == 1;
            if (CurrentDS.HistoryMode == History)
            {
                return Index;
            }
            string Question = History
                ? "Switch " + CurrentDS.Name + " to With Tracking, to record actual payments from today?"
                : "Switch " + CurrentDS.Name + " to Budgeting Only? Recorded payments are kept but no longer tracked.";
            if (MessageBox.Show(Question, "Tracking", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return -1;
            }
            SetHistoryMode(History);
            return Index;
        }

        /// <summary>
        /// Stores the tracking choice and builds the views again, since they lay themselves out
        /// for it when created.
        /// </summary>
        public void SetHistoryMode(bool History)
        {
            EView Shown = ActiveView;
            CurrentDS.CurrentSettings.HistoryMode = History;
            if (History && CurrentDS.CurrentSettings.IsTrackToDateNull())
            {
                CurrentDS.CurrentSettings.TrackToDate = DateTime.Today;
                CurrentDS.CurrentSettings.TrackToDateTemp = DateTime.Today;
            }
            RevertMenus();
            foreach (Form view in OpenViews())
            {
                view.Close();
            }
            HideShowTabs();
            if (GetView(Shown) == null && Shown != EView.None && Shown != EView.Budget)
            {
                foreach (TabPage tp in tabViews.TabPages)
                {
                    if ((EView)tp.Tag == Shown) ShowView(Shown);
                }
            }
            UpdateUI();
            RefreshAllSteps();
        }

        public void ChangeShowEdit()
        {
            ShowEdit = !ShowEdit;
            if (AccountingForm != null) AccountingForm.ChangeShowEdit(ShowEdit);
            if (TrackingForm != null) TrackingForm.ChangeShowEdit(ShowEdit);
        }

        public void ViewBudgetCategory(BudDS.TranDetailRow td)
        {
            if (td == null)
            {
                return;
            }
            ViewBudgetCategory(td.CategoryRow);
        }

        /// <summary>
        /// Switches to Budget View with the category selected.
        /// </summary>
        public void ViewBudgetCategory(BudDS.CategoryRow ct)
        {
            if (ShowView(EView.Budget) != null && ct != null)
            {
                BudgetForm.SelectCategory(ct);
            }
        }

        /// <summary>
        /// Switches to Accounting View with the account selected.
        /// </summary>
        public void ViewAccount(BudDS.AccountRow ac)
        {
            if (!tabViews.TabPages.Contains(tpgAccounting))
            {
                return;
            }
            if (ShowView(EView.Accounting) != null && ac != null)
            {
                AccountingForm.SelectAccount(ac);
            }
        }

        /// <summary>
        /// Budget vs History: Tracking View compares the category's payments with its budget.
        /// </summary>
        public void ShowvsHistory(BudDS.CategoryRow ct, bool FromTracking)
        {
            if (!tabViews.TabPages.Contains(tpgTracking))
            {
                return;
            }
            if (!FromTracking && ShowView(EView.Tracking) == null)
            {
                return;
            }
            if (ct != null && TrackingForm != null)
            {
                TrackingForm.SelectCategory(ct);
            }
        }

        /// <summary>
        /// Opens account editing on the account, or none with -1: accounts are edited in the
        /// account outline of Accounting View.
        /// </summary>
        public void EditAccounts(int AccountID)
        {
            if (CurrentDS == null)
            {
                return;
            }
            if (!Settings.Default.AllowMultipleAccounts)
            {
                MessageBox.Show("Accounts are edited in Accounting View, shown when multiple accounts are allowed in Customise.", "Edit Accounts");
                return;
            }
            ViewAccount(AccountID < 0 ? null : CurrentDS.Account.FindByAccountID((short)AccountID));
        }

        /// <summary>
        /// Opens category and heading editing on the heading, or none with -1.
        /// </summary>
        public void EditCategories(int HeadingID)
        {
            if (CurrentDS == null)
            {
                return;
            }
            EnableChildForms(false);
            try
            {
                using (FrmHeadings frm = new FrmHeadings(CurrentDS, HeadingID, true, this))
                {
                    frm.HelpRequested += new HelpEventHandler(OnHelpRequested);
                    frm.ShowDialog(this);
                }
            }
            finally
            {
                EnableChildForms(true);
            }
            RefreshAllSteps();
        }

        public void EditScenarios()
        {
            if (CurrentDS == null)
            {
                return;
            }
            if (ScenarioForm != null && !ScenarioForm.IsDisposed)
            {
                ScenarioForm.Activate();
                return;
            }
            if (BudgetForm == null)
            {
                ShowView(EView.Budget);
            }
            ScenarioForm = new FrmScenario(CurrentDS, BudgetForm, this);
            ScenarioForm.UpdateDisable += new EventHandler(ScenarioForm_UpdateDisable);
            ScenarioForm.UpdateEnable += new EventHandler(ScenarioForm_UpdateEnable);
            ScenarioForm.Show(this);
        }

        private void ScenarioForm_UpdateDisable(object sender, EventArgs e)
        {
            EnableChildForms(false);
        }

        private void ScenarioForm_UpdateEnable(object sender, EventArgs e)
        {
            EnableChildForms(true);
        }

        /// <summary>
        /// With CloseForm the scenario form is closed (scenarios switched off); otherwise the
        /// form is already closing and the budget list shows all items again.
        /// </summary>
        public void CloseScenarios(bool CloseForm)
        {
            FrmScenario frm = ScenarioForm;
            ScenarioForm = null;
            if (CloseForm && frm != null && !frm.IsDisposed)
            {
                frm.Close();
            }
            Redisplay();
        }

        public void ImportBankStatement()
        {
            if (ShowView(EView.Accounting) != null)
            {
                AccountingForm.ImportAccount();
            }
        }

        /// <summary>
        /// Up-to-Date: brings the Track-To date up to today, after showing the payments up to
        /// today that are still not confirmed.
        /// </summary>
        public void DataUpToDate()
        {
            if (CurrentDS == null || !CurrentDS.HistoryMode)
            {
                return;
            }
            int Unconfirmed = CurrentDS.TranDetail.Select("TranDate <= #" + DateTime.Today.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)
                + "# AND TranStatusID <> 'C' AND TranStatusID <> 'T'").Length;
            string Message = "Track-To date: " + CurrentDS.CurrentSettings.TrackToDate.ToString(BudDS.DateFormat) + "\n";
            if (Unconfirmed > 0)
            {
                Message += Unconfirmed + " payments up to today are not confirmed; confirm, change or delay them in Tracking or Accounting View.\n";
            }
            Message += "\nSet the Track-To date to today?";
            if (MessageBox.Show(Message, "Up-to-Date", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            CurrentDS.CurrentSettings.TrackToDate = DateTime.Today;
            CurrentDS.CurrentSettings.TrackToDateTemp = DateTime.Today;
            Redisplay();
            RefreshPlanningSteps();
        }

        /// <summary>
        /// Regenerates the categories selected in the shown view (Budget or Tracking View), or
        /// all.
        /// </summary>
        public void Regenerate()
        {
            if (CurrentDS == null)
            {
                return;
            }
            if (ActiveView == EView.Budget && BudgetForm.CurrentCategoryTag is BudDS.CategoryRow)
            {
                BudDS.CategoryRow ct = (BudDS.CategoryRow)BudgetForm.CurrentCategoryTag;
                ApplyBudget(true, ct.HeadingRow.Heading, BudgetForm.CurrentCategoryIDs, ct, 2);
            }
            else if (ActiveView == EView.Budget && BudgetForm.CurrentCategoryIDs != null)
            {
                ApplyBudget(true, BudgetForm.CurrentHeadingTitle, BudgetForm.CurrentCategoryIDs, null, 1);
            }
            else if (ActiveView == EView.Tracking && TrackingForm.CurrentCategoryIDs.Count > 0)
            {
                ApplyBudget(true, "", new List<short>(TrackingForm.CurrentCategoryIDs), null, TrackingForm.CurrentCategoryIDs.Count == 1 ? 2 : 1);
            }
            else
            {
                ApplyBudget(true, "", null, null, 0);
            }
        }

        /// <summary>
        /// Select: 0 all categories, 1 a heading or filtered title, 2 the single category.
        /// </summary>
        public void ApplyBudget(bool ShowDialog, string CurrentHeadingTitle, List<short> CategoryIDs, BudDS.CategoryRow CurrentCategory, int Select)
        {
            ApplyBudget(ShowDialog, CurrentHeadingTitle, CategoryIDs, CurrentCategory, Select, false);
        }

        /// <summary>
        /// Regenerates the selected categories' payments: through the Regenerate dialog, or
        /// without it (after the data start date moved earlier) from the regeneration date.
        /// </summary>
        public void ApplyBudget(bool ShowDialog, string CurrentHeadingTitle, List<short> CategoryIDs, BudDS.CategoryRow CurrentCategory, int Select, bool AssignFirstDate)
        {
            if (CurrentDS == null)
            {
                return;
            }
            EnableChildForms(false);
            try
            {
                if (ShowDialog)
                {
                    using (FrmRefresh frm = new FrmRefresh(CurrentDS, CurrentHeadingTitle ?? "", CategoryIDs, CurrentCategory, Select,
                        CurrentDS.RegenFromDate(true), this, AssignFirstDate))
                    {
                        frm.HelpRequested += new HelpEventHandler(OnHelpRequested);
                        frm.ShowDialog(this);
                    }
                }
                else
                {
                    DateTime From = CurrentDS.RegenFromDate(true);
                    if (AssignFirstDate && !CurrentDS.CurrentSettings.IsFirstDataDateNull())
                    {
                        From = CurrentDS.CurrentSettings.FirstDataDate;
                    }
                    UI.Regenerate(CurrentDS, CategoryIDs, From.AddDays(-1), CurrentDS.RegenReason, CurrentHeadingTitle ?? "", AssignFirstDate);
                }
            }
            finally
            {
                EnableChildForms(true);
            }
            UpdatePlanningDate();
        }

        /// <summary>
        /// Sets the budget items of short carry-over categories to the pay period, then
        /// regenerates those categories.
        /// </summary>
        public void SyncShort()
        {
            if (CurrentDS == null)
            {
                return;
            }
            byte nPeriods = 1;
            EPeriodicity Periodicity = EPeriodicity.Monthly;
            DateTime FirstDate = DateTime.Today;
            CurrentDS.GetPayPeriodParameters(null, ref nPeriods, ref Periodicity, ref FirstDate);
            string PeriodicityID = ((char)Periodicity).ToString();
            List<BudDS.ScheduleDetailRow> Details = new List<BudDS.ScheduleDetailRow>();
            List<short> Categories = new List<short>();
            foreach (BudDS.ScheduleDetailRow sd in CurrentDS.ScheduleDetail)
            {
                if (sd.RowState == System.Data.DataRowState.Deleted || sd.CategoryRow == null
                    || sd.CategoryRow.CategoryType != ECategoryType.ShortCarryOver)
                    continue;
                if (!sd.IsPeriodicityNull() && sd.Periodicity == PeriodicityID && !sd.IsnPeriodsNull() && sd.nPeriods == nPeriods)
                    continue;
                Details.Add(sd);
                if (!Categories.Contains(sd.CategoryID))
                    Categories.Add(sd.CategoryID);
            }
            if (Details.Count == 0)
            {
                MessageBox.Show("All short carry-over budget items already follow the pay period (" + CurrentDS.GetPayPeriodDescription() + ").", "Synchronise");
                return;
            }
            if (MessageBox.Show(Details.Count + " short carry-over budget items will be budgeted per pay period (" + CurrentDS.GetPayPeriodDescription()
                + ") and their categories regenerated.", "Synchronise", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            // Each item keeps its amount per year (150 a week becomes 650 a month), worked out
            // before any period changes, as the parts of one budget item follow each other.
            List<float> Amounts = Details.ConvertAll(sd => sd.ScheduleRow.OnceOnly ? sd.Amount
                : sd.Amount * sd.ScheduleRow.nPeriodsPerYear * nPeriods / BudDS.Period_nPeriodsPerYear(Periodicity));
            EnableChildForms(false);
            try
            {
                for (int i = 0; i < Details.Count; i++)
                {
                    BudDS.ScheduleDetailRow sd = Details[i];
                    sd.Amount = Amounts[i];
                    sd.Periodicity = PeriodicityID;
                    sd.nPeriods = nPeriods;
                }
                UI.Regenerate(CurrentDS, Categories, DateTime.MinValue, false);
            }
            finally
            {
                EnableChildForms(true);
            }
        }

        /// <summary>
        /// The smoothing choice applies to the tracked payments of Tracking View.
        /// </summary>
        public void SHowHideSmooth()
        {
            bool Show = CurrentDS != null && CurrentDS.HistoryMode && ActiveView == EView.Tracking;
            lblSmooth.Visible = Show;
            cboSmooth.Visible = Show;
            if (Show)
            {
                Syncing = true;
                cboSmooth.SelectedIndex = Math.Max(0, Math.Min(2, CurrentDS.ShowSpread));
                Syncing = false;
            }
        }

        private void cboSmooth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Syncing || CurrentDS == null)
            {
                return;
            }
            CurrentDS.ShowSpread = cboSmooth.SelectedIndex;
            Redisplay();
        }

        public void CopyCurrentTab()
        {
            switch (ActiveView)
            {
                case EView.Budget: BudgetForm.CopyCurrentTab(); break;
                case EView.Accounting: AccountingForm.CopyCurrentTab(); break;
                case EView.Tracking: TrackingForm.CopyCurrentTab(); break;
                case EView.Spending: SpendingForm.CopySpending(); break;
                case EView.CashFlow: SpreadsheetForm.CopySpreadsheet(); break;
            }
        }

        public void PrintCurrentTab(bool Print)
        {
            switch (ActiveView)
            {
                case EView.Budget: BudgetForm.PrintCurrentTab(Print); break;
                case EView.Accounting: AccountingForm.PrintCurrentTab(Print); break;
                case EView.Tracking: TrackingForm.PrintCurrentTab(Print); break;
                case EView.Spending: SpendingForm.PrintSpending(Print); break;
                case EView.CashFlow: SpreadsheetForm.PrintSpreadsheet(); break;
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyCurrentTab();
        }

        private void printPreviewToolStripButton_Click(object sender, EventArgs e)
        {
            PrintCurrentTab(false);
        }

        #endregion

        #region menu merging

        // Mono merges a child's MainMenuStrip only partly and cannot revert a merge three levels
        // deep, so the main menu strip does not allow merging and the active view's hidden menu
        // is merged here, as Windows Forms merges it into an MDI parent: MatchOnly items match
        // by text and merge their drop-downs, Replace items take the place of the item with their
        // text, other items are appended. An item is removed from its collection before it is
        // added to another, since Mono's Add leaves it in both.
        private Form MergedChild;
        private List<MergeStep> MergeSteps = new List<MergeStep>();

        private class MergeStep
        {
            public ToolStripItem Item;
            public ToolStripItemCollection Source;
            public int SourceIndex;
            public ToolStripItemCollection Target;
            public ToolStripItem Replaced;
        }

        /// <summary>
        /// The views have no control box, but Mono puts the system menu and the minimise,
        /// restore and close buttons of a maximised MDI child into the main menu; they are hidden.
        /// </summary>
        private void HideControlBox(Form Child)
        {
            if (Child == null || Child.ControlBox)
            {
                return;
            }
            foreach (ToolStripItem item in menuStrip.Items)
            {
                if (item.GetType().Assembly == typeof(Form).Assembly && item.GetType() != typeof(ToolStripMenuItem))
                {
                    item.Visible = false;
                }
            }
        }

        private void MergeMenus(Form Child)
        {
            RevertMenus();
            if (Child == null)
            {
                return;
            }
            MenuStrip Source = Child.MainMenuStrip;
            if (Source == null)
            {
                Source = FirstMenuStrip(Child.Controls);
            }
            if (Source == null)
            {
                return;
            }
            MergedChild = Child;
            MergeItems(Source.Items, menuStrip.Items);
        }

        // As .NET finds a form's menu when it names none: the first menu strip among the
        // controls, then among their controls in turn (the Cash Flow View keeps its menu in a
        // hidden panel).
        private static MenuStrip FirstMenuStrip(Control.ControlCollection Controls)
        {
            foreach (Control c in Controls)
            {
                if (c is MenuStrip)
                {
                    return (MenuStrip)c;
                }
            }
            foreach (Control c in Controls)
            {
                MenuStrip Inner = FirstMenuStrip(c.Controls);
                if (Inner != null)
                {
                    return Inner;
                }
            }
            return null;
        }

        private void MergeItems(ToolStripItemCollection Source, ToolStripItemCollection Target)
        {
            ToolStripItem[] items = new ToolStripItem[Source.Count];
            Source.CopyTo(items, 0);
            foreach (ToolStripItem item in items)
            {
                ToolStripItem match = null;
                foreach (ToolStripItem t in Target)
                {
                    if (t.Text == item.Text)
                    {
                        match = t;
                        break;
                    }
                }
                switch (item.MergeAction)
                {
                    case MergeAction.MatchOnly:
                        if (match is ToolStripDropDownItem && item is ToolStripDropDownItem)
                        {
                            MergeItems(((ToolStripDropDownItem)item).DropDownItems, ((ToolStripDropDownItem)match).DropDownItems);
                        }
                        break;
                    case MergeAction.Replace:
                        if (match != null)
                        {
                            MergeStep step = new MergeStep { Item = item, Source = Source, SourceIndex = Source.IndexOf(item), Target = Target, Replaced = match };
                            int index = Target.IndexOf(match);
                            Target.Remove(match);
                            Source.Remove(item);
                            Target.Insert(index, item);
                            MergeSteps.Add(step);
                        }
                        break;
                    case MergeAction.Append:
                        MergeSteps.Add(new MergeStep { Item = item, Source = Source, SourceIndex = Source.IndexOf(item), Target = Target });
                        Source.Remove(item);
                        Target.Add(item);
                        break;
                }
            }
        }

        private void RevertMenus()
        {
            for (int i = MergeSteps.Count - 1; i >= 0; i--)
            {
                MergeStep step = MergeSteps[i];
                int index = step.Target.IndexOf(step.Item);
                step.Target.Remove(step.Item);
                if (step.Replaced != null)
                {
                    step.Target.Insert(Math.Max(0, index), step.Replaced);
                }
                step.Source.Insert(Math.Min(step.SourceIndex, step.Source.Count), step.Item);
            }
            MergeSteps.Clear();
            MergedChild = null;
        }

        #endregion

        #region setting toggles (sender is null when called from the Customise form)

        // With a null sender the caller has changed the setting and the toolbar is brought in
        // line with it; from the toolbar button the setting takes the button's state.
        public void SetSummaryOnly(object sender)
        {
            if (sender == tbbSummaryOnly)
                Settings.Default.SummaryOnly = tbbSummaryOnly.Checked;
            UpdateUI();
        }

        public void SetPerBudgetPeriod(object sender, bool Apply)
        {
            if (sender == tbbPerBudgetPeriod)
                Settings.Default.ReportPerBudgetPeriod = tbbPerBudgetPeriod.Checked;
            UpdateUI();
            if (Apply)
                Redisplay();
        }

        public void SetGrid(object sender, bool Apply)
        {
            if (sender == tbbGrid)
                Settings.Default.ShowGridLines = tbbGrid.Checked;
            UpdateUI();
            if (Apply)
                Redisplay();
        }

        public void ShowInactiveState()
        {
            UpdateUI();
        }

        public void SetSnapshot(object sender)
        {
            if (sender == tbbSnapshot && CurrentDS != null && CurrentDS.CurrentSettings.AverageBudget == tbbSnapshot.Checked)
                CurrentDS.CurrentSettings.AverageBudget = !tbbSnapshot.Checked;
            UpdateUI();
        }

        public void SetAcBalances(object sender, bool Apply)
        {
            if (sender == tbbAcBalances)
                Settings.Default.CashFlowGraphIndex = tbbAcBalances.Checked ? 0 : 1;
            UpdateUI();
            if (Apply && sender != null)
                Redisplay();
        }

        private void tbbSummaryOnly_Click(object sender, EventArgs e)
        {
            SetSummaryOnly(sender);
        }

        private void tbbPerBudgetPeriod_Click(object sender, EventArgs e)
        {
            SetPerBudgetPeriod(sender, true);
        }

        private void tbbGrid_Click(object sender, EventArgs e)
        {
            SetGrid(sender, true);
        }

        private void tbbInactive_Click(object sender, EventArgs e)
        {
            Settings.Default.ReportInactives = tbbInactive.Checked;
            ShowInactiveState();
        }

        private void tbbSnapshot_Click(object sender, EventArgs e)
        {
            SetSnapshot(sender);
        }

        private void tbbAcBalances_Click(object sender, EventArgs e)
        {
            SetAcBalances(sender, true);
        }

        #endregion

        #region tools

        public void Customise()
        {
            using (FrmBudgetSetting frm = new FrmBudgetSetting())
            {
                frm.HelpRequested += new HelpEventHandler(OnHelpRequested);
                frm.SetData(CurrentDS, this);
                frm.ShowDialog(this);
            }
        }

        private void ShowSituation()
        {
            SituationPending = false;
            if (CurrentDS == null)
            {
                return;
            }
            using (FrmSituation frm = new FrmSituation())
            {
                frm.HelpRequested += new HelpEventHandler(OnHelpRequested);
                frm.SetData(CurrentDS, this, false, false, true);
                frm.ShowDialog(this);
            }
        }

        private void customiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Customise();
        }

        private void scenariosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!FullVersion)
            {
                Unavailable();
                return;
            }
            if (ShowView(EView.Budget) != null)
            {
                BudgetForm.ShowScenarios(true, true);
            }
        }

        private void situationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSituation();
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentDS == null)
            {
                return;
            }
            using (FrmFind frm = new FrmFind(this, CurrentDS, DateTime.MinValue, DateTime.MaxValue, false, false, false))
            {
                frm.ShowDialog(this);
            }
        }

        private void upToDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataUpToDate();
        }

        private void regenerateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Regenerate();
        }

        private void syncShortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SyncShort();
        }

        private void editCategoriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditCategories(-1);
        }

        private void editAccountsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditAccounts(-1);
        }

        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!FullVersion)
            {
                Unavailable(true);
                return;
            }
            ImportBankStatement();
        }

        #endregion

        #region status bar

        public void ShowCurrentStatus(string Status)
        {
            if (IsDisposed || Disposing)
                return;
            lblStatus.Text = Status;
            // Called during long work, so the bar is painted at once.
            statusStrip.Refresh();
        }

        public void ShowContextStatus(string Status)
        {
            if (IsDisposed || Disposing)
                return;
            lblContext.Text = Status;
        }

        /// <summary>
        /// Four coloured texts, an income against expense bar (may be null) and four tooltips.
        /// </summary>
        public void ShowStatus(string Text1, string Text2, string Text3, string Text4,
            Color Color1, Color Color2, Color Color3, Color Color4, IncomeExpenseBar Bar,
            string Tip1, string Tip2, string Tip3, string Tip4)
        {
            if (IsDisposed || Disposing)
                return;
            StatusView = ActiveView;
            ToolStripStatusLabel[] labels = { lblStatus1, lblStatus2, lblStatus3, lblStatus4 };
            string[] texts = { Text1, Text2, Text3, Text4 };
            Color[] colors = { Color1, Color2, Color3, Color4 };
            string[] tips = { Tip1, Tip2, Tip3, Tip4 };
            for (int i = 0; i < 4; i++)
            {
                labels[i].Text = texts[i];
                labels[i].ForeColor = colors[i];
                labels[i].ToolTipText = tips[i];
            }
            lblBar.Image = Bar == null ? null : Bar.GetImage(40, 16);
            lblImage.Image = null;
            lblImage.ToolTipText = "";
        }

        public void ShowImage(Image image, string ToolTip)
        {
            if (IsDisposed || Disposing)
                return;
            lblImage.Image = image;
            lblImage.ToolTipText = ToolTip;
        }

        public void ClearStatus()
        {
            if (IsDisposed || Disposing)
                return;
            foreach (ToolStripStatusLabel label in new ToolStripStatusLabel[] { lblStatus1, lblStatus2, lblStatus3, lblStatus4 })
            {
                label.Text = "";
                label.ToolTipText = "";
            }
            lblBar.Image = null;
            lblImage.Image = null;
            lblImage.ToolTipText = "";
        }

        /// <summary>
        /// Clears the status when the view shows it (always for EView.None).
        /// </summary>
        public void ClearStatus(EView View)
        {
            if (View == EView.None || View == StatusView)
            {
                ClearStatus();
                ShowContextStatus("");
            }
        }

        #endregion

        #region steps

        /// <summary>
        /// Adds a suggested task (in red when Important); Topic is the help topic shown when the
        /// task is double-clicked.
        /// </summary>
        public void AddStep(string Step, bool Important, string Topic)
        {
            foreach (ListViewItem existing in lvwSteps.Items)
            {
                if (existing.Text == Step)
                    return;
            }
            ListViewItem item = new ListViewItem(Step);
            item.Tag = StepGroup;
            item.ToolTipText = Step;
            item.Name = Topic;
            if (Important)
                item.ForeColor = Color.Red;
            lvwSteps.Items.Add(item);
            pnlSteps.Visible = Settings.Default.ShowRecommended;
        }

        private void ClearSteps(string Group)
        {
            for (int i = lvwSteps.Items.Count - 1; i >= 0; i--)
            {
                if ((string)lvwSteps.Items[i].Tag == Group)
                    lvwSteps.Items.RemoveAt(i);
            }
            StepGroup = Group;
        }

        private void EndSteps()
        {
            StepGroup = "";
            if (lvwSteps.Items.Count == 0)
                pnlSteps.Visible = false;
        }

        private void RefreshAllSteps()
        {
            ClearSteps("File");
            if (CurrentDS == null)
                AddStep("Create a new budget, or open one, from the File menu.", true, "Budget file");
            EndSteps();
            RefreshPlanningSteps();
            RefreshAccountSteps();
            RefreshCashSteps();
            RefreshDebtSteps();
            RefreshOldDataSteps();
        }

        /// <summary>
        /// Accounts with no balance yet.
        /// </summary>
        public void RefreshAccountSteps()
        {
            ClearSteps("Account");
            if (CurrentDS != null)
            {
                foreach (BudDS.AccountRow ac in CurrentDS.Account)
                {
                    if (ac.RowState == System.Data.DataRowState.Deleted || ac.AccountType == EAccountType.Journal || ac.AccountGroup != (short)EAccountGroup.Activity)
                        continue;
                    if (ac.IsReconciledDateNull() && ac.IsLastKnownDateNull())
                        AddStep("Setup account balance for " + ac.Account + ".", true, "Edit Accounts");
                }
            }
            EndSteps();
        }

        /// <summary>
        /// Cash accounts whose balance has not been updated for a month.
        /// </summary>
        public void RefreshCashSteps()
        {
            ClearSteps("Cash");
            if (CurrentDS != null && CurrentDS.HistoryMode)
            {
                foreach (BudDS.AccountRow ac in CurrentDS.Account)
                {
                    if (ac.RowState == System.Data.DataRowState.Deleted || ac.AccountType != EAccountType.Cash || ac.IsLastKnownDateNull())
                        continue;
                    if (ac.LastKnownDate < DateTime.Today.AddMonths(-1))
                        AddStep("Update the cash balance of " + ac.Account + ".", false, "Accounting View");
                }
            }
            EndSteps();
        }

        /// <summary>
        /// Debts with no budgeted repayments.
        /// </summary>
        public void RefreshDebtSteps()
        {
            ClearSteps("Debt");
            if (CurrentDS != null && Settings.Default.AllowDebts)
            {
                foreach (BudDS.AccountRow ac in CurrentDS.Account)
                {
                    if (ac.RowState == System.Data.DataRowState.Deleted || ac.AccountGroup != (short)EAccountType.DebtsGroup)
                        continue;
                    // Repayments are budgeted in the debt's category, paid from another account; an
                    // item of nothing (as a new debt's own) budgets none.
                    int Repayments = 0;
                    foreach (BudDS.CategoryRow cr in ac.GetCategoryRowsByAccount_CategoryOther())
                        foreach (BudDS.ScheduleDetailRow sd in cr.GetScheduleDetailRows())
                            if (!sd.IsAmountNull() && sd.Amount != 0) Repayments++;
                    if (Repayments == 0)
                        AddStep("Budget the repayments of " + ac.Account + ".", false, "Debts");
                }
            }
            EndSteps();
        }

        /// <summary>
        /// Recorded payments older than the history months, when no data start date keeps them out.
        /// </summary>
        public void RefreshOldDataSteps()
        {
            ClearSteps("OldData");
            if (CurrentDS != null && CurrentDS.HistoryMode && CurrentDS.CurrentSettings.IsFirstDataDateNull())
            {
                DateTime Old = DateTime.Today.AddMonths(-CurrentDS.CurrentSettings.nMonthsHistory - 12);
                if (CurrentDS.EarliestDate < Old)
                {
                    AddStep("Set a data start date in Customise: there are payments before " + Old.ToString(BudDS.DateFormat) + ".", false, "Customise");
                }
            }
            EndSteps();
        }

        /// <summary>
        /// A budget with no budget items; a tracked budget not brought up to date for a week.
        /// </summary>
        public void RefreshPlanningSteps()
        {
            ClearSteps("Planning");
            if (CurrentDS != null)
            {
                if (CurrentDS.ScheduleDetail.Select().Length == 0)
                    AddStep("Add budget items in Budget View.", true, "Budget View");
                if (CurrentDS.HistoryMode && !CurrentDS.CurrentSettings.IsTrackToDateNull()
                    && CurrentDS.CurrentSettings.TrackToDate < DateTime.Today.AddDays(-7))
                    AddStep("Bring the budget up to date (Tools, Up-to-Date).", false, "Up-to-Date");
            }
            EndSteps();
        }

        private void lvwSteps_DoubleClick(object sender, EventArgs e)
        {
            if (lvwSteps.SelectedItems.Count == 1)
                ProvideHelp(lvwSteps.SelectedItems[0].Name);
        }

        private void btnCloseSteps_Click(object sender, EventArgs e)
        {
            pnlSteps.Visible = false;
        }

        private void stepsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefreshAllSteps();
            pnlSteps.Visible = true;
        }

        #endregion

        #region help

        /// <summary>
        /// The help file is not part of the program, so the user is told which topic was asked
        /// for.
        /// </summary>
        public void ProvideHelp(string Topic)
        {
            MessageBox.Show("Help topic: " + Topic + "\n\nThe help file is not installed.", "Help");
        }

        /// <summary>
        /// Help for the control that asked (the sender); called directly and as a HelpEventHandler.
        /// </summary>
        public void OnHelpRequested(object sender, EventArgs e)
        {
            string Topic = "Contents";
            Control c = sender as Control;
            if (c != null)
            {
                Form f = c as Form ?? c.FindForm();
                Topic = f != null && f.Text != "" ? f.Text : c.Name;
            }
            if (e is HelpEventArgs)
            {
                ((HelpEventArgs)e).Handled = true;
            }
            ProvideHelp(Topic);
        }

        private void FrmMain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            hlpevent.Handled = true;
            ProvideHelp(ActiveMdiChild != null ? ActiveMdiChild.Text : "Contents");
        }

        private void helpTopicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProvideHelp(ActiveMdiChild != null ? ActiveMdiChild.Text : "Contents");
        }

        private void newFeaturesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FrmNewFeatures frm = new FrmNewFeatures(true))
            {
                frm.ShowDialog(this);
            }
        }

        #endregion

    }
}
