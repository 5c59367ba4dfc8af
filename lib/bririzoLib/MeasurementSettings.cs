using System;
using VectorDraw.Professional.vdObjects;

namespace bririzoLib
{
    public class MeasurementSettings
    {
        public static void PrepareDoc(vdDocument doc) { throw new NotImplementedException(); }
    }
}
