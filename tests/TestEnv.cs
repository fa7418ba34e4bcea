using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Velnetor.Common;

namespace ExpenseTracker.Tests
{
    /// <summary>
    /// Points the data, settings and layout folders at a temporary folder before anything reads
    /// them, and helps drive the program's windows.
    /// </summary>
    static class TestEnv
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "ExpenseTracker.Tests." + Guid.NewGuid().ToString("N"));

        static TestEnv()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Folder, "data"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "config"));
            AppDomain.CurrentDomain.DomainUnload += delegate { try { Directory.Delete(Folder, true); } catch (IOException) { } };
        }

        public static void Init() { }

        /// <summary>The main window as the program's start makes it, on a fresh trial, shown.</summary>
        public static MainForm StartMain()
        {
            File.Delete(LicenseTests.Store);
            MainForm form = Program.Start();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Answers the next message box with the given button.</summary>
        public static void Answer(DialogResult result)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && form.GetType().Name == "MessageBoxForm")
                    {
                        timer.Dispose();
                        form.DialogResult = result;
                        return;
                    }
                }
            };
            timer.Start();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
