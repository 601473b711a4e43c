using System;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// Non-modal "please wait" window. The callers work on the UI thread between the calls, so
    /// every change repaints the window at once.
    /// </summary>
    public partial class F_ProgressForm : Form
    {
        public F_ProgressForm()
        {
            InitializeComponent();
        }

        public string InfoMsg
        {
            get { return lblInfo.Text; }
            set { lblInfo.Text = value; Odswiez(); }
        }

        public string StepMsg
        {
            get { return lblStep.Text; }
            set { lblStep.Text = value; Odswiez(); }
        }

        public bool HideProgressBar
        {
            get { return !pbPostep.Visible; }
            set { pbPostep.Visible = !value; }
        }

        public int MinProgressValue
        {
            get { return pbPostep.Minimum; }
            set { pbPostep.Minimum = value; pbPostep.Value = value; }
        }

        public int MaxProgressValue
        {
            get { return pbPostep.Maximum; }
            set { pbPostep.Maximum = Math.Max(value, pbPostep.Minimum); }
        }

        public void StepProgress()
        {
            if (pbPostep.Value < pbPostep.Maximum)
            {
                pbPostep.Value++;
            }
            Odswiez();
        }

        /// <summary>
        /// Ends the window by disposing it: Mono ignores Form.Close while the active window is a modal
        /// one (the caller's dialog) that does not contain this window.
        /// </summary>
        public new void Close()
        {
            Dispose();
        }

        private void Odswiez()
        {
            if (Visible)
            {
                Update();
            }
        }
    }
}
