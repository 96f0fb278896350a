using System;
using Define.ModbusMaster;
using Define.Utilities;
using WorkBench.RegMaps;

namespace WorkBench.DataClasses
{
    /// <summary>
    /// One input channel (input module) of a device.
    /// </summary>
    [Serializable()]
    public class IMDataClass : BaseChannelDataClass
    {
        public SensorType sensorType = SensorType.NULL;
        public SensorRange sensorRange = SensorRange.NULL;
        public AOMode outputMode = AOMode.NONE;
        public ScaleOffsetType scaleOffsetType = ScaleOffsetType.NULL;
        public SensorFail sensorFail = SensorFail.LOW;

        public int decimalPlaces;
        public float scalar = 1;
        public int offset;
        public int output_zeroIn;
        public int output_fullIn;
        public int output_zeroOut;
        public int output_fullOut;

        public int filterTime;
        public int mainsV;
        public short sensorError;
        public short limitOutMin;
        public short limitOutMax;
        public short offsetTrim;
        public int stationID = 1;

        public bool tempScaleIsCelcius = true;
        public bool linTableActive;
        public bool enableRounding_Merlin;

        public IMDataClass()
        {
            this.parentDevice = Statix.deviceAlt;
        }

        public IMDataClass(int channel, Device parentDevice)
            : base(channel.ToString(), Tab.INPUTS, false, parentDevice)
        {
            PopulateAllProperties_BaseChannel();
        }

        public IMDataClass(IMDataClass cloneSource, Device parentDevice) : this(cloneSource.channelAsInt, parentDevice)
        {
            CopyConfigData(cloneSource.allProperties);
            hasBeenRead = cloneSource.hasBeenRead;

            sensorType = cloneSource.sensorType;
            sensorRange = cloneSource.sensorRange;
            outputMode = cloneSource.outputMode;
            scaleOffsetType = cloneSource.scaleOffsetType;
            sensorFail = cloneSource.sensorFail;
            decimalPlaces = cloneSource.decimalPlaces;
            scalar = cloneSource.scalar;
            offset = cloneSource.offset;
            output_zeroIn = cloneSource.output_zeroIn;
            output_fullIn = cloneSource.output_fullIn;
            output_zeroOut = cloneSource.output_zeroOut;
            output_fullOut = cloneSource.output_fullOut;
            filterTime = cloneSource.filterTime;
            mainsV = cloneSource.mainsV;
            sensorError = cloneSource.sensorError;
            limitOutMin = cloneSource.limitOutMin;
            limitOutMax = cloneSource.limitOutMax;
            offsetTrim = cloneSource.offsetTrim;
            stationID = cloneSource.stationID;
            tempScaleIsCelcius = cloneSource.tempScaleIsCelcius;
            linTableActive = cloneSource.linTableActive;
            enableRounding_Merlin = cloneSource.enableRounding_Merlin;
        }

        public override void AssignSimulationValues_BaseChannel()
        {
            hasBeenRead = true;

            name.value = "Input_" + channel;
            engUnits.value = "mA";
            sensorType = SensorType.mA;
            sensorRange = SensorRange.mA_4to20;
            scaleOffsetType = ScaleOffsetType.FACTORY;
            decimalPlaces = 2;
            limitOutMin = -32768;
            limitOutMax = 32767;
        }

        /// <summary>
        /// Reads the channel's name, units, decimal places and, through the input module window
        /// (module number written to 8223, then 3079-3107), its output clamps, sensor error value
        /// and output offset adjustment (Auxiliary 7). The window is deselected (8223 = 0) after.
        /// </summary>
        public bool ReadInputModule()
        {
            if (!name.ReadValue() || !engUnits.ReadValue())
                return false;
            if (!ReadChannelDP(channelAsInt, ref decimalPlaces))
                return false;

            ushort[] window = null;
            if (!TcpRtuWrap.WriteSingleRegister(RegMap_Zen16.moduleSelect, (ushort)channelAsInt))
                return false;
            bool good = TcpRtuWrap.ReadRegisterBlock(ref window, 3079, 29);
            if (!TcpRtuWrap.WriteSingleRegister(RegMap_Zen16.moduleSelect, 0) || !good)
                return false;

            limitOutMax = MyConvert.U16_to_S16(window[3]);      // 3082 output clamp high
            limitOutMin = MyConvert.U16_to_S16(window[4]);      // 3083 output clamp low
            sensorError = MyConvert.U16_to_S16(window[6]);      // 3085 value shown for sensor error
            offsetTrim = MyConvert.U16_to_S16(window[19]);      // 3098 Auxiliary 7, output offset adjustment

            hasBeenRead = true;
            return true;
        }

        /// <summary>
        /// The input's mode as text, for devices whose inputs are fixed (Nimbus, IoT Bridge):
        /// "mA (4-20mA)"; the type alone where the range has no text.
        /// </summary>
        public string GetNimbusInputFormattedString()
        {
            string type;
            switch (sensorType)
            {
                case SensorType.NTC: type = "NTC Thermistor"; break;
                case SensorType.TC: type = "Thermocouple"; break;
                case SensorType.V: type = "VDC"; break;
                default: type = sensorType.ToString(); break;
            }
            string range = DataClassHelper.GetSensorRangeValText_IM(sensorRange);
            return range == "" ? type : type + " (" + range + ")";
        }

        /// <summary>
        /// The channel's decimal places: the low three bits of its channel format register.
        /// </summary>
        public static bool ReadChannelDP(int ch, ref int dp)
        {
            ushort[] format = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref format, RegMap_Zen16.channelFormat + ch - 1, 1))
                return false;
            dp = format[0] & 0x7;
            return true;
        }
    }
}
