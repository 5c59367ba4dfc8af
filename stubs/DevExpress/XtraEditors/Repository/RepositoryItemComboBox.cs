// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; set; }
    }
}
