/*
 * Unit system codes with explicit values; value 1 is left unassigned.
 */
using System;

namespace bririzoLib
{
    public enum UnitSystems
    {
        UserDefined = 0,
        Metric = 2,
        Engineering = 3,
        Imperial = 4,
    }
}
