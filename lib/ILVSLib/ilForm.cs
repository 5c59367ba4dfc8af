using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ILStandardLIB;

namespace ILVSLib
{
    /// <summary>Base of the program's forms: operation id, layout version, read-only mode and common preparations.</summary>
    public class ilForm : Form
    {
        private static readonly string[] s_ViewCommands = { "Zoom", "View", "Preview", "Export", "Exit", "Close" };
        private readonly Container m_Components = new Container();
        private bool m_ReadOnly;

        /// <summary>Form without an operation (designer).</summary>
        public ilForm()
        {
            ttcCommon = new ToolTipController();
            m_Components.Add(ttcCommon);
        }

        /// <summary>Form working for the given operation.</summary>
        public ilForm(Guid operationId) : this()
        {
            OperationId = operationId;
        }

        /// <summary>Id of the operation the form works for.</summary>
        public Guid OperationId { get; set; }

        /// <summary>Version of the form's layout; a saved layout of another version is not restored.</summary>
        public string FrmLayoutVersion { get; set; }

        /// <summary>Sets the layout versions; called once when the form loads. Overrides call base first.</summary>
        public virtual void SetControlsLayoutVersion()
        {
            FrmLayoutVersion = GetType().Assembly.GetName().Version.ToString();
        }

        /// <summary>Exports the form's controls to a file.</summary>
        public virtual void ExportFormToXLS(string XLSFilename)
        {
            ilLIB.ExportFormControls(XLSFilename, this, null);
        }

        /// <summary>Prepares the bars of bm (may be null) for this form.</summary>
        public void PrepareControls(BarManager bm)
        {
            PrepareControls(bm, null, null, false);
        }

        /// <summary>Prepares the bars of bm (may be null) for this form; p2 is not used.</summary>
        public void PrepareControls(BarManager bm, object p2)
        {
            PrepareControls(bm, p2, null, false);
        }

        /// <summary>
        /// Prepares the bars of bm (may be null): binds them to this form when unbound and, when the
        /// form is read-only, disables every item that is not a view command (zoom, view, preview,
        /// export, exit, close). p2, p3 and b are not used.
        /// </summary>
        public void PrepareControls(BarManager bm, object p2, object p3, bool b)
        {
            if (bm == null)
                return;
            if (bm.Form == null)
                bm.Form = this;
            if (!FrmIsReadOnly)
                return;
            foreach (BarItem item in bm.Items)
                if (!s_ViewCommands.Any(c => (item.Name ?? "").Contains(c) || (item.Caption ?? "").Contains(c)))
                    item.Enabled = false;
        }

        /// <summary>
        /// Adds to the grid's context menu the item (only "ResetLayout" is known) that restores the
        /// columns' visibility, order and width as they are now.
        /// </summary>
        public void PrepareDXPopupMenuItem(GridControl grid, string item)
        {
            if (item != "ResetLayout")
                ilLIB.ThrowExceptionSNH("Unknown grid menu item " + item);
            var view = grid.MainView as GridView;
            if (view == null)
                return;
            var layout = view.Columns.Cast<GridColumn>().Select(c => new { c, c.Visible, c.VisibleIndex, c.Width }).ToList();
            ContextMenuStrip menu = grid.ContextMenuStrip ?? (grid.ContextMenuStrip = new ContextMenuStrip());
            menu.Items.Add(ilStandardLIB.RsrcMngr.GetStrRsrc(item), null, (s, e) =>
            {
                foreach (var l in layout.OrderBy(l => l.VisibleIndex))
                {
                    l.c.Visible = l.Visible;
                    l.c.VisibleIndex = l.VisibleIndex;
                    l.c.Width = l.Width;
                }
            });
            ShareMenu(grid, menu);
        }

        /// <summary>Fits the form inside the working area of its screen.</summary>
        public void AdjustScreenSize()
        {
            AdjustScreenSize(0);
        }

        /// <summary>Fits the form inside the working area of its screen, keeping n pixels from its edges.</summary>
        public void AdjustScreenSize(int n)
        {
            Rectangle area = Screen.FromControl(this).WorkingArea;
            area.Inflate(-n, -n);
            int w = Math.Min(Width, area.Width);
            int h = Math.Min(Height, area.Height);
            int x = Math.Max(area.Left, Math.Min(Left, area.Right - w));
            int y = Math.Max(area.Top, Math.Min(Top, area.Bottom - h));
            Bounds = new Rectangle(x, y, w, h);
        }

        /// <summary>Read-only mode: no changes may be confirmed.</summary>
        public bool FrmIsReadOnly
        {
            get { return m_ReadOnly; }
            set
            {
                m_ReadOnly = value;
                ApplyReadOnly();
            }
        }

        /// <summary>Tool tips shared by the form's controls.</summary>
        public ToolTipController ttcCommon { get; private set; }

        /// <summary>Applies the read-only mode to the form's own controls.</summary>
        protected virtual void ApplyReadOnly()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            SetControlsLayoutVersion();
            base.OnLoad(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_Components.Dispose();
            base.Dispose(disposing);
        }

        private static void ShareMenu(Control parent, ContextMenuStrip menu)
        {
            foreach (Control c in parent.Controls)
                ShareMenu(c, menu);
            if (parent.ContextMenuStrip == null)
                parent.ContextMenuStrip = menu;
        }
    }
}
