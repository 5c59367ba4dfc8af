/*
 * Bundles a sheet document, an untyped host form, a document Guid, comparison parameters and the
 * compare-form documents.
 */
using System;
using VectorDraw.Professional.vdObjects;
using bririzoLib;

namespace bririzoMediatorLib
{
    public class SetOverlayPrms
    {
        public vdDocument sheetDoc { get; set; }
        public object hostForm { get; set; }
        public Guid docGID { get; set; }
        public IDrawingsComparisonParams parameters { get; set; }
        public DrawingsCompareFormT drawingsCompareForm { get; set; }
    }
}
