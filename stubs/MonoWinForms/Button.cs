// Stand-in for the parts of .NET Framework's Windows Forms that Mono's build lacks: the button the
// program's designer code creates. A button with a DialogResult, clicked on a dialog: .NET gives the
// dialog the button's result, runs the Click handlers, which may set it back to None to keep the
// dialog open (as the program's OK buttons do when a value is missing), and closes the dialog after
// the click if it still has a result. Mono closes the dialog as soon as it takes the result, before
// the handlers run. This one gives the dialog the result without closing it, runs the handlers, and
// closes the dialog afterwards only if it still has a result, as .NET does.
extern alias swf;

using System.Reflection;

namespace System.Windows.Forms
{
    public class Button : swf::System.Windows.Forms.Button
    {
        private static readonly FieldInfo FormResult = typeof(Form).GetField("dialog_result", BindingFlags.NonPublic | BindingFlags.Instance);
        private static readonly FieldInfo FormClosing = typeof(Form).GetField("closing", BindingFlags.NonPublic | BindingFlags.Instance);

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            DialogResult result = DialogResult;
            if (form == null || !form.Modal || result == DialogResult.None || FormResult == null || FormClosing == null)
            {
                base.OnClick(e);
                return;
            }
            FormResult.SetValue(form, result);
            DialogResult = DialogResult.None;
            try
            {
                base.OnClick(e);
            }
            finally
            {
                DialogResult = result;
            }
            // A handler that set a result itself has closed the dialog already.
            if (form.DialogResult != DialogResult.None && !(bool)FormClosing.GetValue(form))
                form.DialogResult = form.DialogResult;
        }
    }
}
