/*
 * Provides a rounded drop-down control whose menu lets the user check several strings from Items
 * at once. Clicking the arrow image or the label rebuilds a ContextMenuStrip from Items, marks
 * entries already in SelectedItems, and shows it under the control. Toggling a menu entry goes
 * through Select or Deselect, which update SelectedItems and the index list together and raise
 * SelectedIndexChanged. The child label mirrors the control's text, font, foreground and
 * background colors. Each paint resizes and places the label and the arrow to fit the current
 * size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RalbeLix.Controls
{
    [DefaultEvent("SelectedIndexChanged")]
    public class MultiSelectBox : Control
    {
        private GraphicsPath shape;
        private GraphicsPath innerRect;
        private int radius = 4;
        public Label label = new Label();
        PictureBox btn = new PictureBox();
        Color m_borderColor = Color.FromArgb(92, 133, 200);

        Color m_borderColorDefault = Color.FromArgb(92, 133, 200);
        public List<string> Items = new List<string>();
        /// <summary>
        /// Select, Deselect, SelectAll and the SelectedIndices setter keep this list in step with
        /// _selectedIndices. It holds texts, so duplicate texts in Items count as a single
        /// selection.
        /// </summary>
        public List<string> SelectedItems = new List<string>();
        private ContextMenuStrip menu;
        private List<int> _selectedIndices = new List<int>();
        public event EventHandler SelectedIndexChanged;
        public MultiSelectBox()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            label.Parent = this;
            Controls.Add(label);
            label.BorderStyle = BorderStyle.None;
            label.Font = this.Font;
            label.Text = "";
            BackColor = Color.FromArgb(225, 225, 225);
            ForeColor = SystemColors.WindowText;
            label.BackColor = BackColor;
            Padding = new Padding(5);
            Text = null;
            Font = new Font("Segoe UI", 10);
            this.Size = new Size(135, 30);
            this.DoubleBuffered = true;
            btn.SizeMode = PictureBoxSizeMode.StretchImage;
            // This uses the picture box's default size; OnPaint resizes and moves it on every
            // paint.
            btn.Location = new Point(this.ClientSize.Width - btn.Width - Padding.Right, -1);
            btn.Cursor = Cursors.Default;
            btn.Click += Btn_Click;
            label.Click += (s, e) => OpenMenu(s, e);
            btn.Image = RalbeLix.Properties.Resources.dropdown_32;
            Controls.Add(btn);
            menu = new ContextMenuStrip();
        }

        private void Btn_Click(object sender, EventArgs e)
        {
            OpenMenu(sender, e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            label.Text = this.Text;
            this.Refresh();
            base.OnTextChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            label.Font = Font;
            this.Invalidate();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            label.ForeColor = ForeColor;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            shape = (new RoundedRectangleF(Width, Height, radius, 0F, 0F)).Path;
            innerRect = (new RoundedRectangleF(Width - 0.5f, Height - 0.5f, radius, 0.5f, 0.5f)).Path;
            // Grows the control when the label would not fit with 2 pixels above and below it. A
            // label 23 high in a control 25 high fails 23 < 21, so Height becomes 27.
            if (!(label.Height < Height - 4))
                Height = label.Height + 4;
            label.Location = new Point(radius, (Height / 2) - (label.Font.Height / 2));
            // This reads btn's width before the next line resizes it, so the value comes from the
            // previous paint. At width 135, radius 4, a 20-wide button and padding 5, the label
            // width is 135 - 6 - 20 - 5 = 104.
            label.Width = Width - (int)(radius * 1.5) - btn.Width - Padding.Right;
            // The button is a square that fills the height inside the vertical padding: a height
            // of 30 with padding 5 gives 20 by 20.
            btn.Size = new Size(Height - Padding.Top - Padding.Bottom, Height - Padding.Top - Padding.Bottom);
            btn.Location = new Point(this.ClientSize.Width - btn.Width - Padding.Right, Padding.Top);

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            using (Pen p = new Pen(m_borderColor))
            {
                e.Graphics.DrawPath(p, shape);
            }
            using (SolidBrush brush = new SolidBrush(BackColor))
            {
                e.Graphics.FillPath(brush, innerRect);
            }
            Transparenter.MakeTransparent(this, e.Graphics);
            base.OnPaint(e);
        }

        private void Select(string text)
        {
            if (SelectedItems.Contains(text))
                return;
            SelectedItems.Add(text);
            // IndexOf returns the first matching position, so when texts repeat, the first index
            // is the one stored.
            SelectedIndices.Add(Items.IndexOf(text));
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        public void SelectAll()
        {
            // Replaces both lists at once and does not raise SelectedIndexChanged. Indices 0 to
            // Count - 1 match the copied Items.
            SelectedItems = Items.ToList();
            SelectedIndices.Clear();
            SelectedIndices.AddRange(Enumerable.Range(0, SelectedItems.Count));
        }

        private void Deselect(string text)
        {
            SelectedItems.Remove(text);
            // Removes the first occurrence of this index value from the list, not the entry at
            // that position.
            SelectedIndices.Remove(Items.IndexOf(text));
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (Enabled)
                BackgroundColor = Color.White;
            else
                BackgroundColor = Color.LightGray;
            base.OnEnabledChanged(e);
        }
        public Color BackgroundColor
        {
            get => BackColor;
            set
            {
                BackColor = value;
                // Transparent is not copied to the label, which keeps its previous color.
                if (BackColor != Color.Transparent)
                    label.BackColor = BackColor;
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

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        public List<int> SelectedIndices
        {
            get => _selectedIndices;
            set
            {
                // Null becomes an empty list. The given list is stored unchanged while
                // SelectedItems is rebuilt, skipping out-of-range and repeated entries: with Items
                // {a, b}, the indices {1, 5, 1} yield SelectedItems {b}. No event is raised.
                _selectedIndices = value ?? new List<int>();
                SelectedItems.Clear();
                for (int i = 0; i < _selectedIndices.Count; i++)
                {
                    int index = _selectedIndices[i];
                    if (index >= 0 && index < Items.Count)
                    {
                        string item = Items[index];
                        if (!SelectedItems.Contains(item))
                            SelectedItems.Add(item);
                    }
                }
            }
        }
        public List<string> GetSelected()
        {
            return new List<string>(SelectedItems); // безопасная копия
        }

        public void SetItems(List<string> list)
        {
            // Stores the caller's list itself and leaves the current selection as it is.
            Items = list;
            BuildMenu();
        }

        private void BuildMenu()
        {
            menu.Items.Clear();
            foreach (var item in Items)
            {
                var mi = new ToolStripMenuItem(item);
                mi.Width = Width;
                // Checked is set before the handler is attached, so restoring the checked state
                // here does not call Select.
                mi.Checked = SelectedItems.Contains(item);
                mi.CheckOnClick = true;
                // CheckOnClick flips Checked on each click, and this handler turns that change
                // into a call to Select or Deselect.
                mi.CheckedChanged += (s, e) =>
                {
                    if (mi.Checked)
                        Select(item);
                    else
                        Deselect(item);
                };
                menu.Items.Add(mi);
            }
        }

        private void OpenMenu(object o, EventArgs e)
        {
            // The menu is rebuilt on every open, so its checks show selection changes made in code
            // since the last open.
            BuildMenu();
            menu.Width = this.Size.Width;
            menu.Height = 100;
            menu.Show(this, new Point(0, this.Height));
        }
    }
}
