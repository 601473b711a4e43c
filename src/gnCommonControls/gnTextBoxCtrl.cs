using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace gnCommonControls
{
    /// <summary>
    /// Pole tekstowe: kolory przy fokusie, zaznaczanie tekstu po wejściu, podpowiedź w pustym polu,
    /// ograniczenie wpisywanych znaków i odczyt liczby z tekstu.
    /// </summary>
    public class gnTextBoxCtrl : TextBox
    {
        /// <summary>Dozwolone znaki.</summary>
        public enum CharactersAllowed
        {
            All,
            DigitsOnly
        }

        private const int WM_PAINT = 0x000F;
        private Color _normalBackColor;
        private Color _normalForeColor;
        private bool _focused;
        private bool _selectOnMouseUp;

        [DefaultValue(false)]
        public bool AutoSelectText { get; set; }

        public Color FocusedBackColor { get; set; } = SystemColors.Window;

        public Color FocusedForeColor { get; set; } = SystemColors.WindowText;

        /// <summary>Tekst podpowiedzi rysowany w pustym polu bez fokusu.</summary>
        [DefaultValue(null)]
        public string Hint { get; set; }

        public Color HintForeColor { get; set; } = Color.Gray;

        [DefaultValue(CharactersAllowed.All)]
        public CharactersAllowed AllowInputCharacters { get; set; }

        /// <summary>Przy DigitsOnly: dopuszcza znak minus na początku.</summary>
        [DefaultValue(false)]
        public bool AllowNegativeSign { get; set; }

        /// <summary>Enter trafia do pola (KeyDown), a nie do przycisku domyślnego formularza.</summary>
        [DefaultValue(false)]
        public bool AllowProcessEnterKey { get; set; }

        /// <summary>Liczba z tekstu w formacie bieżącej kultury (np. "N2", "N3"); 0, gdy pusty lub błędny.</summary>
        public decimal TextAsDecimal()
        {
            decimal result;
            return decimal.TryParse(NormalizedText(), NumberStyles.Number, CultureInfo.CurrentCulture, out result) ? result : 0M;
        }

        /// <summary>Liczba całkowita z tekstu; 0, gdy pusty lub błędny.</summary>
        public int TextAsInt()
        {
            int result;
            return int.TryParse(NormalizedText(), NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out result) ? result : 0;
        }

        /// <summary>Separator grup w pl-PL to spacja nierozdzielająca; zwykła spacja wpisana ręcznie znaczy to samo.</summary>
        private string NormalizedText()
        {
            string group = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            string text = Text.Trim();
            if (group == "\u00A0" || group == "\u202F")
                text = text.Replace(" ", group);
            return text;
        }

        protected override void OnEnter(EventArgs e)
        {
            _focused = true;
            _normalBackColor = BackColor;
            _normalForeColor = ForeColor;
            BackColor = FocusedBackColor;
            ForeColor = FocusedForeColor;
            if (AutoSelectText)
            {
                SelectAll();
                _selectOnMouseUp = MouseButtons == MouseButtons.Left;
            }
            base.OnEnter(e);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Kliknięcie, które dało fokus, nie kasuje zaznaczenia całego tekstu.
            if (_selectOnMouseUp && SelectionLength == 0)
                SelectAll();
            _selectOnMouseUp = false;
            base.OnMouseUp(mevent);
        }

        protected override void OnLeave(EventArgs e)
        {
            _focused = false;
            BackColor = _normalBackColor;
            ForeColor = _normalForeColor;
            base.OnLeave(e);
            Invalidate();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (AllowInputCharacters == CharactersAllowed.DigitsOnly && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                bool minusOk = AllowNegativeSign && e.KeyChar == '-' && SelectionStart == 0 && !Text.Substring(SelectionLength).Contains("-");
                if (!minusOk)
                    e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            if (AllowProcessEnterKey && (keyData & Keys.KeyCode) == Keys.Enter)
                return true;
            return base.IsInputKey(keyData);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && !_focused && TextLength == 0 && !string.IsNullOrEmpty(Hint))
            {
                using (Graphics g = CreateGraphics())
                    TextRenderer.DrawText(g, Hint, Font, ClientRectangle, HintForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
