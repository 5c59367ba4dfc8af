using System;
using bririzoLib.bririzoServices;

namespace exnLib.exnServices
{
    public class ExnAppServices
    {
        public static AppLib Lib { get; set; }
    }
}
