using System;

namespace ILVSLib
{
    public class AppSpecFlags
    {
        public object UnitsSystem { get; set; }
        public bool DrawingBackgroundColorIsBlack { get; set; }
        public int GetUnitsSystem() { throw new NotImplementedException(); }
    }
}
