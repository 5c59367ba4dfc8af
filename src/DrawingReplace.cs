using System;
using System.Data;
using bririzoLib;
using bririzoMediatorLib;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using ILVSLib;
using ILVSLib.Notifications;
using VectorDraw.Geometry;
using System.Windows.Forms;

namespace miraRix
{
    /// <summary>
    /// Replaces the file behind a stored drawing and, when the user changes its placement, moves
    /// the measurement layers of every sheet using it by the same offset.
    /// </summary>
    public class DrawingReplace
    {
        public DrawingReplace()
        {
            
        }

        public void Execute(IProjectDomainExt proj, Guid drngId, string xRefName, int pageNo)
        {
            // A missing source file leaves the stored drawing and all measurements untouched, and
            // no notification is sent.
            if (!System.IO.File.Exists(xRefName)) return;

            DataTable refTb = proj.ProjectDrawingsManagement.LoadDoc(drngId);
            if (refTb.Rows.Count == 0) return;

            vdDocument existingDoc = null;
            vdDocument newDoc = null;

            // Without a stored document there is nothing to compare, so only the original path is
            // updated and no properties dialog or measurement shift follows.
            if (refTb.Rows[0]["DRNGDoc"] != DBNull.Value)
            {
                // The old document is read before DocToInsert overwrites the row, because
                // PropsDiffer needs the old scale from it.
                existingDoc = proj.ProjectDrawingsManagement.m_Drawings.DocFromDataRow(refTb.Rows[0]);
                newDoc = bririzoLibExt.LoadDocument(null, xRefName, pageNo, 200);
                proj.ProjectDrawingsManagement.m_Drawings.DocToDataRow(newDoc, refTb.Rows[0]);
            }

            refTb.Rows[0]["DRNGOriginalPath"] = xRefName;
            proj.ProjectDrawingsManagement.SaveDoc(refTb); // save to DB

            // compare old and new origins

            if (existingDoc != null)
            {
                DrawingProperties existingProps = DrawingProperties.Load(proj, drngId.ToString());
                string prmsStr = "DrawingGID=" + drngId.ToString() + ";" +
                    "MsgCode=2;" +
                    "SkipAdjustingFigures=1";

                // The properties dialog opens only after the new drawing is saved, so the user
                // sets placement against the replaced content.
                bool accepted = DrawingProperties.Edit(proj.OperationId, proj, prmsStr);

                if(accepted)
                {
                    // Reloaded after the dialog so the comparison sees what the user accepted, not
                    // the values read before it.
                    DrawingProperties newProps = DrawingProperties.Load(proj, drngId.ToString());

                    // if drawing position has changed, update all measurements by the same difference
                    if(PropsDiffer(existingDoc, existingProps, newDoc, newProps))
                    {
                        // The offset is the new origin minus the old, e.g. origin (10,5) moved to
                        // (12,8) shifts measurements by (2,3,0).
                        VectorDraw.Geometry.gPoint o1 = new gPoint(existingProps.OriginX, existingProps.OriginY, 0);
                        VectorDraw.Geometry.gPoint o2 = new gPoint(newProps.OriginX, newProps.OriginY, 0);
                        VectorDraw.Geometry.gPoint dif = new gPoint(o2 - o1);
                        AdjustMsrmnts(proj, drngId, dif);
                    }
                }
            }


            // Sent on every path past the file check, whether or not measurements moved, so open
            // sheets can reload the drawing.
            SheetNotificationMessage msgTmp;
            msgTmp = new SheetNotificationMessage();
            msgTmp.Code = DrawingNotificationCode.ReplaceDrawing;
            msgTmp.SheetSpec = null;
            msgTmp.Data = null;
            msgTmp.ReplacingDrawing = true;
            NotificationsManager.SendNotification(msgTmp);
        }

        /// <summary>
        /// Simple comparison of scale, rotation angle and orientation point
        /// </summary>
        private bool PropsDiffer(vdDocument existingDoc, DrawingProperties existingProps, vdDocument newDoc, DrawingProperties newProps)
        {
            // Scales depend on each document, so each side's properties are evaluated against its
            // own document; all five values use the same 1e-9 tolerance.
            bool same = existingProps.ScaleX(existingDoc).IsEqual(newProps.ScaleX(newDoc), Epsilons.e9) &&
                existingProps.ScaleY(existingDoc).IsEqual(newProps.ScaleY(newDoc), Epsilons.e9) &&
                existingProps.RotationAngle.IsEqual(newProps.RotationAngle, Epsilons.e9) &&
                existingProps.OriginX.IsEqual(newProps.OriginX, Epsilons.e9) &&
                existingProps.OriginY.IsEqual(newProps.OriginY, Epsilons.e9);

            return !same;
        }

        /// <summary>
        /// Adjust project measurements related to the specified drawing with which are stored in DB using available DB mthds
        /// </summary>
        private void AdjustMsrmnts(IProjectDomainExt proj, Guid drngId, gPoint dif)
        {
            // The cursor is restored in finally so a failing calculation or save does not leave
            // the wait cursor showing.
            Cursor cTmp = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // If user has done so many changes and not calculated them, they would be gone (lost)
                // So, better calculate before altering them.
                // The user may press UNDO if this is undesirable and make calculation again later
                proj.MdtrExec(ProjMdtrActions.CalcMsrmnts, new CalcMsrmntsPrms() 
                { 
                    CalcMode=MsrmntsCalcMode.ForSpecifiedDrawingOnly,
                    DrawingId=drngId
                });

                DataTable sheetsTb = proj.Services.ProjectsHostServices.LoadSheetsOfDrawing(drngId);

                // Each sheet drawing is loaded, shifted and saved on its own, so a failure partway
                // leaves earlier sheets already saved.
                foreach (DataRow sheetRow in sheetsTb.Rows)
                {
                    Guid sheetDrngDbgid = new Guid(sheetRow[bririzoLib.Names.DrawingsColumnNames.DRNG_GID].ToString());
                    DataTable drawingTb = proj.ProjectDrawingsManagement.LoadDoc(sheetDrngDbgid);
                    vdDocument doc = proj.ProjectDrawingsManagement.m_Drawings.DocFromDataRow(drawingTb.Rows[0]);

                    // We need to move the whole measurements layer since we must not alter measurements which is connected to another drawing.
                    // Therefore we cannot use MsrmntLayer funcs for ONLY measurements adjustment

                    foreach (vdLayer ly in doc.Layers)
                        if (!ly.Deleted && ly.IsMeasurementLayer())
                            proj.ProjectDrawingsManagement.m_Drawings.MoveFigures(ly, dif);

                    proj.ProjectDrawingsManagement.m_Drawings.DocToDataRow(doc, drawingTb.Rows[0]);
                    proj.ProjectDrawingsManagement.SaveDoc(drawingTb); // save to DB
                }
            }
            finally
            {
                Cursor.Current = cTmp;
            }
        }
    }
}
