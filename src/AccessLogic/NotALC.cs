using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors.Controls;
using Microsoft.ApplicationBlocks.Data;

namespace AccessLogic
{
    /// <summary>The logic of the panels, one object of each, kept between calls.</summary>
    public static class NotALC
    {
        private static ModelPanelAddCountPeopleManualValues panelAddCountPeopleManualValues;

        public static ModelPanelAddCountPeopleManualValues getPanelAddCountPeopleManualValues()
        {
            return panelAddCountPeopleManualValues ?? (panelAddCountPeopleManualValues = new ModelPanelAddCountPeopleManualValues());
        }
    }

    /// <summary>The entries and exits added by hand to a people counter (a device with independent counters).</summary>
    public class ModelPanelAddCountPeopleManualValues
    {
        private string message = "";

        /// <summary>The fields of the devices shown in the lookup.</summary>
        public static string[] GetGridColHeaders()
        {
            return new[] { "Name" };
        }

        /// <summary>The enabled devices with independent counters of the computer (only idDevice when it isn't 0).</summary>
        public DataTable GetDevicesComputerUsingLookUpIndependentCounters(int idDevice, string computer)
        {
            return SqlHelper.ExecuteDataset(DataLayer.DataObject.ConnectionString, CommandType.Text,
                "SELECT Id, Name FROM Devices WHERE IndependentCounters = 1 AND Enabled = 1 AND Computer = @computer AND (@id = 0 OR Id = @id) ORDER BY Name",
                new SqlParameter("@computer", computer), new SqlParameter("@id", idDevice)).Tables[0];
        }

        /// <summary>Stores the values for each group and employee checked (for the device alone when none is).</summary>
        public void SetValuePeopleCounter(IList groups, IList employees, string deviceId, int entries, int exits)
        {
            List<object[]> targets = new List<object[]>();
            foreach (CheckedListBoxItem group in groups) targets.Add(new[] { group.Value, DBNull.Value });
            foreach (CheckedListBoxItem employee in employees) targets.Add(new[] { DBNull.Value, employee.Value });
            if (targets.Count == 0) targets.Add(new object[] { DBNull.Value, DBNull.Value });
            foreach (object[] target in targets)
                SqlHelper.ExecuteNonQuery(DataLayer.DataObject.ConnectionString, CommandType.Text,
                    "INSERT INTO PeopleCounterValues (DeviceId, GroupId, EmployeeId, Entries, Exits, Date) VALUES (@device, @group, @employee, @entries, @exits, @date)",
                    new SqlParameter("@device", deviceId), new SqlParameter("@group", target[0]), new SqlParameter("@employee", target[1]),
                    new SqlParameter("@entries", entries), new SqlParameter("@exits", exits), new SqlParameter("@date", DateTime.Now));
            this.message = string.Format("Foram registadas {0} entradas e {1} saídas no contador.", entries, exits);
        }

        public string GetMessageObjects()
        {
            return this.message;
        }
    }
}
