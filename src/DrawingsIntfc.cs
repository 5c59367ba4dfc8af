using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using ILVSLib;
using bririzoLib;
using bririzoMediatorLib;
using Activatar;
using System.Drawing.Imaging;
using System.Drawing;
using ILImagingLIB;

namespace miraRix
{
    /// <summary>
    /// Dispatches drawing actions from the mediator: properties lookup, overlay comparison,
    /// rotation and tree editing.
    /// </summary>
    public class DrawingsIntfc : MediatorIntfc
    {
        // Project needs to be cast to IProjectDomainExt in the Drawings DLLs so that 
        // compilation of those assemblies will be able continue even if IProjectDomain is changed
        // This construct should work in the future builds since cast is from an interface to an interface, so it is an assignment operation

        private IProjectDomainExt m_Proj;

        public DrawingsIntfc(MediatorBase mediatorBase, IProjectDomainExt proj): base(mediatorBase)
		{
            m_Proj=proj;
		}

        /// <summary>
        /// Only GetDrawingProperties and SetOverlay return a value; the other actions, and any
        /// unlisted action, return null.
        /// </summary>
        public override object IntfcExec(ProjMdtrActions ActionId, object prms)
        {
            switch (ActionId)
            {
                case ProjMdtrActions.GetDrawingProperties:
                    return DrawingProperties.Load(m_Proj, prms as string);
                case ProjMdtrActions.SetOverlay:
                    return SetOverlay(prms as SetOverlayPrms);
                case ProjMdtrActions.RotateDrawing:
                    RotateDrawing(prms as RotateDrawingPrms);
                    break;
                case ProjMdtrActions.EditTreeOfDrawings:

                    // Tree editing needs an active module to pick the tree mode, so without one
                    // the action does nothing.
                    if (m_Proj.ProjUI.ActiveModule == null) return null;

                    if (m_Proj.ProjUI.ActiveModule.ModuleSpec == lncModules.PointCloud)
                        new EditIfcDrawingsAction(m_Proj.OperationId, m_Proj).PerformAction(null);
                    else
                    {
                        DrawingsTreeMode t = DrawingsTreeMode.All;
                        // Project book shows vector drawings only, project library images only,
                        // any other module all of them.
                        if (m_Proj.ProjUI.ActiveModule.ModuleSpec == lncModules.PrjBook)
                            t = DrawingsTreeMode.Vector;
                        else if (m_Proj.ProjUI.ActiveModule.ModuleSpec == lncModules.ProjLib)
                            t = DrawingsTreeMode.Image;

                        new EditDrawingsTreeAction(m_Proj.OperationId, m_Proj, t).PerformAction(null);
                    }

                    break;
            }
            return null;
        }

