/*
 * Pairs a sheet document with a rotation angle given in degrees.
 */
using System;
using VectorDraw.Professional.vdObjects;

namespace bririzoMediatorLib
{
    public class RotateDrawingPrms
    {
        public vdDocument sheetDoc { get; set; }
        public double angleInDegrees { get; set; }
    }
}
