/*
 * Holds a drawing's stored properties: identity and document, titles, paths, units and decimals,
 * origin, rotation, scale and background. DrawingsComparisonParams reads ScaleX and ScaleY for a
 * given document, along with RotationAngle and the origin, to align a file with a sheet.
 * ProjectDomain.GetDrawingProperties returns one of these by drawing id.
 */
using System;
using System.Drawing;
using ILVSLib;
using VectorDraw.Professional.vdObjects;

namespace bririzoLib
{
    public interface IDrawingProperties
    {
        string DrawingGID { get; set; }
        vdDocument DrawingDoc { get; set; }
        int PropsAreSet { get; set; }
        string Title { get; set; }
        string SheetTitle { get; set; }
        string OriginalPath { get; set; }
        bool DrngInDB { get; set; }
        string XRefsPath { get; set; }
        short DecimalsNo { get; set; }
        short ScaleDecimalsNo { get; set; }
        int UnitsType { get; set; }
        string Unit { get; set; }
        string UnitView { get; set; }
        double OriginX { get; set; }
        double OriginY { get; set; }
        double OriginZ { get; set; }
        bool ShowOrigin { get; set; }
        /// <summary>
        /// DrawingsComparisonParams copies this into its Rotation, which it documents as degrees.
        /// </summary>
        double RotationAngle { get; set; }
        string ScaleSpec { get; set; }
        bool ShowScale { get; set; }
        Color BackgroundColor { get; set; }
        string GetScaleSpec(vdDocument doc);
        double ScaleX(vdDocument doc);
        double ScaleY(vdDocument doc);
        bool GetGlobalScale(vdDocument doc, out double scale);
        void Save(IProjectDomainExt proj);
        DrawingNotificationCode GetPropsChanges(IDrawingProperties source);
        void CopyFrom(IDrawingProperties source);
    }
}
