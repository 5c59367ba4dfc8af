using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;

namespace ILVSLib
{
    /// <summary>Helpers for the program's controls.</summary>
    public static class ilUIUtils
    {
        /// <summary>Binds a GridControl or TreeList to dataSource (null unbinds).</summary>
        public static void AssignDataSource(Control ctrl, object dataSource)
        {
            if (ctrl is GridControl)
                ((GridControl)ctrl).DataSource = dataSource;
            else if (ctrl is TreeList)
                ((TreeList)ctrl).DataSource = dataSource;
            else
                ilLIB.ThrowExceptionSNH("AssignDataSource: unsupported control " + ctrl?.GetType().Name);
        }
    }
}
