// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Windows.Forms;

namespace VectorDraw.Professional.vdPrimaries
{
    /// <summary>The view a layout is shown in.</summary>
    public class ActiveActionRenderT
    {
        /// <summary>The control showing the layout, or null.</summary>
        public System.Windows.Forms.Control control { get; set; }
    }
}
