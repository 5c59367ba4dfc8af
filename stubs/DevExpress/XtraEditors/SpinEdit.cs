// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SpinEdit : DevExpress.XtraEditors.ButtonEdit
    {
        public RepositoryItemSpinEdit Properties { get; set; }
        public decimal Value { get; set; }
    }
}
