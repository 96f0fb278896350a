using System;

namespace Define.ModbusMaster
{
    /// <summary>
    /// The Modbus master the whole program talks to a meter through: one link at a time, chosen by
    /// conType. RTU and RTU over BLE go over the serial port of RTUfunctions (Modbus RTU), TCP, TCP
    /// over BLE and the mobile modem over the socket of TCPfunctions (Modbus TCP). Addresses are
    /// 0-based PDU addresses; a Modbus exception reply or no reply within timeout gives false.
    /// </summary>
    public static class TcpRtuWrap
    {
        public static ConType conType = ConType.RTU;
        public static int baud = -1; // -1 = not known yet
        public static string comPort = "";
        public static byte stationID = 1;
        public static int timeout = 1000; // ms to wait for each reply
        public static string ipAdd = "127.0.0.1";
        public static int TCPport = 502;
        public static bool isConnected = false;
        public static int[] arrBauds = { 9600, 19200, 38400, 57600, 115200, 4800, 2400 };
        // data bytes (no address, function code or byte count) of the last raw or FC23 read
        public static byte[] arrbyRTUdata = new byte[0];
        public static int defMobileTimeout = 5000;

        private const int maxReadCount = 125;  // FC03 limit
        private const int maxWriteCount = 123; // FC16 limit
        private const int probeRegister = 0;
        private static readonly object linkLock = new object();

        internal static bool IsSerial
        {
            get { return conType == ConType.RTU || conType == ConType.RTU_OVR_BLE; }
        }

        #region connection
        /// <summary>
        /// Opens the link conType names (serial at the known baud, or the socket). With
        /// testConnection the meter must also answer one request.
        /// </summary>
        public static bool OpenConnections(bool testConnection = false)
        {
            lock (linkLock)
            {
                bool open;
                if (IsSerial)
                {
                    TCPfunctions.Close();
                    open = RTUfunctions.Open(comPort, baud);
                }
                else
                {
                    RTUfunctions.Close();
                    open = TCPfunctions.Open(ipAdd, TCPport, timeout);
                }
                if (open && testConnection && Transact(ReadPdu(probeRegister, 1)) == null)
                {
                    CloseConnections();
                    return false;
                }
                return open;
            }
        }

        public static bool CloseConnections()
        {
            lock (linkLock)
            {
                RTUfunctions.Close();
                TCPfunctions.Close();
                return true;
            }
        }

        /// <summary>
        /// Connects with the current settings; on a serial link an unknown or silent baud is looked
        /// for among arrBauds first.
        /// </summary>
        public static bool AttemptConnection()
        {
            if (!IsSerial)
                return OpenConnections(true);

            if (baud == -1 || !TestRtuBaud(probeRegister, baud, false))
                baud = AutoDetectRtuBaud(probeRegister, false, false);
            return baud != -1 && OpenConnections();
        }

        /// <summary>Returns the first of arrBauds the meter answers at, or -1.</summary>
        public static int AutoDetectRtuBaud(int addr, bool retry, bool ascii)
        {
            foreach (int b in arrBauds)
            {
                if (RTUfunctions.CheckBaud(b, addr, retry, ascii))
                    return b;
            }
            return -1;
        }

        public static bool TestRtuBaud(int addr, int baud, bool ascii)
        {
            return RTUfunctions.CheckBaud(baud, addr, false, ascii);
        }
        #endregion

        #region register reads and writes
        public static bool ReadRegisterBlock(ref ushort[] data, int startAddr, int count)
        {
            byte[] bytes = ReadHolding(startAddr, count);
            if (bytes == null)
                return false;

            if (data == null || data.Length < count)
                data = new ushort[count];
            for (int i = 0; i < count; i++)
                data[i] = (ushort)(bytes[2 * i] << 8 | bytes[2 * i + 1]);
            return true;
        }

        /// <summary>
        /// Reads count registers and keeps their data bytes (high byte first) in arrbyRTUdata and
        /// TCPfunctions.GetLastReceivedData().
        /// </summary>
        public static bool ReadRegistersAndReturnRawBytesIncludingHeaders(int startAddr, int count)
        {
            byte[] bytes = ReadHolding(startAddr, count);
            if (bytes == null)
                return false;

            KeepReceivedData(bytes);
            return true;
        }

