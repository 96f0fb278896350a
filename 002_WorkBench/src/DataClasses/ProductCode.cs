/*
 * Records a device type, a power supply type and a channel count, all private and set only through
 * the single constructor, in a class visible only inside its assembly.
 */
namespace WorkBench.DataClasses
{
    class ProductCode
    {
        private Define.ProductInfo.DeviceType deviceType;
        private Define.ProductInfo.PowerSupplyType powerSupply;
        /// <summary>
        /// Stored exactly as passed in, with no check on its range.
        /// </summary>
        private int numChannels;

        // constructor for loop devices
        public ProductCode(Define.ProductInfo.DeviceType deviceType, 
            Define.ProductInfo.PowerSupplyType powerSupply,
            int numChannels)
        {
            this.deviceType = deviceType;
            this.powerSupply = powerSupply;
            this.numChannels = numChannels;

        }


    }
}
