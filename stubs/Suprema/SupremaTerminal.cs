// Stand-in for the Suprema terminal, a device on the network that can't be had here. Each terminal,
// known by its device id, keeps the network settings it was last sent while the program runs and
// reports them back; until configured it reports DHCP and the address it was reached at.
using System;
using System.Collections.Generic;

namespace Suprema
{
    /// <summary>The network settings a terminal is sent and reports.</summary>
    public class SupremaNetworkConfig
    {
        public bool DHCP, UseServer, SyncTime;
        public string IPAddress, Gateway, SubnetMask, ServerIP, Port;
    }

    public class SupremaTerminal
    {
        private static readonly Dictionary<string, SupremaNetworkConfig> kept = new Dictionary<string, SupremaNetworkConfig>();

        /// <summary>Connects to the terminal of deviceID at address.</summary>
        public SupremaTerminal(string deviceID, string address)
        {
            this.DeviceID = deviceID;
            if (!kept.ContainsKey(deviceID))
                kept[deviceID] = new SupremaNetworkConfig { DHCP = true, IPAddress = address };
        }

        public string DeviceID { get; private set; }

        /// <summary>A locally administered address made from the id.</summary>
        public string MAC { get { return "02-00-00-00-" + Convert.ToUInt16(this.DeviceID).ToString("X4").Insert(2, "-"); } }

        public string Firmware { get { return "1.0"; } }

        public SupremaNetworkConfig ReadConfig() { return kept[this.DeviceID]; }

        public void WriteConfig(SupremaNetworkConfig config) { kept[this.DeviceID] = config; }
    }
}
