/*
 * Holds two model ids, a source and a destination, as settable properties.
 */
using System;

namespace exnMediatorLib
{
    public class IfcCopyMsrmntsPrms
    {
        public Guid SourceModelId { get; set; }
        public Guid DestinationModelId { get; set; }
    }
}
