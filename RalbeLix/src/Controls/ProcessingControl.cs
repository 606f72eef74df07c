using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RalbeLix
{
    /// <summary>
    /// A busy spinner: NCircle dots on a ring, the dot at the running index in IndexColor and the
    /// others in Others. It turns every Interval milliseconds while visible.
    /// </summary>
    public class ProcessingControl : Control
    {
        private readonly Timer timer = new Timer();
        private int m_index;

        public Color IndexColor { get; set; } = Color.DeepSkyBlue;
        public Color Others { get; set; } = Color.LightGray;
        public int NCircle { get; set; } = 8;
        public int Radius { get; set; } = 4;

        public int Interval
        {
            get => timer.Interval;
            set => timer.Interval = value;
        }

        public ProcessingControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                m_index = (m_index + 1) % Math.Max(1, NCircle);
                Invalidate();
            };
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            timer.Enabled = Visible;
            base.OnVisibleChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            float ring = Math.Min(Width, Height) / 2f - Radius - 1;
            for (int i = 0; i < NCircle; i++)
            {
                double angle = 2 * Math.PI * i / NCircle;
                float x = Width / 2f + ring * (float)Math.Cos(angle) - Radius;
                float y = Height / 2f + ring * (float)Math.Sin(angle) - Radius;
                using (var brush = new SolidBrush(i == m_index ? IndexColor : Others))
                {
                    e.Graphics.FillEllipse(brush, x, y, Radius * 2, Radius * 2);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
