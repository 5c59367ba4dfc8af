// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Professional.vdObjects;

namespace VectorDraw.Professional.Components
{
    /// <summary>Holds a document not shown in a control.</summary>
    public class vdDocumentComponent
    {
        /// <summary>A component with a new empty document.</summary>
        public vdDocumentComponent()
        {
            Document = new vdDocument();
        }

        /// <summary>The document.</summary>
        public vdDocument Document { get; private set; }
    }
}
