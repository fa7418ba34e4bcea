// Stand-in for DevExpress, whose controls no registry serves here: the types and members that the
// program's screens and helpers use, each doing its work on plain Windows Forms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(); }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        internal static ContentAlignment Align(HorzAlignment h, VertAlignment v)
        {
            int column = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
            int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + column));
        }
    }

    /// <summary>How a column shows its values: a .NET format string, or a format provider.</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
        public IFormatProvider Format { get; set; }

        /// <summary>A date with no format string shows as a short date.</summary>
        public string GetDisplayText(object value)
        {
            string format = !string.IsNullOrEmpty(FormatString) ? "{0:" + FormatString + "}" : value is DateTime ? "{0:d}" : "{0}";
            return string.Format(Format ?? CultureInfo.CurrentCulture, format, value);
        }
    }

    /// <summary>The images of a collection as a designer stores them; the program's strip is added in code, so it holds none.</summary>
    [TypeConverter(typeof(ImageCollectionStreamer.Converter))]
    public class ImageCollectionStreamer
    {
        class Converter : TypeConverter
        {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string); }

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                return new ImageCollectionStreamer();
            }
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { Images = new List<Image>(); }
        public ImageCollection(IContainer container) : this() { container.Add(this); }

        public List<Image> Images { get; private set; }

        public ImageCollectionStreamer ImageStream { get; set; }

        /// <summary>Cuts a horizontal strip into square images as high as the strip.</summary>
        public void AddImageStrip(Image strip)
        {
            int size = strip.Height;
            for (int x = 0; x + size <= strip.Width; x += size)
            {
                Bitmap image = new Bitmap(size, size);
                using (Graphics g = Graphics.FromImage(image))
                    g.DrawImage(strip, new Rectangle(0, 0, size, size), new Rectangle(x, 0, size, size), GraphicsUnit.Pixel);
                Images.Add(image);
            }
        }

        internal static Image Get(object list, int index)
        {
            ImageCollection collection = list as ImageCollection;
            if (collection != null)
                return index >= 0 && index < collection.Images.Count ? collection.Images[index] : null;
            ImageList imageList = list as ImageList;
            return imageList != null && index >= 0 && index < imageList.Images.Count ? imageList.Images[index] : null;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
