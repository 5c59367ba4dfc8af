// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
    public class PopupMenu : Component, ISupportInitialize
    {
        public BarItemLinkCollection ItemLinks { get; set; }
        public void HidePopup() { throw new NotImplementedException(); }
        public void ShowPopup(Point p) { throw new NotImplementedException(); }
        public event CancelEventHandler BeforePopup;
        public PopupMenu(IContainer c) { }
        public LinksInfo LinksPersistInfo { get; set; }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
