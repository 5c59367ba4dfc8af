using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VectorDraw.Geometry;

namespace bririzoLib
{
    /// <summary>
    /// Number comparisons and helpers for spec strings of the form "NAME=value;NAME2=value;".
    /// </summary>
    public static class MiscExt
    {
        /// <summary>Equal within Epsilons.e9.</summary>
        public static bool IsEqual(this double a, double b)
        {
            return IsEqual(a, b, Epsilons.e9);
        }

        /// <summary>Equal within the tolerance.</summary>
        public static bool IsEqual(this double a, double b, double tol)
        {
            return Math.Abs(a - b) <= tol;
        }

        /// <summary>Same coordinates within Epsilons.e9.</summary>
        public static bool IsEqual(this gPoint a, gPoint b)
        {
            return a.x.IsEqual(b.x) && a.y.IsEqual(b.y) && a.z.IsEqual(b.z);
        }

        /// <summary>Zero within Epsilons.e9.</summary>
        public static bool IsZero(this double a)
        {
            return a.IsEqual(0.0);
        }

        /// <summary>The number as round-trip invariant text.</summary>
        public static string d2s(this double a)
        {
            return a.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>The value of token in the spec, "" when absent.</summary>
        public static string ReadToken(this string s, string token, string sep)
        {
            foreach (string part in Parts(s, sep))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim() == token)
                    return part.Substring(eq + 1);
            }
            return "";
        }

        /// <summary>The spec with token set to value (added at the end when absent).</summary>
        public static string WriteToken(this string s, string token, string value)
        {
            List<string> parts = Parts(s, ";");
            string item = token + "=" + value;
            int i = parts.FindIndex(p => TokenName(p) == token);
            if (i >= 0)
                parts[i] = item;
            else
                parts.Add(item);
            return Join(parts, ";");
        }

        /// <summary>The spec without token.</summary>
        public static string RemoveToken(this string s, string token, string sep)
        {
            return Join(Parts(s, sep).Where(p => TokenName(p) != token).ToList(), sep);
        }

        private static List<string> Parts(string s, string sep)
        {
            return (s ?? "").Split(new[] { sep }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private static string TokenName(string part)
        {
            int eq = part.IndexOf('=');
            return eq > 0 ? part.Substring(0, eq).Trim() : null;
        }

        private static string Join(List<string> parts, string sep)
        {
            return parts.Count == 0 ? "" : string.Join(sep, parts) + sep;
        }
    }
}
