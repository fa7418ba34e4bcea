using System;
using System.Data;
using System.Windows.Forms;

namespace ExpenseTracker
{
	public partial class RateForm : LocalizableForm
	{
		#region Designer-generated code
		/// <summary>
		/// Holds the components created by the designer; Dispose releases them only when disposing
		/// is true.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Managed components are released only on an explicit dispose, never from the finalizer
		/// path, and the base form is always disposed after them.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// Layout and grid items are wrapped in BeginInit/EndInit and SuspendLayout/ResumeLayout so
		/// that the resource values and sizes applied here don't trigger a relayout for each
		/// property. Captions, masks and button kinds come from the localized resources.
		/// </summary>
		private void InitializeComponent()
		{
			LocalizationManager resources = base.GetResourceManager(typeof(RateForm));			
			this.layoutControl			= new DevExpress.XtraLayout.LayoutControl();
			this.comboBoxEditRatio				= new DevExpress.XtraEditors.ComboBoxEdit();			
			this.calcEditRate					= new DevExpress.XtraEditors.CalcEdit();
			this.simpleButtonUpdate				= new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonDownload			= new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonClose				= new DevExpress.XtraEditors.SimpleButton();
			this.gridControl						= new DevExpress.XtraGrid.GridControl();
			this.gridView						= new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnCurrency				= new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDate					= new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnRate					= new DevExpress.XtraGrid.Columns.GridColumn();
			
			this.layoutControlGroup				= new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemGrid			= new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemRate			= new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemUpdate		= new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemRatio			= new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemDownload		= new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemClose			= new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRatio.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calcEditRate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUpdate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRatio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDownload)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemClose)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.AllowCustomizationMenu = false;
			this.layoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
			this.layoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
			this.layoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
			this.layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
			
