// Stand-in for DevExpress: the drop-down list editors on a ComboBox (value/text choices from Properties).
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ButtonEdit
    {
        private List<KeyValuePair<object, string>> choices = new List<KeyValuePair<object, string>>();
        private bool filling;

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        /// <summary>The index of EditValue among the choices; setting it sets EditValue.</summary>
        public int SelectedIndex
        {
            get { return this.IndexOf(this.EditValue); }
            set { this.Refill(); this.EditValue = value >= 0 && value < this.choices.Count ? this.choices[value].Key : null; }
        }

        protected ComboBox List { get { return (ComboBox)this.Inner; } }

        /// <summary>Whether the user may only pick from the list.</summary>
        protected virtual bool PickOnly { get { return this.Properties.TextEditStyle != TextEditStyles.Standard; } }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }

        protected override Control CreateInner()
        {
            ComboBox list = new ComboBox();
            list.DropDownStyle = ComboBoxStyle.DropDownList;
            list.DropDown += delegate { this.Refill(); };
            list.SelectedIndexChanged += delegate
            {
                if (!this.filling && list.SelectedIndex >= 0 && list.SelectedIndex < this.choices.Count) this.SetEditValueFromInner(this.choices[list.SelectedIndex].Key);
            };
            list.TextChanged += delegate
            {
                if (!this.filling && list.DropDownStyle == ComboBoxStyle.DropDown && list.SelectedIndex < 0) this.SetEditValueFromInner(list.Text);
            };
            return list;
        }

        /// <summary>
        /// Hides every editor button, even those added beside the drop-down one, which DevExpress
        /// would show next to the list and raise ButtonClick for.
        /// </summary>
        protected override bool ShowsButton(EditorButton button) { return false; }

        protected override void ShowEditValue() { this.Refill(); }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            this.List.DropDownStyle = this.PickOnly ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            this.List.Enabled = !base.Properties.ReadOnly;
            this.Refill();
        }

        /// <summary>Reloads the choices (the data source may have been refilled) and selects EditValue.</summary>
        private void Refill()
        {
            this.filling = true;
            this.choices = ((RepositoryItemButtonEdit)base.Properties).GetChoices() ?? new List<KeyValuePair<object, string>>();
            this.List.BeginUpdate();
            this.List.Items.Clear();
            foreach (KeyValuePair<object, string> choice in this.choices) this.List.Items.Add(choice.Value);
            this.List.EndUpdate();
            int index = this.IndexOf(this.EditValue);
            this.List.SelectedIndex = index;
            if (index < 0 && this.List.DropDownStyle == ComboBoxStyle.DropDown) this.List.Text = base.Properties.GetDisplayText(this.EditValue);
            this.filling = false;
        }

        private int IndexOf(object value)
        {
            for (int i = 0; i < this.choices.Count; i++)
                if (ListSource.SameValue(this.choices[i].Key, value)) return i;
            return -1;
        }
    }

    /// <summary>
    /// Lists plain text in a WinForms ComboBox, so the item images DevExpress draws beside each
    /// entry do not appear.
    /// </summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)((BaseEdit)this).Properties; } }

        protected override bool PickOnly { get { return true; } }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }
    }

    /// <summary>
    /// Shows one text list, not the multi-column drop-down DevExpress builds from the lookup
    /// columns.
    /// </summary>
    public class LookUpEdit : ComboBoxEdit
    {
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)((BaseEdit)this).Properties; } }

        protected override bool PickOnly { get { return true; } }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
    }
}
