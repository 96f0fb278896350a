using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace Define.ModbusMaster
{
    /// <summary>A serial port as GetSerialPortsStrippedOfNonAlphanumerics lists it.</summary>
    public class SerialPortDetails
    {
        public string portName;
        public bool isCP210x; // Silicon Labs CP210x USB-UART
    }

    /// <summary>
    /// The serial side of TcpRtuWrap: Modbus RTU frames (8N1, CRC-16) over sp, baud checks, and
    /// the raw ASCII the meters' own text protocol and the XPort CLI use on the same port (raw
    /// ASCII needs sp; Modbus RTU also runs over a pseudo-terminal, see PtyStream).
    /// </summary>
    public static class RTUfunctions
    {
        public static SerialPort sp;
        // sp.BaseStream, or the PtyStream of a device mono's SerialPort can't open (sp is then null)
        private static Stream port;
        private static string portName;
        private static int portBaud;

        private static readonly char[] asciiTerminators = { '*', '\r', '\n' };

        #region port
        internal static bool Open(string name, int baud)
        {
            if (baud <= 0 || string.IsNullOrEmpty(name))
                return false;
            if (port != null && portName == name && portBaud == baud)
                return TcpRtuWrap.isConnected = true;

            Close();
            try
            {
                sp = new SerialPort(name, baud, Parity.None, 8, StopBits.One);
                sp.WriteTimeout = TcpRtuWrap.timeout;
                sp.Open();
                port = sp.BaseStream;
            }
            catch (Exception)
            {
                sp = null;
                port = PtyStream.Open(name);
                if (port == null)
                    return false;
            }
            portName = name;
            portBaud = baud;
            return TcpRtuWrap.isConnected = true;
        }

        internal static void Close()
        {
            if (port == null)
                return;
            try
            {
                if (sp != null) sp.Close();
                else port.Dispose();
            }
            catch (Exception) { }
            sp = null;
            port = null;
            TcpRtuWrap.isConnected = false;
        }

        /// <summary>
        /// Opens the port at baud and asks the meter for register addr (in Modbus RTU, or with the
        /// ASCII read command "SR{addr}*"). Any reply, a Modbus exception too, proves the baud: it
        /// becomes TcpRtuWrap.baud and the port stays open. Otherwise the port is closed.
        /// </summary>
        public static bool CheckBaud(int baud, int addr, bool retry, bool ascii)
        {
            if (!Open(TcpRtuWrap.comPort, baud))
                return false;

            for (int attempt = 0; attempt < (retry ? 2 : 1); attempt++)
            {
                bool answered;
                if (ascii)
                {
                    string reply = "";
                    ClearSerialPortBuffers();
                    answered = WriteRawASCII("SR" + addr + "*") && ReadRawAsciiUntilTerminator(32, ref reply) && reply.Trim() != "";
                }
                else
                    answered = Transact(TcpRtuWrap.stationID, TcpRtuWrap.ReadPdu(addr, 1), TcpRtuWrap.timeout) != null;

                if (answered)
                {
                    TcpRtuWrap.baud = baud;
                    return true;
                }
            }

            Close();
            return false;
        }

        /// <summary>
        /// The serial ports of this machine. Names are stripped of anything but letters and digits
        /// (some drivers add junk); the separators of Unix device paths are kept.
        /// </summary>
        public static List<SerialPortDetails> GetSerialPortsStrippedOfNonAlphanumerics()
        {
            var ports = new List<SerialPortDetails>();
            foreach (string raw in SerialPort.GetPortNames())
            {
                var name = new StringBuilder();
                foreach (char c in raw)
                {
                    if (char.IsLetterOrDigit(c) || c == '/' || c == '_' || c == '-' || c == '.')
                        name.Append(c);
                }
                ports.Add(new SerialPortDetails { portName = name.ToString(), isCP210x = IsCP210x(name.ToString()) });
            }
            return ports;
        }

        // Linux names the USB-serial driver of a tty in sysfs.
        private static bool IsCP210x(string portName)
        {
            try
            {
                string uevent = "/sys/class/tty/" + Path.GetFileName(portName) + "/device/uevent";
                return File.Exists(uevent) && File.ReadAllText(uevent).Contains("DRIVER=cp210x");
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Modbus RTU
        /// <summary>Sends one request PDU to station; returns the reply PDU, or null.</summary>
        internal static byte[] Transact(byte station, byte[] pdu, int timeout)
        {
            if (port == null)
                return null;

            byte[] frame = new byte[pdu.Length + 3];
            frame[0] = station;
            Array.Copy(pdu, 0, frame, 1, pdu.Length);
            ushort crc = Crc16(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);

            try
            {
                if (sp != null) sp.DiscardInBuffer();
                else ((PtyStream)port).DiscardInput();
                port.Write(frame, 0, frame.Length);

                DateTime deadline = DateTime.Now.AddMilliseconds(timeout);
                byte[] reply = new byte[260];
                if (!ReadExactly(reply, 0, 3, deadline))
                    return null;

                // exception: address, code|0x80, exception code, CRC; FC03/23: address, code, byte count, data, CRC; FC06/16: 8 bytes
                int length;
                if ((reply[1] & 0x80) != 0) length = 5;
                else if (reply[1] == 3 || reply[1] == 23) length = 5 + reply[2];
                else if (reply[1] == 6 || reply[1] == 16) length = 8;
                else return null;

                if (!ReadExactly(reply, 3, length - 3, deadline))
                    return null;
                ushort got = (ushort)(reply[length - 2] | reply[length - 1] << 8);
                if (reply[0] != station || got != Crc16(reply, length - 2))
                    return null;

                byte[] replyPdu = new byte[length - 3];
                Array.Copy(reply, 1, replyPdu, 0, replyPdu.Length);
                return replyPdu;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static bool ReadExactly(byte[] buf, int offset, int count, DateTime deadline)
        {
            while (count > 0)
            {
                int left = (int)(deadline - DateTime.Now).TotalMilliseconds;
                if (left <= 0)
                    return false;
                port.ReadTimeout = left;
                int n;
                try { n = port.Read(buf, offset, count); }
                catch (TimeoutException) { return false; }
                offset += n;
                count -= n;
            }
            return true;
        }

        internal static ushort Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return crc;
        }
        #endregion

        #region raw ASCII
        public static bool WriteRawASCII(string text)
        {
            if (sp == null || !sp.IsOpen)
                return false;
            try
            {
                sp.Write(text);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool WriteRawASCIIWithInterCharDelay(string text, int delayMs)
        {
            foreach (char c in text)
            {
                if (!WriteRawASCII(c.ToString()))
                    return false;
                Thread.Sleep(delayMs);
            }
            return true;
        }

        /// <summary>Whatever has arrived so far, without waiting.</summary>
        public static bool ReadExistingRawASCII(ref string text)
        {
            if (sp == null || !sp.IsOpen)
                return false;
            try
            {
                text = sp.ReadExisting();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Up to count characters, waiting at most TcpRtuWrap.timeout. False if fewer came.</summary>
        public static bool ReadRawASCII(int count, ref string text)
        {
            return ReadAscii(count, false, ref text);
        }

        /// <summary>
        /// Characters up to a terminator ('*', CR or LF, not kept) or maxChars, waiting at most
        /// TcpRtuWrap.timeout. False if neither came in time.
        /// </summary>
        public static bool ReadRawAsciiUntilTerminator(int maxChars, ref string text)
        {
            return ReadAscii(maxChars, true, ref text);
        }

        private static bool ReadAscii(int maxChars, bool untilTerminator, ref string text)
        {
            if (sp == null || !sp.IsOpen)
                return false;

            var sb = new StringBuilder();
            DateTime deadline = DateTime.Now.AddMilliseconds(TcpRtuWrap.timeout);
            byte[] one = new byte[1];
            while (sb.Length < maxChars && ReadExactly(one, 0, 1, deadline))
            {
                char c = (char)one[0];
                if (untilTerminator && Array.IndexOf(asciiTerminators, c) != -1)
                {
                    text = sb.ToString();
                    return true;
                }
                sb.Append(c);
            }
            text = sb.ToString();
            return sb.Length >= maxChars;
        }

        public static bool ClearSerialPortBuffers()
        {
            if (sp == null || !sp.IsOpen)
                return false;
            sp.DiscardInBuffer();
            sp.DiscardOutBuffer();
            return true;
        }
        #endregion
    }
}
