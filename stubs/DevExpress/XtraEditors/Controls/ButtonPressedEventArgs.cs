// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Arguments of a button editor's ButtonClick: the pressed button.</summary>
    public class ButtonPressedEventArgs : EventArgs
    {
        /// <summary>Creates the arguments for the pressed button.</summary>
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        /// <summary>The pressed button.</summary>
        public EditorButton Button { get; private set; }
    }
}
