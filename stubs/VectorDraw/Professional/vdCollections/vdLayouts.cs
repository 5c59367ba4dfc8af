// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdCollections
{
    public class vdLayouts : IEnumerable
    {
        public vdLayout FindName(string n) { throw new NotImplementedException(); }
        public IEnumerator GetEnumerator() { throw new NotImplementedException(); }
    }
}
