using System;
using Define.ModbusMaster;
using Define.Utilities;
using WorkBench.DataClasses;
using WorkBench.RegMaps;

namespace WorkBench.ComClasses
{
    /// <summary>
    /// Old-generation (GF40 / Zen16) reads into a ConfigDataContainer, for the pages hosted by
    /// ConfiguratorNewUC. Registers as the rest of the program reads them (RegMap_Zen16, the input
    /// module window of ComFunctions.PopulateRegisterTable, the modem block of this program's own
    /// layout); the program holds no GF40 register map, so those reads report failure.
    /// </summary>
    internal static partial class Config_ReadWrites
    {
        /// <summary>
        /// Zen16: the input's name, units and decimal places, then through the input module window
        /// (module number written to 8223) its module id (3137), output clamps (3082/3083), sensor
        /// error value (3085) and output offset adjustment (3098, Auxiliary 7). The window is
        /// deselected (8223 = 0) after. The sensor type and range in Setup1/Setup2 (3144/3145) are
        /// not decoded: the program gives no encoding for them.
        /// </summary>
        public static bool ReadInputModule(ref IMdataClass imData, MeterType meterType)
        {
            if (meterType != MeterType.ZEN16)
                return NoRegisterMap("GF40 input module");

            int ch = imData.chNum;
            string name = "", units = "";
            int dp = 0;
            if (!TcpRtuWrap.ReadTextRegisters(RegMap_Zen16.inputNames + (ch - 1) * RegMap_Zen16.textRegs, RegMap_Zen16.textRegs, ref name) ||
                !TcpRtuWrap.ReadTextRegisters(RegMap_Zen16.inputUnits + (ch - 1) * RegMap_Zen16.textRegs, RegMap_Zen16.textRegs, ref units) ||
                !IMDataClass.ReadChannelDP(ch, ref dp))
                return false;

            ushort[] window = null, moduleID = null;
            if (!IMDataClass.ReadModuleWindow(ch, () => TcpRtuWrap.ReadRegisterBlock(ref window, 3079, 29) &&
                                                        TcpRtuWrap.ReadRegisterBlock(ref moduleID, 3137, 1)))
                return false;

            imData.name = name.TrimEnd('\0', ' ');
            imData.engUnits = units.TrimEnd('\0', ' ');
            imData.decimalPlaces = dp;
            // "Module ID number (equals 5 for A16 isolated I/P module)"
            imData.imType = moduleID[0] == 5 ? IMtype.IN_ISO : IMtype.IN_NONISO;
            imData.limitOutMax = MyConvert.U16_to_S16(window[3]);
            imData.limitOutMin = MyConvert.U16_to_S16(window[4]);
            imData.limitOutChecked = !(imData.limitOutMin == -32768 && imData.limitOutMax == 32767);
            imData.sensorError = MyConvert.U16_to_S16(window[6]);
            imData.offsetTrim = MyConvert.U16_to_S16(window[19]);
            imData.hasBeenRead = true;
            return true;
        }

