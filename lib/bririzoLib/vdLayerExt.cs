using System;
using System.Collections.Generic;
using VectorDraw.Professional.vdPrimaries;
using exnLib;

namespace bririzoLib
{
    public static class vdLayerExt
    {
        public static void SetFrozen(this vdLayer layer, bool frozen = true, bool b2 = false, bool b3 = false) { throw new NotImplementedException(); }
        public static void Delete(vdLayer layer) { throw new NotImplementedException(); }
        public static bool IsMeasurementLayer(this vdLayer layer) { throw new NotImplementedException(); }
        public static bool LayerIs(this vdLayer layer, SpecialLayers l) { throw new NotImplementedException(); }
        public static IEnumerable<vdFigure> GetReferenceObjects(this vdLayer layer) { throw new NotImplementedException(); }
    }
}
