using System.Drawing;
using System.Windows.Forms;

namespace RalbeLix
{
    public static class Transparenter
    {
        /// <summary>
        /// Lets the child controls (text, icons) show the shape the control has just painted
        /// instead of covering it with their own background.
        /// </summary>
        public static void MakeTransparent(Control control, Graphics graphics)
        {
            foreach (Control child in control.Controls)
            {
                if (child is Label || child is PictureBox)
                {
                    child.BackColor = Color.Transparent;
                }
            }
        }
    }
}
