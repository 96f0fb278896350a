/*
 * Checks how ProductInfo.ParseProductInfo reads a colon-separated stamp of version, product code,
 * power supply and port name: a version-1 stamp is accepted, and stamps with too few fields or an
 * unknown value are rejected.
 */
using Define.ProductInfo;
using Xunit;

namespace WorkBench.Tests
{
    public class ProductInfoTests
    {
        [Fact]
        public void ParseProductInfo_ReadsVersion1Stamp()
        {
            var info = new ProductInfo(SoftwareType.WORKBENCH);
            StampProductInfo stamp = null;

            Assert.True(info.ParseProductInfo("1:ZEN-LOG:HV:ETH", ref stamp));
            Assert.Equal(DeviceType.ZEN_LOG, stamp.deviceType);
            Assert.Equal(PowerSupplyType.HV, stamp.powerSupply);
            Assert.Equal(PortType.ETH, stamp.listPortTypes[0]);
        }

        [Theory]
        [InlineData("1:ZEN-LOG:HV")]          // too few fields
        [InlineData("3:ZEN-LOG:HV:ETH")]      // unknown version
        [InlineData("1:NO-SUCH:HV:ETH")]      // unknown product code
        [InlineData("1:ZEN-LOG:HV:NOPORT")]   // unknown port name
        public void ParseProductInfo_RejectsMalformedStamp(string stampString)
        {
            var info = new ProductInfo(SoftwareType.WORKBENCH);
            StampProductInfo stamp = null;

            Assert.False(info.ParseProductInfo(stampString, ref stamp));
            // The stamp is null going in, so these asserts need the parser to return a stamp
            // object even when it fails, with no device type and no ports.
            Assert.Equal(DeviceType.NULL, stamp.deviceType);
            Assert.Empty(stamp.listPortTypes);
        }
    }
}
