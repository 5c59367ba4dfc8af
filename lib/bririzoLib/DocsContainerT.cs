using System;

namespace bririzoLib
{
    public class DocsContainerT
    {
        public object FormIsOpen(string docId) { throw new NotImplementedException(); }
    }
}
