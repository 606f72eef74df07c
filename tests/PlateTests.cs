/*
 * Tests the plate session store: inserting captures, filtering them by dates, plate text and
 * minimum score, counting, finding by plate, Excel export and grid rows. Every test starts from an
 * empty Session table and writes captures through Capture or raw SQL.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CameraANPR.SQL;
using OfficeOpenXml;
using Xunit;

namespace Tests
{
    public class PlateTests
    {
        public PlateTests()
        {
            TestEnv.Start();
            TestEnv.Sql("DELETE FROM Session");
        }

        private static void Capture(string plate, DateTime time, float score)
        {
            // Alphanumeric is the plate with dashes and dots removed, for example "51A-123.45"
            // becomes "51A12345".
            Assert.True(new Session { Text = plate, Alphanumeric = plate.Replace("-", "").Replace(".", ""), CheckinTime = time, Score = score, CameraID = "cam1", ImagePlatePath = "plate.jpg", ImageFramePath = "frame.jpg", ImageTruckPath = "truck.jpg" }.Insert());
        }

        [Fact]
        public void LoadSessions_FiltersByDatesPlateAndScore()
        {
            // Two captures fall today and one falls three days earlier.
            DateTime today = DateTime.Today.AddHours(10);
            Capture("51A-123.45", today, 0.9f);
            Capture("30G-999.99", today.AddDays(-3), 0.8f);
            Capture("O'1-234", today, 0.4f);

            Assert.True(SessionMgr.LoadSessions(today, today));
            Assert.Equal(2, SessionMgr.Sessions.Count);
            // Default dates are used here with a plate filter. The test expects matching to ignore
            // case ("51a" finds "51A-123.45") and to handle a single quote in the query.
            Assert.True(SessionMgr.LoadSessions(default(DateTime), default(DateTime), "51a"));
            Assert.Equal("51A-123.45", Assert.Single(SessionMgr.Sessions).Text);
            Assert.True(SessionMgr.LoadSessions(default(DateTime), default(DateTime), "o'1"));
            Assert.Equal("O'1-234", Assert.Single(SessionMgr.Sessions).Text);
            // A 0.5 minimum keeps the 0.9 and 0.8 captures and drops 0.4.
            Assert.True(SessionMgr.LoadSessions(default(DateTime), default(DateTime), "", 0.5f));
            Assert.Equal(2, SessionMgr.Sessions.Count);
            // A range with no captures returns false.
            Assert.False(SessionMgr.LoadSessions(today.AddDays(1), today.AddDays(2)));

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // vi-VN writes decimals with a comma, so a score threshold of 0.42 must still keep
            // 0.45 alongside 0.9 and 0.8, giving 3.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
            try
            {
                Capture("29B-111.11", today, 0.45f);
                Assert.True(SessionMgr.LoadSessions(default(DateTime), default(DateTime), "", 0.42f));
                Assert.Equal(3, SessionMgr.Sessions.Count);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CountTotalSession_CountsDeletedRowsToo()
        {
            Capture("51A-123.45", DateTime.Now, 0.9f);
            Capture("51A-555.55", DateTime.Now, 0.9f);
            TestEnv.Sql("UPDATE Session set IsDeleted='1' where Text='51A-555.55'");
            // The row marked deleted still counts, giving 2.
            Assert.Equal(2, SessionMgr.CountTotalSession());
        }

        [Fact]
        public void FindByPlate_FindsTheOneInTheLot_AndNothingForEmpty()
        {
            // This row is inserted with raw SQL because it needs the Status and AlphanumericIn
            // columns that Capture does not set.
            TestEnv.Sql("INSERT INTO Session(Text, Alphanumeric, AlphanumericIn, CheckinTime, Score, Status) VALUES('51A-123.45', '51A12345', '51A12345', '2026-01-02 08:00:00', 0.9, 'Trong bãi')");
            Assert.Equal("51A-123.45", SessionMgr.FindByPlate("51A-123.45").Text);
            Assert.Null(SessionMgr.FindByPlate("30G-999.99"));
            Assert.Null(SessionMgr.FindByPlate(""));
        }

        [Fact]
        public void ExportExcel_WritesAHeaderAndARowPerCapture()
        {
            Capture("51A-123.45", DateTime.Now, 0.9f);
            Capture("30G-999.99", DateTime.Now, 0.8f);

            // Both captures fall today, so a today-to-today range exports them both.
            string path = SessionMgr.ExportExcel(DateTime.Today, DateTime.Today);

            Assert.StartsWith("report/", path);
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                Assert.Equal("Biển số", sheet.Cells[1, 2].Text);
                Assert.Equal("51A-123.45", sheet.Cells[2, 2].Text);
                Assert.Equal("30G-999.99", sheet.Cells[3, 2].Text);
                // Columns 6 to 9 hold the camera and the three image paths. Row 4 is empty, so
                // there is one row per capture.
                Assert.Equal("cam1", sheet.Cells[2, 6].Text);
                Assert.Equal("plate.jpg", sheet.Cells[2, 7].Text);
                Assert.Equal("frame.jpg", sheet.Cells[2, 8].Text);
                Assert.Equal("truck.jpg", sheet.Cells[2, 9].Text);
                Assert.Equal("", sheet.Cells[4, 2].Text);
            }
        }

        [Fact]
        public void ToDataGridViewRow_AddsTheImageOnlyWhenAsked()
        {
            new Bitmap(400, 100).Save("plate.jpg", ImageFormat.Jpeg);
            var session = new Session { id = "1", Text = "51A-123.45", ImagePlatePath = "plate.jpg" };

            DataGridViewRow withImage = session.ToDataGridViewRow(true);
            Assert.Equal(7, withImage.Cells.Count);
            // Both rows have seven cells. With the image, the last cell holds the 400-wide plate
            // scaled to 200; without it, the cell holds an empty string.
            Assert.Equal(200, ((Image)withImage.Cells[6].Value).Width);

            DataGridViewRow withoutImage = session.ToDataGridViewRow(false);
            Assert.Equal(7, withoutImage.Cells.Count);
            Assert.Equal("", withoutImage.Cells[6].Value);
        }
    }
}
