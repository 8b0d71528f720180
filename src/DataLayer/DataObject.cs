namespace DataLayer
{
    /// <summary>
    /// What the data objects share: the connection string of the program's database, given by the
    /// program's AccessTrack when it is created.
    /// </summary>
    public abstract class DataObject
    {
        public static string ConnectionString { get; set; }
    }
}
