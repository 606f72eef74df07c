/*
 * Wraps a borderless TextBox in a control that paints a filled, rounded outline behind it. The
 * frame is filled with the inner box's BackColor, which the BackgroundColor setter picks (light
 * grey while disabled). OnLayout insets the inner box by half the radius so its text clears the
 * curved corners. Changing Radius or Multiline re-runs layout, and changes of colour or radius
 * repaint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RalbeLix
{
    /// <summary>
    /// A text box inside a rounded frame. Text and KeyUp are the inner text box's, and disabling
    /// the frame disables the text box with it.
    /// </summary>
    public class RoundedTextBox : Control
    {
        private readonly TextBox textBox = new TextBox();
        private Color m_backgroundColor = Color.White;
        private Color m_borderColor = Color.FromArgb(92, 133, 200);
        private int m_radius = 4;

        public RoundedTextBox()
        {
            // SupportsTransparentBackColor must be on before the Transparent BackColor below is
            // accepted; the area outside the rounded path then shows the parent.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            textBox.BorderStyle = BorderStyle.None;
            textBox.BackColor = m_backgroundColor;
            Controls.Add(textBox);
            // Set after the inner box is added, so the resize lays it out at once.
            Size = new Size(135, 30);
        }

        public new event KeyEventHandler KeyUp
        {
            add => textBox.KeyUp += value;
            remove => textBox.KeyUp -= value;
        }

        public override string Text
        {
            get => textBox.Text;
            set => textBox.Text = value;
        }

        public Color BackgroundColor
        {
            get => m_backgroundColor;
            set
            {
                m_backgroundColor = value;
                // The stored colour is kept while disabled, so enabling the control again brings
                // it back.
                textBox.BackColor = Enabled ? value : Color.LightGray;
                Invalidate();
            }
        }

        public Color BorderColor
        {
            get => m_borderColor;
            set
            {
                m_borderColor = value;
                Invalidate();
            }
        }

        public int Radius
        {
            get => m_radius;
            set
            {
                m_radius = value;
                // The inner box's inset depends on the radius, so it must be laid out again.
                PerformLayout();
                Invalidate();
            }
        }

        public bool Multiline
        {
            get => textBox.Multiline;
            set
            {
                textBox.Multiline = value;
                PerformLayout();
            }
        }

        public bool ReadOnly
        {
            get => textBox.ReadOnly;
            set => textBox.ReadOnly = value;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // With zero padding, the default radius 4 and width 135, the inner box starts at x 2
            // and is 131 wide; Max keeps the width at least 1 when the control is narrower than
            // its insets.
            int left = Padding.Left + m_radius / 2;
            int width = Math.Max(1, Width - left - Padding.Right - m_radius / 2);
            if (textBox.Multiline)
            {
                textBox.Bounds = new Rectangle(left, Padding.Top, width, Math.Max(1, Height - Padding.Vertical));
            }
            else
            {
                // A single-line TextBox sets its own height from its font, so it is centred rather
                // than stretched: a 20-pixel box in the default 30-pixel control sits at y 5.
                textBox.Bounds = new Rectangle(left, (Height - textBox.Height) / 2, width, textBox.Height);
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Running the setter again repaints in grey or in the stored colour to match the new
            // state, before base raises EnabledChanged.
            BackgroundColor = m_backgroundColor;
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
            // One less than the size, so the right and bottom edges of the outline fall inside the
            // client area.
            GraphicsPath path = new RoundedRectangleF(Width - 1, Height - 1, m_radius).Path;
            // Filling with the inner box's colour rather than m_backgroundColor turns the frame
            // grey along with the box when it is disabled.
            using (var brush = new SolidBrush(textBox.BackColor))
            using (var pen = new Pen(m_borderColor))
            {
                e.Graphics.FillPath(brush, path);
                e.Graphics.DrawPath(pen, path);
            }
        }
    }
}
