// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using Matrix = VectorDraw.Geometry.Matrix;

namespace VectorDraw.Professional.Control
{
    /// <summary>
    /// The drawing area: paints the active document, zooms with the wheel, pans with the middle button, selects
    /// figures by click and answers point picks (left click; Esc or right click cancels).
    /// </summary>
    public class BaseControlT : System.Windows.Forms.Control
    {
        private vdDocument m_Doc = new vdDocument();
        private bool m_Picking;
        private bool m_PickDone;
        private bool m_PickRect;
        private gPoint m_PickRef;
        private gPoint m_PickResult;
        private gPoint m_Current;
        private Point m_Mouse;
        private bool m_MouseIn;
        private Point? m_PanFrom;
        private string m_Prompt;

        /// <summary>A drawing area showing a new empty document.</summary>
        public BaseControlT()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            m_Doc.View = this;
        }

        /// <summary>The document shown (setting it shows another document).</summary>
        public vdDocument ActiveDocument
        {
            get { return m_Doc; }
            set
            {
                CancelPick();
                if (m_Doc.View == this)
                    m_Doc.View = null;
                m_Doc = value ?? new vdDocument();
                m_Doc.View = this;
                Invalidate();
            }
        }

        /// <summary>Raised once the area is created, with its document.</summary>
        public event InitializeDocumentEventHandler InitializeDocument;
        /// <summary>Raised for keys pressed in the area; cancel stops the default handling.</summary>
        public event vdKeyDownEventHandler vdKeyDown;

        internal Label Status { get; set; }

        internal void SetPrompt(string s)
        {
            m_Prompt = s;
            UpdateStatus();
        }

        /// <summary>Waits (pumping messages) for a left click; null when cancelled.</summary>
        internal gPoint Pick(gPoint refPt, bool rect)
        {
            if (m_Picking)
                return null;
            m_Picking = true;
            m_PickDone = false;
            m_PickRef = refPt;
            m_PickRect = rect;
            m_PickResult = null;
            m_Current = null;
            Cursor = Cursors.Cross;
            Focus();
            try
            {
                while (!m_PickDone && !IsDisposed && IsHandleCreated)
                {
                    Application.DoEvents();
                    if (!m_PickDone)
                        Thread.Sleep(10);
                }
            }
            finally
            {
                m_Picking = false;
                m_PickRef = null;
                if (!IsDisposed)
                {
                    Cursor = Cursors.Default;
                    Invalidate();
                }
            }
            return m_PickResult;
        }

        internal void CancelPick()
        {
            m_PickResult = null;
            m_PickDone = true;
        }

        private double Scale()
        {
            return m_Doc.ViewScale();
        }

        private gPoint World(Point p)
        {
            double s = Scale();
            gPoint c = m_Doc.ActiveLayOut.ViewCenter;
            return new gPoint(c.x + (p.X - ClientSize.Width / 2.0) / s, c.y - (p.Y - ClientSize.Height / 2.0) / s, 0);
        }

        private PointF Screen(gPoint p)
        {
            double s = Scale();
            gPoint c = m_Doc.ActiveLayOut.ViewCenter;
            return new PointF((float)((p.x - c.x) * s + ClientSize.Width / 2.0), (float)(ClientSize.Height / 2.0 - (p.y - c.y) * s));
        }

