/*
 * Binds a nullable gnDateTimePicker to a DateTime column that starts as DBNull. It checks that the
 * null shows as a null Value and that values written to the control reach the row, including
 * DBNull written back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using gnCommonControls;
using Xunit;

namespace RENRONEX.Tests
{
    public class GnControlsTests
    {
        [Fact]
        public void DatePickerBoundToANullableColumn()
        {
            // F_JK_Add.cs:901: dtpDataUr.DataBindings.Add("Value", bs, "DataUrodzeniaF", true, OnPropertyChanged)
            DataTable dt = new DataTable();
            dt.Columns.Add("DataUrodzeniaF", typeof(DateTime));
            dt.Rows.Add(DBNull.Value);
            BindingSource bs = new BindingSource { DataSource = dt };

            using (Form form = new Form())
            {
                gnDateTimePicker dtp = new gnDateTimePicker { AllowNull = true, Format = DateTimePickerFormat.Custom, CustomFormat = "dd-MM-yyyy" };
                form.Controls.Add(dtp);
                // OnPropertyChanged pushes each Value assignment into the row at once, which the
                // assertion after each assignment relies on.
                dtp.DataBindings.Add("Value", bs, "DataUrodzeniaF", true, DataSourceUpdateMode.OnPropertyChanged);
                // Showing the form creates the control and its binding context before Value is
                // read.
                form.Show();

                Assert.Null(dtp.Value);
                dtp.Value = new DateTime(1980, 3, 4);
                Assert.Equal(new DateTime(1980, 3, 4), dt.Rows[0]["DataUrodzeniaF"]);
                dtp.Value = DBNull.Value;
                Assert.Equal(DBNull.Value, dt.Rows[0]["DataUrodzeniaF"]);
                Assert.Null(dtp.Value);
            }
        }
    }
}
