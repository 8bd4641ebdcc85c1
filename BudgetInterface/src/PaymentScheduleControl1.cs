/*
 * Holds the fields of a Windows Forms user control that edits schedule details through binding
 * sources, combo boxes, date pickers, a split grid and separate panels for payments, transfers and
 * debt, together with its Dispose override. Dispose first clears the current detail row, then
 * detaches the control's change handlers from the dataset's Category, Heading and Schedule tables,
 * and only then releases the designer container and the base control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Runtime.CompilerServices;
using System.Timers;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using BudgetBusiness;

namespace BudgetInterface {
   public partial class PaymentScheduleControl1 : UserControl {

      /// <summary>
      /// Designer container for non-visual components; Dispose releases it only when disposing is
      /// true, since finalizer-time cleanup must not touch other managed objects.
      /// </summary>
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.BindingSource bscTransferAccountFrom;
      private System.Windows.Forms.BindingSource bscTransferAccountTo;
      private System.Windows.Forms.BindingSource bscPaymentPayee;
      /// <summary>
      /// Dataset whose Category, Heading and Schedule tables carry handlers pointing back at this
      /// control; while it is null, Dispose has nothing to unhook.
      /// </summary>
      private BudgetBusiness.BudDS CurrentDS;
      /// <summary>
      /// Row reference cleared as the first step of Dispose, so the disposed control no longer
      /// holds on to a dataset row.
      /// </summary>
      private BudgetBusiness.BudDS.ScheduleDetailRow currentDetail;
      /// <summary>
      /// Separate row reference of the same ScheduleDetailRow type as currentDetail; Dispose does
      /// not clear it.
      /// </summary>
      private BudgetBusiness.BudDS.ScheduleDetailRow currentDebt;
      private System.Windows.Forms.BindingSource bscPaymentDetail;
      private System.Windows.Forms.BindingSource bscTransferFromDetail;
      private System.Windows.Forms.BindingSource bscTransferToDetail;
      private System.Windows.Forms.BindingSource bscPeriodicities;
      private System.Windows.Forms.BindingSource bscPaymentAccount;
      private System.Windows.Forms.Panel pnlSchedule;
      private System.Windows.Forms.CheckBox cbxLastDate;
      private System.Windows.Forms.CheckBox cbxFirstDate;
      private System.Windows.Forms.DateTimePicker dtmLastDate;
      private System.Windows.Forms.DateTimePicker dtmFirstDate;
      private System.Windows.Forms.CheckBox cbxInclude;
      private System.Windows.Forms.DateTimePicker dtmNextDate;
      private System.Windows.Forms.ComboBox cboPeriodicity;
      private System.Windows.Forms.NumericUpDown nPeriodsNumericUpDown;
      private System.Windows.Forms.Panel pnlPayment;
      private System.Windows.Forms.ComboBox cboCategoryPayment;
      private System.Windows.Forms.TextBox txtAmountIn;
      private System.Windows.Forms.ComboBox cboAccountPayment;
      private System.Windows.Forms.ComboBox cboParty;
      private System.Windows.Forms.DataGridView grdPayment;
      private System.Windows.Forms.Panel pnlTransfer;
      private System.Windows.Forms.TextBox txtAmountTransfer;
      private System.Windows.Forms.ComboBox cboAccountTransferTo;
      private System.Windows.Forms.ComboBox cboAccountTransferFrom;
      private System.Windows.Forms.ComboBox cboCategoryTransfer;
      private System.Windows.Forms.ErrorProvider errBalance;
      private System.Windows.Forms.ErrorProvider errPaymentDetail;
      private System.Windows.Forms.ErrorProvider errTransferToDetail;
      private System.Windows.Forms.ErrorProvider errTransferFromDetail;
      /// <summary>
      /// Public, unlike most of the binding sources here, so code outside this control can reach it
      /// directly.
      /// </summary>
      public BindingSource bscMaster;
      private TextBox txtReference;
      private Label lblAmountIn;
      private Label lblType;
      private ToolTip toolTip;
      /// <summary>
      /// Also public, like bscMaster.
      /// </summary>
      public BindingSource bscCoverTransfer;
      /// <summary>
      /// Delegate held per instance in a field; it stays null until something assigns it, so
      /// invoking it without a null check would throw.
      /// </summary>
      private DetailEventHandler detailUpdatedHandler;
      private TextBox txtDescription;
      private Label lblAmountOut;
      private TextBox txtAmountOut;
      private Label nextDateLabel;
      private TextBox txtRegularSeasonal;
      private TextBox txtHeading;
      private TextBox txtHeadingTrans;
      private BindingSource bscGrid;
      private CheckBox cbxChangePeriod;
      private Button btnChangeStop;
      private Label lblRemaining;
      private TextBox txtRemaining;
      private Button btnSetAmount;
      private DetailEventHandler needsResizeHandler;
      private Panel GraphPanel;
      private Form GraphForm;
      private DetailEventHandler categoryChangedHandler;
      private DetailEventHandler detailSetStopHandler;
      private DetailEventHandler detailSetAmountHandler;
      private DetailEventHandler detailSetInterestHandler;
      /// <summary>
      /// Plain EventHandler rather than DetailEventHandler, as are deleteItemHandler and
      /// activeChangedHandler below.
      /// </summary>
      private EventHandler closeNowHandler;
      private DetailEventHandler calculationReportHandler;
      private DetailEventHandler calculationGraphHandler;
      private EventHandler deleteItemHandler;
      private EventHandler activeChangedHandler;
      private TextBox txtDebtInterest;
      private Label label2;
      private ComboBox cboReference;
      private Label label15;
      private Label label14;
      private TextBox txtNote;
      private Panel pnlDescrip;
      /// <summary>
      /// These bool flags all start as false, because C# fields default to false until code sets
      /// them.
      /// </summary>
      private bool AmountInChanged;
      private bool AmountOutChanged;
      private bool AmountTransferChanged;
      private bool IgnoreSetCurrent;
      private bool MonthsChanged;
      private bool YearsChanged;
      private bool ShowDebt;
      /// <summary>
      /// The only public bool flag; code outside the control can read or set it directly.
      /// </summary>
      public bool ShowSplit;
      private bool mblnNextDateIsOpen;
      private bool mblnLastDateIsOpen;
      private bool mblnFirstDateIsOpen;
      private bool mblnBalanceDateIsOpen;
      private bool TransferIsFrom;
      /// <summary>
      /// Keys are Int32 and values Int16; the field stays null until it is assigned, so lookups
      /// before that would throw.
      /// </summary>
      private Dictionary<Int32, Int16> CoverList;
      private BindingNavigator navSplit;
      private ToolStripButton btnAdd;
      private ToolStripButton btnDelete;
      private ToolStripSeparator bindingNavigatorSeparator2;
      private ToolStripLabel lblTotal;
      private ToolStripTextBox txtTotal1;
      private Button btnCalculation;
      private Label label1;
      /// <summary>
      /// Typed reference to the application's main form, null until assigned.
      /// </summary>
      private FrmMain MainForm;
      private Label lblAmountTrans;
      private BindingSource bscAccount;
      private Label lblAmount;
      private Label accountIDLabel;
      private GroupBox grpStopDate;
      private Label label5;
      private Label label3;
      private TextBox txtMonths;
      private TextBox txtYears;
      private ComboBox cboScenario;
      private BindingSource bscScenario;
      private Label lblScenario;
      private Button btnRegenDebt;
      private Button btnInterest;
      private Panel pnlDebt;
      private Panel pnlPayee;
      private Panel pnlAccount;
      private Panel pnlAmount;
      private PictureBox pctDebt;
      private Panel pnlCategory;
      private CheckBox cbxBalanceDate;
      private Panel pnlScenario;
      private DateTimePicker dtmBalance;
      private Panel pnlSplit;
      private DataGridViewComboBoxColumn colCategory;
      private DataGridViewTextBoxColumn colDetailDescription;
      private DataGridViewComboBoxColumn colAccountID;
      private DataGridViewTextBoxColumn AmountIn;
      private DataGridViewTextBoxColumn AmountOut;
      private Panel pnlBalance;
      private Panel pnlBalDate;
      private Panel pnlINterest;
      private CheckBox cbxStop;
      private Label label7;
      private TextBox txtAccount;
      private TextBox txtCatComment;
      private PictureBox imgHelp;
      /// <summary>
      /// Row field separate from currentDetail and currentDebt; Dispose leaves it untouched.
      /// </summary>
      private BudgetBusiness.BudDS.ScheduleDetailRow Calculating;
      private Label label9;
      private Panel pnlColor;
      private Panel pnlcolorTransfer;
      /// <summary>
      /// Starts at 0, the default for an int field, until code assigns another value.
      /// </summary>
      private int TermMode;

      private Label lblDebt;
      private PictureBox pctACcount;
      private Button btnGraph;
      private CheckBox cbxStartReport;
      private Panel pnlGraph;
      private Panel pnlGraphButton;
      private CheckBox cbxGraphDetail;
      private Label lblCurrency;
      private TextBox textBox1;
      private TextBox textBox2;
      private TextBox textBox3;
      private TextBox textBox4;
      private TextBox textBox5;
      private TextBox textBox6;
      private TextBox textBox7;
      private Label lblTransferCurrency;
      private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
      private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
      private ToolStripLabel lblSplitCount;
      private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
      private ToolStripButton btnSplit;

      /// <summary>
      /// Called once with disposing true from Component.Dispose(), or with false during
      /// finalization; the unhooking below runs in both cases.
      /// </summary>
      protected override void Dispose(bool disposing) {
         // Dropping the row reference first means no later step can reach the current detail
         // through this control.
         currentDetail = null;
         // Guards against a control that was never given a dataset; without it, reading the table
         // events would throw a NullReferenceException.
         if (CurrentDS != null) {
            // The same Categories_OnChanged method is attached to two tables, so it has to be
            // removed from each one; missing one would let the dataset keep this control alive and
            // keep calling into it.
            CurrentDS.Category.OnCategoryChanged -= this.Categories_OnChanged;
            CurrentDS.Heading.OnHeadingChanged -= this.Categories_OnChanged;
            // Removing a handler that was never added is harmless for a C# event, so this line is
            // also fine when the control never subscribed.
            CurrentDS.Schedule.OnScheduleChanged -= this.Schedule_OnChanged;
         }
         // Both conditions must hold: components exists only after the designer creates it, and
         // finalizer calls pass disposing as false.
         if (disposing && (components != null)) {
            components.Dispose();
         }
         // Called last so the base UserControl still exists while this control's own references
         // and handlers are released.
         base.Dispose(disposing);
      }
   }
}
