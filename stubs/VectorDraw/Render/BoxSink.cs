// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System.Collections.Generic;
using System.Drawing;
using VectorDraw.Geometry;

namespace VectorDraw.Render
{
    /// <summary>Collects the extents of the primitives.</summary>
    internal class BoxSink : Sink
    {
        internal readonly Box Result = new Box();

        internal override void Poly(IList<gPoint> pts, bool closed, Color c)
        {
            foreach (gPoint p in pts)
                Result.Add(p.x, p.y);
        }
    }
}
