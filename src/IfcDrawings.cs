/*
 * Loads the project's drawings through the host services, exposes them as DrawingTbl records, and
 * computes the next version number for a drawing. Refresh must run before DrawingsTbl is read,
 * because the list stays null until then.
 */
using exnLib;
using HostServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace miraRix
{
    public class IfcDrawings
    {
        #region Public fields
        public List<DrawingTbl> DrawingsTbl = null;
        #endregion

        #region Constructors
        public IfcDrawings(IProjectDomainExt proj)
        {
            m_Proj = proj;
        }
        #endregion //Constructors

        #region Public methods
        public void Refresh()
        {
            // The previous cursor is saved so that the finally block restores it even if loading
            // throws.
            Cursor cur = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                m_Drawings = m_Proj.Services.LoadData(m_Proj.OperationId, null, new DataItem[] { DataItem.Drawings },
                    new string[] { m_Proj.ProjGID.ToString() }, new object[] { new DrawingsLoadParams() { SkipTreeEx = true, OperationMode = new int[] { 3 } } }, ObjectUseMode.Normal, null);

                // Each row of the first table becomes one record. Rows with DrngVersionId 0 get
                // Guid.Empty as their parent, the others take DRNGDrawingGID, and every record
                // gets the type FullScaleDrawings.
                IEnumerable<DrawingTbl> q =
                    from folder in m_Drawings.Tables[0].AsEnumerable()
                    select new DrawingTbl
                    {
                        DrngId = new Guid(folder["DRNGGID"].ToString()),
                        DrngParentId = folder.Field<int>("DrngVersionId") == 0 ? Guid.Empty : new Guid(folder["DRNGDrawingGID"].ToString()),
                        DrngTitle = folder["DRNGTitle"].ToString(),
                        DrngType = DrawingType.FullScaleDrawings,
                        DrngVersionId = folder.Field<int>("DrngVersionId")
                    };

                DrawingsTbl = q.ToList();
            }
            finally
            {
                Cursor.Current = cur;
            }
        }

        public int NextVersionId(Guid parentId)
        {
            // An empty parent id skips the query and yields 0.
            if (parentId != Guid.Empty)
            {
                DataSet ifcdrngs = m_Proj.Services.LoadData(m_Proj.OperationId, null, new DataItem[] { DataItem.Drawings },
                    new string[] { m_Proj.ProjGID.ToString() }, new object[] { new DrawingsLoadParams() { SkipTreeEx = true, OperationMode = new int[] { 3 }, IfcModelId = parentId } }, ObjectUseMode.Normal, null);

                // The result is the highest stored DrngVersionId plus one, e.g. 2 → 3. With no
                // rows, Max over objects returns null, Convert.ToInt32 turns that into 0, and the
                // result is 1.
                return Convert.ToInt32(ifcdrngs.Tables[0].AsEnumerable().Max(row => row["DrngVersionId"])) + 1;
            }
            return 0;
        }
        #endregion //Public methods

        #region Private fields
        private IProjectDomainExt m_Proj;
        private DataSet m_Drawings;
        #endregion
    }
}
