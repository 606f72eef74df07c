using System;
using System.Drawing;
using System.Windows.Forms;
using RalbeLix;
using WelsaTro;

namespace Checkin
{
    /// <summary>
    /// The settings no switch holds: the server, the secret key and the days after which images
    /// are deleted. They are saved to config.ini and take effect in Program at once.
    /// </summary>
    public class FormOption : Form
    {
        private static FormOption m_instance;
        private RoundedTextBox txt_server;
        private RoundedTextBox txt_secretkey;
        private NumericUpDown num_deleteAfterNDay;
        private DefaultButton btn_save;

        public FormOption()
        {
            Text = "Cài đặt";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            BackColor = Color.FromArgb(232, 240, 250);
            Font = new Font("Segoe UI", 10f);
            ClientSize = new Size(460, 190);
            txt_server = new RoundedTextBox { Bounds = new Rectangle(170, 20, 270, 30) };
            txt_secretkey = new RoundedTextBox { Bounds = new Rectangle(170, 60, 270, 30) };
            num_deleteAfterNDay = new NumericUpDown { Bounds = new Rectangle(170, 100, 100, 30), Maximum = 3650 };
            btn_save = new DefaultButton { Text = "Lưu", Font = new Font("Segoe UI", 12f, FontStyle.Bold), ForeColor = Color.White, Bounds = new Rectangle(170, 140, 120, 36) };
            btn_save.Click += btn_save_Click;
            Controls.Add(new Label { Text = "Server", Bounds = new Rectangle(20, 25, 140, 22) });
            Controls.Add(new Label { Text = "Secret key", Bounds = new Rectangle(20, 65, 140, 22) });
            Controls.Add(new Label { Text = "Xóa ảnh sau (ngày)", Bounds = new Rectangle(20, 105, 140, 22) });
            Controls.AddRange(new Control[] { txt_server, txt_secretkey, num_deleteAfterNDay, btn_save });
        }

        public static FormOption GetInstance()
        {
            if (m_instance == null || m_instance.IsDisposed)
            {
                m_instance = new FormOption();
            }
            return m_instance;
        }

        public new DialogResult ShowDialog()
        {
            txt_server.Text = Program.host;
            txt_secretkey.Text = Program.secretkey;
            num_deleteAfterNDay.Value = Math.Max(0, Math.Min(num_deleteAfterNDay.Maximum, Program.numDayToDelete));
            return base.ShowDialog();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            Program.host = txt_server.Text.Trim();
            Program.secretkey = txt_secretkey.Text.Trim();
            Program.numDayToDelete = (int)num_deleteAfterNDay.Value;
            TGMTini.GetInstance().SaveValue("server", Program.host, Program.SECTION);
            TGMTini.GetInstance().SaveValue("secretkey", Program.secretkey, Program.SECTION);
            TGMTini.GetInstance().SaveValue("delete_after_n_day", Program.numDayToDelete, Program.SECTION);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
