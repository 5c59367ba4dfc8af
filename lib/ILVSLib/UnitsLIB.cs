using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ILVSLib
{
    /// <summary>Units systems and linear units.</summary>
    public class UnitsLIB
    {
        private static readonly Dictionary<string, double> s_Meters = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase)
        {
            { "mm", 0.001 }, { "cm", 0.01 }, { "m", 1.0 }, { "km", 1000.0 },
            { "in", 0.0254 }, { "ft", 0.3048 }, { "yd", 0.9144 }, { "mi", 1609.344 },
        };

        /// <summary>Units system number (0 user defined, 2 metric, 3 US engineering, 4 US architectural); 2 when empty.</summary>
        public static int UnitsSystemInt(object unitsSystem)
        {
            string text = Convert.ToString(unitsSystem, CultureInfo.InvariantCulture);
            return string.IsNullOrWhiteSpace(text) ? 2 : Convert.ToInt32(unitsSystem, CultureInfo.InvariantCulture);
        }

        /// <summary>Default base unit of a units system: "ft" for the US systems, otherwise "m".</summary>
        public static string DefaultLinearUnit(IDictionary<string, string> baseToDisplayUnit, int unitsSystem)
        {
            return unitsSystem == 3 || unitsSystem == 4 ? "ft" : "m";
        }

        /// <summary>Base unit of a unit name; the name itself when it is not known.</summary>
        public static string GetBaseUnit(IDictionary<string, string> unitAliases, string unit)
        {
            string baseUnit;
            return unit != null && unitAliases.TryGetValue(unit.Trim(), out baseUnit) ? baseUnit : unit;
        }

        /// <summary>Name shown for a base unit; the unit itself when it has none.</summary>
        public static string GetDisplayUnit(IDictionary<string, string> baseToDisplayUnit, string baseUnit)
        {
            string display;
            return baseUnit != null && baseToDisplayUnit.TryGetValue(baseUnit, out display) ? display : baseUnit;
        }

        /// <summary>';'-separated names shown for the units of a units system.</summary>
        public static string StandardUnits(IDictionary<string, string> baseToDisplayUnit, int unitsType)
        {
            string[] units = unitsType == 3 || unitsType == 4 ? new[] { "in", "ft", "yd", "mi" } : new[] { "mm", "cm", "m", "km" };
            return string.Join(";", units.Select(u => GetDisplayUnit(baseToDisplayUnit, u)));
        }

        /// <summary>Factor turning a length in unit from into unit to.</summary>
        public static double UnitToUnitCoef(IDictionary<string, string> unitAliases, string from, string to)
        {
            return Meters(GetBaseUnit(unitAliases, from)) / Meters(GetBaseUnit(unitAliases, to));
        }

        private static double Meters(string baseUnit)
        {
            double m;
            if (baseUnit == null || !s_Meters.TryGetValue(baseUnit, out m))
                throw new ArgumentException("Unknown linear unit: " + baseUnit);
            return m;
        }
    }
}
