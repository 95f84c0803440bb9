// The art is blank placeholders: the original images are not in the repository.
using System.Drawing;

namespace CS.Properties
{
    internal static class Resources
    {
        internal static Bitmap Headwall_Photo_02 { get { return new Bitmap(64, 64); } }
        internal static Bitmap HeadWall_Straight_Top { get { return new Bitmap(64, 64); } }
        internal static Bitmap HeadWall_L_Top { get { return new Bitmap(64, 64); } }
        internal static Bitmap HeadWall_U_Top { get { return new Bitmap(64, 64); } }
        internal static Bitmap HeadWall_Double_Section { get { return new Bitmap(64, 64); } }
        internal static Bitmap BrowserIcon { get { return new Bitmap(64, 64); } }
    }
}
