// Example: connects to a meter over Modbus TCP, checks a .cmp macro file against it with
// MacroWriter.ValidateCodegen, writes it (erasing the macro area first) and prints each step.
// usage: MacroWriterExample.exe MACRO.cmp [host (127.0.0.1)] [port (502)] [station (1)]
using System;
using System.Threading;
using Define.MacroWriter;
using Define.ModbusMaster;

/// <summary>
/// Main runs its steps in order, each gating the next: connect, check the codegen, then start the
/// write, whose outcome arrives only through the writer's events, which release one
/// ManualResetEvent the main thread waits on. The model and macro-name reads call TcpRtuWrap
/// directly, and the exit code is 0 only for a completed write.
/// </summary>
static class MacroWriterExample
{
    static int Main(string[] args)
    {
        string macroPath = args[0];
        string host = args.Length > 1 ? args[1] : "127.0.0.1";
        int port = args.Length > 2 ? int.Parse(args[2]) : 502;
        byte station = args.Length > 3 ? byte.Parse(args[3]) : (byte)1;

        var writer = new MacroWriter();
        if (!writer.OpenConnection_TCP(host, port, station, 1000))
        {
            Console.WriteLine("No meter answers at " + host + ":" + port + ", station " + station);
            return 1;
        }
        Console.WriteLine("Connected to " + host + ":" + port + ", station " + station);

        // ValidateCodegen reports its failure reason through this ref variable, and GetCodegen
        // below reuses the same variable.
        ERRORS error = ERRORS.NULL;
        if (!writer.ValidateCodegen(macroPath, ref error))
        {
            Console.WriteLine("Not written: " + MacroWriter.GetErrorMessage(error));
            writer.CloseConnection();
            return 1;
        }
        string model = "";
        // Four registers hold eight characters, two a register, and TrimEnd('\0') drops the zero
        // padding; if the read fails, model stays "".
        TcpRtuWrap.ReadTextRegisters(16564, 4, ref model);
        Console.WriteLine(macroPath + " (codegen " + MacroWriter.GetCodegen(macroPath, ref error) + ") suits the meter \"" + model.TrimEnd('\0') + "\"");

        var done = new ManualResetEvent(false);
        // Stays false unless Completed reports true, so an error event or the timeout ends in exit
        // code 1.
        bool success = false;
        int shown = -1; // without a UI thread the progress events come from the pool, in any order
        // The lock on done keeps shown consistent, and only a higher value prints: 50 then a late
        // 40 prints 50 alone.
        writer.PercentageChanged += (s, e) => { lock (done) if (e.Value > shown) Console.WriteLine("  written " + (shown = e.Value) + " %"); };
        writer.ErrorEvent += (s, e) => { Console.WriteLine("Error: " + MacroWriter.GetErrorMessage(e.Value)); done.Set(); };
        writer.Completed += (s, e) => { success = e.Value; done.Set(); };
        Console.WriteLine("Erasing the macro area and writing " + macroPath);
        writer.WriteMacro(macroPath, true);
        // WaitOne returns false after 60000 ms with no Set, and the program goes on with success
        // still false.
        if (!done.WaitOne(60000))
            Console.WriteLine("No answer within 60 s");

        if (success)
        {
            // A null control makes ReadRegisterBlock allocate a one-element array; the name read
            // takes eight registers, up to sixteen characters.
            ushort[] control = null;
            string name = "";
            TcpRtuWrap.ReadRegisterBlock(ref control, 8436, 1);
            TcpRtuWrap.ReadTextRegisters(16820, 8, ref name);
            Console.WriteLine("Written. Macro name on the meter: \"" + name.TrimEnd('\0') + "\", macro control register 8436 = " + control[0]);
        }
        writer.CloseConnection();
        return success ? 0 : 1;
    }
}
