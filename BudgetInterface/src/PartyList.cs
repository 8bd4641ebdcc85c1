/*
 * Shows the parties from the dataset's Party table in a list where several can be picked, and
 * turns the selection into a row filter string and a caption for other views. A BindingSource sits
 * between the list and the Party table. It hides the row whose PartyID is -1 and sorts by the
 * Party column. SetData swaps in a new dataset and clears the selection. PartyFilter and Title
 * read the current selection, and the list's own SelectedIndexChanged is raised again as this
 * control's event so owners can rebuild their filters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    public class PartyList : UserControl
    {
        #region Constructor-Destructor
        private IContainer components;
        protected BudDS CurrentDS;
        private BindingSource bscParty;
        private ListBox lstParty;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CurrentDS = new BudgetBusiness.BudDS();
            this.bscParty = new System.Windows.Forms.BindingSource(this.components);
            this.lstParty = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty)).BeginInit();
            this.SuspendLayout();
            // 
            // CurrentDS
            // 
            this.CurrentDS.DataSetName = "BudDS";
            this.CurrentDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bscParty
            // 
            this.bscParty.DataMember = "Party";
            this.bscParty.DataSource = this.CurrentDS;
            this.bscParty.Filter = "PartyID<>-1";
            this.bscParty.Sort = "Party";
            // 
            // lstParty
            // 
            this.lstParty.DataSource = this.bscParty;
            this.lstParty.DisplayMember = "Party";
            this.lstParty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstParty.FormattingEnabled = true;
            this.lstParty.Location = new System.Drawing.Point(0, 0);
            this.lstParty.Name = "lstParty";
            this.lstParty.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstParty.Size = new System.Drawing.Size(262, 238);
            this.lstParty.TabIndex = 0;
            this.lstParty.ValueMember = "PartyID";
            this.lstParty.SelectedIndexChanged += new System.EventHandler(this.lstParty_SelectedIndexChanged);
            // 
            // PartyList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstParty);
            this.Name = "PartyList";
            this.Size = new System.Drawing.Size(262, 241);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscParty)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        public event EventHandler SelectedIndexChanged;

        public PartyList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set the current dataset (returned by the back end database).
        /// </summary>
        public void SetData(BudDS ds)
        {
            CurrentDS = ds;

            bscParty.DataSource = CurrentDS;
            lstParty.DataSource = bscParty;

            // Clearing the selection after rebinding means PartyFilter returns "" until the user
            // picks parties again.
            lstParty.SelectedIndex = -1;
        }

        private void grdAccountBalances_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        public string Title
        {
            get
            {
                // With exactly one party picked, the list's Text is that party's display name.
                // Otherwise an empty filter (nothing or everything picked) gives no caption.
                if (lstParty.SelectedIndices.Count == 1)
                {
                    return "Payee: " + lstParty.Text;
                }
                else if (PartyFilter() == "")
                {
                    return "";
                }
                else
                {
                    return "Selected payees";
                }
            }
        }

        public string PartyFilter()
        {
            // bscParty.Count counts only the rows the binding source shows, which excludes PartyID
            // -1. Picking every visible party is therefore treated the same as picking none, with
            // no restriction.
            if (lstParty.SelectedIndices.Count == 0 || lstParty.SelectedIndices.Count == bscParty.Count)
            {
                return "";
            }

            string strIDs = "";
            bool boolAddNull = false;
            foreach (DataRowView row in lstParty.SelectedItems)
            {
                BudDS.PartyRow partyRow = (BudDS.PartyRow)row.Row;
                // For example, picking parties 3 and 0 builds "3,0,". The trailing comma is cut
                // below, giving " PartyID IN (3,0) OR PartyID is NULL".
                strIDs += partyRow.PartyID + ",";
                // Party 0 also stands for rows with no party, so those NULL rows are matched as
                // well.
                if (partyRow.PartyID == 0)
                {
                    boolAddNull = true;
                }
            }

            string strFilter = " PartyID IN (" + strIDs.Substring(0, strIDs.Length - 1) + ")";

            if (boolAddNull)
            {
                strFilter = strFilter + " OR PartyID is NULL";
            }

            return strFilter;
        }

        private void lstParty_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event is raised with this control as sender, not the inner list.
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, EventArgs.Empty);
            }
        }
    }
}
