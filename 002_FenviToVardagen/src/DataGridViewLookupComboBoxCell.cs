using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenviTo.Vardagen
{
    /// <summary>
    /// A combo box cell bound to a data source that shows the DisplayMember of the item whose ValueMember is the
    /// cell's value, and stores the ValueMember of the chosen item. Mono's own cell shows the stored value and
    /// tries to store the chosen text.
    /// </summary>
    internal class DataGridViewLookupComboBoxCell : DataGridViewComboBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter,
            TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            foreach (object item in (IList)DataSource)
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                if (Equals(properties[ValueMember].GetValue(item), value)) { return properties[DisplayMember].GetValue(item); }
            }
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter,
            TypeConverter valueTypeConverter)
        {
            // The chosen item, not its text: descriptions need not be unique.
            ComboBox comboBox = DataGridView.EditingControl as ComboBox;
            return comboBox != null && comboBox.SelectedIndex >= 0 ? comboBox.SelectedValue ?? DBNull.Value
                : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}
