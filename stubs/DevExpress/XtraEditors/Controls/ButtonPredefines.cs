// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo,
        Ellipsis,
        Plus,
    }
}
