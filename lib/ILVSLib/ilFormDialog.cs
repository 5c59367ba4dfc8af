using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ILStandardLIB;

namespace ILVSLib
{
    /// <summary>Base of the OK/Cancel dialogs: a bottom panel with the OK and Cancel buttons.</summary>
    public class ilFormDialog : ILVSLib.ilForm
    {
        /// <summary>Dialog without an operation (designer).</summary>
        public ilFormDialog()
        {
            pcDialog = new PanelControl { Dock = DockStyle.Bottom, Height = 43 };
            btnOk = new SimpleButton { Name = "btnOk", Text = ilStandardLIB.RsrcMngr.GetStrRsrc("OK"), DialogResult = DialogResult.OK, Size = new Size(85, 25) };
            btnCancel = new SimpleButton { Name = "btnCancel", Text = ilStandardLIB.RsrcMngr.GetStrRsrc("Cancel"), DialogResult = DialogResult.Cancel, Size = new Size(85, 25) };
            pcDialog.Controls.Add(btnOk);
            pcDialog.Controls.Add(btnCancel);
            Controls.Add(pcDialog);
            CancelButton = btnCancel;
            AdjustStandardButtonsPositions(true, true);
        }

        /// <summary>Dialog working for the given operation.</summary>
        public ilFormDialog(Guid operationId) : this()
        {
            OperationId = operationId;
        }

        /// <summary>Confirms the dialog (DialogResult OK unless the form sets it otherwise).</summary>
        public SimpleButton btnOk;

        /// <summary>Shows OK (b1) and Cancel (b2) aligned to the right of the bottom panel.</summary>
        public void AdjustStandardButtonsPositions(bool b1, bool b2)
        {
            btnOk.Visible = b1;
            btnCancel.Visible = b2;
            int x = pcDialog.ClientSize.Width - 8;
            foreach (SimpleButton b in new[] { btnCancel, btnOk })
            {
                if (!(b == btnCancel ? b2 : b1))
                    continue;
                x -= b.Width;
                b.Location = new Point(x, (pcDialog.ClientSize.Height - b.Height) / 2);
                b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                x -= 8;
            }
        }

        /// <summary>Bottom panel holding the standard buttons.</summary>
        public PanelControl pcDialog { get; private set; }

        /// <summary>Closes the dialog with DialogResult.Cancel.</summary>
        public SimpleButton btnCancel { get; private set; }

        protected override void ApplyReadOnly()
        {
            btnOk.Enabled = !FrmIsReadOnly;
        }
    }
}
