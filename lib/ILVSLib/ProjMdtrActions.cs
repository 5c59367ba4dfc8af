/*
 * Actions run through the project's MdtrExec; actRotateDrawing shares RotateDrawing's value, so
 * both name one action.
 */
using System;

namespace ILVSLib
{
    public enum ProjMdtrActions
    {
        CalcMsrmnts,
        CalcPieceMeasurements,
        GetDrawingProperties,
        SetOverlay,
        RotateDrawing,
        actRotateDrawing = RotateDrawing,
        EditTreeOfDrawings,
        CopyIfcModelMsrmnts,
    }
}
