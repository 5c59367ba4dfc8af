using System;
using VectorDraw.Geometry;

namespace bririzoLib
{
    public static class MiscExt
    {
        public static bool IsEqual(this double a, double b) { throw new NotImplementedException(); }
        public static bool IsEqual(this double a, double b, double tol) { throw new NotImplementedException(); }
        public static bool IsEqual(this gPoint a, gPoint b) { throw new NotImplementedException(); }
        public static bool IsZero(this double a) { throw new NotImplementedException(); }
        public static string d2s(this double a) { throw new NotImplementedException(); }
        public static string ReadToken(this string s, string token, string sep) { throw new NotImplementedException(); }
        public static string WriteToken(this string s, string token, string value) { throw new NotImplementedException(); }
        public static string RemoveToken(this string s, string token, string sep) { throw new NotImplementedException(); }
    }
}
