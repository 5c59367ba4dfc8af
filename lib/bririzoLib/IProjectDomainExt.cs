/*
 * The open project, implemented by ProjectDomain: ids, drawings management, services, UI state,
 * the sheets table, mediator calls, open documents, drawing properties and sheet deletion.
 */
using System;
using System.Data;
using HostServices;
using ILVSLib;
using VectorDraw.Professional.vdObjects;

namespace bririzoLib
{
    public interface IProjectDomainExt
    {
        Guid ProjGID { get; }
        Guid OperationId { get; }
        ProjectDrawingsManagement ProjectDrawingsManagement { get; }
        Services Services { get; }
        ProjUI ProjUI { get; }
        DataTable Sheets { get; }
        object MdtrExec(ProjMdtrActions action, object prms, bool b = true);
        /// <summary>
        /// In ProjectDomain this is null when the sheet has no tab or another user holds it.
        /// </summary>
        vdDocument GetOpenDoc(string sheetId);
        IDrawingProperties GetDrawingProperties(string drawingGid, bool b);
        void DeleteSheet(Guid operationId, Guid sheetId);
    }
}
