// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>Item opening a drop-down of its links.</summary>
    public class BarSubItem : DevExpress.XtraBars.BarItem
    {
        /// <summary>Links shown in the drop-down.</summary>
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        internal override ToolStripItem CreateView(bool inMenu)
        {
            ToolStripDropDownItem view = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            LinksPersistInfo.AddTo(view.DropDownItems, true);
            return view;
        }
    }
}
