// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Windows.Forms;
using VectorDraw.Professional.Control;

namespace vdControls
{
    public class vdFramedControl : UserControl
    {
        public BaseControlT BaseControl { get; set; }
        public bool DisplayPolarCoord { get; set; }
        public uint HistoryLines { get; set; }
        public uint PropertyGridWidth { get; set; }
    }
}
