/*
 * Runs a modal calculator whose keypad buttons are created in code, and sends both button clicks
 * and keyboard input through Klawisz. State lives in three fields: the running total, the pending
 * operator and a flag saying the next digit starts a new number. Whenever a value is needed, the
 * display text is parsed again. Licz folds the displayed number into the total, and both
 * CalcResult and OK finish any pending operation first.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// A simple calculator: operations are done left to right as they are entered, and
    /// CalcResult returns the value on the display after the pending operation.
    /// </summary>
    public partial class F_Calculator : Form
    {
        /// <summary>
        /// The flow panel adds buttons in this order, four per row. The first character of each
        /// button's Text is the key passed to Klawisz.
        /// </summary>
        private static readonly string[] klawisze = { "7", "8", "9", "/", "4", "5", "6", "*", "1", "2", "3", "-", "0", ",", "=", "+", "C" };

        private decimal _akumulator;
        private char _operacja;
        /// <summary>
        /// When true, the display holds a result or a fresh zero, so the next digit replaces it
        /// instead of being appended.
        /// </summary>
        private bool _nowaLiczba = true;
        /// <summary>
        /// The ',' and '.' keys both insert this culture separator, so Wyswietlane can parse the
        /// display with CurrentCulture.
        /// </summary>
        private readonly string _separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        public F_Calculator()
        {
            InitializeComponent();
            foreach (string klawisz in klawisze)
            {
                Button btn = new Button();
                btn.Text = klawisz;
                btn.Size = new Size(54, 42);
                btn.Font = new Font("Tahoma", 12F, FontStyle.Bold);
                btn.TabStop = false;
                btn.Click += new EventHandler(btnKlawisz_Click);
                flpKlawisze.Controls.Add(btn);
            }
        }

        public decimal CalcResult()
        {
            // Licz runs only if a number was typed after the operator: for 5 + with nothing more
            // typed, the result is 5, not 10.
            if (_operacja != '\0' && !_nowaLiczba)
            {
                Licz();
                _operacja = '\0';
            }
            return Wyswietlane();
        }

        private decimal Wyswietlane()
        {
            decimal wartosc;
            // If parsing fails, the out value is 0, so an unparseable display reads as zero.
            decimal.TryParse(tbWynik.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out wartosc);
            return wartosc;
        }

        private void Klawisz(char klawisz)
        {
            if (char.IsDigit(klawisz))
            {
                // A lone "0" is replaced, so typing 0 then 7 shows "7", not "07".
                tbWynik.Text = (_nowaLiczba || tbWynik.Text == "0") ? klawisz.ToString() : tbWynik.Text + klawisz;
                _nowaLiczba = false;
            }
            else if (klawisz == ',' || klawisz == '.')
            {
                if (_nowaLiczba)
                {
                    tbWynik.Text = "0";
                    _nowaLiczba = false;
                }
                if (!tbWynik.Text.Contains(_separator))
                {
                    tbWynik.Text += _separator;
                }
            }
            else if ("+-*/".IndexOf(klawisz) >= 0)
            {
                // Two operators in a row only swap the pending one: 8 + - 3 = gives 5.
                if (!_nowaLiczba)
                {
                    Licz();
                }
                _operacja = klawisz;
                _nowaLiczba = true;
            }
            else if (klawisz == '=')
            {
                if (!_nowaLiczba)
                {
                    Licz();
                }
                _operacja = '\0';
                _nowaLiczba = true;
            }
            else if (klawisz == 'C')
            {
                _akumulator = 0;
                _operacja = '\0';
                _nowaLiczba = true;
                tbWynik.Text = "0";
            }
        }

        /// <summary>
        /// Applies the pending operation to the accumulator and the displayed number.
        /// </summary>
        private void Licz()
        {
            decimal wartosc = Wyswietlane();
            switch (_operacja)
            {
                case '+': _akumulator += wartosc; break;
                case '-': _akumulator -= wartosc; break;
                case '*': _akumulator *= wartosc; break;
                case '/':
                    // Returns before the accumulator or the display changes.
                    if (wartosc == 0)
                    {
                        MessageBox.Show("Nie można dzielić przez zero", "Uwaga");
                        return;
                    }
                    _akumulator /= wartosc;
                    break;
                // With no pending operation, the displayed number becomes the total; this is how
                // the first operand is stored.
                default: _akumulator = wartosc; break;
            }
            // Shows up to ten decimals with trailing zeros dropped, so 10 / 4 shows 2.5 in the
            // culture's separator.
            tbWynik.Text = _akumulator.ToString("0.##########", CultureInfo.CurrentCulture);
            _nowaLiczba = true;
        }

        private void btnKlawisz_Click(object sender, EventArgs e)
        {
            Klawisz(((Button)sender).Text[0]);
        }

        private void F_Calculator_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter acts as '=' and letters are uppercased so 'c' clears; every key press is
            // marked handled.
            char klawisz = e.KeyChar == '\r' ? '=' : char.ToUpper(e.KeyChar);
            Klawisz(klawisz);
            e.Handled = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Finishes any pending operation so a caller reading CalcResult after OK sees the
            // final value.
            CalcResult();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
