/*
 * Holds the address, MAC, serial number, name and type of one device found on the network. The
 * field defaults are always overwritten by the sole constructor.
 */
using Define.Utilities;
using System.Net.Sockets;
using Define;
using ProductInfo = Define.ProductInfo;
using Define.UICommon;
using System.Net.NetworkInformation;

namespace WorkBench.Net
{
    public class DiscoveredDeviceDetails
    {
        public string ip = "", mac = "", serialNumber = "", name = "";
        public ProductInfo.DeviceType deviceType = ProductInfo.DeviceType.NULL;
        public DiscoveredDeviceDetails(string ip, string mac, string serialNumber, string name, ProductInfo.DeviceType deviceType)
        {
            this.ip = ip;
            this.mac = mac;
            this.serialNumber = serialNumber;
            this.name = name;
            this.deviceType = deviceType;
        }
    }
}
