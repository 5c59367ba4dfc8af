// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Drawing;

namespace VectorDraw.Professional.vdObjects
{
    /// <summary>Look of the text shown beside the cursor.</summary>
    public class ToolTipDispPropsT
    {
        private Font m_Font;

        /// <summary>Frame colour.</summary>
        public Color FrameColor { get; set; } = Color.Black;
        /// <summary>Text colour.</summary>
        public Color TextColor { get; set; } = Color.Black;
        /// <summary>Font.</summary>
        public Font FontStyle
        {
            get { return m_Font ?? (m_Font = new Font(FontFamily.GenericSansSerif, 9f)); }
            set { m_Font = value; }
        }
    }
}
