/*
 * Two enums: DrawingOps names drawing operations (scale, rotate, origin) and ScaleDirection picks
 * the axes a scale applies to, both axes or X or Y alone.
 */
using bririzoLib;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.Actions;
using VectorDraw.Professional.ComponentOthers;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdInput;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;

namespace miraRix
{
    public enum DrawingOps
    {
        /// <summary>
        /// Numbering starts at 1, so a default zero value matches no member.
        /// </summary>
        doGetScale = 1,
        doRotate,
        doGetOrigin
    }

    public enum ScaleDirection
    {
        sdInBothDirection,
        sdXAxis,
        sdYAxis
    }
}
