// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : DevExpress.XtraEditors.Repository.RepositoryItem
    {
        public int MaxLength { get; set; }
        public FormatInfo DisplayFormat { get; set; }
        public MaskProperties Mask { get; set; }
    }
}
