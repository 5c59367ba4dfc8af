using System;

namespace bririzoLib.bririzoServices
{
    public class AppLib
    {
        public object BaseToDisplayUnit { get; set; }
        public object UnitAliases { get; set; }
    }
}
