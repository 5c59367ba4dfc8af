// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a text editor with buttons.</summary>
    public class RepositoryItemButtonEdit : DevExpress.XtraEditors.Repository.RepositoryItemTextEdit
    {
        private TextEditStyles m_TextEditStyle = TextEditStyles.Standard;

        /// <summary>Creates the settings with no buttons.</summary>
        public RepositoryItemButtonEdit()
        {
            Buttons.Changed += (s, e) => OnPropertiesChanged();
        }

        /// <summary>The buttons shown on the right of the text.</summary>
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        /// <summary>Whether the text can be typed.</summary>
        public TextEditStyles TextEditStyle
        {
            get { return m_TextEditStyle; }
            set { m_TextEditStyle = value; OnPropertiesChanged(); }
        }
        /// <summary>Raised when a button is pressed; the sender is the editor.</summary>
        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object editor, EditorButton button)
        {
            ButtonClick?.Invoke(editor, new ButtonPressedEventArgs(button));
        }

        internal override BaseEdit CreateEditor()
        {
            return new ButtonEdit { Item = this };
        }
    }
}
