using System.Collections.Generic;
using System.Windows.Forms;
using BudgetInterface.Properties;
using System.Drawing;
using System.ComponentModel;

namespace BudgetInterface
{
	public class FrmImportMatch : Form
	{
		private IContainer components;
		private BudgetBusiness.BudDS CurrentDS;
		private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
		private DataGridView grdRules;
		private BindingSource bscImportMatch;
		private BindingSource bscCategory;
		private BindingSource bscParty;
		private Button btnCancel;
		private Label label2;
		private BindingNavigator navRules;
		private ToolStripButton btnAdd;
		private ToolStripLabel bindingNavigatorCountItem;
		private ToolStripButton btnDelete;
		private ToolStripSeparator bindingNavigatorSeparator2;
		private BindingSource bscAccount;
		private DataGridViewTextBoxColumn colText;
		private DataGridViewComboBoxColumn AccountID;
		private DataGridViewComboBoxColumn colCategory;
		private DataGridViewTextBoxColumn CategoryID;
		private DataGridViewTextBoxColumn PartyID;
		private DataGridViewComboBoxColumn colParty;
		private DataGridViewTextBoxColumn colOrder;
		private ToolStripButton btnPrint;
		private ToolStripButton btnCopy;
		private PictureBox imgHelp;
		private ToolTip toolTip;
		public ToolStripButton btnEdit;

