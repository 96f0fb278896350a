// Stand-in for arf.exe, the LAN scanner that XPortInterfaceScanner (and the Settings dialog) run
// with a subnet's broadcast address. It sends the XPort discovery query (00 00 00 F6) to that
// address on UDP port 30718, waits one second for replies (30 bytes starting 00 00 00 F7, the MAC in
// the last six) and prints, for each device that answered, "MAC" and the MAC on one line, then "IP"
// and its address on the next, the lines the callers parse. Usage: arf.exe <broadcast address>
// (environment variable ARF_PORT: another discovery port, so that tests can use a free one).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Arf
{
    static class Program
    {
        static int Main(string[] args)
        {
            int discoveryPort = int.Parse(Environment.GetEnvironmentVariable("ARF_PORT") ?? "30718");
            IPAddress target;
            if (args.Length < 1 || !IPAddress.TryParse(args[0], out target))
            {
                Console.Error.WriteLine("usage: arf.exe <broadcast address>");
                return 2;
            }

            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
            {
                udp.EnableBroadcast = true;
                udp.Send(new byte[] { 0, 0, 0, 0xF6 }, 4, new IPEndPoint(target, discoveryPort));

                HashSet<string> seen = new HashSet<string>();
                DateTime end = DateTime.UtcNow.AddSeconds(1);
                while (DateTime.UtcNow < end)
                {
                    udp.Client.ReceiveTimeout = Math.Max(1, (int)(end - DateTime.UtcNow).TotalMilliseconds);
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] reply;
                    try { reply = udp.Receive(ref from); }
                    catch (SocketException) { break; }

                    if (reply.Length < 30 || reply[3] != 0xF7 || !seen.Add(from.Address.ToString()))
                        continue;
                    Console.WriteLine("MAC" + string.Join(":", reply.Skip(reply.Length - 6).Select(b => b.ToString("X2"))));
                    Console.WriteLine("IP" + from.Address);
                }
            }
            return 0;
        }
    }
}
