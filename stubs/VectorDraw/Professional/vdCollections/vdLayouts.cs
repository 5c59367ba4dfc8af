// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdCollections
{
    /// <summary>The paper layouts of a document (the Model layout is not among them).</summary>
    public class vdLayouts : vdNamedItems<vdLayout>
    {
        internal vdLayouts(vdDocument doc) : base(doc)
        {
        }
    }
}
