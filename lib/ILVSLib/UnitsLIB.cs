using System;

namespace ILVSLib
{
    public class UnitsLIB
    {
        public static int UnitsSystemInt(object unitsSystem) { throw new NotImplementedException(); }
        public static string DefaultLinearUnit(object baseToDisplayUnit, int unitsSystem) { throw new NotImplementedException(); }
        public static string GetBaseUnit(object unitAliases, string unit) { throw new NotImplementedException(); }
        public static string GetDisplayUnit(object baseToDisplayUnit, string baseUnit) { throw new NotImplementedException(); }
        public static string StandardUnits(object baseToDisplayUnit, int unitsType) { throw new NotImplementedException(); }
        public static double UnitToUnitCoef(object unitAliases, string from, string to) { throw new NotImplementedException(); }
    }
}
