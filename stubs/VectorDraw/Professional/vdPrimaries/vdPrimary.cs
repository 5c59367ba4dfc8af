// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Professional.vdObjects;

namespace VectorDraw.Professional.vdPrimaries
{
    public class vdPrimary : VectorDraw.Professional.vdObjects.vdBaseObject
    {
        public bool Deleted { get; set; }
        public string Name { get; set; }
    }
}
