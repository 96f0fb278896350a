/*
 * Models one serial or Ethernet port of a device (its 1-based number, physical type, station ID,
 * mode and packed serial settings) and moves those values to and from Modbus registers through
 * TcpRtuWrap. Baud, data bits, parity and transmit delay share one settings register per port.
 * GetSettingsByte packs them into a byte and AssignSettingsFromReadByte unpacks them, while mode
 * and station ID each have their own per-port register. Every register address is a RegMap_Zen16
 * base plus portNum minus 1, so portNum must be set before any read or write. Write methods update
 * the local fields only after the register write succeeds.
 */
using System;
using System.Collections.Generic;
using Define;
using Define.ModbusMaster;

namespace WorkBench.DataClasses
{
    public class Port
    {
        #region Enumerations
        /// <summary>
        /// The ordinal is the 2-bit parity code held in bits 4-5 of the settings byte, and code 3
        /// decodes to UNKNOWN.
        /// </summary>
        public enum Parity
        {
            NONE = 0,
            ODD = 1,
            EVEN = 2,
            UNKNOWN = 3
        }

        /// <summary>
        /// The ordinal is the 3-bit baud code held in bits 0-2 of the settings byte. All eight
        /// codes 0-7 name a rate, so UNKNOWN (8) cannot be held in those bits.
        /// </summary>
        public enum Baud
        {
            _2400 = 0,
            _4800 = 1,
            _9600 = 2,
            _19200 = 3,
            _38400 = 4,
            _57600 = 5,
            _115200 = 6,
            _230400 = 7,
            UNKNOWN = 8
        }

        /// <summary>
        /// The ordinal is bit 3 of the settings byte: clear means 8 data bits and set means 7.
        /// </summary>
        public enum DataBits
        {
            _8 = 0,
            _7 = 1,
            UNKNOWN = 2
        }

        /// <summary>
        /// The ordinal is the 2-bit code held in bits 6-7 of the settings byte; UNKNOWN (4) lies
        /// outside that 0-3 range.
        /// </summary>
        public enum TxDelay
        {
            _2ms = 0,
            _20ms = 1,
            _50ms = 2,
            _100ms = 3,
            UNKNOWN = 4
        }

        /// <summary>
        /// The ordinal is the raw value stored in the port mode register, cast to and from that
        /// register unchanged by ReadPortMode and WritePortMode.
        /// </summary>
        public enum Mode
        {
            ASCII = 0,
            MB_RTU_SLAVE = 1,
            MACRO = 2,
            PRINTER = 3,
            MB_TCP = 4,
            GALNETIX = 5,         // "MODBUS (GALNETIX)" in Port Mode List
            LCD_TOUCH = 6,
            MB_RTU_MASTER = 7,  // "MODBUS MASTER" in Port Mode List
            BRIDGE1 = 8,        // "BRIDGE 1" in Port Mode List
            BRIDGE2 = 9,
            BRIDGE3 = 10,
            EIP = 11,
            UNKNOWN = 12
        }
        #endregion
        #region Member Variables
        /// <summary>
        /// Added to each register base as portNum - 1, so port 1 uses the base address itself.
        /// </summary>
        public int portNum = -1;   // Number 1-6. Read-only
        private Define.ProductInfo.PortType _type = Define.ProductInfo.PortType.NONE;
        /// <summary>
        /// Sent to the per-port station ID register by WriteStationIDForPort.
        /// </summary>
        public byte stationID = 1;
        public Mode mode = Mode.UNKNOWN;
        public Baud baud = Baud.UNKNOWN;
        public TxDelay txDelay = TxDelay.UNKNOWN;   // Only used in Galnetix mode. Review address map before using.
        public Parity parity = Parity.UNKNOWN;
        public DataBits dataBits = DataBits.UNKNOWN;
        #endregion
        #region Types and Fields
        public Define.ProductInfo.PortType type
        {
            get { return _type; }
            set { _type = value; }
        }
        #endregion
        #region Constructor
        public Port()
        {

        }

        /// <summary>
        /// Sets only the number, so every other field keeps its UNKNOWN or default value until it
        /// is read or assigned.
        /// </summary>
        public Port(int portNum)
        {
            this.portNum = portNum;
        }

        /// <summary>
        /// Copies every field one by one. All of them are value types, so the new port can be
        /// changed without affecting the source.
        /// </summary>
        public Port(Port port)
        {
            this.type = port.type;
            this.portNum = port.portNum;
            this.stationID = port.stationID;
            this.mode = port.mode;
            this.baud = port.baud;
            this.txDelay = port.txDelay;
            this.parity = port.parity;
            this.dataBits = port.dataBits;

        }
        #endregion
        /// <summary>
        /// X ports accept only the one mode their type maps to; all other port types accept either
        /// Modbus RTU slave or Galnetix.
        /// </summary>
        public bool ModeIsCompatibleWithPortType()
        {
            // Defers to GetBestModeBasedOnPortType, so the single accepted X-port mode always
            // matches that mapping.
            if (Define.ProductInfo.ProductInfo.IsXPort(type))
            {
                return mode == GetBestModeBasedOnPortType();
            }
            return ((mode == Mode.MB_RTU_SLAVE) || (mode == Mode.GALNETIX));
        }

