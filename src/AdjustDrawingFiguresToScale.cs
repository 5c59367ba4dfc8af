using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using bririzoLib;
using bririzoMediatorLib;
using ILStandardLIB;
using ILVSLib;
using ILVSLib.Notifications;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace miraRix
{
    /// <summary>
    /// the adjustment discussed is needed mainly because of a concurrency issue
    /// occurring due to two factors:
    /// 1.	creating a new design (or growing an existing design) includes a creation of a new drawing with an initial scale 1
    /// 2.	as part of the cross-interaction discussed in the introduction, each time the application opens the drawing view, it checks whether its scale is up to date vs. the design’s scale 
    /// 
    /// The problem occurs when a new design is created, as follows:
    /// 1.	a new drawing is created with real scale 1.
    /// 2.	as part of the cross interaction, the drawing explorer is checking the drawing view and notices that the drawing scale is different from the design scale 
    /// 3.	the drawing explorer updates the drawing’s scale to be equal to the design’s scale
    /// 4.	the drawing explorer reloads the drawings. 
    /// 
    /// The solution devised is as follows:
    /// Every time the drawing scale is altered, the entity dimensions are recalculated.
    /// 
    /// </summary>
    public class AdjustDrawingFiguresToScale
    {
        private IProjectDomainExt m_Proj = null;
        private IDrawingProperties m_NewProps = null;
        private Guid m_OperationId = Guid.Empty;
        private Guid m_DrawingGid = Guid.Empty;
        private VectorDraw.Professional.vdObjects.vdDocument m_DrawingDoc = null;

        /// <summary>
        /// Rescales every sheet of the drawing to newProps, inside one notifications block that the
        /// finally always closes, even when nothing changes.
        /// </summary>
        public void Execute(Guid operationId, IProjectDomainExt proj, Guid drawingGID, IDrawingProperties newProps)
        {
            m_OperationId = operationId;
            m_Proj = proj;
            m_NewProps = newProps;
            m_DrawingGid = drawingGID;

            try
            {
                NotificationsManager.BeginNtfctnsBlock();

                DataTable dt;
                // Only the first sheet is tested. If its main drawing already matches the new
                // scale, all sheets are taken as current and none is touched.
                dt = m_Proj.Services.ProjectsHostServices.LoadSheetsOfDrawing(drawingGID,"DRNGGID,DRNGTitle");

                if (dt.Rows.Count == 0 ||
                    !ScaleAltered(drawingGID, new Guid(dt.Rows[0]["DRNGGID"].ToString())))
                    return;

                object Data = dt;
                // The progress callback gets the sheet table through Data. The project-changed
                // notice follows it, and is skipped on the early return.
                ilWaitFrm.ShowProgress(cbAdjustMeasurements, ref Data);

                NotificationsManager.SendNotification(
                    new ProjectDomainNotificationMessage(ProjectDomainNotificationCode.ProjectChanged, m_Proj.ProjGID));

            
            }
            finally 
            {
                NotificationsManager.EndNtfctnsBlock(); 
            }
        }

        /// <summary>
        /// Loads the drawing document on first use and keeps it, so repeated ScaleX/ScaleY calls do
        /// not reload it.
        /// </summary>
        private vdDocument DrawingDoc
        {
            get 
            {
                if (m_DrawingDoc == null)
                    m_DrawingDoc = m_Proj.ProjectDrawingsManagement.DocFromDB(m_DrawingGid);
                return m_DrawingDoc;
            }
        }
        private bool ScaleAltered(Guid drawingGid, Guid sheetGid)
        {
            vdDocument sheetDoc;
            vdInsert mainDrng;

            sheetDoc = m_Proj.ProjectDrawingsManagement.DocFromDB(sheetGid);
            mainDrng = sheetDoc.MainDrawing();
            // The tolerance keeps floating-point noise from counting as a scale change. A rescale
            // runs only when X or Y differs by more than 1e-9.
            return (!mainDrng.Xscale.IsEqual(m_NewProps.ScaleX(DrawingDoc), 0.000000001) ||
                    !mainDrng.Yscale.IsEqual(m_NewProps.ScaleY(DrawingDoc), 0.000000001));
        }


        /// <summary>
        /// Adjusts each sheet in the table and sends a SheetUpdated notice for each one. The
        /// message shows the current index before the total, e.g. "(2/5)" for the second of five
        /// sheets.
        /// </summary>
        private int cbAdjustMeasurements(ilWaitFrm Sender, ref object cbData) 
        {
            DataTable dt;
            int cnt;
            int i;
            List<Guid> lstSheets;

            i = 0;
            dt = cbData as DataTable;
            cnt = dt.Rows.Count;
            lstSheets = new List<Guid>();
            foreach (DataRow dr in dt.Rows)
            {
                i++;
                Sender.Msg = string.Format("{0} : ({1}/{2}) {3}", ilStandardLIB.RsrcMngr.GetStrRsrc("Recalculate"),
                                           i, cnt, dr["DRNGTitle"].ToString());
                Guid sheetGID = new Guid(dr["DRNGGID"].ToString());
                if (!lstSheets.Exists(p => p == sheetGID))
                    lstSheets.Add(sheetGID);
                AdjustSheet(sheetGID);

                SheetNotificationMessage msg = new SheetNotificationMessage()
                {
                    Code = DrawingNotificationCode.SheetUpdated,
                    ProjId = m_Proj.ProjGID,
                    SheetSpec = new SheetSpecNtfMsg()
                    {
                        DrawingId = m_DrawingGid,
                        SheetId = sheetGID
                    },
                    Data = null
                };

                NotificationsManager.SendNotification(msg);

            }
            return 0;
        }

        /// <summary>
        /// Brings the main drawing and the reference figures on measurement, map, document and
        /// schematic layers from the sheet's current scale to the new one.
        /// </summary>
        private void AdjustSheet(Guid sheetGID)
        {
            vdDocument docSheet;
            vdInsert docsDrng;
            vdEntities drngEntsColl;
            double Ratio_X;
            double Ratio_Y;
            VectorDraw.Geometry.Matrix Matrix;

            docSheet = m_Proj.ProjectDrawingsManagement.DocFromDB(sheetGID);
            docsDrng = docSheet.MainDrawing();
            drngEntsColl = new vdEntities();
            // The main drawing goes first, so the collection holds more than one item only when
            // reference figures were added.
            drngEntsColl.Add(docsDrng);
            foreach (vdLayer ly in docSheet.Layers)
            {
                if (ly.Deleted)
                    continue;
                if (ly.IsMeasurementLayer() || ly.LayerIs(SpecialLayers.Map20)
                                            || ly.LayerIs(SpecialLayers.Document)
                                            || ly.LayerIs(SpecialLayers.MapEntities)
                                            || ly.LayerIs(SpecialLayers.SchematicMap))
                    foreach (vdFigure reff in ly.GetReferenceObjects())
                        drngEntsColl.AddItem(reff);
            }
            // The ratio is taken against the current scale, not applied on top of it. Going from
            // 50 to 100 gives a ratio of 2, and a sheet already at 100 gives 1.
            Ratio_X = m_NewProps.ScaleX(DrawingDoc) / docsDrng.Xscale;
            Ratio_Y = m_NewProps.ScaleY(DrawingDoc) / docsDrng.Yscale;
            Matrix = new VectorDraw.Geometry.Matrix();
            // Z is left as it is; only X and Y take the new scale.
            Matrix.ScaleMatrix(Ratio_X, Ratio_Y, 1);
            foreach (vdFigure ent in drngEntsColl)
                ent.Transformby(Matrix);

            // Measurements are recalculated only when reference figures were rescaled along with
            // the main drawing.
            if (drngEntsColl.Count > 1)
                m_Proj.MdtrExec(ProjMdtrActions.CalcMsrmnts, new CalcMsrmntsPrms()
                                                             {
                                                                 CalcMode=MsrmntsCalcMode.All,
                                                                 Doc=docSheet,
                                                                 SheetId=sheetGID
                                                             },false);
            m_Proj.ProjectDrawingsManagement.DocToDB(sheetGID, docSheet);
        }


    }
}