		protected override void Dispose(bool disposing)
		{
			CurrentDS.ImportMatch.ImportChanged -= Import_OnChanged;
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportMatch));
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.grdRules = new System.Windows.Forms.DataGridView();
            this.colText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscAccount = new System.Windows.Forms.BindingSource(this.components);
            this.colCategory = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscCategory = new System.Windows.Forms.BindingSource(this.components);
            this.CategoryID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PartyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParty = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bscParty = new System.Windows.Forms.BindingSource(this.components);
            this.colOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bscImportMatch = new System.Windows.Forms.BindingSource(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.navRules = new System.Windows.Forms.BindingNavigator(this.components);
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.imgHelp = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscImportMatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navRules)).BeginInit();
            this.navRules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grdRules
            // 
            this.grdRules.AllowUserToAddRows = false;
            this.grdRules.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdRules.AutoGenerateColumns = false;
            this.grdRules.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdRules.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colText,
            this.AccountID,
            this.colCategory,
            this.CategoryID,
            this.PartyID,
            this.colParty,
            this.colOrder});
            this.grdRules.DataSource = this.bscImportMatch;
            this.grdRules.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grdRules.Location = new System.Drawing.Point(3, 49);
            this.grdRules.Name = "grdRules";
            this.grdRules.Size = new System.Drawing.Size(742, 267);
            this.grdRules.TabIndex = 0;
            this.grdRules.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdRules_CellMouseDoubleClick);
            this.grdRules.CurrentCellChanged += new System.EventHandler(this.grdRules_CurrentCellChanged);
            this.grdRules.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdRules_DataError);
            this.grdRules.Sorted += new System.EventHandler(this.grdRules_Sorted);
            this.grdRules.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.grdRules_UserAddedRow);
            this.grdRules.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdRules_KeyDown);
            // 
            // colText
            // 
            this.colText.DataPropertyName = "MatchText";
            this.colText.HeaderText = "When Text + Memo + Ref contains:";
            this.colText.Name = "colText";
            this.colText.ToolTipText = "The shortest section of bank statement text that will identify the category and/o" +
                "r payee";
            this.colText.Width = 270;
            // 
            // AccountID
            // 
            this.AccountID.DataPropertyName = "AccountID";
            this.AccountID.DataSource = this.bscAccount;
            this.AccountID.DisplayMember = "Account";
            this.AccountID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AccountID.HeaderText = "& Account is:";
            this.AccountID.MaxDropDownItems = 20;
            this.AccountID.Name = "AccountID";
            this.AccountID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.AccountID.ValueMember = "AccountID";
            // 
            // bscAccount
            // 
            this.bscAccount.DataMember = "Account";
            this.bscAccount.DataSource = this.CurrentDS;
            this.bscAccount.Filter = "AccountGroup=0 and not AccountTypeID IN (\'S\',\'J\')";
            this.bscAccount.Sort = "Account";
            // 
            // colCategory
            // 
            this.colCategory.DataPropertyName = "CategoryID";
            this.colCategory.DataSource = this.bscCategory;
            this.colCategory.DisplayMember = "Category";
            this.colCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colCategory.HeaderText = "Then Category is:";
            this.colCategory.MaxDropDownItems = 20;
            this.colCategory.Name = "colCategory";
            this.colCategory.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCategory.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colCategory.ToolTipText = "Category that bank payments with this text are usually for (or blank if for vario" +
                "us categories)";
            this.colCategory.ValueMember = "CategoryID";
            this.colCategory.Width = 140;
            // 
            // bscCategory
            // 
            this.bscCategory.DataMember = "Category";
            this.bscCategory.DataSource = this.CurrentDS;
            this.bscCategory.Filter = "CategoryID>=0";
            this.bscCategory.Sort = "Category";
            // 
            // CategoryID
            // 
            this.CategoryID.DataPropertyName = "CategoryID";
            this.CategoryID.HeaderText = "CategoryID";
            this.CategoryID.Name = "CategoryID";
            this.CategoryID.Visible = false;
            this.CategoryID.Width = 85;
            // 
            // PartyID
            // 
            this.PartyID.DataPropertyName = "PartyID";
            this.PartyID.HeaderText = "PartyID";
            this.PartyID.Name = "PartyID";
            this.PartyID.Visible = false;
            this.PartyID.Width = 67;
            // 
            // colParty
            // 
            this.colParty.DataPropertyName = "PartyID";
            this.colParty.DataSource = this.bscParty;
            this.colParty.DisplayMember = "Party";
            this.colParty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colParty.HeaderText = "Payee is:";
            this.colParty.MaxDropDownItems = 20;
            this.colParty.Name = "colParty";
            this.colParty.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colParty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colParty.ToolTipText = "Payee that bank payments with this text are usually for (optional)";
            this.colParty.ValueMember = "PartyID";
            // 
            // bscParty
            // 
            this.bscParty.DataMember = "Party";
            this.bscParty.DataSource = this.CurrentDS;
            this.bscParty.Filter = "PartyID>0";
            this.bscParty.Sort = "Party";
            // 
            // colOrder
            // 
            this.colOrder.DataPropertyName = "SeqID";
            this.colOrder.HeaderText = "Priority";
            this.colOrder.Name = "colOrder";
            this.colOrder.ToolTipText = "Controls the order that bank statement payments are compared with Import Rules.";
            this.colOrder.Width = 63;
            // 
            // bscImportMatch
            // 
            this.bscImportMatch.DataMember = "ImportMatch";
            this.bscImportMatch.DataSource = this.CurrentDS;
            this.bscImportMatch.Sort = "MatchText";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnCancel.Location = new System.Drawing.Point(658, 321);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(745, 46);
            this.label2.TabIndex = 37;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // navRules
            // 
            this.navRules.AddNewItem = this.btnAdd;
            this.navRules.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.navRules.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.navRules.BindingSource = this.bscImportMatch;
            this.navRules.CountItem = this.bindingNavigatorCountItem;
            this.navRules.CountItemFormat = "{0} Import Rules";
            this.navRules.DeleteItem = this.btnDelete;
            this.navRules.Dock = System.Windows.Forms.DockStyle.None;
            this.navRules.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint,
            this.btnCopy,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator2,
            this.btnAdd,
            this.btnDelete,
            this.btnEdit});
            this.navRules.Location = new System.Drawing.Point(9, 319);
            this.navRules.MoveFirstItem = null;
            this.navRules.MoveLastItem = null;
            this.navRules.MoveNextItem = null;
            this.navRules.MovePreviousItem = null;
            this.navRules.Name = "navRules";
            this.navRules.PositionItem = null;
            this.navRules.Size = new System.Drawing.Size(372, 25);
            this.navRules.TabIndex = 39;
            this.navRules.Text = "bindingNavigator1";
            // 
            // btnAdd
            // 
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RightToLeftAutoMirrorImage = true;
            this.btnAdd.Size = new System.Drawing.Size(49, 22);
            this.btnAdd.Text = "Add";
            this.btnAdd.ToolTipText = "Add an Import Rule";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(91, 22);
            this.bindingNavigatorCountItem.Text = "{0} Import Rules";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of import rules";
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RightToLeftAutoMirrorImage = true;
            this.btnDelete.Size = new System.Drawing.Size(60, 22);
            this.btnDelete.Text = "Delete";
            this.btnDelete.ToolTipText = "Delete this Import Rule";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(52, 22);
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(55, 22);
            this.btnCopy.Text = "Copy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnEdit
            // 
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(47, 22);
            this.btnEdit.Text = "Edit";
            this.btnEdit.ToolTipText = "Edit this payment in a form (shortcut: double-click on the payment in the above " +
                "list)";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // imgHelp
            // 
            this.imgHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgHelp.Image = ((System.Drawing.Image)(resources.GetObject("imgHelp.Image")));
            this.imgHelp.Location = new System.Drawing.Point(721, 2);
            this.imgHelp.Name = "imgHelp";
            this.imgHelp.Size = new System.Drawing.Size(18, 20);
            this.imgHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgHelp.TabIndex = 52;
            this.imgHelp.TabStop = false;
            this.toolTip.SetToolTip(this.imgHelp, "Help");
            this.imgHelp.Click += new System.EventHandler(this.imgHelp_Click);
            // 
            // FrmImportMatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(745, 353);
            this.Controls.Add(this.imgHelp);
            this.Controls.Add(this.navRules);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grdRules);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FrmImportMatch";
            this.ShowInTaskbar = false;
            this.Text = "Edit Import Rules";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmImportMatch_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscImportMatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navRules)).EndInit();
            this.navRules.ResumeLayout(false);
            this.navRules.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		public FrmImportMatch()
		{
            InitializeComponent();
		}

        public FrmImportMatch(BudgetBusiness.BudDS ds, bool IsDialog)
		{
			InitializeComponent();
			CurrentDS = ds;
			bscCategory.DataSource = CurrentDS;
			bscParty.DataSource = CurrentDS;
			bscAccount.DataSource = CurrentDS;
			bscImportMatch.DataSource = CurrentDS;
			UpdateCategoryList();
			btnPrint.Image = UI.imageList.Images[19];
			btnCopy.Image = UI.imageList.Images[20];
			CurrentDS.ImportMatch.ImportChanged += Import_OnChanged;
			colParty.Visible = Settings.Default.Payees;
		}

		private void UpdateCategoryList()
		{
			if (CurrentDS == null)
			{
				return;
			}
			colCategory.DataSource = CurrentDS.Category.GetComboList(false, true, true, true, -1, true, true,
				true);
			colCategory.ValueMember = "CategoryID";
			colCategory.DisplayMember = "Text";
		}

		private void grdRules_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

        private void Import_OnChanged(object sender, BudgetBusiness.BudDS.ImportMatchRowChangeEvent e)
		{
			if (!EndEdits())
			{
				return;
			}
			if (bscImportMatch.Current == null)
			{
				return;
			}
            BudgetBusiness.BudDS.ImportMatchRow dr = e.Row;
			if (dr.MatchText.Contains("*"))
			{
				return;
			}
            FrmFind frm = new FrmFind(null, CurrentDS, System.DateTime.MinValue, CurrentDS.PlanningDate.AddDays(1.0), false, false, true);
			frm.SelectImportText(dr.MatchText);
            frm.SelectCategory(dr.PreviousCategory);
			if (!dr.IsAccountIDNull())
			{
				frm.SelectAccount(CurrentDS.Account.FindByAccountID(dr.AccountID));
			}
			frm.DoFind();
			if (frm.Count == 0)
			{
				return;
			}
			frm.SelectCategoryChange(dr.CategoryRow);
			frm.ChangeAllTitle = "You have changed an Import Rule which matches some already-imported payments.\n\n";
			frm.ShowDialog();
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			if (!EndEdits())
			{
				return;
			}
			try
			{
				grdRules.CurrentCell = grdRules[0, 0];
			}
			catch
			{
			}
		}

		private bool EndEdits()
		{
			try
			{
				if (grdRules.CurrentCell == null)
				{
					return true;
				}
				if (grdRules.CurrentCell.IsInEditMode)
				{
					grdRules.EndEdit();
					bscImportMatch.EndEdit();
				}
			}
			catch
			{
			}
			return true;
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			EndEdits();
		}

		private void FrmImportMatch_FormClosing(object sender, FormClosingEventArgs e)
		{
			EndEdits();
		}

		private void grdRules_UserAddedRow(object sender, DataGridViewRowEventArgs e)
		{
			grdRules.Focus();
			try
			{
				grdRules.CurrentCell = grdRules[0, e.Row.Index];
			}
			catch
			{
			}
		}

		private void grdRules_Sorted(object sender, System.EventArgs e)
		{
			if (ReferenceEquals(grdRules.SortedColumn, colCategory))
			{
				if (bscImportMatch.Sort != "Category ,MatchText ")
				{
					bscImportMatch.Sort = "Category ,MatchText ";
				}
				else
				{
					bscImportMatch.Sort = "Category desc,MatchText desc";
				}
			}
			if (!ReferenceEquals(grdRules.SortedColumn, colParty))
			{
				return;
			}
			if (bscImportMatch.Sort != "Party ,MatchText ")
			{
				bscImportMatch.Sort = "Party ,MatchText ";
			}
			else
			{
				bscImportMatch.Sort = "Party desc,MatchText desc";
			}
		}

        private void grdRules_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }
            if (bscImportMatch.Current == null || grdRules.CurrentCell == null)
            {
                return;
            }
            BudgetBusiness.BudDS.ImportMatchRow thisRow = (BudgetBusiness.BudDS.ImportMatchRow)((System.Data.DataRowView)bscImportMatch.Current).Row;
            string text = this.grdRules.Columns[this.grdRules.CurrentCell.ColumnIndex].DataPropertyName;
            string text2 = text;
            if (text2 == null)
            {
                return;
            }
            if (text2 == "AccountID")
            {
                thisRow.SetAccountIDNull();
                return;
            }
            if (text2 == "PartyID")
            {
                thisRow.SetPartyIDNull();
                return;
            }
            if (text2 != "CategoryID")
            {
                return;
            }
            thisRow.SetCategoryIDNull();
        }

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			List<string> titles;
            titles = this.CurrentDS.GetTitles(false, "Import Rules", "");
			FrmMain.MainForm.PreviewGrd(grdRules, titles);
		}

		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			UI.CopyGrid(grdRules, true, "Import Rules", CurrentDS);
		}

        private void imgHelp_Click(object sender, System.EventArgs e)
        {
            this.OnHelpRequested(new HelpEventArgs(new Point()));
        }

        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            EditRule();
        }

        private void grdRules_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            EditRule();
        }

        private void EditRule()
        {
            try
            {
                grdRules.EndEdit();
                BudgetBusiness.BudDS.ImportMatchRow thisRow = (BudgetBusiness.BudDS.ImportMatchRow)((System.Data.DataRowView)bscImportMatch.Current).Row;
                BudgetBusiness.BudDS.AccountRow accountRow = null;
                if (!thisRow.IsAccountIDNull())
                {
                    accountRow = CurrentDS.Account.FindByAccountID(thisRow.AccountID);
                }
                FrmNewMatch f = new FrmNewMatch(CurrentDS, thisRow, accountRow, null);
                f.ShowDialog();
            }
            catch
            {
            }
        }

        private void grdRules_CurrentCellChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (grdRules.CurrentCell.ColumnIndex == colParty.Index ||
                    grdRules.CurrentCell.ColumnIndex == colCategory.Index ||
                    grdRules.CurrentCell.ColumnIndex == AccountID.Index)
                {
                    grdRules.EditMode = DataGridViewEditMode.EditOnKeystroke;
                }
                else
                {
                    grdRules.EditMode = DataGridViewEditMode.EditOnEnter;
                }
            }
            catch
            {
            }
        }
	}
}
