// Stand-in for DevExpress: a text box with buttons beside it, or only its buttons as a large tile (HideTextEditor).
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> buttons = new List<Button>();

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }

        /// <summary>Whether an editor button gets a WinForms button (a drop-down editor has its own arrow).</summary>
        protected virtual bool ShowsButton(EditorButton button) { return button.Visible; }

        /// <summary>A button was pressed: raises Properties.ButtonClick with this editor as sender.</summary>
        protected virtual void OnButtonClick(EditorButton button)
        {
            this.Properties.RaiseButtonClick(button);
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            foreach (Button b in this.buttons)
            {
                this.Controls.Remove(b);
                b.Dispose();
            }
            this.buttons.Clear();
            bool tile = this.Properties.TextEditStyle == TextEditStyles.HideTextEditor;
            if (this.Inner != null) this.Inner.Visible = !tile;
            foreach (EditorButton eb in this.Properties.Buttons)
            {
                if (!this.ShowsButton(eb)) continue;
                EditorButton editorButton = eb;
                Button b = new Button();
                b.Enabled = eb.Enabled && !(this.Properties.ReadOnly && eb.Kind == ButtonPredefines.Combo);
                b.Image = eb.Image;
                // SpinUp, SpinDown and Glyph buttons show only their caption and image here, where
                // DevExpress draws the arrow or glyph that belongs to the kind.
                b.Text = eb.Kind == ButtonPredefines.Combo ? "▼" : eb.Kind == ButtonPredefines.Ellipsis && eb.Image == null ? "…" : eb.Caption;
                if (tile)
                {
                    b.Dock = DockStyle.Fill;
                    b.TextImageRelation = TextImageRelation.ImageAboveText;
                    b.FlatStyle = FlatStyle.Flat;
                    b.FlatAppearance.BorderSize = this.Properties.BorderStyle == BorderStyles.NoBorder ? 0 : 1;
                    b.FlatAppearance.MouseOverBackColor = Color.FromArgb(60, SystemColors.Highlight);
                    b.FlatAppearance.MouseDownBackColor = Color.FromArgb(100, SystemColors.Highlight);
                    b.BackColor = Color.Transparent;
                    if (eb.Appearance.Options.UseForeColor) b.ForeColor = eb.Appearance.ForeColor;
                    b.TextAlign = ContentAlignment.BottomCenter;
                    b.ImageAlign = ContentAlignment.TopCenter;
                }
                else
                {
                    b.Dock = DockStyle.Right;
                    // Each button is 18 pixels wide and docked at the right, whereas DevExpress
                    // sizes a button by its own width and puts left-side buttons on the left.
                    b.Width = 18;
                    b.Font = new Font(this.Font.FontFamily, 6f);
                    b.TabStop = false;
                }
                b.Click += delegate { this.OnButtonClick(editorButton); };
                this.WatchMouse(b);
                this.buttons.Add(b);
                this.Controls.Add(b);
            }
        }
    }
}
