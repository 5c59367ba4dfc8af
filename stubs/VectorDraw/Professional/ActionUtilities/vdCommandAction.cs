// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Professional.vdObjects;

namespace VectorDraw.Professional.ActionUtilities
{
    /// <summary>Zoom commands.</summary>
    public class vdCommandAction
    {
        /// <summary>Zooms in 1.5 times about the view centre.</summary>
        public static void ZoomIn_Ex(vdDocument doc)
        {
            doc.Zoom(1.5, null);
            doc.Redraw(true);
        }

        /// <summary>Zooms out 1.5 times about the view centre.</summary>
        public static void ZoomOut_Ex(vdDocument doc)
        {
            doc.Zoom(1 / 1.5, null);
            doc.Redraw(true);
        }

        /// <summary>Shows the whole drawing.</summary>
        public static void ZoomE_Ex(vdDocument doc)
        {
            doc.ZoomExtents();
            doc.Redraw(true);
        }
    }
}
