/*
 * Shows the rows of a BudDS Account table in a grid bound through a BindingSource, with a toolbar
 * of action buttons above it and a total bar below it. A host calls SetData with a dataset, a row
 * filter and a name. SetData picks the balance column by HistoryMode, then UpdateAccountFilter
 * rebinds the grid, sums BalanceToDate and decides which columns and buttons show. Most buttons
 * and a double-click first commit pending grid edits, check the selected account and then raise an
 * event for the host to handle; the Yesterday button changes the account row itself. UpdateUI runs
 * on row changes and can be switched off with UpdateEnabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    public class AccountBalances : System.Windows.Forms.UserControl
    {
        #region events

        /// <summary>
        /// Raised only after the Reconcile button has confirmed that the selected row is a plain
        /// account (AccountGroup 0).
        /// </summary>
        public event EventHandler ReconcileNow;
        public event EventHandler ImportNow;
        public event EventHandler ClearNow;
        public event EventHandler ViewNow;
        public event EventHandler AddAccount;
        /// <summary>
        /// Raised before each "Please select an account" prompt, and only when a handler is
        /// attached.
        /// </summary>
        public event EventHandler ExpandNow;

        #endregion

        /// <summary>
        /// Starts as an empty dataset so the designer binding has a source; SetData replaces it
        /// with the caller's dataset and rebinds bscAccount to it.
        /// </summary>
        protected BudgetBusiness.BudDS CurrentDS;

        #region private variables
        private IContainer components;
        private BindingSource bscAccount;
        private BindingNavigator navAccount;
        private ToolStripButton btnImport;
        private ToolStripButton btnReconcile;
        private ToolStripButton btnView;
        private ToolStripButton btnClear;
        private BindingNavigator navTotal;
        private ToolStripLabel lblTotal;
        private ToolStripButton btnWebsite;
        private ToolStripButton btnToday;
        public ToolStripButton btnAdd;
        public DataGridView grdAccountBalances;
        private DataGridViewTextBoxColumn accountDataGridViewTextBoxColumn;
        private DataGridViewImageColumn Icon;
        private DataGridViewTextBoxColumn lastKnownDateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ImportDate;
        private bool showButtons = false;
        private bool showRecentBalance = false;
        #endregion
        
        #region Properties

        /// <summary>
        /// Only stored here. UpdateAccountFilter reads it to decide whether navTotal shows and
        /// whether lblTotal is filled; SetData's showTotal argument does not set it.
        /// </summary>
        public bool ShowTotal
        {
            get
            {
                return showTotal;
            }
            set
            {
                showTotal = value;
            }
        }
        /// <summary>
        /// Hides or shows the Import column and button at once. UpdateAccountFilter and UpdateUI
        /// later recompute both, and UpdateUI reads the stored flag.
        /// </summary>
        public bool ShowImport
        {
            get
            {
                return showImport;
            }
            set
            {
                ImportDate.Visible = value;
                this.btnImport.Visible = value;
                showImport = value;
            }
        }
        /// <summary>
        /// Reconcile also needs the AllowMultipleAccounts setting. UpdateAccountFilter shows
        /// navAccount only when this flag is true, and it recomputes the Import and Reconcile
        /// buttons.
        /// </summary>
        public bool ShowButtons
        {
            get
            {
                return showButtons;
            }
            set
            {
                showButtons = value;
                btnImport.Visible = value;
                btnReconcile.Visible = value && Properties.Settings.Default.AllowMultipleAccounts;
                btnClear.Visible = value;
            }
        }
        /// <summary>
        /// Read by SetData: the Recent Balance column shows when this is true or when the dataset
        /// is not in HistoryMode.
        /// </summary>
        public bool ShowRecentBalance
        {
            get
            {
                return showRecentBalance;
            }
            set
            {
                showRecentBalance = value;
            }
        }
        private string name = "";
        private Boolean showImport;
        private Boolean showTotal;
        /// <summary>
        /// Has no backing field; it reads and writes the button's visibility directly.
        /// </summary>
        public bool ShowView
        {
            get
            {
                return btnView.Visible;
            }
            set
            {
                this.btnView.Visible = value;
            }
        }

        /// <summary>
        /// Maps to the Reconcile Date column, whose visibility UpdateAccountFilter recomputes on
        /// every filter change.
        /// </summary>
        public bool ShowReconcile
        {
            get
            {
                return ReconciledDate.Visible;
            }
            set
            {
                ReconciledDate.Visible = value;
            }
        }
        #endregion
        
        private DataGridViewTextBoxColumn colToDate;
        private DataGridViewTextBoxColumn colLastKnownBalance;
        private DataGridViewCheckBoxColumn ReconciledDateChck;
        private DataGridViewTextBoxColumn ReconciledDate;

        public AccountBalances()
        {
            InitializeComponent();            
        }

        #region InitializeComponent
        #region initializeComponents
                
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Builds eight fixed columns bound to Account table fields; AutoGenerateColumns is off, so
        /// no others appear. Both navigators have their move, count and add items nulled and act as
        /// plain toolbars over bscAccount. The grid is added before the toolbars so that, docked
        /// Fill, it takes only the space they leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountBalances));
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.grdAccountBalances = new System.Windows.Forms.DataGridView();
            this.accountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Icon = new System.Windows.Forms.DataGridViewImageColumn();
            this.colToDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastKnownBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastKnownDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImportDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReconciledDateChck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ReconciledDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bscAccount = new System.Windows.Forms.BindingSource(this.components);
            this.navAccount = new System.Windows.Forms.BindingNavigator(this.components);
            this.btnWebsite = new System.Windows.Forms.ToolStripButton();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.btnReconcile = new System.Windows.Forms.ToolStripButton();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.btnToday = new System.Windows.Forms.ToolStripButton();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnView = new System.Windows.Forms.ToolStripButton();
            this.navTotal = new System.Windows.Forms.BindingNavigator(this.components);
            this.lblTotal = new System.Windows.Forms.ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAccountBalances)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navAccount)).BeginInit();
            this.navAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navTotal)).BeginInit();
            this.navTotal.SuspendLayout();
            this.SuspendLayout();
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grdAccountBalances
            // 
            this.grdAccountBalances.AllowUserToAddRows = false;
            this.grdAccountBalances.AllowUserToDeleteRows = false;
            this.grdAccountBalances.AutoGenerateColumns = false;
            this.grdAccountBalances.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdAccountBalances.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAccountBalances.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.accountDataGridViewTextBoxColumn,
            this.Icon,
            this.colToDate,
            this.colLastKnownBalance,
            this.lastKnownDateDataGridViewTextBoxColumn,
            this.ImportDate,
            this.ReconciledDateChck,
            this.ReconciledDate});
            this.grdAccountBalances.DataSource = this.bscAccount;
            this.grdAccountBalances.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAccountBalances.Location = new System.Drawing.Point(0, 27);
            this.grdAccountBalances.Name = "grdAccountBalances";
            this.grdAccountBalances.RowHeadersVisible = false;
            this.grdAccountBalances.Size = new System.Drawing.Size(384, 189);
            this.grdAccountBalances.TabIndex = 1;
            this.grdAccountBalances.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAccountBalances_CellDoubleClick);
            this.grdAccountBalances.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdAccountBalances_CellFormatting);
            this.grdAccountBalances.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAccountBalances_CellValidated);
            this.grdAccountBalances.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdAccountBalances_CellValidating);
            this.grdAccountBalances.CurrentCellChanged += new System.EventHandler(this.grdAccountBalances_CurrentCellChanged);
            this.grdAccountBalances.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdAccountBalances_DataError);
            this.grdAccountBalances.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAccountBalances_RowEnter);
            this.grdAccountBalances.Sorted += new System.EventHandler(this.grdAccountBalances_Sorted);
            this.grdAccountBalances.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdAccountBalances_KeyDown);
            // 
            // accountDataGridViewTextBoxColumn
            // 
            this.accountDataGridViewTextBoxColumn.DataPropertyName = "Account";
            this.accountDataGridViewTextBoxColumn.HeaderText = "Account";
            this.accountDataGridViewTextBoxColumn.Name = "accountDataGridViewTextBoxColumn";
            this.accountDataGridViewTextBoxColumn.ReadOnly = true;
            this.accountDataGridViewTextBoxColumn.Width = 50;
            // 
            // Icon
            // 
            this.Icon.DataPropertyName = "AccountGroup";
            this.Icon.HeaderText = "";
            this.Icon.Name = "Icon";
            this.Icon.ReadOnly = true;
            this.Icon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Icon.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Icon.ToolTipText = "Type of account, debt or asset";
            this.Icon.Width = 25;
            // 
            // colToDate
            // 
            this.colToDate.DataPropertyName = "BalanceToDate";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "#,##0.00";
            this.colToDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.colToDate.HeaderText = "Balance ToDate";
            this.colToDate.Name = "colToDate";
            this.colToDate.ReadOnly = true;
            this.colToDate.ToolTipText = "Calculated balance at the end of the Track-To date";
            this.colToDate.Width = 70;
            // 
            // colLastKnownBalance
            // 
            this.colLastKnownBalance.DataPropertyName = "LastKnownBalance";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "#,##0.00";
            this.colLastKnownBalance.DefaultCellStyle = dataGridViewCellStyle2;
            this.colLastKnownBalance.HeaderText = "Recent Balance";
            this.colLastKnownBalance.Name = "colLastKnownBalance";
            this.colLastKnownBalance.ToolTipText = "The most recently known balance for this account";
            this.colLastKnownBalance.Width = 65;
            // 
            // lastKnownDateDataGridViewTextBoxColumn
            // 
            this.lastKnownDateDataGridViewTextBoxColumn.DataPropertyName = "LastKnownDate";
            dataGridViewCellStyle3.Format = "dd MMM yy";
            this.lastKnownDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.lastKnownDateDataGridViewTextBoxColumn.HeaderText = "Recent Date";
            this.lastKnownDateDataGridViewTextBoxColumn.Name = "lastKnownDateDataGridViewTextBoxColumn";
            this.lastKnownDateDataGridViewTextBoxColumn.ToolTipText = "Date of the recent balance (end of day)";
            this.lastKnownDateDataGridViewTextBoxColumn.Width = 56;
            // 
            // ImportDate
            // 
            this.ImportDate.DataPropertyName = "ImportDate";
            dataGridViewCellStyle4.Format = "dd MMM yy";
            this.ImportDate.DefaultCellStyle = dataGridViewCellStyle4;
            this.ImportDate.HeaderText = "Import Date";
            this.ImportDate.Name = "ImportDate";
            this.ImportDate.ReadOnly = true;
            this.ImportDate.ToolTipText = "Date that account was last imported";
            this.ImportDate.Width = 50;
            // 
            // ReconciledDateChck
            // 
            this.ReconciledDateChck.DataPropertyName = "IsReconciled";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "dd MMM yy";
            dataGridViewCellStyle5.NullValue = false;
            this.ReconciledDateChck.DefaultCellStyle = dataGridViewCellStyle5;
            this.ReconciledDateChck.HeaderText = "Recon";
            this.ReconciledDateChck.Name = "ReconciledDateChck";
            this.ReconciledDateChck.ReadOnly = true;
            this.ReconciledDateChck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ReconciledDateChck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ReconciledDateChck.ToolTipText = "Whether the account has a Reconciled date";
            this.ReconciledDateChck.Visible = false;
            this.ReconciledDateChck.Width = 45;
            // 
            // ReconciledDate
            // 
            this.ReconciledDate.DataPropertyName = "ReconciledDate";
            this.ReconciledDate.HeaderText = "Reconcile Date";
            this.ReconciledDate.Name = "ReconciledDate";
            this.ReconciledDate.ToolTipText = "Date of last reconciliation";
            this.ReconciledDate.Width = 50;
            // 
            // bscAccount
            // 
            this.bscAccount.DataMember = "Account";
            this.bscAccount.DataSource = this.CurrentDS;
            this.bscAccount.Sort = "Account";
            this.bscAccount.CurrentChanged += new System.EventHandler(this.bscAccount_CurrentChanged);
            // 
            // navAccount
            // 
            this.navAccount.AddNewItem = null;
            this.navAccount.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.navAccount.BindingSource = this.bscAccount;
            this.navAccount.CountItem = null;
            this.navAccount.CountItemFormat = "{0} Accounts";
            this.navAccount.DeleteItem = null;
            this.navAccount.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnWebsite,
            this.btnImport,
            this.btnReconcile,
            this.btnClear,
            this.btnToday,
            this.btnAdd,
            this.btnView});
            this.navAccount.Location = new System.Drawing.Point(0, 0);
            this.navAccount.MoveFirstItem = null;
            this.navAccount.MoveLastItem = null;
            this.navAccount.MoveNextItem = null;
            this.navAccount.MovePreviousItem = null;
            this.navAccount.Name = "navAccount";
            this.navAccount.Padding = new System.Windows.Forms.Padding(0, 4, 1, 0);
            this.navAccount.PositionItem = null;
            this.navAccount.Size = new System.Drawing.Size(384, 27);
            this.navAccount.TabIndex = 6;
            this.navAccount.Text = "bindingNavigator1";
            // 
            // btnWebsite
            // 
            this.btnWebsite.Image = ((System.Drawing.Image)(resources.GetObject("btnWebsite.Image")));
            this.btnWebsite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWebsite.Name = "btnWebsite";
            this.btnWebsite.Size = new System.Drawing.Size(69, 20);
            this.btnWebsite.Text = "Website";
            this.btnWebsite.ToolTipText = "Goto this account\'s website";
            this.btnWebsite.Click += new System.EventHandler(this.btnWebsite_Click);
            // 
            // btnImport
            // 
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(63, 20);
            this.btnImport.Text = "Import";
            this.btnImport.ToolTipText = "Import payments for selected account, from either an internet banking file or a " +
                "csv file exported from another accounting program";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnReconcile
            // 
            this.btnReconcile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnReconcile.Image = ((System.Drawing.Image)(resources.GetObject("btnReconcile.Image")));
            this.btnReconcile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReconcile.Name = "btnReconcile";
            this.btnReconcile.Size = new System.Drawing.Size(62, 20);
            this.btnReconcile.Text = "Reconcile";
            this.btnReconcile.ToolTipText = "Reconcile this account";
            this.btnReconcile.Click += new System.EventHandler(this.btnReconcile_Click);
            // 
            // btnClear
            // 
            this.btnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(38, 20);
            this.btnClear.Text = "Clear";
            this.btnClear.ToolTipText = "Clear the Recent details for this account";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnToday
            // 
            this.btnToday.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnToday.Image = ((System.Drawing.Image)(resources.GetObject("btnToday.Image")));
            this.btnToday.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new System.Drawing.Size(62, 20);
            this.btnToday.Text = "Yesterday";
            this.btnToday.ToolTipText = "Set the Recent date of this account to Yesterday";
            this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RightToLeftAutoMirrorImage = true;
            this.btnAdd.Size = new System.Drawing.Size(49, 20);
            this.btnAdd.Text = "Add";
            this.btnAdd.ToolTipText = "Add an Account, Debt or Asset";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnView
            // 
            this.btnView.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
            this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(52, 20);
            this.btnView.Text = "View";
            this.btnView.ToolTipText = "View the payments in this account only.\r\n(shortcut: Double-click the account in " +
                "the list below)";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // navTotal
            // 
            this.navTotal.AddNewItem = null;
            this.navTotal.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.navTotal.BindingSource = this.bscAccount;
            this.navTotal.CountItem = null;
            this.navTotal.CountItemFormat = "{0} Accounts";
            this.navTotal.DeleteItem = null;
            this.navTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.navTotal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblTotal});
            this.navTotal.Location = new System.Drawing.Point(0, 216);
            this.navTotal.MoveFirstItem = null;
            this.navTotal.MoveLastItem = null;
            this.navTotal.MoveNextItem = null;
            this.navTotal.MovePreviousItem = null;
            this.navTotal.Name = "navTotal";
            this.navTotal.Padding = new System.Windows.Forms.Padding(0, 4, 1, 0);
            this.navTotal.PositionItem = null;
            this.navTotal.Size = new System.Drawing.Size(384, 25);
            this.navTotal.TabIndex = 7;
            this.navTotal.Text = "bindingNavigator1";
            // 
            // lblTotal
            // 
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(34, 18);
            this.lblTotal.Text = "Total";
            // 
            // AccountBalances
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdAccountBalances);
            this.Controls.Add(this.navTotal);
            this.Controls.Add(this.navAccount);
            this.Name = "AccountBalances";
            this.Size = new System.Drawing.Size(384, 241);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAccountBalances)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navAccount)).EndInit();
            this.navAccount.ResumeLayout(false);
            this.navAccount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navTotal)).EndInit();
            this.navTotal.ResumeLayout(false);
            this.navTotal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region SetData
        /// <summary>
        /// Order matters here. The balance column and its title are set first, then bscAccount is
        /// rebound to the new dataset, and UpdateAccountFilter runs last so totals and visibility
        /// reflect that dataset. UpdateAccountFilter also resets navTotal's visibility from
        /// ShowTotal, overriding the showTotal argument.
        /// </summary>
        public void SetData(BudDS ds, string strAccountFilter, Boolean showTotal, String Name)
        {
            this.CurrentDS = ds;
            name = Name;
            if (showTotal)
            {
                this.navTotal.Visible = true;
            }

            UpdateUI();

            //Update all balances
            if (CurrentDS.HistoryMode)
            {
                // In history mode the column shows the balance at the tracked date; otherwise it
                // shows today's balance.
                colToDate.DataPropertyName = "BalanceTodate";
            }
            else
            {
                colToDate.DataPropertyName = "BalanceToday";
            }
            UpdateBalanceTitle();
            // Example: with showRecentBalance false and HistoryMode true, the column is hidden.
            colLastKnownBalance.Visible = showRecentBalance || !CurrentDS.HistoryMode;
            UI.GrayReadonlyColumns(grdAccountBalances);
            if (CurrentDS.HistoryMode && Properties.Settings.Default.AllowMultipleAccounts)
            {
                this.btnClear.ToolTipText = "Clear the Recent details or (if none) the Reconciliation details for this account";
            }
            if (!CurrentDS.HistoryMode)
            {
                btnReconcile.Visible = false;
                btnImport.Visible = false;
            }
            bscAccount.DataSource = CurrentDS;
            btnToday.Visible = CurrentDS.HistoryMode;

            UpdateAccountFilter(strAccountFilter, name);
        }
        #endregion

        #region UpdateBalanceTitle
        /// <summary>
        /// Spaces in the date format become non-breaking spaces so the header does not wrap between
        /// the parts of the date.
        /// </summary>
        public void UpdateBalanceTitle()
        {
            if (CurrentDS.HistoryMode)
            {
                colToDate.HeaderText = "Balance @ " + CurrentDS.CurrentSettings.TrackToDate.ToString(BudDS.DateFormat.Replace(" ", "\u00A0"));
            }
            else
            {
                colToDate.HeaderText = "Balance @ " + DateTime.Today.ToString(BudDS.DateFormat.Replace(" ", "\u00A0"));
            }
        }
        #endregion

        #region UpdateAccountFilter
        /// <summary>
        /// The grid is unbound while the filter changes and bound again afterwards. Returns true
        /// only in HistoryMode when the filter leaves exactly one row and that row is a plain
        /// account. For example, a single row with AccountGroup 0 gives true, and a single row with
        /// AccountGroup -1 gives false.
        /// </summary>
        public bool UpdateAccountFilter(string strAccountFilter, string Name)
        {
            this.grdAccountBalances.DataSource = null;
            name = Name;
            this.bscAccount.Filter = strAccountFilter;
            this.grdAccountBalances.DataSource = this.bscAccount;
            // The icon column is hidden only when a non-empty filter is applied in HistoryMode.
            Icon.Visible = (!(strAccountFilter != "" && CurrentDS.HistoryMode));
            float fTotal = 0;
            // bOnlyOne stays true only while every row has AccountGroup 0. bAccountFound becomes
            // true once any row has AccountGroup 0.
            Boolean bOnlyOne = true;
            Boolean bAccountFound = false;
            Boolean bSelect = (bscAccount.Count == 1 && CurrentDS.HistoryMode);
            foreach (DataRowView drv in bscAccount)
            {
                BudDS.AccountRow account = (BudDS.AccountRow)drv.Row;
                if (account.RowState != DataRowState.Deleted)
                {
                    if (account.AccountGroup != 0)
                    {
                        bOnlyOne = false;
                        bSelect = false;
                    }
                    else
                    {
                        bAccountFound = true;
                    }
                    // Rows with a null balance add nothing to the total.
                    if (!account.IsBalanceToDateNull())
                        fTotal += account.BalanceToDate;
                }
            }

            navTotal.Visible = showTotal && CurrentDS.HistoryMode;
            if (ShowTotal)
            {
                // Example: name "Cash", currency "$" and a total of 1234.5 produce "Cash Balance
                // @<date>: $1,234.50".
                lblTotal.Text = name + " Balance @" + CurrentDS.CurrentSettings.TrackToDate.ToString(
                    BudDS.DateFormat) + ": " + CurrentDS.CurrentSettings.Currency + fTotal.ToString("#,##0.00");
            }
            else
            {
                navTotal.Visible = false;
            }

            Boolean bShowReconcile = true;
            // The Reconcile Date column needs HistoryMode, the AllowMultipleAccounts setting and
            // every row being a plain account.
            if (!CurrentDS.HistoryMode || !Properties.Settings.Default.AllowMultipleAccounts)
                bShowReconcile = false;
            if (!bOnlyOne)
                bShowReconcile = false;
            ReconciledDate.Visible = bShowReconcile;
            ImportDate.Visible = (ShowImport && bOnlyOne && bAccountFound);
            btnImport.Visible = (CurrentDS.HistoryMode && bAccountFound);
            btnReconcile.Visible = (CurrentDS.HistoryMode && bAccountFound);
            navAccount.Visible = (this.showButtons);
            // Clearing the current cell means CurrentAccount returns null for a multi-row list
            // until the user picks a row.
            SetNoCurrentCell();
            return bSelect;
        }
        #endregion

        #region SetCurrent
        /// <summary>
        /// With no rows the index throws, and the exception is ignored.
        /// </summary>
        public void SelectNoAccount()
        {
            try
            {
                grdAccountBalances.Rows[0].Selected = false;
            }
            catch { };
        }
        /// <summary>
        /// Returns the currently selected account
        /// </summary>
        public BudDS.AccountRow CurrentAccount
        {
            // An empty list gives null. A single row is returned even when no cell is current.
            // With several rows, a current grid cell is required; SetNoCurrentCell and sorting
            // clear it.
            get
            {
                if (bscAccount.Current == null)
                    return null;
                if (bscAccount.Count == 1)
                {
                    return (BudDS.AccountRow) ((DataRowView)(bscAccount[0])).Row;
                }
                else
                {
                    if (grdAccountBalances.CurrentCell == null)
                        return null;
                    return (BudDS.AccountRow)((DataRowView)(bscAccount.Current)).Row;
                }
            }
        }

        public void SetNoCurrentCell()
        {
            grdAccountBalances.CurrentCell = null;
        }

        #endregion

        #region OnClick of buttons
        /// <summary>
        /// Having any handler attached stops the grid's default data-error dialog, so these errors
        /// are ignored.
        /// </summary>
        void grdAccountBalances_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (!FrmMain.FullVersion)
            {
                FrmMain.Unavailable(true);
                return;
            }
            if (!CheckBank("Import"))
                return;
            if (!EndEdits())
                return;
            BudDS.AccountRow account = CurrentAccount;
            ImportNow(this, new EventArgs());
        }

        /// <summary>
        /// Commits the grid's edit and then the binding source's edit, so the row holds the typed
        /// value before an event handler runs. It returns true in every case, and exceptions are
        /// ignored.
        /// </summary>
        private bool EndEdits()
        {
            try
            {
                if (grdAccountBalances.CurrentCell == null)
                    return true;
                if (grdAccountBalances.CurrentCell.IsInEditMode)
                {
                    grdAccountBalances.EndEdit();
                    bscAccount.EndEdit();
                }
            }
            catch { }
            return true;
        }

        /// <summary>
        /// There are three outcomes: rows exist but none is selected, which brings a prompt; the
        /// list is empty, which returns silently; or the selected row is a debt or asset, which
        /// brings a message.
        /// </summary>
        private void btnReconcile_Click(object sender, EventArgs e)
        {
            if (!EndEdits())
                return;
            BudDS.AccountRow account = CurrentAccount;
            if (account == null && bscAccount.Count > 0)
            {
                if (ExpandNow != null)
                    ExpandNow(this, EventArgs.Empty);
                MessageBox.Show("Please select an account.", "Reconcile", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            if (account == null)
                return;

            if (account.AccountGroup != 0)
            {
                MessageBox.Show("Reconciliation is only available for accounts, not debts and assets.", "Reconciliation");
                return;
            }
            ReconcileNow(this, EventArgs.Empty);
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            if (!EndEdits())
                return;
            BudDS.AccountRow account = CurrentAccount;
            ViewNow(this, EventArgs.Empty);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (!EndEdits())
                return;
            BudDS.AccountRow account = CurrentAccount;
            if (account == null && bscAccount.Count > 0)
            {
                if (ExpandNow != null)
                    ExpandNow(this, EventArgs.Empty);
                MessageBox.Show("Please select an account.", "Clear", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            // The row and column stay 0 when no cell is current, so after a single-row clear the
            // focus goes to the first column of row 0. If that cell no longer exists, the failure
            // is ignored.
            Int32 x = 0;
            Int32 y = 0;
            try
            {
                x = grdAccountBalances.CurrentCell.RowIndex;
                y = grdAccountBalances.CurrentCell.ColumnIndex;
            }
            catch { }
            ClearNow(this, EventArgs.Empty);
            try
            {
                grdAccountBalances.CurrentCell = grdAccountBalances[y, x];
            }
            catch { }
        }
        #endregion

        #region OnClick cells
        private void grdAccountBalances_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!EndEdits())
                return;

            BudDS.AccountRow account = CurrentAccount;
            ViewNow(this, EventArgs.Empty);
        }
        /// <summary>
        /// Commits every validated cell to the underlying row right away.
        /// </summary>
        private void grdAccountBalances_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            grdAccountBalances.EndEdit();
            bscAccount.EndEdit();
        }
        #endregion

        #region bscAccount_CurrentChanged
        private void bscAccount_CurrentChanged(object sender, System.EventArgs e)
        {
            UpdateUI();
        }
        /// <summary>
        /// Does nothing while UpdateEnabled is false, or when no account is selected, leaving the
        /// buttons as they were.
        /// </summary>
        private void UpdateUI()
        {
            if (!UpdateEnabled)
                return;
            try
            {
                BudDS.AccountRow account = CurrentAccount;
                if (account == null)
                    return;
                btnReconcile.Visible = CurrentDS.HistoryMode && account.AccountGroup == 0 && Properties.Settings.Default.AllowMultipleAccounts;
                btnImport.Visible = CurrentDS.HistoryMode && showImport && account.AccountGroup == 0;
            }
            catch { }
        }
        #endregion
        /// <summary>
        /// When false, UpdateUI returns without touching the buttons.
        /// </summary>
        public Boolean UpdateEnabled = true;

        private void btnWebsite_Click(object sender, EventArgs e)
        {
            UI.AccountWebsite(CurrentAccount);
        }
        /// <summary>
        /// Checks run in order: a selection exists, the full version is present, and the row is a
        /// plain account of type Cheque or CreditCard. For example, an AccountGroup 0 row of any
        /// other type gets the bank/credit card message.
        /// </summary>
        private Boolean CheckBank(string Title)
        {
            BudDS.AccountRow account = CurrentAccount;
            if (account == null && bscAccount.Count > 0)
            {
                if (ExpandNow != null)
                    ExpandNow(this, EventArgs.Empty);
                MessageBox.Show("Please select an account.", Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
                return false;
            }
            if (account == null)
                return false;
            if (!FrmMain.FullVersion)
            {
                MessageBox.Show("Importing is only available in the Full version.", Title);
                return false;
            }
            if (account.AccountGroup != 0 ||
                    (account.AccountType != EAccountType.Cheque && account.AccountType != EAccountType.CreditCard))
            {
                MessageBox.Show("Importing is only available for bank/credit card accounts.", Title);
                return false;
            }
            return true;
        }
        private void btnToday_Click(object sender, EventArgs e)
        {
            if (!EndEdits())
                return;
            BudDS.AccountRow account = CurrentAccount;
            if (account == null && bscAccount.Count > 0)
            {
                if (ExpandNow != null)
                    ExpandNow(this, EventArgs.Empty);
                MessageBox.Show("Please select an account.", "Yesterday", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            if (account == null)
                return;
            // Example: on the 10th the recent date becomes the 9th. The account is then
            // recalculated from its earliest date and all balances after it, and Clear is enabled
            // again.
            if (account.IsLastKnownDateNull() || account.LastKnownDate != DateTime.Today.AddDays(-1))
                account.LastKnownDate = DateTime.Today.AddDays(-1);
            account.RecalculateFrom(DateTime.MinValue);
            CurrentDS.Account.ReCalcBalances();
            btnClear.Enabled = true;
        }

        /// <summary>
        /// Skips cells not in edit mode and cases where the grid is unbound during
        /// UpdateAccountFilter's rebind. Exceptions from the check are ignored.
        /// </summary>
        private void grdAccountBalances_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (grdAccountBalances.DataSource == null)
                return;
            if (!grdAccountBalances[e.ColumnIndex, e.RowIndex].IsInEditMode)
                return;
            try
            {
                Utils.CheckCalc(grdAccountBalances, e);
            }
            catch { }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddAccount(this, EventArgs.Empty);
        }

        private void grdAccountBalances_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            UpdateUI();
        }
        private void grdAccountBalances_Sorted(object sender, EventArgs e)
        {
            // Without a current cell, CurrentAccount returns null for multi-row lists until a row
            // is chosen again.
            grdAccountBalances.CurrentCell = null;
        }

        private void grdAccountBalances_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Navigation and edit keys, and any key with Ctrl, Shift or Alt held, pass through
                // silently.
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                    case Keys.Down:
                    case Keys.Up:
                    case Keys.Right:
                    case Keys.Left:
                    case Keys.Home:
                    case Keys.Delete:
                    case Keys.Prior:
                    case Keys.Next:
                    case Keys.Return:
                    case Keys.MButton:
                    case Keys.RButton:
                    case Keys.Tab:
                        return;
                }

                if (e.Control)
                    return;
                if (e.Shift)
                    return;
                if (e.Alt)
                    return;
                try
                {
                    // Any other key pressed on the read-only balance column explains that only
                    // Recent Balance can be typed.
                    if (grdAccountBalances.CurrentCell.ColumnIndex == colToDate.Index)
                    {
                        MessageBox.Show(colToDate.HeaderText + " is calculated, only the Recent Balance can be entered.", colToDate.HeaderText);
                    }
                }
                catch { }
            }
            catch { }
        }

        private void grdAccountBalances_CurrentCellChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The icon column is bound to AccountGroup, and its value is replaced by an image. Group 0
        /// uses an image chosen by account type, group -1 uses image 5 of UI.imageList, and any
        /// other group uses image 16.
        /// </summary>
        private void grdAccountBalances_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (grdAccountBalances.DataSource == null)
                return;

            try
            {
                if (e.ColumnIndex != Icon.Index)
                    return;
                BudDS.AccountRow account = (BudDS.AccountRow)((DataRowView)(grdAccountBalances.Rows[e.RowIndex].DataBoundItem)).Row;
                if (account.AccountGroup == 0)
                {
                    e.Value = UI.imageList.Images[(int)UI.AccountImage(account.AccountType)];
                }
                else if (account.AccountGroup == -1)
                {
                    e.Value = UI.imageList.Images[5];
                }
                else
                {
                    e.Value = UI.imageList.Images[16];
                }
            }
            catch { }
        }
    }
}
