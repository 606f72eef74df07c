/*
 * Tests the customer list form, the person popup and both merge screens against a real database,
 * registry and face recognizer. Each test starts from three saved people, P1 to P3, with known
 * faces, groups and phones. Forms are never shown; their load, click and grid handlers are called
 * by reflection. Modal message boxes, file dialogs and popups raised inside those handlers are
 * answered by a DialogAnswerer, which must be alive before the call that opens them. Results are
 * checked through the grid's virtual cells, the database, files under Program.saveDir and what the
 * recognizer returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Checkin;
using FaceAccessUI;
using FaceAccessUI.UC;
using FaceComp;
using OfficeOpenXml;
using RalbeLix;
using RalbeLix.Controls;
using WelsaTro;
using Xunit;

namespace Tests
{
    public class CustomerTests
    {

        private readonly Person an;
        private readonly Person binh;
        private readonly Person cuong;

        /// <summary>
        /// Three customers with a face each: An in group VIP, Bình in none, Cường in group Thường.
        /// </summary>
        public CustomerTests()
        {
            // Clearing the tables, deleting saveDir and resetting both registry values makes each
            // test independent of what the previous one left behind. The list starts unfiltered
            // and in ascending order.
            TestEnv.Start();
            TestEnv.Sql("DELETE FROM Person; DELETE FROM Appear; DELETE FROM PersonGroup; INSERT INTO PersonGroup(id, name) VALUES(1, 'VIP'), (2, 'Thường')");
            if (Directory.Exists(Program.saveDir))
            {
                Directory.Delete(Program.saveDir, true);
            }
            TGMTregistry.GetInstance().SaveValue("selectedIndices", "");
            TGMTregistry.GetInstance().SaveValue("person_sort", "asc");
            an = MakePerson("P1", "Nguyễn Văn An", 11, 1, "0901");
            binh = MakePerson("P2", "Trần Thị Bình", 12, -1, "0902");
            cuong = MakePerson("P3", "Lê Cường", 13, 2, "0909");
        }

        private static Person MakePerson(string id, string name, int face, int group, string phone)
        {
            // Every person starts with count 1 and a CCCD built from the ID, such as "0790P1".
            var person = new Person { personID = id, fullName = name, personGroup_id = group, phone = phone, CCCD = "0790" + id, count = 1 };
            // TestEnv.Face gives the same picture for the same seed, so later Recognize calls on
            // Face(11) can be expected to return whoever now owns P1's face.
            person.AddFace(TestEnv.Face(face));
            person.Save();
            return person;
        }

        private static FormPerson OpenList()
        {
            var form = new FormPerson();
            // The form is never shown, so its Load handler is called by hand to fill the list and
            // grid.
            TestEnv.Call(form, "FormPerson_Load", form, EventArgs.Empty);
            return form;
        }

        private static object Cell(FormPerson form, int row, int column)
        {
            // The constructor takes the column first and the row second. The CellValueNeeded
            // handler fills e.Value, which is how these tests read a virtual grid cell.
            var e = new DataGridViewCellValueEventArgs(column, row);
            TestEnv.Call(form, "dataGridView1_CellValueNeeded", form, e);
            return e.Value;
        }

        private static List<string> ListedIDs(FormPerson form)
        {
            // Column 2 holds the person ID, so reading it for every row gives the listed order,
            // for example P1, P2, P3.
            int rows = TestEnv.Get<DataGridView>(form, "dataGridView1").RowCount;
            return Enumerable.Range(0, rows).Select(i => (string)Cell(form, i, 2)).ToList();
        }

        private static void Choose(FormPerson form, string personID)
        {
            // This sets the form's current selection without clicking the grid. Single throws
            // unless exactly one loaded person has the ID.
            TestEnv.Set(form, "_person", TestEnv.Get<List<Person>>(form, "_persons").Single(p => p.personID == personID));
        }

        private static int Count(string sql)
        {
            return TGMTsqlite.GetInstance().LoadData(sql).Tables[0].Rows.Count;
        }

        [Fact]
        public void List_ShowsThumbnails_AndSearchAndGroupNarrowIt()
        {
            FormPerson form = OpenList();
            Assert.Equal(new List<string> { "P1", "P2", "P3" }, ListedIDs(form));
            // Column 1 is the thumbnail, expected scaled to 100 pixels high. Column 8 shows the
            // group name, VIP for P1's group 1.
            Assert.Equal(100, Assert.IsType<Bitmap>(Cell(form, 0, 1)).Height);
            Assert.Equal("VIP", Cell(form, 0, 8));

            var search = TestEnv.Get<RoundedTextBox>(form, "txt_search");
            // The unaccented lowercase query is expected to match P1's accented name.
            search.Text = "nguyen van";
            TestEnv.Call(form, "btn_search_Click", form, EventArgs.Empty);
            Assert.Equal(new List<string> { "P1" }, ListedIDs(form));
            search.Text = "0909";
            // Pressing Enter in the box searches just like the button; 0909 is P3's phone.
            TestEnv.Call(form, "txt_search_KeyUp", search, new KeyEventArgs(Keys.Enter));
            Assert.Equal(new List<string> { "P3" }, ListedIDs(form));

            search.Text = "";
            var groups = TestEnv.Get<MultiSelectBox>(form, "cb_group");
            // Indices 0 and 2 are expected to keep P2 (group -1) and P3 (group 2) and drop P1
            // (group 1). The choice is stored in the registry as "0,2".
            groups.SelectedIndices = new List<int> { 0, 2 };
            TestEnv.Call(form, "cb_group_SelectedIndexChanged", groups, EventArgs.Empty);
            Assert.Equal(new List<string> { "P2", "P3" }, ListedIDs(form));
            Assert.Equal("0,2", TGMTregistry.GetInstance().ReadString("selectedIndices", ""));
        }

        [Fact]
        public void Sort_ReversesTheList_AndIsRemembered()
        {
            FormPerson form = OpenList();
            // Only the Checked property is set here, with no handler called, so the test expects
            // the radio's own change event to re-sort the list and save "desc".
            TestEnv.Get<Radio>(form, "rd_desc").Checked = true;
            Assert.Equal(new List<string> { "P3", "P2", "P1" }, ListedIDs(form));
            Assert.Equal("desc", TGMTregistry.GetInstance().ReadString("person_sort", ""));

            // A fresh form reads "desc" back from the registry at load.
            FormPerson reopened = OpenList();
            Assert.True(TestEnv.Get<Radio>(reopened, "rd_desc").Checked);
            Assert.Equal(new List<string> { "P3", "P2", "P1" }, ListedIDs(reopened));
        }

        [Fact]
        public void Export_WritesARowPerPerson()
        {
            FormPerson form = OpenList();
            // Any confirmation the export raises is answered No.
            using (DialogAnswerer.Answer(DialogResult.No))
            {
                TestEnv.Call(form, "btn_export_Click", form, EventArgs.Empty);
            }
            using (var package = new ExcelPackage(new FileInfo("danh_sach_cong_dan.xlsx")))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                Assert.Equal("PersonID", sheet.Cells[1, 2].Text);
                // Row 1 is the header, rows 2 to 4 hold the three IDs, and an empty row 5 shows
                // there is nothing beyond one row per person.
                Assert.Equal(new[] { "P1", "P2", "P3", "" }, new[] { 2, 3, 4, 5 }.Select(row => sheet.Cells[row, 2].Text));
                Assert.Equal("Nguyễn Văn An", sheet.Cells[2, 5].Text);
            }
        }

        [Fact]
        public void AddPerson_RefusesAKnownFace_AndSavesANewOneWithItsPhoto()
        {
            FormPerson form = OpenList();
            // Seed 11 is P1's face, so this file should be refused as already known.
            TestEnv.Face(11).Save("known.jpg", ImageFormat.Jpeg);
            using (var answerer = DialogAnswerer.OpenFile(Path.GetFullPath("known.jpg")))
            {
                TestEnv.Call(form, "btn_addPerson_Click", form, EventArgs.Empty);
                // The last dialog seen should name the existing owner, and no row is added.
                Assert.Contains("P1", DialogAnswerer.TextOf(answerer.Seen.Last()));
            }
            Assert.Equal(3, Count("select * from Person"));

            TestEnv.Face(20).Save("new.jpg", ImageFormat.Jpeg);
            // The popup gets a name and is saved. File dialogs are given new.jpg, and any other
            // dialog is answered No.
            using (new DialogAnswerer(dialog =>
            {
                if (dialog is PopupPerson popup)
                {
                    TestEnv.Get<RoundedTextBox>(popup, "txt_fullName").Text = "Phạm Dũng";
                    TestEnv.Call(popup, "btn_save_Click", popup, EventArgs.Empty);
                    return;
                }
                DialogAnswerer.PickFile(dialog, Path.GetFullPath("new.jpg"), DialogResult.No);
            }))
            {
                TestEnv.Call(form, "btn_addPerson_Click", form, EventArgs.Empty);
            }
            // The new person is the only listed ID not starting with P.
            Person added = PersonMgr.GetPerson(ListedIDs(form).Single(id => !id.StartsWith("P")));
            Assert.Equal("Phạm Dũng", added.fullName);
            Assert.True(File.Exists(Program.saveDir + added.avatar));
            // The recognizer must now map seed 20 to the new person.
            Assert.Equal(added.personID, Program.faceaccess.Recognize(TestEnv.Face(20)).personID);
        }

        [Fact]
        public void Edit_SavesTheFields()
        {
            FormPerson form = OpenList();
            // The grid's extra new row sits one past the list and opens nothing.
            TestEnv.Call(form, "dataGridView1_CellDoubleClick", form, new DataGridViewCellEventArgs(0, 3));
            // Choosing P2 lets the edit button open the popup for that person.
            Choose(form, "P2");
            using (new DialogAnswerer(dialog =>
            {
                TestEnv.Get<RoundedTextBox>(dialog, "txt_fullName").Text = "Trần Thị Bình Minh";
                TestEnv.Get<RoundedTextBox>(dialog, "txt_CMND").Text = "123456789";
                // The test expects combo index 1 to store group id 1.
                TestEnv.Get<ComboBox>(dialog, "cb_group").SelectedIndex = 1;
                TestEnv.Call(dialog, "btn_save_Click", dialog, EventArgs.Empty);
            }))
            {
                TestEnv.Call(form, "btn_edit_Click", form, EventArgs.Empty);
            }
            // Looking the person up by the new CMND value checks that the field was saved, and the
            // row count shows that editing added no row.
            Person edited = PersonMgr.FindPerson("123456789");
            Assert.Equal("P2", edited.personID);
            Assert.Equal("Trần Thị Bình Minh", edited.fullName);
            Assert.Equal(1, edited.personGroup_id);
            Assert.Equal(3, Count("select * from Person where isDeleted='0'"));
        }

        [Fact]
        public void GallerySample_DeleteRemovesItsImageAndEmbedding()
        {
            var popup = new PopupPerson();
            TestEnv.Set(popup, "m_person", an);
            // P1 was saved with one face, so the gallery holds exactly one sample.
            popup.LoadGallery();
            UCsample sample = Assert.IsType<UCsample>(Assert.Single(popup.panelGallery.Controls.Cast<Control>()));
            // Each sample image has an embedding file beside it with the same name and a .bin
            // extension.
            string bin = Path.ChangeExtension(sample.framePath, ".bin");
            Assert.True(File.Exists(bin));

            using (DialogAnswerer.Answer(DialogResult.Yes))
            {
                TestEnv.Call(sample, "btn_delete_Click", sample, EventArgs.Empty);
            }
            Assert.False(File.Exists(sample.framePath));
            Assert.False(File.Exists(bin));
            // The check is on the shared popup instance, which the sample is expected to refresh.
            Assert.Empty(PopupPerson.GetInstance().panelGallery.Controls);
            // With the only sample gone, P1's face must no longer be recognized as P1.
            Assert.NotEqual("P1", Program.faceaccess.Recognize(TestEnv.Face(11)).personID);
        }

        [Fact]
        public void Delete_RemovesThePersonAndTheirFolder()
        {
            FormPerson form = OpenList();
            Choose(form, "P3");
            using (DialogAnswerer.Answer(DialogResult.Yes))
            {
                TestEnv.Call(form, "btn_delete_Click", form, EventArgs.Empty);
            }
            Assert.Null(PersonMgr.GetPerson("P3"));
            // The person's folder under saveDir is expected to be removed, and the list to refresh
            // without P3.
            Assert.False(Directory.Exists(Program.saveDir + "P3"));
            Assert.Equal(new List<string> { "P1", "P2" }, ListedIDs(form));
        }

        [Fact]
        public void Merge_MovesFilesCountsAndVisits_AndDeletesTheSource()
        {
            // One visit for P1 whose image lies inside P1's folder, so the merge must move it and
            // rewrite its path.
            new AppearObj(new Appear { personID = "P1", percent = 90, imagePath = Program.saveDir + "P1/appear/v1.jpg" }).Save();
            var popup = new PopupMergePerson();
            TestEnv.Set(popup, "m_fromPerson", PersonMgr.GetPerson("P1"));
            // 0902 is P2's phone, so P2 becomes the merge target.
            TestEnv.Get<RoundedTextBox>(popup, "txt_search").Text = "0902";
            TestEnv.Call(popup, "btn_searchCCCD_Click", popup, EventArgs.Empty);
            Assert.True(TestEnv.Get<DefaultButton>(popup, "btn_merge").Enabled);

            using (DialogAnswerer.Answer(DialogResult.OK))
            {
                TestEnv.Call(popup, "btn_merge_Click", popup, EventArgs.Empty);
            }
            Assert.Null(PersonMgr.GetPerson("P1"));
            Assert.False(Directory.Exists(Program.saveDir + "P1"));
            Person target = PersonMgr.GetPerson("P2");
            Assert.Equal(3, target.count);
            // Two embedding files: P2's own and the one moved from P1.
            Assert.Equal(2, Directory.GetFiles(Program.saveDir + "P2", "*.bin").Length);
            Appear moved = Assert.Single(AppearMgr.GetInstance().GetListAppear("P2"));
            Assert.Equal(Program.saveDir + "P2/appear/v1.jpg", moved.imagePath);
            // P1's face now belongs to P2.
            Assert.Equal("P2", Program.faceaccess.Recognize(TestEnv.Face(11)).personID);
        }

        [Fact]
        public void MergeSearch_SaysSoWhenEmpty_RefusesTheSamePerson_AndShowsOnlyTheTargetsOwnPicture()
        {
            var popup = new PopupMergePerson();
            TestEnv.Set(popup, "m_fromPerson", PersonMgr.GetPerson("P1"));
            var search = TestEnv.Get<RoundedTextBox>(popup, "txt_search");
            var merge = TestEnv.Get<DefaultButton>(popup, "btn_merge");
            var picture = TestEnv.Get<PictureBox>(popup, "pic_avatar2");
            // Every message box inside this block is answered OK and counted in Seen.
            using (var answerer = DialogAnswerer.Answer(DialogResult.OK))
            {
                TestEnv.Call(popup, "btn_searchCCCD_Click", popup, EventArgs.Empty);
                // An empty search shows exactly one prompt and leaves merge disabled.
                Assert.Contains("Vui lòng nhập", DialogAnswerer.TextOf(Assert.Single(answerer.Seen)));
                Assert.False(merge.Enabled);

                // 0901 is P1's own phone: merging a person into themselves is refused with a
                // second message.
                search.Text = "0901";
                TestEnv.Call(popup, "btn_searchCCCD_Click", popup, EventArgs.Empty);
                Assert.Equal(2, answerer.Seen.Count);
                Assert.False(merge.Enabled);
            }

            // From here on no answerer is live, so these searches are expected to raise no dialog.
            search.Text = "0902";
            TestEnv.Call(popup, "btn_searchCCCD_Click", popup, EventArgs.Empty);
            Assert.NotNull(picture.Image);
            // With P3's avatar gone, the picture must be cleared rather than keep P2's.
            File.Delete(Program.saveDir + "P3/avatar.jpg");
            search.Text = "0909";
            TestEnv.Call(popup, "btn_searchCCCD_Click", popup, EventArgs.Empty);
            Assert.True(merge.Enabled);
            Assert.Null(picture.Image);
        }

        [Fact]
        public void FormMerge_ShowsTheSource_RefusesTheSamePerson_AndMergesOverASameNamedFileAndAMissingFolder()
        {
            var form = new FormMergePerson();
            using (DialogAnswerer.Answer(DialogResult.Cancel))
            {
                // Cancel closes the dialog, but the source's avatar is expected to be loaded
                // already.
                form.ShowDialog(PersonMgr.GetPerson("P1"));
            }
            Assert.NotNull(TestEnv.Get<PictureBox>(form, "pic_avatar1").Image);
            var search = TestEnv.Get<RoundedTextBox>(form, "txt_search");
            var merge = TestEnv.Get<DefaultButton>(form, "btn_merge");
            using (DialogAnswerer.Answer(DialogResult.OK))
            {
                search.Text = "0901";
                TestEnv.Call(form, "btn_searchCCCD_Click", form, EventArgs.Empty);
                Assert.False(merge.Enabled);
                search.Text = "0902";
                TestEnv.Call(form, "btn_searchCCCD_Click", form, EventArgs.Empty);
                Assert.True(merge.Enabled);
                // Both have an avatar.jpg.
                TestEnv.Call(form, "MergePerson");

                // The second merge runs with the source folder missing; the test expects it to
                // still remove P3 and add nothing to P2's embedding files.
                Directory.Delete(Program.saveDir + "P3", true);
                TestEnv.Set(form, "m_fromPerson", PersonMgr.GetPerson("P3"));
                TestEnv.Call(form, "MergePerson");
            }
            Assert.Null(PersonMgr.GetPerson("P1"));
            Assert.Null(PersonMgr.GetPerson("P3"));
            Assert.Equal(3, PersonMgr.GetPerson("P2").count);
            Assert.Equal(2, Directory.GetFiles(Program.saveDir + "P2", "*.bin").Length);
        }
    }
}
