using System;
using System.Drawing;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// On-screen keyboard with Polish letters, typing into ControlForKbd (see F_NumPad).
    /// </summary>
    public partial class F_Keyboard : Form
    {
        private static readonly string[] rzedy = { "1234567890←", "qwertyuiop", "asdfghjkl", "zxcvbnm,.-", "ąćęłńóśźż" };

        public F_Keyboard()
        {
            InitializeComponent();
            foreach (string rzad in rzedy)
            {
                foreach (char znak in rzad)
                {
                    DodajKlawisz(znak.ToString(), 46);
                }
                flpKlawisze.SetFlowBreak(flpKlawisze.Controls[flpKlawisze.Controls.Count - 1], true);
            }
            DodajKlawisz("Shift", 96);
            DodajKlawisz(" ", 240);
            DodajKlawisz("C", 46);
            DodajKlawisz("Enter", 96);
        }

        public Control ControlForKbd { get; set; }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private void DodajKlawisz(string tekst, int szerokosc)
        {
            Button btn = new Button();
            btn.Text = tekst;
            btn.Size = new Size(szerokosc, 42);
            btn.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btn.TabStop = false;
            btn.Click += new EventHandler(btnKlawisz_Click);
            flpKlawisze.Controls.Add(btn);
        }

        private void btnKlawisz_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (btn.Text == "Shift")
            {
                chbShift.Checked = !chbShift.Checked;
                return;
            }
            string klawisz = btn.Text;
            if (klawisz.Length == 1 && chbShift.Checked)
            {
                klawisz = klawisz.ToUpper();
                chbShift.Checked = false;
            }
            // The field is checked when the user leaves it or presses "Enter", not on each key; a
            // letter typed with Shift is text ("c" gives "C", not the clearing key).
            F_NumPad.WyslijKlawisz(ControlForKbd, klawisz, klawisz == "Enter", klawisz != btn.Text);
        }
    }
}
