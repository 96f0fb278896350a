using System;
using System.Collections.Generic;
using System.Linq;
using Define.ModbusMaster;
using Define.ProductInfo;
using Define.Utilities;
using WorkBench.DataClasses;
using WorkBench.RegMaps;

namespace WorkBench.ComClasses
{
    /// <summary>
    /// Configuration reads and writes over Modbus that go beyond one data class: device
    /// detection, the config-write steps of ReadWriteStatus, clock and daylight saving, and the
    /// data viewer's device details. The write steps compare the edited copy (alt) with the read
    /// copy (init) and write only what differs.
    /// </summary>
    internal static partial class Config_ReadWrites
    {
        #region detection

        /// <summary>
        /// A Zen-family meter answers "A16" at the model register (as ComFunctions.GetMeterType
        /// reads it); its stamped product code gives the model, power supply and ports. A meter
        /// never stamped counts as a Zen 16 until its model code is written (WRITE_MODEL_CODE).
        /// </summary>
        public static bool TestForWorkBenchDevices(ref StampProductInfo stampProductInfo)
        {
            string model = "";
            if (!TcpRtuWrap.ReadTextRegisters(RegMap_Zen16.modelName, 3, ref model) || !model.StartsWith("A16"))
                return false;

            string stamp = "";
            if (!TcpRtuWrap.ReadTextRegisters(RegMap_Zen16.productStamp, RegMap_Zen16.productStampRegs, ref stamp))
                return false;
            if (Statix.productInfo.ParseProductInfo(stamp.TrimEnd('\0', ' '), ref stampProductInfo))
            {
                stampProductInfo.isStamped = true;
                return true;
            }
            stampProductInfo = new StampProductInfo(DeviceType.ZEN_16, PowerSupplyType.NULL,
                new List<PortType> { PortType.NONE, PortType.RS485, PortType.RS232 }, DeviceGeneration.NULL, false);
            return true;
        }

        #endregion

        #region ToolBox device families

        // The program holds no register map for the ToolBox families (Merlin/Sentry display,
        // P2P and Zigbee radios): these steps report failure rather than pretend to have written.

        public static bool TestForAllToolBoxDevices(ref DeviceType deviceType)
        {
            return NoRegisterMap("ToolBox device detection");
        }

        public static bool ChangeDisplayDuringProg(bool restore)
        {
            return NoRegisterMap("Merlin/Sentry display");
        }

        public static bool WriteAlteredPowerRegion_Zigbee(Device init, Device alt)
        {
            return NoRegisterMap("Zigbee power region");
        }

        public static bool WriteAlteredMesh_Zigbee(Device init, Device alt)
        {
            return NoRegisterMap("Zigbee mesh");
        }

        public static bool WriteAlteredP2PO_Delay(Device init, Device alt)
        {
            return NoRegisterMap("P2P output delay");
        }

        public static bool WriteAlteredSP_MerlinSentry(Device init, Device alt)
        {
            return NoRegisterMap("Merlin/Sentry setpoints");
        }

        public static bool WriteAlteredSP_Zigbee(Device init, Device alt)
        {
            return NoRegisterMap("Zigbee setpoints");
        }

        public static bool WriteAO_MerlinSentry(Device init, Device alt)
        {
            return NoRegisterMap("Merlin/Sentry analog output");
        }

        private static bool NoRegisterMap(string what)
        {
            Console.WriteLine(what + ": no register map in this program");
            return false;
        }

        #endregion

        #region Zen config write

        public static bool WriteLoggingSetupToDevice(Device init, Device alt)
        {
            if (alt.loggingInterval == init.loggingInterval)
                return true;
            return TcpRtuWrap.WriteSingleRegister(RegMap_Zen16.loggingInterval, (ushort)alt.loggingInterval);
        }

