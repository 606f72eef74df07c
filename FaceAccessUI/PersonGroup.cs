namespace FaceAccessUI
{
    public class PersonGroup
    {
        public int id;
        public string name;
        public bool isDeleted;

        public PersonGroup()
        {
        }

        public PersonGroup(int id, string name, bool isDeleted)
        {
            this.id = id;
            this.name = name;
            this.isDeleted = isDeleted;
        }
    }

    /// <summary>
    /// The cells of one row of the customer grid, and the path of its thumbnail.
    /// </summary>
    public class PersonRow
    {
        public object[] Values;
        public string ImagePath;
    }
}
