/*
 * Kinds of drawing tree nodes, each pinned to a fixed number.
 */
using System;

namespace HostServices
{
    public enum DrawingTreeNodeType
    {
        Drawing = 0,
        VectorSheet = 1,
        ImageSheet = 2,
        Sheet = 4,
        MainSheet = 5,
        Folder = 6,
    }
}
