/*
 * Tests that the discount form spreads a percentage over all lines of a receipt held in a
 * DataTable passed by reference. It also checks that the form recalculates on Refresh and closes
 * with OK when the discount is set.
 */
using System.Data;
using System.Windows.Forms;
using gnCommonControls;
using Xunit;
using ZalneVo;

namespace RENRONEX.Tests
{
    public class WyliczUpustTests
    {
        private static DataTable Pozycje()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("Cena", typeof(decimal));
            dt.Columns.Add("CenaBylo", typeof(decimal));
            dt.Columns.Add("Ilosc", typeof(decimal));
            dt.Columns.Add("IloscBylo", typeof(decimal));
            dt.Columns.Add("WartoscZVAT", typeof(decimal));
            dt.Columns.Add("WartoscZVATBylo", typeof(decimal));
            // Two lines: 2 × 10.00 = 20.00 and 3 × 5.00 = 15.00, a receipt total of 35.00. The
            // Bylo columns start null.
            dt.Rows.Add(1, 10.00m, null, 2m, null, 20.00m, null);
            dt.Rows.Add(2, 5.00m, null, 3m, null, 15.00m, null);
            return dt;
        }

        [Fact]
        public void SpreadsAWholeReceiptDiscountOverTheLines()
        {
            DataTable dt = Pozycje();
            using (var form = new F_WyliczUpust(ref dt))
            {
                form.Show();
                var procent = form.Find<gnTextBoxCtrl>("tbWysokoscUpustu");
                procent.Text = "10";
                form.Find<Button>("btnRefresh").PerformClick();

                // 10 % off each line: 2 x 9.00 + 3 x 4.50.
                Assert.Equal(31.50m, form.Find<gnTextBoxCtrl>("tbRazemParagonPoUp").TextAsDecimal());
                // The discount amount is 35.00 − 31.50 = 3.50, and the form keeps the percentage,
                // 10, as its current discount.
                Assert.Equal(3.50m, form.Find<gnTextBoxCtrl>("tbKwotaUpustu").TextAsDecimal());
                Assert.Equal(10m, form.CurrDiscount);

                form.Find<Button>("btnSetDiscount").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
