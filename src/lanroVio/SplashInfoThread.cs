/*
 * Builds the window, label and timer, then runs them in a message loop of its own on whichever
 * thread calls DoWork. The call returns only when the window closes, after which the using blocks
 * dispose all three.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// Krótki komunikat w małym oknie na własnym wątku:
    /// new Thread(SplashInfoThread.DoWork).Start("tekst"). Okno znika po kilku sekundach albo po kliknięciu.
    /// </summary>
    public static class SplashInfoThread
    {
        /// <summary>Czas wyświetlania komunikatu w milisekundach.</summary>
        private const int DisplayTime = 4000;

        public static void DoWork(object message)
        {
            using (Form frm = new Form())
            using (Label lbl = new Label())
            using (Timer timer = new Timer())
            {
                frm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowInTaskbar = false;
                frm.TopMost = true;
                frm.Text = Application.ProductName;
                frm.ClientSize = new Size(420, 90);
                frm.BackColor = Color.LightYellow;

                lbl.Dock = DockStyle.Fill;
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Text = Convert.ToString(message);
                lbl.Click += (s, e) => frm.Close();
                frm.Controls.Add(lbl);

                timer.Interval = DisplayTime;
                // A WinForms timer ticks on this same loop, so closing the form from it is
                // allowed; stopping it first keeps it from firing again.
                timer.Tick += (s, e) => { timer.Stop(); frm.Close(); };
                timer.Start();

                Application.Run(frm);
            }
        }
    }
}
