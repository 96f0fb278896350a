using System;
using System.Collections.Generic;
using Define.ModbusMaster;
using Define.ProductInfo;
using Define.Utilities;
using WorkBench.RegMaps;

namespace WorkBench.DataClasses
{
    /// <summary>
    /// The device the program works on: the connected meter, or a simulated one of the chosen
    /// model. Statix holds the read copy (device) and the edited copy (deviceAlt).
    /// </summary>
    [Serializable()]
    public class Device
    {
        public DeviceType deviceType = DeviceType.NULL;
        public int subType = 0;
        public StampProductInfo stampProductInfo = new StampProductInfo();

        public string serial = "";
        public string firmware = "";
        public string productCode = "";
        public string purchaseRef = "";
        public string modelName = "";
        public string devName = "";
        /// <summary>Analog output setup byte as Helper.EncodeOctalString gives it ("0" and three octal fields).</summary>
        public string AOsetup = Helper.EncodeOctalString(0);
        public int loggingInterval = 0;     // tenths of a second
        public int meshID = 0;

        public bool allNamesHaveBeenRead = false;
        public bool analogOutputAltered = false;
        public bool loggingSettingsAltered = false;
        public bool genPortDataAltered = false;
        public bool isImportedConfig = false;
        public bool daylightSavingsEnabled = false;
        public bool digitalInputsActiveHigh = false;
        public bool hasIotMacro = false;
        public bool isHeadMountNewCase = false;

        // display and analog output settings of the ToolBox families (no register map here)
        public int brightness = 0;
        public bool enableTare = false;
        public bool saveTareValOnReset = false;
        public bool aoFailHigh = false;
        public int inputZeroAO_mA = 0, inputFullAO_mA = 0, outputZeroAO_mA = 4000, outputFullAO_mA = 20000;
        public int inputZeroAO_mV = 0, inputFullAO_mV = 0, outputZeroAO_mV = 0, outputFullAO_mV = 10000;

        public List<IMDataClass> listIMdata = new List<IMDataClass>();
        public List<DIDataClass> listDIdata = new List<DIDataClass>();
        public List<TotDataClass> listTotData = new List<TotDataClass>();
        public List<SPDataClass> listSPdata = new List<SPDataClass>();
        public List<AODataClass> listAOData = new List<AODataClass>();
        public List<Relay> listRelayData = new List<Relay>();
        public List<Port> listPorts = new List<Port>();

        /// <summary>The setpoint logical-OR masks (relayModule_LogicalORs + index), one bit a setpoint.</summary>
        public ushort[] arrusSetpointLogicalORs = new ushort[16];

        #region capabilities

        public bool isZen { get { return ProductInfo.IsZen(deviceType); } }
        public bool isZenMini { get { return ProductInfo.IsZenMini(deviceType); } }
        public bool isZenMaxi { get { return ProductInfo.IsZenMaxi(deviceType); } }
        public bool isWorkBenchDevice { get { return ProductInfo.IsZen(deviceType); } }
        public bool isNimbusIoTBridge
        {
            get { return deviceType == DeviceType.NIMBUS || deviceType == DeviceType.IOT_BRIDGE || deviceType == DeviceType.NimbusIoTBridge_Thermocouple; }
        }
        public bool isP2P
        {
            get { return deviceType == DeviceType.P2P_INPUT || deviceType == DeviceType.P2P_OUTPUT || deviceType == DeviceType.P2P_REPEATER; }
        }

        /// <summary>The radio devices: the P2P family and the indicators with Zigbee setpoints.</summary>
        public bool isZigbee
        {
            get { return isP2P || deviceType == DeviceType.IND || deviceType == DeviceType.SRE_IND; }
        }

        public bool isSentryOrMerlinV2Plus
        {
            get { return deviceType == DeviceType.SENTRY || deviceType == DeviceType.MERLIN_2_0; }
        }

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

        #endregion

        #region constructors

        public Device()
        {
        }

        /// <summary>A device identified by its stamped product code; its ports are the stamped ones.</summary>
        public Device(StampProductInfo stampProductInfo)
        {
            this.stampProductInfo = stampProductInfo;
            deviceType = stampProductInfo.deviceType;
            modelName = Statix.productInfo.GetNameFromType(deviceType);
            for (int i = 0; i < stampProductInfo.listPortTypes.Count; i++)
                listPorts.Add(new Port(i + 1) { type = stampProductInfo.listPortTypes[i] });
        }

