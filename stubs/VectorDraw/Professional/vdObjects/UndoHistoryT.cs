// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections.Generic;

namespace VectorDraw.Professional.vdObjects
{
    /// <summary>The undo recording switch, saved and restored in pairs.</summary>
    public class UndoHistoryT
    {
        private readonly Stack<bool> m_Saved = new Stack<bool>();

        internal bool Enabled { get; private set; } = true;

        /// <summary>Saves the current switch and sets a new one.</summary>
        public void PushEnable(bool b)
        {
            m_Saved.Push(Enabled);
            Enabled = b;
        }

        /// <summary>Restores the switch saved by the matching PushEnable.</summary>
        public void PopEnable()
        {
            if (m_Saved.Count > 0)
                Enabled = m_Saved.Pop();
        }
    }
}
