using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace DataLayer
{
    /// <summary>
    /// An article (ticket) of table ClientArticles. Each request returns the rows it read or changed;
    /// Response and ResponseValuesDataSet give what it read.
    /// </summary>
    public class Article : DataObject
    {
        private const string Select = "SELECT ArtId, ArtName, ArtNumber, ArtPrice, ArtType, ArtEntryNumber, Imagem FROM ClientArticles";
        private readonly bool write;
        private string id, name, number, type;
        private decimal price;
        private int entryNumber;
        private byte[] photo;
        private DataSet read;

        /// <param name="write">true for an article to store or delete: Request stores it as a new one;
        /// false to read: Request reads every article.</param>
        public Article(bool write) { this.write = write; }

        public void SetId(string id) { this.id = id; }
        public void SetName(string name) { this.name = name; }
        public void SetNumber(string number) { this.number = number; }
        public void SetPrice(decimal price) { this.price = price; }
        public void SetArticleType(string type) { this.type = type; }
        public void SetEntryNumber(int entryNumber) { this.entryNumber = entryNumber; }
        /// <summary>The picture's bytes, null for none.</summary>
        public void SetPhoto(byte[] photo) { this.photo = photo; }

        public int Request(out string receivedData)
        {
            if (this.write)
                return this.Change(out receivedData, "INSERT INTO ClientArticles (ArtId, ArtName, ArtNumber, ArtPrice, ArtType, ArtEntryNumber, Imagem) VALUES (@id, @name, @number, @price, @type, @entry, @photo)", Guid.NewGuid().ToString());
            receivedData = null;
            this.read = SqlHelper.ExecuteDataset(ConnectionString, CommandType.Text, Select + " ORDER BY ArtName");
            return this.Response().Rows.Count;
        }

        public int EditRequest(out string receivedData)
        {
            return this.Change(out receivedData, "UPDATE ClientArticles SET ArtName = @name, ArtNumber = @number, ArtPrice = @price, ArtType = @type, ArtEntryNumber = @entry, Imagem = @photo WHERE ArtId = @id", this.id);
        }

        public int RequestDelete(out string receivedData)
        {
            return this.Change(out receivedData, "DELETE FROM ClientArticles WHERE ArtId = @id", this.id);
        }

        /// <summary>Reads the article of the id set into table ClientArticles; returns 1 once read, found or not.</summary>
        public int RequestValuesFromID(ref string receivedData)
        {
            this.read = SqlHelper.ExecuteDataset(ConnectionString, CommandType.Text, Select + " WHERE ArtId = @id", new SqlParameter("@id", this.id));
            this.read.Tables[0].TableName = "ClientArticles";
            return 1;
        }

        public DataTable Response() { return this.read.Tables[0]; }

        public DataSet ResponseValuesDataSet() { return this.read; }

        private int Change(out string receivedData, string sql, string id)
        {
            receivedData = null;
            return SqlHelper.ExecuteNonQuery(ConnectionString, CommandType.Text, sql, new SqlParameter("@id", id), new SqlParameter("@name", this.name),
                new SqlParameter("@number", this.number), new SqlParameter("@price", this.price), new SqlParameter("@type", this.type), new SqlParameter("@entry", this.entryNumber),
                new SqlParameter("@photo", (object)this.photo ?? DBNull.Value));
        }
    }
}
