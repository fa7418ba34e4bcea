/*
 * Paint handlers for a chart and a grid view that, when there is no data to show, draw a localized
 * empty-view message centred in the control.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace ExpenseTracker
{
    class DrawHelper
    {
        public static void ChartPaint(object sender, PaintEventArgs e)
        {            
            ChartControl chart = sender as ChartControl;
            System.Collections.ICollection dataItems = chart.DataSource as System.Collections.ICollection;
            // When the collection has items, nothing is drawn here and the chart's own rendering
            // stands.
            if (dataItems.Count == 0)
            {
                Rectangle bounds = chart.ClientRectangle;
                // Shrinking by the border thickness on every side keeps the fill off the border: a
                // 2-pixel border on a 200x100 client area gives a 196x96 rectangle at (2,2).
                bounds.Inflate(-chart.BorderOptions.Thickness, -chart.BorderOptions.Thickness);
                using (SolidBrush brush = new SolidBrush(chart.BackColor))
                    e.Graphics.FillRectangle(brush, bounds);
                StringFormat format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                e.Graphics.DrawString(LocalizationManager.LoadString("EmptyView"), chart.Font, SystemBrushes.ControlDark, new RectangleF(bounds.X, bounds.Y, bounds.Width, bounds.Height), format);
            }
        }

        public static void GridViewDraw(object sender, CustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            // Uses the event's own bounds and appearance font, and draws the message only when the
            // view has no rows.
            if (view.RowCount == 0)
            {
                StringFormat format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                e.Graphics.DrawString(LocalizationManager.LoadString("EmptyView"), e.Appearance.Font, SystemBrushes.ControlDark, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), format);
            }
        }
    }
}