        /// <summary>
        /// Ethernet ports map to EIP, Modbus/TCP ports to MB_TCP, any other X port to RTU slave,
        /// and every non-X port to Galnetix.
        /// </summary>
        public Mode GetBestModeBasedOnPortType()
        {
            if (Define.ProductInfo.ProductInfo.IsXPort(type))
            {
                if(type == Define.ProductInfo.PortType.XPORT_EIP)
                    return Mode.EIP;
                else if(type == Define.ProductInfo.PortType.XPORT_MBTCP)
                    return Mode.MB_TCP;
                else 
                    return Mode.MB_RTU_SLAVE;

            }
            return Mode.GALNETIX;
        }
        
        /// <summary>
        /// Unpacks a settings byte into the four serial fields: bits 0-2 are baud, bit 3 is data
        /// bits, bits 4-5 are parity and bits 6-7 are transmit delay. For example, 0x6B (0110 1011)
        /// gives baud code 3 (19200), data bit 1 (7 bits), parity code 2 (EVEN) and delay code 1
        /// (20ms). The write methods also call it so the fields match what was sent.
        /// </summary>
        public void AssignSettingsFromReadByte(byte bySettings)
        {
            // AND with 0000 0111 to get baud
            int baudInt = bySettings & 0x7;
            try
            {
                baud = (Baud)baudInt;
            }
            catch
            {
                baud = Port.Baud.UNKNOWN;
            }

            // AND with 0000 1000 to get data bits
            int tempDataBits = bySettings & 0x8;

            // Shift value into first 2 bITS
            tempDataBits >>= 3;
            try
            {
                dataBits = (DataBits)tempDataBits;
            }
            catch
            {
                dataBits = Port.DataBits.UNKNOWN;
            }

            // AND with 0011 0000 to get parity
            // Shift value into first 2 bITS
            int tempParity = bySettings & 0x30;
            tempParity >>= 4;
            try
            {
                parity = (Parity)tempParity;
            }
            catch
            {
                parity = Port.Parity.UNKNOWN;
            }

            // AND with 1100 0000 to get TxDelay
            // Shift value into first 2 bits

            int tempTxDelay = bySettings & 0xC0;
            tempTxDelay >>= 6;
            try
            {
                txDelay = (TxDelay)tempTxDelay;
            }
            catch
            {
                txDelay = TxDelay.UNKNOWN;
            }
        }

        /// <summary>
        /// Packs the four serial fields into one byte, the inverse of AssignSettingsFromReadByte,
        /// and substitutes defaults for unknown values: baud becomes 115200, data bits 8 and parity
        /// EVEN. For example, 19200, 7 bits, EVEN and 20ms give 3 | 0x08 | 0x20 | 0x40 = 0x6B.
        /// </summary>
        public byte GetSettingsByte()
        {
            int baudInt = (int)(baud == Baud.UNKNOWN ? Baud._115200 : baud);
            int tempData = (int)(dataBits == DataBits.UNKNOWN ? 0 : ((int)dataBits << 3));
            int tempParity = (int)(parity == Parity.UNKNOWN ? (2 << 4) : ((int)parity << 4));
            // txDelay has no substitute: UNKNOWN (4) shifts to 0x100, which the byte cast drops,
            // so it goes out as code 0, the 2ms setting.
            int tempTxDelay = (int)((int)txDelay << 6);
            int toRet = baudInt | tempData | tempParity | tempTxDelay;
            return (byte)toRet;
        }

