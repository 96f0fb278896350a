using System;
using System.IO;
using System.Threading;
using Define.MacroWriter;
using Define.ModbusMaster;
using Xunit;

namespace WorkBench.Tests
{
    [Collection("Meter")]
    public class MacroWriterTests
    {
        private readonly MeterLink link;

        public MacroWriterTests(MeterLink link)
        {
            this.link = link;
        }

        [Fact]
        public void WriteMacro_WritesEachRegisterTypeAndRestartsTheMacro()
        {
            link.Connect("TCP");
            // Addresses in the file are one-based: 32769 lands in register 32768 and 1 in register
            // 0, as the reads below check. The text at 16821 fills two registers from 16820, two
            // characters each.
            string path = MacroFile("Codegen: 5\n// Macro Code\n32769 : 1, 2, 3\n// Macro memory table\n" +
                "16821 : \"TEST\"\n8193 : -3\n4097 : -2\n1 : -123456\n1025 : 1.5\n");
            var writer = new MacroWriter();
            ERRORS error = ERRORS.NULL;
            Assert.True(writer.ValidateCodegen(path, ref error));

            Assert.True(Write(writer, path, ref error));
            Assert.Equal(ERRORS.NULL, error);
            Assert.Equal(new ushort[] { 1, 2, 3 }, Read(32768, 3));
            // As a 32-bit integer -123456 is 0xFFFE1DC0, so register 0 holds 0x1DC0 and register 1
            // holds 0xFFFE. In the same way 1.5f is 0x3FC00000, split into 0x0000 then 0x3FC0.
            Assert.Equal(new ushort[] { 0x1DC0, 0xFFFE }, Read(0, 2));      // -123456, low word first
            Assert.Equal(new ushort[] { 0x0000, 0x3FC0 }, Read(1024, 2));   // 1.5f, low word first
            // The -2 at 4097 fills a whole word (0xFFFE), while the -3 at 8193 is expected back as
            // 253, only its low byte 0xFD.
            Assert.Equal(new ushort[] { 0xFFFE }, Read(4096, 1));
            Assert.Equal(new ushort[] { 253 }, Read(8192, 1));
            // Register 8436 starts at 0x0005 in MeterLink.Registers, so reading 2 shows that the
            // writer changed it.
            Assert.Equal(new ushort[] { 2 }, Read(8436, 1));                 // start bit set, pause bit cleared
            string name = "", command = "";
            TcpRtuWrap.ReadTextRegisters(16820, 2, ref name);
            // Six registers give twelve characters: the eleven of the command and a trailing NUL.
            TcpRtuWrap.ReadTextRegisters(16558, 6, ref command);
            Assert.Equal("TEST", name);
            Assert.Equal("ERASE MACRO\0", command);
        }

        [Fact]
        public void WriteMacro_ToARegisterTheMeterLacks_ReportsACommunicationError()
        {
            link.Connect("TCP");
            string path = MacroFile("Codegen: 5\n// Macro Code\n40001 : 1\n");
            ERRORS error = ERRORS.NULL;

            Assert.False(Write(new MacroWriter(), path, ref error));
            Assert.Equal(ERRORS.COMMUNICATION, error);
        }

        [Theory]
        [InlineData(5, ERRORS.NULL)]             // "A16" takes ICC macros
        [InlineData(3, ERRORS.INCOMPATABILITY)]  // DI macros need a DI or WMIV meter
        [InlineData(9, ERRORS.BAD_CODEGEN)]
        public void ValidateCodegen_ChecksTheMacroAgainstTheMeterModel(int codegen, ERRORS expected)
        {
            link.Connect("TCP");
            string path = MacroFile("Codegen: " + codegen + "\n");
            ERRORS error = ERRORS.NULL;

            Assert.Equal(expected == ERRORS.NULL, new MacroWriter().ValidateCodegen(path, ref error));
            Assert.Equal(expected, error);
            // Nothing else in this test removes the file, unlike Write, so it is deleted here.
            File.Delete(path);
        }

        private static string MacroFile(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), "macro-" + Guid.NewGuid().ToString("N") + ".cmp");
            File.WriteAllText(path, text);
            return path;
        }

        // Runs WriteMacro to its end; true if Completed reported success.
        private static bool Write(MacroWriter writer, string path, ref ERRORS error)
        {
            var done = new ManualResetEventSlim();
            bool success = false;
            ERRORS reported = ERRORS.NULL;
            // Either event ends the wait. If only ErrorEvent fires, success stays false and the
            // reported error is passed back.
            writer.Completed += (s, e) => { success = e.Value; done.Set(); };
            writer.ErrorEvent += (s, e) => { reported = e.Value; done.Set(); };

            // the BackgroundWorkers raise their events on the pool, not on the test's context
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            // The previous context is put back in finally, so the test thread is left as it was
            // even if WriteMacro throws.
            try { writer.WriteMacro(path, true); }
            finally { SynchronizationContext.SetSynchronizationContext(context); }

            Assert.True(done.Wait(10000));
            File.Delete(path);
            error = reported;
            return success;
        }

        private static ushort[] Read(int startAddr, int count)
        {
            ushort[] data = null;
            Assert.True(TcpRtuWrap.ReadRegisterBlock(ref data, startAddr, count));
            return data;
        }
    }
}
