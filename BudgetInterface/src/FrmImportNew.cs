/*
 * Lets the user choose a bank statement file for one account, reads it into the dataset's
 * BankPayment table, and opens a form for reviewing how each incoming payment matches transactions
 * already in the budget before importing. The static ReadFile stores shared state on
 * BudDS.PaymentMatch (the import account and the start date) and the column mapping on
 * BudDS.BankPaymentDataTable, then builds the form; the constructor reads that shared state back.
 * The constructor checks the file's dates and matches against the account's history and clears OK
 * if the user cancels a warning, and ReadFile hands back the form only when OK is still true.
 * Toolbar buttons and context-menu items go through shared helpers such as SetAdd, SetDelete,
 * SetDelay and StartMatch. The category lists are rebuilt whenever a category or heading changes,
 * through events subscribed at the end of the constructor.
 */
using BudgetBusiness;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BudgetInterface.Properties;
using System.Linq;

namespace BudgetInterface
{
    public partial class FrmImportNew : Form
    {
        /// <summary>
        /// Incoming payments grouped under Int16 keys, as returned by ReadBankStatement; the
        /// constructor passes this dictionary with the numbers 0 to 4 to MatchAlreadyImported, and
        /// Unmatch receives it as well.
        /// </summary>
        private Dictionary<Int16, List<BudDS.PaymentMatch>> Matches;
        private List<DataGridViewRow> rowstohide;
        private List<BudDS.CategoryForList> cats;
        private bool AllDone;
        private Dictionary<BudDS.TranDetailRow, float> CarryOvers;
        private DateTime EarliestBalanceDate;
        private SortedList<int, BudDS.PaymentMatch> DisplayedPayments;
        /// <summary>
        /// The payment that toolbar and context-menu actions apply to; when it is null, cmu_Opening
        /// disables every context-menu item.
        /// </summary>
        private BudDS.PaymentMatch CurrentImport;
        private BudDS.PaymentMatch ImportBeingMatched;
        private EImportAction MatchAction;
        private int GroupSort;
        /// <summary>
        /// The list position that cmnuAssign_Click selects in lstCategoryUnknownPayment.
        /// </summary>
        private int CategoryIndex;
        /// <summary>
        /// The bank file's type as ReadBankStatement reports it; set in the static ReadFile and read
        /// by the constructor it calls.
        /// </summary>
        private static string ImportType = "";
        private FrmMain MainForm;
        private System.ComponentModel.IContainer components;
        protected BudDS CurrentDS;
        private Button btnCancel;
        private Label label2;
        private Button btnOK;
        private DateTimePicker dtmStartDate;
        private Label label1;
        private DateTimePicker dtmEndDate;
        private TabControl tabIMport;
        private TabPage tpgUnknown;
        private TabPage tpgCategory;
        private DataGridView grdUnknown;
        private DataGridView grdCategory;
        private BindingSource bscParty;
        private Label label3;
        private BindingNavigator navPayment;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private ToolStripButton btnAdd;
        public ToolStripButton btnDelete;
        private ToolStripButton btnDelay;
        private ToolStripButton btnMatch;
        private ToolStripButton btnUnmatch;
        private ToolStripButton btnNoAction;
        private Label lblActualPayment;
        private ToolStripButton btnFind;
        private Panel pnlEdit;
        private Label label4;
        private ComboBox cboCategoryEdit;
        private Label label5;
        private ComboBox cbopartyEdit;
        private BindingSource bscPartyEdit;
        private Panel panel1;
        private ComboBox cboUnknownCategory;
        private Panel panel2;
        private Label lblCurrentUnknown;
        private Label lblBankPayment;
        private BindingSource bscAccountOther;
        private ContextMenuStrip cmu;
        private ToolStripMenuItem cmnuAdd;
        private ToolStripMenuItem cmnuDelete;
        private ToolStripMenuItem cmnuMatch;
        private ToolStripMenuItem cmnuUnmatch;
        private ToolStripMenuItem cmnuNoAction;
        private ToolStripMenuItem cmnuFind;
        private ToolStripMenuItem cmnuDelay;
        private ToolStripMenuItem cmnuAccount;
        private ContextMenuStrip cmuUnknown;
        private ToolStripMenuItem cmnuAssign;
        private TextBox txtRef;
        private Label label11;
        private Label label9;
        private TextBox txtMemo;
        private ListBox lstCategoryUnknownPayment;
        private ComboBox cboOtherAccount;
        private ToolTip toolTip1;
        private TextBox txtRecentBalance;
        private Label lblActualDesc;
        private Label lblMatched;
        private Label lblBankDesc;
        private CheckBox cbxSave;
        private ToolStripButton btnPartPayment;
        private CheckBox cbxSortHeading;
        private ToolStripButton btnAddEdit;
        private BindingSource bscUnknown;
        private ToolStripButton btnCombine;
        private CheckBox cbxSum;
        private ToolStripButton btnSplit;
        private BindingNavigator bindingNavigator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripSeparator bindingNavigatorSeparator3;
        private ErrorProvider erpDate;
        private Label lblDollar;
        private Label lblBalance;
        private Splitter splitter1;
        private ErrorProvider erpBalance;
        private Button btnEdit;
        private Label label6;
        private Label lblUnknown;
        private BindingSource bscParty1;
        private Label lblPayee;
        private ToolStrip toolStrip;
        private ToolStripButton saveToolStripButton;
        private ToolStripButton btnEditRules;
        private ToolStripButton toolStripButton2;
        private ToolStripButton btnPayees;
        internal ToolStripButton toolStripButton3;
        private ToolStripButton tbbByGroup;
        private ToolStripButton toolStripButton5;
        protected Label lblName1;
        protected Label lblName2;
        private Panel panel3;
        private ToolStripButton tbbMore;
        private DataGridViewTextBoxColumn textDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn referenceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn memoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn userTextDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tranDateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn colAmountUncategorised;
        private DataGridViewCheckBoxColumn noImportDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn colIsSplit;
        private DataGridViewComboBoxColumn colPartyID;
        private Panel pnlRule;
        private BindingNavigator navRule;
        private ToolStripButton btnDeleteRule;
        private ToolStripButton btnAddRule;
        private Label lblRule;
        private Label label7;
        private ToolStripButton btnEditRule;
        private ToolStripButton btnApplyRule;
        private DataGridViewTextBoxColumn Heading;
        private DataGridViewTextBoxColumn Category;
        private DataGridViewTextBoxColumn Period;
        private DataGridViewTextBoxColumn BankText;
        private DataGridViewTextBoxColumn bankDate;
        private DataGridViewTextBoxColumn bankAmount;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewComboBoxColumn Payee;
        private DataGridViewTextBoxColumn ACTION;
        private DataGridViewTextBoxColumn Error;
        private DataGridViewTextBoxColumn CategoryR;
        private DataGridViewTextBoxColumn Existing;
        private DataGridViewTextBoxColumn TranDate;
        private DataGridViewTextBoxColumn Split;
        private DataGridViewTextBoxColumn TranAmount;
        private DataGridViewTextBoxColumn TranAccount;
        private DataGridViewTextBoxColumn Source;
        private DataGridViewTextBoxColumn Status;
        private DataGridViewTextBoxColumn TranPayee;
        private DataGridViewTextBoxColumn colIndex;

