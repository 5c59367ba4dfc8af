// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraTreeList
{
    /// <summary>Whether nodes can be dragged.</summary>
    public enum DragNodesMode
    {
        None,
        Single,
    }
}