        /// <summary>
        /// Compares the sheet's stored drawing with a file and, unless the comparison is stopped,
        /// puts the result on the sheet; returns true only in that case.
        /// </summary>
        private bool SetOverlay(SetOverlayPrms prms)
        {
            IDrawingProperties sheetdrngProps = prms.sheetDoc.DrawingPropsOfSheet(m_Proj);

            try
            {
                if (prms.hostForm is UserControl)
                    (prms.hostForm as UserControl).Cursor = Cursors.WaitCursor;

                // Reasons we need to read this drawing (50) from DB and not just retrieve it from objects store
                // 1. The current document may be a different version drawing; 
                //    this is important, because further loaded drawings may have a different scale and we need to compare them with the current drawing
                // 2. If this document is not loaded in vfo, like in comparing sheet to an external CAD file, we would not be able to retrieve it the usual way

                vdDocument doc1 = m_Proj.ProjectDrawingsManagement.LoadDoc(null, prms.docGID, "");  // Active sheet drawing, original drawing

                // make model space active if document has temporarily been opened on a layout
                if (doc1.ActiveLayOut != doc1.Model)
                    doc1.ActiveLayOut = doc1.Model;

                // Both documents become a single insert so the image test can count the insert's
                // entities.
                vdInsert ins1 = doc1.DocToInsert("Drawing");
                ins1.Block.SetXProp("XRefIsMain", 1);

                // Adjusts the drawing to what defined in its Drawing Properties. Note: '!ReverseXY && !AdjustOrigin' so as not to alter drawing origin
                doc1.AdjustDrawing(sheetdrngProps.ScaleX(doc1), sheetdrngProps.ScaleY(doc1), sheetdrngProps.RotationAngle);

                // Guid.Empty makes this load come from the file path and page, not from the
                // database.
                vdDocument doc2 = m_Proj.ProjectDrawingsManagement.LoadDoc(null, Guid.Empty, prms.parameters.DrawingPath, prms.parameters.PageNo); // Modified drawing

                // make model space active if document has temporarily been opened on a layout
                if (doc2.ActiveLayOut != doc2.Model)
                    doc2.ActiveLayOut = doc2.Model;

                vdInsert ins2 = doc2.DocToInsert("Drawing");
                ins2.Block.SetXProp("XRefIsMain", 1);

                //// Adjusts the drawing to what defined in its Drawing Properties. Note: '!ReverseXY && !AdjustOrigin' so as not to alter drawing origin

                double scaleX1;
                double scaleY1;
                double scalesTmp;
                // Scale of compared drawing must have constant scale factor
                if (prms.parameters.DrawingProps.GetGlobalScale(doc2, out scalesTmp))
                    scaleX1 = scaleY1 = scalesTmp;
                else
                {
                    scaleX1 = prms.parameters.ScaleX;
                    scaleY1 = prms.parameters.ScaleY;
                }

                // The modified drawing's own origin is mapped onto the sheet drawing's origin, so
                // both line up in the same coordinates before comparison.
                doc2.AdjustDrawing(scaleX1, scaleY1, prms.parameters.Rotation, false, false, new gPoint(prms.parameters.OriginX, prms.parameters.OriginY), new gPoint(sheetdrngProps.OriginX, sheetdrngProps.OriginY));

                if (prms.drawingsCompareForm != null)
                {
                    // Copies go to the compare form before comparing, so it shows the inputs as
                    // they were adjusted.
                    prms.drawingsCompareForm.Original = doc1.DuplicateDocument(prms.drawingsCompareForm.Original);
                    prms.drawingsCompareForm.Modified = doc2.DuplicateDocument(prms.drawingsCompareForm.Modified);
                }

                vdDocumentComponent cmp = new vdDocumentComponent();
                vdDocument resultDoc = cmp.Document;

                // A drawing holding only one image entity is compared as an image even when image
                // comparison is not requested.
                bool drawingIsImage = ins1.Block.Entities.Count == 1 && ins1.Block.Entities[0] is vdImage;

                CompareDrawings cmpDrwngs = new CompareDrawings(doc1, doc2, resultDoc, false, prms.parameters);

                // The cursor is reset before comparing, probably because the comparison can stop
                // for user input; the finally block resets it again on every exit.
                if (prms.hostForm is UserControl)
                    (prms.hostForm as UserControl).Cursor = Cursors.Default;

                if (drawingIsImage || prms.parameters.CompareImages)
                    cmpDrwngs.CompareImages();
                else
                    cmpDrwngs.CompareVectorDrawings();

                if (!cmpDrwngs.StopProcess)
                {
                    // Rotation and scale are reset because the result already carries the sheet
                    // drawing's scale and rotation from the adjustment.
                    ReplaceSheetDrawing(prms.sheetDoc, resultDoc, true);

                    // Thinner gray colours
                    prms.sheetDoc.Layer0().PenColor = new vdColor(Color.Gray);
                    prms.sheetDoc.GetLayer(SpecialLayers.Drawings, true).PenColor = new vdColor(Color.Gray);

                    if (prms.drawingsCompareForm != null)
                        prms.drawingsCompareForm.Overlay = resultDoc.DuplicateDocument(prms.drawingsCompareForm.Overlay);

                    return true;
                }
            }
            finally
            {
                if (prms.hostForm is UserControl)
                    (prms.hostForm as UserControl).Cursor = Cursors.Default;
            }

            return false;
        }

