using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace gnCommonControls
{
    /// <summary>
    /// Kolumna pola wyboru, która pokazuje także wartości liczbowe (tinyint, int): różna od zera = zaznaczone.
    /// </summary>
    public class gnDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        public gnDataGridViewCheckBoxColumn()
        {
            CellTemplate = new gnDataGridViewCheckBoxCell();
        }
    }

    public class gnDataGridViewCheckBoxCell : DataGridViewCheckBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value is byte || value is short || value is int || value is long || value is decimal)
                value = Convert.ToDecimal(value) != 0;
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }
    }
}
