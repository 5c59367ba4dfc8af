/*
 * Keeps one settable static IMainFrmOperations, reached without a MainOps instance.
 */
using System;

namespace ILVSLib
{
    public class MainOps
    {
        public static IMainFrmOperations MainFrmOperations { get; set; }
    }
}