        /// <summary>The picked point for the cursor: an object snap if one is near, else ortho-constrained.</summary>
        private gPoint PickPoint(gPoint p)
        {
            OsnapMode m = m_Doc.osnapMode;
            if (m != OsnapMode.NONE && (m & OsnapMode.DISABLE) == 0)
            {
                SnapSink s = new SnapSink(p, 8 / Scale(), m, m_PickRef);
                m_Doc.ActiveLayOut.Entities.Render(new Matrix(), Color.Black, s);
                gPoint r = s.Result();
                if (r != null)
                    return r;
            }
            if (m_Doc.OrthoMode && m_PickRef != null && !m_PickRect)
                return Math.Abs(p.x - m_PickRef.x) >= Math.Abs(p.y - m_PickRef.y)
                    ? new gPoint(p.x, m_PickRef.y, m_PickRef.z) : new gPoint(m_PickRef.x, p.y, m_PickRef.z);
            return p;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (InitializeDocument != null)
                InitializeDocument(m_Doc);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            double s = Scale();
            Color bg = m_Doc.Palette.Background;
            m_Doc.Paint(g, ClientSize, m_Doc.ActiveLayOut.ViewCenter, s, bg);
            using (DrawSink hs = new DrawSink(g, m_Doc.ActiveLayOut.ViewCenter, s, ClientSize, bg) { Dash = DashStyle.Dash, Force = Color.DodgerBlue })
                foreach (vdFigure f in m_Doc.GetGripsCollection(false))
                {
                    f.Render(new Matrix(), Color.Black, hs);
                    // Grip squares are drawn at the four corners of the figure's bounding box in
                    // this stub, unlike VectorDraw, which places grips at each figure's own grip
                    // points, such as the ends of a line.
                    Box b = f.BoundingBox;
                    foreach (gPoint p in new[] { new gPoint(b.Left, b.Bottom), new gPoint(b.Right, b.Top), new gPoint(b.Left, b.Top), new gPoint(b.Right, b.Bottom) })
                    {
                        PointF q = Screen(p);
                        g.FillRectangle(Brushes.DodgerBlue, q.X - 3, q.Y - 3, 6, 6);
                    }
                }
            if (m_Picking && m_Current != null)
                using (Pen pen = new Pen(m_Doc.GlobalRenderProperties.RubberBandColor))
                {
                    PointF c = Screen(m_Current);
                    if (m_PickRef != null)
                    {
                        PointF r = Screen(m_PickRef);
                        if (m_PickRect)
                            g.DrawRectangle(pen, Math.Min(r.X, c.X), Math.Min(r.Y, c.Y), Math.Abs(c.X - r.X), Math.Abs(c.Y - r.Y));
                        else
                            g.DrawLine(pen, r, c);
                    }
                    g.DrawRectangle(pen, c.X - 4, c.Y - 4, 8, 8);
                }
            if (m_MouseIn && !string.IsNullOrEmpty(m_Doc.ToolTipText))
            {
                ToolTipDispPropsT t = m_Doc.ToolTipDispProps;
                SizeF sz = g.MeasureString(m_Doc.ToolTipText, t.FontStyle);
                RectangleF r = new RectangleF(m_Mouse.X + 16, m_Mouse.Y + 16, sz.Width + 4, sz.Height + 2);
                g.FillRectangle(Brushes.LightYellow, r);
                using (Pen p = new Pen(t.FrameColor))
                    g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
                using (Brush b = new SolidBrush(t.TextColor))
                    g.DrawString(m_Doc.ToolTipText, t.FontStyle, b, r.X + 2, r.Y + 1);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            m_MouseIn = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_MouseIn = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            gPoint w = World(e.Location);
            if (m_PanFrom != null)
            {
                double s = Scale();
                gPoint c = m_Doc.ActiveLayOut.ViewCenter;
                m_Doc.ActiveLayOut.ViewCenter = new gPoint(c.x - (e.X - m_PanFrom.Value.X) / s, c.y + (e.Y - m_PanFrom.Value.Y) / s);
                m_PanFrom = e.Location;
            }
            m_Mouse = e.Location;
            m_Doc.CursorPos = w;
            if (m_Picking)
            {
                m_Current = PickPoint(w);
                if (m_Doc.RaiseActionJobLoop(this))
                    CancelPick();
            }
            UpdateStatus();
            Invalidate();
            base.OnMouseMove(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            m_Doc.Zoom(e.Delta > 0 ? 1.25 : 0.8, World(e.Location));
            base.OnMouseWheel(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            gPoint w = World(e.Location);
            m_Doc.CursorPos = w;
            if (e.Button == MouseButtons.Middle)
                m_PanFrom = e.Location;
            else if (m_Picking)
            {
                if (e.Button == MouseButtons.Left)
                    m_PickResult = PickPoint(w);
                m_PickDone = true;
            }
            else if (e.Button == MouseButtons.Left)
            {
                vdFigure f = m_Doc.GetEntityFromPoint(w);
                var grips = m_Doc.GetGripsCollection(false);
                if (f != null && grips.FindItem(f))
                    grips.Remove(f);
                else if (f != null)
                    grips.AddItem(f);
                if (f != null)
                    f.ShowGrips = grips.FindItem(f);
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            m_PanFrom = null;
            if (e.Button == MouseButtons.Right && !m_Picking && Parent != null && Parent.ContextMenuStrip != null)
                Parent.ContextMenuStrip.Show(this, e.Location);
            base.OnMouseUp(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Escape || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            bool cancel = false;
            if (vdKeyDown != null)
                vdKeyDown(e, ref cancel);
            if (!cancel && m_Picking && m_Doc.RaiseActionJobLoop(this))
                CancelPick();
            if (!cancel && e.KeyCode == Keys.Escape)
            {
                if (m_Picking)
                    CancelPick();
                else
                    m_Doc.ClearSelection();
            }
            base.OnKeyDown(e);
        }

        private void UpdateStatus()
        {
            if (Status != null && m_Doc.CursorPos != null)
                Status.Text = (string.IsNullOrEmpty(m_Prompt) ? "" : m_Prompt + "    ") +
                    string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.###}, {1:0.###}", m_Doc.CursorPos.x, m_Doc.CursorPos.y);
            else if (Status != null)
                Status.Text = m_Prompt ?? "";
        }
    }
}
