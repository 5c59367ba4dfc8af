// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdObjects
{
    /// <summary>Commands run on a document.</summary>
    public class CommandActionT
    {
        private readonly vdDocument m_Doc;

        internal CommandActionT(vdDocument doc)
        {
            m_Doc = doc;
        }

        /// <summary>Regenerates and repaints the drawing.</summary>
        public void RegenAll()
        {
            m_Doc.Redraw(true);
        }

        /// <summary>Cancels a pick waiting in the control.</summary>
        public void Cancel()
        {
            if (m_Doc.View != null)
                m_Doc.View.CancelPick();
        }

        /// <summary>
        /// Adds a rectangle between two corners (points picked in the control when null) as the last figure of the
        /// active layout; false when a pick was cancelled.
        /// </summary>
        public bool CmdRect(object p1, object p2)
        {
            gPoint a = p1 as gPoint ?? m_Doc.ActionUtility.Pick(null, false);
            gPoint b = a == null ? null : p2 as gPoint ?? m_Doc.ActionUtility.Pick(a, true);
            if (b == null)
                return false;
            vdRect r = new vdRect();
            r.SetUnRegisterDocument(m_Doc);
            r.setDocumentDefaults();
            r.InsertionPoint = new gPoint(Math.Min(a.x, b.x), Math.Min(a.y, b.y), a.z);
            r.Width = Math.Abs(b.x - a.x);
            r.Height = Math.Abs(b.y - a.y);
            m_Doc.ActiveLayOut.Entities.AddItem(r);
            m_Doc.Redraw(true);
            return true;
        }

        /// <summary>Erases the figures of the selection.</summary>
        public void CmdErase(vdSelection sel)
        {
            foreach (vdFigure f in sel)
            {
                f.ShowGrips = false;
                f.Deleted = true;
            }
            m_Doc.Redraw(true);
        }
    }
}
