using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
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
    /// <summary>
    /// Run on their own: the scan starts a process (arf.exe), whose start-up load would shift the
    /// timing that the UDDS tests run in parallel rely on.
    /// </summary>
    [CollectionDefinition("Discovery", DisableParallelization = true)]
    public class DiscoveryCollection { }

    [Collection("Discovery")]
    public class DiscoveryTests
    {
        [Fact]
        public void XPortScanner_ReportsTheDeviceThatAnswersOnTheLoopbackSubnet()
        {
            // an XPort on this machine: answers the discovery query sent to the loopback subnet, on a
            // free port that the scanner (stubs/Arf) is told
            InterfaceInfo lo = NetHelper.GetIPV4_NetworkInterfaces().First(i => IPAddress.IsLoopback(i.address));
            using (var xport = new UdpClient(new IPEndPoint(IPAddress.Parse(NetHelper.FormatIPArgument(lo)), 0)))
            {
                Environment.SetEnvironmentVariable("ARF_PORT", ((IPEndPoint)xport.Client.LocalEndPoint).Port.ToString());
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
        public void XPortScanner_ThatCannotStartTheScan_StillCompletesAndTellsTheError()
        {
            // arf.exe is looked for in the current directory and on PATH, so from here it is not found
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.GetTempPath();
            try
            {
                Exception error = null;
                var done = new ManualResetEventSlim();
                var scanner = new XPortInterfaceScanner("127.255.255.255");
                scanner.ScanCompleted += (s, e) => { error = ((AsyncCompletedEventArgs)e).Error; done.Set(); };
                scanner.Start();

                Assert.True(done.Wait(15000));
                Assert.NotNull(error);
            }
            finally { Environment.CurrentDirectory = cwd; }
        }

        [Fact]
        public void WiFly_TellsTheModelAndNameFromEachBroadcast()
        {
            var seen = new BlockingCollection<string>();
            var all = new ConcurrentQueue<string>();
            var wifly = new WiFlyDiscovery();
            wifly.WiFlyDiscovered += (s, e) =>
            {
                string found = e.Value1 + "|" + e.Value2 + "|" + e.Value3;
                all.Enqueue(found);
                seen.Add(found);
            };
            wifly.Start();
            try
            {
                using (var module = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)) { EnableBroadcast = true })
                {
                    // a module broadcasts again and again (here on the loopback subnet); under Mono a
                    // datagram can come in late, so each is sent until it is reported
                    Action<string> send = text =>
                    {
                        byte[] b = Encoding.ASCII.GetBytes(text);
                        module.Send(b, b.Length, new IPEndPoint(IPAddress.Parse("127.255.255.255"), 55555));
                    };
                    Func<string, string, bool> broadcast = (text, expected) =>
                    {
                        for (int i = 0; i < 50; i++)
                        {
                            send(text);
                            string got;
                            while (seen.TryTake(out got, 200))
                                if (got == expected)
                                    return true;
                        }
                        return false;
                    };

                    // ZenMini before Zen, whose match would also take it; other modules are not
                    // reported; a shorter packet keeps nothing of the longer ones before it
                    Assert.True(broadcast("\x01WiFly ZenMini Tank 1\0\0\0", "127.0.0.1|Tank 1|" + DeviceType.ZEN_IOT));
                    send("Roving RN-171 sensor\0");
                    Assert.True(broadcast("A16 Pump house\0", "127.0.0.1|Pump house|" + DeviceType.ZEN_16));
                    Assert.True(broadcast("Zen Ab", "127.0.0.1|Ab|" + DeviceType.ZEN_16));
                    Assert.DoesNotContain(all, found => found.Contains("RN-171"));
                }
            }
            finally { wifly.Stop(); }
        }
    }
}
