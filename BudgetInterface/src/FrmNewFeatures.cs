/*
 * Builds a list of program feature notes, each keyed by a sequential integer, and shows the newest
 * ones in a small modal dialog. The persisted integer setting NewFeatureShown works as a
 * high-water mark of what the user has already seen. The constructor fills the dictionary, adjusts
 * that mark in memory, then writes every entry whose key is above the mark into the read-only rich
 * text box, newest first. HasFeatures lets the caller check after construction whether that text
 * box received anything. When the dialog is closed through its Close button with the reminder box
 * unticked, the click handler moves the mark to the highest key and saves settings, so later
 * unforced openings list nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BudgetInterface
{
    internal partial class FrmNewFeatures : Form
    {
        /// <summary>
        /// Holds the feature notes keyed 0 to Count-1. Both the display loop and the click handler
        /// treat the keys as contiguous positions, counting down from Count-1 or storing Count-1 as
        /// the highest key. A missing key would make Features[i] throw KeyNotFoundException in the
        /// loop, and a repeated key makes Add throw ArgumentException while the form is being
        /// constructed.
        /// </summary>
        private Dictionary<int,string> Features = new Dictionary<int,string>();
        /// <summary>
        /// With AlwaysShow true, the mark is rewound so that at least the latest notes are listed
        /// again, even ones the user has already seen. With it false, only notes newer than the
        /// stored mark are listed, and the list can be empty. The form can be built whatever the
        /// setting holds, so a caller can read HasFeatures before deciding to show it.
        /// </summary>
        public FrmNewFeatures(bool AlwaysShow)
        {
            // Must run before txtFeatures.Text is assigned at the end of the constructor, because
            // it creates the rich text box and every other control on the form.
            InitializeComponent();

            // Keys double as positions. A new note must take the next unused key, which is 204
            // after the last entry here, so that Count grows by one and the loop picks the note up
            // as the newest.
            Features.Add(0,"Assets can be recorded, such as KiwiSaver");
            Features.Add(1,"Float the graph in its own window,by double clicking it");
            Features.Add(2,"Account interest is calculated from the running balance");
            Features.Add(3,"New report: Forecast Balance Sheet - calculates balances of accounts, debts and Assets");
            Features.Add(4,"New report: Budget by Account Report - calculates budget per accounts");
            Features.Add(5,"Produce 'Partial' reports by right-clicking on the Account Outline or Category Outline");
            Features.Add(6,"Budgeting Tutorial gives step by step instructions with pictures");
            Features.Add(7,"Transfers are shown in Draft Budget Report and Budget To Excel");
            Features.Add(8,"Forecast payment lists show estimated interest for debts & Assets");
            Features.Add(9,"Help has been updated regarding Debts & Assets");
            Features.Add(10,"Budget can be edited while graph is floating");
            Features.Add(11,"Account balances can be post-dated during budgeting");
            Features.Add(12,"Find function can produce a Spending Report & hide selections");
            Features.Add(13,"Find regular Expenses due, as budget opens");
            Features.Add(14,"Budget vs History function lets you revise budget amounts from historic payments, apply percentage increases, optionally set a start date, and move quickly through categories");
            Features.Add(15,"Import Rules can include *, to match to any text");
            Features.Add(16,"New Income vs Expense mini-graphs in status bar show net results in a visual way");
            Features.Add(17,"Up-to-Date function helps you set the Track-To date and process payments which are not confirmed");
            Features.Add(18,"Budget vs History function can now revise budget item accounts and due dates from historic payments");
            Features.Add(19,"Automatic Carry-over of budgeted amounts after subtracting imported payments, by setting the 'Timing' of selected categories");
            Features.Add(20,"Situation screen summarises data including regular payments overdue/due soon and Carry-overs available.");
            Features.Add(21,"More short-cuts and color-coding in Cash Flow View make it easier to adjust the cash flow.");
            Features.Add(22,"Tracking View graphs compare history and scheduled payment by Pay Period rather than by month.");
            Features.Add(23,"Pay Period View includes a Net column showing the running total for the pay period.");
            Features.Add(24,"Pay Period View has a pie chart of the pay period's income and expenses.");
            Features.Add(25,"The date of a payment can be more easily changed, by using new -1 and +1 day functions.");
            Features.Add(26,"Pay Period View shows which pay period is displayed, and there is a button to view a pay period from Cash Flow View.");
            Features.Add(27,"You are warned if you start to import a bank file and there is a time gap since the last import.");
            Features.Add(28,"Split payments are shown in each of their categories during importing.");
            Features.Add(29,"Import Rules can be dependent on the Account being imported, which is useful for Transfers and other bank-related payments.");
            Features.Add(30,"Debt and Asset balance dates can be edited when editing their associated Category.");
            Features.Add(31,"Tools menu gives instructions on how to associate the Watch My Budget program with its files.");
            Features.Add(32,"Pay Period View is visible when Without Tracking and with a Planning date, for adjustment of payments in upcoming pay periods.");
            Features.Add(33,"You are warned if a Debt is not fully paid off by the Stop Date, usually because the stop date needs to be reset.");
            Features.Add(34,"The vs History function in Budget View now shows actual payments in a category and has more options for updating budget items from history.");
            Features.Add(35,"A recorded payment created while importing, with the Add Now or Split functions, can be cancelled.");
            Features.Add(36,"Part(s) of a split payment can be marked 'varies' so the amount is automatically adjusted during importing so the total matches the bank payment.");
            Features.Add(37,"A currency symbol- can be entered, instead of $.");
            Features.Add(38,"Internet banking website and access number can be entered for accounts, to speed up the download of files for importing.");
            Features.Add(39,"You are warned if a Carry-over category is overspent in the current period.");
            Features.Add(40,"Mark budget items which you want to be reminded to pay: Reference=Remind. Payments will be listed in Situation, and marked with an alarm clock, for two weeks before they are due.");
            Features.Add(41,"Import a budget from an existing Excel budget (WMB format).");
            Features.Add(42,"Clear History function can be used to clear either All data or Old data.");
            Features.Add(43,"Delete All button within Find function allows bulk deleting of payments.");
            Features.Add(44,"When setting a planning date to manage cash flow, payments from up to a month before are icluded in the cuurent pay period for editing.");
            Features.Add(45,"Calculation Report for debts or Assets shows total payments and interest, then a list of inidividual payment.");
            Features.Add(46,"Editing the category of an Import Rule automatically finds recorded payments and prompts you to make the corresponding category change.");
            Features.Add(47,"When you create a new Import Rule during importing then change the category of a bank payment assigned by that, the rule and other bank payments assigned by it can also be changed to the new category.");
            Features.Add(48,"More status information in Accounting View, Summary Only toolbar button.");
            Features.Add(49,"Without Tracking, repayments on Debts can be recorded so the current balance can be calculated from repayments since the last known balance.");
            Features.Add(50,"If you choose Favorite accounts then these are selected (instead of All Accounts) in Budget, Accounting and Cash Flow Views. This lets you ignore savings accounts during day-to-day management of your finances.");
            Features.Add(51,"Reconciliation function is easier and more flexible - if you enter the bank balance while importing then the reconciliation defaults to this balance and date");
            Features.Add(52,"Major revision of Help contents and screen shots");
            Features.Add(53,"Transfers are now shown in the Cash Flow spreadsheet, even if the net amount is zero");
            Features.Add(54,"When assigning payments to categories during importing, the 'Sort by Heading' option can be used to show the category list grouped by heading.");
            Features.Add(55,"Arrears can be managed by creating an arrears debt, transferring bills to that debt then making repayments on it.");
            Features.Add(56,"When using WMB Without Tracking, special processing of old payments makes it easier to setup the starting situation for budgeting and planning.");
            Features.Add(57,"While editing a budget item its category can also be edited.");
            Features.Add(58,"Account balances can be quickly edited in Cash Flow View.");
            Features.Add(59,"Program Level allows new users to start from a simple budget sheet then go up levels of functionality.");
            Features.Add(60,"Ability to change dates for graphing and reporting, in Tracking View and Budget View.");
            Features.Add(61,"Start balance can be entered for Budget View and Cash Flow View.");
            Features.Add(62,"Freeware version now allows manual tracking and multiple accounts (but not importing).");
            Features.Add(63,"Button to quickly add a new category while importing.");
            Features.Add(64,"Pay Period Postion report shows how much you have received and spent so far in the current pay period, and how much remains.");
            Features.Add(65,"Short carry-over budget items can be automatically synchronized with your pay periods.");
            Features.Add(66,"New shortcut to the Budget vs History function, while viewing actual payments. Within this function, suggested new budget values are automatically entered ready for update.");
            Features.Add(67,"When editing a budget item or payment in a form, a calculation can be entered for the $ amount In or Out and the program will calculate the value.");
            Features.Add(68,"New graph in Accounting View shows all balances in order, then the overall balance relative to one month's income.");
            Features.Add(69,"Tracking report, like Spending report, can be produced from the Find function for any date range and selected accounts or categories.");
            Features.Add(70,"In the Find function the 'Exclude selected categories' option can be used to produce a report which excludes some payments.");
            Features.Add(71,"The Date Format option lets you choose which format dates are displayed in.");
            Features.Add(72,"Report contents are copied to the clipboard and reports can be previewed even if your computer has no installed printers.");
            Features.Add(73,"Revised budgeting tutorials, and new tutorials for Cash Flow and Tracking.");
            Features.Add(74,"Revised Steps outline the main steps for Budgeting, Cash Flow and Tracking.");
            Features.Add(75,"Arrears Report summarises overdue payments, and Debt report shows arrears on debt repayments.");
            Features.Add(76,"Find form can be minimised to retain settings.");
            Features.Add(77,"The Draft Budget report can be produced with or without timing and other details, by using the Summary Only setting.");
            Features.Add(78,"A budget item with a stop date shows the number of years/months until the stop date. You can set the stop date by changing either number, useful when doing debt calculations.");
            Features.Add(79,"A desktop shortcut is created as the program is installed.");
            Features.Add(80,"New category timing 'Savings' can be used to allow for amounts to be put aside but not to affect the planned cash flow.");
            Features.Add(81,"The user is guided to the Next Step at important points.");
            Features.Add(82,"Scenarios (replacing budget options) make it easy to setup a number of scenarios to investigate alternative budgets, assign budget items to scenarios then switch scenarios to activate/deactivate their items");
            Features.Add(83,"You are immediately warned after editing a payment that puts account reconciliations out of balance");
            Features.Add(84,"You can enter a calculation for any $ amount or balance in a list or form. For example in the list of budget items you could enter '200/3' in the $In column and the value 66.67 would be calculated.");
            Features.Add(85,"For users who work with many budgets, there are settings to Not open the previous budget on start-up and to only allow budgeting and planning (hide the With Tracking function).");
            Features.Add(86,"The Smooth Payments setting has two levels - whether calculation of tracking amounts takes into account the due date and the period of time that each payment relates to.");
            Features.Add(87,"Quick History mode lets you import and enter payments to revise the budget without the effort of full tracking.");
            Features.Add(88,"Savings are reported separately to expenses, while budgeting and also while tracking, so you can see if there is sufficient surplus to cover intended savings amounts.");
            Features.Add(89,"Find function has a list of common date ranges, such as Current Pay Period.");
            Features.Add(90,"SampleBudgetKR has import rules for common retailers in Food and other categories, ready for using Quick History to setup budget from actual payments.");
            Features.Add(91,"One-off payments can be excluded from reports, so that large one-off items do not affect reporting of normal income and expenses.");
            Features.Add(92,"Unspent and over-spent amounts for a long carry-over category are accumulated into a separate one-off payment, which can be edited or delayed.");
            Features.Add(93,"One-off payments and Carry-overs can be searched in the Find function.");
            Features.Add(94,"When using the Budget vs History function within Tracking View, you can view graphs to visualise as you revise the budget.");
            Features.Add(95,"Accumulated unspent or overspent long carry-over amounts can be excluded from tracking and from cash flows, because you may not know when or if you will use them.");
            Features.Add(96,"Cash Flow View now shows all total rows at the top, including the running close balance.");
            Features.Add(97,"With Tracking, a payment list automatically scrolls to show the most recent confirmed payment.");
            Features.Add(98,"Figures can now be entered directly into the spreadsheet in Cash Flow View, unless there are confirmed payments or payments of varying amounts within a cell.");
            Features.Add(99,"Planned payments are always regenerated when changes are made to the budget, not just when using an edit form with a Regenerate option. ");
            Features.Add(100,"Without Tracking, you are now asked whether to delay old payments which may be still relevant: Recent bills may not have been paid, recent grocery allowance may not have been used.");
            Features.Add(101,"New Budget Comments report can be used to document issues for a budget: Each budget item can have comments entered via the edit form and any such comments that start with a special character like * are automatically included in this report.");
            Features.Add(102,"The Account Usage graph lets you visualise how you use your various accounts and whether the budget has sufficient transfers.");
            Features.Add(103,"The screen has been simplified by moving all settings into a Customise form, and major functions (like whether to budget with accounts) can be switched on or off.");
            Features.Add(104,"The graph in Cash Flow View can either show account balances or the accumulated Income - Expenses.");
            Features.Add(105,"Situation now shows a summary of overall finances (current budget, spending, balance sheet) together with account status and payments of interest.");
            Features.Add(106,"Cash flow spreadsheet shows dollars only, by default.");
            Features.Add(107,"Help has been updated for the simpler screen layout and Customise function.");
            Features.Add(108,"Accumulated long carry-overs are now excluded from cash flow and account balances. You indicate when they will be spent by transferring amounts onto normal carry-overs.");
            Features.Add(109,"Cash Flow report can be produced for any date range, using the Find function.");
            Features.Add(110,"New How-To videos on the Watch My Budget website.");
            Features.Add(111,"The custom report dates function, which allows a specific report date range to be stored for a budget, has been extended to all future reports, including Calculation report.");
            Features.Add(112,"Future Spending report now shows estimated interest.");
            Features.Add(113,"New report: Payment List by Category can be used to produce a complete payment list for your accountant.");
            Features.Add(114,"Budget vs History function can now suggest the best period for a category, based on actual payments.");
            Features.Add(115,"When importing, the calculated balance can be used to set the Recent balance, if it agrees with the bank balance.");
            Features.Add(116,"The Find function is even more flexible: Multiple headings can be selected and reported together. Budget Report can now be produced for selected dates and headings.");
            Features.Add(117,"The Find function is even more flexible: Multiple accounts can be selected and reported together.");
            Features.Add(118,"The website budgetplanner.example has quick-start budgets for New Zealand superannuatants.");
            Features.Add(119,"Easier to work with debts: Calculation report shows date when all loans repaid and calculators for Stop Date and repayment amount use existing repayments.");
            Features.Add(120,"Easier to work with debts: Interest rate calculator can be used to estimate itnerest rate from debt details.");
            Features.Add(121,"Historical balances of debts and assets can now be tracked and reported, by entering actual interest amounts or balances when a statement is received.");
            Features.Add(122,"A new setting called Budgeting Only hides the functionality to switch budgets into tracking With Tracking. So by default WMB is a dynamic budgeting tool only, but can be switched into 'accounting mode' if desired.");
            Features.Add(123,"In the Find function each budget has a Remembered date range, making it quicker to reproduce reports for a specific period of time.");
            Features.Add(124,"The reports menu includes Asset reports and the Find function can produce Balance Sheets.");
            Features.Add(125,"More debt details can be shown in Debt report: Secured debts can be flagged and any comments starting with % are listed with debt repayments.");
            Features.Add(126,"Payments can now be imported from csv files (previously only qif files), either internet bank files or exported payment data from another system, preferably with column headers date, amount, payee or category, and tran type.");
            Features.Add(127,"Reports and lists can be printed with or without grid lines.");
            Features.Add(128,"Categories as well as budget items can have comments and both sets of comments are shown on the Comments Report (when prefixed with a punctuation mark).");
            Features.Add(129,"Cash Flow bug fixed.");
            Features.Add(130,"Comments for categories and budget items can be prefixed with a punctuation mark, such as ? for queries, > for documents. The Budget Comments report shows such comments organised like a budget and you can now select which marks to include.");
            Features.Add(131,"A Cash Flow can now be produced as an Excel file, including formulae for totals and running balances. This is useful for a budget advisor to give their client, who can adjust with actual payments over time.");
            Features.Add(132,"New graphs of Payments by Month/Pay Period (History and Future) visualise changes in spending patterns over time. It is also easier to switch between alternate graphs.");
            Features.Add(133,"The price of the full version is reduced to $US20 or $NZD30. This provides functions for debts & assets, importing  of internet bank files, scenarios, and exporting of budget and cash flow reports to Excel.");
            Features.Add(134,"Watch My Budget is now on Facebook (see Links menu). Coummunicate with other users about the program or budgeting and personal finances.");
            Features.Add(135,"New graph shows all accounts, debts or assets individually, together with their total.");
            Features.Add(136,"New Payments and Interest graphs, for Debts/Assets, visualise change in balance over a date range in relation to how much is being paid off/invested and how much interest is being charged/earned.");
            Features.Add(137,"Graph improvements and incompatibility message no longer shows when installing onto Windows Vista and 7.");
            Features.Add(138,"Calculation reports (for debts and assets) now show a list of payments, when Summary Only reporting is off.");
            Features.Add(139,"The Help system has been updated made more accessible with Help buttons on more forms.");
            Features.Add(140,"When importing, a Split payment can be entered before assigning a bank payment to a category.");
            Features.Add(141,"The Seasons function shows a graph of monthly amounts.");
            Features.Add(142,"The Situation, a dashboard summarising your current finances, now includes mini-graphs to visualise the results.");
            Features.Add(143,"The importing qif internet banking files can now handle files without Payee lines, such as those produced by Kiwibank.");
            Features.Add(144,"In the forms for editing payments and budget items, the buttons have been moved to a function bar at the bottom, and now include a Delete button to delete while editing.");
            Features.Add(145,"Cash flow spreadsheet functionality has been improved, including being able to type into empty cells to quickly add new payments or budget items.");
            Features.Add(146,"Pay Period View can show a daily cashflow (instead of a list of payments) and any period in Cash Flow View can be switched to show a daily cash flow. This is useful for entering payments manually or for planning daily payments from weekly budgeted amounts.");
            
            // Added before key 147. The order of the Add calls has no effect on what is displayed,
            // because the loop fetches each note by its key rather than enumerating the
            // dictionary.
            Features.Add(148,"Situation now calculates Future spending since the Track-To date (for a budget With Tracking) and shows accumulated long carry-overs.");
            // Fills key 147 after 148, so the keys from 0 upward stay contiguous, as the loop's
            // indexing requires.
            Features.Add(147,"Once a payment has been Subtracted from a carry-over, that carry-over is automatically adjusted (if it still exists) when you later change or delete the payment. Subtraction from carry-overs is more automatic, while editing payments or cash flow.");
            Features.Add(149,"When editing seasons for a budget With Tracking, the seasons can be set from actual payments over the previous 12 months.");
            Features.Add(150,"A default account can be set for adding payments in a cash flow spreadsheet.");
            Features.Add(151,"The cash flow right-click menu has settings to show all categories or all with a non-zero budget, instead of only categories with payments within the selected accounts and date range.");
            Features.Add(152,"A sample bank qif file is available in the File menu, for trial importing with SampleBudgetKR.");
            
            // Added before key 153. As with 148 and 147, only the key decides where this note
            // appears in the list.
            Features.Add(154,"For a budget Without Tracking old payments are no longer cleared automatically and account balance calculations use old payments (if there is a balance date), but the payments are still hidden. It can be easier to manage cash flow With Tracking even if not tracking actual payments: to plan from the start of a pay period and to view planning done previously.");
            // Completes the run of keys up to 155, keeping the sequence unbroken.
            Features.Add(153,"The Clear Old Payments function automatically updates account balances to the new start date but (by default) does not clear debt and asset payments or balances. ");
            Features.Add(155,"Improved reporting if there are problems opening a budget. ");
            Features.Add(156,"When regenerating payments after a budget change and adjusted payments are found, there is now an option to only regenerate after the latest adjusted payment. ");
            Features.Add(157,"To reduce unnecessary generation of payments when editing a budget item, the Regeneration checkbox is not automatically ticked until you make a change to the item.");
            Features.Add(158,"Budget vs History can now calculate and update transfer budget items, based on recent actual transfers.");
            Features.Add(159,"Each category group has a color that is used in income and expense graphs. Now, if color coding is switched on, these colors are also shown in cash flows and in lists of payments and budget items.");
            Features.Add(160,"A new Delay All Uncommitted payments function is useful when tracking actual payments, to move carry-overs which build up after the Track-To date to after the next income, then see what you can afford before then.");
            Features.Add(161,"Cash flow running balances use account balances by default but the right-click menu allows you to change to show running totals starting from zero.");
            Features.Add(162,"Improvements in the debt and asset calculators, and calculated interest can now be automatically transferred to separate categories.");
            Features.Add(163,"Printer and report settings, including a custom title, can now be changed while previewing. Only relevant settings are shown on the main form and when previewing, making it clear what you can change.");
            Features.Add(164,"Carry-overs are now updated when previously-subtracted payments are re-categorised or split, one-off payments are not subtracted by default, and payments can be un-subtracted.");
            Features.Add(165,"Cash flow View has two different ways of summarising payments: Running account balances or accummulated Income-Expenses, synchronised with the appropriate graph.");
            Features.Add(166,"File menu lists the last 5 budget files that you opened.");
            Features.Add(167,"New setting Advisor/Agency Name gets printed at the top left of each report.");
            Features.Add(168,"For a budget Without Tracking (previously called Without History) payments are no longer restricted to future dates. This makes it easier to plan payments and cash flow from the current pay period.");
            Features.Add(169,"Suggested Tasks window guides you on what to do next - click on any task to see further details in the Help.");
            Features.Add(170,"Copy Payment button to create a copy of an existing payment.");
            Features.Add(171,"Debts and assets can be selected and reported in the Find function.");
            Features.Add(172,"Assign a website address for a category: enter a Home page address to be able to easily check the website for current information or, if relevant, enter a login page to easily check your account details.");
            Features.Add(173,"Set a website for each category (where relevant) then easily go to a website when working.");
            Features.Add(174,"Improved functionality and Help for Journals - a journal payment moves an amount between categories and is useful for various transactions outside your bank and cash accounts.");
            Features.Add(175,"Cash Flow View and Pay Period View are not essential and can now be hidden with the Customise function.");
            Features.Add(176,"A new graph visualises payments and interest on an individual debt, for its full term - available from Accounting View or when editing a debt budget item. Interest can also be recalculated, without regenerating payments.");
            Features.Add(177,"A new budget can either have typical budget items from the template, or budget items can be cleared in order to start from scratch.");
            Features.Add(178,"Payment form for a debt or asset payment now shows and edits the interest charged or earned on the payment.");
            Features.Add(179,"Improved importing of payments from csv files and more Help. This function can be used to transfer data from another accounting program, by exporting its payments to a CSV file.");
            Features.Add(180,"Data copied from any list to the clipboard can now also be Exported to a csv file.");
            Features.Add(181,"Fewer steps to create a new budget file.");
            Features.Add(182,"More visualisation and reporting of available carry-overs, including different icons for expired and future carry-overs and a new carry-over report.");
            Features.Add(183,"Importing of csv files (such as payments exported from another accounting program) is more flexible: you can enter settings for the key column headings, for example if the files are not in English.");
            Features.Add(184,"The Debt or Asset Calculation report now shows the average interest rate over the time of the report, useful for comparing the return on investment for each of your assets.");
            Features.Add(185,"Recommended Steps can be easily re-displayed if you close them.");
            Features.Add(186,"Dates can now be entered via a dropdown calendar in lists of budget items and payments.");
            Features.Add(187,"Colors for category groups can be selected instead of default colors.");
            Features.Add(188,"The date range of any report can be adjusted while being previewed.");
            Features.Add(189,"Reports and lists can be exported to a CSV file from Print Preview.");
            Features.Add(190,"Payment smoothing is more accessible: Smoothing adjusts for the due date and length of time that payments are for, making it easier to see real changes when there are payments of different length.");
            Features.Add(191,"Cash flow for a budget without tracking starts automatically from the beginning of the current pay period, without having to set a start date each time you work on it. ");
            Features.Add(192,"Budget items can be changed part-way through importing bank statements, without payment generation affecting already-imported payments.");
            Features.Add(193,"Under or over-spent long carry-overs don't have to be be Paused (excluded from all calculations): they can now be treated as normal payments, dated at any time in the future. ");
            Features.Add(194,"When importing the program determines if all payments are already imported, or identifies already-imported payments that don't match the file. This is useful to find problems if the WMB balance does not agree with the bank balance. ");
            Features.Add(195,"The import rule used to automatically assign a bank payment to a category can be adjusted then re-applied. This helps keep the rules relevant to your categories and to the text in your bank payments.");
            Features.Add(196,"Safer deleting of categories and accounts that have confirmed payments.");
            Features.Add(197,"A report is available to list the parts of a split payment.");
            Features.Add(198,"Cash Flow report can be used to get a monthly report for selected categories, from Find or by right-clicking on a category outline.");
            Features.Add(199,"Accounts and Scenarios can have one or two characater indicators that are shown beside budget items in reports (with footnotes) for documentation.");
            Features.Add(200,"When importing, the side-by-side payment list can be sorted by clicking on any column header, to help find a particular payment.");
            Features.Add(201,"Budget items with a zero amount, usually excluded from reports, are included for debt/asset payments and for scenarios with an indicator. This can be used to create placeholders in reports, for items not yet known or not being paid as they should be.");
            Features.Add(202,"Draft Budget report shows accounts and payees, when not in Summary mode.");
            // This is the highest key. With all 204 entries present, Count is 204, and this note
            // is the first one written into the text box whenever anything is listed.
            Features.Add(203,"A warning column during Importing allows payments with warnings to be sorted, making it easier to check the warnings.");


            // Collects the text for the rich text box. It stays empty when no key lies above the
            // mark, for example when the stored mark is 203.
            string s = "";
            // Rewinds the mark when the caller forces display, or when no positive mark is stored,
            // such as a stored 0. Otherwise the stored mark is used unchanged, so only notes added
            // since it was saved are listed.
            if (AlwaysShow || Properties.Settings.Default.NewFeatureShown <= 0)
            {
                // With no mark yet, every note is first treated as seen, so that the subtraction
                // below leaves only the newest ones. With 204 entries, the mark becomes 204 and
                // then 194.
                if (Properties.Settings.Default.NewFeatureShown <= 0)
                { Properties.Settings.Default.NewFeatureShown = Features.Count; }
                // Rewinds the mark by ten. Without a prior mark it becomes 194, so the loop lists
                // keys 203 down to 195, which is nine notes. With AlwaysShow and a stored 203, it
                // becomes 193, and keys 203 down to 194 are listed, which is ten notes. This
                // change is made to the in-memory setting only. This file calls Save only from
                // btnCancel_Click.
                Properties.Settings.Default.NewFeatureShown -= 10;
            }
            // Clamps a mark that the rewind pushed below zero, for example a forced opening with a
            // stored 5, which becomes -5. After clamping to 0, the loop runs down to key 1 and
            // lists 203 notes.
            if (Properties.Settings.Default.NewFeatureShown < 0)
            { Properties.Settings.Default.NewFeatureShown = 0; }
            // Walks keys from Count-1 down to one above the mark, so the newest note comes first
            // and the note at the mark itself is not listed. A mark of 199 lists keys 203, 202,
            // 201 and 200. A mark at or above Count-1, such as 203 or a stored 500, makes the loop
            // run zero times. Each note is followed by a newline, a line holding two spaces and
            // another newline, which leaves a spacer line between notes.
            for (int i = Features.Count - 1; i > Properties.Settings.Default.NewFeatureShown; i--)
            { s += Features[i] + "\n" + "  " + "\n"; }
            // Assigns the finished string in one step. After InitializeComponent, this is the only
            // place in the file where the box's text is set. The box is read-only, so the user can
            // scroll it but not change it.
            txtFeatures.Text = s;
        }

        /// <summary>
        /// True when at least one key lies above the mark, which is exactly when the constructor's
        /// loop wrote a note. It reads the setting as the constructor left it in memory. A mark of
        /// 199 gives 204 &gt; 200, true, matching the four notes listed. An unforced mark of 203
        /// gives 204 &gt; 204, false. With AlwaysShow and a stored mark of 203 or less, the mark
        /// ends at 194 or below, so this is true.
        /// </summary>
        public bool HasFeatures
        { get { return Features.Count > (Properties.Settings.Default.NewFeatureShown + 1); } }

        /// <summary>
        /// Wired in the designer to the Close button. That button is also the form's AcceptButton
        /// and CancelButton and carries DialogResult.Cancel, so Enter, Escape and a click all raise
        /// this handler and then close the dialog. Closing through the title-bar control box does
        /// not raise it, so the mark is not saved that way.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The box starts ticked (set in the designer), so by default nothing is saved here.
            // The stored mark then stays as it was before this opening, and the same notes appear
            // again next time.
            if (!cbsRemind.Checked)
            {
                // Marks every note as seen. Count-1 is 203, so the next unforced opening lists
                // nothing and HasFeatures is false. A forced opening still rewinds the mark to 193
                // and shows the latest ten notes.
                Properties.Settings.Default.NewFeatureShown = Features.Count - 1;
                // Persists the new mark through the application settings. Without this call, the
                // value would live only in the in-memory settings for the current run.
                Properties.Settings.Default.Save();
            }
        }
    }
}
