// Stand-in for the AutoCAD .NET API: namespaces that the parts import but take nothing from; one type of
// each stands here so that the imports resolve. Not the real API.
namespace Autodesk.AutoCAD.GraphicsInterface { public abstract class Drawable { } }
namespace Autodesk.AutoCAD.Windows { public class PaletteSet { } }
namespace Autodesk.AutoCAD.DatabaseServices.Filters { public class SpatialFilter { } }
