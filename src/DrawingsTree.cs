/*
 * Loads a project's drawing folders and drawings into one DataSet and turns both into a flat list
 * of DrawingTreeNode objects that the UI edits through BindingNodes. Refresh builds the list,
 * filtering drawings by the tree mode. AddNode and DeleteNode change only that in-memory list,
 * with deleted nodes kept aside as stubs. Save then writes the list back into the DataSet tables,
 * one node type at a time through UpdateTable, and stores the DataSet through the project
 * services.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using ILStandardLIB;
using ILVSLib;
using bririzoLib;
using HostServices;

namespace miraRix
{
    public class DrawingsTree
    {
        private IProjectDomainExt m_Proj;
        /// <summary>
        /// Tables[0] is read as drawing rows and Tables[1] as folder rows, following the order of
        /// the DataItem array passed to LoadData; Refresh and UpdateTable both depend on that
        /// order.
        /// </summary>
        private DataSet m_Drawings;
        private List<DrawingTreeNode> m_Nodes;
        /// <summary>
        /// Holds stubs carrying only Id and Type for nodes removed since the last Refresh or Save;
        /// it is null when nothing is pending.
        /// </summary>
        private List<DrawingTreeNode> m_DeletedNodes;
        public bool DataLocked { get; set; }
        private BindingList<DrawingTreeNode> m_BindingNodes = null;
        public BindingList<DrawingTreeNode> BindingNodes
        {
            get
            {
                // Created lazily over m_Nodes, so adds and removes made through BindingNodes also
                // change m_Nodes; Refresh sets it back to null so the next access wraps the new
                // list.
                if (m_BindingNodes == null)
                    m_BindingNodes = new BindingList<DrawingTreeNode>(m_Nodes);

                return m_BindingNodes;
            }
        }

        /// <summary>
        /// Filled through the out parameter of CanLockData, which is only called when Refresh runs
        /// with lockData true.
        /// </summary>
        public string UserEditingData = "";

        public DrawingsTree(IProjectDomainExt proj, DrawingsTreeMode drawingsTreeMode)
        {
            m_Proj = proj;
            Refresh(drawingsTreeMode, true);
        }

        /// <summary>
        /// With lockData true the data loads in Edit mode and the catalog table is named for
        /// locking; DataLocked is only reassigned in that case, otherwise it keeps its earlier
        /// value.
        /// </summary>
        public void Refresh(DrawingsTreeMode drawingsTreeMode, bool lockData = true)
        {
            Cursor curCursor = Cursor.Current;
            
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Pending deletes and the old binding wrapper refer to the previous node list, so
                // both are cleared before reloading.
                m_DeletedNodes = null;
                m_BindingNodes = null;

                m_Drawings = m_Proj.Services.LoadData(
                    m_Proj.OperationId,
                    null,
                    new DataItem[] { DataItem.ProjectDrawingStrCatalogTbl, DataItem.ProjectDrawingsTree },
                    new string[] { m_Proj.ProjGID.ToString(), m_Proj.ProjGID.ToString() },
                    new object[] { },
                    lockData ? ObjectUseMode.Edit : ObjectUseMode.Show,
                    lockData ? new DataItem[] { DataItem.ProjectDrawingStrCatalogTbl } : null
                    );

                if (lockData)
                    DataLocked = m_Proj.Services.CanLockData(DataItem.ProjectDrawingsTree, m_Proj.ProjGID.ToString(), out UserEditingData);


                var folders =
                from folder in m_Drawings.Tables[1].AsEnumerable()
                select new DrawingTreeNode
                {
                    Id = new Guid(folder[Names.TreeColumnNames.OBJ_GID].ToString()),
                    ParentId = new Guid(folder[Names.TreeColumnNames.OBJ_PARENT_GID].ToString()),
                    Pos = Convert.ToInt32(folder[Names.TreeColumnNames.OBJ_POS].ToString()),
                    Descr = folder[Names.DrawingsColumnNames.FLDR_DESCR].ToString(),
                    Type = DrawingTreeNodeType.Folder
                };

                // Keeps drawings whose operation mode equals the requested mode or is 0; for
                // example, a requested mode of 2 keeps rows with mode 2 and rows with mode 0. The
                // same column is converted into the node Type.
                var drawings =
                from drawing in m_Drawings.Tables[0].AsEnumerable().Where(drawing =>
                    (int)drawingsTreeMode == Convert.ToInt32(drawing[Names.DrawingsColumnNames.DRNG_OPERATION_MODE].ToString()) ||
                    Convert.ToInt32(drawing[Names.DrawingsColumnNames.DRNG_OPERATION_MODE].ToString()) == 0)
                select new DrawingTreeNode
                {
                    Id = new Guid(drawing[Names.TreeColumnNames.OBJ_GID].ToString()),
                    ParentId = new Guid(drawing[Names.TreeColumnNames.OBJ_PARENT_GID].ToString()),
                    Pos = Convert.ToInt32(drawing[Names.TreeColumnNames.OBJ_POS].ToString()),
                    Descr = drawing[Names.DrawingsColumnNames.DRNG_TITLE].ToString(),
                    Type = ilStandardLIB.ObjectToEnum<DrawingTreeNodeType>(drawing[Names.DrawingsColumnNames.DRNG_OPERATION_MODE]),
                    OriginalPath = drawing[Names.DrawingsColumnNames.DRNG_ORIGINAL_PATH].ToString()
                };

                // Folder nodes come before drawing nodes in the list, but later code finds nodes
                // by Id, ParentId and Type rather than by position.
                m_Nodes = folders.Union(drawings).ToList();
            }
            finally
            {
                Cursor.Current = curCursor;
            }
        }


        public void UpdateTable(DrawingTreeNodeType drawingTreeNodeType)
        {
            DataTable tb;
            if (drawingTreeNodeType == DrawingTreeNodeType.Folder)
                tb = m_Drawings.Tables[1];
            else
                tb = m_Drawings.Tables[0];
            DataRow[] tmpRows;
            foreach (var nd in BindingNodes)
            {
                if (nd.Type != drawingTreeNodeType)
                    continue;
                // Finds the existing row by matching the OBJ_GID column against the node's Guid as
                // text.
                tmpRows = tb.Select(string.Format("{0} = '{1}'", Names.DrawingsColumnNames.OBJ_GID, nd.Id));

                DataRow row;
                // No matching row means the node was added after loading, so a new row is filled
                // with the root, id, type string and a modification counter of 1; it is added to
                // the table only after all fields are set.
                if (tmpRows.Length == 0)
                {
                    row = tb.NewRow();
                    row[Names.TreeColumnNames.OBJ_TREEROOT_GID] = m_Proj.ProjGID;
                    row[Names.TreeColumnNames.OBJ_GID] = nd.Id;
                    row[Names.TreeColumnNames.OBJ_TYPE] = CommonInfo.GetDrawingTreeNodeTypeStr(nd.Type);
                    row[Names.TreeColumnNames.OBJ_TREE_MODIF_CNTR] = 1;
                }
                else
                    row = tmpRows[0];

                row[Names.TreeColumnNames.OBJ_PARENT_GID] = nd.ParentId;
                row[Names.TreeColumnNames.OBJ_POS] = nd.Pos;

                if (drawingTreeNodeType == DrawingTreeNodeType.Folder)
                {
                    row[Names.DrawingsColumnNames.FLDR_PROJ_ID] = m_Proj.ProjGID;
                    row[Names.DrawingsColumnNames.FLDR_ID] = nd.Id;
                    row[Names.DrawingsColumnNames.FLDR_DESCR] = nd.Descr;
                }
                else
                {
                    row[Names.DrawingsColumnNames.DRNG_PROJ_GID] = m_Proj.ProjGID;
                    row[Names.DrawingsColumnNames.DRNG_GID] = nd.Id;
                    row[Names.DrawingsColumnNames.DRNG_TITLE] = nd.Descr;
                    // Drawing nodes get an empty Guid here, while sheet nodes store their parent's
                    // id, which is the drawing they sit under.
                    row[Names.DrawingsColumnNames.DRNG_DRAWING_GID] = (nd.Type == DrawingTreeNodeType.Drawing) ? Guid.Empty : nd.ParentId;
                    row[Names.DrawingsColumnNames.DRNG_OPERATION_MODE] = (int)nd.Type;
                }

                if (tmpRows.Length == 0)
                    tb.Rows.Add(row);
            }
            if (m_DeletedNodes != null)
                foreach (var nd in m_DeletedNodes)
                {
                    if (nd.Type != drawingTreeNodeType)
                        continue;
                    tmpRows = tb.Select(string.Format("{0} = '{1}'", Names.DrawingsColumnNames.OBJ_GID, nd.Id));
                    // A node added and deleted before Save, or whose row an earlier failed Save
                    // already marked deleted, has no current row and is skipped; otherwise the
                    // deleted node must match exactly one row.
                    if (tmpRows.Length == 0)
                        continue;
                    if (tmpRows.Length != 1)
                        ilLIB.ThrowExceptionSNH("Drawing node not found");
                    tmpRows[0].Delete();
                }
        }

        private void GetBranchNodes(DrawingTreeNode nd, List<DrawingTreeNode> nodes)
        {
            nodes.Add(nd);
            // Walks the branch depth-first, adding each node before its children, so a folder's
            // whole subtree is collected.
            List<DrawingTreeNode> childNodes = BindingNodes.Where(n => n.ParentId == nd.Id).ToList();
            foreach (var cnd in childNodes)
            {
                GetBranchNodes(cnd, nodes);
            }
        }

        public void DeleteNode(DrawingTreeNode nd)
        {
            var nodes = new List<DrawingTreeNode>();
            GetBranchNodes(nd, nodes);
            if (m_DeletedNodes == null)
                m_DeletedNodes = new List<DrawingTreeNode>();
            foreach (var n in nodes)
            {
                // Only Id and Type are copied because UpdateTable needs nothing else to find and
                // delete the row; removing from BindingNodes also removes the node from m_Nodes.
                m_DeletedNodes.Add(new DrawingTreeNode() { Id = n.Id, Type = n.Type });
                BindingNodes.Remove(n);
            }
        }

        public void Save()
        {
            // Each call writes only the nodes of one type; drawings, vector sheets and image
            // sheets all share Tables[0].
            UpdateTable(DrawingTreeNodeType.Folder);
            UpdateTable(DrawingTreeNodeType.Drawing);
            UpdateTable(DrawingTreeNodeType.VectorSheet);
            UpdateTable(DrawingTreeNodeType.ImageSheet);

            // The properties and original path column names are passed as excluded fields; pending
            // deletes are cleared only after SaveData returns, so if it throws they remain for the
            // next Save.
            m_Proj.Services.SaveData(m_Proj.OperationId, m_Drawings, new object[] { new DrawingsSaveParams() { ExcludeFields = Names.DrawingsColumnNames.DRNG_PROPERTIES + "," + Names.DrawingsColumnNames.DRNG_ORIGINAL_PATH } });
            m_DeletedNodes = null;
        }

        private int GetMaxPos(Guid parentId)
        {
            // Starting at 0 gives the first child of a parent Pos 1; with siblings at Pos 1 and 3,
            // a new node gets Pos 4.
            int maxPos = 0;
            foreach (var n in BindingNodes)
                if (n.ParentId == parentId)
                    maxPos = Math.Max(maxPos, n.Pos);
            return maxPos;
        }

        public DrawingTreeNode AddNode(DrawingTreeNodeType drawingTreeNodeType, Guid parentId)
        {
            // The new node lives only in memory until Save writes a row for it.
            var n = new DrawingTreeNode();
            n.Id = Guid.NewGuid();
            n.ParentId = parentId;
            n.Pos = GetMaxPos(parentId) + 1;
            n.Type = drawingTreeNodeType;
            BindingNodes.Add(n);
            return n;
        }

        public DrawingTreeNode GetNodeOnId(Guid id)
        {
            // Linear search over the current nodes; deleted nodes are no longer in the list, so
            // their ids return null.
            foreach (var n in BindingNodes)
                if (n.Id == id)
                    return n;
            return null;
        }
    }
}
