// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : Panel
    {
        public bool PageVisible { get; set; }
    }
}
