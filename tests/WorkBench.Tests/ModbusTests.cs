using Define.ModbusMaster;
using Xunit;

namespace WorkBench.Tests
{
    [Collection("Meter")]
    public class ModbusTests
    {
        private readonly MeterLink link;

        public ModbusTests(MeterLink link)
        {
            this.link = link;
        }

        [Theory]
        [InlineData("TCP")]
        [InlineData("RTU")]
        public void ReadRegisterBlock_ReadsRegisterFileValues(string over)
        {
            link.Connect(over);
            ushort[] data = null;

            Assert.True(TcpRtuWrap.ReadRegisterBlock(ref data, 100, 3));
            Assert.Equal(new ushort[] { 11, 22, 33 }, data);
        }

        [Theory]
        [InlineData("TCP")]
        [InlineData("RTU")]
        public void SingleAndBlockWrites_AreReadBack(string over)
        {
            link.Connect(over);
            // Three words go to 200..202 as a block, then 203 gets a single write; all four start
            // at 0 in the register file.
            ushort[] written = { (ushort)over.Length, 0x1234, 0xFFFF };

            Assert.True(TcpRtuWrap.WriteRegisterBlock(200, 3, written));
            Assert.True(TcpRtuWrap.WriteSingleRegister(203, 0xBEEF));
            ushort[] data = new ushort[4];
            Assert.True(TcpRtuWrap.ReadRegisterBlock(ref data, 200, 4));
            Assert.Equal(new ushort[] { (ushort)over.Length, 0x1234, 0xFFFF, 0xBEEF }, data);
        }

        [Theory]
        [InlineData("TCP")]
        [InlineData("RTU")]
        public void TextRegisters_HoldTwoCharactersARegister(string over)
        {
            link.Connect(over);
            string model = "", name = "";

            // Two registers hold four characters, so the three-letter model comes back with a
            // trailing NUL.
            Assert.True(TcpRtuWrap.ReadTextRegisters(16564, 2, ref model));
            Assert.Equal("A16\0", model);
            // "NAME TCP" and "NAME RTU" are eight characters each, filling registers 16820..16823.
            Assert.True(TcpRtuWrap.WriteTextRegisters("NAME " + over, 16820));
            Assert.True(TcpRtuWrap.ReadTextRegisters(16820, 4, ref name));
            Assert.Equal("NAME " + over, name.TrimEnd('\0'));
        }

        [Theory]
        [InlineData("TCP")]
        [InlineData("RTU")]
        public void ReadWriteCombo_WritesFirstAndKeepsTheDataBytes(string over)
        {
            link.Connect(over);

            // 0x0A0B is written to 301 and then 300..301 are read, so arrbyRTUdata holds each
            // register's bytes, high byte first.
            Assert.True(TcpRtuWrap.ReadWriteCombo(300, 2, 301, new ushort[] { 0x0A0B }));
            Assert.Equal(new byte[] { 0, 0, 0x0A, 0x0B }, TcpRtuWrap.arrbyRTUdata);
            Assert.True(TcpRtuWrap.ReadRegistersAndReturnRawBytesIncludingHeaders(100, 2));
            // Registers 100 and 101 hold 11 and 22, which gives these four bytes.
            Assert.Equal(new byte[] { 0, 11, 0, 22 }, TcpRtuWrap.arrbyRTUdata);
        }

        [Theory]
        [InlineData("TCP")]
        [InlineData("RTU")]
        public void ExceptionReply_GivesFalseAndLeavesTheLinkUsable(string over)
        {
            link.Connect(over);
            ushort[] data = null;

            // Each refused request must leave the link fit for the next one, which the final read
            // of 102 (33) checks.
            Assert.False(TcpRtuWrap.ReadRegisterBlock(ref data, 102, 2));    // 103 is not a meter register
            Assert.False(TcpRtuWrap.WriteSingleRegister(5000, 1));
            Assert.False(TcpRtuWrap.ReadWriteCombo(300, 1, 5000, new ushort[] { 1 }));
            Assert.True(TcpRtuWrap.ReadRegisterBlock(ref data, 102, 1));
            Assert.Equal(33, data[0]);
        }

        [Fact]
        public void AttemptConnection_FindsTheBaudOfASerialMeter()
        {
            link.Connect("RTU");
            TcpRtuWrap.CloseConnections();
            // With baud reset to -1, the test expects AttemptConnection to settle on the first
            // entry of arrBauds.
            TcpRtuWrap.baud = -1;

            Assert.True(TcpRtuWrap.AttemptConnection());
            Assert.Equal(TcpRtuWrap.arrBauds[0], TcpRtuWrap.baud);
            TcpRtuWrap.stationID = 9; // nobody answers
            // A short timeout keeps the unanswered scan quick.
            TcpRtuWrap.timeout = 100;
            Assert.Equal(-1, TcpRtuWrap.AutoDetectRtuBaud(0, false, false));
            Assert.False(TcpRtuWrap.isConnected);
        }
    }
}
