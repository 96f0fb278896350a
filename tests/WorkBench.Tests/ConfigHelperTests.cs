/*
 * Checks that ConfigHelper converts a channel name plus channel type into a data source register
 * and back. It also checks that register 0, or one that maps to no channel, gives an empty channel
 * and leaves the type it was given.
 */
using WorkBench.Helpers;
using Xunit;

namespace WorkBench.Tests
{
    public class ConfigHelperTests
    {
        [Theory]
        [InlineData("1", CHANNEL_TYPE.INPUT, 645)]
        [InlineData("16", CHANNEL_TYPE.INPUT, 675)]
        [InlineData("B", CHANNEL_TYPE.DIGITAL_INPUT, 527)]
        [InlineData("10", CHANNEL_TYPE.TOTALIZER, 307)]
        [InlineData("16", CHANNEL_TYPE.AUX, 345)]
        public void SourceRegister_AndChannel_MapBothWays(string channel, CHANNEL_TYPE type, int register)
        {
            // The register starts at 1, so the equality check proves the call overwrote it.
            ushort reg = 1;
            Assert.True(ConfigHelper.GetDataSourceRegFromChannelInfo(channel, type, ref reg));
            Assert.Equal(register, reg);

            string chan = "";
            CHANNEL_TYPE chanType = CHANNEL_TYPE.NULL;
            ConfigHelper.GetChannelFromDataSourceReg(register, ref chan, ref chanType);
            Assert.Equal(channel, chan);
            Assert.Equal(type, chanType);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(700)]
        public void NoSourceOrAnUnknownRegister_GivesNoChannelAndKeepsTheType(int register)
        {
            // Seeded with "x" so the test can see the call clear it to "".
            string chan = "x";
            CHANNEL_TYPE chanType = CHANNEL_TYPE.NULL;
            ConfigHelper.GetChannelFromDataSourceReg(register, ref chan, ref chanType);
            Assert.Equal("", chan);
            Assert.Equal(CHANNEL_TYPE.NULL, chanType);
        }
    }
}
