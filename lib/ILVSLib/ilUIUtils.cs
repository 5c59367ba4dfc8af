using System;
using System.Windows.Forms;

namespace ILVSLib
{
    public static class ilUIUtils
    {
        public static void AssignDataSource(Control ctrl, object dataSource) { throw new NotImplementedException(); }
    }
}
