using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Checkin;
using WelsaTro;

namespace FaceAccessUI
{
    /// <summary>
    /// A customer: one row of the Person table. A deleted person stays in the table with
    /// isDeleted '1', and every query leaves such rows out.
    /// </summary>
    public class Person
    {
        public int id;
        public string personID = "";
        public string fullName = "";
        public DateTime birthday;
        public string CCCD = "";
        public string CMND = "";
        public string gender = "";
        public string address = "";
        public DateTime issueDate;
        public string phone = "";
        /// <summary>The avatar's path relative to Program.saveDir.</summary>
        public string avatar = "";
        public int count;
        /// <summary>-1 for no group.</summary>
        public int personGroup_id = -1;
        public string personGroup = "";

        public Person()
        {
        }

        public Person(DataRow row)
        {
            int.TryParse(row["id"].ToString(), out id);
            personID = row["personID"].ToString();
            fullName = row["fullName"].ToString();
            DateTime.TryParse(row["birthday"].ToString(), out birthday);
            CCCD = row["CCCD"].ToString();
            CMND = row["CMND"].ToString();
            gender = row["gender"].ToString();
            address = row["address"].ToString();
            DateTime.TryParse(row["issueDate"].ToString(), out issueDate);
            phone = row["phone"].ToString();
            avatar = row["avatar"].ToString();
            int.TryParse(row["count"].ToString(), out count);
            if (!int.TryParse(row["personGroup_id"].ToString(), out personGroup_id))
            {
                personGroup_id = -1;
            }
        }

        /// <summary>
        /// An ID for a new person, from the time it is made.
        /// </summary>
        public static string NewID()
        {
            return DateTime.Now.ToString("yyMMddHHmmssfff");
        }

        /// <summary>
        /// Updates the person's row, or inserts it when the person is new. fullNameAscii keeps the
        /// name without accents for the search.
        /// </summary>
        public void Save()
        {
            object[] values = { fullName, TGMTutil.RemoveVNaccent(fullName ?? ""), birthday.ToString("yyyy-MM-dd"), CCCD, CMND, gender,
                address, issueDate.ToString("yyyy-MM-dd"), phone, avatar, count, personGroup_id < 0 ? null : (object)personGroup_id, personID };
            string update = "UPDATE Person set fullName=?, fullNameAscii=?, birthday=?, CCCD=?, CMND=?, gender=?, address=?, issueDate=?, phone=?, avatar=?, count=?, personGroup_id=? where personID=? and isDeleted='0'";
            if (TGMTsqlite.GetInstance().ExecuteNonQuery(update, values) <= 0)
            {
                TGMTsqlite.GetInstance().ExecuteNonQuery("INSERT INTO Person(fullName, fullNameAscii, birthday, CCCD, CMND, gender, address, issueDate, phone, avatar, count, personGroup_id, personID) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?)", values);
            }
        }

        public bool Delete()
        {
            return TGMTsqlite.GetInstance().ExecuteNonQuery("UPDATE Person set isDeleted='1' where personID=? and isDeleted='0'", personID) > 0;
        }

        /// <summary>
        /// The row of the customer export, in the order of its header.
        /// </summary>
        public string[] ToArray()
        {
            return new string[] { id.ToString(), personID, CCCD, CMND, fullName, birthday.ToString("dd/MM/yyyy"), gender, address,
                issueDate.ToString("dd/MM/yyyy"), count.ToString() };
        }

        /// <summary>
        /// Stores the face as the person's avatar and as a face sample, and indexes the sample so
        /// the next visit of this face is recognized.
        /// </summary>
        public void AddFace(Bitmap face)
        {
            string folder = Program.saveDir + personID + "/";
            Directory.CreateDirectory(folder);
            string sample = folder + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".jpg";
            face.Save(sample, ImageFormat.Jpeg);
            File.Copy(sample, folder + "avatar.jpg", true);
            avatar = personID + "/avatar.jpg";
            Program.faceaccess.CreateIndex(folder);
        }
    }

    public static class PersonMgr
    {
        /// <summary>
        /// The person whose personID, CCCD, CMND or phone is the keyword, or null.
        /// </summary>
        public static Person FindPerson(string keyword)
        {
            return First("select * from Person where isDeleted='0' and (personID=? or CCCD=? or CMND=? or phone=?)", keyword, keyword, keyword, keyword);
        }

        public static Person GetPerson(string personID)
        {
            return First("select * from Person where isDeleted='0' and personID=?", personID);
        }

        private static Person First(string sql, params object[] parameters)
        {
            DataSet ds = TGMTsqlite.GetInstance().LoadData(sql, parameters);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            return new Person(ds.Tables[0].Rows[0]);
        }
    }
}
