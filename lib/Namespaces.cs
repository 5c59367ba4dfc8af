// Namespaces of the program that the drawings module imports and takes nothing from.
namespace Extensions { internal static class NamespaceMarker { } }
namespace Activatar { internal static class NamespaceMarker { } }
namespace ILStandardLIB.License { internal static class NamespaceMarker { } }
namespace ILVSLib.vdrawpro { internal static class NamespaceMarker { } }
namespace ILVSLib.reporting { internal static class NamespaceMarker { } }
namespace ILVSLib.XmlSerializer { internal static class NamespaceMarker { } }
namespace bririzoLib.license { internal static class NamespaceMarker { } }
namespace bririzoLib.Domain { internal static class NamespaceMarker { } }
