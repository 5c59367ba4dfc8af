// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : DevExpress.XtraEditors.Repository.RepositoryItem
    {
        public object ValueChecked { get; set; }
        public object ValueUnchecked { get; set; }
        public event EventHandler CheckedChanged;
    }
}
