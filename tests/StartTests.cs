/*
 * Drives the program's start, the main window and the UI helpers. Each test gets a fresh trial
 * license and a shown window from TestEnv.StartMain. The tests cover refusing an expired trial,
 * making and restoring backups with a limit on how many are kept, backing up when the main window
 * closes, reopening the window where it was left, sizing the lookup and memo popups, and drawing
 * an empty chart and an empty grid. Settings changed here are switched back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ExpenseTracker.Properties;
using Xunit;

namespace ExpenseTracker.Tests
{
    public class StartTests
    {
        public StartTests() { TestEnv.Init(); }

        [Fact]
        public void StartRefusesAnExpiredTrialAndRunsAFreshOne()
        {
            // Writing an installation date 31 days back with empty name and key gives a trial one
            // day past its 30 days.
            LicenseTests.WriteStore(DateTime.Today.AddDays(-31).ToString(CultureInfo.InvariantCulture.DateTimeFormat), "", "");
            // The timer answers the message box that start shows, so Start returns null instead of
            // waiting.
            TestEnv.Answer(DialogResult.OK);
            Assert.Null(Program.Start());

            using (MainForm form = TestEnv.StartMain())
            {
                // StartMain deletes the store first, so the title reports a fresh trial with 30
                // days left.
                Assert.Contains("30 days left", form.Text);
                Assert.IsType<CategoryView>(form.ActiveView);
            }
            File.Delete(LicenseTests.Store);
        }

        [Fact]
        public void BackupRestoresTheFileAndKeepsOnlyTheLimit()
        {
            string folder = Path.Combine(TestEnv.Folder, "backup");
            string source = Path.Combine(TestEnv.Folder, "source.sdf");
            File.WriteAllText(source, "database contents");

            // A limit of 0 leaves the existing backups alone: after two backups the folder holds
            // two files.
            BackupManager.BackupFile(source, Path.Combine(folder, "one.ebf"), 0);
            string restored = Path.Combine(folder, "restored", "Database.sdf");
            // The restore target is in a folder that doesn't exist yet, so restoring must create
            // it.
            BackupManager.RestoreFile(Path.Combine(folder, "one.ebf"), restored);
            Assert.Equal("database contents", File.ReadAllText(restored));

            BackupManager.BackupFile(source, Path.Combine(folder, "two.ebf"), 0);
            // A limit of 2 brings three backups down to two.
            BackupManager.BackupFile(source, Path.Combine(folder, "three.ebf"), 2);
            Assert.Equal(2, Directory.GetFiles(folder, "*.ebf").Length);

            // The main window backs the database up when it closes.
            string onClose = Path.Combine(TestEnv.Folder, "onclose");
            Settings.Default.BackupEnable = true;
            Settings.Default.BackupPath = onClose;
            try
            {
                TestEnv.StartMain().Close();
                // The on-close backup must be written under the file name that GenerateFileName
                // gives for the backup folder.
                Assert.True(File.Exists(BackupManager.GenerateFileName(onClose)));
            }
            finally
            {
                // Turning backup off again keeps other tests' windows from writing backups as they
                // close.
                Settings.Default.BackupEnable = false;
            }
        }

        [Fact]
        public void MainWindowComesBackWhereItWasLeft()
        {
            Rectangle bounds = new Rectangle(40, 30, 700, 500);
            using (MainForm form = TestEnv.StartMain())
            {
                // Application.DoEvents is called after setting the bounds so the window processes
                // the change before it closes and saves its bounds.
                form.Bounds = bounds;
                Application.DoEvents();
                form.Close();
            }
            using (MainForm form = TestEnv.StartMain())
            {
                // The second window must open with the bounds the first one closed with.
                Assert.Equal(bounds, form.Bounds);
                form.Close();
            }
        }

        [Fact]
        public void PopupAndEmptyViewHandlers()
        {
            using (Form form = new Form())
            {
                LookUpEdit lookUp = new LookUpEdit { Width = 120 };
                form.Controls.Add(lookUp);
                lookUp.Properties.DataSource = new List<string> { "a", "b", "c" };
                EditHelper.FixLookUpEdit(lookUp, null);
                // The drop-down shows as many rows as there are items, 3, and the popup is 116
                // wide for a 120-wide editor.
                Assert.Equal(3, lookUp.Properties.DropDownRows);
                Assert.Equal(116, lookUp.Properties.PopupWidth);

                MemoExEdit memo = new MemoExEdit { Width = 90 };
                EditHelper.FixMemoExEdit(memo, null);
                // The memo popup starts as wide as the editor, 90, with a height of 0.
                Assert.Equal(new Size(90, 0), memo.Properties.PopupStartSize);
            }

            using (ChartControl chart = new ChartControl { Size = new Size(200, 100), BackColor = Color.White, DataSource = new List<int>() })
            using (Bitmap bitmap = new Bitmap(200, 100))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The bitmap is cleared to black so that a pixel the chart leaves alone stays
                // black.
                g.Clear(Color.Black);
                DrawHelper.ChartPaint(chart, new PaintEventArgs(g, chart.ClientRectangle));
                // Painting the empty chart fills (5, 5) with the chart's white background but
                // leaves the corner pixel (0, 0) untouched.
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(5, 5).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
                Assert.True(Drawn(bitmap, Color.White));
            }

            using (GridControl grid = new GridControl())
            using (Bitmap bitmap = new Bitmap(200, 100))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                GridView view = new GridView { GridControl = grid };
                grid.MainView = view;
                grid.DataSource = new List<RateEntry>();
                g.Clear(Color.White);
                // The empty grid is drawn on white, so any other colour shows that text or lines
                // were drawn.
                DrawHelper.GridViewDraw(view, new CustomDrawEventArgs(g, new Rectangle(0, 0, 200, 100), new AppearanceObject { Font = grid.Font }));
                Assert.True(Drawn(bitmap, Color.White));
            }
        }

        // Whether anything but the background colour was drawn.
        static bool Drawn(Bitmap bitmap, Color background)
        {
            // Black is skipped as well as the background, because the chart case clears to black
            // first.
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).ToArgb() != background.ToArgb() && bitmap.GetPixel(x, y).ToArgb() != Color.Black.ToArgb())
                        return true;
            return false;
        }
    }
}
