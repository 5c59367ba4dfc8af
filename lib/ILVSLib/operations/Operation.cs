using System;

namespace ILVSLib.operations
{
    public class Operation
    {
        public virtual bool PerformAction(object prms) { throw new NotImplementedException(); }
        public Guid OperationId { get; set; }
    }
}
