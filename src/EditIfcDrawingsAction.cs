/*
 * Opens the IFC drawings form with the operation id, this action and the project. OK returns true
 * and, when DataLocked is set, sends a DrawingSheetsChanged notification for the project. Any
 * other result returns false.
 */
using System;
using ILVSLib;
using HostServices;
using ILStandardLIB;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using ILVSLib.Notifications;
using bririzoLib;

namespace miraRix
{
    public class EditIfcDrawingsAction : DrawingsAction
    {
        #region Constructors
        public EditIfcDrawingsAction(Guid operationId, IProjectDomainExt proj)
            : base(operationId, proj)
        {
        }
        #endregion

        public override bool PerformAction(object prms)
        {
            using (IfcDrawingsFrm form = new IfcDrawingsFrm(OperationId, this, this.Proj))
            {
                try
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // No notification goes out unless DataLocked is set once the dialog
                        // closes.
                        if (DataLocked)
                            NotificationsManager.SendNotification(new ProjectDomainNotificationMessage(ProjectDomainNotificationCode.DrawingSheetsChanged, Proj.ProjGID));
                    }
                    else
                        return false;
                }
                finally
                {
                    // Released on every outcome, before the form is disposed.
                    ReleaseLocks();
                }
            }
            return true;
        }
    }
}
