// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Shows the grid control's list on its DataGridView: one row per item, the visible columns bound by FieldName to
    /// the items' properties. Row handles are display positions; cells are edited through the columns' repository items.
    /// </summary>
    public class GridView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
        private GridControl m_Control;
        private IList m_List;
        private List<int> m_Order;
        private int m_FocusedRow = GridControl.InvalidRowHandle;
        private GridColumn m_FocusedColumn;
        private GridColumn m_SortColumn;
        private bool m_SortDesc;
        private int m_UpdateCount;
        private bool m_ColumnsDirty;
        private bool m_Syncing;
        private BaseEdit m_Editor;
        private int m_EditRow;
        private GridColumn m_EditColumn;
        private readonly RepositoryItemTextEdit m_DefaultText = new RepositoryItemTextEdit();
        private readonly RepositoryItemCheckEdit m_DefaultCheck = new RepositoryItemCheckEdit();
        private readonly RepositoryItemColorEdit m_DefaultColor = new RepositoryItemColorEdit();

        /// <summary>Creates the view.</summary>
        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsSelection.m_Changed = ApplyOptions;
            OptionsView.m_Changed = ApplyOptions;
        }

        /// <summary>Writes a value (converted to the property's type) to a row's object and raises CellValueChanged.</summary>
        public void SetRowCellValue(int row, GridColumn col, object value)
        {
            object r = GetRow(row);
            PropertyDescriptor p = Prop(r, col);
            if (p == null || p.IsReadOnly)
                return;
            p.SetValue(r, ConvertValue(value, p));
            if (m_Editor != null && m_EditRow == row && m_EditColumn == col && !m_Editor.m_Modified)
                m_Editor.SetValueSilently(p.GetValue(r));
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs { RowHandle = row, Column = col });
            DataGridView g = Grid;
            if (g != null && row < g.RowCount)
                g.InvalidateRow(row);
        }

        /// <summary>The value of a row object's property shown in a column (null for an invalid row).</summary>
        public object GetRowCellValue(int row, GridColumn col)
        {
            object r = GetRow(row);
            PropertyDescriptor p = Prop(r, col);
            return p == null ? null : p.GetValue(r);
        }

        /// <summary>SetRowCellValue on the focused row.</summary>
        public void SetFocusedRowCellValue(GridColumn col, object value)
        {
            SetRowCellValue(m_FocusedRow, col, value);
        }

        /// <summary>The focused column (the first visible focusable column until a cell is focused).</summary>
        public GridColumn FocusedColumn
        {
            get { return m_FocusedColumn ?? VisibleColumns().FirstOrDefault(c => c.OptionsColumn.AllowFocus); }
            set
            {
                m_FocusedColumn = value;
                SyncCurrentCell();
            }
        }

        /// <summary>Handle (display position) of the focused row, GridControl.InvalidRowHandle when none.</summary>
        public override int FocusedRowHandle
        {
            get { return m_FocusedRow; }
            set
            {
                if (value == GridControl.InvalidRowHandle || (value >= 0 && value < RowCount))
                    ChangeFocus(value);
            }
        }

        /// <summary>Number of selected rows.</summary>
        public int SelectedRowsCount
        {
            get { return GetSelectedRows().Length; }
        }

        /// <summary>Handles of the selected rows in display order (the focused row when MultiSelect is off).</summary>
        public int[] GetSelectedRows()
        {
            DataGridView g = Grid;
            if (!OptionsSelection.MultiSelect || g == null)
                return m_FocusedRow >= 0 ? new[] { m_FocusedRow } : new int[0];
            return g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).Where(i => i >= 0 && i < RowCount).OrderBy(i => i).ToArray();
        }

        /// <summary>Unselects every row.</summary>
        public void ClearSelection()
        {
            Grid?.ClearSelection();
        }

        /// <summary>Focuses the first row.</summary>
        public void MoveFirst()
        {
            if (RowCount > 0)
                FocusedRowHandle = 0;
        }

        /// <summary>Focuses the next row.</summary>
        public void MoveNext()
        {
            if (m_FocusedRow >= 0 && m_FocusedRow < RowCount - 1)
                FocusedRowHandle = m_FocusedRow + 1;
        }

        /// <summary>Whether the focused row is the last one.</summary>
        public bool IsLastRow
        {
            get { return m_FocusedRow >= 0 && m_FocusedRow == RowCount - 1; }
        }

        /// <summary>Stops refreshing on data changes until EndDataUpdate.</summary>
        public void BeginDataUpdate()
        {
            m_UpdateCount++;
        }

        /// <summary>Ends BeginDataUpdate and refreshes.</summary>
        public void EndDataUpdate()
        {
            if (m_UpdateCount > 0 && --m_UpdateCount == 0)
                Reload(false, m_ColumnsDirty);
        }

        /// <summary>Writes a changed in-place editor value to the row object; false when the value does not convert.</summary>
        public bool PostEditor()
        {
            BaseEdit ed = m_Editor;
            if (ed == null || !ed.m_Modified)
                return true;
            object r = GetRow(m_EditRow);
            PropertyDescriptor p = Prop(r, m_EditColumn);
            object value;
            try
            {
                value = p == null ? null : ConvertValue(ed.EditValue, p);
            }
            catch (Exception)
            {
                return false;
            }
            ed.m_Modified = false;
            SetRowCellValue(m_EditRow, m_EditColumn, value);
            return true;
        }

        /// <summary>Posts and closes the in-place editor.</summary>
        public void CloseEditor()
        {
            if (m_Editor == null)
                return;
            PostEditor();
            HideEditor();
        }

        /// <summary>Posts the editor and ends the focused row's edit.</summary>
        public bool UpdateCurrentRow()
        {
            bool ok = PostEditor();
            (GetRow(m_FocusedRow) as IEditableObject)?.EndEdit();
            return ok;
        }

        /// <summary>Re-reads the list (count, order, values); the focus stays on the same object.</summary>
        public void RefreshData()
        {
            Reload(false, false);
        }

        /// <summary>Number of rows.</summary>
        public int RowCount
        {
            get { return m_Order != null ? m_Order.Count : m_List == null ? 0 : m_List.Count; }
        }

        /// <summary>Selection settings.</summary>
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        /// <summary>Appearances.</summary>
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        /// <summary>The columns.</summary>
        public GridColumnCollection Columns { get; }
        /// <summary>Editing settings.</summary>
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        /// <summary>Display settings.</summary>
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        /// <summary>Designer settings.</summary>
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        /// <summary>The grid control showing the view.</summary>
        public GridControl GridControl
        {
            get { return m_Control; }
            set { Attach(value); }
        }
        /// <summary>The view's name.</summary>
        public string Name { get; set; }
        /// <summary>Designer settings.</summary>
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        /// <summary>Raised before a cell is painted; Handled skips the default painting.</summary>
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        /// <summary>Raised before a cell is painted; the Appearance's BackColor is applied.</summary>
        public event RowCellStyleEventHandler RowCellStyle;
        /// <summary>Raised to choose the repository item of a cell.</summary>
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        /// <summary>Raised before a cell is edited; Cancel prevents it.</summary>
        public event CancelEventHandler ShowingEditor;
        /// <summary>Raised when the focused row changes.</summary>
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        /// <summary>Raised when a cell value was written.</summary>
        public event CellValueChangedEventHandler CellValueChanged;
        /// <summary>Raised when a cell is clicked without starting an edit.</summary>
        public event RowCellClickEventHandler RowCellClick;
        /// <summary>Raised to compare two rows of a column whose SortMode is Custom.</summary>
        public event CustomColumnSortEventHandler CustomColumnSort;

        private DataGridView Grid
        {
            get { return m_Control == null ? null : m_Control.m_Grid; }
        }

        internal void Attach(GridControl control)
        {
            if (control == null || m_Control == control)
                return;
            m_Control = control;
            if (control.MainView != this)
                control.MainView = this;
            DataGridView g = control.m_Grid;
            if (Appearance.SelectedRow.BackColor.IsEmpty)
                Appearance.SelectedRow.BackColor = g.DefaultCellStyle.SelectionBackColor;
            g.CellValueNeeded += OnCellValueNeeded;
            g.CellPainting += OnCellPainting;
            g.CurrentCellChanged += OnCurrentCellChanged;
            g.CellClick += OnCellClick;
            g.ColumnHeaderMouseClick += OnHeaderClick;
            g.MouseClick += OnGridMouseClick;
            g.KeyDown += OnGridKeyDown;
            g.Scroll += (s, e) => CloseEditor();
            ApplyOptions();
            OnDataSourceChanged();
        }

        internal void OnDataSourceChanged()
        {
            HideEditor();
            IBindingList old = m_List as IBindingList;
            if (old != null)
                old.ListChanged -= OnListChanged;
            object ds = m_Control == null ? null : m_Control.DataSource;
            if (ds is IListSource)
                ds = ((IListSource)ds).GetList();
            m_List = ds as IList;
            IBindingList bl = m_List as IBindingList;
            if (bl != null)
                bl.ListChanged += OnListChanged;
            Reload(true, true);
        }

        internal void OnColumnsChanged()
        {
            if (m_UpdateCount > 0)
                m_ColumnsDirty = true;
            else
                RebuildColumns();
        }

        internal void RefreshCells()
        {
            Grid?.Invalidate();
        }

        internal void Reload(bool resetFocus, bool columns)
        {
            CloseEditor();
            if (columns || m_ColumnsDirty)
                RebuildColumns();
            object focused = resetFocus ? null : GetRow(m_FocusedRow);
            int old = m_FocusedRow;
            int n = m_List == null ? 0 : m_List.Count;
            m_Order = null;
            if (m_SortColumn != null && n > 1)
            {
                Comparer<int> cmp = Comparer<int>.Create(CompareRows);
                IEnumerable<int> all = Enumerable.Range(0, n);
                m_Order = (m_SortDesc ? all.OrderByDescending(i => i, cmp) : all.OrderBy(i => i, cmp)).ToList();
            }
            int f = GridControl.InvalidRowHandle;
            if (n > 0)
            {
                f = -1;
                for (int i = 0; focused != null && i < n && f < 0; i++)
                    if (ReferenceEquals(GetRow(i), focused))
                        f = i;
                if (f < 0)
                    f = resetFocus || old < 0 ? 0 : Math.Min(old, n - 1);
            }
            SyncRows();
            ChangeFocus(f);
        }

        private object GetRow(int row)
        {
            if (m_List == null || row < 0 || row >= RowCount)
                return null;
            int i = m_Order == null ? row : m_Order[row];
            return i < m_List.Count ? m_List[i] : null;
        }

        private static PropertyDescriptor Prop(object row, GridColumn col)
        {
            if (row == null || col == null || string.IsNullOrEmpty(col.FieldName))
                return null;
            return TypeDescriptor.GetProperties(row).Find(col.FieldName, false);
        }

        private static object ConvertValue(object value, PropertyDescriptor p)
        {
            Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            if (value == null || value is DBNull || t.IsInstanceOfType(value))
                return value is DBNull ? null : value;
            if (t.IsEnum)
                return value is string ? Enum.Parse(t, (string)value) : Enum.ToObject(t, value);
            if (value is string && p.Converter != null && p.Converter.CanConvertFrom(typeof(string)))
                return p.Converter.ConvertFrom(null, CultureInfo.CurrentCulture, value);
            return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
        }

        private IEnumerable<GridColumn> VisibleColumns()
        {
            // Visible alone decides whether a column is shown, and VisibleIndex only orders the
            // shown columns, with a negative index placing the column last. In DevExpress the two
            // are tied, so a VisibleIndex of -1 hides the column and a hidden column reports -1.
            return Columns.m_Items.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex);
        }

        private GridColumn ColumnAt(int index)
        {
            DataGridView g = Grid;
            return g == null || index < 0 || index >= g.Columns.Count ? null : g.Columns[index].Tag as GridColumn;
        }

        private int ColumnIndex(GridColumn col)
        {
            DataGridView g = Grid;
            for (int i = 0; g != null && col != null && i < g.Columns.Count; i++)
                if (g.Columns[i].Tag == col)
                    return i;
            return -1;
        }

        private void ApplyOptions()
        {
            DataGridView g = Grid;
            if (g == null)
                return;
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.RowHeadersVisible = OptionsView.ShowIndicator;
        }

        private void RebuildColumns()
        {
            m_ColumnsDirty = false;
            DataGridView g = Grid;
            if (g == null)
                return;
            HideEditor();
            m_Syncing = true;
            try
            {
                g.Columns.Clear();
                foreach (GridColumn c in VisibleColumns())
                {
                    DataGridViewTextBoxColumn dc = new DataGridViewTextBoxColumn { HeaderText = c.Caption ?? c.FieldName, Tag = c, SortMode = DataGridViewColumnSortMode.Programmatic };
                    if (c.Width > 0)
                        dc.Width = c.Width;
                    if (c == m_SortColumn)
                        dc.HeaderCell.SortGlyphDirection = m_SortDesc ? SortOrder.Descending : SortOrder.Ascending;
                    g.Columns.Add(dc);
                }
            }
            finally
            {
                m_Syncing = false;
            }
            SyncRows();
            SyncCurrentCell();
        }

        private void SyncRows()
        {
            DataGridView g = Grid;
            if (g == null)
                return;
            m_Syncing = true;
            try
            {
                int n = g.Columns.Count > 0 ? RowCount : 0;
                if (g.RowCount != n)
                    g.RowCount = n;
                g.Invalidate();
            }
            finally
            {
                m_Syncing = false;
            }
        }

        private void SyncCurrentCell()
        {
            DataGridView g = Grid;
            if (g == null || m_Syncing)
                return;
            m_Syncing = true;
            try
            {
                if (m_FocusedRow >= 0 && m_FocusedRow < g.RowCount && g.Columns.Count > 0)
                {
                    int ci = ColumnIndex(m_FocusedColumn);
                    if (ci < 0)
                        ci = Math.Min(Math.Max(0, g.CurrentCellAddress.X), g.Columns.Count - 1);
                    if (g.CurrentCellAddress != new Point(ci, m_FocusedRow))
                        g.CurrentCell = g[ci, m_FocusedRow];
                }
                else if (g.CurrentCell != null)
                    g.CurrentCell = null;
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                m_Syncing = false;
            }
        }

        private void ChangeFocus(int row)
        {
            bool changed = row != m_FocusedRow;
            if (changed)
                CloseEditor();
            m_FocusedRow = row;
            SyncCurrentCell();
            if (changed)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
        }

        private int CompareRows(int a, int b)
        {
            object ra = m_List[a];
            object rb = m_List[b];
            if (m_SortColumn.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                CustomColumnSortEventArgs e = new CustomColumnSortEventArgs { Column = m_SortColumn, RowObject1 = ra, RowObject2 = rb };
                CustomColumnSort(this, e);
                if (e.Handled)
                    return e.Result;
            }
            PropertyDescriptor pa = Prop(ra, m_SortColumn);
            PropertyDescriptor pb = Prop(rb, m_SortColumn);
            object va = pa == null ? null : pa.GetValue(ra);
            object vb = pb == null ? null : pb.GetValue(rb);
            try
            {
                return Comparer.Default.Compare(va, vb);
            }
            catch (ArgumentException)
            {
                return string.Compare(Convert.ToString(va), Convert.ToString(vb), StringComparison.CurrentCulture);
            }
        }

        private RepositoryItem EditItem(int row, GridColumn col)
        {
            RepositoryItem item = col.ColumnEdit;
            if (item == null)
            {
                PropertyDescriptor p = Prop(GetRow(row), col);
                Type t = p == null ? null : p.PropertyType;
                // Only bool and Color properties get a default other than text, and the property
                // type is compared as declared, so a bool? property gets the text editor. A
                // DateTime property also gets the text editor here, while the DevExpress grid uses
                // a date editor for it by default.
                item = t == typeof(bool) ? m_DefaultCheck : t == typeof(Color) ? (RepositoryItem)m_DefaultColor : m_DefaultText;
            }
            if (CustomRowCellEdit == null)
                return item;
            CustomRowCellEditEventArgs e = new CustomRowCellEditEventArgs { RowHandle = row, Column = col, RepositoryItem = item };
            CustomRowCellEdit(this, e);
            return e.RepositoryItem ?? item;
        }

        private bool CanEdit(int row, GridColumn col)
        {
            OptionsColumn o = col.OptionsColumn;
            if (!OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !o.AllowEdit || !o.AllowFocus || o.ReadOnly)
                return false;
            PropertyDescriptor p = Prop(GetRow(row), col);
            return p != null && !p.IsReadOnly;
        }

        private bool TryEdit(int row, GridColumn col)
        {
            if (!CanEdit(row, col))
                return false;
            CloseEditor();
            m_FocusedColumn = col;
            CancelEventArgs ce = new CancelEventArgs();
            ShowingEditor?.Invoke(this, ce);
            if (ce.Cancel)
                return false;
            RepositoryItem item = EditItem(row, col);
            object value = GetRowCellValue(row, col);
            RepositoryItemCheckEdit check = item as RepositoryItemCheckEdit;
            if (check != null)
            {
                if (!check.ReadOnly)
                {
                    SetRowCellValue(row, col, check.ValueOf(!check.IsChecked(value)));
                    check.RaiseEditValueChanged(this);
                    check.RaiseCheckedChanged(this);
                }
                return true;
            }
            // A color cell opens the modal Windows Forms ColorDialog and writes the color only
            // when the dialog returns OK, unlike DevExpress, which shows its drop-down color
            // editor inside the cell.
            if (item is RepositoryItemColorEdit)
            {
                if (!item.ReadOnly)
                {
                    using (ColorDialog dlg = new ColorDialog())
                    {
                        if (value is Color)
                            dlg.Color = (Color)value;
                        if (dlg.ShowDialog(m_Control.FindForm()) == DialogResult.OK)
                        {
                            SetRowCellValue(row, col, dlg.Color);
                            item.RaiseEditValueChanged(this);
                        }
                    }
                }
                return true;
            }
            ShowEditor(row, col, item, value);
            return true;
        }

        private void ShowEditor(int row, GridColumn col, RepositoryItem item, object value)
        {
            DataGridView g = Grid;
            int ci = ColumnIndex(col);
            if (g == null || ci < 0 || row >= g.RowCount)
                return;
            BaseEdit ed = item.CreateEditor();
            ed.SetValueSilently(value);
            ed.Bounds = g.GetCellDisplayRectangle(ci, row, false);
            ed.Leave += (s, e) =>
            {
                if (m_Editor == s)
                    CloseEditor();
            };
            ed.m_Inner.KeyDown += OnEditorKeyDown;
            m_Editor = ed;
            m_EditRow = row;
            m_EditColumn = col;
            g.Controls.Add(ed);
            ed.m_Inner.Focus();
        }

        private void HideEditor()
        {
            BaseEdit ed = m_Editor;
            if (ed == null)
                return;
            m_Editor = null;
            ed.Visible = false;
            DataGridView g = Grid;
            if (g != null && g.IsHandleCreated)
                g.BeginInvoke((MethodInvoker)ed.Dispose);
            else
                ed.Dispose();
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape)
                return;
            if (e.KeyCode == Keys.Enter)
                CloseEditor();
            else
                HideEditor();
            Grid?.Focus();
            e.Handled = true;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (m_UpdateCount == 0)
                Reload(false, false);
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            GridColumn col = ColumnAt(e.ColumnIndex);
            if (col == null)
                return;
            object v = GetRowCellValue(e.RowIndex, col);
            RepositoryItem item = EditItem(e.RowIndex, col);
            if (item is RepositoryItemCheckEdit || item is RepositoryItemColorEdit)
                e.Value = null;
            else if (item is RepositoryItemImageComboBox)
                e.Value = ((RepositoryItemImageComboBox)item).Items.Find(v)?.Description ?? Convert.ToString(v);
            else if (item is RepositoryItemTextEdit)
                e.Value = ((RepositoryItemTextEdit)item).FormatValue(v);
            else
                e.Value = Convert.ToString(v);
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            GridColumn col = ColumnAt(e.ColumnIndex);
            if (e.RowIndex < 0 || col == null || e.CellBounds.Width <= 0 || e.CellBounds.Height <= 0)
                return;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            if (!Appearance.SelectedRow.BackColor.IsEmpty)
                e.CellStyle.SelectionBackColor = Appearance.SelectedRow.BackColor;
            // Only BackColor is taken from the appearance the handler sets, for normal and
            // selected cells alike, while a DevExpress RowCellStyle handler can also change the
            // fore color and font. A handler that leaves the color it was given, or sets an empty
            // one, changes nothing.
            if (RowCellStyle != null)
            {
                Color back = selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor;
                RowCellStyleEventArgs se = new RowCellStyleEventArgs { RowHandle = e.RowIndex, Column = col, Appearance = new AppearanceObject { BackColor = back } };
                RowCellStyle(this, se);
                Color set = se.Appearance.BackColor;
                if (set != back && !set.IsEmpty)
                {
                    e.CellStyle.BackColor = set;
                    e.CellStyle.SelectionBackColor = set;
                }
            }
            if (CustomDrawCell != null)
            {
                RowCellCustomDrawEventArgs de = new RowCellCustomDrawEventArgs { RowHandle = e.RowIndex, Column = col, Bounds = e.CellBounds, Graphics = e.Graphics };
                CustomDrawCell(this, de);
                if (de.Handled)
                {
                    e.Handled = true;
                    return;
                }
            }
            RepositoryItem item = EditItem(e.RowIndex, col);
            if (!(item is RepositoryItemCheckEdit) && !(item is RepositoryItemColorEdit))
                return;
            using (SolidBrush back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
                e.Graphics.FillRectangle(back, e.CellBounds);
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
            object v = GetRowCellValue(e.RowIndex, col);
            RepositoryItemCheckEdit check = item as RepositoryItemCheckEdit;
            if (check != null)
            {
                int size = Math.Min(e.CellBounds.Height - 2, SystemInformation.MenuCheckSize.Height);
                Rectangle r = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - size) / 2, e.CellBounds.Y + (e.CellBounds.Height - size) / 2, size, size);
                ButtonState st = (check.IsChecked(v) ? ButtonState.Checked : ButtonState.Normal) | (check.ReadOnly ? ButtonState.Inactive : ButtonState.Flat);
                ControlPaint.DrawCheckBox(e.Graphics, r, st);
            }
            else if (v is Color)
            {
                Rectangle r = Rectangle.Inflate(e.CellBounds, -3, -3);
                using (SolidBrush b = new SolidBrush((Color)v))
                    e.Graphics.FillRectangle(b, r);
                e.Graphics.DrawRectangle(SystemPens.WindowFrame, r);
            }
            e.Handled = true;
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (m_Syncing)
                return;
            Point p = Grid.CurrentCellAddress;
            GridColumn col = ColumnAt(p.X);
            if (col != null && col.OptionsColumn.AllowFocus)
                m_FocusedColumn = col;
            if (p.Y >= 0 && p.Y != m_FocusedRow)
                ChangeFocus(p.Y);
        }

        private void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            GridColumn col = ColumnAt(e.ColumnIndex);
            if (e.RowIndex < 0 || col == null)
                return;
            if (e.RowIndex != m_FocusedRow)
                ChangeFocus(e.RowIndex);
            if (Control.ModifierKeys == Keys.None && TryEdit(e.RowIndex, col))
                return;
            RowCellClick?.Invoke(this, new RowCellClickEventArgs { Column = col, CellValue = GetRowCellValue(e.RowIndex, col) });
        }

        /// <summary>A click on a row's indicator focuses the row, keeping the rows selected.</summary>
        private void OnGridMouseClick(object sender, MouseEventArgs e)
        {
            DataGridView g = Grid;
            DataGridView.HitTestInfo hit = g.HitTest(e.X, e.Y);
            if (hit.Type != DataGridViewHitTestType.RowHeader || hit.RowIndex < 0 || hit.RowIndex == m_FocusedRow)
                return;
            List<DataGridViewRow> selected = g.SelectedRows.Cast<DataGridViewRow>().ToList();
            ChangeFocus(hit.RowIndex);
            foreach (DataGridViewRow r in selected)
                r.Selected = true;
        }

        private void OnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridColumn col = ColumnAt(e.ColumnIndex);
            if (col == null || e.Button != MouseButtons.Left || col.OptionsColumn.AllowSort == DefaultBoolean.False)
                return;
            // A left click sorts by the clicked column alone, ascending first and then flipping on
            // each further click on the same column. Modifier keys are not read, so once sorted
            // the view never returns to unsorted, while the DevExpress grid adds a sort column on
            // Shift+click and clears sorting on Ctrl+click.
            m_SortDesc = col == m_SortColumn && !m_SortDesc;
            m_SortColumn = col;
            foreach (DataGridViewColumn dc in Grid.Columns)
                dc.HeaderCell.SortGlyphDirection = dc.Tag != col ? SortOrder.None : m_SortDesc ? SortOrder.Descending : SortOrder.Ascending;
            Reload(false, false);
        }

        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            GridColumn col = FocusedColumn;
            // Only F2 and Space open an editor from the keyboard; typing a character in a focused
            // cell does not start an edit as it does in the DevExpress grid.
            if ((e.KeyCode == Keys.F2 || e.KeyCode == Keys.Space) && m_FocusedRow >= 0 && col != null && TryEdit(m_FocusedRow, col))
                e.Handled = true;
        }
    }
}
