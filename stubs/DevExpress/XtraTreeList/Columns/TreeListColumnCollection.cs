// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>Columns of a TreeList.</summary>
    public class TreeListColumnCollection : OwnedCollection<TreeListColumn>
    {
        internal TreeListColumnCollection(TreeList owner) : base(c => c.Owner = owner, owner.RefreshTexts)
        {
        }
    }
}
