using System;
using System.Windows.Forms;
using Define.ModbusMaster;
using Define.ProductInfo;
using Define.Utilities;

namespace WorkBench.DataClasses
{
    [Serializable()]
    public class TotDataClass : BaseChannelDataClass
    {
        public short cutoff;
        public ushort inputSource;

        public int decimalPlaces;

        public bool rolloverEnabled;
        

        #region index shortcuts

        // USED TO STORE INDEX OF INF OF EACH IM CHANNEL APPLIED
        // as im list items doesn't know what tot index influcences it
        public int inputOf = -1;

        // USED TO STORE THE INDEX OF THE THE TIME (NOT THE ACTUAL TIME)
        public int afterTimeIndex = -1;

        // USED TO STORE DI INDEX OF EOF EACH TOT CHANNEL APPLIED
        // as di list items doesn't know what tot index influcences it
        public int equalsOutputOf = -1;

        // USED TO STORE INDEX OF IM CHANNEL USED TO APPLY FLOW RATE SCALING
        public int flowRateScaleIndex = -1;

        #endregion
        

        public TotDataClass()
        {
            // The parent is the altered device, not the connected one.
            this.parentDevice = Statix.deviceAlt;
        }


        public TotDataClass(int chNum, Device parentDevice)
            : base(chNum.ToString(), Tab.TOT, false, parentDevice)
        {
            PopulateAllProperties_BaseChannel();
        }


        /// <summary>
        /// Chains to the channel constructor first so the base properties exist before
        /// CopyConfigData fills them.
        /// </summary>
        public TotDataClass(TotDataClass cloneSource, Device parentDevice) : this(cloneSource.channelAsInt, parentDevice)
        {
            CopyConfigData(cloneSource.allProperties);
            hasBeenRead = cloneSource.hasBeenRead;

            cutoff = cloneSource.cutoff;
            inputSource = cloneSource.inputSource;
            decimalPlaces = cloneSource.decimalPlaces;
            rolloverEnabled = cloneSource.rolloverEnabled;
            inputOf = cloneSource.inputOf;
            afterTimeIndex = cloneSource.afterTimeIndex;
            equalsOutputOf = cloneSource.equalsOutputOf;
            flowRateScaleIndex = cloneSource.flowRateScaleIndex;
        }


        public override void PopulateAllProperties_BaseChannel()
        {
            PopulateAllProperties_Base(); // populates properties common to most (not all) channels of config device
        }


        /// <summary>
        /// Simulate data received from device (useful for testing/software development)
        /// </summary>
        public override void AssignSimulationValues_BaseChannel()
        {
            hasBeenRead = true;

            name.value = "Tot_" + channel;
            engUnits.value = "";

            cutoff = 0;
            inputSource = 0;
            decimalPlaces = 0;

            rolloverEnabled = false;

            // 65535 is used here, where a fresh instance uses -1 for these indices.
            inputOf = 65535;
            afterTimeIndex = 0;
            equalsOutputOf = 0;
            flowRateScaleIndex = 65535;
        }



