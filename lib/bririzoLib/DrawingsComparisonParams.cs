using System;
using VectorDraw.Professional.vdObjects;

namespace bririzoLib
{
    /// <summary>
    /// What comparing a sheet with a file uses: the file, the sheet drawing's properties (scale, rotation and origin
    /// taken for the file too), all layers, and the sensitivities the command sets.
    /// </summary>
    public class DrawingsComparisonParams : IDrawingsComparisonParams
    {
        /// <summary>Takes the scale (as on the document), rotation and origin from the drawing's properties.</summary>
        public DrawingsComparisonParams(IDrawingProperties props, vdDocument doc)
        {
            DrawingProps = props;
            ScaleX = props.ScaleX(doc);
            ScaleY = props.ScaleY(doc);
            Rotation = props.RotationAngle;
            OriginX = props.OriginX;
            OriginY = props.OriginY;
        }

        public string VisibleLayers { get; } = "ALL";
        /// <summary>Decimals to which figures' coordinates must agree.</summary>
        public int VectorComparisonSensitivity { get; set; }
        /// <summary>Height in pixels at which both drawings are pictured for an image comparison.</summary>
        public int ImageFixedHeight { get; set; }
        /// <summary>Largest difference of a colour channel for pixels to count as the same.</summary>
        public int ImageComparisonSensitivity { get; set; }
        public bool CompareImages { get; set; }
        public string DrawingPath { get; set; }
        /// <summary>Page of a PDF file (1 for other files).</summary>
        public int PageNo { get; set; } = 1;
        public IDrawingProperties DrawingProps { get; }
        public double ScaleX { get; }
        public double ScaleY { get; }
        /// <summary>Degrees.</summary>
        public double Rotation { get; }
        public double OriginX { get; set; }
        public double OriginY { get; set; }
    }
}