        /// <summary>
        /// A device of a model alone (the simulator; ToolBox detection, whose InitialRead then
        /// replaces the channels): a Zen gets all its channels, holding simulation values.
        /// </summary>
        public Device(DeviceType deviceType)
        {
            this.deviceType = deviceType;
            stampProductInfo = new StampProductInfo(deviceType, PowerSupplyType.NULL, PortType.NONE);
            modelName = Statix.productInfo.GetNameFromType(deviceType);
            if (!isZen)
                return;

            bool[] allPresent = new bool[16];
            for (int i = 0; i < allPresent.Length; i++)
                allPresent[i] = true;
            AddChannels_Zen(allPresent);

            foreach (IMDataClass im in listIMdata) im.AssignSimulationValues_BaseChannel();
            foreach (DIDataClass di in listDIdata) di.AssignSimulationValues_BaseChannel();
            foreach (TotDataClass tot in listTotData) tot.AssignSimulationValues_BaseChannel();
            foreach (SPDataClass sp in listSPdata) sp.AssignSimulationValues_BaseChannel();
            foreach (AODataClass ao in listAOData) ao.AssignSimulationValues_AO_Relay();
            foreach (Relay relay in listRelayData) relay.AssignSimulationValues_AO_Relay();
            allNamesHaveBeenRead = true;
        }

        /// <summary>
        /// The copy the configurator pages stage edits in (Statix.deviceAlt): this device's own
        /// settings (name, analog setup, daylight saving, setpoint masks...) and no channels; a
        /// page adds a copy of a channel the first time it edits it. The write compares the two
        /// and sends only what differs. Ports, which no page edits, are shared.
        /// </summary>
        public Device CopyForEditing()
        {
            Device copy = (Device)MemberwiseClone();
            copy.listIMdata = new List<IMDataClass>();
            copy.listDIdata = new List<DIDataClass>();
            copy.listTotData = new List<TotDataClass>();
            copy.listSPdata = new List<SPDataClass>();
            copy.listAOData = new List<AODataClass>();
            copy.listRelayData = new List<Relay>();
            copy.arrusSetpointLogicalORs = (ushort[])arrusSetpointLogicalORs.Clone();
            return copy;
        }

        /// <summary>
        /// The Zen channels: the present inputs (of 16), DIs A-D, totals 1-10, setpoints 1-16, and
        /// the device's own relays and analog outputs A and B.
        /// </summary>
        private void AddChannels_Zen(bool[] inputIsPresent)
        {
            listIMdata.Clear(); listDIdata.Clear(); listTotData.Clear();
            listSPdata.Clear(); listAOData.Clear(); listRelayData.Clear();

            for (int ch = 1; ch <= inputIsPresent.Length; ch++)
            {
                if (inputIsPresent[ch - 1])
                    listIMdata.Add(new IMDataClass(ch, this));
            }
            foreach (string di in new[] { "A", "B", "C", "D" })
                listDIdata.Add(new DIDataClass(di, this));
            for (int tot = 1; tot <= 10; tot++)
                listTotData.Add(new TotDataClass(tot, this));
            for (int sp = 1; sp <= 16; sp++)
                listSPdata.Add(new SPDataClass(sp, this));
            foreach (string output in new[] { "A", "B" })
            {
                listRelayData.Add(new Relay(output, this));
                listAOData.Add(new AODataClass(output, this));
            }
        }

        #endregion

        #region reads

