/*
 * A fixed-size modal dialog, titled with the product name, that shows one centred message and a
 * single button that closes it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalbeLix.UI
{
    /// <summary>
    /// The program's message box: the text and a close button.
    /// </summary>
    public class MsgBox : Form
    {
        public enum MsgBoxType { CLOSE_ONLY }

        private MsgBox(string text)
        {
            Text = Application.ProductName;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(380, 150);
            BackColor = Color.FromArgb(232, 240, 250);
            var label = new Label { Text = text, Font = new Font("Segoe UI", 10f), TextAlign = ContentAlignment.MiddleCenter,
                Bounds = new Rectangle(10, 10, 360, 80) };
            // The 100-pixel button at x 140 is centred in the 380-pixel client area.
            var close = new DefaultButton { Text = "Đóng", Font = new Font("Segoe UI", 10f, FontStyle.Bold), ForeColor = Color.White,
                Bounds = new Rectangle(140, 100, 100, 34) };
            close.Click += (s, e) => Close();
            Controls.Add(label);
            Controls.Add(close);
        }

        public static DialogResult Show(string text, MsgBoxType type)
        {
            // The form is disposed once the dialog closes. The button closes it without setting
            // DialogResult, so the result is Cancel.
            using (var box = new MsgBox(text))
            {
                return box.ShowDialog();
            }
        }
    }
}
