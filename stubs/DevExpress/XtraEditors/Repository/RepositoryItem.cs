// Stand-in for DevExpress: the settings of an editor, shared by stand-alone editors and grid or tree cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Each setting change reaches the owning editor through OnChanged, except between BeginInit
    /// and EndInit or when no editor owns the item; CreateEditor gives the new editor a
    /// MemberwiseClone, a shallow copy, so Appearance, DisplayFormat, Mask and the button and item
    /// collections stay shared with the original item.
    /// </summary>
    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly, initializing;

        protected RepositoryItem()
        {
            this.Name = "";
            this.NullText = "";
            this.AutoHeight = true;
            this.Appearance = new AppearanceObject();
            this.AppearanceReadOnly = new AppearanceObject();
            this.DisplayFormat = new FormatInfo();
            this.EditFormat = new FormatInfo();
            this.Mask = new MaskProperties();
            this.LookAndFeel = new UserLookAndFeel();
            this.Appearance.Changed += delegate { this.OnChanged(); };
            this.AppearanceReadOnly.Changed += delegate { this.OnChanged(); };
        }

        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public string NullText { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceReadOnly { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo EditFormat { get; private set; }
        public MaskProperties Mask { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }

        public bool ReadOnly
        {
            get { return this.readOnly; }
            set { this.readOnly = value; this.OnChanged(); }
        }

        /// <summary>The editor control these settings belong to (null for a grid's or tree's column item).</summary>
        public BaseEdit OwnerEdit { get; internal set; }

        /// <summary>Raised with the owning editor as sender when the mouse enters it.</summary>
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;

        public void BeginInit() { this.initializing = true; }

        public void EndInit()
        {
            this.initializing = false;
            this.OnChanged();
        }

        /// <summary>A new editor control bound to a copy of these settings (for a grid or tree cell).</summary>
        public virtual BaseEdit CreateEditor()
        {
            RepositoryItem copy = (RepositoryItem)this.MemberwiseClone();
            copy.Site = null;
            copy.initializing = false;
            BaseEdit edit = this.CreateEditControl();
            edit.SetProperties(copy);
            return edit;
        }

        protected abstract BaseEdit CreateEditControl();

        /// <summary>The text a cell shows for <paramref name="value"/>: NullText for null, else DisplayFormat.</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return this.NullText;
            return this.DisplayFormat.GetDisplayText(value);
        }

        /// <summary>Tells the owning editor that a setting changed.</summary>
        protected void OnChanged()
        {
            if (!this.initializing && this.OwnerEdit != null) this.OwnerEdit.OnPropertiesChanged();
        }

        protected internal void RaiseMouseEnter() { if (this.MouseEnter != null) this.MouseEnter(this.Sender, EventArgs.Empty); }
        protected internal void RaiseMouseLeave() { if (this.MouseLeave != null) this.MouseLeave(this.Sender, EventArgs.Empty); }

        protected object Sender { get { return (object)this.OwnerEdit ?? this; } }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private CharacterCasing characterCasing;
        private char passwordChar;

        public int MaxLength { get { return this.maxLength; } set { this.maxLength = value; this.OnChanged(); } }
        public CharacterCasing CharacterCasing { get { return this.characterCasing; } set { this.characterCasing = value; this.OnChanged(); } }
        public char PasswordChar { get { return this.passwordChar; } set { this.passwordChar = value; this.OnChanged(); } }

        protected override BaseEdit CreateEditControl() { return new TextEdit(); }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        protected override BaseEdit CreateEditControl() { return new MemoEdit(); }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            this.Buttons = new EditorButtonCollection();
            this.Buttons.Changed = this.OnChanged;
        }

        public EditorButtonCollection Buttons { get; private set; }

        public TextEditStyles TextEditStyle { get { return this.textEditStyle; } set { this.textEditStyle = value; this.OnChanged(); } }

        /// <summary>Raised with the owning editor as sender when one of its buttons is pressed.</summary>
        public event ButtonPressedEventHandler ButtonClick;

        protected internal void RaiseButtonClick(EditorButton button)
        {
            if (this.ButtonClick != null) this.ButtonClick(this.Sender, new ButtonPressedEventArgs(button));
        }

        /// <summary>The value/text pairs a drop-down list offers; null when the editor has no list.</summary>
        protected internal virtual List<KeyValuePair<object, string>> GetChoices() { return null; }

        protected override BaseEdit CreateEditControl() { return new ButtonEdit(); }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            this.Items = new ComboBoxItemCollection();
            this.Items.Changed = this.OnChanged;
        }

        public ComboBoxItemCollection Items { get; private set; }

        protected internal override List<KeyValuePair<object, string>> GetChoices()
        {
            List<KeyValuePair<object, string>> list = new List<KeyValuePair<object, string>>();
            foreach (object item in this.Items) list.Add(new KeyValuePair<object, string>(item, Convert.ToString(item)));
            return list;
        }

        protected override BaseEdit CreateEditControl() { return new ComboBoxEdit(); }
    }

    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemImageComboBox()
        {
            this.Items = new ImageComboBoxItemCollection();
            this.Items.Changed = this.OnChanged;
        }

        public ImageComboBoxItemCollection Items { get; private set; }
        public ImageCollection SmallImages { get; set; }

        /// <summary>The item whose Value equals <paramref name="value"/>, or null.</summary>
        public ImageComboBoxItem GetItem(object value)
        {
            foreach (ImageComboBoxItem item in this.Items)
                if (ListSource.SameValue(item.Value, value)) return item;
            return null;
        }

        public override string GetDisplayText(object value)
        {
            ImageComboBoxItem item = this.GetItem(value);
            return item != null ? item.Description : base.GetDisplayText(value);
        }

        protected internal override List<KeyValuePair<object, string>> GetChoices()
        {
            List<KeyValuePair<object, string>> list = new List<KeyValuePair<object, string>>();
            foreach (ImageComboBoxItem item in this.Items) list.Add(new KeyValuePair<object, string>(item.Value, item.Description));
            return list;
        }

        protected override BaseEdit CreateEditControl() { return new ImageComboBoxEdit(); }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemDateEdit()
        {
            this.VistaTimeProperties = new RepositoryItemTimeEdit();
            this.DisplayFormat.FormatType = FormatType.DateTime;
            this.DisplayFormat.FormatString = "d";
        }

        public RepositoryItemTimeEdit VistaTimeProperties { get; private set; }

        protected override BaseEdit CreateEditControl() { return new DateEdit(); }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit()
        {
            this.DisplayFormat.FormatType = FormatType.DateTime;
            this.DisplayFormat.FormatString = "T";
        }

        protected override BaseEdit CreateEditControl() { return new TimeEdit(); }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private bool isFloatValue = true;
        private decimal minValue, maxValue;

        public bool IsFloatValue { get { return this.isFloatValue; } set { this.isFloatValue = value; this.OnChanged(); } }
        public decimal MinValue { get { return this.minValue; } set { this.minValue = value; this.OnChanged(); } }
        public decimal MaxValue { get { return this.maxValue; } set { this.maxValue = value; this.OnChanged(); } }
        public DefaultBoolean AllowNullInput { get; set; }

        protected override BaseEdit CreateEditControl() { return new SpinEdit(); }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;

        public RepositoryItemLookUpEdit()
        {
            this.Columns = new LookUpColumnInfoCollection();
            this.ValueMember = "";
            this.DisplayMember = "";
        }

        /// <summary>A DataTable, DataView or list; the getter gives back the same object.</summary>
        public object DataSource { get { return this.dataSource; } set { this.dataSource = value; this.OnChanged(); } }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }
        public LookUpColumnInfoCollection Columns { get; private set; }
        public bool ShowHeader { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowLines { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }

        /// <summary>The DisplayMember of the row whose ValueMember equals <paramref name="value"/>; NullText when none.</summary>
        public override string GetDisplayText(object value)
        {
            foreach (KeyValuePair<object, string> choice in this.GetChoices())
                if (ListSource.SameValue(choice.Key, value)) return choice.Value;
            return this.NullText;
        }

        protected internal override List<KeyValuePair<object, string>> GetChoices()
        {
            return ListSource.GetChoices(this.dataSource, this.ValueMember, this.DisplayMember);
        }

        protected override BaseEdit CreateEditControl() { return new LookUpEdit(); }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemCheckedComboBoxEdit()
        {
            this.ValueMember = "";
            this.DisplayMember = "";
        }

        public object DataSource { get; set; }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }

        /// <summary>A comma-separated list of values shown as the matching display texts, comma-separated.</summary>
        public override string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return this.NullText;
            List<KeyValuePair<object, string>> choices = ListSource.GetChoices(this.DataSource, this.ValueMember, this.DisplayMember);
            List<string> texts = new List<string>();
            foreach (string part in value.ToString().Split(','))
            {
                if (part.Trim().Length == 0) continue;
                string text = part.Trim();
                foreach (KeyValuePair<object, string> choice in choices)
                    if (ListSource.SameValue(choice.Key, text)) { text = choice.Value; break; }
                texts.Add(text);
            }
            return string.Join(", ", texts.ToArray());
        }

        /// <summary>
        /// This stub hands back a plain ButtonEdit, unlike DevExpress, where this item creates a
        /// CheckedComboBoxEdit with a drop-down of check boxes.
        /// </summary>
        protected override BaseEdit CreateEditControl() { return new ButtonEdit(); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";

        public string Caption { get { return this.caption; } set { this.caption = value; this.OnChanged(); } }

        /// <summary>The localized checked/unchecked text of a bool value.</summary>
        public override string GetDisplayText(object value)
        {
            StringId id = value == null || value is DBNull ? StringId.CheckIndeterminate
                : Convert.ToBoolean(value) ? StringId.CheckChecked : StringId.CheckUnchecked;
            return Localizer.Active.GetLocalizedString(id);
        }

        protected override BaseEdit CreateEditControl() { return new CheckEdit(); }
    }

    /// <summary>The repository items of a grid or tree.</summary>
    public class RepositoryItemCollection : ChangeCollection<RepositoryItem>
    {
    }

    /// <summary>Reads value/text pairs out of a DataTable, DataView, DataSet or list.</summary>
    internal static class ListSource
    {
        public static List<KeyValuePair<object, string>> GetChoices(object dataSource, string valueMember, string displayMember)
        {
            List<KeyValuePair<object, string>> list = new List<KeyValuePair<object, string>>();
            IList rows = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
            if (rows == null) return list;
            foreach (object row in rows)
            {
                object value = GetValue(row, valueMember);
                list.Add(new KeyValuePair<object, string>(value, Convert.ToString(GetValue(row, displayMember) ?? value)));
            }
            return list;
        }

        public static object GetValue(object row, string member)
        {
            if (string.IsNullOrEmpty(member)) return row;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(member, true);
            return pd == null ? null : pd.GetValue(row);
        }

        /// <summary>Equal values, or values whose texts are equal (an int key against a string key).</summary>
        public static bool SameValue(object a, object b)
        {
            if (object.Equals(a, b)) return true;
            if (a == null || b == null || a is DBNull || b is DBNull) return false;
            return a.ToString() == b.ToString();
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// Only EditMask is kept, unlike DevExpress, whose MaskProperties also carries the mask type
    /// and its other options.
    /// </summary>
    public class MaskProperties
    {
        public string EditMask { get; set; }
    }
}
