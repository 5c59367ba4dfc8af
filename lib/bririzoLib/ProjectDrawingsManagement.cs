using System;
using System.Data;
using HostServices;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using exnLib;

namespace bririzoLib
{
    public class ProjectDrawingsManagement
    {
        public string GetDrawingUniqueName(string name) { throw new NotImplementedException(); }
        public string AddDrawing(Guid folderId, string alias, string file, DrawingType type, bool saveToDB, int n, vdDocument doc, IImportDrawingParams importParams) { throw new NotImplementedException(); }
        public string AddSheet(string title, string drawingGid, DrawingOperationMode mode, bool b = false) { throw new NotImplementedException(); }
        public vdDocument DocFromDB(Guid drawingOrSheetId) { throw new NotImplementedException(); }
        public DataTable LoadDoc(Guid id) { throw new NotImplementedException(); }
        public DataTable LoadDoc(Guid id, bool b) { throw new NotImplementedException(); }
        public vdDocument LoadDoc(object p1, Guid docGid, string path) { throw new NotImplementedException(); }
        public vdDocument LoadDoc(object p1, Guid docGid, string path, int pageNo) { throw new NotImplementedException(); }
        public void SaveDoc(DataTable dt) { throw new NotImplementedException(); }
        public DrawingsDbHelper m_Drawings { get; set; }
        public void GetMainDrawing(vdDocument doc, string drawingGid, bool b) { throw new NotImplementedException(); }
        public void RotateDrawing(Guid drawingGid, double angle) { throw new NotImplementedException(); }
        public void ReloadExternalReferences(vdInsert xref) { throw new NotImplementedException(); }
        public vdDocument SheetFromDB(object p1, string sheetId, bool b1, bool b2) { throw new NotImplementedException(); }
        public void DocToDB(Guid docId, vdDocument doc) { throw new NotImplementedException(); }
        public Guid AddIfcModel(string file, Guid parentId, int versionId) { throw new NotImplementedException(); }
    }
}
