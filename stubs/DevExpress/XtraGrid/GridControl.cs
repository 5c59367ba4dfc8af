// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public object DataSource { get; set; }
        public BaseView MainView { get; set; }
        public void BeginUpdate() { throw new NotImplementedException(); }
        public void EndUpdate() { throw new NotImplementedException(); }
        public void ForceInitialize() { throw new NotImplementedException(); }
        public object MenuManager { get; set; }
        public RepositoryItemCollection RepositoryItems { get; set; }
        public ViewCollection ViewCollection { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
