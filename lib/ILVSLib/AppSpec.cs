using System;

namespace ILVSLib
{
    public class AppSpec
    {
        public static AppSpecFlags Flags { get; set; }
    }
}
