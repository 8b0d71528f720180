using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace DataLayer
{
    /// <summary>
    /// The enabled devices of table Devices: the ticket types each accepts (SPEAccessor, comma-separated)
    /// and the printers of its four ticket buttons. Requests return the rows read or changed.
    /// </summary>
    public class AllowedDevice : DataObject
    {
        private object id;
        private readonly string[] printers = new string[4];
        private DataTable read;

        /// <param name="write">true where a device is changed (Edit), false where read; the requests don't depend on it.</param>
        public AllowedDevice(bool write) { }

        public void SetId(object id) { this.id = id; }
        public void SetPrinterNameButton1(string name) { this.printers[0] = name; }
        public void SetPrinterNameButton2(string name) { this.printers[1] = name; }
        public void SetPrinterNameButton3(string name) { this.printers[2] = name; }
        public void SetPrinterNameButton4(string name) { this.printers[3] = name; }

        public int Request(ref string receivedData)
        {
            return this.Read("SELECT Id, Name FROM Devices WHERE Enabled = 1 ORDER BY Name");
        }

        public int RequestDistinctDeviceTicket(ref string receivedData)
        {
            return this.Read("SELECT DISTINCT SPEAccessor FROM Devices WHERE Enabled = 1");
        }

        public DataTable Response() { return this.read; }

        public int Edit(out string receivedData)
        {
            receivedData = null;
            return SqlHelper.ExecuteNonQuery(ConnectionString, CommandType.Text,
                "UPDATE Devices SET PrinterNameButton1 = @p1, PrinterNameButton2 = @p2, PrinterNameButton3 = @p3, PrinterNameButton4 = @p4 WHERE Id = @id",
                new SqlParameter("@p1", this.printers[0]), new SqlParameter("@p2", this.printers[1]), new SqlParameter("@p3", this.printers[2]),
                new SqlParameter("@p4", this.printers[3]), new SqlParameter("@id", this.id));
        }

        private int Read(string sql)
        {
            this.read = SqlHelper.ExecuteDataset(ConnectionString, CommandType.Text, sql).Tables[0];
            return this.read.Rows.Count;
        }
    }
}
