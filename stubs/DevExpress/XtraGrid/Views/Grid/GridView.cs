// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
        public void SetRowCellValue(int row, GridColumn col, object value) { throw new NotImplementedException(); }
        public object GetRowCellValue(int row, GridColumn col) { throw new NotImplementedException(); }
        public void SetFocusedRowCellValue(GridColumn col, object value) { throw new NotImplementedException(); }
        public GridColumn FocusedColumn { get; set; }
        public int SelectedRowsCount { get; set; }
        public int[] GetSelectedRows() { throw new NotImplementedException(); }
        public void ClearSelection() { throw new NotImplementedException(); }
        public void MoveFirst() { throw new NotImplementedException(); }
        public void MoveNext() { throw new NotImplementedException(); }
        public bool IsLastRow { get; set; }
        public void BeginDataUpdate() { throw new NotImplementedException(); }
        public void EndDataUpdate() { throw new NotImplementedException(); }
        public bool PostEditor() { throw new NotImplementedException(); }
        public void CloseEditor() { throw new NotImplementedException(); }
        public bool UpdateCurrentRow() { throw new NotImplementedException(); }
        public void RefreshData() { throw new NotImplementedException(); }
        public int RowCount { get; set; }
        public GridOptionsSelection OptionsSelection { get; set; }
        public GridViewAppearances Appearance { get; set; }
        public GridColumnCollection Columns { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; set; }
        public GridOptionsView OptionsView { get; set; }
        public GridOptionsCustomization OptionsCustomization { get; set; }
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public GridOptionsFilter OptionsFilter { get; set; }
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowCellStyleEventHandler RowCellStyle;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CancelEventHandler ShowingEditor;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event RowCellClickEventHandler RowCellClick;
        public event CustomColumnSortEventHandler CustomColumnSort;
    }
}
