/*
 * Holds three documents side by side: the original, the modified and an overlay.
 */
using System;
using VectorDraw.Professional.vdObjects;

namespace bririzoMediatorLib
{
    public class DrawingsCompareFormT
    {
        public vdDocument Original { get; set; }
        public vdDocument Modified { get; set; }
        public vdDocument Overlay { get; set; }
    }
}
