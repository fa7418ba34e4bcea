namespace ExpenseTracker
{
    partial class CategoryView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            LocalizationManager resources = GetResourceManager(typeof(CategoryView));
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItemAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxDisplay = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCaption = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemCategories = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDisplay = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemCaption = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDisplay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCaption)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList
            // 
            resources.ApplyResources(this.treeList, "treeList");
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnName,
            this.treeListColumnID,
            this.treeListColumnCount});
            this.treeList.MenuManager = this.barManager;
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsBehavior.EnableFiltering = true;
            this.treeList.OptionsBehavior.ImmediateEditor = false;
            this.treeList.OptionsSelection.InvertSelection = true;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowFocusedFrame = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.ParentFieldName = "";
            this.treeList.StateImageList = this.imageCollection;
            this.treeList.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.treeList_CompareNodeValues);
            this.treeList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseUp);
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            this.treeList.HiddenEditor += new System.EventHandler(this.treeList_HiddenEditor);
            this.treeList.ShownEditor += new System.EventHandler(this.treeList_ShownEditor);
            this.treeList.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList_CellValueChanged);
            this.treeList.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.treeList_FilterNode);
            // 
            // treeListColumnName
            // 
            resources.ApplyResources(this.treeListColumnName, "treeListColumnName");
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // treeListColumnID
            // 
            resources.ApplyResources(this.treeListColumnID, "treeListColumnID");
            this.treeListColumnID.FieldName = "ID";
            this.treeListColumnID.Name = "treeListColumnID";
            this.treeListColumnID.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // treeListColumnCount
            // 
            resources.ApplyResources(this.treeListColumnCount, "treeListColumnCount");
            this.treeListColumnCount.FieldName = "Count";
            this.treeListColumnCount.Name = "treeListColumnCount";
            this.treeListColumnCount.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemAdd,
            this.barButtonItemEdit,
            this.barButtonItemDelete});
            this.barManager.MaxItemId = 7;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // barButtonItemAdd
            // 
            resources.ApplyResources(this.barButtonItemAdd, "barButtonItemAdd");
            this.barButtonItemAdd.Glyph = global::ExpenseTracker.Properties.Resources.Add;
            this.barButtonItemAdd.Id = 3;
            this.barButtonItemAdd.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Insert);
            this.barButtonItemAdd.Name = "barButtonItemAdd";
            this.barButtonItemAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAdd_ItemClick);
            // 
            // barButtonItemEdit
            // 
            resources.ApplyResources(this.barButtonItemEdit, "barButtonItemEdit");
            this.barButtonItemEdit.Glyph = global::ExpenseTracker.Properties.Resources.Edit;
            this.barButtonItemEdit.Id = 6;
            this.barButtonItemEdit.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
            this.barButtonItemEdit.Name = "barButtonItemEdit";
            this.barButtonItemEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRename_ItemClick);
            // 
            // barButtonItemDelete
            // 
            resources.ApplyResources(this.barButtonItemDelete, "barButtonItemDelete");
            this.barButtonItemDelete.Glyph = global::ExpenseTracker.Properties.Resources.Delete;
            this.barButtonItemDelete.Id = 1;
            this.barButtonItemDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelete_ItemClick);
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAdd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEdit)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomizationMenu = false;
            this.layoutControl.Controls.Add(this.comboBoxDisplay);
            this.layoutControl.Controls.Add(this.treeList);
            this.layoutControl.Controls.Add(this.labelCaption);
            this.layoutControl.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.layoutControl, "layoutControl");
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            // 
            // comboBoxDisplay
            // 
            resources.ApplyResources(this.comboBoxDisplay, "comboBoxDisplay");
            this.comboBoxDisplay.Name = "comboBoxDisplay";
            this.comboBoxDisplay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxDisplay.Properties.Buttons"))))});
            this.comboBoxDisplay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxDisplay.StyleController = this.layoutControl;
            this.comboBoxDisplay.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilter_SelectedIndexChanged);
            // 
            // labelCaption
            // 
            this.labelCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelCaption.Appearance.Options.UseFont = true;
            this.labelCaption.Appearance.Options.UseTextOptions = true;
            this.labelCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.labelCaption, "labelCaption");
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.StyleController = this.layoutControl;
            // 
            // layoutControlGroup
            // 
            resources.ApplyResources(this.layoutControlGroup, "layoutControlGroup");
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemCategories,
            this.layoutControlItemDisplay,
            this.emptySpaceItem,
            this.layoutControlItemCaption});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.OptionsItemText.TextToControlDistance = 2;
            this.layoutControlGroup.Size = new System.Drawing.Size(700, 500);
            this.layoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup.TextVisible = false;
            // 
            // layoutControlItemCategories
            // 
            this.layoutControlItemCategories.Control = this.treeList;
            resources.ApplyResources(this.layoutControlItemCategories, "layoutControlItemCategories");
            this.layoutControlItemCategories.Location = new System.Drawing.Point(0, 35);
            this.layoutControlItemCategories.MinSize = new System.Drawing.Size(1, 56);
            this.layoutControlItemCategories.Name = "layoutControlItemCategories";
            this.layoutControlItemCategories.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 5);
            this.layoutControlItemCategories.Size = new System.Drawing.Size(698, 463);
            this.layoutControlItemCategories.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCategories.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItemCategories.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCategories.TextToControlDistance = 0;
            this.layoutControlItemCategories.TextVisible = false;
            // 
            // layoutControlItemDisplay
            // 
            this.layoutControlItemDisplay.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItemDisplay.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItemDisplay.Control = this.comboBoxDisplay;
            this.layoutControlItemDisplay.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            resources.ApplyResources(this.layoutControlItemDisplay, "layoutControlItemDisplay");
            this.layoutControlItemDisplay.FillControlToClientArea = false;
            this.layoutControlItemDisplay.Location = new System.Drawing.Point(478, 0);
            this.layoutControlItemDisplay.MaxSize = new System.Drawing.Size(220, 35);
            this.layoutControlItemDisplay.MinSize = new System.Drawing.Size(220, 35);
            this.layoutControlItemDisplay.Name = "layoutControlItemDisplay";
            this.layoutControlItemDisplay.Size = new System.Drawing.Size(220, 35);
            this.layoutControlItemDisplay.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemDisplay.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItemDisplay.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemDisplay.TextSize = new System.Drawing.Size(60, 0);
            this.layoutControlItemDisplay.TextToControlDistance = 10;
            // 
            // emptySpaceItem
            // 
            resources.ApplyResources(this.emptySpaceItem, "emptySpaceItem");
            this.emptySpaceItem.Location = new System.Drawing.Point(150, 0);
            this.emptySpaceItem.Name = "emptySpaceItem";
            this.emptySpaceItem.Size = new System.Drawing.Size(328, 35);
            this.emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemCaption
            // 
            this.layoutControlItemCaption.Control = this.labelCaption;
            this.layoutControlItemCaption.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            resources.ApplyResources(this.layoutControlItemCaption, "layoutControlItemCaption");
            this.layoutControlItemCaption.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemCaption.MaxSize = new System.Drawing.Size(150, 35);
            this.layoutControlItemCaption.MinSize = new System.Drawing.Size(150, 35);
            this.layoutControlItemCaption.Name = "layoutControlItemCaption";
            this.layoutControlItemCaption.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 5, 5, 5);
            this.layoutControlItemCaption.Size = new System.Drawing.Size(150, 35);
            this.layoutControlItemCaption.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCaption.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemCaption.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCaption.TextToControlDistance = 0;
            this.layoutControlItemCaption.TextVisible = false;
            // 
            // CategoryView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CategoryView";
            this.Load += new System.EventHandler(this.CategoryView_Load);
            this.Enter += new System.EventHandler(this.CategoryView_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDisplay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCaption)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAdd;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCategories;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnID;
        private DevExpress.Utils.ImageCollection imageCollection;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxDisplay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDisplay;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnCount;
        private DevExpress.XtraEditors.LabelControl labelCaption;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCaption;
    }
}
