using System;
using System.Drawing;

namespace exnLib
{
    /// <summary>
    /// A row of the layers dialog: a layer of a document (or of one of its external references).
    /// </summary>
    public class alcLayer
    {
        /// <summary>Layer name.</summary>
        public string Descr { get; set; }
        /// <summary>Handle of the layer in its document.</summary>
        public ulong Handle { get; set; }
        /// <summary>Layer colour.</summary>
        public Color Color { get; set; }
        /// <summary>Colour used in black and white mode.</summary>
        public Color ColorBW { get; set; }
        /// <summary>1 shown, 0 hidden (AlcItemVisibilityEnum).</summary>
        public int Visible { get; set; }
        /// <summary>1 shown, 0 hidden in black and white mode.</summary>
        public int VisibleBW { get; set; }
        /// <summary>File name of the layer's document.</summary>
        public string DocName { get; set; }
    }
}
