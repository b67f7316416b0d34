using System.Drawing;
using System.Resources;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The module tab icons cDockWindowManager sets on the MDI tabs (inactive, and one colour per
    /// module banner: grape, green, blue, yellow, red), read from TabIconResource.resx. The images
    /// there are blank placeholders (the originals are not in the repository).
    /// </summary>
    internal static class TabIconResource
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager("LORLANIX.WinRecs.TabIconResource", typeof(TabIconResource).Assembly);
                return resourceManager;
            }
        }

        internal static Bitmap inactive { get { return (Bitmap)ResourceManager.GetObject("inactive"); } }
        internal static Bitmap grape { get { return (Bitmap)ResourceManager.GetObject("grape"); } }
        internal static Bitmap green { get { return (Bitmap)ResourceManager.GetObject("green"); } }
        internal static Bitmap blue { get { return (Bitmap)ResourceManager.GetObject("blue"); } }
        internal static Bitmap yellow { get { return (Bitmap)ResourceManager.GetObject("yellow"); } }
        internal static Bitmap red { get { return (Bitmap)ResourceManager.GetObject("red"); } }
    }
}