        /// <summary>
        /// Sets the device clock to now (as MacroWriter does) and, with writeDaylightSavings, the
        /// daylight-saving rules (month 0 = none).
        /// </summary>
        public static bool SyncTime(bool writeDaylightSavings, DaylightSavingsInfo dsi)
        {
            DateTime dt = DateTime.Now;
            ushort[] clock = { (ushort)dt.Second, (ushort)dt.Minute, (ushort)dt.Hour, (ushort)dt.DayOfWeek,
                               (ushort)dt.Day, (ushort)dt.Month, (ushort)(dt.Year - 2000) };
            if (!TcpRtuWrap.WriteRegisterBlock(RegMap_Zen16.clock, clock.Length, clock))
                return false;
            if (!writeDaylightSavings)
                return true;

            // dls_StartMonth .. dls_Offset: start/end month, start/end day, start/end recurrence, offset
            ushort[] rules = { dsi.startMonth, dsi.endMonth, dsi.startDayOfTheWeek, dsi.endDayOfTheWeek,
                               dsi.startRecurrence, dsi.endRecurrence, unchecked((ushort)dsi.daylightSavingsOffset) };
            return TcpRtuWrap.WriteRegisterBlock(RegMap_Zen16.dls_StartMonth, rules.Length, rules) &&
                   TcpRtuWrap.WriteRegisterBlock(RegMap_Zen16.dls_StartTime, 2, new ushort[] { dsi.startTimeInMinutes, dsi.endTimeInMinutes });
        }

        /// <summary>AOsetup is a prefix character and three octal digits (Helper.EncodeOctalString); the digits are written.</summary>
        public static bool SetAnalogSetup(string AOsetup)
        {
            return TcpRtuWrap.WriteSingleRegister(RegMap_Zen16.analogSetup, Convert.ToUInt16(AOsetup.Substring(1, 3), 8));
        }

        public static bool WriteAlteredDI(Device init, Device alt)
        {
            foreach (DIDataClass di in alt.listDIdata)
            {
                int index = init.GetDIdataIndexUsingDInum(di.channel);
                if (index == -1)
                    return false;
                DIDataClass diInit = init.listDIdata[index];
                if (!di.WritePropertiesIfDifferentOrForced(diInit.allProperties))
                    return false;
                if (di.decimalPlaces != diInit.decimalPlaces &&
                    !WriteDecimalPlaces(RegMap_Zen16.diFormat + di.channelAsInt - 1, di.decimalPlaces))
                    return false;
            }
            return true;
        }

