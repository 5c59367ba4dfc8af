using System;
using System.Data;
using System.Linq;
using HostServices;
using ILVSLib;
using bririzoMediatorLib;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace bririzoLib
{
    /// <summary>
    /// The open project: its store, drawings, user interface and mediator.
    /// </summary>
    public class ProjectDomain : IProjectDomainExt
    {
        private readonly MediatorBase m_Mediator;

        public ProjectDomain(Services services, MediatorBase mediator)
        {
            Services = services;
            m_Mediator = mediator;
            ProjGID = services.ProjGID;
            OperationId = Guid.NewGuid();
            ProjectDrawingsManagement = new ProjectDrawingsManagement(this);
            ProjUI = new ProjUI();
        }

        public Guid ProjGID { get; }

        public Guid OperationId { get; }

        public ProjectDrawingsManagement ProjectDrawingsManagement { get; }

        public Services Services { get; }

        public ProjUI ProjUI { get; }

        /// <summary>
        /// The project's sheets (SheetGID, DrawingGID).
        /// </summary>
        public DataTable Sheets
        {
            get
            {
                var sheets = new DataTable("Sheets");
                sheets.Columns.Add("SheetGID", typeof(Guid));
                sheets.Columns.Add("DrawingGID", typeof(Guid));
                DataTable drawings = Services.LoadData(OperationId, null, new DataItem[] { DataItem.ProjectDrawingStrCatalogTbl },
                    new string[] { ProjGID.ToString() }, new object[] { }, ObjectUseMode.Show, null).Tables[0];
                foreach (DataRow row in drawings.Rows)
                {
                    var drawingGid = new Guid(row[Names.DrawingsColumnNames.DRNG_DRAWING_GID].ToString());
                    if (drawingGid != Guid.Empty)
                        sheets.Rows.Add(new Guid(row[Names.DrawingsColumnNames.DRNG_GID].ToString()), drawingGid);
                }
                return sheets;
            }
        }

        public object MdtrExec(ProjMdtrActions action, object prms, bool b = true)
        {
            return m_Mediator.Exec(action, prms);
        }

        /// <summary>
        /// The document of a sheet open in a tab, or null; null too while another user holds the sheet (the tab only shows it).
        /// A tab that no longer shows the sheet as stored (another user's edit, a comparison shown on it) is first given the
        /// stored sheet, with the same figures selected.
        /// </summary>
        public vdDocument GetOpenDoc(string sheetId)
        {
            var page = ProjUI.DocsContainer?.FormIsOpen(sheetId) as DocsContainerT.DocPage;
            if (page == null || Services.GetObjectUsage(DataItem.tiDrawingSheet, Services.DocCode(ProjGID, page.DrawingGID, new Guid(sheetId)))
                    .Rows.Cast<DataRow>().Any(r => (string)r["User"] != Services.UserName))
                return null;
            DataTable stored = ProjectDrawingsManagement.LoadDoc(new Guid(sheetId));
            if (stored.Rows.Count > 0 && !ProjectDrawingsManagement.m_Drawings.IsDocOfRow(page.Document, stored.Rows[0]))
            {
                vdDocument doc = ProjectDrawingsManagement.SheetFromDB(null, sheetId, false, false);
                foreach (vdFigure f in page.Document.GetGripsCollection(false))
                    if (doc.FindFromHandle(new vdHandle(f.HandleId), typeof(vdFigure)) is vdFigure same)
                        doc.GetGripsCollection(false).AddItem(same);
                page.Document = doc;
            }
            return page.Document;
        }

        public IDrawingProperties GetDrawingProperties(string drawingGid, bool b)
        {
            return miraRix.DrawingProperties.Load(this, drawingGid);
        }

        /// <summary>
        /// Deletes a sheet from the store and closes its tab.
        /// </summary>
        public void DeleteSheet(Guid operationId, Guid sheetId)
        {
            Services.ProjectsHostServices.DeleteSheet(operationId, sheetId, operationId, null);
            ProjUI.CloseDocPage(ProjUI.DocsContainer?.FormIsOpen(sheetId.ToString()));
        }
    }
}
