/*
 * Shows the non-deleted people from the SQLite Person table in a virtual-mode grid, filtered by a
 * search keyword and by the groups ticked in a multi-select box. LoadPersons builds the query,
 * fills the parallel lists _persons and _rows, and sets the grid's row count; the grid then pulls
 * each cell through CellValueNeeded, which loads avatar thumbnails on demand into a cache keyed by
 * row position. The sort order and the chosen group indices are kept in the registry between runs.
 * Clicking a row picks _person, which the edit, merge and delete actions act on; each action
 * reloads the list afterwards.
 */
using FaceAccess;
using OpenCV;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Checkin;
using RalbeLix.Controls;
using WelsaTro;

namespace FaceAccessUI
{
    public partial class FormPerson : Form
    {
        /// <summary>
        /// Created on the first GetInstance call and reused by every later call.
        /// </summary>
        private static FormPerson m_instance;
        /// <summary>
        /// _persons and _rows are index-aligned: entry i of each describes grid row i, so any
        /// reorder must be applied to both.
        /// </summary>
        private List<Person> _persons = new List<Person>();
        private List<PersonGroup> _personGroups = new List<PersonGroup>();
        private Person _person;
        private string _sort = "asc";
        private bool _inited;
        /// <summary>
        /// Thumbnails keyed by grid row index, not by person, so the cache must be emptied whenever
        /// row order changes; LoadPersons and the sort handler dispose and clear it.
        /// </summary>
        private Dictionary<int, Bitmap> _imageCaches = new Dictionary<int, Bitmap>();
        private List<PersonRow> _rows = new List<PersonRow>();

