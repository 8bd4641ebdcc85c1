using System;
using System.Data;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    /// <summary>
    /// Creates or edits a heading (group).
    /// </summary>
    public partial class FrmNewHeading : Form
    {
        /// <summary>
        /// -1 means nothing added, -2 a rejected duplicate name, otherwise the ID of the new
        /// heading.
        /// </summary>
        private short NewID = -1;
        public short NewHeadingID { get { return NewID; } }

        /// <summary>
        /// Null for a new heading until it is saved.
        /// </summary>
        private BudDS.HeadingRow hd;
        private string InitialPaymentTypeID;
        private string InitialColor = "";

        /// <summary>
        /// Opens the form when the "-1" (new) entry is selected; returns the heading's ID, or -1.
        /// The new heading takes the payment type of the current one when there is one.
        /// </summary>
        public static short CheckIfNewHeading(ComboBox cbo, BudDS ds, string HeadingFilter, string CurrentPaymentTypeID)
        {
            if (cbo.SelectedValue != null && cbo.SelectedValue.ToString() == "-1")
            {
                FrmNewHeading frm = new FrmNewHeading(ds, "", CurrentPaymentTypeID);
                DialogResult dlgResult = frm.ShowDialog();
                // Re-shows the form while the last attempt ended on a duplicate name (-2) and the
                // user did not cancel.
                while (frm.NewHeadingID == -2 && dlgResult != DialogResult.Cancel)
                    dlgResult = frm.ShowDialog();
                return dlgResult == DialogResult.Cancel || frm.NewHeadingID < 0
                    ? (short)-1 : frm.NewHeadingID;
            }
            try
            {
                // A null or non-short SelectedValue returns -1.
                return (short)cbo.SelectedValue;
            }
            catch { return -1; }
        }

        /// <summary>
        /// For a new heading; PaymentTypeID "" lets the user choose its payment type.
        /// </summary>
        public FrmNewHeading(BudDS ds, string Heading, string PaymentTypeID)
        {
            InitializeComponent();
            CurrentDS = ds;
            SetDatasource();
            txtHeading.Text = Heading;
            InitialPaymentTypeID = PaymentTypeID == "" ? "E" : PaymentTypeID;
            cboPaymentType.Enabled = PaymentTypeID == "";
            ShowSelections();
        }

        /// <summary>
        /// For an existing heading. Its payment type stays, because its categories follow it.
        /// </summary>
        public FrmNewHeading(BudDS.HeadingRow hd)
        {
            InitializeComponent();
            this.hd = hd;
            CurrentDS = (BudDS)hd.Table.DataSet;
            SetDatasource();
            Text = "Edit Group";
            txtHeading.Text = hd.Heading;
            InitialPaymentTypeID = hd.PaymentTypeID;
            cboPaymentType.Enabled = false;
            if (!hd.IsHeadingColorNull())
                InitialColor = hd.HeadingColor;
            ShowSelections();
        }

        /// <summary>
        /// Selects the payment type and colour. Run again as the form shows, because a list bound
        /// before its form is shown may not have its items yet (Mono), and then loses the choice.
        /// </summary>
        private void ShowSelections()
        {
            cboPaymentType.SelectedValue = InitialPaymentTypeID;
            if (InitialColor == "")
                cboColor.SelectedIndex = -1;
            else
                cboColor.SelectColor(InitialColor);
        }

        private void FrmNewHeading_Shown(object sender, EventArgs e)
        {
            ShowSelections();
        }

        private void SetDatasource()
        {
            bscPaymentType.DataSource = CurrentDS;
            txtHeading.MaxLength = CurrentDS.Heading.HeadingColumn.MaxLength;
            cboColor.Setup();
            cboColor.Visible = Properties.Settings.Default.UseColorCoding;
            lblColor.Visible = Properties.Settings.Default.UseColorCoding;
        }

        /// <summary>
        /// A duplicate name that was then given up leaves nothing added.
        /// </summary>
        private void FrmNewHeading_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK && NewID == -2)
                NewID = -1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string HeadingName = txtHeading.Text.Trim();
            if (HeadingName == "" || cboPaymentType.SelectedValue == null)
            {
                DialogResult = DialogResult.None;
                return;
            }
            foreach (BudDS.HeadingRow hr in CurrentDS.Heading)
            {
                // Names are compared case-insensitively. Deleted rows and the heading being
                // edited are skipped.
                if (hr.RowState != DataRowState.Deleted && hr != hd && !hr.IsHeadingNull() && hr.Heading.ToLower() == HeadingName.ToLower())
                {
                    MessageBox.Show("Group name must be unique - value '" + HeadingName + "' already exists", "Group", MessageBoxButtons.OK);
                    // -2 marks a rejected duplicate name; the dialog stays open.
                    NewID = -2;
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            string ColorName = Properties.Settings.Default.UseColorCoding ? cboColor.SelectedColor() : "";
            if (hd == null)
            {
                BudDS.HeadingRow hr = CurrentDS.Heading.NewHeadingRow();
                hr.Heading = HeadingName;
                hr.PaymentTypeID = cboPaymentType.SelectedValue.ToString();
                // The new heading goes after the others of its payment type.
                int Seq = 0;
                foreach (BudDS.HeadingRow h in CurrentDS.Heading)
                {
                    if (h.RowState != DataRowState.Deleted && !h.IsPaymentTypeIDNull() && h.PaymentTypeID == hr.PaymentTypeID
                        && !h.IsSeqNull() && h.Seq >= Seq)
                        Seq = h.Seq + 1;
                }
                hr.Seq = (byte)Math.Min(Seq, byte.MaxValue);
                if (ColorName != "")
                    hr.HeadingColor = ColorName;
                CurrentDS.Heading.AddHeadingRow(hr);
                NewID = hr.HeadingID;
                hd = hr;
            }
            else
            {
                if (hd.Heading != HeadingName) hd.Heading = HeadingName;
                if (ColorName != "" && (hd.IsHeadingColorNull() || hd.HeadingColor != ColorName)) hd.HeadingColor = ColorName;
            }
            CurrentDS.Heading.NotifyChange();
        }
    }
}
