/*
 * Connects to the shared Zen meter fixture over TCP and checks that ExitXPortProCLI undoes a
 * bridge on ports 1 to 3. The two port modes must go back to MACRO and MB_RTU_SLAVE, and the XPort
 * reset flag must be set while the port-1 TCP flag is kept. The Meter collection keeps these tests
 * from running alongside the others that use the meter.
 */
using Define.ModbusMaster;
using WorkBench.DataClasses;
using WorkBench.RegMaps;
using Xunit;

namespace WorkBench.Tests
{
    [Collection("Meter")]
    public class XPortTests : IClassFixture<ZenMeter>
    {
        private readonly ZenMeter meter;

        public XPortTests(ZenMeter meter)
        {
            this.meter = meter;
        }

        static ushort Read(int reg)
        {
            // Reads one register over the connection that the test opened and returns its value.
            ushort[] data = null;
            Assert.True(TcpRtuWrap.ReadRegisterBlock(ref data, reg, 1));
            return data[0];
        }

        [Fact]
        public void ExitXPortProCLI_EndsTheBridgeAndResetsTheXPortKeepingTheOtherFlags()
        {
            Device previous = Statix.device;
            meter.Connect("TCP");
            try
            {
                // A fresh device with ports 1 to 3 replaces the shared one, and the finally block
                // restores the previous device.
                Statix.device = new Device();
                for (int p = 1; p <= 3; p++)
                    Statix.device.listPorts.Add(new Port(p));
                Assert.True(Statix.device.SetPort1To3Bridge(Port.Baud._9600, 100));
                Assert.Equal((ushort)Port.Mode.BRIDGE3, Read(RegMap_Zen16.portModes));
                Assert.Equal((ushort)Port.Mode.BRIDGE1, Read(RegMap_Zen16.portModes + 2));
                Assert.Equal(100, Read(RegMap_Zen16.portStationIDs));
                // Only the port-1 TCP bit is written here, so the later read proves that this bit
                // was kept and the reset bit was added.
                Assert.True(TcpRtuWrap.WriteRegisterBlock(RegMap_Zen16.port1Flags, 1, new ushort[] { (ushort)(1 << RegMap_Zen16.bInd_Port1IsTCP) }));

                Assert.True(new XPortProComms().ExitXPortProCLI());

                Assert.Equal((ushort)Port.Mode.MACRO, Read(RegMap_Zen16.portModes));
                Assert.Equal((ushort)Port.Mode.MB_RTU_SLAVE, Read(RegMap_Zen16.portModes + 2));
                Assert.Equal((1 << RegMap_Zen16.bInd_Port1IsTCP) | (1 << RegMap_Zen16.bInd_ResetXPort), Read(RegMap_Zen16.port1Flags));
            }
            finally
            {
                Statix.device = previous;
                TcpRtuWrap.CloseConnections();
            }
        }
    }
}
