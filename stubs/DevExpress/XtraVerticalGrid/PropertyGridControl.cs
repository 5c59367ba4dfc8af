// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>
    /// Property grid (a Windows Forms PropertyGrid) editing the selected object; when rows are defined, only
    /// their properties are shown, with the rows' captions, categories, read-only state and editors.
    /// </summary>
    public class PropertyGridControl : Control, ISupportInitialize
    {
        private readonly PropertyGrid m_Grid = new PropertyGrid();
        private object m_SelectedObject;
        private bool m_RebindPending;
        private bool m_InValueChanged;
        // The value a row held before its last change: Mono's PropertyGrid reports the new value as the old one.
        private object m_OldValue;

        /// <summary>Creates the grid.</summary>
        public PropertyGridControl()
        {
            Rows = new RowCollection(this, null);
            m_Grid.Dock = DockStyle.Fill;
            m_Grid.Cursor = Cursors.Default;
            m_Grid.HelpVisible = false;
            m_Grid.ToolbarVisible = false;
            m_Grid.PropertyValueChanged += Grid_PropertyValueChanged;
            m_Grid.SelectedGridItemChanged += (s, e) => SelectedRowChanged?.Invoke(this, EventArgs.Empty);
            Controls.Add(m_Grid);
        }

        /// <summary>The edited object; edits are written to it.</summary>
        public object SelectedObject
        {
            get { return m_SelectedObject; }
            set
            {
                m_SelectedObject = value;
                Bind();
            }
        }

        public PGridOptionsBehavior OptionsBehavior { get; } = new PGridOptionsBehavior();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        /// <summary>Rows shown; empty shows every property of the object.</summary>
        public RowCollection Rows { get; }

        /// <summary>
        /// RecordWidth and RowHeaderWidth are only stored, and the Windows Forms grid's widths are
        /// never set from them. DevExpress's grid sizes its record and header columns from these
        /// values.
        /// </summary>
        public int RecordWidth { get; set; }
        public int RowHeaderWidth { get; set; }

        internal event EventHandler SelectedRowChanged;

        internal GridItem SelectedItem => m_Grid.SelectedGridItem;

        /// <summary>Ends editing, keeping the typed value.</summary>
        public void CloseEditor()
        {
            PostEditor();
        }

        /// <summary>Writes the typed value to the object.</summary>
        public bool PostEditor()
        {
            if (!m_InValueChanged && m_Grid.ContainsFocus)
                m_Grid.ValidateChildren();
            // This always returns true in this stub. DevExpress's PostEditor returns false when
            // the editor's value cannot be saved.
            return true;
        }

        /// <summary>Shows the object's current values.</summary>
        public override void Refresh()
        {
            if (m_InValueChanged)
                Rebind();
            else
                Bind();
            base.Refresh();
        }

        /// <summary>Begins designer initialization.</summary>
        public void BeginInit() { }

        /// <summary>Ends designer initialization.</summary>
        public void EndInit() { }

        internal void Rebind()
        {
            if (!IsHandleCreated)
            {
                Bind();
                return;
            }
            if (m_RebindPending)
                return;
            m_RebindPending = true;
            BeginInvoke(new Action(() =>
            {
                m_RebindPending = false;
                Bind();
            }));
        }

        private void Bind()
        {
            bool rows = Rows.m_Rows.Count > 0;
            // OptionsBehavior.PropertySort is never read: the order depends only on whether rows
            // are defined, categorized when they are and categorized-alphabetical otherwise.
            // DevExpress's grid orders rows as that option says.
            m_Grid.PropertySort = rows ? System.Windows.Forms.PropertySort.Categorized : System.Windows.Forms.PropertySort.CategorizedAlphabetical;
            m_Grid.SelectedObject = m_SelectedObject == null || !rows ? m_SelectedObject : new RowsObject(this);
        }

        private void AddRows(RowCollection rows, string category, PropertyDescriptorCollection props, List<PropertyDescriptor> result)
        {
            foreach (var row in rows.m_Rows.Where(r => r.Visible))
            {
                var cat = row is CategoryRow ? row.Properties.Caption : category;
                var inner = row is CategoryRow || string.IsNullOrEmpty(row.Properties.FieldName) ? null : props[row.Properties.FieldName];
                if (inner != null)
                    result.Add(new RowDescriptor(this, row, inner, cat));
                AddRows(row.ChildRows, cat, props, result);
            }
        }

        private bool IsCategory(string caption, RowCollection rows)
        {
            return rows.m_Rows.Any(r => (r is CategoryRow && r.Properties.Caption == caption) || IsCategory(caption, r.ChildRows));
        }

        private void Grid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            var rep = (e.ChangedItem?.PropertyDescriptor as RowDescriptor)?.Row.Properties.RowEdit;
            if (rep == null)
                return;
            m_InValueChanged = true;
            var editor = rep.CreateEditor();
            try
            {
                editor.EditValue = m_OldValue;
                editor.EditValue = e.ChangedItem.Value;
                (rep as RepositoryItemCheckEdit)?.RaiseCheckedChanged(editor);
                rep.RaiseEditValueChanged(editor);
            }
            finally
            {
                editor.Dispose();
                m_InValueChanged = false;
            }
        }

        private void PressButton(RepositoryItemButtonEdit rep)
        {
            var editor = rep.CreateEditor();
            try
            {
                var form = FindForm();
                var p = form != null ? form.PointToClient(MousePosition) : MousePosition;
                editor.SetBounds(p.X - 100, p.Y - 10, 200, 20);
                rep.RaiseButtonClick(editor, rep.Buttons.m_Items.FirstOrDefault());
            }
            finally
            {
                editor.Dispose();
            }
        }

        /// <summary>The selected object seen through the rows.</summary>
        private class RowsObject : CustomTypeDescriptor
        {
            private readonly PropertyGridControl m_Owner;

            public RowsObject(PropertyGridControl owner)
            {
                m_Owner = owner;
            }

            public override PropertyDescriptorCollection GetProperties()
            {
                var result = new List<PropertyDescriptor>();
                m_Owner.AddRows(m_Owner.Rows, null, TypeDescriptor.GetProperties(m_Owner.m_SelectedObject), result);
                return new PropertyDescriptorCollection(result.ToArray());
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                return GetProperties();
            }

            // The rows read and write the selected object themselves; Mono's PropertyGrid shows its owner's own
            // properties once a modal window has covered it, so the owner is this view.
            public override object GetPropertyOwner(PropertyDescriptor pd)
            {
                return this;
            }
        }

        /// <summary>Property of the selected object as a row shows it.</summary>
        private class RowDescriptor : PropertyDescriptor
        {
            private readonly PropertyGridControl m_Owner;
            private readonly PropertyDescriptor m_Inner;
            private readonly string m_Category;

            public RowDescriptor(PropertyGridControl owner, BaseRow row, PropertyDescriptor inner, string category)
                : base(inner.Name, null)
            {
                m_Owner = owner;
                Row = row;
                m_Inner = inner;
                m_Category = category;
            }

            public BaseRow Row { get; }
            private RepositoryItemButtonEdit Button => Row.Properties.RowEdit?.GetType() == typeof(RepositoryItemButtonEdit) ? (RepositoryItemButtonEdit)Row.Properties.RowEdit : null;
            private bool Locked => Row.Properties.ReadOnly || m_Inner.IsReadOnly;

            public override Type ComponentType => m_Inner.ComponentType;
            public override Type PropertyType => m_Inner.PropertyType;
            public override bool IsReadOnly => Locked && Button == null;
            // Mono's PropertyGrid drops a category holding a property labelled as the category: such a label gets a space.
            public override string DisplayName => (Row.Properties.Caption ?? Name) + (m_Owner.IsCategory(Row.Properties.Caption ?? Name, m_Owner.Rows) ? " " : "");
            public override string Category => m_Category ?? base.Category;
            public override string Description => m_Inner.Description;

            public override TypeConverter Converter
            {
                get
                {
                    if (Row.Properties.RowEdit is RepositoryItemImageComboBox combo)
                        return new ItemsConverter(combo, m_Inner);
                    return Button != null && Locked ? new TextConverter(m_Inner.Converter) : m_Inner.Converter;
                }
            }

            public override object GetEditor(Type editorBaseType)
            {
                return Button != null && editorBaseType == typeof(UITypeEditor) ? new ButtonEditor(this) : m_Inner.GetEditor(editorBaseType);
            }

            public override object GetValue(object component)
            {
                return m_Inner.GetValue(m_Owner.m_SelectedObject);
            }

            public override void SetValue(object component, object value)
            {
                m_Owner.m_OldValue = m_Inner.GetValue(m_Owner.m_SelectedObject);
                if (!Locked)
                    m_Inner.SetValue(m_Owner.m_SelectedObject, value);
            }

            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override void ResetValue(object component) { }

            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }

            /// <summary>Button ("...") raising the row editor's ButtonClick.</summary>
            private class ButtonEditor : UITypeEditor
            {
                private readonly RowDescriptor m_Row;

                public ButtonEditor(RowDescriptor row)
                {
                    m_Row = row;
                }

                public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
                {
                    return UITypeEditorEditStyle.Modal;
                }

                public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
                {
                    // Raised once the grid's edit is over, and what it throws goes to the program's handler, as a click's does
                    // (Mono's PropertyGrid would swallow it).
                    m_Row.m_Owner.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            m_Row.m_Owner.PressButton(m_Row.Button);
                        }
                        catch (Exception e)
                        {
                            Application.OnThreadException(e);
                            m_Row.m_Owner.Refresh();
                        }
                    }));
                    return m_Row.GetValue(null);
                }
            }
        }

        /// <summary>Shows the value as text that cannot be typed.</summary>
        private class TextConverter : TypeConverter
        {
            private readonly TypeConverter m_Inner;

            public TextConverter(TypeConverter inner)
            {
                m_Inner = inner;
            }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                return m_Inner.ConvertTo(context, culture, value, destinationType);
            }
        }

        /// <summary>Offers the items of an image combo box: the description is shown for the value.</summary>
        private class ItemsConverter : TypeConverter
        {
            private readonly RepositoryItemImageComboBox m_Combo;
            private readonly PropertyDescriptor m_Inner;

            public ItemsConverter(RepositoryItemImageComboBox combo, PropertyDescriptor inner)
            {
                m_Combo = combo;
                m_Inner = inner;
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new StandardValuesCollection(m_Combo.Items.m_Items.Select(i => ToPropertyType(i.Value)).ToArray());
            }

            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                return sourceType == typeof(string);
            }

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                var item = m_Combo.Items.m_Items.FirstOrDefault(i => i.ToString() == (string)value);
                return item != null ? ToPropertyType(item.Value) : m_Inner.Converter.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(string))
                    return m_Combo.Items.Find(value)?.ToString() ?? Convert.ToString(value, culture);
                return base.ConvertTo(context, culture, value, destinationType);
            }

            private object ToPropertyType(object value)
            {
                var type = m_Inner.PropertyType;
                return value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
        }
    }
}
