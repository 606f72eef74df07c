using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RalbeLix
{
    /// <summary>
    /// The rounded gradient face that the buttons and radios share: Active colours while the
    /// pointer is over it or pressed (or while it is on), Inactive colours otherwise.
    /// </summary>
    public abstract class GradientControl : Control
    {
        protected MouseState state = MouseState.Leave;

        public Color Active1 { get; set; } = Color.DodgerBlue;
        public Color Active2 { get; set; } = Color.DeepSkyBlue;
        public Color Inactive1 { get; set; } = Color.DeepSkyBlue;
        public Color Inactive2 { get; set; } = Color.DodgerBlue;
        public int Radius { get; set; } = 6;
        public Color StrokeColor { get; set; } = Color.Gray;
        /// <summary>With Transparency on, only the active state is filled.</summary>
        public bool Transparency { get; set; }
        public Image Icon { get; set; }
        public Point ImageLocation { get; set; }
        public Size ImageSize { get; set; }

        protected GradientControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            Cursor = Cursors.Hand;
        }

        protected virtual bool IsActive => state == MouseState.Enter || state == MouseState.Down;

        protected abstract int StrokeWidth { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width < 2 || Height < 2)
            {
                return;
            }
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            GraphicsPath path = new RoundedRectangleF(Width - 1, Height - 1, Radius).Path;
            if (!Enabled)
            {
                using (var brush = new SolidBrush(Color.LightGray))
                {
                    e.Graphics.FillPath(brush, path);
                }
            }
            else if (IsActive || !Transparency)
            {
                Color c1 = IsActive ? Active1 : Inactive1;
                Color c2 = IsActive ? Active2 : Inactive2;
                using (var brush = new LinearGradientBrush(ClientRectangle, c1, c2, 90f))
                {
                    e.Graphics.FillPath(brush, path);
                }
            }
            if (StrokeWidth > 0)
            {
                using (var pen = new Pen(StrokeColor, StrokeWidth))
                {
                    e.Graphics.DrawPath(pen, path);
                }
            }
            int textLeft = 0;
            if (Icon != null)
            {
                Size size = ImageSize.IsEmpty ? Icon.Size : ImageSize;
                Point at = ImageLocation;
                if (at.IsEmpty)
                {
                    // Without a location the icon sits centred, or at the left when there is text.
                    at = new Point(string.IsNullOrEmpty(Text) ? (Width - size.Width) / 2 : 6, (Height - size.Height) / 2);
                }
                e.Graphics.DrawImage(Icon, new Rectangle(at, size));
                textLeft = string.IsNullOrEmpty(Text) ? 0 : at.X + size.Width;
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(textLeft, 0, Width - textLeft, Height), ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private void SetState(MouseState value)
        {
            state = value;
            Invalidate();
        }

        protected override void OnMouseEnter(System.EventArgs e) { SetState(MouseState.Enter); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(System.EventArgs e) { SetState(MouseState.Leave); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { SetState(MouseState.Down); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { SetState(MouseState.Enter); base.OnMouseUp(e); }
        protected override void OnTextChanged(System.EventArgs e) { Invalidate(); base.OnTextChanged(e); }
        protected override void OnEnabledChanged(System.EventArgs e) { Invalidate(); base.OnEnabledChanged(e); }
    }

    /// <summary>
    /// A rounded gradient button. DialogResult is only kept for the designer: the button never
    /// closes its form by itself.
    /// </summary>
    public class DefaultButton : GradientControl
    {
        public bool Stroke { get; set; }
        public DialogResult DialogResult { get; set; }

        protected override int StrokeWidth => Stroke ? 1 : 0;
    }

    /// <summary>
    /// The same button in red, for destructive actions.
    /// </summary>
    public class DangerButton : DefaultButton
    {
        public DangerButton()
        {
            Active1 = Color.FromArgb(255, 128, 128);
            Active2 = Color.FromArgb(192, 0, 0);
            Inactive1 = Color.FromArgb(255, 192, 192);
            Inactive2 = Color.Red;
        }
    }

    /// <summary>
    /// An icon toggle that behaves as a radio button: checking one unchecks the other Radios in the
    /// same parent. It shows the active colours and its stroke while checked.
    /// </summary>
    [DefaultEvent("CheckedChanged")]
    public class Radio : GradientControl
    {
        private bool m_checked;

        public event System.EventHandler CheckedChanged;

        public int Stroke { get; set; }

        public bool Checked
        {
            get => m_checked;
            set
            {
                if (m_checked == value)
                {
                    return;
                }
                m_checked = value;
                if (value && Parent != null)
                {
                    foreach (Control sibling in Parent.Controls)
                    {
                        if (sibling is Radio radio && radio != this)
                        {
                            radio.Checked = false;
                        }
                    }
                }
                Invalidate();
                CheckedChanged?.Invoke(this, System.EventArgs.Empty);
            }
        }

        protected override bool IsActive => m_checked || base.IsActive;

        protected override int StrokeWidth => m_checked ? Stroke : 0;

        protected override void OnClick(System.EventArgs e)
        {
            Checked = true;
            base.OnClick(e);
        }
    }
}
