/*
 * Checks three register conversions: signed values into the words WriteInfo writes over Modbus,
 * CustomApp_ModemWiFi flags to and from one register value, and a seven-segment byte into its
 * character and decimal point.
 */
using Define.MacroWriter;
using WorkBench.DataClasses.Configurator;
using Xunit;

namespace WorkBench.Tests
{
    using RegType = Define.MacroWriter.RegType;   // WorkBench has its own RegType

    public class RegisterConversionTests
    {
        [Theory]
        [InlineData(RegType.INT8, "-1", new ushort[] { 0x00FF })]
        [InlineData(RegType.INT24, "-2", new ushort[] { 0xFFFE, 0x00FF })]          // low word first, sign byte only
        [InlineData(RegType.INT24, "70000", new ushort[] { 0x1170, 0x0001 })]
        public void WriteInfo_ConvertsSignedValuesToRegisterWords(RegType type, string value, ushort[] words)
        {
            Assert.Equal(words, new WriteInfo(type, "100", value).GetValuesForModbusWrite());
        }

        [Fact]
        public void CustomAppFlags_RoundTripThroughTheRegisterBits()
        {
            var app = new CustomApp_ModemWiFi();
            // 0x0A sets bits 1 and 3, so exactly two flags must come on, and the settings must map
            // back to 0x0A.
            app.SetFromRegisterValue(0x0A);

            Assert.True(app.sms && app.dataLog);
            Assert.False(app.remoteAccess || app.email || app.serverUpdates);
            Assert.Equal(0x0A, app.GetRegisterValueFromSettings());
        }

        [Theory]
        [InlineData(0x06, false)]
        [InlineData(0x86, true)]                                                     // bit 7 is the decimal point
        public void SevenSegMap_SplitsTheDecimalPointOffTheSegments(byte val, bool dp)
        {
            string ch = null;
            // This starts as the opposite of the expected value, so the assert shows that the call
            // wrote it.
            bool hasDP = !dp;

            Assert.True(SevenSegMap.GetCharFromByte(val, ref ch, ref hasDP));
            Assert.Equal("1", ch);
            Assert.Equal(dp, hasDP);
        }
    }
}
