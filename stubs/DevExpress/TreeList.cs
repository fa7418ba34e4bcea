// Part of the DevExpress stand-in: an unbound tree list drawn on a scrollable control, with a state
// image per node, columns, sorting, filtering and an in-place editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component
    {
        public TreeListColumn() { Width = 75; VisibleIndex = -1; }
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public SortOrder SortOrder { get; set; }
        /// <summary>
        /// Not read here: the in-place editor stores its text as a string whatever this type says,
        /// whereas DevExpress converts an edited value in an unbound column to the column's unbound
        /// type.
        /// </summary>
        public Data.UnboundColumnType UnboundType { get; set; }
        public int AbsoluteIndex { get; internal set; }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        readonly List<TreeListColumn> columns = new List<TreeListColumn>();

        public void AddRange(TreeListColumn[] range)
        {
            foreach (TreeListColumn column in range)
            {
                column.AbsoluteIndex = columns.Count;
                columns.Add(column);
            }
        }

        public int Count { get { return columns.Count; } }
        public TreeListColumn this[int index] { get { return columns[index]; } }
        public TreeListColumn this[string fieldName] { get { return columns.FirstOrDefault(c => c.FieldName == fieldName); } }
        public IEnumerator<TreeListColumn> GetEnumerator() { return columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal object[] Values;
        bool expanded;

        internal TreeListNode(TreeList treeList, int id, TreeListNode parent, object[] values)
        {
            TreeList = treeList;
            Id = id;
            ParentNode = parent;
            Values = values;
            Visible = true;
            Nodes = new TreeListNodes();
        }

        public TreeList TreeList { get; private set; }
        public int Id { get; private set; }
        public TreeListNode ParentNode { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public int StateImageIndex { get; set; }
        public bool Visible { get; set; }
        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
        public TreeListNode RootNode { get { return ParentNode == null ? this : ParentNode.RootNode; } }

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; TreeList.Invalidate(); }
        }

        /// <summary>The value in a column, given as the column, its field name or its index.</summary>
        public object GetValue(object column)
        {
            int index = TreeList.IndexOf(column);
            return index < Values.Length ? Values[index] : null;
        }

        public void SetValue(object column, object value)
        {
            int index = TreeList.IndexOf(column);
            if (index >= Values.Length)
                Array.Resize(ref Values, index + 1);
            Values[index] = value;
            TreeList.Invalidate();
        }

        public object this[object column]
        {
            get { return GetValue(column); }
            set { SetValue(column, value); }
        }
    }

    public class TreeListNodes : IEnumerable
    {
        internal readonly List<TreeListNode> List = new List<TreeListNode>();
        public int Count { get { return List.Count; } }
        public TreeListNode this[int index] { get { return List[index]; } }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum TreeListState { Regular, Editing }
    public enum HitInfoType { None, Empty, Cell, Button, StateImage }

    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);
    public delegate void FilterNodeEventHandler(object sender, FilterNodeEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) { Node = node; Column = column; Value = value; }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; private set; }
        public TreeListNode Node { get; private set; }
    }

    public class CompareNodeValuesEventArgs : EventArgs
    {
        public TreeListNode Node1 { get; internal set; }
        public TreeListNode Node2 { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public int Result { get; set; }
    }

    public class FilterNodeEventArgs : EventArgs
    {
        public FilterNodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; private set; }
        public bool Handled { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; }
        public bool EnableFiltering { get; set; }
        /// <summary>
        /// Not read here, so a click never opens the editor, whereas DevExpress opens the editor on
        /// a click into a cell when this is true.
        /// </summary>
        public bool ImmediateEditor { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool InvertSelection { get; set; }
    }

    public class TreeListOptionsView
    {
        public TreeListOptionsView() { ShowColumns = ShowHorzLines = ShowVertLines = ShowIndicator = ShowFocusedFrame = true; }
        public bool ShowColumns { get; set; }
        public bool ShowFocusedFrame { get; set; }
        public bool ShowHorzLines { get; set; }
        /// <summary>
        /// No indicator column is drawn here whatever this says, unlike DevExpress, which draws one
        /// at the left of the rows when this is true.
        /// </summary>
        public bool ShowIndicator { get; set; }
        public bool ShowVertLines { get; set; }
    }

    public partial class TreeList : ScrollableControl, ISupportInitialize
    {
        const int Indent = 18, ButtonSize = 9, ImageSize = 16;
        readonly TreeListNodes nodes = new TreeListNodes();
        TreeListNode focusedNode, editNode;
        TreeListColumn editColumn;
        TextBox editor;
        int nextId;

        public TreeList()
        {
            Columns = new TreeListColumnCollection();
            OptionsBehavior = new TreeListOptionsBehavior { Editable = true };
            OptionsSelection = new TreeListOptionsSelection();
            OptionsView = new TreeListOptionsView();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
            AutoScroll = true;
        }

        public TreeListColumnCollection Columns { get; private set; }
        public TreeListNodes Nodes { get { return nodes; } }
        public TreeListOptionsBehavior OptionsBehavior { get; private set; }
        public TreeListOptionsSelection OptionsSelection { get; private set; }
        public TreeListOptionsView OptionsView { get; private set; }
        public object MenuManager { get; set; }
        public object StateImageList { get; set; }
        /// <summary>
        /// Starts as null here and is read nowhere, so nodes are linked only through AppendNode's
        /// parent id, unlike DevExpress, where it defaults to "ParentID" and builds the hierarchy
        /// when the tree is bound to data.
        /// </summary>
        public string ParentFieldName { get; set; }
        /// <summary>
        /// Fixed at "ID" and cannot be set here, unlike DevExpress, where KeyFieldName is a
        /// settable property whose default is "ID"; FindNodeByKeyID therefore always searches the
        /// "ID" column.
        /// </summary>
        public string KeyFieldName { get { return "ID"; } }
        public TreeListState State { get { return editor != null ? TreeListState.Editing : TreeListState.Regular; } }

        public event CellValueChangedEventHandler CellValueChanged;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event CompareNodeValuesEventHandler CompareNodeValues;
        public event FilterNodeEventHandler FilterNode;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;

        int RowHeight { get { return Math.Max(Font.Height, ImageSize) + 4; } }
        int HeaderHeight { get { return OptionsView.ShowColumns ? RowHeight : 0; } }

        internal int IndexOf(object column)
        {
            TreeListColumn c = column as TreeListColumn ?? (column is string ? Columns[(string)column] : null);
            return c != null ? c.AbsoluteIndex : Convert.ToInt32(column);
        }

        public TreeListNode FocusedNode
        {
            get { return focusedNode; }
            set
            {
                if (value == focusedNode)
                    return;
                TreeListNode old = focusedNode;
                focusedNode = value;
                for (TreeListNode parent = value == null ? null : value.ParentNode; parent != null; parent = parent.ParentNode)
                    parent.Expanded = true;
                Invalidate();
                if (FocusedNodeChanged != null)
                    FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(old, value));
            }
        }

        #region Nodes

        public void BeginUnboundLoad() { SuspendLayout(); }

        public void EndUnboundLoad()
        {
            ResumeLayout();
            if (OptionsBehavior.EnableFiltering)
                FilterNodes();
            if (FocusedNode == null && nodes.Count > 0)
                FocusedNode = nodes[0];
            Invalidate();
        }

        /// <summary>
        /// imageIndex and selectImageIndex are ignored here, unlike DevExpress, which keeps them as
        /// the node's images. nodeData must be an object[] or the cast throws, and a parentNodeId
        /// that matches no node makes First throw.
        /// </summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId, int imageIndex, int selectImageIndex, int stateImageIndex)
        {
            TreeListNode parent = parentNodeId < 0 ? null : AllNodes().First(n => n.Id == parentNodeId);
            TreeListNode node = new TreeListNode(this, nextId++, parent, (object[])((object[])nodeData).Clone());
            node.StateImageIndex = stateImageIndex;
            (parent == null ? nodes : parent.Nodes).List.Add(node);
            Invalidate();
            return node;
        }

        public void DeleteNode(TreeListNode node)
        {
            List<TreeListNode> rows = Rows();
            (node.ParentNode == null ? nodes : node.ParentNode.Nodes).List.Remove(node);
            if (focusedNode != null && AllNodes().All(n => n != focusedNode))
            {
                List<TreeListNode> left = Rows();
                int index = Math.Min(rows.IndexOf(node), left.Count - 1);
                focusedNode = null;
                FocusedNode = index >= 0 ? left[index] : null;
            }
            Invalidate();
        }

        public void ClearNodes()
        {
            CloseEditor(false);
            nodes.List.Clear();
            FocusedNode = null;
            Invalidate();
        }

        public TreeListNode FindNodeByKeyID(object keyID)
        {
            return FindNodeByFieldValue(KeyFieldName, keyID);
        }

        public TreeListNode FindNodeByFieldValue(string fieldName, object cellValue)
        {
            return AllNodes().FirstOrDefault(n => Equals(n.GetValue(fieldName), cellValue));
        }

        IEnumerable<TreeListNode> AllNodes()
        {
            Stack<TreeListNode> stack = new Stack<TreeListNode>(nodes.List);
            while (stack.Count > 0)
            {
                TreeListNode node = stack.Pop();
                yield return node;
                foreach (TreeListNode child in node.Nodes.List)
                    stack.Push(child);
            }
        }

        /// <summary>Raises FilterNode for every node; a node that no handler takes is shown.</summary>
        public void FilterNodes()
        {
            foreach (TreeListNode node in AllNodes().ToList())
            {
                FilterNodeEventArgs e = new FilterNodeEventArgs(node);
                if (FilterNode != null)
                    FilterNode(this, e);
                if (!e.Handled)
                    node.Visible = true;
            }
            Invalidate();
        }

        /// <summary>Children in the order of the sorted column; CompareNodeValues may change each result.</summary>
        List<TreeListNode> Sorted(TreeListNodes children)
        {
            List<TreeListNode> list = children.List.Where(n => n.Visible).ToList();
            TreeListColumn column = Columns.FirstOrDefault(c => c.SortOrder != SortOrder.None);
            if (column == null)
                return list;
            Comparison<TreeListNode> compare = delegate(TreeListNode a, TreeListNode b)
            {
                CompareNodeValuesEventArgs e = new CompareNodeValuesEventArgs { Node1 = a, Node2 = b, Column = column };
                e.Result = Comparer.Default.Compare(a.GetValue(column), b.GetValue(column));
                if (CompareNodeValues != null)
                    CompareNodeValues(this, e);
                return column.SortOrder == SortOrder.Descending ? -e.Result : e.Result;
            };
            // A stable sort, so nodes that compare equal keep their order.
            return list.Select((n, i) => new { n, i }).OrderBy(x => x.n, Comparer<TreeListNode>.Create(compare)).ThenBy(x => x.i).Select(x => x.n).ToList();
        }

        /// <summary>The rows on screen: visible nodes under expanded parents, in display order.</summary>
        internal List<TreeListNode> Rows()
        {
            List<TreeListNode> rows = new List<TreeListNode>();
            AddRows(nodes, rows);
            return rows;
        }

        void AddRows(TreeListNodes children, List<TreeListNode> rows)
        {
            foreach (TreeListNode node in Sorted(children))
            {
                rows.Add(node);
                if (node.Expanded)
                    AddRows(node.Nodes, rows);
            }
        }

        internal List<TreeListColumn> VisibleColumns()
        {
            return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        }

        #endregion

        #region Layout and painting

        /// <summary>Column widths across the control; the first visible column takes the room that the others leave.</summary>
        internal int[] ColumnWidths(int total)
        {
            List<TreeListColumn> columns = VisibleColumns();
            int[] widths = columns.Select(c => c.Width).ToArray();
            if (widths.Length > 0)
                widths[0] = Math.Max(40, total - widths.Skip(1).Sum());
            return widths;
        }

        Rectangle RowBounds(int row)
        {
            return new Rectangle(0, HeaderHeight + row * RowHeight + AutoScrollPosition.Y, ClientSize.Width, RowHeight);
        }

        int TextLeft(TreeListNode node)
        {
            return node.Level * Indent + Indent + (StateImageList != null ? ImageSize + 2 : 0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            List<TreeListNode> rows = Rows();
            AutoScrollMinSize = new Size(0, HeaderHeight + rows.Count * RowHeight);
            Graphics g = e.Graphics;
            List<TreeListColumn> columns = VisibleColumns();
            int[] widths = ColumnWidths(ClientSize.Width);

            for (int i = 0; i < rows.Count; i++)
            {
                TreeListNode node = rows[i];
                Rectangle bounds = RowBounds(i);
                if (bounds.Bottom < 0 || bounds.Top > ClientSize.Height)
                    continue;
                bool focused = node == focusedNode;
                if (focused)
                    g.FillRectangle(Focused ? SystemBrushes.Highlight : SystemBrushes.Control, bounds);
                Color color = focused && Focused ? SystemColors.HighlightText : ForeColor;

                int x = node.Level * Indent;
                if (node.Nodes.List.Any(n => n.Visible))
                {
                    Rectangle button = new Rectangle(x + (Indent - ButtonSize) / 2, bounds.Y + (bounds.Height - ButtonSize) / 2, ButtonSize, ButtonSize);
                    g.FillRectangle(SystemBrushes.Window, button);
                    g.DrawRectangle(SystemPens.ControlDark, button);
                    g.DrawLine(SystemPens.ControlText, button.Left + 2, button.Top + 4, button.Right - 2, button.Top + 4);
                    if (!node.Expanded)
                        g.DrawLine(SystemPens.ControlText, button.Left + 4, button.Top + 2, button.Left + 4, button.Bottom - 2);
                }
                Image image = ImageCollection.Get(StateImageList, node.StateImageIndex);
                if (image != null)
                    g.DrawImage(image, x + Indent, bounds.Y + (bounds.Height - ImageSize) / 2, ImageSize, ImageSize);

                int left = TextLeft(node);
                for (int c = 0, cellX = 0; c < columns.Count; cellX += widths[c], c++)
                {
                    int start = c == 0 ? left : cellX;
                    Rectangle cell = new Rectangle(start, bounds.Y, cellX + widths[c] - start, bounds.Height);
                    TextRenderer.DrawText(g, Convert.ToString(node.GetValue(columns[c])), Font, cell, color,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | (c == 0 ? TextFormatFlags.Left : TextFormatFlags.Right));
                    if (OptionsView.ShowVertLines && c > 0)
                        g.DrawLine(SystemPens.ControlLight, cellX, bounds.Top, cellX, bounds.Bottom);
                }
                if (OptionsView.ShowHorzLines)
                    g.DrawLine(SystemPens.ControlLight, 0, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
            }

            if (OptionsView.ShowColumns)
            {
                Rectangle header = new Rectangle(0, 0, ClientSize.Width, HeaderHeight);
                g.FillRectangle(SystemBrushes.Control, header);
                for (int c = 0, cellX = 0; c < columns.Count; cellX += widths[c], c++)
                    TextRenderer.DrawText(g, columns[c].Caption, Font, new Rectangle(cellX, 0, widths[c], HeaderHeight), ForeColor, TextFormatFlags.VerticalCenter);
            }
            base.OnPaint(e);
        }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            TreeListHitInfo info = new TreeListHitInfo();
            List<TreeListNode> rows = Rows();
            int row = pt.Y - HeaderHeight - AutoScrollPosition.Y;
            row = row < 0 ? -1 : row / RowHeight;
            if (pt.Y < HeaderHeight || row < 0 || row >= rows.Count)
            {
                info.HitInfoType = HitInfoType.Empty;
                return info;
            }
            info.Node = rows[row];
            int x = info.Node.Level * Indent;
            info.HitInfoType = pt.X < x ? HitInfoType.Empty : pt.X < x + Indent ? HitInfoType.Button
                : pt.X < TextLeft(info.Node) ? HitInfoType.StateImage : HitInfoType.Cell;
            return info;
        }

        #endregion

        #region Mouse and keyboard

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            TreeListHitInfo info = CalcHitInfo(e.Location);
            if (info.Node != null)
            {
                if (info.HitInfoType == HitInfoType.Button && e.Button == MouseButtons.Left)
                    info.Node.Expanded = !info.Node.Expanded;
                FocusedNode = info.Node;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            TreeListHitInfo info = CalcHitInfo(e.Location);
            if (info.HitInfoType == HitInfoType.Cell && info.Node.Nodes.Count > 0)
                info.Node.Expanded = !info.Node.Expanded;
            base.OnMouseDoubleClick(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            List<TreeListNode> rows = Rows();
            int index = rows.IndexOf(focusedNode);
            if (e.KeyCode == Keys.Down && index + 1 < rows.Count)
                FocusedNode = rows[index + 1];
            else if (e.KeyCode == Keys.Up && index > 0)
                FocusedNode = rows[index - 1];
            else if (e.KeyCode == Keys.Right && focusedNode != null)
                focusedNode.Expanded = true;
            else if (e.KeyCode == Keys.Left && focusedNode != null)
            {
                if (focusedNode.Expanded && focusedNode.Nodes.Count > 0)
                    focusedNode.Expanded = false;
                else if (focusedNode.ParentNode != null)
                    FocusedNode = focusedNode.ParentNode;
            }
            base.OnKeyDown(e);
        }

        protected override void OnGotFocus(EventArgs e) { Invalidate(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { Invalidate(); base.OnLostFocus(e); }

        #endregion

        #region Editor

        /// <summary>Opens a text editor over the focused node's first visible cell, when cells are editable.</summary>
        public void ShowEditor()
        {
            // Only the first visible column is edited here, since this stub keeps no focused
            // column, unlike DevExpress, which opens the editor in the focused cell.
            if (!OptionsBehavior.Editable || focusedNode == null || editor != null)
                return;
            int row = Rows().IndexOf(focusedNode);
            List<TreeListColumn> columns = VisibleColumns();
            if (row < 0 || columns.Count == 0)
                return;
            editNode = focusedNode;
            editColumn = columns[0];
            Rectangle bounds = RowBounds(row);
            int left = TextLeft(editNode);
            editor = new TextBox { Text = Convert.ToString(editNode.GetValue(editColumn)), Bounds = new Rectangle(left, bounds.Y, ColumnWidths(ClientSize.Width)[0] - left, bounds.Height) };
            editor.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    e.SuppressKeyPress = true;
                    CloseEditor(e.KeyCode == Keys.Enter);
                }
            };
            editor.Leave += delegate { CloseEditor(true); };
            Controls.Add(editor);
            editor.Focus();
            editor.SelectAll();
            if (ShownEditor != null)
                ShownEditor(this, EventArgs.Empty);
        }

        /// <summary>Closes the editor; a changed value is stored in the cell and reported by CellValueChanged.</summary>
        void CloseEditor(bool post)
        {
            TextBox closing = editor;
            if (closing == null)
                return;
            editor = null;
            TreeListNode node = editNode;
            TreeListColumn column = editColumn;
            string text = closing.Text;
            // Focus goes back to the tree first: removing a focused control selects the next one.
            Focus();
            Controls.Remove(closing);
            closing.Dispose();
            if (post && text != Convert.ToString(node.GetValue(column)))
            {
                node.SetValue(column, text);
                if (CellValueChanged != null)
                    CellValueChanged(this, new CellValueChangedEventArgs(node, column, text));
            }
            if (HiddenEditor != null)
                HiddenEditor(this, EventArgs.Empty);
        }

        #endregion

        public void BeginInit() { }
        public void EndInit() { }
    }
}
