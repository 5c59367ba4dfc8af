/*
 * Plain holder of two boolean flags, both false until set.
 */
using System;

namespace ILVSLib
{
    public class pncRefreshViewsInfo
    {
        public bool Is2d { get; set; }
        public bool IsRebars { get; set; }
    }
}
