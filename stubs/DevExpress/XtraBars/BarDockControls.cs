// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    /// <summary>Dock controls of a bar manager.</summary>
    public class BarDockControls
    {
        internal readonly List<BarDockControl> m_Controls = new List<BarDockControl>();

        /// <summary>Adds a dock control.</summary>
        public void Add(BarDockControl item)
        {
            m_Controls.Add(item);
        }
    }
}
