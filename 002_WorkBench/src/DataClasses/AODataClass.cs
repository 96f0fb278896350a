/*
 * Describes one analog output. AO_Relay_Base decides from the channel string whether it is one of
 * the device's own outputs or a module output, and the constructor binds only the matching pair of
 * scaling registers. Once populated, the property list holds all four scaling properties after the
 * base ones, so any two instances line up index for index.
 */
using System;
using WorkBench.RegMaps;

namespace WorkBench.DataClasses
{
    /// <summary>
    /// One analog output (retransmission). The device's own outputs (A, B) scale their source
    /// between zeroFixed and fullFixed; module outputs by scalar_Modular and offset_Modular.
    /// </summary>
    [Serializable()]
    public class AODataClass : AO_Relay_Base
    {
        public DeviceProperty<int> zeroFixed = new DeviceProperty<int>(-1, DevicePropertyPreset.NON_READ_WRITE, 0);
        public DeviceProperty<int> fullFixed = new DeviceProperty<int>(-1, DevicePropertyPreset.NON_READ_WRITE, 0);
        public DeviceProperty<int> offset_Modular = new DeviceProperty<int>(-1, DevicePropertyPreset.NON_READ_WRITE, 0);
        public DeviceProperty<float> scalar_Modular = new DeviceProperty<float>(-1, DevicePropertyPreset.NON_READ_WRITE, 0);

        public AODataClass()
        {
        }

        public AODataClass(string channel, Device parentDevice)
            : base(channel, Tab.RETRANS, parentDevice)
        {
            // Each channel owns two registers per scaling value, so the address is base +
            // (channelAsInt - 1) * 2. Module channel "3" gives aoModuleOffset + 4, and own output
            // "B" (channelAsInt 2) gives aoZeroFixed + 2. The other pair keeps its -1 placeholder.
            if (isModule)
            {
                offset_Modular = new DeviceProperty<int>(RegMap_Zen16.aoModuleOffset + (channelAsInt - 1) * 2);
                scalar_Modular = new DeviceProperty<float>(RegMap_Zen16.aoModuleScalar + (channelAsInt - 1) * 2);
            }
            else
            {
                zeroFixed = new DeviceProperty<int>(RegMap_Zen16.aoZeroFixed + (channelAsInt - 1) * 2);
                fullFixed = new DeviceProperty<int>(RegMap_Zen16.aoFullFixed + (channelAsInt - 1) * 2);
            }
            PopulateAllProperties_AO_Relay();
        }

        /// <summary>
        /// Builds fresh registers for the new parent from the channel string, then copies the
        /// values across index for index through the matching property lists.
        /// </summary>
        public AODataClass(AODataClass cloneSource, Device parentDevice) : this(cloneSource.channel, parentDevice)
        {
            CopyConfigData(cloneSource.allProperties);
            hasBeenRead = cloneSource.hasBeenRead;
        }

        public override void PopulateAllProperties_AO_Relay()
        {
            PopulateAllProperties_BaseChannel();
            allProperties.AddRange(new IDeviceProperty[] { zeroFixed, fullFixed, offset_Modular, scalar_Modular });
        }

        public override void AssignSimulationValues_AO_Relay()
        {
            base.AssignSimulationValues_AO_Relay();
            name.value = "AO_" + channel;
            zeroFixed.value = 0;
            fullFixed.value = 10000;
            scalar_Modular.value = 1;
            offset_Modular.value = 4000;
        }
    }
}
