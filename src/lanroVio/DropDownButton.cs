/*
 * A button whose right strip, SplitWidth pixels wide, opens an attached ContextMenuStrip. A left
 * press inside that strip shows the menu instead of pressing the button, and the matching release
 * is swallowed so no Click follows. Presses elsewhere go to the normal button. Alt+Down opens the
 * same menu, and painting adds a triangle and a dotted divider when the menu has items.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace lanroVio
{
    public class DropDownButton : Button
    {
        [DefaultValue(null),Browsable(true),DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ContextMenuStrip Menu { get; set; }

        [DefaultValue(20), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int SplitWidth { get; set; }

        public DropDownButton()
        { 
            this.SplitWidth = 20; 
        }

        public void ShowDropDownMenu()
        {
            if (Menu != null)
            {
                // Shown at (0, Height) in button coordinates, so the menu's top-left sits at the
                // button's bottom-left corner; nothing happens without a menu.
                Menu.Show(this, 0, this.Height);
            }
        }
        /// <summary>A left button on the arrow, which opens the menu.</summary>
        private bool IsOnArrow(MouseEventArgs mevent)
        {
            Rectangle rect = new Rectangle(this.Width - this.SplitWidth, 0, this.SplitWidth, this.Height);
            return Menu != null && mevent.Button == MouseButtons.Left 
                && rect.Contains(mevent.Location);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (IsOnArrow(mevent))
            {
                Menu.Show(this, 0, this.Height);
            }
            else
            {
                base.OnMouseDown(mevent);
            }
        }


        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // The arrow only opens the menu: Mono's button would also click on a release there.
            if (IsOnArrow(mevent))
            {
                // Releases the capture taken on the press and skips the base handler.
                this.Capture = false;
            }
            else
            {
                base.OnMouseUp(mevent);
            }
        }

        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            if (Menu != null && kevent.Alt && kevent.KeyCode == Keys.Down)
            {
                Menu.Show(this, 0, this.Height);
            }
            else
            {
                base.OnKeyDown(kevent);
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (Menu != null && this.SplitWidth > 0 && Menu.Items.Count > 0)
            {
                // The triangle sits a fixed 14 px from the right edge whatever SplitWidth is; a
                // 100x30 button gives points (86,14), (93,14), (89,18).
                int x = this.ClientRectangle.Width - 14;
                int y = this.ClientRectangle.Height / 2 - 1;
                Brush arrowBrush = this.Enabled ? SystemBrushes.ControlText : SystemBrushes.ButtonShadow;
                Point[] arrows = new Point[] {new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4)};
                pevent.Graphics.FillPolygon(arrowBrush, arrows);
                
                // The divider marks the split's left edge and spans 12 px around the arrow; in the
                // example above, with SplitWidth 20, it runs at x=80 from y=10 to y=22.
                int x1 = this.ClientRectangle.Width - this.SplitWidth;
                int y1 = y - 4;
                int y2 = y + 8;
                using (Pen p = new Pen(Brushes.DarkGray) {DashStyle = System.Drawing.Drawing2D.DashStyle.Dot}) 
                {
                    pevent.Graphics.DrawLine(p, x1, y1, x1, y2);
                }
            }
        }
    }
}
