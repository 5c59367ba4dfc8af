using System;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace bririzoLib
{
    public static class vdFigureExt
    {
        public static string GetXPropStr(this vdFigure fig, string name) { throw new NotImplementedException(); }
        public static void SetXProp(this vdFigure fig, string name, object value) { throw new NotImplementedException(); }
        public static void SetXProp(this vdBlock blk, string name, object value) { throw new NotImplementedException(); }
        public static vdDocument ToDocument(this vdBlock blk) { throw new NotImplementedException(); }
    }
}
