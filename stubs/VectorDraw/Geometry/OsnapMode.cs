// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Geometry
{
    [Flags]
    public enum OsnapMode
    {
        NONE = 0,
        END = 1,
        MID = 2,
        CEN = 4,
        NODE = 8,
        QUA = 16,
        INTERS = 32,
        INS = 64,
        PER = 128,
        TANG = 256,
        NEA = 512,
        APPARENTINT = 1024,
        DISABLE = 0x8000,
    }
}
