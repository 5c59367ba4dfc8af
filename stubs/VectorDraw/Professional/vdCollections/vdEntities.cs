// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;

namespace VectorDraw.Professional.vdCollections
{
    /// <summary>An ordered list of figures; the one of a layout or block registers what is added in its document.</summary>
    public class vdEntities : IEnumerable
    {
        internal readonly List<vdFigure> Items = new List<vdFigure>();
        internal vdPrimary Owner;

        /// <summary>A free-standing list.</summary>
        public vdEntities()
        {
        }

        /// <summary>Number of figures (erased ones included until purged).</summary>
        public int Count { get { return Items.Count; } }

        /// <summary>The figure at an index.</summary>
        public vdFigure this[int key] { get { return Items[key]; } }

        /// <summary>Appends a figure.</summary>
        public void Add(vdFigure f)
        {
            AddItem(f);
        }

        /// <summary>Appends a figure; in a document's list the figure gets a handle of that document.</summary>
        public void AddItem(vdFigure f)
        {
            if (f == null)
                return;
            if (Owner != null && Owner.Document != null)
                Owner.Document.Register(f);
            Items.Add(f);
        }

        /// <summary>Removes a figure from the list (the figure itself is not erased).</summary>
        public void RemoveItem(vdFigure f)
        {
            Items.Remove(f);
        }

        /// <summary>Empties the list.</summary>
        public void RemoveAll()
        {
            Items.Clear();
        }

        /// <summary>Extents of the figures not erased and not on frozen layers (a zero box when there are none).</summary>
        public Box GetBoundingBox(bool b1, bool b2)
        {
            BoxSink s = new BoxSink();
            Render(new Matrix(), Color.Black, s);
            return s.Result.OrZero();
        }

        internal void Render(Matrix m, Color byBlock, Sink s)
        {
            foreach (vdFigure f in Items)
                f.Render(m, byBlock, s);
        }

        /// <summary>Enumerates a snapshot of the figures.</summary>
        public IEnumerator GetEnumerator()
        {
            return Items.ToArray().GetEnumerator();
        }
    }
}
