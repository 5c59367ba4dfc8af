/*
 * Matches the ints of alcLayer.Visible and VisibleBW: 0 hidden, 1 shown.
 */
using System;

namespace exnLib
{
    public enum AlcItemVisibilityEnum
    {
        Hide = 0,
        Show = 1,
    }
}
