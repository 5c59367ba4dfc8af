// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Professional.vdObjects
{
    /// <summary>Base of every object of a document.</summary>
    public class vdBaseObject
    {
        /// <summary>The document the object belongs to (a document returns itself).</summary>
        public vdDocument Document { get; internal set; }
    }
}
