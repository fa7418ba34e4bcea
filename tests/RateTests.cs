/*
 * Tests the currency rate download, the version update check, the background rate download through
 * RateManager and the rate editing in RateForm. TestEnv.StartWeb starts a local server that
 * answers with rates.txt and the given version number, and routes the program's web requests to
 * it. Rates persist in the shared database, so codes are added only when they are missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace ExpenseTracker.Tests
{
    public class RateTests
    {
        public RateTests() { TestEnv.Init(); }

        static void Ensure(params string[] codes)
        {
            // Adds only the codes that have no rate yet, because rows from earlier tests are still
            // in the database.
            RateAdapter.Add(codes.Where(c => RateAdapter.Query(c) == null).ToArray());
        }

        [Fact]
        public void FeedGivesKnownRatesAndTheBaseAtOne()
        {
            TestEnv.StartWeb("1.0");
            // EUR and GBP come from the feed, the base currency USD is always 1, and XOF, which
            // the feed lacks, is left out rather than set to zero.
            Dictionary<string, decimal> rates = RateUpdater.DownloadRates("USD", new[] { "EUR", "GBP", "XOF" });
            Assert.Equal(0.92m, rates["EUR"]);
            Assert.Equal(0.79m, rates["GBP"]);
            Assert.Equal(1m, rates["USD"]);
            Assert.False(rates.ContainsKey("XOF"));

            // Port 1 on the loopback address is used so the request fails; DownloadRates then
            // returns an empty dictionary instead of throwing.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", 1);
            Assert.Empty(RateUpdater.DownloadRates("USD", new[] { "EUR" }));
        }

        static bool Found(string version)
        {
            // Each call starts a new server and points the proxy at it, so one test can check
            // several versions.
            TestEnv.StartWeb(version);
            UpdateChecker checker = new UpdateChecker();
            bool found = false, completed = false;
            checker.UpdateFound += delegate { found = true; };
            // Raised after the checker's own handler, which was attached first.
            TestEnv.Field<WebClient>(checker, "client").DownloadStringCompleted += delegate { completed = true; };
            checker.Check();
            // Windows messages are processed for up to 10 seconds while the download completes, so
            // that completion events can run on this thread.
            for (DateTime end = DateTime.Now.AddSeconds(10); !completed && DateTime.Now < end; Thread.Sleep(20))
                Application.DoEvents();
            return found;
        }

        [Fact]
        public void UpdateIsFoundOnlyForANewerVersion()
        {
            // Only a version newer than the program's ProductVersion counts as an update; the same
            // or an older one does not.
            Assert.True(Found("9.1.0.0"));
            Assert.False(Found(Application.ProductVersion));
            Assert.False(Found("0.9.0.0"));
        }

        [Fact]
        public void DownloadSavesTheRatesItGotAndReportsTheOthers()
        {
            TestEnv.StartWeb("1.0");
            // CHF is in the feed and XOF is not.
            Ensure("CHF", "XOF");
            string[] failed = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                // DownloadComplete hands over the codes that got no rate.
                RateManager.DownloadCompleteEvent handler = (sender, result) => { failed = result; done.Set(); };
                RateManager.Default.DownloadComplete += handler;
                RateManager.Default.Download();
                // The download runs in the background, so the test waits up to 10 seconds for the
                // event.
                Assert.True(done.WaitOne(10000));
                RateManager.Default.DownloadComplete -= handler;
            }
            Assert.Contains("XOF", failed);
            Assert.DoesNotContain("CHF", failed);
            // CHF is saved at the feed's 0.88 even though XOF failed.
            Assert.Equal(0.88m, RateAdapter.Query("CHF").Value);
        }

        [Fact]
        public void RateFormListsNamesAndSavesTheSecondDirectionAsReciprocal()
        {
            Ensure("XAF");
            RateForm form = new RateForm();
            try
            {
                form.Show();
                Application.DoEvents();
                // The grid row is found by its formatted first cell, which shows the currency name
                // instead of the code.
                DataGridView grid = TestEnv.Field<DevExpress.XtraGrid.GridControl>(form, "gridControl").Controls.OfType<DataGridView>().Single();
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => "Central African CFA Franc".Equals(r.Cells[0].FormattedValue));
                grid.CurrentCell = row.Cells[0];

                ComboBoxEdit ratio = TestEnv.Field<ComboBoxEdit>(form, "comboBoxEditRatio");
                // The ratio box starts at the currency per USD direction; index 1 is the other
                // direction.
                Assert.Equal("XAF per USD", ratio.Text);
                ratio.SelectedIndex = 1;
                TestEnv.Field<CalcEdit>(form, "calcEditRate").Text = "4";
                TestEnv.Field<SimpleButton>(form, "simpleButtonUpdate").PerformClick();
                // A rate of 4 entered in the second direction is stored as 1 / 4 = 0.25.
                Assert.Equal(0.25m, RateAdapter.Query("XAF").Value);
            }
            finally
            {
                // The form is closed even if a check fails, so later tests don't find it still
                // open.
                form.Close();
            }
        }
    }
}
