// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsNavigation
    {
        public bool EnterMovesNextColumn { get; set; }
        public bool AutoMoveRowFocus { get; set; }
        public bool UseTabKey { get; set; }
    }
}
