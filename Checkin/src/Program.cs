using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FaceAccess;
using SOLLENEX;
using WelsaTro;

[assembly: InternalsVisibleTo("Tests")]

namespace Checkin
{
    /// <summary>
    /// The start, and the settings the screens share. FormMain_Load fills most of them from
    /// config.ini, section SECTION, in the working directory.
    /// </summary>
    public static class Program
    {
        public const string SECTION = "Checkin";
        /// <summary>Built by FormMain only when config.ini holds a secret key.</summary>
        public static FaceHub facehub;
        public static Recognizer faceaccess;
        public static string host = "http://localhost";
        public static string secretkey = "";
        public static int numDayToDelete = 0;
        public static bool enableDetect = true;
        public static bool enableBeep = true;
        public static bool waitStable = true;
        public static bool checkAngle = true;
        /// <summary>The face samples, one folder for each person.</summary>
        public static string saveDir = "data/";
        /// <summary>The similarity from which a face is taken for a known person.</summary>
        public static int percent = 80;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Init();
            Application.Run(FormMain.GetInstance());
        }

        /// <summary>
        /// Makes the database's tables where they are missing and loads the recognizer over saveDir.
        /// </summary>
        internal static void Init()
        {
            TGMTsqlite.GetInstance().ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
            faceaccess = new Recognizer(saveDir);
            faceaccess.LoadEmbedding();
        }
    }
}
