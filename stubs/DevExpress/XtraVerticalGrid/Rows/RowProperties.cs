// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        public bool ReadOnly { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public RepositoryItem RowEdit { get; set; }
    }
}
