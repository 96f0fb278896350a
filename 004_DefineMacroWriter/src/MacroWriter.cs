/*
 * Loads compiled macro files and writes them to a meter over Modbus RTU or Modbus TCP, using raw
 * ASCII serial commands for 320-codegen text settings, and can also erase the macro and OEM areas.
 * A caller opens a connection and sets is320 through SetCodegenIs320 or ValidateCodegen. It then
 * calls a WriteMacro overload: StartWrite reads the first file, bgwSort splits its lines into
 * macro, config and 320 text write lists, and bgwWrite pauses the device, sends the lists and
 * releases the pause. When a write finishes, bgwWrite_RunWorkerCompleted starts the next remaining
 * path, so several files are written in sequence, with PercentageChanged, ErrorEvent and Completed
 * reporting back. The write lists, error, is320, isOemMacro and the saved ASCII serial mode are
 * instance state shared across these stages; Init resets the lists and the OEM flag for each file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Define.ModbusMaster;
using Define.Utilities;
using System.ComponentModel;

namespace Define.MacroWriter
{
    public class MacroWriter
    {
        /// <summary>
        /// Every ini path is built from the application's base directory, so the ini folder has to
        /// sit beside the executable.
        /// </summary>
        private static readonly string iniDir = AppDomain.CurrentDomain.BaseDirectory + @"ini\";
        private static readonly string asciiToModbusIniPath = iniDir + @"320_ASCII_to_Modbus_register_map.ini";

        /// <summary>
        /// Codegen number read from a macro header that marks the 320 family; SetCodegenIs320 and
        /// ValidateCodegen compare against it to set is320.
        /// </summary>
        public static readonly int codegen320 = 2;
        /// <summary>
        /// Lines of the file currently being written. StartWrite fills this before starting
        /// bgwSort, and only the sort worker reads it.
        /// </summary>
        private string[] macroFileLines;

        /// <summary>
        /// The sort compares each line's address against this one (after 320 mapping). A match is
        /// forced into the write lists whatever applyMode is.
        /// </summary>
        private const int macroNameRegister = 16821;
        /// <summary>
        /// A line at this register marks the macro as OEM. IsMacroAnOem scans for it, and the sort
        /// sets isOemMacro from it, which changes the erase sequence and leaves the pause bit set
        /// after writing.
        /// </summary>
        private const int oemByteRegister = 8513;

        public event EventHandler<Utilities.EventArgs<ERRORS>> ErrorEvent;
        public event EventHandler<Utilities.EventArgs<Int32>> PercentageChanged;
        public event EventHandler<Utilities.EventArgs<bool>> Completed;

        /// <summary>
        /// Chooses which sorted lines are kept. CONFIG also makes bgwWrite skip the erase, pause
        /// and release steps.
        /// </summary>
        public ApplyMode applyMode = ApplyMode.BOTH;
        public SyncTimeZone timeZone = SyncTimeZone.NULL;
        /// <summary>
        /// Error shared by both workers. WriteMacros resets it, and the sort and write stages set
        /// it. Each completion handler emits it instead of moving on to the next stage.
        /// </summary>
        public ERRORS error = ERRORS.NULL;

        private enum FileSection
        {
            START,
            MACRO,
            CONFIG
        }

        /// <summary>
        /// The sort worker always hands off to the write worker, which may restart the sort for the
        /// next file; erase runs on its own.
        /// </summary>
        private BackgroundWorker bgwSort = new BackgroundWorker();
        private BackgroundWorker bgwWrite = new BackgroundWorker();
        private BackgroundWorker bgwErase = new BackgroundWorker();

        /// <summary>
        /// Inclusive bounds used only for non-320 classification. Values outside every range, such
        /// as 0, 1024, 2048, 4096 or 20480 to 32768, give RegType.NULL and a parsing error.
        /// </summary>
        private MinMax<UInt16> int32Range = new MinMax<UInt16>(1, 1023);
        private MinMax<UInt16> f32Range   = new MinMax<UInt16>(1025, 2047);
        private MinMax<UInt16> int24Range = new MinMax<UInt16>(2049, 4095);
        private MinMax<UInt16> int16Range = new MinMax<UInt16>(4097, 8192);
        private MinMax<UInt16> int8Range  = new MinMax<UInt16>(8193, 16384);
        private MinMax<UInt16> txtRange   = new MinMax<UInt16>(16385, 20479);
        private MinMax<UInt16> macroRange = new MinMax<UInt16>(32769, 65535);

        /// <summary>
        /// For 320 macros, numeric addresses from 2049 to 8192 are macro code; any other address is
        /// resolved through the ini register list.
        /// </summary>
        private MinMax<UInt16> macroRange320 = new MinMax<UInt16>(2049, 8192);

        /// <summary>
        /// Filled by bgwSort and consumed by PerformWrites in this order: macro, config, then 320
        /// text over ASCII.
        /// </summary>
        private List<WriteInfo> macroWrites = new List<WriteInfo> { };
        private List<WriteInfo> configWrites = new List<WriteInfo> { };
        private List<WriteInfo> configWrites_320Text = new List<WriteInfo> { };

        /// <summary>
        /// Loaded only by WriteMacro(DeviceKind, ...) when is320 is set; otherwise it keeps
        /// whatever an earlier call loaded.
        /// </summary>
        private List<IniRegInfo> allIniRegInfo = new List<IniRegInfo> { };

        private ModelIniMap _320IniMap_Gen320 = new ModelIniMap(DeviceKind.GEN_320,
            MacroWriter.iniDir + @"Series320.ini");
        private ModelIniMap _320IniMap_SC320 = new ModelIniMap(DeviceKind.SC320,
            MacroWriter.iniDir + @"SC320.ini");
        private ModelIniMap _320IniMap_Zennotor = new ModelIniMap(DeviceKind.ZENNOTOR,
            MacroWriter.iniDir + @"Zennotor.ini");
        private ModelIniMap _320IniMap_GS100 = new ModelIniMap(DeviceKind.GS100,
            MacroWriter.iniDir + @"AWE100.ini");
        /// <summary>
        /// Left null here and filled in the constructor, because a C# field initializer cannot
        /// reference other instance fields.
        /// </summary>
        private ModelIniMap[] allIniMaps = null;

        private bool erasePartition = false;
        private bool isOemMacro = false;
        private bool is320 = false;
        private DeviceKind _320Type = DeviceKind.NONE;

        /// <summary>
        /// Set when the device answered in ASCII and was switched to Modbus. A successful write
        /// then ends by restoring origAsciiSerialMode.
        /// </summary>
        private bool originallyInAscii = false;
        private String origAsciiSerialMode = "";

        public MacroWriter()
        {
            allIniMaps = new ModelIniMap[]{ _320IniMap_Gen320, _320IniMap_SC320, 
                _320IniMap_Zennotor, _320IniMap_GS100};

            // The sort worker reports no progress, and the erase worker has no cancellation; only
            // the write worker supports both.
            bgwSort.DoWork += new DoWorkEventHandler(bgwSort_DoWork);
            bgwSort.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwSort_RunWorkerCompleted);
            bgwSort.WorkerSupportsCancellation = true;

            bgwErase.DoWork += new DoWorkEventHandler(bgwErase_DoWork);
            bgwErase.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwErase_RunWorkerCompleted);
            bgwErase.ProgressChanged += new ProgressChangedEventHandler(bgwErase_ProgressChanged);
            bgwErase.WorkerReportsProgress = true;

            bgwWrite.DoWork += new DoWorkEventHandler(bgwWrite_DoWork);
            bgwWrite.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwWrite_RunWorkerCompleted);
            bgwWrite.ProgressChanged += new ProgressChangedEventHandler(bgwWrite_ProgressChanged);
            bgwWrite.WorkerSupportsCancellation = true;
            bgwWrite.WorkerReportsProgress = true;
        }

        public bool OpenConnection_Serial(String com, byte stationId, Int32 timeout)
        {
            // A baud of -1 selects auto-detection in the overload below.
            return OpenConnection_Serial(com, -1, stationId, timeout);
        }

        public bool OpenConnection_Serial(String com, Int32 staticBaud, byte stationId, Int32 timeout)
        {
            // Reset first so that ASCII state from a previous connection cannot trigger a mode
            // restore later.
            originallyInAscii = false;
            origAsciiSerialMode = "";

            bool autoDetectBaud = staticBaud == -1;

            // Baud -1 means no device found. It stays -1 if every test fails, and the method then
            // returns false without opening anything.
            TcpRtuWrap.baud = -1;
            TcpRtuWrap.conType = ConType.SERIAL_PORT;
            TcpRtuWrap.comPort = com;
            TcpRtuWrap.stationID = stationId;
            TcpRtuWrap.timeout = timeout;

            if (autoDetectBaud)
            {
                // look for rtu on any standard baud
                TcpRtuWrap.baud = TcpRtuWrap.AutoDetectRtuBaud(0, false, false);
                if (TcpRtuWrap.baud == -1) // look for ascii
                {
                    TcpRtuWrap.baud = TcpRtuWrap.AutoDetectRtuBaud(0, false, true);
                    if (TcpRtuWrap.baud != -1)
                    {
                        SetAsciiToModbusAndSaveSerialMode();
                    }
                }
            }
            else // if static baud rate
            {
                if (TcpRtuWrap.TestRtuBaud(0, staticBaud, false)) // if rtu detected
                {
                    TcpRtuWrap.baud = staticBaud;
                }
                else if (TcpRtuWrap.TestRtuBaud(0, staticBaud, true)) // if ascii detected
                {
                    TcpRtuWrap.baud = staticBaud;
                    SetAsciiToModbusAndSaveSerialMode();
                }
            }

            // After the ASCII device is switched to Modbus, the link is tested again in Modbus. On
            // failure the saved mode is written back, the connection is closed, and baud is set to
            // -1 so the method reports failure.
            if (originallyInAscii) // test connection with modbus
            {
                if (!TcpRtuWrap.TestRtuBaud(0, TcpRtuWrap.baud, false))
                {
                    SetSerialBackToOriginalMode();
                    TcpRtuWrap.CloseConnections();
                    TcpRtuWrap.baud = -1;
                }
            }

            // If a baud was found but opening fails, the result is false; otherwise the result
            // depends only on whether a baud was found.
            if (TcpRtuWrap.baud != -1 && !TcpRtuWrap.OpenConnections(true))
            {
                return false;
            }

            return TcpRtuWrap.baud != -1;
        }

        private void SetAsciiToModbusAndSaveSerialMode()
        {
            // Reads the current value with an SR command and keeps the trimmed reply for
            // SetSerialBackToOriginalMode, then writes 1 with an SW command. The read must come
            // before the write, or the saved value would already be the new one. The 200 ms pauses
            // space each request from the next step.
            RTUfunctions.WriteRawASCII("SR132*");
            System.Threading.Thread.Sleep(200);
            RTUfunctions.ReadExistingRawASCII(ref origAsciiSerialMode);
            origAsciiSerialMode = origAsciiSerialMode.Trim();
            originallyInAscii = true;
            RTUfunctions.WriteRawASCII("SW132,1*");
            System.Threading.Thread.Sleep(200);
        }

        private void SetSerialBackToOriginalMode()
        {
            // Writes back the value saved by SetAsciiToModbusAndSaveSerialMode. Callers reach this
            // only when originallyInAscii is true.
            RTUfunctions.WriteRawASCII("SW132," + origAsciiSerialMode + "*");
            System.Threading.Thread.Sleep(200);
        }

        public bool OpenConnection_TCP(String ip, Int32 port, byte stationId, Int32 timeout)
        {
            // Cleared so that a write over TCP never runs the ASCII restore step left over from an
            // earlier serial session.
            originallyInAscii = false;
            TcpRtuWrap.conType = ConType.TCP_IP;
            TcpRtuWrap.ipAdd = ip;
            TcpRtuWrap.TCPport = port;
            TcpRtuWrap.stationID = stationId;
            TcpRtuWrap.timeout = timeout;

            return TcpRtuWrap.OpenConnections(true);
        }

        public bool CloseConnection()
        {
            return TcpRtuWrap.CloseConnections();
        }

        public void WriteMacro(String macroPath, bool erasePartition)
        {
            WriteMacros(new List<String> { macroPath }, erasePartition);
        }

        public void WriteMacro(DeviceKind _320Type, String macroPath, bool erasePartition)
        {
            // The ini register map is loaded only if is320 is already true, so SetCodegenIs320 or
            // ValidateCodegen must be called first.
            this._320Type = _320Type;

            string iniPath = "";

            if (is320)
            {
                // Takes the ini path of the first map whose model matches; if none matches,
                // iniPath stays empty.
                foreach (ModelIniMap map in allIniMaps)
                {
                    if (_320Type == map.ModelType)
                    {
                        iniPath = map.filePath;
                        break;
                    }
                }

                allIniRegInfo = IniRegInfo.ProcessFile(iniPath);
                // Adjusts the loaded entries with the shared ASCII-to-Modbus map. This supplies
                // the modbusAddress that bgwSort substitutes for ASCII addresses.
                IniRegInfo.AlterWithAsciiToModbusMap(asciiToModbusIniPath, ref allIniRegInfo);                
            }

            WriteMacros(new List<String> { macroPath }, erasePartition);
        }

        public void WriteMacros(List<String> macroPaths, bool erasePartition)
        {
            // Resetting the shared error here stops a failure from an earlier run from aborting
            // the sort or write stages.
            error = ERRORS.NULL;
            this.erasePartition = erasePartition;

            StartWrite(macroPaths);
        }

        public void EraseMacro()
        {
            // Clears the write lists and the OEM flag before the erase runs.
            Init();
            bool eraseApp = false;
            // eraseApp false sends ERASE OEM and then ERASE MACRO; true sends only ERASE MACRO.
            bgwErase.RunWorkerAsync(eraseApp);
        }

        public void EraseApplication()
        {
            Init();
            bool eraseApp = true;
            bgwErase.RunWorkerAsync(eraseApp);
        }

        private void bgwErase_DoWork(object sender, DoWorkEventArgs e)
        {
            int oldTimeout = TcpRtuWrap.timeout;
            // Erase commands get a 10 s timeout, which is restored before the worker returns.
            TcpRtuWrap.timeout = 10000;

            bool eraseApp = (bool)e.Argument;
            bool success = true;

            if (!eraseApp)
            {
                success = TcpRtuWrap.WriteTextRegisters("ERASE OEM", 16558);
            }

            // Reports 0 to 99 at 60 ms steps, about 6 s in all, between the two erase commands.
            for (int i = 0; i < 100; i++)
            {
                bgwErase.ReportProgress(i);
                System.Threading.Thread.Sleep(60);
            }

            // The write call comes before && so ERASE MACRO is always sent, even after ERASE OEM
            // failed. The result is true only if both commands succeeded.
            success = TcpRtuWrap.WriteTextRegisters("ERASE MACRO", 16558) && success;
            TcpRtuWrap.timeout = oldTimeout;
            e.Result = success;
        }

        /// <summary>
        /// e.Error is checked first because reading e.Result after DoWork threw raises an
        /// exception; the &amp;&amp; short-circuit avoids that.
        /// </summary>
        private void bgwErase_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // entire process is complete
            Complete(e.Error == null && (bool)e.Result);
        }

        private void bgwErase_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //a.k.a. Setting the progress bar within the GUI
            EmitPercentage(e.ProgressPercentage);
        }

        public ERRORS SetCodegenIs320(string macro)
        {
            // Any load failure makes GetCodegen return -1, so is320 becomes false. The returned
            // field is written only on failure, so it otherwise keeps its previous value.
            is320 = (GetCodegen(macro, ref error) == MacroWriter.codegen320);

            return error;
        }

        /// <summary>
        /// Takes the second ':'-separated token of the first line as an integer; a first line "X:
        /// 5" gives 5. A missing file, an empty file, a line without ':' or a non-numeric token all
        /// give LOADING_FILE and -1.
        /// </summary>
        public static int GetCodegen(string macroPath, ref ERRORS error)
        {
            try
            {
                if (!File.Exists(macroPath))
                {
                    error = ERRORS.LOADING_FILE;
                    return -1;
                }

                string[] lines = File.ReadAllLines(macroPath);
                string codeLine = lines[0];
                string[] codeTokens = codeLine.Split(':');
                int codegen = Convert.ToInt32(codeTokens[1].Trim());

                return codegen;
            }
            catch (Exception)
            {
                error = ERRORS.LOADING_FILE;
                return -1;
            }
        }

        /// <summary>
        /// validateError must be ERRORS.NULL on entry, since failure is detected by checking it
        /// after GetCodegen. Codegen 2 is accepted without asking the device, codegens 3 and 5 are
        /// checked against the device name, and anything else gives BAD_CODEGEN. is320 is set as a
        /// side effect.
        /// </summary>
        public bool ValidateCodegen(string macroPath, ref ERRORS validateError)
        {
            int codegen = GetCodegen(macroPath, ref validateError);

            if (validateError != ERRORS.NULL) // if there was an error loading the file
                return false;

            if (codegen == MacroWriter.codegen320) // if 320
            {
                is320 = true;
                return true;
            }
            else
            {
                is320 = false;

                if (codegen == 3 || codegen == 5) // if DI or ICC
                {
                    string hostGen = "";
                    // The device name is read as text from 4 registers starting at 16564; a failed
                    // read counts as a connection error.
                    if (!TcpRtuWrap.ReadTextRegisters(16564, 4, ref hostGen))
                    {
                        validateError = ERRORS.CONNECTION;
                        return false;
                    }

                    // Cuts the name at the first NUL so that padded text compares equal to the
                    // case labels below.
                    int nullOccurance = hostGen.IndexOf("\0");
                    if (nullOccurance != -1)
                        hostGen = hostGen.Substring(0, nullOccurance);

                    switch (codegen)
                    {
                        case 3: // DI gen
                            switch (hostGen)
                            {
                                case "WMIV":
                                case "ICC400":
                                    break;
                                // Other codegen-3 hosts pass on a "DI" or "WMIV" prefix. For
                                // "DI5", the 4-character substring throws, substr2 stays empty,
                                // and substr1 "DI" still passes. A name under 2 characters leaves
                                // both empty and is rejected.
                                default:

                                    // match other DI variants
                                    string substr1 = "", substr2 = "";
                                    try
                                    {
                                        substr1 = hostGen.Substring(0, 2);
                                        substr2 = hostGen.Substring(0, 4);
                                    }
                                    catch { }

                                    if (substr1 != "DI" && substr2 != "WMIV")
                                    {
                                        validateError = ERRORS.INCOMPATABILITY;
                                        return false;
                                    }

                                    break;
                            }
                            break;
                        case 5: // ICC gen
                            // Codegen 5 needs an exact match with one of these names; anything
                            // else is incompatible.
                            switch (hostGen)
                            {
                                case "ICC402":
                                case "GS120":
                                case "GS1650":
                                case "A16":
                                case "Zen16":
                                case "Zen Mini":
                                case "GS600":
                                case "iFan":
                                case "Nimbus":
                                case "IoT Brid":
                                    break;
                                default:
                                    validateError = ERRORS.INCOMPATABILITY;
                                    return false;
                            }
                            break;
                    }
                }
                else // codegen wasn't 3 or 5
                {
                    validateError = ERRORS.BAD_CODEGEN;
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Checks every line, whatever its section, for a register part before the first ':' equal
        /// to the OEM register. A missing file also returns false but sets LOADING_FILE, so callers
        /// must check error to tell the two apart.
        /// </summary>
        public static bool IsMacroAnOem(string macroPath, ref ERRORS error)
        {
            if (!File.Exists(macroPath))
            {
                error = ERRORS.LOADING_FILE;
                return false;
            }

            string[] macroFileLines = File.ReadAllLines(macroPath);

            foreach (string line in macroFileLines)
            {
                int commaIndex = line.IndexOf(':');
                if (commaIndex == -1)
                    continue;

                string regNum = line.Substring(0, commaIndex).Trim();
                if (regNum == "")
                    continue;

                if (regNum == oemByteRegister.ToString())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Picks, among files in the directory, the highest-versioned ".cmp" whose name contains
        /// matchString. For "Meter V1_2.cmp" and "Meter V1_10.cmp", the versions 1.2 and 1.10
        /// compare as decimals, so 1.2 wins. Returns the name without extension and the full path.
        /// </summary>
        public static bool GetLatestVersionOfMacro(string directory, 
            string matchString, ref string latestMacroFileName, 
            ref string latestMacroPath, bool isUpdateOnly=false)
        {
            latestMacroFileName = "";
            latestMacroPath     = "";

            decimal latestVersion = -1;
            string updateOnlyHeader = "UpdateOnly ";
            string[] macroPaths = Directory.GetFiles(directory);

            foreach (string macroPath in macroPaths)
            {
                try
                {
                    // The file name is the text after the last backslash in the path.
                    string[] directories = macroPath.Split('\\');
                    string macroFileName = directories[directories.Length - 1];

                    // isUpdateOnly keeps only names containing "UpdateOnly "; otherwise such names
                    // are skipped, so the two groups never mix.
                    if(isUpdateOnly)
                    {
                        if (!macroFileName.Contains(updateOnlyHeader))
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (macroFileName.Contains(updateOnlyHeader))
                        {
                            continue;
                        }
                    }

                    // The name is cut at the first ".cmp" before its version is parsed, and that
                    // cut name is what the caller receives.
                    if (macroFileName.Contains(matchString) && macroFileName.Contains(".cmp"))
                    {
                        int index = macroFileName.IndexOf(".cmp");
                        decimal macroVersion = 0;

                        macroFileName = macroFileName.Substring(0, index);
                        if (!ExtractVersionFromMacroString(macroFileName, ref macroVersion))
                        {
                            continue;
                        }

                        // The comparison is strict, so among equal versions the first file in
                        // GetFiles order is kept. The start of -1 lets version 0 win.
                        if (macroVersion > latestVersion)
                        {
                            latestMacroFileName = macroFileName;
                            latestMacroPath     = macroPath;
                            latestVersion       = macroVersion;
                        }
                    }
                }
                catch  { }
            }

            // True only if at least one file matched and parsed.
            return latestMacroFileName != "" && latestMacroPath != "";
        }

        /// <summary>
        /// Parses the text after the last 'V' with '_' read as '.', so "Macro V2_05" gives 2.05. No
        /// 'V', or non-numeric text after it, returns false and leaves version unchanged.
        /// </summary>
        public static bool ExtractVersionFromMacroString(string macroString, ref decimal version)
        {
            try
            {
                int index = macroString.LastIndexOf('V');
                if (index == -1)
                {
                    return false;
                }

                String versionStr = macroString.Substring(index + 1, macroString.Length - index - 1);
                versionStr = versionStr.Replace('_', '.');

                // Invariant culture makes '.' the decimal separator whatever the machine's locale
                // is.
                version = decimal.Parse(versionStr, System.Globalization.CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Values not listed, including ERRORS.NULL, fall through to the generic write message.
        /// </summary>
        public static string GetErrorMessage(ERRORS error)
        {
            switch (error)
            {
                case ERRORS.LOADING_FILE:
                    return "Error loading file";
                case ERRORS.PARSING_FILE:
                    return "Error processing file";
                case ERRORS.ERASING_MACRO:
                    return "Error erasing macro";
                case ERRORS.CONNECTION:
                    return "Error during connection";
                case ERRORS.COMMUNICATION:
                    return "Error communicating with device";
                case ERRORS.SETTING_MODAL:
                    return "Error setting modal byte";
                case ERRORS.BAD_CODEGEN:
                    return "Only codegens 2, 3, & 5 are supported";
                case ERRORS.INCOMPATABILITY:
                    return "Macro is not compatible with this meter";
                case ERRORS.SETTING_TIME:
                    return "Error setting the time";
                default:
                    return "Error writing macro file";
            }
        }

        /// <summary>
        /// Called for every file by StartWrite and before each erase, so each file is sorted into
        /// empty lists.
        /// </summary>
        private void Init()
        {
            macroWrites.Clear();
            configWrites.Clear();
            configWrites_320Text.Clear();
            isOemMacro = false;
        }

        private void EmitPercentage(Int32 newPerc)
        {
            // Each event helper does nothing when no handler is attached. They are called from the
            // BackgroundWorker progress and completion handlers, which run on the context captured
            // when RunWorkerAsync was called.
            if (PercentageChanged != null)
            { PercentageChanged(this, new Utilities.EventArgs<Int32>(newPerc)); }
        }

        private void EmitError(ERRORS error)
        {
            if (ErrorEvent != null)
            { ErrorEvent(this, new Utilities.EventArgs<ERRORS>(error)); }
        }

        private void Complete(Boolean success)
        {
            if (Completed != null)
            { Completed(this, new Utilities.EventArgs<Boolean>(success)); }
        }


        /// <summary>
        /// Reads the first path, then removes it from the caller's list, which is passed along
        /// through both workers to carry the remaining paths. An empty list or an unreadable file
        /// raises ErrorEvent with LOADING_FILE, and Completed is not raised.
        /// </summary>
        private void StartWrite(List<string> macroPaths)
        {
            try
            {
                Init();
                macroFileLines = File.ReadAllLines(macroPaths[0]);
                macroPaths.RemoveAt(0);
            }
            catch
            {
                EmitError(ERRORS.LOADING_FILE);
                return;
            }

            // start by sorting the data into lists of writes into register types
            bgwSort.RunWorkerAsync(macroPaths);
        }

        private void bgwSort_DoWork(object sender, DoWorkEventArgs e)
        {
            // The remaining paths pass through as the result so that bgwSort_RunWorkerCompleted
            // can hand them to the write worker.
            e.Result = e.Argument;

            // Lines before "// Macro Code" are ignored, and the marker lines themselves are
            // skipped. The two markers only move past START; MACRO and CONFIG lines are handled
            // the same way below.
            FileSection currentSection = FileSection.START;

            foreach (String line in macroFileLines)
            {
                #region determine file portion
                //find info type info before reg info
                if (line.Contains("// Macro Code"))
                {
                    currentSection = FileSection.MACRO;
                    continue;
                }

                if (line.Contains("// Macro memory table"))
                {
                    currentSection = FileSection.CONFIG;
                    continue;
                }

                if (currentSection == FileSection.START)
                {
                    continue;
                }

                // For "4100: 12", regNumber is "4100" and data is "12"; lines without ':' or with
                // nothing before it are skipped.
                int commaIndex = line.IndexOf(':');
                if (commaIndex == -1)
                    continue;
                string regNumber = line.Substring(0, commaIndex).Trim();
                if (regNumber == "")
                    continue;
                string data = line.Substring(commaIndex + 1, line.Length - commaIndex - 1).Trim();
                #endregion

                #region determine data type
                RegType type = RegType.NULL;

                string asciiAddress = regNumber; // will initially has 3 digits, will be replaced with modbus
                                                 // address if a valid 320 ascii address

                if (is320)
                {
                    UInt16 startReg;
                    // For a 320 macro, "3000" lies in the 2049 to 8192 range, so it becomes MACRO
                    // with its address unchanged. Non-numeric or out-of-range addresses go to the
                    // ini lookup.
                    if(UInt16.TryParse(regNumber, out startReg))
                    {
                        if (startReg >= macroRange320.min && startReg <= macroRange320.max)
                            type = RegType.MACRO;
                    }

                    if (type == RegType.NULL) // not macro in range, check inis
                    {
                        // The first ini entry whose ASCII address matches the text exactly
                        // supplies the type, and its Modbus address replaces asciiAddress for the
                        // modal checks and the write. No match leaves NULL, which is a parsing
                        // error.
                        foreach (IniRegInfo info in allIniRegInfo)
                        {
                            if (info.asciiAddress != regNumber)
                            { continue; }

                            type = IniRegInfo.GetMacroRegTypeFromIniRegType(info.regType);

                            asciiAddress = info.modbusAddress;
                            break;
                        }
                    }
                }
                else // not 320
                {
                    UInt16 register;
                    // A non-numeric register stops sorting with PARSING_FILE. The lists keep their
                    // partial contents, but the write stage never starts, because the completion
                    // handler emits the error.
                    if (!UInt16.TryParse(regNumber, out register))
                    {
                        error = ERRORS.PARSING_FILE;
                        break;
                    }

                    // Ranges are tested in this order. For example, 4100 becomes INT16, 8513
                    // becomes INT8, and 16400 becomes TXT.
                    if (register >= int8Range.min && register <= int8Range.max) { type = RegType.INT8; }
                    else if (register >= int16Range.min && register <= int16Range.max) { type = RegType.INT16; }
                    else if (register >= int24Range.min && register <= int24Range.max) { type = RegType.INT24; }
                    else if (register >= int32Range.min && register <= int32Range.max) { type = RegType.INT32; }
                    else if (register >= f32Range.min && register <= f32Range.max) { type = RegType.F32; }
                    else if (register >= txtRange.min && register <= txtRange.max) { type = RegType.TXT; }
                    else if (register >= macroRange.min && register <= macroRange.max) { type = RegType.MACRO; }
                }
                #endregion determine data type

                // An unclassified line ends the sort with PARSING_FILE, just like a non-numeric
                // register.
                if (type == RegType.NULL)
                {
                    error = ERRORS.PARSING_FILE;
                    break;
                }

                #region set modal bool
                bool isModalByte = false;
                // Matched against asciiAddress, so for 320 macros the mapped Modbus address is
                // what is compared.
                if (asciiAddress == macroNameRegister.ToString())
                {
                    isModalByte = true;
                }

                // isOemMacro is set even in CONFIG mode, where the OEM line itself is then
                // dropped.
                if (asciiAddress == oemByteRegister.ToString())
                {
                    isOemMacro = true;
                    // if config only, skip
                    if (applyMode == ApplyMode.CONFIG)
                        continue;

                    isModalByte = true;
                }
                #endregion

                #region build write info object
                // MACRO lines go to macroWrites in MACRO or BOTH mode, and all other types go to a
                // config list in CONFIG or BOTH mode. A modal line is always kept in whichever
                // list its type selects.
                if (type == RegType.MACRO && (isModalByte || applyMode == ApplyMode.MACRO || applyMode == ApplyMode.BOTH))
                    macroWrites.Add(new WriteInfo(type, asciiAddress, data));
                else if (type != RegType.MACRO && (isModalByte || applyMode == ApplyMode.CONFIG || applyMode == ApplyMode.BOTH))
                {
                    if (is320 && type == RegType.TXT) // text must be written through serial for 320
                        configWrites_320Text.Add(new WriteInfo(type, asciiAddress, data));
                    else
                        configWrites.Add(new WriteInfo(type, asciiAddress, data));
                }

                #endregion build write info object
            }//end of foreach file data line
        }

        /// <summary>
        /// On error the chain stops here: ErrorEvent fires, and neither the write stage nor
        /// Completed follows.
        /// </summary>
        private void bgwSort_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (error != ERRORS.NULL)
                EmitError(error);
            else
                bgwWrite.RunWorkerAsync(e.Result);
        }

        private void bgwWrite_DoWork(object sender, DoWorkEventArgs e)
        {
            // The remaining paths are carried through again for the completion handler.
            e.Result = e.Argument;

            // let gui know we are starting
            bgwWrite.ReportProgress(9);

            // The register holding the pause and start bits differs between 320 and other devices.
            UInt16 writeRegister = is320 ? (UInt16)159 : (UInt16)8436;

            // CONFIG mode skips both the erase and the pause, since no macro code is written.
            if (applyMode != ApplyMode.CONFIG) // if writing macro in normal writing mode
            {
                #region erase macro
                if (erasePartition)
                {
                    int oldTimeout = TcpRtuWrap.timeout;
                    TcpRtuWrap.timeout = 10000;
                    bool success = true;

                    if (is320)
                    {
                        // clear op setting register to resume op
                        if (TcpRtuWrap.WriteRegisterBlock(131, 1, new ushort[] { 0 }))
                        {
                            // Runs only if clearing register 131 succeeded. It sends the ASCII
                            // erase, reads and discards 2 of reply, then writes the pause value
                            // over ASCII.
                            RTUfunctions.WriteRawASCII("S1W1999 ERASE MACRO*");
                            string garb = "";
                            RTUfunctions.ReadRawASCII(2, ref garb);
                            RTUfunctions.WriteRawASCII("S1W132,1*"); // set to pause
                        }
                    }
                    else if (isOemMacro) // for DI or ICC
                    {
                        // For OEM macros the OEM area is erased first, then after 100 ms the macro
                        // area, but only if the first erase succeeded.
                        success = TcpRtuWrap.WriteTextRegisters("ERASE OEM", 16558);
                        System.Threading.Thread.Sleep(100);
                        if (success)
                        {
                            success = TcpRtuWrap.WriteTextRegisters("ERASE MACRO", 16558);
                        }
                    }
                    else
                    {
                        success = TcpRtuWrap.WriteTextRegisters("ERASE MACRO", 16558);
                    }

                    // The timeout is restored before success is checked, so a failed erase does
                    // not leave the 10 s timeout in place.
                    TcpRtuWrap.timeout = oldTimeout;

                    if (!success)
                    {
                        error = ERRORS.ERASING_MACRO;
                        // Every path that sets e.Cancel also sets error first. The completion
                        // handler therefore takes its error branch and never reads e.Result, which
                        // BackgroundWorker makes throw on a cancelled run.
                        e.Cancel = true;
                        return;
                    }
                }
                #endregion

                #region set modal bit
                // Writes 16 to the whole register, replacing its other bits. A read-modify-write
                // after the writes sets the final value.
                if (!TcpRtuWrap.WriteSingleRegister(writeRegister, 16)) // set pause bit
                {
                    error = ERRORS.SETTING_MODAL;
                    e.Cancel = true;
                    return;
                }
                #endregion
            }

            // 10% is the baseline; WriteList scales its progress from here to 100.
            int progress = 10;
            bgwWrite.ReportProgress(progress);

            if (!PerformWrites(progress))
            {
                error = ERRORS.COMMUNICATION;
                e.Cancel = true;
                return;
            }

            // OEM macros and CONFIG runs leave the pause bit as written.
            if(!isOemMacro && !(applyMode == ApplyMode.CONFIG)) // if not an OEM macro and we wrote macro
            {
                #region clear modal bit
                ushort[] vals = null;
                // Read-modify-write, so the other bits keep the values the device holds.
                if (!TcpRtuWrap.ReadRegisterBlock(ref vals, writeRegister, 1))
                {
                    error = ERRORS.SETTING_MODAL;
                    e.Cancel = true;
                    return;
                }

                ushort modalVal = vals[0];
                // ensure start bit is high
                Utilities.Helper.SetBit(1, ref modalVal);
                // clear pause bit
                Helper.ClearBit(4, ref modalVal);

                if (!TcpRtuWrap.WriteSingleRegister(writeRegister, modalVal)) // clear pause bit
                {
                    error = ERRORS.SETTING_MODAL;
                    e.Cancel = true;
                    return;
                }
                #endregion
            }

            // Last step for a device found in ASCII: clear register 131 over Modbus, then return
            // the device to its saved serial mode. Every Modbus write has finished before this.
            if (originallyInAscii)
            {
                if (!TcpRtuWrap.WriteRegisterBlock(131, 1, new ushort[] { 0 })) // clear op setting register to resume op
                {
                    error = ERRORS.COMMUNICATION;
                    e.Cancel = true;
                    return;
                }
                else // success, set back to original serial mode
                    SetSerialBackToOriginalMode();
            }
        }

        private bool PerformWrites(int startWritePerc)
        {
            // One counter across all three lists, so progress rises continuously from list to
            // list.
            int overallWriteIndex = 0;

            // write macro segments
            if (macroWrites.Count > 0)
            {
                // Lists are written in order (macro, config, then 320 text), and the first failure
                // stops the rest.
                if (!WriteList(macroWrites, false, startWritePerc, ref overallWriteIndex))
                {
                    return false;
                }
            }

            if (configWrites.Count > 0)
            {
                if (!WriteList(configWrites, false, startWritePerc, ref overallWriteIndex))
                {
                    return false;
                }
            }

            if (is320 && configWrites_320Text.Count > 0)
            {
                ushort[] read = null;
                if (!TcpRtuWrap.ReadRegisterBlock(ref read, 131, 1))
                {
                    return false;
                }

                // Clears the low three bits and keeps the rest; a read of 19 (0x13) gives 16
                // (0x10).
                ushort noPauseHoldLastVal = (ushort)(read[0] & 0xF8);

                if (!TcpRtuWrap.WriteRegisterBlock(131, 1, 
                    new ushort[]{ noPauseHoldLastVal } ))
                {
                    return false;            
                }

                if (!WriteList(configWrites_320Text, true, startWritePerc, ref overallWriteIndex))
                {
                    return false;
                }

                // Restores the register value read before the text writes, written as a decimal
                // string over ASCII.
                RTUfunctions.WriteRawASCII("S1W132," + read[0].ToString() + "*"); // set back to original
                System.Threading.Thread.Sleep(200);
            }

            return true;
        }

        /// <summary>
        /// Stops at the first failed write or any exception and returns false. isAscii selects the
        /// ASCII write-and-verify path instead of Modbus writes.
        /// </summary>
        private bool WriteList(List<WriteInfo> writes, bool isAscii, int startWritePerc, ref int overallWriteIndex)
        {
            try
            {
                foreach (WriteInfo info in writes)
                {
                    // do the write
                    bool success = false;                    

                    if (isAscii)
                    {
                        // Only the first value is sent for an ASCII write.
                        string val = info.values[0];
                        RTUfunctions.WriteRawASCII("SW" + info.registerAddress + "," + val + "*");
                        System.Threading.Thread.Sleep(100);

                        // verify write
                        string retStr = "";
                        // Collects the reply to the write command before the read-back command is
                        // sent.
                        RTUfunctions.ReadExistingRawASCII(ref retStr);

                        RTUfunctions.WriteRawASCII("SR" + info.registerAddress + "*");
                        System.Threading.Thread.Sleep(100);
                        RTUfunctions.ReadRawAsciiUntilTerminator(6, ref retStr);
                        retStr = retStr.Trim();
                        retStr = retStr.Replace("\0", "");

                        // The write counts as confirmed if the read-back text is contained in the
                        // written value; two fallbacks below follow.
                        bool asciiMatch = val.Contains(retStr);

                        // Numeric fallback: a written "1.5" read back as "1.500" fails the text
                        // check but matches as equal decimals.
                        if (!asciiMatch && retStr.Contains(".")) // try decimal comparison
                        {
                            try
                            {
                                decimal dMacroVal = Convert.ToDecimal(val);
                                decimal dReadVal = Convert.ToDecimal(retStr);
                                if (dMacroVal.Equals(dReadVal))
                                {
                                    asciiMatch = true;
                                }
                            }
                            catch { }
                        }

                        // Leading-zero fallback: a written "05" becomes "5", padded to "005",
                        // which matches a read-back of "005".
                        if (!asciiMatch && val.Length > 1 && val[0] == '0')
                        {
                            string valWithNoLeadingZeros = val.Substring(1, val.Length - 1); // remove leading zero

                            while (valWithNoLeadingZeros.Length < 3)
                                valWithNoLeadingZeros = "0" + valWithNoLeadingZeros;
                            if (retStr == valWithNoLeadingZeros)
                                asciiMatch = true;                            
                        }

                        if(!asciiMatch)
                            return false;
                    }
                    else // modbus write
                    {
                        ushort startRegister = 0;
                        // A non-numeric address, for example an ini entry without a numeric Modbus
                        // address, fails the whole list.
                        if (!UInt16.TryParse(info.registerAddress, out startRegister))
                        {
                            return false;
                        }

                        if (info.registerType == RegType.TXT)
                        {
                            // Writes start one register below the listed address; "16400" is
                            // written at 16399.
                            success = TcpRtuWrap.WriteTextRegisters(info.values[0], startRegister - 1);
                        }
                        else
                        {
                            // WriteInfo converts the value into registers, and the block length is
                            // however many registers that gives.
                            UInt16[] macroVal = info.GetValuesForModbusWrite();
                            success = TcpRtuWrap.WriteRegisterBlock(startRegister - 1, macroVal.Length, macroVal);
                        }

                        if (!success)
                        {
                            return false;
                        }
                    }

                    // The percentage counts all three lists, written or not. With 30 macro writes,
                    // 10 config writes and a start of 10, the first write gives 0/40*90+10 = 10,
                    // and the last gives 39/40*90+10 = 97.75, rounded up to 98.
                    int addedTotal = macroWrites.Count + configWrites.Count + configWrites_320Text.Count;
                    decimal percOfTotal = (decimal)(overallWriteIndex++) / addedTotal; // presentWriteCount / totalWrite
                    percOfTotal *= 100 - startWritePerc;
                    percOfTotal += startWritePerc;
                    int percSinceStart = (int)Math.Ceiling(percOfTotal);
                    if (percSinceStart > 100)
                        percSinceStart = 100;
                    if (percSinceStart < startWritePerc)
                        percSinceStart = startWritePerc;
                    bgwWrite.ReportProgress(percSinceStart);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private void bgwWrite_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //a.k.a. Setting the progress bar within the GUI
            EmitPercentage(e.ProgressPercentage);
        }

        private void bgwWrite_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Without an error, the next remaining path is started; Completed fires only after the
            // last file.
            if (error != ERRORS.NULL)
            {
                EmitError(error);
            }
            else
            {                
                List<string> macroPaths = (List<string>)e.Result;

                // are there any macros left to write? if so, continue
                if (macroPaths.Count >= 1)
                    StartWrite(macroPaths);
                else // entire process is complete
                    Complete(!e.Cancelled);
            }
        }

        #region time setting
        /// <summary>
        /// Writes seconds, minutes, hours, day of week, day, month and year as a 7-register block
        /// at 8237.
        /// </summary>
        private bool SyncTime(DateTime dt)
        {
            int timeRegister = 8237;

            // The string round trip just copies each integer field into a UInt16.
            UInt16 seconds = (UInt16)UInt16.Parse("" + dt.Second);
            UInt16 minutes = (UInt16)UInt16.Parse("" + dt.Minute);
            UInt16 hours = (UInt16)UInt16.Parse("" + dt.Hour);

            UInt16 date = (UInt16)UInt16.Parse("" + dt.Day);
            UInt16 month = (UInt16)UInt16.Parse("" + dt.Month);
            UInt16 year = (UInt16)UInt16.Parse("" + dt.Year);

            // DayOfWeek numbers Sunday as 0 through Saturday as 6.
            int day = ((int)(dt.DayOfWeek));

            UInt16 dayOfWk = (UInt16)(UInt16.Parse("" + day));

            // the device stores the year as an offset from 2000
            year -= 2000;

            UInt16[] toSend = { seconds, minutes, hours, dayOfWk, date, month, year };

            return TcpRtuWrap.WriteRegisterBlock(timeRegister, 7, toSend);
        }

        /// <summary>
        /// Gets UTC by subtracting the local offset, then adds a fixed offset for the chosen zone:
        /// 12 h, 10 h or 8 h, with no daylight-saving adjustment.
        /// </summary>
        private DateTime GetTime()
        {
            DateTime dtTime = DateTime.Now;
            // Get the local time zone and the current local time.
            TimeZone localZone            = TimeZone.CurrentTimeZone;
            TimeSpan currentOffset        = localZone.GetUtcOffset(dtTime);
            DateTime utc                  = dtTime - currentOffset;
            // Any other zone, including NULL, returns this default DateTime value.
            DateTime newTimeZoneToConvert = new DateTime();

            switch(timeZone)
            {
                case SyncTimeZone.AUCKLAND:
                    newTimeZoneToConvert = utc + new TimeSpan( 12, 0, 0 );
                    break;
                case SyncTimeZone.SYDNEY:
                    newTimeZoneToConvert = utc + new TimeSpan(10, 0, 0);
                    break;
                case SyncTimeZone.PERTH:
                    newTimeZoneToConvert = utc + new TimeSpan(8, 0, 0);
                    break;
            }

            return newTimeZoneToConvert;
        }
        #endregion
    }

    /// <summary>
    /// Holds a pair of bounds that the sort compares against inclusively on both ends.
    /// </summary>
    class MinMax<T>
    {
        public T min;
        public T max;

        public MinMax(T min, T max)
        {
            this.min = min;
            this.max = max;
        }
    }

    /// <summary>
    /// Pairs a device kind with its ini path; WriteMacro takes the first pair whose kind matches.
    /// </summary>
    class ModelIniMap
    {
        public DeviceKind ModelType = DeviceKind.NONE;
        public string filePath = "";

        public ModelIniMap(DeviceKind _320Type, string filePath)
        {
            this.ModelType = _320Type;
            this.filePath = filePath;
        }
    }
}
