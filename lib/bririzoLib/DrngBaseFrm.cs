using System;
using ILVSLib;
using VectorDraw.Professional.vdObjects;
using vdControls;

namespace bririzoLib
{
    /// <summary>Base of the forms that measure on a drawing shown in a CAD control.</summary>
    public class DrngBaseFrm : ILVSLib.ilForm
    {
        /// <summary>Form without an operation (designer).</summary>
        public DrngBaseFrm() { }

        /// <summary>Form working for the given operation.</summary>
        public DrngBaseFrm(Guid operationId) : base(operationId) { }

        /// <summary>
        /// Readies the control for picking points on its document: only the prompt line under the drawing, no
        /// pending command, actions enabled, document defaults, keyboard focus in the drawing area.
        /// </summary>
        public void InitVDControl(vdFramedControl ctrl)
        {
            ctrl.DisplayPolarCoord = false;
            ctrl.HistoryLines = 1;
            ctrl.PropertyGridWidth = 0;
            vdDocument doc = ctrl.BaseControl.ActiveDocument;
            doc.CommandAction.Cancel();
            doc.FreezeActions = false;
            doc.ToolTipText = "";
            doc.EnsureDefaults();
            ctrl.BaseControl.Focus();
        }
    }
}
