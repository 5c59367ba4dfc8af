using System;

namespace bririzoLib
{
    /// <summary>Licensing of optional features.</summary>
    public class Licensing
    {
        /// <summary>Tells which licensed features may be used.</summary>
        public class LicenseController
        {
            /// <summary>Feature id: defining a region of a drawing.</summary>
            public static readonly object DrawingRegion = "DrawingRegion";

            /// <summary>False: this build issues no licence, so no licensed feature is supported.</summary>
            public static bool FeatureSupported(object feature)
            {
                return false;
            }
        }
    }
}
