using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RalbeLix
{
    /// <summary>
    /// A group box with a rounded border of BorderColor and BorderThickness; its title is drawn in
    /// InsideColor.
    /// </summary>
    public class ColorGroupBox : GroupBox
    {
        public Color BorderColor { get; set; } = Color.FromArgb(92, 133, 200);
        public int BorderThickness { get; set; } = 1;
        public Color InsideColor { get; set; } = Color.FromArgb(92, 133, 200);
        public int Radius { get; set; } = 8;

        public ColorGroupBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.Clear(Parent?.BackColor ?? BackColor);
            Size title = TextRenderer.MeasureText(Text, Font);
            int top = title.Height / 2;
            GraphicsPath path = new RoundedRectangleF(Width - 1 - BorderThickness, Height - 1 - top - BorderThickness, Radius,
                BorderThickness / 2f, top).Path;
            var titleArea = new Rectangle(Radius + 4, 0, title.Width, title.Height);
            using (var brush = new SolidBrush(BackColor))
            using (var pen = new Pen(BorderColor, BorderThickness))
            {
                e.Graphics.FillPath(brush, path);
                e.Graphics.DrawPath(pen, path);
                e.Graphics.FillRectangle(brush, titleArea);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, titleArea, InsideColor);
        }
    }
}
