/*
 * Holds remote I/O link settings and status for a device and moves them over Modbus through
 * TcpRtuWrap. Eight register-backed properties go through the base class allProperties mechanism,
 * while application, link type and link status are plain fields handled with explicit register
 * calls. ReadAllData reads the properties, overwrites the 16 macro source registers and then
 * fetches application and link type. WriteDataIfAltered compares against a reference copy,
 * reconfigures serial ports when the chosen port changes, then writes changed properties.
 * ReadRemoteIO_Status unpacks eight status registers into bool arrays, one element per bit.
 */
using System.Collections.Generic;
using Define.Utilities;
using Define.ModbusMaster;
using WorkBench.RegMaps;

namespace WorkBench.DataClasses
{
    public class RemIOData : BaseDataClass
    {
        #region Member Variables Not in allProperties
        // We will need the following for RemIO Update Only
        public int linkStatus = 0;
        
        // We will need the following for RemIO Set Up Only
        public int application = 1;
        /// <summary>
        /// Filled from the second macro aux register in ReadAllData and written back together with
        /// application in WriteDataIfAltered.
        /// </summary>
        public RemIO_LinkType linkType = RemIO_LinkType.NULL;

        #endregion
        #region Dynamic Properties

        /// <summary>
        /// Each number is the register address the property is read from and written to. All eight
        /// properties are added to allProperties by PopulateAllProperties_Base.
        /// </summary>
        public DeviceProperty<short> localAux = new DeviceProperty<short>(5120);
       
        public DeviceProperty<short> local_R1toR2 = new DeviceProperty<short>(5122);
        public DeviceProperty<short> local_R1toR16 = new DeviceProperty<short>(5123);

        public DeviceProperty<short> remoteAux = new DeviceProperty<short>(5121);
        public DeviceProperty<short> remote_R1toR2 = new DeviceProperty<short>(5131);
        public DeviceProperty<short> remote_R1toR16 = new DeviceProperty<short>(5132);

        public DeviceProperty<byte> serialPort = new DeviceProperty<byte>(11240);
        public DeviceProperty<byte> remoteStationID = new DeviceProperty<byte>(11239);
        #endregion

        #region Sub-arrays
        // Every item of these arrays comes from a Modbus read plus a globally defined address increment
        public bool[] arrbool_LocalDI_16 = new bool[4];
        /// <summary>
        /// Array sizes set how many bits of each status register are decoded: 4 or 2 for the _16
        /// arrays and 16 for the RIO arrays.
        /// </summary>
        public bool[] arrbool_LocalRelay_16 = new bool[2];
        public bool[] arrbool_LocalDI_RIO = new bool[16];
        public bool[] arrbool_LocalRelay_RIO = new bool[16];

        public bool[] arrbool_RemoteDI_16 = new bool[4];
        public bool[] arrbool_RemoteRelay_16 = new bool[2];
        public bool[] arrbool_RemoteDI_RIO = new bool[16];
        public bool[] arrbool_RemoteRelay_RIO = new bool[16];
        #endregion
        #region Constructors
        /// <summary>
        /// Registers the properties at construction so the base read and write methods cover them.
        /// </summary>
        public RemIOData() 
        {
            PopulateAllProperties_Base();
        }

        #endregion
        #region Read/Write Data Methods
        protected override void PopulateAllProperties_Base()
        {
            allProperties.AddRange(new DataClasses.IDeviceProperty[]
            {
                localAux, local_R1toR2, local_R1toR16,
                remoteAux, remote_R1toR2, remote_R1toR16,
                serialPort, remoteStationID,
            });
        }
        public bool ReadAllData()
        {
            if (!ReadAllProperties()) return false;
            // Starting value for the source codes written below; it advances by 2 per entry.
            int mcrAddr = 315;
            
            ushort[] macroReadData;
            ushort[] macroReadData2;
            
            // Need to write all sources as none to make sure nothing is driving RIO
            ushort[] valNone = new ushort[16];
            // Fills 315, 317, ... 345, so entry i holds 315 + 2*i.
            for (int i = 0; i < 16; i++) { valNone[i] = (ushort)mcrAddr; mcrAddr += 2; }
            // Writes all 16 registers from 4631 onward, so this read method changes device state.
            // A failure here returns before application and linkType are updated.
            if (!TcpRtuWrap.WriteRegisterBlock(4631, 16, valNone)) return false;

            macroReadData = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref macroReadData, 4631, 16)) return false;
            // Now read other relevant Macro Data
            macroReadData2 = null;
            // Reads two consecutive registers: the first gives application and the second the link
            // type code, which is cast without a range check.
            if (!TcpRtuWrap.ReadRegisterBlock(ref macroReadData2, RegMap_Zen16.macroAux_16bit, 2)) return false;
            application = macroReadData2[0];
            linkType = (RemIO_LinkType)macroReadData2[1];

