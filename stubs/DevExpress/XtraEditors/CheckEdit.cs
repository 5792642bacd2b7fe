// Stand-in for DevExpress: a check box editor whose EditValue is a bool.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : BaseEdit
    {
        private bool showing;

        public CheckEdit()
        {
            this.EditValue = false;
        }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public bool Checked
        {
            get { return this.EditValue is bool && (bool)this.EditValue; }
            set { this.EditValue = value; }
        }

        private CheckBox Box { get { return (CheckBox)this.Inner; } }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }

        protected override Control CreateInner()
        {
            CheckBox box = new CheckBox();
            box.CheckedChanged += delegate { if (!this.showing) this.SetEditValueFromInner(box.Checked); };
            return box;
        }

        protected override void ShowEditValue()
        {
            this.showing = true;
            this.Box.Checked = this.EditValue != null && !(this.EditValue is DBNull) && Convert.ToBoolean(this.EditValue);
            this.showing = false;
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            RepositoryItemCheckEdit p = this.Properties;
            this.Box.Text = p.Caption;
            this.Box.AutoCheck = !p.ReadOnly;
            if (p.ReadOnly && p.AppearanceReadOnly.Options.UseBackColor) this.Box.BackColor = p.AppearanceReadOnly.BackColor;
            else this.Box.BackColor = System.Drawing.Color.Transparent;
        }
    }
}
