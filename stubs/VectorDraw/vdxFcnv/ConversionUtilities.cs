// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Professional.vdObjects;

namespace vdxFcnv
{
    public class ConversionUtilities
    {
        public static void openpdf(vdDocument doc, string file, int pageIndex) { throw new NotImplementedException(); }
    }
}