        /// <summary>The serial number (two registers at 540, low word first).</summary>
        public static bool ReadSerialNumber(ref string serial)
        {
            ushort[] data = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref data, RegMap_Zen16.serialNumber, 2))
                return false;
            serial = MyConvert.TwoU16s_to_U32(data).ToString();
            return true;
        }

        /// <summary>The number of the port the link came in on.</summary>
        public static bool ReadConnectedPort(ref int portNum)
        {
            ushort[] data = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref data, RegMap_Zen16.serialPortNumInUse, 1))
                return false;
            portNum = data[0];
            return true;
        }

        /// <summary>
        /// Identity (serial, firmware, name), which inputs are fitted, the channel lists with
        /// every channel's name and units, the ports and the general settings. The channels'
        /// own settings are read by FullRead_Zen or by the pages when first shown.
        /// </summary>
        public bool InitialRead(ref string err)
        {
            if (!isZen)
            {
                err = "The program holds no register map for a " + deviceType;
                return false;
            }

            ushort[] data = null;
            if (!ReadSerialNumber(ref serial))
            {
                err = "Unable to read the serial number";
                return false;
            }
            if (!TcpRtuWrap.ReadRegisterBlock(ref data, RegMap_Zen16.firmware, 1))
            {
                err = "Unable to read the firmware version";
                return false;
            }
            firmware = data[0].ToString();
            if (!TcpRtuWrap.ReadTextRegisters(RegMap_Zen16.deviceName, RegMap_Zen16.textRegs, ref devName))
            {
                err = "Unable to read the device name";
                return false;
            }
            devName = devName.TrimEnd('\0', ' ');

            // bit 2 of a channel's status set = no module fitted
            if (!TcpRtuWrap.ReadRegisterBlock(ref data, RegMap_Zen16.moduleStatus, 16))
            {
                err = "Unable to read which inputs are fitted";
                return false;
            }
            bool[] present = new bool[16];
            for (int i = 0; i < 16; i++)
                present[i] = !Helper.IsBitSet(2, data[i] & 0xFF);
            AddChannels_Zen(present);

            if (!ReadAllNamesAndUnits())
            {
                err = "Unable to read the channel names";
                return false;
            }

            // The Retransmission page shows an output's zero and full by its source channel's
            // decimal places, before that channel's own page has read them.
            foreach (IMDataClass im in listIMdata)
            {
                if (!IMDataClass.ReadChannelDP(im.channelAsInt, ref im.decimalPlaces))
                {
                    err = "Unable to read the inputs' decimal places";
                    return false;
                }
            }
            foreach (DIDataClass di in listDIdata)
            {
                if (!DIDataClass.ReadDI_DP(di.channelAsInt, ref di.decimalPlaces))
                {
                    err = "Unable to read the digital inputs' decimal places";
                    return false;
                }
            }

            if (!ReadGeneralSettings())
            {
                err = "Unable to read the device settings";
                return false;
            }

            productCode = Statix.productInfo.GetFullDisplayableProductCode_Zens(stampProductInfo, listIMdata.Count);
            return true;
        }

        public bool ReadAllNamesAndUnits()
        {
            foreach (BaseChannelDataClass channel in AllChannels())
            {
                if (!channel.name.ReadValue() || !channel.engUnits.ReadValue())
                    return false;
            }
            allNamesHaveBeenRead = true;
            return true;
        }

        /// <summary>
        /// Reads every channel's name and units; the edited copies in alt made before (with no
        /// name yet) take the names read.
        /// </summary>
        public void ReadAllNames(ref Device alt)
        {
            if (!ReadAllNamesAndUnits())
                return;
            List<BaseChannelDataClass> altChannels = alt.AllChannels();
            foreach (BaseChannelDataClass channel in AllChannels())
            {
                BaseChannelDataClass copy = altChannels.Find(c => c.GetType() == channel.GetType() && c.channel == channel.channel);
                if (copy != null && copy.name.value == "")
                {
                    copy.name.value = channel.name.value;
                    copy.engUnits.value = channel.engUnits.value;
                }
            }
        }

        private bool ReadGeneralSettings()
        {
            ushort[] settings = null, stationIDs = null, modes = null, data = null;
            int ports = listPorts.Count;
            if (ports > 0)
            {
                if (!TcpRtuWrap.ReadRegisterBlock(ref settings, RegMap_Zen16.portSettings, ports) ||
                    !TcpRtuWrap.ReadRegisterBlock(ref stationIDs, RegMap_Zen16.portStationIDs, ports) ||
                    !TcpRtuWrap.ReadRegisterBlock(ref modes, RegMap_Zen16.portModes, ports))
                    return false;
                for (int i = 0; i < ports; i++)
                {
                    listPorts[i].AssignSettingsFromReadByte((byte)settings[i]);
                    listPorts[i].stationID = (byte)stationIDs[i];
                    listPorts[i].mode = (Port.Mode)modes[i];
                }
            }

            if (!TcpRtuWrap.ReadRegisterBlock(ref data, RegMap_Zen16.analogSetup, 1))
                return false;
            AOsetup = Helper.EncodeOctalString((byte)data[0]);

            if (!TcpRtuWrap.ReadRegisterBlock(ref data, RegMap_Zen16.digitalInputsGlobalState, 1))
                return false;
            digitalInputsActiveHigh = Helper.IsBitSet(RegMap_Zen16.digitalInputsGlobalStateBit, data[0]);

            // no daylight saving = start month 0 (DaylightSavingsInfo)
            if (!TcpRtuWrap.ReadRegisterBlock(ref data, RegMap_Zen16.dls_StartMonth, 1))
                return false;
            daylightSavingsEnabled = data[0] != 0;

            if (!TcpRtuWrap.ReadRegisterBlock(ref data, RegMap_Zen16.loggingInterval, 1))
                return false;
            loggingInterval = data[0];

            if (!TcpRtuWrap.ReadRegisterBlock(ref arrusSetpointLogicalORs, RegMap_Zen16.relayModule_LogicalORs, arrusSetpointLogicalORs.Length))
                return false;

            // a cloud (IoT) macro in the custom macro slot; the remote I/O macros are not IoT
            string customMacro = "";
            if (!TcpRtuWrap.ReadTextRegisters(RegMap_Zen16.customMacro, 8, ref customMacro))
                return false;
            customMacro = customMacro.TrimEnd('\0', ' ');
            hasIotMacro = customMacro != "" &&
                          !customMacro.StartsWith(Statix.stMacroMatch_RemIOField) &&
                          !customMacro.StartsWith(Statix.stMacroMatch_RemIOControl);
            return true;
        }

        /// <summary>
        /// Everything InitialRead leaves to the pages: each input module, DI, total, setpoint,
        /// relay and analog output.
        /// </summary>
        public bool FullRead_Zen(ref string err)
        {
            foreach (IMDataClass im in listIMdata)
            {
                if (!im.ReadInputModule())
                {
                    err = "Unable to read input " + im.channel;
                    return false;
                }
            }
            foreach (DIDataClass di in listDIdata)
            {
                if (!di.ReadAllProperties() || !DIDataClass.ReadDI_DP(di.channelAsInt, ref di.decimalPlaces))
                {
                    err = "Unable to read digital input " + di.channel;
                    return false;
                }
            }
            foreach (TotDataClass tot in listTotData)
            {
                if (!tot.ReadTotConfig_Zen16())
                {
                    err = "Unable to read totaliser " + tot.channel;
                    return false;
                }
            }
            foreach (SPDataClass sp in listSPdata)
            {
                if (!sp.ReadSetpoint_Zen16())
                {
                    err = "Unable to read setpoint " + sp.channel;
                    return false;
                }
            }
            foreach (Relay relay in listRelayData)
            {
                if (!relay.ReadAllProperties())
                {
                    err = "Unable to read relay " + relay.channel;
                    return false;
                }
            }
            foreach (AODataClass ao in listAOData)
            {
                if (!ao.ReadAllProperties())
                {
                    err = "Unable to read analog output " + ao.channel;
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region writes

        /// <summary>
        /// Stamps the device with its product code (ProductInfo's stampable form of
        /// stampProductInfo), the whole field so no tail of an older stamp is left.
        /// </summary>
        public bool StampProductCode()
        {
            PortType port1 = stampProductInfo.listPortTypes.Count > 0 ? stampProductInfo.listPortTypes[0] : PortType.NONE;
            string stamp = Statix.productInfo.GetFullStampableProductCode_Zens(deviceType, stampProductInfo.powerSupply, port1, stampProductInfo.deviceGeneration);
            int chars = RegMap_Zen16.productStampRegs * 2;
            if (stamp.Length > chars)
                return false;
            if (!TcpRtuWrap.WriteTextRegisters(stamp.PadRight(chars, '\0'), RegMap_Zen16.productStamp))
                return false;
            stampProductInfo.isStamped = true;
            return true;
        }

        public bool WriteDeviceName()
        {
            int chars = RegMap_Zen16.textRegs * 2;
            string text = devName.Length > chars ? devName.Substring(0, chars) : devName;
            return TcpRtuWrap.WriteTextRegisters(text.PadRight(chars, '\0'), RegMap_Zen16.deviceName);
        }

        /// <summary>Writes each port setting (settings byte, mode, station id) that differs from init's.</summary>
        public bool WritePortSetup(Device init)
        {
            foreach (Port port in listPorts)
            {
                Port initPort = init.GetPortUsingNum(port.portNum);
                if (initPort == null)
                    return false;
                if (port.GetSettingsByte() != initPort.GetSettingsByte() && !port.WritePortSettings())
                    return false;
                if (port.mode != initPort.mode && !port.WritePortMode(port.mode))
                    return false;
                if (port.stationID != initPort.stationID && !port.WriteStationIDForPort())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// After a successful write the device holds what alt, its edited copy, held: this read
        /// copy takes alt's own settings the write sends and a copy of each channel alt holds, so
        /// the next write compares the next edits with what was written.
        /// </summary>
        public void TakeWritten(Device alt)
        {
            devName = alt.devName;
            AOsetup = alt.AOsetup;
            loggingInterval = alt.loggingInterval;
            daylightSavingsEnabled = alt.daylightSavingsEnabled;
            digitalInputsActiveHigh = alt.digitalInputsActiveHigh;
            arrusSetpointLogicalORs = (ushort[])alt.arrusSetpointLogicalORs.Clone();
            TakeWritten(listIMdata, alt.listIMdata, im => new IMDataClass(im, this));
            TakeWritten(listDIdata, alt.listDIdata, di => new DIDataClass(di, this));
            TakeWritten(listTotData, alt.listTotData, tot => new TotDataClass(tot, this));
            TakeWritten(listSPdata, alt.listSPdata, sp => new SPDataClass(sp, this));
            TakeWritten(listAOData, alt.listAOData, ao => new AODataClass(ao, this));
            TakeWritten(listRelayData, alt.listRelayData, relay => new Relay(relay, this));
        }

        private static void TakeWritten<T>(List<T> read, List<T> written, Func<T, T> copy) where T : BaseChannelDataClass
        {
            foreach (T channel in written)
            {
                int index = IndexOfChannel(read, channel.channel);
                if (index != -1)
                    read[index] = copy(channel);
            }
        }

        #endregion

        #region configuration files

        private List<BaseChannelDataClass> AllChannels()
        {
            List<BaseChannelDataClass> channels = new List<BaseChannelDataClass>();
            channels.AddRange(listIMdata);
            channels.AddRange(listDIdata);
            channels.AddRange(listTotData);
            channels.AddRange(listSPdata);
            channels.AddRange(listAOData);
            channels.AddRange(listRelayData);
            return channels;
        }

        /// <summary>
        /// Rebuilds each channel's property list and parent after the device was read from a
        /// configuration file (neither is stored in it).
        /// </summary>
        public void PopulateAllDeviceProperties()
        {
            foreach (BaseChannelDataClass channel in AllChannels())
            {
                channel.parentDevice = this;
                channel.allProperties.Clear();
                if (channel is AO_Relay_Base)
                    ((AO_Relay_Base)channel).PopulateAllProperties_AO_Relay();
                else
                    channel.PopulateAllProperties_BaseChannel();
            }
        }

        /// <summary>Marks every channel property to be written whether or not it differs (an imported configuration).</summary>
        public void SetAllWriteFlags()
        {
            foreach (BaseChannelDataClass channel in AllChannels())
            {
                foreach (IDeviceProperty property in channel.allProperties)
                    property.GetType().GetField("forceWrite").SetValue(property, true);
            }
        }

        #endregion

        #region finders

        private static int IndexOfChannel<T>(List<T> list, string channel) where T : BaseChannelDataClass
        {
            return list.FindIndex(data => data.channel == channel);
        }

        public int GetIMdataIndexUsingChanNum(string channel) { return IndexOfChannel(listIMdata, channel); }
        public int GetDIdataIndexUsingDInum(string channel) { return IndexOfChannel(listDIdata, channel); }
        public int GetTotDataIndexUsingTotNum(string channel) { return IndexOfChannel(listTotData, channel); }
        public int GetSPdataIndexUsingSPnum(string channel) { return IndexOfChannel(listSPdata, channel); }
        public int GetAODataIndexUsingChannelString(string channel) { return IndexOfChannel(listAOData, channel); }
        public int GetRelayDataIndexUsingChannelString(string channel) { return IndexOfChannel(listRelayData, channel); }

        /// <summary>
        /// Index of the channel in this (edited) copy; a channel not yet edited is first copied
        /// from init, which reads it from the device first where it has not been read. -1 when
        /// init has no such channel either.
        /// </summary>
        public int GetIndexOfAO_AddIfItDoesntExist(string channel, Device init)
        {
            int index = GetAODataIndexUsingChannelString(channel);
            if (index != -1)
                return index;
            int initIndex = init.GetAODataIndexUsingChannelString(channel);
            if (initIndex == -1)
                return -1;
            if (!init.listAOData[initIndex].hasBeenRead) init.listAOData[initIndex].ReadAllProperties();
            listAOData.Add(new AODataClass(init.listAOData[initIndex], this));
            return listAOData.Count - 1;
        }

        public int GetIndexOfRelay_AddIfItDoesntExist(string channel, Device init)
        {
            int index = GetRelayDataIndexUsingChannelString(channel);
            if (index != -1)
                return index;
            int initIndex = init.GetRelayDataIndexUsingChannelString(channel);
            if (initIndex == -1)
                return -1;
            if (!init.listRelayData[initIndex].hasBeenRead) init.listRelayData[initIndex].ReadAllProperties();
            listRelayData.Add(new Relay(init.listRelayData[initIndex], this));
            return listRelayData.Count - 1;
        }

        /// <summary>The other setpoint of a dual-mode pair (1 with 2, 3 with 4); null if none.</summary>
        public SPDataClass GetOtherDualModeChannel(SPDataClass spData)
        {
            int other = spData.channelAsInt % 2 == 1 ? spData.channelAsInt + 1 : spData.channelAsInt - 1;
            int index = GetSPdataIndexUsingSPnum(other.ToString());
            return index == -1 ? null : listSPdata[index];
        }

        /// <summary>The first setpoint mask register no relay of this device uses as its source; -1 if none is free.</summary>
        public int GetTheFirstFreeSetpointMaskRegister()
        {
            for (int i = 0; i < 8; i++)
            {
                int reg = RegMap_Zen16.relaySource_SP_ORs_Start + i;
                if (!listRelayData.Exists(relay => relay.dataSourceReg.value == reg))
                    return reg;
            }
            return -1;
        }

        /// <summary>The mask (index into arrusSetpointLogicalORs) a relay source register names; -1 if it names none.</summary>
        public int GetSetpointMaskIndexFromRegisterNumber(ushort reg)
        {
            int index = reg - RegMap_Zen16.relaySource_SP_ORs_Start;
            return (index >= 0 && index < 8) ? index : -1;
        }

        public Port GetPortUsingNum(int portNum)
        {
            return listPorts.Find(port => port.portNum == portNum);
        }

        /// <summary>Bridges port 1 (the network module) to port 3 at the given baud; port 1 takes stationId.</summary>
        public bool SetPort1To3Bridge(Port.Baud baud, int stationId)
        {
            Port port1 = GetPortUsingNum(1), port3 = GetPortUsingNum(3);
            if (port1 == null || port3 == null)
                return false;
            return port1.WritePortBaud(baud) && port1.WriteStationIDForPort((byte)stationId) &&
                port1.WritePortMode(Port.Mode.BRIDGE3) && port3.WritePortMode(Port.Mode.BRIDGE1);
        }

        /// <summary>Ends the port 1 to port 3 bridge: port 3 back to Modbus slave, port 1 to the given mode.</summary>
        public bool RemovePort1To3Bridge(Port.Mode port1Mode)
        {
            Port port1 = GetPortUsingNum(1), port3 = GetPortUsingNum(3);
            if (port1 == null || port3 == null)
                return false;
            return port3.WritePortMode(Port.Mode.MB_RTU_SLAVE) && port1.WritePortMode(port1Mode);
        }

        #endregion

        #region network adapter

        [NonSerialized]
        private XPortProComms xPortProComms;

        /// <summary>Bridges port 1 (the network adapter) to port 3 as its command line takes it (as XPortProComms does).</summary>
        public bool SetXPortBridging()
        {
            return SetPort1To3Bridge(Port.Baud._9600, 100);
        }

        /// <summary>Opens the network adapter's command line through the bridge.</summary>
        public bool Connect()
        {
            xPortProComms = new XPortProComms();
            return xPortProComms.EnterXPortProCLI();
        }

        /// <summary>Leaves the adapter's command line: the bridge ends and the adapter resets to its stored settings.</summary>
        public void SetToModbusSlave()
        {
            if (xPortProComms != null)
                xPortProComms.ExitXPortProCLI();
            xPortProComms = null;
        }

        #endregion
    }
}
