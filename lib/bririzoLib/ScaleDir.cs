/*
 * Enumerates two directions, Horizontal and Vertical, implicitly valued 0 and 1.
 */
using System;

namespace bririzoLib
{
    public enum ScaleDir
    {
        Horizontal,
        Vertical,
    }
}
