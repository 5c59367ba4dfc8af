/*
 * Opens the drawings tree dialog in the mode fixed at construction. On OK it returns true, and it
 * notifies listeners that the project's drawing sheets changed only when DataLocked is set. Cancel
 * returns false. Locks are released before the form is disposed, whatever the outcome. The item
 * code is the project id, so the action targets the project-wide drawing editor.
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
    public class EditDrawingsTreeAction : DrawingsAction
    {
        #region Properties

        public DrawingsTreeMode DrawingsTreeMode { get; set; }

        public Guid DrawingId { get; set; }

        #endregion

        #region Constructors
        public EditDrawingsTreeAction(Guid operationId, IProjectDomainExt proj, DrawingsTreeMode drawingsTreeMode)
            : base(operationId, proj)
        {
            DrawingsTreeMode = drawingsTreeMode;
        }
        #endregion

        public override bool PerformAction(object prms)
        {
            // Cleared on each run so no id from an earlier run carries over.
            DrawingId = Guid.Empty;
            using (DrawingsTreeFrm form = new DrawingsTreeFrm(this, DrawingsTreeMode))
            {
                try 
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // DataLocked is read after the dialog closes; when it is false, an OK
                        // result still returns true but sends no notification.
                        if (DataLocked)
                            NotificationsManager.SendNotification(new ProjectDomainNotificationMessage(ProjectDomainNotificationCode.DrawingSheetsChanged , Proj.ProjGID ));                        
                    }
                    else
                        return false;
                }
                finally
                {
                    // Runs inside the using block, so locks are released before the form is
                    // disposed, on OK, Cancel or exception.
                    ReleaseLocks();
                }
            }
            return true;
        }

        public override DataItem[] ActionItems
        {
            get { return new DataItem[] { DataItem.DrawingEditor }; }
        }

        public override string[] ItemsCode
        {
            get { return new string[] { Proj.ProjGID.ToString() }; }
        }
    }
}
