/*
 * Relay channel data for a device, built on AO_Relay_Base. It adds a trigger-state flag for relays
 * that are not modules, plus checks that classify the relay's source register value as a single
 * setpoint or a setpoint mask.
 */
namespace WorkBench.DataClasses
{
    public class Relay : AO_Relay_Base
    {
        #region Dynamic Properties
        public DeviceProperty<bool, byte> triggerStateOpen;
        #endregion
        public Relay()
        {

        }
        public Relay(string channel, Device parentDevice)  
            : base (channel, Tab.RELAYS, parentDevice)
        {
            isStatefulValue = true;
            if (!isModule)
            {
                // Only non-module relays get this flag, built with the zero-based channel index;
                // for module relays it stays null.
                triggerStateOpen = new DeviceProperty<bool, byte>(4423, DevicePropertyPreset.FLAG, channelAsInt - 1);
            }
     
            PopulateAllProperties_AO_Relay();
        }
        /// <summary>
        /// Chains to the normal constructor so every property exists before CopyConfigData fills it
        /// from the source.
        /// </summary>
        public Relay(Relay cloneSource, Device parentDevice) : this (cloneSource.channel, parentDevice)
        {
            CopyConfigData(cloneSource.allProperties);
            this.hasBeenRead = cloneSource.hasBeenRead;
        }
        public override void PopulateAllProperties_AO_Relay()
        {
            PopulateAllProperties_BaseChannel();
            if(!isModule) allProperties.Add(triggerStateOpen);
        }
        public override void AssignSimulationValues_AO_Relay()
        {
            base.AssignSimulationValues_BaseChannel();
            name.value = "Relay_" + channel;
            if (!isModule) triggerStateOpen.value = false;
        }
        public bool RelaySourceMappedToSingleSetpoint()
        {
            // True for the 16 source values starting at relaySource_SPs_Start; the upper bound is
            // exclusive.
            return dataSourceReg.value >= RegMaps.RegMap_Zen16.relaySource_SPs_Start && dataSourceReg.value < (RegMaps.RegMap_Zen16.relaySource_SPs_Start + 16);
        }
        public bool RelaySourceMappedToSetpointMask()
        {
            return dataSourceReg.value >= RegMaps.RegMap_Zen16.relaySource_SP_ORs_Start && dataSourceReg.value < (RegMaps.RegMap_Zen16.relaySource_SP_ORs_Start + 8);
        }
    }
}
