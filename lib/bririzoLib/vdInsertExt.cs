using System;
using VectorDraw.Professional.vdFigures;

namespace bririzoLib
{
    /// <summary>
    /// Placement of a drawing insert.
    /// </summary>
    public static class vdInsertExt
    {
        /// <summary>
        /// Sets the scales (a 0 scale keeps the current one) and the rotation in degrees: (1, 1, 0) resets, (0, 0, a) only rotates.
        /// </summary>
        public static void Setup(this vdInsert ins, double xscale, double yscale, double rotation)
        {
            if (xscale != 0)
                ins.Xscale = xscale;
            if (yscale != 0)
                ins.Yscale = yscale;
            ins.Rotation = rotation * Math.PI / 180.0;
            ins.Update();
        }
    }
}
