// Stand-in for the parts of .NET Framework's Windows Forms that Mono's build lacks: the up-down box
// the program's designer code creates. .NET focuses the box when one of its arrows is clicked, before
// its value changes, so the program's ValueChanged handlers, which apply a change only while the box
// is the active control, take it; Mono changes the value without focusing the box. This one focuses
// it first, as .NET does.
extern alias swf;

namespace System.Windows.Forms
{
    public class NumericUpDown : swf::System.Windows.Forms.NumericUpDown
    {
        public override void UpButton()
        {
            Focus();
            base.UpButton();
        }

        public override void DownButton()
        {
            Focus();
            base.DownButton();
        }
    }
}
