// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Geometry
{
    public class LUnits
    {
        public LUnits(LUnitType type, int decimals, LZeroSuppression zs) { }
        public double LengthFromString(string s) { throw new NotImplementedException(); }
        public enum LUnitType
        {
            luDecimal = 2,
            luEngineering = 3,
            luArchitectural = 4,
        }
        public enum LZeroSuppression
        {
        }
    }
}
