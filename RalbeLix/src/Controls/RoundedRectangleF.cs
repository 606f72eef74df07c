using System.Drawing.Drawing2D;

namespace RalbeLix
{
    /// <summary>
    /// A rectangle with rounded corners at (x, y), given as a path for filling and outlining.
    /// </summary>
    public class RoundedRectangleF
    {
        public GraphicsPath Path { get; }

        public RoundedRectangleF(float width, float height, float radius, float x = 0, float y = 0)
        {
            Path = new GraphicsPath();
            float d = radius * 2;
            if (d <= 0 || d > width || d > height)
            {
                Path.AddRectangle(new System.Drawing.RectangleF(x, y, width, height));
                return;
            }
            Path.AddArc(x, y, d, d, 180, 90);
            Path.AddArc(x + width - d, y, d, d, 270, 90);
            Path.AddArc(x + width - d, y + height - d, d, d, 0, 90);
            Path.AddArc(x, y + height - d, d, d, 90, 90);
            Path.CloseFigure();
        }
    }
}
