using System;
using System.Collections.Generic;
using System.Windows.Forms;
using vdControls;
using VectorDraw.Professional.vdObjects;

namespace bririzoLib
{
    /// <summary>
    /// The tabs of the open sheets in the main window.
    /// </summary>
    public class DocsContainerT : TabControl
    {
        /// <summary>
        /// A tab showing one sheet document.
        /// </summary>
        public class DocPage : TabPage
        {
            public DocPage(string docId, Guid drawingGid, string title, vdDocument doc) : base(title)
            {
                Name = docId;
                DrawingGID = drawingGid;
                var ctrl = new vdFramedControl { Dock = DockStyle.Fill };
                Controls.Add(ctrl);
                ctrl.BaseControl.ActiveDocument = doc;
            }

            public Guid DrawingGID { get; }

            public List<object> UndoList { get; } = new List<object>();

            /// <summary>The sheet shown; another document drops the undo entries, made on the one before.</summary>
            public vdDocument Document
            {
                get { return ((vdFramedControl)Controls[0]).BaseControl.ActiveDocument; }
                set
                {
                    ((vdFramedControl)Controls[0]).BaseControl.ActiveDocument = value;
                    UndoList.Clear();
                }
            }
        }

        /// <summary>
        /// The page of an open document, or null.
        /// </summary>
        public object FormIsOpen(string docId)
        {
            foreach (TabPage page in TabPages)
                if (page.Name == docId)
                    return page;
            return null;
        }
    }
}
