/*
 * Plain data holder for one node of a drawing tree: its identity, parent link, position,
 * description, source path and node type.
 */
using exnLib;
using HostServices;
using System;

namespace miraRix
{
    public class DrawingTreeNode
    {
        #region Constructors
        public DrawingTreeNode()
        {
        }
        #endregion //Constructors

        #region Properties
        public Guid Id { get; set; }
        public Guid ParentId { get; set; }
        public int Pos { get; set; }
        public string Descr { get; set; }
        public string OriginalPath { get; set; }
        public DrawingTreeNodeType Type { get; set; }
        #endregion
    }
}
