using System;
using System.Drawing;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// On-screen numeric keypad. It stays open beside the window it serves and types into
    /// ControlForKbd; the caller finds it again by its Name.
    /// </summary>
    public partial class F_NumPad : Form
    {
        private static readonly string[] klawisze = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", ",", "←", "C", "Enter" };

        public F_NumPad()
        {
            InitializeComponent();
            foreach (string klawisz in klawisze)
            {
                Button btn = new Button();
                btn.Text = klawisz;
                btn.Size = new Size(klawisz == "Enter" ? 114 : 54, 46);
                btn.Font = new Font("Tahoma", 14F, FontStyle.Bold);
                btn.TabStop = false;
                btn.Click += new EventHandler(btnKlawisz_Click);
                flpKlawisze.Controls.Add(btn);
            }
        }

        public Control ControlForKbd { get; set; }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private void btnKlawisz_Click(object sender, EventArgs e)
        {
            string klawisz = ((Button)sender).Text;
            if (klawisz == ",")
            {
                klawisz = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            }
            WyslijKlawisz(ControlForKbd, klawisz);
        }

        /// <summary>
        /// Types one key into the control: "←" deletes the character before the caret, "C"
        /// clears the text, "Enter" confirms the field and moves to the next one; anything else is
        /// inserted at the caret in place of the selection, as is every key with tekst true. With
        /// aktywuj false the control's window is not activated first (under Mono each activation
        /// validates its field).
        /// </summary>
        internal static void WyslijKlawisz(Control control, string klawisz, bool aktywuj = true, bool tekst = false)
        {
            if (control == null || control.IsDisposed)
            {
                return;
            }
            Form okno = control.FindForm();
            if (aktywuj)
            {
                if (okno != null)
                {
                    okno.Activate();
                }
                control.Focus();
            }

            TextBoxBase tb = control as TextBoxBase;
            switch (tekst ? null : klawisz)
            {
                case "Enter":
                    if (okno != null)
                    {
                        okno.SelectNextControl(control, true, true, true, true);
                    }
                    break;
                case "C":
                    control.Text = string.Empty;
                    break;
                case "←":
                    if (tb == null)
                    {
                        if (control.Text.Length > 0)
                        {
                            control.Text = control.Text.Substring(0, control.Text.Length - 1);
                        }
                    }
                    else if (tb.SelectionLength > 0)
                    {
                        tb.SelectedText = string.Empty;
                    }
                    else if (tb.SelectionStart > 0)
                    {
                        int poz = tb.SelectionStart - 1;
                        tb.Text = tb.Text.Remove(poz, 1);
                        tb.SelectionStart = poz;
                    }
                    break;
                default:
                    if (tb == null)
                    {
                        control.Text += klawisz;
                    }
                    else
                    {
                        tb.SelectedText = klawisz;
                    }
                    break;
            }
        }
    }
}