        /// <summary>The registers ReadTotConfig_Zen16 reads, written where the edited total differs.</summary>
        public static bool WriteAlteredTotalizers(Device init, Device alt)
        {
            foreach (TotDataClass tot in alt.listTotData)
            {
                int index = init.GetTotDataIndexUsingTotNum(tot.channel);
                if (index == -1)
                    return false;
                TotDataClass totInit = init.listTotData[index];
                int ch = tot.channelAsInt;

                if (!tot.WritePropertiesIfDifferentOrForced(totInit.allProperties))
                    return false;
                if (tot.inputSource != totInit.inputSource && !TcpRtuWrap.WriteSingleRegister(4326 + ch, tot.inputSource))
                    return false;
                if (tot.inputOf != totInit.inputOf && !TcpRtuWrap.WriteSingleRegister(4255 + ch, (ushort)tot.inputOf))
                    return false;
                if (tot.afterTimeIndex != totInit.afterTimeIndex || tot.rolloverEnabled != totInit.rolloverEnabled)
                {
                    // low nibble: the ratio code of afterTimeIndex; 0x10 set = rollover disabled
                    int[] ratios = { 0, 2, 4, 6, 7 };
                    ushort[] after = null;
                    if (tot.afterTimeIndex < 0 || tot.afterTimeIndex >= ratios.Length ||
                        !TcpRtuWrap.ReadRegisterBlock(ref after, 8471 + ch, 1))
                        return false;
                    int word = (after[0] & ~0x1F) | ratios[tot.afterTimeIndex] | (tot.rolloverEnabled ? 0 : 0x10);
                    if (!TcpRtuWrap.WriteSingleRegister(8471 + ch, (ushort)word))
                        return false;
                }
                if (tot.cutoff != totInit.cutoff && !TcpRtuWrap.WriteSingleRegister(4606 + ch, unchecked((ushort)tot.cutoff)))
                    return false;
                if (tot.flowRateScaleIndex != totInit.flowRateScaleIndex && !TcpRtuWrap.WriteSingleRegister(7208 + ch, (ushort)tot.flowRateScaleIndex))
                    return false;
                if (tot.decimalPlaces != totInit.decimalPlaces && !WriteDecimalPlaces(8335 + ch, tot.decimalPlaces))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Name, units, decimal places and, through the input module window (8223 = module), the
        /// output clamps, sensor error value, output offset adjustment and linearisation table of
        /// each edited input; then its settings in RegMap_Zen16's own layout (inputSettings), each
        /// run of registers that changed, and a counter reset asked for. ReadWriteStatus deselects
        /// the window and has the modules save to flash afterwards.
        /// </summary>
        public static bool WriteAlteredInputModules(ref Device init, ref Device alt)
        {
            foreach (IMDataClass im in alt.listIMdata)
            {
                int index = init.GetIMdataIndexUsingChanNum(im.channel);
                if (index == -1)
                    return false;
                IMDataClass imInit = init.listIMdata[index];
                int ch = im.channelAsInt;

                if (!im.WritePropertiesIfDifferentOrForced(imInit.allProperties))
                    return false;
                if (im.decimalPlaces != imInit.decimalPlaces && !WriteDecimalPlaces(RegMap_Zen16.channelFormat + ch - 1, im.decimalPlaces))
                    return false;

                int[] regs = { 3082, 3083, 3085, 3098 };
                short[] values = { im.limitOutMax, im.limitOutMin, im.sensorError, im.offsetTrim };
                short[] initValues = { imInit.limitOutMax, imInit.limitOutMin, imInit.sensorError, imInit.offsetTrim };
                bool selected = false;
                for (int i = 0; i < regs.Length; i++)
                {
                    if (values[i] == initValues[i])
                        continue;
                    if (!selected && !TcpRtuWrap.WriteSingleRegister(RegMap_Zen16.moduleSelect, (ushort)ch))
                        return false;
                    selected = true;
                    if (!TcpRtuWrap.WriteSingleRegister(regs[i], unchecked((ushort)values[i])))
                        return false;
                }
                if (im.listLinTable.Count == 64 && !im.listLinTable.SequenceEqual(imInit.listLinTable))
                {
                    if (!selected && !TcpRtuWrap.WriteSingleRegister(RegMap_Zen16.moduleSelect, (ushort)ch))
                        return false;
                    if (!TcpRtuWrap.WriteRegisterBlock(IMDataClass.linTableRegister, 64, im.listLinTable.ConvertAll(v => unchecked((ushort)v)).ToArray()))
                        return false;
                }

                ushort[] settings = im.EncodeSettings(), initSettings = imInit.EncodeSettings();
                for (int i = 0; i < settings.Length; )
                {
                    if (settings[i] == initSettings[i])
                    {
                        i++;
                        continue;
                    }
                    int first = i;
                    while (i < settings.Length && settings[i] != initSettings[i])
                        i++;
                    ushort[] run = new ushort[i - first];
                    Array.Copy(settings, first, run, 0, run.Length);
                    if (!TcpRtuWrap.WriteRegisterBlock(im.SettingsRegister(first), run.Length, run))
                        return false;
                }
                if (im.resetPending)
                {
                    if (!TcpRtuWrap.WriteRegisterBlock(im.SettingsRegister(RegMap_Zen16.im_resetValue), 2, MyConvert.S32_to_TwoU16s(im.resetValue)))
                        return false;
                    im.resetPending = false;
                }
            }
            return true;
        }

        /// <summary>
        /// The registers ReadSetpoint_Zen16 reads, written where the edited setpoint's encoding
        /// differs from the read one's. Only the modes that read decodes can be written.
        /// </summary>
        public static bool WriteSetpoint_Zen16(SPDataClass spInit, SPDataClass spAlt, Device init)
        {
            int ch = spAlt.channelAsInt;
            SetpointCode code = new SetpointCode(), initCode = new SetpointCode();
            if (!EncodeSetpoint(spAlt, ref code))
                return false;
            if (!EncodeSetpoint(spInit, ref initCode))
                initCode = new SetpointCode { threshold = int.MinValue, offDiff = -2 };

            if (!spAlt.name.WriteValueIfDifferentOrForced(spInit.name.value))
                return false;
            if (code.threshold != initCode.threshold &&
                !TcpRtuWrap.WriteRegisterBlock(254 + ch * 2, 2, MyConvert.S32_to_TwoU16s(code.threshold)))
                return false;
            if (code.offDiff != -1 && code.offDiff != initCode.offDiff &&
                !TcpRtuWrap.WriteSingleRegister(4141 + ch, (ushort)code.offDiff))
                return false;
            if (code.alarm != initCode.alarm || code.alignA != initCode.alignA || code.alignB != initCode.alignB)
            {
                // bit 7 alarm, bit 4 A align (hysteresis), bit 5 B align (between/outside)
                if (!UpdateBits(8275 + ch, new[] { 7, 4, 5 }, new[] { code.alarm, code.alignA, code.alignB }))
                    return false;
            }
            if (code.rising != initCode.rising)
            {
                // the relay flags' top octal field (bits 6-7) is 0 for a rising wheel
                if (!UpdateBits(8243 + ch, new[] { 6, 7 }, new[] { !code.rising, false }))
                    return false;
            }
            if (spAlt.startupInhibit != spInit.startupInhibit &&
                !UpdateBits(4101, new[] { ch - 1 }, new[] { !spAlt.startupInhibit }))
                return false;
            if (spAlt.makeDelay != spInit.makeDelay && !TcpRtuWrap.WriteSingleRegister(4157 + ch, spAlt.makeDelay))
                return false;
            if (spAlt.breakDelay != spInit.breakDelay && !TcpRtuWrap.WriteSingleRegister(4173 + ch, spAlt.breakDelay))
                return false;
            if (spAlt.dataSource != spInit.dataSource && !TcpRtuWrap.WriteSingleRegister(4336 + ch, spAlt.dataSource))
                return false;
            return true;
        }

        private struct SetpointCode
        {
            public int threshold;
            public int offDiff;         // -1: the mode has none
            public bool alarm, alignA, alignB, rising;
        }

        /// <summary>The inverse of ReadSetpoint_Zen16's decoding.</summary>
        private static bool EncodeSetpoint(SPDataClass sp, ref SetpointCode code)
        {
            code.offDiff = -1;
            if (sp.spMode == SPmode.ALARM)
            {
                code.alarm = true;
                code.threshold = sp.onValue;
                switch (sp.spAlarmFunc)
                {
                    case SPalarmFunction.ABOVE_HYST: code.alignA = code.rising = true; code.offDiff = sp.onValue - sp.offValue; break;
                    case SPalarmFunction.BELOW_HYST: code.alignA = true; code.offDiff = sp.offValue - sp.onValue; break;
                    case SPalarmFunction.BETWEEN: code.alignB = code.rising = true; code.offDiff = sp.onValue - sp.offValue - 1; break;
                    case SPalarmFunction.OUTSIDE: code.alignB = true; code.offDiff = sp.onValue - sp.offValue - 1; break;
                    case SPalarmFunction.ABOVE: code.rising = true; break;
                    case SPalarmFunction.BELOW: break;
                    default: return false;
                }
            }
            else if (sp.spMode == SPmode.CONTROL)
            {
                code.threshold = sp.offValue;
                if (sp.spControlFunc == SPcontrolFunction.ON_OFF_ABOVE)
                {
                    code.rising = true;
                    code.offDiff = sp.onValue - sp.offValue - 1;
                }
                else if (sp.spControlFunc == SPcontrolFunction.ON_OFF_BELOW)
                    code.offDiff = sp.offValue - sp.onValue - 1;
                else
                    return false;
            }
            else
                return false;
            return code.offDiff >= -1 && code.offDiff <= ushort.MaxValue;
        }

        /// <summary>
        /// The device keeps its settings as written; only the ToolBox families save to flash,
        /// by the save-flash bit of their control flags.
        /// </summary>
        public static bool WriteFlashAndFinalize()
        {
            if (Statix.device.isZen)
                return true;
            return UpdateBits(RegMap_Gen.controlFlags, new[] { RegMap_Gen.bInd_ControlFlags_SaveFlash }, new[] { true });
        }

        /// <summary>Sets the low three bits (decimal places) of a channel format register, keeping the rest.</summary>
        private static bool WriteDecimalPlaces(int formatRegister, int dp)
        {
            ushort[] format = null;
            if (dp < 0 || dp > 7 || !TcpRtuWrap.ReadRegisterBlock(ref format, formatRegister, 1))
                return false;
            return TcpRtuWrap.WriteSingleRegister(formatRegister, (ushort)((format[0] & ~0x7) | dp));
        }

        /// <summary>Read-modify-write of single bits of a register.</summary>
        private static bool UpdateBits(int register, int[] bits, bool[] values)
        {
            ushort[] data = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref data, register, 1))
                return false;
            ushort word = data[0];
            for (int i = 0; i < bits.Length; i++)
            {
                if (values[i])
                    Helper.SetBit(bits[i], ref word);
                else
                    Helper.ClearBit(bits[i], ref word);
            }
            return TcpRtuWrap.WriteSingleRegister(register, word);
        }

