/*
 * Tests the shared helpers one at a time: INI read and write, plate and accent text conversion,
 * EXIF orientation correction, the SQLite wrapper, the Excel writer and a form POST. Each test
 * works on files in the run's working directory or on a local HTTP listener, and checks its
 * results by reading them back independently.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Linq;
using System.Threading.Tasks;
using OfficeOpenXml;
using WelsaTro;
using Xunit;

namespace Tests
{
    public class UtilityTests
    {
        public UtilityTests()
        {
            TestEnv.Start();
        }

        [Fact]
        public void Ini_RoundTripsThroughTheFile()
        {
            var ini = new TGMTini();
            ini.LoadConfig("round.ini");
            // Values go to two sections so reads can show that sections are kept apart.
            ini.SaveValue("enableBeep", false, "A");
            ini.SaveValue("delete_after_n_day", 7, "A");
            ini.SaveValue("server", "http://127.0.0.1", "B");

            var read = new TGMTini();
            read.LoadConfig("round.ini");
            Assert.False(read.ReadBool("enableBeep", true, "A"));
            Assert.Equal(7, read.ReadInt("delete_after_n_day", 0, "A"));
            Assert.Equal("http://127.0.0.1", read.ReadString("server", "", "B"));
            // The key exists only in section A, so reading it from B gives the default 5.
            Assert.Equal(5, read.ReadInt("delete_after_n_day", 5, "B"));
            Assert.Equal("x", read.ReadString("missing", "x", "A"));
        }

        [Fact]
        public void Text_PlatesToAlphanumeric_NamesWithoutAccents()
        {
            Assert.Equal("51A12345", TGMTutil.ConvertToAlphanumeric("51A-123.45"));
            // Spaces are removed along with dashes and dots.
            Assert.Equal("30G99999", TGMTutil.ConvertToAlphanumeric("30G - 999.99"));
            Assert.Equal("Nguyen Van Duc", TGMTutil.RemoveVNaccent("Nguyễn Văn Đức"));
            // Accents are dropped but case is kept, and Đ becomes D.
            Assert.Equal("tran thi hong nhung", TGMTutil.RemoveVNaccent("trần thị hồng nhung"));
        }

        [Fact]
        public void CorrectOrientation_TurnsAnImageTaggedSixAQuarter()
        {
            // A JPEG with an EXIF segment whose one entry is the orientation tag, set to 6.
            var jpeg = new MemoryStream();
            new Bitmap(40, 20).Save(jpeg, ImageFormat.Jpeg);
            byte[] exif = { 0xFF, 0xE1, 0, 34, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0, (byte)'I', (byte)'I', 42, 0, 8, 0, 0, 0,
                1, 0, 0x12, 0x01, 3, 0, 1, 0, 0, 0, 6, 0, 0, 0, 0, 0, 0, 0 };
            byte[] bytes = jpeg.ToArray();
            // The EXIF segment is spliced in right after the two-byte start marker, replacing
            // those bytes of the saved JPEG.
            File.WriteAllBytes("tagged.jpg", new byte[] { 0xFF, 0xD8 }.Concat(exif).Concat(bytes.Skip(2)).ToArray());

            Bitmap upright = TGMTimage.CorrectOrientation(new Bitmap("tagged.jpg"));

            // A quarter turn swaps 40 by 20 to 20 by 40, and the orientation tag 0x0112 is removed
            // so the image is not turned again.
            Assert.Equal(new Size(20, 40), upright.Size);
            Assert.DoesNotContain(0x0112, upright.PropertyIdList);
        }

        [Fact]
        public void Sqlite_CountsChangedRows_AndGivesNullOnBadSql()
        {
            var db = TGMTsqlite.GetInstance();
            db.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS Probe (name TEXT)");
            db.ExecuteNonQuery("DELETE FROM Probe");
            // The quoted name goes in as a ? parameter, and the call returns the changed row
            // count.
            Assert.Equal(1, db.ExecuteNonQuery("INSERT INTO Probe(name) VALUES(?)", "O'Neil"));
            Assert.Equal("O'Neil", db.LoadData("select name from Probe where name=?", "O'Neil").Tables[0].Rows[0][0]);
            db.ExecuteNonQuery("INSERT INTO Probe(name) VALUES('b')");
            // Both rows are updated, so the count is 2.
            Assert.Equal(2, db.ExecuteNonQuery("UPDATE Probe set name='c'"));
            // A query on a table that does not exist returns null instead of throwing.
            Assert.Null(db.LoadData("select * from NoSuchTable"));
        }

        [Fact]
        public void Excel_WritesCellsThatReadBack()
        {
            var excel = new TGMTexcel("out/sheet.xlsx");
            // The writer counts sheets from 0, while EPPlus's Worksheets[1] below is the same
            // first sheet. Rows and columns are 1-based in both.
            excel.AddSheet("Danh sach");
            excel.AddRow(0, 1, new[] { "STT", "Họ tên" });
            excel.AddRow(0, 2, new[] { "1", "Nguyễn Văn A" });
            excel.SetAutoFitContent(0, 2);
            excel.SetFormat(0, 1, 1, Color.White, Color.Black, true);
            excel.DrawTable(0, 1, 1, 2, 2);
            excel.Save();

            using (var package = new ExcelPackage(new FileInfo("out/sheet.xlsx")))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                Assert.Equal("Danh sach", sheet.Name);
                Assert.Equal("Họ tên", sheet.Cells[1, 2].Text);
                Assert.Equal("Nguyễn Văn A", sheet.Cells[2, 2].Text);
                Assert.True(sheet.Cells[1, 1].Style.Font.Bold);
            }
        }

        [Fact]
        public async Task SendPOSTrequest_PostsTheFields_AndHandsOnStatusAndBody()
        {
            var listener = new HttpListener();
            // Next excludes the upper bound, so the port lies between 20000 and 39999.
            int port = new Random().Next(20000, 40000);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // The listener serves a single request on a worker thread, replying 201 with body "ok"
            // and returning the raw form body it received.
            Task<string> served = Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                string form = new StreamReader(context.Request.InputStream).ReadToEnd();
                context.Response.StatusCode = 201;
                using (var writer = new StreamWriter(context.Response.OutputStream))
                {
                    writer.Write("ok");
                }
                return form;
            });
            int status = 0;
            string body = null;

            TGMTonline.SendPOSTrequest("http://127.0.0.1:" + port + "/send", new Dictionary<string, string> { { "message", "xin chào" }, { "email", "a@b" } },
                (code, text) => { status = code; body = text; });

            string form = await served;
            listener.Stop();
            Assert.Equal(201, status);
            Assert.Equal("ok", body);
            // The fields are form-encoded in order: a space becomes +, à becomes its UTF-8 bytes
            // %C3%A0, and @ becomes %40.
            Assert.Equal("message=xin+ch%C3%A0o&email=a%40b", form);
        }
    }
}
