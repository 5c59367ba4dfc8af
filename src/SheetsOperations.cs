/*
 * Tracks the sheet documents of one project in four dictionaries: sheets already open in the
 * project, sheets loaded from the database and locked by this instance, sheets locked by another
 * user, and sheets not found. LoadSheets fills these maps and must run first. GetEditableSheet
 * only reads them and turns them into a result code. PrepareSheets writes a DataTable row for each
 * editable sheet, RefreshSheets sends a refresh notification for each open sheet, and UnlockSheets
 * releases the locks taken for the database-loaded sheets.
 */
using bririzoLib;
using bririzoMediatorLib;
using HostServices;
using ILVSLib;
using ILVSLib.Notifications;
using ILVSLib.XmlSerializer;
using System;
using System.Collections.Generic;
using System.Data;
using VectorDraw.Professional.vdObjects;

namespace miraRix
{
    public enum SheetOpRes
    {
        sorOK,
        sorSheetLocked,
        sorSheetNotFound,
        sorUnknownProblem
    }

    public class SheetsOperations
    {
        IProjectDomainExt m_Proj = null;

        /// <summary>
        /// Documents already open in the project, used as they are without taking a lock.
        /// </summary>
        Dictionary<Guid, vdDocument> m_EditableVisible = new Dictionary<Guid, vdDocument>();
        /// <summary>
        /// Documents loaded from the database and locked here; UnlockSheets releases these locks.
        /// </summary>
        Dictionary<Guid, vdDocument> m_EditableNonVisible = new Dictionary<Guid, vdDocument>();
        /// <summary>
        /// Maps a sheet id to the user name that CanLockData reported as holding the lock.
        /// </summary>
        Dictionary<Guid, string> m_LockedByOtherUser = new Dictionary<Guid, string>();
        /// <summary>
        /// Values are always an empty string, so Info is empty for a not-found sheet.
        /// </summary>
        Dictionary<Guid, string> m_NotFound = new Dictionary<Guid, string>();

        public SheetsOperations(IProjectDomainExt proj)
        {
            m_Proj = proj;
        }/// <summary>
         /// Get the document of a specific sheet
         /// </summary>
         /// <param name="sheetId"></param>
         /// <returns>If the sheet is locked by other user, SheetOpRes is sorSheetLocked and Info contains
         /// the name of the user. If sheet not found, SheetOpRes is sorSheetNotFound. Otherwise (no errors), Document is set.</returns>
        public SheetOperationRes GetEditableSheet(Guid sheetId)
        {
            // The result starts as sorOK; a Guid.Empty id returns sorOK with no Document set.
            SheetOperationRes sheetRes = new SheetOperationRes();
            sheetRes.SheetOpRes = SheetOpRes.sorOK;
            if (sheetId != Guid.Empty)
            {
                vdDocument doc = null;
                if (m_EditableVisible.TryGetValue(sheetId, out doc) || m_EditableNonVisible.TryGetValue(sheetId, out doc))
                {
                    sheetRes.Document = doc;
                }
                else
                {
                    string userLocking = null;
                    // The not-found map is checked before the locked map. An id that LoadSheets
                    // never processed is in no map, so it falls through to sorUnknownProblem.
                    if (m_NotFound.TryGetValue(sheetId, out userLocking))
                    {
                        sheetRes.SheetOpRes = SheetOpRes.sorSheetNotFound;
                        sheetRes.Info = userLocking;
                    }
                    else if (m_LockedByOtherUser.TryGetValue(sheetId, out userLocking))
                    {
                        sheetRes.SheetOpRes = SheetOpRes.sorSheetLocked;
                        sheetRes.Info = userLocking;
                    }
                    else
                        sheetRes.SheetOpRes = SheetOpRes.sorUnknownProblem;
                }
            }
            return sheetRes;
        }

        public void RefreshSheets()
        {
            // One message object is reused: each pass overwrites its SheetDoc and sends it as the
            // payload of a new SheetRefresh message.
            SheetNotificationMessage sheetNtfMsg = new SheetNotificationMessage
            {
                Code = DrawingNotificationCode.SheetRefresh,
                ProjId = m_Proj.ProjGID,
                SheetSpec = new SheetSpecNtfMsg(),
                Data = null
            };

            // Only open documents get a refresh notification; database-loaded sheets are not
            // refreshed.
            foreach (var item in m_EditableVisible)
            {
                (sheetNtfMsg.SheetSpec as SheetSpecNtfMsg).SheetDoc = item.Value;
                NotificationsManager.SendNotification(new SheetNotificationMessage(DrawingNotificationCode.SheetRefresh,
                                                                                   m_Proj.ProjGID,
                                                                                   sheetNtfMsg));
            }
        }

