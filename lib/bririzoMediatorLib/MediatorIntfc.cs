using System;
using ILVSLib;

namespace bririzoMediatorLib
{
    public class MediatorIntfc
    {
        public MediatorIntfc(MediatorBase mediatorBase) { }
        public virtual object IntfcExec(ProjMdtrActions actionId, object prms) { throw new NotImplementedException(); }
    }
}
