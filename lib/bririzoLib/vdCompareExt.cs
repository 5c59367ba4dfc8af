using System;
using VectorDraw.Professional.vdPrimaries;

namespace bririzoLib
{
    public static class vdCompareExt
    {
        public static void ClearCheckedBlocks() { throw new NotImplementedException(); }
        public static bool FigIsSame(vdFigure a, vdFigure b, int sensitivity) { throw new NotImplementedException(); }
    }
}