        /// <summary>
        /// Read a Zen16 Total data
        /// </summary>
        /// <returns>Indication of success</returns>
        /// <see cref="WorkBench.Docs.ZEN_modbus registers.xlsx">ZEN Modbus Registers (Total Conf)</see>
        public bool ReadTotConfig_Zen16()
        {
            //////// READ NAME AND UNITS
            if (!name.ReadValue()) { return false; }
            // Name and units are read before the numeric registers. A failure returns false with
            // only these two updated.
            if (!engUnits.ReadValue()) { return false; }
            
            int configIndexInput = 4326 + channelAsInt;
            int confIndexInputOf = 4255 + channelAsInt;
            int configIndexAfter = 8471 + channelAsInt;
            int configIndexCutoff = 4606 + channelAsInt;
            int configIndexDP = 8335 + channelAsInt;
            int configIndexFRatescale = 4616 + channelAsInt;
            int configIndexFratetimeratio = 7208 + channelAsInt;
            
            ushort[] configInput = null;
            ushort[] configInputOf = null;
            ushort[] configAfter = null;
            ushort[] configCutoff = null;
            ushort[] configDP = null;
            ushort[] configFRateScale = null;
            ushort[] configFRateTimeRatio = null;


            if (!TcpRtuWrap.ReadRegisterBlock(ref configInput, configIndexInput, 1)) { return false; }
            if (!TcpRtuWrap.ReadRegisterBlock(ref configInputOf, confIndexInputOf, 1)) { return false; }
            if (!TcpRtuWrap.ReadRegisterBlock(ref configAfter, configIndexAfter, 1)) { return false; }
            if (!TcpRtuWrap.ReadRegisterBlock(ref configCutoff, configIndexCutoff, 1)) { return false; }
            if (!TcpRtuWrap.ReadRegisterBlock(ref configDP, configIndexDP, 1)) { return false; }
            if (!TcpRtuWrap.ReadRegisterBlock(ref configFRateScale, configIndexFRatescale, 1)) { return false; }
            if (!TcpRtuWrap.ReadRegisterBlock(ref configFRateTimeRatio, configIndexFratetimeratio, 1)) { return false; }

            inputSource = configInput[0];
            inputOf = configInputOf[0];
            flowRateScaleIndex = configFRateTimeRatio[0];


            // The low nibble selects the time base. Codes 0, 2, 4, 6 and 7 map to indices 0 to 4.
            // For example, 0x16 gives 6 and index 3. Any other code keeps the previous
            // afterTimeIndex.
            int ratio = configAfter[0] & 0xF;
            switch (ratio)
            {
                case 0: afterTimeIndex = 0; break;
                case 2: afterTimeIndex = 1; break;
                case 4: afterTimeIndex = 2; break;
                case 6: afterTimeIndex = 3; break;
                case 7: afterTimeIndex = 4; break;
            }

            // Bit 4 clear means rollover is enabled. For example, 0x16 has it set, so rollover is
            // off.
            rolloverEnabled = ((ushort)(configAfter[0] & 0x10) == 0x10) ? false : true;


            {
                // Only the low byte is decoded, and this relies on little-endian byte order. The
                // third demultiplexed digit is the decimal places. Convert throws if a character
                // is not a digit.
                string bin = Helper.EncodeOctalString(BitConverter.GetBytes(configDP[0])[0]);

                int[] ret = new int[3] {    // demultiplex dp register
                                            Convert.ToInt32(bin[1].ToString()), 
                                            Convert.ToInt32(bin[2].ToString()),
                                            Convert.ToInt32(bin[3].ToString()) 
                                       };


                decimalPlaces = ret[2];
            }

            // Reinterprets the raw register as signed. For example, 0xFFFF gives -1.
            cutoff = MyConvert.U16_to_S16(configCutoff[0]);

            this.hasBeenRead = true;

            return true;
        }



        /// <summary>
        /// Read single register from device for a single decimal place - used when querying based on IM tab select
        /// </summary>
        /// <param name="dp">Decimal place reference</param>
        /// <returns>Bool indication of success</returns>
        public static bool ReadTotDP(int totNum, ref int dp)
        {
            // Read totaliser format register
            int configIndexDP = 8335 + totNum;
            ushort[] tempResult = null;

            if (!TcpRtuWrap.ReadRegisterBlock(ref tempResult, configIndexDP, 1)) { return false; }

            string bin = Helper.EncodeOctalString(BitConverter.GetBytes(tempResult[0])[0]);
            int[] ret = new int[3] {    // demultiplex dp register
                                            Convert.ToInt32(bin[1].ToString()), 
                                            Convert.ToInt32(bin[2].ToString()),
                                            Convert.ToInt32(bin[3].ToString()) 
                                   };


            dp = ret[2];

            return true;
        }
    }
}
