using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WorkBench.DataClasses
{
    /// <summary>
    /// A set of device properties read and written together. Subclasses list their properties in
    /// allProperties (PopulateAllProperties_Base); two instances of one class line their lists up
    /// index for index, so a read copy serves as the reference of an edited copy.
    /// </summary>
    [Serializable()]
    public class BaseDataClass
    {
        [XmlIgnore]
        public List<IDeviceProperty> allProperties = new List<IDeviceProperty>();
        public bool hasBeenRead = false;

        protected virtual void PopulateAllProperties_Base()
        {
        }

        protected virtual void PostReadProcessing()
        {
        }

        protected virtual void PreWriteProcessing(List<IDeviceProperty> allProperties_Reference)
        {
        }

        public bool ReadAllProperties()
        {
            foreach (IDeviceProperty property in allProperties)
            {
                if (!property.ReadValue())
                    return false;
            }
            PostReadProcessing();
            hasBeenRead = true;
            return true;
        }

        /// <summary>
        /// Writes each property that differs from the same property of the reference list (or is
        /// forced); stops at the first failed write. Force flags are cleared once all are written.
        /// </summary>
        public bool WritePropertiesIfDifferentOrForced(List<IDeviceProperty> allProperties_Reference)
        {
            PreWriteProcessing(allProperties_Reference);
            for (int i = 0; i < allProperties.Count; i++)
            {
                if (!allProperties[i].WriteValueIfDifferentOrForced(allProperties_Reference[i].GetValue()))
                    return false;
            }
            foreach (IDeviceProperty property in allProperties)
                property.ClearForceWriteFlag();
            return true;
        }

        public void CopyConfigData(List<IDeviceProperty> source)
        {
            for (int i = 0; i < allProperties.Count && i < source.Count; i++)
                allProperties[i].SetValue(source[i].GetValue());
        }
    }

    /// <summary>
    /// One channel of a device (input, DI, total, setpoint, relay, analog output). Channels are
    /// "1".."16" or letters "A".."D" (channelAsInt 1..4). name and engUnits sit in the registers
    /// of the channel's tab (RegMap_Zen16); where a tab has no such register the property is kept
    /// in the program only.
    /// </summary>
    [Serializable()]
    public class BaseChannelDataClass : BaseDataClass
    {
        public string channel = "";
        public Tab tab = Tab.NULL;
        public bool isModule = false;
        public bool isStatefulValue = false;

        public DeviceProperty<string> name = new DeviceProperty<string>(-1, DevicePropertyPreset.NON_READ_WRITE, 0);
        public DeviceProperty<string> engUnits = new DeviceProperty<string>(-1, DevicePropertyPreset.NON_READ_WRITE, 0);

        [XmlIgnore]
        public Device parentDevice;

        public int channelAsInt
        {
            get
            {
                int num;
                if (int.TryParse(channel, out num))
                    return num;
                return channel.Length == 1 && char.IsLetter(channel[0]) ? char.ToUpper(channel[0]) - 'A' + 1 : -1;
            }
        }

        public BaseChannelDataClass()
        {
        }

        public BaseChannelDataClass(string channel, Tab tab, bool isModule, Device parentDevice)
        {
            this.channel = channel;
            this.tab = tab;
            this.isModule = isModule;
            this.parentDevice = parentDevice;

            int nameReg = -1, unitsReg = -1;
            int n = channelAsInt - 1;
            int textRegs = RegMaps.RegMap_Zen16.textRegs;
            switch (tab)
            {
                case Tab.INPUTS:
                    nameReg = RegMaps.RegMap_Zen16.inputNames + n * textRegs;
                    unitsReg = RegMaps.RegMap_Zen16.inputUnits + n * textRegs;
                    break;
                case Tab.DI:
                    nameReg = RegMaps.RegMap_Zen16.diNames + n * textRegs;
                    unitsReg = RegMaps.RegMap_Zen16.diUnits + n * textRegs;
                    break;
                case Tab.TOT:
                    nameReg = RegMaps.RegMap_Zen16.totNames + n * textRegs;
                    unitsReg = RegMaps.RegMap_Zen16.totUnits + n * textRegs;
                    break;
                case Tab.SETPOINTS:
                    // as ReadSetpoint_Zen16 reads it; a setpoint's units are those of its source
                    nameReg = 16492 + channelAsInt * 2;
                    break;
                case Tab.RELAYS:
                    nameReg = RegMaps.RegMap_Zen16.relayNames + OutputSlot() * textRegs;
                    break;
                case Tab.RETRANS:
                    nameReg = RegMaps.RegMap_Zen16.aoNames + OutputSlot() * textRegs;
                    break;
            }
            if (nameReg != -1)
                name = new DeviceProperty<string>(nameReg, textRegs);
            if (unitsReg != -1)
                engUnits = new DeviceProperty<string>(unitsReg, textRegs);
        }

        /// <summary>Relays and analog outputs: A, B, then module channels 1-16 (slots 0, 1, 2..17).</summary>
        protected int OutputSlot()
        {
            return isModule ? 1 + channelAsInt : channelAsInt - 1;
        }

        protected override void PopulateAllProperties_Base()
        {
            allProperties.Add(name);
            allProperties.Add(engUnits);
        }

        public virtual void PopulateAllProperties_BaseChannel()
        {
            PopulateAllProperties_Base();
        }

        /// <summary>
        /// Simulate data received from device (a simulated device's channels).
        /// </summary>
        public virtual void AssignSimulationValues_BaseChannel()
        {
            hasBeenRead = true;
            name.value = tab + "_" + channel;
            engUnits.value = "";
        }
    }

    /// <summary>
    /// Relays and analog outputs: a data source register as well. Letter channels are the
    /// device's own outputs; numbered channels sit on output modules (isModule).
    /// </summary>
    [Serializable()]
    public class AO_Relay_Base : BaseChannelDataClass
    {
        public DeviceProperty<ushort> dataSourceReg = new DeviceProperty<ushort>(-1, DevicePropertyPreset.NON_READ_WRITE, 0);

        public AO_Relay_Base()
        {
            this.parentDevice = Statix.deviceAlt;
        }

        public AO_Relay_Base(string channel, Tab tab, Device parentDevice)
            : base(channel, tab, channel.Length > 0 && char.IsDigit(channel[0]), parentDevice)
        {
            int sources = tab == Tab.RELAYS ? RegMaps.RegMap_Zen16.relaySources : RegMaps.RegMap_Zen16.aoSources;
            dataSourceReg = new DeviceProperty<ushort>(sources + OutputSlot());
        }

        public override void PopulateAllProperties_BaseChannel()
        {
            base.PopulateAllProperties_BaseChannel();
            allProperties.Add(dataSourceReg);
        }

        public virtual void PopulateAllProperties_AO_Relay()
        {
            PopulateAllProperties_BaseChannel();
        }

        public override void AssignSimulationValues_BaseChannel()
        {
            base.AssignSimulationValues_BaseChannel();
            dataSourceReg.value = 0;
        }

        public virtual void AssignSimulationValues_AO_Relay()
        {
            AssignSimulationValues_BaseChannel();
        }
    }
}