            return true;
        }
        /// <summary>
        /// Left empty, so reading adds no processing after the base property read.
        /// </summary>
        protected override void PostReadProcessing()
        {
            
        }
        /// <summary>
        /// Each step returns false on its first failed write, leaving later steps undone.
        /// Application and link type are sent together if either one differs from the reference.
        /// </summary>
        public bool WriteDataIfAltered(RemIOData remIO_Reference, Device configData)
        {
            if (remIO_Reference.application != application || remIO_Reference.linkType != linkType)
            {
                if (!TcpRtuWrap.WriteRegisterBlock(RegMap_Zen16.macroAux_16bit, 2,
                    new ushort[] { (ushort)application, (ushort)linkType })) return false;
            }

            if (remIO_Reference.serialPort.value != serialPort.value)
            {
                // When the serial port number has changed, the newly chosen port is made a Modbus
                // RTU master with station ID 100 before the previous port is touched.
                Port portUsed = configData.GetPortUsingNum(serialPort.value);
                if (!portUsed.WritePortMode(Port.Mode.MB_RTU_MASTER)) return false;
                if(!portUsed.WriteStationIDForPort((byte)100)) return false;

                // Now write RIO Mode for port 1 and 2
                int val = remIO_Reference.serialPort.value;
                // The previous port is reverted to RTU slave with station ID 1 only when its
                // number was 1 or 2; any other previous port is left as it is.
                if (val == 1 || val == 2)
                {
                    Port porttoRevert = configData.GetPortUsingNum(val);
                    if (!porttoRevert.WritePortMode(Port.Mode.MB_RTU_SLAVE)) return false;
                    if (!porttoRevert.WriteStationIDForPort((byte)1)) return false;
                }
            }
            // Property writes come last, after any port changes, and the base comparison against
            // the reference properties decides which ones are sent.
            return WritePropertiesIfDifferentOrForced(remIO_Reference.allProperties);
        }
        protected override void PreWriteProcessing(List<IDeviceProperty> allProperties_Reference)
        {

        }
        #endregion
        #region ReadRemoteIO_Status
        public bool ReadRemoteIO_LinkStatus()
        {
            // A single register holds the raw link status, which is stored unchanged; if the read
            // fails, linkStatus keeps its old value.
            const int readAddr = 11339;
            ushort[] readResult = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref readResult, readAddr, 1)) return false;
            linkStatus = readResult[0];
            return true;
        }
        public bool ReadRemoteIO_Status()
        {
            // This does not include the 16 bit RemIO values. Those come from the test device
            const int LocalDI_16 = 4107;
            const int LocalRelay_16 = 8204;
            const int LocalDI_RIO = 4102;
            const int LocalRelay_RIO = 4098;

            const int RemoteDI_16 = 5140;
            const int RemoteRelay_16 = 5149;
            const int RemoteDI_RIO = 5141;
            const int RemoteRelay_RIO = 5150;

            // The arrays are replaced before any read, so if a read fails they are left all false
            // rather than holding earlier results.
            arrbool_LocalDI_16 = new bool[4];
            arrbool_LocalRelay_16 = new bool[2];
            arrbool_LocalDI_RIO = new bool[16];
            arrbool_LocalRelay_RIO = new bool[16];

            arrbool_RemoteDI_16 = new bool[4];
            arrbool_RemoteRelay_16 = new bool[2];
            arrbool_RemoteDI_RIO = new bool[16];
            arrbool_RemoteRelay_RIO = new bool[16];

            ushort[] readResult = null;
            ushort[] readResult2 = null;
            ushort[] readResult3 = null;
            ushort[] readResult4 = null;

            ushort[] readResult5 = null;
            ushort[] readResult6 = null;
            ushort[] readResult7 = null;
            ushort[] readResult8 = null;
            // Eight single-register reads run in a fixed order, and the first failure returns
            // false before any bits are decoded.
            if (!TcpRtuWrap.ReadRegisterBlock(ref readResult, LocalDI_16, 1))
            {
                return false;
            }
            if (!TcpRtuWrap.ReadRegisterBlock(ref readResult2, LocalRelay_16, 1))
            {
                return false;
            }
            if (!TcpRtuWrap.ReadRegisterBlock(ref readResult3, LocalDI_RIO, 1))
            {
                return false;
            }
            if (!TcpRtuWrap.ReadRegisterBlock(ref readResult4, LocalRelay_RIO, 1))
            {
                return false;
            }
            if (!TcpRtuWrap.ReadRegisterBlock(ref readResult5, RemoteDI_16, 1))
            {
                return false;
            }
            if (!TcpRtuWrap.ReadRegisterBlock(ref readResult6, RemoteRelay_16, 1))
            {
                return false;
            }
            if (!TcpRtuWrap.ReadRegisterBlock(ref readResult7, RemoteDI_RIO, 1))
            {
                return false;
            }
            if (!TcpRtuWrap.ReadRegisterBlock(ref readResult8, RemoteRelay_RIO, 1))
            {
                return false;
            }

            // Element i of each array comes from Helper.IsBitSet with bit index i on that
            // register's value, so the 4- and 2-element arrays look only at the lowest 4 or 2
            // indices.
            for (int i = 0; i < 4; i++)
            {
                arrbool_LocalDI_16[i] = Helper.IsBitSet(i, readResult[0]);
            }
            for (int i = 0; i < 2; i++)
            {
                arrbool_LocalRelay_16[i] = Helper.IsBitSet(i, readResult2[0]);
            }
            for (int i = 0; i < 16; i++)
            {
                arrbool_LocalDI_RIO[i] = Helper.IsBitSet(i, readResult3[0]);
            }
            for (int i = 0; i < 16; i++)
            {
                arrbool_LocalRelay_RIO[i] = Helper.IsBitSet(i, readResult4[0]);
            }

            for (int i = 0; i < 4; i++)
            {
                arrbool_RemoteDI_16[i] = Helper.IsBitSet(i, readResult5[0]);
            }
            for (int i = 0; i < 2; i++)
            {
                arrbool_RemoteRelay_16[i] = Helper.IsBitSet(i, readResult6[0]);
            }
            for (int i = 0; i < 16; i++)
            {
                arrbool_RemoteDI_RIO[i] = Helper.IsBitSet(i, readResult7[0]);
            }
            for (int i = 0; i < 16; i++)
            {
                arrbool_RemoteRelay_RIO[i] = Helper.IsBitSet(i, readResult8[0]);
            }
            return true;
        }
        #endregion
    }
}
