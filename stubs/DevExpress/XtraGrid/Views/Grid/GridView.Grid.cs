// Stand-in for DevExpress: how the grid view shows itself: a DataGridView in virtual mode over the view's
// rows, a footer with the column summaries, and each column's editor opened over the focused cell
// (beside the DataGridView, so the grid doesn't take the editor's Enter and Tab keys).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        private Panel host, footer;
        private DataGridView grid;
        private BaseEdit editor;
        private GridColumn editorColumn, focusedColumn;
        private int editorHandle;
        private bool layoutDirty = true, layoutScheduled, syncing;
        private RepositoryItem textItem, dateItem;
        private static readonly MethodInfo MouseLeftErrorIcon = typeof(DataGridView).GetMethod("MouseLeftErrorIcon", BindingFlags.Instance | BindingFlags.NonPublic);

        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event EventHandler DoubleClick;

        /// <summary>Raised when a mouse button is released over the view, at a point of the GridControl.</summary>
        public event MouseEventHandler MouseUp;

        /// <summary>The editor open over the focused cell (a SpinEdit for a spin column), or null.</summary>
        public BaseEdit ActiveEditor { get { return this.editor; } }

        public bool IsEditing { get { return this.editor != null; } }

        /// <summary>The focused cell's column: the first shown column until a cell is focused.</summary>
        public GridColumn FocusedColumn
        {
            get { return this.focusedColumn ?? this.ShownColumns().FirstOrDefault(); }
            set
            {
                if (value == this.focusedColumn) return;
                this.CloseEditor();
                this.focusedColumn = value;
                this.SyncGrid();
            }
        }

        internal override Control Host { get { return this.host; } }

        /// <summary>Opens the focused cell's editor (a check cell is toggled instead) unless ShowingEditor cancels.</summary>
        public void ShowEditor()
        {
            this.EnsureRows();
            if (this.layoutDirty) this.SyncGrid();
            GridColumn c = this.FocusedColumn;
            if (this.editor != null || c == null || !this.CanEdit(c)) return;
            CancelEventArgs ce = new CancelEventArgs();
            if (this.ShowingEditor != null) this.ShowingEditor(this, ce);
            if (ce.Cancel) return;
            object value = this.GetRowCellValue(this.focused, c.FieldName);
            // A check cell's value is flipped and written at once, with no editor shown, whereas
            // DevExpress's ShowEditor opens a check editor over the cell.
            if (this.IsCheckColumn(c))
            {
                bool check = !ToBool(value);
                if (this.CellValueChanging != null) this.CellValueChanging(this, new CellValueChangedEventArgs(this.focused, c, check));
                this.SetRowCellValue(this.focused, c.FieldName, check);
                return;
            }
            BaseEdit ed = (c.ColumnEdit ?? this.DefaultEditor(c)).CreateEditor();
            RepositoryItemTextEdit text = ed.Properties as RepositoryItemTextEdit;
            DataColumn dc = this.Table.Columns[c.FieldName];
            if (text != null && text.MaxLength == 0 && dc.DataType == typeof(string) && dc.MaxLength > 0) text.MaxLength = dc.MaxLength;
            ed.EditValue = value is DBNull ? null : value;
            int row = this.display.IndexOf(this.focused), col = this.ColumnIndex(c);
            if (row >= 0 && col >= 0 && row < this.grid.RowCount) ed.Bounds = this.grid.GetCellDisplayRectangle(col, row, false);
            this.host.Controls.Add(ed);
            ed.BringToFront();
            this.editor = ed;
            this.editorColumn = c;
            this.editorHandle = this.focused;
            this.HookKeys(ed);
            ed.Leave += delegate { if (this.editor == ed) this.CloseEditor(); };
            ed.EditValueChanged += delegate
            {
                if (this.editor == ed && this.CellValueChanging != null) this.CellValueChanging(this, new CellValueChangedEventArgs(this.editorHandle, c, ed.EditValue));
            };
            ed.Focus();
            if (this.ShownEditor != null) this.ShownEditor(this, EventArgs.Empty);
        }

        /// <summary>Writes the editor's value into the row (an unconvertible value is dropped); the editor stays open.</summary>
        public void PostEditor()
        {
            // Returns nothing here, and a value that Convert.ChangeType can't turn into the
            // column's type is dropped silently; DevExpress's PostEditor returns whether it
            // posted, and an invalid value raises the view's InvalidValueException event.
            if (this.editor == null || !this.HasField(this.editorColumn.FieldName)) return;
            string f = this.editorColumn.FieldName;
            Type type = this.Table.Columns[f].DataType;
            foreach (Control child in this.editor.Controls)
            {
                // Mono's NumericUpDown may not have taken the typed text yet (its Value lags): take it from the text.
                NumericUpDown spin = child as NumericUpDown;
                decimal typed;
                if (spin != null && decimal.TryParse(spin.Text, out typed)) spin.Value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, typed));
            }
            object value = this.editor.EditValue;
            if (value == null || (value is string && ((string)value).Length == 0 && type != typeof(string))) value = DBNull.Value;
            else if (!type.IsInstanceOfType(value))
            {
                try
                {
                    value = Convert.ChangeType(value, type);
                }
                catch (Exception)
                {
                    return;
                }
            }
            if (!object.Equals(this.GetRowCellValue(this.editorHandle, f), value)) this.SetRowCellValue(this.editorHandle, f, value);
        }

        public void CloseEditor()
        {
            // Leaving the editor first lets it take what was typed (a date is read then); its Leave closes it.
            BaseEdit ed = this.editor;
            if (ed != null && ed.ContainsFocus) this.grid.Focus();
            if (this.editor != ed) return;
            this.PostEditor();
            this.HideEditor();
        }

        /// <summary>Closes the editor without writing its value.</summary>
        public void HideEditor()
        {
            BaseEdit ed = this.editor;
            if (ed == null) return;
            this.editor = null;
            this.editorColumn = null;
            bool focus = ed.ContainsFocus;
            this.host.Controls.Remove(ed);
            if (focus) this.grid.Focus();
            if (this.grid.IsHandleCreated) this.grid.BeginInvoke(new MethodInvoker(ed.Dispose));
            else ed.Dispose();
        }

        /// <summary>The columns are laid out again once the current changes are done (or when the grid is shown).</summary>
        internal void OnColumnsChanged()
        {
            this.layoutDirty = true;
            if (this.layoutScheduled || !this.grid.IsHandleCreated) return;
            this.layoutScheduled = true;
            this.grid.BeginInvoke(new MethodInvoker(delegate
            {
                this.layoutScheduled = false;
                this.SyncGrid();
            }));
        }

        private void CreateGrid()
        {
            DataGridView g = new DataGridView();
            g.Dock = DockStyle.Fill;
            g.VirtualMode = true;
            g.ReadOnly = true;
            g.EditMode = DataGridViewEditMode.EditProgrammatically;
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.AllowUserToResizeRows = false;
            g.MultiSelect = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.BackgroundColor = SystemColors.Window;
            g.BorderStyle = System.Windows.Forms.BorderStyle.None;
            g.RowHeadersWidth = 30;
            g.ShowRowErrors = true;
            g.ShowCellErrors = true;
            g.BindingContext = new BindingContext();
            g.CellValueNeeded += this.OnCellValueNeeded;
            g.CellFormatting += this.OnCellFormatting;
            g.CellPainting += this.OnCellPainting;
            g.RowPrePaint += this.OnRowPrePaint;
            g.RowPostPaint += this.OnRowPostPaint;
            g.CurrentCellChanged += this.OnCurrentCellChanged;
            g.CellMouseClick += delegate(object s, DataGridViewCellMouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && e.ColumnIndex >= 0 && this.HandleAt(e.RowIndex) == this.focused) this.ShowEditor();
            };
            g.CellMouseDown += delegate(object s, DataGridViewCellMouseEventArgs e)
            {
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0) this.FocusRow(this.HandleAt(e.RowIndex));
            };
            g.HandleCreated += delegate { this.SyncGrid(); };
            g.KeyDown += this.OnGridKeyDown;
            g.KeyPress += this.OnGridKeyPress;
            g.Scroll += delegate
            {
                this.CloseEditor();
                this.footer.Invalidate();
            };
            g.ColumnWidthChanged += delegate(object s, DataGridViewColumnEventArgs e)
            {
                GridColumn c = e.Column.Tag as GridColumn;
                if (c != null && !this.syncing) c.SetWidth(e.Column.Width);
                this.CloseEditor();
                this.footer.Invalidate();
            };
            g.DoubleClick += delegate(object s, EventArgs e) { if (this.DoubleClick != null) this.DoubleClick(this, e); };
            g.MouseUp += delegate(object s, MouseEventArgs e)
            {
                if (this.MouseUp == null) return;
                Point p = this.GridControl != null ? this.GridControl.PointToClient(g.PointToScreen(e.Location)) : e.Location;
                this.MouseUp(this, new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta));
            };
            this.grid = g;
            this.footer = new Panel();
            this.footer.Dock = DockStyle.Bottom;
            this.footer.Height = 22;
            this.footer.Visible = false;
            this.footer.Paint += this.OnFooterPaint;
            this.host = new Panel();
            this.host.Controls.Add(g);
            this.host.Controls.Add(this.footer);
        }

        private List<GridColumn> ShownColumns()
        {
            GridColumn group = this.OptionsView.ShowGroupedColumns ? null : this.GroupColumn();
            return this.Columns.Where(c => c.Visible && c != group).OrderBy(c => c.VisibleIndex).ToList();
        }

        private void LayoutColumns()
        {
            this.layoutDirty = false;
            this.HideEditor();
            this.syncing = true;
            try
            {
                this.grid.Columns.Clear();
                foreach (GridColumn c in this.ShownColumns())
                {
                    DataGridViewColumn dc = this.IsCheckColumn(c) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    dc.HeaderText = c.GetCaption();
                    dc.Width = Math.Max(c.Width, 10);
                    dc.Tag = c;
                    // A header click never sorts here, unlike DevExpress, where clicking a column
                    // header sorts by that column by default.
                    dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dc.Resizable = c.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
                    this.grid.Columns.Add(dc);
                }
            }
            finally
            {
                this.syncing = false;
            }
            this.grid.AutoSizeColumnsMode = this.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            this.footer.Visible = this.OptionsView.ShowFooter;
        }

        /// <summary>Shows the current rows and focus in the DataGridView.</summary>
        private void SyncGrid()
        {
            if (this.initializing) return;
            if (this.layoutDirty) this.LayoutColumns();
            if (this.editor != null && this.focused != this.editorHandle) this.HideEditor();
            if (this.grid.ColumnCount == 0) return;
            this.syncing = true;
            try
            {
                if (this.grid.RowCount != this.display.Count) this.grid.RowCount = this.display.Count;
                int row = this.display.IndexOf(this.focused), col = Math.Max(0, this.ColumnIndex(this.FocusedColumn));
                DataGridViewCell cur = this.grid.CurrentCell;
                if (row < 0 && cur != null) this.grid.CurrentCell = null;
                else if (row >= 0 && (cur == null || cur.RowIndex != row || cur.ColumnIndex != col)) this.grid.CurrentCell = this.grid[col, row];
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                this.syncing = false;
            }
            this.InvalidateGrid();
        }

        /// <summary>Mono's DataGridView hides a row error's tooltip only when the mouse leaves its icon: it goes with the rows.</summary>
        private void HideErrorTip()
        {
            if (MouseLeftErrorIcon != null) MouseLeftErrorIcon.Invoke(this.grid, new object[] { null });
        }

        private void InvalidateGrid()
        {
            this.grid.Invalidate();
            this.footer.Invalidate();
        }

        private void InvalidateRow(int rowHandle)
        {
            int i = this.display.IndexOf(rowHandle);
            if (i >= 0 && i < this.grid.RowCount) this.grid.InvalidateRow(i);
        }

        private int HandleAt(int gridRow) { return gridRow >= 0 && gridRow < this.display.Count ? this.display[gridRow] : Invalid; }

        private GridColumn ColumnAt(int gridColumn)
        {
            return gridColumn >= 0 && gridColumn < this.grid.ColumnCount ? this.grid.Columns[gridColumn].Tag as GridColumn : null;
        }

        private int ColumnIndex(GridColumn c)
        {
            for (int i = 0; i < this.grid.ColumnCount; i++) if (this.grid.Columns[i].Tag == c) return i;
            return -1;
        }

        private bool IsCheckColumn(GridColumn c)
        {
            if (c.ColumnEdit != null) return c.ColumnEdit is RepositoryItemCheckEdit;
            return this.HasField(c.FieldName) && this.Table.Columns[c.FieldName].DataType == typeof(bool);
        }

        private bool CanEdit(GridColumn c)
        {
            return (this.focused >= 0 || this.focused == NewRow) && this.OptionsBehavior.Editable && !this.OptionsBehavior.ReadOnly
                && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly && (c.ColumnEdit == null || !c.ColumnEdit.ReadOnly)
                && this.HasField(c.FieldName) && !this.Table.Columns[c.FieldName].ReadOnly;
        }

        private RepositoryItem DefaultEditor(GridColumn c)
        {
            if (this.Table.Columns[c.FieldName].DataType == typeof(DateTime)) return this.dateItem ?? (this.dateItem = new RepositoryItemDateEdit());
            return this.textItem ?? (this.textItem = new RepositoryItemTextEdit());
        }

        private string GetDisplayText(GridColumn c, object value)
        {
            if (c != null && c.DisplayFormat.FormatType != FormatType.None) return c.DisplayFormat.GetDisplayText(value);
            if (c != null && c.ColumnEdit != null) return c.ColumnEdit.GetDisplayText(value);
            if (value == null || value is DBNull) return "";
            return value is DateTime ? ((DateTime)value).ToString("d") : value.ToString();
        }

        private static bool ToBool(object value)
        {
            try
            {
                return value != null && !(value is DBNull) && Convert.ToBoolean(value);
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private void HookKeys(Control c)
        {
            c.KeyDown += this.OnEditorKeyDown;
            foreach (Control child in c.Controls) this.HookKeys(child);
        }

        /// <summary>Enter closes the editor, Escape drops it: after the editor has taken the key (a list commits its choice).</summary>
        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            BaseEdit ed = this.editor;
            bool enter = e.KeyCode == Keys.Enter;
            if (ed == null || (!enter && e.KeyCode != Keys.Escape)) return;
            this.grid.BeginInvoke(new MethodInvoker(delegate
            {
                if (this.editor != ed) return;
                if (enter) this.CloseEditor();
                else this.HideEditor();
            }));
        }

        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            GridColumn c = this.FocusedColumn;
            if (e.KeyCode == Keys.F2 || (e.KeyCode == Keys.Space && c != null && this.IsCheckColumn(c))) this.ShowEditor();
            else if (e.KeyCode == Keys.Escape) this.CancelUpdateCurrentRow();
            else return;
            e.Handled = true;
        }

        /// <summary>Typing into a cell opens its editor; a text editor starts with the typed character.</summary>
        private void OnGridKeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.editor != null || char.IsControl(e.KeyChar)) return;
            this.ShowEditor();
            if (this.editor is TextEdit && !(this.editor is ButtonEdit))
            {
                this.editor.Text = e.KeyChar.ToString();
                foreach (Control child in this.editor.Controls)
                    if (child is TextBox) ((TextBox)child).Select(1, 0);
            }
            e.Handled = true;
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            DataGridViewCell cur = this.grid.CurrentCell;
            if (this.syncing || cur == null) return;
            if (!this.grid.ContainsFocus && Control.MouseButtons == MouseButtons.None)
            {
                // The DataGridView moved its current cell itself (rebinding): show the view's focus again.
                if (this.grid.IsHandleCreated) this.grid.BeginInvoke(new MethodInvoker(this.SyncGrid));
                return;
            }
            GridColumn c = this.ColumnAt(cur.ColumnIndex);
            if (c != this.focusedColumn) this.CloseEditor();
            this.focusedColumn = c;
            int h = this.HandleAt(cur.RowIndex);
            if (h != this.focused && !this.FocusRow(h)) this.SyncGrid();
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            int h = this.HandleAt(e.RowIndex);
            GridColumn c = this.ColumnAt(e.ColumnIndex);
            if (c == null || (h < 0 && h != NewRow)) return;
            object value = this.GetRowCellValue(h, c.FieldName);
            e.Value = this.grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? (object)ToBool(value) : this.GetDisplayText(c, value);
        }

        /// <summary>Even/odd rows, the column's cell appearance, then CustomDrawCell's appearance.</summary>
        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            int h = this.HandleAt(e.RowIndex);
            GridColumn c = this.ColumnAt(e.ColumnIndex);
            DataGridViewCellStyle st = e.CellStyle;
            if (this.IsGroupHandle(h))
            {
                st.BackColor = st.SelectionBackColor = SystemColors.Control;
                st.ForeColor = st.SelectionForeColor = SystemColors.ControlText;
                return;
            }
            if (c == null || (h < 0 && h != NewRow)) return;
            if (h >= 0 && h % 2 == 1 && this.OptionsView.EnableAppearanceEvenRow) Apply(this.Appearance.EvenRow, st, false);
            if (h >= 0 && h % 2 == 0 && this.OptionsView.EnableAppearanceOddRow) Apply(this.Appearance.OddRow, st, false);
            Apply(c.AppearanceCell, st, false);
            if (!this.OptionsSelection.EnableAppearanceFocusedRow)
            {
                st.SelectionBackColor = st.BackColor;
                st.SelectionForeColor = st.ForeColor;
            }
            // CustomDrawCell is raised here while the cell is formatted, and only the Appearance
            // it sets is used: a changed DisplayText is not shown. DevExpress raises it while
            // painting, with the cell's Graphics and bounds to draw on, and shows the DisplayText
            // the handler sets.
            if (this.CustomDrawCell == null) return;
            object value = this.GetRowCellValue(h, c.FieldName);
            RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(h, c, value, this.GetDisplayText(c, value));
            this.CustomDrawCell(this, args);
            Apply(args.Appearance, st, true);
        }

        private static void Apply(AppearanceObject a, DataGridViewCellStyle st, bool focusedToo)
        {
            if (a.Options.UseBackColor && a.BackColor.A == 255)
            {
                st.BackColor = a.BackColor;
                if (focusedToo)
                {
                    st.SelectionBackColor = a.BackColor;
                    st.SelectionForeColor = a.Options.UseForeColor ? a.ForeColor : st.ForeColor;
                }
            }
            if (a.Options.UseForeColor)
            {
                st.ForeColor = a.ForeColor;
                if (focusedToo) st.SelectionForeColor = a.ForeColor;
            }
            if (a.Options.UseFont) st.Font = a.Font;
        }

        /// <summary>Group rows paint their background only; image combo cells show the item's image and caption.</summary>
        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            int h = this.HandleAt(e.RowIndex);
            bool selected = this.grid.Rows[e.RowIndex].Selected;
            if (this.IsGroupHandle(h))
            {
                e.PaintBackground(e.ClipBounds, false);
                e.Handled = true;
                return;
            }
            GridColumn c = this.ColumnAt(e.ColumnIndex);
            RepositoryItemImageComboBox ri = c == null ? null : c.ColumnEdit as RepositoryItemImageComboBox;
            if (ri == null || (h < 0 && h != NewRow)) return;
            Rectangle b = e.CellBounds;
            using (SolidBrush back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
                e.Graphics.FillRectangle(back, b.X, b.Y, b.Width - 1, b.Height - 1);
            using (Pen line = new Pen(this.grid.GridColor))
                e.Graphics.DrawLines(line, new[] { new Point(b.Right - 1, b.Y), new Point(b.Right - 1, b.Bottom - 1), new Point(b.X, b.Bottom - 1) });
            ImageComboBoxItem item = ri.GetItem(this.GetRowCellValue(h, c.FieldName));
            if (item != null)
            {
                int x = b.X + 2;
                if (ri.SmallImages != null && item.ImageIndex >= 0 && item.ImageIndex < ri.SmallImages.Images.Count)
                {
                    Image img = ri.SmallImages.Images[item.ImageIndex];
                    e.Graphics.DrawImage(img, x, b.Y + (b.Height - img.Height) / 2, img.Width, img.Height);
                    x += img.Width + 2;
                }
                TextRenderer.DrawText(e.Graphics, item.Description, e.CellStyle.Font, new Rectangle(x, b.Y, b.Right - x, b.Height - 1),
                    selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            e.Handled = true;
        }

        /// <summary>Shows the DataRow's RowError and column errors on the row.</summary>
        private void OnRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataRow r = this.GetDataRow(this.HandleAt(e.RowIndex));
            DataGridViewRow gr = this.grid.Rows[e.RowIndex];
            string error = r == null ? "" : r.RowError;
            if (gr.ErrorText != error) gr.ErrorText = error;
            for (int i = 0; i < this.grid.ColumnCount; i++)
            {
                GridColumn c = this.ColumnAt(i);
                error = r == null || !this.HasField(c.FieldName) ? "" : r.GetColumnError(c.FieldName);
                if (gr.Cells[i].ErrorText != error) gr.Cells[i].ErrorText = error;
            }
        }

        /// <summary>A group row's text: the group column's caption and value, then the group summaries.</summary>
        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            int h = this.HandleAt(e.RowIndex);
            GridColumn c = this.GroupColumn();
            if (!this.IsGroupHandle(h) || c == null) return;
            RowGroup g = this.groups[-h - 1];
            Rectangle r = e.RowBounds;
            int x = r.X + (this.grid.RowHeadersVisible ? this.grid.RowHeadersWidth : 0) + 4;
            TextRenderer.DrawText(e.Graphics, c.GetCaption() + ": " + this.GetDisplayText(c, g.Value) + g.Summary, this.grid.Font,
                new Rectangle(x, r.Y, r.Right - x, r.Height - 1), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        private void OnFooterPaint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, this.footer.Width, 0);
            for (int i = 0; i < this.grid.ColumnCount; i++)
            {
                GridColumn c = this.ColumnAt(i);
                Rectangle r = this.grid.GetColumnDisplayRectangle(i, false);
                if (c == null || c.SummaryItem.SummaryType == SummaryItemType.None || r.Width == 0) continue;
                Rectangle cell = new Rectangle(r.X + 1, 3, r.Width - 3, this.footer.Height - 6);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, cell);
                TextRenderer.DrawText(e.Graphics, c.SummaryItem.GetDisplayText(c.SummaryItem.SummaryValue), this.grid.Font, cell,
                    SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
