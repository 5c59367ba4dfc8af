// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Drawing;

namespace VectorDraw.Professional.vdObjects
{
    /// <summary>Colours of a document.</summary>
    public class vdPalette
    {
        /// <summary>Background colour.</summary>
        public Color Background { get; set; } = Color.White;
    }
}
