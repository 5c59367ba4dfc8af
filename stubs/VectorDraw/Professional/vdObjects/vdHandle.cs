// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Professional.vdObjects
{
    public class vdHandle
    {
        public vdHandle(ulong h) { }
    }
}
