using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using HostServices;
using ILImagingLIB;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using exnLib;

namespace bririzoLib
{
    /// <summary>
    /// Adds, loads and saves the project's drawings and sheets and their documents.
    /// </summary>
    public class ProjectDrawingsManagement
    {
        private const string DrawingGIDProp = "DrawingGID";
        private readonly IProjectDomainExt m_Proj;
        private readonly Guid m_ProjGid;
        private readonly Services m_Services;

        /// <summary>Works on the drawings of the project in its store.</summary>
        public ProjectDrawingsManagement(IProjectDomainExt proj)
        {
            m_Proj = proj;
            m_ProjGid = proj.ProjGID;
            m_Services = proj.Services;
            m_Drawings = new DrawingsDbHelper();
        }

        /// <summary>Reads and writes documents of drawing rows.</summary>
        public DrawingsDbHelper m_Drawings { get; }

        /// <summary>The name, or name(2), name(3)... when a drawing of the project already has it.</summary>
        public string GetDrawingUniqueName(string name)
        {
            var titles = Rows().Where(r => (Guid)r["DRNGDrawingGID"] == Guid.Empty && (int)r["DRNGOperationMode"] != Services.IfcModelMode)
                .Select(r => (string)r["DRNGTitle"]).ToList();
            string unique = name;
            for (int i = 2; titles.Contains(unique, StringComparer.OrdinalIgnoreCase); i++)
                unique = name + "(" + i + ")";
            return unique;
        }

        /// <summary>
        /// Adds a drawing under the folder (its document stored when saveToDB, else only its file path) and returns its id.
        /// </summary>
        public string AddDrawing(Guid folderId, string alias, string file, DrawingType type, bool saveToDB, int n, vdDocument doc, IImportDrawingParams importParams)
        {
            DataRow row = NewRow(folderId, DrawingTreeNodeType.Drawing, alias, Guid.Empty, (int)DrawingTreeNodeType.Drawing, (int)type);
            row["DRNGOriginalPath"] = file ?? "";
            if (saveToDB)
                m_Drawings.DocToDataRow(doc, row);
            Save(row);
            return row["DRNGGID"].ToString();
        }

        /// <summary>
        /// Adds a sheet of the drawing, holding an insert of the drawing, and returns its id.
        /// </summary>
        public string AddSheet(string title, string drawingGid, DrawingOperationMode mode, bool b = false)
        {
            Guid drawing = new Guid(drawingGid);
            int drawingType = m_Services.ProjectsHostServices.GetDrawingType(drawing);
            vdDocument sheetDoc = new vdDocumentComponent().Document;
            GetMainDrawing(sheetDoc, drawingGid, true);
            // placed as the drawing's other sheets are: at its scale and rotation
            IDrawingProperties props = m_Proj.GetDrawingProperties(drawingGid, true);
            sheetDoc.AdjustDrawing(props.ScaleX(sheetDoc), props.ScaleY(sheetDoc), props.RotationAngle);
            var nodeType = mode == DrawingOperationMode.MainDrawings ? DrawingTreeNodeType.MainSheet : DrawingTreeNodeType.Sheet;
            DataRow row = NewRow(drawing, nodeType, title, drawing, (int)nodeType, drawingType);
            m_Drawings.DocToDataRow(sheetDoc, row);
            Save(row);
            return row["DRNGGID"].ToString();
        }

        /// <summary>The document of a drawing or sheet.</summary>
        public vdDocument DocFromDB(Guid drawingOrSheetId)
        {
            DataTable dt = LoadDoc(drawingOrSheetId);
            if (dt.Rows.Count == 0)
                throw new ArgumentException("Drawing not found in the project: " + drawingOrSheetId);
            return DocOfRow(dt.Rows[0]);
        }

