using System.Drawing;

namespace Access.Track.Properties
{
    /// <summary>
    /// The program's images. The art is not in the repository: each image is a blank placeholder of its
    /// size.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height);
        }

        internal static Bitmap defaultMen { get { return Blank(128, 128); } }

        internal static Bitmap defaultWomen { get { return Blank(128, 128); } }
    }
}
