using System;
using vdControls;

namespace bririzoLib
{
    public static class vdFramedControlExt
    {
        public static void HideStyles(vdFramedControl ctrl, bool b) { throw new NotImplementedException(); }
    }
}
