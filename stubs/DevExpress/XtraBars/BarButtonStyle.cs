// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraBars
{
    /// <summary>Kind of bar button.</summary>
    public enum BarButtonStyle
    {
        Default,
        Check,
    }
}
