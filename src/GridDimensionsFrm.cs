/*
 * Dialog that asks for the x- and y-direction grid step lengths, binds two text boxes to
 * XDirLength and YDirLength, and accepts only positive values on OK.
 */
using exnLib;
using ILVSLib;
using System;
using System.Windows.Forms;

namespace miraRix
{
    public partial class GridDimensionsFrm : ilFormDialog
    {
        public GridDimensionsFrm()
        {
            InitializeComponent();
        }

        public GridDimensionsFrm(Guid operationId)
            : base(operationId)
        {
            InitializeComponent();
            base.PrepareControls(null, null, null, false);
        }

        private void GridDimensionsFrm_Load(object sender, EventArgs e)
        {
            // The bindings name the properties as strings, so renaming a property breaks the link
            // only at run time; values the caller sets before showing the form appear in the
            // boxes.
            teXDir.DataBindings.Add("Text", this, "XDirLength");
            teYDir.DataBindings.Add("Text", this, "YDirLength");
        }

        #region Events Handling
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (ilLIB.IsZero(XDirLength) || XDirLength < 0 || ilLIB.IsZero(YDirLength) || YDirLength < 0)
                ilLIB.MessageExceptionRsrc("LengthShouldBeGreaterThanZero");
            // The designer gives btnOk a DialogResult of None, so this line is the only way the
            // form closes with OK.
            DialogResult = DialogResult.OK;
        }
        #endregion //Events Hansling

        #region Properties
        public double XDirLength { get; set; }
        public double YDirLength { get; set; }
        #endregion
    }
}
