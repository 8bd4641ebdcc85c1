/*
 * Lets the user give a budget item a month-by-month seasonal pattern and writes it back to the
 * item's detail row when Update is pressed. Load puts twelve weights into row 0 of a grid and
 * calls CalcWeights. CalcWeights sums the weights and calls UpdateTotal, which keeps the rate,
 * monthly average and annual boxes in line for whichever radio option is fixed. It then fills row
 * 1 with amounts and redraws the graph. Grid edits set IsUpdating and text-box edits set
 * IsChanged, so recalculation runs only after a real edit. btnOK_Click uses IsChanged to decide
 * whether to call ChangeSeasons with a derived change factor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BudgetBusiness;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace BudgetInterface
{
    public class FrmSeasons : Form
    {
        // This form allows user to enter/change a budget item's seasonal pattern of budgetted amounts
        // When form is called a BudDS.ScheduleDetailRow is passed in, and
        // changed if OK button is pressed

        // Variables Passed From Calling Function
        //
        // DetailRow : A budget item 
        // PaymentType : The payment type this belongs to

        // Variables Returned To Calling Variable
        //
        // AverageMonthAmount : The average monthly amount
        // ChangeFactor : Factor by which transaction amount has been changed 
        //
        // Note we return the DetailsRow so that all changes can be made from within
        // this routine. We still have ability to test whether data are changed.
        // Note this returns Yes to calling routine when planned payments are to be regenerated.

        BudDS.ScheduleDetailRow DetailRow;
        /// <summary>
        /// Kept so that the displayed totals and the returned average can be multiplied by
        /// BudDS.Sign for this payment type.
        /// </summary>
        EPaymentType PaymentType;
        /// <summary>
        /// Stays 1.0 unless Update finds a changed annual total, and becomes 0 when the old total
        /// was zero.
        /// </summary>
        public double ChangeFactor = 1.0;
        public double AverageMonthAmount;
        /// <summary>
        /// Per-month amounts rebuilt by each CalcWeights call; they fill row 1 and are the graph's
        /// data series.
        /// </summary>
        double[] Amounts;
        /// <summary>
        /// Abbreviated month names, used both as grid column headers and as graph labels.
        /// </summary>
        string[] months;
        /// <summary>
        /// Only when this is set does btnOK_Click write anything back to DetailRow.
        /// </summary>
        bool IsChanged;
        FrmMain MainForm;
        BudDS CurrentDS;
        /// <summary>
        /// Set by grdSeasons_CellValueChanged and cleared by grdSeasons_CellValidated, so that
        /// leaving a cell recalculates only after its value changed.
        /// </summary>
        bool IsUpdating;

        public event EventHandler UpdateDisable;
        public event EventHandler UpdateEnable;

        public FrmSeasons(BudDS.ScheduleDetailRow sd, EPaymentType pt, FrmMain MainForm)
        {
            // Called When User Selects Seasonal Variations Option
            InitializeComponent();

            DetailRow = sd;
            // The dataset is reached through the row's own table, so the form works on whichever
            // BudDS owns the row.
            CurrentDS = (BudDS)sd.Table.DataSet;
            lblrate.Text = CurrentDS.Currency + " per #";
            lblAvg.Text = "Average " + CurrentDS.Currency + " per Month";
            lbl.Text = sd.CategoryRow.Category;
            PaymentType = pt;

            this.MainForm = MainForm;

            optFixPeriod.Checked = sd.SeasonalFixed;
            optFixItem.Checked = !sd.SeasonalFixed;

            // The checkbox keeps its designer default of checked even when hidden here, so the
            // dialog still returns Yes.
            cbxRegenerate.Visible = CurrentDS.CanRegen;

            label3.Text = label3.Text.Replace("amounts", CurrentDS.Currency + " amounts");
            lblYear.Text = CurrentDS.Currency + " per Year";
            btnVsHistory.Visible = CurrentDS.HistoryMode;
        }

        #region Events
        private void FrmSeasons_Load(object sender, EventArgs e)
        {
            // Called when form is loaded
            BudDS ds = (BudDS)DetailRow.Table.DataSet;
            // Example: 250 per period on a schedule with 4 periods a year gives 1000, which shows
            // as 83.333 per month and 1,000 per year, each multiplied by BudDS.Sign.
            double AnnualAmount = DetailRow.Amount * DetailRow.ScheduleRow.nPeriodsPerYear;

            txtPerPeriod.Text = (AnnualAmount * BudDS.Sign(PaymentType) / 12.0).ToString("#,##0.###");
            txtAnnual.Text = (AnnualAmount * BudDS.Sign(PaymentType)).ToString("#,##0.##");

            grdSeasons.Columns.Add("Month", "Month");
            grdSeasons.Columns[0].Width = 40;
            grdSeasons.Columns[0].ReadOnly = true;
            grdSeasons.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            months = new string[12];
            for (int i = 0; i < 12; i++)
            {
                // "1/1/00" is 1 January whether the culture reads day or month first, so
                // AddMonths(i) gives month i+1 and its name follows the current culture.
                string month = DateTime.Parse("1/1/00").AddMonths(i).ToString("MMM");
                months[i] = month;
                grdSeasons.Columns.Add("M"+i.ToString(), month);
                grdSeasons.Columns[i + 1].Width = 61;
                grdSeasons.Columns[i+1].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // make two rows - 0 = input data (taken from existing figures)
            // 1 = fixed price for item which is calculated
            grdSeasons.Rows.Add();
            // Row 0 holds the editable weights, shown bold under a "#" label. Row 1 is made
            // read-only and holds the currency amounts.
            grdSeasons.Rows[0].Cells[0].Value = "#";
            grdSeasons.Rows[0].DefaultCellStyle.Font = new Font(grdSeasons.DefaultCellStyle.Font, FontStyle.Bold);
            grdSeasons.Rows.Add();
            grdSeasons.Rows[1].Cells[0].Value = ds.Currency;
            grdSeasons.Rows[1].DefaultCellStyle.Format = "#0.00";
            grdSeasons.Rows[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grdSeasons.Rows[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grdSeasons.Rows[1].ReadOnly = true;
            grdSeasons.RowHeadersVisible = false;

            // take existing figures
            for (int i = 0; i < 12; i++)
            {
                // A non-seasonal item starts with a weight of 1 in every month, which is an even
                // spread.
                if (DetailRow.IsSeasonal)
                    grdSeasons.Rows[0].Cells[i + 1].Value = DetailRow["M" + (i + 1).ToString()];
                else
                    grdSeasons.Rows[0].Cells[i + 1].Value = "1";
            }

            CalcWeights();
            // The grid writes above raise CellValueChanged and set IsUpdating, so it is cleared
            // here. Otherwise the first cell the user leaves would recalculate for no reason.
            IsUpdating = false;
        }
        /// <summary>
        /// Returns nothing. It works by writing the three text boxes and AverageMonthAmount, which
        /// CalcWeights then uses for the per-month amounts.
        /// </summary>
        private void UpdateTotal(float TotalItems)
        {
            // Called by CalcWeights to update total of all fixed month figures
            // We may be changing the fixed month values, or the fixed annual value 
            // example we have 1(January), 2(Feb), 1(Mar) through 12(Dec).  Units will add to 93.
            // If fixed total = $930 then we set fixed period at $10, therefore Feb = $20, others $10
            // if fixed period = $10, the fixed total = 93 * $10 = 930

            // if change in fixed annual happens then change in all other three values
            // if change in fixed period then change in other two

            // get fixed value - either total (fixed period) or per item (fixed total)
            // example Let sum of 12 month units be TotalItems
            // TotalItems may be zero, but amount may be positive
            double Amount = 0;

            // If the box cannot be parsed, Amount stays 0, which leads to the fallback below.
            try { Amount = double.Parse(txtPerPeriod.Text); }
            catch { }

            double PerItem = 0;
            // Example: an average of 100 per month and weights summing to 15 give 100*12/15 = 80
            // per unit of weight.
            if (TotalItems != 0 && Amount != 0) PerItem = Amount * 12 / TotalItems;
            else
            {
                // With no weights or no amount, a rate cannot be derived from the total. The rate
                // therefore becomes 1 and the fixed-rate option is selected, so the totals are
                // then built from the weights.
                DetailRow.SeasonalFixed = true;
                optFixItem.Checked = true;
                PerItem = 1;
            }

            if (optFixPeriod.Checked)
            {
                // period fixed - calculate as items vary
                // Seasonal Amounts : || 1 | 2 | 3 | 4 | 5 |
                //   sum = 15 therefore 12*$1000/15 = $800 per item.

                txtPerPeriod.Text = Amount.ToString("#,##0.###");  // new totals for label
                txtAnnual.Text = (Amount * 12).ToString("#,##0.##");
                txtPerItem.Text = PerItem.ToString("#,##0.###");
                // Multiplied by the sign again because the box holds the sign-adjusted figure
                // written on load.
                AverageMonthAmount = BudDS.Sign(PaymentType) * Amount;
            }
            else
            {
                // Total per Item Fixed
                // read fixed item in case it has been changed

                try { PerItem = double.Parse(txtPerItem.Text); }
                catch
                {
                    // An unparsable rate is replaced by the value derived above and counts as a
                    // change.
                    txtPerItem.Text = PerItem.ToString("#,##0.###");
                    IsChanged = true;
                }

                // calculate the Totals 
                txtPerPeriod.Text = ((TotalItems * PerItem) / 12.0).ToString("#,##0.###");
                // Example: weights summing to 15 at a rate of 80 give 1,200 a year and 100 a
                // month.
                txtAnnual.Text = (TotalItems * PerItem).ToString("#,##0.##");
                AverageMonthAmount = BudDS.Sign(PaymentType) * TotalItems * PerItem / 12.0;
            }
        }
        #endregion

        #region Calculations and Updating
        /// <summary>
        /// Must run after any weight or total edit. UpdateTotal is called before the amount loop
        /// because that loop reads the AverageMonthAmount it sets.
        /// </summary>
        private void CalcWeights()
        {
            // Called when a value in grid is updated to
            // Calculate Weights

            //row(0)=weights, row(1)=Amounts

            float PartSum = 0;
            Control CurrentControl;

            // Get Current Control To Return Focus
            CurrentControl = this.ActiveControl;

            Amounts = new double[12];

            // Sum Amounts
            for (int i = 0; i < 12; i++)
            {
                // A blank or non-numeric cell throws, either in ToString on null or in Parse. The
                // cell is then reset to 0 and adds nothing to the sum.
                try { PartSum = PartSum + float.Parse(grdSeasons.Rows[0].Cells[i + 1].Value.ToString()); }
                catch { grdSeasons.Rows[0].Cells[i + 1].Value = 0; }
            }

            UpdateTotal(PartSum);

            for (int i = 0; i < 12; i++)
            {
                // With all weights zero, row 1 shows zeros and Amounts stays as a fresh all-zero
                // array for the graph.
                if (PartSum == 0) grdSeasons.Rows[1].Cells[i + 1].Value = 0;
                else
                {
                    // Each month gets its share of the annual total. Example: a weight of 2 out of
                    // 15 with an average of 100 gives 2/15*1200 = 160, times the sign factors.
                    Amounts[i] = float.Parse(grdSeasons.Rows[0].Cells[i + 1].Value.ToString()) / PartSum * AverageMonthAmount * 12 * BudDS.Sign(PaymentType);
                    grdSeasons.Rows[1].Cells[i + 1].Value = Amounts[i];
                }
            }

            UpdateGraph();

            // Return Focus To Current Control
            try { CurrentControl.Focus(); }
            catch { }

        }
        private void UpdateGraph()
        {
            BudDS ds = (BudDS)DetailRow.Table.DataSet;
            string Currency = ds.CurrentSettings.Currency;
            // Amounts is the only data series passed, and panel1 is the host. The control returned
            // through the out parameter is then restyled to hide the legend and the x axis.
            Graphs.GraphActualvsBudgetted(ds, months, "", null, false, Amounts,
                    double.MinValue, "", null, "",
                    Currency, true, panel1, out ZedGraphControl Graph, DateTime.Today, ds.CurrentSettings.Currency, false);
            Graph.GraphPane.Legend.IsVisible = false;
            Graph.GraphPane.XAxis.IsVisible = false;

            Graph.PointDateFormat = "M";
        }
        #endregion

        #region Button events

        /// <summary>
        /// This event fires whenever a cell loses focus. The IsUpdating check skips recalculation
        /// unless CellValueChanged has fired since the last one.
        /// </summary>
        private void grdSeasons_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // called after cell content changed and is deactivated
            try
            {
                if (!IsUpdating) return;
            }
            catch { }


            IsChanged = true;
            IsUpdating = false;
            CalcWeights();
            IsUpdating = false;
        }

        /// <summary>
        /// An unparsable rate becomes "0" before recalculation. Validating has already let through
        /// only blank text, text accepted by Utils.CheckCalc, or a float.
        /// </summary>
        private void txtPerItem_Validated(object sender, EventArgs e)
        {
            // Called when Focus Leaves txtPerItem
            try
            {
                double.Parse(txtPerItem.Text);
            }
            catch
            {
                txtPerItem.Text = "0";
            }

            CalcWeights();
        }

        private void txtItem_TextChanged(object sender, EventArgs e)
        {
            // Called when txtPerItem is changed
            // We only care if has been changed by user so don't act when clearing field
            if (this.ActiveControl == txtPerItem)
            {
                // Typing a rate switches to fixed-rate mode, so the next UpdateTotal reads the
                // rate instead of deriving it.
                optFixItem.Checked = true;
                IsChanged = true;
            }
        }

        private void txtPerPeriod_Validated(object sender, EventArgs e)
        {
            // Called when Focus Leaves txtPerPeriod
            try
            {
                double.Parse(txtPerPeriod.Text);
            }
            catch
            {
                txtPerPeriod.Text = "0";
            }
            CalcWeights();
        }

        private void txtPerPeriod_TextChanged(object sender, EventArgs e)
        {
            // Called when txtPerPeriod is changed
            // We only care if has been changed by user so don't act when clearing field
            if (this.ActiveControl == txtPerPeriod)
            {
                // Typing a monthly average switches to fixed-amount mode, so the rate is derived
                // from the average.
                optFixPeriod.Checked = true;
                IsChanged = true;
            }
        }

        private void optFixItem_CheckedChanged(object sender, EventArgs e)
        {
            // Just called when selected so we can find out if something has changed
            if (this.ActiveControl == optFixItem || this.ActiveControl == optFixPeriod) IsChanged = true;

        }

        private void btnOK_Click(object sender, EventArgs e)
        {

            // Mono raises CellValidated before it stores the cell's value (.NET after), so the last
            // value typed may still be waiting for its recalculation.
            if (IsUpdating) grdSeasons_CellValidated(grdSeasons, null);
            if (IsChanged) // don't change anything if not changed
            {
                float[] Seasons = new float[12];
                float Weights = 0;
                for (int i = 0; i < 12; i++)
                {
                    // Each weight cell holds a number at this point, because CalcWeights replaces
                    // unparsable cells with 0.
                    Seasons[i] = float.Parse(grdSeasons.Rows[0].Cells[i + 1].Value.ToString());
                    Weights = Weights + Seasons[i];
                }
                double NewAnnual = 0;
                try
                {
                    // This is the monthly average as displayed, so it already carries the sign
                    // factor.
                    NewAnnual = double.Parse(txtPerPeriod.Text) * 12;
                }
                catch { }

                double OldAnnual = DetailRow.Amount * DetailRow.ScheduleRow.nPeriodsPerYear;

                // adjust sign for the payment type
                OldAnnual *= BudDS.Sign(PaymentType);

                // Example: 250 quarterly is 1000 a year; a new average of 100 a month is 1200, so
                // ChangeFactor = 1.2.
                if (OldAnnual != 0 && OldAnnual != NewAnnual) ChangeFactor = NewAnnual / OldAnnual;
                if  (OldAnnual == 0) ChangeFactor = 0;

                DetailRow.ChangeSeasons(Seasons, ChangeFactor, AverageMonthAmount, optFixPeriod.Checked);
            }

            // The result depends only on the regenerate box, not on whether anything was changed.
            if (cbxRegenerate.Checked) DialogResult = DialogResult.Yes; else DialogResult = DialogResult.No;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel Form
            Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Called When User Clears All Values
            for (int i = 0; i < 12; i++)
            {
                // With every weight at zero, CalcWeights sees a sum of 0, so UpdateTotal switches
                // to fixed-rate mode with a rate of 1.
                grdSeasons.Rows[0].Cells[i + 1].Value = "0";
            }
            IsChanged = true;
            CalcWeights();
        }
        #endregion

        private void FrmSeasons_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Also reached from the help picture box through OnHelpRequested.
            MainForm.ProvideHelp("Seasons");
        }

        private void txtPerPeriod_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Blank text passes here, and the Validated handler then turns it into "0". Text that
            // Utils.CheckCalc accepts also passes. Anything else must parse as a float, or focus
            // stays in the box.
            if (txtPerPeriod.Text == "") return;
            if (Utils.CheckCalc(txtPerPeriod)) return;
            if (!float.TryParse(txtPerPeriod.Text, out float amount)) e.Cancel = true;

        }

        private void txtPerItem_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtPerItem.Text == "") return;
            if (Utils.CheckCalc(txtPerItem)) return;
            if (!float.TryParse(txtPerItem.Text, out float amount)) e.Cancel = true;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            OnHelpRequested(new HelpEventArgs(new Point()));
        }

        private void pnlTotal_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Editing the annual figure fixes the amount, just as editing the monthly average does.
        /// </summary>
        private void txtAnnual_TextChanged(object sender, EventArgs e)
        {
            // Called when txtAnnual is changed
            // We only care if has been changed by user so don't act when clearing field
            if (this.ActiveControl == txtAnnual)
            {
                optFixPeriod.Checked = true;
                IsChanged = true;
            }
        }

        private void txtAnnual_Validated(object sender, EventArgs e)
        {
            // Called when txtAnnual has focus leave it
            // Update per period box
            double annual = 0;
            try
            {
                annual = double.Parse(txtAnnual.Text);
                // Only the monthly box feeds UpdateTotal, so the annual figure is turned into it
                // before recalculation. Both boxes use "#,##0" grouping, and double.Parse accepts
                // thousands separators by default.
                txtPerPeriod.Text = (annual / 12).ToString("#,##0.##");
            }
            catch
            {
                txtAnnual.Text = "0";
            }
            CalcWeights();
        }

        private void txtAnnual_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtAnnual.Text == "") return;
            if (Utils.CheckCalc(txtAnnual)) return;
            if (!float.TryParse(txtAnnual.Text, out float amount)) e.Cancel = true;
        }

        private void btnVsHistory_Click(object sender, EventArgs e)
        {
            // Update the grid from actual cost data

            try
            {
                // get range of dates for past year
                DateTime dt = CurrentDS.CurrentSettings.TrackToDateTemp;  // always this
                // Moves back to the first day of the tracking month. Example: the 17th becomes the
                // 1st.
                dt = dt.AddDays(-dt.Day + 1);  // start of mnth
                List<DateTime> dts = new List<DateTime>();
                // Builds 13 month starts, from one year before that month up to the month itself.
                // These are the boundaries of 12 monthly periods.
                DateTime dt1 = dt.AddYears(-1); 
                while (dts.Count < 13)
                {
                    // add the start of each month
                    dts.Add(dt1);
                    dt1 = dt1.AddMonths(1);
                }
                DateRange dr = new DateRange(dts, EPeriodicity.Monthly, 12); // range for last 12 months
                int FirstMonth = 1;
                Reporting.CalcCompareTotals(CurrentDS, DetailRow.CategoryRow, dr,
                    EDataType.Actual, out float[] dTotalActual, EDataType.BudgettedY1, out float[] dTotalBudget, ref FirstMonth,0, EPeriodicity.Monthly);

                string extraMessage = "";
                if (!CurrentDS.CurrentSettings.IsFirstDataDateNull())
                {
                    // Warns when data begins later than the day before the window starts, because
                    // the year of history is then incomplete.
                    if (CurrentDS.CurrentSettings.FirstDataDate > dt.AddYears(-1).AddDays(-1))
                        extraMessage = "The First Data date is " + CurrentDS.CurrentSettings.FirstDataDate.ToString(BudDS.DateFormat) + "\n";
                }


                string s = extraMessage;
                s += "Do you want to set the seasons from actual payments (at their due dates) over " + dr.DescribeDateRange("", "");
                s += "?\n\nYou may need to smooth the results and adjust for known price changes.";
                // Choosing Cancel leaves the grid untouched.
                if (MessageBox.Show(s, "Seasons from History", MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;

                float[] Seasons = new float[12];
                float Weights = 0;
                float ActSum = 0;
                for (int i = 0; i < 12; i++)
                {
                    Seasons[i] = float.Parse(grdSeasons.Rows[0].Cells[i + 1].Value.ToString());
                    Weights += Seasons[i];
                    ActSum += dTotalActual[i];
                }
                // A zero total would make the rescaling below divide by zero, so the grid is left
                // as it is.
                if (ActSum == 0)
                {
                    MessageBox.Show("Cannot set seasons from actual payments because the total is zero during " + dr.DescribeDateRange("", ""), "Seasons from History",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // set the seasons
                for (int i = 0; i < 12; i++)
                {
                    // Maps calendar column i to the index of that month in the window, which
                    // starts at dts[0]. Example: a window starting in March puts January at
                    // (0-3+13) mod 12 = 10.
                    Math.DivRem(i - dts[0].Month + 13, 12, out int m);
                    // Rescales so the new weights keep the old weight sum. Example: old weights of
                    // twelve 1s, a total of 2400 and a month with 400 give 400*12/2400 = 2. If the
                    // old weights sum to zero, every new weight is zero.
                    grdSeasons.Rows[0].Cells[i + 1].Value = (dTotalActual[m] * Weights / ActSum).ToString("#,##0.00");
                }
                CalcWeights();

            }
            catch { }
        }

        private void txtPerItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus on, which fires Validating and Validated and so recalculates, just
            // as Tab does.
            if (e.KeyCode == Keys.Enter) SelectNextControl(txtPerItem, true, true, true, true);
        }

        private void txtPerPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) SelectNextControl(txtPerPeriod, true, true, true, true);
        }

        private void txtAnnual_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) SelectNextControl(txtAnnual, true, true, true, true);
        }

        private void grdSeasons_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // This also fires for programmatic writes, including the row 1 amounts written by
            // CalcWeights. The next CellValidated clears the flag again.
            IsUpdating = true;
        }

        private void grdSeasons_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Navigation and editing keys such as PageUp (Prior), PageDown (Next), Delete and
                // Enter pass without comment.
                switch (e.KeyCode)
                {
                    case Keys.RButton:
                    case Keys.MButton:
                    case Keys.Tab:
                    case Keys.Left:
                    case Keys.Right:
                    case Keys.Home:
                    case Keys.Prior:
                    case Keys.Next:
                    case Keys.Escape:
                    case Keys.Delete:
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Return:
                        {
                            return; // allow navigation
                        }
                    default: break; // block most characters
                }
                if (e.Control || e.Shift || e.Alt) return; // allow shortcuts 
                // Other keys pressed in the read-only amounts row show a reminder; in the weights
                // row they pass.
                if (grdSeasons.CurrentRow.Index == 1) MessageBox.Show("Only the # numbers in the first row can be entered.",
                    "Seasons", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch { }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each text box has a Validating check that can hold focus, then a Validated
        /// recalculation. The grid's CellValueChanged and CellValidated pair drives IsUpdating.
        /// optFixPeriod starts checked, but the constructor replaces that from the row's
        /// SeasonalFixed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSeasons));
            this.grdSeasons = new DataGridView();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.btnClear = new Button();
            this.pnlTotal = new Panel();
            this.lblYear = new Label();
            this.txtAnnual = new TextBox();
            this.txtPerItem = new TextBox();
            this.optFixItem = new RadioButton();
            this.optFixPeriod = new RadioButton();
            this.lblrate = new Label();
            this.lblAvg = new Label();
            this.txtPerPeriod = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.lbl = new Label();
            this.cbxRegenerate = new CheckBox();
            this.toolTip1 = new ToolTip(this.components);
            this.pictureBox1 = new PictureBox();
            this.btnVsHistory = new Button();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.grdSeasons)).BeginInit();
            this.pnlTotal.SuspendLayout();
            this.label5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdSeasons
            // 
            this.grdSeasons.AllowUserToAddRows = false;
            this.grdSeasons.BackgroundColor = SystemColors.Control;
            this.grdSeasons.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.grdSeasons.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdSeasons.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.grdSeasons.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdSeasons.Dock = DockStyle.Fill;
            this.grdSeasons.EditMode = DataGridViewEditMode.EditOnEnter;
            this.grdSeasons.Location = new Point(0, 176);
            this.grdSeasons.Name = "grdSeasons";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.grdSeasons.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdSeasons.RowHeadersWidth = 10;
            this.grdSeasons.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdSeasons.Size = new Size(782, 79);
            this.grdSeasons.TabIndex = 0;
            this.grdSeasons.CellValidated += new DataGridViewCellEventHandler(this.grdSeasons_CellValidated);
            this.grdSeasons.CellValueChanged += new DataGridViewCellEventHandler(this.grdSeasons_CellValueChanged);
            this.grdSeasons.KeyDown += new KeyEventHandler(this.grdSeasons_KeyDown);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(699, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(68, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Cancel changes to seasons for this budget item");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.BackColor = SystemColors.GradientActiveCaption;
            this.btnOK.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(625, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(68, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "&Update";
            this.toolTip1.SetToolTip(this.btnOK, "Update seasons for this budget item");
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnClear.Location = new Point(433, 7);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(68, 23);
            this.btnClear.TabIndex = 3;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "C&lear";
            this.toolTip1.SetToolTip(this.btnClear, "Clear seasons for this budget item");
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // pnlTotal
            // 
            this.pnlTotal.Controls.Add(this.lblYear);
            this.pnlTotal.Controls.Add(this.txtAnnual);
            this.pnlTotal.Controls.Add(this.txtPerItem);
            this.pnlTotal.Controls.Add(this.optFixItem);
            this.pnlTotal.Controls.Add(this.optFixPeriod);
            this.pnlTotal.Controls.Add(this.lblrate);
            this.pnlTotal.Controls.Add(this.lblAvg);
            this.pnlTotal.Controls.Add(this.txtPerPeriod);
            this.pnlTotal.Dock = DockStyle.Top;
            this.pnlTotal.Location = new Point(0, 24);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new Size(782, 34);
            this.pnlTotal.TabIndex = 11;
            this.pnlTotal.Paint += new PaintEventHandler(this.pnlTotal_Paint);
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new Point(597, 10);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new Size(46, 13);
            this.lblYear.TabIndex = 13;
            this.lblYear.Text = "$ / Year";
            // 
            // txtAnnual
            // 
            this.txtAnnual.Location = new Point(658, 6);
            this.txtAnnual.Name = "txtAnnual";
            this.txtAnnual.Size = new Size(75, 20);
            this.txtAnnual.TabIndex = 12;
            this.toolTip1.SetToolTip(this.txtAnnual, "Average budget amount per month over whole year");
            this.txtAnnual.TextChanged += new EventHandler(this.txtAnnual_TextChanged);
            this.txtAnnual.KeyDown += new KeyEventHandler(this.txtAnnual_KeyDown);
            this.txtAnnual.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnnual_Validating);
            this.txtAnnual.Validated += new EventHandler(this.txtAnnual_Validated);
            // 
            // txtPerItem
            // 
            this.txtPerItem.Location = new Point(152, 6);
            this.txtPerItem.Name = "txtPerItem";
            this.txtPerItem.Size = new Size(75, 20);
            this.txtPerItem.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtPerItem, "Amount that # is multiplied by to get monthly amount");
            this.txtPerItem.TextChanged += new EventHandler(this.txtItem_TextChanged);
            this.txtPerItem.KeyDown += new KeyEventHandler(this.txtPerItem_KeyDown);
            this.txtPerItem.Validating += new System.ComponentModel.CancelEventHandler(this.txtPerItem_Validating);
            this.txtPerItem.Validated += new EventHandler(this.txtPerItem_Validated);
            // 
            // optFixItem
            // 
            this.optFixItem.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.optFixItem.AutoSize = true;
            this.optFixItem.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.optFixItem.Location = new Point(11, 8);
            this.optFixItem.Name = "optFixItem";
            this.optFixItem.Size = new Size(90, 17);
            this.optFixItem.TabIndex = 2;
            this.optFixItem.Text = "Fixed &Rate ";
            this.optFixItem.UseVisualStyleBackColor = true;
            this.optFixItem.CheckedChanged += new EventHandler(this.optFixItem_CheckedChanged);
            // 
            // optFixPeriod
            // 
            this.optFixPeriod.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.optFixPeriod.AutoSize = true;
            this.optFixPeriod.Checked = true;
            this.optFixPeriod.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.optFixPeriod.Location = new Point(284, 8);
            this.optFixPeriod.Name = "optFixPeriod";
            this.optFixPeriod.Size = new Size(105, 17);
            this.optFixPeriod.TabIndex = 0;
            this.optFixPeriod.TabStop = true;
            this.optFixPeriod.Text = "Fixed &Amount ";
            this.optFixPeriod.UseVisualStyleBackColor = true;
            // 
            // lblrate
            // 
            this.lblrate.AutoSize = true;
            this.lblrate.Location = new Point(101, 10);
            this.lblrate.Name = "lblrate";
            this.lblrate.Size = new Size(41, 13);
            this.lblrate.TabIndex = 11;
            this.lblrate.Text = "$ per #";
            this.toolTip1.SetToolTip(this.lblrate, "Amount that # is multiplied by to get monthly amount");
            // 
            // lblAvg
            // 
            this.lblAvg.AutoSize = true;
            this.lblAvg.Location = new Point(393, 10);
            this.lblAvg.Name = "lblAvg";
            this.lblAvg.Size = new Size(94, 13);
            this.lblAvg.TabIndex = 9;
            this.lblAvg.Text = "Average $ per mth";
            // 
            // txtPerPeriod
            // 
            this.txtPerPeriod.Location = new Point(500, 6);
            this.txtPerPeriod.Name = "txtPerPeriod";
            this.txtPerPeriod.Size = new Size(75, 20);
            this.txtPerPeriod.TabIndex = 2;
            this.toolTip1.SetToolTip(this.txtPerPeriod, "Average budget amount per month over whole year");
            this.txtPerPeriod.TextChanged += new EventHandler(this.txtPerPeriod_TextChanged);
            this.txtPerPeriod.KeyDown += new KeyEventHandler(this.txtPerPeriod_KeyDown);
            this.txtPerPeriod.Validating += new System.ComponentModel.CancelEventHandler(this.txtPerPeriod_Validating);
            this.txtPerPeriod.Validated += new EventHandler(this.txtPerPeriod_Validated);
            // 
            // label3
            // 
            this.label3.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(3, 12);
            this.label3.Name = "label3";
            this.label3.Size = new Size(363, 25);
            this.label3.TabIndex = 12;
            this.label3.Text = "Enter # for each month then monthly amounts will be calculated.\r\n";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(221, 43);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0, 13);
            this.label4.TabIndex = 55;
            // 
            // label5
            // 
            this.label5.BackColor = Color.Maroon;
            this.label5.Controls.Add(this.lbl);
            this.label5.Dock = DockStyle.Top;
            this.label5.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)), true);
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(782, 24);
            this.label5.TabIndex = 68;
            this.label5.Text = "Vary payment amounts by month of year\r\n";
            // 
            // lbl
            // 
            this.lbl.BackColor = SystemColors.Window;
            this.lbl.Dock = DockStyle.Right;
            this.lbl.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbl.ForeColor = Color.Maroon;
            this.lbl.Location = new Point(319, 0);
            this.lbl.Name = "lbl";
            this.lbl.Size = new Size(463, 24);
            this.lbl.TabIndex = 70;
            this.lbl.TextAlign = ContentAlignment.TopCenter;
            // 
            // cbxRegenerate
            // 
            this.cbxRegenerate.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.cbxRegenerate.CheckAlign = ContentAlignment.TopLeft;
            this.cbxRegenerate.Checked = true;
            this.cbxRegenerate.CheckState = CheckState.Checked;
            this.cbxRegenerate.Image = global::BudgetInterface.Properties.Resources.spanner2;
            this.cbxRegenerate.ImageAlign = ContentAlignment.MiddleLeft;
            this.cbxRegenerate.Location = new Point(524, 8);
            this.cbxRegenerate.Name = "cbxRegenerate";
            this.cbxRegenerate.Size = new Size(95, 23);
            this.cbxRegenerate.TabIndex = 69;
            this.cbxRegenerate.TabStop = false;
            this.cbxRegenerate.Text = "Regenerate";
            this.cbxRegenerate.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.cbxRegenerate, "Whether to regenerate planned payments as edit form is closed");
            this.cbxRegenerate.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pictureBox1.BackColor = Color.White;
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(761, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(18, 20);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 71;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "Help");
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // btnVsHistory
            // 
            this.btnVsHistory.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnVsHistory.Location = new Point(348, 7);
            this.btnVsHistory.Name = "btnVsHistory";
            this.btnVsHistory.Size = new Size(79, 23);
            this.btnVsHistory.TabIndex = 70;
            this.btnVsHistory.TabStop = false;
            this.btnVsHistory.Text = "From History";
            this.toolTip1.SetToolTip(this.btnVsHistory, "Set the seasons from actual payments");
            this.btnVsHistory.UseVisualStyleBackColor = true;
            this.btnVsHistory.Click += new EventHandler(this.btnVsHistory_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 58);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(10, 0, 0, 0);
            this.panel1.Size = new Size(782, 118);
            this.panel1.TabIndex = 72;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnVsHistory);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cbxRegenerate);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 255);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(782, 33);
            this.panel2.TabIndex = 73;
            // 
            // FrmSeasons
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(782, 288);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.grdSeasons);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlTotal);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSeasons";
            this.ShowInTaskbar = false;
            this.Text = "Seasons";
            this.Load += new EventHandler(this.FrmSeasons_Load);
            this.HelpRequested += new HelpEventHandler(this.FrmSeasons_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.grdSeasons)).EndInit();
            this.pnlTotal.ResumeLayout(false);
            this.pnlTotal.PerformLayout();
            this.label5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DataGridView grdSeasons;
        private Button btnCancel;
        private Button btnOK;
        private Button btnClear;
        private Panel pnlTotal;
        private RadioButton optFixItem;
        private RadioButton optFixPeriod;
        private TextBox txtPerItem;
        private Label lblrate;
        private TextBox txtPerPeriod;
        private Label lblAvg;
        private Label label3;
        private Label label4;
        private Label label5;
        private CheckBox cbxRegenerate;
        private ToolTip toolTip1;
        private Label lbl;
        private PictureBox pictureBox1;
        private Panel panel1;
        private Panel panel2;
        private Label lblYear;
        private TextBox txtAnnual;
        private Button btnVsHistory;
    }
}
