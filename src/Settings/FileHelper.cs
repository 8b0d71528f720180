using System.IO;

namespace Access.Track.Settings
{
    /// <summary>
    /// File checks of the settings, through one shared instance.
    /// </summary>
    internal sealed class FileHelper
    {
        private static readonly FileHelper instance = new FileHelper();

        private FileHelper()
        {
        }

        public static FileHelper Instance { get { return instance; } }

        public bool Exists(string path)
        {
            return File.Exists(path);
        }
    }
}
