using System;
using DevExpress.XtraEditors;

namespace ILVSLib
{
    public class ilFormDialog : ILVSLib.ilForm
    {
        public ilFormDialog() { }
        public ilFormDialog(Guid operationId) : base(operationId) { }
        public SimpleButton btnOk;
        public void AdjustStandardButtonsPositions(bool b1, bool b2) { throw new NotImplementedException(); }
        public PanelControl pcDialog { get; set; }
        public SimpleButton btnCancel { get; set; }
    }
}
