using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using bririzoLib;

namespace HostServices
{
    /// <summary>
    /// Queries and updates of the project's drawings, sheets and folders in the store.
    /// </summary>
    public class ProjectsHostServicesT
    {
        private readonly Services m_Services;

        internal ProjectsHostServicesT(Services services)
        {
            m_Services = services;
        }

        /// <summary>The sheets of a drawing (all columns), in tree order.</summary>
        public DataTable LoadSheetsOfDrawing(Guid drawingGid)
        {
            return LoadSheetsOfDrawing(drawingGid, null);
        }

        /// <summary>The sheets of a drawing with the comma-separated fields, in tree order.</summary>
        public DataTable LoadSheetsOfDrawing(Guid drawingGid, string fields)
        {
            DataTable drawings = Drawings();
            var rows = drawings.Rows.Cast<DataRow>()
                .Where(r => (Guid)r["DRNGDrawingGID"] == drawingGid && (int)r["DRNGOperationMode"] != Services.IfcModelMode)
                .OrderBy(r => (int)r["ObjPos"]);
            return Services.CopyRows(drawings, rows, fields, Services.DrawingsTable);
        }

        /// <summary>Deletes a drawing or sheet row and the rows that belong to it (sheets, model revisions).</summary>
        public void DeleteSheet(Guid operationId, Guid id, Guid operationId2, object p4)
        {
            foreach (var row in Drawings().Rows.Cast<DataRow>().Where(r => (Guid)r["DRNGGID"] == id || (Guid)r["DRNGDrawingGID"] == id).ToList())
                row.Delete();
            m_Services.SaveStore();
        }

        /// <summary>The drawing or sheet row; "FieldsSpecId=..." gives all columns, otherwise the comma-separated fields.</summary>
        public DataTable LoadDrawing(Guid gid, string fieldsOrSpec)
        {
            DataTable drawings = Drawings();
            string fields = fieldsOrSpec != null && fieldsOrSpec.StartsWith("FieldsSpecId=") ? null : fieldsOrSpec;
            return Services.CopyRows(drawings, drawings.Rows.Cast<DataRow>().Where(r => (Guid)r["DRNGGID"] == gid), fields, Services.DrawingsTable);
        }

        /// <summary>The stored exnLib.DrawingType number of a drawing or sheet.</summary>
        public int GetDrawingType(Guid drawingGid)
        {
            return (int)Row(drawingGid)["DRNGType"];
        }

        /// <summary>
        /// Whether a sheet of the drawing holds figures on a measurement layer (measurements live only in sheets).
        /// </summary>
        public bool DrawingHasMeasurements(Guid drawingGid)
        {
            var helper = new DrawingsDbHelper();
            foreach (DataRow sheet in LoadSheetsOfDrawing(drawingGid).Rows)
            {
                if (sheet["DRNGDoc"] == DBNull.Value)
                    continue;
                var doc = helper.DocFromDataRow(sheet);
                var layers = new HashSet<VectorDraw.Professional.vdPrimaries.vdLayer>(
                    doc.Layers.Cast<VectorDraw.Professional.vdPrimaries.vdLayer>().Where(l => !l.Deleted && l.IsMeasurementLayer()));
                if (layers.Count > 0 && doc.LayOuts.Cast<VectorDraw.Professional.vdPrimaries.vdLayout>().Concat(new[] { doc.Model })
                        .Any(lo => lo.Entities.Cast<VectorDraw.Professional.vdPrimaries.vdFigure>().Any(f => !f.Deleted && layers.Contains(f.Layer))))
                    return true;
            }
            return false;
        }

        /// <summary>Whether another drawing of the project has the title (case ignored).</summary>
        public bool DrawingExistsInProject(string drawingGid, string title)
        {
            Guid id = new Guid(drawingGid);
            DataTable drawings = Drawings();
            DataRow own = drawings.Rows.Cast<DataRow>().FirstOrDefault(r => (Guid)r["DRNGGID"] == id);
            Guid proj = own != null ? (Guid)own["DRNGProjGID"] : m_Services.ProjGID;
            return drawings.Rows.Cast<DataRow>().Any(r => (Guid)r["DRNGProjGID"] == proj && (Guid)r["DRNGDrawingGID"] == Guid.Empty
                && (Guid)r["DRNGGID"] != id && string.Equals((string)r["DRNGTitle"], title, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The highest position among the children (folders, drawings, sheets) of a node; 0 when it has none.</summary>
        public int GetMaxBranchPos(Guid folderId)
        {
            return Drawings().Rows.Cast<DataRow>().Concat(m_Services.StoreTable(Services.FoldersTable).Rows.Cast<DataRow>())
                .Where(r => (Guid)r["ObjParentGID"] == folderId).Select(r => (int)r["ObjPos"]).DefaultIfEmpty(0).Max();
        }

        /// <summary>Deletes a folder row.</summary>
        public void DeleteFolder(Guid folderId)
        {
            foreach (var row in m_Services.StoreTable(Services.FoldersTable).Rows.Cast<DataRow>().Where(r => (Guid)r["ObjGID"] == folderId).ToList())
                row.Delete();
            m_Services.SaveStore();
        }

        private DataTable Drawings()
        {
            return m_Services.StoreTable(Services.DrawingsTable);
        }

        private DataRow Row(Guid id)
        {
            DataRow row = Drawings().Rows.Cast<DataRow>().FirstOrDefault(r => (Guid)r["DRNGGID"] == id);
            if (row == null)
                throw new ArgumentException("Drawing not found in the project: " + id);
            return row;
        }
    }
}