        /// <summary>FC23: writes writeData at writeAddr, then reads readCount registers at readAddr.</summary>
        public static bool ReadWriteCombo(int readAddr, int readCount, int writeAddr, ushort[] writeData)
        {
            byte[] pdu = new byte[10 + 2 * writeData.Length];
            pdu[0] = 23;
            PutWord(pdu, 1, readAddr);
            PutWord(pdu, 3, readCount);
            PutWord(pdu, 5, writeAddr);
            PutWord(pdu, 7, writeData.Length);
            pdu[9] = (byte)(2 * writeData.Length);
            for (int i = 0; i < writeData.Length; i++)
                PutWord(pdu, 10 + 2 * i, writeData[i]);

            byte[] reply = Request(pdu);
            if (reply == null || reply.Length < 2 + 2 * readCount || reply[1] != 2 * readCount)
                return false;

            byte[] bytes = new byte[2 * readCount];
            Array.Copy(reply, 2, bytes, 0, bytes.Length);
            KeepReceivedData(bytes);
            return true;
        }

        public static bool WriteSingleRegister(int addr, ushort value)
        {
            byte[] pdu = new byte[5];
            pdu[0] = 6;
            PutWord(pdu, 1, addr);
            PutWord(pdu, 3, value);

            byte[] reply = Request(pdu);
            return reply != null && reply.Length == 5 && reply[3] == pdu[3] && reply[4] == pdu[4];
        }

        public static bool WriteRegisterBlock(int startAddr, int count, ushort[] data)
        {
            for (int done = 0; done < count; done += maxWriteCount)
            {
                int n = Math.Min(maxWriteCount, count - done);
                byte[] pdu = new byte[6 + 2 * n];
                pdu[0] = 16;
                PutWord(pdu, 1, startAddr + done);
                PutWord(pdu, 3, n);
                pdu[5] = (byte)(2 * n);
                for (int i = 0; i < n; i++)
                    PutWord(pdu, 6 + 2 * i, data[done + i]);

                byte[] reply = Request(pdu);
                if (reply == null || reply.Length < 5 || (reply[3] << 8 | reply[4]) != n)
                    return false;
            }
            return true;
        }

        /// <summary>Reads regCount registers as text, two characters a register, first in the high byte.</summary>
        public static bool ReadTextRegisters(int startAddr, int regCount, ref string text)
        {
            byte[] bytes = ReadHolding(startAddr, regCount);
            if (bytes == null)
                return false;

            char[] chars = new char[bytes.Length];
            for (int i = 0; i < bytes.Length; i++)
                chars[i] = (char)bytes[i];
            text = new string(chars);
            return true;
        }

        /// <summary>Writes text two characters a register; an odd last character gets a 0 low byte.</summary>
        public static bool WriteTextRegisters(string text, int startAddr)
        {
            ushort[] regs = new ushort[(text.Length + 1) / 2];
            for (int i = 0; i < text.Length; i++)
                regs[i / 2] |= (ushort)((byte)text[i] << (i % 2 == 0 ? 8 : 0));
            return WriteRegisterBlock(startAddr, regs.Length, regs);
        }
        #endregion

        #region requests
        private static byte[] ReadHolding(int startAddr, int count)
        {
            byte[] bytes = new byte[2 * count];
            for (int done = 0; done < count; done += maxReadCount)
            {
                int n = Math.Min(maxReadCount, count - done);
                byte[] reply = Request(ReadPdu(startAddr + done, n));
                if (reply == null || reply.Length < 2 + 2 * n || reply[1] != 2 * n)
                    return null;
                Array.Copy(reply, 2, bytes, 2 * done, 2 * n);
            }
            return bytes;
        }

        internal static byte[] ReadPdu(int startAddr, int count)
        {
            byte[] pdu = new byte[5];
            pdu[0] = 3;
            PutWord(pdu, 1, startAddr);
            PutWord(pdu, 3, count);
            return pdu;
        }

        /// <summary>The reply PDU to a request, or null on no reply or a Modbus exception reply.</summary>
        private static byte[] Request(byte[] pdu)
        {
            byte[] reply = Transact(pdu);
            return (reply != null && reply[0] == pdu[0]) ? reply : null;
        }

        /// <summary>Any reply PDU (an exception reply too), or null when none came.</summary>
        internal static byte[] Transact(byte[] pdu)
        {
            lock (linkLock)
            {
                if (!isConnected)
                    return null;
                return IsSerial ? RTUfunctions.Transact(stationID, pdu, timeout) : TCPfunctions.Transact(stationID, pdu, timeout);
            }
        }

        // Callers pick arrbyRTUdata or TCPfunctions' copy by conType, and not all alike (RTU over
        // BLE), so both hold the last data.
        private static void KeepReceivedData(byte[] bytes)
        {
            arrbyRTUdata = bytes;
            TCPfunctions.lastReceivedData = bytes;
        }

        private static void PutWord(byte[] buf, int at, int value)
        {
            buf[at] = (byte)(value >> 8);
            buf[at + 1] = (byte)value;
        }
        #endregion
    }
}
