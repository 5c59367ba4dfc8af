// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Drawing;

namespace VectorDraw.Professional.vdPrimaries
{
    public class vdImageDef : VectorDraw.Professional.vdPrimaries.vdPrimary
    {
        public void InternalSetBytes(ByteArray bytes) { throw new NotImplementedException(); }
        public object InterpolationMode { get; set; }
        public ImageWrapper Image { get; set; }
    }
}