			this.layoutControl.Controls.Add(this.comboBoxEditRatio);			
			this.layoutControl.Controls.Add(this.calcEditRate);
			this.layoutControl.Controls.Add(this.simpleButtonUpdate);			
			this.layoutControl.Controls.Add(this.simpleButtonDownload);
			this.layoutControl.Controls.Add(this.simpleButtonClose);
			this.layoutControl.Controls.Add(this.gridControl);
			resources.ApplyResources(this.layoutControl, "layoutControl");			
			this.layoutControl.Name = "layoutControl";
			this.layoutControl.Root = this.layoutControlGroup;
			// 
			// comboBoxEditRatio
			// 
			resources.ApplyResources(this.comboBoxEditRatio, "comboBoxEditRatio");			
			this.comboBoxEditRatio.Name = "comboBoxEditRatio";
			this.comboBoxEditRatio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEditRatio.Properties.Buttons"))});
			this.comboBoxEditRatio.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;			
			this.comboBoxEditRatio.StyleController = this.layoutControl;
			this.comboBoxEditRatio.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditRatio_SelectedIndexChanged);
			// 
			// calcEditRate
			// 
			resources.ApplyResources(this.calcEditRate, "calcEditRate");		
			this.calcEditRate.Name = "calcEditRate";
			this.calcEditRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("calcEditRate.Properties.Buttons"))});
			this.calcEditRate.Properties.Mask.EditMask = resources.GetString("calcEditRate.Properties.Mask.EditMask");			
			this.calcEditRate.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("calcEditRate.Properties.Mask.UseMaskAsDisplayFormat")));			
			this.calcEditRate.StyleController = this.layoutControl;
			// 
			// simpleButtonUpdate
			// 
			resources.ApplyResources(this.simpleButtonUpdate, "simpleButtonUpdate");			
			this.simpleButtonUpdate.Name = "simpleButtonUpdate";
			this.simpleButtonUpdate.StyleController = this.layoutControl;
			this.simpleButtonUpdate.Click += new System.EventHandler(this.simpleButtonUpdate_Click);
			// 
			// simpleButtonDownload
			// 
			resources.ApplyResources(this.simpleButtonDownload, "simpleButtonDownload");
			this.simpleButtonDownload.Name = "simpleButtonDownload";			
			this.simpleButtonDownload.StyleController = this.layoutControl;
			this.simpleButtonDownload.Click += new System.EventHandler(this.simpleButtonDownload_Click);
			// 
			// simpleButtonClose
			// 
			this.simpleButtonClose.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
			this.simpleButtonClose.Name = "simpleButtonClose";			
			this.simpleButtonClose.StyleController = this.layoutControl;			
			// 
			// gridControl
			// 
			resources.ApplyResources(this.gridControl, "gridControl");			
			this.gridControl.MainView = this.gridView;			
			this.gridControl.Name = "gridControl";
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView });
			// 
			// gridView
			// 
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumnCurrency, this.gridColumnDate, this.gridColumnRate });
			this.gridView.GridControl = this.gridControl;			
			this.gridView.Name = "gridView";
			this.gridView.OptionsMenu.EnableColumnMenu = false;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.OptionsView.ShowIndicator = false;
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnCurrency, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
			// 
			// gridColumnCurrency
			// 
			resources.ApplyResources(this.gridColumnCurrency, "gridColumnCurrency");
			this.gridColumnCurrency.FieldName = "Code";			
			this.gridColumnCurrency.Name = "gridColumnCurrency";
			this.gridColumnCurrency.OptionsColumn.AllowEdit = false;
			this.gridColumnCurrency.OptionsColumn.AllowFocus = false;
			this.gridColumnCurrency.OptionsColumn.ReadOnly = true;
			this.gridColumnCurrency.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
			// 
			// gridColumnDate
			// 
			resources.ApplyResources(this.gridColumnDate, "gridColumnDate");
			this.gridColumnDate.FieldName = "Date";			
			this.gridColumnDate.Name = "gridColumnDate";
			this.gridColumnDate.OptionsColumn.AllowEdit = false;
			this.gridColumnDate.OptionsColumn.AllowFocus = false;
			this.gridColumnDate.OptionsColumn.FixedWidth = true;
			this.gridColumnDate.OptionsColumn.ReadOnly = true;
			// 
			// gridColumnRate
			// 
			this.gridColumnRate.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumnRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridColumnRate, "gridColumnRate");
			this.gridColumnRate.DisplayFormat.FormatString = "n4";
			this.gridColumnRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnRate.FieldName = "Value";
			this.gridColumnRate.Name = "gridColumnRate";
			this.gridColumnRate.OptionsColumn.AllowEdit = false;
			this.gridColumnRate.OptionsColumn.AllowFocus = false;
			this.gridColumnRate.OptionsColumn.FixedWidth = true;
			this.gridColumnRate.OptionsColumn.ReadOnly = true;			
			// 
			// layoutControlGroup
			// 
			resources.ApplyResources(this.layoutControlGroup, "layoutControlGroup");
			this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
							this.layoutControlItemGrid, this.layoutControlItemRate, this.layoutControlItemUpdate, this.layoutControlItemRatio, this.layoutControlItemDownload, this.layoutControlItemClose});
			this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup.Name = "layoutControlGroup";
			this.layoutControlGroup.Size = new System.Drawing.Size(494, 273);
			this.layoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup.TextVisible = false;
			// 
			// layoutControlItemGrid
			// 
			this.layoutControlItemGrid.Control = this.gridControl;
			resources.ApplyResources(this.layoutControlItemGrid, "layoutControlItemGrid");
			this.layoutControlItemGrid.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemGrid.MinSize = new System.Drawing.Size(111, 56);
			this.layoutControlItemGrid.Name = "layoutControlItemGrid";
			this.layoutControlItemGrid.Size = new System.Drawing.Size(492, 236);
			this.layoutControlItemGrid.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemGrid.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItemGrid.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemGrid.TextToControlDistance = 0;
			this.layoutControlItemGrid.TextVisible = false;
			// 
			// layoutControlItemRate
			// 
			this.layoutControlItemRate.Control = this.calcEditRate;
			this.layoutControlItemRate.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			resources.ApplyResources(this.layoutControlItemRate, "layoutControlItemRate");
			this.layoutControlItemRate.Location = new System.Drawing.Point(0, 236);
			this.layoutControlItemRate.MaxSize = new System.Drawing.Size(0, 35);
			this.layoutControlItemRate.MinSize = new System.Drawing.Size(126, 35);
			this.layoutControlItemRate.Name = "layoutControlItemRate";
			this.layoutControlItemRate.Size = new System.Drawing.Size(142, 35);
			this.layoutControlItemRate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemRate.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItemRate.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItemRate.TextSize = new System.Drawing.Size(40, 20);
			this.layoutControlItemRate.FillControlToClientArea = false;
			// 
			// layoutControlItemUpdate
			// 
			this.layoutControlItemUpdate.Control = this.simpleButtonUpdate;
			resources.ApplyResources(this.layoutControlItemUpdate, "layoutControlItemUpdate");
			this.layoutControlItemUpdate.Location = new System.Drawing.Point(252, 236);
			this.layoutControlItemUpdate.MaxSize = new System.Drawing.Size(80, 35);
			this.layoutControlItemUpdate.MinSize = new System.Drawing.Size(80, 35);
			this.layoutControlItemUpdate.Name = "layoutControlItemUpdate";
			this.layoutControlItemUpdate.Size = new System.Drawing.Size(80, 35);
			this.layoutControlItemUpdate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemUpdate.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItemUpdate.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemUpdate.TextToControlDistance = 0;
			this.layoutControlItemUpdate.TextVisible = false;
			// 
			// layoutControlItemRatio
			// 
			this.layoutControlItemRatio.Control = this.comboBoxEditRatio;
			this.layoutControlItemRatio.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			resources.ApplyResources(this.layoutControlItemRatio, "layoutControlItemRatio");
			this.layoutControlItemRatio.Location = new System.Drawing.Point(142, 236);
			this.layoutControlItemRatio.MaxSize = new System.Drawing.Size(0, 35);
			this.layoutControlItemRatio.MinSize = new System.Drawing.Size(61, 35);
			this.layoutControlItemRatio.Name = "layoutControlItemRatio";
			this.layoutControlItemRatio.Size = new System.Drawing.Size(110, 35);
			this.layoutControlItemRatio.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemRatio.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItemRatio.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemRatio.TextToControlDistance = 0;
			this.layoutControlItemRatio.TextVisible = false;
			this.layoutControlItemRatio.FillControlToClientArea = false;
			// 
			// layoutControlItemDownload
			// 
			this.layoutControlItemDownload.Control = this.simpleButtonDownload;
			resources.ApplyResources(this.layoutControlItemDownload, "layoutControlItemDownload");
			this.layoutControlItemDownload.Location = new System.Drawing.Point(332, 236);
			this.layoutControlItemDownload.MaxSize = new System.Drawing.Size(80, 35);
			this.layoutControlItemDownload.MinSize = new System.Drawing.Size(80, 35);
			this.layoutControlItemDownload.Name = "layoutControlItemDownload";
			this.layoutControlItemDownload.Size = new System.Drawing.Size(80, 35);
			this.layoutControlItemDownload.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemDownload.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItemDownload.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemDownload.TextToControlDistance = 0;
			this.layoutControlItemDownload.TextVisible = false;
			// 
			// layoutControlItemClose
			// 
			this.layoutControlItemClose.Control = this.simpleButtonClose;
			resources.ApplyResources(this.layoutControlItemClose, "layoutControlItemClose");
			this.layoutControlItemClose.Location = new System.Drawing.Point(412, 236);
			this.layoutControlItemClose.MaxSize = new System.Drawing.Size(80, 35);
			this.layoutControlItemClose.MinSize = new System.Drawing.Size(80, 35);
			this.layoutControlItemClose.Name = "layoutControlItemClose";
			this.layoutControlItemClose.Size = new System.Drawing.Size(80, 35);
			this.layoutControlItemClose.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemClose.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItemClose.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemClose.TextToControlDistance = 0;
			this.layoutControlItemClose.TextVisible = false;
			// 
			// RateForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;			
			this.CancelButton = this.simpleButtonClose;
			this.Controls.Add(this.layoutControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RateForm";			
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.RateForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RateForm_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRatio.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.calcEditRate.Properties)).EndInit();			
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUpdate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRatio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDownload)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemClose)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDownload;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGrid;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemClose;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDownload;
		private DevExpress.XtraEditors.SimpleButton simpleButtonUpdate;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUpdate;
		private DevExpress.XtraEditors.CalcEdit calcEditRate;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRate;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRatio;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRatio;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnCurrency;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnRate;
		
	}
}
