using System;

namespace ILVSLib
{
    /// <summary>Application flags.</summary>
    public class AppSpecFlags
    {
        /// <summary>Units system of new drawings (see UnitsLIB.UnitsSystemInt).</summary>
        public object UnitsSystem { get; set; }

        /// <summary>True when sketches get a black background.</summary>
        public bool DrawingBackgroundColorIsBlack { get; set; }

        /// <summary>UnitsSystem as a number.</summary>
        public int GetUnitsSystem()
        {
            return UnitsLIB.UnitsSystemInt(UnitsSystem);
        }
    }
}
