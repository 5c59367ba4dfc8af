// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections;
using System.Collections.Generic;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdCollections
{
    /// <summary>A set of figures picked from a document.</summary>
    public class vdSelection : IEnumerable
    {
        private readonly List<vdFigure> m_Items = new List<vdFigure>();
        private readonly HashSet<vdFigure> m_Set = new HashSet<vdFigure>();

        /// <summary>An empty selection.</summary>
        public vdSelection()
        {
        }

        /// <summary>Number of figures.</summary>
        public int Count { get { return m_Items.Count; } }
        /// <summary>Name of the selection.</summary>
        public string Name { get; set; }

        internal vdDocument Document { get; private set; }

        /// <summary>Ties the selection to a document without registering it there.</summary>
        public void SetUnRegisterDocument(vdDocument doc)
        {
            Document = doc;
        }

        /// <summary>Adds the figures of a list that are not erased.</summary>
        public void AddRange(vdEntities ents, AddItemCheck check)
        {
            foreach (vdFigure f in ents.Items)
                if (!f.Deleted)
                    AddItem(f);
        }

        /// <summary>Adds a figure once.</summary>
        public void AddItem(vdFigure f)
        {
            if (f != null && m_Set.Add(f))
                m_Items.Add(f);
        }

        /// <summary>Whether the figure is in the selection.</summary>
        public bool FindItem(vdFigure f)
        {
            return f != null && m_Set.Contains(f);
        }

        internal void Remove(vdFigure f)
        {
            if (m_Set.Remove(f))
                m_Items.Remove(f);
        }

        /// <summary>Empties the selection.</summary>
        public void RemoveAllElements()
        {
            foreach (vdFigure f in m_Items)
                f.ShowGrips = false;
            m_Items.Clear();
            m_Set.Clear();
        }

        /// <summary>Enumerates a snapshot of the figures.</summary>
        public IEnumerator GetEnumerator()
        {
            return m_Items.ToArray().GetEnumerator();
        }

        /// <summary>How AddRange checks the figures it adds.</summary>
        public enum AddItemCheck
        {
            Nochecking,
        }
    }
}
