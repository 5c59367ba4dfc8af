using System;
using VectorDraw.Professional.vdFigures;

namespace bririzoLib
{
    public static class vdInsertExt
    {
        public static void Setup(this vdInsert ins, double xscale, double yscale, double rotation) { throw new NotImplementedException(); }
    }
}
