/*
 * Carries a measurement calculation request: its mode, a document, and sheet and drawing Guids.
 */
using System;
using VectorDraw.Professional.vdObjects;

namespace bririzoMediatorLib
{
    public class CalcMsrmntsPrms
    {
        public MsrmntsCalcMode CalcMode { get; set; }
        public vdDocument Doc { get; set; }
        public Guid SheetId { get; set; }
        public Guid DrawingId { get; set; }
    }
}
