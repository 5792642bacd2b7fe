// Stand-in for DevExpress: a checked list on CheckedListBox whose items carry a value, a description and a check state.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Derives from the WinForms CheckedListBox, unlike the DevExpress control, which has its own
    /// list box base, so WinForms members show through.
    /// </summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public CheckedListBoxControl()
        {
            this.CheckOnClick = true;
            this.Items = new CheckedListBoxItemCollection(this);
        }

        public new CheckedListBoxItemCollection Items { get; private set; }

        /// <summary>The checked CheckedListBoxItem objects.</summary>
        public new List<CheckedListBoxItem> CheckedItems
        {
            get
            {
                List<CheckedListBoxItem> list = new List<CheckedListBoxItem>();
                foreach (CheckedListBoxItem item in this.Items)
                    if (item.CheckState == CheckState.Checked) list.Add(item);
                return list;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnItemCheck(ItemCheckEventArgs e)
        {
            ((CheckedListBoxItem)base.Items[e.Index]).checkState = e.NewValue;
            base.OnItemCheck(e);
        }
    }
}
