/*
 * Tests the check-in application by driving its forms and shared static state. Each test calls
 * private handlers through TestEnv.Call and reads private controls through TestEnv.Get, then
 * checks controls, config.ini, the SQLite tables, Program's static fields or files on disk. The
 * forms come from GetInstance, so a switch state, config value or Program field changed by one
 * test carries into later tests unless that test puts it back.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Checkin;
using FaceAccessUI;
using FaceComp;
using RalbeLix;
using SOLLENEX;
using WelsaTro;
using Xunit;

namespace Tests
{
    public class VisitTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so TestEnv.Start runs before
        /// every one.
        /// </summary>
        public VisitTests()
        {
            TestEnv.Start();
        }

        /// <summary>
        /// Looks up the control named name on form through TestEnv.Get and returns it as T.
        /// </summary>
        private static T Control<T>(object form, string name)
        {
            return TestEnv.Get<T>(form, name);
        }

        [Fact]
        public void FormMain_Load_PutsTheConfigOnItsSwitchesAndTheVersionInItsTitle()
        {
            // Beep and checkAngle are off and waitStable is on, so the three switch assertions can
            // only pass if each key lands on its own switch. The value 9 checks the parse into
            // Program.numDayToDelete.
            File.WriteAllText("config.ini", "[Checkin]\nserver=http://localhost:8080\nsecretkey=\ndelete_after_n_day=9\nenableDetect=True\nenableBeep=False\nwaitStable=True\ncheckAngle=False\n");
            FormMain form = FormMain.GetInstance();
            // The handler is invoked directly with the form as sender, as the Load event would
            // call it.
            TestEnv.Call(form, "FormMain_Load", form, EventArgs.Empty);

            Assert.False(Control<SwitchButton>(form, "chk_beep").Checked);
            Assert.False(Control<SwitchButton>(form, "chk_checkAngle").Checked);
            Assert.True(Control<SwitchButton>(form, "chk_waitStable").Checked);
            Assert.Equal(9, Program.numDayToDelete);
            Assert.Equal("http://localhost:8080", Program.host);
            Assert.Equal("http://localhost:8080", Control<Label>(form, "lbl_link").Text);
            // Only the ending is checked: whatever comes first, the title must end in " - " plus
            // the version.
            Assert.EndsWith(" - 1.0.0.0", form.Text);
            // Loading with this config leaves Program.facehub null.
            Assert.Null(Program.facehub);
        }

        [Fact]
        public void F5_OnAControlOfTheMainWindow_ReloadsTheVisitList()
        {
            // The table is emptied and the grid reloaded so it starts with no rows. The row
            // inserted next is added behind the form's back, so only a reload can show it.
            TestEnv.Sql("DELETE FROM Appear");
            FormAppear.GetInstance().LoadNewestAppear();
            TGMTsqlite.GetInstance().ExecuteNonQuery("INSERT INTO Appear(personID, timeAppear) VALUES(?, ?)", "P9", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            var detect = Control<SwitchButton>(FormMain.GetInstance(), "chk_enableDetect");
            // WM_KEYUP reaching the switch, as the key a user presses while it has the focus.
            TestEnv.Call(detect, "WndProc", Message.Create(detect.Handle, 0x0101, (IntPtr)Keys.F5, IntPtr.Zero));

            // Exactly one row proves that the key press reloaded the list from the table.
            Assert.Single(Control<DataGridView>(FormAppear.GetInstance(), "dataGridView1").Rows.Cast<DataGridViewRow>());
        }

        [Fact]
        public void DetectSwitch_IsSavedWhereItIsRead_AndGreysTheOthers()
        {
            FormMain form = FormMain.GetInstance();
            var detect = Control<SwitchButton>(form, "chk_enableDetect");
            // With Checked set true first, the click leaves detection off, which the config and
            // the greyed beep switch then show.
            detect.Checked = true;
            TestEnv.Call(detect, "OnClick", EventArgs.Empty);

            Assert.False(Control<SwitchButton>(form, "chk_beep").Enabled);
            var ini = new TGMTini();
            ini.LoadConfig("config.ini");
            // The default passed is true, so false can only come from a value that was actually
            // written, not from a missing key.
            Assert.False(ini.ReadBool("enableDetect", true, Program.SECTION));
            // A second click turns detection back on and re-enables the other switches.
            TestEnv.Call(detect, "OnClick", EventArgs.Empty);
            Assert.True(Control<SwitchButton>(form, "chk_beep").Enabled);
        }

        [Fact]
        public void StatusMessage_IsClearedByItsTimer()
        {
            FormMain form = FormMain.GetInstance();
            form.PrintMessage("xin chào");
            Assert.True(Control<Timer>(form, "timerClear").Enabled);
            // Calling the Tick handler directly stands in for the timer's interval elapsing. The
            // tick both clears the label and stops the timer.
            TestEnv.Call(form, "timerClear_Tick", form, EventArgs.Empty);
            Assert.Equal("", Control<ToolStripStatusLabel>(form, "lblMessage").Text);
            Assert.False(Control<Timer>(form, "timerClear").Enabled);
        }

        [Fact]
        public void EngineAndVisitErrors_AreShownInTheStatusBar()
        {
            FormMain form = FormMain.GetInstance();
            var message = Control<ToolStripStatusLabel>(form, "lblMessage");
            // The args carry no result, the exception as Error and cancelled false, as from a
            // failed background load.
            TestEnv.Call(form, "workerLoading_RunWorkerCompleted", form, new RunWorkerCompletedEventArgs(null, new IOException("camera/ is a file"), false));
            Assert.EndsWith("camera/ is a file", message.Text);

            message.Text = "";
            // Reading Handle creates the window handle before OnFaceAppear runs on the form.
            Assert.NotEqual(IntPtr.Zero, form.Handle);
            // Input that is not a base64 image must still leave some text in the status bar.
            TestEnv.Call(form, "OnFaceAppear", "not an image", "");
            Assert.NotEqual("", message.Text);
        }

        [Fact]
        public void SettingsButton_RestartsTheCameraOnceTheDialogCloses_AndLinksTheSavedServer()
        {
            // The blocking collection lets the test wait up to 5000 ms for a face delivered on
            // another thread.
            var faces = new BlockingCollection<string>();
            FaceHub.SetCallbackOnFaceAppear((base64, rect) => faces.Add(base64));
            Program.facehub = new FaceHub();
            try
            {
                // DialogAnswerer fills in the dialog that btn_option_Click opens and saves it,
                // which closes it, so the click can return.
                using (new DialogAnswerer(option =>
                {
                    Control<RoundedTextBox>(option, "txt_server").Text = "http://localhost:7070";
                    TestEnv.Call(option, "btn_save_Click", option, EventArgs.Empty);
                }))
                {
                    TestEnv.Call(FormMain.GetInstance(), "btn_option_Click", null, EventArgs.Empty);
                }
                Assert.Equal("http://localhost:7070", Control<Label>(FormMain.GetInstance(), "lbl_link").Text);
                // A face arriving after this drop shows the camera was running again once the
                // dialog closed.
                EngineTests.Drop("d.jpg");
                Assert.True(faces.TryTake(out string face, 5000));
            }
            finally
            {
                // The static callback and facehub are cleared so later tests neither receive faces
                // nor find a running hub.
                Program.facehub.StopAllCamera();
                Program.facehub = null;
                FaceHub.SetCallbackOnFaceAppear(null);
            }
        }

        [Fact]
        public void FormOption_SavesToConfigAndProgram()
        {
            FormOption option = FormOption.GetInstance();
            Control<RoundedTextBox>(option, "txt_server").Text = "http://localhost:9000";
            Control<RoundedTextBox>(option, "txt_secretkey").Text = "key";
            Control<NumericUpDown>(option, "num_deleteAfterNDay").Value = 3;
            TestEnv.Call(option, "btn_save_Click", option, EventArgs.Empty);

            var ini = new TGMTini();
            ini.LoadConfig("config.ini");
            Assert.Equal("http://localhost:9000", ini.ReadString("server", "", Program.SECTION));
            Assert.Equal("key", ini.ReadString("secretkey", "", Program.SECTION));
            Assert.Equal(3, ini.ReadInt("delete_after_n_day", 0, Program.SECTION));
            Assert.Equal("key", Program.secretkey);
            // Program is shared by every test, so the key is reset here.
            Program.secretkey = "";
        }

        [Fact]
        public void FaceAppear_NewFaceMakesAPerson_TheSameFaceCountsASecondVisit()
        {
            // Both tables are cleared so the single Person row can only come from this face.
            TestEnv.Sql("DELETE FROM Person; DELETE FROM Appear");
            string face = TGMTimage.ImageToBase64(TestEnv.Face(31));
            FormAppear visits = FormAppear.GetInstance();

            visits.OnFaceAppear(face, "");
            // The same image is sent twice. The first call creates the person and the second
            // counts as a visit by that person, giving count 2.
            visits.OnFaceAppear(face, "");

            DataTable persons = TGMTsqlite.GetInstance().LoadData("select * from Person").Tables[0];
            Person person = new Person(Assert.Single(persons.Rows.Cast<DataRow>()));
            Assert.Equal(2, person.count);
            Assert.True(File.Exists(Program.saveDir + person.avatar));
            var grid = Control<DataGridView>(visits, "dataGridView1");
            // There is one grid row per visit. Row 0 belongs to the person just created.
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(person.personID, grid.Rows[0].Cells["personID"].Value);
            // Each visit saves its own image under the person's appear folder.
            Assert.Equal(2, Directory.GetFiles(Program.saveDir + person.personID + "/appear").Length);
        }

        [Fact]
        public void AppearRow_ShowsTheTimeOnA24HourClock()
        {
            var appear = new AppearObj { personID = "P1", timeAppear = new DateTime(2026, 1, 2, 14, 5, 9) };
            // Index 3 holds the time with the day before the month, and 14:05 stays 14 rather than
            // becoming 2 PM.
            Assert.Equal("02/01/2026 14:05:09", appear.ToArray()[3]);
        }

        [Fact]
        public void RemoveOldImage_DeletesImagesOlderThanTheDaysSet()
        {
            Directory.CreateDirectory("old");
            TestEnv.Face(1).Save("old/old.jpg", ImageFormat.Jpeg);
            TestEnv.Face(1).Save("old/new.jpg", ImageFormat.Jpeg);
            // Creation and write times are both set back 9 days, past the 7-day limit, whichever
            // one RemoveOldImage checks. new.jpg keeps the current time.
            File.SetCreationTime("old/old.jpg", DateTime.Now.AddDays(-9));
            File.SetLastWriteTime("old/old.jpg", DateTime.Now.AddDays(-9));
            Program.numDayToDelete = 7;

            Util.RemoveOldImage();

            // The field is reset before the asserts so that a failed assert cannot leave it set
            // for other tests.
            Program.numDayToDelete = 0;
            Assert.False(File.Exists("old/old.jpg"));
            Assert.True(File.Exists("old/new.jpg"));
        }
    }
}
