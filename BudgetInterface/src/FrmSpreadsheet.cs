/*
 * Shows a cash flow spreadsheet (ctlCashflow) for a chosen set of accounts, with an account tree
 * and combo box to pick the accounts and an optional graph panel above the grid. A selection from
 * either picker is passed to ctlCashflow.AccountSelected, and then the graph is rebuilt. The graph
 * is an accumulated income-minus-expenses line when Settings.CashFlowGraphIndex is 1, and account
 * balances otherwise. UpdateEnabled gates all refreshing. Account-table changes that arrive while
 * it is off are only flagged in AccountsChanged, and UpdateIfChanged applies them on the next
 * false-to-true switch. The constructor subscribes to account changes and FormClosed unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BudgetBusiness;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using BudgetInterface.Properties;

namespace BudgetInterface
{
	public class FrmSpreadsheet : Form
	{
		public FrmMain MainForm;

		/// <summary>
		/// Graph built by the latest UpdateAccountGraph call; its DoubleClick and Resize handlers
		/// are detached before a new graph replaces it.
		/// </summary>
		private ZedGraphControl CurrentGraph;

		private FrmBudgetSetting FrmBudgetSetting;

		/// <summary>
		/// Set when the account table changes while updates are disabled; UpdateIfChanged rebuilds
		/// the tree and combo and then clears it.
		/// </summary>
		public bool AccountsChanged;

		private bool updateEnabled;

		/// <summary>
		/// Maps each combo item's text to the tree-node tag it stands for: boxed 0 for all
		/// accounts, an AccountRow, or the string "Favorite Accounts".
		/// </summary>
		private Dictionary<string, object> AccountTags = new Dictionary<string, object>();

		/// <summary>
		/// Tag of the selected accounts; 0 means all accounts.
		/// </summary>
		private object AccountTag = 0;

		private IContainer components;

		/// <summary>
		/// InitializeComponent creates an empty BudDS here; the data constructor replaces it, and
		/// ProgramClosing sets it to null, which ConnectData and UpdateEnabled check.
		/// </summary>
		protected BudDS CurrentDS;

		private Panel panel2;

		private Panel panel3;

		private Panel panel4;

		private Panel panel5;

		private Panel pnlIntro;

		private Label lblView;

		private PictureBox picBudget;

		protected Label lblFormTitle;

		private MenuStrip menuStrip;

		protected ToolStripMenuItem mnuReports;

		private ToolStripMenuItem mnuCashFlowReport;

		private AccountTreeControl ctlAccountTree;

		private ToolStripMenuItem mnuSpendingReportPayPeriod;

		private ToolStripMenuItem mnuTrackingPayPeriod;

		private ToolTip toolTip1;

		private ToolStripMenuItem mnuPaymentReports;

		private ToolStripMenuItem mnuComparisonReports;

		private Panel pnlTopCashflow;

		private Splitter splGraph;

		private Panel pnlGraphCash;

		private ToolStripMenuItem mnuPaymentFormPayPeriod;

		private Panel pnlGraphOption;

		private Label lblAccount;

		private ErrorProvider erpOpenBalance;

		private ErrorProvider erpPlanningDate;

		private Button btnAppearance;

		private Button btnFloat;

		private Panel pnlHeader;

		private Panel pnlCombo;

		private ComboBox cboAccount;

		public Panel pnlHide;

		private UNextGraph pnlNextGraph;

		public Cashflow ctlCashflow;

		private ToolStripMenuItem mnuPaymentListPayPeriod;

		/// <summary>
		/// Builds the controls only: no dataset is attached and no account-change handler is
		/// subscribed.
		/// </summary>
		public FrmSpreadsheet()
		{
			InitializeComponent();
		}

		public FrmSpreadsheet(BudDS ds, FrmMain MainForm, object AccountTag)
		{
			// Order matters: the tree must be set up before UpdateAccounts selects a node in it,
			// and before AccountSelected reads its title, filter and list.
			InitializeComponent();
			CurrentDS = ds;
			this.MainForm = MainForm;
			// A null tag becomes 0, the tag of " All Accounts".
			if (AccountTag == null)
			{
				AccountTag = 0;
			}
			this.AccountTag = AccountTag;
			mnuTrackingPayPeriod.Visible = CurrentDS.HistoryMode;
			ctlAccountTree.SetupTree(ds, true, MainForm);
			// May replace AccountTag with "Favorite Accounts" on this first fill, so the
			// spreadsheet opens on favourites when any exist.
			UpdateAccounts();
			ctlCashflow.SetData(CurrentDS, MainForm);
			ctlCashflow.AccountSelected(this.AccountTag, ctlAccountTree.AccountsTitle, ctlAccountTree.AccountFilter, ctlAccountTree.AccountList, false);
			mnuCashFlowReport.ToolTipText = "Calculates payment amounts per period and per category, with a running balance";
			mnuTrackingPayPeriod.ToolTipText = "Calculates payment amounts per category and group, and compares them against scheduled payments";
			mnuPaymentFormPayPeriod.ToolTipText = "Produces the budget outline as a form to be filled in, with budgeted payments";
			mnuTrackingPayPeriod.Visible = CurrentDS.HistoryMode;
			pnlNextGraph.SetImage(true, CurrentDS, pnlGraphCash);
			WindowState = FormWindowState.Maximized;
			ConnectData(true);
		}

		/// <summary>
		/// Passing true subscribes unconditionally; passing false unsubscribes only while CurrentDS
		/// is set, because ProgramClosing may already have cleared it.
		/// </summary>
		private void ConnectData(bool connect)
		{
			if (connect)
			{
				CurrentDS.Account.OnAccountsChanged += Accounts_OnChanged;
				return;
			}
			if ((object)CurrentDS != null)
			{
				CurrentDS.Account.OnAccountsChanged -= Accounts_OnChanged;
			}
		}

		/// <summary>
		/// Tag of the selected tree node, or null when reading it throws, for example with no node
		/// selected.
		/// </summary>
		public object SelectedAccounts
		{
			get
			{
				try
				{
					return ctlAccountTree.SelectedNode.Tag;
				}
				catch
				{
					return null;
				}
			}
		}

		public int CurrentPayPeriod
		{
			get
			{
				return ctlCashflow.SelectedPayPeriod;
			}
		}

		public DateTime StartDate
		{
			get
			{
				return ctlCashflow.StartDate;
			}
		}

		public DateTime EndDate
		{
			get
			{
				return ctlCashflow.EndDate;
			}
		}

		public BudDS.CategoryRow CurrentCategory
		{
			get
			{
				return ctlCashflow.CurrentCategory;
			}
		}

		/// <summary>
		/// Fonts scale only while the pane's scale factor is at most 1, so shrinking the graph
		/// shrinks the text but enlarging it does not. A factor of 0.8 turns scaling on and 1.4
		/// turns it off; the graph is redrawn only when that flag flips.
		/// </summary>
		private void ResizeGraph(object sender, EventArgs e)
		{
			GraphPane graphPane = CurrentGraph.GraphPane;
			bool isFontsScaled = graphPane.IsFontsScaled;
			float num = graphPane.CalcScaleFactor();
			graphPane.IsFontsScaled = num <= 1f;
			if (isFontsScaled != graphPane.IsFontsScaled)
			{
				CurrentGraph.Invalidate();
			}
		}

		/// <summary>
		/// Plots a running total of income minus expenses per planning period. For example, periods
		/// of +500/−300 and then +200/−400 give points of 200 and then 0. Each point is keyed one
		/// minute before its period's start date and goes into one of three series: future (after
		/// the planning date), tracked history, or untracked past.
		/// </summary>
		private void GraphAccumulated()
		{
			string[] array = new string[2]
			{
				"History",
				null
			};
			Dictionary<DateTime, float>[][] array2 = new Dictionary<DateTime, float>[2][]
			{
				new Dictionary<DateTime, float>[3]
				{
					new Dictionary<DateTime, float>(),
					new Dictionary<DateTime, float>(),
					null
				},
				null
			};
			Dictionary<DateTime, float>[] array5 = new Dictionary<DateTime, float>[3]
			{
				new Dictionary<DateTime, float>(),
				null,
				null
			};
			// Bounds handed to the graph: first period start, the day after the planning date, and
			// last period start.
			DateTime[] array3 = new DateTime[3]
			{
				ctlCashflow.CurrentPlanningPeriods[0],
				CurrentDS.PlanningDate.AddDays(1.0),
				ctlCashflow.CurrentPlanningPeriods[ctlCashflow.CurrentPlanningPeriods.Count - 1]
			};
			float num = 0f;
			Color[] array4 = new Color[3]
			{
				UI.HistoryColor,
				UI.BudgetColor,
				default(Color)
			};
			int index;
			// Stopping at Count - 1 keeps index + 1 in range; the final entry gets no point of its
			// own.
			for (index = 0; index < ctlCashflow.CurrentPlanningPeriods.Count - 1; index++)
			{
				num += (float)ctlCashflow.PeriodIncome[index] - ctlCashflow.PeriodExpenses[index];
				if (ctlCashflow.CurrentPlanningPeriods[index] > CurrentDS.PlanningDate)
				{
					// Dictionary.Add throws if two periods share a start date.
					array5[0].Add(ctlCashflow.CurrentPlanningPeriods[index].AddMinutes(-1.0), num);
				}
				else if (!CurrentDS.HistoryMode || ctlCashflow.CurrentPlanningPeriods[index + 1] > CurrentDS.CurrentSettings.TrackToDate.AddDays(1.0))
				{
					array2[0][1].Add(ctlCashflow.CurrentPlanningPeriods[index].AddMinutes(-1.0), num);
				}
				else
				{
					array2[0][0].Add(ctlCashflow.CurrentPlanningPeriods[index].AddMinutes(-1.0), num);
				}
			}
			List<DateTime> list = new List<DateTime>();
			list.Add(ctlCashflow.StartDate);
			// The range runs to the day after EndDate, so the last day is included in full.
			list.Add(ctlCashflow.EndDate.AddDays(1.0));
			string str = "Month";
			if (Settings.Default.ReportByPayPeriod)
			{
				str = "Pay Period";
			}
			string title = "Accumulated: Income - Expenses by " + str;
			if (Settings.Default.AllowMultipleAccounts)
			{
				title = title + ": " + cboAccount.Text;
			}
			PrintDocument printDoc = Graphs.GraphAccountBalances(array2, array5, array3, title, array, array4, pnlGraphCash, out CurrentGraph, CurrentDS.CurrentSettings.TrackToDateTemp, CurrentDS.CurrentSettings.Currency, CurrentDS.CurrentSettings.Currency, list, true, true, str);
			MainForm.SetupPrintDoc(ref printDoc, "Cash Flow graph", true);
		}

		/// <summary>
		/// Does nothing more than hide the panel when the graph setting is off. When there are no
		/// planning periods, it clears the panel and returns before re-attaching handlers.
		/// Detaching from the old graph first keeps a replaced control from still raising
		/// FloatGraph and ResizeGraph.
		/// </summary>
		public void UpdateAccountGraph()
		{
			pnlTopCashflow.Visible = Settings.Default.ShowCashflowGraph;
			if (!Settings.Default.ShowCashflowGraph)
			{
				return;
			}
			if (CurrentGraph != null)
			{
				CurrentGraph.DoubleClick -= FloatGraph;
				CurrentGraph.Resize -= ResizeGraph;
			}
			if (Settings.Default.CashFlowGraphIndex == 1)
			{
				if (ctlCashflow.CurrentPlanningPeriods.Count == 0)
				{
					pnlGraphCash.Controls.Clear();
					return;
				}
				GraphAccumulated();
			}
			else
			{
				if (ctlCashflow.CurrentPlanningPeriods.Count == 0)
				{
					pnlGraphCash.Controls.Clear();
					return;
				}
				// The balance graph uses the non-daily periods and date range rather than
				// CurrentPlanningPeriods.
				DateTime[] startEndDates = new DateTime[3]
				{
					ctlCashflow.NonDailyPlanningPeriods[0],
					CurrentDS.PlanningDate.AddDays(1.0),
					ctlCashflow.NonDailyPlanningPeriods[ctlCashflow.NonDailyPlanningPeriods.Count - 1]
				};
				List<DateTime> dateRange = new List<DateTime>();
				dateRange.Add(ctlCashflow.NonDailyStartDate);
				dateRange.Add(ctlCashflow.NonDailyEndDate);
				string title = "History & Future Balances: ";
				if (!CurrentDS.HistoryMode)
				{
					title = "Future Balances: ";
				}
				PrintDocument printDoc = UI.UpdateAccountGraph(CurrentDS, ctlAccountTree.AccountList, title + ctlAccountTree.AccountsTitle, startEndDates, pnlGraphCash, float.MinValue, "", out CurrentGraph, false, false, dateRange, true, true);
				MainForm.SetupPrintDoc(ref printDoc, "Cash Flow graph", true);
			}
			// CurrentGraph now refers to the control produced by the out parameter above, so the
			// handlers attach to the new graph.
			CurrentGraph.DoubleClick += FloatGraph;
			CurrentGraph.Resize += ResizeGraph;
			CurrentGraph.Invalidate();
		}

		private void FloatGraph(object sender, EventArgs e)
		{
			FloatGraph();
		}

		public void FloatGraph()
		{
			// UI.FloatGraph's return value is stored as the next-graph strip's floating state.
			pnlNextGraph.Floating = UI.FloatGraph(this, btnFloat, pnlTopCashflow, "Cash Flow", pnlGraphOption, pnlNextGraph);
		}

		private void pnlNextGraph_FloatGraph(object sender, EventArgs e)
		{
			FloatGraph();
		}

		private void pnlNextGraph_Next(object sender, EventArgs e)
		{
			// Alternates the index between the two graph types: 0 becomes 1 and 1 becomes 0. Index
			// 0 also switches the spreadsheet to account balances.
			Settings.Default.CashFlowGraphIndex = ( Settings.Default.CashFlowGraphIndex + 1 ) % 2;
			ctlCashflow.AccountBalances = Settings.Default.CashFlowGraphIndex == 0;
			MainForm.SetAcBalances(null, true);
		}

		private void pnlNextGraph_Minimise(object sender, EventArgs e)
		{
			// If the strip is currently inside the window named "frmGraph", FloatGraph runs first,
			// before the panel is hidden.
			if (((UNextGraph)sender).ParentForm.Name == "frmGraph")
			{
				FloatGraph();
			}
			Settings.Default.ShowCashflowGraph = false;
			pnlTopCashflow.Visible = false;
		}

		private void pnlNextGraph_RescaleNow(object sender, EventArgs e)
		{
			UpdateAccountGraph();
		}

		/// <summary>
		/// Runs the float step once more when the graph panel is no longer a child of pnlHide.
		/// </summary>
		public void ViewClosing()
		{
			if (!pnlHide.Controls.Contains(pnlTopCashflow))
			{
				pnlNextGraph.Floating = UI.FloatGraph(this, btnFloat, pnlTopCashflow, "Cash Flow", pnlGraphOption, pnlNextGraph);
			}
		}

		private void cboAccount_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Reacts only to user picks: updates must be enabled and the combo must have focus, so
			// the SelectedIndex and SelectedItem assignments in UpdateAccounts do not re-enter
			// here.
			if (!updateEnabled || (object)ActiveControl != (object)cboAccount)
			{
				return;
			}
			ctlAccountTree.SelectNodeWithTag(AccountTags[cboAccount.Text]);
			// Doubling "&" stops the label from treating it as an access-key prefix.
			lblAccount.Text = cboAccount.Text.Replace("&", "&&");
            ctlCashflow.AccountSelected(AccountTag, ctlAccountTree.AccountsTitle, ctlAccountTree.AccountFilter, ctlAccountTree.AccountList, true);
		}

		private void ctlAccountTree_AccountSelected(object sender, EventArgs e)
		{
			if (!updateEnabled)
			{
				return;
			}
			// The tag and window title are recorded even when the tree is hidden; only combo
			// syncing and refreshing stop there.
			AccountTag = ctlAccountTree.SelectedNode.Tag;
			Text = "Cash Flow View: " + ctlAccountTree.AccountsTitle;
			if (!ctlAccountTree.Visible)
			{
				return;
			}
			if (AccountTag == null)
			{
				ctlAccountTree.SelectNodeWithTag(0);
				AccountTag = ctlAccountTree.SelectedNode.Tag;
			}
			// ToString is compared because the 0 tag is a boxed int, and reference equality
			// between two boxed zeros fails.
			if (AccountTag.ToString() == "0")
			{
				cboAccount.SelectedIndex = 0;
			}
			else
			{
				// Reference comparison matches only when the very same object is stored in both
				// places; the loop does not break, so the last match wins.
				foreach (string key in AccountTags.Keys)
				{
					if (AccountTags[key] == AccountTag)
					{
						cboAccount.SelectedItem = key;
					}
				}
			}
			lblAccount.Text = cboAccount.Text.Replace("&", "&&");
            ctlCashflow.AccountSelected(AccountTag, ctlAccountTree.AccountsTitle, ctlAccountTree.AccountFilter, ctlAccountTree.AccountList, true);
            UpdateAccountGraph();
		}

		/// <summary>
		/// Rebuilds the combo and AccountTags from the account table and then selects the current
		/// tag in both pickers. When the dictionary was empty, which happens only on the first
		/// call, and favourites exist, the default becomes "Favorite Accounts".
		/// </summary>
		private void UpdateAccounts()
		{
			if (Settings.Default.AllowMultipleAccounts && AccountTags.Count == 0 && CurrentDS.Account.HasFavorites)
			{
				AccountTag = "Favorite Accounts";
			}
			cboAccount.Items.Clear();
			cboAccount.Items.Add(" All Accounts");
			AccountTags.Clear();
			AccountTags.Add(" All Accounts", 0);
			if (Settings.Default.AllowMultipleAccounts)
			{
				// Only accounts with AccountGroup=0 are listed; two such accounts with the same
				// name would make AccountTags.Add throw.
				DataRow[] array = CurrentDS.Account.Select("AccountGroup=0");
				foreach (DataRow dataRow in array)
				{
					BudDS.AccountRow accountRow = (BudDS.AccountRow)dataRow;
					cboAccount.Items.Add(accountRow.Account);
					AccountTags.Add(accountRow.Account, accountRow);
				}
				if (Settings.Default.AllowMultipleAccounts && CurrentDS.Account.HasFavorites)
				{
					cboAccount.Items.Add(" Favorite Accounts");
					AccountTags.Add(" Favorite Accounts", "Favorite Accounts");
				}
			}
			ctlAccountTree.SelectNodeWithTag(AccountTag);
			if (AccountTag != null && AccountTag.ToString() == "0")
			{
				cboAccount.SelectedIndex = 0;
			}
			else
			{
				foreach (string key in AccountTags.Keys)
				{
					if (AccountTags[key] == AccountTag)
					{
						cboAccount.SelectedItem = key;
					}
				}
			}
			lblAccount.Text = cboAccount.Text.Replace("&", "&&");
		}

		/// <summary>
		/// Refreshes right away when updates are enabled; otherwise it only sets the flag, leaving
		/// the work to UpdateIfChanged.
		/// </summary>
		private void Accounts_OnChanged(object sender, EventArgs e)
		{
			if (UpdateEnabled)
			{
				ctlAccountTree.SetupTree(CurrentDS, true, MainForm);
				UpdateAccounts();
				ctlCashflow.UpdatePlanningSpreadsheet(false, false);
			}
			else
			{
				AccountsChanged = true;
			}
		}

		private void lblAccount_DoubleClick(object sender, EventArgs e)
		{
			MainForm.EditAccounts(-1);
		}

		private void ctlAccountTree_BudgetReport(object sender, EventArgs e)
		{
			AccountSelectedEventArgs menuNode = ctlAccountTree.GetMenuNode();
			MainForm.AccountBudgetReport(menuNode.AccountIDList, menuNode.AccountsTitle, true);
		}

		private void ctlAccountTree_BalanceSheet(object sender, EventArgs e)
		{
			AccountSelectedEventArgs menuNode = ctlAccountTree.GetMenuNode();
			MainForm.PrintBalanceSheet(menuNode.AccountIDList, menuNode.AccountsTitle, null, false, true);
		}

		public bool UpdateEnabled
		{
			get
			{
				return updateEnabled;
			}
			set
			{
				// The whole setter is ignored while either dataset is null.
				if (MainForm.CurrentDS != null && (object)CurrentDS != null)
				{
					bool flag = updateEnabled;
					if (value)
					{
						// The account pickers are shown and enabled only when multiple accounts
						// are allowed.
						ctlAccountTree.Visible = Settings.Default.AllowMultipleAccounts;
						cboAccount.Enabled = Settings.Default.AllowMultipleAccounts;
						pnlCombo.Visible = Settings.Default.AllowMultipleAccounts;
						// AccountBalances is assigned only when it differs from the graph index
						// setting.
						if (ctlCashflow.AccountBalances != (Settings.Default.CashFlowGraphIndex == 0))
						{
							ctlCashflow.AccountBalances = Settings.Default.CashFlowGraphIndex == 0;
						}
						ctlCashflow.UpdateEnabled = value;
						if (ctlCashflow.CurrentPlanningPeriods != null)
						{
							UpdateAccountGraph();
						}
					}
					else
					{
						ctlCashflow.UpdateEnabled = value;
					}
					// Stored before UpdateIfChanged runs, because that method returns early while
					// updateEnabled is false.
					updateEnabled = value;
					// Deferred work runs only on a false-to-true transition, not on every
					// activation.
					if (value && !flag)
					{
						UpdateIfChanged();
					}
					if (!value)
					{
						return;
					}
					// Focusing the spreadsheet can throw; the exception is ignored.
					try
					{
						ActiveControl = ctlCashflow;
					}
					catch
					{
					}
				}
			}
		}

		public void UpdateIfChanged()
		{
			if (!updateEnabled)
			{
				return;
			}
			if (AccountsChanged)
			{
				ctlAccountTree.SetupTree(CurrentDS, true, MainForm);
				UpdateAccounts();
			}
			// Reference comparison; the tree is reselected when its node tag is not the same
			// object as AccountTag.
			if (ctlAccountTree.SelectedNode != null && ctlAccountTree.SelectedNode.Tag != AccountTag)
			{
				ctlAccountTree.SelectNodeWithTag(AccountTag);
			}
			AccountsChanged = false;
			// In single-account mode the combo goes to index 0 and the tree selection is set to
			// the null tag.
			if (!Settings.Default.AllowMultipleAccounts)
			{
				cboAccount.SelectedIndex = 0;
				lblAccount.Text = cboAccount.Text.Replace("&", "&&");
				ctlAccountTree.SelectNodeWithTag(null);
			}
		}

		private void Recalc(bool UpdateForecasts)
		{
			Cursor = Cursors.WaitCursor;
			// Forecasts are recalculated only when asked for and the dataset reports that it needs
			// them.
			if (UpdateForecasts && CurrentDS.NeedsForecasting)
			{
				MainForm.ShowCurrentStatus("Calculating forecasts...");
				CurrentDS.ForecastTransactions();
			}
			// The balances message is replaced by an empty status right away.
			MainForm.ShowCurrentStatus("Calculating balances...");
			MainForm.ShowCurrentStatus("");
			Cursor = Cursors.Default;
		}

		private void Transaction_OnChanged(object sender, EventArgs e)
		{
			if (updateEnabled)
			{
				ctlCashflow.UpdatePlanningSpreadsheet(false, false);
			}
		}

		/// <summary>
		/// Each activation re-enables updates, which applies any deferred account changes.
		/// </summary>
		private void FrmSpreadsheet_Activated(object sender, EventArgs e)
		{
			UpdateEnabled = true;
		}

		private void ctlPaymentActualSpreadsheet_UpdateDisable(object sender, EventArgs e)
		{
			UpdateEnabled = false;
		}

		private void ctlPaymentActualSpreadsheet_UpdateEnable(object sender, EventArgs e)
		{
			UpdateEnabled = true;
		}

		private void ctlpaymentForecastGrid_UpdateDisable(object sender, EventArgs e)
		{
			UpdateEnabled = false;
		}

		private void ctlpaymentForecastGrid_UpdateEnable(object sender, EventArgs e)
		{
			UpdateEnabled = true;
		}

		private void OnEnable(object sender, EventArgs e)
		{
			UpdateEnabled = true;
		}

		private void OnDisable(object sender, EventArgs e)
		{
			UpdateEnabled = false;
		}

		/// <summary>
		/// After this, UpdateEnabled and ConnectData(false) skip their dataset work.
		/// </summary>
		public void ProgramClosing()
		{
			CurrentDS = null;
		}

		public void CopySpreadsheet()
		{
			ctlCashflow.CopySpreadsheet();
		}

		public void PrintSpreadsheet()
		{
			ctlCashflow.PrintSpreadsheet(false);
		}

		// The view's Cash Flow Report stands in the Reports menu in place of the main window's,
		// so it previews the spreadsheet as the view shows it.
		private void mnuCashFlowReport_Click(object sender, EventArgs e)
		{
			PrintSpreadsheet();
		}

		private void FrmSpreadsheet_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			MainForm.ProvideHelp("Cash Flow View");
		}

		private void btnAppearance_Click(object sender, EventArgs e)
		{
			// Pending grid edits are committed before the settings dialog opens.
			ctlCashflow.EndEdit();
			// The dialog is reused until it is disposed; the help handler is attached only when a
			// new one is created, so it is never added twice.
			if (FrmBudgetSetting == null || FrmBudgetSetting.IsDisposed)
			{
				FrmBudgetSetting = new FrmBudgetSetting();
				FrmBudgetSetting.HelpRequested += MainForm.OnHelpRequested;
			}
			FrmBudgetSetting.SetData(CurrentDS, this, pnlTopCashflow, pnlGraphCash, btnFloat);
			// Set before the modal dialog, so the spreadsheet treats categories as changed
			// whatever the dialog does.
			ctlCashflow.CategoriesChanged = true;
			FrmBudgetSetting.ShowDialog(this);
			ctlCashflow.Focus();
		}

		private void mnuPaymentListPayPeriod_Click(object sender, EventArgs e)
		{
			MainForm.PlanningListPayPeriod(ctlCashflow.SelectedPayPeriod, ctlAccountTree.AccountFilter, ctlAccountTree.AccountsTitle);
		}

		private void spendingReportPayPeriodToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MainForm.SpendingReportPayPeriod(ctlCashflow.SelectedPayPeriod, EDataType.Forecast);
		}

		private void mnuTrackingPayPeriod_Click(object sender, EventArgs e)
		{
			MainForm.TrackingReportPayPeriod(ctlCashflow.SelectedPayPeriod);
		}

		private void planningListPayPeriodToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MainForm.PlanningListPayPeriod(ctlCashflow.SelectedPayPeriod, ctlAccountTree.AccountFilter, ctlAccountTree.AccountsTitle);
		}

		private void paymentFormPayPeriodToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MainForm.PaymentForm(ctlCashflow.SelectedPayPeriod);
		}

		private void ctlCashflow_UpdateDisable(object sender, EventArgs e)
		{
			UpdateEnabled = false;
		}

		private void ctlCashflow_UpdateEnable(object sender, EventArgs e)
		{
			UpdateEnabled = true;
		}

		/// <summary>
		/// A column change in the spreadsheet rebuilds the graph.
		/// </summary>
		private void ctlCashflow_ColumnChanged(object sender, EventArgs e)
		{
			UpdateAccountGraph();
		}

		private void FrmSpreadsheet_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The event handler is removed only after closing, following the float step in
			// FormClosing.
			ConnectData(connect: false);
		}

		private void FrmSpreadsheet_FormClosing(object sender, FormClosingEventArgs e)
		{
			ViewClosing();
		}

		protected override void Dispose(bool disposing)
		{
			// Clears the main window's reference to this view and its cash-flow status.
			if (MainForm != null)
			{
				MainForm.SpreadsheetForm = null;
				MainForm.ClearStatus(EView.CashFlow);
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the view: a header with account pickers, a hidden graph strip (pnlTopCashflow)
		/// above a splitter, and the spreadsheet filling the rest, all inside pnlHide. The hidden
		/// Reports menu uses MatchOnly and Replace merge actions so that its items merge into a
		/// host menu strip. ctlCashflow starts with updates disabled until the form is activated.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSpreadsheet));
			panel2 = new Panel();
			panel3 = new Panel();
			panel4 = new Panel();
			panel5 = new Panel();
			pnlIntro = new Panel();
			btnAppearance = new Button();
			lblView = new Label();
			picBudget = new PictureBox();
			lblFormTitle = new Label();
			menuStrip = new MenuStrip();
			mnuReports = new ToolStripMenuItem();
			mnuPaymentReports = new ToolStripMenuItem();
			mnuCashFlowReport = new ToolStripMenuItem();
			mnuPaymentFormPayPeriod = new ToolStripMenuItem();
			mnuSpendingReportPayPeriod = new ToolStripMenuItem();
			mnuPaymentListPayPeriod = new ToolStripMenuItem();
			mnuComparisonReports = new ToolStripMenuItem();
			mnuTrackingPayPeriod = new ToolStripMenuItem();
			toolTip1 = new ToolTip(components);
			lblAccount = new Label();
			cboAccount = new ComboBox();
			pnlTopCashflow = new Panel();
			pnlGraphCash = new Panel();
			ctlAccountTree = new AccountTreeControl();
			pnlGraphOption = new Panel();
			btnFloat = new Button();
			pnlNextGraph = new UNextGraph();
			splGraph = new Splitter();
			erpOpenBalance = new ErrorProvider(components);
			erpPlanningDate = new ErrorProvider(components);
			CurrentDS = new BudDS();
			pnlHeader = new Panel();
			pnlCombo = new Panel();
			pnlHide = new Panel();
			ctlCashflow = new Cashflow();
			pnlIntro.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picBudget).BeginInit();
			menuStrip.SuspendLayout();
			pnlTopCashflow.SuspendLayout();
			pnlGraphOption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)erpOpenBalance).BeginInit();
			((System.ComponentModel.ISupportInitialize)erpPlanningDate).BeginInit();
			((System.ComponentModel.ISupportInitialize)CurrentDS).BeginInit();
			pnlHeader.SuspendLayout();
			pnlCombo.SuspendLayout();
			pnlHide.SuspendLayout();
			SuspendLayout();
			panel2.BackColor = Color.DarkOrange;
			panel2.Dock = DockStyle.Top;
			panel2.Location = new Point(0, 172);
			panel2.Name = "panel2";
			panel2.Size = new Size(912, 2);
			panel2.TabIndex = 4;
			panel3.BackColor = Color.DarkOrange;
			panel3.Dock = DockStyle.Bottom;
			panel3.Location = new Point(0, 494);
			panel3.Name = "panel3";
			panel3.Size = new Size(912, 2);
			panel3.TabIndex = 5;
			panel4.BackColor = Color.DarkOrange;
			panel4.Dock = DockStyle.Left;
			panel4.Location = new Point(0, 174);
			panel4.Name = "panel4";
			panel4.Size = new Size(2, 320);
			panel4.TabIndex = 6;
			panel5.BackColor = Color.DarkOrange;
			panel5.Dock = DockStyle.Right;
			panel5.Location = new Point(910, 174);
			panel5.Name = "panel5";
			panel5.Size = new Size(2, 320);
			panel5.TabIndex = 7;
			pnlIntro.BackColor = Color.Maroon;
			pnlIntro.Controls.Add(btnAppearance);
			pnlIntro.Controls.Add(lblView);
			pnlIntro.Controls.Add(picBudget);
			pnlIntro.Controls.Add(lblFormTitle);
			pnlIntro.Dock = DockStyle.Fill;
			pnlIntro.Location = new Point(196, 0);
			pnlIntro.Name = "pnlIntro";
            pnlIntro.Size = new Size(716, 45);
            pnlIntro.TabIndex = 15;
			btnAppearance.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			btnAppearance.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnAppearance.ForeColor = Color.Maroon;
			// Mono paints a button in the colour of its panel; the button's own colour keeps the maroon text readable.
			btnAppearance.BackColor = SystemColors.Control;
			btnAppearance.Location = new Point(627, 4);
			btnAppearance.Name = "btnAppearance";
			btnAppearance.Size = new Size(84, 33);
			btnAppearance.TabIndex = 59;
			btnAppearance.Text = "Customise";
			btnAppearance.UseVisualStyleBackColor = true;
			btnAppearance.Click += btnAppearance_Click;
			lblView.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			lblView.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Italic, GraphicsUnit.Point, 0);
			lblView.ForeColor = Color.White;
			lblView.Location = new Point(220, 4);
			lblView.Name = "lblView";
			lblView.Size = new Size(399, 34);
			lblView.TabIndex = 13;
			lblView.Text = "Overview my short-term finances in a spreadsheet\r\nManage cash flow by adjusting planned payments";
			lblView.TextAlign = ContentAlignment.MiddleLeft;
			picBudget.Image = (Image)resources.GetObject("picBudget.Image");
			picBudget.Location = new Point(9, 0);
			picBudget.Name = "picBudget";
			picBudget.Size = new Size(38, 31);
			picBudget.TabIndex = 12;
			picBudget.TabStop = false;
			lblFormTitle.AutoSize = true;
			lblFormTitle.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblFormTitle.ForeColor = Color.White;
			lblFormTitle.Location = new Point(48, 3);
			lblFormTitle.Name = "lblFormTitle";
			lblFormTitle.Size = new Size(160, 24);
			lblFormTitle.TabIndex = 11;
			lblFormTitle.Text = "Cash Flow View";
			ToolStripItemCollection items = menuStrip.Items;
			ToolStripItem[] array = new ToolStripItem[1];
			array[0] = mnuReports;
			items.AddRange(array);
			menuStrip.Location = new Point(0, 0);
			menuStrip.Name = "menuStrip";
			menuStrip.Size = new Size(912, 24);
			menuStrip.TabIndex = 16;
			menuStrip.Text = "menuStrip1";
			menuStrip.Visible = false;
			ToolStripItemCollection dropDownItems = mnuReports.DropDownItems;
			ToolStripItem[] array2 = new ToolStripItem[2];
			array2[0] = mnuPaymentReports;
			array2[1] = mnuComparisonReports;
			dropDownItems.AddRange(array2);
			mnuReports.MergeAction = MergeAction.MatchOnly;
			mnuReports.Name = "mnuReports";
			mnuReports.Size = new Size(59, 20);
			mnuReports.Text = "&Reports";
			ToolStripItemCollection dropDownItems2 = mnuPaymentReports.DropDownItems;
			ToolStripItem[] array3 = new ToolStripItem[4];
			array3[0] = mnuCashFlowReport;
			array3[1] = mnuPaymentFormPayPeriod;
			array3[2] = mnuSpendingReportPayPeriod;
			array3[3] = mnuPaymentListPayPeriod;
			dropDownItems2.AddRange(array3);
			mnuPaymentReports.MergeAction = MergeAction.MatchOnly;
			mnuPaymentReports.Name = "mnuPaymentReports";
			mnuPaymentReports.Size = new Size(164, 22);
			mnuPaymentReports.Text = "Payment Reports";
			mnuCashFlowReport.MergeAction = MergeAction.Replace;
			mnuCashFlowReport.Name = "mnuCashFlowReport";
			mnuCashFlowReport.Size = new Size(229, 22);
			mnuCashFlowReport.Text = "Cash Flow Report";
			mnuCashFlowReport.Click += mnuCashFlowReport_Click;
			mnuPaymentFormPayPeriod.MergeAction = MergeAction.Replace;
			mnuPaymentFormPayPeriod.Name = "mnuPaymentFormPayPeriod";
			mnuPaymentFormPayPeriod.Size = new Size(229, 22);
			mnuPaymentFormPayPeriod.Text = "Payment Form - Pay Period";
			mnuPaymentFormPayPeriod.Click += paymentFormPayPeriodToolStripMenuItem_Click;
			mnuSpendingReportPayPeriod.MergeAction = MergeAction.Replace;
			mnuSpendingReportPayPeriod.Name = "mnuSpendingReportPayPeriod";
			mnuSpendingReportPayPeriod.Size = new Size(229, 22);
			mnuSpendingReportPayPeriod.Text = "Spending Report - Pay Period";
			mnuSpendingReportPayPeriod.Click += spendingReportPayPeriodToolStripMenuItem_Click;
			mnuPaymentListPayPeriod.MergeAction = MergeAction.Replace;
			mnuPaymentListPayPeriod.Name = "mnuPaymentListPayPeriod";
			mnuPaymentListPayPeriod.Size = new Size(229, 22);
			mnuPaymentListPayPeriod.Text = "Payment List - Pay Period";
			mnuPaymentListPayPeriod.ToolTipText = "Lists recorded and/or forecast payments in a pay period and calculates total amounts";
			mnuPaymentListPayPeriod.Click += mnuPaymentListPayPeriod_Click;
			ToolStripItemCollection dropDownItems3 = mnuComparisonReports.DropDownItems;
			ToolStripItem[] array4 = new ToolStripItem[1];
			array4[0] = mnuTrackingPayPeriod;
			dropDownItems3.AddRange(array4);
			mnuComparisonReports.MergeAction = MergeAction.MatchOnly;
			mnuComparisonReports.Name = "mnuComparisonReports";
			mnuComparisonReports.Size = new Size(164, 22);
			mnuComparisonReports.Text = "Tracking Reports";
			mnuTrackingPayPeriod.MergeAction = MergeAction.Replace;
			mnuTrackingPayPeriod.Name = "mnuTrackingPayPeriod";
			mnuTrackingPayPeriod.Size = new Size(225, 22);
			mnuTrackingPayPeriod.Text = "Tracking Report - Pay Period";
			mnuTrackingPayPeriod.Click += mnuTrackingPayPeriod_Click;
			lblAccount.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblAccount.ForeColor = Color.Maroon;
			lblAccount.Location = new Point(1, -1);
			lblAccount.Name = "lblAccount";
			lblAccount.Size = new Size(175, 23);
			lblAccount.TabIndex = 38;
			toolTip1.SetToolTip(lblAccount, "Selected account(s), to be included in cash flow");
			lblAccount.DoubleClick += lblAccount_DoubleClick;
			cboAccount.Dock = DockStyle.Left;
			cboAccount.DropDownStyle = ComboBoxStyle.DropDownList;
			cboAccount.FlatStyle = FlatStyle.Flat;
			cboAccount.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cboAccount.ForeColor = Color.Black;
			cboAccount.FormattingEnabled = true;
			cboAccount.Location = new Point(0, 0);
			cboAccount.Name = "cboAccount";
			cboAccount.Size = new Size(196, 21);
			cboAccount.Sorted = true;
			cboAccount.TabIndex = 39;
			toolTip1.SetToolTip(cboAccount, "Account(s) to be shown in cash flow spreadsheet");
			cboAccount.SelectedIndexChanged += cboAccount_SelectedIndexChanged;
			pnlTopCashflow.Controls.Add(pnlGraphCash);
			pnlTopCashflow.Controls.Add(ctlAccountTree);
			pnlTopCashflow.Controls.Add(pnlGraphOption);
			pnlTopCashflow.Controls.Add(pnlNextGraph);
			pnlTopCashflow.Dock = DockStyle.Top;
			pnlTopCashflow.Location = new Point(0, 0);
			pnlTopCashflow.Name = "pnlTopCashflow";
            pnlTopCashflow.Size = new Size(912, 124);
            pnlTopCashflow.TabIndex = 31;
			pnlTopCashflow.Visible = false;
			pnlGraphCash.AccessibleRole = AccessibleRole.None;
			pnlGraphCash.BorderStyle = BorderStyle.FixedSingle;
			pnlGraphCash.Dock = DockStyle.Fill;
			pnlGraphCash.Location = new Point(196, 0);
			pnlGraphCash.Name = "pnlGraphCash";
			pnlGraphCash.Size = new Size(692, 100);
			pnlGraphCash.TabIndex = 0;
			ctlAccountTree.AllAccountsOpen = true;
			ctlAccountTree.AllowEdit = true;
			ctlAccountTree.AllowSelect = false;
			ctlAccountTree.AllowView = true;
			ctlAccountTree.BackColor = SystemColors.Window;
			ctlAccountTree.Dock = DockStyle.Left;
			ctlAccountTree.IncludeDebt = false;
			ctlAccountTree.Location = new Point(0, 0);
			ctlAccountTree.Name = "ctlAccountTree";
			ctlAccountTree.SelectedIsAsset = false;
			ctlAccountTree.SelectedIsDebt = false;
			ctlAccountTree.SingleGroupOpen = false;
			ctlAccountTree.Size = new Size(196, 100);
			ctlAccountTree.TabIndex = 3;
			ctlAccountTree.AccountSelected += ctlAccountTree_AccountSelected;
			ctlAccountTree.BudgetReport += ctlAccountTree_BudgetReport;
			ctlAccountTree.BalanceSheet += ctlAccountTree_BalanceSheet;
			pnlGraphOption.BackColor = Color.White;
			pnlGraphOption.Controls.Add(btnFloat);
			pnlGraphOption.Dock = DockStyle.Bottom;
			pnlGraphOption.Location = new Point(0, 100);
			pnlGraphOption.Name = "pnlGraphOption";
			pnlGraphOption.Size = new Size(888, 24);
			pnlGraphOption.TabIndex = 4;
			pnlGraphOption.Visible = false;
			btnFloat.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnFloat.Location = new Point(818, 2);
			btnFloat.Name = "btnFloat";
			btnFloat.Size = new Size(69, 20);
			btnFloat.TabIndex = 39;
			btnFloat.Text = "&Float";
			btnFloat.UseVisualStyleBackColor = true;
			btnFloat.Visible = false;
			btnFloat.Click += FloatGraph;
			pnlNextGraph.BackColor = SystemColors.Window;
			pnlNextGraph.Dock = DockStyle.Right;
			pnlNextGraph.Floating = false;
			pnlNextGraph.Location = new Point(888, 0);
			pnlNextGraph.Name = "pnlNextGraph";
			pnlNextGraph.ShowNext = true;
			pnlNextGraph.Size = new Size(24, 124);
			pnlNextGraph.TabIndex = 25;
			pnlNextGraph.Next += pnlNextGraph_Next;
			pnlNextGraph.Minimise += pnlNextGraph_Minimise;
			pnlNextGraph.FloatGraph += pnlNextGraph_FloatGraph;
			pnlNextGraph.RescaleNow += pnlNextGraph_RescaleNow;
			splGraph.Dock = DockStyle.Top;
			splGraph.Location = new Point(0, 124);
			splGraph.Name = "splGraph";
			splGraph.Size = new Size(912, 3);
			splGraph.TabIndex = 0;
			splGraph.TabStop = false;
			erpOpenBalance.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			erpOpenBalance.ContainerControl = this;
			erpPlanningDate.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			erpPlanningDate.ContainerControl = this;
			CurrentDS.DataSetName = "BudDS";
			CurrentDS.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			pnlHeader.Controls.Add(pnlIntro);
			pnlHeader.Controls.Add(pnlCombo);
			pnlHeader.Dock = DockStyle.Top;
			pnlHeader.Location = new Point(0, 127);
			pnlHeader.Name = "pnlHeader";
			pnlHeader.Size = new Size(912, 45);
			pnlHeader.TabIndex = 39;
			pnlCombo.BackColor = SystemColors.Window;
			pnlCombo.Controls.Add(lblAccount);
			pnlCombo.Controls.Add(cboAccount);
			pnlCombo.Dock = DockStyle.Left;
			pnlCombo.Location = new Point(0, 0);
			pnlCombo.Name = "pnlCombo";
			pnlCombo.Size = new Size(196, 45);
			pnlCombo.TabIndex = 60;
			pnlHide.Controls.Add(panel5);
			pnlHide.Controls.Add(panel4);
			pnlHide.Controls.Add(panel3);
			pnlHide.Controls.Add(panel2);
			pnlHide.Controls.Add(ctlCashflow);
			pnlHide.Controls.Add(pnlHeader);
			pnlHide.Controls.Add(splGraph);
			pnlHide.Controls.Add(pnlTopCashflow);
			pnlHide.Controls.Add(menuStrip);
			pnlHide.Dock = DockStyle.Fill;
			pnlHide.Location = new Point(0, 0);
			pnlHide.Name = "pnlHide";
			pnlHide.Size = new Size(912, 496);
			pnlHide.TabIndex = 41;
			ctlCashflow.AccountBalances = false;
			ctlCashflow.AllowPeriod = true;
			ctlCashflow.DailyCashFlow = false;
			ctlCashflow.Dock = DockStyle.Fill;
			ctlCashflow.Location = new Point(0, 172);
			ctlCashflow.Name = "ctlCashflow";
			ctlCashflow.Size = new Size(912, 324);
			ctlCashflow.TabIndex = 0;
			ctlCashflow.UpdateEnabled = false;
			ctlCashflow.UpdateEnable += ctlCashflow_UpdateEnable;
			ctlCashflow.UpdateDisable += ctlCashflow_UpdateDisable;
			ctlCashflow.ColumnChanged += ctlCashflow_ColumnChanged;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(912, 496);
			ControlBox = false;
			Controls.Add(pnlHide);
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "FrmSpreadsheet";
			ShowIcon = false;
			Text = "Cash Flow View";
			Activated += FrmSpreadsheet_Activated;
			FormClosing += FrmSpreadsheet_FormClosing;
			FormClosed += FrmSpreadsheet_FormClosed;
			HelpRequested += FrmSpreadsheet_HelpRequested;
			pnlIntro.ResumeLayout(false);
			pnlIntro.PerformLayout();
			((System.ComponentModel.ISupportInitialize)picBudget).EndInit();
			menuStrip.ResumeLayout(false);
			menuStrip.PerformLayout();
			pnlTopCashflow.ResumeLayout(false);
			pnlGraphOption.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)erpOpenBalance).EndInit();
			((System.ComponentModel.ISupportInitialize)erpPlanningDate).EndInit();
			((System.ComponentModel.ISupportInitialize)CurrentDS).EndInit();
			pnlHeader.ResumeLayout(false);
			pnlCombo.ResumeLayout(false);
			pnlHide.ResumeLayout(false);
			pnlHide.PerformLayout();
			ResumeLayout(false);
		}
	}
}
