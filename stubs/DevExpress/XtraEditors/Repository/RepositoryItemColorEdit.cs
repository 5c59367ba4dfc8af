// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a colour editor (the value is a Color chosen in a colour dialog).</summary>
    public class RepositoryItemColorEdit : DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit
    {
        /// <summary>Designer setting: where the colour box is drawn.</summary>
        public HorzAlignment ColorAlignment { get; set; }
    }
}
