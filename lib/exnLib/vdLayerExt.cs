using System;
using VectorDraw.Professional.vdPrimaries;
using bririzoLib;

namespace exnLib
{
    public static class vdLayerExt
    {
        public static void SetFrozen(this vdLayer layer, bool frozen = true, bool b2 = false, bool b3 = false) { throw new NotImplementedException(); }
        public static bool IsFrozen(this vdLayer layer) { throw new NotImplementedException(); }
        public static bool LayerIsSpecial(this vdLayer layer) { throw new NotImplementedException(); }
    }
}
