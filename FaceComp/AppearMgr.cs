/*
 * Stores and reads face-recognition appearance records in the Appear table. AppearObj holds one
 * record and is filled either from a query result row or from an Appear, and can insert itself or
 * render itself as an array of strings. AppearMgr, reached through GetInstance, inserts
 * appearances and loads a person's latest visit or list of visits. Text values go through
 * EscapeSql before being placed into SQL strings, while GetListAppear passes its value separately
 * from the query text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using WelsaTro;
using System.ComponentModel;
using FaceAccessUI;

namespace FaceComp
{
    class AppearObj
    {
        public int id { get; set; }
        public string personID { get; set; }
        [DisplayName("Họ và tên")]
        public string fullName { get; set; }
        [DisplayName("Giờ vào")]
        public DateTime timeAppear { get; set; }
        public int percent { get; set; }
        public string imagePath { get; set; }
        public int elapsed { get; set; }
        public AppearObj()
        {
        }
        /// <summary>
        /// Every column is read through ToString and parsed, so a missing column or a non-numeric
        /// id, percent or elapsed throws instead of yielding a default.
        /// </summary>
        public AppearObj(DataRow row)
        {
            this.id = int.Parse(row["id"].ToString());
            this.personID = row["personID"].ToString();
            this.fullName = row["fullName"].ToString();
            this.timeAppear = DateTime.Parse(row["timeAppear"].ToString());
            this.imagePath = row["imagePath"].ToString();
            this.percent = int.Parse(row["percent"].ToString());
            this.elapsed = int.Parse(row["elapsed"].ToString());
        }
        /// <summary>
        /// Creating this object adds one to the person's count and saves the person each time it
        /// runs. If the person is not found, a new Person with only personID is saved and fullName
        /// stays null. id, timeAppear and elapsed are left at their defaults.
        /// </summary>
        public AppearObj(Appear a)
        {
            personID = a.personID;
            Person p = PersonMgr.GetPerson(personID);
            if (p == null)
            {
                p = new Person();
                p.personID = a.personID;
            }
            else
            {
                fullName = p.fullName;
            }
            p.count++;
            p.Save();

            imagePath = a.imagePath;
            percent = a.percent;
        }
        public void Save()
        {
             // The insert takes the current clock time, not timeAppear. The fixed-width year-first
             // format keeps text ordering chronological, which the order by in GetLastAppear
             // depends on.
             string sql = string.Format("INSERT INTO Appear(personID, fullName, timeAppear, percent, imagePath, elapsed) VALUES('{0}','{1}','{2}','{3}','{4}','{5}')", AppearMgr.EscapeSql(this.personID), AppearMgr.EscapeSql(this.fullName), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.percent, AppearMgr.EscapeSql(this.imagePath), this.elapsed);
             TGMTsqlite.GetInstance().ExecuteNonQuery(sql);
        }
        /// <summary>
        /// The seven slots follow the field order. The time is shown day-first here, unlike the
        /// year-first form that is stored.
        /// </summary>
        public string[] ToArray()
        {
            string[] ret = new string[7];
            ret[0] = this.id.ToString();
            ret[1] = this.personID;
            ret[2] = this.fullName;
            ret[3] = this.timeAppear.ToString("dd/MM/yyyy HH:mm:ss");
            ret[4] = this.percent.ToString();
            ret[5] = this.imagePath;
            ret[6] = this.elapsed.ToString();
            return ret;
        }

    }
    class AppearMgr
    {
        private static AppearMgr m_instance;
        /// <summary>
        /// Creates the shared instance on first call and returns that same instance on every later
        /// call.
        /// </summary>
        public static AppearMgr GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new AppearMgr();
            }
            return m_instance;
        }

        public AppearMgr()
        {
        }

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil. A null value stays null and is
        /// then formatted as an empty string.
        /// </summary>
        internal static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// No fullName is written here. The person lookup runs only when the insert reports at
        /// least one affected row.
        /// </summary>
        public void AddAppear(string imagePath, string personID, int percent, int elapsed)
        {
            string sql = string.Format("INSERT INTO Appear(personID, timeAppear, percent, imagePath, elapsed) VALUES('{0}','{1}','{2}','{3}', '{4}')", EscapeSql(personID), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), percent, EscapeSql(imagePath), elapsed);
            if (TGMTsqlite.GetInstance().ExecuteNonQuery(sql) > 0)
            {
                PersonMgr.GetPerson(personID);
            }
        }

        /// <summary>
        /// Rows are sorted newest first, so the loop returns on the first row. An empty result or a
        /// null DataSet both give null.
        /// </summary>
        public AppearObj GetLastAppear(string personID)
        {
            string sql = string.Format("select * from Appear where personID='{0}' and isDeleted='0' order by timeAppear desc", EscapeSql(personID));
            DataSet data = TGMTsqlite.GetInstance().LoadData(sql);
            if (data == null)
            {
                return null;
            }
            DataTable tb = data.Tables[0];
            if (tb.Rows.Count == 0)
            {
                return null;
            }
            foreach (DataRow row in tb.Rows)
            {
                return new AppearObj(row);
            }
            return null;
        }

        /// <summary>
        /// The person's visits, or null when the query fails.
        /// </summary>
        public List<Appear> GetListAppear(string personID)
        {
            // Only id, personID, imagePath and percent are filled in. When there are no matching
            // rows, the result is an empty list rather than null.
            DataSet data = TGMTsqlite.GetInstance().LoadData("select * from Appear where personID=? and isDeleted='0'", personID);
            if (data == null)
            {
                return null;
            }
            return data.Tables[0].Rows.Cast<DataRow>().Select(row => new Appear
            {
                id = int.Parse(row["id"].ToString()),
                personID = row["personID"].ToString(),
                imagePath = row["imagePath"].ToString(),
                percent = int.Parse(row["percent"].ToString())
            }).ToList();
        }
    }
}
