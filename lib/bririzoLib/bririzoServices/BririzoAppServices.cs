using System;

namespace bririzoLib.bririzoServices
{
    /// <summary>Services of the program's library.</summary>
    public class BririzoAppServices
    {
        /// <summary>Units tables.</summary>
        public static AppLib Lib { get; } = new AppLib();
    }
}
