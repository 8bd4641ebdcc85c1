// Stand-in for the parts of .NET Framework's Windows Forms that Mono's build lacks: the grid combo
// column the program's designer code creates. Mono's combo cells show the stored value (an ID); .NET's
// show the DisplayMember of the item whose ValueMember is that value. This column's cells do. Mono's
// cells also open their list on the first item and store the text picked; .NET's open it on the cell's
// item and store the ValueMember of the item picked, and so do these. Mono gives a list set on the
// column to its template cell alone, so rows already in the grid kept the old list; this column gives
// it to every cell, as .NET's does.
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

        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                base.DataSource = value;
                if (DataGridView == null) return;
                foreach (DataGridViewRow row in DataGridView.Rows)
                    ((swf::System.Windows.Forms.DataGridViewComboBoxCell)row.Cells[Index]).DataSource = value;
                DataGridView.InvalidateColumn(Index);
            }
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

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                object source = DataSource is IListSource ? ((IListSource)DataSource).GetList() : DataSource;
                if (formattedValue != null && source is Collections.IList && DisplayMember != "" && ValueMember != "")
                    foreach (object item in (Collections.IList)source)
                    {
                        PropertyDescriptorCollection props = TypeDescriptor.GetProperties(item);
                        if (props[ValueMember] != null && props[DisplayMember] != null
                            && Convert.ToString(props[DisplayMember].GetValue(item)) == Convert.ToString(formattedValue))
                            return props[ValueMember].GetValue(item);
                    }
                return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }

            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                swf::System.Windows.Forms.ComboBox combo = DataGridView.EditingControl as swf::System.Windows.Forms.ComboBox;
                object value = GetValue(rowIndex);
                if (combo != null && DataSource != null && ValueMember != "" && value != null && !(value is DBNull))
                    combo.SelectedValue = value;
            }
        }
    }
}
