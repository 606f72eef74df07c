using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Media;
using System.Windows.Forms;
using FaceAccess;
using FaceAccessUI;
using FaceComp;
using WelsaTro;

namespace Checkin
{
    /// <summary>
    /// The day's visits, newest first, shown in the main window; and the place where each face
    /// from the camera or from a photo becomes a visit.
    /// </summary>
    public class FormAppear : Form
    {
        private static FormAppear m_instance;
        private DataGridView dataGridView1;

        public FormAppear()
        {
            dataGridView1 = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White,
                Font = new Font("Segoe UI", 10f)
            };
            Controls.Add(dataGridView1);
            Text = "Lượt vào";
            Load += (s, e) => LoadNewestAppear();
        }

        public static FormAppear GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new FormAppear();
            }
            return m_instance;
        }

        public void LoadNewestAppear()
        {
            var appears = new List<AppearObj>();
            DataSet data = TGMTsqlite.GetInstance().LoadData("select * from Appear where isDeleted='0' and timeAppear>=? order by timeAppear desc, id desc",
                DateTime.Today.ToString("yyyy-MM-dd"));
            if (data != null)
            {
                foreach (DataRow row in data.Tables[0].Rows)
                {
                    appears.Add(new AppearObj(row));
                }
            }
            dataGridView1.DataSource = appears;
        }

        /// <summary>
        /// A face at or above Program.percent is that person's visit; below it the face is a new
        /// person, whose avatar and first sample it becomes. The snapshot is kept in the person's
        /// appear folder.
        /// </summary>
        public void OnFaceAppear(string base64Image, string rectStr)
        {
            Bitmap face = TGMTimage.Base64ToImage(base64Image);
            RecognizeResult rec = Program.faceaccess.Recognize(face);
            string personID = rec.personID;
            if (rec.percent < Program.percent)
            {
                var person = new Person { personID = Person.NewID() };
                person.AddFace(face);
                person.Save();
                personID = person.personID;
            }
            string appearDir = Program.saveDir + personID + "/appear/";
            Directory.CreateDirectory(appearDir);
            var appear = new Appear { personID = personID, percent = rec.percent, imagePath = appearDir + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".jpg" };
            face.Save(appear.imagePath, ImageFormat.Jpeg);
            var appearObj = new AppearObj(appear);
            appearObj.Save();
            if (Program.enableBeep)
            {
                SystemSounds.Beep.Play();
            }
            FormMain.GetInstance().PrintSuccess(" " + personID + " " + appearObj.fullName);
            LoadNewestAppear();
        }
    }
}
