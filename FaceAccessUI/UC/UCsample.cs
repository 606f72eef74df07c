/*
 * A gallery tile that shows one face sample image with a delete button in its top-right corner.
 * Double-clicking the image opens the file in the system's default viewer. Delete asks for
 * confirmation, removes the image and its .bin feature file, drops the tile from the PopupPerson
 * gallery panel, reloads the embeddings and rebuilds the gallery. The code that creates the tile
 * must set framePath and index first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using RalbeLix;
using Checkin;

namespace FaceAccessUI.UC
{
    public class UCsample : UserControl
    {
        private IContainer components;
        public PictureBox picImage;
        private DangerButton btn_delete;

        public string framePath = "";
        /// <summary>
        /// Position of this tile in the gallery panel's Controls. It must be set before delete is
        /// clicked, because -1 makes RemoveAt throw.
        /// </summary>
        public int index = -1;
        public UCsample()
        {
            InitializeComponent();
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes returns before any file is touched.
            if (MessageBox.Show("Bạn có chắc chắn muốn xóa không?", "Xóa ảnh", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // If the image is already gone, the .bin file and the tile are left as they are.
            if(!File.Exists(framePath))
            {
                MessageBox.Show("Không tìm thấy ảnh để xóa", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string extensionPath = Path.GetExtension(framePath);
            // The feature file sits beside the image under the same name, e.g. "p/3.jpg" becomes
            // "p/3.bin".
            string binPath = framePath.Replace(extensionPath, ".bin");
            File.Delete(framePath);
            // File.Delete does not throw when the .bin file is absent, so a sample without
            // features still gets removed.
            File.Delete(binPath);
            PopupPerson.GetInstance().panelGallery.Controls.RemoveAt(index);
            PopupPerson.GetInstance().panelGallery.Refresh();
            // Reload features only after both files are gone so the removed sample no longer takes
            // part in matching, then rebuild the gallery.
            Program.faceaccess.LoadEmbedding();
            PopupPerson.GetInstance().LoadGallery();
        }

        private void picImage_DoubleClick(object sender, EventArgs e)
        {
            // Process.Start on a file path hands it to the shell, which opens it with the
            // associated application.
            if(File.Exists(framePath))
                Process.Start(framePath);
            else MessageBox.Show("Không tìm thấy ảnh", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button is added before picImage, so it is drawn on top of the filled image. At x 124
        /// with width 26 it ends at the 150-pixel edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_delete = new DangerButton();
            this.picImage = new PictureBox();
            ((ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_delete
            // 
            this.btn_delete.Active1 = Color.FromArgb(255, 128, 128);
            this.btn_delete.Active2 = Color.FromArgb(192, 0, 0);
            this.btn_delete.BackColor = Color.Transparent;
            this.btn_delete.DialogResult = DialogResult.OK;
            this.btn_delete.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btn_delete.ForeColor = Color.Transparent;
            this.btn_delete.Icon = FaceAccessUI.Properties.Resources.error_32;
            this.btn_delete.ImageLocation = new Point(0, 0);
            this.btn_delete.ImageSize = new Size(22, 22);
            this.btn_delete.Inactive1 = Color.Transparent;
            this.btn_delete.Inactive2 = Color.Transparent;
            this.btn_delete.Location = new Point(124, 0);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Radius = 6;
            this.btn_delete.Size = new Size(26, 26);
            this.btn_delete.Stroke = false;
            this.btn_delete.StrokeColor = Color.Transparent;
            this.btn_delete.TabIndex = 0;
            this.btn_delete.Transparency = true;
            this.btn_delete.Click += new EventHandler(this.btn_delete_Click);
            // 
            // picImage
            // 
            this.picImage.Dock = DockStyle.Fill;
            this.picImage.Location = new Point(0, 0);
            this.picImage.Name = "picImage";
            this.picImage.Size = new Size(150, 150);
            this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            this.picImage.DoubleClick += new EventHandler(this.picImage_DoubleClick);
            // 
            // UCsample
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btn_delete);
            this.Controls.Add(this.picImage);
            this.Name = "UCimage";
            ((ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
