// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Globalization;
using System.Xml.Linq;
using VectorDraw.Geometry;

namespace VectorDraw.Serialize
{
    /// <summary>Attribute formatting of the XML drawing format.</summary>
    internal static class Xs
    {
        internal static string N(double v)
        {
            return v.ToString("R", CultureInfo.InvariantCulture);
        }

        internal static string P(gPoint p)
        {
            return N(p.x) + "," + N(p.y) + "," + N(p.z);
        }

        internal static double D(XElement e, string name, double def = 0)
        {
            string s = (string)e.Attribute(name);
            return s == null ? def : double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        internal static gPoint P(XElement e, string name)
        {
            string s = (string)e.Attribute(name);
            return s == null ? new gPoint(0, 0, 0) : P(s);
        }

        internal static gPoint P(string s)
        {
            string[] v = s.Split(',');
            return new gPoint(double.Parse(v[0], CultureInfo.InvariantCulture), double.Parse(v[1], CultureInfo.InvariantCulture),
                v.Length > 2 ? double.Parse(v[2], CultureInfo.InvariantCulture) : 0);
        }

        internal static bool B(XElement e, string name)
        {
            return (string)e.Attribute(name) == "1";
        }
    }
}
