// Stand-in for the parts of .NET Framework's Windows Forms that Mono's build lacks: the combo box the
// program's designer code creates. .NET fills a data-bound list as soon as it is placed on its form,
// without raising SelectedIndexChanged, so a form's constructor can select an item in it. Mono fills
// it only once the form's binding context is asked for (as the form is shown), losing the selection,
// and raises SelectedIndexChanged while filling, so a form's handlers ran before the other lists they
// read were filled. This one is filled before an item is selected or read, and silently, as .NET's is.
// The same goes when a new list is set as its DataSource: Mono raises SelectedIndexChanged as it empties
// the box and again as it selects the list's first item, which the program's handlers, run while the
// user is in the box, take for the user's choice (the first item is often "(New Category)"). This one
// fills it from the new list silently.
// An item clicked in the open list: .NET closes the list (DropDownClosed) and then raises
// SelectedIndexChanged, so the program's handlers, which ignore changes while the list is open, take
// the choice; Mono raises SelectedIndexChanged while the list is still open. This one raises it after
// DropDownClosed, as .NET does.
// A choice made with the keys on a closed box: .NET raises SelectionChangeCommitted after
// SelectedIndexChanged, as for a choice made with the mouse, and the program applies the box there;
// Mono raises it only for the mouse. This one raises it for the keys too.
extern alias swf;

namespace System.Windows.Forms
{
    public class ComboBox : swf::System.Windows.Forms.ComboBox
    {
        private bool binding;
        private bool changedOpen;

        public new object SelectedValue
        {
            get { Bind(); return base.SelectedValue; }
            set { Bind(); base.SelectedValue = value; }
        }

        public new int SelectedIndex
        {
            get { Bind(); return base.SelectedIndex; }
            set { Bind(); base.SelectedIndex = value; }
        }

        // Asking the form for its binding context makes Mono fill the form's bound lists.
        private void Bind()
        {
            if (DataSource != null && DataManager == null && FindForm() != null)
            {
                BindingContext context = FindForm().BindingContext;
            }
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            Silently(() => base.OnBindingContextChanged(e));
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            Silently(() => base.OnDataSourceChanged(e));
        }

        // Fills the list without raising SelectedIndexChanged.
        private void Silently(Action Fill)
        {
            binding = true;
            try
            {
                Fill();
            }
            finally
            {
                binding = false;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (binding)
                return;
            if (DroppedDown)
                changedOpen = true;
            else
                base.OnSelectedIndexChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            Committing(() => base.OnKeyDown(e));
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            Committing(() => base.OnKeyPress(e));
        }

        // Runs a key's handling; a closed box whose choice it changed commits the choice.
        private void Committing(Action Key)
        {
            int before = base.SelectedIndex;
            bool closed = !DroppedDown;
            Key();
            if (closed && !DroppedDown && base.SelectedIndex != before)
                OnSelectionChangeCommitted(EventArgs.Empty);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            if (changedOpen)
            {
                changedOpen = false;
                base.OnSelectedIndexChanged(e);
            }
        }
    }
}
