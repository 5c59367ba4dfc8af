using System;

namespace bririzoLib.bririzoServices
{
    public class BririzoAppServices
    {
        public static AppLib Lib { get; set; }
    }
}
