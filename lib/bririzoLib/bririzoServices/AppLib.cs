using System;
using System.Collections.Generic;

namespace bririzoLib.bririzoServices
{
    /// <summary>Tables of the program's linear units.</summary>
    public class AppLib
    {
        private static readonly string[][] s_Units =
        {
            new[] { "mm", "Millimeters", "millimeter", "millimetre", "millimetres" },
            new[] { "cm", "Centimeters", "centimeter", "centimetre", "centimetres" },
            new[] { "m", "Meters", "meter", "metre", "metres" },
            new[] { "km", "Kilometers", "kilometer", "kilometre", "kilometres" },
            new[] { "in", "Inches", "inch", "\"" },
            new[] { "ft", "Feet", "foot", "'" },
            new[] { "yd", "Yards", "yard" },
            new[] { "mi", "Miles", "mile" },
        };

        /// <summary>Tables built from the known units.</summary>
        public AppLib()
        {
            BaseToDisplayUnit = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            UnitAliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string[] unit in s_Units)
            {
                BaseToDisplayUnit[unit[0]] = unit[1];
                foreach (string alias in unit)
                    UnitAliases[alias] = unit[0];
            }
        }

        /// <summary>Base unit (e.g. "m") to the name shown (e.g. "Meters").</summary>
        public Dictionary<string, string> BaseToDisplayUnit { get; }

        /// <summary>Any accepted unit name (base, shown name, singular, symbol) to its base unit.</summary>
        public Dictionary<string, string> UnitAliases { get; }
    }
}
