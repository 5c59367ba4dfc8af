using System;
using bririzoLib.bririzoServices;

namespace exnLib.exnServices
{
    /// <summary>Services of the program's library (the same as BririzoAppServices).</summary>
    public class ExnAppServices
    {
        /// <summary>Units tables.</summary>
        public static AppLib Lib => BririzoAppServices.Lib;
    }
}
