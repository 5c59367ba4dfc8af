/*
 * Deletes a drawing from the project database. The drawing id is read from the "DrawingGID" token
 * of the parameter string. The drawing's sheets are checked, and the user must confirm with Yes/No
 * before the delete call runs. Locks are released on every exit from the try block.
 */
using System;
using ILVSLib;
using ILStandardLIB;
using HostServices;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using bririzoLib;
using ILVSLib.Notifications;
using System.Data;

namespace miraRix
{
    public class DeleteDrawingAction : DrawingsAction
    {
        /// <summary>
        /// Set at the start of each PerformAction call and read by ItemsCode, so ItemsCode gives a
        /// code built from Guid.Empty until the first call.
        /// </summary>
        private Guid m_DrawingGID;
        
        public DeleteDrawingAction(Guid operationId, IProjectDomainExt proj) : base(operationId, proj)
        {
        }

        public override bool PerformAction(object prms)
        {
            // Parsed before the try block, so a missing or malformed token throws from the Guid
            // constructor without reaching ReleaseLocks.
            m_DrawingGID = new Guid(ilLIB.ReadToken("DrawingGID", prms.ToString()));
            try
            {
                DataTable sheets = Services.ProjectsHostServices.LoadSheetsOfDrawing(m_DrawingGID, "DRNGGID");
                // Any sheet still attached to the drawing triggers the
                // "DrawingHasSheetsCannotBeDeleted" resource message.
                if (sheets.Rows.Count > 0)
                    ilLIB.MessageExceptionRsrc("DrawingHasSheetsCannotBeDeleted");                
                if (XtraMessageBox.Show(ilStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("DeleteDrawingFromDB"),
                    ilStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("ConfirmDelete"), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
                    return false;
                // The drawing id is the second argument here.
                Services.ProjectsHostServices.DeleteSheet(OperationId, m_DrawingGID, OperationId, null);
                return true;
            }
            finally
            {
                // Runs on a No answer, on success and on exceptions alike.
                ReleaseLocks();
            }
        }

        public override DataItem[] ActionItems
        {
            get { return new DataItem[]{DataItem.Drawing}; }
        }

        public override string[] ItemsCode
        {
            // Guid.Empty fills the sheet slot that DeleteSheetAction fills with a sheet id.
            get { return new string[]{Services.DocCode(Proj.ProjGID, m_DrawingGID, Guid.Empty)};}
        }

    }

}
