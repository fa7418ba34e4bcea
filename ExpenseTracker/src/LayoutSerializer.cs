/*
 * Persists window and grid layouts in isolated storage scoped to the user and assembly. A form
 * registered with Advise has its saved bounds and state restored on Load, has its normal-state
 * bounds tracked while it moves or resizes, and writes them back on close before its entry is
 * dropped. Grid and pivot layouts are saved and loaded by name through static helpers. Every read
 * and write swallows exceptions, so a missing or unreadable file leaves the current layout as it
 * is.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows.Forms;
using System.Security.Policy;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;


namespace ExpenseTracker
{
    /// <summary>
    /// Last known normal-state bounds plus the window state of one tracked form.
    /// </summary>
    [Serializable()]
    class LayoutInfo
    {
        public Rectangle Bounds { get; set; }
        public FormWindowState WindowState { get; set; }
    }

    public class LayoutSerializer
    {
        /// <summary>
        /// Keyed by form instance; an entry exists only from Advise until that form's FormClosed
        /// handler runs.
        /// </summary>
        Dictionary<Form, LayoutInfo> States { get; set; }

        public LayoutSerializer()
        {
            States = new Dictionary<Form, LayoutInfo>();
        }

        public void Advise(Form form)
        {
            // Advising the same form twice resets its entry and subscribes every handler again, so
            // each callback then runs twice.
            States[form] = new LayoutInfo();
            form.Load += LoadCallback;
            form.FormClosed += ClosedCallback;
            form.LocationChanged += LocationChangedCallback;
            form.ResizeBegin += ResizeBeginCallback;
            form.ResizeEnd += ResizeEndCallback;
        }

        public static void SaveLayout(GridView view, string name)
        {
            try
            {
                // FileMode.Create overwrites any earlier file of that name; the name gets a
                // .layout suffix, so "Main" is stored as Main.layout.
                using (Stream stream = GetStream(name + ".layout", FileMode.Create))
                    view.SaveLayoutToStream(stream);
            }
            catch (Exception)
            {
            }
        }

        public static void LoadLayout(GridView view, string name)
        {
            try
            {
                // FileMode.Open throws when nothing was saved yet; the catch turns that into
                // keeping the view's current layout.
                using (Stream stream = GetStream(name + ".layout", FileMode.Open))
                    view.RestoreLayoutFromStream(stream);
            }
            catch (Exception)
            {
            }
        }

        public static void SaveLayout(PivotGridControl view, string name)
        {
            try
            {
                using (Stream stream = GetStream(name + ".layout", FileMode.Create))
                    view.SaveLayoutToStream(stream);
            }
            catch (Exception)
            {
            }
        }

        public static void LoadLayout(PivotGridControl view, string name)
        {
            try
            {
                using (Stream stream = GetStream(name + ".layout", FileMode.Open))
                    view.RestoreLayoutFromStream(stream);
            }
            catch (Exception)
            {
            }
        }

        static string GetFileName(Form form)
        {
            // One file per form class, so two open forms of the same class share a single layout
            // file.
            return form.GetType().Name + ".layout";
        }

        static Stream GetStream(string path, FileMode mode)
        {
            // The store is scoped to the current user and the assembly, identified through
            // strong-name evidence.
            IsolatedStorageFile store = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, typeof(StrongName), typeof(StrongName));
            return new IsolatedStorageFileStream(path, mode, store);
        }

        void LoadLayout(Form form)
        {
            try
            {
                using (Stream stream = GetStream(GetFileName(form), FileMode.Open))
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    LayoutInfo info = new LayoutInfo();
                    // Reads four Int32 values in the order SaveLayout writes them, X, Y, Width,
                    // Height, then the window state; C# evaluates arguments left to right, so the
                    // reads match that order.
                    info.Bounds = new Rectangle(reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32());
                    info.WindowState = (FormWindowState)reader.ReadInt32();
                    // Bounds are applied before WindowState, so a form saved as maximized reopens
                    // maximized over its stored normal rectangle.
                    form.Bounds = info.Bounds;
                    form.WindowState = info.WindowState;
                }
            }
            catch (Exception)
            {
            }
        }

        void SaveLayout(Form form)
        {
            try
            {
                using (Stream stream = GetStream(GetFileName(form), FileMode.Create))
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    // Writes the tracked normal bounds rather than form.Bounds, so a form closed
                    // while maximized still stores its restored size.
                    LayoutInfo info = States[form];
                    writer.Write(info.Bounds.X);
                    writer.Write(info.Bounds.Y);
                    writer.Write(info.Bounds.Width);
                    writer.Write(info.Bounds.Height);
                    writer.Write((int)info.WindowState);
                }
            }
            catch (Exception)
            {
            }
        }

        void SaveBounds(Form form)
        {
            // Only a window in normal state updates the stored rectangle; moves caused by
            // maximizing or minimizing leave it untouched.
            if (form.WindowState == FormWindowState.Normal)
                States[form].Bounds = form.Bounds;
        }

        void LoadCallback(object sender, EventArgs e)
        {
            Form form = sender as Form;
            LoadLayout(form);
            // Seeds the tracked bounds right after loading, in case the form closes without ever
            // being moved or resized.
            SaveBounds(form);
        }

        void ClosedCallback(object sender, FormClosedEventArgs e)
        {
            Form form = sender as Form;
            SaveLayout(form);
            // Must come after SaveLayout, which reads States[form]; removing first would make that
            // lookup throw and the swallowed exception would skip the write.
            States.Remove(form);
        }

        void ResizeBeginCallback(object sender, EventArgs e)
        {
            SaveBounds(sender as Form);
        }

        void ResizeEndCallback(object sender, EventArgs e)
        {
            // Repeats the resize-start action so the final rectangle after a drag is the one
            // recorded.
            ResizeBeginCallback(sender, e);
        }

        void LocationChangedCallback(object sender, EventArgs e)
        {
            Form form = sender as Form;
            // Guards against location changes raised after the entry was removed on close.
            if (States.ContainsKey(form))
            {
                // WindowState is captured here because maximizing or restoring moves the form and
                // raises LocationChanged.
                States[form].WindowState = form.WindowState;
                SaveBounds(form);
            }
        }
    }
}
