// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Whether a button editor's text can be typed.</summary>
    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
    }
}
