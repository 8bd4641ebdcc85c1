/*
 * Shows a budget's position as a short summary grid (net budget, future spending, future balance
 * change, balance sheet and, when history exists, history spending) above a ShowResults control
 * that lists payments of interest and account status. SetData must run first: on its first call it
 * subscribes to the dataset's transaction and schedule change events, then it builds the title
 * from the future and history date ranges, registers filtered lists on res and fills the grid
 * through Updatestatus. After that, each change event reruns Updatestatus and res.ShowData.
 * Printing captures either the top panel or the whole print panel into a bitmap, which the
 * preview's PrintPage handler draws. The Details checkbox, the Hide button and the window state
 * together decide whether the detail panels show and how tall the form is.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using BudgetBusiness;

namespace BudgetInterface{
    public partial class FrmSituation : Form{        
    
        /// <summary>
        /// Set by SetData and null until then, which cbxRemind_CheckedChanged uses to ignore
        /// changes made during setup; it also supplies report commands, page and printer settings
        /// and the preview dialog.
        /// </summary>
        BudgetInterface.FrmMain MainForm;
        /// <summary>
        /// Filled by GetPrintArea and drawn by Doc_PrintPage, so a capture has to happen before a
        /// page is rendered.
        /// </summary>
        Bitmap memoryimage;                        
        /// <summary>
        /// Future date range from SetData; Updatestatus passes it by ref to several Utils calls and
        /// also uses it for the month count and the open and close balance dates.
        /// </summary>
        DateRange dr;

        /// <summary>
        /// One shared style with the expense colour as foreground, assigned to the amount and
        /// status cells of any row whose result comes out in that colour.
        /// </summary>
        DataGridViewCellStyle styHighlight;

        /// <summary>
        /// Appended to captions and amounts so the auto-sized columns leave a visible gap.
        /// </summary>
        string padding = "    ";

        /// <summary>
        /// Each Updatestatus run appends its captions here; nothing in this class removes them.
        /// </summary>
        List<string> tooltips = new List<string>();
        /// <summary>
        /// True only in history mode when a first data date exists and the track-to date is later
        /// than it; it chooses "Up-To-Date" over "Expected" wording and adds the History Spending
        /// row.
        /// </summary>
        bool HasHistory;
        /// <summary>
        /// Written by PrintSituation from the dialog answer and read by Print to pick which panel
        /// is captured.
        /// </summary>
        bool PrintKeysOnly;

        /// <summary>
        /// InitializeComponent creates an empty dataset for CurrentDS; nulling it marks the form as
        /// not yet bound, so the first SetData call subscribes the events and Dispose only
        /// unsubscribes after SetData has run.
        /// </summary>
        public FrmSituation(){
            InitializeComponent();

            this.styHighlight = new DataGridViewCellStyle();
            this.styHighlight.ForeColor = UI.ExpenseColor;
            this.CurrentDS = null;
        }
        
        /// <summary>
        /// Can run more than once on the same form (cbxRemind reruns it). WarnCash enables the cash
        /// threshold warnings, and SHowPayments false (or being outside history mode) collapses the
        /// detail panels.
        /// </summary>
        public void SetData(BudDS ds, FrmMain MainForm
            , bool ShowPayPeriod, bool WarnCash, bool SHowPayments ){
            // Set Remind Regular Payments checkbox before anything else
            this.cbxRemind.Checked = Properties.Settings.Default.RemindRegular;

            // Captured before CurrentDS is assigned, so it stays true for the whole first call and
            // false on every rerun.
            bool firstCall = this.CurrentDS == null;
            // Subscribing only while CurrentDS is still null keeps reruns from adding a second
            // handler, which would refresh both grids twice per change.
            if(this.CurrentDS == null) { // if not already set
                ds.Transaction.OnTransactionChanged += new EventHandler(Transaction_OnChanged);
                ds.Schedule.OnScheduleChanged += new BudDS.CategoryChangeEventHandler(this.Transaction_OnChanged);
            }
            this.CurrentDS = ds;
            this.MainForm = MainForm;

            // Left on while the form is open; FrmSituation_FormClosing turns it off again.
            ds.Account.RecalcAfterEdit = true;
            this.cbxShowSituation.Checked = Properties.Settings.Default.ShowSituationAtstart;
            // ShowResults control is not allowed to run calcs.
            // Instead both FrmSituation and ShowResults load from the same 
            //  source DAtaTable- so no extra work.

            // Assume a budget is current if in UpToDate mode with past AND future payments
            this.HasHistory = this.CurrentDS.HistoryMode
                && !this.CurrentDS.CurrentSettings.IsFirstDataDateNull()
                && this.CurrentDS.CurrentSettings.TrackToDateTemp > this.CurrentDS.CurrentSettings.FirstDataDate;

            dr = Utils.GetFutureDateRange(this.CurrentDS, true);

            // Calc number of years for future period for display and calcs.
            float years = (float)Math.Round((dr.EndDateExcl - dr.StartDate).Days / 365.25,1);
            // Future length in years, one decimal: 730 days gives 730/365.25 = 2.0. For monthly
            // periodicity the period count is used instead, so 18 periods gives 18/12 = 1.5.
            if( dr.Periodicity == EPeriodicity.Monthly){
                years = (float)Math.Round((decimal)dr.nPeriods / 12,1);
            }
            // History mode titles use the track-to date, or the day after it when there is no
            // history yet; otherwise the title uses the start of the future range.
            if (this.CurrentDS.HistoryMode) {
                if(HasHistory){
                    lblTitle.Text = "Situation based on Up-to-Date @" + this.CurrentDS.CurrentSettings.TrackToDateTemp.ToString(BudDS.DateFormat + " ddd");
                }else{
                    lblTitle.Text = "Situation based on Planning from " + this.CurrentDS.CurrentSettings.TrackToDateTemp.AddDays(1).ToString(BudDS.DateFormat + " ddd");
                }
                lblStartDate.Text = "*Future means since Track-To Date";
            } else {
                lblTitle.Text = "Situation @" + dr.StartDate.ToString(BudDS.DateFormat + " ddd");
                lblStartDate.Text = "*Future means from budget Start Date";
            }
            if (this.CurrentDS.HistoryMode) {   
                // The history length is worked out the same way as the future length and is shown
                // first, as "<<n years", ahead of the ">>n years" future figure.
                DateRange dr2 = Utils.GetHistoryDateRange(this.CurrentDS, false);
                float years2 = (float)Math.Round((dr2.EndDateExcl - dr2.StartDate).Days / 365.25, 1);
                if (dr2.Periodicity == EPeriodicity.Monthly) {
                    years2 = (float)Math.Round((decimal)dr2.nPeriods / 12, 1);
                }

                lblTitle.Text += "   <<" + years2.ToString("0.#") + " year";
                // The plural test rounds to whole years with Math.Round's default to-even rule:
                // 1.4 gives "1.4 year", 1.5 rounds to 2 and gives "1.5 years", 0.5 rounds to 0 and
                // gives "0.5 years".
                if (Math.Round(years2, 0) != 1) {
                    lblTitle.Text += "s";
                }
            } else {
                // Only on the first call, so reruns of SetData don't keep moving the label further
                // left.
                if (firstCall) lblName.Left -= 100; // There's a lot less text here
            }
            lblTitle.Text += "   >>" + years.ToString("0.#") + " year";
            if (Math.Round(years, 0) != 1) {
                lblTitle.Text += "s";
            }
            // Ampersands are doubled so the label shows them literally instead of treating them as
            // mnemonic prefixes.
            lblName.Text = this.CurrentDS.Name.Replace("&", "&&");

            // The account grid and its "Account Status" heading are shown only when multiple
            // accounts are allowed.
            res.ShowAccountGrid = BudgetInterface.Properties.Settings.Default.AllowMultipleAccounts;
            this.label2.Visible = BudgetInterface.Properties.Settings.Default.AllowMultipleAccounts;
            // Accounts are limited to AccountGroup 0 and types other than 'J'; the lists added
            // below all go into the same control.
            res.SetData(ds, false, "AccountGroup=0 AND AccountTypeID<>'J'", this.MainForm, true);

            DateTime earliestDate = this.CurrentDS.EarliestDate;
            string description = "Unconfirmed regular payments due by today. Summarised in the Arrears Report.\n"
                + "Regular payments which are not actually going to be made need to be manually deleted.";
            // Each AddData call registers a titled list, row filter, description and icon; the
            // earliest date is written as dd MMM yyyy inside the quoted filter literal.
            this.res.AddData("Overdue Regular Payments", " overdue and TranDate>='" + earliestDate.ToString("dd MMM yyyy") + "'"
                , false, EImportAction.Region, description, false, new ErrorProvider().Icon.ToBitmap());

            description = "Available and (if not up-to-date) expired amounts in Short Carry-over categories. Summarised in the Carry-Over Report.\n"
                + "Edit carry-over amounts and dates to what you plan to spend: once expired they will be deleted in Up-To-Date.";
            // Short carry-overs are category type 'P' rows dated from the earliest date up to
            // DateTime.Today.AddDays(1).
            this.res.AddData("Short Carry-overs", "IsCarryOver and CategoryTypeID='P' and " + BudDS.GetDateFilter(earliestDate, DateTime.Today.AddDays(1))
                , false, EImportAction.Region, description, false, true, UI.imageList.Images[6]);

            description = "Unspent or overspent Long Carry-overs. Summarised in the Carry-Over Report.\n"
                + "Edit carry-over amounts to what you plan to spend: accumulated amounts may be paused, they are not automatically deleted.";
            // Long carry-overs are type 'C' rows that have source 'L' or fall in the same date
            // window, and are neither confirmed nor imported.
            this.res.AddData("Long Carry-overs", "IsCarryOver and  CategoryTypeID='C' and (TranSourceID='L' OR " + BudDS.GetDateFilter(earliestDate, DateTime.Today.AddDays(1))
                + ") and not IsConfirmed and not IsImported"
                , false, EImportAction.Region, description, false, true, UI.imageList.Images[6]);

            description = "Payments that you need to arrange soon.\n(Mark budget items or payments as Reference=Remind if you want to be reminded when to arrange payment.)";
            // The description follows the RemindRegular setting, as the filters below do.
            if (Properties.Settings.Default.RemindRegular) {
                description = "Payments that you need to arrange soon, plus Regular payments.\n(Mark budget items or payments as Reference=Remind if you want to be reminded when to arrange payment.)";
            }
            { 
             // Days until the planning date, capped at 14: a planning date 5 days after today
             // gives (6 days) + 1 = 7, so the list is titled "Payment Reminders <=7 days".
             DateTime dt = (DateTime)this.CurrentDS.PlanningDate;
              int diff =  ((TimeSpan)(dt.AddDays(1.0) - DateTime.Today)).Days + 1;
              if (diff > 14) diff = 14;

              // Carry-overs and statuses 'C' and 'T' are left out; rows match when their date or
              // due date falls between today and today plus 14 days. With RemindRegular, regular
              // payments count as well as Reference='remind'.
              string extraDescription1
                  = " (Not IsCarryOver) and (NOT TranStatusID IN ('C','T'))  AND " + BudDS.GetDateorDueFilter(DateTime.Today, DateTime.Today.AddDays(14.0));
              if (Properties.Settings.Default.RemindRegular) {
                  extraDescription1 = "(Reference='remind' or IsRegular) and " + extraDescription1;
              } else {
                  extraDescription1 = "Reference='remind'  and " + extraDescription1;
              }
              this.res.AddData("Payment Reminders <=" + diff.ToString() + " days", extraDescription1
                  , false, EImportAction.Region, description, false, UI.imageList.Images[14]);


              // When the planning date is under two weeks away, a second list is added using the
              // date filter alone, titled with the gap, e.g. diff 7 gives "Forecast Payment
              // Reminders 7-14 days".
              if (diff < 14) {
                  description = "Payments that you need to arrange soon.\n(Mark budget items or payments as Reference=Remind if you want to be reminded when to arrange payment.)";
                  string extraDescription2 = " AND " + BudDS.GetDateFilter(DateTime.Today, DateTime.Today.AddDays(14.0));
                  if (Properties.Settings.Default.RemindRegular) {
                      extraDescription2 = "(Reference='remind' or IsRegular)" + extraDescription2;
                  } else {
                      // The leading space keeps the filter text separated from the prefix.
                      extraDescription2 = " Reference='remind'" + extraDescription2;
                  }
                  this.res.AddData("Forecast Payment Reminders " + diff.ToString() + "-14 days", extraDescription2
                      , true, EImportAction.Region, description, false, UI.imageList.Images[14]);
              }
            }
            description = "Payments you marked as needing to be fixed.\n Include a question mark ? in the description of any payments you want to fix later";
            // The LIKE pattern matches any description containing a question mark anywhere.
            this.res.AddData("Payments marked ?", "description like '%?%'"
                , false, EImportAction.Region, description, false, this.pctQuestion.InitialImage);

            // Runs after every AddData call so all registered lists are filled in one pass.
            res.ShowData();

            // Both panels follow the checkbox, which starts checked in the designer.
            this.res.pnlData.Visible = this.cbxDetails.Checked;
            this.res.pnlHeading.Visible = this.cbxDetails.Checked;

            // Cash warnings only happen in history mode when asked for; each Cash account whose
            // balance to date is over the threshold gets its own message box. Deleted rows are
            // skipped because reading their fields would throw.
            if (WarnCash && this.CurrentDS.HistoryMode) {
                foreach (BudDS.AccountRow accrow in this.CurrentDS.Account) {
                    if (accrow.RowState != DataRowState.Deleted
                    && accrow.AccountType == EAccountType.Cash && !accrow.IsBalanceToDateNull()
                    && accrow.BalanceToDate > this.CurrentDS.CurrentSettings.CashThreshold) {
                        MessageBox.Show("Cash account "
                            + accrow.Account + " has a balance of "
                            + this.CurrentDS.Currency + accrow.BalanceToDate.ToString("#,##0.00")
                            + " at the Track-To date, which is above the Cash Threshold.\n"
                            + "If this is not correct, add cash payments to explain what the remaining cash has been spent on."
                            , "Cash", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            // Needs dr, HasHistory and CurrentDS set above.
            Updatestatus();
            // this doesn't look right but it is- the initial state of cbxDetails is checked, to show results
            if (!this.CurrentDS.HistoryMode || !SHowPayments) {
                // The toggle goes through cbxDetails_CheckedChanged, which hides the panels,
                // relabels btnHide and resizes the form.
                HideDetails();
            }
            // Sets the height for the current checkbox state unless the form is maximized.
            ResizeMe();

            this.cbxShowSituation.Visible = true;
            this.cbxDetails.Focus();
        }


        /// <summary>
        /// Rebuilds the summary grid. Rows 0 to 2 are Budget, Future Spending and Future Change,
        /// filled by fixed index; Balance Sheet and the optional History Spending row go at
        /// Rows.Count. The columns hold the caption, a mini image, the amount text, the status and
        /// the notes. Utils fills the extras and cols arrays that drive the amount, status and
        /// highlight.
        /// </summary>
        void Updatestatus() {
            // Situation Summary Grid
            if (this.grd.Rows.Count > 1) {
                this.grd.Rows.Clear();
            }
            double bal=0;
            double pos=0;
            double neg=0;
            // With no NullValue, an image column shows its default placeholder image; null leaves
            // rows without a picture blank.
            this.grd.Columns[1].DefaultCellStyle.NullValue = null;
            string OtherInfo = "";
            Color[] cols = null;
            string[] extras = null;
            // Budget totals from the dataset are turned by CalcNet into colours, display strings,
            // the income/expense bar and a caption; cols[2] decides the highlight.
            Utils.GetBudgetAmounts( this.CurrentDS, ref bal, ref pos, ref neg, ref dr, ref OtherInfo);
            IncomeExpenseBar bar = new IncomeExpenseBar();
            bar.BackColor = Color.White;
            String BudgetCaption = "";
            Utils.CalcNet(bal, pos, neg, dr, this.CurrentDS.Currency, out cols, out extras, ref bar, ref BudgetCaption);
            this.grd.Rows.Add();
            this.grd.Rows[0].Cells[0].Value = "Budget" + padding;
            this.grd.Rows[0].Cells[2].Value = extras[0] + padding;
            this.grd.Rows[0].Cells[1].Value = bar.GetImage(40,18);
            this.grd.Rows[0].Cells[3].Value = extras[1];
            // When extras[3] has text it is put in front of the status, with padding.
            if (extras[3] != "") {
                this.grd.Rows[0].Cells[3].Value = extras[3] + " " + extras[1] + padding;
            }
            this.grd.Rows[0].Cells[4].Value = OtherInfo + "\n" + BudgetCaption + " (Ex one-off)";
            if (cols[2] == UI.ExpenseColor) {
                this.grd.Rows[0].Cells[2].Style = this.styHighlight;
                this.grd.Rows[0].Cells[3].Style = this.styHighlight;
            }
            this.tooltips.Add(BudgetCaption);


            // Not sure why this calc needs date range or Currency.
            //  Also the bar has no date range pattern
            Utils.GetForecastSpending(this.CurrentDS, ref bal, ref pos, ref neg, ref dr, ref OtherInfo, true);
            // Reuses the same variables and bar for the forecast figures, so row 1 is filled from
            // this second CalcNet result.
            Utils.CalcNet(bal, pos, neg, dr, this.CurrentDS.Currency, out cols, out extras, ref bar, ref BudgetCaption);
            this.grd.Rows.Add();
            grd.Rows[1].Cells[0].Value = "Future Spending" + padding;

            grd.Rows[1].Cells[1].Value = bar.GetImage(40,18);
            grd.Rows[1].Cells[2].Value = extras[0] + padding;
            grd.Rows[1].Cells[3].Value = extras[1];
            if (extras[3] != "") {
                this.grd.Rows[1].Cells[3].Value = extras[3] + " " + extras[1] + padding;
            }
            grd.Rows[1].Cells[4].Value = OtherInfo + "\n" + BudgetCaption + " (Ex one-off)";
            if (cols[2] == UI.ExpenseColor) {
                this.grd.Rows[1].Cells[2].Style = this.styHighlight;
                this.grd.Rows[1].Cells[3].Style = this.styHighlight;
            }
            this.tooltips.Add(BudgetCaption);


            // Account Summary Grid
            DateRange dr2 = new DateRange(dr.StartDate);


            double[] totals = null;
            Color col = Color.Black;
            string OI = "";
            // Balances at the start of the future range; the second call below gives balances at
            // its exclusive end. Index 3 of each array is compared to get the change.
            Utils.Getbalances(this.CurrentDS, ref totals, ref extras, ref OI, ref col, dr2, "#,##0", false);
            
            dr2 = new DateRange(dr.EndDateExcl);
            double[] totEnd = null;
            Color col2 = col;
            Utils.Getbalances(this.CurrentDS, ref totEnd, ref extras, ref OI, ref col2, dr2, "#,##0", false);

            this.grd.Rows.Add();

            // Long carry-overs still outstanding
            float carryOver = 0;
            // Sums outstanding long carry-overs: a positive total reads as overspent, and a
            // negative one is shown by size as underspent, e.g. -120 gives "(Carry-over 120
            // underspent)" after the currency sign.
            foreach (DataRow row in this.CurrentDS.TranDetail.Select("IsCarryOver and TranSourceID='L'")) {
                BudDS.TranDetailRow tranRow = (BudDS.TranDetailRow)row;
                carryOver += tranRow.Amount;
            }
            string carryOverInfo = "";
            if (carryOver != 0) {
                carryOverInfo = "(Carry-over ";
                if (carryOver > 0) {
                    carryOverInfo = carryOverInfo + CurrentDS.Currency + carryOver.ToString("#,##0") + " overspent)";
                } else {
                    carryOverInfo = carryOverInfo + CurrentDS.Currency + (-carryOver).ToString("#,##0") + " underspent)";
                }
            }

            float fperiod = 0;
            // Future Change
            grd.Rows[2].Cells[0].Value = "Future Change" + padding;
            grd.Rows[2].Cells[1].Value = null;

            // Reads as "open to close = change", e.g. "1,000 to 1,250 = 250" with the currency
            // before the change.
            grd.Rows[2].Cells[2].Value = totals[3].ToString("#,##0") + " to " + totEnd[3].ToString("#,##0")
                + " = " + CurrentDS.Currency + ( totEnd[3] - totals[3]).ToString("#,##0");
            // An increase with both balances positive shows a percentage: 1000 to 1250 gives
            // 100*250/1000 = 25, i.e. "25% Better Off". Changes of 100% or more drop the number,
            // and a move from negative to positive is "Out of Debt". Cases involving a zero
            // balance fall through to the plain wording.
            if (totEnd[3] == totals[3]) {
                grd.Rows[2].Cells[3].Value =  extras[4] + " No Change";

            } else if (totEnd[3] > totals[3]) {
                // positive and balance still OK
                if (totEnd[3] > 0 && totals[3] > 0) {
                    double perc = 100 * (totEnd[3] - totals[3]) / totals[3];
                    if (Math.Abs(perc) < 100) {
                        grd.Rows[2].Cells[3].Value = extras[4] + perc.ToString(" #,##0") + "% Better Off";
                    } else {
                        grd.Rows[2].Cells[3].Value = extras[4] + " Better Off";
                    }
                } else if (totEnd[3] > 0 && totals[3] < 0) {// positive and going from - to +
                    grd.Rows[2].Cells[3].Value = extras[4] + " Out of Debt";
                } else if (totEnd[3] < 0  && totals[3] < 0) {// - to less - 
                    {
                        double perc = 100 * (totEnd[3] - totals[3]) / totals[3];
                        if (Math.Abs(perc) < 100) {
                            grd.Rows[2].Cells[3].Value = extras[4] + perc.ToString(" #,##0") + "% Less in Debt";
                        } else {
                            grd.Rows[2].Cells[3].Value = extras[4] + " Less in Debt";
                        }
                    }
                    
                } else { 
                    grd.Rows[2].Cells[3].Value = extras[4] + " Better Off";
                }

            } else { 
                // Decreases mirror the increase branches with "Worse Off", "Into Debt" and "More
                // in Debt"; every decrease is highlighted.
                if (totEnd[3] >0 && totals[3] > 0) {
                    double perc = 100 * (totEnd[3] - totals[3]) / totals[3];
                    if (Math.Abs(perc) < 100) {
                        grd.Rows[2].Cells[3].Value = extras[4] + perc.ToString(" #,##0") + "% Worse Off";
                    } else {
                        grd.Rows[2].Cells[3].Value = extras[4] + " Worse Off";
                    }
                }else if (totEnd[3] < 0 && totals[3] > 0) {// positive and going from + to -
                    grd.Rows[2].Cells[3].Value = extras[4] + " Into Debt";
                } else if (totEnd[3] < 0 && totals[3] < 0) {// - to more - 
                    {
                        double perc = 100 * (totEnd[3] - totals[3]) / totals[3];
                        if (Math.Abs(perc) < 100) {
                            grd.Rows[2].Cells[3].Value = extras[4] + perc.ToString(" #,##0") + "% More in Debt";
                        } else {
                            grd.Rows[2].Cells[3].Value = extras[4] + " More in Debt";
                        }
                    }
                }else {
                    grd.Rows[2].Cells[3].Value = extras[4] + " Worse Off";    
                }
                grd.Rows[2].Cells[2].Style = this.styHighlight;
                grd.Rows[2].Cells[3].Style = this.styHighlight;
            }
            // Months are approximated as days/30.4 to one decimal, e.g. 91 days gives 3.0.
            fperiod = (float)Math.Round((dr.EndDateExcl - dr.StartDate).Days / 30.4, 1);
            grd.Rows[2].Cells[4].Value = "During " + fperiod.ToString() + " months "
                + dr.DescribeDateRange("", "")
                + "\nOpen Balance to Close Balance " + carryOverInfo;

            // If building the mini image fails, the cell is left empty.
            try {
                grd.Rows[2].Cells[1].Value = UI.GetBalanceChangeMini(totals[3], totEnd[3]);
            } catch { }
            // Sets the current cell to the notes column of the first row.
            this.grd.CurrentCell = this.grd.Rows[0].Cells[4];
            

            // Total and opening bal row
            int nextrow = this.grd.Rows.Count;
            // The balance sheet date is the start of the future range, or the day after the
            // track-to date in history mode.
            DateRange dr3= new DateRange(dr.StartDate);

            string toolinfo = "";

            if (this.CurrentDS.HistoryMode == true) {
                dr3 = new DateRange(this.CurrentDS.CurrentSettings.TrackToDateTemp.AddDays(1));
                }

            // Reuses totals, extras and col, so the highlight below follows this balance result.
            Utils.Getbalances(this.CurrentDS, ref totals, ref extras, ref toolinfo, ref col, dr3, "#,##0", false);

            grd.Rows.Add();
            grd.Rows[nextrow ].Cells[0].Value = "Balance Sheet" + padding;
            grd.Rows[nextrow].Cells[1].Value = null;
            grd.Rows[nextrow ].Cells[2].Value = extras[0] + padding;
            grd.Rows[nextrow ].Cells[3].Value = extras[4] + " " + extras[1];

            // When extras[3] has text, it goes in parentheses after the status.
            if (extras[3] != "") {
                this.grd.Rows[nextrow].Cells[3].Value = extras[4] + " " + extras[1] + " (" + extras[3] + ")";
            }
            if (HasHistory) {
                this.grd.Rows[nextrow].Cells[4].Value = "Up-To-Date " + extras[2] + "\n" + toolinfo;
            } else {
                this.grd.Rows[nextrow].Cells[4].Value = "Expected " + extras[2] + "\n" + toolinfo;
            }
            if (col == UI.ExpenseColor) {
                this.grd.Rows[nextrow ].Cells[2].Style = this.styHighlight;
                this.grd.Rows[nextrow ].Cells[3].Style = this.styHighlight;
            }
            // The balance mini image appears only when debts are allowed; a failure leaves the
            // cell empty.
            if (Properties.Settings.Default.AllowDebts) {
                try {
                    grd.Rows[nextrow].Cells[1].Value = UI.GetBalanceMini(totals);
                } catch { }
            }
            nextrow++;
            this.tooltips.Add(toolinfo);

            
            // The tracking row exists only when HasHistory holds; GetTracking refills extras, cols
            // and bar for it.
            if (this.HasHistory) {
                nextrow = this.grd.Rows.Count;
                Utils.GetTracking(this.CurrentDS, ref extras, ref cols, ref bar, ref OtherInfo, false);
                this.grd.Rows.Add();
                
                grd.Rows[nextrow].Cells[0].Value = "History Spending" + padding;
                grd.Rows[nextrow].Cells[1].Value = bar.GetImage(40,18);
                grd.Rows[nextrow].Cells[2].Value = extras[0] + padding;
                grd.Rows[nextrow].Cells[3].Value = extras[1];
                if (extras[3] != "") {
                    this.grd.Rows[nextrow].Cells[3].Value = extras[3] + ", " + extras[1] + padding;
                }
                grd.Rows[nextrow].Cells[4].Value = OtherInfo+ "\n" + BudgetCaption +" (Ex one-off)";
                tooltips.Add(BudgetCaption);

                if (cols[2] == UI.ExpenseColor) {
                    this.grd.Rows[nextrow].Cells[2].Style = this.styHighlight;
                    this.grd.Rows[nextrow].Cells[3].Style = this.styHighlight;
                }
            }
            // Columns are sized after all values are set, and the top print panel is then set to
            // the title height plus 30 pixels per row, matching RowTemplate.Height.
            this.grd.AutoResizeColumns();

            // Automatically set the layout for when Print  is pressed, so the user has a chance to see what will be printed.
            this.pnlPrintop.Height = this.pnlTitle.Height + this.grd.Rows.Count * (30) + 1;
         }

        /// <summary>
        /// Redraws only the detail lists; the summary grid is left as it is.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e) {
            this.res.ShowData();
        }

        /// <summary>
        /// res.ClearContols releases the detail control's contents as the form closes.
        /// </summary>
        private void FrmSituation_FormClosing(object sender, FormClosingEventArgs e) {
            // otherwise, returning to budget will show fields erroneously deleted
            this.CurrentDS.Account.RecalcAfterEdit = false;
            res.ClearContols();
        }


        /// <summary>
        /// Handles both transaction and schedule changes, refreshing the summary grid and then the
        /// detail lists.
        /// </summary>
        private void Transaction_OnChanged(object sender, EventArgs e) {
            Updatestatus();
            this.res.ShowData();        // Situation Detail Grid
        }

        /// <summary>
        /// SetData first sets cbxRemind from the setting written here, so the value doesn't change
        /// again and this handler doesn't recurse; WarnCash false keeps cash warnings from
        /// repeating.
        /// </summary>
        private void cbxRemind_CheckedChanged(object sender, EventArgs e) {
            if (this.MainForm == null) return; // don't call while initialising
            Properties.Settings.Default.RemindRegular = cbxRemind.Checked;
            this.SetData(this.CurrentDS, this.MainForm, false, false, true);
        }

        /// <summary>
        /// Delegates the report to the main form.
        /// </summary>
        private void btnPlanningList_Click(object sender, EventArgs e) {
            this.MainForm.PayPeriodPosition();
         }

        private void FrmSituation_Shown(object sender, EventArgs e) {
        }

        /// <summary>
        /// Wired to btnArrears in the designer.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            this.MainForm.ArrearsReport();
        }

        /// <summary>
        /// Saved at once, so the choice lasts even if the form is closed without other changes.
        /// </summary>
        private void cbxShowSituation_CheckedChanged(object sender, EventArgs e) {
            Properties.Settings.Default.ShowSituationAtstart = this.cbxShowSituation.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The only place that applies the checkbox to the panels and btnHide's label; every show
        /// or hide path goes through here.
        /// </summary>
        private void cbxDetails_CheckedChanged(object sender, EventArgs e) {
            this.res.pnlData.Visible = this.cbxDetails.Checked;
            this.res.pnlHeading.Visible = this.cbxDetails.Checked;
            if (!this.cbxDetails.Checked) {
                this.btnHide.Text = "˅˅ Show Details";
            } else {
                this.btnHide.Text = "˄˄ Hide Details";
            }
            ResizeMe();
        }

        /// <summary>
        /// Collapsed height is res.Top + 250 and expanded height is 700. FrmSituation_Resize
        /// detects the collapsed state by comparing against that same sum.
        /// </summary>
        void ResizeMe() {
            if (this.WindowState != FormWindowState.Maximized ) {
                if (!this.cbxDetails.Checked) {
                    this.Height = this.res.Top + 250;
                } else {
                    this.Height = 700;
                }
            }
        }
        /// <summary>
        /// Flips the checkbox rather than forcing it off, so the result depends on its current
        /// state.
        /// </summary>
        public void HideDetails() {
            this.cbxDetails.Checked = !this.cbxDetails.Checked;
        }
        private void btnHide_Click(object sender, EventArgs e) {
            this.cbxDetails.Checked = !this.cbxDetails.Checked;
        }

        /// <summary>
        /// Raises HelpRequested with an empty point for whatever help handler the form has.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e) {
            this.OnHelpRequested(new HelpEventArgs(new Point()));
        }

        private void btnPrint_Click(object sender, EventArgs e) {

        }

        private void cmnuCopyGrid_Click(object sender, EventArgs e) {
            UI.CopyGrid(this.grd, true, "Situation", this.CurrentDS);
        }

        private void button1_Click_1(object sender, EventArgs e) {
            this.PrintSituation();
        }

        /// <summary>
        /// Yes previews only the key indicators, No previews the whole panel, and Cancel stops.
        /// Print is attached as the preview's refresh callback only while the modal dialog is open.
        /// </summary>
        private void PrintSituation() {
            DialogResult dlg = MessageBox.Show(
                "Do you want to preview only the key indicators?\nClick No to also preview Payments of Interest and Account Status. "
                , "Print Situation", MessageBoxButtons.YesNoCancel);
            if (dlg == DialogResult.Cancel) { return; }
            PrintKeysOnly = dlg == DialogResult.Yes;

            // Gets a preview dialog from the main form; the five false arguments are passed
            // unchanged.
            CoolPrintPreviewDialog preview = FrmMain.MainForm.CreatePreview(false, false, false, false, false);

            preview.RefreshData += new EmptyEventHandler(this.Print);
            preview.ShowDialog(this);
            preview.RefreshData -= new EmptyEventHandler(this.Print);
        }



        /// <summary>
        /// Captures the chosen panel, then builds a landscape PrintDocument from the main form's
        /// page and printer settings and hands it to the main form's preview dialog. Any exception
        /// is shown as an error message instead of being thrown.
        /// </summary>
        private void Print(){
            try{
                if(PrintKeysOnly) {
                    // just the panel at the top
                    this.GetPrintArea(this.pnlPrintop);
                }else{
                    // whole panel
                    this.GetPrintArea(this.pnlPrint);
                }
                PrintDocument myDoc = new PrintDocument();
                myDoc.DefaultPageSettings.Margins = this.MainForm.pgSettings.Margins;
                myDoc.DefaultPageSettings.PaperSize = this.MainForm.pgSettings.PaperSize;
                myDoc.PrinterSettings = this.MainForm.prtSettings;
                myDoc.DefaultPageSettings.Landscape = true;

                // Not setting Landscape causes printing to be in Portrait even if there is an 
                // active Landscape printer IntPtr.

                // Set default margins and sizes

                myDoc.DefaultPageSettings.Margins = this.MainForm.pgSettings.Margins;
                myDoc.DefaultPageSettings.PaperSize = this.MainForm.pgSettings.PaperSize;
       
                myDoc.PrintPage += new PrintPageEventHandler(this.Doc_PrintPage);

 
                this.MainForm.PreviewDlg.Document = myDoc;
            } catch(Exception ex){
                string str = "Error printing Situation: " + ex.Message;
                MessageBox.Show(str, "Print Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The bitmap is one top margin taller than the panel and the panel is drawn below that
        /// margin: an 852x160 panel with a 100 top margin gives an 852x260 image. The image is also
        /// copied to the clipboard, and a clipboard failure returns false but leaves the bitmap
        /// set.
        /// </summary>
        public bool GetPrintArea(Panel pnl){
            this.memoryimage = new Bitmap( pnl.Width, pnl.Height+this.MainForm.pgSettings.Margins.Top);
            Rectangle rect = new Rectangle(0, 0, pnl.Width, pnl.Height);

            pnl.DrawToBitmap(this.memoryimage, new Rectangle(0, this.MainForm.pgSettings.Margins.Top, pnl.Width, pnl.Height));

            try{
                Clipboard.Clear();
                Clipboard.SetImage(this.memoryimage);
                return true;
            }catch
            {}
            return false;
        }
        /// <summary>
        /// Draws the captured image at x = half the page width minus half the page height, e.g.
        /// 1100 by 850 bounds give 550 - 425 = 125, and at y = pnlPrint's Y.
        /// </summary>
        protected void Doc_PrintPage(object sender, PrintPageEventArgs e){
            Rectangle rect = e.PageBounds;

            e.Graphics.DrawImage(memoryimage, rect.Width / 2 - rect.Height / 2, this.pnlPrint.Location.Y);
        }

        /// <summary>
        /// Same copy as cmnuCopyGrid_Click, for the context menu item actually attached to grd.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e) {
            UI.CopyGrid(this.grd, true, "Situation", this.CurrentDS);
        }

        private void cmnPreview_Click(object sender, EventArgs e) {
            PrintSituation();
        }

        /// <summary>
        /// Maximizing while collapsed shows the details. Restoring to exactly the collapsed height
        /// while details are checked unchecks them again, so a maximize and restore returns to the
        /// collapsed view.
        /// </summary>
        private void FrmSituation_Resize(object sender, EventArgs e) {
            if (this.WindowState == FormWindowState.Maximized && !this.cbxDetails.Checked) {
                this.cbxDetails.Checked = !this.cbxDetails.Checked;
            }

            if (this.WindowState == FormWindowState.Normal && this.Height == this.res.Top+250 && this.cbxDetails.Checked) {
                this.cbxDetails.Checked = false;
            }
        }

        /// <summary>
        /// Double-clicking the detail control maximizes the form, and the Resize handler then shows
        /// the details.
        /// </summary>
        private void res_DoubleClicked(object sender, EventArgs e) {
            if (this.WindowState != FormWindowState.Maximized) {
                this.WindowState = FormWindowState.Maximized;
                
            }

        }

    }
}