        /// <summary>
        /// Names, units and decimal places of the inputs init holds, the 4 DIs and the 10 totals
        /// (added to init when missing); alt's entries for the same channels take the names read.
        /// </summary>
        public static bool ReadAllNames(ref ConfigDataContainer init, ref ConfigDataContainer alt)
        {
            foreach (IMdataClass im in init.listIMdata)
            {
                if (!ReadNameUnitsDP(RegMap_Zen16.inputNames, RegMap_Zen16.inputUnits, RegMap_Zen16.channelFormat, im.chNum, ref im.name, ref im.engUnits, ref im.decimalPlaces))
                    return false;
                int altIndex = alt.GetIMdataIndexUsingChanNum(im.chNum);
                if (altIndex != -1) { alt.listIMdata[altIndex].name = im.name; alt.listIMdata[altIndex].engUnits = im.engUnits; }
            }
            for (int di = 1; di <= 4; di++)
            {
                if (init.GetDIdataIndexUsingDInum(di) == -1)
                    init.listDIdata.Add(new DIdataClass { chNum = di });
                DIdataClass d = init.listDIdata[init.GetDIdataIndexUsingDInum(di)];
                if (!ReadNameUnitsDP(RegMap_Zen16.diNames, RegMap_Zen16.diUnits, RegMap_Zen16.diFormat, di, ref d.name, ref d.engUnits, ref d.decimalPlaces))
                    return false;
                int altIndex = alt.GetDIdataIndexUsingDInum(di);
                if (altIndex != -1) { alt.listDIdata[altIndex].name = d.name; alt.listDIdata[altIndex].engUnits = d.engUnits; }
            }
            for (int tot = 1; tot <= 10; tot++)
            {
                if (init.GetTotDataIndexUsingTotNum(tot) == -1)
                    init.listTotData.Add(new TotdataClass { chNum = tot });
                TotdataClass t = init.listTotData[init.GetTotDataIndexUsingTotNum(tot)];
                // the totals' formats follow the 16 inputs' in the channel-format block
                if (!ReadNameUnitsDP(RegMap_Zen16.totNames, RegMap_Zen16.totUnits, RegMap_Zen16.channelFormat + 16, tot, ref t.name, ref t.engUnits, ref t.decimalPlaces))
                    return false;
                int altIndex = alt.GetTotDataIndexUsingTotNum(tot);
                if (altIndex != -1) { alt.listTotData[altIndex].name = t.name; alt.listTotData[altIndex].engUnits = t.engUnits; }
            }
            init.configDataGen.allNamesHaveBeenRead = true;
            return true;
        }

        private static bool ReadNameUnitsDP(int firstName, int firstUnits, int firstFormat, int num, ref string name, ref string units, ref int dp)
        {
            string readName = "", readUnits = "";
            ushort[] format = null;
            if (!TcpRtuWrap.ReadTextRegisters(firstName + (num - 1) * RegMap_Zen16.textRegs, RegMap_Zen16.textRegs, ref readName) ||
                !TcpRtuWrap.ReadTextRegisters(firstUnits + (num - 1) * RegMap_Zen16.textRegs, RegMap_Zen16.textRegs, ref readUnits) ||
                !TcpRtuWrap.ReadRegisterBlock(ref format, firstFormat + num - 1, 1))
                return false;
            name = readName.TrimEnd('\0', ' ');
            units = readUnits.TrimEnd('\0', ' ');
            dp = format[0] & 0x7;
            return true;
        }

        /// <summary>
        /// The Zen16's two analogue outputs: the analog setup byte (as its octal text, "\0" + mode
        /// + mux), each output's source register and its fixed zero/full (two registers, low word
        /// first), as the new-generation AODataClass reads them.
        /// </summary>
        public static bool ReadAOconfig_Zen16(ref ConfigDataContainer configData)
        {
            ushort[] setup = null, sources = null, zero = null, full = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref setup, RegMap_Zen16.analogSetup, 1) ||
                !TcpRtuWrap.ReadRegisterBlock(ref sources, RegMap_Zen16.aoSources, 2) ||
                !TcpRtuWrap.ReadRegisterBlock(ref zero, RegMap_Zen16.aoZeroFixed, 4) ||
                !TcpRtuWrap.ReadRegisterBlock(ref full, RegMap_Zen16.aoFullFixed, 4))
                return false;

