// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Professional.vdObjects;

namespace VectorDraw.Professional.ActionUtilities
{
    public class vdCommandAction
    {
        public static void ZoomIn_Ex(vdDocument doc) { throw new NotImplementedException(); }
        public static void ZoomOut_Ex(vdDocument doc) { throw new NotImplementedException(); }
        public static void ZoomE_Ex(vdDocument doc) { throw new NotImplementedException(); }
    }
}
