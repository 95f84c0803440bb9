// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.Colors): colours by index. Not the real API.
namespace Autodesk.AutoCAD.Colors
{
    public enum ColorMethod { ByLayer = 192, ByBlock = 193, ByColor = 194, ByAci = 195, Foreground = 197, None = 200 }

    public sealed class Color
    {
        private Color(ColorMethod method, short index) { ColorMethod = method; ColorIndex = index; }
        public ColorMethod ColorMethod { get; }
        public short ColorIndex { get; }
        public bool IsByLayer => ColorIndex == 256;
        public static Color FromColorIndex(ColorMethod method, short index) => new Color(method, method == ColorMethod.ByLayer ? (short)256 : method == ColorMethod.ByBlock ? (short)0 : index);
        /// <summary>
        /// ByBlock shows as 0 here, whereas AutoCAD's display name is BYBLOCK.
        /// </summary>
        public string ColorNameForDisplay => IsByLayer ? "BYLAYER" : ColorIndex.ToString();
        public override string ToString() => ColorNameForDisplay;
    }
}
