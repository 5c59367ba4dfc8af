using System;
using ILVSLib;
using vdControls;

namespace bririzoLib
{
    public class DrngBaseFrm : ILVSLib.ilForm
    {
        public DrngBaseFrm() { }
        public DrngBaseFrm(Guid operationId) : base(operationId) { }
        public void InitVDControl(vdFramedControl ctrl) { throw new NotImplementedException(); }
    }
}
