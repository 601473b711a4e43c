using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorsaTec
{
    /// <summary>
    /// Log of a long operation: one line per processed item with its state, and a progress bar.
    /// The window stays open after PosEndProcess so the user can read it and close it.
    /// </summary>
    public partial class F_LogWindow : Form
    {
        private ListViewItem _biezacaPozycja;

        public F_LogWindow()
        {
            InitializeComponent();
        }

        public void SetTitle(string title)
        {
            Text = title;
            lblTytul.Text = title;
        }

        public void ProgressBarMaxValue(int max)
        {
            pbPostep.Value = 0;
            pbPostep.Maximum = Math.Max(max, 0);
        }

        public void ProgressBarStep()
        {
            if (pbPostep.Value < pbPostep.Maximum)
            {
                pbPostep.Value++;
            }
            Odswiez();
        }

        /// <summary>
        /// Adds a line; the state calls that follow refer to it.
        /// </summary>
        public void AddLogPos(int index, string text)
        {
            _biezacaPozycja = new ListViewItem(new string[] { (index + 1).ToString(), text, string.Empty });
            lvLog.Items.Add(_biezacaPozycja);
            _biezacaPozycja.EnsureVisible();
            Odswiez();
        }

        public void PosStateOK()
        {
            UstawStan("OK", Color.DarkGreen);
        }

        public void PosStateError(string message)
        {
            UstawStan("Błąd: " + message, Color.Red);
        }

        public void ClearLog()
        {
            lvLog.Items.Clear();
            _biezacaPozycja = null;
            pbPostep.Value = 0;
            lblStan.Text = string.Empty;
        }

        /// <summary>
        /// Marks the end of the operation and lets the user close the window.
        /// </summary>
        public void PosEndProcess()
        {
            pbPostep.Value = pbPostep.Maximum;
            int bledy = 0;
            foreach (ListViewItem item in lvLog.Items)
            {
                if (item.SubItems[2].Text.StartsWith("Błąd"))
                {
                    bledy++;
                }
            }
            lblStan.Text = bledy == 0 ? "Zakończono" : string.Format("Zakończono, błędów: {0}", bledy);
            Odswiez();
        }

        private void UstawStan(string stan, Color kolor)
        {
            if (_biezacaPozycja == null)
            {
                return;
            }
            _biezacaPozycja.SubItems[2].Text = stan;
            _biezacaPozycja.ForeColor = kolor;
            Odswiez();
        }

        private void Odswiez()
        {
            if (Visible)
            {
                Update();
            }
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
