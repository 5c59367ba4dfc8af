/*
 * Decides whether two drawing figures match. FigIsSame checks type, layer name, pen colour and
 * bounding box within a decimal tolerance, then geometry specific to lines, dimensions, polylines,
 * images and inserts. Inserts recurse through SameBlock, which compares the blocks' live figures
 * pairwise and caches each pair's result in a static dictionary shared by every call.
 * ClearCheckedBlocks empties that cache before a pass so results from earlier comparisons are not
 * reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;

namespace bririzoLib
{
    /// <summary>
    /// Figure by figure comparison of two revisions of a drawing.
    /// </summary>
    public static class vdCompareExt
    {
        private static readonly Dictionary<Tuple<vdBlock, vdBlock>, bool> m_CheckedBlocks = new Dictionary<Tuple<vdBlock, vdBlock>, bool>();

        /// <summary>Forgets the block pairs compared so far (call before a comparison pass).</summary>
        public static void ClearCheckedBlocks()
        {
            m_CheckedBlocks.Clear();
        }

        /// <summary>
        /// True when the figures (same type) have the same layer, colour and geometry; coordinates are compared to
        /// sensitivity decimals.
        /// </summary>
        public static bool FigIsSame(vdFigure a, vdFigure b, int sensitivity)
        {
            // Sensitivity is clamped to 0..12 decimals: 3 gives tol 0.001, -2 gives 1, 20 gives
            // 1e-12.
            double tol = Math.Pow(10, -Math.Max(0, Math.Min(12, sensitivity)));
            // Missing layers count as an empty name and names compare case-insensitively; colours
            // must match in flag and ARGB.
            if (a.GetType() != b.GetType() || !string.Equals(a.Layer == null ? "" : a.Layer.Name, b.Layer == null ? "" : b.Layer.Name, StringComparison.OrdinalIgnoreCase)
                || a.PenColor.ColorFlag != b.PenColor.ColorFlag || a.PenColor.SystemColor.ToArgb() != b.PenColor.SystemColor.ToArgb())
                return false;
            Box ba = a.BoundingBox, bb = b.BoundingBox;
            if (!Same(ba.Left, bb.Left, tol) || !Same(ba.Bottom, bb.Bottom, tol) || !Same(ba.Right, bb.Right, tol) || !Same(ba.Top, bb.Top, tol))
                return false;
            if (a is vdLine)
                return Same(((vdLine)a).StartPoint, ((vdLine)b).StartPoint, tol) && Same(((vdLine)a).EndPoint, ((vdLine)b).EndPoint, tol);
            if (a is vdDimension)
                return ((vdDimension)a).Text == ((vdDimension)b).Text && Same(((vdDimension)a).DefPoint1, ((vdDimension)b).DefPoint1, tol)
                    && Same(((vdDimension)a).DefPoint2, ((vdDimension)b).DefPoint2, tol);
            if (a is vdPolyline)
            {
                List<gPoint> va = ((vdPolyline)a).Vertexes, vb = ((vdPolyline)b).Vertexes;
                // Vertices pair up in order, so the same outline started at another vertex does
                // not match.
                return ((vdPolyline)a).Closed == ((vdPolyline)b).Closed && va.Count == vb.Count && va.Zip(vb, (p, q) => Same(p, q, tol)).All(s => s);
            }
            // Images match by definition name alone, case-insensitively; pixels are not compared.
            if (a is vdImage)
                return string.Equals(((vdImage)a).ImageDefinition?.Name, ((vdImage)b).ImageDefinition?.Name, StringComparison.OrdinalIgnoreCase);
            if (a is vdInsert)
            {
                vdInsert ia = (vdInsert)a, ib = (vdInsert)b;
                return Same(ia.InsertionPoint, ib.InsertionPoint, tol) && Same(ia.Xscale, ib.Xscale, tol) && Same(ia.Yscale, ib.Yscale, tol)
                    && Same(ia.Rotation, ib.Rotation, tol) && SameBlock(ia.Block, ib.Block, sensitivity);
            }
            // Any other figure type matches once type, layer, colour and box agree.
            return true;
        }

        private static bool SameBlock(vdBlock a, vdBlock b, int sensitivity)
        {
            // Two missing blocks match; exactly one missing does not.
            if (a == null || b == null)
                return a == b;
            Tuple<vdBlock, vdBlock> key = Tuple.Create(a, b);
            bool same;
            if (m_CheckedBlocks.TryGetValue(key, out same))
                return same;
            // Recording true before recursing stops a block nested in itself from looping; that
            // inner check reads true.
            m_CheckedBlocks[key] = true;
            List<vdFigure> fa = a.Entities.Cast<vdFigure>().Where(f => !f.Deleted).ToList(), fb = b.Entities.Cast<vdFigure>().Where(f => !f.Deleted).ToList();
            // Figures pair by position, so identical content in another order does not match.
            same = fa.Count == fb.Count && fa.Zip(fb, (x, y) => FigIsSame(x, y, sensitivity)).All(s => s);
            m_CheckedBlocks[key] = same;
            return same;
        }

        private static bool Same(double a, double b, double tol)
        {
            // Inclusive: with tol 0.01, 1.000 and 1.005 match.
            return Math.Abs(a - b) <= tol;
        }

        private static bool Same(gPoint a, gPoint b, double tol)
        {
            return Same(a.x, b.x, tol) && Same(a.y, b.y, tol) && Same(a.z, b.z, tol);
        }
    }
}
