using System;
using System.Windows.Forms;

namespace bririzoLib
{
    /// <summary>
    /// The project's user interface state: the active module and the open sheets.
    /// </summary>
    public class ProjUI
    {
        public ActiveModuleT ActiveModule { get; set; }

        public DocsContainerT DocsContainer { get; set; }

        /// <summary>
        /// Clears the undo lists of the open sheets of a drawing.
        /// </summary>
        public void ClearUndoLists(Guid drawingGid)
        {
            foreach (DocsContainerT.DocPage page in DocsContainer.TabPages)
                if (page.DrawingGID == drawingGid)
                    page.UndoList.Clear();
        }

        /// <summary>
        /// Closes a page returned by DocsContainer.FormIsOpen; null closes nothing.
        /// </summary>
        public void CloseDocPage(object page)
        {
            if (page is TabPage tabPage)
            {
                DocsContainer.TabPages.Remove(tabPage);
                tabPage.Dispose();
            }
        }
    }
}
