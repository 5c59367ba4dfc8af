// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : Control, ISupportInitialize
    {
        public XtraTabPageCollection TabPages { get; set; }
        public XtraTabPage SelectedTabPage { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
