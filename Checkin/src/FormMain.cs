/*
 * Main check-in window. On Load it reads settings from config.ini into Program's shared static
 * fields and into the switch controls. When a secret key is set, it builds the FaceHub on a
 * BackgroundWorker while a looping progress bar runs. When that worker finishes, it embeds the
 * visit form in the desktop panel and registers OnFaceAppear as the face callback. Engine faces
 * and images picked from disk both pass through OnFaceAppear to FormAppear on the UI thread.
 * Status text goes through the Print methods and is cleared by a 2-second timer, and a 5-minute
 * timer and F5 both reload the newest visits.
 */
namespace Checkin
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net.Http;
    using System.Runtime.InteropServices;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using FaceAccessUI;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using SOLLENEX;
    using RalbeLix;

    /// <summary>
    /// Main check-in window. It hosts the visit list, the detection switches and the status bar,
    /// and it builds the FaceHub in the background at startup.
    /// </summary>
    public class FormMain : Form
    {
        private Button currentButton;
        /// <summary>
        /// Child form currently shown inside panelDesktop, so OpenChildForm can hide it before
        /// showing the next one.
        /// </summary>
        private Form activeForm;
        private static FormMain m_instance;
        /// <summary>
        /// Set by FormMain_FormClosing and read by OnFaceAppear, possibly from another thread, to
        /// stop marshalling faces into a closing window.
        /// </summary>
        private bool m_formClosed;
        /// <summary>
        /// Modeless person list, kept so repeated menu clicks bring up the same window while it is
        /// still open.
        /// </summary>
        private FormPerson m_formPerson;
        private FormAppear m_formAppear;
        private FormOption m_option;
        private IContainer components;
        private Panel panelDesktop;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lblMessage;
        private Timer timerProgressbar;
        private Timer timerClear;
        private Timer timerRefresh;
        private Panel panel1;
        private SwitchButton chk_enableDetect;
        private Label label8;
        private Label label2;
        private SwitchButton chk_waitStable;
        private Label label3;
        private SwitchButton chk_checkAngle;
        private Label label4;
        private SwitchButton chk_beep;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem btn_person;
        private ToolStripMenuItem btn_option;
        private ToolStripMenuItem btn_about;
        private ToolStripMenuItem btn_test;
        private ToolStripProgressBar progressBar1;
        private DefaultButton btn_addAppear;
        private Label lbl_link;

        public FormMain()
        {
            this.InitializeComponent();
            // Reading Handle here creates the window handle early. Limiting MaximizedBounds to the
            // working area keeps the maximized window off the taskbar.
            this.MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Reads the chosen image into memory, converts it to base64 and sends it through the same
        /// OnFaceAppear path that engine faces use. Because this handler already runs on the UI
        /// thread, the Invoke inside OnFaceAppear runs the update straight away.
        /// </summary>
        private void btn_addAppear_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Image file |*.jpg;*.JPG;*.png;*.PNG;*.bmp;*.BMP;*.webp;*.WEBP";
            dlg.ShowDialog();
            // FileName stays empty when the dialog is cancelled.
            if (dlg.FileName == "")
            {
                dlg.Dispose();
                return;
            }
            // The bitmap is disposed right after the base64 string is built, so only the string
            // outlives this method.
            Image image = WelsaTro.TGMTimage.LoadBitmapWithoutLock(dlg.FileName);
            dlg.Dispose();
            string base64Image = WelsaTro.TGMTimage.ImageToBase64(image);
            image.Dispose();
            // A visit added from a file has no face rectangle, so an empty rect string is passed.
            OnFaceAppear(base64Image, "");
        }

        private void btn_option_Click(object sender, EventArgs e)
        {
            // Cameras are stopped while the modal settings dialog is open, and started again once
            // it has closed.
            if (Program.facehub != null)
            {
                Program.facehub.StopAllCamera();
            }
            // ShowDialog blocks until the settings window closes, so the cameras stay stopped for
            // as long as it is open.
            FormOption.GetInstance().ShowDialog();
            // Program.host is read again after the dialog so the link label shows its current
            // value.
            this.lbl_link.Text = Program.host;
            if (Program.facehub != null)
            {
                Program.facehub.StartCamera();
            }
        }

        private void btn_person_Click(object sender, EventArgs e)
        {
            // A closed modeless form is disposed, so a new one is built instead of reusing it.
            if (this.m_formPerson == null || this.m_formPerson.IsDisposed)
            {
                this.m_formPerson = new FormPerson();
            }
            this.m_formPerson.Show();
            this.m_formPerson.BringToFront();
        }

        /// <summary>
        /// The new value is written to config.ini immediately, so it survives a restart without any
        /// explicit save.
        /// </summary>
        private void chk_beepOnFaceAppear_Click(object sender, EventArgs e)
        {
            Program.enableBeep = this.chk_beep.Checked;
            WelsaTro.TGMTini.GetInstance().SaveValue("enableBeep", Program.enableBeep, Program.SECTION);
        }

        private void chk_checkAngle_Click(object sender, EventArgs e)
        {
            Program.checkAngle = this.chk_checkAngle.Checked;
            WelsaTro.TGMTini.GetInstance().SaveValue("checkAngle", Program.checkAngle, Program.SECTION);
            // When FaceHub is not built yet, only Program.checkAngle and the config file change.
            if (Program.facehub != null)
            {
                Program.facehub.CheckFaceAngle = Program.checkAngle;
            }
        }

        /// <summary>
        /// Program, the FaceHub and config.ini are updated before the dependent switches change, so
        /// the stored value always matches this switch.
        /// </summary>
        private void chk_enableDetect_Click(object sender, EventArgs e)
        {
            Program.enableDetect = this.chk_enableDetect.Checked;
            if (Program.facehub != null)
            {
                Program.facehub.EnableDetect = Program.enableDetect;
            }
            WelsaTro.TGMTini.GetInstance().SaveValue("enableDetect", this.chk_enableDetect.Checked, Program.SECTION);
            // Turning detection off forces the dependent switches off and disables them.
            // Program.waitStable, checkAngle and enableBeep are left unchanged, so turning
            // detection back on restores the previous choices.
            if (Program.enableDetect)
            {
                this.chk_waitStable.Checked = Program.waitStable;
                this.chk_waitStable.Enabled = true;
                this.chk_checkAngle.Checked = Program.checkAngle;
                this.chk_checkAngle.Enabled = true;
                this.chk_beep.Checked = Program.enableBeep;
                this.chk_beep.Enabled = true;
            }
            else
            {
                this.chk_waitStable.Checked = false;
                this.chk_waitStable.Enabled = false;
                this.chk_checkAngle.Checked = false;
                this.chk_checkAngle.Enabled = false;
                this.chk_beep.Checked = false;
                this.chk_beep.Enabled = false;
            }
        }

        private void chk_waitStable_Click(object sender, EventArgs e)
        {
            Program.waitStable = this.chk_waitStable.Checked;
            WelsaTro.TGMTini.GetInstance().SaveValue("waitStable", Program.waitStable, Program.SECTION);
        }

        /// <summary>
        /// The three timers were created with this.components as their container, so disposing it
        /// also releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Created on the first call and reused afterwards.
        /// </summary>
        public static FormMain GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new FormMain();
            }
            return m_instance;
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Faces still arriving from the engine are dropped once the window is closing.
            this.m_formClosed = true;
            if (Program.facehub != null)
            {
                Program.facehub.StopAllCamera();
            }
        }

        /// <summary>
        /// KeyPreview is set to true in InitializeComponent, so F5 reaches this handler even when a
        /// child control or the embedded visit form has focus.
        /// </summary>
        private void FormMain_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                FormAppear.GetInstance().LoadNewestAppear();
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            WelsaTro.TGMTregistry.GetInstance().Init("FaceHub");
            // The config must be loaded before the reads below. Each read falls back to the
            // current Program value, and secretkey falls back to an empty string.
            WelsaTro.TGMTini.GetInstance().LoadConfig("config.ini");
            Program.numDayToDelete = WelsaTro.TGMTini.GetInstance().ReadInt("delete_after_n_day", Program.numDayToDelete, Program.SECTION);
            Program.host = WelsaTro.TGMTini.GetInstance().ReadString("server", Program.host, Program.SECTION);
            this.lbl_link.Text = Program.host;
            Program.secretkey = WelsaTro.TGMTini.GetInstance().ReadString("secretkey", "", Program.SECTION);
            Program.enableDetect = WelsaTro.TGMTini.GetInstance().ReadBool("enableDetect", Program.enableDetect, Program.SECTION);
            Program.enableBeep = WelsaTro.TGMTini.GetInstance().ReadBool("enableBeep", Program.enableBeep, Program.SECTION);
            Program.waitStable = WelsaTro.TGMTini.GetInstance().ReadBool("waitStable", Program.waitStable, Program.SECTION);
            Program.checkAngle = WelsaTro.TGMTini.GetInstance().ReadBool("checkAngle", Program.checkAngle, Program.SECTION);
            this.chk_enableDetect.Checked = Program.enableDetect;
            this.chk_waitStable.Checked = Program.waitStable;
            this.chk_checkAngle.Checked = Program.checkAngle;
            this.chk_beep.Checked = Program.enableBeep;
            // The version string is appended to the designer title, for example "[FaceHub] ... - "
            // followed by the version.
            this.Text = this.Text + " - " + WelsaTro.TGMTutil.GetVersion();
            // Without a secret key no FaceHub is built here. This is why the handlers check
            // Program.facehub for null.
            if (Program.secretkey != "")
            {
                // The progress bar keeps looping until workerLoading_RunWorkerCompleted calls
                // StopProgressbar.
                this.StartProgressbar();
                // The FaceHub is constructed on a worker thread so the window stays responsive
                // while the progress bar animates.
                BackgroundWorker worker = new BackgroundWorker
                {
                    WorkerReportsProgress = true
                };
                // Both handlers are attached before RunWorkerAsync, so a FaceHub that loads very
                // quickly cannot finish before the completion handler is attached.
                worker.DoWork += new DoWorkEventHandler(this.workerLoading_DoWork);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.workerLoading_RunWorkerCompleted);
                worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Builds and places every control; sizes and intervals are in hex, so 0x7d0 is 2000 ms and
        /// 0x493e0 is 300000 ms. timerRefresh is enabled here and runs from construction. The other
        /// timers start only when their methods call them. Docking is applied from the last added
        /// control backwards: menuStrip1 takes the top, statusStrip1 the bottom, panel1 sits under
        /// the menu and panelDesktop fills the rest. lbl_link is not docked and is added first, so
        /// it sits in front of the menu, anchored top-right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMain));
            this.panelDesktop = new Panel();
            this.statusStrip1 = new StatusStrip();
            this.lblMessage = new ToolStripStatusLabel();
            this.progressBar1 = new ToolStripProgressBar();
            this.timerProgressbar = new Timer(this.components);
            this.timerClear = new Timer(this.components);
            this.timerRefresh = new Timer(this.components);
            this.panel1 = new Panel();
            this.btn_addAppear = new DefaultButton();
            this.label4 = new Label();
            this.chk_beep = new SwitchButton();
            this.label3 = new Label();
            this.chk_checkAngle = new SwitchButton();
            this.label2 = new Label();
            this.chk_waitStable = new SwitchButton();
            this.label8 = new Label();
            this.chk_enableDetect = new SwitchButton();
            this.menuStrip1 = new MenuStrip();
            this.btn_person = new ToolStripMenuItem();
            this.btn_option = new ToolStripMenuItem();
            this.btn_about = new ToolStripMenuItem();
            this.btn_test = new ToolStripMenuItem();
            this.lbl_link = new Label();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.panelDesktop.Dock = DockStyle.Fill;
            this.panelDesktop.Location = new Point(0, 0x43);
            this.panelDesktop.Name = "panelDesktop";
            this.panelDesktop.Size = new Size(0x39b, 0x1fd);
            this.panelDesktop.TabIndex = 5;
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.lblMessage, this.progressBar1 });
            this.statusStrip1.Location = new Point(0, 0x240);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new Padding(1, 0, 0x13, 0);
            this.statusStrip1.Size = new Size(0x39b, 0x16);
            this.statusStrip1.TabIndex = 15;
            this.statusStrip1.Text = "statusStrip1";
            this.lblMessage.Font = new Font("Segoe UI", 10f);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(0, 0x11);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(100, 0x10);
            this.timerProgressbar.Interval = 10;
            this.timerProgressbar.Tick += new EventHandler(this.timerProgressbar_Tick);
            this.timerClear.Interval = 0x7d0;
            this.timerClear.Tick += new EventHandler(this.timerClear_Tick);
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 0x493e0;
            this.timerRefresh.Tick += new EventHandler(this.timerRefresh_Tick);
            this.panel1.BackColor = Color.FromArgb(0xe8, 240, 250);
            this.panel1.Controls.Add(this.btn_addAppear);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.chk_beep);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.chk_checkAngle);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.chk_waitStable);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.chk_enableDetect);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0x1b);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x39b, 40);
            this.panel1.TabIndex = 0x10;
            this.btn_addAppear.Active1 = Color.DodgerBlue;
            this.btn_addAppear.Active2 = Color.DeepSkyBlue;
            this.btn_addAppear.BackColor = Color.Transparent;
            this.btn_addAppear.DialogResult = DialogResult.OK;
            this.btn_addAppear.Font = new Font("Segoe UI", 12f, FontStyle.Bold);
            this.btn_addAppear.ForeColor = Color.White;
            this.btn_addAppear.Icon = null;
            this.btn_addAppear.ImageLocation = new Point(0, 0);
            this.btn_addAppear.ImageSize = new Size(0, 0);
            this.btn_addAppear.Inactive1 = Color.DeepSkyBlue;
            this.btn_addAppear.Inactive2 = Color.DodgerBlue;
            this.btn_addAppear.Location = new Point(0x27b, 4);
            this.btn_addAppear.Name = "btn_addAppear";
            this.btn_addAppear.Radius = 6;
            this.btn_addAppear.Size = new Size(0x7c, 30);
            this.btn_addAppear.Stroke = false;
            this.btn_addAppear.StrokeColor = Color.Gray;
            this.btn_addAppear.TabIndex = 13;
            this.btn_addAppear.Text = "Thêm lượt vào";
            this.btn_addAppear.Transparency = false;
            this.btn_addAppear.Click += new EventHandler(this.btn_addAppear_Click);
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Segoe UI", 10f);
            this.label4.ForeColor = Color.FromArgb(0x15, 0x42, 0x8b);
            this.label4.Location = new Point(0x246, 9);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x27, 0x13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Beep";
            this.chk_beep.BorderColor = Color.LightGray;
            this.chk_beep.Checked = true;
            this.chk_beep.Cursor = Cursors.Hand;
            this.chk_beep.Location = new Point(0x216, 6);
            this.chk_beep.Name = "chk_beep";
            this.chk_beep.Size = new Size(0x2e, 0x19);
            this.chk_beep.TabIndex = 11;
            this.chk_beep.Text = "switchButton3";
            this.chk_beep.TextEnabled = true;
            this.chk_beep.Click += new EventHandler(this.chk_beepOnFaceAppear_Click);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Segoe UI", 10f);
            this.label3.ForeColor = Color.FromArgb(0x15, 0x42, 0x8b);
            this.label3.Location = new Point(0x176, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x86, 0x13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Bắt buộc nhìn thẳng";
            this.chk_checkAngle.BorderColor = Color.LightGray;
            this.chk_checkAngle.Checked = true;
            this.chk_checkAngle.Cursor = Cursors.Hand;
            this.chk_checkAngle.Location = new Point(0x146, 6);
            this.chk_checkAngle.Name = "chk_checkAngle";
            this.chk_checkAngle.Size = new Size(0x2e, 0x19);
            this.chk_checkAngle.TabIndex = 9;
            this.chk_checkAngle.Text = "switchButton3";
            this.chk_checkAngle.TextEnabled = true;
            this.chk_checkAngle.Click += new EventHandler(this.chk_checkAngle_Click);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Segoe UI", 10f);
            this.label2.ForeColor = Color.FromArgb(0x15, 0x42, 0x8b);
            this.label2.Location = new Point(0xb1, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x7d, 0x13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Bắt buộc đứng yên";
            this.chk_waitStable.BorderColor = Color.LightGray;
            this.chk_waitStable.Checked = true;
            this.chk_waitStable.Cursor = Cursors.Hand;
            this.chk_waitStable.Location = new Point(0x81, 6);
            this.chk_waitStable.Name = "chk_waitStable";
            this.chk_waitStable.Size = new Size(0x2e, 0x19);
            this.chk_waitStable.TabIndex = 7;
            this.chk_waitStable.Text = "switchButton2";
            this.chk_waitStable.TextEnabled = true;
            this.chk_waitStable.Click += new EventHandler(this.chk_waitStable_Click);
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Segoe UI", 10f);
            this.label8.ForeColor = Color.FromArgb(0x15, 0x42, 0x8b);
            this.label8.Location = new Point(0x40, 9);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x31, 0x13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Detect";
            this.chk_enableDetect.BorderColor = Color.LightGray;
            this.chk_enableDetect.Checked = true;
            this.chk_enableDetect.Cursor = Cursors.Hand;
            this.chk_enableDetect.Location = new Point(0x10, 6);
            this.chk_enableDetect.Name = "chk_enableDetect";
            this.chk_enableDetect.Size = new Size(0x2e, 0x19);
            this.chk_enableDetect.TabIndex = 0;
            this.chk_enableDetect.Text = "switchButton1";
            this.chk_enableDetect.TextEnabled = true;
            this.chk_enableDetect.Click += new EventHandler(this.chk_enableDetect_Click);
            this.menuStrip1.BackColor = Color.FromArgb(0xcc, 0xe2, 0xfe);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.btn_person, this.btn_option, this.btn_about, this.btn_test });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(0x39b, 0x1b);
            this.menuStrip1.TabIndex = 0x15;
            this.menuStrip1.Text = "menuStrip1";
            this.btn_person.Font = new Font("Segoe UI", 10f);
            this.btn_person.ForeColor = Color.FromArgb(0x15, 0x42, 0x8b);
            this.btn_person.Name = "btn_person";
            this.btn_person.Size = new Size(0x72, 0x17);
            this.btn_person.Text = "DS Khách hàng";
            this.btn_person.Click += new EventHandler(this.btn_person_Click);
            this.btn_option.Font = new Font("Segoe UI", 10f);
            this.btn_option.ForeColor = Color.FromArgb(0x15, 0x42, 0x8b);
            this.btn_option.Name = "btn_option";
            this.btn_option.Size = new Size(0x40, 0x17);
            this.btn_option.Text = "Cài đặt";
            this.btn_option.Click += new EventHandler(this.btn_option_Click);
            this.btn_about.Font = new Font("Segoe UI", 10f);
            this.btn_about.ForeColor = Color.FromArgb(0x15, 0x42, 0x8b);
            this.btn_about.Name = "btn_about";
            this.btn_about.Size = new Size(80, 0x17);
            this.btn_about.Text = "Giới thiệu";
            this.btn_test.Font = new Font("Segoe UI", 10f);
            this.btn_test.ForeColor = Color.FromArgb(0x15, 0x42, 0x8b);
            this.btn_test.Name = "btn_test";
            this.btn_test.Size = new Size(0x2d, 0x17);
            this.btn_test.Text = "Test";
            this.lbl_link.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbl_link.BackColor = Color.FromArgb(0xcc, 0xe2, 0xfe);
            this.lbl_link.Font = new Font("Segoe UI", 10.5f, FontStyle.Underline);
            this.lbl_link.ForeColor = Color.FromArgb(0x15, 0x42, 0x8b);
            this.lbl_link.Location = new Point(0x24b, 2);
            this.lbl_link.Name = "lbl_link";
            this.lbl_link.Size = new Size(0x147, 0x17);
            this.lbl_link.TabIndex = 0x16;
            this.lbl_link.Text = "link";
            this.lbl_link.TextAlign = ContentAlignment.MiddleRight;
            this.lbl_link.DoubleClick += new EventHandler(this.lbl_link_DoubleClick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x39b, 0x256);
            base.Controls.Add(this.lbl_link);
            base.Controls.Add(this.panelDesktop);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.statusStrip1);
            base.Controls.Add(this.menuStrip1);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "FormMain";
            this.Text = "[FaceHub] Phần mềm nhận diện khuôn mặt";
            base.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
            base.Load += new EventHandler(this.FormMain_Load);
            base.KeyPreview = true;
            base.KeyUp += new KeyEventHandler(this.FormMain_KeyUp);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void lbl_link_DoubleClick(object sender, EventArgs e)
        {
            // The host string is handed to the shell, which opens it with the program associated
            // with it, for example a browser for an http address.
            System.Diagnostics.Process.Start(Program.host);
        }

        /// <summary>
        /// Face callbacks can arrive off the UI thread. Invoke runs the update on the UI thread and
        /// blocks the caller until it finishes.
        /// </summary>
        private void OnFaceAppear(string base64Image, string rectStr)
        {
            // Invoke needs a live window handle, so faces are not marshalled once closing has
            // begun.
            if (!this.m_formClosed)
            {
                // When already on the UI thread, as from btn_addAppear_Click, Invoke runs the
                // delegate directly instead of posting it.
                base.Invoke(new Action(delegate ()
                {
                    try
                    {
                        FormAppear.GetInstance().OnFaceAppear(base64Image, rectStr);
                    }
                    catch (Exception ex)
                    {
                        // Errors are shown in the status bar, so they never propagate back to the
                        // caller of the callback.
                        this.PrintError(ex.Message);
                    }
                }));
            }
        }

        /// <summary>
        /// The previous child is only hidden, not disposed.
        /// </summary>
        private void OpenChildForm(Form childForm, object btnSender)
        {
            if (this.activeForm != null)
            {
                this.activeForm.Hide();
            }
            this.activeForm = childForm;
            // TopLevel must be false before the form can be added to the panel's Controls.
            childForm.TopLevel = false;
            childForm.FormBorderStyle = FormBorderStyle.None;
            childForm.Dock = DockStyle.Fill;
            // The child is added to panelDesktop only here. A form reopened through this method is
            // added again, and the Dock Fill set above makes it cover the panel.
            this.panelDesktop.Controls.Add(childForm);
            // Tag keeps a second reference to the shown child on the panel itself.
            this.panelDesktop.Tag = childForm;
            childForm.BringToFront();
            childForm.Show();
        }

        /// <summary>
        /// Touches controls, so it must run on the UI thread. The callers here are inside Invoke or
        /// in RunWorkerCompleted.
        /// </summary>
        public void PrintError(string message)
        {
            this.lblMessage.ForeColor = Color.Red;
            // "hh" is a 12-hour clock with no AM/PM. For example, 14:05:09 shows as "(02:05:09)"
            // followed directly by the message.
            this.lblMessage.Text = $"{DateTime.Now:(hh:mm:ss)}{message}";
            // Restarting the timer starts the 2000 ms countdown again from the latest message.
            this.timerClear.Stop();
            this.timerClear.Start();
        }

        /// <summary>
        /// Same as PrintError except for the black text. The message is cleared 2000 ms after the
        /// last Print call.
        /// </summary>
        public void PrintMessage(string message)
        {
            this.lblMessage.ForeColor = Color.Black;
            this.lblMessage.Text = $"{DateTime.Now:(hh:mm:ss)}{message}";
            this.timerClear.Stop();
            this.timerClear.Start();
        }

        /// <summary>
        /// Green variant of the same status message. It shares the clear timer, so a newer message
        /// of any colour restarts the countdown.
        /// </summary>
        public void PrintSuccess(string message)
        {
            this.lblMessage.ForeColor = Color.Green;
            this.lblMessage.Text = $"{DateTime.Now:(hh:mm:ss)}{message}";
            this.timerClear.Stop();
            this.timerClear.Start();
        }

        [DllImport("user32.DLL", EntryPoint="ReleaseCapture")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint="SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        public void StartProgressbar()
        {
            this.timerProgressbar.Start();
        }

        /// <summary>
        /// Resetting to Minimum leaves the bar empty rather than frozen partway through a sweep.
        /// </summary>
        public void StopProgressbar()
        {
            this.timerProgressbar.Stop();
            this.progressBar1.Value = this.progressBar1.Minimum;
        }

        /// <summary>
        /// Stops itself after the first tick, so each Print call clears the label once, 2000 ms
        /// later.
        /// </summary>
        private void timerClear_Tick(object sender, EventArgs e)
        {
            this.lblMessage.Text = "";
            this.timerClear.Stop();
        }

        private void timerProgressbar_Tick(object sender, EventArgs e)
        {
            // The bar wraps at Maximum, so it loops instead of running past the end. With a 10 ms
            // tick and a 0–100 range, one sweep takes about a second.
            this.progressBar1.Value++;
            // For example, at 99 the increment gives 100, which equals Maximum, so the value
            // returns to 0 in the same tick and the bar never rests at full.
            if (this.progressBar1.Value == this.progressBar1.Maximum)
            {
                this.progressBar1.Value = this.progressBar1.Minimum;
            }
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // Fires every 300000 ms (5 minutes) and does the same reload as F5.
            FormAppear.GetInstance().LoadNewestAppear();
        }

        /// <summary>
        /// Runs on a thread-pool thread. If the FaceHub constructor throws, the assignment never
        /// happens, Program.facehub keeps its previous value, and the exception reaches the
        /// completion handler as e.Error.
        /// </summary>
        private void workerLoading_DoWork(object sender, DoWorkEventArgs e)
        {
            Program.facehub = new FaceHub();
        }

        private void workerLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted is raised on the UI thread, so the child form can be opened here
            // directly.
            this.StopProgressbar();
            // A FaceHub that failed to load is reported, and visits can still be added from image
            // files.
            if (e.Error != null)
            {
                this.PrintError(e.Error.Message);
            }
            // The visit form is opened whether or not loading failed, so the window always ends up
            // showing the visit list.
            this.OpenChildForm(FormAppear.GetInstance(), null);
            // The callback is registered only after the visit form is shown, so the first face
            // already has a place to appear.
            FaceHub.SetCallbackOnFaceAppear(new CallbackOnResult(this.OnFaceAppear));
            // The task is not awaited, so the window is usable while old images are being removed.
            Task.Run(delegate ()
            {
                // Old images are removed on the thread pool so startup is not held up.
                Util.RemoveOldImage();
            });
        }
    }
}
