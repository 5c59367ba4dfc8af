/*
 * Compares an original and a revised VectorDraw document either figure by figure or pixel by
 * pixel, running each comparison inside a progress form whose Cancel button stops the work. The
 * vector path indexes the figures in each document's first layout insert by handle and tags them
 * "Deleted", "Added" or "Modified" in a "Status" extended property. It then explodes both
 * drawings, colours the tagged figures and copies both into the combined document over a gray
 * base. The image path renders both documents over the same bounding box, marks the differing
 * pixels on a copy of the original image and inserts that image into the combined document. The
 * constructor runs first and prepares the grayed, layer-filtered documents that both paths share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using bririzoLib;
using ILStandardLIB;
using ILVSLib;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;

namespace miraRix
{
    public class CompareDrawings
    {
        private vdDocument m_OriginalDoc = null;
        private vdDocument m_RevisedDoc = null;
        private vdDocument m_combinedDoc = null;
        private ilWaitFrm m_WaitFrm = null;
        private IDrawingsComparisonParams m_parameters = null;
        private string m_PleaseWait = ilStandardLIB.RsrcMngr.rsrcGetMessage("PleaseWait");
        /// <summary>
        /// Keyed by figure HandleId. A figure in the original and one in the revised document are
        /// treated as the same figure only when their handles are equal.
        /// </summary>
        private Dictionary<ulong, vdFigure> m_OriginalDocFigures = null;
        private Dictionary<ulong, vdFigure> m_RevisedDocFigures = null;

        public CompareDrawings(vdDocument originalDoc,vdDocument revisedDoc, 
                               vdDocument combinedDoc, bool createTemp, IDrawingsComparisonParams parameters )
        {
            // With createTemp the graying, status tags and exploding below work on duplicates;
            // without it those changes land on the documents passed in.
            m_OriginalDoc = createTemp ? originalDoc.DuplicateDocument() : originalDoc;
            m_RevisedDoc = createTemp ? revisedDoc.DuplicateDocument() : revisedDoc;
            m_combinedDoc = combinedDoc;
            m_parameters = parameters;
            // Graying runs before any status colouring, so figures left without a status stay gray
            // in the combined result while changed ones get red, blue or green.
            SetToGray();
            m_OriginalDoc.SetLayersVisibility(m_parameters.VisibleLayers);
            m_RevisedDoc.SetLayersVisibility(m_parameters.VisibleLayers);
            StopProcess = false;

        }
        public bool StopProcess { get; set; } 

        private void SetToGray()
        {
            m_OriginalDoc.AllEntitiesToGray(Color.Gray, Color.LightGray, true, null);
            m_RevisedDoc.AllEntitiesToGray(Color.Gray, Color.LightGray, true,null);
        }

        /// <summary>
        /// Returns false and sets StopProcess once the progress form reports Cancel, and callers
        /// bail out on either. With no form attached it always returns true.
        /// </summary>
        private bool ShowWaitMsg(string msg)
        {
            if (m_WaitFrm != null)
            {
                if (m_WaitFrm.DialogResult == DialogResult.Cancel)
                {
                    StopProcess = true;
                    return false;
                }
                m_WaitFrm.Msg = msg;

            }
            return true;

        }


        /// <summary>
        /// Deleted maps to red, Added to blue and Modified to green. Any other status, including
        /// none, gives black, which SetColor treats as "leave unchanged".
        /// </summary>
        private Color GetColor(vdFigure fig)
        {
            Color clr =  Color.Black;
            if (fig.GetXPropStr(propFigStatus) == "Deleted")
                clr = Color.Red;
            else if (fig.GetXPropStr(propFigStatus) == "Added")
                clr = Color.Blue;
            else if (fig.GetXPropStr(propFigStatus) == "Modified")
                clr = Color.Green;


            return clr;
        }

        /// <summary>
        /// Explodes the insert recursively so every leaf figure of a nested block gets the pen
        /// colour. An empty block returns before the insert is marked deleted.
        /// </summary>
        private void SetInsertColor(vdDocument doc,vdInsert ins, Color clr)
        {
            if (ins.Block.Entities.Count == 0)
                return;
            vdEntities ents = ins.Explode();
            foreach (vdFigure fig in ents)
            {
                vdLayer lyr = fig.Layer;
                //remember the Dimstyle because it is reset by  the  fig.setDocumentDefaults();
                vdDimstyle dimStyle = fig is vdDimension ? ((vdDimension)fig).Style : null;
                // setDocumentDefaults also resets the layer and the dimension style, so both are
                // saved before the call and restored after it, keeping the figure on its layer.
                fig.setDocumentDefaults();
                if (dimStyle != null)
                    ((vdDimension) fig).Style = dimStyle;
                fig.Layer = lyr;
                //just for the renaming
                doc.ActiveLayOut.Entities.AddItem(fig);
                if (fig is vdInsert)
                    SetInsertColor(doc, (vdInsert) fig, clr);
                else
                    fig.PenColor = new vdColor(clr);

            }
            // The exploded parts now stand in for the insert, so the insert is marked deleted to
            // keep its content from being drawn twice.
            ins.Deleted = true;
        }

        /// <summary>
        /// Assumes the first entity of the active layout is the insert holding the whole drawing.
        /// Only figures with a status are recoloured, and a nested insert without a status is not
        /// exploded further.
        /// </summary>
        private void SetColor(vdDocument doc)
        {
            vdInsert ins = doc.ActiveLayOut.Entities[0] as vdInsert;
            vdEntities ents = ins.Explode();
            foreach (vdFigure fig in ents)
            {
                vdLayer lyr = fig.Layer;
                //remember the Dimstyle because it is reset by  the  fig.setDocumentDefaults();
                vdDimstyle dimStyle = fig is vdDimension ? ((vdDimension)fig).Style : null;
                fig.setDocumentDefaults();
                if (dimStyle != null)
                    ((vdDimension)fig).Style = dimStyle;
                fig.Layer = lyr;
                //just for the renaming
                doc.ActiveLayOut.Entities.AddItem(fig);
                Color clr = GetColor(fig);
                if (clr != Color.Black)
                {
                    if (fig is vdInsert)
                        SetInsertColor(doc,(vdInsert) fig, clr);
                    else
                        fig.PenColor = new vdColor(clr);
                }
            }
            ins.Deleted = true;
            // Regenerates so the new pen colours and deletions are in place before the document is
            // copied into the combined one.
            doc.CommandAction.RegenAll();

        }

        private Dictionary<ulong, vdFigure> GetDocFigures(VectorDraw.Professional.vdFigures.vdInsert ins)
        {
            Dictionary<ulong, vdFigure> dicFigs = new Dictionary<ulong, vdFigure>();

            // Dictionary.Add throws on a repeated HandleId, so the block must hold unique handles.
            foreach (vdFigure fig in ins.Block.Entities)
                dicFigs.Add(fig.HandleId, fig);

            return dicFigs;
            
        }

        /// <summary>
        /// With notFoundInOriginal true it walks the revised figures and tags those missing from
        /// the original as "Added"; with false it walks the original and tags the missing ones
        /// "Deleted". For example, original handles {1,2,3} and revised {2,3,4} give 1 tagged
        /// Deleted and 4 tagged Added, and each call returns 1. A cancel returns 0.
        /// </summary>
        int GetFiguresNotFound(bool notFoundInOriginal)
        {
            int cnt = 0;
            Dictionary<ulong, vdFigure> dicWorking = notFoundInOriginal ? m_RevisedDocFigures : m_OriginalDocFigures;
            Dictionary<ulong, vdFigure> dicCompared = notFoundInOriginal ? m_OriginalDocFigures : m_RevisedDocFigures;
            string status = notFoundInOriginal ? "Added" : "Deleted";
            foreach (KeyValuePair<ulong, vdFigure> working in dicWorking)
            {
                if (!ShowWaitMsg(m_PleaseWait)) return 0;
                if (!dicCompared.ContainsKey(working.Key))
                {
                    working.Value.SetXProp(propFigStatus, status);
                    cnt++;
                }
            }
            return cnt;
        }

        int GetFigsModified()
        {

            vdCompareExt.ClearCheckedBlocks();
            int cnt = 0;
            foreach (KeyValuePair<ulong, vdFigure> revisedFig in m_RevisedDocFigures)
            {
                // Figures already tagged, namely the Added ones, are skipped, so this must run
                // after GetFiguresNotFound(true).
                if (revisedFig.Value.GetXPropStr(propFigStatus) != "")
                    continue;
                if (!ShowWaitMsg(m_PleaseWait)) return 0;
                vdFigure fig;
                if (m_OriginalDocFigures.TryGetValue(revisedFig.Key, out fig))
                {
                    // Only pairs with the same handle, the same runtime type name and an undeleted
                    // original are compared. A type change under the same handle is neither
                    // counted nor tagged.
                    if (fig != null && !fig.Deleted && revisedFig.Value.GetType().Name == fig.GetType().Name)
                    {
                        if (!vdCompareExt.FigIsSame(revisedFig.Value, fig, m_parameters.VectorComparisonSensitivity))
                        {
                            cnt++;
                            // Only the revised copy is tagged, so the change shows green on the
                            // revised figure while the original figure stays gray.
                            revisedFig.Value.SetXProp(propFigStatus, "Modified");
                        }
                    }
                }
            }


            return cnt;
        }

        private int cbCompareVectorDrawings(ilWaitFrm Sender, ref Object cbData)
        {
            bool retVal;


            try
            {

                if (Sender != null)
                {
                    m_WaitFrm = Sender;
                    m_WaitFrm.ButtonCancel.Visible = true;

                }
                ShowWaitMsg(m_PleaseWait);
                //1) find all the figures in the original doc which are not in the new doc
                m_OriginalDocFigures = GetDocFigures(m_OriginalDoc.ActionLayout.Entities[0] as vdInsert);
                m_RevisedDocFigures = GetDocFigures(m_RevisedDoc.ActionLayout.Entities[0] as vdInsert);
                // The order matters: Deleted, then Added, then Modified, because the Modified pass
                // relies on the Added tags. The non-short-circuit | keeps every pass running even
                // after a difference is found.
                retVal =  GetFiguresNotFound(false) > 0;
                if (StopProcess)
                    return 0; 
                retVal = GetFiguresNotFound(true)>0 | retVal;
                if (StopProcess)
                    return 0; 
                //2) compare each pair
                retVal = GetFigsModified()>0 | retVal;
                if (StopProcess)
                    return 0; 
                // Without a combined document only the result flag is produced, and no figures are
                // exploded or coloured.
                if (m_combinedDoc != null)
                {
                    m_combinedDoc.ClearAll();
                    SetColor(m_OriginalDoc);
                    SetColor(m_RevisedDoc);
                    m_combinedDoc.CopyDocument(m_OriginalDoc, false);
                    m_combinedDoc.CopyDocument(m_RevisedDoc, false);
                }
                // Stores true when no figure received any status, that is, when the drawings
                // match.
                cbData = !retVal;
                return 0;
            }
            finally 
            {
                // The form reference is cleared only when this call attached it, so later
                // ShowWaitMsg calls outside the progress form do nothing.
                if (Sender != null)
                    m_WaitFrm = null;
            }

        }
        /// <summary>
        /// Returns true only when ShowProgress returns 1 and the callback reported no differences.
        /// </summary>
        public bool CompareVectorDrawings()
        {
            object tmpObj = null;
            if (ilWaitFrm.ShowProgress(cbCompareVectorDrawings, ref tmpObj) != 1)
                return false;
            return (bool)tmpObj;
        }

        /// <summary>
        /// Name of the extended property that carries each figure's comparison status.
        /// </summary>
        static string propFigStatus = "Status";



        int ColorsDif(int val1, int val2)
        {
            return Math.Abs(val1 -val2);
        }


        /// <summary>
        /// Each ARGB channel may differ by at most the sensitivity, inclusive. With sensitivity 10,
        /// R values 200 and 208 (difference 8) match, while 200 and 215 (difference 15) do not.
        /// </summary>
        private bool IsSameColor(Color clr1, Color clr2, int imageComparisonSensitivity)
        {

            return ColorsDif(clr1.A,clr2.A) <= imageComparisonSensitivity && 
                   ColorsDif(clr1.R, clr2.R) <= imageComparisonSensitivity &&
                   ColorsDif(clr1.G, clr2.G) <= imageComparisonSensitivity &&
                   ColorsDif(clr1.B, clr2.B) <= imageComparisonSensitivity;
        }
 

        /// <summary>
        /// Bitmaps of unequal size are not compared: a message box appears, img stays null and the
        /// result is false.
        /// </summary>
        private bool CompareImages(Bitmap img1, Bitmap img2,
                                   int imageComparisonSensitivity,out Bitmap img)
        {
            int cntSameClr = 0;
            int cntDifClr = 0;
            img = null;
            int i = 0;

            if (img1.Width == img2.Width && img1.Height == img2.Height)
            {

                // The output starts as a copy of the original image, so unchanged pixels keep
                // their original colour.
                img = new Bitmap(img1);
                for (int x = 0; x < img1.Width; x++)
                {

                    for (int y = 0; y < img1.Height; y++)
                    {
                        i++;
  

                        // Cancel is checked once every 1000 pixels. A cancel returns false with
                        // img only partly marked.
                        if (i%1000 ==  0)
                        {
                            if (!ShowWaitMsg(m_PleaseWait))
                                return false;

                        }

                        if (!IsSameColor(img1.GetPixel(x, y), img2.GetPixel(x, y), imageComparisonSensitivity))
                        {
                            Color clr = img2.GetPixel(x, y);
                            // A differing pixel that is pure white in the revised image is painted
                            // red, since the drawing there gave way to the white background. Any
                            // other differing pixel is painted blue.
                            if (clr.R == 255 && clr.G == 255 && clr.B == 255)
                                img.SetPixel(x, y, Color.Red);
                            else
                                img.SetPixel(x, y, Color.Blue);

                            cntDifClr++;
                        }
                        else
                            cntSameClr++;
                    }
                }
                return cntDifClr == 0;
            }
            else
            {
                MessageBox.Show("can not compare this images - different sizes");
                return false;
            }
        }

        private int cbCompareImages(ilWaitFrm Sender, ref Object cbData)
        {
            try
            {
                m_WaitFrm = Sender;
                m_WaitFrm.ButtonCancel.Visible = true;
                ShowWaitMsg(m_PleaseWait);

                bool retVal;
                Bitmap bmp = null;
                Box orgBox = m_OriginalDoc.ActiveLayOut.Entities.GetBoundingBox(false, false);
                Box revBox = m_RevisedDoc.ActiveLayOut.Entities.GetBoundingBox(false, false);
                // Takes the union of both bounding boxes. For example, original (0,0)-(100,50) and
                // revised (-10,5)-(80,60) give (-10,0)-(100,60), so both renders cover the same
                // area.
                Box maxBox = new Box(new gPoint(Math.Min(orgBox.Left, revBox.Left), Math.Min(orgBox.Bottom, revBox.Bottom)),
                                     new gPoint(Math.Max(orgBox.Right, revBox.Right), Math.Max(orgBox.Top, revBox.Top)));
                // Both documents are rendered over the same box at the same fixed height on white,
                // which the white-pixel rule in CompareImages depends on.
                Bitmap bmpOrg = m_OriginalDoc.GetBMPOfRect(maxBox, m_parameters.ImageFixedHeight, Color.White);
                Bitmap bmpRev = m_RevisedDoc.GetBMPOfRect(maxBox, m_parameters.ImageFixedHeight, Color.White);

                //compare the pixels
                retVal = CompareImages(bmpOrg, bmpRev, m_parameters.ImageComparisonSensitivity,out bmp);
                bmpOrg.Dispose();
                bmpRev.Dispose();
                if (StopProcess)
                {
                    if (bmp != null)
                        bmp.Dispose();
                    return 0;
                }
                //create a vdImageDef
                MemoryStream ms = new MemoryStream();

                bmp.Save(ms, ImageFormat.Bmp);
                byte[] buffer = ms.ToArray();
                ms.Dispose();
                bmp.Dispose();

                vdImageDef imgdef = m_combinedDoc.Images.Add("ImageComp");

                imgdef.InternalSetBytes(new ByteArray(buffer));
                imgdef.InterpolationMode = bririzoLibExt.InterpolationMode;
                // The difference image is anchored at the box's lower-left corner and given the
                // box's width, so it lines up with the compared drawings.
                vdImage img = new vdImage(m_combinedDoc, imgdef, new gPoint(maxBox.Left, maxBox.Bottom, 0), maxBox.Width, 0);

                m_combinedDoc.ActiveLayOut.Entities.AddItem(img);
                cbData = retVal;
                return 0;

            }
            finally
            {
                m_WaitFrm = null;
            }
        }

        public bool CompareImages()
        {
            object tmpObj = null;
            if (ilWaitFrm.ShowProgress(cbCompareImages, ref tmpObj) != 1)
                return false;
            return (bool)tmpObj;
        }




    }
}
