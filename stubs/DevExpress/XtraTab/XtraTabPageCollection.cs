// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>All pages of an XtraTabControl, shown or hidden.</summary>
    public class XtraTabPageCollection : OwnedCollection<XtraTabPage>
    {
        internal XtraTabPageCollection(XtraTabControl owner) : base(p => p.Owner = owner, owner.SyncPages)
        {
        }
    }
}
