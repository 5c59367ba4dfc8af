// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Windows.Forms;
using VectorDraw.Professional.vdCollections;

namespace VectorDraw.Professional.vdPrimaries
{
    public class vdLayout : VectorDraw.Professional.vdPrimaries.vdPrimary
    {
        public vdEntities Entities { get; set; }
        public void RefreshGraphicsControl(System.Windows.Forms.Control c) { throw new NotImplementedException(); }
        public ActiveActionRenderT ActiveActionRender { get; set; }
    }
}
