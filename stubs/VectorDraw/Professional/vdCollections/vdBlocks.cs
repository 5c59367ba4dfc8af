// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdCollections
{
    public class vdBlocks
    {
        public vdBlock FindName(string n) { throw new NotImplementedException(); }
        public vdBlock AddFromFile(string file, bool b) { throw new NotImplementedException(); }
        public void Purge() { throw new NotImplementedException(); }
    }
}
