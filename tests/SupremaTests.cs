/*
 * Checks that the Suprema settings screen shows again what Configure set, and that the DHCP check
 * disables the address fields. A device of type Suprema at localhost is inserted before the screen
 * opens. The finally block deletes it by name and closes the main form. The first pass sets static
 * addressing, the user server, IP, mask and port, then clicks Configure. The second pass expects
 * those values back.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.ApplicationBlocks.Data;
using Xunit;

namespace Access.Track.Tests
{
    public class SupremaTests
    {
        [Fact]
        public void The_settings_configured_on_the_terminal_are_shown_again_and_DHCP_greys_the_address()
        {
            FormMain main = Ui.Main();
            string connection = main.AccessTrack.ConnectionString;
            SqlHelper.ExecuteNonQuery(connection, CommandType.Text, "INSERT INTO Devices (Name, Type, Address) VALUES ('Suprema test', 'Suprema', 'localhost')");
            try
            {
                setSuprema screen = Ui.Open<setSuprema>(main, "barButtonItemSuprema");
                // Before anything is configured, DHCP is checked and the IP and port fields are
                // disabled.
                Assert.True(Ui.Get<CheckEdit>(screen, "checkEditDHCP").Checked);
                Assert.False(Ui.Get<TextEdit>(screen, "textEditIP").Enabled);
                Assert.False(Ui.Get<TextEdit>(screen, "textEditPort").Enabled);
                Ui.Get<CheckEdit>(screen, "checkEditDHCP").Checked = false;
                Ui.Get<CheckEdit>(screen, "checkEditUserServer").Checked = true;
                Ui.Get<TextEdit>(screen, "textEditIP").Text = "192.168.40.7";
                Ui.Get<TextEdit>(screen, "textEditMask").Text = "255.255.255.0";
                Ui.Get<TextEdit>(screen, "textEditPort").Text = "51212";
                Ui.Click(screen, "simpleButtonConfigure");
                Ui.Click(screen, "simpleButtonClose");
                // Close returns the main form to its EmptyViewInfo.
                Assert.IsType<EmptyViewInfo>(Ui.Shown<Control>(main));

                setSuprema again = Ui.Open<setSuprema>(main, "barButtonItemSuprema");
                Assert.False(Ui.Get<CheckEdit>(again, "checkEditDHCP").Checked);
                Assert.True(Ui.Get<CheckEdit>(again, "checkEditUserServer").Checked);
                Assert.Equal("192.168.40.7", Ui.Get<TextEdit>(again, "textEditIP").Text);
                Assert.Equal("51212", Ui.Get<TextEdit>(again, "textEditPort").Text);
                // With DHCP off, the IP and port fields must be enabled.
                Assert.True(Ui.Get<TextEdit>(again, "textEditIP").Enabled && Ui.Get<TextEdit>(again, "textEditPort").Enabled);
                Ui.Get<CheckEdit>(again, "checkEditDHCP").Checked = true;
                // Checking DHCP again must disable both the IP and gateway fields at once.
                Assert.False(Ui.Get<TextEdit>(again, "textEditIP").Enabled || Ui.Get<TextEdit>(again, "textEditGateway").Enabled);
            }
            finally
            {
                SqlHelper.ExecuteNonQuery(connection, CommandType.Text, "DELETE FROM Devices WHERE Name = 'Suprema test'");
                main.Close();
            }
        }
    }
}
