// Stand-in for the VectorDraw CAD component: namespaces the drawings module imports and takes nothing from.
namespace VectorDraw.Professional.Actions { internal static class NamespaceMarker { } }
namespace VectorDraw.Professional.Constants { internal static class NamespaceMarker { } }
namespace VectorDraw.Professional.vdInput { internal static class NamespaceMarker { } }
namespace VectorDraw.Professional.ComponentOthers { internal static class NamespaceMarker { } }
