using System.Windows.Forms;

namespace BudgetInterface
{
    /// <summary>
    /// A grid column for a bound date (TranDate, NextDate). Each cell shows the date in the
    /// column's DefaultCellStyle.Format and is edited with a date picker.
    /// </summary>
    public class CalendarColumn : DataGridViewColumn
    {
        public CalendarColumn()
            : base(new CalendarCell())
        {
        }
    }
}
