// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdFigures
{
    public class vdInsert : VectorDraw.Professional.vdPrimaries.vdFigure
    {
        public vdInsert() { }
        public vdBlock Block { get; set; }
        public double Xscale { get; set; }
        public double Yscale { get; set; }
        public double Zscale { get; set; }
        public double Rotation { get; set; }
        public gPoint InsertionPoint { get; set; }
        public vdFigure ClipBoundary { get; set; }
        public vdEntities Explode() { throw new NotImplementedException(); }
        public void CreateDefaultAttributes() { throw new NotImplementedException(); }
        public void AssignAttribute(string tag, string value) { throw new NotImplementedException(); }
        public void UpdateEx() { throw new NotImplementedException(); }
    }
}