        public void UnlockSheets()
        {
            // The dictionary is not cleared afterwards, so a second call repeats the unlock for
            // every entry.
            foreach (var item in m_EditableNonVisible)
                m_Proj.Services.UnLockSheet(m_Proj.ProjGID,
                                                              new Guid(bririzoLib.vdDocumentExt.DrawingGID(item.Value)),
                                                              item.Key);
        }

        public void LoadSheets(List<Guid> sheetIds)
        {
            foreach (var id in sheetIds)
            {
                // Ids already held as editable are skipped. Ids in the not-found or locked maps
                // are tried again on each call.
                if (!m_EditableVisible.ContainsKey(id) && !m_EditableNonVisible.ContainsKey(id))
                {
                    vdDocument doc = m_Proj.GetOpenDoc(id.ToString());
                    if (doc != null)
                        m_EditableVisible.Add(id, doc);
                    else
                    {
                        doc = GetEditableNonVisible(id);
                        if (doc != null)
                            m_EditableNonVisible.Add(id, doc);
                    }
                }
            }
        }

        vdDocument GetEditableNonVisible(Guid sheetId)
        {
            vdDocument doc = m_Proj.ProjectDrawingsManagement.SheetFromDB(null, sheetId.ToString(), false, false);

            if (doc == null)
            {
                // The ContainsKey guard stops Dictionary.Add from throwing when the same missing
                // id is loaded again.
                if (!m_NotFound.ContainsKey(sheetId))
                    m_NotFound.Add(sheetId, "");
            }
            else
            {
                string userLocking = "";

                {
                    // The lock is requested first, and then CanLockData reports whether this user
                    // may hold it and who holds it instead. On refusal the lock just requested is
                    // released and the user is recorded.
                    m_Proj.Services.LockSheet(m_Proj.ProjGID,
                                              new Guid(bririzoLib.vdDocumentExt.DrawingGID(doc)),
                                              sheetId, true); //Refresh
                    if (!m_Proj.Services.CanLockData(DataItem.tiDrawingSheet,
                                                     m_Proj.Services.DocCode(m_Proj.ProjGID,
                                                                             new Guid(bririzoLib.vdDocumentExt.DrawingGID(doc)),
                                                                             sheetId),
                                                     out userLocking))
                    {
                        //Unlock
                        m_Proj.Services.UnLockSheet(m_Proj.ProjGID,
                                                                      new Guid(bririzoLib.vdDocumentExt.DrawingGID(doc)),
                                                                      sheetId);
                        if (!m_LockedByOtherUser.ContainsKey(sheetId))
                            m_LockedByOtherUser.Add(sheetId, userLocking);
 
                        // Returning null keeps LoadSheets from adding the sheet to the editable
                        // maps.
                        doc = null;
                    }
                }
            }
            return doc;
        }

        public void PrepareSheets(DataTable sheets, List<Guid> sheetIds)
        {
            // Ids whose result is not sorOK are skipped without any report.
            foreach (var item in sheetIds)
            {
                //Get the document
                SheetOperationRes sheetRes = GetEditableSheet(item);
                if (sheetRes.SheetOpRes == SheetOpRes.sorOK)
                {
                    // sorOK with a null Document only comes from a Guid.Empty id.
                    if (sheetRes.Document == null)
                        ilLIB.ThrowExceptionSNH("Document not found");

                    DataRow sheetRow = sheets.NewRow();
                    // The table must have the DRNGProjGID and DRNGGID columns.
                    sheetRow["DRNGProjGID"] = m_Proj.ProjGID;
                    sheetRow["DRNGGID"] = item;

                    // The row is added to the table before DocToDataRow fills it. AcceptChanges
                    // followed by SetModified leaves its RowState as Modified, not Added.
                    sheets.Rows.Add(sheetRow);
                    m_Proj.ProjectDrawingsManagement.m_Drawings.DocToDataRow(sheetRes.Document, sheetRow, "");
                    sheetRow.AcceptChanges();
                    sheetRow.SetModified();
                }
            }
        }
    }
}
