// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>Owner of a form's bars and items; at EndInit the bars are put on the form's dock controls.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        /// <summary>Creates the manager in the container.</summary>
        public BarManager(IContainer c)
        {
            c?.Add(this);
        }

        /// <summary>The bars.</summary>
        public Bars Bars { get; } = new Bars();

        /// <summary>The items.</summary>
        public BarItems Items { get; } = new BarItems();

        /// <summary>Images of the form's items and trees.</summary>
        public ImageList Images { get; } = new ImageList();

        /// <summary>Form edge areas the bars are docked in.</summary>
        public BarDockControls DockControls { get; } = new BarDockControls();

        public Control Form { get; set; }

        /// <summary>Bar shown as a menu strip.</summary>
        public Bar MainMenu { get; set; }

        public int MaxItemId { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public Bar StatusBar { get; set; }

        /// <summary>Shows the popup menu when the control (or a child of it) is right-clicked.</summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            HookRightClick(control, (s, e) =>
            {
                if (e.Button == MouseButtons.Right)
                    menu.ShowPopup(Control.MousePosition);
            });
        }

        /// <summary>Begins designer initialization.</summary>
        public void BeginInit() { }

        /// <summary>Shows the bars on the dock controls.</summary>
        public void EndInit()
        {
            foreach (var bar in Bars.m_Bars)
            {
                if (bar.Strip != null)
                    continue;
                var side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
                var dock = DockControls.m_Controls.Find(d => d.Dock == side);
                if (dock == null)
                    continue;
                bar.Show(dock, bar == MainMenu);
                dock.Arrange();
            }
        }

        private static void HookRightClick(Control control, MouseEventHandler handler)
        {
            control.MouseUp += handler;
            control.ControlAdded += (s, e) => HookRightClick(e.Control, handler);
            foreach (Control child in control.Controls)
                HookRightClick(child, handler);
        }
    }
}
