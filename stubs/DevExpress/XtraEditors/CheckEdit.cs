// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : DevExpress.XtraEditors.BaseEdit
    {
        public bool Checked { get; set; }
        public RepositoryItemCheckEdit Properties { get; set; }
    }
}
