// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdCollections
{
    public class vdImages
    {
        public vdImageDef Add(string name) { throw new NotImplementedException(); }
    }
}
