using System;
using System.Windows.Forms;

namespace BudgetInterface
{
    /// <summary>
    /// The cell of a CalendarColumn: a DateTime value shown as text and edited with a
    /// CalendarEditingControl.
    /// </summary>
    public class CalendarCell : DataGridViewTextBoxCell
    {
        public CalendarCell()
            : base()
        {
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The text box cell's own set-up is not called: under Mono it puts a text box in the
            // grid in place of the date picker.
            CalendarEditingControl ctl = DataGridView.EditingControl as CalendarEditingControl;
            ctl.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
            // A new row or an empty (DBNull) date starts the picker at today.
            object value = GetValue(rowIndex);
            if (value is DateTime)
                ctl.Value = (DateTime)value;
            else
                ctl.Value = (DateTime)DefaultNewRowValue;
        }

        public override Type EditType
        {
            get { return typeof(CalendarEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(DateTime); }
        }

        public override object DefaultNewRowValue
        {
            get { return DateTime.Today; }
        }
    }
}
