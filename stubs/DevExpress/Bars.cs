// Part of the DevExpress stand-in: bar items, their shortcuts and the popup menu.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, object link) { Item = item; Link = link; }
        public BarItem Item { get; private set; }
        public object Link { get; private set; }
    }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
    }

    public class BarItem : Component
    {
        public BarItem() { Enabled = true; }
        public string Caption { get; set; }
        public Image Glyph { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            if (Enabled && ItemClick != null)
                ItemClick(this, new ItemClickEventArgs(this, null));
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarDockControl : Control { }

    /// <summary>Holds the bar items and runs an item when its shortcut is pressed inside Form.</summary>
    public class BarManager : Component, ISupportInitialize, IMessageFilter
    {
        const int WM_KEYDOWN = 0x100;
        Control form;

        public BarManager() { DockControls = new List<BarDockControl>(); Items = new List<BarItem>(); }
        public BarManager(IContainer container) : this() { container.Add(this); }

        /// <summary>
        /// AllowCustomization is only stored in this stub; in DevExpress it decides whether users
        /// may customize the bars at run time.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public List<BarDockControl> DockControls { get; private set; }
        public List<BarItem> Items { get; private set; }
        public int MaxItemId { get; set; }

        public Control Form
        {
            get { return form; }
            set
            {
                if (form == null)
                    Application.AddMessageFilter(this);
                form = value;
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN || form == null || form.IsDisposed || !form.ContainsFocus)
                return false;
            Keys key = (Keys)(int)m.WParam | Control.ModifierKeys;
            foreach (BarItem item in Items)
            {
                if (item.ItemShortcut != null && item.ItemShortcut.Key == key && item.Enabled)
                {
                    item.PerformClick();
                    return true;
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            Application.RemoveMessageFilter(this);
            base.Dispose(disposing);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; private set; }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { LinksPersistInfo = new List<LinkPersistInfo>(); }
        public PopupMenu(IContainer container) : this() { container.Add(this); }

        public List<LinkPersistInfo> LinksPersistInfo { get; private set; }
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        /// <summary>Shows the linked items at a screen point, as they stand now.</summary>
        public void ShowPopup(Point point)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (LinkPersistInfo link in LinksPersistInfo)
            {
                if (link.BeginGroup && menu.Items.Count > 0)
                    menu.Items.Add(new ToolStripSeparator());
                BarItem item = link.Item;
                ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Caption, item.Glyph, delegate { item.PerformClick(); });
                menuItem.Enabled = item.Enabled;
                if (item.ItemShortcut != null)
                    menuItem.ShortcutKeyDisplayString = item.ItemShortcut.Key.ToString();
                menu.Items.Add(menuItem);
            }
            menu.Closed += delegate { menu.BeginInvoke(new MethodInvoker(menu.Dispose)); };
            menu.Show(point);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