        public string ImportResult;
        public string AlreadyMessage;
        public float ImportBalance;
        private DateTime IncludeOTherDate;
        private List<BudDS.CategoryRow> CatsImported;
        private List<BudDS.TranDetailRow> Separated;
        /// <summary>
        /// Starts true; the constructor sets it to false when the user cancels one of its warning
        /// dialogs, and ReadFile then discards the form and returns null.
        /// </summary>
        public bool OK;

        // Properties
        private BudDS.AccountRow ImportAccount
        {
            get
            {
                // Reads a static on BudDS.PaymentMatch, so every instance sees the same account;
                // ReadFile must assign it before the constructor runs, because the constructor
                // reads it right away.
                return BudDS.PaymentMatch.ImportAccount;
            }
        }

        // Methods
        public static FrmImportNew ReadFile(BudDS.AccountRow ac, FrmMain MainForm)
        {
            // The import's dataset is the one that owns the account's table.
            BudDS bds = (BudDS)ac.Table.DataSet;
            // Clears rows left from any earlier read, so only this file's payments end up in the
            // table.
            bds.BankPayment.Clear();
            // Must come before the constructor, which reads it through the ImportAccount property.
            BudDS.PaymentMatch.ImportAccount = ac;
            OpenFileDialog ofd = new OpenFileDialog();
            // With no saved folder, the dialog opens in the user's personal documents folder.
            if (BudgetInterface.Properties.Settings.Default.ImportFolder == "")
            {
                ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else
            {
                ofd.InitialDirectory = BudgetInterface.Properties.Settings.Default.ImportFolder;
            }
            // The first pair in the filter becomes the dialog's default type, so whichever
            // extension was used last is listed first.
            ofd.Filter = "*.QIF|*.QIF|*.csv|*.csv";
            // The saved extension is stored lowercased, so a file named "JAN.QIF" saves ".qif" and
            // keeps QIF first next time; any other saved value puts CSV first.
            if (BudgetInterface.Properties.Settings.Default.LastBankExtention != ".qif")
            {
                ofd.Filter = "*.csv|*.csv|*.qif|*.qif";
            }
            ofd.Title = "Select bank statement file for account: " + ac.Account;
            // Cancelling the dialog returns null before any setting is changed.
            if (ofd.ShowDialog() == DialogResult.Cancel)
            {
                return null;
            }
            // The extension, the folder and the status are all recorded before the file is read,
            // so they persist even if the read then fails.
            BudgetInterface.Properties.Settings.Default.LastBankExtention = Path.GetExtension(ofd.FileName).ToLower();
            MainForm.ShowCurrentStatus("Reading " + Path.GetExtension(ofd.FileName) + " file for account " + ac.Account);
            BudgetInterface.Properties.Settings.Default.ImportFolder = Path.GetDirectoryName(ofd.FileName);
            BudgetInterface.Properties.Settings.Default.Save();
            // Reset to MinValue so the check below can tell whether reading the file set a start
            // date at all.
            BudDS.PaymentMatch.StartDate = DateTime.MinValue;
            // Cleared so that the by-ref call below reports the type of this file alone.
            ImportType = "";
            // The column positions for delimited files are copied from user settings into static
            // fields on the table before it reads the file.
            BudDS.BankPaymentDataTable.ColAmount = Settings.Default.ImportColAmount;
            BudDS.BankPaymentDataTable.ColDate = Settings.Default.ImportColDate;
            BudDS.BankPaymentDataTable.ColCategory = Settings.Default.ImportColCategory;
            BudDS.BankPaymentDataTable.ColExclude = Settings.Default.ImportColsExclude;
            BudDS.BankPaymentDataTable.ColAccount = Settings.Default.ImportColAccount;
            Dictionary<Int16, List<BudDS.PaymentMatch>> matches = bds.BankPayment.ReadBankStatement(ofd.FileName, ac, ref ImportType);
            MainForm.ShowContextStatus("");
            // A null result ends the import with no message here.
            if (matches == null)
            {
                return null;
            }
            // A file that gave no rows or no start date is reported as having nothing to import.
            if ((BudDS.PaymentMatch.StartDate == DateTime.MinValue) || (bds.BankPayment.Count == 0))
            {
                MessageBox.Show("There are no transactions to import", "Import");
                return null;
            }
            if ((bds.BankPayment.Count == 0) || (BudDS.PaymentMatch.StartDate == DateTime.MinValue))
            {
                return null;
            }
            // The constructor can show warnings and set OK to false; only a form whose OK is still
            // true is returned.
            FrmImportNew iFrm = new FrmImportNew(bds, MainForm, matches, ofd.FileName);
            if (iFrm.OK)
            {
                return iFrm;
            }
            return null;
        }

        public FrmImportNew(BudDS ds, FrmMain MainForm, Dictionary<Int16, List<BudDS.PaymentMatch>> matches, string Filename)
        {
            ImportResult = "";
            AlreadyMessage = "";
            // float.MinValue is the starting value, not zero.
            ImportBalance = float.MinValue;
            IncludeOTherDate = DateTime.Today;
            CatsImported = new List<BudDS.CategoryRow>();
            Separated = new List<BudDS.TranDetailRow>();
            OK = true;
            this.InitializeComponent();
            this.CurrentDS = ds;
            // From here on only the file name, without its folder, is used in labels and dialog
            // titles.
            Filename = Path.GetFileName(Filename);
            this.Matches = matches; // All the incoming payments classified
            this.MainForm = MainForm;
            this.EarliestBalanceDate = this.ImportAccount.EarliestBalanceDate();
            btnSplit.Visible = BudgetInterface.Properties.Settings.Default.ShowSplits;
            colIsSplit.Visible = BudgetInterface.Properties.Settings.Default.ShowSplits;
            Split.Visible = BudgetInterface.Properties.Settings.Default.ShowSplits;
            tbbByGroup.Checked = BudgetInterface.Properties.Settings.Default.ImportShowByGroup;
            // A static flag on PaymentMatch, reset to false on every new import.
            BudDS.PaymentMatch.IncludeOtherPayments = false;
            lblName1.Text = ImportAccount.Account + " from " + Filename;
            lblName2.Text = lblName1.Text;
            string BalanceWarning = "";
            // The date checks below run only when the account records an earlier import date.
            if (!this.ImportAccount.IsImportDateNull())
            {
                // A gap of more than one day is flagged; with a last import on 10 March, a file
                // starting 12 March warns but one starting 11 March does not.
                if (BudDS.PaymentMatch.StartDate > this.ImportAccount.ImportDate.AddDays(1.0))
                {
                    // The trailing "@" is a marker: it is replaced by advice text in the dialog
                    // below, and removed before the text is shown as an error tip.
                    BalanceWarning = "There is a time gap between the last import " + this.ImportAccount.ImportDate.ToString(BudDS.DateFormat) + " and the first date in this bank file " + BudDS.PaymentMatch.StartDate.ToString(BudDS.DateFormat) + "@";
                    // A start more than a calendar month after the last import changes the wording
                    // to "long time gap".
                    if (BudDS.PaymentMatch.StartDate > this.ImportAccount.ImportDate.AddMonths(1))
                    {
                        BalanceWarning = BalanceWarning.Replace("time gap", "long time gap");
                    }
                }
                // A file ending more than three days before the last import date is flagged, with
                // a line break when a warning already exists.
                if (BudDS.PaymentMatch.EndDate < this.ImportAccount.ImportDate.AddDays(-3.0))
                {
                    if (BalanceWarning != "")
                    {
                        BalanceWarning = BalanceWarning + "\n";
                    }
                    BalanceWarning = BalanceWarning + "This bank file ends " + BudDS.PaymentMatch.EndDate.ToString(BudDS.DateFormat) + " - earlier than the last import " + this.ImportAccount.ImportDate.ToString(BudDS.DateFormat);
                }
                // Also flagged when the file ends before the account's last reconciliation.
                if (!this.ImportAccount.IsReconciledDateNull() && (BudDS.PaymentMatch.EndDate < this.ImportAccount.ReconciledDate))
                {
                    if (BalanceWarning != "")
                    {
                        BalanceWarning = BalanceWarning + "\n";
                    }
                    BalanceWarning = BalanceWarning + "This bank file ends " + BudDS.PaymentMatch.EndDate.ToString(BudDS.DateFormat) + " - earlier than the last reconciliation " + this.ImportAccount.ReconciledDate.ToString(BudDS.DateFormat);
                }
                // The dialog's default button is Cancel; choosing it clears OK and returns before
                // the grids, bindings or events are set up.
                if (((BalanceWarning != "") && (MessageBox.Show(BalanceWarning.Replace("@", ". Unless you know there were no payments during this time, it is recommended that you download with an overlap of at least 3 days.") + "\n\nDo you want to continue importing?", "Import Dates", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)))
                {
                    OK = false;
                    return;
                }
                BalanceWarning = BalanceWarning.Replace("@", "");
            }
            // An empty warning leaves no error icon on the start date picker.
            erpDate.SetError(this.dtmStartDate, BalanceWarning);
            // With neither a reconciled date nor a last known date, the balance label gets an
            // error icon.
            if ((this.ImportAccount.IsReconciledDateNull() && this.ImportAccount.IsLastKnownDateNull()))
            {
                erpBalance.SetError(lblBalance, "This account does not have a Balance date");
            }
            this.navPayment.Visible = true;
            this.lblDollar.Text = ds.CurrentSettings.Currency;
            // Appends a condition that leaves the import account out of the list of other
            // accounts.
            bscAccountOther.Filter = bscAccountOther.Filter + "AND AccountID<>" + ImportAccount.AccountID.ToString();
            // The binding sources get their data source only now, after the warning checks have
            // passed.
            bscParty.DataSource = CurrentDS;
            bscPartyEdit.DataSource = CurrentDS;
            bscParty1.DataSource = CurrentDS;
            bscUnknown.DataSource = CurrentDS;
            bscAccountOther.DataSource = CurrentDS;
            // The Delay button reuses the navigator's Move Next image.
            btnDelay.Image = bindingNavigatorMoveNextItem.Image;
            // Grid columns and category lists have to exist before the pickers and display calls
            // below use them.
            SetupImportGrid();
            UpdateCategoryList();
            dtmStartDate.Value = BudDS.PaymentMatch.StartDate;
            dtmEndDate.Value = BudDS.PaymentMatch.EndDate;
            // A saved width is applied only when it is above 20.
            if (BudgetInterface.Properties.Settings.Default.ImportCategoryWidth > 20)
                lstCategoryUnknownPayment.Width = BudgetInterface.Properties.Settings.Default.ImportCategoryWidth;

            // Check if there are any future dates
            if (BudDS.PaymentMatch.EndDate > DateTime.Today)
            {
                // Future-dated payments are left out by moving the end date back to today in the
                // picker, in the unknown-payments filter and in the static end dates, then
                // rebuilding the lists for the shorter range.
                MessageBox.Show("Some payments are dated after today and will be excluded", "Payment Date", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dtmEndDate.Value = DateTime.Today;
                // The filter's upper bound is passed as the end date plus one day.
                bscUnknown.Filter = "CategoryID IS NULL AND " + BudDS.GetDateFilter(dtmStartDate.Value, dtmEndDate.Value.AddDays(1.0));
                BudDS.PaymentMatch.EndDate = DateTime.Today;
                BudDS.PaymentMatch.EndDateUser = DateTime.Today;
                this.IncludeActualPayments();
                this.DisplayImports();
            }

            // Balance is in bank statement
            if ((BudDS.PaymentMatch.EndDate < DateTime.Today) & (!this.ImportAccount.IsLastKnownDateNull() && this.ImportAccount.LastKnownDate == BudDS.PaymentMatch.EndDate))
            {
                // Shown as "#,##0.00", so 1234.5 displays as "1,234.50".
                this.txtRecentBalance.Text = this.ImportAccount.LastKnownBalance.ToString("#,##0.00");
            }

            // The end picker may go one day past the planning date, but the start picker no
            // further than today.
            dtmEndDate.MaxDate = CurrentDS.PlanningDate.AddDays(1.0);
            dtmStartDate.MaxDate = DateTime.Today;

            // Only used for messages
            List<int> AmbiguousMatches = new List<int>();
            // All five calls share one AmbiguousMatches list by ref; only the first call's text is
            // kept as a warning, and the last two pass true instead of false.
            string Warning1 = BudDS.PaymentMatch.MatchAlreadyImported(Matches, 0, ref AmbiguousMatches, false);
            BudDS.PaymentMatch.MatchAlreadyImported(Matches, 1, ref AmbiguousMatches, false);
            BudDS.PaymentMatch.MatchAlreadyImported(Matches, 2, ref AmbiguousMatches, false);
            BudDS.PaymentMatch.MatchAlreadyImported(Matches, 3, ref AmbiguousMatches, true);
            BudDS.PaymentMatch.MatchAlreadyImported(Matches, 4, ref AmbiguousMatches, true);
            
            // Its returned text adds to the warning about possibly wrong accounts.
            string Warning2 = this.IncludeActualPayments();
            // set the type on a new account
            if (ImportAccount.IsImportTypeNull())
            {
                ImportAccount.ImportType = ImportType;
            }
            // The type check counts only when the file reported a type.
            if ((Warning1 != "") || (Warning2 != "") || ((ImportType != "") && (ImportAccount.ImportType != ImportType)))
            {
                string warning = "You may have selected the wrong account or file";
                if (Warning2 != "")
                {
                    warning = warning + ", \nor some regular budget items are not assigned to correct accounts";
                }
                // Joins the two warnings; when only Warning2 has text, it moves into Warning1, so
                // from here Warning1 holds everything to show.
                if ((Warning1 != "") && (Warning2 != ""))
                {
                    Warning1 = Warning1 + "\n" + Warning2;
                }
                else if (Warning1 == "")
                {
                    Warning1 = Warning2;
                }
                // The opening sentence about a wrong account or file goes in front of the details
                // only when there are details to show.
                if (Warning1 != "")
                {
                    warning = warning + ", \nor some payments may have been mismatched";
                    warning = warning + ".\n\n";
                    Warning1 = warning + Warning1;
                }
                // A type mismatch adds a sentence naming the file's type and the account's earlier
                // type.
                if (ImportAccount.ImportType != ImportType)
                {
                    if (Warning1 != "")
                    {
                        Warning1 = Warning1 + ".\n\n";
                    }
                    Warning1 = Warning1 + "The account type in the current file is " + ImportType + " but the previous file was " + ImportAccount.ImportType;
                }
                // Cancel is again the default button, and choosing it stops the import by clearing
                // OK.
                if (MessageBox.Show(Warning1 + "\n\nDo you want to continue to view the import?", "Import " + ImportAccount.Account + " from " + Filename, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    OK = false;
                    return;
                }
            }
            // Once the user has accepted, the account takes the file's type for the next import.
            if ((ImportType != ""))
            {
                ImportAccount.ImportType = ImportType;
            }
            AlreadyMessage = DisplayImports();
            // The variable is reused here for the text from GetPrevious.
            BalanceWarning = GetPrevious();
            // Text from GetPrevious is shown with only an OK button, and then the AlreadyMessage
            // prompt is skipped; the AlreadyMessage prompt can cancel the import.
            if (BalanceWarning != "")
            {
                MessageBox.Show(BalanceWarning, "Import " + ImportAccount.Account + " from " + Filename, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if ((AlreadyMessage != "") && (MessageBox.Show(AlreadyMessage + "\nDo you want to continue to view the import?", "Import " + ImportAccount.Account + " from " + Filename, MessageBoxButtons.OKCancel) == DialogResult.Cancel))
            {
                OK = false;
                return;
            }
            // Focus is set twice, so after the gray styling the recent-balance box ends up with
            // focus.
            this.ActiveControl = this.grdUnknown;
            UI.GrayReadonlyColumns(this.grdUnknown);
            // From here on, any change to a category or heading rebuilds the category lists.
            CurrentDS.Category.OnCategoryChanged += new EventHandler(Categories_OnChanged);
            CurrentDS.Heading.OnHeadingChanged += new EventHandler(Categories_OnChanged);
            this.ActiveControl = this.txtRecentBalance;
        }
        private void SetupImportGrid()
        {
            // Removes any existing rows before the columns are set up again.
            this.grdCategory.Rows.Clear();
            this.Payee.Visible = Settings.Default.Payees;
            this.TranPayee.Visible = Settings.Default.Payees;
            this.colPartyID.Visible = Settings.Default.Payees;
            System.Collections.Specialized.StringCollection columns = null;
            // Passes null by ref and stores whatever column list comes back into the ImportColumns
            // setting.
            Utils.SetupGridColumns(this.grdCategory, ref columns);
            // Picks a column by position, so the width of 20 follows whichever column is tenth in
            // the grid.
            this.grdCategory.Columns[9].Width = 20;
            Settings.Default.ImportColumns = columns;
            // These three columns share the navigator's background color.
            this.ACTION.DefaultCellStyle.BackColor = this.navPayment.BackColor;
            this.Category.DefaultCellStyle.BackColor = this.navPayment.BackColor;
            this.Heading.DefaultCellStyle.BackColor = this.navPayment.BackColor;
        }

        private void Categories_OnChanged(object sender, EventArgs e)
        {
            this.UpdateCategoryList();
        }

        private void UpdateCategoryList()
        {
            // From Import
            if (CurrentDS != null)
            {
                // The unknown-payment list is filtered by the import account, and the group toggle
                // is passed in; when grouped, items show TextHeading instead of Text.
                cats = CurrentDS.Category.GetComboList(false, true, true, true, ImportAccount.AccountID, true, tbbByGroup.Checked, false);
                this.lstCategoryUnknownPayment.DataSource = cats;
                this.lstCategoryUnknownPayment.ValueMember = "CategoryID";
                if (tbbByGroup.Checked)
                    this.lstCategoryUnknownPayment.DisplayMember = "TextHeading";
                else
                    this.lstCategoryUnknownPayment.DisplayMember = "Text";

                // From edit
                this.cboCategoryEdit.DataSource = CurrentDS.Category.GetComboList(true, true, true, true);
                this.cboCategoryEdit.ValueMember = "CategoryID";
                this.cboCategoryEdit.DisplayMember = "Text";

                // From unknown category
                this.cboUnknownCategory.DataSource = CurrentDS.Category.GetComboList(true, true, false, false);
                this.cboUnknownCategory.ValueMember = "CategoryID";
                this.cboUnknownCategory.DisplayMember = "Text";
                this.cboUnknownCategory.FlatStyle = FlatStyle.Flat;
                // With no category on the import account, the combo shows no selection; otherwise
                // it selects the account's default category.
                if (ImportAccount.CategoryRow == null)
                    this.cboUnknownCategory.SelectedIndex = -1;
                else
                    this.cboUnknownCategory.SelectedValue = ImportAccount.DefaultCategoryID;
                // The headers of the four amount columns are right-aligned.
                this.bankAmount.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.Split.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.TranAmount.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.colAmountUncategorised.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }
        private void cmnuFind_Click(object sender, EventArgs e)
        {
            this.DoFind();
        }

        private void cmnuAssign_Click(object sender, EventArgs e)
        {
            // Moves focus to the category list and selects the item at CategoryIndex.
            ActiveControl = lstCategoryUnknownPayment;
            lstCategoryUnknownPayment.SelectedIndex = CategoryIndex;
        }

        private void cmnuAdd_Click(object sender, EventArgs e)
        {
            SetAdd();
        }

        private void cmu_Opening(object sender, CancelEventArgs e)
        {
            // Add needs a payment that has a bank line, while Delay and Delete need one that has
            // no bank line.
            this.cmnuAdd.Enabled = !(this.CurrentImport == null) && this.CurrentImport.HasBank;
            this.cmnuDelay.Enabled = !(this.CurrentImport == null) && !this.CurrentImport.HasBank;
            this.cmnuDelete.Enabled = !(this.CurrentImport == null) && !this.CurrentImport.HasBank;
            this.cmnuMatch.Enabled = this.CurrentImport != null;
            this.cmnuNoAction.Enabled = this.CurrentImport != null;
            // Unmatch needs both a matched transaction and a bank line; Account needs only a
            // matched transaction.
            this.cmnuUnmatch.Enabled = !(this.CurrentImport == null) && !(this.CurrentImport.TranDetail == null) && this.CurrentImport.HasBank;
            this.cmnuAccount.Enabled = !(this.CurrentImport == null) && !(this.CurrentImport.TranDetail == null);
        }

        private void cmnuDelete_Click(object sender, EventArgs e)
        {
            SetDelete();
        }

        private void cmnuNoAction_Click(object sender, EventArgs e)
        {
            SetNoAction();
        }

        private void cmnuMatch_Click(object sender, EventArgs e)
        {
            this.StartMatch(EImportAction.Match_Payment);
        }

        private void cmnuDelay_Click(object sender, EventArgs e)
        {
            SetDelay();
        }

        private void cmnuUnmatch_Click(object sender, EventArgs e)
        {
            DoUnmatch();
        }

        // Event Methods
        private void txtRecentBalance_Validating(object sender, CancelEventArgs e)
        {
            // An empty box passes validation and is left unchanged.
            if (this.txtRecentBalance.Text == "")
            {
                return;
            }
            string Fld = this.txtRecentBalance.Text;
            // A leading "$" is dropped only when more characters follow it, so "$1234.5" becomes
            // "1,234.50", while "$" on its own fails to parse.
            if (Fld.Substring(0, 1) == "$" && Fld.Length>1)
            {
                Fld = Fld.Substring(1);
            }
            float Total;
            // Text that does not parse cancels validation, which keeps focus in the box.
            if (!float.TryParse(Fld, out Total))
            {
                e.Cancel = true;
                return;
            }
            this.txtRecentBalance.Text = Total.ToString("#,##0.00");
        }

        private void cbxOtherAccounts_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void btnEdit_Click(object sender, EventArgs e)
        {

        }

    private void btnCancel_Click(object sender, EventArgs e)
    {
            Close();
    }

        private void btnDelay_Click(object sender, EventArgs e)
        {
            SetDelay();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            SetDelete();
        }

        private void btnNoAction_Click(object sender, EventArgs e)
        {
            SetNoAction();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            SetAdd();
        }

        private void btnSplit_Click(object sender, EventArgs e)
        {
            if (CurrentImport == null) return;
            // A payment matched to a carry-over transaction is unmatched first, and the payment
            // that Unmatch returns becomes the current import before editing.
            if (CurrentImport.HasMatch && CurrentImport.TranDetail.IsCarryOver)
            {
                CurrentImport = CurrentImport.Unmatch(Matches);
            }
            // Edits the current payment with the second flag set to true; Add/Edit passes false
            // for both flags.
            EditPayment(false, true, CurrentImport);
        }
        private void btnAddEdit_Click(object sender, EventArgs e)
        {
            EditPayment(false, false, CurrentImport);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Passes true to DoImport.
            DoImport(true);
        }

        private void btnEditCategories_Click(object sender, EventArgs e)
        {
            // Opens the headings dialog modally, then redisplays the imports so any changes show.
            new FrmHeadings(CurrentDS, -1, true, MainForm).ShowDialog();
            DisplayImports();
        }

        private void btnMatch_Click(object sender, EventArgs e)
        {
            //Matching existing
            if (CurrentImport.PaymentAction == EImportAction.Matched)
            {
                SetMatchAction(CurrentImport, EImportAction.Match_Payment);
                CurrentImport.CheckMatch();
                DisplayImports();
                return;
            }
            this.StartMatch(EImportAction.Match_Payment);
        }

        private void btnCombine_Click(object sender, EventArgs e)
        {
            DoCombine();
        }

    }   // Class
}   // Namespace
