using System;
using System.Windows.Forms;
using vdControls;

namespace bririzoLib
{
    /// <summary>
    /// Look of the drawing control.
    /// </summary>
    public static class vdFramedControlExt
    {
        /// <summary>Hides the control's tool bars (and with b also its prompt/status line), leaving the drawing area.</summary>
        public static void HideStyles(vdFramedControl ctrl, bool b)
        {
            foreach (Control c in ctrl.Controls)
                if (c != ctrl.BaseControl && (b || !(c is Label)))
                    c.Visible = false;
        }
    }
}
