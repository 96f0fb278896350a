using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Define.ProductInfo;
using Define.Utilities;
using WorkBench.Net;
using Xunit;

namespace WorkBench.Tests
{
    public class DiscoveryTests
    {
        [Fact]
        public void XPortScanner_ReportsTheDeviceThatAnswersOnTheLoopbackSubnet()
        {
            // an XPort on this machine: answers the discovery query sent to the loopback subnet
            InterfaceInfo lo = NetHelper.GetIPV4_NetworkInterfaces().First(i => IPAddress.IsLoopback(i.address));
            using (var xport = new UdpClient(new IPEndPoint(IPAddress.Parse(NetHelper.FormatIPArgument(lo)), 30718)))
            {
                var answering = new Thread(() =>
                {
                    try
                    {
                        var from = new IPEndPoint(IPAddress.Any, 0);
                        if (xport.Receive(ref from).SequenceEqual(new byte[] { 0, 0, 0, 0xF6 }))
                        {
                            byte[] reply = new byte[30];
                            reply[3] = 0xF7;
                            new byte[] { 0x00, 0x20, 0x4A, 0x12, 0x34, 0xAB }.CopyTo(reply, 24);
                            xport.Send(reply, reply.Length, from);
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true };
                answering.Start();

                var found = new List<string>();
                var done = new ManualResetEventSlim();
                var scanner = new XPortInterfaceScanner(NetHelper.FormatIPArgument(lo));
                scanner.DeviceDiscovered += (s, e) => found.Add(e.Value1 + " " + e.Value2);
                scanner.ScanCompleted += (s, e) => done.Set();
                scanner.Start();

                Assert.True(done.Wait(15000));
                Assert.Equal(new[] { "127.0.0.1 00:20:4A:12:34:AB" }, found);
            }
        }

        [Fact]
        public void WiFly_TellsTheModelAndNameFromEachBroadcast()
        {
            var seen = new BlockingCollection<string>();
            var wifly = new WiFlyDiscovery();
            wifly.WiFlyDiscovered += (s, e) => seen.Add(e.Value1 + "|" + e.Value2 + "|" + e.Value3);
            wifly.Start();
            try
            {
                using (var module = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    Func<string, string> broadcast = text =>
                    {
                        byte[] b = Encoding.ASCII.GetBytes(text);
                        module.Send(b, b.Length, new IPEndPoint(IPAddress.Loopback, 55555));
                        string got;
                        return seen.TryTake(out got, 5000) ? got : null;
                    };

                    // ZenMini before Zen, whose match would also take it; a shorter packet keeps
                    // nothing of the one before it; other modules are not reported
                    Assert.Equal("127.0.0.1|Tank 1|" + DeviceType.ZEN_IOT, broadcast("\x01WiFly ZenMini Tank 1\0\0\0"));
                    Assert.Equal("127.0.0.1|Pump house|" + DeviceType.ZEN_16, broadcast("A16 Pump house\0"));
                    Assert.Null(broadcast("Roving RN-171 sensor\0"));
                    Assert.Equal("127.0.0.1|Ab|" + DeviceType.ZEN_16, broadcast("Zen Ab"));
                }
            }
            finally { wifly.Stop(); }
        }
    }
}
