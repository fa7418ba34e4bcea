/*
 * Asks a web endpoint for the latest version without blocking. Check starts an asynchronous
 * download on the instance's single WebClient, and Default lazily creates one shared instance. The
 * completion handler reads the leading version number from the reply and raises UpdateFound when
 * it is newer than the running application. Any failure is dropped silently.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ExpenseTracker
{
    public class UpdateChecker
    {
        public delegate void UpdateFoundEvent();

        WebClient client;
        static UpdateChecker instance;
        
        public static UpdateChecker Default
        {
            get { return instance ?? (instance = new UpdateChecker()); }
        }

        public event UpdateFoundEvent UpdateFound;
        
        public UpdateChecker()
        {
            client = new WebClient();
            client.DownloadStringCompleted += DownloadStringCompleted;
        }
        
        public void Check()
        {
            Uri uri = new Uri(string.Format(ProductInfo.VersionUrl, Application.ProductName));
            // A WebClient runs one operation at a time, so calling Check again before the reply
            // arrives makes this call throw.
            client.DownloadStringAsync(uri);
        }

        void DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            try
            {
                Regex regex = new Regex(@"^(\d+.\d+)");
                // e.Result throws when the download failed, and an unmatched reply leaves an empty
                // capture that the Version constructor rejects; the catch below absorbs both.
                GroupCollection groups = regex.Match(e.Result).Groups;
                // Versions are compared part by part, so "1.10" is newer than "1.9"; the event
                // fires only when a handler is attached.
                if (groups.Count == 2
                    && new Version(groups[1].Value).CompareTo(new Version(Application.ProductVersion)) > 0
                    && UpdateFound != null)
                {
                    UpdateFound();
                }
            }
            catch (Exception)
            {
                // ignore modification check error
            }
        }
    }
}
