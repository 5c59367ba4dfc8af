// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class BarManager : Component, ISupportInitialize
    {
        public Bars Bars { get; set; }
        public BarItems Items { get; set; }
        public object Images { get; set; }
        public BarManager(IContainer c) { }
        public BarDockControls DockControls { get; set; }
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }
        public RepositoryItemCollection RepositoryItems { get; set; }
        public Bar StatusBar { get; set; }
        public void SetPopupContextMenu(params object[] args) { throw new NotImplementedException(); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
