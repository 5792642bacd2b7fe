// Stand-in for DevExpress: a nullable date in a text box with a calendar drop-down (today / clear buttons), and a time editor.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Typing in the box sets EditValue only when focus leaves it, and the Combo button opens a
    /// drop-down holding a WinForms MonthCalendar with today and clear buttons, each of which
    /// closes the drop-down and then sets EditValue.
    /// </summary>
    public class DateEdit : ButtonEdit
    {
        /// <summary>Mono keeps a drop-down closed by a click inside it as its keyboard capture until the next click, so a closed calendar is released at the next open, or with this editor.</summary>
        private ToolStripDropDown closedCalendar;

        public DateEdit()
        {
            this.Box.Leave += delegate { this.ParseText(); };
            this.Disposed += delegate { if (this.closedCalendar != null) this.closedCalendar.Dispose(); };
        }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        /// <summary>A DateTime or null (DBNull counts as null).</summary>
        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = value is DBNull ? null : value; }
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }

        /// <summary>Typing changes the value only when the text box is left.</summary>
        protected override void OnBoxTextChanged() { }

        protected override void OnButtonClick(EditorButton button)
        {
            base.OnButtonClick(button);
            if (button.Kind == ButtonPredefines.Combo && !this.Properties.ReadOnly) this.ShowCalendar();
        }

        private void ParseText()
        {
            DateTime date;
            string text = this.Box.Text.Trim();
            if (text.Length == 0) this.EditValue = null;
            else if (DateTime.TryParse(text, out date))
            {
                if (!(this.EditValue is DateTime) || this.Properties.GetDisplayText(this.EditValue) != text) this.EditValue = date;
            }
            else this.ShowEditValue();
        }

        private void ShowCalendar()
        {
            if (this.closedCalendar != null) this.closedCalendar.Dispose();
            Localizer l = Localizer.Active;
            MonthCalendar calendar = new MonthCalendar();
            calendar.MaxSelectionCount = 1;
            calendar.Font = SystemFonts.MenuFont;
            if (this.EditValue is DateTime) calendar.SetDate((DateTime)this.EditValue);
            Button today = new Button();
            today.Text = l.GetLocalizedString(StringId.DateEditToday);
            Button clear = new Button();
            clear.Text = l.GetLocalizedString(StringId.DateEditClear);
            Panel panel = new Panel();
            panel.Font = this.Font;
            panel.Size = new Size(calendar.Width, calendar.Height + 30);
            today.SetBounds(4, calendar.Height + 3, 70, 24);
            clear.SetBounds(calendar.Width - 74, calendar.Height + 3, 70, 24);
            panel.Controls.AddRange(new Control[] { calendar, today, clear });
            ToolStripDropDown drop = new ToolStripDropDown();
            ToolStripControlHost host = new ToolStripControlHost(panel);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.Size = panel.Size;
            drop.Items.Add(host);
            calendar.DateSelected += delegate(object s, DateRangeEventArgs e) { drop.Close(); this.EditValue = e.Start; };
            today.Click += delegate { drop.Close(); this.EditValue = DateTime.Today; };
            clear.Click += delegate { drop.Close(); this.EditValue = null; };
            drop.Closed += delegate { this.closedCalendar = drop; };
            drop.Show(this, new Point(0, this.Height));
        }
    }

    public class TimeEdit : ButtonEdit
    {
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTimeEdit(); }

        protected override Control CreateInner()
        {
            DateTimePicker picker = new DateTimePicker();
            picker.Format = DateTimePickerFormat.Time;
            picker.ShowUpDown = true;
            picker.ValueChanged += delegate { this.SetEditValueFromInner(picker.Value); };
            return picker;
        }

        protected override bool ShowsButton(EditorButton button) { return false; }

        protected override void ShowEditValue()
        {
            if (this.EditValue is DateTime) ((DateTimePicker)this.Inner).Value = (DateTime)this.EditValue;
        }
    }
}
