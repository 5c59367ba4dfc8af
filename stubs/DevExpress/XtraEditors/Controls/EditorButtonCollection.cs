// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The buttons of a button editor.</summary>
    public class EditorButtonCollection
    {
        internal readonly List<EditorButton> m_Items = new List<EditorButton>();

        internal event EventHandler Changed;

        /// <summary>Adds several buttons.</summary>
        public void AddRange(params EditorButton[] items)
        {
            m_Items.AddRange(items);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
