using System;
using HostServices;

namespace bririzoLib
{
    public class CommonInfo
    {
        public static string GetDrawingTreeNodeTypeStr(DrawingTreeNodeType t) { throw new NotImplementedException(); }
    }
}