        /// <summary>The row of a drawing or sheet (all columns); SaveDoc writes its changes back.</summary>
        public DataTable LoadDoc(Guid id, bool b = false)
        {
            return m_Services.ProjectsHostServices.LoadDrawing(id, "FieldsSpecId=1");
        }

        /// <summary>The document of a drawing or sheet, or with Guid.Empty the document opened from the file (page of a PDF).</summary>
        public vdDocument LoadDoc(object p1, Guid docGid, string path, int pageNo = 1)
        {
            return docGid != Guid.Empty ? DocFromDB(docGid) : bririzoLibExt.LoadDocument(null, path, pageNo, 200);
        }

        /// <summary>Writes the changed rows of a table from LoadDoc back to the store.</summary>
        public void SaveDoc(DataTable dt)
        {
            m_Services.WriteTable(dt, null);
            dt.AcceptChanges();
        }

        /// <summary>Puts the drawing into the document as its main drawing insert, an external reference keeping its own layers.</summary>
        public void GetMainDrawing(vdDocument doc, string drawingGid, bool b)
        {
            vdInsert ins = doc.DocToInsert("Drawing");
            ins.Block.SetXProp("XRefIsMain", 1);
            ins.SetXProp(DrawingGIDProp, new Guid(drawingGid).ToString());
            LoadMainDrawing(ins, new Guid(drawingGid));
        }

