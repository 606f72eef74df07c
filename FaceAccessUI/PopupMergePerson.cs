/*
 * Merges one person record into another in a modal dialog. The caller passes the source person to
 * ShowDialog(Person), and the user looks up the target by keyword. The two Person fields carry
 * state from the search to the merge. btn_merge stays disabled until a search finds a target whose
 * ID differs from the source's, so MergePerson runs only with both fields set. The merge moves the
 * source's files and appearance records to the target, adds the counts together and deletes the
 * source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Checkin;
using FaceComp;

using RalbeLix;
using WelsaTro;

namespace FaceAccessUI
{
  public partial class PopupMergePerson : Form
  {
    /// <summary>
    /// GetInstance creates this on its first call and returns the same form on later calls. The
    /// public constructor still allows separate instances.
    /// </summary>
    private static PopupMergePerson m_instance;

    public PopupMergePerson()
    {
      InitializeComponent();
    }

    public static PopupMergePerson GetInstance()
    {
      if(m_instance == null)
      {
        m_instance = new PopupMergePerson();
      }
      return m_instance;
    }

    Person m_fromPerson;
    Person m_toPerson;

    private void PopupMergePerson_Load(object sender, EventArgs e)
    {
    }

    internal void ShowDialog(Person person)
    {
      // The target side is reset before each showing, so a target left from an earlier dialog
      // cannot be merged.
      pic_avatar2.Image = null;
      txt_search.Text = "";
      txt_name2.Text = "";
      btn_merge.Enabled = false;

      m_fromPerson = person;
      txt_id1.Text = m_fromPerson.personID;
      txt_name1.Text = m_fromPerson.fullName;
      string pathAvatar = Program.saveDir + m_fromPerson.personID + "/avatar.jpg";
      // The earlier person's picture is cleared and released, so a person without an avatar
      // shows none.
      Image shown = pic_avatar1.Image;
      pic_avatar1.Image = null;
      shown?.Dispose();
      if (File.Exists(pathAvatar))
      {
        // Only the resized copy is kept. The full-size bitmap is disposed once it has been copied.
        var bmpOrg = TGMTimage.LoadBitmapWithoutLock(pathAvatar);
        pic_avatar1.Image = TGMTimage.ResizeBitmap(bmpOrg, pic_avatar1.Width, pic_avatar1.Height);
        bmpOrg.Dispose();
      }

      this.ShowDialog();
    }

    private void txt_search_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        SearchPerson();
      }
    }

    private void btn_searchCCCD_Click(object sender, EventArgs e)
    {
      SearchPerson();
    }
    private void btn_merge_Click(object sender, EventArgs e)
    {
      MergePerson();
      this.Close();
    }

    private void SearchPerson()
    {
      string keyword = txt_search.Text.Trim();
      if(string.IsNullOrEmpty(keyword))
      {
        MessageBox.Show("Vui lòng nhập thông tin để tìm kiếm");
        return;
      }

      // A failed lookup overwrites m_toPerson with null and disables btn_merge, so an earlier
      // match cannot be merged by mistake.
      m_toPerson = PersonMgr.FindPerson(keyword);
      if (m_toPerson == null)
      {
        btn_merge.Enabled = false;
        MessageBox.Show("Không tìm thấy người này trong hệ thống");
        return;
      }
      if (m_toPerson.personID == m_fromPerson.personID)
      {
        btn_merge.Enabled = false;
        MessageBox.Show("Không thể gộp một người vào chính người đó");
        return;
      }

      // The search box is given the found ID in place of the typed keyword.
      txt_search.Text = m_toPerson.personID;
      txt_name2.Text = m_toPerson.fullName;

      string pathAvatar = Program.saveDir + m_toPerson.personID + "/avatar.jpg";
      Image shown = pic_avatar2.Image;
      pic_avatar2.Image = null;
      shown?.Dispose();
      if (File.Exists(pathAvatar))
      {
        var bmpOrg = TGMTimage.LoadBitmapWithoutLock(pathAvatar);
        pic_avatar2.Image = TGMTimage.ResizeBitmap(bmpOrg, pic_avatar2.Width, pic_avatar2.Height);
        bmpOrg.Dispose();
      }

      btn_merge.Enabled = true;
    }

    private void MergePerson()
    {
      // The trailing slash matters because Substring(pathFrom.Length) strips it. For example,
      // "<dir>A/appear/x.jpg" becomes "appear/x.jpg", which is then placed under pathTo.
      string pathFrom = Program.saveDir + m_fromPerson.personID + "/";
      string pathTo = Program.saveDir + m_toPerson.personID + "/";
      // File.Move does not create folders, and only the appear subfolder is created here.
      if (!Directory.Exists(pathTo + "appear"))
      {
        Directory.CreateDirectory(pathTo + "appear");
      }

      // A source person without a folder has no files to move.
      var ls = Directory.Exists(pathFrom) ? Directory.GetFiles(pathFrom, "*.*", SearchOption.AllDirectories) : new string[0];
      foreach (string filePath in ls)
      {
        // Only the source folder at the start of the path is swapped for the target's, so an ID
        // that also appears in a file name is left there.
        string new_filePath = pathTo + filePath.Substring(pathFrom.Length);
        // A file at the same relative path is replaced. For example, the source's avatar.jpg
        // overwrites the target's.
        if (File.Exists(new_filePath))
        {
          File.Delete(new_filePath);
        }
        File.Move(filePath, new_filePath);
      }

      // GetFiles without AllDirectories checks only the top level. The recursive delete then
      // removes the emptied subfolders.
      if (Directory.Exists(pathFrom) && Directory.GetFiles(pathFrom).Length == 0)
      {
        Directory.Delete(pathFrom, true);
      }

      // The counts are added together, so 3 merged into 5 gives 8.
      m_toPerson.count += m_fromPerson.count;
      m_toPerson.Save();
      List<Appear> ls_appear = AppearMgr.GetInstance().GetListAppear(m_fromPerson.personID);
      if (ls_appear != null)
      {
        foreach (Appear appear in ls_appear)
        {
          appear.personID = m_toPerson.personID;
          // Image paths under the source folder are rewritten the same way as the moved files.
          // Other paths stay unchanged.
          appear.imagePath = appear.imagePath.StartsWith(pathFrom) ? pathTo + appear.imagePath.Substring(pathFrom.Length) : appear.imagePath;
          appear.Update();
        }
      }

      m_fromPerson.Delete();
      // Embeddings are reloaded only after the source record is deleted.
      Program.faceaccess.LoadEmbedding();

      MessageBox.Show("Gộp " + m_fromPerson.personID + " vào " + m_toPerson.personID + " thành công", "Thành công", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
  }
}
