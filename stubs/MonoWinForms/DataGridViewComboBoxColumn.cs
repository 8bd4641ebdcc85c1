// Stand-in for the parts of .NET Framework's Windows Forms that Mono's build lacks: the grid combo
// column the program's designer code creates. Mono's combo cells show the stored value (an ID); .NET's
// show the DisplayMember of the item whose ValueMember is that value. This column's cells do.
extern alias swf;
using System.ComponentModel;

namespace System.Windows.Forms
{
    public class DataGridViewComboBoxColumn : swf::System.Windows.Forms.DataGridViewComboBoxColumn
    {
        public DataGridViewComboBoxColumn()
        {
            CellTemplate = new NamedComboBoxCell();
        }

        private class NamedComboBoxCell : swf::System.Windows.Forms.DataGridViewComboBoxCell
        {
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                object source = DataSource is IListSource ? ((IListSource)DataSource).GetList() : DataSource;
                if (value != null && !(value is DBNull) && source is Collections.IList && DisplayMember != "" && ValueMember != "")
                    foreach (object item in (Collections.IList)source)
                    {
                        PropertyDescriptorCollection props = TypeDescriptor.GetProperties(item);
                        if (props[ValueMember] != null && props[DisplayMember] != null
                            && Convert.ToString(props[ValueMember].GetValue(item)) == Convert.ToString(value))
                            return props[DisplayMember].GetValue(item);
                    }
                return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }
        }
    }
}
