// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Actions;
using VectorDraw.Geometry;

namespace VectorDraw.Professional.vdObjects
{
    /// <summary>Points picked by the user in the control showing the document.</summary>
    public class ActionUtilityT
    {
        private readonly vdDocument m_Doc;

        internal ActionUtilityT(vdDocument doc)
        {
            m_Doc = doc;
        }

        /// <summary>Waits for a point (left click; Esc or right click cancels).</summary>
        public StatusCode getUserPoint(out gPoint pt)
        {
            pt = Pick(null, false);
            return pt == null ? StatusCode.Cancel : StatusCode.Success;
        }

        /// <summary>Waits for a point; the gPoint, or null when cancelled.</summary>
        public object getUserPoint()
        {
            return Pick(null, false);
        }

        /// <summary>Waits for a second point, with a rubber band line from refPt.</summary>
        public StatusCode getUserRefPoint(gPoint refPt, out gPoint pt)
        {
            pt = Pick(refPt, false);
            return pt == null ? StatusCode.Cancel : StatusCode.Success;
        }

        internal gPoint Pick(gPoint refPt, bool rect)
        {
            return m_Doc.View == null || m_Doc.View.IsDisposed ? null : m_Doc.View.Pick(refPt, rect);
        }
    }
}
