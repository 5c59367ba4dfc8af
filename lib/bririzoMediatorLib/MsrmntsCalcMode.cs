/*
 * Three modes, numbered 0, 1 and 2 in declaration order.
 */
using System;

namespace bririzoMediatorLib
{
    public enum MsrmntsCalcMode
    {
        All,
        Area,
        ForSpecifiedDrawingOnly,
    }
}
