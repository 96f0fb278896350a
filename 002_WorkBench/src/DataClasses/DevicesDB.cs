using System.Windows.Forms;
using Define;
using ProductInfo = Define.ProductInfo;
using Define.Utilities;
using System.Data.SQLite;
using System.Data.Common;
using System.Drawing;
using Logger;

namespace WorkBench.DataClasses
{
    /// <summary>
    /// device information to be stored in the DevByMac database
    /// </summary>
    public class DBStoredDevInfo
    {
        /// <summary>
        /// All fields are private and have no accessors, so a record can only be filled at
        /// construction.
        /// </summary>
        private string serialNumber;
        private string macAddress;
        private string name;
        /// <summary>
        /// Starts as DeviceType.NULL, but the only constructor always overwrites it with the
        /// caller's value.
        /// </summary>
        private ProductInfo.DeviceType type = ProductInfo.DeviceType.NULL;

        public DBStoredDevInfo(string serialNumber, string macAddress, string name,
            ProductInfo.DeviceType type
        )
        {
            this.serialNumber = serialNumber;
            this.macAddress = macAddress;
            this.name = name;
            this.type = type;
        }
    }

    /// <summary>
	/// Holds SIM card (cell company) information.
	/// </summary>
	public class ModemServiceProvider
    {
        public string title;
        public string apn;			// Access Point Name
        public string domain;
        public string smtpServer;
        /// <summary>
        /// The port is kept as a string, so nothing checks that it is numeric or in range.
        /// </summary>
        public string smtpPort;
        public string maintAPN;

        public ModemServiceProvider(string title, string apn, string domain,
            string smtpServer, string smtpPort, string maintAPN)
        {
            this.title = title;
            this.apn = apn;
            this.domain = domain;
            this.smtpServer = smtpServer;
            this.smtpPort = smtpPort;
            this.maintAPN = maintAPN;
        }
    }

    /// <summary>
    /// stores the parsed information from a product code
    /// </summary>
    class ProductCode
    {
        /// <summary>
        /// Fields are private with no accessors, so a decoded code can only be set through the
        /// constructor.
        /// </summary>
        private ProductInfo.DeviceType deviceType;
        private ProductInfo.PowerSupplyType powerSupply;
        private int numChannels;
        public ProductCode(ProductInfo.DeviceType deviceType,
            ProductInfo.PowerSupplyType powerSupply, int numChannels)
        {
            this.deviceType = deviceType;
            this.powerSupply = powerSupply;
            this.numChannels = numChannels;
        }
    }
    public class RegInfo
    {
        public RegInfo() { }
        /// <summary>
        /// Copy constructor: takes every field from regInfo, so a null argument throws
        /// NullReferenceException. Strings are shared references, which is harmless because strings
        /// are immutable.
        /// </summary>
        public RegInfo(RegInfo regInfo)
        {
            this.name = regInfo.name;
            this.regType = regInfo.regType;
            this.regAddress = regInfo.regAddress;
            this.description = regInfo.description;
            this.value = regInfo.value;
        }
        public string name = "";
        public RegType regType = RegType.NULL;
        public int regAddress;
        public string description = "";
        /// <summary>
        /// Unlike name and description, value starts as null rather than empty, so readers must
        /// check for null before using it.
        /// </summary>
        public string value = null;

    }
    public class ChannelProperties
    {
        public Helpers.CHANNEL_TYPE chanType = Helpers.CHANNEL_TYPE.NULL;
        public string channel = "";
        public ChannelProperties(Helpers.CHANNEL_TYPE chanType, string channel)
        {
            this.chanType = chanType;
            this.channel = channel;
        }
    }

    /// <summary>
    /// store information about a datasource
    /// </summary>
    public class DataSource
    {
        public int dataSourceID;
        public string dataSourceName;
        public bool isOnlineSource;
        /// <summary>
        /// onlineDevSerial is stored whatever isOnlineSource is, so the constructor does not
        /// enforce any link between the two.
        /// </summary>
        public string onlineDevSerial;
        /// <summary>
        /// sampleCount is not set by the constructor, so it starts at 0 until a caller assigns it.
        /// </summary>
        public int sampleCount;
        public DataSource(int dataSourceID, string dataSourceName, bool isOnlineSource, string onlineDevSerial)
        {
            this.dataSourceID = dataSourceID;
            this.dataSourceName = dataSourceName;
            this.isOnlineSource = isOnlineSource;
            this.onlineDevSerial = onlineDevSerial;
        }
    }
}
