using WelsaTro;

namespace FaceAccessUI
{
    /// <summary>
    /// One visit: a row of the Appear table.
    /// </summary>
    public class Appear
    {
        public int id;
        public string personID;
        public string imagePath;
        public int percent;

        /// <summary>
        /// Saves the visit's person, image and percent; its name follows the person's.
        /// </summary>
        public void Update()
        {
            TGMTsqlite.GetInstance().ExecuteNonQuery("UPDATE Appear set personID=?, fullName=(select fullName from Person where personID=? and isDeleted='0'), imagePath=?, percent=? where id=?",
                personID, personID, imagePath, percent, id);
        }
    }
}
