using System;
using System.Data;

namespace HostServices
{
    public class ProjectsHostServicesT
    {
        public DataTable LoadSheetsOfDrawing(Guid drawingGid) { throw new NotImplementedException(); }
        public DataTable LoadSheetsOfDrawing(Guid drawingGid, string fields) { throw new NotImplementedException(); }
        public void DeleteSheet(Guid operationId, Guid id, Guid operationId2, object p4) { throw new NotImplementedException(); }
        public DataTable LoadDrawing(Guid gid, string fieldsOrSpec) { throw new NotImplementedException(); }
        public int GetDrawingType(Guid drawingGid) { throw new NotImplementedException(); }
        public bool DrawingHasMeasurements(Guid drawingGid) { throw new NotImplementedException(); }
        public bool DrawingExistsInProject(string drawingGid, string title) { throw new NotImplementedException(); }
        public int GetMaxBranchPos(Guid folderId) { throw new NotImplementedException(); }
        public void DeleteFolder(Guid folderId) { throw new NotImplementedException(); }
    }
}
