// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections;
using System.Collections.Generic;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdCollections
{
    /// <summary>The layers of a document; the first one is layer "0".</summary>
    public class vdLayers : IEnumerable
    {
        internal readonly List<vdLayer> Items = new List<vdLayer>();
        private readonly vdDocument m_Doc;

        internal vdLayers(vdDocument doc)
        {
            m_Doc = doc;
        }

        /// <summary>The layer at an index.</summary>
        public vdLayer this[int key] { get { return Items[key]; } }

        /// <summary>The layer not erased with that name (any case), or null.</summary>
        public vdLayer FindName(string n)
        {
            return Items.Find(l => !l.Deleted && string.Equals(l.Name, n, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Adds a layer with that name, or returns the existing one.</summary>
        public vdLayer Add(string n)
        {
            vdLayer l = FindName(n);
            if (l == null)
            {
                l = new vdLayer { Name = n };
                m_Doc.Register(l);
                Items.Add(l);
            }
            return l;
        }

        /// <summary>Enumerates a snapshot of the layers.</summary>
        public IEnumerator GetEnumerator()
        {
            return Items.ToArray().GetEnumerator();
        }
    }
}
