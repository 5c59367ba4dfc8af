// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>Panel with a border (a Windows Forms panel).</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        /// <summary>Creates the panel.</summary>
        public PanelControl()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>Begins designer initialization.</summary>
        public void BeginInit() { }

        /// <summary>Ends designer initialization.</summary>
        public void EndInit() { }
    }
}
