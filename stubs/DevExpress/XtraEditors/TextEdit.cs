// Stand-in for DevExpress: the text editors on a TextBox, with the editors' localized context menu.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        private bool showing;

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        public override string Text
        {
            get { return base.Text; }
            set { this.EditValue = value; }
        }

        protected TextBox Box { get { return this.Inner as TextBox; } }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }

        protected override Control CreateInner()
        {
            TextBox box = new TextBox();
            box.ContextMenuStrip = CreateMenu(box);
            // Mono's TextBox opens its own built-in ContextMenu before any ContextMenuStrip: it is dropped.
            box.ContextMenu = null;
            box.TextChanged += delegate { if (!this.showing) this.OnBoxTextChanged(); };
            return box;
        }

        /// <summary>The user changed the text: by default the text is the value.</summary>
        protected virtual void OnBoxTextChanged()
        {
            this.SetEditValueFromInner(this.Box.Text);
        }

        protected override void ShowEditValue()
        {
            if (this.Box == null) return;
            this.showing = true;
            this.Box.Text = this.Properties.GetDisplayText(this.EditValue);
            this.showing = false;
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            TextBox box = this.Box;
            if (box == null) return;
            RepositoryItemTextEdit p = this.Properties;
            // A MaxLength of 0 limits the box to 32767 characters here, while DevExpress treats 0
            // as no limit.
            box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            box.CharacterCasing = p.CharacterCasing;
            box.PasswordChar = p.PasswordChar;
            box.ReadOnly = p.ReadOnly;
            AppearanceObject a = p.ReadOnly && p.AppearanceReadOnly.Options.UseBackColor ? p.AppearanceReadOnly : p.Appearance;
            box.BackColor = a.Options.UseBackColor && a.BackColor.A == 255 ? a.BackColor : SystemColors.Window;
            // Every border style except NoBorder draws the same sunken 3D border here, while
            // DevExpress draws Simple, Flat, Style3D and its other styles each in its own way.
            box.BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.Fixed3D;
        }

        /// <summary>Undo, cut, copy, paste, delete and select-all, captioned by Localizer.Active when the menu opens.</summary>
        private static ContextMenuStrip CreateMenu(TextBox box)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripItem undo = menu.Items.Add("", null, delegate { box.Undo(); });
            menu.Items.Add(new ToolStripSeparator());
            ToolStripItem cut = menu.Items.Add("", null, delegate { box.Cut(); });
            ToolStripItem copy = menu.Items.Add("", null, delegate { box.Copy(); });
            ToolStripItem paste = menu.Items.Add("", null, delegate { box.Paste(); });
            ToolStripItem delete = menu.Items.Add("", null, delegate { box.SelectedText = ""; });
            menu.Items.Add(new ToolStripSeparator());
            ToolStripItem selectAll = menu.Items.Add("", null, delegate { box.SelectAll(); });
            menu.Opening += delegate
            {
                Localizer l = Localizer.Active;
                bool selected = box.SelectionLength > 0, editable = !box.ReadOnly && box.Enabled;
                undo.Text = l.GetLocalizedString(StringId.TextEditMenuUndo);
                undo.Enabled = editable && box.CanUndo;
                cut.Text = l.GetLocalizedString(StringId.TextEditMenuCut);
                cut.Enabled = editable && selected && box.PasswordChar == '\0';
                copy.Text = l.GetLocalizedString(StringId.TextEditMenuCopy);
                copy.Enabled = selected && box.PasswordChar == '\0';
                paste.Text = l.GetLocalizedString(StringId.TextEditMenuPaste);
                paste.Enabled = editable;
                delete.Text = l.GetLocalizedString(StringId.TextEditMenuDelete);
                delete.Enabled = editable && selected;
                selectAll.Text = l.GetLocalizedString(StringId.TextEditMenuSelectAll);
                selectAll.Enabled = box.TextLength > 0;
            };
            return menu;
        }
    }

    public class MemoEdit : TextEdit
    {
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }

        protected override Control CreateInner()
        {
            TextBox box = (TextBox)base.CreateInner();
            box.Multiline = true;
            box.AcceptsReturn = true;
            // The scroll bar is always vertical here; DevExpress's MemoEdit takes its scroll bars
            // from the ScrollBars setting of its properties.
            box.ScrollBars = ScrollBars.Vertical;
            return box;
        }

        /// <summary>Mono's docking keeps the box one line tall: it is sized by hand.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            this.Inner.Size = this.ClientSize;
        }
    }
}
