// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Linq;
using VectorDraw.Serialize;

namespace VectorDraw.Professional.vdPrimaries
{
    /// <summary>A raster image used by image figures; its encoded bytes are kept and saved with the document.</summary>
    public class vdImageDef : VectorDraw.Professional.vdPrimaries.vdPrimary
    {
        private byte[] m_Bytes;
        private System.Drawing.Image m_BytesOf;

        /// <summary>Sets the image from encoded bytes (BMP, PNG, JPEG, TIFF, GIF).</summary>
        public void InternalSetBytes(ByteArray bytes)
        {
            m_Bytes = bytes.Bytes;
            m_BytesOf = System.Drawing.Image.FromStream(new MemoryStream(m_Bytes));
            Image = new ImageWrapper { Image = m_BytesOf };
        }

        /// <summary>How the image is resampled when painted (a System.Drawing.Drawing2D.InterpolationMode).</summary>
        public object InterpolationMode { get; set; }
        /// <summary>The decoded image.</summary>
        public ImageWrapper Image { get; set; }

        internal void CopyFrom(vdImageDef s)
        {
            m_Bytes = s.Bytes();
            Image = s.Image;
            m_BytesOf = Image == null ? null : Image.Image;
            InterpolationMode = s.InterpolationMode;
        }

        /// <summary>The kept bytes, or the image encoded as PNG when it was set as an image.</summary>
        internal byte[] Bytes()
        {
            if (Image != null && Image.Image != null && (m_Bytes == null || Image.Image != m_BytesOf))
                using (MemoryStream ms = new MemoryStream())
                {
                    Image.Image.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            return m_Bytes;
        }

        internal override void WriteXml(XElement e)
        {
            base.WriteXml(e);
            byte[] b = Image != null && Image.Image != null ? Bytes() : null;
            if (b != null)
                e.SetAttributeValue("Data", Convert.ToBase64String(b));
            if (InterpolationMode is System.Drawing.Drawing2D.InterpolationMode)
                e.SetAttributeValue("Interpolation", InterpolationMode.ToString());
        }

        internal override void ReadXml(XElement e, XmlCtx c)
        {
            base.ReadXml(e, c);
            string d = (string)e.Attribute("Data");
            if (d != null)
                InternalSetBytes(new ByteArray(Convert.FromBase64String(d)));
            string m = (string)e.Attribute("Interpolation");
            if (m != null)
                InterpolationMode = Enum.Parse(typeof(System.Drawing.Drawing2D.InterpolationMode), m);
        }
    }
}
