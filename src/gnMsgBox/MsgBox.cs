using System.Windows.Forms;

namespace gnMsgBox
{
    /// <summary>
    /// Okno komunikatu programu, zastępuje MessageBox (te same przyciski, ikony i wynik).
    /// </summary>
    public static class MsgBox
    {
        public static DialogResult Show(string text)
        {
            return Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Form owner = Form.ActiveForm;
            if (owner != null && !owner.InvokeRequired)
                return MessageBox.Show(owner, text, caption, buttons, icon);
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
