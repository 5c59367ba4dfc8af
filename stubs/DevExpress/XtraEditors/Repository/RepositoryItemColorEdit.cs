// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemColorEdit : DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit
    {
        public HorzAlignment ColorAlignment { get; set; }
    }
}
