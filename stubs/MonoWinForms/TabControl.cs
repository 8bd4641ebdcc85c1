// Stand-in for the parts of .NET Framework's Windows Forms that Mono's build lacks: the tab control the
// program's designer code creates. The main window's view tabs are a strip no taller than its tabs, so
// its pages have no room and .NET shows none of them. Mono keeps a page's window unmapped while it is
// sized to nothing, but maps it again as the page is selected, at the size the window was made with, so
// that it lies over the tabs: the strip is drawn blank and takes no clicks until it is resized. This one
// hands the selected page's window its empty place again as the page is selected, which unmaps it.
extern alias swf;

using System.Drawing;
using System.Reflection;

namespace System.Windows.Forms
{
    public class TabControl : swf::System.Windows.Forms.TabControl
    {
        private static readonly MethodInfo SetWindowPos = typeof(swf::System.Windows.Forms.Control).Assembly
            .GetType("System.Windows.Forms.XplatUI")?.GetMethod("SetWindowPos", BindingFlags.NonPublic | BindingFlags.Static);

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            Rectangle place = DisplayRectangle;
            if (SetWindowPos != null && SelectedTab != null && SelectedTab.IsHandleCreated && (place.Width <= 0 || place.Height <= 0))
                SetWindowPos.Invoke(null, new object[] { SelectedTab.Handle, place.X, place.Y, place.Width, place.Height });
            base.OnSelectedIndexChanged(e);
        }
    }
}
