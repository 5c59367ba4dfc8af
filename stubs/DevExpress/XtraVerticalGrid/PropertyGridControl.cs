// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class PropertyGridControl : Control, ISupportInitialize
    {
        public object SelectedObject { get; set; }
        public void CloseEditor() { throw new NotImplementedException(); }
        public bool PostEditor() { throw new NotImplementedException(); }
        public PGridOptionsBehavior OptionsBehavior { get; set; }
        public RepositoryItemCollection RepositoryItems { get; set; }
        public RowCollection Rows { get; set; }
        public int RecordWidth { get; set; }
        public int RowHeaderWidth { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
