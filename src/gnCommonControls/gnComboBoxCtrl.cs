using System;
using System.Drawing;
using System.Windows.Forms;

namespace gnCommonControls
{
    /// <summary>Lista rozwijana z kolorami przy fokusie.</summary>
    public class gnComboBoxCtrl : ComboBox
    {
        private Color _normalBackColor;
        private Color _normalForeColor;

        public Color FocusedBackColor { get; set; } = SystemColors.Window;

        public Color FocusedForeColor { get; set; } = SystemColors.WindowText;

        protected override void OnEnter(EventArgs e)
        {
            _normalBackColor = BackColor;
            _normalForeColor = ForeColor;
            BackColor = FocusedBackColor;
            ForeColor = FocusedForeColor;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            BackColor = _normalBackColor;
            ForeColor = _normalForeColor;
            base.OnLeave(e);
        }
    }
}
