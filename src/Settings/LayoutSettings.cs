using System.Configuration;
using System.IO;

namespace Access.Track.Settings
{
    /// <summary>
    /// Where the report designer keeps the layout of its panels.
    /// </summary>
    internal sealed class LayoutSettings : ApplicationSettingsBase
    {
        private static readonly LayoutSettings defaultInstance = (LayoutSettings)Synchronized(new LayoutSettings());

        public static LayoutSettings Default { get { return defaultInstance; } }

        [UserScopedSetting]
        [DefaultSettingValue("DesignLayout.xml")]
        public string DesignLayoutFile { get { return (string)this["DesignLayoutFile"]; } set { this["DesignLayoutFile"] = value; } }

        /// <summary>
        /// The full path of a setting's file, a relative one taken from the current directory.
        /// </summary>
        public static string ResolvePath(string path)
        {
            return Path.GetFullPath(path);
        }
    }
}
