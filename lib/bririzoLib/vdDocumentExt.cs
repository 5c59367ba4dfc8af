using System;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.XtraBars;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.WinMessages;
using exnLib;

namespace bririzoLib
{
    public static class vdDocumentExt
    {
        public static vdInsert MainDrawing(this vdDocument doc) { throw new NotImplementedException(); }
        public static IDrawingProperties DrawingPropsOfSheet(this vdDocument doc, IProjectDomainExt proj) { throw new NotImplementedException(); }
        public static vdDocument DuplicateDocument(this vdDocument doc) { throw new NotImplementedException(); }
        public static vdDocument DuplicateDocument(this vdDocument doc, vdDocument target) { throw new NotImplementedException(); }
        public static void SetLayersVisibility(this vdDocument doc, string layers, bool b = false) { throw new NotImplementedException(); }
        public static OsnapMode DefaultOsnapMode { get; set; }
        public static void HandleDocOnActionJobLoopExEvent(object sender, object action, MessageManager.MSG msg, ref bool cancel) { throw new NotImplementedException(); }
        public static bool ScaleSpecItemExists(vdDocument doc, ScaleSpecItems item, IProjectDomainExt proj) { throw new NotImplementedException(); }
        public static void DrawScaleDimensions(vdDocument doc, IProjectDomainExt proj) { throw new NotImplementedException(); }
        public static void DrawOriginAxes(vdDocument doc, IProjectDomainExt proj) { throw new NotImplementedException(); }
        public static void ZoomW(vdDocument doc) { throw new NotImplementedException(); }
        public static void SetOsnap(vdDocument doc, bool snapIsOn, ref OsnapMode curMode) { throw new NotImplementedException(); }
        public static vdLayer CopyLayerAction(vdDocument target, vdLayer source, string name) { throw new NotImplementedException(); }
        public static string DrawingGID(vdDocument doc) { throw new NotImplementedException(); }
        public static void ZoomAction(vdDocument doc, BarItem item) { throw new NotImplementedException(); }
        public static vdLayer EmptyLayer(this vdDocument doc) { throw new NotImplementedException(); }
        public static vdImage GetImageDrawingEx(this vdDocument doc) { throw new NotImplementedException(); }
        public static bool DrngIsVector(this vdDocument doc) { throw new NotImplementedException(); }
        public static bool DrngOfSheetIsVector(this vdDocument doc) { throw new NotImplementedException(); }
        public static void AllEntitiesToGray(this vdDocument doc, Color c1, Color c2, bool b, object p4) { throw new NotImplementedException(); }
        public static Bitmap GetBMPOfRect(this vdDocument doc, Box box, int fixedHeight, Color background) { throw new NotImplementedException(); }
        public static vdInsert DocToInsert(this vdDocument doc, string blockName) { throw new NotImplementedException(); }
        public static void AdjustDrawing(this vdDocument doc, double sx, double sy, double rotation) { throw new NotImplementedException(); }
        public static void AdjustDrawing(this vdDocument doc, double sx, double sy, double rotation, bool reverseXY, bool adjustOrigin, gPoint origin, gPoint targetOrigin) { throw new NotImplementedException(); }
        public static vdLayer Layer0(this vdDocument doc) { throw new NotImplementedException(); }
        public static vdLayer GetLayer(this vdDocument doc, SpecialLayers layer, bool create) { throw new NotImplementedException(); }
        public static void ReplaceImage(this vdDocument doc, Bitmap bmp, ImageFormat fmt) { throw new NotImplementedException(); }
        public static TransformedFigure GetFigureOnMouse(this vdDocument doc, bool b) { throw new NotImplementedException(); }
    }
}
