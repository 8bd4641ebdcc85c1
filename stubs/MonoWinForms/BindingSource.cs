// Stand-in for the parts of .NET Framework's Windows Forms that Mono's build lacks: the
// BindingSource the program's designer code creates. Mono's BindingSource refuses a Sort while it is
// being initialised or while its list cannot sort yet (a related list whose parent has no current
// row), never applies a sort given before its list was made, and matches the sort's column names
// case-sensitively. This one keeps the sort wanted and applies it, with the list's own spelling of
// each column, whenever the list can sort - as .NET's does.
extern alias swf;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace System.Windows.Forms
{
    public class BindingSource : swf::System.Windows.Forms.BindingSource
    {
        private string wanted;
        private bool applying;

        public BindingSource() { }

        public BindingSource(IContainer container) : base(container) { }

        public BindingSource(object dataSource, string dataMember) : base(dataSource, dataMember) { }

        public new string Sort
        {
            get { return wanted ?? base.Sort; }
            set
            {
                wanted = value;
                ApplySort();
            }
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);
            if (e.ListChangedType == ListChangedType.Reset && !string.IsNullOrEmpty(wanted) && base.Sort != Spelt(wanted))
                ApplySort();
        }

        private void ApplySort()
        {
            if (applying) return;
            applying = true;
            try
            {
                if (string.IsNullOrEmpty(wanted) || SupportsSorting)
                    base.Sort = Spelt(wanted);
            }
            catch (ArgumentException)
            {
                // The list cannot sort on these columns yet; the sort is applied once it can.
            }
            finally
            {
                applying = false;
            }
        }

        // The sort with each column named as the list names it.
        private string Spelt(string sort)
        {
            if (string.IsNullOrEmpty(sort)) return sort;
            PropertyDescriptorCollection props = GetItemProperties(null);
            return Regex.Replace(sort, @"[^\s,]+(?=\s*(asc|desc)?\s*(,|$))", m =>
            {
                PropertyDescriptor pd = props.Find(m.Value, true);
                return pd == null ? m.Value : pd.Name;
            }, RegexOptions.IgnoreCase);
        }
    }
}
