/*
 * Manages the program's users and their links to departments and devices in the tables Users,
 * UserDepartments and UserDevices. SaveUser writes the user row, then replaces every link through
 * DeleteUserLinks and fresh inserts. DeleteUser removes the links before the user. ReadUsers
 * leaves the password out, and passwords are written only as salted PBKDF2 hashes from
 * HashPassword.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using Microsoft.ApplicationBlocks.Data;

namespace AccessLogic
{
    /// <summary>The program's users, their permission, and the departments and devices of each.</summary>
    public partial class AccessTrack
    {
        /// <summary>Every user, without the password.</summary>
        public DataTable ReadUsers()
        {
            return this.QueryTable("SELECT Id, Username, Name, Email, Phone, Active, PermissionId, EmployeeId FROM Users ORDER BY Username");
        }

        public DataTable ReadPermissions()
        {
            return this.QueryTable("SELECT Id, Name FROM Permissions ORDER BY Id");
        }

        /// <summary>The Ids of the departments the user may see.</summary>
        public ArrayList ReadUserDepartments(string userId)
        {
            return this.ReadUserIds("SELECT DepartmentId FROM UserDepartments WHERE UserId = @user", userId);
        }

        /// <summary>The Ids of the devices of the user.</summary>
        public ArrayList ReadUserDevices(string userId)
        {
            return this.ReadUserIds("SELECT DeviceId FROM UserDevices WHERE UserId = @user", userId);
        }

        /// <summary>
        /// Adds the user (id null) or changes it, with its departments and devices; a null password keeps
        /// the stored one. Returns the users added or changed.
        /// </summary>
        public int SaveUser(string id, string username, string name, string email, string phone, string password, bool active,
            object permissionId, object employeeId, ICollection departments, ICollection devices)
        {
            // Only null means a new user; an empty string goes to the UPDATE as an existing id.
            bool add = id == null;
            if (add)
                id = Guid.NewGuid().ToString();
            // A null password binds DBNull. On update, COALESCE turns that into the stored hash;
            // on insert, it leaves Password NULL. The result is the number of rows written: 1, or
            // 0 when an update finds no such id.
            int saved = SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, add
                ? "INSERT INTO Users (Id, Username, Name, Email, Phone, Password, Active, PermissionId, EmployeeId) VALUES (@id, @username, @name, @email, @phone, @password, @active, @permission, @employee)"
                : "UPDATE Users SET Username = @username, Name = @name, Email = @email, Phone = @phone, Password = COALESCE(@password, Password), Active = @active, PermissionId = @permission, EmployeeId = @employee WHERE Id = @id",
                new SqlParameter("@id", id), new SqlParameter("@username", username), new SqlParameter("@name", name),
                new SqlParameter("@email", email), new SqlParameter("@phone", phone),
                new SqlParameter("@password", password == null ? (object)DBNull.Value : HashPassword(password)), new SqlParameter("@active", active),
                new SqlParameter("@permission", permissionId), new SqlParameter("@employee", employeeId ?? DBNull.Value));
            // Links are replaced wholesale, even when the update matched nothing. departments and
            // devices must not be null, since the foreach would throw NullReferenceException. An
            // empty collection leaves the user with no links of that kind.
            this.DeleteUserLinks(id);
            foreach (object department in departments)
                SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, "INSERT INTO UserDepartments (UserId, DepartmentId) VALUES (@user, @department)",
                    new SqlParameter("@user", id), new SqlParameter("@department", department));
            foreach (object device in devices)
                SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, "INSERT INTO UserDevices (UserId, DeviceId) VALUES (@user, @device)",
                    new SqlParameter("@user", id), new SqlParameter("@device", device));
            return saved;
        }

        public void DeleteUser(string id)
        {
            // Links go first, so no link row is left naming a removed user.
            this.DeleteUserLinks(id);
            SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, "DELETE FROM Users WHERE Id = @user", new SqlParameter("@user", id));
        }

        private void DeleteUserLinks(string id)
        {
            SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, "DELETE FROM UserDepartments WHERE UserId = @user", new SqlParameter("@user", id));
            SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, "DELETE FROM UserDevices WHERE UserId = @user", new SqlParameter("@user", id));
        }

        private ArrayList ReadUserIds(string sql, string userId)
        {
            ArrayList ids = new ArrayList();
            // Takes the first column of each row as stored; no rows give an empty list.
            foreach (DataRow row in this.QueryTable(sql, new SqlParameter("@user", userId)).Rows)
                ids.Add(row[0]);
            return ids;
        }

        /// <summary>A random salt and the PBKDF2 hash of the password with it, in base 64, as salt:hash.</summary>
        private static string HashPassword(string password)
        {
            // Uses a 16-byte random salt and 10000 iterations with this constructor's default
            // HMAC-SHA1. The salt and the 32-byte hash encode to 24 and 44 base-64 characters, so
            // the result is always 69 characters long.
            using (Rfc2898DeriveBytes hash = new Rfc2898DeriveBytes(password, 16, 10000))
                return Convert.ToBase64String(hash.Salt) + ":" + Convert.ToBase64String(hash.GetBytes(32));
        }
    }
}
