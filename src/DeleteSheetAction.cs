/*
 * Deletes one sheet of the project. The sheet is looked up by its "SheetGID" token in Proj.Sheets.
 * Deletion is refused while the sheet's drawing is in use, and the user must confirm, with No as
 * the default.
 */
using System;
using ILVSLib;
using ILStandardLIB;
using HostServices;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using bririzoLib;
using ILVSLib.Notifications;

namespace miraRix
{
    public class DeleteSheetAction : DrawingsAction
    {
        public DeleteSheetAction(Guid operationId, IProjectDomainExt proj) : base(operationId, proj)
        {
        }

        public override bool PerformAction(object prms)
        {
            // A null parameter cancels the action before any lookup.
            if (prms == null)
                return false;
            string sheetId = ilLIB.ReadToken("SheetGID", prms.ToString());
            // Single quotes are doubled to escape them in the DataTable filter expression. A null
            // id yields the filter "SheetGID = ''", which matches nothing.
            System.Data.DataRow[] sheetRow = Proj.Sheets.Select(string.Format("{0} = '{1}'","SheetGID",sheetId == null ? null : sheetId.Replace("'", "''")));
            // Exactly one matching row is required, so both an absent sheet and duplicate rows are
            // rejected.
            if (sheetRow.Length != 1)
                ilLIB.ThrowExceptionSNH("Sheet to delete not found");
            //Check if drawing is open
            System.Data.DataTable usage = Services.GetObjectUsage(DataItem.Drawing,Services.DocCode(Proj.ProjGID,new Guid(sheetRow[0]["DrawingGID"].ToString()) , new Guid(sheetId)));
            // Any usage row means the drawing is open somewhere, and the action returns false
            // after showing "DrawingIsOpen".
            if (usage.Rows.Count > 0)
            {
                ilLIB.MsgBoxRsrc("DrawingIsOpen");
                return false;
            }
            // Button2 makes No the default, so pressing Enter does not delete.
            if (XtraMessageBox.Show(ilStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("DeleteSheet"),
                    ilStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("ConfirmDelete"), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) ==
                DialogResult.No)
                return false;
            Proj.DeleteSheet(OperationId , new Guid(sheetId));
            return true;
        }

    }
}
