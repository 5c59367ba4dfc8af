// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;

namespace VectorDraw.Professional.vdPrimaries
{
    public class vdFigure : VectorDraw.Professional.vdPrimaries.vdPrimary
    {
        public vdLayer Layer { get; set; }
        public vdColor PenColor { get; set; }
        public ulong HandleId { get; set; }
        public bool ShowGrips { get; set; }
        public void setDocumentDefaults() { throw new NotImplementedException(); }
        public void SetUnRegisterDocument(vdDocument doc) { throw new NotImplementedException(); }
        public void Transformby(Matrix m) { throw new NotImplementedException(); }
        public void Update() { throw new NotImplementedException(); }
    }
}
