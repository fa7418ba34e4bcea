// Part of the DevExpress stand-in: the chart and the pivot grid, with the members that the program's
// helpers use.
using System.IO;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public class BorderOptions
    {
        public BorderOptions() { Thickness = 1; }
        public int Thickness { get; set; }
    }

    public class ChartControl : Control
    {
        public ChartControl() { BorderOptions = new BorderOptions(); }
        public object DataSource { get; set; }
        public BorderOptions BorderOptions { get; private set; }
    }
}

namespace DevExpress.XtraPivotGrid
{
    /// <summary>A pivot grid with no fields: its layout is the control's size.</summary>
    public class PivotGridControl : Control
    {
        public void SaveLayoutToStream(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(Width);
            writer.Write(Height);
            writer.Flush();
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            Size = new System.Drawing.Size(reader.ReadInt32(), reader.ReadInt32());
        }
    }
}