        #region String Coversions
        /// <summary>
        /// The X-port test runs before the switch, so every X port type reports as an Ethernet
        /// adapter whatever its exact value.
        /// </summary>
        public string GetTypeAsString()
        {
            if (Define.ProductInfo.ProductInfo.IsXPort(type))
            {
                return "Ethernet Adapter";
            }
            switch (type)
            {
                case Define.ProductInfo.PortType.RS232:
                    return "RS232";
                case Define.ProductInfo.PortType.RS485:
                    return "RS485";
                case Define.ProductInfo.PortType.RS232_485_COMBO:
                    return "RS232/RS485";
                case Define.ProductInfo.PortType.RS422:
                    return "RS422";
                case Define.ProductInfo.PortType.PROG:
                    return "Prog Port";
                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// Values outside the enum, such as an unrecognised register value stored by ReadPortMode,
        /// fall to Unknown.
        /// </summary>
        public string GetModeAsString()
        {
            switch (mode)
            {
                case Mode.ASCII:
                    return "ASCII";
                case Mode.MB_RTU_SLAVE:
                    return "Modbus RTU Slave";
                case Mode.MACRO:
                    return "Macro Master";
                case Mode.PRINTER:
                    return "Printer";
                case Mode.MB_TCP:
                    return "Modbus/TCP";
                case Mode.GALNETIX:
                    return "Galnetix/Modbus RTU Slave";
                case Mode.LCD_TOUCH:
                    return "LCD Touch Panel";
                case Mode.MB_RTU_MASTER:
                    return "Modbus RTU Master";
                case Mode.BRIDGE1:
                    return "Bridge to Port 1";
                case Mode.BRIDGE2:
                    return "Bridge to Port 2";
                case Mode.BRIDGE3:
                    return "Bridge to Port 3";
                case Mode.EIP:
                    return "Ethernet IP";
                default:
                    return "Unknown";
            }
        }

        public string GetBaudAsString()
        {
            switch (baud)
            {
                case Baud._2400:
                    return "2400";
                case Baud._4800:
                    return "4800";
                case Baud._9600:
                    return "9600";
                case Baud._19200:
                    return "19200";
                case Baud._38400:
                    return "38400";
                case Baud._57600:
                    return "57600";
                case Baud._115200:
                    return "115200";
                case Baud._230400:
                    return "230400";
                default:
                    return "Unknown";
            }
        }
        public string GetTxDelayAsString()
        {
            switch (txDelay)
            {
                case TxDelay._2ms:
                    return "2ms";
                case TxDelay._20ms:
                    return "20ms";
                case TxDelay._50ms:
                    return "50ms";
                case TxDelay._100ms:
                    return "100ms";
                default:
                    return "Unknown";
            }
        }
        public string GetParityAsString()
        {
            switch (parity)
            {
                case Parity.NONE:
                    return "None";
                case Parity.ODD:
                    return "Odd";
                case Parity.EVEN:
                    return "Even";
                default:
                    return "Unknown";
            }
        }
        public string GetDataBitsAsString()
        {
            switch (dataBits)
            {
                case Port.DataBits._8:
                    return "8";
                case Port.DataBits._7:
                    return "7";
                default:
                    return "Unknown";
            }
        }
        #endregion
        #region Read/Write
        public bool ReadPortBaud()
        {
            // Reads the port's whole settings register but keeps only the low 3 baud bits; data
            // bits, parity and delay are left as they were.
            int readAddress = RegMaps.RegMap_Zen16.portSettings + portNum - 1;
            ushort[] readResult = null;
            // If the read fails, the method returns false and baud keeps its previous value.
            if (!TcpRtuWrap.ReadRegisterBlock(ref readResult, readAddress, 1)) return false;
            int baudInt = readResult[0] & 0x7;
            try
            {
                baud = (Baud)baudInt;
            }
            catch
            {
                baud = Baud.UNKNOWN;
            }
            return true;
        }
        public bool ReadPortMode()
        {
            int readAddress = RegMaps.RegMap_Zen16.portModes + portNum - 1;
            ushort[] readResult = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref readResult, readAddress, 1)) return false;
            try
            {
                // The register value is cast without a range check, so a value above 12 becomes an
                // unnamed Mode. GetModeAsString shows it as Unknown and
                // ModeIsCompatibleWithPortType rejects it.
                mode = (Mode)(readResult[0]);

            }
            catch
            {
                mode = Mode.UNKNOWN;
            }
            return true;
        }
        public bool WritePortSettings()
        {
            // Sends the packed byte from GetSettingsByte, so any UNKNOWN field goes out as its
            // substituted default and comes back into the fields through the overload below.
            return WritePortSettings(GetSettingsByte());
        }
        public bool WritePortSettings(byte portSett)
        {
            int writeAddress = RegMaps.RegMap_Zen16.portSettings + portNum - 1;
            if (!TcpRtuWrap.WriteRegisterBlock(writeAddress, 1, new ushort[] { (ushort)portSett })) return false ;
            // Decodes the byte just written so the fields hold exactly what the device was sent,
            // including any substituted defaults.
            AssignSettingsFromReadByte(portSett);
            return true;
        }
        public bool WritePortBaud(Port.Baud baud)
        {
            int writeAddress = RegMaps.RegMap_Zen16.portSettings + portNum - 1;
            // Writes the bare baud code as the whole settings register, so every other bit is zero
            // (8 data bits, parity NONE, 2ms delay), and the decode that follows sets the local
            // fields to match. For example, WritePortBaud(_9600) sends 2.
            if (!TcpRtuWrap.WriteRegisterBlock(writeAddress, 1, new ushort[] { (ushort)baud })) return false;
            AssignSettingsFromReadByte((byte)baud);
            return true;
        }
        public bool WritePortMode(Port.Mode mode)
        {
            int writeAddress = RegMaps.RegMap_Zen16.portModes + portNum - 1;
            if (!TcpRtuWrap.WriteRegisterBlock(writeAddress, 1, new ushort[] { (ushort)mode})) return false;
            // The local mode changes only after a successful write, which keeps the field in step
            // with the device.
            this.mode = mode;
            return true;
        }
        public bool WriteStationIDForPort()
        {
            return WriteStationIDForPort(stationID);
        }
        public bool WriteStationIDForPort(byte stationID)
        {
            // Station IDs sit in their own per-port register block, indexed the same way as
            // settings and modes.
            int writeAddress = RegMaps.RegMap_Zen16.portStationIDs + portNum - 1;
            if (!TcpRtuWrap.WriteRegisterBlock(writeAddress, 1, new ushort[] { (ushort)stationID })) return false;
            this.stationID = stationID;
            return true;
        }
        #endregion
    }
}
