/*
 * Three module names, implicitly valued 0 to 2 in declared order.
 */
using System;

namespace bririzoLib
{
    public enum lncModules
    {
        PointCloud,
        PrjBook,
        ProjLib,
    }
}
