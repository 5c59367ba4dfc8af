// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Globalization;

namespace VectorDraw.Geometry
{
    /// <summary>Linear units: reads lengths written in decimal or feet-inches form.</summary>
    public class LUnits
    {
        private readonly LUnitType m_Type;

        /// <summary>Units of the given type.</summary>
        public LUnits(LUnitType type, int decimals, LZeroSuppression zs)
        {
            m_Type = type;
        }

        /// <summary>
        /// The length in drawing units; feet-inches text (e.g. 5'-3 1/2") gives inches, a fraction with a zero
        /// denominator counts as 0.
        /// </summary>
        public double LengthFromString(string s)
        {
            s = (s ?? "").Trim();
            if (m_Type == LUnitType.luDecimal)
                return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
            double feet = 0;
            int q = s.IndexOf('\'');
            if (q >= 0)
            {
                feet = double.Parse(s.Substring(0, q), NumberStyles.Float, CultureInfo.InvariantCulture);
                s = s.Substring(q + 1).Trim().TrimStart('-');
            }
            double inches = 0;
            foreach (string t in s.Trim().TrimEnd('"').Split(new[] { ' ', '-' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] f = t.Split('/');
                if (f.Length == 2)
                {
                    double d = double.Parse(f[1], CultureInfo.InvariantCulture);
                    inches += d == 0 ? 0 : double.Parse(f[0], CultureInfo.InvariantCulture) / d;
                }
                else
                    inches += double.Parse(t, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            return feet * 12 + (feet < 0 ? -inches : inches);
        }

        /// <summary>Kinds of linear units (numbers shared with the units systems).</summary>
        public enum LUnitType
        {
            luDecimal = 2,
            luEngineering = 3,
            luArchitectural = 4,
        }

        /// <summary>Zero suppression modes of formatted lengths.</summary>
        public enum LZeroSuppression
        {
        }
    }
}
