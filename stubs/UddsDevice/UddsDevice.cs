// Stand-in for a Wi-Fi module that answers UDDS discovery (what 007's defineUDDS looks for): a UDP
// listener on 127.0.0.1 that answers each "UDDS" type-1 request with a type-129 reply carrying its
// device type, MAC, RSSI, channel and info text, after its reply slot (last MAC byte) times the
// request's reply delay in ms. Run alone: UddsDevice.exe [port] [MAC] [info]; Ctrl+C or kill to stop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs
{
    public class UddsDevice : IDisposable
    {
        readonly UdpClient udp;
        readonly byte deviceType;
        readonly byte[] mac;
        readonly sbyte rssi;
        readonly byte channel;
        readonly string info;
        int requestsAnswered;

        public int Port { get { return ((IPEndPoint)udp.Client.LocalEndPoint).Port; } }
        public int RequestsAnswered { get { return requestsAnswered; } }
        /// <summary>Sent after each reply, to check that malformed replies are ignored.</summary>
        public byte[][] ExtraReplies = new byte[0][];

        public UddsDevice(int port, string mac, string info, byte deviceType = 1, sbyte rssi = -56, byte channel = 6)
        {
            this.mac = mac.Split(':').Select(b => Convert.ToByte(b, 16)).ToArray();
            this.info = info;
            this.deviceType = deviceType;
            this.rssi = rssi;
            this.channel = channel;
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            new Thread(Listen) { IsBackground = true }.Start();
        }

        void Listen()
        {
            try
            {
                while (true)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] request = udp.Receive(ref from);
                    if (request.Length != 7 || Encoding.ASCII.GetString(request, 0, 4) != "UDDS" || request[4] != 1)
                        continue;
                    int delay = Math.Min((int)mac[5], 254) * request[6];
                    new Thread(() => { Thread.Sleep(delay); Reply(from); }) { IsBackground = true }.Start();
                }
            }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
        }

        void Reply(IPEndPoint to)
        {
            List<byte> reply = new List<byte>(Encoding.ASCII.GetBytes("UDDS"));
            reply.Add(129);
            reply.Add(deviceType);
            reply.AddRange(mac);
            reply.Add((byte)rssi);
            reply.Add(channel);
            reply.AddRange(new byte[18]);                  // bytes 14..31: reserved
            reply.AddRange(Encoding.ASCII.GetBytes(info));
            try
            {
                udp.Send(reply.ToArray(), reply.Count, to);
                foreach (byte[] extra in ExtraReplies)
                    udp.Send(extra, extra.Length, to);
                Interlocked.Increment(ref requestsAnswered);
            }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
        }

        public void Dispose()
        {
            udp.Close();
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 30200;
            string mac = args.Length > 1 ? args[1] : "1C:39:47:50:06:BE";
            string info = args.Length > 2 ? args[2] : "ZGM2301-G001 0.0.2";
            using (new UddsDevice(port, mac, info))
            {
                Console.WriteLine("UDDS stand-in on 127.0.0.1:" + port + ", MAC " + mac);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
