/*
 * Edits a drawing's properties. The action locks the drawing, opens the properties form with this
 * action and the raw parameter string, and returns the form's result. Locks are released
 * afterwards even if the form throws.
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
    public class EditDrawingPropertiesAction : DrawingsAction
    {
        #region Constructors
        /// <summary>
        /// Written by PerformAction and read by ItemsCode.
        /// </summary>
        private Guid m_DrawingGID;
        public EditDrawingPropertiesAction(Guid operationId, IProjectDomainExt proj)
            : base(operationId, proj)
        {
        }
        #endregion

        public override bool PerformAction(object prms)
        {
            // Parsed outside the try block, so an invalid token throws before any lock is
            // attempted.
            m_DrawingGID = new Guid(ilLIB.ReadToken("DrawingGID", prms.ToString()));
            try
            {
                // The lock outcome goes into the inherited m_DataLocked field before the form
                // opens.
                m_DataLocked = Services.LockDrawing(Proj.ProjGID, m_DrawingGID, true, true);
                return DrawingPropertiesFrm.EditDrawingProperties(this, prms.ToString());
            }
            finally
            {
                ReleaseLocks();
            }
        }

        public override DataItem[] ActionItems
        {
            get { return new DataItem[] { DataItem.Drawing }; }
        }

        public override string[] ItemsCode
        {
            // Guid.Empty in the sheet slot, as in DeleteDrawingAction.
            get { return new string[] { Services.DocCode(Proj.ProjGID, m_DrawingGID, Guid.Empty) }; }
        }
    }
}
