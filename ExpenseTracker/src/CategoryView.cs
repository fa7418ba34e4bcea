/*
 * Shows income and expense categories as a three-level tree: a root node for each CategoryType,
 * top-level categories under it, and subcategories under those. The tree is rebuilt from
 * CategoryAdapter.Query whenever the view is entered. Add, rename and delete first change storage
 * through CategoryAdapter and then patch the tree in place. Editing stays off except while an
 * editor is open, and the display combo filters on the Count column.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ExpenseTracker.Properties;

namespace ExpenseTracker
{
    /// <summary>
    /// The category view.
    /// </summary>
    public partial class CategoryView : BaseView
    {
        /// <summary>
        /// Hit-test result of the last right-click, set in treeList_MouseUp.
        /// </summary>
        TreeListHitInfo popupHitInfo;

        public CategoryView()
        {
            InitializeComponent();
            // The strip's image indexes match node levels: 0 for a root, 1 for a category and 2
            // for a subcategory.
            this.imageCollection.AddImageStrip(Resources.CategoryTree);
            // The order of these items must match cases 0, 1 and 2 in treeList_FilterNode.
            this.comboBoxDisplay.Properties.Items.AddRange(LocalizationManager.LoadArray("CategoryModes"));
        }

        #region Implementation of Abstract Methods

        public override void AddItem()
        {
            AddNode(this.treeList.FocusedNode);
        }

        public override void DeleteItem()
        {
            TreeListNode node = this.treeList.FocusedNode;
            // The node is read before the prompt, so the one focused when Delete was chosen is the
            // one removed.
            if (MessageDialog.ShowPrompt(LocalizationManager.LoadString("DeleteCategory")) == DialogResult.Yes)
            {
                DeleteNode(node);
            }
        }

        public override void EditItem()
        {
            // Editing is turned on only for this editor session; treeList_HiddenEditor turns it
            // off again.
            this.treeList.OptionsBehavior.Editable = true;
            this.treeList.ShowEditor();
        }

        public override void PrintItems()
        {
            this.treeList.ShowPrintPreview();
        }


        public override void ExportItems()
        {
            ExportHelper.ExportToFile(this.treeList, this.labelCaption.Text);
        }

        public override bool CanAddItem()
        {
            // Unlike delete and edit, adding is allowed on a root node, which creates a top-level
            // category; roots themselves can never be renamed or deleted.
            return this.treeList.FocusedNode != null && this.treeList.State != TreeListState.Editing;
        }

        public override bool CanDeleteItem()
        {
            return this.treeList.FocusedNode != null && this.treeList.FocusedNode.ParentNode != null && this.treeList.State != TreeListState.Editing;
        }

        public override bool CanEditItem()
        {
            return this.treeList.FocusedNode != null && this.treeList.FocusedNode.ParentNode != null && this.treeList.State != TreeListState.Editing;
        }

        public override bool CanPrintItems()
        {
            return this.treeList.Nodes.Count > 0;
        }

        public override bool CanExportItems()
        {
            return this.treeList.Nodes.Count > 0;
        }

        #endregion

        #region Helper Methods

        private void PopulateTreeList()
        {
            // Nodes are cleared and reloaded on every call, so node ids from earlier loads become
            // invalid.
            this.treeList.ClearNodes();
            this.treeList.BeginUnboundLoad();

            var types = LocalizationManager.LoadArray("CategoryTypes");
            // Names are looked up by the enum's integer value, so the CategoryTypes array must
            // follow the enum order.
            var rootTypes = new[] { CategoryType.Income, CategoryType.Expense };

            var categories = CategoryAdapter.Query();

            foreach (var type in rootTypes)
            {
                // A root stores its CategoryType in the ID column with a count of 0; AddNode reads
                // the type back from there.
                TreeListNode node = AppendTreeList(types[(int)type], type, 0, -1, 0);

                foreach (var category in categories)
                {
                    if (category.Type == type)
                    {
                        if (category.ParentId.HasValue)
                        {
                            // A subcategory is attached to whatever node FindNodeByKeyID returns
                            // for ParentId and gets image 2; top-level categories hang off the
                            // root with image 1.
                            TreeListNode parent = this.treeList.FindNodeByKeyID(category.ParentId);
                            AppendTreeList(category.Name, category.CategoryId, category.Count, parent.Id, 2);
                        }
                        else
                        {
                            AppendTreeList(category.Name, category.CategoryId, category.Count, node.Id, 1);
                        }
                    }
                }

                node.Expanded = true;
            }

            this.treeList.EndUnboundLoad();
        }

        private TreeListNode AppendTreeList(object name, object id, object count, int parentId, int image)
        {
            // Values go in column order Name, ID, Count; the image argument is the state image
            // index into imageCollection.
            return this.treeList.AppendNode(new[] { name, id, count }, parentId, -1, -1, image);
        }

        private void AddNode(TreeListNode parent)
        {
            // A focused subcategory gets a new sibling rather than a child, so the tree never goes
            // deeper than level 2.
            if (parent.Level == 2)
                parent = parent.ParentNode;

            string name = LocalizationManager.LoadString(
                (parent.Level == 0) ? "NewCategory" : "NewSubcategory");
            string format = name + " ({0})";
            // The name is searched across the whole tree. If "New Category" exists, "New Category
            // (2)" is tried, then "(3)", and so on; after counter 99 the last name is used without
            // checking.
            for (int counter = 2; counter < 100; counter++)
            {
                if (this.treeList.FindNodeByFieldValue("Name", name) == null)
                    break;
                name = string.Format(format, counter);
            }

            var type = (CategoryType)parent.RootNode.GetValue(this.treeListColumnID);
            // Under a root the new category is top-level (null parent); otherwise its parent is
            // the category's stored id.
            int? parentId = (parent.Level <= 0) ? null : (int?)parent.GetValue(this.treeListColumnID);

            // The row is stored first, and its returned id becomes the node's ID value.
            int id = CategoryAdapter.Add(parentId, type, name);
            
            TreeListNode node = AppendTreeList(name, id, 0, parent.Id, parent.Level + 1);
            
            // The editor opens on the new node so the user can type the name, which is saved
            // through treeList_CellValueChanged.
            this.treeList.FocusedNode = node;
            this.treeList.OptionsBehavior.Editable = true;
            this.treeList.ShowEditor();
        }

        private void RenameNode(TreeListNode node, string name)
        {
            int id = (int)node.GetValue(this.treeListColumnID);
            CategoryAdapter.Update(id, name);
        }

        private void DeleteNode(TreeListNode node)
        {
            var ids = new List<int>();

            // Only direct children are gathered, which covers all descendants because the depth is
            // at most 2. For example, deleting category 5 with subcategories 7 and 8 sends [7, 8,
            // 5].
            foreach (TreeListNode child in node.Nodes)
            {
                ids.Add((int)child.GetValue(this.treeListColumnID));
            }

            ids.Add((int)node.GetValue(this.treeListColumnID));

            CategoryAdapter.Delete(ids.ToArray());

            this.treeList.DeleteNode(node);
        }

        private void UpdateButtons()
        {
            this.barButtonItemDelete.Enabled = CanDeleteItem();
            this.barButtonItemEdit.Enabled = CanEditItem();

            MainForm.UpdateToolbar();
        }

        #endregion

        #region Event Handlers

        private void CategoryView_Load(object sender, EventArgs e)
        {
            // Setting the index raises SelectedIndexChanged, which saves the setting and applies
            // the filter.
            this.comboBoxDisplay.SelectedIndex = Settings.Default.CategoryDisplay;
        }

        private void CategoryView_Enter(object sender, EventArgs e)
        {
            // Reloading on each Enter refreshes the counts from storage.
            PopulateTreeList();
        }

        private void comboBoxFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Default.CategoryDisplay = this.comboBoxDisplay.SelectedIndex;
            Settings.Default.Save();

            this.treeList.FilterNodes();
        }

        private void treeList_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeList treeList = sender as TreeList;
                popupHitInfo = treeList.CalcHitInfo(e.Location);
                if (popupHitInfo.HitInfoType == HitInfoType.Cell)
                {
                    TreeListNode node = popupHitInfo.Node;
                    // The clicked node is focused before the menu opens, so the menu's commands
                    // act on it.
                    treeList.Focus();
                    treeList.FocusedNode = node;
                    this.popupMenu.ShowPopup(treeList.PointToScreen(e.Location));
                }
            }
        }

        private void treeList_ShownEditor(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void treeList_HiddenEditor(object sender, EventArgs e)
        {
            this.treeList.OptionsBehavior.Editable = false;

            UpdateButtons();
        }

        private void treeList_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Raised when an edit is committed, this saves the new name under the node's ID.
            RenameNode(e.Node, (string)e.Value);
        }

        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            UpdateButtons();
        }

        private void treeList_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
        {
            // Any comparison with a root node reports equal; other pairs keep the default result.
            if (e.Node1.ParentNode == null || e.Node2.ParentNode == null)
                e.Result = 0;
        }

        private void treeList_FilterNode(object sender, FilterNodeEventArgs e)
        {
            // Root nodes are not handled here, so the filter never hides them.
            if (e.Node.ParentNode != null)
            {
                switch (this.comboBoxDisplay.SelectedIndex)
                {
                    case 0: // All
                        e.Node.Visible = true;
                        break;

                    case 1: // Used
                        // Count comes from CategoryAdapter; a freshly added node has 0, so the
                        // Used mode hides it.
                        e.Node.Visible = (int)e.Node["Count"] > 0;
                        break;

                    case 2: // Unused
                        e.Node.Visible = (int)e.Node["Count"] == 0;
                        break;

                }

                e.Handled = true;
            }
        }

        private void barButtonItemAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddItem();
        }

        private void barButtonItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteItem();
        }

        private void barButtonItemRename_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditItem();
        }

        #endregion
    }
}
