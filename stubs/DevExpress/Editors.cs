// Part of the DevExpress stand-in: editors on Windows Forms controls, and their repository items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, Plus, Minus, Delete, OK, DropDown }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public RepositoryItem() { Buttons = new List<EditorButton>(); }
        /// <summary>
        /// Buttons are only stored in this stub; DevExpress editors draw these buttons beside the
        /// text.
        /// </summary>
        public List<EditorButton> Buttons { get; private set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        readonly ComboBox owner;
        internal RepositoryItemComboBox(ComboBox owner) { this.owner = owner; }

        public ComboBox.ObjectCollection Items { get { return owner.Items; } }

        public TextEditStyles TextEditStyle
        {
            get { return owner.DropDownStyle == ComboBoxStyle.DropDownList ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard; }
            set { owner.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }
    }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }

    public class RepositoryItemCalcEdit : RepositoryItem
    {
        public RepositoryItemCalcEdit() { Mask = new MaskProperties(); }
        public MaskProperties Mask { get; private set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        readonly ComboBox owner;
        internal RepositoryItemLookUpEdit(ComboBox owner) { this.owner = owner; }

        public object DataSource { get { return owner.DataSource; } set { owner.DataSource = value; } }
        public int DropDownRows { get { return owner.MaxDropDownItems; } set { owner.MaxDropDownItems = Math.Max(1, value); } }
        public int PopupWidth { get { return owner.DropDownWidth; } set { owner.DropDownWidth = Math.Max(1, value); } }
    }

    public class RepositoryItemBlobBaseEdit : RepositoryItem
    {
        public Size PopupStartSize { get; set; }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemBlobBaseEdit { }
}

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() { Properties = new RepositoryItemComboBox(this); }
        public RepositoryItemComboBox Properties { get; private set; }
        public object StyleController { get; set; }
    }

    /// <summary>A decimal editor: shows Value through the edit mask and reads back what is typed.</summary>
    public class CalcEdit : TextBox
    {
        decimal value;
        bool showing;

        public CalcEdit() { Properties = new RepositoryItemCalcEdit(); }
        public RepositoryItemCalcEdit Properties { get; private set; }
        public object StyleController { get; set; }

        /// <summary>
        /// This is a plain text box with no popup calculator, unlike DevExpress CalcEdit. EditMask
        /// serves only as the format string when Value is set, and typing is not masked.
        /// </summary>
        public decimal Value
        {
            get { return value; }
            set
            {
                this.value = value;
                showing = true;
                Text = value.ToString(Properties.Mask.EditMask, CultureInfo.CurrentCulture);
                showing = false;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            decimal typed;
            if (!showing && decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out typed))
                value = typed;
            base.OnTextChanged(e);
        }
    }

    public class SimpleButton : Button
    {
        public object StyleController { get; set; }
    }

    public class LabelControl : Label
    {
        public LabelControl() { Appearance = new AppearanceObject(); }
        public AppearanceObject Appearance { get; private set; }
        public object StyleController { get; set; }

        protected override void OnHandleCreated(EventArgs e)
        {
            if (Appearance.Options.UseFont && Appearance.Font != null)
                Font = Appearance.Font;
            if (Appearance.Options.UseTextOptions)
                TextAlign = AppearanceObject.Align(Appearance.TextOptions.HAlignment, Appearance.TextOptions.VAlignment);
            base.OnHandleCreated(e);
        }
    }

    /// <summary>
    /// There are no lookup columns or display and value members here, unlike DevExpress LookUpEdit;
    /// DataSource goes straight to the ComboBox.
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        public LookUpEdit() { Properties = new RepositoryItemLookUpEdit(this); }
        public RepositoryItemLookUpEdit Properties { get; private set; }
    }

    /// <summary>
    /// This is a single-line TextBox with no popup memo, unlike DevExpress MemoExEdit, and
    /// PopupStartSize is never read.
    /// </summary>
    public class MemoExEdit : TextBox
    {
        public MemoExEdit() { Properties = new RepositoryItemMemoExEdit(); }
        public RepositoryItemMemoExEdit Properties { get; private set; }
    }
}
