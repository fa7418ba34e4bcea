// Part of the DevExpress stand-in: a layout control that places each control at its item's location and
// size, with the item's caption, and stretches the items that have no maximum size with the control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) : this() { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    using Padding = DevExpress.XtraLayout.Utils.Padding;

    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public BaseLayoutItem()
        {
            Padding = new Padding(5, 5, 5, 5);
            TextVisible = true;
            TextToControlDistance = 5;
            AppearanceItemCaption = new AppearanceObject();
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Padding Padding { get; set; }
        public bool TextVisible { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; }
        public Locations TextLocation { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public AppearanceObject AppearanceItemCaption { get; private set; }

        internal Rectangle Bounds;
        internal Rectangle CaptionBounds;

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public LayoutControlItem() { FillControlToClientArea = true; }
        public Control Control { get; set; }
        public ContentAlignment ControlAlignment { get; set; }
        public bool FillControlToClientArea { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
    }

    public class OptionsItemText
    {
        public int TextToControlDistance { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new List<BaseLayoutItem>(); OptionsItemText = new OptionsItemText(); }
        public List<BaseLayoutItem> Items { get; private set; }
        public Padding Spacing { get; set; }
        public OptionsItemText OptionsItemText { get; private set; }
    }

    public class LayoutAppearance
    {
        public LayoutAppearance() { DisabledLayoutGroupCaption = new AppearanceObject(); DisabledLayoutItem = new AppearanceObject(); }
        public AppearanceObject DisabledLayoutGroupCaption { get; private set; }
        public AppearanceObject DisabledLayoutItem { get; private set; }
    }

    public class LayoutControl : Control, ISupportInitialize
    {
        public LayoutControl() { Appearance = new LayoutAppearance(); DoubleBuffered = true; }

        /// <summary>
        /// AllowCustomizationMenu is only stored; DevExpress shows a right-click customization menu
        /// when it is set.
        /// </summary>
        public bool AllowCustomizationMenu { get; set; }
        public LayoutAppearance Appearance { get; private set; }
        public LayoutControlGroup Root { get; set; }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (Root == null)
                return;
            int extraWidth = ClientSize.Width - Root.Size.Width;
            int extraHeight = ClientSize.Height - Root.Size.Height;
            // Only the root's own items are placed. Items inside a nested LayoutControlGroup get
            // no bounds, and MinSize and Spacing are never applied, unlike DevExpress.
            foreach (BaseLayoutItem item in Root.Items)
                item.Bounds = new Rectangle(item.Location, item.Size);

            // Items in one row share a top edge: the first one with no maximum width takes the
            // extra width, and those right of it move along.
            var rows = Root.Items.GroupBy(i => i.Location.Y).OrderBy(r => r.Key).ToList();
            foreach (var row in rows)
            {
                BaseLayoutItem wide = row.OrderBy(i => i.Location.X).FirstOrDefault(i => i.MaxSize.Width == 0);
                if (wide == null)
                    continue;
                foreach (BaseLayoutItem item in row)
                {
                    if (item == wide)
                        item.Bounds.Width += extraWidth;
                    else if (item.Location.X > wide.Location.X)
                        item.Bounds.X += extraWidth;
                }
            }

            // The first row with no maximum height takes the extra height; the rows below move down.
            var tall = rows.FirstOrDefault(r => r.All(i => i.MaxSize.Height == 0));
            if (tall != null)
            {
                foreach (BaseLayoutItem item in Root.Items)
                {
                    if (item.Location.Y == tall.Key)
                        item.Bounds.Height += extraHeight;
                    else if (item.Location.Y > tall.Key)
                        item.Bounds.Y += extraHeight;
                }
            }

            foreach (LayoutControlItem item in Root.Items.OfType<LayoutControlItem>())
                Place(item);
            Invalidate();
        }

        void Place(LayoutControlItem item)
        {
            Rectangle area = Rectangle.FromLTRB(item.Bounds.Left + item.Padding.Left, item.Bounds.Top + item.Padding.Top,
                item.Bounds.Right - item.Padding.Right, item.Bounds.Bottom - item.Padding.Bottom);
            item.CaptionBounds = Rectangle.Empty;
            if (item.TextVisible && !string.IsNullOrEmpty(item.Text))
            {
                // Without CustomSize each caption gets its own measured width, so captions do not
                // line up across items as DevExpress lines them up by default.
                int width = item.TextAlignMode == TextAlignModeItem.CustomSize && item.TextSize.Width > 0
                    ? item.TextSize.Width : TextRenderer.MeasureText(item.Text, Font).Width;
                int height = TextRenderer.MeasureText(item.Text, Font).Height;
                // Any TextLocation other than Top puts the caption on the left, whereas DevExpress
                // also places captions on the right or at the bottom.
                if (item.TextLocation == Locations.Top)
                {
                    item.CaptionBounds = new Rectangle(area.X, area.Y, area.Width, height);
                    area = Rectangle.FromLTRB(area.Left, area.Top + height + item.TextToControlDistance, area.Right, area.Bottom);
                }
                else
                {
                    item.CaptionBounds = new Rectangle(area.X, area.Y, width, area.Height);
                    area = Rectangle.FromLTRB(area.Left + width + item.TextToControlDistance, area.Top, area.Right, area.Bottom);
                }
            }
            if (item.Control == null)
                return;
            item.Control.Bounds = area;
            // A control that keeps its own height (a one-line editor) is centred in the item.
            if (item.Control.Height < area.Height)
                item.Control.Top = area.Top + (area.Height - item.Control.Height) / 2;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Root == null)
                return;
            foreach (BaseLayoutItem item in Root.Items)
            {
                if (item.CaptionBounds.IsEmpty)
                    continue;
                TextOptions options = item.AppearanceItemCaption.TextOptions;
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | (options.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right
                    : options.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
                // Captions use the layout control's own Font and ForeColor, and
                // AppearanceItemCaption supplies only the horizontal alignment. DevExpress applies
                // the caption appearance's font and colours.
                TextRenderer.DrawText(e.Graphics, item.Text, Font, item.CaptionBounds, ForeColor, flags);
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }
    }
}
