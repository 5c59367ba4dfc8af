/*
 * A read-only view of comparison settings. DrawingsComparisonParams implements it, with
 * VisibleLayers set to "ALL" and PageNo defaulting to 1.
 */
using System;

namespace bririzoLib
{
    public interface IDrawingsComparisonParams
    {
        string VisibleLayers { get; }
        /// <summary>
        /// The number of decimals to which figure coordinates must agree.
        /// </summary>
        int VectorComparisonSensitivity { get; }
        int ImageFixedHeight { get; }
        int ImageComparisonSensitivity { get; }
        bool CompareImages { get; }
        string DrawingPath { get; }
        int PageNo { get; }
        IDrawingProperties DrawingProps { get; }
        double ScaleX { get; }
        double ScaleY { get; }
        double Rotation { get; }
        double OriginX { get; }
        double OriginY { get; }
    }
}
