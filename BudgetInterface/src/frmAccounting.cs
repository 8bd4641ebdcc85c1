/*
 * Runs the accounting view. A tree of accounts on the left sets the account filter for the
 * recorded and future payment grids, the forecast grid, the balance grid and the balance graph at
 * the top. Changes to the dataset arrive through the events that ConnectData subscribes to. While
 * UpdateEnabled is true, the handlers recalculate at once. While it is false, they only set the
 * *Changed flags, and UpdateIfChanged acts on those flags when updates are enabled again. Child
 * grids and dialogs switch UpdateEnabled off and on around their edits. The three report tabs are
 * redrawn only when their flag is set and their tab is selected. Reconcile mode changes the
 * history date range and where delayed payments move to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
	public partial class frmAccounting : Form
	{

		#region Private variables

		/// <summary>
		/// Graph control now shown in the top panel. Each redraw returns a new control through an
		/// out parameter, so the DoubleClick and Resize handlers are removed from the old one and
		/// added to the new one.
		/// </summary>
		private ZedGraph.ZedGraphControl CurrentGraph;

		private TabPage PreviousPage;
		/// <summary>
		/// True from AccountReconcileStart until the reconcile ends or is cancelled. While true,
		/// HistoryStartDate, HistoryExclEndDate, the delay target and the help topic follow the
		/// reconcile rules, and leaving the History tab or selecting another account ends the
		/// reconcile.
		/// </summary>
		private bool ReconcileMode;
		private bool IsShown;

		/// <summary>
		/// Settings dialog kept between uses and created again only when it is null or has been
		/// disposed.
		/// </summary>
		private FrmBudgetSetting FrmBudgetSetting;

		/// <summary>
		/// The dataset change handlers set these four flags while updates are disabled.
		/// UpdateIfChanged reads them and then clears them.
		/// </summary>
		protected bool HeadingsChanged;
		public bool AccountsChanged;
		public bool TransactionChanged;
		protected bool ForecastDateChanged;
		/// <summary>
		/// Report graph flags start true, so each report tab draws when it is first selected. A
		/// flag is cleared only after its graph draws without error.
		/// </summary>
		private bool ReportGraphChanged = true;
		private bool ReportGraphUseChanged = true;
		private bool ReportGraphDebtChanged = true;
		/// <summary>
		/// Starts true, so the first UpdateIfChanged applies the history date filter.
		/// </summary>
		public bool HistoryDateRangeChanged = true;
        protected bool CashflowReportChanged = true;
		/// <summary>
		/// Backing field for UpdateEnabled. Methods that must not cascade read this field directly
		/// instead of the property.
		/// </summary>
		private bool updateEnabled;
		private Control FocusedControl;
		/// <summary>
		/// Set by both TempUpdate overloads and cleared at the end of the UpdateEnabled setter.
		/// </summary>
		private bool tempUpdating;
		private bool ControlsActive;

		/// <summary>
		/// False only while a disable raised with a null sender is being applied; it then returns
		/// to true.
		/// </summary>
		bool HideBalanceOnDisable = true;
		public FrmMain MainForm;

		PrintDocument AccountPrintDocument;

		#endregion

		/// <summary>
		/// Only builds the designer controls. It sets no dataset and subscribes to no events.
		/// </summary>
		public frmAccounting()
		{
			InitializeComponent();
		}

		/// <summary>
		/// InitializeComponent must run first because every control used below is created there.
		/// The dataset passed in replaces the one the designer created.
		/// </summary>
		public frmAccounting(BudDS ds, FrmMain MainForm)
		{
			InitializeComponent();
			this.MainForm = MainForm;

			this.CurrentDS = ds;

			if (CurrentDS.HistoryMode)
			{
				pnlLeft.Width = 370;
			}
			else
			{
				pnlLeft.Width = 295;
			}

			IsShown = true;

			// The designer bound the settings source to its own dataset instance, so it is pointed
			// at the dataset passed in.
			bscSettings.DataSource = CurrentDS;

			// A new plan with no history mode, a planning date of today and no transactions opens
			// on index 1. That is the Forecast page in the designer's tab order.
			if (!CurrentDS.HistoryMode && CurrentDS.PlanningDate == DateTime.Today && CurrentDS.Transaction.Count == 0)
			{
				tabControl.SelectedIndex = 1;
			}

			// The tab pages share the application image list, and image 15 marks the three report
			// tabs.
			tabControl.ImageList = UI.imageList;

            tpgUseAccount.ImageIndex = 15;
            tpgDebt.ImageIndex = 15;
            tpgAmounts.ImageIndex = 15;

            if (Properties.Settings.Default.AllowDebts)
			{
				tpgAmounts.Text = "Balances: Accounts, Assets, Debts";
			}
			else
			{
				tpgAmounts.Text = "Balances: All Accounts";
			}
            tpgUseAccount.Text = "Account Usage: All Accounts";
			pnlNextGraph.SetImage(true, CurrentDS, pnlGraphAcc);

			mnuForecastList.ToolTipText = "Lists forecast payments, as displayed";
			mnuRecordedList.ToolTipText = "Lists recorded payments, as displayed";
			// The forecast grid covers the day after the planning date up to EndDateExcl.
			// ForecastDate_OnChanged and HistoryDateRange_OnChanged apply the same range again.
			ctlForecastGrid.SetData(CurrentDS, 1, MainForm, null);

			ctlForecastGrid.UpdateDateFilter(CurrentDS.PlanningDate.AddDays(1), CurrentDS.EndDateExcl, false);
			ctlAccountBalanceGrid.SetData(CurrentDS, "AccountGroup=0", true, "All Accounts");

			// ReconcileMode is still false here, so the history range runs from FirstMonthDate (or
			// DateTime.MinValue when all history is shown) up to tomorrow, exclusive.
			ctlHistory.SetData(MainForm, CurrentDS, HistoryStartDate(), HistoryExclEndDate(), false, 1, "Delay this payment until tomorrow", false);

			ctlHistory.ContextMenuStrip = MainForm.contextMenuGrids;
			// The future grid starts tomorrow and has no upper bound.
			ctlFuture.SetData(MainForm, CurrentDS, DateTime.Today.AddDays(1), DateTime.MaxValue, false, 1, "", false);
			ctlAccountTree.SingleGroupOpen = false;

			ctlAccountTree.SetupTree(CurrentDS, true, MainForm);

			ctlForecastGrid.ContextMenuStrip = MainForm.contextMenuGrids;
			pnlNextGraph.SetImage(true, CurrentDS, pnlGraphAcc);
			// Subscribing after the grids hold data means a change event is never handled by a
			// grid that has no data yet. Calling ConnectData(true) twice would attach every
			// handler twice.
			ConnectData(true);

			ctlHistory.SetBalanceCol(1);
			ctlFuture.SetBalanceCol(1);

			pnlLeftBarGraph.Visible = false;
			ControlsActive = true;
			
		}

		/// <summary>
		/// Start/stop watching events for changes
		/// </summary>
		/// <param name="connect"></param>
		private void ConnectData(bool connect)
		{
			// Start and generated date changes affect the history range. End, budget and track
			// date changes, and track total changes, affect the forecasts.
			if (connect)
			{
				CurrentDS.Heading.OnHeadingChanged += Headings_OnChanged;
				CurrentDS.Category.OnCategoryChanged += Categories_OnChanged;
				CurrentDS.Transaction.OnTransactionChanged += Transaction_OnChanged;
				CurrentDS.Account.OnAccountsChanged += Accounts_OnChanged;
				CurrentDS.Schedule.OnScheduleChanged += Schedule_OnChanged;


				CurrentDS.Settings.StartDateChanged += HistoryDateRange_OnChanged;
				CurrentDS.Settings.GeneratedDateChanged += HistoryDateRange_OnChanged;

				CurrentDS.Settings.EndDateChanged += ForecastDate_OnChanged;
				CurrentDS.Settings.BudgetDateChanged += ForecastDate_OnChanged;
				CurrentDS.Settings.TrackDateChanged += ForecastDate_OnChanged;
				CurrentDS.Settings.TrackTotalChanged += ForecastDate_OnChanged;
				return;
			}

			// Unsubscribing needs the dataset. Setting CurrentDS to null afterwards makes the null
			// guards in UpdateEnabled, UpdateIfChanged, UpdateUI and ImportAccount return early
			// from then on.
			if (CurrentDS != null)
			{
                CurrentDS.Heading.OnHeadingChanged -= Headings_OnChanged;
                CurrentDS.Category.OnCategoryChanged -= Categories_OnChanged;
                CurrentDS.Transaction.OnTransactionChanged -= Transaction_OnChanged;
                CurrentDS.Account.OnAccountsChanged -= Accounts_OnChanged;
                CurrentDS.Schedule.OnScheduleChanged -= Schedule_OnChanged;
                CurrentDS.Settings.StartDateChanged -= HistoryDateRange_OnChanged;
                CurrentDS.Settings.GeneratedDateChanged -= HistoryDateRange_OnChanged;
                CurrentDS.Settings.EndDateChanged -= ForecastDate_OnChanged;
                CurrentDS.Settings.BudgetDateChanged -= ForecastDate_OnChanged;
                CurrentDS.Settings.TrackDateChanged -= ForecastDate_OnChanged;
                CurrentDS.Settings.TrackTotalChanged -= ForecastDate_OnChanged;
                CurrentDS = null;
			}
		}
		/// <summary>
		/// Drops the dataset so the null guards stop further work. It does not unsubscribe the
		/// handlers.
		/// </summary>
		public void ProgramClosing()
		{
			CurrentDS = null;
		}

		/// <summary>
		/// Selecting the tree node is expected to raise AccountSelected, which moves all grids and
		/// graphs to that account.
		/// </summary>
		public void SelectAccount(BudDS.AccountRow ac)
		{
			ctlAccountTree.SelectNodeWithTag(ac);
		}

		public bool UpdateEnabled
		{
			get { return updateEnabled; }

			// Does nothing when the main form has no dataset or this form has none. Enabling when
			// already enabled also returns, so repeated Activated events cost nothing. Disabling
			// always runs.
			set
			{
				if (MainForm.CurrentDS == null)
				{
					return;
				}
				if (value && updateEnabled)
				{
					return;
				}

				if (CurrentDS == null)
				{
					return;
				}
				// The grids follow this form's update state so their own edits are not refreshed
				// part way through.
				ctlHistory.UpdateEnabled = value;
				ctlFuture.UpdateEnabled = value;
				ctlAccountBalanceGrid.UpdateEnabled = value;
				ctlAccountBalanceGrid.ShowImport = CurrentDS.HistoryMode;
				ctlAccountControl.UpdateUI();
				if (value && ctlAccountTree.IncludeDebt != Properties.Settings.Default.AllowDebts)
				{
					ctlAccountTree.IncludeDebt = Properties.Settings.Default.AllowDebts;
				}
				// The field is set before CheckReportGraph, so on disable no report graph is
				// drawn. On enable, only the report tab now selected is redrawn.
				updateEnabled = value;
				ReportGraphChanged = true;
				ReportGraphUseChanged = true;
				ReportGraphDebtChanged = true;
				CheckReportGraph();
				if (value)
				{
					pnlTopAccounting.Visible = Properties.Settings.Default.ShowAccountingGraph;
					ctlForecastGrid.UpdateDateFormat();

					// Replaces the tab text that the constructor set.
					if (Properties.Settings.Default.AllowDebts)
					{
						tpgAmounts.Text = "All Balances";
					}
					else
					{
						tpgAmounts.Text = "All Accounts";
					}
					// Applies every change that was flagged while updates were disabled.
					UpdateIfChanged();
					ctlAccountControl.UpdateUI();
					ctlAccountBalanceGrid.UpdateBalanceTitle();
					ctlForecastGrid.UpdateColor();

					// TabPages.Add appends at the end. A page that is hidden and shown again can
					// therefore appear after pages that followed it before. The History page is
					// never removed, so it stays at index 0.
					if (Properties.Settings.Default.FuturePayments)
					{
						if (!tabControl.TabPages.Contains(tpgForecast))
						{
							tabControl.TabPages.Add(tpgForecast);
						}
					}
					else
					{
						if (tabControl.TabPages.Contains(tpgForecast))
						{
							tabControl.TabPages.Remove(tpgForecast);
						}
					}

					// The account panel is hidden only when both multiple accounts and debts are
					// switched off in the settings.
					pnlLeft.Visible = Properties.Settings.Default.AllowMultipleAccounts || Properties.Settings.Default.AllowDebts;

					// The Overall and Account Usage tabs need both balance reports and multiple
					// accounts. The Debts & Assets tab below needs balance reports and debts.
					if (Properties.Settings.Default.ShowAccountingBalances  && Properties.Settings.Default.AllowMultipleAccounts)
					{
						if (!tabControl.TabPages.Contains (tpgAmounts))
						{
							tabControl.TabPages.Add(tpgAmounts);
						}
                        if (!tabControl.TabPages.Contains(tpgUseAccount))
                        {
                            tabControl.TabPages.Add(tpgUseAccount);
                        }
                    }
					else
					{
						if (tabControl.TabPages.Contains(tpgAmounts))
						{
							tabControl.TabPages.Remove(tpgAmounts);
						}
                        if (tabControl.TabPages.Contains(tpgUseAccount))
                        {
                            tabControl.TabPages.Remove(tpgUseAccount);
                        }
                    }

					if (Properties.Settings.Default.ShowAccountingBalances && Properties.Settings.Default.AllowDebts)
					{
						if (!tabControl.TabPages.Contains(tpgDebt))
						{
							tabControl.TabPages.Add(tpgDebt);
						}
					}
					else
					{
						if (tabControl.TabPages.Contains(tpgDebt))
						{
							tabControl.TabPages.Remove(tpgDebt);
						}
					}					
				}
				// Reached on both enable and disable, unless one of the early returns was taken.
				tempUpdating = false;
			}
		}
		/// <summary>
		/// If pnlTopAccounting is no longer inside pnlHide, the graph is floating in another
		/// window. It is passed back through UI.FloatGraph before the form closes, and the returned
		/// floating state is stored.
		/// </summary>
		public void ViewClosing()
		{
			if (! pnlHide.Controls.Contains(pnlTopAccounting))
			{
				pnlNextGraph.Floating = UI.FloatGraph(this, null, pnlTopAccounting, "Accounting", null, pnlNextGraph);
			}
		}

		public void ChangeShowEdit(bool ShowEdit)
		{
		}
		/// <summary>
		/// Update changes made to budget model
		/// </summary>
		public void UpdateIfChanged()
		{
			// While updates are disabled or there is no dataset, the flags stay set and keep
			// collecting changes.
			if (!updateEnabled)
			{
				return;
			}
			if (CurrentDS == null)
			{
				return;
			}
            // A heading or category change only marks the cash flow report as stale. Nothing is
            // redrawn for it here.
            if (HeadingsChanged)
            {
                CashflowReportChanged = true;
            }
			if (HistoryDateRangeChanged)
			{
				UpdateDateFilter();
			}
			if (AccountsChanged)
			{
				ctlAccountTree.SetupTree(CurrentDS, true, MainForm);
			}
			// Forecasts are recalculated when the forecast dates or the accounts changed. Balances
			// are updated when accounts, transactions or the history range changed.
			UpdateUI(ForecastDateChanged || AccountsChanged, AccountsChanged || TransactionChanged || HistoryDateRangeChanged);

			TransactionChanged = false;
			HistoryDateRangeChanged = false;
			ForecastDateChanged = false;
			HeadingsChanged = false;
			AccountsChanged = false;
			CheckReportGraph();
			// SplitterDistance can throw when the container is too small for both minimum sizes.
			// The empty catch then leaves the splitter where it was.
			try
			{
				// The designer sets both minimum sizes to 120, so with today's planning date both
				// branches place the splitter at 120. Otherwise the splitter goes to half the
				// height less 10: a height of 282 gives 131.
				if (CurrentDS.PlanningDate == DateTime.Today)
				{
					if (ctlFuture.Count == 0)
					{
						spl.SplitterDistance = spl.Panel1MinSize;
					}
					else
					{
						spl.SplitterDistance = spl.Panel2MinSize;
					}
				}
				else
				{
					spl.SplitterDistance = spl.Size.Height / 2 - 10;
				}
			}
			catch
			{ }

		}

		/// <summary>
		/// Update reports and permanantly calculated budget values
		/// </summary>
		public void UpdateUI(bool UpdateForecasts, bool UpdateBalances)
		{
			// The wait cursor is set before the null check and is set back to the default at the
			// end.
			this.Cursor = Cursors.WaitCursor;

			if (CurrentDS == null)
			{
				return;
			}
			// Forecasting is the slow step. It runs only when the caller asks for it and the
			// dataset reports that it needs it.
			if (UpdateForecasts && CurrentDS.NeedsForecasting)
			{
				MainForm.ShowCurrentStatus("Calculating forecasts...");

				CurrentDS.ForecastTransactions();
			}

			MainForm.ShowCurrentStatus("Calculating balances...");

			// Balances are recalculated and the top graph is redrawn on every call.
			CurrentDS.Account.ReCalcBalances();
				UpdateAccountGraph(true);

			ctlAccountControl.UpdateUI();
			ctlAccountBalanceGrid.SetNoCurrentCell();

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Returns three dates for the top graph: the start, the planning date, and the day after
		/// the end date. Returns null when there is no dataset.
		/// </summary>
		private DateTime[] GetDates()
		{
			DateTime[] dates;

			if (CurrentDS == null)
			{
				return null;
			}

			dates = new DateTime[3];

			dates[0] = CurrentDS.FirstMonthDate;

			dates[1] = CurrentDS.PlanningDate;

			// When exactly one asset or debt is selected and its last known balance date is
			// earlier than the first month, the graph starts at that earlier date so the known
			// balance is shown.
			if (ctlAccountTree.AccountList != null && ctlAccountTree.AccountList.Count == 1)
			{
				BudDS.AccountRow ar = ctlAccountTree.AccountList[0];
				if (ctlAccountTree.SelectedIsAsset || ctlAccountTree.SelectedIsDebt)
				{
					if (!ar.IsLastKnownDateNull() && ar.LastKnownDate < dates[0])
					{
						dates[0] = ar.LastKnownDate;
					}
				}
			}

			// Want to show a little of the future.
			dates[2] = CurrentDS.EndDate.AddDays(1);

			return dates;

		}

		/// <summary>
		/// Does nothing while updates are disabled. AccountGraphIndex chooses the graph: 0 draws
		/// balances, 1 draws individual accounts, and 2 draws the payments and interest graph
		/// (treated as 0 when debts are off).
		/// </summary>
		public void UpdateAccountGraph(bool selectedAccountChanged)
		{
			if (!updateEnabled)
			{
				return;
			}
			if (CurrentDS == null)
			{
				return;
			}

			try
			{
				if (CurrentGraph != null)
				{
					CurrentGraph.DoubleClick -= FloatGraph;
					CurrentGraph.Resize -= this.ResizeGraph;
				}
				CurrentDS.Account.ReCalcBalances();

				DateTime[] Dates = GetDates();

				String title = "History & Future Balances: ";

				if (!CurrentDS.HistoryMode)
				{
					title = "Future Balances: ";
				}

				UpdateAccountStatus();

				PrintDocument Doc = null;

				// A new selection always redraws the balance graph first. This also happens when
				// the graph panel is hidden, with ShowAccountingGraph passed in.
				if (selectedAccountChanged)
				{
					Doc = UI.UpdateAccountGraph(CurrentDS, ctlAccountTree.AccountList, title + ctlAccountTree.AccountsTitle, Dates, pnlGraphAcc, float.MinValue, "SelectedBalance",
					out CurrentGraph, ctlAccountTree.SelectedIsDebt, ctlAccountTree.SelectedIsAsset, null, false, Properties.Settings.Default.ShowAccountingGraph);
				}

				// The return here comes before the print document is set up and before the new
				// graph's handlers are attached.
				if (!Properties.Settings.Default.ShowAccountingGraph)
				{
					return;
				}
				if (Properties.Settings.Default.AccountGraphIndex == 0 || 
					(Properties.Settings.Default.AccountGraphIndex == 2 && !Properties.Settings.Default.AllowDebts))
				{
					// For index 0 after a selection change, the graph drawn just above is kept.
					if (!selectedAccountChanged)
					{
						Doc = UI.UpdateAccountGraph(CurrentDS, ctlAccountTree.AccountList, title + ctlAccountTree.AccountsTitle, Dates, pnlGraphAcc, float.MinValue, "SelectedBalance",
						out CurrentGraph, ctlAccountTree.SelectedIsDebt, ctlAccountTree.SelectedIsAsset, null, false, Properties.Settings.Default.ShowAccountingGraph);
					}
				}
				else
				{
					List<BudDS.AccountRow> Accounts = ctlAccountTree.AccountList;
					String Title = ctlAccountTree.AccountsTitle;
					// The root node, or a single account in group 0, widens the selection to every
					// group 0 account under the title "All Accounts".
					if ((ctlAccountTree.AccountsTitle == "Overall") || ((Accounts.Count == 1) && (Accounts[0].AccountGroup == 0)))
					{
						Title = "All Accounts";
						Accounts = CurrentDS.Account.GetAccountsByDebt(0, false);
					}
					if (Properties.Settings.Default.AccountGraphIndex == 1)
					{
						// Individual
						if (Accounts.Count > 0 && Accounts[0].AccountGroup != 0)
						{
							List<BudDS.AccountRow> Accs = new List<BudDS.AccountRow>();
							Accounts = CurrentDS.Account.GetAccountsByDebt(Accounts[0].AccountGroup, false);
							// exclude Active accounts
							foreach (var ac in Accounts)
							{
								if (ac.IsEffectiveDebtAsset)
								{
									Accs.Add(ac);
								}
							}
							Accounts = Accs;
							if (Accounts.Count > 0)
							{
								switch (Accounts[0].AccountGroup)
								{
									case 1:
										Title = "Assets";
										break;
									case -1:
										Title = "Debts";
										break;
								}
							}
						}
						Doc = UI.UpdateAccountIndGraph(CurrentDS, Accounts, title + "Individual " + Title, Title, Dates, pnlGraphAcc, float.MinValue, "SelectedBalance",
						out CurrentGraph, ctlAccountTree.SelectedIsDebt, ctlAccountTree.SelectedIsAsset, null, false, Properties.Settings.Default.ShowAccountingGraph);
					}
					else
					{
						// Calculation
						if (Accounts.Count == 1)
						{
							switch (Accounts[0].AccountGroup)
							{
								case -1:
                                    Doc = MainForm.CalculationGraph(Accounts[0], null, pnlGraphAcc, out CurrentGraph, MainForm);
                                    break;
                                default:
                                    Doc = DebtGraph(pnlGraphAcc, false, 0, out CurrentGraph);                                    
                                    break;
							}
						}
						else
						{
							Doc = DebtGraph(pnlGraphAcc, false, 0, out CurrentGraph);
						}
					}
				}

				// Any exception above is swallowed by the empty catch. If it happens after the old
				// handlers were removed, the graph shown keeps no DoubleClick or Resize handler.
				MainForm.SetupPrintDoc(ref Doc, ctlAccountTree.AccountsTitle + " graph", true);

				// when floated, events need resetting
				CurrentGraph.DoubleClick += FloatGraph;
				CurrentGraph.Resize += this.ResizeGraph;
			}
			catch (Exception)
			{ }
		}

		/// <summary>
		/// Draws the Debts &amp; Assets tab: assets (group 1) in the left panel and debts (group
		/// -1) in the right, each as a combined graph. The flag is cleared only if both graphs
		/// draw; on failure a message is shown and the tab tries again the next time it is checked.
		/// </summary>
		private void UpdateDebtGraphs()
		{
			try
			{
				ZedGraph.ZedGraphControl Graph;
				PrintDocument Doc = DebtGraph(spcDebtGraphs.Panel1, true, 1, out Graph);
				MainForm.SetupPrintDoc(ref Doc, "Asset payments and interest graph", true);

				ZedGraph.ZedGraphControl GraphDebt;
				Doc = DebtGraph(spcDebtGraphs.Panel2, true, -1, out GraphDebt);
				MainForm.SetupPrintDoc(ref Doc, "Debt payments and interest graph", true);

				ReportGraphDebtChanged = false;
			}
			catch (Exception)
			{
				MessageBox.Show("Graph could not be updated", "Accounting View");
			}
		}
		/// <summary>
		/// The title prefix is History or Future, following ReportHistory. The date range is always
		/// the full span, never a one-date snapshot.
		/// </summary>
		private PrintDocument DebtGraph(Panel Graphpanel, bool Combine, int AccountGroup, out ZedGraph.ZedGraphControl Graph)
		{
			String Title = "Payments & Interest Summary: ";
			if (ReportHistory)
			{
				Title = "History " + Title;
			}
			else
			{
				Title = "Future " + Title;
			}
			DateRange DateRange = GetDateRange(true);
			List<BudDS.AccountRow> Accounts = ctlAccountTree.AccountList;
			String Tags = ctlAccountTree.AccountsTitle;
			// Group -1, the root node, or any title containing "accounts" (in any case) switches
			// to all debt accounts. Group 1 then overrides this with all asset accounts.
			if (AccountGroup == -1 || ctlAccountTree.AccountsTitle == "Overall" || ctlAccountTree.AccountsTitle.ToLower().Contains("accounts"))
			{
				Tags = "Debts";
				Accounts = CurrentDS.Account.GetAccountsByDebt(-1, false);
			}
			if (AccountGroup == 1)
			{
				Accounts = CurrentDS.Account.GetAccountsByDebt(1, false);
				Tags = "Assets";
			}
			// A single selected account is widened to its whole group. A group 0 account becomes
			// all debts. For example, with AccountGroup 0 and one asset selected, Tags becomes
			// "Assets" and every asset account is used.
			if (Accounts.Count == 1)
			{
				switch (Accounts[0].AccountGroup)
				{
					case 0:
						Tags = "Debts";
						Accounts = CurrentDS.Account.GetAccountsByDebt(-1, false);
						break;
					case 1:
						Tags = "Assets";
						Accounts = CurrentDS.Account.GetAccountsByDebt(1, false);
						break;
					case -1:
						Tags = "Debts";
						Accounts = CurrentDS.Account.GetAccountsByDebt(-1, false);
						break;
				}
			}
			// In combined mode the group name goes into the title and no separate tag is passed
			// on.
			if (Combine)
			{
				Title += Tags;
				Tags = "";
			}

			// exclude Active accounts
			List<BudDS.AccountRow> AccountDebt = new List<BudDS.AccountRow>();
			foreach (var ac in Accounts)
			{
				if (ac.IsEffectiveDebtAsset)
				{
					AccountDebt.Add(ac);
				}
			}

			// The range start moves forward to the first balance date of the chosen accounts and
			// keeps its end. A range starting in month one, for accounts whose first balance is in
			// month three, is drawn from month three.
			DateTime first = CurrentDS.Account.FirstBalanceDateFrom(DateRange.StartDate, Accounts);
			if (first > DateRange.StartDate)
            {
                DateRange = new DateRange(first, DateRange.EndDateExcl);
            }

			return UI.UpdateDebtItnerestGraphs(CurrentDS, AccountDebt, Title + Tags, Tags, DateRange.Dates.ToArray(), Graphpanel, out Graph, Combine, false);
		}

		/// <summary>
		/// Only the report tab now selected is redrawn. The other tabs keep their flags until they
		/// are selected, and this method is called again from the tab change handler.
		/// </summary>
		private void CheckReportGraph()
		{
			if (!updateEnabled)
			{ return; }
				if (ReportGraphChanged && tabControl.SelectedTab == tpgAmounts)
				{
					UpdateBalanceGraph();
				}

				if (ReportGraphUseChanged && tabControl.SelectedTab == tpgUseAccount)
				{
					UpdateAccountUsGraph();
				}

				if (ReportGraphDebtChanged && tabControl.SelectedTab == tpgDebt)
				{
					UpdateDebtGraphs();
				}
		}

		private void UpdateBalanceGraph()
		{
			// Balances are recalculated before the graph reads them. The status text is shown only
			// while that runs.
			MainForm.ShowCurrentStatus("Calculating totals...");
			CurrentDS.Account.ReCalcBalances();
			MainForm.ShowCurrentStatus("");
			try
			{
				ZedGraph.ZedGraphControl Graph;
				PrintDocument Doc = UI.UpdateBalanceGraph(CurrentDS, pnlAmountGraph, out Graph, ReportHistory);
				MainForm.SetupPrintDoc(ref Doc, "Balances graph", true);

				ReportGraphChanged = false;
			}
			catch (Exception)
			{
				{
					MessageBox.Show("Graph could not be updated", "Accounting View");
				}
			}
		}

        private void UpdateAccountUsGraph()
        {
            try
            {
                ZedGraph.ZedGraphControl Graph;
                PrintDocument Doc = UI.UpdateAccountUseGraph(CurrentDS, pnlUseAccountGraph, out Graph, ReportHistory);
                MainForm.SetupPrintDoc(ref Doc, "Account Income Expenses graph", true);

                ReportGraphUseChanged = false;
            }
            catch (Exception)
            {
                MessageBox.Show("Graph could not be updated", "Accounting View");
            }
        }

		/// <summary>
		/// ZedGraph scales fonts with the pane only while the scale factor is at most 1.1. A factor
		/// of 1.5 turns scaling off so the text does not grow with a large pane. A maximised
		/// floating window also turns it off. The try covers a graph with no parent form.
		/// </summary>
		private void ResizeGraph(Object sender, EventArgs e)
		{
			ZedGraph.GraphPane g = CurrentGraph.GraphPane;
			bool prev = g.IsFontsScaled;
            float scale = g.CalcScaleFactor();
			g.IsFontsScaled = (scale <= 1.1);

			try
			{
				if (pnlNextGraph.Floating && CurrentGraph.ParentForm.WindowState == FormWindowState.Maximized)
					{
						g.IsFontsScaled = false;
					}
				}
			catch
			{
			}
			// Repaints only when the scaling choice changed, not on every resize event.
			if (prev != g.IsFontsScaled)
			{
				CurrentGraph.Invalidate();
			}
		}

		private void FloatGraph(Object sender, EventArgs e)
		{
			FloatGraph();
		}
		/// <summary>
		/// UI.FloatGraph moves the top panel between this form and a floating window. The returned
		/// state is kept in pnlNextGraph.Floating, which ResizeGraph reads, and font scaling is
		/// then checked again for the new size.
		/// </summary>
		private void FloatGraph()
		{
			pnlNextGraph.Floating = UI.FloatGraph(this, null, pnlTopAccounting, "Accounting", null, pnlNextGraph);
			ResizeGraph(this,EventArgs.Empty);
		}

		/// <summary>
		/// When Range is true, the caller wants a span of dates. When it is false, the caller
		/// accepts a range built from one date while BalancesSnapshot is on. UpdateAccountStatus
		/// reports such a range as a balance at that date, not as a change.
		/// </summary>
		private DateRange GetDateRange(bool Range)
		{
			DateRange DateRange = new DateRange(CurrentDS.BudgetDate);
			if (ReportHistory)
			{
				DateRange = Utils.GetHistoryDateRange(CurrentDS, false);
				// History falls back to the day after TrackToDateTemp when a snapshot is wanted or
				// when the history range is empty.
				if ((CurrentDS.BalancesSnapshot && !Range) || DateRange.nDays <= 0)
				{
					DateRange = new DateRange(CurrentDS.CurrentSettings.TrackToDateTemp.AddDays(1));
				}
			}
			else
			{
				if (Range || !CurrentDS.BalancesSnapshot)
				{
					DateRange = Utils.GetFutureDateRange(CurrentDS, true);
				}
				// Future falls back to the start of the future range under the same two
				// conditions.
				if ((CurrentDS.BalancesSnapshot && !Range) || DateRange.nDays <= 0)
				{
					DateRange = new DateRange(Utils.GetFutureDateRange(CurrentDS, true).StartDate);
				}

			}
			return DateRange;
		}

		/// <summary>
		/// Show transactions for use in Account graph of amount spent per month per account.
		/// </summary>
		public void SpendingReport()
		{
			if (ReportHistory)
			{
				MainForm.PrintSpendingReport(null, Utils.GetHistoryDateRange(CurrentDS, false), "", "");
			}
			else
			{
				MainForm.PrintSpendingReport(null, Utils.GetFutureDateRange(CurrentDS, false), "", "");
			}
		}

		/// <summary>
		/// Sets the tab titles, the context status line, the selected accounts' balance text and a
		/// small balance image on the main form. Any exception is swallowed, so a failure can leave
		/// the status only partly updated.
		/// </summary>
		private void UpdateAccountStatus()
		{

			tpgHistory.Text = "Recorded Payments - " + ctlAccountTree.AccountsTitle;
			tpgForecast.Text = "Future Payments - " + ctlAccountTree.AccountsTitle;
			try
			{

				DateRange DateRange = GetDateRange(false);

				String report = "History ";
				if (!ReportHistory)
				{
					report = "Future ";
				}

				// For a one-date range the future view shows the opening balance on that date. The
				// history view shows the closing balance of the day before. For example, a start
				// of the day after TrackToDateTemp is reported as the close on TrackToDateTemp.
				if (DateRange.nDays <= 1)
					{
                    if (!ReportHistory)
                        {
                            report = report + "Open balance @" + DateRange.StartDate.ToString(BudDS.DateFormat);
                        }
                        else
                        {
                            report = report + "Close balance @" + DateRange.StartDate.AddDays(-1).ToString(BudDS.DateFormat);
                        }
				}
				else
				{
					report = report + "Change in balance " + DateRange.DescribeDateRange("", "");
				}

				MainForm.ShowContextStatus(report);
				MainForm.ShowCurrentStatus("");
				float PrevValue = 0;
				float CurrValue = 0;
				// The root node shows no detail line. Otherwise a range shows the start balance,
				// the end balance and their difference: 1,200 to 1,500 gives 300.
				if (!ctlAccountTree.RootIsSelected())
				{
					string Details = ctlAccountTree.AccountsTitle + ": ";

					PrevValue = CurrentDS.Account.GetOpenBalance(GetAccounts(), DateRange.StartDate);

					if (DateRange.nDays <= 1)
					{
						Details = Details + " " + CurrentDS.CurrentSettings.Currency + PrevValue.ToString("#,##0");
						MainForm.ShowCurrentStatus(Details);
					}
					else
					{
						CurrValue = CurrentDS.Account.GetOpenBalance(GetAccounts(), DateRange.EndDateExcl);
						Details = Details + PrevValue.ToString("#,##0") + " to " + CurrValue.ToString("#,##0") + " = " + CurrentDS.CurrentSettings.Currency + (CurrValue - PrevValue).ToString("#,##0");
						MainForm.ShowCurrentStatus(Details);
					}
				}

				string[] TryDesc = null;
				String TryValue = "";
				Color ShowColor = Color.Black;
				double[] vals = null;
				// Getbalances fills the description array. Items 4 and 0 form the heading and item
				// 1 is the detail.
				Utils.Getbalances(CurrentDS, ref vals, ref TryDesc, ref TryValue, ref ShowColor, DateRange, "#,##0", false);

				MainForm.ShowStatus(TryDesc[4] + ": " + TryDesc[0], TryDesc[1], "", "", Color.Black,
						ShowColor, ShowColor, ShowColor, null,
						TryValue, "", "", "");

				if (DateRange.nDays <= 1)
				{
					Image image = UI.GetBalanceMini(vals);
					MainForm.ShowImage(image, "Graph of balance sheet");
				}
				else
				{
					// For a span of dates the balances are read a second time at the exclusive end
					// date. Item 3 of the start values and item 3 of the end values feed the
					// change image.
					DateRange end = new DateRange(DateRange.EndDateExcl);
					double[] vals2 = null;
					Utils.Getbalances(CurrentDS, ref vals2, ref TryDesc, ref TryValue, ref ShowColor, end, "#,##0", false);
					MainForm.ShowImage(UI.GetBalanceChangeMini(vals[3], vals2[3]), "Graph of change in balance");
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reports cover history only when the dataset is in history mode and history reporting is
		/// chosen. In any other case they cover the future.
		/// </summary>
		private bool ReportHistory
		{
			get { return ((CurrentDS.AccountingReportHistory) && (CurrentDS.HistoryMode)); }
		}

		/// <summary>
		/// Maps the tree's selected IDs to account rows. Returns null when the tree has no ID list.
		/// A typed FindBy returns null for an ID with no row, and that null is added to the list.
		/// </summary>
		public List<BudDS.AccountRow> GetAccounts()
		{
			List<BudDS.AccountRow> Accounts = new List<BudDS.AccountRow>();
			if (ctlAccountTree.AccountIDList == null)
			{
				return null;
			}
			foreach (Int16 AccountID in ctlAccountTree.AccountIDList)
			{
				Accounts.Add(CurrentDS.Account.FindByAccountID(AccountID));
			}
			return Accounts;
		}

		private void ctlAccountTree_AccountSelected(object sender, EventArgs e)
		{
			try
			{
				CashflowReportChanged = true;
				// A running reconcile belongs to the previously selected account, so it is ended
				// before anything else changes.
				if (ReconcileMode)
				{
					ctlAccountControl.ReconcileEnd();
				}
				UpdateAccountGraph(true);

				// The reconcile and import panel replaces the balance grid only in history mode,
				// and only when the balance grid's filter call returns true.
				bool showAccountControl = ctlAccountBalanceGrid.UpdateAccountFilter(ctlAccountTree.AccountFilter, ctlAccountTree.AccountsTitle) && CurrentDS.HistoryMode;
				ctlAccountBalanceGrid.Visible = !showAccountControl;
				ctlAccountControl.Visible = showAccountControl;

				ctlAccountBalanceGrid.SelectNoAccount();

				Int16 DefaultAccountID = -1;

				if (showAccountControl)
				{
					ctlAccountControl.SetData(CurrentDS, ctlAccountTree.AccountList[0], true);
				}

				// The default account for new payments comes from the first settings row. A debt
				// category selected in the tree overrides it with that category's default account,
				// if the category has one.
				DefaultAccountID = CurrentDS.Settings[0].DefaultAccountID;

				// A Label treats & as a mnemonic prefix, so each & is doubled to be shown as it
				// is.
				lblAccount.Text = ctlAccountTree.AccountsTitle.Replace("&", "&&");

				if (ctlAccountTree.DebtCategoryID != -1)
				{
					BudDS.CategoryRow cr = CurrentDS.Category.FindByCategoryID(ctlAccountTree.DebtCategoryID);
					ctlHistory.CurrentCategory = cr;
					ctlHistory.DefaultFromCategory = true;

					ctlFuture.CurrentCategory = cr;
					ctlFuture.DefaultFromCategory = true;

					if (cr.AccountRowByAccount_CategoryDefault == null)
					{
						DefaultAccountID = CurrentDS.Settings[0].DefaultAccountID;
					}
					else
					{
						DefaultAccountID = cr.AccountRowByAccount_CategoryDefault.AccountID;
					}
				}
				else
				{
					ctlHistory.DefaultFromCategory = false;
					ctlFuture.DefaultFromCategory = false;
				}

				// Without history mode the history filter is applied again. A single account
				// outside group 0 then starts its history at its earliest balance date, but never
				// later than tomorrow.
				if (!CurrentDS.HistoryMode)
				{
					UpdateDateFilter();
				}

				BudDS.AccountRow account = null;
				// With exactly one account selected, that account becomes the default for the
				// payment grids. With several accounts, the default account found above is used
				// instead.
				if (ctlAccountTree.AccountList != null && ctlAccountTree.AccountList.Count == 1)
				{
					account = ctlAccountTree.AccountList[0];
					if (!CurrentDS.HistoryMode)
					{
						if (account.AccountGroup != 0)
						{
							DateTime start = account.EarliestBalanceDate();
							if (start > DateTime.Today.AddDays(1))
							{
								start = DateTime.Today.AddDays(1);
							}
							ctlHistory.UpdateDateFilter(start, HistoryExclEndDate(), false, CurrentDS.PlanningDate > DateTime.Today);
						}
					}

					ctlHistory.UpdateAccountFilter(ctlAccountTree.PaymentFilter, ctlAccountTree.AccountsTitle, ctlAccountTree.AccountList, ctlAccountTree.AccountsTitle, account);
					ctlFuture.UpdateAccountFilter(ctlAccountTree.PaymentFilter, ctlAccountTree.AccountsTitle, ctlAccountTree.AccountList, ctlAccountTree.AccountsTitle, account);
				}
				else
				{

					ctlHistory.UpdateAccountFilter(ctlAccountTree.PaymentFilter, ctlAccountTree.AccountsTitle, ctlAccountTree.AccountList, ctlAccountTree.AccountsTitle, CurrentDS.Account.FindByAccountID(DefaultAccountID));
					ctlFuture.UpdateAccountFilter(ctlAccountTree.PaymentFilter, ctlAccountTree.AccountsTitle, ctlAccountTree.AccountList, ctlAccountTree.AccountsTitle, CurrentDS.Account.FindByAccountID(DefaultAccountID));
				}

				ctlForecastGrid.UpdateAccountFilter(ctlAccountTree.PaymentFilter, ctlAccountTree.AccountsTitle, account);
			}
			catch
			{ }
		}

		/// <summary>
		/// Heading and category changes only set a flag, even when updates are enabled. They take
		/// effect at the next UpdateIfChanged.
		/// </summary>
		private void Headings_OnChanged(object sender, EventArgs e)
		{
			HeadingsChanged = true;
		}
		/// <summary>
		/// With updates enabled, forecasts are recalculated at once. Otherwise the change waits in
		/// ForecastDateChanged. The forecast grid's date range is updated in either case.
		/// </summary>
		private void ForecastDate_OnChanged(object sender, EventArgs e)
		{
			if (UpdateEnabled)
			{
				UpdateUI(true, false);
			}
			else
			{
				ForecastDateChanged = true;
			}
			ctlForecastGrid.UpdateDateFilter(CurrentDS.PlanningDate.AddDays(1), CurrentDS.EndDateExcl, false);

			// The balance and usage graphs are marked stale here. The debt graph is not.
			ReportGraphChanged = true;
			ReportGraphUseChanged = true;
			CheckReportGraph();

		}

		/// <summary>
		/// With updates enabled, balances are updated at once. Otherwise the change waits in
		/// HistoryDateRangeChanged. The history filter follows the new start and end dates in
		/// either case.
		/// </summary>
		private void HistoryDateRange_OnChanged(object sender, EventArgs e)
		{
			if (UpdateEnabled)
			{
				UpdateUI(false, true);
			}
			else
			{
				HistoryDateRangeChanged = true;
			}
			ctlHistory.UpdateDateFilter(HistoryStartDate(), HistoryExclEndDate(), (CurrentDS.PlanningDate > DateTime.Today));

			ctlForecastGrid.UpdateDateFilter(CurrentDS.PlanningDate.AddDays(1), CurrentDS.EndDateExcl, false);
			ReportGraphChanged = true;
			ReportGraphUseChanged = true;
			CheckReportGraph();
			ctlForecastGrid.UpdateDateFilter(CurrentDS.PlanningDate.AddDays(1), CurrentDS.EndDate, false);

		}

		private void Categories_OnChanged(object sender, EventArgs e)
		{
			HeadingsChanged = true;
		}
		/// <summary>
		/// With updates enabled, balances and forecasts are recalculated at once. Otherwise the
		/// change waits in TransactionChanged. The report graphs are marked stale in both cases.
		/// </summary>
		private void Transaction_OnChanged(object sender, EventArgs e)
		{
			if (UpdateEnabled)
			{
				CurrentDS.Account.ReCalcBalances();
				UpdateUI(true, true);
			}
			else
			{
				TransactionChanged = true;
			}

            CashflowReportChanged = true;
			ReportGraphChanged = true;
			ReportGraphUseChanged = true;
			CheckReportGraph();
		}

		private void Accounts_OnChanged(object sender, EventArgs e)
		{
			UpdateSchedule(true);
		}
		private void Schedule_OnChanged(object sender, EventArgs e)
		{
			UpdateSchedule(false);
		}

		/// <summary>
		/// Shared by account and schedule changes. The flags are set even when the update runs at
		/// once, so the next UpdateIfChanged does the same work again.
		/// </summary>
		private void UpdateSchedule(bool UpdateAccount)
		{
			AccountsChanged = AccountsChanged || UpdateAccount;
			ForecastDateChanged = true;
			if (UpdateEnabled)
			{
				UpdateUI(true, true);
				// The tree is rebuilt only for account changes, because schedule changes do not
				// alter the list of accounts.
				if (UpdateAccount)
				{
					ctlAccountTree.SetupTree(CurrentDS, true, MainForm);
				}
			}

			ReportGraphChanged = true;
			ReportGraphUseChanged = true;
			CheckReportGraph();
			// Reads the field, so the main form's step lists refresh only while updates are
			// enabled.
			if (updateEnabled)
			{
				MainForm.RefreshAccountSteps();
				MainForm.RefreshCashSteps();
			}
		}

		private void btnUpdate_Click(object sender, EventArgs e)
		{
			UpdateUI(true, true);
		}

		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// History is always index 0, so moving to any other tab ends a reconcile in progress.
			if (ReconcileMode && tabControl.SelectedIndex != 0)
			{
				ctlAccountControl.ReconcileEnd();
			}
			CheckReportGraph();

		}

		/// <summary>
		/// In reconcile mode, with a reconciled date and all-history off, the list starts just
		/// after the reconciled date. For example, reconciled on day 10 with a new date of day 20
		/// gives a start of day 11. A reconciled date equal to the new date is kept as the start. A
		/// later reconciled date gives the day after the account's start date.
		/// </summary>
		private DateTime HistoryStartDate()
		{
			if (ReconcileMode)
			{
				if (!ctlAccountControl.AccountRow.IsReconciledDateNull() && !CurrentDS.AccountingShowAllHistory)
				{
					if (ctlAccountControl.AccountRow.ReconciledDate < ctlAccountControl.NewDate)
					{
						return ctlAccountControl.AccountRow.ReconciledDate.AddDays(1);
					}
					else if (ctlAccountControl.AccountRow.ReconciledDate == ctlAccountControl.NewDate)
					{
						return ctlAccountControl.AccountRow.ReconciledDate;
					}
					return ctlAccountControl.AccountRow.StartDate.AddDays(1);
				}
				else
				{
					return CurrentDS.FirstMonthDate;
				}
			}
			else if (CurrentDS.AccountingShowAllHistory)
			{
				if (ctlAccountTree.SelectedIsDebt || ctlAccountTree.SelectedIsAsset)
				{
					return DateTime.MinValue;

				}
				else
				{
					return DateTime.MinValue;
				}
			}
			else
			{
				return CurrentDS.FirstMonthDate;
			}

		}

		/// <summary>
		/// The end is exclusive. Tomorrow keeps today's payments in the list. In reconcile mode
		/// with today-only on, the list ends after the reconcile date instead.
		/// </summary>
		private DateTime HistoryExclEndDate()
		{
			if (ReconcileMode)
			{
				if (CurrentDS.AccountingShowTodayOnly)
				{
					return ctlAccountControl.NewDate.AddDays(1);
				}
				return DateTime.Today.AddDays(1);
			}
			else
			{
				return (DateTime.Today.AddDays(1));
			}
		}

		/// <summary>
		/// A single selected account opens the editor on that account. Any other selection passes
		/// -1.
		/// </summary>
		private void btnEditAccounts_Click(object sender, EventArgs e)
		{
			if (ReconcileMode)
			{
				ctlAccountControl.ReconcileEnd();
			}
			
			if (ctlAccountTree.AccountIDList.Count == 1)
			{
				MainForm.EditAccounts(ctlAccountTree.AccountIDList[0]);
			}
			else
			{

				MainForm.EditAccounts(-1);
			}

		}

		#region Report

		/// <summary>
		/// Show Historical or Future Print option if current option 
		/// </summary>
		public void PrintCurrentTab(bool Print)
		{
			if (tabControl.SelectedTab == tpgForecast)
			{
				PrintForecast(Print);
			}
			if (tabControl.SelectedTab == tpgHistory)
			{
				PrintHistory(Print);
			}
		}

		/// <summary>
		/// Copy the current tabbed grid to the clipboard, in csv format
		/// </summary>
		public void CopyCurrentTab()
		{
			if (tabControl.SelectedTab == tpgForecast)
			{
				UI.CopyGrid(ctlForecastGrid.DataGrid, true, "Forecast Payments", CurrentDS);
			}
			if (tabControl.SelectedTab == tpgHistory)
			{
				UI.CopyGrid(ctlHistory.DataGrid, true, "Payments", CurrentDS);
			}
		}

		/// <summary>
		/// Show Historical payments between selected dates, using selected Account Filter, optionally print
		/// </summary>
		public void PrintHistory(bool Print)
		{

			// The preview header is the dataset name, a blank line and the selected accounts'
			// title.
			List<String> list = new List<string>();
			list.Add("Recorded List: " + CurrentDS.Name);
			list.Add("");
			string ash = ctlAccountTree.AccountsTitle;
			list.Add(ash);

			MainForm.PreviewGrd(ctlHistory.DataGrid, list);
		}

		public void PrintForecast(bool Print)
		{

			List<String> list = new List<string>();
			list.Add("Forecast List: " + CurrentDS.Name);
			list.Add(CurrentDS.CurrentSettings.PrintTitle);
			string ash = ctlAccountTree.AccountsTitle;
			list.Add(ash);

			MainForm.PreviewGrd(ctlForecastGrid.DataGrid, list);
		}
		#endregion

		private void mnuHistoryList_Click(object sender, EventArgs e)
		{
			PrintHistory(false);
		}
		private void forecastListToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PrintForecast(false);
		}
		private void ctlUpdateOption_UpdateNow(object sender, EventArgs e)
		{
			UpdateIfChanged();
		}

		private void grdAccountBalances_DataError(Object sender, DataGridViewDataErrorEventArgs e)
		{
			// Balance data change
		}

		/// <summary>
		/// Start Reconciliation process of the current account.
		/// </summary>
		public void ReconcileAccount(bool SameDate)
		{
			ctlAccountControl.ReconcileAccount(SameDate);
		}

		private void ctlAccountControl_AccountReconcile(object sender, EventArgs e)
		{
			// The tab is switched while ReconcileMode is still false, so the tab change handler
			// does not end the reconcile that is starting.
			tabControl.SelectedTab = tpgHistory;

			ReconcileMode = true;
			// These two flags make HistoryStartDate and HistoryExclEndDate use the reconcile
			// window: just after the last reconcile up to the new reconcile date.
			CurrentDS.AccountingShowAllHistory = false;
			CurrentDS.AccountingShowTodayOnly = true;
			ctlHistory.DelayText = "Delay this payment until after the reconciliation";
			tpgHistory.Text = "Reconciliation";
			ctlHistory.UpdateDateFilter(HistoryStartDate(), HistoryExclEndDate(), true);
			ActiveControl = ctlHistory;
		}

		public void UpdateDateFilter()
		{
			// The third argument is true during a reconcile or when the planning date is after
			// today.
			ctlHistory.UpdateDateFilter(HistoryStartDate(), HistoryExclEndDate(), ReconcileMode || CurrentDS.PlanningDate > DateTime.Today);
		}
		/// <summary>
		/// A finished reconcile also updates balances. A cancelled reconcile does not.
		/// </summary>
		private void ctlAccountControl_AccountReconcileEnd(object sender, EventArgs e)
		{
			ReconciledFinished();
			UpdateUI(false, false);
		}

		private void ctlAccountControl_ReconcileDateChanged(object sender, EventArgs e)
		{
			ctlHistory.UpdateDateFilter(HistoryStartDate(), HistoryExclEndDate(), true);
		}

		private void ctlAccountControl_AccountReconcileCancel(object sender, EventArgs e)
		{
			ReconciledFinished();
		}

		/// <summary>
		/// Does nothing outside reconcile mode. Otherwise it asks the account control to end the
		/// reconcile and clears the flag itself.
		/// </summary>
		public void ReconcileOff()
		{
			if (! ReconcileMode )
			{ return; }

			ctlAccountControl.ReconcileEnd();
			ReconcileMode = false;

		}
		/// <summary>
		/// The main form's account steps refresh even when no reconcile was running. After that,
		/// the flags, the delay text, the tab title and the history range all go back to normal.
		/// </summary>
		private void ReconciledFinished()
		{
			MainForm.RefreshAccountSteps();
			if (!ReconcileMode)
			{
				return;
			}
			CurrentDS.AccountingShowAllHistory = false;
			CurrentDS.AccountingShowTodayOnly = false;
			ctlAccountControl.UpdateUI();
			ctlAccountControl.Enabled = true;
			ReconcileMode = false;
			ctlHistory.DelayText = "Delay this payment";
			tpgHistory.Text = "Recorded Payments - " + ctlAccountTree.AccountsTitle;
			ctlHistory.UpdateDateFilter(HistoryStartDate(), HistoryExclEndDate(), CurrentDS.PlanningDate > DateTime.Today);
		}

		private void ctlHistory_TranDetailToBeDelayed(object sender, BudDS.TranDetailRow td)
		{
			// Without history mode, a payment dated today or earlier moves to tomorrow. During a
			// reconcile it moves to the day after the reconcile date. That is the exclusive end of
			// the reconcile list, so the payment drops out of it.
			if (! CurrentDS.HistoryMode && td.TranDate <= DateTime.Today)
			{
				td.TransactionRow.Delay(DateTime.Today.AddDays(1));
			}
			else
				if (! ReconcileMode)
				{
					td.TransactionRow.Delay();
				}
				else
				{
					td.TransactionRow.Delay(ctlAccountControl.NewDate.AddDays(1));
				}
		}

		/// <summary>
		/// Activating the form enables updates, which applies every change flagged while another
		/// view was active.
		/// </summary>
		private void frmAccounting_Activated(object sender, EventArgs e)
		{
			UpdateEnabled = true;
			if (CurrentDS == null)
			{ return; }
		}

		/// <summary>
		/// Remove any previous current cell selection
		/// </summary>
		public void SetNoCurrentCell()
		{
			ctlAccountBalanceGrid.SetNoCurrentCell();
		}
		private void frmAccounting_Deactivate(object sender, EventArgs e)
		{
			if (CurrentDS == null)
			{ return; }
		}

		/// <summary>
		/// Chooses the help topic from the sending form's type name, compared in lower case.
		/// </summary>
		private void OnHelpRequested(object sender, EventArgs e)
		{
			switch (sender.GetType().Name.ToString().ToLower())
			{
				case "frmimport":
					MainForm.ProvideHelp("importing");
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Needs exactly one selected account. Every return inside the try still runs the finally
		/// block, which enables updates again and so applies any pending changes.
		/// </summary>
		public void ImportAccount()
		{
			try
			{

				if ((ctlAccountTree.AccountIDList == null) || (ctlAccountTree.AccountIDList.Count != 1))
				{
					return;
				}

				BudDS.AccountRow ac = CurrentDS.Account.FindByAccountID(ctlAccountTree.AccountIDList[0]);

				// An account that was never reconciled but has a non-zero recent balance dated
				// before today can be reconciled at that date first. Cancel stops the import, Yes
				// reconciles, and No imports without reconciling.
				if (ac.IsReconciledDateNull() && !ac.IsLastKnownDateNull() && !ac.IsLastKnownBalanceNull() && ac.LastKnownBalance != 0
					&& ac.LastKnownDate < DateTime.Today)
				{
					DialogResult rw = MessageBox.Show(ac.Account + " has a Recent date but is not Reconciled - do you want to save the balance of " + CurrentDS.Currency + ac.LastKnownBalance.ToString("#,##0.00") + " at the Recent date?",
						"Reconcile before Import",
					MessageBoxButtons.YesNoCancel);

					if (rw == DialogResult.Cancel)
					{
						return;
					}
					else if (rw == DialogResult.Yes)
					{
						ac.Reconcile(ac.LastKnownDate, ac.LastKnownBalance, false, 0);
						ctlAccountControl.UpdateUI();
					}
				}

				// Updates stay off while the file is read and the import dialog is open, so
				// dataset events only set flags.
				UpdateEnabled = false;
				Cursor = Cursors.WaitCursor;
				FrmImportNew ff = null;
				try
				{
					ff = FrmImportNew.ReadFile(ac, MainForm);
					if (ff == null)
					{
						return;
					}
					if (ParentForm.WindowState == FormWindowState.Maximized)
					{
						ff.WindowState = FormWindowState.Maximized;
					}
					else
					{
						ff.Size = ParentForm.Size;
					}
				}
				catch (Exception Ex)
				{
					FrmError f = new FrmError();
					f.SettError("Cannot read bank file", Ex, false, false);
					DialogResult rw = f.ShowDialog();
					// Choosing Abort in the error dialog exits the whole application.
					if (rw == DialogResult.Abort)
					{
						Application.Exit();
					}
					ff = null;
				}

				Cursor = Cursors.Default;
				if (ff == null)
				{
					return;
				}
				try
				{
					ff.HelpRequested += new HelpEventHandler(OnChildHelpRequested);
					ff.ShowDialog(this);
					ctlHistory.FindLatest();
				}
				catch (Exception)
				{ }
				ff.HelpRequested -= new HelpEventHandler(OnChildHelpRequested);
				// After an import the top graph returns to the balance graph and the History tab
				// is shown.
				Properties.Settings.Default.AccountGraphIndex = 0;

				if (tabControl.SelectedTab != tpgHistory)
				{
						tabControl.SelectedTab = tpgHistory;
				}

				if (ff.ImportResult != "")
				{
					// When the import produced a balance and its message does not mention
					// reconciling, the user is asked to store that balance as the account's last
					// known balance at the import's end date.
					if (ff.ImportBalance != float.MinValue && !ff.ImportResult.Contains("reconcil"))
					{
						if (MessageBox.Show(ff.ImportResult, "Import for " + BudDS.PaymentMatch.ImportAccount.Account,
							 MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							CurrentDS.Account.UpdateLastKnowDate(ac, ff.ImportBalance, BudDS.PaymentMatch.EndDateUser);
							ctlAccountControl.UpdateUI();
						}
					}
					else
					{
						MessageBox.Show(ff.ImportResult, "Import for " + BudDS.PaymentMatch.ImportAccount.Account, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}
			catch
			{ }
			finally
			{
				// If the import account's recent balance was switched off, it is switched back on.
				// Otherwise balances are recalculated.
				if (CurrentDS != null)
				{
					if (BudDS.PaymentMatch.ImportAccount != null && CurrentDS != null)
					{
						if (BudDS.PaymentMatch.ImportAccount.RecentIsEnabled)
						{
							CurrentDS.Account.ReCalcBalances();
						}
						else
						{
							BudDS.PaymentMatch.ImportAccount.RecentIsEnabled = true;
						}
					}
					UpdateEnabled = true;
				}
			}
			UpdateEnabled = true;
		}

		/// <summary>
		/// The panel's import button goes through the main form, not through ImportAccount
		/// directly.
		/// </summary>
		private void ctlAccountControl_AccountImport(object sender, EventArgs e)
		{
			MainForm.ImportBankStatement();
		}

		// historic transaction actions
		private void ctlHistory_ViewBudget(object sender, BudDS.TranDetailRow sd)
		{	
			// Opens the budget for the history grid's current row, not for the row passed in.
			MainForm.ViewBudgetCategory(ctlHistory.CurrentRow);
		}
		private void ctlPlanningList_ViewBudget(object sender, BudDS.TranDetailRow sd)
		{
		}

		private void ctlHistory_ShowEditChanged(object sender, EventArgs e)
		{
			MainForm.ChangeShowEdit();
		}
		private void ctlPlanningList_ShowEditChanged(object sender, EventArgs e)
		{
			MainForm.ChangeShowEdit();
		}
		/// <summary>
		/// The help topic follows the reconcile mode.
		/// </summary>
		private void frmAccounting_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			if (ReconcileMode)
			{
				MainForm.ProvideHelp("Reconciliation");
			}
			else
			{
				MainForm.ProvideHelp("Accounting View");
			}
		}

		// form help
		private void frmAccounting_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			MainForm.ProvideHelp("Accounting View");
		}

		/// <summary>
		/// Chooses the help topic from the child dialog's type name: the import dialog or the
		/// reconcile dialog.
		/// </summary>
		private void OnChildHelpRequested(object sender, EventArgs e)
		{
			switch (sender.GetType().Name.ToString().ToLower())
			{
				case "frmimportnew":
					MainForm.ProvideHelp("Importing");
					break;
				case "frmreconcile":
					MainForm.ProvideHelp("Reconciliation");
					break;
				default:
					break;

			}
		}

		// panel help
		private void ctlAccountControl_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			MainForm.ProvideHelp("Reconciliation");
		}

		private void ctlHistory_PaymentHelpRequested(object sender, EventArgs e)
		{
			MainForm.ProvideHelp("Payment Details");
		}
		private void ctlPlanningList_PaymentHelpRequested(object sender, EventArgs e)
		{
			MainForm.ProvideHelp("Payment Details");
		}

		/// <summary>
		/// HideBalanceOnDisable is false only while a disable raised with a null sender is applied,
		/// and is set back to true straight after.
		/// </summary>
		private void ctlHistory_UpdateDisable(object sender, EventArgs e)
		{
			HideBalanceOnDisable = (sender != null);
			UpdateEnabled = false;
			HideBalanceOnDisable = true;
		}

		private void ctlHistory_UpdateEnable(object sender, EventArgs e)
		{
			UpdateEnabled = true;
		}

		private void frmAccounting_Resize(object sender, EventArgs e)
		{


		}

		/// <summary>
		/// The tree is moved to the grid's account first, because ImportAccount reads the tree's
		/// selected IDs.
		/// </summary>
		private void ctlAccountBalanceGrid_ImportNow(object sender, EventArgs e)
		{
			ctlAccountTree.SelectNodeWithTag(ctlAccountBalanceGrid.CurrentAccount);
			ImportAccount();
		}

		private void ctlAccountBalanceGrid_ViewNow(object sender, EventArgs e)
		{
			// Read before the tree selection changes. When the grid shows only one row and that
			// row is not a group 0 account, the account editor opens.
			bool DontExpand = ctlAccountBalanceGrid.grdAccountBalances.Rows.Count == 1;
			ctlAccountTree.SelectNodeWithTag(ctlAccountBalanceGrid.CurrentAccount);
			if (DontExpand && ctlAccountBalanceGrid.CurrentAccount != null && ctlAccountBalanceGrid.CurrentAccount.AccountGroup != 0)
			{
				ctlAccountTree_EditAccount(sender, e);
			}
		}

		private void ctlAccountBalanceGrid_ReconcileNow(object sender, EventArgs e)
		{
			ctlAccountTree.SelectNodeWithTag(ctlAccountBalanceGrid.CurrentAccount);
			ReconcileAccount(false);
		}

		private void ctlAccountBalanceGrid_ClearNow(object sender, EventArgs e)
		{
			UI.ClearAccount(ctlAccountBalanceGrid.CurrentAccount, false);
		}

		/// <summary>
		/// A null account list asks the main form for a balance sheet of every account.
		/// </summary>
		private void btnReport_Click(object sender, EventArgs e)
		{

			MainForm.PrintBalanceSheet(null, "", null, ReportHistory, false);
		}

		private void ctlAccountTree_BalanceSheet(object sender, EventArgs e)
		{
			// Uses the node under the tree's context menu, which can differ from the selected
			// node.
			AccountSelectedEventArgs sa = ctlAccountTree.GetMenuNode();
			MainForm.PrintBalanceSheet(sa.AccountIDList, sa.AccountsTitle, null, ReportHistory, false);
		}

		private void ctlAccountTree_BudgetReport(object sender, EventArgs e)
		{
			AccountSelectedEventArgs sa = ctlAccountTree.GetMenuNode();
			MainForm.AccountBudgetReport(sa.AccountIDList, sa.AccountsTitle, true);
		}

		private void ctlHistory_TranDetailToBeSeparated(object sender, BudDS.TranDetailRow td)
		{
			if (td == null)
			{
				return;
			}

			// Splits the detail line into a payment of its own. A null row is ignored.
			td.TransactionRow.Separate(td);
		}

		private void ctlHistory_Preview(object sender, EventArgs e)
		{
			PrintHistory(false);
		}

		private void ctlForecastGrid_Preview(object sender, EventArgs e)
		{
			// The preview header is the print title, the dataset name, the print title again and
			// the accounts' title.
			List<String> list = new List<string>();
			list.Add(CurrentDS.CurrentSettings.PrintTitle);
			list.Add("Forecast List: " + CurrentDS.Name);
			list.Add(CurrentDS.CurrentSettings.PrintTitle);
			string ash = ctlAccountTree.AccountsTitle;
			list.Add(ash);
			MainForm.PreviewGrd(ctlForecastGrid.DataGrid, list);
		}

		private void ctlAccountTree_CalculationReport(object sender, EventArgs e)
		{
			AccountSelectedEventArgs sa = ctlAccountTree.GetMenuNode();
			// A single account with a debt category uses that account's own date range. Any other
			// selection uses the full report range, marked as future unless history is reported,
			// and marked as several accounts when more than one ID is given.
			if (sa.AccountIDList.Count == 1 && sa.AccountList[0].CategoryRow.IsDebt)
			{
				BudDS.AccountRow ac = sa.AccountList[0];
				MainForm.CalculationReport(CurrentDS, sa.AccountIDList, ac.Account, ac.DateRange(false, null), true, false, false);
			}
			else
			{
				MainForm.CalculationReport(CurrentDS, sa.AccountIDList, sa.AccountsTitle, GetDateRange(true), 
					!CurrentDS.AccountingReportHistory || !CurrentDS.HistoryMode, sa.AccountIDList.Count > 1, false);
			}
		}

		private void cbxAverageReport_CheckedChanged(object sender, EventArgs e)
		{
			UpdateAccountStatus();
		}

		private void btnUptoDate_Click(object sender, EventArgs e)
		{
			MainForm.DataUpToDate();
		}

		/// <summary>
		/// Used to prevent update event during header edit
		/// </summary>
		private void TempUpdate()
		{
			tempUpdating = true; UpdateEnabled = false;
		}

		/// <summary>
		/// Balances are recalculated first so the calculation works from current values. The date
		/// starts at today and is passed by reference, so it returns the date the calculation used,
		/// which is shown with the result.
		/// </summary>
		private void ctlForecastGrid_PaymemtSetAmount(object sender, BudDS.ScheduleDetailRow sd)
		{
			if (sd == null)
			{
				return;
			}
			CurrentDS.Account.ReCalcBalances();
			DateTime date = DateTime.Today;
			TempUpdate();
			String info = sd.SetAmount(ref date);
			UI.DebtCalculated(info, date, sd, "Calculate Payment Amount");
			UpdateEnabled = true;

		}


		/// <summary>
		/// Follows the same steps as the amount calculation, but solves for the interest rate.
		/// </summary>
		private void ctlForecastGrid_PaymemtSetInterest(object sender, BudDS.ScheduleDetailRow sd)
		{
			if (sd == null)
			{
				return;
			}
			CurrentDS.Account.ReCalcBalances();
			DateTime date = DateTime.Today;
			TempUpdate();
			String info = sd.SetInterestRate(ref date);
			UI.DebtCalculated(info, date, sd, "Calculate Interest Rate");
			UpdateEnabled = true;
		}

		/// <summary>
		/// Follows the same steps as the amount calculation, but solves for the stop date.
		/// </summary>
		private void ctlForecastGrid_PaymemtSetStop(object sender, BudDS.ScheduleDetailRow sd)
		{
			if (sd == null)
			{
				return;
			}
			CurrentDS.Account.ReCalcBalances();
			DateTime date = DateTime.Today;
			TempUpdate();
			String info = sd.SetStopDate(true, ref date);
			UI.DebtCalculated(info, date, sd, "Calculate Stop Date");
			UpdateEnabled = true;

		}

		private void ctlForecastGrid_UpdateDisable(object sender, EventArgs e)
		{
			UpdateEnabled = false;
		}

		private void ctlForecastGrid_UpdateEnable(object sender, EventArgs e)
		{
			UpdateEnabled = true;
		}

		/// <summary>
		/// New method of editting budget on selected account when using account specific budgeting
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ctlAccountTree_EditBudgetTransfers(object sender, EventArgs e)
		{
			// Collects every category with PaymentTypeID 's' or 't' whose default or other account
			// is one of the menu node's accounts that is not deleted. A transfer between two
			// selected accounts matches twice and is added once.
			try
			{
				FrmCategoryBudget f = new FrmCategoryBudget(CurrentDS, null, MainForm);
				List<BudDS.CategoryRow> crs = new List<BudDS.CategoryRow>();
				// all transfers in and out
				AccountSelectedEventArgs sa = ctlAccountTree.GetMenuNode();
				foreach (BudDS.AccountRow item in sa.AccountList)
				{
					if (item.RowState != DataRowState.Deleted)
					{
						foreach (DataRow r in CurrentDS.Category.Select("PaymentTypeID IN('s','t') AND (DefaultACcountID=" + item.AccountID.ToString() 
							+ " or OtherAccountID=" + item.AccountID.ToString() + ")"))
						{
							BudDS.CategoryRow cr = (BudDS.CategoryRow)r;
							if (!crs.Contains(cr))
							{
								crs.Add(cr);
							}
						}
					}
				}
				if (crs.Count == 0)
				{
					MessageBox.Show("There are no transfer categories with payments into or out of this acccount", "Edit Transfers");
					// This return leaves the method, so the forecasts and graph after the try are
					// not refreshed.
					return;
				}
				f.SetData(crs, MainForm, false, "Transfers", null);
				// The dialog's own disable and enable events pause this form's updates while
				// budgets are edited. They are unhooked before the dialog is disposed.
				f.UpdateDisable += OnDisable;
				f.UpdateEnable += OnEnable;

				// Regenerates only when the dialog returns OK and its regenerate box is ticked.
				bool regen = f.ShowDialog() == DialogResult.OK && f.cbxRegenerate.Checked;
				f.UpdateDisable -= OnDisable;
				f.UpdateEnable -= OnEnable;
				f.Dispose();
				f = null;
				if (regen)
				{
					MainForm.ShowCurrentStatus("Regenerating...");
					List<short> CatIDs = new List<short>();
					foreach (BudDS.CategoryRow cr in crs)
					{
						CatIDs.Add(cr.CategoryID);
					}
					UI.Regenerate(CurrentDS, CatIDs, DateTime.MinValue, false);
					MainForm.ShowCurrentStatus("");
				}
			}
			catch
			{ }
			// Runs even if an exception was swallowed above, so the forecasts and graph reflect
			// whatever was saved.
			CurrentDS.ForecastTransactions();
			UpdateAccountGraph(true);
		}

		/// <summary>
		/// New method of editting budget on selected account when using account specific budgeting
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ctlAccountTree_EditBudget(object sender, EventArgs e)
		{
			try
			{
				// Edits the budget of the first account's category from the node under the context
				// menu.
				AccountSelectedEventArgs sa = ctlAccountTree.GetMenuNode();
				BudDS.AccountRow ac = sa.AccountList[0];

				FrmCategoryBudget f = new FrmCategoryBudget(CurrentDS, null, MainForm);
				List<BudDS.CategoryRow> crs = new List<BudDS.CategoryRow>();
				crs.Add(ac.CategoryRow);
				f.SetData(crs, MainForm, false, ac.CategoryRow.Category, null);
				f.UpdateDisable += OnDisable;
				f.UpdateEnable += OnEnable;
				bool regen = f.ShowDialog() == DialogResult.OK && f.cbxRegenerate.Checked;
				f.UpdateDisable -= OnDisable;
				f.UpdateEnable -= OnEnable;
				f.Dispose();
				f = null;
				if (regen)
					{ UI.Regenerate(CurrentDS, ac.CategoryRow, DateTime.MinValue, false); }
			}
			catch
			{ }
			CurrentDS.ForecastTransactions();
			UpdateAccountGraph(true);
		}

		private void OnEnable(object sender, EventArgs e)
		{
			UpdateEnabled = true;
		}

		private void OnDisable(object sender, EventArgs e)
		{
			UpdateEnabled = false;
		}

		private void chkTractToDate_CheckedChanged(object sender, EventArgs e)
		{
			if (!updateEnabled)
			{
				return;
			}
			ReportGraphChanged = true;
			ReportGraphUseChanged = true;
			CheckReportGraph();
			UpdateAccountStatus();
		}

		private void ctlAccountTree_EditAccount(object sender, EventArgs e)
		{
			// Updates stay off while the account dialog is open. Unless it is cancelled, a ticked
			// edit box goes on to the budget editor for the same node.
			UpdateEnabled = false;
			try
			{
				AccountSelectedEventArgs sa = ctlAccountTree.GetMenuNode();
				BudDS.AccountRow ac = sa.AccountList[0];
				FrmNewCategory f = new FrmNewCategory(ac.CategoryRow, "", true);
				DialogResult rw = f.ShowDialog();
				if (rw != DialogResult.Cancel)
				{
					if (f.cbxEditItem.Checked)
					{
						ctlAccountTree_EditBudget(sender, e);
					}
				}
			}
			catch
			{ }

			UpdateEnabled = true;

		}

		private void ctlHistory_vsHistory(object sender, CategorySelectEventArgs e)
		{
			MainForm.ShowvsHistory(e.CurrentCategory, false);
		}

		/// <summary>
		/// Used when changing something that will trigger a scheduled event update.
		/// </summary>
		/// <param name="Disable"></param>
		public void TempUpdate(bool Disable)
		{
			tempUpdating = true;
			if (Disable)
			{
				UpdateEnabled = false;
			}
		}

		private void ctlForecastGrid_EditSeasons(object sender, BudDS.ScheduleDetailRow sd)
		{
			// Updates stay off while the seasons dialog is open and are turned back on afterwards.
			TempUpdate(true);
			UI.EditSeasons(CurrentDS, sd, MainForm);
			UpdateEnabled = true;
		}

		private void ctlAccountTree_DebtReport(object sender, EventArgs e)
		{
			MainForm.DebtReport();
		}

		private void CleanupSettings()
		{
			if (FrmBudgetSetting != null)
			{
				FrmBudgetSetting.Dispose();
				FrmBudgetSetting = null;
			}
		}

		private void ctlHistory_ShowMenuDatesChanged(object sender, EventArgs e)
		{
			UpdateDateFilter();
		}

		private void ctlAccountControl_AddAccount(object sender, EventArgs e)
		{
			ctlAccountTree.AddAccount(ctlAccountTree.SelectedNode);
		}

		private void ctlAccountBalanceGrid_AddAccount(object sender, EventArgs e)
		{
			ctlAccountTree.AddAccount(ctlAccountTree.SelectedNode);
		}
		private void ctlAccountTree_UpdateDisable(object sender, EventArgs e)
		{
			UpdateEnabled = false;
		}

		private void ctlAccountTree_UpdateEnable(object sender, EventArgs e)
		{
			UpdateEnabled = true;
		}

		private void ctlForecastGrid_EditCategory(object sender, BudDS.ScheduleDetailRow sd)
		{
			ctlHistory.EditBudget(sd.CategoryRow, sd);
		}

		private void btnAppearance_Click(object sender, EventArgs e)
		{
			// A dialog that has been disposed is created again. The help handler is attached only
			// when the dialog is created, so it is never attached twice.
			if (FrmBudgetSetting == null || FrmBudgetSetting.IsDisposed)
			{
				FrmBudgetSetting = new FrmBudgetSetting();
				FrmBudgetSetting.HelpRequested += new HelpEventHandler(MainForm.OnHelpRequested);
			}
			FrmBudgetSetting.SetData(CurrentDS, this, pnlTopAccounting, pnlGraphAcc, (Button)null);
			FrmBudgetSetting.ShowDialog(this);
		}

		/// <summary>
		/// A graph floating in the window named "frmGraph" is docked first. The panel is then
		/// hidden and the setting saved, so later redraws return before drawing.
		/// </summary>
		private void pnlNextGraph_Minimise(object sender, EventArgs e)
		{
			if (((UNextGraph)sender).ParentForm.Name == "frmGraph")
			{
				FloatGraph();
			}
			pnlTopAccounting.Visible = false;
			Properties.Settings.Default.ShowAccountingGraph = false;

		}

		private void pnlNextGraph_FloatGraph(object sender, EventArgs e)
		{
			FloatGraph();
		}

		private void pnlNextGraph_RescaleNow(object sender, EventArgs e)
		{
			UpdateAccountGraph(false);
		}

		/// <summary>
		/// Cycles the graph index 0, 1, 2 and back to 0. Without debts, 2 is skipped: from 1 the
		/// index becomes 2 and is then set to 0.
		/// </summary>
		private void pnlNextGraph_Next(object sender, EventArgs e)
		{
            Properties.Settings.Default.AccountGraphIndex = (Properties.Settings.Default.AccountGraphIndex + 1) % 3;
			if (Properties.Settings.Default.AccountGraphIndex == 2 && !Properties.Settings.Default.AllowDebts)
			{
				Properties.Settings.Default.AccountGraphIndex = 0;
			}
			UpdateAccountGraph(false);
		}

		private void frmAccounting_Shown(object sender, EventArgs e)
		{
			ctlHistory.Focus();
			FocusedControl = ctlHistory;
		}

		/// <summary>
		/// The empty catch covers the case where no tree node is selected.
		/// </summary>
		private void ctlAccountBalanceGrid_ExpandNow(object sender, EventArgs e)
		{
			try
			{
				ctlAccountTree.SelectedNode.Expand();
			}
			catch
			{ }
		}

		/// <summary>
		/// Unsubscribes from the dataset and drops it, after which the handlers and the
		/// null-guarded methods do no work.
		/// </summary>
		private void frmAccounting_FormClosed(object sender, FormClosedEventArgs e)
		{

				ConnectData(false);

		}

		/// <summary>
		/// Docks a floating graph before the form closes.
		/// </summary>
		private void frmAccounting_FormClosing(object sender, FormClosingEventArgs e)
		{
			ViewClosing();
		}

		/// <summary>
		/// Clears the main form's reference to this view and its status, but only when the main
		/// form still exists.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (MainForm != null && !MainForm.IsDisposed)
			{
				MainForm.AccountingForm = null;
				MainForm.ClearStatus(EView.Accounting);
			}
			ControlsActive = false;
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}
}
