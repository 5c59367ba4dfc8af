// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>Moves the selection from a base point to a second point (both picked); false when a pick was cancelled.</summary>
        public bool CmdMove(vdSelection sel)
        {
            return PickAndTransform(() => sel.Cast<vdFigure>(), Translation);
        }

        /// <summary>
        /// Adds copies of the selection to the active layout, moved from a base point to a second point (both picked);
        /// false, with no copy, when a pick was cancelled.
        /// </summary>
        public bool CmdCopy(vdSelection sel)
        {
            return PickAndTransform(() =>
            {
                int n = m_Doc.ActiveLayOut.Entities.Count;
                m_Doc.MergeSelection(sel);
                return m_Doc.ActiveLayOut.Entities.Items.Skip(n);
            }, Translation);
        }

        /// <summary>Rotates the selection about a picked centre by the angle of the line to a second picked point; false when cancelled.</summary>
        public bool CmdRotate(vdSelection sel)
        {
            return PickAndTransform(() => sel.Cast<vdFigure>(), (a, b) => About(a, b, false));
        }

        /// <summary>Mirrors the selection about the line through two picked points; false when a pick was cancelled.</summary>
        public bool CmdMirror(vdSelection sel)
        {
            return PickAndTransform(() => sel.Cast<vdFigure>(), (a, b) => About(a, b, true));
        }

        private bool PickAndTransform(Func<IEnumerable<vdFigure>> figures, Func<gPoint, gPoint, Matrix> matrix)
        {
            gPoint p1, p2;
            if (m_Doc.ActionUtility.getUserPoint(out p1) != VectorDraw.Actions.StatusCode.Success
                || m_Doc.ActionUtility.getUserRefPoint(p1, out p2) != VectorDraw.Actions.StatusCode.Success)
                return false;
            Matrix m = matrix(p1, p2);
            foreach (vdFigure f in figures().ToList())
                f.Transformby(m);
            m_Doc.Redraw(true);
            return true;
        }

        private static Matrix Translation(gPoint from, gPoint to)
        {
            Matrix m = new Matrix();
            m.TranslateMatrix(to.x - from.x, to.y - from.y, to.z - from.z);
            return m;
        }

        /// <summary>A rotation about p1 by the angle of the line p1-p2, or the mirror about that line.</summary>
        private static Matrix About(gPoint p1, gPoint p2, bool mirror)
        {
            double angle = Math.Atan2(p2.y - p1.y, p2.x - p1.x);
            Matrix m = new Matrix();
            m.TranslateMatrix(-p1.x, -p1.y, -p1.z);
            if (mirror)
            {
                m.RotateMatrix(-angle);
                m.ScaleMatrix(1, -1, 1);
            }
            m.RotateMatrix(angle);
            m.TranslateMatrix(p1.x, p1.y, p1.z);
            return m;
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
