// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Windows.Forms;
using VectorDraw.Professional.Control;

namespace vdControls
{
    /// <summary>A drawing area with a status line (prompt and cursor coordinates) under it.</summary>
    public class vdFramedControl : UserControl
    {
        /// <summary>A control showing a new empty document.</summary>
        public vdFramedControl()
        {
            BaseControl = new BaseControlT { Dock = DockStyle.Fill };
            Label status = new Label { Dock = DockStyle.Bottom, Height = 18, AutoSize = false };
            Controls.Add(BaseControl);
            Controls.Add(status);
            BaseControl.Status = status;
            BaseControl.MouseDown += (s, e) => OnMouseDown(e);
            BaseControl.MouseUp += (s, e) => OnMouseUp(e);
        }

        /// <summary>The drawing area (its ActiveDocument is the document shown).</summary>
        public BaseControlT BaseControl { get; private set; }
        /// <summary>Designer setting (coordinates are shown as x, y).</summary>
        public bool DisplayPolarCoord { get; set; }
        /// <summary>Designer setting (one prompt line is shown).</summary>
        public uint HistoryLines { get; set; }
        /// <summary>Designer setting (no property grid is shown).</summary>
        public uint PropertyGridWidth { get; set; }
    }
}
