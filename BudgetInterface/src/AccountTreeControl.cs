/*
 * Shows the budget's accounts as a tree, turns a selected node or a set of ticked boxes into a
 * list of account rows, and raises events that the host form handles to show graphs, reports and
 * editors. SetupTree rebuilds every node from a BudDS data set and must run first, because the
 * selection handlers return early while CurrentDS is null. Selecting a node, or ticking boxes in
 * check-box mode, runs GetAccounts, stores the result in AccountsSelected and raises
 * AccountSelected; the public properties then read that stored result. A mouse press records the
 * node under the pointer in MenuNode, and the context menu's Opening handler shows or hides items
 * from that node's Tag and from which events have subscribers. Adding or editing an account opens
 * a dialog and, on success, rebuilds the tree and reselects the row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Node Tag values follow fixed conventions set by SetupTree: the int 0, -1 or 1 marks the All
    /// Accounts, Debts or Assets group, the string "Favorite Accounts" marks the favourites group,
    /// each account leaf holds its AccountRow, and the Overall root has no Tag. GetAccounts,
    /// AccountGroup, cmnu_Opening and the check-box helpers all branch on these values.
    /// </summary>
    public class AccountTreeControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView tvwAccountTree;
        private System.Windows.Forms.ContextMenuStrip cmnu;
        private System.Windows.Forms.ToolStripMenuItem cmnuBudgetReport;
        private System.Windows.Forms.ToolStripMenuItem cmnuBalanceSheet;
        private System.Windows.Forms.ToolStripMenuItem cmnuDebtCalculationReport;
        private System.Windows.Forms.ToolStripMenuItem cmnuView;
        private System.Windows.Forms.ToolStripMenuItem cmnuEditBudget;
        private System.Windows.Forms.ToolStripMenuItem cmnueditAccount;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cmnuDebtReport;
        private System.Windows.Forms.ToolStripMenuItem mnuEditAllAccounts;
        private System.Windows.Forms.ToolStripMenuItem cmnuAddAccount;
        private System.Windows.Forms.ToolStripMenuItem DebtIcon;
        private System.Windows.Forms.ToolStripMenuItem assetIcon;
        private System.Windows.Forms.ToolStripMenuItem gotoWebsiteToolStripMenuItem;

        /// <summary>
        /// Data set the tree was last built from. It stays null until SetupTree runs, and the
        /// selection and setter code returns early while it is null.
        /// </summary>
        private BudDS CurrentDS;
        private bool mblnSingleGroupOpen;
        private bool mblnAllAccountsOpen;
        /// <summary>
        /// Result of the last GetAccounts call made by a selection or a tick change. Most getters
        /// below read it without a null check, so they need a prior selection that produced a
        /// result.
        /// </summary>
        private AccountSelectedEventArgs AccountsSelected;
        /// <summary>
        /// These two flags are reset by the selection handlers and then set as a side effect of
        /// GetAccounts, so they describe the node that was most recently resolved.
        /// </summary>
        private bool mblnSelectedIsDebt;
        private bool mblnSelectedIsAsset;
        /// <summary>
        /// Node under the pointer at the last mouse press, or the selected node after AfterSelect.
        /// Context-menu items act on it, and it is null when the press landed on empty space.
        /// </summary>
        private TreeNode MenuNode;
        private bool mblnAllowView;
        private FrmMain MainForm;
        /// <summary>
        /// Check-box mode. When true, AfterSelect is ignored and GetAccounts builds its list from
        /// ticked nodes instead of the node it is given.
        /// </summary>
        private bool allowSelect;
        /// <summary>
        /// Suppresses AfterSelect while the tree is rebuilt. It also stops AfterCheck from
        /// re-entering while CopyToChildren and CopyToParent change Checked values.
        /// </summary>
        private bool IsSettingUp;
        /// <summary>
        /// Together with the AllowDebts setting, decides whether the tree has an Overall root above
        /// separate All Accounts, Debts and Assets groups.
        /// </summary>
        private bool mblnIncludeDebt = true;
        private bool mblnAllowEdit = true;

        public AccountTreeControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DrawMode is OwnerDrawText, so tvwAccountTree_DrawNode paints the selected node. The
        /// hidden DebtIcon and assetIcon items are used by cmnu_Opening only as image sources for
        /// the add-account item.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("All Accounts");
            this.tvwAccountTree = new System.Windows.Forms.TreeView();
            this.cmnu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuAddAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditAllAccounts = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnueditAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuEditBudget = new System.Windows.Forms.ToolStripMenuItem();
            this.gotoWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuBudgetReport = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuDebtReport = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuDebtCalculationReport = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuBalanceSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.DebtIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.assetIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvwAccountTree
            // 
            this.tvwAccountTree.BackColor = System.Drawing.SystemColors.Window;
            this.tvwAccountTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwAccountTree.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvwAccountTree.FullRowSelect = true;
            this.tvwAccountTree.HideSelection = false;
            this.tvwAccountTree.Location = new System.Drawing.Point(0, 0);
            this.tvwAccountTree.Name = "tvwAccountTree";
            treeNode1.Name = "tndAllAccounts";
            treeNode1.Text = "All Accounts";
            this.tvwAccountTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvwAccountTree.ShowNodeToolTips = true;
            this.tvwAccountTree.Size = new System.Drawing.Size(129, 95);
            this.tvwAccountTree.TabIndex = 0;
            this.tvwAccountTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvwAccountTree_AfterCheck);
            this.tvwAccountTree.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvwAccountTree_AfterExpand);
            this.tvwAccountTree.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tvwAccountTree_DrawNode);
            this.tvwAccountTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwAccountTree_AfterSelect);
            this.tvwAccountTree.Click += new System.EventHandler(this.tvwAccountTree_Click);
            this.tvwAccountTree.DoubleClick += new System.EventHandler(this.tvwAccountTree_DoubleClick);
            this.tvwAccountTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwAccountTree_MouseDown);
            // 
            // cmnu
            // 
            this.cmnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuView,
            this.cmnuAddAccount,
            this.mnuEditAllAccounts,
            this.cmnueditAccount,
            this.cmnuEditBudget,
            this.gotoWebsiteToolStripMenuItem,
            this.toolStripMenuItem1,
            this.cmnuBudgetReport,
            this.cmnuDebtReport,
            this.cmnuDebtCalculationReport,
            this.cmnuBalanceSheet,
            this.DebtIcon,
            this.assetIcon});
            this.cmnu.Name = "cmnu";
            this.cmnu.Size = new System.Drawing.Size(215, 274);
            this.cmnu.Opening += new System.ComponentModel.CancelEventHandler(this.cmnu_Opening);
            // 
            // cmnuView
            // 
            this.cmnuView.Image = global::BudgetInterface.Properties.Resources.line1;
            this.cmnuView.Name = "cmnuView";
            this.cmnuView.Size = new System.Drawing.Size(214, 22);
            this.cmnuView.Text = "View ";
            this.cmnuView.Click += new System.EventHandler(this.cmnuView_Click);
            // 
            // cmnuAddAccount
            // 
            this.cmnuAddAccount.Name = "cmnuAddAccount";
            this.cmnuAddAccount.Size = new System.Drawing.Size(214, 22);
            this.cmnuAddAccount.Text = "New Account";
            this.cmnuAddAccount.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // mnuEditAllAccounts
            // 
            this.mnuEditAllAccounts.Image = global::BudgetInterface.Properties.Resources.Bank_Ac1;
            this.mnuEditAllAccounts.Name = "mnuEditAllAccounts";
            this.mnuEditAllAccounts.Size = new System.Drawing.Size(214, 22);
            this.mnuEditAllAccounts.Text = "Edit all accounts";
            this.mnuEditAllAccounts.Click += new System.EventHandler(this.mnuEeditAllAccounts_Click);
            // 
            // cmnueditAccount
            // 
            this.cmnueditAccount.Image = global::BudgetInterface.Properties.Resources.shopping23;
            this.cmnueditAccount.Name = "cmnueditAccount";
            this.cmnueditAccount.Size = new System.Drawing.Size(214, 22);
            this.cmnueditAccount.Text = "Edit Account";
            this.cmnueditAccount.Click += new System.EventHandler(this.cmnueditAccount_Click);
            // 
            // cmnuEditBudget
            // 
            this.cmnuEditBudget.Image = global::BudgetInterface.Properties.Resources.pie1;
            this.cmnuEditBudget.Name = "cmnuEditBudget";
            this.cmnuEditBudget.Size = new System.Drawing.Size(214, 22);
            this.cmnuEditBudget.Text = "Edit Budget";
            this.cmnuEditBudget.Click += new System.EventHandler(this.cmnuEditBudget_Click);
            // 
            // gotoWebsiteToolStripMenuItem
            // 
            this.gotoWebsiteToolStripMenuItem.Image = global::BudgetInterface.Properties.Resources.interenet22;
            this.gotoWebsiteToolStripMenuItem.Name = "gotoWebsiteToolStripMenuItem";
            this.gotoWebsiteToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.gotoWebsiteToolStripMenuItem.Text = "Goto Website";
            this.gotoWebsiteToolStripMenuItem.Click += new System.EventHandler(this.gotoWebsiteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(211, 6);
            // 
            // cmnuBudgetReport
            // 
            this.cmnuBudgetReport.Name = "cmnuBudgetReport";
            this.cmnuBudgetReport.Size = new System.Drawing.Size(214, 22);
            this.cmnuBudgetReport.Text = "Budget by Account Report";
            this.cmnuBudgetReport.Click += new System.EventHandler(this.mnuBudgetReport_Click);
            // 
            // cmnuDebtReport
            // 
            this.cmnuDebtReport.Name = "cmnuDebtReport";
            this.cmnuDebtReport.Size = new System.Drawing.Size(214, 22);
            this.cmnuDebtReport.Text = "Debt Report";
            this.cmnuDebtReport.Click += new System.EventHandler(this.cmnuDebtReport_Click);
            // 
            // cmnuDebtCalculationReport
            // 
            this.cmnuDebtCalculationReport.Name = "cmnuDebtCalculationReport";
            this.cmnuDebtCalculationReport.Size = new System.Drawing.Size(214, 22);
            this.cmnuDebtCalculationReport.Text = "Debt Calculation Report";
            this.cmnuDebtCalculationReport.Click += new System.EventHandler(this.cmnuDebtCalculationReport_Click);
            // 
            // cmnuBalanceSheet
            // 
            this.cmnuBalanceSheet.Name = "cmnuBalanceSheet";
            this.cmnuBalanceSheet.Size = new System.Drawing.Size(214, 22);
            this.cmnuBalanceSheet.Text = "Forecast Balance Sheet";
            this.cmnuBalanceSheet.Click += new System.EventHandler(this.mnuBalanceSheet_Click);
            // 
            // DebtIcon
            // 
            this.DebtIcon.Image = global::BudgetInterface.Properties.Resources.dollarred4;
            this.DebtIcon.Name = "DebtIcon";
            this.DebtIcon.Size = new System.Drawing.Size(214, 22);
            this.DebtIcon.Text = "Icon";
            this.DebtIcon.Visible = false;
            // 
            // assetIcon
            // 
            this.assetIcon.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.assetIcon.Image = global::BudgetInterface.Properties.Resources.Asset;
            this.assetIcon.Name = "assetIcon";
            this.assetIcon.Size = new System.Drawing.Size(214, 22);
            this.assetIcon.Text = "Asset";
            this.assetIcon.Visible = false;
            // 
            // AccountTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ContextMenuStrip = this.cmnu;
            this.Controls.Add(this.tvwAccountTree);
            this.Name = "AccountTreeControl";
            this.Size = new System.Drawing.Size(129, 95);
            this.cmnu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Rebuilds the whole tree from CurrentDS and tries to reselect the node that matched the
        /// previous selection. It expects UI.imageList to hold at least 22 images, because index 21
        /// is read here.
        /// </summary>
        internal void SetupTree(BudDS CurrentDS, bool SelectFavorites, FrmMain MainForm)
        {
            this.MainForm = MainForm;
            // Set so that clearing and refilling the nodes does not run AfterSelect on a
            // half-built tree. It is cleared just before the final selection, so that selection
            // does raise AccountSelected.
            this.IsSettingUp = true;
            // Drops the previous result, whose nodes are about to be replaced.
            AccountsSelected = null;
            cmnuBalanceSheet.Image = UI.imageList.Images[21];
            cmnuBudgetReport.Image = UI.imageList.Images[21];
            cmnuDebtCalculationReport.Image = UI.imageList.Images[21];
            cmnuDebtReport.Image = UI.imageList.Images[21];
            this.CurrentDS = CurrentDS;
            // The old selection is kept only to find its counterpart in the new tree. favAccount
            // survives only when it was a child of the favourites node, and the Tag test is a
            // reference comparison against the same string literal that SetupTree assigns.
            TreeNode SelectedNode = this.tvwAccountTree.SelectedNode;
            TreeNode favAccount = SelectedNode;
            if ((SelectedNode == null) || (SelectedNode.Parent == null) || (SelectedNode.Parent.Tag != (object)"Favorite Accounts"))
            { favAccount = null; }

            // A request to select favourites is honoured only on a first build (no prior
            // selection), when the data has favourites and multiple accounts are allowed.
            if (SelectFavorites)
            { if (!CurrentDS.Account.HasFavorites || !Properties.Settings.Default.AllowMultipleAccounts || (SelectedNode != null)) { SelectFavorites = false; } }

            tvwAccountTree.ImageList = UI.imageList;

            TreeNode All = new TreeNode("Overall", -1, -1);
            All.ForeColor = UI.TransferColor;
            All.ToolTipText = "The Account outline groups the accounts in the budget. \nClick part of the outline to view its balance in the graph. \nRight-click for specific functions and reports.\nDouble-click on All Accounts to edit them.";

            TreeNode favNode = new TreeNode("Favorite Accounts");
            favNode.Tag = "Favorite Accounts";

            TreeNode AllAc = new TreeNode("All Accounts");
            AllAc.ForeColor = UI.HistoryColor;
            // The int tags 0, 1 and -1 equal the AccountGroup values that GetAccounts and
            // AccountGroup compare against.
            AllAc.Tag = 0;
            AllAc.ToolTipText = All.ToolTipText;

            TreeNode AssNode = new TreeNode("Assets");
            AssNode.ForeColor = UI.IncomeColor;
            AssNode.Tag = 1;
            AssNode.ToolTipText = All.ToolTipText;

            TreeNode DebtNode = new TreeNode("Debts");
            DebtNode.ForeColor = UI.ExpenseColor;
            DebtNode.Tag = -1;
            DebtNode.ToolTipText = All.ToolTipText;

            // With no prior selection, matching proceeds as if All Accounts had been selected.
            if (SelectedNode == null)
            { SelectedNode = AllAc; }

            // The target node is first chosen by the old node's text. For example, a previous
            // selection of "Debts" picks DebtNode. The row loops below can then override this when
            // an old account Tag is found again.
            TreeNode chosenNode = AllAc;
            if ((SelectFavorites || (SelectedNode.Text == favNode.Text)) && Properties.Settings.Default.AllowMultipleAccounts)
            { chosenNode = favNode; }
            if (SelectedNode.Text == DebtNode.Text)
            { chosenNode = DebtNode; }
            if (SelectedNode.Text == All.Text)
            { chosenNode = All; }

            // With debts shown, the structure is Overall, then All Accounts, Debts, Assets and
            // (later) Favorite Accounts. Otherwise All Accounts itself becomes the root, and
            // favourites are added beneath it.
            if (this.mblnIncludeDebt && Properties.Settings.Default.AllowDebts)
            {
                All.Nodes.Add(AllAc);
                All.Nodes.Add(DebtNode);
                All.Nodes.Add(AssNode);
            }
            else
            {
                All = AllAc;
                AllAc.Text = "All Accounts";
            }

            // Set after the possible swap above, so the image goes on whichever node ended up as
            // the root.
            All.ImageIndex = 5;
            All.SelectedImageIndex = All.ImageIndex;
            this.tvwAccountTree.Nodes.Clear();
            this.tvwAccountTree.Nodes.Add(All);

            if (Properties.Settings.Default.AllowMultipleAccounts)
            {
                // Rows are sorted by the Account column, and deleted rows and rows with a null or
                // false IsFavorite are skipped. Doubling each "&" keeps the TreeView from treating
                // it as a mnemonic prefix.
                foreach (DataRow dr in CurrentDS.Account.Select("", "Account"))
                {
                    BudDS.AccountRow ar = (BudDS.AccountRow)dr;
                    if ((ar.RowState == DataRowState.Deleted) || (ar.IsIsFavoriteNull()) || (!ar.IsFavorite)) { continue; }
                    TreeNode nNew = favNode.Nodes.Add(BudDS.SplitText(ar.Account.Replace("&", "&&")));
                    nNew.ImageIndex = 4;
                    // The image index is decided by these checks in order, so a later match
                    // overrides an earlier one; an INVEST row always ends with 17.
                    if (ar.AccountType == EAccountType.BANK) { nNew.ImageIndex = 12; }
                    if (ar.AccountType == EAccountType.CC) { nNew.ImageIndex = 5; }
                    if (ar.AccountGroup == -1) { nNew.ImageIndex = 5; }
                    if (ar.AccountGroup == 1) { nNew.ImageIndex = 4; }
                    if (ar.AccountType == EAccountType.INVEST) { nNew.ImageIndex = 17; }
                    nNew.Tag = ar;
                    nNew.SelectedImageIndex = nNew.ImageIndex;
                    // Compared by reference: the favourite leaf for the same AccountRow object
                    // that was previously selected becomes the node to reselect.
                    if ((favAccount != null) && (favAccount.Tag != null) && (favAccount.Tag == ar)) { chosenNode = nNew; }
                }
            }
            foreach (DataRow dr in CurrentDS.Account.Select("", "Account"))
            {
                BudDS.AccountRow ar = (BudDS.AccountRow)dr;
                if (ar.RowState == DataRowState.Deleted) { continue; }

                // Each row goes to its group. Group -1 rows are skipped when their category's debt
                // type is Other, group 0 rows appear only when multiple accounts are allowed, and
                // group 1 rows are skipped for Investment categories. Rows with any other group
                // value get no node here.
                switch (ar.AccountGroup)
                {
                    case -1:
                        if (ar.CategoryRow.CategoryDebt == ECategoryDebt.Other) { continue; }
                        string itemStatus = "";
                        TreeNode nDebt = DebtNode.Nodes.Add(ar.Account.Replace("&", "&&") + itemStatus);
                        nDebt.Tag = ar;
                        if (SelectedNode.Tag == ar) { chosenNode = nDebt; }
                        nDebt.ImageIndex = 5;
                        nDebt.SelectedImageIndex = nDebt.ImageIndex;
                        break;
                    case 0:
                        if (!Properties.Settings.Default.AllowMultipleAccounts) { continue; }
                        TreeNode nNew = AllAc.Nodes.Add(ar.Account.Replace("&", "&&"));
                        nNew.Tag = ar;
                        // The extra check keeps a favourites copy already chosen for this row. A
                        // previously selected favourite therefore stays selected under Favorite
                        // Accounts rather than moving to its All Accounts copy.
                        if ((SelectedNode.Tag == ar) && (chosenNode.Tag != ar)) { chosenNode = nNew; }

                        nNew.ImageIndex = 4;
                        if (ar.AccountType == EAccountType.BANK) { nNew.ImageIndex = 12; }
                        if (ar.AccountType == EAccountType.INVEST) { nNew.ImageIndex = 17; }
                        if (ar.AccountType == EAccountType.CC) { nNew.ImageIndex = 5; }
                        nNew.SelectedImageIndex = nNew.ImageIndex;
                        break;
                    case 1:
                        if (ar.CategoryRow.CategoryDebt == ECategoryDebt.Investment) { continue; }
                        string itemStatusx = "";
                        TreeNode nAs = AssNode.Nodes.Add(ar.Account.Replace("&", "&&") + itemStatusx);
                        nAs.Tag = ar;
                        if (SelectedNode.Tag == ar) { chosenNode = nAs; }
                        nAs.ImageIndex = 16;
                        nAs.SelectedImageIndex = nAs.ImageIndex;
                        break;
                }

            }
            // Groups start collapsed, and the favourites group is attached last and only when it
            // has children, so it appears after Assets.
            AllAc.Collapse();
            AssNode.Collapse();
            DebtNode.Collapse();
            if (favNode.Nodes.Count > 0) { All.Nodes.Add(favNode); }
            All.Expand();
            // .NET's EnsureVisible creates the tree's handle, so selecting below raises AfterSelect
            // even while the tree is hidden; Mono's does not, so the handle is made here.
            if (!tvwAccountTree.IsHandleCreated) { tvwAccountTree.Handle.ToString(); }
            // EnsureVisible expands the ancestors of the chosen node. IsSettingUp is cleared
            // before SelectedNode is assigned so that AfterSelect computes the selection and
            // notifies subscribers; any exception from this step is ignored.
            chosenNode.EnsureVisible();
            this.IsSettingUp = false;
            try { tvwAccountTree.SelectedNode = chosenNode; favNode.Expand(); }
            catch { }
        }

        #region Properties
        /// <summary>
        /// Returns null before any selection, and also whenever GetAccounts produced a null list:
        /// the Overall root or another untagged node, a ticked top-level node, or nothing ticked in
        /// check-box mode.
        /// </summary>
        public List<BudDS.AccountRow> AccountList
        {
            get
            {
                if (this.AccountsSelected == null) { return null; }
                return AccountsSelected.AccountList;
            }
        }

        public short DebtCategoryID
        {
            get { return AccountsSelected.CategoryID; }
        }
        public string AccountsTitle
        {
            // Node text carries doubled ampersands from SetupTree, so the title is converted back
            // for display outside the tree.
            get { return AccountsSelected.AccountsTitle.Replace("&&", "&"); }
        }
        /// <summary>
        /// Changing this flag rebuilds the tree immediately once data is loaded, without forcing a
        /// favourites selection.
        /// </summary>
        public bool IncludeDebt
        {
            get { return this.mblnIncludeDebt; }
            set
            {
                this.mblnIncludeDebt = value;
                if (this.CurrentDS == null) { return; }
                SetupTree(this.CurrentDS, false, MainForm);
            }
        }
        public bool AllowView
        {
            get { return mblnAllowView; }
            set { mblnAllowView = value; }
        }
        public bool AllowEdit
        {
            get { return this.mblnAllowEdit; }
            set
            {
                this.mblnAllowEdit = value;
            }
        }
        public bool SelectedIsDebt
        {
            get { return mblnSelectedIsDebt; }
            set { mblnSelectedIsDebt = value; }
        }
        public bool SelectedIsAsset
        {
            get { return mblnSelectedIsAsset; }
            set { mblnSelectedIsAsset = value; }
        }
        public string AccountFilter
        {
            get { return AccountsSelected.AccountFilter; }
        }
        public string PaymentFilter
        {
            get { return AccountsSelected.PaymentFilter; }
        }
        public List<short> AccountIDList
        {
            get
            {
                return AccountsSelected.AccountIDList;
            }
        }
        public TreeNode SelectedNode
        {
            get { return this.tvwAccountTree.SelectedNode; }
        }
        /// <summary>
        /// Nodes[0] is the Overall node when debts are shown and All Accounts otherwise.
        /// </summary>
        public bool RootIsSelected()
        {
            return tvwAccountTree.SelectedNode == tvwAccountTree.Nodes[0];
        }

        /// <summary>
        /// The flag takes effect in AfterSelect and GetAccounts at once, but CheckBoxes is switched
        /// only when data is already loaded.
        /// </summary>
        public bool AllowSelect
        {
            get { return allowSelect; }
            set
            {
                allowSelect = value;
                if (this.CurrentDS == null) { return; }
                if (allowSelect)
                { this.tvwAccountTree.CheckBoxes = true; }
                else { this.tvwAccountTree.CheckBoxes = false; }
            }
        }
        /// <summary>
        /// Setting this to true collapses the top-level nodes, which hides every group beneath the
        /// root.
        /// </summary>
        public bool SingleGroupOpen
        {
            get { return mblnSingleGroupOpen; }
            set
            {
                this.mblnSingleGroupOpen = value;
                if (value)
                {
                    foreach (TreeNode tn in tvwAccountTree.Nodes)
                    {
                        tn.Collapse();
                    }
                }
            }
        }
        public bool AllAccountsOpen
        {
            get { return mblnAllAccountsOpen; }
            set { this.mblnAllAccountsOpen = value; }
        }
        #endregion

        /// <summary>
        /// Ignored in check-box mode and during a rebuild. MenuNode follows the selection, so menu
        /// commands also target a node selected by keyboard. The account set is recomputed only
        /// when AccountSelected has a subscriber, and the root is re-expanded before the event is
        /// raised; any exception ends the handler without notice.
        /// </summary>
        private void tvwAccountTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (allowSelect) { return; }
            if ((IsSettingUp) || (this.CurrentDS == null) || (this.Disposing)) { return; }
            try
            {
                if ((this.CurrentDS == null) || (this.Disposing)) { return; }
                SelectedIsDebt = false;
                SelectedIsAsset = false;
                MenuNode = tvwAccountTree.SelectedNode;
                if (AccountSelected == null) { return; }
                if (tvwAccountTree.SelectedNode == null) { return; }
                AccountsSelected = GetAccounts(tvwAccountTree.SelectedNode);
                tvwAccountTree.Nodes[0].Expand();
                AccountSelected(this, new EventArgs());
            }
            catch { }
        }

        /// <summary>
        /// Resolves the node under the last mouse press without changing AccountsSelected. It still
        /// updates SelectedIsDebt and SelectedIsAsset as a side effect of GetAccounts.
        /// </summary>
        public AccountSelectedEventArgs GetMenuNode()
        {
            return GetAccounts(MenuNode);
        }

        /// <summary>
        /// Maps a node to the AccountSelectedEventArgs the host reads: a list of rows, a title and
        /// the node. A null list means all accounts, and any exception returns null.
        /// </summary>
        private AccountSelectedEventArgs GetAccounts(TreeNode Node)
        {
            if ((Node == null) && (!allowSelect)) { return null; }
            try
            {
                bool UseAll = false;
                List<BudDS.AccountRow> alist = new List<BudDS.AccountRow>();
                // In check-box mode, Node is ignored. A ticked top-level node returns a null list
                // with an empty title. Otherwise leaves are collected from at most two levels
                // below each top-level node. For example, with Overall, Debts and a ticked "Loan"
                // leaf, the third level is reached through nNode Debts and cNode Loan. A row
                // ticked both under a group and under favourites is added once for each ticked
                // node.
                if (allowSelect)
                {
                    foreach (TreeNode node in tvwAccountTree.Nodes)
                    {
                        if (node.Checked)
                        {
                            return new AccountSelectedEventArgs(null, "", null);
                        }
                        foreach (TreeNode nNode in node.Nodes)
                        {
                            if (nNode.Nodes.Count == 0)
                            {
                                if (nNode.Checked) { alist.Add((BudDS.AccountRow)nNode.Tag); }
                                continue;
                            }
                            foreach (TreeNode cNode in nNode.Nodes)
                            {
                                if (cNode.Checked) { alist.Add((BudDS.AccountRow)cNode.Tag); }
                            }
                        }
                    }
                    // No ticks yields a null list, which callers treat the same way as all
                    // accounts.
                    if (alist.Count == 0)
                    {
                        alist = null;
                    }
                    return new AccountSelectedEventArgs(alist, "Selected Accounts", null);
                }
                // The favourites group built by SetupTree carries this string Tag, so it is
                // handled here. Only rows with a non-null, true IsFavorite are collected.
                if (Node.Tag == (object)"Favorite Accounts")
                {
                    foreach (BudDS.AccountRow ar in CurrentDS.Account)
                    {
                        if ((ar.RowState != DataRowState.Deleted) && (!ar.IsIsFavoriteNull()) && (ar.IsFavorite))
                        {
                            alist.Add(ar);
                        }
                    }
                }
                // Untagged nodes are the Overall root and the All Accounts node created by
                // InitializeComponent. Any text other than "Favorite Accounts" collects every
                // non-deleted row and then returns a null list through UseAll.
                if (Node.Tag == null)
                {
                    switch (Node.Text)
                    {
                        case "Favorite Accounts":
                            foreach (BudDS.AccountRow ar in CurrentDS.Account)
                            {
                                if ((ar.RowState != DataRowState.Deleted) && (ar.IsFavorite))
                                {
                                    alist.Add(ar);
                                }
                            }
                            break;
                        default:
                            foreach (BudDS.AccountRow ar in CurrentDS.Account)
                            {
                                if (ar.RowState != DataRowState.Deleted)
                                {
                                    alist.Add(ar);
                                }
                            }
                            UseAll = true;
                            break;
                    }
                }
                else
                {
                    // A node tagged with an account type collects every non-deleted row of that
                    // type.
                    if (Node.Tag.GetType() == typeof(EAccountType))
                    {
                        EAccountType at = (EAccountType)Node.Tag;
                        foreach (BudDS.AccountRow ar in CurrentDS.Account)
                        {
                            if (ar.RowState != DataRowState.Deleted)
                            {
                                if (ar.AccountType == at)
                                {
                                    alist.Add(ar);
                                }
                            }
                        }
                    }
                    // Group nodes collect rows of their group in Account order. For Debts and
                    // Assets, only rows whose category IsDebtWithBalance are included, so the list
                    // can differ from the leaves SetupTree placed under that node.
                    if (Node.Tag.GetType() == typeof(int))
                    {
                        foreach (DataRow dr in CurrentDS.Account.Select("", "Account"))
                        {
                            BudDS.AccountRow ar = (BudDS.AccountRow)dr;
                            if (ar.RowState != DataRowState.Deleted)
                            {
                                if (ar.AccountGroup == (int)Node.Tag)
                                {
                                    if (((int)Node.Tag == 0) || (ar.CategoryRow.IsDebtWithBalance))
                                    {
                                        alist.Add(ar);
                                    }
                                }
                            }
                        }
                        SelectedIsDebt = ((int)Node.Tag == -1);
                        SelectedIsAsset = ((int)Node.Tag == 1);
                    }
                    // A leaf contributes its single row and flags whether that row is a debt (-1)
                    // or an asset (1).
                    if (Node.Tag.GetType() == typeof(BudDS.AccountRow))
                    {
                        alist.Add((BudDS.AccountRow)Node.Tag);
                        if (((BudDS.AccountRow)Node.Tag).AccountGroup == -1) { SelectedIsDebt = true; }
                        if (((BudDS.AccountRow)Node.Tag).AccountGroup == 1) { SelectedIsAsset = true; }
                    }
                }

                if (UseAll)
                { alist = null; }
                // The title is the node text, still with doubled ampersands; AccountsTitle
                // converts them back.
                return new AccountSelectedEventArgs(alist, Node.Text, Node);
            }
            catch { return null; }
        }

        private void tvwAccountTree_AfterExpand(object sender, TreeViewEventArgs e)
        {
        }

        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddAccount(MenuNode);
        }

        /// <summary>
        /// Returns the account group a node belongs to. A null node, a missing Tag, the favourites
        /// string and any other Tag type all give 0. For example, a leaf whose row has AccountGroup
        /// -1 returns -1.
        /// </summary>
        public int AccountGroup(TreeNode AddNode)
        {
            if (AddNode == null) { return 0; }
            if (AddNode.Tag == null) { return 0; }
            if (AddNode.Tag.GetType() == typeof(int))
            { return (int)AddNode.Tag; }
            if (AddNode.Tag.GetType() == typeof(BudDS.AccountRow))
            { return ((BudDS.AccountRow)AddNode.Tag).AccountGroup; }
            return 0;
        }

        /// <summary>
        /// Opens the create dialog that matches the node's group: a new account for group 0, or a
        /// new debt or asset category for -1 or 1. On a Yes result the tree is rebuilt and the new
        /// row reselected. The finally block raises UpdateEnable on every exit, including a
        /// cancelled dialog or an exception.
        /// </summary>
        public void AddAccount(TreeNode AddNode)
        {
            try
            {
                int AccountGroup = this.AccountGroup(AddNode);
                if (AccountGroup == 0)
                {
                    // After a new account is saved, balances are recalculated before the rebuild
                    // so the new tree reflects them.
                    FrmNewAccount fna = new FrmNewAccount(CurrentDS, "B");
                    if (fna.ShowDialog() == DialogResult.Yes)
                    {
                        CurrentDS.Account.ReCalcBalances();
                        SetupTree(CurrentDS, false, MainForm);
                        SelectNodeWithTag(fna.ac);
                    }
                }
                if (AccountGroup == -1)
                {
                    // The heading comes from DebtAssetHeadingID(-1), and the filter limits the
                    // dialog's choices to CategoryDebtID values O or D. The asset branch below
                    // uses 1 and V instead.
                    FrmNewCategory nCat = new FrmNewCategory(CurrentDS, true,
                        CurrentDS.Heading.FindByHeadingID(CurrentDS.Category.DebtAssetHeadingID(-1)),
                        "", 1, "m", "D", "CategoryDebtID in ('O','D')");
                    // UpdateDisable is raised before the modal dialog and paired with UpdateEnable
                    // afterwards.
                    if (UpdateDisable != null) { UpdateDisable(this, EventArgs.Empty); }
                    if (nCat.ShowDialog() == DialogResult.Yes)
                    {
                        SetupTree(CurrentDS, false, MainForm);
                        // The new category's linked account row is the Tag that locates its
                        // freshly built leaf.
                        SelectNodeWithTag(nCat.ct.AccountRowByAccount_CategoryOther);
                        if (UpdateEnable != null) { UpdateEnable(this, EventArgs.Empty); }
                        if (EditBudget != null) { EditBudget(this, EventArgs.Empty); }
                    }
                }
                if (AccountGroup == 1)
                {
                    FrmNewCategory nCat = new FrmNewCategory(CurrentDS, true,
                        CurrentDS.Heading.FindByHeadingID(CurrentDS.Category.DebtAssetHeadingID(1)),
                        "", 1, "m", "V", "CategoryDebtID in ('V')");
                    if (UpdateDisable != null) { UpdateDisable(this, EventArgs.Empty); }
                    if (nCat.ShowDialog() == DialogResult.Yes)
                    {
                        SetupTree(CurrentDS, false, MainForm);
                        SelectNodeWithTag(nCat.ct.AccountRowByAccount_CategoryOther);
                        if (UpdateEnable != null) { UpdateEnable(this, EventArgs.Empty); }
                        if (EditBudget != null) { EditBudget(this, EventArgs.Empty); }
                    }
                }
            }
            catch { }
            finally { if (UpdateEnable != null) { UpdateEnable(this, EventArgs.Empty); } }
        }

        /// <summary>
        /// A null Tag, or a Tag whose string equals the root's Tag, selects the root. The root has
        /// a Tag only when it is All Accounts (0), so SelectNodeWithTag(0) selects it in that
        /// layout. Any other Tag is searched for through the whole tree.
        /// </summary>
        public void SelectNodeWithTag(object Tag)
        {
            if ((Tag == null) || ((tvwAccountTree.Nodes.Count > 0) &&
                (tvwAccountTree.Nodes[0].Tag != null) &&
                (tvwAccountTree.Nodes[0].Tag.ToString() == Tag.ToString())))
            {
                tvwAccountTree.SelectedNode = tvwAccountTree.Nodes[0];
                if (this.AllAccountsOpen) { tvwAccountTree.SelectedNode.Expand(); }
                return;
            }
            foreach (TreeNode tn in tvwAccountTree.Nodes)
            {
                SelectNodeWithTag(Tag, tn);
            }
        }
        /// <summary>
        /// The search does not stop at the first match: a return ends only the current level's
        /// loop, and the callers keep walking. The last match in tree order stays selected, so for
        /// a favourite row the copy under Favorite Accounts, which comes last, wins.
        /// </summary>
        private void SelectNodeWithTag(object Tag, TreeNode ParentNode)
        {
            foreach (TreeNode tn in ParentNode.Nodes)
            {
                if (tn.Tag != null)
                {
                    // AccountRow tags match only by reference. Other tags also match by string, so
                    // passing -1 finds the Debts node and passing "Favorite Accounts" finds the
                    // favourites group.
                    if ((tn.Tag == Tag) || ((tn.Tag.GetType().Name != "AccountRow") && (tn.Tag.ToString() == Tag.ToString())))
                    { tvwAccountTree.SelectedNode = tn; if (this.AllAccountsOpen) { tvwAccountTree.SelectedNode.Expand(); } return; }
                }
                SelectNodeWithTag(Tag, tn);
            }
        }

        private void mnuBudgetReport_Click(object sender, EventArgs e)
        {
            if (BudgetReport != null) { BudgetReport(this, EventArgs.Empty); }
        }

        /// <summary>
        /// Rebuilds the menu for MenuNode each time it opens. The whole menu is disabled when
        /// AllowEdit is false, and each command item is shown only when its event has a subscriber.
        /// Group tags "1" and "-1" hide the budget report and show the calculation report, and only
        /// the Debts group shows the debt report.
        /// </summary>
        private void cmnu_Opening(object sender, CancelEventArgs e)
        {
            this.cmnu.Enabled = mblnAllowEdit;
            mnuEditAllAccounts.Visible = (this.MainForm != null);
            cmnuView.Visible = ((mblnAllowView) && (AccountToView != null) && (Properties.Settings.Default.AllowMultipleAccounts)
                && (MenuNode != null) && (MenuNode.Tag != null));
            cmnuBudgetReport.Visible = ((BudgetReport != null) && (MenuNode != null) &&
                ((MenuNode.Tag == null) || ((MenuNode.Tag.ToString() != "1") && (MenuNode.Tag.ToString() != "-1"))));
            cmnuBalanceSheet.Visible = ((BalanceSheet != null) && (MenuNode != null) && (Properties.Settings.Default.AllowMultipleAccounts));
            cmnuDebtCalculationReport.Visible = ((Properties.Settings.Default.AllowDebts)
                && (CalculationReport != null) && (MenuNode != null) && (MenuNode.Tag != null) &&
                ((MenuNode.Tag.ToString() == "1") || (MenuNode.Tag.ToString() == "-1")));
            cmnuDebtReport.Visible = ((Properties.Settings.Default.AllowDebts) && (DebtReport != null) && (MenuNode != null) && (MenuNode.Tag != null) &&
                (MenuNode.Tag.ToString() == "-1"));
            cmnuEditBudget.Visible = false;
            cmnuAddAccount.Visible = true;
            cmnueditAccount.Visible = false;
            this.gotoWebsiteToolStripMenuItem.Enabled = false;
            // On an account leaf, debt and asset rows show the calculation report only while they
            // are active, and they drop the budget report. The website item is enabled when the
            // row has a non-empty website, and the balance sheet is hidden.
            if ((MenuNode != null) && (MenuNode.Tag != null) && (MenuNode.Tag.GetType() == typeof(BudDS.AccountRow)))
            {
                BudDS.AccountRow ar = (BudDS.AccountRow)MenuNode.Tag;
                if ((ar.AccountGroup != 0) && (CalculationReport != null)) { cmnuDebtCalculationReport.Visible = ar.IsActiveDebtOrInvest(); }
                if (ar.AccountGroup != 0) { cmnuBudgetReport.Visible = false; }
                gotoWebsiteToolStripMenuItem.Enabled = (ar.GetWebsite() != "");
                cmnuBalanceSheet.Visible = false;
                BudDS.ScheduleDetailRow sdr = null;
                // A schedule detail row is looked up only for rows active over the full date
                // range. Finding one, or the row being a debt or asset, switches the edit items to
                // budget and category editing. Other non-investment accounts instead get a
                // budget-transfers item.
                if (ar.IsActiveDebtOrInvest(DateTime.MinValue, DateTime.MaxValue))
                { ar.EndDate(ref sdr); }
                if ((sdr != null) || (ar.AccountGroup != 0))
                {
                    cmnuEditBudget.Visible = (EditBudget != null);
                    cmnueditAccount.Visible = ((EditAccount != null) && (ar.AccountGroup != 0));
                    cmnueditAccount.Text = "Edit category - " + MenuNode.Text;
                    cmnuEditBudget.Text = "Edit budget - " + MenuNode.Text;
                }
                else if ((ar.AccountGroup == 0) && (ar.AccountType != EAccountType.INVEST))
                {
                    cmnuEditBudget.Visible = (EditBudgetTransfers != null);
                    // This text prefix is what cmnuEditBudget_Click checks to decide which event
                    // to raise.
                    cmnuEditBudget.Text = "Edit budget transfers - " + MenuNode.Text;
                }
            }
            else
            { cmnuView.Visible = false; }
            // A null MenuNode gives group 0, so a press on empty space offers "Add an Account".
            int AccountGroup = this.AccountGroup(MenuNode);

            if (AccountGroup == 0)
            { cmnuAddAccount.Image = mnuEditAllAccounts.Image; cmnuAddAccount.Text = "Add an Account"; }
            if (AccountGroup == -1)
            { cmnuAddAccount.Image = DebtIcon.Image; cmnuAddAccount.Text = "Add a Debt"; }
            if (AccountGroup == 1)
            { cmnuAddAccount.Image = assetIcon.Image; cmnuAddAccount.Text = "Add an Asset"; }
            // Labels append the node text. That text keeps its doubled ampersands, which a menu
            // item also shows as a single "&".
            if (MenuNode == null) { return; }
            cmnuView.Text = "View payments - " + MenuNode.Text;
            cmnuBudgetReport.Text = "Budget Report - " + MenuNode.Text;
            cmnuBalanceSheet.Text = "Balance Sheet - " + MenuNode.Text;
            cmnuDebtCalculationReport.Text = "Calculation Report - " + MenuNode.Text;
        }

        private void mnuBalanceSheet_Click(object sender, EventArgs e)
        {
            if (BalanceSheet != null) { BalanceSheet(this, EventArgs.Empty); }
        }

        /// <summary>
        /// Every mouse button records the node under the pointer, so a right-click targets that
        /// node without selecting it. A left press selects only when X is beyond 52 pixels;
        /// otherwise selection is left to the TreeView itself.
        /// </summary>
        private void tvwAccountTree_MouseDown(object sender, MouseEventArgs e)
        {
            MenuNode = tvwAccountTree.GetNodeAt(e.X, e.Y);
            if ((e.Button == MouseButtons.Left) && (e.X > 52))
            { tvwAccountTree.SelectedNode = MenuNode; }
        }

        /// <summary>
        /// The test compares State for exact equality with Selected, so a state that has other
        /// flags set as well falls through to default drawing.
        /// </summary>
        private void tvwAccountTree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Selected text is drawn in white over the system highlight colour, filling the node's
            // own bounds.
            if (e.State == TreeNodeStates.Selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Node.Bounds);
                e.Graphics.DrawString(e.Node.Text, tvwAccountTree.Font, Brushes.White, e.Bounds.Left, e.Bounds.Top);
            }
            else
            { e.DrawDefault = true; }
        }

        private void cmnuDebtCalculationReport_Click(object sender, EventArgs e)
        {
            if (CalculationReport != null) { CalculationReport(this, EventArgs.Empty); }
        }

        private void cmnuView_Click(object sender, EventArgs e)
        {
            if (AccountToView != null) { AccountToView(this, EventArgs.Empty); }
        }

        private void cmnuEditBudget_Click(object sender, EventArgs e)
        {
            // PadRight keeps Substring from throwing on shorter labels. For example, "Edit budget
            // - Car" pads to 21 characters, does not equal the prefix, and raises EditBudget.
            if (cmnuEditBudget.Text.PadRight(21).Substring(0,21) == "Edit budget transfers")
            {
                if (EditBudgetTransfers != null) { EditBudgetTransfers(this, EventArgs.Empty); }
            }
            else
            {
                if (EditBudget != null) { EditBudget(this, EventArgs.Empty); }
            }
        }

        private void cmnueditAccount_Click(object sender, EventArgs e)
        {
            if (EditAccount != null) { EditAccount(this, EventArgs.Empty); }
        }

        private void cmnuDebtReport_Click(object sender, EventArgs e)
        {
            if (DebtReport != null) { DebtReport(this, EventArgs.Empty); }
        }

        private void mnuEeditAllAccounts_Click(object sender, EventArgs e)
        {
            // MainForm is set by SetupTree, and cmnu_Opening shows this item only when it is
            // non-null.
            MainForm.EditAccounts(-1);
        }

        /// <summary>
        /// Double-clicking a group or the root opens the all-accounts editor. A debt or asset leaf
        /// opens its category dialog with the matching filter, and EditBudget is raised afterwards
        /// when the dialog was not cancelled and its edit box is checked. Group 0 leaves open
        /// nothing here.
        /// </summary>
        private void tvwAccountTree_DoubleClick(object sender, EventArgs e)
        {
            if (tvwAccountTree.SelectedNode == null) { return; }
            if ((tvwAccountTree.SelectedNode.Tag == null) || (tvwAccountTree.SelectedNode.Tag.GetType() != typeof(BudDS.AccountRow)))
            { MainForm.EditAccounts(-1); }
            else
            {
                if (tvwAccountTree.SelectedNode.Tag.GetType() == typeof(BudDS.AccountRow))
                {
                    BudDS.AccountRow account = (BudDS.AccountRow)tvwAccountTree.SelectedNode.Tag;
                    if (account.AccountGroup != 0)
                    {
                        string filter = "CategoryDebtID in ('O','D')";
                        if (account.AccountGroup == 1) { filter = "CategoryDebtID in ('V')"; }
                        FrmNewCategory fnc = new FrmNewCategory(account.CategoryRow, filter, true);
                        if (UpdateDisable != null) { UpdateDisable(this, EventArgs.Empty); }
                        DialogResult res = fnc.ShowDialog();
                        if (UpdateEnable != null) { UpdateEnable(this, EventArgs.Empty); }
                        if ((res != DialogResult.Cancel) && (fnc.cbxEditItem.Checked) && (EditBudget != null)) { EditBudget(this, EventArgs.Empty); }
                    }
                }
            }
            // Re-expands the root when it has children and the double-click left it collapsed.
            if ((tvwAccountTree.Nodes[0].Nodes.Count > 0) && (!tvwAccountTree.Nodes[0].IsExpanded)) { tvwAccountTree.Nodes[0].Expand(); }
        }

        /// <summary>
        /// Runs only in check-box mode and not while helpers are changing ticks. Setting
        /// IsSettingUp makes the nested AfterCheck events, raised by the helpers' own Checked
        /// assignments, return immediately. The account set is then recomputed from all ticks.
        /// </summary>
        private void tvwAccountTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (IsSettingUp) { return; }
            if (!allowSelect) { return; }
            IsSettingUp = true;
            CopyToChildren(e.Node);
            CopyToParent(e.Node);
            IsSettingUp = false;
            SelectedIsDebt = false;
            SelectedIsAsset = false;
            AccountsSelected = GetAccounts(null);
            if (AccountSelected == null) { return; }
            if (AccountSelected != null) { AccountSelected(this, new EventArgs()); }
        }

        /// <summary>
        /// First copies the tick to any child of the node's siblings that holds the same Tag
        /// object, compared by reference. It then pushes the node's state down to every descendant
        /// recursively.
        /// </summary>
        private void CopyToChildren(TreeNode node)
        {
            if (node.Parent != null)
            {
                foreach (TreeNode nNode in node.Parent.Nodes)
                {
                    foreach (TreeNode tNode in nNode.Nodes)
                    {
                        if (tNode.Tag == node.Tag) { tNode.Checked = node.Checked; }
                    }
                }
            }
            foreach (TreeNode tNode in node.Nodes)
            {
                if (tNode.Checked != node.Checked) { tNode.Checked = node.Checked; }
                CopyToChildren(tNode);
            }
        }
        /// <summary>
        /// Walks up the tree: mirrors the tick onto same-Tag nodes beside the parent, and for the
        /// favourites group copies each favourite's tick to same-Tag siblings. A parent becomes
        /// ticked only when all its children are ticked. For example, ticking both loans under
        /// Debts ticks Debts, and once every group is ticked, Overall ticks too and GetAccounts
        /// returns all accounts.
        /// </summary>
        private void CopyToParent(TreeNode node)
        {
            if (node.Parent == null) { return; }
            bool blnChecked = true;
            if (node.Parent.Parent != null)
            {
                foreach (TreeNode nNode in node.Parent.Parent.Nodes)
                {
                    if (nNode.Tag == node.Tag) { nNode.Checked = node.Checked; }
                }
            }
            if (node.Text == "Favorite Accounts")
            {
                foreach (TreeNode nn in node.Nodes)
                {
                    foreach (TreeNode nNode in node.Parent.Nodes)
                    {
                        if (nNode.Tag == nn.Tag) { nNode.Checked = nn.Checked; }
                    }
                }
            }
            foreach (TreeNode cNode in node.Parent.Nodes)
            {
                if (!cNode.Checked) { blnChecked = false; }
            }
            node.Parent.Checked = blnChecked;
            CopyToParent(node.Parent);
        }

        /// <summary>
        /// Passes the menu row's website string to Process.Start. The item is enabled only for
        /// account rows with a non-empty website, and any failure is ignored.
        /// </summary>
        private void gotoWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(((BudDS.AccountRow)MenuNode.Tag).GetWebsite());
            }
            catch { }
        }

        private void tvwAccountTree_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handlers receive EventArgs.Empty and read this control's properties or GetMenuNode for
        /// details. Whether an event has subscribers also decides which menu items cmnu_Opening
        /// shows.
        /// </summary>
        public event EventHandler AccountSelected;
        public event EventHandler BudgetReport;
        public event EventHandler BalanceSheet;
        public event EventHandler CalculationReport;
        public event EventHandler EditBudgetTransfers;
        public event EventHandler DebtReport;
        public event EventHandler AccountToView;
        public event EventHandler EditBudget;
        public event EventHandler EditAccount;
        /// <summary>
        /// UpdateDisable and UpdateEnable bracket the modal category dialogs opened by AddAccount
        /// and the double-click handler.
        /// </summary>
        public event EventHandler UpdateEnable;
        public event EventHandler UpdateDisable;
    }
    
}
