using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace HostServices
{
    /// <summary>
    /// The project store: a DataSet kept in one XML file (projects, drawings and sheets, folders, locks).
    /// </summary>
    public class Services
    {
        internal const string DrawingsTable = "Drawings";
        internal const string FoldersTable = "Folders";
        internal const int IfcModelMode = 3;
        private const string LocksTable = "Locks";

        private readonly string m_File;
        private DataSet m_Store;
        private DateTime m_FileTime;
        private long m_FileLength;
        private string m_UserName;
        private Guid m_LastOperationId = Guid.Empty;

        /// <summary>
        /// Opens the store file, or creates it with one project; this user's stale locks are removed.
        /// </summary>
        public Services(string storeFile)
        {
            m_File = storeFile;
            ProjectsHostServices = new ProjectsHostServicesT(this);
            if (File.Exists(m_File))
                Reload();
            else
            {
                m_Store = CreateStore();
                m_Store.Tables["Projects"].Rows.Add(Guid.NewGuid(), Path.GetFileNameWithoutExtension(m_File));
                SaveStore();
            }
            ProjGID = (Guid)m_Store.Tables["Projects"].Rows[0]["ProjGID"];
            UserName = Environment.UserName;
        }

        /// <summary>The id of the store's first project.</summary>
        public Guid ProjGID { get; }

        /// <summary>The user locks are taken for; setting it removes that user's stale locks.</summary>
        public string UserName
        {
            get { return m_UserName; }
            set
            {
                m_UserName = value;
                RemoveLocks(r => IsMine(r));
            }
        }

        /// <summary>Queries and updates of drawings, sheets and folders.</summary>
        public ProjectsHostServicesT ProjectsHostServices { get; }

        /// <summary>The lock code of a drawing ("proj/drawing") or of one of its sheets ("proj/drawing/sheet").</summary>
        public string DocCode(Guid projGid, Guid drawingGid, Guid sheetGid)
        {
            return sheetGid == Guid.Empty ? projGid + "/" + drawingGid : projGid + "/" + drawingGid + "/" + sheetGid;
        }

        /// <summary>The locks held by anyone on the code.</summary>
        public DataTable GetObjectUsage(DataItem item, string docCode)
        {
            DataTable locks = StoreTable(LocksTable);
            return CopyRows(locks, locks.Rows.Cast<DataRow>().Where(r => (string)r["Code"] == docCode), null, LocksTable);
        }

        /// <summary>
        /// One table per item with the rows of the project given in keys; in Edit mode the lock items are locked.
        /// </summary>
        public DataSet LoadData(Guid operationId, object p2, DataItem[] items, string[] keys, object[] prms, ObjectUseMode mode, DataItem[] lockItems)
        {
            m_LastOperationId = operationId;
            var loadParams = (prms ?? new object[0]).OfType<DrawingsLoadParams>().FirstOrDefault();
            var ds = new DataSet();
            for (int i = 0; i < items.Length; i++)
            {
                Guid proj = new Guid(keys[i]);
                IEnumerable<DataRow> rows;
                if (items[i] == DataItem.ProjectDrawingsTree)
                    rows = StoreTable(FoldersTable).Rows.Cast<DataRow>().Where(r => (Guid)r["FLDRProjID"] == proj);
                else
                {
                    rows = StoreTable(DrawingsTable).Rows.Cast<DataRow>().Where(r => (Guid)r["DRNGProjGID"] == proj);
                    if (items[i] == DataItem.ProjectDrawingStrCatalogTbl)
                        rows = rows.Where(r => (int)r["DRNGOperationMode"] != IfcModelMode);
                    if (loadParams != null && loadParams.OperationMode != null)
                        rows = rows.Where(r => loadParams.OperationMode.Contains((int)r["DRNGOperationMode"]));
                    if (loadParams != null && loadParams.IfcModelId != Guid.Empty)
                        rows = rows.Where(r => (Guid)r["DRNGGID"] == loadParams.IfcModelId || (Guid)r["DRNGDrawingGID"] == loadParams.IfcModelId);
                }
                DataTable table = CopyRows(StoreTable(StoreTableOf(items[i].ToString())), rows, null, items[i].ToString());
                // the catalogue holds the drawings' data, not their documents: a save of it never rewrites a document
                if (items[i] == DataItem.ProjectDrawingStrCatalogTbl)
                    table.Columns.Remove("DRNGDoc");
                ds.Tables.Add(table);
            }
            if (mode == ObjectUseMode.Edit && lockItems != null)
                foreach (var item in lockItems)
                {
                    int i = Array.IndexOf(items, item);
                    TryLock(item, keys[i < 0 ? 0 : i]);
                }
            return ds;
        }

        /// <summary>
        /// Takes the lock for this user and returns true, or returns false with the user holding it.
        /// </summary>
        public bool CanLockData(DataItem item, string code, out string user)
        {
            user = TryLock(item, code);
            return user == "";
        }

        /// <summary>
        /// Writes the added, changed and deleted rows of each table back to the store; DrawingsSaveParams.ExcludeFields keep their stored values.
        /// </summary>
        public void SaveData(Guid operationId, DataSet ds, object[] prms)
        {
            var saveParams = (prms ?? new object[0]).OfType<DrawingsSaveParams>().FirstOrDefault();
            string[] exclude = (saveParams?.ExcludeFields ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(f => f.Trim()).ToArray();
            foreach (DataTable table in ds.Tables)
                WriteTable(table, exclude);
            ds.AcceptChanges();
        }

        /// <summary>Locks a drawing for this user; false when another user holds it.</summary>
        public bool LockDrawing(Guid projGid, Guid drawingGid, bool b1, bool b2)
        {
            return TryLock(DataItem.Drawing, DocCode(projGid, drawingGid, Guid.Empty)) == "";
        }

        /// <summary>Locks a sheet for this user unless another user holds it.</summary>
        public void LockSheet(Guid projGid, Guid drawingGid, Guid sheetId, bool refresh)
        {
            TryLock(DataItem.tiDrawingSheet, DocCode(projGid, drawingGid, sheetId));
        }

        /// <summary>Releases this user's lock on a sheet.</summary>
        public void UnLockSheet(Guid projGid, Guid drawingGid, Guid sheetId)
        {
            string code = DocCode(projGid, drawingGid, sheetId);
            RemoveLocks(r => IsMine(r) && (string)r["Item"] == DataItem.tiDrawingSheet.ToString() && (string)r["Code"] == code);
        }

        /// <summary>
        /// Releases this user's locks (on the code only, when given) taken under the operation or before any operation
        /// loaded data; sheet locks stay until UnLockSheet.
        /// </summary>
        public void ReleaseLocks(Guid operationId, string code = null)
        {
            RemoveLocks(r => IsMine(r) && (string)r["Item"] != DataItem.tiDrawingSheet.ToString() && (code == null || (string)r["Code"] == code)
                && ((Guid)r["OperationId"] == operationId || (Guid)r["OperationId"] == Guid.Empty));
        }

        private bool IsMine(DataRow lockRow)
        {
            return (string)lockRow["User"] == m_UserName;
        }

        /// <summary>Returns "" when this user holds or takes the lock, otherwise the user holding it.</summary>
        private string TryLock(DataItem item, string code)
        {
            DataTable locks = StoreTable(LocksTable);
            var rows = locks.Rows.Cast<DataRow>().Where(r => (string)r["Item"] == item.ToString() && (string)r["Code"] == code).ToList();
            var other = rows.FirstOrDefault(r => !IsMine(r));
            if (other != null)
                return (string)other["User"];
            if (rows.Count == 0)
            {
                locks.Rows.Add(item.ToString(), code, m_UserName, m_LastOperationId);
                SaveStore();
            }
            return "";
        }

        private void RemoveLocks(Func<DataRow, bool> match)
        {
            DataTable locks = StoreTable(LocksTable);
            var rows = locks.Rows.Cast<DataRow>().Where(match).ToList();
            if (rows.Count == 0)
                return;
            foreach (var r in rows)
                r.Delete();
            SaveStore();
        }

        /// <summary>The store table, reloaded first when another process changed the file.</summary>
        internal DataTable StoreTable(string name)
        {
            var info = new FileInfo(m_File);
            if (info.Exists && (info.LastWriteTimeUtc != m_FileTime || info.Length != m_FileLength))
                Reload();
            return m_Store.Tables[name];
        }

        internal void SaveStore()
        {
            m_Store.AcceptChanges();
            m_Store.WriteXml(m_File, XmlWriteMode.WriteSchema);
            var info = new FileInfo(m_File);
            m_FileTime = info.LastWriteTimeUtc;
            m_FileLength = info.Length;
        }

        private void Reload()
        {
            var ds = new DataSet();
            ds.ReadXml(m_File, XmlReadMode.ReadSchema);
            var info = new FileInfo(m_File);
            m_FileTime = info.LastWriteTimeUtc;
            m_FileLength = info.Length;
            m_Store = ds;
        }

        /// <summary>The store table behind a loaded table's name (an item name or a store table name).</summary>
        internal static string StoreTableOf(string tableName)
        {
            return tableName == DataItem.ProjectDrawingsTree.ToString() || tableName == FoldersTable ? FoldersTable : DrawingsTable;
        }

        /// <summary>
        /// A detached copy of rows (all columns, or the comma-separated fields), with no pending changes; its columns
        /// have no default values, so a new row holds only what its caller sets and a save writes only that.
        /// </summary>
        internal static DataTable CopyRows(DataTable store, IEnumerable<DataRow> rows, string fields, string name)
        {
            DataTable table = store.Clone();
            table.TableName = name;
            foreach (DataColumn col in table.Columns)
                col.DefaultValue = DBNull.Value;
            if (!string.IsNullOrEmpty(fields))
            {
                var keep = fields.Split(',').Select(f => f.Trim()).ToList();
                foreach (var col in store.Columns.Cast<DataColumn>().Where(c => !keep.Contains(c.ColumnName)))
                    table.Columns.Remove(col.ColumnName);
            }
            foreach (var row in rows.ToList())
                table.Rows.Add(table.Columns.Cast<DataColumn>().Select(c => row[c.ColumnName]).ToArray());
            table.AcceptChanges();
            return table;
        }

        /// <summary>
        /// Writes a loaded table's pending changes to its store table by key and saves the file.
        /// </summary>
        internal void WriteTable(DataTable table, string[] exclude)
        {
            DataTable store = StoreTable(StoreTableOf(table.TableName));
            string key = store.TableName == DrawingsTable && table.Columns.Contains("DRNGGID") ? "DRNGGID" : "ObjGID";
            var columns = table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                .Where(c => store.Columns.Contains(c) && (exclude == null || !exclude.Contains(c))).ToList();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Unchanged || row.RowState == DataRowState.Detached)
                    continue;
                var version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                string id = row[key, version].ToString();
                DataRow target = store.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted && string.Equals(r[key].ToString(), id, StringComparison.OrdinalIgnoreCase));
                if (row.RowState == DataRowState.Deleted)
                {
                    target?.Delete();
                    continue;
                }
                var changed = columns;
                if (row.RowState == DataRowState.Modified)
                {
                    changed = columns.Where(c => !Equals(row[c, DataRowVersion.Original], row[c])).ToList();
                    if (changed.Count == 0)
                        changed = columns.Where(c => row[c] != DBNull.Value).ToList();
                }
                if (target == null)
                {
                    target = store.NewRow();
                    store.Rows.Add(target);
                    changed = columns.Where(c => row[c] != DBNull.Value).ToList();
                }
                foreach (var c in changed)
                    target[c] = row[c];
            }
            SaveStore();
        }

        private static DataSet CreateStore()
        {
            var ds = new DataSet("DrawingsStore");
            string tree = "ObjGID:G,ObjParentGID:G,ObjPos:I,ObjTreeRootGID:G,ObjType:S,ObjTreeModifCntr:I,";
            AddTable(ds, "Projects", "ProjGID:G,Title:S");
            AddTable(ds, DrawingsTable, tree + "DRNGGID:G,DRNGProjGID:G,DRNGTitle:S,DRNGDrawingGID:G,DRNGOperationMode:I,DRNGOriginalPath:S," +
                "DRNGProperties:B,DRNGDoc:B,DrngInDB:S,DRNGType:I,DrngVersionId:I");
            AddTable(ds, FoldersTable, tree + "FLDRID:G,FLDRProjID:G,FLDRDescr:S");
            AddTable(ds, LocksTable, "Item:S,Code:S,User:S,OperationId:G");
            return ds;
        }

        /// <summary>Adds a table from "name:type" specs (G Guid, I int, S string, B byte[]).</summary>
        private static void AddTable(DataSet ds, string name, string columns)
        {
            DataTable table = ds.Tables.Add(name);
            foreach (var spec in columns.Split(','))
            {
                string[] p = spec.Split(':');
                Type type = p[1] == "G" ? typeof(Guid) : p[1] == "I" ? typeof(int) : p[1] == "S" ? typeof(string) : typeof(byte[]);
                DataColumn col = table.Columns.Add(p[0], type);
                col.DefaultValue = p[1] == "G" ? Guid.Empty : p[1] == "I" ? 0 : p[1] == "S" ? (object)"" : DBNull.Value;
            }
        }
    }
}
