using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;

namespace ILVSLib
{
    public class ilForm : Form
    {
        public ilForm() { }
        public ilForm(Guid operationId) { OperationId = operationId; }
        public Guid OperationId { get; set; }
        public string FrmLayoutVersion { get; set; }
        public virtual void SetControlsLayoutVersion() { throw new NotImplementedException(); }
        public virtual void ExportFormToXLS(string XLSFilename) { throw new NotImplementedException(); }
        public void PrepareControls(BarManager bm) { throw new NotImplementedException(); }
        public void PrepareControls(BarManager bm, object p2) { throw new NotImplementedException(); }
        public void PrepareControls(BarManager bm, object p2, object p3, bool b) { throw new NotImplementedException(); }
        public void PrepareDXPopupMenuItem(GridControl grid, string item) { throw new NotImplementedException(); }
        public void AdjustScreenSize() { throw new NotImplementedException(); }
        public void AdjustScreenSize(int n) { throw new NotImplementedException(); }
        public bool FrmIsReadOnly { get; set; }
        public ToolTipController ttcCommon { get; set; }
    }
}
