// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    /// <summary>Bars of a bar manager.</summary>
    public class Bars
    {
        internal readonly List<Bar> m_Bars = new List<Bar>();

        /// <summary>Bar with the BarName, or null.</summary>
        public Bar this[string key] => m_Bars.Find(b => b.BarName == key);

        /// <summary>Adds bars.</summary>
        public void AddRange(params Bar[] items)
        {
            m_Bars.AddRange(items);
        }
    }
}
