using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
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

        /// <summary>
        /// Starts the rate feed and version stand-in on a free port and sends the program's web
        /// requests to it, as http_proxy does for the program.
        /// </summary>
        public static void StartWeb(string version)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string rates = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rates.txt");
            new Thread(() => WebServices.Program.Serve(listener, WebServices.Program.LoadValues(rates), version)) { IsBackground = true }.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        }

        /// <summary>The main window as the program's start makes it, on a fresh trial, shown.</summary>
        public static MainForm StartMain()
        {
            File.Delete(LicenseTests.Store);
            // The program has one main window; an earlier one's update check may still be under way.
            WebClient client = Field<WebClient>(UpdateChecker.Default, "client");
            for (DateTime end = DateTime.Now.AddSeconds(10); client.IsBusy && DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
            MainForm form = Program.Start();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Answers the next message box with the given button.</summary>
        public static void Answer(DialogResult result)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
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

        /// <summary>Raises a control's event as Windows Forms does, through its On... method.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
