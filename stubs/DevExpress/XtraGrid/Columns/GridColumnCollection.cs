// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>The columns of a grid view.</summary>
    public class GridColumnCollection : OwnedCollection<GridColumn>
    {
        internal GridColumnCollection(GridView view) : base(c => c.m_View = view, view.OnColumnsChanged)
        {
        }
    }
}
