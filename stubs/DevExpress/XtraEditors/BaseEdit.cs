// Stand-in for DevExpress: the base of the editor controls, a Control holding one WinForms control that does the work.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public abstract class BaseEdit : Control
    {
        private RepositoryItem properties;
        private object editValue;
        private bool mouseInside;

        /// <summary>The WinForms control doing the work, docked to fill the editor (null for none).</summary>
        protected readonly Control Inner;

        protected BaseEdit()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.properties = this.CreateRepositoryItem();
            this.properties.OwnerEdit = this;
            this.Inner = this.CreateInner();
            if (this.Inner != null)
            {
                this.Inner.Dock = DockStyle.Fill;
                this.Controls.Add(this.Inner);
                this.WatchMouse(this.Inner);
            }
            this.WatchMouse(this);
            this.Size = new Size(100, 20);
            this.OnPropertiesChanged();
        }

        public RepositoryItem Properties { get { return this.properties; } }

        /// <summary>Only assigned by the designer.</summary>
        public object MenuManager { get; set; }

        public event EventHandler EditValueChanged;

        /// <summary>The edited value; setting it shows it and raises EditValueChanged.</summary>
        public virtual object EditValue
        {
            get { return this.editValue; }
            set
            {
                if (object.Equals(this.editValue, value)) return;
                this.editValue = value;
                this.ShowEditValue();
                this.OnEditValueChanged();
            }
        }

        public override string Text
        {
            get { return this.Inner != null ? this.Inner.Text : base.Text; }
            set { if (this.Inner != null) this.Inner.Text = value; else base.Text = value; }
        }

        protected abstract RepositoryItem CreateRepositoryItem();

        /// <summary>Creates the WinForms control (called from the constructor: use no fields of the subclass).</summary>
        protected virtual Control CreateInner() { return null; }

        /// <summary>Shows EditValue in the inner control.</summary>
        protected virtual void ShowEditValue() { }

        /// <summary>Takes a value the user entered in the inner control, without showing it again.</summary>
        protected void SetEditValueFromInner(object value)
        {
            if (object.Equals(this.editValue, value)) return;
            this.editValue = value;
            this.OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged()
        {
            if (this.EditValueChanged != null) this.EditValueChanged(this, EventArgs.Empty);
        }

        /// <summary>Applies the settings of Properties; called whenever one changes.</summary>
        protected internal virtual void OnPropertiesChanged()
        {
            if (this.properties.Appearance.Options.UseBackColor) this.BackColor = this.properties.Appearance.BackColor;
            if (this.properties.Appearance.Options.UseForeColor) this.ForeColor = this.properties.Appearance.ForeColor;
            if (this.properties.Appearance.Options.UseFont) this.Font = this.properties.Appearance.Font;
        }

        internal void SetProperties(RepositoryItem item)
        {
            this.properties = item;
            item.OwnerEdit = this;
            this.OnPropertiesChanged();
            this.ShowEditValue();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (this.Inner != null && this.Inner.CanFocus) this.Inner.Focus();
        }

        /// <summary>Raises Properties.MouseEnter/MouseLeave once for the whole editor, children included.</summary>
        protected void WatchMouse(Control c)
        {
            c.MouseEnter += delegate
            {
                if (this.mouseInside) return;
                this.mouseInside = true;
                this.properties.RaiseMouseEnter();
            };
            c.MouseLeave += delegate
            {
                if (!this.mouseInside || (this.IsHandleCreated && this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)))) return;
                this.mouseInside = false;
                this.properties.RaiseMouseLeave();
            };
        }
    }
}
