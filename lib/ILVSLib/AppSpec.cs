using System;

namespace ILVSLib
{
    /// <summary>Application specification.</summary>
    public class AppSpec
    {
        /// <summary>Application flags (metric units, white drawing background).</summary>
        public static AppSpecFlags Flags { get; set; } = new AppSpecFlags { UnitsSystem = "2" };
    }
}
