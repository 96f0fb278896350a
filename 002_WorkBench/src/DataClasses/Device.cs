using Define.ProductInfo;

namespace WorkBench.DataClasses
{
    /// <summary>
    /// The device the program works on: the connected meter, or a simulated one of the chosen
    /// model. Statix holds the read copy (device) and the edited copy (deviceAlt).
    /// </summary>
    public class Device
    {
        public DeviceType deviceType = DeviceType.NULL;

        public bool isMerlinSentry
        {
            get { return deviceType == DeviceType.MERLIN || deviceType == DeviceType.SENTRY; }
        }

        /// <summary>
        /// The five transmitter models, the same set as ProductInfo.allTransmittersSupported.
        /// </summary>
        public bool isTransmitter
        {
            get
            {
                return deviceType == DeviceType.JAVELIN
                    || deviceType == DeviceType.XU2
                    || deviceType == DeviceType.XU4
                    || deviceType == DeviceType.HEADMOUNT
                    || deviceType == DeviceType.HEADMOUNT_ISO;
            }
        }

        public Device()
        {
        }

        public Device(DeviceType deviceType)
        {
            this.deviceType = deviceType;
        }
    }
}
