// Stand-in for DevExpress: editor buttons, list items and the small types of DevExpress.XtraEditors.Controls.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum ButtonPredefines { Ellipsis, Glyph, Combo, SpinUp, SpinDown }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        private Image image;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind)
        {
            this.Kind = kind;
            this.Caption = "";
            this.Enabled = true;
            this.Visible = true;
            this.Appearance = new AppearanceObject();
        }

        /// <summary>
        /// The width, isLeft, imageLocation, shortcut, toolTip, superTip and
        /// enableImageTransparency arguments are dropped, though DevExpress keeps them as settings
        /// of the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip, bool enableImageTransparency) : this(kind)
        {
            this.Caption = caption ?? "";
            this.Enabled = enabled;
            this.Visible = visible;
            this.image = image;
            if (appearance != null) this.Appearance = appearance;
            this.Tag = tag;
        }

        public ButtonPredefines Kind { get; private set; }
        /// <summary>
        /// Caption, Enabled, Visible and Tag can only be set by the constructors here, while
        /// DevExpress lets them be changed on an existing button.
        /// </summary>
        public string Caption { get; private set; }
        public bool Enabled { get; private set; }
        public bool Visible { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public object Tag { get; private set; }

        public Image Image
        {
            get { return this.image; }
            set { this.image = value; if (this.Changed != null) this.Changed(); }
        }

        internal Action Changed;
    }

    public class EditorButtonCollection : ChangeCollection<EditorButton>
    {
        protected override void InsertItem(int index, EditorButton item)
        {
            item.Changed = this.OnChanged;
            base.InsertItem(index, item);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { this.Button = button; }

        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ComboBoxItemCollection : ChangeCollection<object>
    {
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            this.Description = description;
            this.Value = value;
            this.ImageIndex = imageIndex;
        }

        public string Description { get; private set; }
        public object Value { get; private set; }
        public int ImageIndex { get; private set; }

        public override string ToString() { return this.Description; }
    }

    public class ImageComboBoxItemCollection : ChangeCollection<ImageComboBoxItem>
    {
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
            : this(fieldName, caption, 20, FormatType.None, "", true, HorzAlignment.Default)
        {
        }

        /// <summary>
        /// The width, formatType, formatString and alignment arguments are dropped, though
        /// DevExpress keeps them as settings of the column.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment)
        {
            this.FieldName = fieldName;
            this.Caption = caption;
            this.Visible = visible;
        }

        public string FieldName { get; private set; }
        public string Caption { get; private set; }
        public bool Visible { get; private set; }
    }

    public class LookUpColumnInfoCollection : ChangeCollection<LookUpColumnInfo>
    {
    }

    public class CheckedListBoxItem
    {
        internal CheckState checkState;

        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled)
        {
            this.Value = value;
            this.Description = description;
            this.checkState = checkState;
            this.Enabled = enabled;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }

        /// <summary>Setting it shows at once in the list that holds the item.</summary>
        public CheckState CheckState
        {
            get { return this.checkState; }
            set { this.checkState = value; if (this.Changed != null) this.Changed(this); }
        }

        internal Action<CheckedListBoxItem> Changed;

        public override string ToString() { return this.Description; }
    }

    public class CheckedListBoxItemCollection : IEnumerable
    {
        private readonly CheckedListBox list;

        internal CheckedListBoxItemCollection(CheckedListBox list) { this.list = list; }

        public int Count { get { return this.list.Items.Count; } }

        public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)this.list.Items[index]; } }

        public void Add(object value, string description, CheckState checkState, bool enabled)
        {
            CheckedListBoxItem item = new CheckedListBoxItem(value, description, checkState, enabled);
            item.Changed = it => this.list.SetItemCheckState(this.list.Items.IndexOf(it), it.CheckState);
            this.list.Items.Add(item, checkState);
        }

        public void Clear() { this.list.Items.Clear(); }

        public IEnumerator GetEnumerator() { return this.list.Items.GetEnumerator(); }
    }
}
