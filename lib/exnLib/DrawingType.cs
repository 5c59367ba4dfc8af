/*
 * Drawing kinds; exnLibExt.GetFileType returns only PDF, DWF, DWG or IMAGE.
 */
using System;

namespace exnLib
{
    public enum DrawingType
    {
        DWG,
        PDF,
        PDFTOVECTOR,
        DWF,
        IMAGE,
        FullScaleDrawings,
        Sketch,
    }
}
