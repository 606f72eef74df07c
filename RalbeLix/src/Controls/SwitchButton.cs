/*
 * Draws a pill-shaped toggle with its knob on the left when off and on the right when on, and
 * optional ON/OFF text beside it. A click flips Checked, whose setter only repaints and raises no
 * change event. The fill and knob colours depend on Enabled, so a change of it repaints too.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RalbeLix
{
    /// <summary>
    /// An on/off switch. A click flips Checked before the Click handlers run, so they read the new
    /// value. While disabled it is grey and takes no clicks.
    /// </summary>
    public class SwitchButton : Control
    {
        private bool m_checked;

        public Color BorderColor { get; set; } = Color.LightGray;
        public bool TextEnabled { get; set; }

        public bool Checked
        {
            get => m_checked;
            set
            {
                // Setting Checked from code repaints but raises no Click.
                m_checked = value;
                Invalidate();
            }
        }

        public SwitchButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width < 2 || Height < 2)
            {
                return;
            }
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            int h = Height - 1;
            // A radius of half the height makes both ends semicircles; the diameter equals the
            // height, so the path falls back to a plain rectangle only when the control is
            // narrower than it is tall.
            GraphicsPath path = new RoundedRectangleF(Width - 1, h, h / 2f).Path;
            Color fill = !Enabled ? Color.Gainsboro : m_checked ? Color.DodgerBlue : Color.White;
            using (var brush = new SolidBrush(fill))
            using (var pen = new Pen(BorderColor))
            using (var knob = new SolidBrush(Enabled ? (m_checked ? Color.White : Color.Silver) : Color.DarkGray))
            {
                e.Graphics.FillPath(brush, path);
                e.Graphics.DrawPath(pen, path);
                // For Width 50 and Height 25, h is 24 and the knob is 20 across at y 2. It starts
                // at x 27 when on or x 2 when off, which leaves a 2-pixel gap at either end.
                int x = m_checked ? Width - h + 1 : 2;
                e.Graphics.FillEllipse(knob, x, 2, h - 4, h - 4);
            }
            if (TextEnabled)
            {
                // The label goes in the part the knob leaves free: the left Width-h pixels when
                // on, and from x h onward when off.
                var area = m_checked ? new Rectangle(0, 0, Width - h, Height) : new Rectangle(h, 0, Width - h, Height);
                TextRenderer.DrawText(e.Graphics, m_checked ? "ON" : "OFF", new Font(Font.FontFamily, 6.5f), area,
                    m_checked ? Color.White : Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
