/*
 * Stores a device's serial number, MAC address, name and DeviceType, all set once by the only
 * constructor and kept private, with no members that read them back.
 */
namespace WorkBench.DataClasses
{
    public class DBStoredDevInfo
    {
        private string serialNumber;
        private string macAddress;
        private string name;
        private Define.ProductInfo.DeviceType type = Define.ProductInfo.DeviceType.NULL;

        public DBStoredDevInfo(string serialNumber, string macAddress, string name, Define.ProductInfo.DeviceType type)
        {
            this.serialNumber = serialNumber;
            this.macAddress = macAddress;
            this.name = name;
            this.type = type;

        }
    }
}
