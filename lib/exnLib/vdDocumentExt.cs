using System;
using System.Collections.Generic;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using bririzoLib;

namespace exnLib
{
    public static class vdDocumentExt
    {
        public static List<alcLayer> GetAlcLayers(vdDocument doc, SheetFlags flags) { throw new NotImplementedException(); }
        public static vdLayer EmptyLayer(this vdDocument doc) { throw new NotImplementedException(); }
        public static vdLayer GetLayer(this vdDocument doc, SpecialLayers layer, bool create) { throw new NotImplementedException(); }
        public static void SetActiveLayer(this vdDocument doc, vdLayer layer) { throw new NotImplementedException(); }
        public static void SaveAsEx(this vdDocument doc, string fileName) { throw new NotImplementedException(); }
    }
}