        /// <summary>
        /// Replaces a sheet's drawing with a new one and loads its external references from DB
        /// A modified drawing may have been made in some drawing editor (like AutoCAD), and has images or other .vdcl
        /// documents linked to it. Images under .vdcl or any other object types which links with their external document
        /// have been actually copied inside the • vdcl file and their documents are stored BLOBs in DataSet and not as actual
        /// files inside a folder. In addition, this vdcl drawing didn't exist in DataSet. So the question is: How can
        /// those document links be retained in such cases! Obviously by saving the drawing under some path inside this project XRefs folder.
        /// </summary>
        private void ReplaceSheetDrawing(vdDocument sheetDoc, vdDocument drawingDoc, bool resetRotationAndScale)
        {
            // The saved file is only a bridge for the xref path; it and a newly created folder are
            // removed in finally once references are reloaded.
            string tmpPath = bririzoLibExt.DBProjXRefsPath(m_Proj.ProjGID.ToString());
            // A fresh GUID name stops this temporary file from clashing with an existing xref
            // file.
            string tmpFullPath = tmpPath + "\\" + Guid.NewGuid().ToString() + ".vdcl";

            // either directory was already there when we inserted xref OR it is our reserved unique name
            bool xRefDirExisted = System.IO.Directory.Exists(tmpPath);

            try
            {
                if (!xRefDirExisted)
                    System.IO.Directory.CreateDirectory(tmpPath);
                
                drawingDoc.SaveAs(tmpFullPath);

                vdInsert xRefInsert = sheetDoc.MainDrawing();

                // Replace old drawing with the modified/file originated one
                xRefInsert.Block.ExternalReferencePath = tmpFullPath;

                // Find all the external references contained within the specified drawing and 
                // update things such as paths or references to images
                m_Proj.ProjectDrawingsManagement.ReloadExternalReferences(xRefInsert);

                if (resetRotationAndScale)
                    xRefInsert.Setup(1, 1, 0);
            }
            finally
            {
                // The delete is guarded because SaveAs may have failed before creating the file.
                if (File.Exists(tmpFullPath))
                    File.Delete(tmpFullPath);

                // The folder is removed only if this call created it, so folders holding other
                // xrefs are kept.
                if (!xRefDirExisted)
                    if (System.IO.Directory.Exists(tmpPath))
                        System.IO.Directory.Delete(tmpPath, true);
            }
        }

        public void RotateDrawing(RotateDrawingPrms prms)
        {
            // A sheet without a main drawing is left as it is.
            vdInsert ins2 = prms.sheetDoc.MainDrawing();
            if (ins2 == null)
                return;

            if (prms.sheetDoc.DrngOfSheetIsVector())
                ins2.Setup(0, 0, prms.angleInDegrees);
            else
            {
                vdDocument imgDrngDoc = prms.sheetDoc.MainDrawing().Block.ToDocument();

                vdFigure fig = null;

                // An image sheet must hold exactly one image entity; anything else raises an
                // exception.
                if (imgDrngDoc.ActiveLayOut.Entities.Count != 1 ||
                    (fig = imgDrngDoc.ActiveLayOut.Entities[0]) as vdImage == null)
                    ilLIB.ThrowExceptionSNH("Image not found");

                Bitmap bmp = ImagingFuncs.RotateFilter((Bitmap)(fig as vdImage).ImageDefinition.Image.Image, prms.angleInDegrees);
                imgDrngDoc.ReplaceImage(bmp, ImageFormat.Jpeg);

                // The rotated bitmap is already in the document, so the insert keeps its current
                // rotation and scale to avoid doubling it.
                ReplaceSheetDrawing(prms.sheetDoc, imgDrngDoc, false);
            }
        }
    }
}
