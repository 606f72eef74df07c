/*
 * Merges one person into another. ShowDialog loads the source person into the left panel and opens
 * the shared dialog modally. The search button then looks up a target and, only when the target is
 * a different person, enables the merge button. Merging moves the source's image folder into the
 * target's, adds the counts, re-points the source's appearance records, deletes the source and
 * rebuilds the face index. m_fromPerson and m_toPerson carry state between these steps.
 */
namespace FaceAccessUI
{
    using Checkin;
    using FaceComp;
    using RalbeLix;
    using RalbeLix.UI;
    using FaceAccessUI.Properties;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormMergePerson : Form
    {
        /// <summary>
        /// Backing field for GetInstance; stays null until the first call.
        /// </summary>
        private static FormMergePerson m_instance = null;

        private object m_lock = new object();

        private string m_inputDir;

        private List<string> m_filePaths;

        private bool m_isRunning;

        /// <summary>
        /// The person being merged away. It is set on every ShowDialog call and read by the search
        /// check and by MergePerson.
        /// </summary>
        private Person m_fromPerson;

        /// <summary>
        /// The merge target. ShowDialog does not clear it, but it disables the merge button, so a
        /// target left from an earlier opening is not used before a new search.
        /// </summary>
        private Person m_toPerson;

        private System.ComponentModel.IContainer components;

        private System.ComponentModel.BackgroundWorker workerLoadFile;

        private System.ComponentModel.BackgroundWorker workerSearch;

        private System.ComponentModel.BackgroundWorker workerCreateIndex;

        private System.ComponentModel.BackgroundWorker workerCreateEmbedding;

        private System.ComponentModel.BackgroundWorker workerDeleteEmbedding;

        private DefaultButton btn_merge;

        private ColorGroupBox colorGroupBox1;

        private PictureBox pic_avatar1;

        private Label label3;

        private RoundedTextBox txt_id1;

        private Label label5;

        private RoundedTextBox txt_name1;

        private ColorGroupBox colorGroupBox2;

        private PictureBox pic_avatar2;

        private Label label1;

        private RoundedTextBox txt_search;

        private Label label4;

        private RoundedTextBox txt_name2;

        private DefaultButton btn_searchCCCD;

        public FormMergePerson()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns one shared form for the whole application, created on first use.
        /// </summary>
        public static FormMergePerson GetInstance()
        {
            // Later calls get the same form with whatever its controls held last time, which is
            // why ShowDialog resets the target panel.
            if (m_instance == null)
            {
                m_instance = new FormMergePerson();
            }

            return m_instance;
        }

        private void FormMergePerson_Load(object sender, EventArgs e)
        {
        }

        internal void ShowDialog(Person person)
        {
            // The dialog instance is reused, so the target side is reset each time it opens; the
            // merge button stays off until a target is found.
            this.pic_avatar2.Image = null;
            this.txt_search.Text = "";
            this.txt_name2.Text = "";
            this.btn_merge.Enabled = false;

            // The source ID and name go into boxes that InitializeComponent disables, so they are
            // shown read-only.
            this.m_fromPerson = person;
            this.txt_id1.Text = this.m_fromPerson.personID;
            this.txt_name1.Text = this.m_fromPerson.fullName;

            // The previous image is cleared and released first, so a person without an avatar
            // shows none. The avatar path is relative to Program.saveDir.
            Image shown = this.pic_avatar1.Image;
            this.pic_avatar1.Image = null;
            shown?.Dispose();
            if (this.m_fromPerson.avatar != null && this.m_fromPerson.avatar != "")
            {
                // Only the value returned by ResizeBitmap, sized to the 200x200 box, stays on the
                // control; img is disposed after that call.
                Bitmap img = WelsaTro.TGMTimage.LoadBitmapWithoutLock(Program.saveDir + this.m_fromPerson.avatar);
                this.pic_avatar1.Image = WelsaTro.TGMTimage.ResizeBitmap(img, this.pic_avatar1.Width, this.pic_avatar1.Height);
                img.Dispose();
            }            

            // Blocks until the dialog closes.
            base.ShowDialog();
        }

        private void btn_searchCCCD_Click(object sender, EventArgs e)
        {
            // Trimming makes input of only spaces count as empty, so it gets the prompt instead of
            // a lookup.
            string keyword = this.txt_search.Text.Trim();
            if (string.IsNullOrEmpty(keyword))
            {
                MsgBox.Show("Vui lòng nhập thông tin để tìm kiếm", MsgBox.MsgBoxType.CLOSE_ONLY);
                return;
            }

            // A failed lookup also turns the merge button off, so a target from an earlier search
            // cannot be merged by mistake.
            this.m_toPerson = PersonMgr.FindPerson(keyword);
            if (this.m_toPerson == null)
            {
                this.btn_merge.Enabled = false;
                MsgBox.Show("Không tìm thấy người này trong hệ thống", MsgBox.MsgBoxType.CLOSE_ONLY);
                return;
            }
            // Compared by personID rather than by object reference, so a separate Person object
            // with the source's ID is still rejected.
            if (this.m_toPerson.personID == this.m_fromPerson.personID)
            {
                this.btn_merge.Enabled = false;
                MsgBox.Show("Không thể gộp một người vào chính người đó", MsgBox.MsgBoxType.CLOSE_ONLY);
                return;
            }
            
            // Replaces the typed keyword with the found person's ID so the box shows the actual
            // merge target.
            this.txt_search.Text = this.m_toPerson.personID;
            this.txt_name2.Text = this.m_toPerson.fullName;
            Image shown = this.pic_avatar2.Image;
            this.pic_avatar2.Image = null;
            shown?.Dispose();
            if (this.m_toPerson.avatar != null && this.m_toPerson.avatar != "")
            {
                Bitmap img = WelsaTro.TGMTimage.LoadBitmapWithoutLock(Program.saveDir + this.m_toPerson.avatar);
                this.pic_avatar2.Image = WelsaTro.TGMTimage.ResizeBitmap(img, this.pic_avatar2.Width, this.pic_avatar2.Height);
                img.Dispose();
            }

            // This is the only place the merge button is enabled, after a non-null target with a
            // different ID has been loaded.
            this.btn_merge.Enabled = true;
        }

        private void btn_merge_Click(object sender, EventArgs e)
        {
            // Close runs only after MergePerson returns, so its message box appears while the
            // dialog is still open.
            MergePerson();
            this.Close();
        }

        private void MergePerson()
        {
            // Both paths end in "/" so Substring can cut off the source prefix cleanly. For
            // example, saveDir "data/" with IDs "A1" and "B2" gives "data/A1/" and "data/B2/", and
            // a file "data/A1/appear/x.jpg" becomes "data/B2/appear/x.jpg".
            string fromAvatarPath = Program.saveDir + this.m_fromPerson.personID + "/";
            string toAvatarPath = Program.saveDir + this.m_toPerson.personID + "/";

            // The appear subfolder must exist before the move, because File.Move does not create
            // missing directories.
            if (!System.IO.Directory.Exists(toAvatarPath + "appear"))
            {
                System.IO.Directory.CreateDirectory(toAvatarPath + "appear");
            }

            // A source person without a folder has no files to move.
            foreach (string filePath in System.IO.Directory.Exists(fromAvatarPath) ? System.IO.Directory.GetFiles(fromAvatarPath, "*.*", System.IO.SearchOption.AllDirectories) : new string[0])
            {
                // Only the source folder at the start of the path is swapped for the target's, so
                // an ID that also appears in a parent directory or file name is left there.
                string destFile = toAvatarPath + filePath.Substring(fromAvatarPath.Length);
                // File.Move throws if the destination file already exists, so a same-named file in
                // the target folder is deleted first and the moved file wins.
                if (System.IO.File.Exists(destFile))
                {
                    System.IO.File.Delete(destFile);
                }
                System.IO.File.Move(filePath, destFile);
            }

            // Only top-level files are checked, so the source folder is deleted recursively even
            // if subfolders still hold files.
            if (System.IO.Directory.Exists(fromAvatarPath) && System.IO.Directory.GetFiles(fromAvatarPath).Length == 0)
            {
                System.IO.Directory.Delete(fromAvatarPath, true);
            }

            // The target is saved with the combined count before the source is deleted; reversing
            // the order would lose the source count if saving failed.
            this.m_toPerson.count += this.m_fromPerson.count;
            this.m_toPerson.Save();

            // Null is treated as no appearance records, and the loop is skipped.
            List<Appear> apps = AppearMgr.GetInstance().GetListAppear(this.m_fromPerson.personID);
            if (apps != null)
            {
                foreach (Appear appear in apps)
                {
                    // The ID is reassigned before Update, so the saved record now belongs to the
                    // target.
                    appear.personID = this.m_toPerson.personID;
                    // Uses the same folder swap as the file move so each record keeps
                    // pointing at where its image now sits.
                    appear.imagePath = appear.imagePath.StartsWith(fromAvatarPath) ? toAvatarPath + appear.imagePath.Substring(fromAvatarPath.Length) : appear.imagePath;
                    appear.Update();
                }
            }

            // The source is deleted only after its files, count and appearance records have moved
            // to the target.
            this.m_fromPerson.Delete();
            // Rebuilds the index over the whole image directory so that embeddings under the
            // deleted ID are dropped and the moved images count for the target.
            Program.faceaccess.CreateIndex(Program.saveDir);

            // The source object still holds its personID in memory after Delete, so it can name
            // the source in the message.
            MsgBox.Show("Gộp " + this.m_fromPerson.personID + " vào " + this.m_toPerson.personID + " thành công",
                MsgBox.MsgBoxType.CLOSE_ONLY);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check leaves disposal of
            // child controls to base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two equal group boxes side by side: the read-only source on the left, and the
        /// target search on the right. Below them is the merge button, which starts disabled and
        /// has DialogResult OK, so clicking it also ends the modal dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.workerLoadFile = new System.ComponentModel.BackgroundWorker();
            this.workerSearch = new System.ComponentModel.BackgroundWorker();
            this.workerCreateIndex = new System.ComponentModel.BackgroundWorker();
            this.workerCreateEmbedding = new System.ComponentModel.BackgroundWorker();
            this.workerDeleteEmbedding = new System.ComponentModel.BackgroundWorker();
            this.btn_merge = new RalbeLix.DefaultButton();
            this.colorGroupBox1 = new RalbeLix.ColorGroupBox();
            this.pic_avatar1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_id1 = new RalbeLix.RoundedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_name1 = new RalbeLix.RoundedTextBox();
            this.colorGroupBox2 = new RalbeLix.ColorGroupBox();
            this.btn_searchCCCD = new RalbeLix.DefaultButton();
            this.pic_avatar2 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_search = new RalbeLix.RoundedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_name2 = new RalbeLix.RoundedTextBox();
            this.colorGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_avatar1)).BeginInit();
            this.colorGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_avatar2)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_merge
            // 
            this.btn_merge.Active1 = System.Drawing.Color.DodgerBlue;
            this.btn_merge.Active2 = System.Drawing.Color.DeepSkyBlue;
            this.btn_merge.BackColor = System.Drawing.Color.Transparent;
            this.btn_merge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_merge.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_merge.Enabled = false;
            this.btn_merge.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_merge.ForeColor = System.Drawing.Color.White;
            this.btn_merge.Icon = global::FaceAccessUI.Properties.Resources.save_32;
            this.btn_merge.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_merge.ImageSize = new System.Drawing.Size(24, 24);
            this.btn_merge.Inactive1 = System.Drawing.Color.DeepSkyBlue;
            this.btn_merge.Inactive2 = System.Drawing.Color.DodgerBlue;
            this.btn_merge.Location = new System.Drawing.Point(427, 375);
            this.btn_merge.Name = "btn_merge";
            this.btn_merge.Radius = 6;
            this.btn_merge.Size = new System.Drawing.Size(103, 39);
            this.btn_merge.Stroke = false;
            this.btn_merge.StrokeColor = System.Drawing.Color.Gray;
            this.btn_merge.TabIndex = 145;
            this.btn_merge.Text = "Merge";
            this.btn_merge.Transparency = false;
            this.btn_merge.Click += new System.EventHandler(this.btn_merge_Click);
            // 
            // colorGroupBox1
            // 
            this.colorGroupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(240)))), ((int)(((byte)(250)))));
            this.colorGroupBox1.Controls.Add(this.pic_avatar1);
            this.colorGroupBox1.Controls.Add(this.label3);
            this.colorGroupBox1.Controls.Add(this.txt_id1);
            this.colorGroupBox1.Controls.Add(this.label5);
            this.colorGroupBox1.Controls.Add(this.txt_name1);
            this.colorGroupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.colorGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.colorGroupBox1.Name = "colorGroupBox1";
            this.colorGroupBox1.Size = new System.Drawing.Size(452, 357);
            this.colorGroupBox1.TabIndex = 170;
            this.colorGroupBox1.TabStop = false;
            this.colorGroupBox1.Text = "Người cần gộp";
            // 
            // pic_avatar1
            // 
            this.pic_avatar1.Location = new System.Drawing.Point(121, 27);
            this.pic_avatar1.Name = "pic_avatar1";
            this.pic_avatar1.Size = new System.Drawing.Size(200, 200);
            this.pic_avatar1.TabIndex = 176;
            this.pic_avatar1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label3.Location = new System.Drawing.Point(26, 243);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 19);
            this.label3.TabIndex = 175;
            this.label3.Text = "Person ID";
            // 
            // txt_id1
            // 
            this.txt_id1.BackColor = System.Drawing.Color.Transparent;
            this.txt_id1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(133)))), ((int)(((byte)(200)))));
            this.txt_id1.BackgroundColor = System.Drawing.Color.White;
            this.txt_id1.Enabled = false;
            this.txt_id1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txt_id1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_id1.Location = new System.Drawing.Point(121, 237);
            this.txt_id1.Multiline = false;
            this.txt_id1.Name = "txt_id1";
            this.txt_id1.Padding = new System.Windows.Forms.Padding(5);
            this.txt_id1.Radius = 4;
            this.txt_id1.Size = new System.Drawing.Size(265, 30);
            this.txt_id1.TabIndex = 174;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label5.Location = new System.Drawing.Point(26, 279);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 19);
            this.label5.TabIndex = 173;
            this.label5.Text = "Họ tên";
            // 
            // txt_name1
            // 
            this.txt_name1.BackColor = System.Drawing.Color.Transparent;
            this.txt_name1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(133)))), ((int)(((byte)(200)))));
            this.txt_name1.BackgroundColor = System.Drawing.Color.White;
            this.txt_name1.Enabled = false;
            this.txt_name1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txt_name1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_name1.Location = new System.Drawing.Point(121, 273);
            this.txt_name1.Multiline = false;
            this.txt_name1.Name = "txt_name1";
            this.txt_name1.Padding = new System.Windows.Forms.Padding(5);
            this.txt_name1.Radius = 4;
            this.txt_name1.Size = new System.Drawing.Size(265, 30);
            this.txt_name1.TabIndex = 171;
            // 
            // colorGroupBox2
            // 
            this.colorGroupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(240)))), ((int)(((byte)(250)))));
            this.colorGroupBox2.Controls.Add(this.btn_searchCCCD);
            this.colorGroupBox2.Controls.Add(this.pic_avatar2);
            this.colorGroupBox2.Controls.Add(this.label1);
            this.colorGroupBox2.Controls.Add(this.txt_search);
            this.colorGroupBox2.Controls.Add(this.label4);
            this.colorGroupBox2.Controls.Add(this.txt_name2);
            this.colorGroupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.colorGroupBox2.Location = new System.Drawing.Point(482, 12);
            this.colorGroupBox2.Name = "colorGroupBox2";
            this.colorGroupBox2.Size = new System.Drawing.Size(452, 357);
            this.colorGroupBox2.TabIndex = 171;
            this.colorGroupBox2.TabStop = false;
            this.colorGroupBox2.Text = "Gộp vào";
            // 
            // btn_searchCCCD
            // 
            this.btn_searchCCCD.Active1 = System.Drawing.Color.DodgerBlue;
            this.btn_searchCCCD.Active2 = System.Drawing.Color.DeepSkyBlue;
            this.btn_searchCCCD.BackColor = System.Drawing.Color.Transparent;
            this.btn_searchCCCD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_searchCCCD.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_searchCCCD.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_searchCCCD.ForeColor = System.Drawing.Color.White;
            this.btn_searchCCCD.Icon = global::FaceAccessUI.Properties.Resources.search32;
            this.btn_searchCCCD.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_searchCCCD.ImageSize = new System.Drawing.Size(22, 22);
            this.btn_searchCCCD.Inactive1 = System.Drawing.Color.DeepSkyBlue;
            this.btn_searchCCCD.Inactive2 = System.Drawing.Color.DodgerBlue;
            this.btn_searchCCCD.Location = new System.Drawing.Point(392, 238);
            this.btn_searchCCCD.Name = "btn_searchCCCD";
            this.btn_searchCCCD.Radius = 6;
            this.btn_searchCCCD.Size = new System.Drawing.Size(35, 32);
            this.btn_searchCCCD.Stroke = false;
            this.btn_searchCCCD.StrokeColor = System.Drawing.Color.Gray;
            this.btn_searchCCCD.TabIndex = 177;
            this.btn_searchCCCD.Transparency = false;
            this.btn_searchCCCD.Click += new System.EventHandler(this.btn_searchCCCD_Click);
            // 
            // pic_avatar2
            // 
            this.pic_avatar2.Location = new System.Drawing.Point(121, 27);
            this.pic_avatar2.Name = "pic_avatar2";
            this.pic_avatar2.Size = new System.Drawing.Size(200, 200);
            this.pic_avatar2.TabIndex = 176;
            this.pic_avatar2.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label1.Location = new System.Drawing.Point(26, 245);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 19);
            this.label1.TabIndex = 175;
            this.label1.Text = "Person ID";
            // 
            // txt_search
            // 
            this.txt_search.BackColor = System.Drawing.Color.Transparent;
            this.txt_search.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(133)))), ((int)(((byte)(200)))));
            this.txt_search.BackgroundColor = System.Drawing.Color.White;
            this.txt_search.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txt_search.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_search.Location = new System.Drawing.Point(121, 239);
            this.txt_search.Multiline = false;
            this.txt_search.Name = "txt_search";
            this.txt_search.Padding = new System.Windows.Forms.Padding(5);
            this.txt_search.Radius = 4;
            this.txt_search.Size = new System.Drawing.Size(265, 30);
            this.txt_search.TabIndex = 174;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label4.Location = new System.Drawing.Point(26, 281);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 19);
            this.label4.TabIndex = 173;
            this.label4.Text = "Họ tên";
            // 
            // txt_name2
            // 
            this.txt_name2.BackColor = System.Drawing.Color.Transparent;
            this.txt_name2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(133)))), ((int)(((byte)(200)))));
            this.txt_name2.BackgroundColor = System.Drawing.Color.White;
            this.txt_name2.Enabled = false;
            this.txt_name2.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txt_name2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_name2.Location = new System.Drawing.Point(121, 275);
            this.txt_name2.Multiline = false;
            this.txt_name2.Name = "txt_name2";
            this.txt_name2.Padding = new System.Windows.Forms.Padding(5);
            this.txt_name2.Radius = 4;
            this.txt_name2.Size = new System.Drawing.Size(265, 30);
            this.txt_name2.TabIndex = 171;
            // 
            // FormMergePerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(240)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(954, 427);
            this.Controls.Add(this.colorGroupBox2);
            this.Controls.Add(this.colorGroupBox1);
            this.Controls.Add(this.btn_merge);
            this.Name = "FormMergePerson";
            this.Text = "Cập nhật thông tin";
            this.Load += new System.EventHandler(this.FormMergePerson_Load);
            this.colorGroupBox1.ResumeLayout(false);
            this.colorGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_avatar1)).EndInit();
            this.colorGroupBox2.ResumeLayout(false);
            this.colorGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_avatar2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
