/*
 * Holds the state of a Windows Forms settings dialog: fields for its labels, check boxes, radio
 * buttons, numeric spinners, date pickers, combo boxes, text boxes, panels, tab pages and custom
 * controls. It also keeps a dataset reference, a readiness flag, references to other application
 * forms, three date drop flags and a set of integer layout values. The only behaviour here is
 * Dispose, which releases the components container on explicit disposal and then passes control to
 * the base Form disposal.
 */
using System.ComponentModel;
using System.Windows.Forms;  
using BudgetBusiness;
 

namespace BudgetInterface 
{
public partial class FrmBudgetSetting : System.Windows.Forms.Form
{ 
		/// <summary>
		/// Container for non-control components added to it; Dispose releases it only when it is
		/// non-null and disposal is explicit.
		/// </summary>
		private System.ComponentModel.IContainer components;
 
		private System.Windows.Forms.Label lblVisual;

		private System.Windows.Forms.Label lblSettings;

		private System.Windows.Forms.Label lblFunctions;

		private System.Windows.Forms.CheckBox cbxTopGraph;

		private System.Windows.Forms.CheckBox cbxIEPieCharts;

		private System.Windows.Forms.CheckBox cbxSplit;

		private System.Windows.Forms.CheckBox cbxFuturePayments;

		private System.Windows.Forms.CheckBox cbxCategoryOutline;

		private System.Windows.Forms.CheckBox cbxMultipleAccounts;

		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Every field in this list starts as null and stays null until something assigns it, so
		/// touching a control before then throws a NullReferenceException.
		/// </summary>
		private System.Windows.Forms.CheckBox cbxDebt;
		private System.Windows.Forms.RadioButton optYear;
		private System.Windows.Forms.RadioButton optMonth;
		private System.Windows.Forms.RadioButton optFornight;
		private System.Windows.Forms.RadioButton optWeek;
		/// <summary>
		/// UpdateOption and the other BudgetInterface types below are project controls, held just
		/// like the standard WinForms controls around them.
		/// </summary>
		private UpdateOption ctlUpdateOption;
		private System.Windows.Forms.DateTimePicker dtmSummary;
		private System.Windows.Forms.NumericUpDown numMonthsHistory;
		private System.Windows.Forms.CheckBox cbxVsHistory;
		private System.Windows.Forms.Panel pnlBudgetViewGrap;
		private System.Windows.Forms.Panel pnlCategoryOutline;
		private System.Windows.Forms.Panel pnlPieCharts;
		private System.Windows.Forms.Panel pnlVsHistory;
		private System.Windows.Forms.Panel pnlBudgetPeriod;
		private System.Windows.Forms.Panel pnlSnapshotbudget;
		private System.Windows.Forms.Panel pnlBudgetDate;
		private System.Windows.Forms.Panel pnlNMonths;
		private System.Windows.Forms.Panel pnlPrintTitle;
		private System.Windows.Forms.Panel pnlPerPayPeriod;
		private System.Windows.Forms.Panel pnlAccounts;
		private System.Windows.Forms.Panel pnlFuturePayments;
		private System.Windows.Forms.Label lblNMonths;
		private System.Windows.Forms.Panel pnlVisual;
		private System.Windows.Forms.Panel pnlReports;
		private System.Windows.Forms.Panel pnlFunctions;
		private System.Windows.Forms.Panel pnlSettings;
		
