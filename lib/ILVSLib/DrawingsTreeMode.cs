/*
 * Numbered modes of the drawings tree; MainFrm opens it in the SelectDrawing, Drawings and
 * MainDrawings modes.
 */
using System;
using System.Drawing;
using VectorDraw.Geometry;

namespace ILVSLib
{
    public enum DrawingsTreeMode
    {
        All = 0,
        Vector = 1,
        Image = 2,
        SelectDrawing = 3,
        Drawings = 4,
        MainDrawings = 5,
    }
}
