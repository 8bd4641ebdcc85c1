/*
 * Shows a budget dataset as a four-level tree: a root "All Categories" node, payment-type nodes,
 * heading nodes and category nodes, each non-root node holding its EPaymentType, HeadingRow or
 * CategoryRow in Tag. SetupTree must be called with a dataset before selection raises events, and
 * it rebuilds every node while trying to keep the previous selection. Selecting a node, or
 * checking boxes when AllowSelect is on, runs GetCategories, which turns the choice into a filter
 * string and category list and raises CategorySelected. The context menu acts on MenuNode, the
 * node under the last mouse press, opening add, edit and delete dialogs and raising report events.
 * IsSettingUp is shared by SetupTree and the check handler to stop selection and check events they
 * trigger themselves from being handled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface.Properties;
using System.ComponentModel;

namespace BudgetInterface
{

    public class CategoryTreeControl : UserControl
    {
        /// <summary>
        /// Set by SetupTree; stays null until then, and AfterSelect and AllowSelect do nothing
        /// while it is null.
        /// </summary>
        private BudDS CurrentDS;
        /// <summary>
        /// Category carried from one selection to the next; GetCategories keeps it while it still
        /// fits the chosen node, otherwise replaces it with the first matching category, and delete
        /// clears it.
        /// </summary>
        private BudDS.CategoryRow DefaultCategory;
        /// <summary>
        /// True while SetupTree rebuilds nodes and while the check handler pushes check marks up
        /// and down, so the AfterSelect and AfterCheck events those changes fire are ignored.
        /// </summary>
        private bool IsSettingUp;
        /// <summary>
        /// Filter from the last GetCategories call; the add handler passes it on when it raises
        /// CategorySelected.
        /// </summary>
        private string Filter;
        public CategorySelectedEventArgs CategoriesSelected;
        /// <summary>
        /// Node the context menu and double-click act on; set on every mouse press and also on each
        /// handled selection, so it can differ from SelectedNode after a right-click.
        /// </summary>
        private TreeNode MenuNode;
        private FrmMain MainForm;
        private bool _ShowGotoMenu = true;
        /// <summary>
        /// When true the tree shows check boxes and the selection is taken from checked category
        /// nodes instead of the selected node.
        /// </summary>
        private bool allowSelect = false;

        public event CategorySelectedEventHandler CategorySelected;

        /// <summary>
        /// UpdateDisable and UpdateEnable are raised as a pair around dialogs, deletes and label
        /// edits.
        /// </summary>
        public event EventHandler UpdateEnable;

        public event EventHandler UpdateDisable;

        /// <summary>
        /// Raised to point the host at one category after add, edit or goto; the last argument of
        /// the event args is true when the dialog's edit-item box was checked or the goto came from
        /// a heading or payment type.
        /// </summary>
        public event CategorySelectedEventHandler FindCategory;

        /// <summary>
        /// Each report event below also controls whether its menu item is shown: cmnu_Opening hides
        /// items whose event has no subscriber.
        /// </summary>
        public event EventHandler BudgetReport;

        public event EventHandler SpendingReport;

        public event EventHandler TrackingReport;

        public event EventHandler CashflowReport;

        public event EventHandler CalculationReport;

        public event EventHandler AccountToView;

        /// <summary>
        /// When subscribed, the goto item becomes "Edit budget" and raises this event for
        /// categories in place of FindCategory.
        /// </summary>
        public event EventHandler EditBudget;

        private IContainer components;

        private TreeView tvwCategoryTree;

        private ContextMenuStrip cmnu;

        private ToolStripMenuItem addToolStripMenuItem;

        private ToolStripMenuItem deleteToolStripMenuItem;

        private ToolStripMenuItem renameToolStripMenuItem;

        private ToolStripMenuItem gotoToolStripMenuItem;

        private ToolStripMenuItem cmnuBudgetReport;

        private ToolStripMenuItem cmnuForecastSpendingReport;

        private ToolStripSeparator toolStripMenuItem1;

        private ToolStripMenuItem cmnuTrackingReport;

        private ToolStripMenuItem cmnuCalculationReport;

        private ToolStripMenuItem cmnuView;

        private ToolStripMenuItem mnuEditAllCategories;

        private ToolStripMenuItem mnurRegenerate;

        private ToolStripMenuItem cmnuWebsite;

        private ToolStripMenuItem cmncashFlowReport;
        /// <summary>
        /// When false, cmnu_Opening disables the whole context menu.
        /// </summary>
        private bool mblnAllowEdit = true;


        public CategoryTreeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the tree from ds; payment-type nodes of the old selection are matched by text,
        /// heading and category nodes by the same row object in Tag.
        /// </summary>
        public void SetupTree(BudDS ds, FrmMain Mainform)
        {


            // Menu icons come from fixed positions in the shared UI.imageList.
            this.cmnuBudgetReport.Image = UI.imageList.Images[21];
            this.cmnuTrackingReport.Image = UI.imageList.Images[21];
            this.cmnuForecastSpendingReport.Image = UI.imageList.Images[21];
            this.cmncashFlowReport.Image = UI.imageList.Images[21];
            this.cmnuCalculationReport.Image = UI.imageList.Images[21];

            this.addToolStripMenuItem.Image = UI.imageList.Images[22];
            this.deleteToolStripMenuItem.Image = UI.imageList.Images[23];

            // With colour coding, images past index 24 are dropped and one 16x16 swatch per
            // heading row is appended, so the swatch of the k-th row (from 0) sits at index 25+k;
            // the node loop below computes the same index as 24 + pc + 1, e.g. the third row (pc =
            // 2) gets image 27.
            if (Settings.Default.UseColorCoding)
            {
                // Removing from the end down to index 25 keeps entries 0 to 24 and stops swatches
                // piling up when SetupTree runs again.
                for (int i = UI.imageList.Images.Count - 1; i > 24; i -= 1)
                    UI.imageList.Images.RemoveAt(i);

                foreach (BudDS.HeadingRow hrow in ds.Heading.Rows)
                {
                    Bitmap thumbnail = new Bitmap(16, 16);
                    // A panel with the heading colour is rendered into the bitmap to get a solid
                    // swatch.
                    Panel p = new Panel();
                    p.BackColor = ds.Heading.GetHeadingColor(hrow);
                    p.Height = 16;
                    p.Width = 16;

                    p.DrawToBitmap(thumbnail, p.ClientRectangle);

                    UI.imageList.Images.Add(thumbnail);
                }
            }

            // Set before Nodes.Clear and the node building so the selection changes they cause are
            // ignored by AfterSelect.
            IsSettingUp = true;
            this.MainForm = Mainform;
            this.CurrentDS = ds;

            // The old selected node is read before Nodes.Clear; its Text and Tag stay readable
            // afterwards and drive the matching below.
            TreeNode CurrentNode = this.tvwCategoryTree.SelectedNode;
            bool blnSelectedExpanded = false;

            if (CurrentNode != null)
                blnSelectedExpanded = CurrentNode.IsExpanded;

            this.tvwCategoryTree.ImageList = UI.imageList;

            // The root node has no Tag, and a null Tag stands for "All Categories" in every method
            // of this control.
            TreeNode tn = new TreeNode("All Categories");
            tn.ImageIndex = 2;
            tn.SelectedImageIndex = 2;
            TreeNode ThisNode = tn;

            // With nothing selected before, the root stands in, so the comparisons below need no
            // null checks and the root ends up selected.
            if (CurrentNode == null)
                CurrentNode = tn;

            tn.ToolTipText = "The Category outline shows headings and categories in the budget.\nClick part of the outline to view data.\nRight-click for specific functions and reports.\nDouble-click on All Categories to edit them.";

            this.tvwCategoryTree.Nodes.Clear();
            this.tvwCategoryTree.Nodes.Add(tn);
            TreeNode n;

            n = tn.Nodes.Add("INCOME");
            n.Tag = EPaymentType.Income;
            // Payment-type nodes are matched by Text because == on two boxed enum Tags compares
            // references and would not match.
            if (CurrentNode.Text == n.Text)
                ThisNode = n;
            n.ForeColor = UI.IncomeColor;
            n.ToolTipText = tn.ToolTipText;

            n = tn.Nodes.Add("EXPENSES");
            n.Tag = EPaymentType.Expenses;
            n.ForeColor = UI.ExpenseColor;
            if (CurrentNode.Text == n.Text)
                ThisNode = n;
            n.ToolTipText = tn.ToolTipText;

            // Cash Out and Transfers nodes exist only with multiple accounts; headings of those
            // types then find no parent node and are skipped.
            if (Settings.Default.AllowMultipleAccounts)
            {
                n = tn.Nodes.Add("CASH OUT");
                n.Tag = EPaymentType.Cash_Out;
                if (CurrentNode.Text == n.Text)
                    ThisNode = n;
                n.ForeColor = UI.TransferColor;
                n.ToolTipText = tn.ToolTipText;

                n = tn.Nodes.Add("TRANSFERS");
                n.Tag = EPaymentType.Transfers;
                if (CurrentNode.Text == n.Text)
                    ThisNode = n;
                n.ForeColor = UI.TransferColor;
                n.ToolTipText = tn.ToolTipText;

            }

            TreeNode hnode = null;

            // Headings come sorted by Seq then Heading; rows with errors, deleted rows and
            // HeadingID of zero or less get no node.
            foreach (BudDS.HeadingRow CurrentRow in ds.Heading.Select("", "Seq,Heading"))
            {
                if (!CurrentRow.HasErrors)
                    if (CurrentRow.RowState != DataRowState.Deleted)
                        if (CurrentRow.HeadingID > 0)
                        {
                            // A null Seq is written back as 0 on the row, since the placement loop
                            // below reads Seq from this row and from rows already placed.
                            if (CurrentRow.IsSeqNull())
                                CurrentRow.Seq = 0;

                            TreeNode ParentNode = null;

                            foreach (TreeNode pnode in tn.Nodes)
                            {
                                // Finds the payment-type node whose Tag equals the heading's
                                // payment type.
                                if ((EPaymentType)pnode.Tag == BudDS.PaymentTypeDataTable.PaymentType(CurrentRow.PaymentTypeID))
                                {
                                    ParentNode = pnode;
                                    break;
                                }
                            }

                            if (ParentNode != null)
                            {

                                // Keeps headings ordered by Seq: a heading is inserted before the
                                // first sibling with a larger Seq, else appended; siblings with
                                // Seq 1 and 3 and a new heading with Seq 2 put it at index 1.
                                hnode = null;
                                foreach (TreeNode pnode in ParentNode.Nodes)
                                {
                                    if (((BudDS.HeadingRow)pnode.Tag).Seq > CurrentRow.Seq)
                                    {
                                        hnode = pnode;
                                        break;
                                    }
                                }

                                if (hnode != null)
                                    // Create new node.
                                    n = ParentNode.Nodes.Insert(hnode.Index, CurrentRow.Heading.Replace("&", "&&"));
                                else
                                    n = ParentNode.Nodes.Add(CurrentRow.Heading.Replace("&", "&&"));

                                n.Tag = CurrentRow;

                                // pc counts position in ds.Heading.Rows, the same rows and order
                                // the swatches were added in, so the image index lines up with
                                // this heading's colour.
                                int pc = 0;
                                if (Settings.Default.UseColorCoding)
                                {
                                    foreach (BudDS.HeadingRow hrow in ds.Heading.Rows)
                                    {
                                        if (hrow == CurrentRow)
                                        {
                                            n.ImageIndex = 24 + pc + 1;
                                            n.SelectedImageIndex = n.ImageIndex;
                                            break;
                                        }
                                        pc += 1;
                                    }
                                }

                                // Tags are compared by reference, so only the same row object as
                                // the old selection matches.
                                if (CurrentNode.Tag == n.Tag)
                                    ThisNode = n;

                                // Expands the payment-type node so the new heading is visible.
                                n.EnsureVisible();

                                // Deleted categories are skipped; image 5 is used for debt rows,
                                // 16 for investment rows and 2 otherwise.
                                foreach (BudDS.CategoryRow cr in CurrentRow.GetCategoryRowsSorted())
                                {
                                    if (cr.RowState != DataRowState.Deleted)
                                    {
                                        TreeNode cn = n.Nodes.Add(cr.Category.Replace("&", "&&"));
                                        cn.Tag = cr;
                                        if (CurrentNode.Tag == cn.Tag)
                                            ThisNode = cn;
                                        if (cr.IsDebt)
                                        {
                                            cn.ImageIndex = 5;
                                            cn.SelectedImageIndex = 5;
                                        }
                                        else if (cr.IsInvest)
                                        {
                                            cn.ImageIndex = 16;
                                            cn.SelectedImageIndex = 16;
                                        }
                                        else
                                        {
                                            cn.ImageIndex = 2;
                                            cn.SelectedImageIndex = 2;
                                        }
                                    }
                                }
                            }
                        }
            }

            // Cleared before the selection is set, so that assignment fires AfterSelect and raises
            // CategorySelected for the restored node.
            this.IsSettingUp = false;


            this.tvwCategoryTree.SelectedNode = ThisNode;
            if (blnSelectedExpanded)
                ThisNode.Expand();
        }

        /// <summary>
        /// Toggles check-box mode; CheckBoxes changes only once a dataset is loaded, so setting
        /// this before SetupTree stores the value without showing boxes.
        /// </summary>
        public bool AllowSelect
        {
            get { return allowSelect; }
            set
            {
                allowSelect = value;

                if (CurrentDS == null)
                    return;

                tvwCategoryTree.CheckBoxes = allowSelect;

            }
        }

        /// <summary>
        /// In check-box mode selection is ignored; otherwise the selected node becomes MenuNode
        /// too, its categories are computed and CategorySelected is raised. Exceptions are
        /// swallowed.
        /// </summary>
        private void tvwCategoryTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (allowSelect)
                    return;

                if (IsSettingUp)
                    return;

                if (CurrentDS == null)
                    return;

                if (this.Disposing)
                    return;

                MenuNode = tvwCategoryTree.SelectedNode;

                CategoriesSelected = GetCategories(tvwCategoryTree.SelectedNode);
                Filter = CategoriesSelected.Filter;

                if (CategorySelected != null)
                    CategorySelected(this, CategoriesSelected);
            }
            catch
            {
            }
        }

        public bool AllowEdit
        {
            get { return mblnAllowEdit; }
            set { mblnAllowEdit = value; }
        }

        /// <summary>
        /// Computes the categories for MenuNode without raising any event or changing the stored
        /// filter.
        /// </summary>
        public CategorySelectedEventArgs GetMenuNode()
        {

            return GetCategories(MenuNode);

        }

        /// <summary>
        /// Builds the event args for a node: in check-box mode from checked category nodes,
        /// otherwise from the node's Tag kind, then derives a filter from the collected category
        /// IDs.
        /// </summary>
        private CategorySelectedEventArgs GetCategories(TreeNode Node)
        {
            List<string> CategoryIDList = new List<string>();
            List<BudDS.CategoryRow> SelectedCategoryList = new List<BudDS.CategoryRow>();
            string Filter = "";
            EPaymentType PaymentType = EPaymentType.Expenses;

            if (allowSelect)
            {

                // The four nested loops reach root, payment type, heading and category levels;
                // only checked nodes at the category level are collected.
                foreach (TreeNode t1 in tvwCategoryTree.Nodes)
                    foreach (TreeNode t2 in t1.Nodes)
                        foreach (TreeNode th in t2.Nodes)
                            foreach (TreeNode tc in th.Nodes)
                                if (tc.Checked)
                                {
                                    SelectedCategoryList.Add((BudDS.CategoryRow)tc.Tag);
                                    CategoryIDList.Add(((BudDS.CategoryRow)tc.Tag).CategoryID.ToString());
                                }

                // With nothing checked, the filter stays empty and the lists are null rather than
                // "false".
                if (CategoryIDList.Count == 0)
                {
                    CategoryIDList = null;
                    SelectedCategoryList = null;

                    return new CategorySelectedEventArgs(Filter, PaymentType, Node, DefaultCategory, SelectedCategoryList, false);
                }
            }
            else
            {
                // No node gives an empty filter and an empty list.
                if (Node == null)
                    return new CategorySelectedEventArgs("", EPaymentType.Expenses, Node, DefaultCategory, SelectedCategoryList, false);

                // A default category removed from its table is dropped before any reuse.
                if (DefaultCategory != null)
                    if (DefaultCategory.RowState == DataRowState.Detached)
                        DefaultCategory = null;

                // The root node returns an empty filter and null lists.
                if (Node.Tag == null)
                {
                    CategoryIDList = null;
                    SelectedCategoryList = null;

                    return new CategorySelectedEventArgs(Filter, PaymentType, Node, DefaultCategory, SelectedCategoryList, false);
                }

                if (Node.Tag.GetType() == typeof(EPaymentType))
                {
                    // payment type selected
                    PaymentType = (EPaymentType)Node.Tag;

                    // The default is kept only if it still belongs to the chosen payment type.
                    if (DefaultCategory != null)
                        if (DefaultCategory.RowState == DataRowState.Detached || DefaultCategory.HeadingRow.PaymentType != PaymentType)
                            DefaultCategory = null;

                    // Collects every non-deleted category with a positive ID under a heading of
                    // this payment type; the first found becomes the default when none is kept.
                    foreach (BudDS.CategoryRow crow in CurrentDS.Category)
                    {
                        if (crow.RowState != DataRowState.Deleted)
                            if (crow.CategoryID > 0)
                                if (crow.HeadingRow.PaymentType == PaymentType)
                                {
                                    if (DefaultCategory == null)
                                        DefaultCategory = crow;

                                    SelectedCategoryList.Add(crow);
                                    CategoryIDList.Add(crow.CategoryID.ToString());
                                }
                    }
                    Filter = "PaymentTypeID='" + BudDS.PaymentTypeDataTable.PaymentTypeID(PaymentType) + "'";
                }

                if (Node.Tag.GetType() == typeof(BudDS.HeadingRow))
                {
                    // heading selected
                    BudDS.HeadingRow hrow = (BudDS.HeadingRow)Node.Tag;
                    PaymentType = hrow.PaymentType;

                    // The default is kept only if it sits under the chosen heading; otherwise the
                    // heading's first category replaces it.
                    if (DefaultCategory != null)
                        if (DefaultCategory.HeadingRow != hrow)
                            DefaultCategory = null;

                    foreach (BudDS.CategoryRow crow in hrow.GetCategoryRows())
                    {
                        if (DefaultCategory == null)
                            DefaultCategory = crow;

                        CategoryIDList.Add(crow.CategoryID.ToString());
                        SelectedCategoryList.Add(crow);
                    }

                }

                // A category node selects just that category, and it always becomes the default.
                if (Node.Tag.GetType() == typeof(BudDS.CategoryRow))
                {
                    // category selected.
                    BudDS.CategoryRow crow = (BudDS.CategoryRow)Node.Tag;
                    PaymentType = crow.HeadingRow.PaymentType;
                    DefaultCategory = crow;
                    CategoryIDList.Add(crow.CategoryID.ToString());
                    SelectedCategoryList.Add(crow);
                }
            }

            // IDs turn into a filter: none gives "false" (e.g. a heading with no categories), one
            // ID 4 gives "CategoryID=4", and IDs 4, 7 and 9 give "CategoryID IN (4,7,9)".
            if (CategoryIDList.Count == 0)
                Filter = "false";
            else if (CategoryIDList.Count == 1)
                Filter = "CategoryID=" + CategoryIDList[0];
            else
                Filter = "CategoryID IN (" + string.Join(",", CategoryIDList.ToArray()) + ")";

            return new CategorySelectedEventArgs(Filter, PaymentType, Node, DefaultCategory, SelectedCategoryList, false);
        }

        /// <summary>
        /// Clearing the selection first makes the second assignment fire AfterSelect even when the
        /// same node is chosen again.
        /// </summary>
        public void SelectNodeWithTag(object Tag)
        {
            this.tvwCategoryTree.SelectedNode = null;

            this.tvwCategoryTree.SelectedNode = GetNodeWithTag(Tag);
        }

        /// <summary>
        /// A null or empty tag maps to the root and a payment type to its node; other tags are
        /// found by a depth-first reference match.
        /// </summary>
        private TreeNode GetNodeWithTag(object Tag)
        {
            if (tvwCategoryTree.Nodes.Count == 0)
                return null;

            if (Tag == null || Tag == "")
                return tvwCategoryTree.Nodes[0];

            if (Tag.GetType() == typeof(EPaymentType))
                return GetPaymentTypeNode((EPaymentType)Tag);

            foreach (TreeNode n in this.tvwCategoryTree.Nodes)
            {
                TreeNode result = SelectNodeWithTag(Tag, n);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Depth-first search of ParentNode's descendants, returning the first node whose Tag is
        /// the same object as Tag, or null.
        /// </summary>
        public TreeNode SelectNodeWithTag(object Tag, TreeNode ParentNode)
        {
            foreach (TreeNode n in ParentNode.Nodes)
            {
                if (n.Tag == Tag)
                    return n;

                TreeNode result = SelectNodeWithTag(Tag, n);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        public void SelectPaymentTypeNode(EPaymentType PaymentType)
        {
            this.tvwCategoryTree.SelectedNode = GetPaymentTypeNode(PaymentType);
        }

        /// <summary>
        /// Falls back to the root when no child carries the payment type, e.g. Cash Out while
        /// multiple accounts are off.
        /// </summary>
        private TreeNode GetPaymentTypeNode(EPaymentType PaymentType)
        {
            TreeNode n = tvwCategoryTree.Nodes[0];
            foreach (TreeNode node in tvwCategoryTree.Nodes[0].Nodes)
            {
                if ((EPaymentType)node.Tag == PaymentType)
                {
                    n = node;
                    break;
                }
            }

            return n;
        }

        /// <summary>
        /// Returns the row's own text, so ampersands are not doubled as in node text.
        /// </summary>
        public string CategoryTitle
        {
            get
            {
                if (this.tvwCategoryTree.SelectedNode == null)
                    return "";

                object t = this.tvwCategoryTree.SelectedNode.Tag;
                if (t == null)
                    return "All Categories";
                else if (t.GetType() == typeof(BudDS.HeadingRow))
                    return ((BudDS.HeadingRow)t).Heading;
                else if (t.GetType() == typeof(EPaymentType))
                    return ((EPaymentType)t).ToString();
                else if (t.GetType() == typeof(BudDS.CategoryRow))
                    return ((BudDS.CategoryRow)t).Category;
                else
                    return "";
            }
        }

        /// <summary>
        /// Returns BudDS.Sign for the payment type behind the selected node, or 1 when nothing or
        /// the root is selected.
        /// </summary>
        public int SelectedSign()
        {
            int psign = 1;
            if (this.tvwCategoryTree.SelectedNode == null)
                return psign;


            if (this.tvwCategoryTree.SelectedNode.Tag != null)
            {
                if (this.tvwCategoryTree.SelectedNode.Tag.GetType() == typeof(EPaymentType))
                    psign = BudDS.Sign((EPaymentType)this.tvwCategoryTree.SelectedNode.Tag);

                if (this.tvwCategoryTree.SelectedNode.Tag.GetType() == typeof(BudDS.HeadingRow))
                    psign = BudDS.Sign(((BudDS.HeadingRow)this.tvwCategoryTree.SelectedNode.Tag).PaymentType);

                if (this.tvwCategoryTree.SelectedNode.Tag.GetType() == typeof(BudDS.CategoryRow))
                    psign = BudDS.Sign(((BudDS.CategoryRow)this.tvwCategoryTree.SelectedNode.Tag).HeadingRow.PaymentType);
            }

            return psign;
        }

        /// <summary>
        /// Returns the selected node's budget per period as text; an annual expense budget of 12000
        /// over 12 periods gives -1000 before formatting. It reads SelectedNode.Tag, so a node must
        /// be selected.
        /// </summary>
        public string GetTotalSelected(DateTime BudgetDate)
        {
            object t = this.tvwCategoryTree.SelectedNode.Tag;

            if (t == null)
                return "";

            double total = 0;
            EPaymentType pType;

            if (t.GetType() == typeof(EPaymentType))
            {
                // payment type selected
                pType = (EPaymentType)t;

                // Transfers show no total.
                if (pType == EPaymentType.Transfers)
                    return "";

                total = CurrentDS.Heading.AnnualBudget(BudgetDate, pType, 0) / CurrentDS.nPeriodsPerYear;

                if (pType == EPaymentType.Expenses)
                    total = -total;

                return total.ToString(this.CurrentDS.CurrentSettings.Currency + "#,##0");
            }

            if (t.GetType() == typeof(BudDS.HeadingRow))
            {
                // heading selected
                BudDS.HeadingRow hrow = (BudDS.HeadingRow)t;

                total = hrow.AnnualBudget(BudgetDate, 0) / CurrentDS.nPeriodsPerYear;

                if (hrow.PaymentType == EPaymentType.Expenses)
                    total = -total;

                return total.ToString(this.CurrentDS.CurrentSettings.Currency + "#,##0");
            }

            if (t.GetType() == typeof(BudDS.CategoryRow))
            {
                // category selected.
                BudDS.CategoryRow crow = (BudDS.CategoryRow)t;

                // The category total comes back through the out parameter; negating before
                // dividing gives the same result as the other branches.
                crow.AnnualBudget(BudgetDate, out total);

                if (crow.HeadingRow.PaymentType == EPaymentType.Expenses)
                    total = -total;

                total = total / CurrentDS.nPeriodsPerYear;

                return total.ToString(this.CurrentDS.CurrentSettings.Currency + "#,##0");
            }

            return "";
        }

        /// <summary>
        /// Opens a new-heading dialog for the root or a payment-type node and a new-category dialog
        /// for a heading or category node, then moves the tree to the result.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MenuNode == null)
                return;

            TreeNode AddNode = MenuNode;
            TreeNode OrigNode = this.tvwCategoryTree.SelectedNode;
            TreeNode CurrentNode = MenuNode;

            object NodeTag = MenuNode.Tag;

            if (UpdateDisable != null)
                UpdateDisable(this, EventArgs.Empty);

            DialogResult r = DialogResult.OK;
            bool blnFound = false;

            // The root node opens the heading dialog with no payment type preset.
            if (NodeTag == null)
            {
                FrmNewHeading f = new FrmNewHeading(CurrentDS, "", "");
                r = f.ShowDialog();

                if (f.NewHeadingID != -1)
                    NodeTag = CurrentDS.Heading.FindByHeadingID(f.NewHeadingID);
            }
            else
            {
                switch (NodeTag.GetType().Name)
                {
                    case "HeadingRow":
                        {
                            BudDS.HeadingRow hrow = (BudDS.HeadingRow)NodeTag;
                            FrmNewCategory f = new FrmNewCategory(CurrentDS, true, hrow, "", 1, "m", "N", "");
                            r = f.ShowDialog();

                            if (f.NewCategoryID != -1)
                                blnFound = f.cbxEditItem.Checked && r != DialogResult.Cancel;

                            // NodeTag is replaced by the row looked up from the dialog's new ID,
                            // even when that ID is -1.
                            NodeTag = CurrentDS.Category.FindByCategoryID(f.NewCategoryID);
                            break;
                        }
                    case "EPaymentType":
                        {
                            EPaymentType PaymentType = (EPaymentType)NodeTag;
                            FrmNewHeading f = new FrmNewHeading(CurrentDS, "", BudDS.PaymentTypeDataTable.PaymentTypeID(PaymentType));
                            r = f.ShowDialog();

                            if (f.NewHeadingID != -1)
                                NodeTag = CurrentDS.Heading.FindByHeadingID(f.NewHeadingID);
                            break;
                        }
                    case "CategoryRow":
                        {
                            // Adding beside a category adds under its heading, so the heading node
                            // is the one expanded afterwards.
                            AddNode = MenuNode.Parent;
                            BudDS.HeadingRow hrow = ((BudDS.CategoryRow)NodeTag).HeadingRow;

                            FrmNewCategory f = new FrmNewCategory(CurrentDS, true, hrow, "", 1, "m", "N", "");
                            r = f.ShowDialog();

                            if (f.NewCategoryID != -1)
                                blnFound = f.cbxEditItem.Checked && r != DialogResult.Cancel;

                            NodeTag = CurrentDS.Category.FindByCategoryID(f.NewCategoryID);

                            break;
                        }
                }
            }
            if (UpdateEnable != null)
                UpdateEnable(this, EventArgs.Empty);

            // An unchanged tag means no new row was found, e.g. the root dialog returned -1 and
            // both tags are null; the old node is reselected and CategorySelected is raised with a
            // flag set when the dialog returned Yes.
            if (CurrentNode.Tag == NodeTag)
            {
                SelectNodeWithTag(NodeTag);

                BudDS.CategoryRow cr = null;

                if (NodeTag != null && NodeTag.GetType() == typeof(BudDS.CategoryRow))
                    cr = (BudDS.CategoryRow)NodeTag;

                CategorySelected(this, new CategorySelectedEventArgs(Filter, EPaymentType.Expenses, OrigNode, cr, null, r == DialogResult.Yes));
            }
            else
            {
                // The node is looked up again by AddNode's tag and expanded so the new row shows
                // under it.
                this.GetNodeWithTag(AddNode.Tag).Expand();

                // Selection moves to the add node only when the original selection was a heading
                // or category.
                if (OrigNode != null && OrigNode.Tag != null && OrigNode.Tag.GetType() != typeof(EPaymentType))
                    SelectNodeWithTag(AddNode.Tag);

                if (NodeTag != null && NodeTag.GetType() == typeof(BudDS.CategoryRow))
                {
                    BudDS.CategoryRow crow = (BudDS.CategoryRow)NodeTag;
                    // For a new category, blnFound passes on whether the edit-item box was checked
                    // and the dialog was not cancelled.
                    if (FindCategory != null)
                        FindCategory(this, new CategorySelectedEventArgs("", EPaymentType.Expenses, MenuNode, crow, null, blnFound));
                }
            }
        }

        /// <summary>
        /// Double-click edits MenuNode, which the preceding mouse press has set.
        /// </summary>
        private void tvwCategoryTree_DoubleClick(object sender, EventArgs e)
        {
            RenameCategory();
        }

        private void tvwCategoryTree_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Edits MenuNode: the root opens the all-categories editor and expands the root, payment
        /// types are left alone, categories and headings open their edit dialogs.
        /// </summary>
        private void RenameCategory()
        {
            if (MenuNode == null)
                return;
            object nodetag = MenuNode.Tag;

            if (nodetag == null)
            {
                MainForm.EditCategories(-1);

                if (!this.tvwCategoryTree.Nodes[0].IsExpanded)
                    this.tvwCategoryTree.Nodes[0].Expand();

                return;
            }

            TreeNode origNode = MenuNode;

            DialogResult r = DialogResult.OK;

            // Decided before the dialog: true when MenuNode carries the same tag as the selected
            // node, or when nothing is selected.
            bool sameNode = true;
            if (this.tvwCategoryTree.SelectedNode != null)
                sameNode = (MenuNode.Tag == this.tvwCategoryTree.SelectedNode.Tag);

            if (nodetag == null || nodetag.GetType() == typeof(EPaymentType))
                return;

            if (UpdateDisable != null)
                UpdateDisable(this, EventArgs.Empty);

            bool blnFound = false;
            bool blnDebtOrInvest;

            if (nodetag.GetType() == typeof(BudDS.CategoryRow))
            {
                blnDebtOrInvest = ((BudDS.CategoryRow)nodetag).IsDebtOrInvest;

                // The last argument is true when no TrackingReport handler is attached.
                FrmNewCategory f1 = new FrmNewCategory((BudDS.CategoryRow)nodetag, "", TrackingReport == null);
                r = f1.ShowDialog();

                blnFound = r != DialogResult.Cancel && f1.cbxEditItem.Checked;
            }
            else if (nodetag.GetType() == typeof(BudDS.HeadingRow))
            {
                FrmNewHeading f = new FrmNewHeading((BudDS.HeadingRow)nodetag);
                r = f.ShowDialog();
            }
            else
            {
                this.tvwCategoryTree.LabelEdit = true;
                if (!this.tvwCategoryTree.SelectedNode.IsEditing)
                    this.tvwCategoryTree.SelectedNode.BeginEdit();
            }

            if (UpdateEnable != null)
                UpdateEnable(this, EventArgs.Empty);

            // After a non-cancelled edit of the selected node it is reselected, which refreshes
            // listeners; FindCategory follows only when blnFound, which is set only in the
            // category branch, so the cast holds.
            if (sameNode && r != DialogResult.Cancel)
            {
                SelectNodeWithTag(nodetag);
                try
                {
                    if (blnFound && FindCategory != null)
                        FindCategory(this, new CategorySelectedEventArgs("", EPaymentType.Expenses, MenuNode, (BudDS.CategoryRow)nodetag, null, blnFound));
                }
                catch
                {
                }
            }
            else
            {
                // Otherwise the parent of the edited node is found again and expanded.
                try
                {
                    if (origNode.Parent != null)
                        this.GetNodeWithTag(origNode.Parent.Tag).Expand();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Deletes the heading or category under MenuNode; nothing happens during label editing or
        /// for root and payment-type nodes.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.tvwCategoryTree.LabelEdit)
                return;

            if (MenuNode == null)
                return;

            TreeNode origNode = MenuNode;

            // Reads SelectedNode.Tag, so a node must be selected when this runs.
            bool sameNode = (MenuNode.Tag == this.tvwCategoryTree.SelectedNode.Tag);

            object nodetag = MenuNode.Tag;
            object newnode = null;
            try
            {
                // The node to show next is the previous sibling, else the next sibling, else the
                // parent; the catch covers a node without a parent.
                newnode = MenuNode.Parent.Tag;

                if (MenuNode.PrevNode != null)
                    newnode = MenuNode.PrevNode.Tag;
                else if (MenuNode.NextNode != null)
                    newnode = MenuNode.NextNode.Tag;
            }
            catch
            {
            }

            if (nodetag == null)
                return;

            if (nodetag.GetType() == typeof(BudDS.HeadingRow))
            {
                BudDS.HeadingRow hrow = (BudDS.HeadingRow)nodetag;

                // Any default category may sit under the heading, so it is cleared.
                DefaultCategory = null;

                // Selection moves to the neighbour before the row is deleted.
                if (sameNode)
                    SelectNodeWithTag(newnode);

                UpdateDisable(this, EventArgs.Empty);
                MainForm.ShowCurrentStatus("Deleting category group...");

                FrmHeadings.DeleteHeading(hrow, true, MainForm);
            }

            if (nodetag.GetType() == typeof(BudDS.CategoryRow))
            {
                BudDS.CategoryRow crow = (BudDS.CategoryRow)nodetag;

                if (crow == DefaultCategory)
                    DefaultCategory = null;

                if (sameNode)
                    SelectNodeWithTag(newnode);

                UpdateDisable(this, EventArgs.Empty);
                MainForm.ShowCurrentStatus("Deleting category...");

                FrmHeadings.CancelDeleteCategory(crow, true, true, MainForm);
            }

            // The status text is cleared, updates re-enabled, and the parent expanded when the
            // deleted node was not the selected one.
            MainForm.ShowCurrentStatus("");
            UpdateEnable(this, EventArgs.Empty);
            try
            {
                if (!sameNode && origNode.Parent != null)
                    this.GetNodeWithTag(origNode.Parent.Tag).Expand();

            }
            catch
            {
            }
        }

        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RenameCategory();
        }

        /// <summary>
        /// Any mouse button sets MenuNode, so a right-click targets the menu without changing the
        /// selection; only a left press with X above 52 also selects the node.
        /// </summary>
        private void tvwCategoryTree_MouseDown(object sender, MouseEventArgs e)
        {
            MenuNode = this.tvwCategoryTree.GetNodeAt(e.X, e.Y);

            if (e.Button == MouseButtons.Left && e.X > 52)
                this.tvwCategoryTree.SelectedNode = MenuNode;
        }

        /// <summary>
        /// Writes the edited label into the heading or category row; CancelEdit is always set so
        /// the node text is not taken from the edit box, and a rejected name is reported and the
        /// tree rebuilt.
        /// </summary>
        private void tvwCategoryTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Node == null)
                return;
            object nodetag = e.Node.Tag;

            UpdateDisable(this, EventArgs.Empty);

            bool blnRefresh = false;

            if (e.Label != null && e.Label.Length > 0)
            {
                if (nodetag.GetType() == typeof(BudDS.HeadingRow))
                {
                    BudDS.HeadingRow hrow = (BudDS.HeadingRow)nodetag;
                    try
                    {
                        hrow.Heading = e.Label;
                    }
                    catch (Exception ex)
                    {
                        FrmHeadings.HeadingError(ex);
                        blnRefresh = true;
                    }
                }
                if (nodetag.GetType() == typeof(BudDS.CategoryRow))
                {
                    BudDS.CategoryRow crow = (BudDS.CategoryRow)nodetag;
                    try
                    {
                        crow.Category = e.Label;
                    }
                    catch (Exception ex)
                    {
                        FrmHeadings.CategoryError(ex);
                        blnRefresh = true;
                    }
                }
            }
            e.CancelEdit = true;
            tvwCategoryTree.LabelEdit = false;
            UpdateEnable(this, EventArgs.Empty);

            if (blnRefresh)
                SetupTree(CurrentDS, this.MainForm);

            this.SelectNodeWithTag(e.Node.Tag);
        }

        /// <summary>
        /// Category nodes raise EditBudget if subscribed, otherwise FindCategory; a heading jumps
        /// to its first category and a payment type to its first non-deleted category in table
        /// order. Errors, such as a heading with no categories, are swallowed.
        /// </summary>
        private void gotoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MenuNode == null)
                return;

            object nodetag = MenuNode.Tag;

            try
            {
                if (nodetag != null && nodetag.GetType() == typeof(BudDS.CategoryRow))
                {
                    BudDS.CategoryRow crow = (BudDS.CategoryRow)nodetag;

                    if (this.EditBudget != null)
                        this.EditBudget(this, new CategorySelectedEventArgs("", EPaymentType.Expenses, MenuNode, crow, null, false));
                    else if (FindCategory != null)
                        FindCategory(this, new CategorySelectedEventArgs("", EPaymentType.Expenses, MenuNode, crow, null, false));
                }

                if (nodetag != null && nodetag.GetType() == typeof(BudDS.HeadingRow))
                {
                    BudDS.HeadingRow hrow = (BudDS.HeadingRow)nodetag;
                    BudDS.CategoryRow crow = hrow.GetCategoryRows()[0];

                    if (FindCategory != null)
                        FindCategory(this, new CategorySelectedEventArgs("", EPaymentType.Expenses, MenuNode, crow, null, true));
                }

                if (nodetag != null && nodetag.GetType() == typeof(EPaymentType))
                {
                    EPaymentType PaymentType = (EPaymentType)nodetag;

                    foreach (BudDS.CategoryRow crow in CurrentDS.Category)
                    {
                        if (crow.RowState != DataRowState.Deleted)
                            if (crow.PaymentType == PaymentType)
                            {
                                if (FindCategory == null)
                                    break;
                                FindCategory(this, new CategorySelectedEventArgs("", EPaymentType.Expenses, MenuNode, crow, null, true));


                                break;
                            }
                    }
                }
            }
            catch
            {
            }
        }

        public bool ShowGotoMenu
        {
            get
            {
                return _ShowGotoMenu;
            }
            set
            {
                _ShowGotoMenu = value;
                // cmnu_Opening also recomputes this visibility each time the menu opens.
                gotoToolStripMenuItem.Visible = value;
            }
        }

        /// <summary>
        /// Sets visibility, captions and enabled state of every item for MenuNode before the menu
        /// shows.
        /// </summary>
        private void cmnu_Opening(object sender, CancelEventArgs e)
        {

            cmnu.Enabled = mblnAllowEdit;


            cmnuBudgetReport.Visible = MenuNode != null && BudgetReport != null;
            cmnuForecastSpendingReport.Visible = MenuNode != null && SpendingReport != null;
            cmncashFlowReport.Visible = MenuNode != null && CashflowReport != null;
            cmnuTrackingReport.Visible = MenuNode != null && TrackingReport != null;
            // Goto shows when enabled and either no EditBudget handler exists or MenuNode is a
            // category.
            this.gotoToolStripMenuItem.Visible = _ShowGotoMenu && (this.EditBudget == null || MenuNode != null && MenuNode.Tag != null && MenuNode.Tag.GetType() == typeof(BudDS.CategoryRow));


            // During label editing, or with no MenuNode, the remaining items keep their previous
            // text and visibility.
            if (tvwCategoryTree.LabelEdit)
            {
                return;
            }
            if (MenuNode == null)
                return;

            this.cmnuView.Text = "View payments - " + MenuNode.Text;
            this.cmnuBudgetReport.Text = "Budget Report - " + MenuNode.Text;
            this.cmnuForecastSpendingReport.Text = "Spending Report - " + MenuNode.Text;
            this.cmncashFlowReport.Text = "Cash Flow Report - " + MenuNode.Text;
            this.cmnuTrackingReport.Text = "Tracking Report - " + MenuNode.Text;
            if (this.EditBudget == null)
                this.gotoToolStripMenuItem.Text = "Goto budget item - " + MenuNode.Text;
            else
                this.gotoToolStripMenuItem.Text = "Edit budget - " + MenuNode.Text;


            cmnuCalculationReport.Visible = false;
            cmnuWebsite.Visible = false;

            try
            {
                // The cast throws for non-category tags, and the catch leaves the item hidden.
                cmnuWebsite.Visible = ((BudDS.CategoryRow)MenuNode.Tag).GetWebsite() != "";
            }
            catch
            {
            }


            // The calculation report shows only with debts allowed, a handler attached, and a debt
            // category whose other account is an active debt or investment over all dates.
            if (Settings.Default.AllowDebts && CalculationReport != null && MenuNode != null && MenuNode.Tag != null && MenuNode.Tag.GetType() == typeof(BudDS.CategoryRow))
            {
                BudDS.CategoryRow crow = (BudDS.CategoryRow)MenuNode.Tag;

                if (crow.CategoryDebt != ECategoryDebt.NoDebt && crow.IsOtherAccountIDNull() == false)
                    cmnuCalculationReport.Visible = crow.AccountRowByAccount_CategoryOther.IsActiveDebtOrInvest(DateTime.MinValue, DateTime.MaxValue);
            }

            cmnuView.Visible = false;

            // View payments follows the same test with the AccountToView handler.
            if (Settings.Default.AllowDebts && AccountToView != null && MenuNode != null && MenuNode.Tag != null && MenuNode.Tag.GetType() == typeof(BudDS.CategoryRow))
            {
                BudDS.CategoryRow crow = (BudDS.CategoryRow)MenuNode.Tag;

                if (crow.CategoryDebt != ECategoryDebt.NoDebt && crow.IsOtherAccountIDNull() == false)
                    cmnuView.Visible = crow.AccountRowByAccount_CategoryOther.IsActiveDebtOrInvest(DateTime.MinValue, DateTime.MaxValue);
            }


            // Add is hidden on the root; its caption names where the new item will go.
            if (MenuNode.Tag == null)
            {
                addToolStripMenuItem.Visible = false;
            }
            else
            {
                addToolStripMenuItem.Visible = true;
                switch (MenuNode.Tag.GetType().Name)
                {
                    case "EPaymentType":
                            addToolStripMenuItem.Text = "Add a category group under " + ((EPaymentType)MenuNode.Tag).ToString();
                        break;
                    case "HeadingRow":
                            addToolStripMenuItem.Text = "Add a category under " + MenuNode.Text;
                        break;
                    case "CategoryRow":
                            addToolStripMenuItem.Text = "Add a category under " + ((BudDS.CategoryRow)MenuNode.Tag).HeadingRow.Heading;
                        break;
                }
            }


            object selecttag = MenuNode.Tag;
            bool cut = true;

            // Delete and Edit are hidden for the root and payment-type nodes.
            if (selecttag == null || selecttag.GetType() == typeof(EPaymentType))
            {
                cut = false;
            }

            cmnuCalculationReport.Text = "Calculation Report - " + MenuNode.Text;


            this.deleteToolStripMenuItem.Visible = cut;
            this.renameToolStripMenuItem.Visible = cut;

            if (MenuNode.Tag == null)
                return;

            // The caption comes from the tag's type name: "HeadingRow" becomes "category group"
            // and "CategoryRow" becomes "category", e.g. "Delete category - Rent".
            this.deleteToolStripMenuItem.Text = "Delete " + MenuNode.Tag.GetType().Name.Replace("Row", "").ToLower().Replace("heading", "category group") + " - " + MenuNode.Text;
            this.renameToolStripMenuItem.Text = "Edit " + MenuNode.Tag.GetType().Name.Replace("Row", "").ToLower().Replace("heading", "category group") + " - " + MenuNode.Text;

        }

        /// <summary>
        /// Walks up Node's parents and returns true if PossibleParent is any ancestor, false at the
        /// root.
        /// </summary>
        private bool IsParentOf(TreeNode PossibleParent, TreeNode Node)
        {
            if (Node == null)
                return false;

            if (Node.Parent == null)
                return false;

            if (Node.Parent == PossibleParent)
                return true;

            return IsParentOf(PossibleParent, Node.Parent);
        }

        private void mnuBudgetReport_Click(object sender, EventArgs e)
        {
            if (BudgetReport != null)
                BudgetReport(this, EventArgs.Empty);
        }

        private void forecastSpendingReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SpendingReport != null)
                SpendingReport(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only a node whose state is exactly Selected is painted with the highlight fill and white
        /// text; combined states such as Selected plus Focused use default drawing.
        /// </summary>
        private void tvwCategoryTree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.State == TreeNodeStates.Selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Node.Bounds);
                e.Graphics.DrawString(e.Node.Text, this.tvwCategoryTree.Font, Brushes.White, e.Bounds.Left, e.Bounds.Top);
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        private void trackingReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TrackingReport != null)
                TrackingReport(this, EventArgs.Empty);
        }

        private void calculationReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CalculationReport != null)
                CalculationReport(this, EventArgs.Empty);
        }

        private void cmnuView_Click(object sender, EventArgs e)
        {
            if (AccountToView != null)
                AccountToView(this, EventArgs.Empty);
        }

        private void mnuEditAllCategories_Click(object sender, EventArgs e)
        {
            MainForm.EditCategories(-1);
        }

        private void mnurRegenerate_Click(object sender, EventArgs e)
        {
            // MenuNode is selected first, so the regenerate call works on that node.
            this.tvwCategoryTree.SelectedNode = MenuNode;

            MainForm.Regenerate();
        }

        /// <summary>
        /// Pushes node's check state to all descendants; each assignment fires AfterCheck, which
        /// returns while IsSettingUp is set.
        /// </summary>
        private void CopyToChildren(TreeNode node)
        {
            foreach (TreeNode n in node.Nodes)
            {
                if (n.Checked != node.Checked)
                    n.Checked = node.Checked;

                CopyToChildren(n);
            }
        }

        /// <summary>
        /// Marks each ancestor checked only when all its children are checked; with 2 of 3
        /// categories checked, the heading and every node above it become unchecked.
        /// </summary>
        private void CopyToParent(TreeNode node)
        {
            if (node.Parent == null)
                return;

            bool blnAllChecked = true;

            foreach (TreeNode n in node.Parent.Nodes)
                if (!n.Checked)
                    blnAllChecked = false;


            node.Parent.Checked = blnAllChecked;

            CopyToParent(node.Parent);

        }

        /// <summary>
        /// Category boxes cannot be toggled on their own: their state is reset to the parent's and
        /// no event is raised. Checks on higher nodes spread to children and parents, then
        /// CategorySelected is raised.
        /// </summary>
        private void tvwCategoryTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (IsSettingUp)
                return;

            if (!allowSelect)
                return;

            IsSettingUp = true;

            if (e.Node.Tag != null)
                if (e.Node.Tag.GetType() == typeof(BudDS.CategoryRow))
                {
                    if (e.Node.Checked != e.Node.Parent.Checked)
                        e.Node.Checked = e.Node.Parent.Checked;

                    IsSettingUp = false;
                    return;
                }

            CopyToChildren(e.Node);
            CopyToParent(e.Node);


            IsSettingUp = false;

            CategoriesSelected = GetCategories(tvwCategoryTree.SelectedNode);
            Filter = CategoriesSelected.Filter;

            if (CategorySelected != null)
                CategorySelected(this, CategoriesSelected);

        }

        private void gotoWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the category's website string; any error is ignored.
                System.Diagnostics.Process.Start(((BudDS.CategoryRow)MenuNode.Tag).GetWebsite());
            }
            catch
            {
            }
        }

        private void cashFlowReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CashflowReport != null)
                CashflowReport(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout for the tree and its menu; the tree draws node text itself, keeps the selection
        /// visible when unfocused, and its "All Categories" node is replaced by SetupTree.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("All Categories");
            this.tvwCategoryTree = new System.Windows.Forms.TreeView();
            this.cmnu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditAllCategories = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gotoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnurRegenerate = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuWebsite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuBudgetReport = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuForecastSpendingReport = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuTrackingReport = new System.Windows.Forms.ToolStripMenuItem();
            this.cmncashFlowReport = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuCalculationReport = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvwCategoryTree
            // 
            this.tvwCategoryTree.ContextMenuStrip = this.cmnu;
            this.tvwCategoryTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwCategoryTree.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvwCategoryTree.HideSelection = false;
            this.tvwCategoryTree.Location = new System.Drawing.Point(0, 0);
            this.tvwCategoryTree.Name = "tvwCategoryTree";
            treeNode1.Name = "AllCategories";
            treeNode1.Text = "All Categories";
            this.tvwCategoryTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvwCategoryTree.ShowNodeToolTips = true;
            this.tvwCategoryTree.Size = new System.Drawing.Size(150, 150);
            this.tvwCategoryTree.TabIndex = 0;
            this.tvwCategoryTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvwCategoryTree_AfterLabelEdit);
            this.tvwCategoryTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvwCategoryTree_AfterCheck);
            this.tvwCategoryTree.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tvwCategoryTree_DrawNode);
            this.tvwCategoryTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwCategoryTree_AfterSelect);
            this.tvwCategoryTree.Click += new System.EventHandler(this.tvwCategoryTree_Click);
            this.tvwCategoryTree.DoubleClick += new System.EventHandler(this.tvwCategoryTree_DoubleClick);
            this.tvwCategoryTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwCategoryTree_MouseDown);
            // 
            // cmnu
            // 
            this.cmnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.mnuEditAllCategories,
            this.renameToolStripMenuItem,
            this.gotoToolStripMenuItem,
            this.mnurRegenerate,
            this.cmnuView,
            this.cmnuWebsite,
            this.toolStripMenuItem1,
            this.cmnuBudgetReport,
            this.cmnuForecastSpendingReport,
            this.cmnuTrackingReport,
            this.cmncashFlowReport,
            this.cmnuCalculationReport});
            this.cmnu.Name = "cmnu";
            this.cmnu.Size = new System.Drawing.Size(210, 296);
            this.cmnu.Opening += new System.ComponentModel.CancelEventHandler(this.cmnu_Opening);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.addToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.addToolStripMenuItem.Text = "Add";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // mnuEditAllCategories
            // 
            this.mnuEditAllCategories.Image = global::BudgetInterface.Properties.Resources.shopping24;
            this.mnuEditAllCategories.Name = "mnuEditAllCategories";
            this.mnuEditAllCategories.Size = new System.Drawing.Size(209, 22);
            this.mnuEditAllCategories.Text = "Edit all categories";
            this.mnuEditAllCategories.Click += new System.EventHandler(this.mnuEditAllCategories_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Image = global::BudgetInterface.Properties.Resources.shopping22;
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.ShortcutKeyDisplayString = "Dbl-clk";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.renameToolStripMenuItem.Text = "Edit";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // gotoToolStripMenuItem
            // 
            this.gotoToolStripMenuItem.Image = global::BudgetInterface.Properties.Resources.pie;
            this.gotoToolStripMenuItem.Name = "gotoToolStripMenuItem";
            this.gotoToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.gotoToolStripMenuItem.Text = "Goto";
            this.gotoToolStripMenuItem.Click += new System.EventHandler(this.gotoToolStripMenuItem_Click);
            // 
            // mnurRegenerate
            // 
            this.mnurRegenerate.Image = global::BudgetInterface.Properties.Resources.spanner5;
            this.mnurRegenerate.Name = "mnurRegenerate";
            this.mnurRegenerate.Size = new System.Drawing.Size(209, 22);
            this.mnurRegenerate.Text = "Regenerate";
            this.mnurRegenerate.Click += new System.EventHandler(this.mnurRegenerate_Click);
            // 
            // cmnuView
            // 
            this.cmnuView.Name = "cmnuView";
            this.cmnuView.Size = new System.Drawing.Size(209, 22);
            this.cmnuView.Text = "View";
            this.cmnuView.Click += new System.EventHandler(this.cmnuView_Click);
            // 
            // cmnuWebsite
            // 
            this.cmnuWebsite.Image = global::BudgetInterface.Properties.Resources.interenet1;
            this.cmnuWebsite.Name = "cmnuWebsite";
            this.cmnuWebsite.Size = new System.Drawing.Size(209, 22);
            this.cmnuWebsite.Text = "Goto Website";
            this.cmnuWebsite.Click += new System.EventHandler(this.gotoWebsiteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(206, 6);
            // 
            // cmnuBudgetReport
            // 
            this.cmnuBudgetReport.Name = "cmnuBudgetReport";
            this.cmnuBudgetReport.Size = new System.Drawing.Size(209, 22);
            this.cmnuBudgetReport.Text = "Budget Report";
            this.cmnuBudgetReport.Click += new System.EventHandler(this.mnuBudgetReport_Click);
            // 
            // cmnuForecastSpendingReport
            // 
            this.cmnuForecastSpendingReport.Name = "cmnuForecastSpendingReport";
            this.cmnuForecastSpendingReport.Size = new System.Drawing.Size(209, 22);
            this.cmnuForecastSpendingReport.Text = "Forecast Spending Report";
            this.cmnuForecastSpendingReport.Click += new System.EventHandler(this.forecastSpendingReportToolStripMenuItem_Click);
            // 
            // cmnuTrackingReport
            // 
            this.cmnuTrackingReport.Name = "cmnuTrackingReport";
            this.cmnuTrackingReport.Size = new System.Drawing.Size(209, 22);
            this.cmnuTrackingReport.Text = "Tracking Report";
            this.cmnuTrackingReport.Click += new System.EventHandler(this.trackingReportToolStripMenuItem_Click);
            // 
            // cmncashFlowReport
            // 
            this.cmncashFlowReport.Name = "cmncashFlowReport";
            this.cmncashFlowReport.Size = new System.Drawing.Size(209, 22);
            this.cmncashFlowReport.Text = "Cash flow Report";
            this.cmncashFlowReport.Click += new System.EventHandler(this.cashFlowReportToolStripMenuItem_Click);
            // 
            // cmnuCalculationReport
            // 
            this.cmnuCalculationReport.Name = "cmnuCalculationReport";
            this.cmnuCalculationReport.Size = new System.Drawing.Size(209, 22);
            this.cmnuCalculationReport.Text = "Calculation Report";
            this.cmnuCalculationReport.Click += new System.EventHandler(this.calculationReportToolStripMenuItem_Click);
            // 
            // CategoryTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvwCategoryTree);
            this.Name = "CategoryTreeControl";
            this.cmnu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
