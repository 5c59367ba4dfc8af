// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraBars
{
    public class BarButtonItem : DevExpress.XtraBars.BarItem
    {
        public BarButtonItem(BarManager manager, string caption) { }
        public bool Down { get; set; }
        public BarButtonItem() { }
        public BarButtonStyle ButtonStyle { get; set; }
    }
}
