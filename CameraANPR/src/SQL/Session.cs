/*
 * Maps rows of a SQLite Session table to Session objects and back, and turns them into grid rows
 * or spreadsheet rows. A Session is either built from a DataRow or created fresh with the current
 * time, and is written with Insert or Update as SQL text whose strings go through EscapeSql.
 * SessionMgr keeps one shared static list, Sessions, which LoadSessions refills from a filtered
 * query and which ExportExcel reads right after calling LoadSessions. The lookup methods return
 * one Session or null, and show a message box when more than one row matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelsaTro;
using UI = RalbeLix.UI;

namespace CameraANPR.SQL
{
    /// <summary>
    /// One recognised plate record; DisplayName sets grid column headers, and Browsable(false)
    /// hides a property from property-bound grids.
    /// </summary>
    public class Session
    {
        [DisplayName("ID")]
        public string id { get; set; }
        [DisplayName("Biển số")]
        public string Text { get; set; }
        [Browsable(false)]
        public string Alphanumeric { get; set; }
        [DisplayName("Giờ vào")]
        public DateTime CheckinTime { get; set; }
        [Browsable(false)]
        public string ImagePlatePath { get; set; }
        public string ImageFramePath { get; set; }
        public string ImageTruckPath { get; set; }
        public float Score { get; set; }
        public string CameraID { get; set; }
        public string ProductName { get; set; }
        [Browsable(false)]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Stamps the check-in with the local clock; id stays null because it is only filled from a
        /// DataRow.
        /// </summary>
        public Session()
        {
            CheckinTime = DateTime.Now;
            IsDeleted = false;
        }

        /// <summary>
        /// Reads each column by name, so a missing column throws; CheckinTime and Score are parsed
        /// with the current culture, and IsDeleted is set to false whatever the row holds.
        /// </summary>
        public Session(DataRow row)
        {
            id = row["id"].ToString();
            Text = row["Text"].ToString();
            Alphanumeric = row["Alphanumeric"].ToString();
            CheckinTime = DateTime.Parse(row["CheckinTime"].ToString());
            ImagePlatePath = row["ImagePlatePath"].ToString();
            ImageFramePath = row["ImageFramePath"].ToString();
            ImageTruckPath = row["ImageTruckPath"].ToString();
            Score = float.Parse(row["Score"].ToString());
            CameraID = row["CameraID"].ToString();
            ProductName = row["ProductName"].ToString();
            IsDeleted = false;
        }

        /// <summary>
        /// Null passes through as null; otherwise a value such as a'b' becomes a''b''.
        /// </summary>
        internal static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// id is not in the column list, so the object's id is left as it was; returns true when at
        /// least one row was affected.
        /// </summary>
        public bool Insert()
        {
            // Values are spliced into the SQL text, so every string passes through EscapeSql,
            // which doubles single quotes so a plate like O'1 stays inside its literal. Score is
            // formatted with the invariant culture, so it is stored with a decimal point.
            string sql = string.Format("INSERT INTO Session(Text, Alphanumeric, CheckinTime, ImagePlatePath, ImageFramePath, ImageTruckPath, Score, CameraID, ProductName) VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}')",
                    EscapeSql(Text), EscapeSql(Alphanumeric), CheckinTime.ToString("yyyy-MM-dd HH:mm:ss"), EscapeSql(ImagePlatePath), EscapeSql(ImageFramePath), EscapeSql(ImageTruckPath), Score.ToString(CultureInfo.InvariantCulture), EscapeSql(CameraID), EscapeSql(ProductName));
            return TGMTsqlite.GetInstance().ExecuteNonQuery(sql) > 0;
        }
        /// <summary>
        /// Rows are matched on id only, so a Session with an unknown id updates nothing and returns
        /// false; IsDeleted is not written.
        /// </summary>
        public bool Update()
        {
            string sql = string.Format("UPDATE Session set Text='{0}',Alphanumeric='{1}',CheckinTime='{2}', ImagePlatePath='{3}', ImageFramePath='{4}', ImageTruckPath='{5}', Score='{6}', CameraID='{7}', ProductName='{8}' where id='{9}'",
                    EscapeSql(Text), EscapeSql(Alphanumeric), CheckinTime.ToString("yyyy-MM-dd HH:mm:ss"), EscapeSql(ImagePlatePath), EscapeSql(ImageFramePath), EscapeSql(ImageTruckPath), Score.ToString(CultureInfo.InvariantCulture), EscapeSql(CameraID), EscapeSql(ProductName), EscapeSql(id));
            return TGMTsqlite.GetInstance().ExecuteNonQuery(sql) > 0;
        }
        /// <summary>
        /// Adds six text cells in a fixed order (id, plate, alphanumeric, time, score, camera), so
        /// the target grid's columns must follow that order.
        /// </summary>
        public DataGridViewRow ToDataGridViewRow(bool showImage)
        {
            DataGridViewRow dtRow = new DataGridViewRow();
            dtRow.Cells.Add(new DataGridViewTextBoxCell { Value = id });
            dtRow.Cells.Add(new DataGridViewTextBoxCell { Value = Text });
            dtRow.Cells.Add(new DataGridViewTextBoxCell { Value = Alphanumeric });
            dtRow.Cells.Add(new DataGridViewTextBoxCell { Value = CheckinTime.ToString("HH:mm:ss dd/MM/yyyy") });
            dtRow.Cells.Add(new DataGridViewTextBoxCell { Value = Score });
            dtRow.Cells.Add(new DataGridViewTextBoxCell { Value = CameraID });
            if (showImage)
            {
                // When the path is null or the file is missing, no seventh cell is added to the
                // row.
                if (ImagePlatePath != null && File.Exists(ImagePlatePath))
                {
                    Image image = Image.FromFile(ImagePlatePath);
                    if (image != null && image.Width > 0 && image.Height > 0)
                    {
                        // Thumbnails are scaled to 200 px wide to keep grid rows small; the file's
                        // own image is released so the file is not held open.
                        Image thumbnail = TGMTimage.ResizeImageByWidth(image, 200);
                        image.Dispose();
                        dtRow.Cells.Add(new DataGridViewImageCell { Value = thumbnail });
                    }
                }
            }
            else
            {
                dtRow.Cells.Add(new DataGridViewTextBoxCell { Value = "" });
            }
            return dtRow;
        }

        /// <summary>
        /// Yields nine strings in the same order as the export headers; index is the caller's
        /// 1-based row number, not id, and fullPath=false strips the folder only from the plate
        /// image path.
        /// </summary>
        public string[] ToArray(int index, bool fullPath = true)
        {
            return new string[]
            {
                 index.ToString(), Text, Alphanumeric, CheckinTime.ToString("HH:mm:ss dd/MM/yyyy"), Score.ToString(), CameraID,
                 fullPath ?ImagePlatePath : Path.GetFileName(ImagePlatePath), ImageFramePath, ImageTruckPath
            };
        }
    }

    /// <summary>
    /// Static helpers that query the Session table through the shared TGMTsqlite instance.
    /// </summary>
    public class SessionMgr
    {
        /// <summary>
        /// Replaced by LoadSessions and CountTotalSession, and read by ExportExcel.
        /// </summary>
        public static List<Session> Sessions;
        /// <summary>
        /// Builds the WHERE clause step by step; a DateTime whose year is 1, the default value,
        /// adds no bound for that side.
        /// </summary>
        public static bool LoadSessions(DateTime fromDate, DateTime toDate, string plate = "", float score = 0)
        {
            Sessions = new List<Session>();
            string sql = string.Format("select * from Session where IsDeleted='0'");
            if (fromDate.Year > 1)
            {
                // The time of day is cut off, so a start given as 14:30 becomes 00:00:00 of that
                // day.
                fromDate = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day);
                sql += string.Format(" and CheckinTime>= '{0}'", fromDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (toDate.Year > 1)
            {
                // The end is pushed to 23:59:59 so the whole last day is included; the comparison
                // works on text because the yyyy-MM-dd HH:mm:ss form sorts in time order.
                toDate = new DateTime(toDate.Year, toDate.Month, toDate.Day, 23, 59, 59);
                sql += string.Format(" and CheckinTime<= '{0}'", toDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (score > 0)
            {
                // A score of 0 or below adds no filter; the invariant culture writes 0.5 as 0.5.
                sql += " and Score>=" + score.ToString(CultureInfo.InvariantCulture);
            }
            if (plate != "")
            {
                // The search text is lowercased and matched as a substring anywhere in
                // Alphanumeric through LIKE '%...%'.
                plate = plate.ToLower();
                sql += string.Format(" and Alphanumeric like '%{0}%'", Session.EscapeSql(plate));
            }
            DataSet dsLoadData = TGMTsqlite.GetInstance().LoadData(sql);
            if (dsLoadData == null)
            {
                return false;
            }
            DataTable dtSessions = dsLoadData.Tables[0];
            // When no row matches, Sessions is left as a new empty list and false is returned.
            if (dtSessions.Rows.Count == 0)
            {
                return false;
            }
            foreach (DataRow row in dtSessions.Rows)
            {
                Sessions.Add(new Session(row));
            }
            return Sessions.Count > 0;
        }
        /// <summary>
        /// Loads every row, including rows marked deleted, and returns the row count; it also
        /// resets Sessions to an empty list.
        /// </summary>
        public static int CountTotalSession()
        {
            Sessions = new List<Session>();
            string sql = string.Format("select * from Session");
            DataSet dsLoadData = TGMTsqlite.GetInstance().LoadData(sql);
            if (dsLoadData == null)
            {
                return 0;
            }
            DataTable dtSessions = dsLoadData.Tables[0];
            return dtSessions.Rows.Count;
        }

        /// <summary>
        /// Returns null when the query fails, finds nothing, or finds more than one row; the match
        /// uses a fixed status text plus the escaped card ID.
        /// </summary>
        public static Session QueryByCard(string cardID)
        {
            string sql = string.Format("select * from Session where IsDeleted='0' and Status='{1}' and CardID='{2}'",
                false, "Trong bãi", Session.EscapeSql(cardID));
            DataSet dsLoadData = TGMTsqlite.GetInstance().LoadData(sql);
            if (dsLoadData == null)
            {
                return null;
            }
            DataTable dtSessions = dsLoadData.Tables[0];
            if (dtSessions.Rows.Count == 0)
            {
                return null;
            }
            // More than one match is shown to the user and then treated like no match, so callers
            // cannot tell the two cases apart from the return value.
            if (dtSessions.Rows.Count > 1)
            {
                UI.MsgBox.Show("Tìm thấy 2 lượt xe đang dùng thẻ " + cardID, UI.MsgBox.MsgBoxType.CLOSE_ONLY);
                return null;
            }
            return new Session(dtSessions.Rows[0]);
        }

        /// <summary>
        /// An empty plate returns null at once; otherwise the plate is converted with
        /// TGMTutil.ConvertToAlphanumeric and compared exactly, not as a substring.
        /// </summary>
        public static Session FindByPlate(string plate)
        {
            if(plate == "")
            {
                return null;
            }
            string alphanumeric = TGMTutil.ConvertToAlphanumeric(plate);
            string sql = string.Format("select * from Session where IsDeleted='0' and AlphanumericIn='{0}' and Status='{1}'", Session.EscapeSql(alphanumeric), "Trong bãi");
            DataSet dsLoadData = TGMTsqlite.GetInstance().LoadData(sql);
            if (dsLoadData == null)
            {
                return null;
            }
            DataTable dtSessions = dsLoadData.Tables[0];
            if (dtSessions.Rows.Count == 0)
            {
                return null;
            }
            if (dtSessions.Rows.Count > 1)
            {
                UI.MsgBox.Show("Tìm thấy 2 lượt xe trong bãi có cùng biển số: " + plate, UI.MsgBox.MsgBoxType.CLOSE_ONLY);
                return null;
            }
            return new Session(dtSessions.Rows[0]);
        }
        /// <summary>
        /// The file name changes only by the hour, so exports made within the same hour use the
        /// same path; returns that path, or "" after any exception.
        /// </summary>
        public static string ExportExcel( DateTime fromDate, DateTime toDate, string search = "", bool exportFullPath = true)
        {
            try
            {
                string filePath = "report/danh_sach_bien_so_" + DateTime.Now.ToString("yyyy-MM-dd-HH")+".xlsx";
                TGMTexcel excel = new TGMTexcel(filePath);
                excel.AddSheet("Danh sach");

                string[] headers = new string[] { "STT", "Biển số", "Alphanumeric", "Giờ vào", "Score", "CameraID", "Ảnh biển số", "Ảnh toàn cảnh", "Ảnh thùng xe" };
                // Headers go on row 1, so session i is written on row i+2 with the number i+1 in
                // the first column.
                excel.AddRow(0, 1, headers);
                // The search text is used as the plate filter with no score filter; the bool
                // result is ignored because an empty Sessions list just gives no data rows.
                LoadSessions(fromDate, toDate, search);
                for(int i=0;i< Sessions.Count; i++)
                {
                    Session session = Sessions[i];
                    excel.AddRow(0, i+2, session.ToArray(i+1, exportFullPath));
                }
                // Spreadsheet columns are 1-based here, running from 1 to the nine header columns.
                for (int i = 1; i <= headers.Length; i++)
                {
                    excel.SetAutoFitContent(0, i);
                    excel.SetFormat(0, 1, i, Color.White, Color.Black, true);
                }
                // The table spans row 1 to row Sessions.Count+1, so with no sessions it covers
                // only the header row.
                excel.DrawTable(0, 1, 1, Sessions.Count + 1, headers.Length);
                excel.Save();

                return filePath;
            }
            catch (Exception)
            {
                return "";
            }
        }

    }

}
