// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Drawing;
using System.Xml.Linq;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Render;
using VectorDraw.Serialize;

namespace VectorDraw.Professional.vdPrimaries
{
    /// <summary>Base of the drawable figures: layer, pen colour, grips.</summary>
    public class vdFigure : VectorDraw.Professional.vdPrimaries.vdPrimary
    {
        /// <summary>A figure drawn ByLayer, on no layer yet.</summary>
        public vdFigure()
        {
            PenColor = new vdColor(vdColor.ColorType.ByLayer);
        }

        /// <summary>The layer; figures on frozen layers are hidden.</summary>
        public vdLayer Layer { get; set; }
        /// <summary>The pen colour.</summary>
        public vdColor PenColor { get; set; }
        /// <summary>Whether the figure shows as selected.</summary>
        public bool ShowGrips { get; set; }

        /// <summary>Extents of the figure in drawing coordinates.</summary>
        public Box BoundingBox
        {
            get
            {
                BoxSink s = new BoxSink();
                Emit(new Matrix(), Color.Black, s);
                return s.Result.OrZero();
            }
        }

        /// <summary>Puts the figure on the document's active layer with a ByLayer colour (and default style).</summary>
        public void setDocumentDefaults()
        {
            Layer = Document == null ? null : Document.ActiveLayer;
            PenColor = new vdColor(vdColor.ColorType.ByLayer);
            OnDefaults();
        }

        /// <summary>Ties the figure to a document without giving it a handle there.</summary>
        public void SetUnRegisterDocument(vdDocument doc)
        {
            Document = doc;
        }

        /// <summary>Moves/scales/rotates the figure by the matrix.</summary>
        public void Transformby(Matrix m)
        {
            Transform(m);
            Update();
        }

        /// <summary>Applies changed properties: the views showing the figure are repainted.</summary>
        public void Update()
        {
            if (Document != null)
                Document.Invalidate();
        }

        internal virtual void OnDefaults()
        {
        }

        internal virtual void Transform(Matrix m)
        {
        }

        /// <summary>Sends the figure's primitives, transformed by m, in its resolved colour c.</summary>
        internal virtual void Emit(Matrix m, Color c, Sink s)
        {
        }

        internal void Render(Matrix m, Color byBlock, Sink s)
        {
            if (!Deleted && (Layer == null || !Layer.Frozen))
                Emit(m, ResolveColor(byBlock), s);
        }

        internal Color ResolveColor(Color byBlock)
        {
            if (PenColor == null || PenColor.ColorFlag == vdColor.ColorType.ByLayer)
                return Layer == null || Layer.PenColor == null ? Color.Black : Layer.PenColor.SystemColor;
            return PenColor.ColorFlag == vdColor.ColorType.ByBlock ? byBlock : PenColor.SystemColor;
        }

        internal override void WriteXml(XElement e)
        {
            base.WriteXml(e);
            if (Layer != null)
                e.SetAttributeValue("Layer", Layer.Name);
            if (PenColor != null && PenColor.ColorFlag != vdColor.ColorType.ByLayer)
                e.SetAttributeValue("Color", PenColor.ToXml());
        }

        internal override void ReadXml(XElement e, XmlCtx c)
        {
            base.ReadXml(e, c);
            Layer = c.Layer((string)e.Attribute("Layer"));
            PenColor = vdColor.FromXml((string)e.Attribute("Color"));
        }
    }
}
