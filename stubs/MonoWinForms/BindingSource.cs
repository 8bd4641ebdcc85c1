// Stand-in for the parts of .NET Framework's Windows Forms that Mono's build lacks: the
// BindingSource the program's designer code creates. Mono's BindingSource refuses a Sort while it is
// being initialised or while its list cannot sort yet (a related list whose parent has no current
// row), never applies a sort given before its list was made, matches the sort's column names
// case-sensitively, and drops a DataMember naming a relation of another BindingSource that is still
// being initialised. This one keeps the sort and data member wanted and applies them, with the list's
// own spelling of each column, whenever the list can take them - as .NET's does. Mono makes the first
// item added to an empty list current without raising CurrentChanged, so a related list stayed on no
// parent item, and while the parent has no current item gives a related list the columns of an empty
// stand-in list, which a grid bound then keeps; this one raises it and gives the relation's columns,
// as .NET's does.
extern alias swf;
using System.ComponentModel;
using System.Reflection;
using System.Text.RegularExpressions;

namespace System.Windows.Forms
{
    public class BindingSource : swf::System.Windows.Forms.BindingSource
    {
        private static readonly MethodInfo RaiseCurrentChanged = typeof(CurrencyManager).GetMethod("OnCurrentChanged", BindingFlags.NonPublic | BindingFlags.Instance);
        private string wanted;
        private string wantedMember;
        private bool applying;

        public BindingSource() { }

        public BindingSource(IContainer container) : base(container) { }

        public BindingSource(object dataSource, string dataMember) : base(dataSource, dataMember) { }

        public new string DataMember
        {
            get { return base.DataMember; }
            set
            {
                wantedMember = value;
                base.DataMember = value;
            }
        }

        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                swf::System.Windows.Forms.BindingSource parent = base.DataSource as swf::System.Windows.Forms.BindingSource;
                if (parent != null) parent.ListChanged -= Parent_ListChanged;
                base.DataSource = value;
                parent = value as swf::System.Windows.Forms.BindingSource;
                if (parent != null) parent.ListChanged += Parent_ListChanged;
                ApplyMember();
            }
        }

        // A relation of the parent's list can be named once the parent's list is made.
        private void Parent_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset) ApplyMember();
        }

        private void ApplyMember()
        {
            if (string.IsNullOrEmpty(wantedMember) || base.DataMember == wantedMember) return;
            try
            {
                base.DataMember = wantedMember;
            }
            catch (ArgumentException)
            {
                // Not a member of the data source's list yet.
            }
        }

        // A related list's columns even while the parent has no current item, so a grid bound then
        // shows the list's items once there are some.
        public override PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            ITypedList parent = DataSource as ITypedList;
            PropertyDescriptor member = parent == null || string.IsNullOrEmpty(DataMember) ? null : parent.GetItemProperties(null).Find(DataMember, true);
            if (member == null || listAccessors?.Length > 0)
                return base.GetItemProperties(listAccessors);
            return parent.GetItemProperties(new[] { member });
        }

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
            int position = e.ListChangedType == ListChangedType.ItemDeleted ? Position : -1;
            base.OnListChanged(e);
            // Mono's grid moves past the current item as it drops out of the list, and leaves the
            // grid's row behind; the item that takes its place becomes current, as in .NET.
            if (e.ListChangedType == ListChangedType.ItemDeleted && e.NewIndex == position && position < Count)
                Position = position;
            // The first item added to an empty list becomes current.
            if (e.ListChangedType == ListChangedType.ItemAdded && Count == 1)
                RaiseCurrentChanged.Invoke(CurrencyManager, new object[] { EventArgs.Empty });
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
