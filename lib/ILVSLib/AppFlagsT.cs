/*
 * Holds one settable flag, ImportDrawingParamsInFile.
 */
using System;

namespace ILVSLib
{
    public class AppFlagsT
    {
        public bool ImportDrawingParamsInFile { get; set; }
    }
}
