using System;

namespace ILVSLib.operations
{
    /// <summary>
    /// A user operation identified by its operation id (locks are taken under it).
    /// </summary>
    public class Operation
    {
        /// <summary>Creates the operation with its id.</summary>
        public Operation(Guid operationId)
        {
            OperationId = operationId;
        }

        /// <summary>Runs the operation; a plain operation does nothing and returns false.</summary>
        public virtual bool PerformAction(object prms)
        {
            return false;
        }

        /// <summary>The operation id.</summary>
        public Guid OperationId { get; }
    }
}
