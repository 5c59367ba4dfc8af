// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : DevExpress.XtraEditors.BaseEdit
    {
        public void SelectAll() { throw new NotImplementedException(); }
        public RepositoryItemTextEdit Properties { get; set; }
    }
}
