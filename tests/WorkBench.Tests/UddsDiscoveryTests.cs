/*
 * Runs defineUDDS.DiscoverDevices against a UddsDevice stub on the loopback address. The tests
 * check that a device answering repeatedly gives one result carrying the stub's values, that a
 * scan which fails to start leaves the instance free for another scan, and that malformed replies
 * are dropped.
 */
using Stubs;
using udpDiscoveryService;
using Xunit;

namespace WorkBench.Tests
{
    public class UddsDiscoveryTests
    {
        [Fact]
        public void DiscoverDevices_ReportsADeviceOnceThoughItAnswersEveryRequest()
        {
            using (var device = new UddsDevice(0, "1C:39:47:50:06:40", "ZGM2301-G001 0.0.2", 7, -56, 11))
            {
                defineUDDS.deviceDetails[] found = new defineUDDS().DiscoverDevices("127.0.0.1", device.Port);

                // More than one answered request shows that the scan asks repeatedly, yet only one
                // entry may come back.
                Assert.True(device.RequestsAnswered > 1);
                var dev = Assert.Single(found);
                Assert.Equal("127.0.0.1", dev.IP);
                Assert.Equal("1C:39:47:50:06:40", dev.MAC);
                Assert.Equal(7, dev.DEVICE_TYPE);
                // The stub's signal strength of -56 must come back as text with a dBm suffix.
                Assert.Equal("-56dBm", dev.RSSI);
                Assert.Equal(11, dev.CH);
                Assert.Equal("ZGM2301-G001 0.0.2", dev.INFO);
            }
        }

        [Fact]
        public void DiscoverDevices_AfterAScanThatCouldNotStart_RunsTheNextScan()
        {
            var discovery = new defineUDDS();
            Assert.ThrowsAny<System.ArgumentException>(() => discovery.DiscoverDevices("127.0.0.1", -1));
            // A port of -1 makes the scan throw, and Busy must be cleared afterwards because the
            // scan below reuses this same instance.
            Assert.False(discovery.Busy);

            using (var device = new UddsDevice(0, "1C:39:47:50:06:40", "ok"))
                Assert.Equal("1C:39:47:50:06:40", Assert.Single(discovery.DiscoverDevices("127.0.0.1", device.Port)).MAC);
        }

        [Fact]
        public void DiscoverDevices_IgnoresMalformedReplies()
        {
            using (var device = new UddsDevice(0, "1C:39:47:50:06:40", "ok"))
            {
                // a reply of the wrong type from another MAC, then a frame too short to hold a MAC
                byte[] wrongType = { 85, 68, 68, 83, 130, 1, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0xC8, 6 };
                byte[] tooShort = { 85, 68, 68, 83, 129, 1, 0x11, 0x22 };
                // Both frames are sent besides the stub's own reply, and only the stub's MAC may
                // appear in the result.
                device.ExtraReplies = new[] { wrongType, tooShort };

                defineUDDS.deviceDetails[] found = new defineUDDS().DiscoverDevices("127.0.0.1", device.Port);

                Assert.Equal("1C:39:47:50:06:40", Assert.Single(found).MAC);
            }
        }
    }
}
