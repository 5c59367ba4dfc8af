// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections;
using System.Collections.Generic;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdCollections
{
    /// <summary>The paper layouts of a document (the Model layout is not among them).</summary>
    public class vdLayouts : IEnumerable
    {
        internal readonly List<vdLayout> Items = new List<vdLayout>();
        private readonly vdDocument m_Doc;

        internal vdLayouts(vdDocument doc)
        {
            m_Doc = doc;
        }

        /// <summary>The layout not erased with that name (any case), or null.</summary>
        public vdLayout FindName(string n)
        {
            return Items.Find(l => !l.Deleted && string.Equals(l.Name, n, StringComparison.OrdinalIgnoreCase));
        }

        internal vdLayout Add(string n)
        {
            vdLayout l = FindName(n);
            if (l == null)
            {
                l = new vdLayout { Name = n };
                m_Doc.Register(l);
                Items.Add(l);
            }
            return l;
        }

        /// <summary>Enumerates a snapshot of the layouts.</summary>
        public IEnumerator GetEnumerator()
        {
            return Items.ToArray().GetEnumerator();
        }
    }
}
