/*
 * Options for LoadData: allowed operation modes and one model's rows.
 */
using System;

namespace HostServices
{
    public class DrawingsLoadParams
    {
        public bool SkipTreeEx { get; set; }
        public int[] OperationMode { get; set; }
        public Guid IfcModelId { get; set; }
    }
}
