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
            // Each property read builds a new bitmap, so two reads never give the same object, and
            // the caller owns, and should dispose, what it gets.
            return new Bitmap(width, height);
        }

        /// <summary>
        /// Sizes follow the names where they carry one (16x16); the unnamed ones here and below are
        /// 128 by 128.
        /// </summary>
        internal static Bitmap defaultMen { get { return Blank(128, 128); } }

        internal static Bitmap defaultWomen { get { return Blank(128, 128); } }
        internal static Bitmap folder1_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap welcome_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap users_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap report_task_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap database_online1_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap clock_start_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap cloud_into1_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap cloud_into2_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap cloud_into3_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap clock_chart_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap ico_library_16x161 { get { return Blank(16, 16); } }
        internal static Bitmap cloud_into5_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap shadow2 { get { return Blank(128, 128); } }
    }
}
