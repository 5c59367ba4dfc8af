// Stand-in for the DevExpress WinForms suite: namespaces the drawings module imports and takes nothing from.
namespace DevExpress.Data { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal static class NamespaceMarker { } }
