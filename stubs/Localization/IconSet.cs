// Stand-in for the maker's localization library (SDLocalization.IconSet): the named toolbar icons.
// The icon art is not available, so every name gets a blank placeholder.
using System.Drawing;

namespace Localization.SDLocalization
{
    public class IconSet
    {
        // Name of the icon set in use (e.g. "VSDPosGrayScale").
        public string CurrentIconSet { get; set; }

        // A blank, fully transparent 16x16 bitmap for the icon called name.
        public Bitmap getBitmap(string name)
        {
            return new Bitmap(16, 16);
        }
    }
}
