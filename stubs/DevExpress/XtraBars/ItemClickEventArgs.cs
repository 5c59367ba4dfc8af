// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraBars
{
    /// <summary>Data of ItemClick.</summary>
    public class ItemClickEventArgs : EventArgs
    {
        /// <summary>The clicked item.</summary>
        public BarItem Item { get; set; }
    }
}
