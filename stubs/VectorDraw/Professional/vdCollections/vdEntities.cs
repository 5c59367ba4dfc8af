// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdCollections
{
    public class vdEntities : IEnumerable
    {
        public vdEntities() { }
        public int Count { get; set; }
        public vdFigure this[int key] { get { throw new NotImplementedException(); } }
        public void Add(vdFigure f) { throw new NotImplementedException(); }
        public void AddItem(vdFigure f) { throw new NotImplementedException(); }
        public Box GetBoundingBox(bool b1, bool b2) { throw new NotImplementedException(); }
        public IEnumerator GetEnumerator() { throw new NotImplementedException(); }
    }
}
