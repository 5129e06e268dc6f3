using System.Linq;
using System.Net.NetworkInformation;

namespace ProductActivationWizard
{
    public static class MACInfo
    {
        /// <summary>The physical addresses of the network adapters other than loopback; empty when there are none.</summary>
        public static string[] GetMacInfo()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(adapter => adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(adapter => adapter.GetPhysicalAddress().ToString())
                .Where(address => address.Length > 0)
                .ToArray();
        }
    }
}
