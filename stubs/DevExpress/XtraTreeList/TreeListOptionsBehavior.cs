// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraTreeList
{
    /// <summary>Behaviour options of a TreeList.</summary>
    public class TreeListOptionsBehavior
    {
        /// <summary>Whether node text can be edited in place.</summary>
        public bool Editable { get; set; } = true;

        public TreeListEditorShowMode EditorShowMode { get; set; }
    }
}
