using System;

namespace bririzoLib
{
    public class ProjUI
    {
        public ActiveModuleT ActiveModule { get; set; }
        public void ClearUndoLists(Guid drawingGid) { throw new NotImplementedException(); }
        public void CloseDocPage(object page) { throw new NotImplementedException(); }
        public DocsContainerT DocsContainer { get; set; }
    }
}
