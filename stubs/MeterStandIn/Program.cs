// Stand-in meter (stubs/): a stand-in for a real meter, which can't be had here. A Modbus slave for
// tests and examples that serves one register memory over Modbus TCP on 127.0.0.1 and/or Modbus RTU
// on a pseudo-terminal that socat makes. Function codes 03, 06, 16 and 23; an
// address the register file does not name gets exception 02, a bad count exception 03, any other
// function code exception 01. Writes are kept (in memory, not in the file).
//
// usage: mono MeterStandIn.exe REGISTER_FILE... [--tcp PORT] [--rtu PTY] [--station N]
//        (station default 1; prints "ready" once it serves). PTY is one end of a socat pair:
//        socat pty,raw,echo=0,link=/tmp/meter pty,raw,echo=0,link=/tmp/master
//        then the program's COM port is /tmp/master (a pty has no baud rate).
//        Several register files are read as one, in turn: a later line sets over an earlier one.
//
// Register file, one entry a line, '#' starts a comment; addresses are 0-based PDU addresses:
//   ADDR V1 V2 ...        registers from ADDR on; values decimal or 0x hex (a negative value is stored
//                         as its 16-bit two's complement)
//   FIRST..LAST V         every register of the range set to V
//   ADDR "text"           text, two characters a register (first in the high byte), 0-padded
//   loginfo FIRMWARE TIMEFORMAT     data-log info block fields (default 0 0)
//   logchan SRCREG TYPE FORMAT      one data-log channel: TYPE U8 S8 U16 S16 U32 S32 F32 U24 S24,
//                                   FORMAT the display format as its octal digits (e.g. 002)
//   logrec TRIGGER YYYY-MM-DD HH:MM:SS.hh V1 V2 ...   one data-log record, a value per logchan
//   modules SELECT FIRST..LAST      registers FIRST-LAST are a window onto the module register SELECT
//                                   holds (as a Zen's input module window, 8223 and 3072-3399): each
//                                   module number but 0 has its own copy, made from the plain
//                                   registers when the module is first written; 0 shows the plain
//                                   ones. Lines after it that set SELECT fill that module's copy.
// With logchan lines the data-log stream registers answer reads: 16550 the info block (length,
// sample size, firmware, 0, time format, then 5 bytes a channel: source register, type code, format,
// 0); 16552 the record at the read pointer RP, then RP moves on; 16548 the record at the reverse
// read pointer RRP, then RRP moves back. Records: trigger, day, month, year - 2000, hundredths of a
// second since midnight (24 bits), then the values, all big-endian. Pointers are two registers, low
// word first: RRP 484, samples max 486, WP 488, RP 490; those the files leave out are added (samples
// max and WP = the number of records, the others 0).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace MeterStandIn
{
    class Program
    {
        const int infoReg = 16550, recordReg = 16552, reverseRecordReg = 16548;
        const int rrpReg = 484, samplesMaxReg = 486, wpReg = 488, rpReg = 490;

        static readonly ushort[] regs = new ushort[65536];
        static readonly bool[] named = new bool[65536];
        static readonly object memoryLock = new object();
        static readonly List<string> chanTypes = new List<string>();
        static readonly List<byte[]> records = new List<byte[]>();
        static byte[] infoBlock;
        static byte station = 1;
        static int moduleSelect = -1, windowFirst, windowLast;
        static readonly Dictionary<int, ushort[]> modules = new Dictionary<int, ushort[]>();

        static int Main(string[] args)
        {
            int tcpPort = -1;
            string rtuDevice = null;
            var files = new List<string>();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    switch (args[i])
                    {
                        case "--tcp": tcpPort = int.Parse(args[++i]); break;
                        case "--rtu": rtuDevice = args[++i]; break;
                        case "--station": station = byte.Parse(args[++i]); break;
                        default:
                            if (args[i].StartsWith("--")) throw new ArgumentException("unknown option " + args[i]);
                            files.Add(args[i]);
                            break;
                    }
                }
                if (files.Count < 1 || (tcpPort < 0 && rtuDevice == null))
                    throw new ArgumentException("usage: MeterStandIn.exe REGISTER_FILE... [--tcp PORT] [--rtu PTY] [--station N]");
                Load(files);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 2;
            }

            var threads = new List<Thread>();
            if (tcpPort >= 0)
            {
                var listener = new TcpListener(IPAddress.Loopback, tcpPort);
                listener.Start();
                threads.Add(new Thread(() => ServeTcp(listener)));
            }
            if (rtuDevice != null)
            {
                // (mono's SerialPort can't open a pseudo-terminal: it fails setting DTR)
                var input = new FileStream(rtuDevice, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                var output = new FileStream(rtuDevice, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
                threads.Add(new Thread(() => ServeRtu(input, output)));
            }
            Console.WriteLine("ready");
            foreach (Thread t in threads) t.Start();
            foreach (Thread t in threads) t.Join();
            return 0;
        }

        #region register file
        static void Load(List<string> paths)
        {
            var recordLines = new List<string[]>();
            int firmware = 0, timeFormat = 0;
            var descriptors = new List<byte>();
            foreach (string rawLine in paths.SelectMany(File.ReadAllLines))
            {
                string line = rawLine;
                int hash = line.IndexOf('#');
                if (hash >= 0 && line.IndexOf('"') < 0) line = line.Substring(0, hash);
                string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 0) continue;

                if (f[0] == "loginfo") { firmware = ParseInt(f[1]); timeFormat = ParseInt(f[2]); }
                else if (f[0] == "logchan")
                {
                    int src = ParseInt(f[1]);
                    chanTypes.Add(f[2]);
                    descriptors.AddRange(new[] { (byte)(src >> 8), (byte)src, TypeCode(f[2]), Convert.ToByte(f[3], 8), (byte)0 });
                }
                else if (f[0] == "logrec") recordLines.Add(f);
                else if (f[0] == "modules")
                {
                    moduleSelect = ParseInt(f[1]);
                    string[] window = f[2].Split(new[] { ".." }, StringSplitOptions.None);
                    windowFirst = ParseInt(window[0]);
                    windowLast = ParseInt(window[1]);
                }
                else if (f[0].Contains(".."))
                {
                    string[] range = f[0].Split(new[] { ".." }, StringSplitOptions.None);
                    for (int a = ParseInt(range[0]); a <= ParseInt(range[1]); a++) Set(a, ParseInt(f[1]));
                }
                else if (f.Length > 1 && f[1].StartsWith("\""))
                {
                    string text = line.Substring(line.IndexOf('"') + 1);
                    text = text.Substring(0, text.LastIndexOf('"'));
                    int addr = ParseInt(f[0]);
                    for (int i = 0; i < text.Length; i += 2)
                        Set(addr + i / 2, text[i] << 8 | (i + 1 < text.Length ? text[i + 1] : 0));
                }
                else
                {
                    int addr = ParseInt(f[0]);
                    for (int i = 1; i < f.Length; i++) Set(addr + i - 1, ParseInt(f[i]));
                }
            }
            if (chanTypes.Count == 0) return;

            int sampleSize = 7;
            foreach (string t in chanTypes) sampleSize += Width(t);
            var info = new List<byte> { 0, (byte)sampleSize, (byte)(firmware >> 8), (byte)firmware, 0, (byte)timeFormat };
            info.AddRange(descriptors);
            info[0] = (byte)info.Count;
            infoBlock = info.ToArray();
            foreach (string[] f in recordLines) records.Add(Record(f, sampleSize));

            if (!named[samplesMaxReg]) SetU32(samplesMaxReg, records.Count);
            if (!named[wpReg]) SetU32(wpReg, records.Count);
            if (!named[rrpReg]) SetU32(rrpReg, 0);
            if (!named[rpReg]) SetU32(rpReg, 0);
        }

        static byte[] Record(string[] f, int size)
        {
            var rec = new List<byte> { (byte)ParseInt(f[1]) };
            DateTime date = DateTime.ParseExact(f[2], "yyyy-MM-dd", CultureInfo.InvariantCulture);
            rec.AddRange(new[] { (byte)date.Day, (byte)date.Month, (byte)(date.Year - 2000) });
            int hundredths = (int)(TimeSpan.ParseExact(f[3], @"hh\:mm\:ss\.ff", CultureInfo.InvariantCulture).TotalMilliseconds / 10);
            rec.AddRange(new[] { (byte)(hundredths >> 16), (byte)(hundredths >> 8), (byte)hundredths });
            for (int c = 0; c < chanTypes.Count; c++)
            {
                byte[] be;
                if (chanTypes[c] == "F32")
                    be = BitConverter.GetBytes(float.Parse(f[4 + c], CultureInfo.InvariantCulture));
                else
                    be = BitConverter.GetBytes(long.Parse(f[4 + c], CultureInfo.InvariantCulture));
                if (chanTypes[c] != "F32") Array.Resize(ref be, Width(chanTypes[c]));
                Array.Reverse(be);
                rec.AddRange(be);
            }
            if (rec.Count != size) throw new FormatException("logrec needs a value per logchan: " + string.Join(" ", f));
            return rec.ToArray();
        }

        static byte TypeCode(string type)
        {
            int i = Array.IndexOf(new[] { "U8", "S8", "U16", "S16", "U32", "S32", "", "F32", "U24", "S24" }, type);
            if (i < 0 || type == "") throw new FormatException("unknown log channel type " + type);
            return (byte)(i * 16);
        }

        static int Width(string type)
        {
            return type.EndsWith("8") ? 1 : type.EndsWith("16") ? 2 : type.EndsWith("24") ? 3 : 4;
        }

        static int ParseInt(string s)
        {
            return s.StartsWith("0x") ? Convert.ToInt32(s.Substring(2), 16) : int.Parse(s, CultureInfo.InvariantCulture);
        }

        static void Set(int addr, int value)
        {
            Reg(addr, true) = (ushort)value;
            named[addr] = true;
        }

        /// <summary>The register at addr: in a module window, the selected module's copy (made on its first write).</summary>
        static ref ushort Reg(int addr, bool write)
        {
            int module = moduleSelect < 0 ? 0 : regs[moduleSelect];
            if (module == 0 || addr < windowFirst || addr > windowLast)
                return ref regs[addr];
            ushort[] copy;
            if (!modules.TryGetValue(module, out copy))
            {
                if (!write)
                    return ref regs[addr];
                copy = new ushort[windowLast - windowFirst + 1];
                Array.Copy(regs, windowFirst, copy, 0, copy.Length);
                modules[module] = copy;
            }
            return ref copy[addr - windowFirst];
        }

        static void SetU32(int addr, int value)
        {
            Set(addr, value & 0xFFFF);
            Set(addr + 1, value >> 16);
        }

        static int GetU32(int addr)
        {
            return regs[addr] | regs[addr + 1] << 16;
        }
        #endregion

        #region Modbus
        /// <summary>Answers one request PDU; the reply PDU (an exception reply for a bad request).</summary>
        static byte[] Handle(byte[] pdu)
        {
            if (pdu[0] != 3 && pdu[0] != 6 && pdu[0] != 16 && pdu[0] != 23)
                return Exception(pdu[0], 1);
            if (pdu.Length < 5)
                return Exception(pdu[0], 3);
            int a = Word(pdu, 1), n = Word(pdu, 3);
            lock (memoryLock)
            {
                switch (pdu[0])
                {
                    case 3:
                        return Read(3, a, n);
                    case 6:
                        if (!Named(a, 1)) return Exception(6, 2);
                        Reg(a, true) = (ushort)n;
                        return pdu;
                    case 16:
                        if (n < 1 || n > 123 || pdu.Length < 6 || pdu[5] != 2 * n || pdu.Length < 6 + 2 * n) return Exception(16, 3);
                        if (!Named(a, n)) return Exception(16, 2);
                        for (int i = 0; i < n; i++) Reg(a + i, true) = Word(pdu, 6 + 2 * i);
                        return new byte[] { 16, pdu[1], pdu[2], pdu[3], pdu[4] };
                    case 23:
                        // the write goes first, then the read
                        int wa = pdu.Length >= 10 ? Word(pdu, 5) : 0, wn = pdu.Length >= 10 ? Word(pdu, 7) : 0;
                        if (n < 1 || n > 125 || wn < 1 || wn > 121 || pdu.Length < 10 + 2 * wn || pdu[9] != 2 * wn) return Exception(23, 3);
                        if (!Named(wa, wn) || !Readable(a, n)) return Exception(23, 2);
                        for (int i = 0; i < wn; i++) Reg(wa + i, true) = Word(pdu, 10 + 2 * i);
                        return Read(23, a, n);
                    default:
                        return Exception(pdu[0], 1);
                }
            }
        }

        static byte[] Read(byte function, int a, int n)
        {
            if (n < 1 || n > 125) return Exception(function, 3);
            if (!Readable(a, n)) return Exception(function, 2);

            byte[] reply = new byte[2 + 2 * n];
            reply[0] = function;
            reply[1] = (byte)(2 * n);
            byte[] stream = a == infoReg ? infoBlock : a == recordReg ? NextRecord(rpReg, 1) : a == reverseRecordReg ? NextRecord(rrpReg, -1) : null;
            if (stream != null)
                Array.Copy(stream, 0, reply, 2, Math.Min(stream.Length, 2 * n));
            else
                for (int i = 0; i < n; i++) { ushort r = Reg(a + i, false); reply[2 + 2 * i] = (byte)(r >> 8); reply[3 + 2 * i] = (byte)r; }
            return reply;
        }

        // the record at the pointer (zeros where none was logged), then the pointer moves one step
        static byte[] NextRecord(int pointerReg, int step)
        {
            int max = Math.Max(GetU32(samplesMaxReg), 1);
            int at = GetU32(pointerReg) % max;
            SetU32(pointerReg, (at + step + max) % max);
            return at < records.Count ? records[at] : new byte[infoBlock[1]];
        }

        static bool Readable(int a, int n)
        {
            return (infoBlock != null && (a == infoReg || a == recordReg || a == reverseRecordReg)) || Named(a, n);
        }

        static bool Named(int a, int n)
        {
            if (a + n > named.Length) return false;
            for (int i = a; i < a + n; i++) if (!named[i]) return false;
            return true;
        }

        static byte[] Exception(byte function, byte code)
        {
            return new byte[] { (byte)(function | 0x80), code };
        }

        static ushort Word(byte[] b, int at)
        {
            return (ushort)(b[at] << 8 | b[at + 1]);
        }
        #endregion

        #region TCP
        static void ServeTcp(TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => ServeTcpClient(client)) { IsBackground = true }.Start();
            }
        }

        static void ServeTcpClient(TcpClient client)
        {
            using (client)
            using (NetworkStream s = client.GetStream())
            {
                try
                {
                    while (true)
                    {
                        byte[] header = ReadFull(s, 7);
                        if (header == null) return;
                        byte[] pdu = ReadFull(s, Math.Max((header[4] << 8 | header[5]) - 1, 0));
                        if (pdu == null || pdu.Length == 0) return;
                        if (header[6] != station) continue;

                        byte[] reply = Handle(pdu);
                        byte[] frame = new byte[7 + reply.Length];
                        Array.Copy(header, frame, 4);
                        frame[4] = (byte)((reply.Length + 1) >> 8);
                        frame[5] = (byte)(reply.Length + 1);
                        frame[6] = station;
                        Array.Copy(reply, 0, frame, 7, reply.Length);
                        s.Write(frame, 0, frame.Length);
                    }
                }
                catch (IOException) { }
            }
        }

        static byte[] ReadFull(Stream s, int count)
        {
            byte[] buf = new byte[count];
            for (int got = 0; got < count; )
            {
                int n = s.Read(buf, got, count - got);
                if (n == 0) return null;
                got += n;
            }
            return buf;
        }
        #endregion

        #region RTU
        // A frame ends when its function code says it is complete, or (other function codes) at a
        // 50 ms gap; a frame with a bad CRC or for another station gets no reply.
        static void ServeRtu(Stream input, Stream output)
        {
            var received = new BlockingCollection<byte>();
            new Thread(() =>
            {
                byte[] chunk = new byte[256];
                for (int n; (n = input.Read(chunk, 0, chunk.Length)) > 0; )
                    for (int i = 0; i < n; i++) received.Add(chunk[i]);
                received.CompleteAdding();
            }) { IsBackground = true }.Start();

            var buf = new List<byte>();
            while (!received.IsCompleted)
            {
                byte b;
                if (!received.TryTake(out b, 50))
                {
                    if (buf.Count >= 4) AnswerRtu(output, buf.ToArray());
                    buf.Clear();
                    continue;
                }
                buf.Add(b);

                int length = FrameLength(buf);
                if (length < 0 || buf.Count < length) continue;
                AnswerRtu(output, buf.GetRange(0, length).ToArray());
                buf.RemoveRange(0, length);
            }
        }

        static void AnswerRtu(Stream output, byte[] frame)
        {
            int length = frame.Length;
            if (frame[0] != station || Crc16(frame, length - 2) != (frame[length - 2] | frame[length - 1] << 8)) return;

            byte[] pdu = new byte[length - 3];
            Array.Copy(frame, 1, pdu, 0, pdu.Length);
            byte[] reply = Handle(pdu);
            byte[] answer = new byte[reply.Length + 3];
            answer[0] = station;
            Array.Copy(reply, 0, answer, 1, reply.Length);
            ushort crc = Crc16(answer, answer.Length - 2);
            answer[answer.Length - 2] = (byte)crc;
            answer[answer.Length - 1] = (byte)(crc >> 8);
            output.Write(answer, 0, answer.Length);
            output.Flush();
        }

        // length of the request frame at the start of buf, -1 while unknown
        static int FrameLength(List<byte> buf)
        {
            if (buf.Count < 2) return -1;
            switch (buf[1])
            {
                case 3: case 6: return 8;
                case 16: return buf.Count < 7 ? -1 : 9 + buf[6];
                case 23: return buf.Count < 11 ? -1 : 13 + buf[10];
                default: return -1;
            }
        }

        static ushort Crc16(byte[] data, int length)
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
    }
}
