/*
 * A dialog that reveals the special data passed to its constructor only after the user types the
 * key that matches a six-digit code built from the time the dialog opened.
 */
using System;

namespace lanroVio
{
    public partial class F_ShowSpecialData : System.Windows.Forms.Form
    {
        private readonly string[] numbers = { "zero", "jeden", "dwa", "trzy", "cztery", "pięć", "sześć", "siedem", "osiem", "dziewięć" };
        private string _specialData;

        public F_ShowSpecialData(string specialData)
        {
            InitializeComponent();
            _specialData = specialData;
            DateTime now = DateTime.Now;
            tbSekretnaLiczba.Text = String.Format("{0:00}{1:00}{2:00}", now.Hour, now.Minute, now.Second);
           
        }

        private void btnOdkoduj_Click(object sender, EventArgs e)
        {
            if (tbKlucz.Text.Length == 0)
            {
                return;
            }

            int suma = 0;
            for (int i = 0; i < tbSekretnaLiczba.Text.Length; i++)
            {
                suma += (tbSekretnaLiczba.Text[i] - '0');
            }
            // The key must equal the numbers entry at the code's digit sum mod 10; code 140509
            // sums to 19, giving index 9.
            suma = suma % 10;
            if(tbKlucz.Text.Equals(numbers[suma]))
            {
                tbSpecialData.Text = _specialData;
            }
            else
            {
                tbSpecialData.Text = "Chyba nie znasz prawidłowego klucza";
            }
        }
    }
}
