// Part of the DevExpress stand-in: a grid that shows its data source's rows through a DataGridView,
// in columns by field name with their display format, sorted by the view's sort columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText }

    public class GridControl : Control, ISupportInitialize
    {
        object dataSource;

        public GridControl()
        {
            // The grid is always read-only with single-row selection. The columns' AllowEdit and
            // ReadOnly options are never consulted, whereas DevExpress grid cells can be edited by
            // default.
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, VirtualMode = true, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                BackgroundColor = SystemColors.Window, AllowUserToResizeRows = false
            };
            Controls.Add(Grid);
            ViewCollection = new List<BaseView>();
        }

        internal DataGridView Grid { get; private set; }
        public List<BaseView> ViewCollection { get; private set; }
        public GridView MainView { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (MainView != null)
                    MainView.Populate();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
    }

    public class GridColumn : Component
    {
        public GridColumn()
        {
            DisplayFormat = new FormatInfo();
            OptionsColumn = new OptionsColumn();
            AppearanceHeader = new AppearanceObject();
            Width = 75;
            VisibleIndex = -1;
        }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public FormatInfo DisplayFormat { get; private set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }

        internal object GetValue(object row)
        {
            return row == null ? null : TypeDescriptor.GetProperties(row)[FieldName].GetValue(row);
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance) { Graphics = graphics; Bounds = bounds; Appearance = appearance; }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }

    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// EnableColumnMenu is only stored; this grid has no column header menu, unlike DevExpress.
    /// </summary>
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
    }

    /// <summary>
    /// ShowGroupPanel and ShowIndicator are only stored and default to false here. DevExpress
    /// defaults both to true and shows the group panel and the row indicator.
    /// </summary>
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
    }

    public class GridView : BaseView
    {
        public const int InvalidRowHandle = int.MinValue;
        GridControl gridControl;
        List<object> rows = new List<object>();
        List<GridColumn> shown = new List<GridColumn>();
        int focusedRowHandle = InvalidRowHandle;

        public GridView()
        {
            Columns = new List<GridColumn>();
            SortInfo = new List<GridColumnSortInfo>();
            OptionsMenu = new GridOptionsMenu();
            OptionsView = new GridOptionsView();
        }

        public List<GridColumn> Columns { get; private set; }
        public List<GridColumnSortInfo> SortInfo { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public int RowCount { get { return rows.Count; } }
        public int FocusedRowHandle { get { return focusedRowHandle; } }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                DataGridView grid = value.Grid;
                grid.CellValueNeeded += delegate(object sender, DataGridViewCellValueEventArgs e)
                {
                    if (e.RowIndex < rows.Count)
                        e.Value = shown[e.ColumnIndex].DisplayFormat.GetDisplayText(shown[e.ColumnIndex].GetValue(rows[e.RowIndex]));
                };
                grid.CurrentCellChanged += delegate { Focus(grid.CurrentCell == null ? InvalidRowHandle : grid.CurrentCell.RowIndex); };
                grid.Paint += delegate(object sender, PaintEventArgs e)
                {
                    if (CustomDrawEmptyForeground != null)
                    {
                        Rectangle bounds = Rectangle.FromLTRB(0, grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0, grid.ClientSize.Width, grid.ClientSize.Height);
                        CustomDrawEmptyForeground(this, new CustomDrawEventArgs(e.Graphics, bounds, new AppearanceObject { Font = grid.Font }));
                    }
                };
            }
        }

        void Focus(int handle)
        {
            if (handle == focusedRowHandle)
                return;
            int previous = focusedRowHandle;
            focusedRowHandle = handle;
            if (FocusedRowChanged != null)
                FocusedRowChanged(this, new FocusedRowChangedEventArgs(previous, handle));
        }

        public object GetFocusedRow()
        {
            return focusedRowHandle >= 0 && focusedRowHandle < rows.Count ? rows[focusedRowHandle] : null;
        }

        /// <summary>Reads the grid's data source into rows, sorted by SortInfo, and focuses the first row.</summary>
        internal void Populate()
        {
            DataGridView grid = gridControl.Grid;
            rows = ((IEnumerable)gridControl.DataSource ?? new object[0]).Cast<object>().ToList();
            foreach (GridColumnSortInfo sort in Enumerable.Reverse(SortInfo))
            {
                GridColumn column = sort.Column;
                Func<object, object> key = r => column.SortMode == ColumnSortMode.DisplayText ? column.DisplayFormat.GetDisplayText(column.GetValue(r)) : column.GetValue(r);
                rows = (sort.SortOrder == ColumnSortOrder.Descending ? rows.OrderByDescending(key) : rows.OrderBy(key)).ToList();
            }
            // Columns are built from Columns only on the first Populate, so columns added or made
            // visible later never appear. DevExpress shows such column changes at once.
            if (grid.Columns.Count == 0)
            {
                shown = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
                foreach (GridColumn column in shown)
                {
                    DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn { Name = column.FieldName, HeaderText = column.Caption, Width = column.Width };
                    gridColumn.AutoSizeMode = column.OptionsColumn.FixedWidth ? DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.Fill;
                    if (column.DisplayFormat.FormatType == FormatType.Numeric)
                        gridColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (column.AppearanceHeader.TextOptions.HAlignment == HorzAlignment.Center)
                        gridColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    grid.Columns.Add(gridColumn);
                }
            }
            grid.RowCount = rows.Count;
            grid.Invalidate();
            focusedRowHandle = InvalidRowHandle;
            Focus(rows.Count > 0 ? 0 : InvalidRowHandle);
        }

        /// <summary>Writes each column's field name, width and position.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            // Only each column's name, width and display order are written, in a binary format of
            // this stub. DevExpress saves the view's layout, sorting included, in its own format,
            // so the two cannot read each other's streams.
            BinaryWriter writer = new BinaryWriter(stream);
            DataGridViewColumnCollection columns = gridControl.Grid.Columns;
            writer.Write(columns.Count);
            foreach (DataGridViewColumn column in columns)
            {
                writer.Write(column.Name);
                writer.Write(column.Width);
                writer.Write(column.DisplayIndex);
            }
            writer.Flush();
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            DataGridViewColumnCollection columns = gridControl.Grid.Columns;
            for (int i = reader.ReadInt32(); i > 0; i--)
            {
                string name = reader.ReadString();
                int width = reader.ReadInt32(), displayIndex = reader.ReadInt32();
                if (columns.Contains(name))
                {
                    columns[name].Width = width;
                    columns[name].DisplayIndex = displayIndex;
                }
            }
        }
    }
}
