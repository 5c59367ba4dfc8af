/*
 * Names a sheet and its drawing in sheet notifications; MainFrm reloads tabs matching either id or
 * redraws SheetDoc.
 */
using System;
using VectorDraw.Professional.vdObjects;

namespace ILVSLib
{
    public class SheetSpecNtfMsg
    {
        public Guid DrawingId { get; set; }
        public Guid SheetId { get; set; }
        public vdDocument SheetDoc { get; set; }
        public bool InBW { get; set; }
    }
}
