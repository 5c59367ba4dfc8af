using System;
using HostServices;

namespace bririzoLib
{
    /// <summary>
    /// Shared texts of the drawings catalogue.
    /// </summary>
    public class CommonInfo
    {
        /// <summary>The text stored in a tree row's ObjType column for a node type.</summary>
        public static string GetDrawingTreeNodeTypeStr(DrawingTreeNodeType t)
        {
            return t.ToString();
        }
    }
}
