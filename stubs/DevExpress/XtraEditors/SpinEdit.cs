// Stand-in for DevExpress: a numeric editor on a NumericUpDown, limited by MinValue/MaxValue (both 0: no limit).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Wraps a WinForms NumericUpDown; with MinValue and MaxValue both zero, values are held to
    /// plus or minus 999999999 rather than left unbounded as in DevExpress, and float values show
    /// two decimal places.
    /// </summary>
    public class SpinEdit : ButtonEdit
    {
        private const decimal NoLimit = 999999999M;
        private bool showing;

        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        /// <summary>A decimal, or null when empty; reading it takes the number being typed.</summary>
        public override object EditValue
        {
            get
            {
                if (!this.showing && this.Spin.Text.Trim().Length > 0) this.SetEditValueFromInner(this.Spin.Value);
                return base.EditValue;
            }
            set { base.EditValue = value; }
        }

        private NumericUpDown Spin { get { return (NumericUpDown)this.Inner; } }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }

        protected override Control CreateInner()
        {
            NumericUpDown spin = new NumericUpDown();
            spin.ValueChanged += delegate { if (!this.showing) this.SetEditValueFromInner(spin.Value); };
            return spin;
        }

        protected override bool ShowsButton(EditorButton button) { return false; }

        protected override void ShowEditValue()
        {
            this.showing = true;
            object value = base.EditValue;
            if (value == null || value is DBNull) this.Spin.Text = "";
            else this.Spin.Value = Math.Max(this.Spin.Minimum, Math.Min(this.Spin.Maximum, Convert.ToDecimal(value)));
            this.showing = false;
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            RepositoryItemSpinEdit p = this.Properties;
            bool limited = p.MinValue != 0 || p.MaxValue != 0;
            this.showing = true;
            this.Spin.Minimum = limited ? p.MinValue : -NoLimit;
            this.Spin.Maximum = limited ? p.MaxValue : NoLimit;
            this.Spin.DecimalPlaces = p.IsFloatValue ? 2 : 0;
            this.Spin.ReadOnly = p.ReadOnly;
            this.Spin.Increment = 1;
            this.showing = false;
        }
    }
}
