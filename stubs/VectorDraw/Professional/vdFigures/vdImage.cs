// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdFigures
{
    public class vdImage : VectorDraw.Professional.vdPrimaries.vdFigure
    {
        public vdImage(vdDocument doc, vdImageDef def, gPoint insPt, double width, double height) { }
        public vdImageDef ImageDefinition { get; set; }
    }
}
