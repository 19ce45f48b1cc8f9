// Stand-in for the GeneXus .NET runtime (GxClasses): namespaces that the pieces import and call nothing from.
// A using of a namespace that holds no type does not compile, so each holds this one empty type.
namespace GeneXus.XtendedClasses { public static class NamespaceMarker { } }
namespace GeneXus.Http.Client { public static class NamespaceMarker { } }
namespace GeneXus.XML { public static class NamespaceMarker { } }
namespace GeneXus.Search { public static class NamespaceMarker { } }
namespace GeneXus.Storage { public static class NamespaceMarker { } }
namespace GeneXus.Web.Security { public static class NamespaceMarker { } }
