/*
 * Reads and writes employees, departments, groups, card readers and cards with SQL run through
 * SqlHelper against this object's ConnectionString. Row lists come back as the first table of a
 * result set through QueryTable, and the existence checks count matching rows with ExecuteScalar.
 * InsertEmployee writes the employee row first and then, when a card number is given, a Cards row
 * that points to the new employee's id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace AccessLogic
{
    /// <summary>Employees, their departments, groups and cards, and the card readers that read the cards.</summary>
    public partial class AccessTrack
    {
        /// <summary>The Type of a USB card reader in the Devices table.</summary>
        public const string CardReaderType = "USBCardReader";

        /// <summary>Every employee, with the name of the department as Department.</summary>
        public DataTable ReadEmployees()
        {
            // The LEFT JOIN keeps employees with no department or with an unmatched DepartmentId,
            // and their Department is null.
            return this.QueryTable("SELECT e.Id, e.Number, e.Name, e.InternalNumber, e.City, e.DepartmentId, d.Name AS Department, e.GroupId, e.Phone, e.Email, e.Photo, e.Enabled, e.PaymentDate FROM Employees e LEFT JOIN Departments d ON d.Id = e.DepartmentId ORDER BY e.Number");
        }

        public DataTable ReadDepartments()
        {
            return this.QueryTable("SELECT Id, ParentId, Name FROM Departments ORDER BY Name");
        }

        public DataTable ReadGroups()
        {
            return this.QueryTable("SELECT Id, Name FROM Groups ORDER BY Name");
        }

        /// <summary>The enabled USB card readers attached to this computer.</summary>
        public DataTable ReadCardReaders()
        {
            // Only rows whose Computer equals Environment.MachineName come back, so each computer
            // lists just the readers recorded for it.
            return this.QueryTable("SELECT Id, Name, Address FROM Devices WHERE Type = @type AND Enabled = 1 AND Computer = @computer ORDER BY Name",
                new SqlParameter("@type", CardReaderType), new SqlParameter("@computer", Environment.MachineName));
        }

        /// <summary>The employee holding the card (no row for an unknown card), with the card as CardNumber.</summary>
        public DataTable ReadEmployeeByCard(string cardNumber)
        {
            // The INNER JOIN drops a card whose EmployeeId matches no employee, so such a card
            // yields no row, like an unknown card.
            return this.QueryTable("SELECT e.Id, e.Number, e.Name, c.CardNumber, e.PaymentDate, e.Photo FROM Cards c INNER JOIN Employees e ON e.Id = c.EmployeeId WHERE c.CardNumber = @card",
                new SqlParameter("@card", cardNumber));
        }

        public bool EmployeeNumberExists(int number)
        {
            // SQL Server's COUNT(*) is an int, which is why the unboxing cast holds, and any count
            // above zero means the number is taken.
            return (int)SqlHelper.ExecuteScalar(this.ConnectionString, CommandType.Text, "SELECT COUNT(*) FROM Employees WHERE Number = @number", new SqlParameter("@number", number)) > 0;
        }

        public bool CardExists(string cardNumber)
        {
            return (int)SqlHelper.ExecuteScalar(this.ConnectionString, CommandType.Text, "SELECT COUNT(*) FROM Cards WHERE CardNumber = @card", new SqlParameter("@card", cardNumber)) > 0;
        }

        /// <summary>Adds an enabled employee, and its card when one is given; returns the employee's Id.</summary>
        public string InsertEmployee(int number, string name, string internalNumber, object groupId, string cardNumber)
        {
            // The id is made here so that the same value can key the card row and be returned.
            string id = Guid.NewGuid().ToString();
            // A null internalNumber is stored as an empty string and a null groupId as NULL.
            SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text,
                "INSERT INTO Employees (Id, Number, Name, InternalNumber, GroupId, Enabled) VALUES (@id, @number, @name, @internal, @group, 1)",
                new SqlParameter("@id", id), new SqlParameter("@number", number), new SqlParameter("@name", name),
                new SqlParameter("@internal", internalNumber ?? ""), new SqlParameter("@group", groupId ?? DBNull.Value));
            // A null or empty card number adds no card, and the two inserts run as separate
            // commands.
            if (!string.IsNullOrEmpty(cardNumber))
                SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, "INSERT INTO Cards (CardNumber, EmployeeId) VALUES (@card, @id)",
                    new SqlParameter("@card", cardNumber), new SqlParameter("@id", id));
            return id;
        }

        public void SetEmployeeEnabled(string id, bool enabled)
        {
            SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, "UPDATE Employees SET Enabled = @enabled WHERE Id = @id",
                new SqlParameter("@enabled", enabled), new SqlParameter("@id", id));
        }

        /// <summary>
        /// Tables[0] is the first result set, and each query in this class returns exactly one.
        /// </summary>
        private DataTable QueryTable(string sql, params SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(this.ConnectionString, CommandType.Text, sql, parameters).Tables[0];
        }
    }
}
