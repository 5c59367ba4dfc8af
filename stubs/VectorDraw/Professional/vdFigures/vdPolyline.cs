// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdFigures
{
    public class vdPolyline : VectorDraw.Professional.vdPrimaries.vdFigure
    {
        public vdSelection GetFiguresEnclosed() { throw new NotImplementedException(); }
    }
}
