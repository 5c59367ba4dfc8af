// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Professional.vdPrimaries
{
    public class vdLayer : VectorDraw.Professional.vdPrimaries.vdPrimary
    {
        public vdColor PenColor { get; set; }
        public void Clear() { throw new NotImplementedException(); }
    }
}
