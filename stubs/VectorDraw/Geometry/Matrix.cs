// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Geometry
{
    /// <summary>An affine 3D transformation (rows of a 3x4 matrix).</summary>
    public class Matrix
    {
        private double[] m_M = { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0 };

        /// <summary>The identity transformation.</summary>
        public Matrix()
        {
        }

        /// <summary>Appends a scaling about the origin.</summary>
        public void ScaleMatrix(double sx, double sy, double sz)
        {
            Append(new double[] { sx, 0, 0, 0, 0, sy, 0, 0, 0, 0, sz, 0 });
        }

        /// <summary>Appends a move.</summary>
        public void TranslateMatrix(double dx, double dy, double dz)
        {
            Append(new double[] { 1, 0, 0, dx, 0, 1, 0, dy, 0, 0, 1, dz });
        }

        /// <summary>Appends a rotation about the Z axis through the origin (radians, counter-clockwise).</summary>
        public void RotateMatrix(double rad)
        {
            double c = Math.Cos(rad), s = Math.Sin(rad);
            Append(new double[] { c, -s, 0, 0, s, c, 0, 0, 0, 0, 1, 0 });
        }

        /// <summary>The transformation doing this one first and then after.</summary>
        internal Matrix Then(Matrix after)
        {
            Matrix r = new Matrix();
            r.m_M = (double[])m_M.Clone();
            r.Append(after.m_M);
            return r;
        }

        internal static Matrix Frame(gPoint origin, double sx, double sy, double sz, double rot)
        {
            Matrix m = new Matrix();
            m.ScaleMatrix(sx, sy, sz);
            m.RotateMatrix(rot);
            m.TranslateMatrix(origin.x, origin.y, origin.z);
            return m;
        }

        internal gPoint Apply(gPoint p)
        {
            double[] m = m_M;
            return new gPoint(m[0] * p.x + m[1] * p.y + m[2] * p.z + m[3],
                m[4] * p.x + m[5] * p.y + m[6] * p.z + m[7],
                m[8] * p.x + m[9] * p.y + m[10] * p.z + m[11]);
        }

        internal double ZScale { get { return m_M[10]; } }

        /// <summary>Moves an oriented frame (origin, X length, Y length, angle) by this transformation.</summary>
        internal void TransformFrame(ref gPoint origin, ref double w, ref double h, ref double rot)
        {
            double c = Math.Cos(rot), s = Math.Sin(rot);
            gPoint o = Apply(origin);
            gPoint u = Apply(new gPoint(origin.x + c * w, origin.y + s * w, origin.z)) - o;
            gPoint v = Apply(new gPoint(origin.x - s * h, origin.y + c * h, origin.z)) - o;
            double lu = Math.Sqrt(u.x * u.x + u.y * u.y), lv = Math.Sqrt(v.x * v.x + v.y * v.y);
            if (lu > 0)
                rot = Globals.NormalizeAngle(Math.Atan2(u.y, u.x));
            w = lu;
            h = u.x * v.y - u.y * v.x < 0 ? -lv : lv;
            origin = o;
        }

        private void Append(double[] a)
        {
            double[] t = m_M, r = new double[12];
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 4; j++)
                    r[i * 4 + j] = a[i * 4] * t[j] + a[i * 4 + 1] * t[4 + j] + a[i * 4 + 2] * t[8 + j];
                r[i * 4 + 3] += a[i * 4 + 3];
            }
            m_M = r;
        }
    }
}
