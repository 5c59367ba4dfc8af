// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections.Generic;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdCollections
{
    /// <summary>The image definitions of a document.</summary>
    public class vdImages
    {
        internal readonly List<vdImageDef> Items = new List<vdImageDef>();
        private readonly vdDocument m_Doc;

        internal vdImages(vdDocument doc)
        {
            m_Doc = doc;
        }

        /// <summary>Adds an empty image definition with that name (an existing one is returned).</summary>
        public vdImageDef Add(string name)
        {
            vdImageDef d = FindName(name);
            if (d == null)
            {
                d = new vdImageDef { Name = name };
                m_Doc.Register(d);
                Items.Add(d);
            }
            return d;
        }

        internal vdImageDef FindName(string n)
        {
            return Items.Find(d => !d.Deleted && string.Equals(d.Name, n, StringComparison.OrdinalIgnoreCase));
        }
    }
}
