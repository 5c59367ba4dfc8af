// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemImageComboBox : DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit
    {
        public ImageComboBoxItemCollection Items { get; set; }
    }
}
