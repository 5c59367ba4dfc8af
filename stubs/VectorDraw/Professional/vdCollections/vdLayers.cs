// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdCollections
{
    /// <summary>The layers of a document; the first one is layer "0".</summary>
    public class vdLayers : vdNamedItems<vdLayer>
    {
        internal vdLayers(vdDocument doc) : base(doc)
        {
        }

        /// <summary>The layer at an index.</summary>
        public vdLayer this[int key] { get { return Items[key]; } }
    }
}
