using System;
using HostServices;
using ILVSLib.operations;

namespace bririzoLib
{
    public class bririzoBaseAction : ILVSLib.operations.Operation
    {
        public bririzoBaseAction(Guid operationId) { }
        public virtual Services Services { get; set; }
        public virtual DataItem[] ActionItems { get; set; }
        public virtual string[] ItemsCode { get; set; }
        public void ReleaseLocks() { throw new NotImplementedException(); }
        protected bool m_DataLocked;
        public bool DataLocked { get; set; }
        public void PassLockingInfo(string userEditingData) { throw new NotImplementedException(); }
        public void WarnIfDataNotEditable() { throw new NotImplementedException(); }
    }
}
