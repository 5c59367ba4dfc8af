// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>Form edge area holding the bars docked there, one row per bar.</summary>
    public class BarDockControl : Control
    {
        private readonly List<Bar> m_Bars = new List<Bar>();

        public BarManager Manager { get; set; }

        internal void AddBar(Bar bar)
        {
            m_Bars.Add(bar);
            Controls.Add(bar.Strip);
            bar.Strip.Resize += (s, e) => Arrange();
        }

        internal void Arrange()
        {
            int y = 0;
            foreach (var bar in m_Bars.OrderBy(b => b.DockRow).ThenBy(b => b.DockCol))
            {
                bar.Strip.Visible = bar.Shown;
                if (!bar.Shown)
                    continue;
                int height = bar.Strip.GetPreferredSize(new Size(Width, 0)).Height;
                bar.Strip.SetBounds(0, y, Width, height);
                y += height;
            }
            Height = y;
        }
    }
}
