// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections;
using System.Collections.Generic;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdCollections
{
    /// <summary>Named items of a document (layers, layouts, blocks, image definitions).</summary>
    public class vdNamedItems<T> : IEnumerable where T : vdPrimary, new()
    {
        internal readonly List<T> Items = new List<T>();
        internal readonly vdDocument m_Doc;

        internal vdNamedItems(vdDocument doc)
        {
            m_Doc = doc;
        }

        /// <summary>The item not erased with that name (any case), or null.</summary>
        public T FindName(string n)
        {
            return Items.Find(i => !i.Deleted && string.Equals(i.Name, n, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Adds an empty item with that name, or returns the existing one.</summary>
        public T Add(string n)
        {
            T i = FindName(n);
            if (i == null)
            {
                i = new T { Name = n };
                m_Doc.Register(i);
                Items.Add(i);
            }
            return i;
        }

        /// <summary>Enumerates a snapshot of the items.</summary>
        public IEnumerator GetEnumerator()
        {
            return Items.ToArray().GetEnumerator();
        }
    }
}
