// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Professional.vdCollections;

namespace VectorDraw.Professional.vdPrimaries
{
    public class vdBlock : VectorDraw.Professional.vdPrimaries.vdPrimary
    {
        public vdEntities Entities { get; set; }
        public string ExternalReferencePath { get; set; }
    }
}
