using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Define.ModbusMaster;
using Xunit;

namespace WorkBench.Tests
{
    /// <summary>
    /// Tests that use TcpRtuWrap's static link share one stand-in meter (stubs/MeterStandIn) that
    /// serves Modbus TCP on a free 127.0.0.1 port and Modbus RTU on one end of a socat pty pair.
    /// </summary>
    [CollectionDefinition("Meter")]
    public class MeterCollection : ICollectionFixture<MeterLink> { }

    public class MeterLink : IDisposable
    {
        public const string Registers =
            "0..1 0\n" +
            "100 11 22 33\n" +
            "200..203 0\n" +
            "300 0 0\n" +
            "1024..1025 0\n4096 0\n8192 0\n" +
            "8436 0x0005\n" +
            "16558..16563 0\n" +
            "16564..16567 0\n16564 \"A16\"\n" +
            "16820..16827 0\n" +
            "32768..32799 0\n";

        public readonly int tcpPort;
        public readonly string rtuDevice;
        private readonly string dir;
        private readonly Process meter, socat;

        public MeterLink() : this(Registers)
        {
        }

        /// <summary>A stand-in meter serving the given register file (format: stubs/MeterStandIn).</summary>
        protected MeterLink(string registers)
        {
            dir = Path.Combine(Path.GetTempPath(), "meterlink-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "registers.txt"), registers);

            rtuDevice = Path.Combine(dir, "master");
            string meterDevice = Path.Combine(dir, "meter");
            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + meterDevice + " pty,raw,echo=0,link=" + rtuDevice) { UseShellExecute = false });
            // This polls up to 100 times at 50 ms, about five seconds, for socat to create both
            // links, then carries on either way.
            for (int i = 0; i < 100 && !(File.Exists(meterDevice) && File.Exists(rtuDevice)); i++)
                Thread.Sleep(50);

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            tcpPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeterStandIn.exe");
            meter = Process.Start(new ProcessStartInfo("mono",
                "\"" + exe + "\" \"" + Path.Combine(dir, "registers.txt") + "\" --tcp " + tcpPort + " --rtu " + meterDevice)
            { UseShellExecute = false, RedirectStandardOutput = true });
            var ready = meter.StandardOutput.ReadLineAsync();
            if (!ready.Wait(20000) || ready.Result != "ready")
            {
                // Dispose stops whatever did start before the constructor throws.
                Dispose();
                throw new InvalidOperationException("stand-in meter did not start");
            }
        }

        /// <summary>Points TcpRtuWrap at the stand-in over "TCP" or "RTU" and opens the link.</summary>
        public void Connect(string over)
        {
            // Closing first drops a link left open by an earlier test, which may have used the
            // other connection type.
            TcpRtuWrap.CloseConnections();
            TcpRtuWrap.conType = (ConType)Enum.Parse(typeof(ConType), over);
            TcpRtuWrap.stationID = 1;
            TcpRtuWrap.timeout = 1000;
            TcpRtuWrap.ipAdd = "127.0.0.1";
            TcpRtuWrap.TCPport = tcpPort;
            TcpRtuWrap.comPort = rtuDevice;
            TcpRtuWrap.baud = 9600;
            Assert.True(TcpRtuWrap.OpenConnections(true));
        }

        public void Dispose()
        {
            TcpRtuWrap.CloseConnections();
            foreach (Process p in new[] { meter, socat })
            {
                try { if (!p.HasExited) p.Kill(); p.WaitForExit(5000); }
                catch (Exception) { }
            }
            try { Directory.Delete(dir, true); }
            catch (Exception) { }
        }
    }
}