        /// <summary>Loads the drawing as stored into the insert's external-reference block.</summary>
        private void LoadMainDrawing(vdInsert ins, Guid drawingGid)
        {
            string path = Path.Combine(bririzoLibExt.DBProjXRefsPath(m_ProjGid.ToString()), drawingGid + ".vdcl");
            try
            {
                DocFromDB(drawingGid).SaveAs(path);
                ins.Block.ExternalReferencePath = path;
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Rotates the drawing: a vector drawing's insert in each of its sheets, an image drawing's image itself.
        /// </summary>
        public void RotateDrawing(Guid drawingGid, double angle)
        {
            vdDocument drawing = DocFromDB(drawingGid);
            DataTable sheets = m_Services.ProjectsHostServices.LoadSheetsOfDrawing(drawingGid, "DRNGGID");
            if (drawing.DrngIsVector())
            {
                EachSheetInsert(sheets, ins => ins.Setup(0, 0, angle));
                return;
            }
            vdImage image = drawing.GetImageDrawingEx();
            if (image == null)
                return;
            drawing.ReplaceImage(ImagingFuncs.RotateFilter((Bitmap)image.ImageDefinition.Image.Image, angle), ImageFormat.Png);
            DocToDB(drawingGid, drawing);
            string tmp = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".vdcl");
            try
            {
                drawing.SaveAs(tmp);
                EachSheetInsert(sheets, ins =>
                {
                    ins.Block.ExternalReferencePath = tmp;
                    ReloadExternalReferences(ins);
                });
            }
            finally
            {
                File.Delete(tmp);
            }
        }

        private void EachSheetInsert(DataTable sheets, Action<vdInsert> edit)
        {
            foreach (DataRow sheet in sheets.Rows)
            {
                vdDocument sheetDoc = DocFromDB((Guid)sheet["DRNGGID"]);
                vdInsert ins = sheetDoc.MainDrawing();
                if (ins == null)
                    continue;
                edit(ins);
                DocToDB((Guid)sheet["DRNGGID"], sheetDoc);
            }
        }

        /// <summary>Reloads the insert's external-reference drawing (with the images it holds) from the file its ExternalReferencePath names.</summary>
        public void ReloadExternalReferences(vdInsert xref)
        {
            string path = xref.Block.ExternalReferencePath;
            if (!File.Exists(path))
                throw new FileNotFoundException("The external reference cannot be read.", path);
            xref.Block.ExternalReferencePath = path;
            xref.Update();
        }

        /// <summary>The sheet's document, or null when the sheet does not exist.</summary>
        public vdDocument SheetFromDB(object p1, string sheetId, bool b1, bool b2)
        {
            DataTable dt = LoadDoc(new Guid(sheetId));
            return dt.Rows.Count == 0 ? null : DocOfRow(dt.Rows[0]);
        }

        /// <summary>Stores the document of a drawing or sheet.</summary>
        public void DocToDB(Guid docId, vdDocument doc)
        {
            DataTable dt = LoadDoc(docId);
            if (dt.Rows.Count == 0)
                throw new ArgumentException("Drawing not found in the project: " + docId);
            m_Drawings.DocToDataRow(doc, dt.Rows[0]);
            SaveDoc(dt);
        }

        /// <summary>
        /// Adds an IFC model file (a revision of parentId when given) and returns its id; Guid.Empty when no file was chosen.
        /// </summary>
        public Guid AddIfcModel(string file, Guid parentId, int versionId)
        {
            if (string.IsNullOrEmpty(file))
                return Guid.Empty;
            DataRow row = NewRow(parentId, DrawingTreeNodeType.Drawing, Path.GetFileNameWithoutExtension(file), parentId,
                Services.IfcModelMode, (int)DrawingType.FullScaleDrawings);
            row["DRNGOriginalPath"] = file;
            row["DrngVersionId"] = versionId;
            Save(row);
            return (Guid)row["DRNGGID"];
        }

        /// <summary>A document from its row; a sheet's main insert is marked with its drawing's id and shows the drawing as now stored.</summary>
        private vdDocument DocOfRow(DataRow row)
        {
            vdDocument doc = m_Drawings.DocFromDataRow(row);
            Guid drawing = (Guid)row["DRNGDrawingGID"];
            vdInsert ins = drawing != Guid.Empty ? doc.MainDrawing() : null;
            if (ins != null)
            {
                ins.SetXProp(DrawingGIDProp, drawing.ToString());
                LoadMainDrawing(ins, drawing);
            }
            return doc;
        }

        private void Save(DataRow newRow)
        {
            newRow.Table.Rows.Add(newRow);
            m_Services.SaveStore();
        }

        private DataRow[] Rows()
        {
            return m_Services.StoreTable(Services.DrawingsTable).Rows.Cast<DataRow>().Where(r => (Guid)r["DRNGProjGID"] == m_ProjGid).ToArray();
        }

        /// <summary>A new drawings row placed last under the parent node, not yet added to the store table.</summary>
        private DataRow NewRow(Guid parentId, DrawingTreeNodeType nodeType, string title, Guid drawingGid, int operationMode, int drawingType)
        {
            int pos = m_Services.ProjectsHostServices.GetMaxBranchPos(parentId) + 1;
            DataTable table = m_Services.StoreTable(Services.DrawingsTable);
            DataRow row = table.NewRow();
            Guid id = Guid.NewGuid();
            row[Names.TreeColumnNames.OBJ_GID] = id;
            row[Names.TreeColumnNames.OBJ_PARENT_GID] = parentId;
            row[Names.TreeColumnNames.OBJ_POS] = pos;
            row[Names.TreeColumnNames.OBJ_TREEROOT_GID] = m_ProjGid;
            row[Names.TreeColumnNames.OBJ_TYPE] = CommonInfo.GetDrawingTreeNodeTypeStr(nodeType);
            row[Names.TreeColumnNames.OBJ_TREE_MODIF_CNTR] = 1;
            row[Names.DrawingsColumnNames.DRNG_GID] = id;
            row[Names.DrawingsColumnNames.DRNG_PROJ_GID] = m_ProjGid;
            row[Names.DrawingsColumnNames.DRNG_TITLE] = title;
            row[Names.DrawingsColumnNames.DRNG_DRAWING_GID] = drawingGid;
            row[Names.DrawingsColumnNames.DRNG_OPERATION_MODE] = operationMode;
            row["DRNGType"] = drawingType;
            row["DrngInDB"] = "0";
            return row;
        }
    }
}
