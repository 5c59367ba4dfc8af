// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraBars
{
    public class BarDockControls
    {
        public void Add(object item) { throw new NotImplementedException(); }
    }
}