        #endregion

        #region station address (RTU, one device on the port)

        /// <summary>
        /// Shows the station address of the device on comPort.
        /// </summary>
        public static bool ReadStationID(string comPort)
        {
            byte stationID = 0;
            bool found = FindStationOnComPort(comPort, ref stationID);
            TcpRtuWrap.CloseConnections();

            if (found)
                MyMessageBox.Show("Station address: " + stationID, MyMessageBox.Icons.TICK);
            else
                MyMessageBox.Show("No device answered on " + comPort, MyMessageBox.Icons.CROSS);
            return found;
        }

        /// <summary>
        /// Gives the device on comPort the station address id on the port it is linked through.
        /// </summary>
        public static bool SetStationID(int id, string comPort)
        {
            byte stationID = 0;
            int portNum = 0;
            bool done = FindStationOnComPort(comPort, ref stationID) &&
                Device.ReadConnectedPort(ref portNum) && new Port(portNum).WriteStationIDForPort((byte)id);
            TcpRtuWrap.CloseConnections();
            if (done)
            {
                TcpRtuWrap.stationID = (byte)id;
                MyMessageBox.Show("Station address set to " + id, MyMessageBox.Icons.TICK);
            }
            else
                MyMessageBox.Show("Unable to set the station address on " + comPort, MyMessageBox.Icons.CROSS);
            return done;
        }