		private System.Windows.Forms.Panel pnlSPlit;
		private System.Windows.Forms.Panel pnlDebt;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblHistoryMonths;
		private System.Windows.Forms.Label lblFuture;
		private System.Windows.Forms.NumericUpDown numMonthsFuture;
		private System.Windows.Forms.RadioButton optAverage;
		private System.Windows.Forms.RadioButton optSnapshot;
		/// <summary>
		/// Declared protected rather than private, so classes deriving from this form can read and
		/// change this check box directly.
		/// </summary>
		protected System.Windows.Forms.CheckBox cbxActualOnly;
		private System.Windows.Forms.Panel pnlAllHistory;
		private System.Windows.Forms.Panel pnlReportAccounting;
		/// <summary>
		/// Also protected, so derived forms can reach this check box alongside cbxActualOnly.
		/// </summary>
		protected System.Windows.Forms.CheckBox cbxAllHistory;
		private System.Windows.Forms.RadioButton optFuture;
		private System.Windows.Forms.RadioButton optHistory;
		private System.Windows.Forms.Panel pnlPayPeriod;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel pnlBalance;
		private System.Windows.Forms.RadioButton optOpenClose;
		private System.Windows.Forms.RadioButton optOpenBalance;
		private System.Windows.Forms.Label label7;
		private BudgetInterface.SelectIncome ctlselectIncome;
		private System.Windows.Forms.Panel pnlSmooth;
		private System.Windows.Forms.Label lblSmooth;
		private System.Windows.Forms.Panel pnlScheduled;
		private System.Windows.Forms.CheckBox cbxSceduled;
		private System.Windows.Forms.Label lblByPayPeriod;
		private System.Windows.Forms.RadioButton optByMonth;
		private System.Windows.Forms.RadioButton optByPayPeriod;
		private System.Windows.Forms.Panel pnlPlanning;
		private System.Windows.Forms.CheckBox cbxPlanningDate;
		private System.Windows.Forms.NumericUpDown numPayPeriods;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel pnlBalanceGraphs;
		private System.Windows.Forms.CheckBox cbxBalanceGraphs;
		/// <summary>
		/// A ToolTip attaches hover text to other controls. It is a component rather than a
		/// control, so it is not released through the form's Controls collection.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Panel pnlCurrency;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox txtCurrency;
		private System.Windows.Forms.Panel pnlStartDate;
		private System.Windows.Forms.DateTimePicker dtmAccountingStartDate;
		private System.Windows.Forms.CheckBox cbxAccountingStartDate;
		private System.Windows.Forms.TextBox txtPlanningDate;
		private System.Windows.Forms.Panel pnlTrackingDate;
		private System.Windows.Forms.DateTimePicker dtmTracking;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Panel pnlBalances;
		private BudgetInterface.AccountBalanceGrid ctlAccountBalances;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox cbxDOLLARS;
		private System.Windows.Forms.Panel pnlShowStopped;
		private System.Windows.Forms.CheckBox cbxStopped;
		private System.Windows.Forms.RadioButton optSpread;
		private System.Windows.Forms.RadioButton optDuedate;
		private System.Windows.Forms.RadioButton optNone;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.TabControl tab;
		private System.Windows.Forms.TabPage tpgCurrent;
		private System.Windows.Forms.TabPage tpgGeneral;
		private System.Windows.Forms.Panel pnlBottom;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Panel pnlName;
		private System.Windows.Forms.Panel pnlSignature;
		private System.Windows.Forms.Panel pnlDateFormat;
		private System.Windows.Forms.ComboBox cboDateFormat;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Panel pnlDueSoon;
		private System.Windows.Forms.CheckBox cbxShowSituation;
		private System.Windows.Forms.Panel pnlExcel;
		private System.Windows.Forms.TextBox txtExcelFile;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Panel pnlBudgetOnly;
		private System.Windows.Forms.Button btnLearTemplate;
		private System.Windows.Forms.TextBox txtTemplate;
		private System.Windows.Forms.Button btnBrowseTemplage;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Panel pnlPreviousBudget;
		private System.Windows.Forms.CheckBox cbxOpenPrevious;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Button btnAll;
		private System.Windows.Forms.Label lblListpayments;
		private System.Windows.Forms.Panel pnlPayee;
		private System.Windows.Forms.CheckBox cbxPayee;
		private System.Windows.Forms.Panel pnlAllowScenario;
		private System.Windows.Forms.CheckBox cbxScenario;
		private System.Windows.Forms.CheckBox cbxTracking;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.NumericUpDown numericUpDown2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Panel pnlCashFlowpd;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.NumericUpDown numPayFuture;
		private System.Windows.Forms.NumericUpDown numPayHistory;
		private System.Windows.Forms.Label lblHistoryPayPeriods;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.CheckBox cbxTomorrow;
		private System.Windows.Forms.PictureBox imgHelp;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox txtCashThreshold;
		private System.Windows.Forms.Label lblCash;
		private UpdateOption updateOption1;
		private System.Windows.Forms.Panel pnlmainAccount;
		private System.Windows.Forms.ComboBox cboAccountDefault;
		private System.Windows.Forms.Label label28;
		/// <summary>
		/// A BindingSource sits between a data source and bound controls; the field name suggests
		/// cboAccountDefault, but any such binding must be set up somewhere other than these
		/// declarations.
		/// </summary>
		private System.Windows.Forms.BindingSource bscAccountDefault;
		private System.Windows.Forms.CheckBox cbxCashflowAccounts;
		private System.Windows.Forms.ComboBox cbocashflowCategories;
		private System.Windows.Forms.Panel pnlColor;
		private System.Windows.Forms.CheckBox cbxcolor;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.ComboBox cboHistory;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox txtAdvisor;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Panel pnlCashFlowView;
		private System.Windows.Forms.CheckBox showCashFlowView;
		private System.Windows.Forms.Panel pnlpayPeriodView;
		private System.Windows.Forms.CheckBox cbkpayPeriodVie;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Panel pnlImport;
		private System.Windows.Forms.TextBox txtCategory;
		private System.Windows.Forms.Label lblCategory;
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.Label lblAMount;
		private System.Windows.Forms.TextBox txtDate;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox txtExclude;
		private System.Windows.Forms.Label lblExclude;
		private System.Windows.Forms.TextBox txtAccount;
		private System.Windows.Forms.Label lblAccount;
		private CheckBox cbxRecommended;

