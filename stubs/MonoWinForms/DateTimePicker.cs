// Stand-in for the parts of .NET Framework's Windows Forms that Mono's build lacks: the date picker the
// program's designer code creates. .NET raises DropDown as the picker's month calendar opens and
// CloseUp as it closes (a day picked, the arrow clicked again or a click elsewhere), after the picked
// day has been set as the Value; the program's handlers ignore ValueChanged while the calendar is open
// and apply the date on CloseUp. Mono raises DropDown but never CloseUp: it hides its calendar
// (the private month_calendar) without a word. This one raises CloseUp whenever that calendar is
// hidden, which Mono does on every way of closing it, after the Value is set, as .NET does.
extern alias swf;

using System.Reflection;

namespace System.Windows.Forms
{
    public class DateTimePicker : swf::System.Windows.Forms.DateTimePicker
    {
        private static readonly FieldInfo Calendar = typeof(swf::System.Windows.Forms.DateTimePicker).GetField("month_calendar", BindingFlags.NonPublic | BindingFlags.Instance);

        public DateTimePicker()
        {
            Control calendar = (Control)Calendar?.GetValue(this);
            if (calendar != null)
                calendar.VisibleChanged += (sender, e) => { if (!calendar.Visible) OnCloseUp(EventArgs.Empty); };
        }
    }
}
