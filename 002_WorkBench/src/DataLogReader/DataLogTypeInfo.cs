namespace WorkBench.DataLogReader
{
    /// <summary>
    /// This class is a helper class to get a better overview about what is in the datalogger, what channels seems to be active
    /// make them known before we are building the real graphs and values.
    /// Just a better handling.
    /// </summary>
    public class DataLogTypeInfo
    {
        /// <summary>
        /// Describes one channel found in the log, so channels can be listed before graphs and
        /// values are built.
        /// </summary>
        public DataLogType dataLogType;
        public int channelNumber;
        public string displayFormat;
        /// <summary>
        /// Register width, expected to be 16 or 32 bits.
        /// </summary>
        public RegType regType;//16,32
        public DataLogTypeInfo() 
        { 
        }

        /// <summary>
        /// Leaves displayFormat null and regType at its default value.
        /// </summary>
        public DataLogTypeInfo(DataLogType dataLogType, int channelNumber)
        {
            this.dataLogType = dataLogType;
            this.channelNumber = channelNumber;
        }

        public DataLogTypeInfo(DataLogType dataLogType, int channelNumber, string displayFormat, RegType regType)
        {
            this.dataLogType = dataLogType;
            this.channelNumber = channelNumber;
            this.displayFormat = displayFormat;
            this.regType = regType;
        }
    }
}