		/// <summary>
		/// Reference to a BudDS dataset from BudgetBusiness. It is null until assigned.
		/// </summary>
		private BudgetBusiness.BudDS CurrentDS;
		/// <summary>
		/// Has no access modifier, so it is private. A bool field defaults to false, so the form
		/// counts as not ready until code sets this to true.
		/// </summary>
		bool Ready;
		/// <summary>
		/// The field has the same name as its type. Inside this class, C# resolves FrmBudget by
		/// context: it means the field when used as a value, and the type when used to reach static
		/// members.
		/// </summary>
		private FrmBudget FrmBudget;
		private frmAccounting frmAccounting;
		private FrmSpending FrmSpending;
		private FrmTracking FrmTracking;
		private FrmSpreadsheet FrmSpreadsheet;
		/// <summary>
		/// This private field has the same name as the inherited Form.ParentForm property and hides
		/// it. Inside this class, ParentForm reads this field, not the property that WinForms keeps
		/// up to date.
		/// </summary>
		private Form ParentForm;
		private FrmMain FrmMain;
		private Panel pnlGraph;
		private Panel pnlRescale;
		private Button btnFloatForm;
		/// <summary>
		/// These three flags default to false. Each one stays false until code sets it, so reads
		/// before then see false.
		/// </summary>
		private bool TrackDateDropped;
		private bool DataDateDropped;
		private bool BudgetDateDropped;
		/// <summary>
		/// Label and TextBox references under Import names. Like the other fields, they are null
		/// until assigned.
		/// </summary>
		private Label ImportLabel;
		private TextBox ImportText;
		/// <summary>
		/// Plain integer fields that default to zero. Their values persist between method calls on
		/// the same form instance.
		/// </summary>
		private int LabelTop;
		private int LabelLEft;
		private int TxtTop;
		private int TxtLEft;
		/// <summary>
		/// Width value, also zero by default. Nothing here constrains it to be positive.
		/// </summary>
		private int TxtWidth;

		/// <summary>
		/// Overrides Control/Form disposal. With disposing true, the call comes from Dispose() and
		/// managed objects may be released. With false, it comes from a finalizer, and other
		/// managed objects must not be touched.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Both conditions are required. The disposing check skips the container on the
			// finalizer path, and the null check avoids an exception when nothing was ever added
			// to a container.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			// Always reached, on both paths. The base Form implementation releases the window
			// handle and disposes controls parented to the form, so skipping this call would leak
			// them.
			base.Dispose( disposing );
		}
	}
}
