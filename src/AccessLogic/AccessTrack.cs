using System.Globalization;
using System.Resources;
using Access.Track;
using log4net;

namespace AccessLogic
{
    /// <summary>
    /// The logic of the program: one object, created at the start, that the screens share. It holds
    /// the connection to the database, the language strings and the main window.
    /// </summary>
    public partial class AccessTrack
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(AccessTrack));

        public AccessTrack(string connectionString)
        {
            this.ConnectionString = connectionString;
            DataLayer.DataObject.ConnectionString = connectionString;
            this.RM = new ResourceManager("Access.Track.Resources.Language", typeof(AccessTrack).Assembly);
            this.CurrentCulture = new CultureInfo("pt-PT");
        }

        public string ConnectionString { get; set; }

        /// <summary>
        /// The language strings, read in CurrentCulture.
        /// </summary>
        public ResourceManager RM { get; private set; }

        public CultureInfo CurrentCulture { get; set; }

        /// <summary>
        /// The main window, set once the licence has opened it.
        /// </summary>
        public FormMain FormMain { get; set; }

        public void writeDebugLog(string text)
        {
            log.Debug(text);
        }
    }
}
