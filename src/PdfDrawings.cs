/*
 * Loads one page of a PDF file into a drawing document on a DrawingToOpen, either as a raster page
 * or converted to vector entities. Two per-file caches hold page counts for the raster path and
 * parsed PdfDocument objects for the interpreter path, and ClearPdf drops both for a file. The
 * interpreter path runs inside a wait form through cbBuildVector. That method stores the form in
 * m_WaitFrm so the BuildUI callback can show progress and detect Cancel.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

using PdfToVector;

using ILStandardLIB;
using ILVSLib;

using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace miraRix
{
    public class PdfDrawings
    {
        #region Private Members

        /// <summary>
        /// Holds page counts per file path, filled by GetPdfPages. It is keyed by path only, so a
        /// count obtained at one Dpi is reused for later loads of that file unless forceLoad is
        /// set.
        /// </summary>
        private Dictionary<string, int> m_PdfFiles = new Dictionary<string, int>();
        /// <summary>
        /// Holds parsed documents per file path; an entry is added only after ReadPdfFile returns
        /// an empty error string.
        /// </summary>
        private Dictionary<string, PdfDocument> m_PdfDocuments = new Dictionary<string, PdfDocument>();

        /// <summary>
        /// forceLoad re-reads the page count, which replaces the cached one.
        /// </summary>
        private int GetPdfPages(DrawingToOpen drngInfo, bool forceLoad)
        {
            int pages = 0;

            if (!forceLoad)
            {
                if (m_PdfFiles.TryGetValue(drngInfo.File, out pages))
                    return pages;
            }

            pages = bririzoLib.PdfLoad.PreparePdfPages(drngInfo.File, drngInfo.ImportParams.Dpi);

            m_PdfFiles[drngInfo.File] = pages;

            return pages;
        }

        /// <summary>
        /// The interpreter calls this while it builds. DoEvents lets the wait form repaint and
        /// register a Cancel click, and a Cancel result stops the build.
        /// </summary>
        private BuildResult BuildUI(string msg)
        {
            Application.DoEvents();

            m_WaitFrm.Msg = msg;
            if (m_WaitFrm.DialogResult == DialogResult.Cancel)
                return BuildResult.Cancelled;

            return BuildResult.OK;
        }

        private ilWaitFrm m_WaitFrm = null;

        /// <summary>
        /// On entry, data holds the DrawingToOpen; on exit it holds a BuildResult or the error
        /// string from ReadPdfFile. The return value is always OK, so callers read the outcome from
        /// data.
        /// </summary>
        private int cbBuildVector(ilWaitFrm sender, ref object data)
        {
            DrawingToOpen drngInfo = data as DrawingToOpen;
            data = BuildResult.OK;

            try
            {
                m_WaitFrm = sender;
                m_WaitFrm.ButtonCancel.Visible = true;
                m_WaitFrm.Msg = ilStandardLIB.ilStandardLIB.RsrcMngr.rsrcGetMessage("LoadingPdf");

                PdfDocument pdfDocument = null;
                if (!m_PdfDocuments.TryGetValue(drngInfo.File, out pdfDocument))
                {
                    pdfDocument = new PdfDocument();
                    string readResult = pdfDocument.ReadPdfFile(drngInfo.File, drngInfo.PageNo);
                    if (readResult != "")
                    {
                        data = readResult;
                        return 0;
                    }
                    m_PdfDocuments.Add(drngInfo.File, pdfDocument);
                }

                vdDocument doc = new vdDocumentComponent().Document;
                ((vdBaseObject)doc).Document.UndoHistory.PushEnable(false);
                ((vdBaseObject)doc).Document.ClearAll();
                ((vdBaseObject)doc).Document.FreezeActions = true;
                // PageNo is one-based, so page 3 reads PdfPages[2].
                PdfOperatorsInterpreter interpreter = new PdfOperatorsInterpreter(doc, pdfDocument.PdfPages[drngInfo.PageNo - 1]);

                interpreter.TextHeightFactor = drngInfo.ImportParams.TextHeightFactor;
                interpreter.TextWidthFactor = drngInfo.ImportParams.TextWidthFactor;
                interpreter.CheckWithPreviousNo = drngInfo.ImportParams.CheckWithPreviousNo;
                interpreter.Pln2PointDist = drngInfo.ImportParams.Pln2PointDist;
                interpreter.IgnorePoints = drngInfo.ImportParams.IgnorePoints;

                interpreter.ConvertWhiteElements = drngInfo.ImportParams.ConvertWhiteElements;

                // MaxEntitiesNo reaches the interpreter only while analysing; other loads pass 0.
                interpreter.MaxEntitiesNo = drngInfo.IsAnalysing ? drngInfo.ImportParams.MaxEntitiesNo : 0;

                data = interpreter.BuildDrawing(new PdfOperatorsInterpreter.PdfToVectorBuildCallback(BuildUI));
                // Only a successful build restores defaults, unfreezes actions, re-enables undo
                // and attaches the document. After a cancel, the new document stays unattached.
                if (Convert.ToInt32(data) == (int)BuildResult.OK)
                {
                    ((vdBaseObject)doc).Document.EnsureDefaults();
                    ((vdBaseObject)doc).Document.FreezeActions = false;
                    ((vdBaseObject)doc).Document.UndoHistory.PopEnable();
                    drngInfo.PdfToVectorMessages.AddRange(pdfDocument.Messages);
                    drngInfo.SetDoc(doc);
                }
            }
            finally
            {
                // Cleared once the build ends, whatever its outcome.
                m_WaitFrm = null;
                Application.DoEvents();
            }

            return (int)BuildResult.OK;
        }

        /// <summary>
        /// Used when PdfToVectorOriginal is false. It converts the page through vdxFcnv with a
        /// zero-based index, without the wait form or the interpreter settings.
        /// </summary>
        private void GetVectorV2(DrawingToOpen drngInfo)
        {
            vdDocument doc = new vdDocumentComponent().Document;

            vdxFcnv.ConversionUtilities.openpdf(doc, drngInfo.File, drngInfo.PageNo - 1);

            drngInfo.SetDoc(doc);
        }

        private BuildResult LoadAsVector(DrawingToOpen drngInfo)
        {
            if (!drngInfo.ImportParams.PdfToVectorOriginal)//no original version (v401910)
            {
                GetVectorV2(drngInfo);
                return BuildResult.OK;
            }

            object data = drngInfo;
            ilWaitFrm.ShowProgress(new ilWaitFrm.CallBackFunc(cbBuildVector), ref data);

            // A string in data means the PDF could not be read and is reported through
            // ilLIB.ThrowException, while null data counts as Cancelled.
            if (data is string)
                ilLIB.ThrowException(ilStandardLIB.ilStandardLIB.RsrcMngr.rsrcGetMessage("UnableToConvertToVector"));

            return data != null ? (BuildResult)Convert.ToInt32(data) : BuildResult.Cancelled;
        }

        #endregion

        #region Public Methods

        public BuildResult PdfLoadPage(DrawingToOpen drngInfo, bool forceLoad)
        {
            // The vector path ignores forceLoad; only the raster path uses the page-count cache.
            if (drngInfo.ConvertToVector)
                return LoadAsVector(drngInfo);

            drngInfo.SetDoc(bririzoLib.PdfLoad.PdfLoadPage(null, drngInfo.File, GetPdfPages(drngInfo, forceLoad), drngInfo.PageNo));

            return BuildResult.OK;
        }

        public void ClearPdf(DrawingToOpen drngInfo)
        {
            int pages = 0;
            // Removing both entries makes the next load of this file re-read its page count and
            // parse it again.
            if (m_PdfFiles.TryGetValue(drngInfo.File, out pages))
                m_PdfFiles.Remove(drngInfo.File);

            if (m_PdfDocuments.ContainsKey(drngInfo.File))
                m_PdfDocuments.Remove(drngInfo.File);
        }

        #endregion
    }
}