        /// <summary>
        /// Opens comPort at the known baud (9600 while none is known) and asks station addresses 1
        /// to 247 in turn, 100 ms each, which port the link uses; the first that answers is the
        /// device's, and TcpRtuWrap keeps it as its station address. The timeout is put back.
        /// </summary>
        private static bool FindStationOnComPort(string comPort, ref byte stationID)
        {
            TcpRtuWrap.CloseConnections();
            TcpRtuWrap.conType = ConType.RTU;
            TcpRtuWrap.comPort = comPort;
            if (TcpRtuWrap.baud == -1)
                TcpRtuWrap.baud = 9600;
            if (!TcpRtuWrap.OpenConnections())
                return false;

            byte savedStationID = TcpRtuWrap.stationID;
            int savedTimeout = TcpRtuWrap.timeout;
            TcpRtuWrap.timeout = 100;
            try
            {
                int portNum = 0;
                for (int id = 1; id <= 247; id++)
                {
                    TcpRtuWrap.stationID = (byte)id;
                    if (Device.ReadConnectedPort(ref portNum))
                    {
                        stationID = (byte)id;
                        return true;
                    }
                }
                TcpRtuWrap.stationID = savedStationID;
                return false;
            }
            finally
            {
                TcpRtuWrap.timeout = savedTimeout;
            }
        }

        #endregion

        #region device details (data log)

        /// <summary>How many samples the data log holds (two registers, low word first).</summary>
        public static bool GetLoggingCapacity(ref int maxSamples)
        {
            ushort[] data = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref data, RegMap_Zen16.samplesMax, 2))
                return false;
            maxSamples = (int)MyConvert.TwoU16s_to_U32(data);
            return true;
        }

        public static bool ReadSerialNumberFromDevice(ref string serial)
        {
            return Device.ReadSerialNumber(ref serial);
        }

        public static bool ReadDeviceName(ref string name)
        {
            if (!TcpRtuWrap.ReadTextRegisters(RegMap_Zen16.deviceName, RegMap_Zen16.textRegs, ref name))
                return false;
            name = name.TrimEnd('\0', ' ');
            return true;
        }

        public static bool ReadLoggingInterval(ref int interval)
        {
            ushort[] data = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref data, RegMap_Zen16.loggingInterval, 1))
                return false;
            interval = data[0];
            return true;
        }

        public static bool ReadAllIMnamesFromDev(ref string[] names)
        {
            return ReadInputTexts(RegMap_Zen16.inputNames, ref names);
        }

        public static bool ReadAllChUnitsFromDev(ref string[] units)
        {
            return ReadInputTexts(RegMap_Zen16.inputUnits, ref units);
        }

        /// <summary>One text a channel for the 16 inputs.</summary>
        private static bool ReadInputTexts(int firstRegister, ref string[] texts)
        {
            string[] read = new string[16];
            for (int i = 0; i < read.Length; i++)
            {
                string text = "";
                if (!TcpRtuWrap.ReadTextRegisters(firstRegister + i * RegMap_Zen16.textRegs, RegMap_Zen16.textRegs, ref text))
                    return false;
                read[i] = text.TrimEnd('\0', ' ');
            }
            texts = read;
            return true;
        }

        #endregion
    }
}
