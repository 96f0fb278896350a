/*
 * Describes one digital input. Its name and units registers come from the DI tab in the base
 * class, and its decimal places are read separately by ReadDI_DP.
 */
using System;
using Define.ModbusMaster;
using WorkBench.RegMaps;

namespace WorkBench.DataClasses
{
    /// <summary>
    /// One digital input (A-D) of a device.
    /// </summary>
    [Serializable()]
    public class DIDataClass : BaseChannelDataClass
    {
        /// <summary>
        /// Not a DeviceProperty, so ReadAllProperties and the write pass skip it; the clone
        /// constructor copies it by hand.
        /// </summary>
        public int decimalPlaces;

        public DIDataClass()
        {
            this.parentDevice = Statix.deviceAlt;
        }

        public DIDataClass(string channel, Device parentDevice)
            : base(channel, Tab.DI, false, parentDevice)
        {
            PopulateAllProperties_BaseChannel();
        }

        public DIDataClass(DIDataClass cloneSource, Device parentDevice) : this(cloneSource.channel, parentDevice)
        {
            CopyConfigData(cloneSource.allProperties);
            hasBeenRead = cloneSource.hasBeenRead;
            decimalPlaces = cloneSource.decimalPlaces;
        }

        public override void AssignSimulationValues_BaseChannel()
        {
            hasBeenRead = true;
            name.value = "DI_" + channel;
            engUnits.value = "";
            decimalPlaces = 0;
        }

        /// <summary>
        /// The DI's decimal places: the low three bits of its format register.
        /// </summary>
        public static bool ReadDI_DP(int di, ref int dp)
        {
            ushort[] format = null;
            // One register per input, so "C" (channelAsInt 3) reads diFormat + 2.
            if (!TcpRtuWrap.ReadRegisterBlock(ref format, RegMap_Zen16.diFormat + di - 1, 1))
                return false;
            // Keeps bits 0-2, so dp is 0..7; a format of 0x13 gives 3. On a failed read, dp keeps
            // its old value.
            dp = format[0] & 0x7;
            return true;
        }
    }
}
