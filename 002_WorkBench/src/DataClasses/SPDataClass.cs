/*
 * Models one setpoint channel of a configured device: its mode (off, alarm or control), the
 * function within that mode, on/off thresholds kept as integers and as floats, delays, flags and
 * data source. The constructors make an empty instance tied to Statix.deviceAlt, an instance for a
 * channel number and parent device, or a field-by-field clone. ReadSetpoint_Zen16 reads Zen16
 * Modbus registers through TcpRtuWrap and decodes mode and function from the manual and relay-flag
 * registers. It derives on/off values from a threshold and a differential, then takes engineering
 * units from the parent device's source channel. The display helpers scale the integer thresholds
 * by the source's decimal places, while P2P devices use the float values unscaled.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Define.ModbusMaster;
using Define.ProductInfo;
using Define.Utilities;
using WorkBench.Helpers;

namespace WorkBench.DataClasses
{
    [Serializable()]
    public class SPDataClass : BaseChannelDataClass
    {

        /// <summary>
        /// Decides which of spControlFunc or spAlarmFunc is meaningful; the other keeps whatever
        /// value it last had.
        /// </summary>
        public SPmode spMode;

        public SPcontrolFunction spControlFunc;
        public SPalarmFunction spAlarmFunc;

        /// <summary>
        /// Integer thresholds held at 10^sourceDp scale, so 1234 with 2 decimal places means 12.34.
        /// For P2P devices, flOnValue and flOffValue are shown instead.
        /// </summary>
        public int onValue;
        public int offValue;

        public float flOnValue;
        public float flOffValue;

        /// <summary>
        /// Raw data source register value. ReadSetpoint_Zen16 decodes it with
        /// ConfigHelper.GetChannelFromDataSourceReg to find the source channel.
        /// </summary>
        public ushort dataSource = 0;

        /// <summary>
        /// Raw register values copied without unit conversion.
        /// </summary>
        public ushort makeDelay;
        public ushort breakDelay;

        public bool alternation = false;
        public bool latching = false;
        public bool manualReset = false;
        public bool startupInhibit = false;

        /// <summary>
        /// ReadSetpoint_Zen16 sets isBetween or isOutside to true only for the B-aligned alarm
        /// functions.
        /// </summary>
        public bool isOutside = false;
        public bool isBetween = false;
        public bool isAbove_HeatCool = false;
        
        public bool failState = false;



        #region dynamic properties

        /// <summary>
        /// True only for channels 1 and 3 in control mode with a pump-alternation or heat/cool
        /// function. For example, channel 2 with PUMP_ALT_FILL gives false, and so does channel 1
        /// with ON_OFF_ABOVE.
        /// </summary>
        public bool isDualMode
        {
            get
            {
                return ((channelAsInt == 1 || channelAsInt == 3) && (spMode == SPmode.CONTROL) &&
                    (spControlFunc == SPcontrolFunction.PUMP_ALT_FILL ||
                    spControlFunc == SPcontrolFunction.PUMP_ALT_DRAIN ||
                    spControlFunc == SPcontrolFunction.PUMP_ALT_BACKUP_FILL ||
                    spControlFunc == SPcontrolFunction.PUMP_ALT_BACKUP_DRAIN ||
                    spControlFunc == SPcontrolFunction.HEAT_COOL));
            }
        }

        #endregion


        /// <summary>
        /// Constructor to create a new instance of a setpoint data class to pass to the config manager
        /// </summary>
        public SPDataClass() 
        {
            // The parent is Statix.deviceAlt, the same altered device that
            // ImportConfigAndAssignAsAltered replaces.
            this.parentDevice = Statix.deviceAlt;
        }
        

        /// <summary>
        /// Constructor that populates other properties
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="parentDevice"></param>
        public SPDataClass(int channel, Device parentDevice)
            : base(channel.ToString(), Tab.SETPOINTS, false, parentDevice) 
        {
            PopulateAllProperties_BaseChannel();
        }


        /// <summary>
        /// Constructor to create a clone of the provided instance and parent
        /// </summary>
        /// <param name="cloneSource">Root instance</param>
        /// <param name="parentDevice">Root instance's parent</param>
        public SPDataClass(SPDataClass cloneSource, Device parentDevice) : this(cloneSource.channelAsInt, parentDevice)
        {
            // Base config properties are copied first through CopyConfigData, then each
            // setpoint-only field below. A field added to this class must also be copied here, or
            // clones will silently lose it.
            CopyConfigData(cloneSource.allProperties);
            hasBeenRead = cloneSource.hasBeenRead;

            spMode = cloneSource.spMode;
            spControlFunc = cloneSource.spControlFunc;
            spAlarmFunc = cloneSource.spAlarmFunc;
            onValue = cloneSource.onValue;
            offValue = cloneSource.offValue;
            flOnValue = cloneSource.flOnValue;
            flOffValue = cloneSource.flOffValue;
            dataSource = cloneSource.dataSource;
            makeDelay = cloneSource.makeDelay;
            breakDelay = cloneSource.breakDelay;
            alternation = cloneSource.alternation;
            latching = cloneSource.latching;
            manualReset = cloneSource.manualReset;
            startupInhibit = cloneSource.startupInhibit;
            isOutside = cloneSource.isOutside;
            isBetween = cloneSource.isBetween;
            isAbove_HeatCool = cloneSource.isAbove_HeatCool;
            failState = cloneSource.failState;
        }


        

        /// <summary>
        /// Setpoints add no properties beyond the common base set.
        /// </summary>
        public override void PopulateAllProperties_BaseChannel()
        {
            PopulateAllProperties_Base(); // populates properties common to most (not all) channels of config device
        }


        /// <summary>
        /// Simulate data received from device - useful for testing/software development
        /// </summary>
        public override void AssignSimulationValues_BaseChannel()
        {
            // Marks the instance as read, as a real ReadSetpoint_Zen16 would, so the simulated
            // values are treated like device data.
            hasBeenRead = true;

            name.value = "SP_" + channel;
            spMode = SPmode.ALARM;
            spAlarmFunc = SPalarmFunction.ABOVE;
            alternation = latching = isOutside = isBetween = manualReset = startupInhibit = false;
            failState = true;

            // With sourceDp 1 these scale to 10 and 5 in OnValueString and OffValueString.
            onValue = 100;
            offValue = 50;
            flOnValue = 100;
            flOffValue = 50;

            makeDelay = 0;
            breakDelay = 0;
        }
        

        /// <summary>
        /// Called when making changes from the config menu and also pressing buttons to make small adjustments
        /// </summary>
        /// <param name="sourceDp">Decimal place of data source (for a decimal)</param>
        /// <returns>Returns the string representation of the on value with the appropriate decimal place scaling</returns>
        public string OnValueString(int sourceDp)
        {
            // Checks Statix.device, not parentDevice, for P2P. If P2P, flOnValue is formatted
            // unscaled; otherwise onValue is divided by 10^sourceDp, so 1234 with sourceDp 2
            // becomes 12.34 before formatting.
            string format = Helper.GetFormatString(sourceDp);
            
            if (Statix.device.isP2P)
                return ((decimal)flOnValue).ToString(format);

            // Math.Pow returns a double, which is cast to decimal so the division and formatting
            // are done in decimal.
            decimal basePowerToSrcDp = (decimal)Math.Pow(10, sourceDp);
            decimal scaled = (decimal)onValue / basePowerToSrcDp;

            return scaled.ToString(format);
        }


        /// <summary>
        /// Called when making changes from the config menu and also pressing buttons to make small adjustments
        /// </summary>
        /// <param name="sourceDp">Decimal place of data source (for a decimal)</param>
        /// <returns>Returns the string representation of the off value with the appropriate decimal place scaling</returns>
        public string OffValueString(int sourceDp)
        {
            string format = Helper.GetFormatString(sourceDp);
            
            if (Statix.device.isP2P)
                return ((decimal)flOffValue).ToString(format);

            // The value divided below starts as the raw offValue and may be replaced for
            // hysteresis alarms.
            decimal basePowerToSrcDp = (decimal)Math.Pow(10, sourceDp);
            int val = offValue;

            // For hysteresis alarms on devices other than NET and IO, the shown value is the gap
            // onValue - offValue. For example, on 100 and off 80 on a ZEN show 20 at sourceDp 0,
            // while a NET device shows 80.
            if (spMode == SPmode.ALARM && (spAlarmFunc == SPalarmFunction.ABOVE_HYST || spAlarmFunc == SPalarmFunction.BELOW_HYST))
            {
                if (Statix.device.deviceType == DeviceType.NET || Statix.device.deviceType == DeviceType.IO)
                    // do nothing - NET and IO devices store hyst to define as it is in firmware
                    // also used by setpoint graph - hence put this if here
                    ;
                else
                    val = onValue - offValue; // ZEN/UPG
            }

            decimal scaled = (decimal)val / basePowerToSrcDp;

            return scaled.ToString(format);
        }



        /// <summary>
        /// Used when populating list view setpoint info tips
        /// </summary>
        /// <returns></returns>
        public string GetSetpointModeText()
        {
            // Values outside the three modes give an empty string, as the other two text helpers
            // also do.
            switch (this.spMode)
            {
                case SPmode.OFF:
                    return ("Off");
                case SPmode.ALARM:
                    return ("Alarm");
                case SPmode.CONTROL:
                    return ("Control");
                default:
                    return ("");
            }
        }



        /// <summary>
        /// Retrieve string representation of control function enum
        /// </summary>
        /// <returns>Control function string</returns>
        public string GetSPControlFuncText()
        {
            // Covers the seven control functions; any other value gives an empty string.
            switch (this.spControlFunc)
            {
                case SPcontrolFunction.HEAT_COOL:
                    return ("Heat/Cool");
                case SPcontrolFunction.ON_OFF_ABOVE:
                    return ("On/Off - Energised Above");
                case SPcontrolFunction.ON_OFF_BELOW:
                    return ("On/Off - Energised Below");
                case SPcontrolFunction.PUMP_ALT_BACKUP_DRAIN:
                    return ("Pump Alt Backup Drain");
                case SPcontrolFunction.PUMP_ALT_BACKUP_FILL:
                    return ("Pump Alt Backup Fill");
                case SPcontrolFunction.PUMP_ALT_DRAIN:
                    return ("Pump Alt Drain");
                case SPcontrolFunction.PUMP_ALT_FILL:
                    return ("Pump Alt Fill");
                default:
                    return "";
            }
        }


        /// <summary>
        /// Retrieve string representation of the alarm function enum
        /// </summary>
        /// <returns>Alarm function string</returns>
        public string GetSPAlarmFuncText()
        {
            // Covers the six alarm functions; BETWEEN is labelled inclusive.
            switch (this.spAlarmFunc)
            {
                case SPalarmFunction.ABOVE:
                    return ("Above");
                case SPalarmFunction.ABOVE_HYST:
                    return ("Above with Hysteresis");
                case SPalarmFunction.BELOW:
                    return ("Below");
                case SPalarmFunction.BELOW_HYST:
                    return ("Below with Hysteresis");
                case SPalarmFunction.BETWEEN:
                    return ("Between (inclusive)");
                case SPalarmFunction.OUTSIDE:
                    return ("Outside");
                default:
                    return ("");
            }
        }

        


        /// <summary>
        /// Read a Zen16 setpoint data class
        /// </summary>
        /// <returns>Indication of success</returns>
        /// <see cref="WorkBench.Docs.ZEN_modbus registers.xlsx">ZEN Modbus Registers (Setpoint Conf)</see>
        /// <see cref="WorkBench.Docs.ZEN_modbus registers.xlsx">ZEN Modbus Registers (Setpoint States)</see>
        public bool ReadSetpoint_Zen16()
        {
            // This read takes neither alternation nor latching from registers, so both are cleared
            // first and stay false.
            this.alternation = this.latching = false;

            // Each channel has its own addresses. The threshold uses two registers per channel
            // (channel 3 gives 260 and 261), and most others use one register at base plus
            // channel. The enables register at 4101 is shared, with one bit per channel.
            int configIndexOn = 254 + (this.channelAsInt * 2);
            int configIndexEnables = 4101;
            int configIndexManual = 8275 + channelAsInt;
            int configIndexMakeDelay = 4157 + channelAsInt;
            int configIndexBreakDelay = 4173 + channelAsInt;
            int configIndexRelayFlags = 8243 + channelAsInt;
            int configIndexDataSource = 4336 + channelAsInt;
            int configIndexOffDiff = 4141 + channelAsInt;
            int statusIndexName = 16492 + channelAsInt * 2; // (just for relevant chan)

            ushort[] result_on_threshold = null;
            ushort[] result_ai_override_align_enables = null;
            ushort[] result_sp_manual = null;
            ushort[] result_makeDelay = null;
            ushort[] result_breakDelay = null;
            ushort[] result_relayFlags = null;
            ushort[] result_dataSource = null;
            ushort[] result_offDiff = null;

            // Reads run in order and the first failure returns false. At that point only
            // alternation and latching have been changed, and name.value too if the text read is
            // reached.
            if (!TcpRtuWrap.ReadRegisterBlock(ref result_on_threshold, configIndexOn, 2)) { return false; }
            if (!TcpRtuWrap.ReadRegisterBlock(ref result_ai_override_align_enables, configIndexEnables, 1)) { return false; }
            if (!TcpRtuWrap.ReadRegisterBlock(ref result_sp_manual, configIndexManual, 1)) { return false; }
            if (!TcpRtuWrap.ReadRegisterBlock(ref result_makeDelay, configIndexMakeDelay, 1)) { return false; }
            if (!TcpRtuWrap.ReadRegisterBlock(ref result_breakDelay, configIndexBreakDelay, 1)) { return false; }
            if (!TcpRtuWrap.ReadRegisterBlock(ref result_relayFlags, configIndexRelayFlags, 1)) { return false; }
            if (!TcpRtuWrap.ReadRegisterBlock(ref result_dataSource, configIndexDataSource, 1)) { return false; }
            if (!TcpRtuWrap.ReadRegisterBlock(ref result_offDiff, configIndexOffDiff, 1)) { return false; }
            // The name is read as 7 registers of text from the status area.
            if (!TcpRtuWrap.ReadTextRegisters(statusIndexName, 7, ref name.value)) { return false; }
            name.value = name.value.TrimEnd('\0'); // the text's zero padding is no part of the name


            // The low byte of the relay-flags register goes through Helper.EncodeOctalString, and
            // characters 1 to 3 are split into three flags. Only ch[0] is used below, where "0"
            // means a rising wheel.
            string bin = Helper.EncodeOctalString((byte)result_relayFlags[0]);
            string[] ch = new string[3] { 
                                            // demultiplex relay flags register
                                            bin.Substring(1, 1), 
                                            bin.Substring(2, 1), 
                                            bin.Substring(3, 1)
                                        };


            // wheel positioning
            bool risingWheel = (ch[0] == "0") ? true : false;

            // Bit 4 is tested before bit 5, so when both are set the setpoint is treated as
            // A-aligned.
            bool gotA = false
               , gotB = false;

            if (Helper.IsBitSet(4, result_sp_manual[0]))                   // bit 4 = a align
                gotA = true;
            else if (Helper.IsBitSet(5, result_sp_manual[0]))              // bit 5 = b align
                gotB = true;

            // mode
            if (Helper.IsBitSet(7, result_sp_manual[0]))            
            {
                // Bit 7 of the manual register means alarm mode, and a clear bit means control
                // mode. This read never produces SPmode.OFF.
                spMode = SPmode.ALARM;

                // A-aligned gives ABOVE_HYST when rising or BELOW_HYST when falling. B-aligned
                // gives BETWEEN or OUTSIDE, and neither gives ABOVE or BELOW.
                if (gotA) // A = ABOVE or ABOVE_HYST
                {
                    if (risingWheel)
                        spAlarmFunc = SPalarmFunction.ABOVE_HYST;
                    else
                        spAlarmFunc = SPalarmFunction.BELOW_HYST;
                }
                else if (gotB) // B = BETWEEN or OUTSIDE
                {
                    if (risingWheel)
                        spAlarmFunc = SPalarmFunction.BETWEEN;
                    else
                        spAlarmFunc = SPalarmFunction.OUTSIDE;
                }
                else // C = ABOVE or BELOW
                {
                    if (risingWheel)
                        spAlarmFunc = SPalarmFunction.ABOVE;
                    else
                        spAlarmFunc = SPalarmFunction.BELOW;
                }
            }
            else            
            {
                // Only ON_OFF_ABOVE and ON_OFF_BELOW are decoded; the pump-alternation and
                // heat/cool functions never result from this read.
                spMode = SPmode.CONTROL;

                if (risingWheel)
                    spControlFunc = SPcontrolFunction.ON_OFF_ABOVE;
                else
                    spControlFunc = SPcontrolFunction.ON_OFF_BELOW;
            }
            

            //
            // result_on_threshold[0] = threshold lower 16 bits
            // result_on_threshold[1] = signBit & threshold higher 15 bits

            int threshold = MyConvert.TwoU16s_to_S32(result_on_threshold);

            // The threshold combines two registers into a signed 32-bit value. In alarm mode it is
            // the on value. A-aligned: on 100 with differential 10 gives off 90 when rising, 110
            // when falling. B-aligned: off is on minus diff minus 1, so 89. Otherwise off is on
            // minus 1 when rising, on plus 1 when falling.
            if (spMode == SPmode.ALARM)
            {
                onValue = threshold;

                if (gotA)
                {
                    if (risingWheel)
                        offValue = onValue - result_offDiff[0];
                    else
                        offValue = onValue + result_offDiff[0];
                }
                else if(gotB)
                {
                    offValue = onValue - result_offDiff[0] - 1;

                    if (risingWheel)
                        isBetween = true;
                    else
                        isOutside = true;
                }
                else                    
                {
                    if (risingWheel)
                        offValue = onValue - 1;
                    else
                        offValue = onValue + 1;
                }
            }
            else if(spMode == SPmode.CONTROL)
            {
                // In control mode the threshold is the off value. With off 50 and differential 5,
                // on is 56 when rising and 44 when falling; the extra 1 mirrors the B-aligned
                // alarm case.
                offValue = threshold;

                if (risingWheel)
                    onValue = result_offDiff[0] + offValue + 1;
                else
                    onValue = offValue - result_offDiff[0] - 1;
            }


            // A clear enable bit means startup inhibit is on. Channel n tests bit index n-1, so
            // channel 1 tests bit 0.
            startupInhibit = Helper.IsBitSet(channelAsInt - 1, result_ai_override_align_enables[0]) ? false : true;
            // Delays and data source are copied raw from their single registers.
            makeDelay = result_makeDelay[0];
            breakDelay = result_breakDelay[0];
            dataSource = result_dataSource[0];


            // Mode is always ALARM or CONTROL at this point, so units are always looked up.
            if (spMode != SPmode.OFF)
            {
                CHANNEL_TYPE chanType = CHANNEL_TYPE.NULL;
                string chanNum = "";

                // Decodes the channel type and number from the data source register. Units come
                // from the matching input, digital input or totalizer entry of parentDevice, and
                // stay empty when the index lookup returns -1 or the type is any other value.
                ConfigHelper.GetChannelFromDataSourceReg(dataSource, ref chanNum, ref chanType);

                string engU = "";
                int retIndex;

                switch (chanType)
                {
                    case CHANNEL_TYPE.INPUT:
                        retIndex = parentDevice.GetIMdataIndexUsingChanNum(chanNum);
                        if (retIndex != -1)
                        {
                            engU = parentDevice.listIMdata[retIndex].engUnits.value;
                        }
                        break;
                    case CHANNEL_TYPE.DIGITAL_INPUT:
                        retIndex = parentDevice.GetDIdataIndexUsingDInum(chanNum);
                        if (retIndex != -1)
                        {
                            engU = parentDevice.listDIdata[retIndex].engUnits.value;
                        }
                        break;
                    case CHANNEL_TYPE.TOTALIZER:
                        retIndex = parentDevice.GetTotDataIndexUsingTotNum(chanNum);
                        if (retIndex != -1)
                        {
                            engU = parentDevice.listTotData[retIndex].engUnits.value;
                        }
                        break;
                }

                // Overwrites engUnits even when no source was found, clearing any earlier units.
                this.engUnits.value = engU;
            }

            
            // Set only after every register read has succeeded.
            hasBeenRead = true;

            return true;
        }


        /// <summary>
        /// Debug method to quickly list setpoint data
        /// </summary>
        public void PrintSetpointData() 
        {
            // Writes to the console only; the function line shows whichever enum applies to the
            // current mode.
            Console.WriteLine("\nSetpoint: " + this.channel);
            Console.WriteLine("Mode: " + this.spMode.ToString());

            if (this.spMode == SPmode.ALARM)
                Console.WriteLine("Function: " + this.spAlarmFunc.ToString());
            else if(this.spMode == SPmode.CONTROL)
                Console.WriteLine("Function: " + this.spControlFunc.ToString());

            Console.WriteLine("On: " + this.onValue.ToString());
            Console.WriteLine("Off: " + this.offValue.ToString());
            Console.WriteLine("UI stored On: " + this.flOnValue.ToString());
            Console.WriteLine("UI stored Off: " + this.flOffValue.ToString());
        }


        /// <summary>
        /// Reverses the order of four 5-value groups: source groups at 15, 10, 5 and 0 move to 0,
        /// 5, 10 and 15, keeping order within each group. The input needs at least 20 elements, and
        /// positions from 20 onward stay 0 in the result.
        /// </summary>
        public static ushort[] ReorderP2PSetpoints(ushort[] arrusVals)
        {
            ushort[] arrusNewValues = new ushort[arrusVals.Length];

            for (int i = 1; i < 5; i++)
            {
                int torigenindex = 20 - i * 5; // 15, 10, 5, 0
                int tdestindex = (i - 1) * 5;  // 0, 5, 10, 15

                for (int j = 0; j < 5; j++)
                {
                    arrusNewValues[tdestindex + j] = arrusVals[torigenindex + j];
                }
            }

            return arrusNewValues;
        }
    }
}
