using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Checkin;
using WelsaTro;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// One working directory for the whole run, made as the program's: config.ini, the database
    /// with its schema, the recognizer over saveDir.
    /// </summary>
    public static class TestEnv
    {
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "checkin-tests-" + Guid.NewGuid().ToString("N"));

        static TestEnv()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            File.WriteAllText("config.ini", "[Checkin]\nsecretkey=\n");
            TGMTini.GetInstance().LoadConfig("config.ini");
            TGMTregistry.GetInstance().Init("CheckinTests");
            Program.Init();
        }

        public static void Start()
        {
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(target is Type ? null : target, args);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        /// <summary>
        /// A smooth random picture standing for one person's face: the same seed, the same face.
        /// </summary>
        public static Bitmap Face(int seed)
        {
            var random = new Random(seed);
            using (var small = new Bitmap(6, 6))
            {
                for (int i = 0; i < 36; i++)
                {
                    small.SetPixel(i % 6, i / 6, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
                }
                return new Bitmap(small, 120, 120);
            }
        }

        public static void Sql(string sql)
        {
            TGMTsqlite.GetInstance().ExecuteNonQuery(sql);
        }
    }

    /// <summary>
    /// Answers each modal dialog that opens on this thread while it lives: a dialog is a nested
    /// message loop, so a form timer ticks inside it.
    /// </summary>
    public sealed class DialogAnswerer : IDisposable
    {
        private readonly Timer m_timer = new Timer { Interval = 50 };
        public readonly List<Form> Seen = new List<Form>();

        public DialogAnswerer(Action<Form> answer)
        {
            m_timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Visible && form.Modal && !Seen.Contains(form))
                    {
                        Seen.Add(form);
                        answer(form);
                    }
                }
            };
            m_timer.Start();
        }

        public static DialogAnswerer Answer(DialogResult result)
        {
            return new DialogAnswerer(form => form.DialogResult = result);
        }

        /// <summary>
        /// Picks the file in each file dialog, and answers the other dialogs with No.
        /// </summary>
        public static DialogAnswerer OpenFile(string path)
        {
            return new DialogAnswerer(form => PickFile(form, path, DialogResult.No));
        }

        /// <summary>
        /// Types the path into a file dialog and opens it, once the dialog has listed its folder;
        /// any other dialog gets the answer given.
        /// </summary>
        public static void PickFile(Form form, string path, DialogResult answer)
        {
            Button open = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open");
            if (open == null)
            {
                form.DialogResult = answer;
                return;
            }
            for (DateTime until = DateTime.Now.AddSeconds(1); DateTime.Now < until; System.Threading.Thread.Sleep(20))
            {
                Application.DoEvents();
            }
            form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
            open.PerformClick();
        }

        /// <summary>
        /// Everything a dialog says: its controls' text and the text it keeps.
        /// </summary>
        public static string TextOf(Form form)
        {
            var texts = form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Select(f => f.GetValue(form) as string).Concat(form.Controls.Cast<Control>().Select(c => c.Text));
            return form.Text + " " + string.Join(" ", texts.Where(t => t != null));
        }

        public void Dispose()
        {
            m_timer.Dispose();
        }
    }
}