        public FormPerson()
        {
            InitializeComponent();
        }
        public static FormPerson GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new FormPerson();
            }
            return m_instance;
        }
        private void FormPerson_Load(object sender, EventArgs e)
        {
            _sort = TGMTregistry.GetInstance().ReadString("person_sort", "asc");
            if (_sort == "asc")
            {
                rd_asc.Checked = true;
            }
            else
            {
                rd_desc.Checked = true;
            }
            TGMTform.SetDoubleBuffer(dataGridView1);
            dataGridView1.VirtualMode = true;
            dataGridView1.AutoGenerateColumns = false;
            // Groups must load first: LoadPersons maps cb_group's selected indices to entries of
            // _personGroups.
            LoadPersonGroup();
            LoadPersons();
            _inited = true;
        }
        private void cb_group_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices are stored comma-joined, e.g. items 0 and 2 become "0,2", which
            // LoadPersonGroup parses back on the next load.
            string serial = String.Join(",", cb_group.SelectedIndices);
            TGMTregistry.GetInstance().SaveValue("selectedIndices", serial);
            LoadPersons();
        }
        /// <summary>
        /// Linear scan of the loaded groups; gives an empty string for an id that has no loaded
        /// group.
        /// </summary>
        private string FindGroup(int group_id)
        {
            for (int i = 0; i < _personGroups.Count; i++)
            {
                if (_personGroups[i].id == group_id)
                {
                    return _personGroups[i].name;
                }
            }
            return "";
        }
        public void LoadPersons()
        {
            btn_export.Enabled = false;
            dataGridView1.Rows.Clear();
            _persons.Clear();
            _rows.Clear();
            foreach (Bitmap thumb in _imageCaches.Values)
                thumb.Dispose();
            _imageCaches.Clear();
            string sql = String.Format("select * from Person where isDeleted='0'");
            if (txt_search.Text != "")
            {
                // Doubling single quotes keeps a keyword such as O'Neil inside its SQL string
                // literal.
                string keyword = txt_search.Text.Replace("'", "''");
                sql += " and (CCCD like '%" + keyword + "%' or CMND like '%" + keyword + "%' or fullNameAscii like '%" + TGMTutil.RemoveVNaccent(keyword) + "%'or phone like '%" + keyword + "%'or personID like '%" + keyword + "%')";
            }
            List<int> groups = cb_group.SelectedIndices;
            if (groups.Count > 0)
            {
                // Builds one OR clause over the ticked groups. Example: ticking index 0 (the
                // placeholder, id -1) and a group with id 5 appends " and (personGroup_id is null
                // or personGroup_id=-1 or personGroup_id='5')".
                for (int i = 0; i < groups.Count; i++)
                {
                    PersonGroup group = _personGroups[groups[i]];
                    if (i == 0)
                        sql += " and (";
                    else
                        sql += " or ";
                    if (group.id == -1)
                        sql += "personGroup_id is null or personGroup_id=-1";
                    else
                        sql += "personGroup_id='" + group.id.ToString() + "'";
                    if (i == groups.Count - 1)
                    {
                        sql += ")";
                    }
                }
            }
            DataSet ds = TGMTsqlite.GetInstance().LoadData(sql);
            // A failed query returns here with the export button still disabled and the count
            // label unchanged.
            if (ds == null) return;
            DataTable dt = ds.Tables[0];
            lbl_count.Text = dt.Rows.Count.ToString();
            if (dt.Rows.Count == 0)
                return;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                Person person = new Person(row);
                if (row["personGroup_id"] != null && row["personGroup_id"] != DBNull.Value)
                {
                    person.personGroup_id = int.Parse(row["personGroup_id"].ToString());
                    person.personGroup = FindGroup(person.personGroup_id);
                }
                _persons.Add(person);
                // The row number i + 1 is set before any reversal, so in descending mode three
                // rows show 3, 2, 1 from the top. Values holds one entry per grid column in column
                // order; the avatar slot is an empty placeholder because column 1 is served by
                // LoadThumb.
                _rows.Add(new PersonRow
                {
                    Values = new object[] { i + 1, "", person.personID, person.fullName, person.birthday.ToString("dd/MM/yyyy"), person.CCCD, person.phone, person.count, person.personGroup },
                    ImagePath = Program.saveDir + person.avatar
                });
            }
            if (_sort == "desc")
            {
                _persons.Reverse();
                _rows.Reverse();
            }
            // Setting RowCount is what makes the virtual grid request cell values; no rows are
            // added directly.
            dataGridView1.RowCount = _persons.Count;
            btn_export.Enabled = _persons.Count > 0;
            TGMTform.UnselectDatagridview(dataGridView1);
        }
        private void btn_search_Click(object sender, EventArgs e)
        {
            LoadPersons();
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (_person == null)
            {
                MessageBox.Show("Vui lòng chọn người cần xóa");
                return;
            }
            if (MessageBox.Show("Bạn có chắc chắn muốn xóa " + _person.personID + " không?", "Xác nhận", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // On success the person's folder under saveDir is removed and embeddings are reloaded,
            // so recognition stops matching the deleted person.
            if (_person.Delete())
            {
                // _person still refers to the deleted record, so delete is disabled until another
                // row is clicked.
                btn_delete.Enabled = false;
                string sourcePath = TGMTutil.CorrectPath(Program.saveDir) + _person.personID;
                if (Directory.Exists(sourcePath))
                    Directory.Delete(sourcePath, true);
                LoadPersons();
                Program.faceaccess.LoadEmbedding();
            }
        }

        private void btn_export_Click(object sender, EventArgs e)
        {
            string filename = "danh_sach_cong_dan.xlsx";
            var excel = new TGMTexcel(filename);
            excel.AddSheet("Danh sach");
            string[] header = { "STT", "PersonID", "CCCD", "CMND", "Họ tên", "Ngày sinh", "Giới tính", "Địa chỉ", "Ngày cấp", "Số lần" };
            // Header goes in sheet row 1; person rows start at row 2.
            excel.AddRow(0, 1, header);
            if (rd_asc.Checked)
            {
                for (int i = 0; i < _persons.Count; i++)
                {
                    Person person = _persons[i];
                    excel.AddRow(0, i + 2, person.ToArray());
                }
            }
            else
            {
                // Descending mode walks _persons from last to first while j counts sheet rows
                // upward from 2.
                int j = 2;
                for (int i = _persons.Count - 1; i >= 0; i--)
                {
                    Person person = _persons[i];
                    excel.AddRow(0, j, person.ToArray());
                    j++;
                }
            }
            for (int i = 1; i <= header.Length; i++)
            {
                excel.SetAutoFitContent(0, i);
                excel.SetFormat(0, 1, i, Color.White, Color.Black, true);
            }
            // Frames rows 1 to count + 1 and all header columns, e.g. 5 people give rows 1 to 6
            // across columns 1 to 10.
            excel.DrawTable(0, 1, 1, _persons.Count + 1, header.Length);
            try
            {
                excel.Save();
                DialogResult result = MessageBox.Show("Bạn có muốn mở file excel?", "Save thành công", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start(filename);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Có thể file excel đang mở, vui lòng kiểm tra lại", "Save file thất bại", MessageBoxButtons.OK);
            }
        }

        private void txt_search_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                LoadPersons();
            }
        }

        private void LoadPersonGroup()
        {
            cb_group.Items.Clear();
            _personGroups.Clear();
            // The placeholder with id -1 sits at index 0 so each combo item index equals its index
            // in _personGroups; LoadPersons turns id -1 into a test for a null or -1 group.
            _personGroups.Add(new PersonGroup(-1, "Chưa có nhóm", false));
            cb_group.Items.Add("Chưa có nhóm");
            string sql = String.Format("select * from PersonGroup where isDeleted='false'");
            DataSet ds = TGMTsqlite.GetInstance().LoadData(sql);
            if (ds == null) return;
            DataTable dt = ds.Tables[0];
            // Returning here also skips restoring the saved selection when the table is empty.
            if (dt.Rows.Count == 0)
                return;
            foreach (DataRow row in dt.Rows)
            {
                PersonGroup pg = new PersonGroup
                {
                    id = int.Parse(row["id"].ToString()),
                    name = row["name"].ToString()
                };
                _personGroups.Add(pg);
                cb_group.Items.Add(pg.name);
            }
            string indices = TGMTregistry.GetInstance().ReadString("selectedIndices", "");
            if (!String.IsNullOrEmpty(indices))
            {
                var array = indices.Split(',');
                int[] arr = new int[array.Length];
                for (int i = 0; i < array.Length; i++)
                {
                    // int.Parse throws FormatException if the stored string holds anything other
                    // than comma-separated integers.
                    arr[i] = int.Parse(array[i]);
                }
                cb_group.SelectedIndices = arr.ToList();
            }
            else cb_group.SelectAll();
        }

        private void btn_addPerson_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "Image files|*.jpg;*.jpeg;*.png;*.bmp;*.webp";
            if (op.ShowDialog() != DialogResult.OK)
                return;
            string fileName = op.FileName;
            Bitmap image = ImgCodec.imread(fileName);
            if (image == null)
            {
                FormMain.GetInstance().PrintError("Không đọc được ảnh: " + fileName);
                FormMain.GetInstance().StopProgressbar();
                return;
            }
            image = TGMTimage.CorrectOrientation(image);
            // A match whose percent reaches Program.percent counts as an existing person and stops
            // the add.
            var rec = Program.faceaccess.Recognize(image);
            if (rec.percent >= Program.percent)
            {
                Person p = PersonMgr.FindPerson(rec.personID);
                MessageBox.Show($"Người này đã có trong hệ thống với mã: {rec.personID} {p.fullName}", "Người này đã tồn tại", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                image.Dispose();
                return;
            }
            // The bitmap is disposed right after the dialog call, so the popup must finish with
            // the image before ShowDialog returns.
            ShowPopupPerson(null, image);
            image.Dispose();
        }
        private void ShowPopupPerson(Person person, Bitmap image = null)
        {
            PopupPerson dlg = new PopupPerson();
            // Reloading on close picks up whatever the popup saved.
            dlg.FormClosed += PopupPerson_FormClosed;
            dlg.ShowDialog(person, image);
        }
        private void PopupPerson_FormClosed(object sender, FormClosedEventArgs e)
        {
            LoadPersons();
        }

        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo info = dataGridView1.HitTest(e.X, e.Y);
            // Action buttons are enabled only when a cell is hit; clicking blank space or a header
            // clears the selection and disables them.
            if (info.Type == DataGridViewHitTestType.Cell)
            {
                btn_edit.Enabled = true;
                btn_delete.Enabled = true;
                btn_merge.Enabled = true;
            }
            else
            {
                TGMTform.UnselectDatagridview(dataGridView1);
                btn_edit.Enabled = false;
                btn_delete.Enabled = false;
                btn_merge.Enabled = false;
            }
            // Header rows report index -1; the bounds check keeps _person unchanged on such
            // clicks.
            if (info.RowIndex < 0 || info.RowIndex >= _persons.Count)
            {
                return;
            }
            _person = _persons[info.RowIndex];
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a column header reports row -1 and is ignored.
            if (e.RowIndex < 0 || e.RowIndex >= _persons.Count)
            {
                return;
            }
            _person = _persons[e.RowIndex];
            ShowPopupPerson(_person);
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void rd_desc_CheckedChanged(object sender, EventArgs e)
        {
            // Only rd_desc is wired to this handler; the new order is read from rd_asc so either
            // button's change is handled the same way.
            string sort = rd_asc.Checked ? "asc" : "desc";
            if (sort != _sort)
            {
                _sort = sort;
                // Reversing both lists in place reorders the grid without a new query; thumbnails
                // are dropped because their row-index keys no longer match.
                _persons.Reverse();
                _rows.Reverse();
                foreach (Bitmap thumb in _imageCaches.Values)
                    thumb.Dispose();
                _imageCaches.Clear();
                dataGridView1.Refresh();
            }
            TGMTregistry.GetInstance().SaveValue("person_sort", _sort);
        }

        private void btn_edit_Click(object sender, EventArgs e)
        {
            if (_person == null)
            {
                MessageBox.Show("Vui lòng chọn người cần sửa thông tin");
                return;
            }
            // Uses the shared PopupPerson instance; the list reloads after the dialog returns.
            PopupPerson.GetInstance().ShowDialog(_person, null);
            LoadPersons();
        }

        private void btn_merge_Click(object sender, EventArgs e)
        {
            if (_person == null)
            {
                MessageBox.Show("Vui lòng chọn người cần gộp");
                return;
            }
            PopupMergePerson.GetInstance().ShowDialog(_person);
            LoadPersons();
        }

        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _persons.Count)
            {
                return;
            }
            var person = _persons[e.RowIndex];
            var row = _rows[e.RowIndex];
            // Column 1 is the avatar image column; every other column comes from the row's Values
            // array by column index, so grid columns and Values must stay in the same order.
            if (e.ColumnIndex == 1)
            {
                e.Value = LoadThumb(_imageCaches, e.RowIndex, Program.saveDir + person.avatar);
                return;
            }
            e.Value = row.Values[e.ColumnIndex];
        }
        /// <summary>
        /// Returns the cached thumbnail for a row, or reads the file, shrinks it to 100 pixels high
        /// to match the 100-pixel row template, caches and returns it.
        /// </summary>
        Bitmap LoadThumb(Dictionary<int, Bitmap> imageList, int rowIndex, string imagePath)
        {
            if (imageList.ContainsKey(rowIndex))
            {
                return imageList[rowIndex];
            }
            // A missing file yields null, which leaves the image cell empty; nothing is cached, so
            // the file is checked again on the next repaint.
            if (!File.Exists(imagePath))
                return null;
            try
            {
                var tmp = Image.FromFile(imagePath);
                var bm = (Bitmap)TGMTimage.ResizeImageByHeight(tmp, 100);
                // The full-size image is disposed once resized; only the thumbnail stays in the
                // cache.
                tmp.Dispose();
                imageList[rowIndex] = bm;
                return bm;
            }
            catch
            {
                // Unreadable files also give null and are not cached.
                return null;
            }
        }
    }
}
