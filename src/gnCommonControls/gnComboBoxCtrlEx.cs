using System;
using System.Drawing;
using System.Windows.Forms;

namespace gnCommonControls
{
    /// <summary>
    /// Lista rozwijana, której pozycje pokazują kilka kolumn źródła danych (DisplayMemberColList);
    /// w polu edycji zostaje DisplayMember.
    /// </summary>
    public class gnComboBoxCtrlEx : gnComboBoxCtrl
    {
        private const int ColumnGap = 8;
        private string[] _displayMemberColList;
        private int[] _columnWidths;

        public string[] DisplayMemberColList
        {
            get { return _displayMemberColList; }
            set
            {
                _displayMemberColList = value;
                _columnWidths = null;
                DrawMode = (value != null && value.Length > 0) ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
                Invalidate();
            }
        }

        private string ColumnText(object item, string column)
        {
            return Convert.ToString(FilterItemOnProperty(item, column));
        }

        private int[] ColumnWidths(Graphics g)
        {
            if (_columnWidths == null)
            {
                _columnWidths = new int[_displayMemberColList.Length];
                foreach (object item in Items)
                    for (int c = 0; c < _displayMemberColList.Length; c++)
                        _columnWidths[c] = Math.Max(_columnWidths[c], TextRenderer.MeasureText(g, ColumnText(item, _displayMemberColList[c]), Font).Width + ColumnGap);
                int total = 0;
                foreach (int w in _columnWidths)
                    total += w;
                DropDownWidth = Math.Max(Width, total + SystemInformation.VerticalScrollBarWidth);
            }
            return _columnWidths;
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            _columnWidths = null;
            base.OnDataSourceChanged(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object item = Items[e.Index];
                Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : e.ForeColor;
                if ((e.State & DrawItemState.ComboBoxEdit) != 0)
                {
                    TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, e.Bounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
                else
                {
                    int[] widths = ColumnWidths(e.Graphics);
                    int x = e.Bounds.Left;
                    for (int c = 0; c < _displayMemberColList.Length; c++)
                    {
                        Rectangle r = new Rectangle(x, e.Bounds.Top, widths[c], e.Bounds.Height);
                        TextRenderer.DrawText(e.Graphics, ColumnText(item, _displayMemberColList[c]), e.Font, r, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                        x += widths[c];
                    }
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
