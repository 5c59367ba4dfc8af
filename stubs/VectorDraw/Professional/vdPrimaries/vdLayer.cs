// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Drawing;
using System.Xml.Linq;
using VectorDraw.Serialize;

namespace VectorDraw.Professional.vdPrimaries
{
    /// <summary>A layer: colour of its ByLayer figures, frozen (hidden) or not.</summary>
    public class vdLayer : VectorDraw.Professional.vdPrimaries.vdPrimary
    {
        /// <summary>Colour of the figures drawn ByLayer.</summary>
        public vdColor PenColor { get; set; } = new vdColor(Color.Black);
        /// <summary>A frozen layer's figures are neither shown nor picked.</summary>
        public bool Frozen { get; set; }

        /// <summary>Removes every figure on this layer from the document's layouts and blocks.</summary>
        public void Clear()
        {
            if (Document != null)
                Document.RemoveFigures(f => f.Layer == this);
        }

        internal override void WriteXml(XElement e)
        {
            base.WriteXml(e);
            e.SetAttributeValue("Color", PenColor.ToXml());
            e.SetAttributeValue("Frozen", Frozen ? "1" : "0");
        }

        internal override void ReadXml(XElement e, XmlCtx c)
        {
            base.ReadXml(e, c);
            PenColor = vdColor.FromXml((string)e.Attribute("Color"));
            Frozen = Xs.B(e, "Frozen");
        }
    }
}
