using System;
using System.Data;

namespace HostServices
{
    public class Services
    {
        public ProjectsHostServicesT ProjectsHostServices { get; set; }
        public string DocCode(Guid projGid, Guid drawingGid, Guid sheetGid) { throw new NotImplementedException(); }
        public DataTable GetObjectUsage(DataItem item, string docCode) { throw new NotImplementedException(); }
        public DataSet LoadData(Guid operationId, object p2, DataItem[] items, string[] keys, object[] prms, ObjectUseMode mode, DataItem[] lockItems) { throw new NotImplementedException(); }
        public bool CanLockData(DataItem item, string code, out string user) { throw new NotImplementedException(); }
        public void SaveData(Guid operationId, DataSet ds, object[] prms) { throw new NotImplementedException(); }
        public bool LockDrawing(Guid projGid, Guid drawingGid, bool b1, bool b2) { throw new NotImplementedException(); }
        public void LockSheet(Guid projGid, Guid drawingGid, Guid sheetId, bool refresh) { throw new NotImplementedException(); }
        public void UnLockSheet(Guid projGid, Guid drawingGid, Guid sheetId) { throw new NotImplementedException(); }
    }
}
