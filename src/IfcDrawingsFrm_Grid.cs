/*
 * Shows the IFC drawings of the project held by an EditIfcDrawingsAction in a read-only grid and
 * lets the user add an IFC model from a file. The Load handler restores the saved layout, prepares
 * the bar manager and then calls Init, which builds the IfcDrawings collection for the action's
 * project. Every later reload of the grid goes through RefreshGrid. Closing the form saves the
 * layout under the same key that Load restores from.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraBars;
using ILVSLib;
using ILVSLib.Notifications;
using System.Windows.Forms;

namespace miraRix
{
    public partial class IfcDrawingsFrm_Grid : ilFormDialog
    {
        /// <summary>
        /// Set by the action constructor. Init and the add handler both read its Proj.
        /// </summary>
        private EditIfcDrawingsAction m_Action;
        /// <summary>
        /// Built in Init for the action's project and reloaded by RefreshGrid before each rebind.
        /// </summary>
        private IfcDrawings m_IfcDrawings;

        public IfcDrawingsFrm_Grid()
        {
            InitializeComponent();
        }

        public IfcDrawingsFrm_Grid(EditIfcDrawingsAction action) :
            base(action.OperationId)
        {
            InitializeComponent();
            m_Action = action;

            if (m_Action != null)
                FrmIsReadOnly = false;
            AdjustStandardButtonsPositions(true, false);
        }

        #region Init

        private void Init()
        {
            // These options are set after Load has restored the layout, so they are applied last.
            xgvIfcDrawings.OptionsBehavior.Editable = false;
            xgvIfcDrawings.OptionsBehavior.ReadOnly = true;
            xgvIfcDrawings.OptionsCustomization.AllowGroup = false;
            xgvIfcDrawings.OptionsView.ShowGroupPanel = false;
            gcDrngTitle.OptionsColumn.AllowFocus = false;

            // The id column stays in the view but is hidden from the user.
            gcDrngId.Visible = false;

            m_IfcDrawings = new IfcDrawings(m_Action.Proj);
            RefreshGrid();
        }

        private void RefreshGrid()
        {
            Cursor prevCursor = Cursor.Current;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                m_IfcDrawings.Refresh();

                xgcIfcDrawings.BeginUpdate();
                // The grid is unbound first and then given a fresh BindingList over the reloaded
                // DrawingsTbl.
                ilUIUtils.AssignDataSource(xgcIfcDrawings, null);
                ilUIUtils.AssignDataSource(xgcIfcDrawings, new BindingList<DrawingTbl>(m_IfcDrawings.DrawingsTbl));
                xgcIfcDrawings.ForceInitialize();
            }
            finally
            {
                // Runs even when loading throws, so the grid leaves update mode and the cursor is
                // restored.
                xgcIfcDrawings.EndUpdate();
                Cursor.Current = prevCursor;
            }
        }

        #endregion Init

        public override void SetControlsLayoutVersion()
        {
            base.SetControlsLayoutVersion();
            FrmLayoutVersion = "94F899B5-CE20-415E-A0E6-A00F2F8FA6EF";
            xgvIfcDrawings.OptionsLayout.LayoutVersion = "9FA19526-DE66-4C4A-B831-9F70D4D704F7";
        }

        private void IfcDrawingsFrm_Load(object sender, EventArgs e)
        {
            // Prima di qualsiasi altra cosa
            ilLIB.RestoreControlLayout(this, "Obletix");
            PrepareControls(bmIfcDrawings, null, null, false);

            // BorderStyle è ininfluente, ma conviene impostarla a Sizable nel designer, per avere le maniglie sui quattro lati del form.
            FormBorderStyle = FormBorderStyle.Sizable;

            Init();
        }

        private void IfcDrawingsFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Uses the same key as the restore in Load, so the layout carries over to the next
            // opening.
            ilLIB.SaveControlLayout(this, "Obletix", null);
        }

        private void bbiAddDrawing_ItemClick(object sender, ItemClickEventArgs e)
        {
            Guid newModelGid;

            newModelGid = m_Action.Proj.ProjectDrawingsManagement.AddIfcModel(ilLIB.GetFileToOpen("Ifc (*.Ifc)|*.Ifc"), Guid.Empty, 0);
            // Only a non-empty Guid counts as an added model. On success the grid is reloaded and
            // a project notification is sent with the project's GID.
            if (newModelGid != Guid.Empty)
            {
                m_IfcDrawings.Refresh();
                RefreshGrid();
                NotificationsManager.SendNotification(new ProjectDomainNotificationMessage(ProjectDomainNotificationCode.ArchivioProgettoCambiato, m_Action.Proj.ProjGID, null));
            }
        }

        private void bbiDeleteX_ItemClick(object sender, ItemClickEventArgs e)
        {
            ilLIB.ThrowExceptionNIY("");
        }
    }
}
