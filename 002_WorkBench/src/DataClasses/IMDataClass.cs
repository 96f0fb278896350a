using System;
using System.Collections.Generic;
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

        // the scaling editor's points (span), flow K-factor or RPM pulses, flow rate units
        public int zeroPt1_In;
        public int zeroPt1_Out;
        public int spanPt2_In;
        public int spanPt2_Out;
        public float flowCountRate_Kfactor_RPM;
        public ushort flowRate_outputUnits;

        /// <summary>The linearisation table: 32 input points, then 32 output points.</summary>
        public List<short> listLinTable = new List<short>();

        /// <summary>A counter reset to resetValue was asked for; the config write sends it.</summary>
        public bool resetPending;
        public int resetValue;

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
            zeroPt1_In = cloneSource.zeroPt1_In;
            zeroPt1_Out = cloneSource.zeroPt1_Out;
            spanPt2_In = cloneSource.spanPt2_In;
            spanPt2_Out = cloneSource.spanPt2_Out;
            flowCountRate_Kfactor_RPM = cloneSource.flowCountRate_Kfactor_RPM;
            flowRate_outputUnits = cloneSource.flowRate_outputUnits;
            listLinTable = new List<short>(cloneSource.listLinTable);
            resetPending = cloneSource.resetPending;
            resetValue = cloneSource.resetValue;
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
            // a table of zeros, which the linearisation editor opens on
            listLinTable = new List<short>(new short[64]);
        }

        /// <summary>
        /// Reads the channel's name, units, decimal places and, through the input module window
        /// (module number written to 8223, then 3079-3107 and the linearisation table at 3327), its
        /// output clamps, sensor error value, output offset adjustment (Auxiliary 7) and table. The
        /// window is deselected (8223 = 0) after. The other settings are read from the input's
        /// block of RegMap_Zen16's own layout (inputSettings).
        /// </summary>
        public bool ReadInputModule()
        {
            if (!name.ReadValue() || !engUnits.ReadValue())
                return false;
            if (!ReadChannelDP(channelAsInt, ref decimalPlaces))
                return false;

            ushort[] window = null, linTable = null, settings = null;
            if (!ReadModuleWindow(channelAsInt, () => TcpRtuWrap.ReadRegisterBlock(ref window, 3079, 29) &&
                                                      TcpRtuWrap.ReadRegisterBlock(ref linTable, linTableRegister, 64)))
                return false;
            if (!TcpRtuWrap.ReadRegisterBlock(ref settings, SettingsRegister(0), RegMap_Zen16.im_settingsRegs))
                return false;

            limitOutMax = MyConvert.U16_to_S16(window[3]);      // 3082 output clamp high
            limitOutMin = MyConvert.U16_to_S16(window[4]);      // 3083 output clamp low
            sensorError = MyConvert.U16_to_S16(window[6]);      // 3085 value shown for sensor error
            offsetTrim = MyConvert.U16_to_S16(window[19]);      // 3098 Auxiliary 7, output offset adjustment
            listLinTable = new List<ushort>(linTable).ConvertAll(MyConvert.U16_to_S16);
            DecodeSettings(settings);

            hasBeenRead = true;
            return true;
        }

        /// <summary>The linearisation table in the input module window (LinTable reads it there).</summary>
        public const int linTableRegister = 3327;

        /// <summary>The register of a value (an im_ offset) in this input's settings block.</summary>
        public int SettingsRegister(int offset)
        {
            return RegMap_Zen16.inputSettings + (channelAsInt - 1) * RegMap_Zen16.inputSettingsRegs + offset;
        }

        /// <summary>
        /// The settings as the registers of the input's settings block (RegMap_Zen16 im_ offsets,
        /// im_settingsRegs of them); DecodeSettings is the inverse.
        /// </summary>
        public ushort[] EncodeSettings()
        {
            ushort[] regs = new ushort[RegMap_Zen16.im_settingsRegs];
            regs[RegMap_Zen16.im_sensorType] = (ushort)sensorType;
            regs[RegMap_Zen16.im_sensorRange] = (ushort)sensorRange;
            regs[RegMap_Zen16.im_filterTime] = (ushort)filterTime;
            regs[RegMap_Zen16.im_mainsV] = (ushort)mainsV;
            regs[RegMap_Zen16.im_scaleOffsetType] = (ushort)scaleOffsetType;
            MyConvert.U32_to_TwoU16s(FloatBits(scalar)).CopyTo(regs, RegMap_Zen16.im_scalar);
            MyConvert.S32_to_TwoU16s(offset).CopyTo(regs, RegMap_Zen16.im_offset);
            MyConvert.S32_to_TwoU16s(zeroPt1_In).CopyTo(regs, RegMap_Zen16.im_zeroPt1_In);
            MyConvert.S32_to_TwoU16s(zeroPt1_Out).CopyTo(regs, RegMap_Zen16.im_zeroPt1_Out);
            MyConvert.S32_to_TwoU16s(spanPt2_In).CopyTo(regs, RegMap_Zen16.im_spanPt2_In);
            MyConvert.S32_to_TwoU16s(spanPt2_Out).CopyTo(regs, RegMap_Zen16.im_spanPt2_Out);
            MyConvert.U32_to_TwoU16s(FloatBits(flowCountRate_Kfactor_RPM)).CopyTo(regs, RegMap_Zen16.im_kFactor);
            regs[RegMap_Zen16.im_flowRateUnits] = flowRate_outputUnits;
            regs[RegMap_Zen16.im_linTableActive] = (ushort)(linTableActive ? 1 : 0);
            regs[RegMap_Zen16.im_tempScaleIsCelcius] = (ushort)(tempScaleIsCelcius ? 1 : 0);
            regs[RegMap_Zen16.im_outputMode] = (ushort)outputMode;
            MyConvert.S32_to_TwoU16s(output_zeroIn).CopyTo(regs, RegMap_Zen16.im_outputZeroIn);
            MyConvert.S32_to_TwoU16s(output_fullIn).CopyTo(regs, RegMap_Zen16.im_outputFullIn);
            MyConvert.S32_to_TwoU16s(output_zeroOut).CopyTo(regs, RegMap_Zen16.im_outputZeroOut);
            MyConvert.S32_to_TwoU16s(output_fullOut).CopyTo(regs, RegMap_Zen16.im_outputFullOut);
            return regs;
        }

        private void DecodeSettings(ushort[] regs)
        {
            sensorType = (SensorType)regs[RegMap_Zen16.im_sensorType];
            sensorRange = (SensorRange)regs[RegMap_Zen16.im_sensorRange];
            filterTime = regs[RegMap_Zen16.im_filterTime];
            mainsV = regs[RegMap_Zen16.im_mainsV];
            scaleOffsetType = (ScaleOffsetType)regs[RegMap_Zen16.im_scaleOffsetType];
            scalar = MyConvert.TwoU16s_to_Float(Pair(regs, RegMap_Zen16.im_scalar));
            offset = MyConvert.TwoU16s_to_S32(Pair(regs, RegMap_Zen16.im_offset));
            zeroPt1_In = MyConvert.TwoU16s_to_S32(Pair(regs, RegMap_Zen16.im_zeroPt1_In));
            zeroPt1_Out = MyConvert.TwoU16s_to_S32(Pair(regs, RegMap_Zen16.im_zeroPt1_Out));
            spanPt2_In = MyConvert.TwoU16s_to_S32(Pair(regs, RegMap_Zen16.im_spanPt2_In));
            spanPt2_Out = MyConvert.TwoU16s_to_S32(Pair(regs, RegMap_Zen16.im_spanPt2_Out));
            flowCountRate_Kfactor_RPM = MyConvert.TwoU16s_to_Float(Pair(regs, RegMap_Zen16.im_kFactor));
            flowRate_outputUnits = regs[RegMap_Zen16.im_flowRateUnits];
            linTableActive = regs[RegMap_Zen16.im_linTableActive] != 0;
            tempScaleIsCelcius = regs[RegMap_Zen16.im_tempScaleIsCelcius] != 0;
            outputMode = (AOMode)regs[RegMap_Zen16.im_outputMode];
            output_zeroIn = MyConvert.TwoU16s_to_S32(Pair(regs, RegMap_Zen16.im_outputZeroIn));
            output_fullIn = MyConvert.TwoU16s_to_S32(Pair(regs, RegMap_Zen16.im_outputFullIn));
            output_zeroOut = MyConvert.TwoU16s_to_S32(Pair(regs, RegMap_Zen16.im_outputZeroOut));
            output_fullOut = MyConvert.TwoU16s_to_S32(Pair(regs, RegMap_Zen16.im_outputFullOut));
        }

        private static uint FloatBits(float value)
        {
            return BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
        }

        private static ushort[] Pair(ushort[] regs, int offset)
        {
            return new[] { regs[offset], regs[offset + 1] };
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
        /// Runs reads on the input module window while it shows module ch (written to 8223); the
        /// window is deselected (8223 = 0) after, whether the reads succeeded or not.
        /// </summary>
        public static bool ReadModuleWindow(int ch, Func<bool> reads)
        {
            if (!TcpRtuWrap.WriteSingleRegister(RegMap_Zen16.moduleSelect, (ushort)ch))
                return false;
            bool good = reads();
            return TcpRtuWrap.WriteSingleRegister(RegMap_Zen16.moduleSelect, 0) && good;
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
