using System;

namespace bririzoLib
{
    public class Licensing
    {
        public class LicenseController
        {
            public static object DrawingRegion;
            public static bool FeatureSupported(object feature) { throw new NotImplementedException(); }
        }
    }
}
