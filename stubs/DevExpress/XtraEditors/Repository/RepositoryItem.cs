// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor, shared by the stand-alone editor and by grid cells that use it.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool m_ReadOnly;
        private string m_Caption;

        /// <summary>Designer setting; editors size themselves to their host.</summary>
        public bool AutoHeight { get; set; }
        /// <summary>The item's name.</summary>
        public string Name { get; set; }
        /// <summary>The value cannot be changed through the editor (buttons still work).</summary>
        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            set { m_ReadOnly = value; OnPropertiesChanged(); }
        }
        /// <summary>Appearance of the editor.</summary>
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
        /// <summary>Appearance of the focused editor.</summary>
        public AppearanceObject AppearanceFocused { get; set; } = new AppearanceObject();
        /// <summary>Text shown by the editor next to its value (check box caption).</summary>
        public string Caption
        {
            get { return m_Caption; }
            set { m_Caption = value; OnPropertiesChanged(); }
        }
        /// <summary>Raised by an editor using this item when the user changes its value; the sender is the editor.</summary>
        public event EventHandler EditValueChanged;
        /// <summary>Starts initialization.</summary>
        public void BeginInit() { }
        /// <summary>Ends initialization.</summary>
        public void EndInit() { }

        internal event EventHandler PropertiesChanged;

        internal void OnPropertiesChanged()
        {
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseEditValueChanged(object editor)
        {
            EditValueChanged?.Invoke(editor, EventArgs.Empty);
        }

        internal virtual BaseEdit CreateEditor()
        {
            return new TextEdit();
        }
    }
}
