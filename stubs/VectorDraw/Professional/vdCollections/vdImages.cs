// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdCollections
{
    /// <summary>The image definitions of a document.</summary>
    public class vdImages : vdNamedItems<vdImageDef>
    {
        internal vdImages(vdDocument doc) : base(doc)
        {
        }
    }
}