            ConfigDataGen gen = configData.configDataGen;
            gen.AOsetup = Helper.EncodeOctalString((byte)setup[0]);
            gen.sourceAO1 = sources[0];
            gen.sourceAO2 = sources[1];
            gen.zeroAO1 = MyConvert.TwoU16s_to_S32(new[] { zero[0], zero[1] });
            gen.zeroAO2 = MyConvert.TwoU16s_to_S32(new[] { zero[2], zero[3] });
            gen.fullAO1 = MyConvert.TwoU16s_to_S32(new[] { full[0], full[1] });
            gen.fullAO2 = MyConvert.TwoU16s_to_S32(new[] { full[2], full[3] });
            gen.AOhasBeenRead = true;
            return true;
        }

        /// <summary>
        /// The GSM modem's settings, contacts and SMS alarm texts (RegMap_Zen16's modem block).
        /// </summary>
        public static bool ReadModemConfig_Zen16(ref ConfigDataContainer configData)
        {
            int shortText = RegMap_Zen16.modemShortText, longText = RegMap_Zen16.modemLongText;
            ushort[] numbers = null, contacts = null;
            string[] shortTexts = new string[8], longTexts = new string[6], smtpPort = new string[1], dataLogEmail = new string[1];
            string[] smsNums = new string[8], emails = new string[8], alarmTexts = new string[4];
            if (!TcpRtuWrap.ReadRegisterBlock(ref numbers, RegMap_Zen16.modemServerPort, 5) ||
                !TcpRtuWrap.ReadRegisterBlock(ref contacts, RegMap_Zen16.modemSMSalarmEnable, 4) ||
                !ReadModemTexts(RegMap_Zen16.modemPhoneNum, shortText, shortTexts) ||
                !ReadModemTexts(RegMap_Zen16.modemMaintEmail, longText, longTexts) ||
                !ReadModemTexts(RegMap_Zen16.modemSMTPport, RegMap_Zen16.textRegs, smtpPort) ||
                !ReadModemTexts(RegMap_Zen16.modemDataLogEmail, longText, dataLogEmail) ||
                !ReadModemTexts(RegMap_Zen16.modemSMSnums, shortText, smsNums) ||
                !ReadModemTexts(RegMap_Zen16.modemEmails, longText, emails) ||
                !ReadModemTexts(RegMap_Zen16.modemAlarmTexts, longText, alarmTexts))
                return false;

            ConfigDataGen gen = configData.configDataGen;
            gen.serverPort_GSM = numbers[0];
            gen.devID_GSM = numbers[1];
            gen.serverUpdateInt = numbers[2];
            gen.shutdownInt_GSM = numbers[3];
            gen.signalStrength_GSM = numbers[4];
            gen.modemPhNum_GSM = shortTexts[0];
            gen.peerPhNum_GSM = shortTexts[1];
            gen.compName_GSM = shortTexts[2];
            gen.siteName_GSM = shortTexts[3];
            gen.serverIP_GSM = shortTexts[4];
            gen.key_GSM = shortTexts[5];
            gen.maintIP_GSM = shortTexts[6];
            gen.myIP_GSM = shortTexts[7];
            gen.maintEmail_GSM = longTexts[0];
            gen.maintPhNum_GSM = longTexts[1];
            gen.APN_GSM = longTexts[2];
            gen.domain_GSM = longTexts[3];
            gen.SMTPserv_GSM = longTexts[4];
            gen.maintAPN_GSM = longTexts[5];
            gen.SMTPport_GSM = smtpPort[0];

            gen.smsAlarmEnable = (byte)contacts[0];
            gen.emailUpdateIntv = MyConvert.U16_to_S16(contacts[1]);
            gen.startOfDay = contacts[2];
            gen.endOfDay = contacts[3];
            gen.dataLogEmail = dataLogEmail[0];
            gen.auth1_GSM = smsNums[0]; gen.auth2_GSM = smsNums[1]; gen.auth3_GSM = smsNums[2]; gen.auth4_GSM = smsNums[3];
            gen.auth5_GSM = smsNums[4]; gen.auth6_GSM = smsNums[5]; gen.auth7_GSM = smsNums[6]; gen.auth8_GSM = smsNums[7];
            gen.email1_GSM = emails[0]; gen.email2_GSM = emails[1]; gen.email3_GSM = emails[2]; gen.email4_GSM = emails[3];
            gen.email5_GSM = emails[4]; gen.email6_GSM = emails[5]; gen.email7_GSM = emails[6]; gen.email8_GSM = emails[7];

            gen.smsAlarmText1 = alarmTexts[0]; gen.smsAlarmText2 = alarmTexts[1];
            gen.smsAlarmText3 = alarmTexts[2]; gen.smsAlarmText4 = alarmTexts[3];
            gen.modemHasBeenRead = true;
            return true;
        }

        /// <summary>
        /// The modem sections configData marks altered: the settings (modemAltered; not the
        /// signal strength or the modem's own IP, which the modem reports), the contacts with
        /// their SMS/e-mail settings (modemContactsAltered) and the SMS alarm texts
        /// (modemEventsAltered).
        /// </summary>
        public static bool WriteModemConfig_Zen16(ConfigDataContainer configData)
        {
            ConfigDataGen gen = configData.configDataGen;
            int shortText = RegMap_Zen16.modemShortText, longText = RegMap_Zen16.modemLongText;
            if (gen.modemAltered &&
                (!TcpRtuWrap.WriteRegisterBlock(RegMap_Zen16.modemServerPort, 4, new ushort[] { (ushort)gen.serverPort_GSM, (ushort)gen.devID_GSM, (ushort)gen.serverUpdateInt, (ushort)gen.shutdownInt_GSM }) ||
                 !WriteModemTexts(RegMap_Zen16.modemPhoneNum, shortText, gen.modemPhNum_GSM, gen.peerPhNum_GSM, gen.compName_GSM, gen.siteName_GSM, gen.serverIP_GSM, gen.key_GSM, gen.maintIP_GSM) ||
                 !WriteModemTexts(RegMap_Zen16.modemMaintEmail, longText, gen.maintEmail_GSM, gen.maintPhNum_GSM, gen.APN_GSM, gen.domain_GSM, gen.SMTPserv_GSM, gen.maintAPN_GSM) ||
                 !WriteModemTexts(RegMap_Zen16.modemSMTPport, RegMap_Zen16.textRegs, gen.SMTPport_GSM)))
                return false;

            if (gen.modemContactsAltered &&
                (!TcpRtuWrap.WriteRegisterBlock(RegMap_Zen16.modemSMSalarmEnable, 4, new ushort[] { gen.smsAlarmEnable, (ushort)gen.emailUpdateIntv, gen.startOfDay, gen.endOfDay }) ||
                 !WriteModemTexts(RegMap_Zen16.modemDataLogEmail, longText, gen.dataLogEmail) ||
                 !WriteModemTexts(RegMap_Zen16.modemSMSnums, shortText, gen.auth1_GSM, gen.auth2_GSM, gen.auth3_GSM, gen.auth4_GSM, gen.auth5_GSM, gen.auth6_GSM, gen.auth7_GSM, gen.auth8_GSM) ||
                 !WriteModemTexts(RegMap_Zen16.modemEmails, longText, gen.email1_GSM, gen.email2_GSM, gen.email3_GSM, gen.email4_GSM, gen.email5_GSM, gen.email6_GSM, gen.email7_GSM, gen.email8_GSM)))
                return false;

            return !gen.modemEventsAltered ||
                   WriteModemTexts(RegMap_Zen16.modemAlarmTexts, longText, gen.smsAlarmText1, gen.smsAlarmText2, gen.smsAlarmText3, gen.smsAlarmText4);
        }

        /// <summary>Consecutive texts of regs registers each, from first on.</summary>
        private static bool ReadModemTexts(int first, int regs, string[] texts)
        {
            string block = "";
            if (!TcpRtuWrap.ReadTextRegisters(first, regs * texts.Length, ref block))
                return false;
            for (int i = 0; i < texts.Length; i++)
                texts[i] = block.Substring(i * regs * 2, regs * 2).TrimEnd('\0', ' ');
            return true;
        }

        /// <summary>
        /// Writes texts to consecutive fields of regs registers each, from first on; each is
        /// 0-padded (or cut) to its field, so the next text starts at its own field.
        /// </summary>
        private static bool WriteModemTexts(int first, int regs, params string[] texts)
        {
            string block = "";
            foreach (string text in texts)
                block += text.PadRight(regs * 2, '\0').Substring(0, regs * 2);
            return TcpRtuWrap.WriteTextRegisters(block, first);
        }

        /// <summary>
        /// Zen16: input chNum's live raw result through the input module window (module number
        /// written to 8223, then moduleRawResult) into hertz, at dp decimal places, the value the
        /// live 2-point calibration shows and captures; volts and amps are left as they are. The
        /// window is deselected (8223 = 0) after.
        /// </summary>
        public static bool ReadCurVals_GF40(int chNum, int dp, ref string volts, ref string amps, ref string hertz)
        {
            ushort[] raw = null;
            if (!IMDataClass.ReadModuleWindow(chNum, () => TcpRtuWrap.ReadRegisterBlock(ref raw, RegMap_Zen16.moduleRawResult, 1)))
                return false;
            hertz = ((decimal)MyConvert.U16_to_S16(raw[0]) / (decimal)Math.Pow(10, dp)).ToString("F" + dp);
            return true;
        }
    }
}
