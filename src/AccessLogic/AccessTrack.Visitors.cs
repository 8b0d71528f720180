using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace AccessLogic
{
    /// <summary>
    /// Visitors, their locations, balances and movements. A visitor buys Entries on RequisitionDate, valid
    /// until ExpiringDate; each entry movement in that time uses one.
    /// </summary>
    public partial class AccessTrack
    {
        /// <summary>The MovementType of an entry (MovementTypes).</summary>
        public const int EntryMovementType = 1;

        public DataTable ReadLocations()
        {
            return this.QueryTable("SELECT Id, ParentId, Name FROM Locations ORDER BY Name");
        }

        public DataTable ReadVisitors()
        {
            return this.QueryTable("SELECT Id, Number, Name, Company, CardNumber, LocationId, Master, Observations, Document, BirthDate, Profession, Address, TaxNumber, Cellphone, Email FROM Visitors WHERE Enabled = 1 ORDER BY Name");
        }

        /// <summary>The visitor's row shown in the balance, with Balance: Entries less the entry movements from RequisitionDate to ExpiringDate.</summary>
        public DataTable ReadVisitorBalance(int visitorId)
        {
            return this.QueryTable("SELECT v.CardNumber, v.Number, v.Name, v.Company, v.RequisitionDate, v.Entries - (SELECT COUNT(*) FROM VisitorMovements m WHERE m.VisitorId = v.Id AND m.MovementType = @type"
                + " AND (v.RequisitionDate IS NULL OR m.MovementDate >= v.RequisitionDate) AND (v.ExpiringDate IS NULL OR m.MovementDate <= v.ExpiringDate)) AS Balance, v.ExpiringDate FROM Visitors v WHERE v.Id = @id",
                new SqlParameter("@type", EntryMovementType), new SqlParameter("@id", visitorId));
        }

        public DataTable ReadMovementTypes()
        {
            return this.QueryTable("SELECT Id, Name FROM MovementTypes ORDER BY Id");
        }

        public DataTable ReadDevices()
        {
            return this.QueryTable("SELECT Id, Name FROM Devices WHERE Enabled = 1 ORDER BY Name");
        }

        public void InsertVisitorMovement(int visitorId, int deviceId, DateTime date, int type, string info)
        {
            SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text,
                "INSERT INTO VisitorMovements (Id, VisitorId, DeviceId, MovementDate, MovementType, Info) VALUES (@id, @visitor, @device, @date, @type, @info)",
                new SqlParameter("@id", Guid.NewGuid().ToString()), new SqlParameter("@visitor", visitorId), new SqlParameter("@device", deviceId),
                new SqlParameter("@date", date), new SqlParameter("@type", type), new SqlParameter("@info", info ?? ""));
        }
    }
}
