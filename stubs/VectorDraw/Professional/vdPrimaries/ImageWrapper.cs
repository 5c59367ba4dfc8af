// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Drawing;

namespace VectorDraw.Professional.vdPrimaries
{
    /// <summary>Holds the decoded image of an image definition.</summary>
    public class ImageWrapper
    {
        /// <summary>The image.</summary>
        public Image Image { get; set; }
    }
}
