/*
 * Shows a small progress dialog while one device task, chosen by a ConTask value, runs on
 * background workers, and hands the outcome back through the public success and err fields.
 * Showing the form starts a one-shot timer whose tick picks the first worker. Config writes, full
 * reads and model-code writes go straight to the generic read/write worker, the toolbox read first
 * scans serial ports for a device, and every other task first opens a WorkBench connection,
 * probing RTU bauds one per worker run. On success, the connection and scan workers chain into the
 * generic worker, and each path ends by closing the form. All of them share Statix.device and the
 * static TcpRtuWrap link settings, so the device object that a connect or scan step builds is the
 * one the later read or write uses.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Define;
using ProductInfo = Define.ProductInfo;
using Define.ModbusMaster;
using Define.Utilities;

#endregion

namespace WorkBench
{
    /// <summary>
    /// Callers read success and err after the form closes. err holds a message only where a step
    /// set one, so a failed WorkBench connection leaves it empty.
    /// </summary>
    public class ReadWriteStatus : Form
    {
        #region Declarations

        /// <summary>
        /// Base names of the PNG title images, loaded in InitGen from Statix.filePath_Gen with a
        /// .png suffix. The reading image is used only for WORKBENCH_FULL_READ and the connecting
        /// image for every other non-write task.
        /// </summary>
        private const string imgConnecting = "title_Connecting";
        private const string imgReading = "title_Reading";
        private Timer timerConnect;
        private PictureBox pictureBox1;
        /// <summary>
        /// Set by WriteFailed, by the device read calls that take it by ref, by the failed toolbox
        /// scan, and from an exception in the generic worker.
        /// </summary>
        public string err = "";
        private Timer timerUIrefresh;
        /// <summary>
        /// Result flag shared by all three workers. The workers write it on their own threads, and
        /// the completion handlers pick the next step from it.
        /// </summary>
        public bool success = false;
        private Panel pnlActionImage;


        //------------generic config update-------------

        private BackgroundWorker bwGen = new BackgroundWorker();

        //-------------Connect (from WorkBench)---------------------

        public Panel pnlUnderline;

        /// <summary>
        /// Opens the link and identifies a WorkBench device. For RTU it is rerun once per candidate
        /// baud until one answers or the list runs out.
        /// </summary>
        private BackgroundWorker bwOpenConn_WorkBench = new BackgroundWorker();
        /// <summary>
        /// Probes CP210x serial ports until any toolbox device answers.
        /// </summary>
        private BackgroundWorker bwTestStatIDs_ToolBox = new BackgroundWorker();


        private Panel pnlWritingTitle;
        /// <summary>
        /// Selects which worker chain runs and what ReadWriteGen does. NULL and TEST_CON only
        /// connect and then close.
        /// </summary>
        private ConTask conTask = ConTask.NULL;
        private Label lblTitle;
        private Label lblConnecting;
        /// <summary>
        /// Index in TcpRtuWrap.arrBauds of the next baud to try, where -1 means the last used baud
        /// is tried first. Each connection run increments it, even when that run skips its baud.
        /// </summary>
        private int testBaudIndex = -1;

        /// <summary>
        /// Copied from TcpRtuWrap.baud at the tick. A value of -1 means no baud is known, so
        /// probing starts straight at arrBauds[0].
        /// </summary>
        private int lastUsedBaud = -1; //so we can save it in tbConSett

        /// <summary>
        /// Null means the config write has no modem section to send.
        /// </summary>
        private DataClasses.ConfigDataContainer modemConfigAlt;

        private IContainer components = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Used for every task except the config write. conTask must be assigned before InitGen,
        /// which reads it to choose the title panel and image.
        /// </summary>
        public ReadWriteStatus(ConTask conTask)
        {
            InitializeComponent();
            this.conTask = conTask;

            InitGen();
        }


        /// <summary>
        /// The config write; modemConfigAlt, when given, is the modem page's staged configuration
        /// (old generation), whose altered sections are written too.
        /// </summary>
        public ReadWriteStatus(DataClasses.Device configDataInit, DataClasses.Device configDataAlt, DataClasses.ConfigDataContainer modemConfigAlt = null)
        {
            InitializeComponent();
            // The task is fixed before InitGen runs so that the text title panel is shown instead
            // of the image panel.
            conTask = ConTask.CONFIG_WRITE;
            this.modemConfigAlt = modemConfigAlt;
            lblConnecting.Text = "Writing configuration";
            // Moves the text title to the image panel's X position (20 in the designer), since the
            // image panel is hidden in this mode.
            pnlWritingTitle.Location = new Point(pnlActionImage.Location.X, pnlWritingTitle.Location.Y);
            lblTitle.ForeColor = Color.FromArgb(51, 51, 51);

            InitGen();
        }

        #endregion

        #region ---------------Shared---------------

        /// <summary>
        /// Starting the work from a 50 ms timer after Shown lets the dialog appear before any
        /// worker starts.
        /// </summary>
        private void Connect_Shown(object sender, EventArgs e)
        {
            timerConnect.Enabled = true;
            timerConnect.Start();
        }


        /// <summary>
        /// Wires each worker to its handlers once per form. RunWorkerAsync is only called later,
        /// from the timer tick or a completion handler.
        /// </summary>
        private void InitGen()
        {
            bwGen.DoWork += bwGen_DoWork;
            bwGen.RunWorkerCompleted += bwGeneric_RunWorkerCompleted;
            bwGen.WorkerSupportsCancellation = true;


            bwOpenConn_WorkBench.DoWork += bwOpenConn_WorkBench_DoWork;
            bwOpenConn_WorkBench.RunWorkerCompleted += bwOpenConn_WorkBench_RunWorkerCompleted;
            bwOpenConn_WorkBench.WorkerSupportsCancellation = true;


            bwTestStatIDs_ToolBox.DoWork += bwTestStatIDs_ToolBox_DoWork;
            bwTestStatIDs_ToolBox.RunWorkerCompleted += bwTestStatIDs_ToolBox_RunWorkerCompleted;
            bwTestStatIDs_ToolBox.WorkerSupportsCancellation = true;


            //----------------------------

            var isConfigWrite = conTask == ConTask.CONFIG_WRITE;
            pnlWritingTitle.Visible = isConfigWrite;
            pnlActionImage.Visible = !isConfigWrite;

            // Non-write tasks get an image title, and the panel is sized to the loaded image so it
            // fits exactly.
            if (!isConfigWrite)
            {
                string actionImage = imgConnecting;
                if (conTask == ConTask.WORKBENCH_FULL_READ)
                {
                    actionImage = imgReading;
                }

                // Image.FromFile throws when the file cannot be opened, and that would surface
                // from the constructor.
                var img = Image.FromFile(Statix.filePath_Gen + actionImage + ".png");
                pnlActionImage.Size = img.Size;
                pnlActionImage.BackgroundImage = img;
                pnlUnderline.BackColor = UI.ColorTheme.ConfigColors.clrUnderlines;
            }
        }

        /// <summary>
        /// Stopping the timer first makes this a one-shot tick, so each chain is started only once
        /// from here.
        /// </summary>
        private void timerConnect_Tick(object sender, EventArgs e)
        {
            timerConnect.Stop();
            timerConnect.Enabled = false;

            // These tasks work on the existing Statix.device, so no connect step runs before the
            // generic worker.
            if (conTask == ConTask.CONFIG_WRITE ||
                conTask == ConTask.WORKBENCH_FULL_READ ||
                conTask == ConTask.WRITE_MODEL_CODE
            )
            {
                bwGen.RunWorkerAsync();
            }
                //-----------COnfig_Read && toolbox--------------- 
            else if (conTask == ConTask.CONFIG_READ_TOOLBOX)
            {
                lblConnecting.Text = "Searching for a compatible device";

                bwTestStatIDs_ToolBox.RunWorkerAsync();
            }
                //---------------------WorkBench Connect--------------------------
            else
            {
                // Tasks reaching this branch, such as NULL, TEST_CON, CONFIG_READ_WORKBENCH and
                // DV_INIT, connect first.
                if (TcpRtuWrap.conType == ConType.RTU ||
                    TcpRtuWrap.conType == ConType.RTU_OVR_BLE
                )
                {
                    // Example: with TcpRtuWrap.baud at 19200, the first run tests 19200 at index
                    // -1. With -1 (no known baud), the index moves to 0 and the first run tests
                    // arrBauds[0].
                    lastUsedBaud = TcpRtuWrap.baud;
                    testBaudIndex = -1;

                    //--------check the last used baud first-------
                    if (lastUsedBaud == -1)
                    {
                        testBaudIndex++;
                        lblConnecting.Text = "Checking " + TcpRtuWrap.arrBauds[testBaudIndex] + " baud";
                    }
                    else
                    {
                        lblConnecting.Text = "Checking last used baud (" + lastUsedBaud + ")";
                    }
                }
                else
                {
                    lblConnecting.Text = "Opening Connection";
                }

                // Forces the new label text onto the screen before the worker starts.
                Helper.InvalidateAndRefreshControl(lblConnecting);

                bwOpenConn_WorkBench.RunWorkerAsync();
            }
        }


        /// <summary>
        /// Runs one connection attempt, which for RTU covers a single baud. The completed handler
        /// decides whether to rerun it.
        /// </summary>
        private void bwOpenConn_WorkBench_DoWork(object sender, DoWorkEventArgs e)
        {
            var baudToSave = -1;

            if (TcpRtuWrap.conType == ConType.RTU ||
                TcpRtuWrap.conType == ConType.RTU_OVR_BLE
            )
            {
                // Every baud is checked at address 222 with retry turned off.
                int addr = 222;
                var retry = false;
                if (testBaudIndex == -1)
                {
                    if (RTUfunctions.CheckBaud(lastUsedBaud, addr, retry, false))
                    {
                        success = true;
                        baudToSave = lastUsedBaud;
                    }
                }
                else if (testBaudIndex < TcpRtuWrap.arrBauds.Length)
                {
                    var testBaud = TcpRtuWrap.arrBauds[testBaudIndex];

                    // When a last used baud was known, the -1 run already checked this value, so a
                    // matching entry is skipped and the run only advances the index.
                    if (testBaud != TcpRtuWrap.baud)
                    {
                        if (RTUfunctions.CheckBaud(testBaud, addr, retry, false))
                        {
                            success = true;
                            baudToSave = testBaud;
                        }
                    }
                }

                // Advanced on every run, hit or miss, so the completed handler reads it as the
                // next baud to try.
                testBaudIndex++;
            }


            //-----------doing for all devs-------------


            if (TcpRtuWrap.conType == ConType.TCP ||
                TcpRtuWrap.conType == ConType.TCP_BLE ||
                success
            )
            {
                // TCP links skip baud probing. For RTU, this block runs only after a baud
                // answered.
                var stampProdInfo = new ProductInfo.StampProductInfo();

                // A baud that answered is no connection until the device opens and identifies.
                if (!TcpRtuWrap.OpenConnections(false) || !ComClasses.Config_ReadWrites.TestForWorkBenchDevices(ref stampProdInfo))
                {
                    success = false;
                    return;
                }

                // Replaces Statix.device with a fresh object built from the stamped product info,
                // and the later read or write tasks use this object.
                Statix.device = new DataClasses.Device(stampProdInfo);
                if (!Statix.device.isWorkBenchDevice)
                {
                    success = false;
                    return;
                }

                // Set here as well because a TCP link reaches this point with success still false.
                success = true;
            }

            //--------------save to tbConSett----------------

            if ((TcpRtuWrap.conType == ConType.RTU ||
                 TcpRtuWrap.conType == ConType.RTU_OVR_BLE) && success)
            {
                // For RTU, success at this point means baudToSave holds the baud that answered.
                DBMethods.GenericUpdate("tbConSett", "LastBaud", baudToSave.ToString());
            }
        }

        /// <summary>
        /// NULL and TEST_CON end here whatever the result: the link is closed and the caller reads
        /// success.
        /// </summary>
        private void bwOpenConn_WorkBench_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (conTask == ConTask.NULL || conTask == ConTask.TEST_CON)
            {
                TcpRtuWrap.CloseConnections();

                Close();
                return;
            }

            // A connected device moves on to the generic worker for the task's read or write.
            if (success)
            {
                lblConnecting.Text = "Reading Configuration";
                Helper.InvalidateAndRefreshControl(lblConnecting);
                bwGen.RunWorkerAsync();
                return;
            }

            // Stops when TCP failed or when every RTU baud has been tried. Example: with three
            // bauds, the run at index 2 leaves the index at 3, which ends probing.
            if (TcpRtuWrap.conType == ConType.TCP ||
                TcpRtuWrap.conType == ConType.TCP_BLE ||
                testBaudIndex >= TcpRtuWrap.arrBauds.Length)
            {
                TcpRtuWrap.CloseConnections();

                Close();
                return;
            }

            // The index is in range here, because the check above closes the form otherwise.
            var newTestBaud = TcpRtuWrap.arrBauds[testBaudIndex];
            // A baud that will be skipped keeps the previous label text, but the worker still runs
            // so the index advances.
            if (newTestBaud != TcpRtuWrap.baud)
            {
                lblConnecting.Text = "Checking " + newTestBaud + " baud";
                Helper.InvalidateAndRefreshControl(lblConnecting);
            }

            bwOpenConn_WorkBench.RunWorkerAsync();
        }

        /// <summary>
        /// Forces RTU at 9600 baud with a 500 ms timeout before the port scan.
        /// </summary>
        private void bwTestStatIDs_ToolBox_DoWork(object sender, DoWorkEventArgs e)
        {
            TcpRtuWrap.conType = ConType.RTU;
            TcpRtuWrap.timeout = 500;
            TcpRtuWrap.baud = 9600; //will be implicitly determined by detection routine
            var arrComPorts = RTUfunctions.GetSerialPortsStrippedOfNonAlphanumerics();

            for (var i = 0; i < arrComPorts.Count; i++)
            {
                // Only CP210x ports are probed. If none exist, success keeps its earlier value.
                if (!arrComPorts[i].isCP210x)
                {
                    continue;
                }
                TcpRtuWrap.comPort = arrComPorts[i].portName;

                var time1 = DateTime.Now;
                var deviceType = ProductInfo.DeviceType.NULL;
                // Each port's probe is timed and the duration is logged to the console.
                success = ComClasses.Config_ReadWrites.TestForAllToolBoxDevices(ref deviceType);
                var time2 = DateTime.Now;
                var timeTaken = time2 - time1;

                Console.WriteLine(@"Time taken to TestForToolBoxDevices for COM-Port(" + TcpRtuWrap.comPort +
                                  @"): " + timeTaken.TotalSeconds + @" seconds");

                if (success)
                {
                    // The subType present on Statix.device before the rebuild is copied onto the
                    // new device built from deviceType.
                    var subTypeToolbox = Statix.device.subType;
                    Statix.device = new DataClasses.Device(deviceType);
                    Statix.device.subType = subTypeToolbox;
                    break;
                    //we break at the first suitable device
                }
            }
        }

        /// <summary>
        /// When a device was found, the generic worker reads its configuration. Otherwise err is
        /// set, the link is closed and the form closes.
        /// </summary>
        private void bwTestStatIDs_ToolBox_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (success)
            {
                lblConnecting.Text = "Reading Configuration";
                Helper.InvalidateAndRefreshControl(lblConnecting);
                bwGen.RunWorkerAsync();
            }
            else
            {
                err = "No devices were discovered";

                TcpRtuWrap.CloseConnections();

                Close();
            }
        }

        /// <summary>
        /// Runs on the worker thread. Exceptions reach bwGeneric_RunWorkerCompleted through
        /// e.Error.
        /// </summary>
        private void bwGen_DoWork(object sender, DoWorkEventArgs e)
        {
            success = ReadWriteGen();
        }

        //-----------------------------------------------------------------
        //----------------------ReadWrite for a bunch of tasks------------
        private bool ReadWriteGen()
        {
            // Start time for the 800 ms padding at the end. Failures return early and skip the
            // padding.
            var time1 = DateTime.Now;

            if (conTask == ConTask.WORKBENCH_FULL_READ)
            {
                if (!WorkBenchFullRead())
                {
                    return false;
                }
            }
                //------------csv config import to WorkBench---------------
            else if (conTask == ConTask.CONFIG_READ_WORKBENCH)
            {
                // Re-identifies the device and rebuilds Statix.device before the initial read.
                var stampProdInfo = new ProductInfo.StampProductInfo();
                if (!ComClasses.Config_ReadWrites.TestForWorkBenchDevices(ref stampProdInfo))
                {
                    return false;
                }
                Statix.device = new DataClasses.Device(stampProdInfo);

                if (!Statix.device.InitialRead(ref err))
                {
                    return false;
                }
            }
                //---------WorkBench 'write model code' only---------
            else if (conTask == ConTask.WRITE_MODEL_CODE)
            {
                if (!Statix.device.StampProductCode())
                {
                    return false;
                }
            }
                /*-----------ConfigRead in ToolBox------*/
            else if (conTask == ConTask.CONFIG_READ_TOOLBOX)
            {
                if (!Statix.device.InitialRead(ref err))
                {
                    return false;
                }
            }
                /*------config write from ToolBox---------*/
            else if (conTask == ConTask.CONFIG_WRITE)
            {
                // Statix.device holds the values read from the meter and Statix.deviceAlt holds
                // the edited copy. Most sections compare the two to decide what to write.
                var deviceInit = Statix.device;
                var deviceAlt = Statix.deviceAlt;

                // Collects which categories were touched. Near the end, the flags are written to
                // the meter, but only for Zen devices with hasIotMacro.
                var flags = new DataClasses.ConfigChangedFlags();

                // The Merlin/Sentry display is switched off first and switched back on after the
                // flash save.
                if (Statix.device.isMerlinSentry)
                {
                    if (!ComClasses.Config_ReadWrites.ChangeDisplayDuringProg(false))
                    {
                        return WriteFailed("The Merlin/Sentry display setting", "no register map in this program");
                    }
                }

                //--------------------FIRMWARE meta-data's written first as we do not want the mass write to disturb--------------
                //--------------------stuff like relay source/parameters----------------------

                if (Statix.device.isP2P)
                {
                    if (!ComClasses.Config_ReadWrites.WriteAlteredPowerRegion_Zigbee(deviceInit, deviceAlt))
                    {
                        return WriteFailed("The Zigbee power region", "no register map in this program");
                    }

                    if (!ComClasses.Config_ReadWrites.WriteAlteredMesh_Zigbee(deviceInit, deviceAlt))
                    {
                        return WriteFailed("The Zigbee mesh", "no register map in this program");
                    }

                    if (deviceAlt.deviceType == ProductInfo.DeviceType.P2P_OUTPUT &&
                        !ComClasses.Config_ReadWrites.WriteAlteredP2PO_Delay(deviceInit, deviceAlt))
                    {
                        return WriteFailed("The P2P output delay", "no register map in this program");
                    }
                }

                if (Statix.device.isZen)
                {
                    //-----------device name-------------

                    if (deviceInit.devName != deviceAlt.devName)
                    {
                        flags.SetFlag(DataClasses.ConfigChangedFlags.FlagType.META);

                        if (!deviceAlt.WriteDeviceName())
                        {
                            return WriteFailed("The device name");
                        }
                    }

                    //---------------logging--------------

                    if (deviceAlt.loggingSettingsAltered)
                    {
                        flags.SetFlag(DataClasses.ConfigChangedFlags.FlagType.LOGGING);

                        if (!ComClasses.Config_ReadWrites.WriteLoggingSetupToDevice(deviceInit, deviceAlt))
                        {
                            return WriteFailed("The logging interval");
                        }
                    }


                    if (deviceAlt.daylightSavingsEnabled != deviceInit.daylightSavingsEnabled)
                    {
                        flags.SetFlag(DataClasses.ConfigChangedFlags.FlagType.LOGGING);

                        // Enabling daylight saving passes a DaylightSavingsInfo for
                        // Statix.country. Disabling it passes one for Country.UNKNOWN.
                        var dsi = deviceAlt.daylightSavingsEnabled
                            ? new DaylightSavingsInfo(Statix.country)
                            : new DaylightSavingsInfo(Country.UNKNOWN);

                        if (!ComClasses.Config_ReadWrites.SyncTime(true, dsi))
                        {
                            return WriteFailed("The clock and daylight saving setting");
                        }
                    }


                    //-------------digital input setup--------
                    if (deviceAlt.listDIdata.Count > 0)
                    {
                        // A non-empty DI list is what sets the DIGITAL_INPUT flag.
                        flags.SetFlag(DataClasses.ConfigChangedFlags.FlagType.DIGITAL_INPUT);

                        if (!ComClasses.Config_ReadWrites.WriteAlteredDI(deviceInit, deviceAlt))
                        {
                            return WriteFailed("A digital input's setting");
                        }
                    }


                    //-------------totalizer setup---------------
                    if (deviceAlt.listTotData.Count > 0)
                    {
                        flags.SetFlag(DataClasses.ConfigChangedFlags.FlagType.TOTALIZER);

                        if (!ComClasses.Config_ReadWrites.WriteAlteredTotalizers(deviceInit, deviceAlt))
                        {
                            return WriteFailed("A totaliser's setting");
                        }
                    }

                    //------------port setup--------------

                    if (!deviceAlt.isImportedConfig)
                    {
                        // Imported configurations skip the port setup entirely. Otherwise the port
                        // setup is written only when genPortDataAltered is set.
                        if (deviceAlt.genPortDataAltered && !deviceAlt.WritePortSetup(deviceInit))
                        {
                            return WriteFailed("The port setup");
                        }
                    }

                    //---------analog section of setup--------

                    if ((deviceInit.AOsetup != deviceAlt.AOsetup) &&
                        !ComClasses.Config_ReadWrites.SetAnalogSetup(deviceAlt.AOsetup)
                        )
                    {
                        return WriteFailed("The analog output setup");
                    }
                }

                //------------DI bit-fiddler----------------

                if (deviceAlt.deviceType == ProductInfo.DeviceType.ZEN_16 ||
                    (deviceAlt.isZenMini && deviceInit.digitalInputsActiveHigh != deviceAlt.digitalInputsActiveHigh)
                )
                {
                    // ZEN_16 always rewrites the polarity bit, while a Zen mini does so only when
                    // the polarity changed. Reading the register first keeps its other bits as
                    // they were.
                    ushort[] regVal = null;
                    if (!TcpRtuWrap.ReadRegisterBlock(ref regVal, RegMaps.RegMap_Zen16.digitalInputsGlobalState, 1))
                    {
                        return WriteFailed("The digital input polarity", "its register could not be read");
                    }
                    var wordDI = regVal[0];
                    if (deviceAlt.digitalInputsActiveHigh)
                    {
                        Helper.SetBit(RegMaps.RegMap_Zen16.digitalInputsGlobalStateBit, ref wordDI);
                    }
                    else
                    {
                        Helper.ClearBit(RegMaps.RegMap_Zen16.digitalInputsGlobalStateBit, ref wordDI);
                    }
                    if (
                        !TcpRtuWrap.WriteRegisterBlock(RegMaps.RegMap_Zen16.digitalInputsGlobalState, 1, new[] {wordDI})
                        )
                    {
                        return WriteFailed("The digital input polarity");
                    }
                }


                //-------------input module-------------

                if (deviceAlt.listIMdata.Count > 0)
                {
                    // The INPUT flag is set before the module write is attempted.
                    flags.SetFlag(DataClasses.ConfigChangedFlags.FlagType.INPUT);

                    if (!ComClasses.Config_ReadWrites.WriteAlteredInputModules(ref deviceInit, ref deviceAlt))
                    {
                        return WriteFailed("An input's setting");
                    }

                    // After the module writes on a Zen that is not a Nimbus IoT bridge, module
                    // select is set back to 0 and 1 is written to the modules' save-to-flash
                    // register.
                    if (Statix.device.isZen && !Statix.device.isNimbusIoTBridge)
                    {
                        if (!TcpRtuWrap.WriteSingleRegister(RegMaps.RegMap_Zen16.moduleSelect, 0))
                        {
                            return WriteFailed("The input module selection");
                        }

                        if (!TcpRtuWrap.WriteRegisterBlock(RegMaps.RegMap_Zen16.modules_SaveFlash, 1, new ushort[] {1}))
                        {
                            return WriteFailed("The input modules' save to flash");
                        }
                    }
                }


                //--------setpoint setup-------------
                if (deviceAlt.listSPdata.Count > 0)
                {
                    flags.SetFlag(DataClasses.ConfigChangedFlags.FlagType.SETPOINT);

                    if (Statix.device.isMerlinSentry)
                    {
                        if (!ComClasses.Config_ReadWrites.WriteAlteredSP_MerlinSentry(deviceInit, deviceAlt))
                        {
                            return WriteFailed("The Merlin/Sentry setpoints", "no register map in this program");
                        }
                    }

                    if ((Statix.device.deviceType == ProductInfo.DeviceType.IND) ||
                        (Statix.device.deviceType == ProductInfo.DeviceType.SRE_IND))
                    {
                        if (!ComClasses.Config_ReadWrites.WriteAlteredSP_Zigbee(deviceInit, deviceAlt))
                        {
                            return WriteFailed("The Zigbee setpoints", "no register map in this program");
                        }
                    }

                    if (Statix.device.isZen)
                    {
                        foreach (var spData in deviceAlt.listSPdata)
                        {
                            // Setpoints are matched by channel, not by list position. A setpoint
                            // missing from the read copy aborts the whole write.
                            var indexInit = deviceInit.GetSPdataIndexUsingSPnum(spData.channel);
                            if (indexInit == -1)
                            {
                                return WriteFailed("Setpoint " + spData.channel, "it is not in the read copy");
                            }
                            var spDataInit = deviceInit.listSPdata[indexInit];

                            if (!ComClasses.Config_ReadWrites.WriteSetpoint_Zen16(spDataInit, spData, deviceInit))
                            {
                                return WriteFailed("Setpoint " + spData.channel);
                            }
                        }
                    }
                }


                //-------------mA output setup--------------

                if (deviceAlt.analogOutputAltered)
                {
                    if (Statix.device.isMerlinSentry)
                    {
                        if (!ComClasses.Config_ReadWrites.WriteAO_MerlinSentry(deviceInit, deviceAlt))
                        {
                            return WriteFailed("The Merlin/Sentry analog output", "no register map in this program");
                        }
                    }
                }


                //-----------------new routine for all devices...that have AO modules fitted----------

                foreach (var AOdataAlt in deviceAlt.listAOData)
                {
                    // Runs for every device type. Each AO is matched by channel string and writes
                    // its properties against the properties of the read copy.
                    var indexInAOlistInit = deviceInit.GetAODataIndexUsingChannelString(AOdataAlt.channel);
                    if (indexInAOlistInit == -1)
                    {
                        return WriteFailed("Analog output " + AOdataAlt.channel, "it is not in the read copy");
                    }

                    if (!AOdataAlt.WritePropertiesIfDifferentOrForced(deviceInit.listAOData[indexInAOlistInit].allProperties))
                    {
                        return WriteFailed("Analog output " + AOdataAlt.channel);
                    }
                }

                //--------------relay setup------------
                foreach (var relay in deviceAlt.listRelayData)
                {
                    // Set once per relay, so any relay in the edited list marks RELAY even when
                    // nothing differs.
                    flags.SetFlag(DataClasses.ConfigChangedFlags.FlagType.RELAY);

                    var indexInInitRlyList = deviceInit.GetRelayDataIndexUsingChannelString(relay.channel);
                    if (indexInInitRlyList == -1)
                    {
                        return WriteFailed("Relay " + relay.channel, "it is not in the read copy");
                    }
                    if (
                        !relay.WritePropertiesIfDifferentOrForced(deviceInit.listRelayData[indexInInitRlyList].allProperties)
                        )
                    {
                        return WriteFailed("Relay " + relay.channel);
                    }

                    //--------Relay Logical OR's------

                    if (relay.RelaySourceMappedToSetpointMask())
                    {
                        // When a relay's source is a setpoint mask, the mask word at
                        // relayModule_LogicalORs plus its index is written only if it changed. An
                        // index of -1 writes nothing.
                        var setpointMaskIndex = deviceAlt.GetSetpointMaskIndexFromRegisterNumber(relay.dataSourceReg.value);
                        if (setpointMaskIndex != -1)
                        {
                            var regInit = deviceInit.arrusSetpointLogicalORs[setpointMaskIndex];
                            var regAlt = deviceAlt.arrusSetpointLogicalORs[setpointMaskIndex];
                            if (regInit != regAlt &&
                                !TcpRtuWrap.WriteRegisterBlock(RegMaps.RegMap_Zen16.relayModule_LogicalORs + setpointMaskIndex, 1,
                                    new[] {regAlt}))
                            {
                                return WriteFailed("The setpoint mask of relay " + relay.channel);
                            }
                        }
                    }
                }

                // The flags are written as a single register, and the write is skipped when
                // flags.value is 0.
                if (Statix.device.isZen && Statix.device.hasIotMacro && flags.value > 0)
                {
                    if (!TcpRtuWrap.WriteSingleRegister(RegMaps.RegMap_Zen16.configChangedFlags, (ushort) flags.value))
                    {
                        return WriteFailed("The configuration-changed flags");
                    }
                }

                //-------------GSM modem (old-generation page)-------------

                if (modemConfigAlt != null && !ComClasses.Config_ReadWrites.WriteModemConfig_Zen16(modemConfigAlt))
                {
                    return WriteFailed("The modem settings");
                }

                //-------------flash & finalize-------------


                if (!ComClasses.Config_ReadWrites.WriteFlashAndFinalize())
                {
                    return WriteFailed("The save to flash");
                }

                //---------revert display to normal------------

                if (Statix.device.isMerlinSentry)
                {
                    if (!ComClasses.Config_ReadWrites.ChangeDisplayDuringProg(true))
                    {
                        return WriteFailed("The Merlin/Sentry display setting", "no register map in this program");
                    }
                }
            }
                /*---------device verification in Device Verify-------*/
            else if (conTask == ConTask.DV_INIT)
            {
                // DV_INIT only reads the serial number into Statix.devSerial.
                if (!DataClasses.Device.ReadSerialNumber(ref Statix.devSerial))
                {
                    return false;
                }
            }

            //--------------pad the operation out to at least 800ms-------------
            while (DateTime.Now - time1 < new TimeSpan(0, 0, 0, 0, 800))
            {
                // Sleeps in 50 ms steps until 800 ms have passed since time1. Example: a 300 ms
                // read waits about 500 ms more, while a 2 s write waits none.
                System.Threading.Thread.Sleep(50);
            }

            var time2 = DateTime.Now;
            var timeTaken = time2 - time1;
            Console.WriteLine(@"Time taken for Read/Write operation: " + timeTaken.TotalSeconds + @" seconds");

            // A task with no branch above still returns true after the padding.
            return true;
        }

        /// <summary>A config write step failed: err says which and why, for the caller's message.</summary>
        private bool WriteFailed(string what, string why = "the meter did not answer or refused it")
        {
            // Example: WriteFailed("The port setup") yields The port setup was not written:, then
            // a line break, then the meter did not answer or refused it.
            err = what + " was not written:\n" + why + ".";
            return false;
        }

        /// <summary>
        /// Needs Statix.device from the connect step. It is rebuilt as a fresh object from its
        /// stamped product info, and the full Zen read runs only if the initial read succeeded.
        /// </summary>
        private bool WorkBenchFullRead()
        {
            Statix.device = new DataClasses.Device(Statix.device.stampProductInfo);
            if (!Statix.device.InitialRead(ref err) ||
                !Statix.device.FullRead_Zen(ref err))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// An exception from ReadWriteGen forces success to false and becomes err. Every outcome
        /// closes the form.
        /// </summary>
        private void bwGeneric_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                success = false;
                err = e.Error.Message;
            }
            Close();
        }

        #endregion

        //----------------------------Local Routines-------------------------------

        private void timerUIrefresh_Tick(object sender, EventArgs e)
        {
        }

        #region Generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's container owns both timers, so disposing it disposes them too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a fixed 443×164 dialog with no control box, centred on its parent and
        /// hidden from the taskbar. It wires the Shown event and timerConnect's 50 ms tick, which
        /// together start the work.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadWriteStatus));
            this.timerConnect = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timerUIrefresh = new System.Windows.Forms.Timer(this.components);
            this.pnlActionImage = new System.Windows.Forms.Panel();
            this.pnlUnderline = new System.Windows.Forms.Panel();
            this.pnlWritingTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblConnecting = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlWritingTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerConnect
            // 
            this.timerConnect.Interval = 50;
            this.timerConnect.Tick += new System.EventHandler(this.timerConnect_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(20, 92);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 36);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // timerUIrefresh
            // 
            this.timerUIrefresh.Enabled = true;
            this.timerUIrefresh.Tick += new System.EventHandler(this.timerUIrefresh_Tick);
            // 
            // pnlActionImage
            // 
            this.pnlActionImage.BackColor = System.Drawing.Color.Transparent;
            this.pnlActionImage.Location = new System.Drawing.Point(20, 20);
            this.pnlActionImage.Name = "pnlActionImage";
            this.pnlActionImage.Size = new System.Drawing.Size(155, 21);
            this.pnlActionImage.TabIndex = 2;
            // 
            // pnlUnderline
            // 
            this.pnlUnderline.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlUnderline.Location = new System.Drawing.Point(20, 47);
            this.pnlUnderline.Name = "pnlUnderline";
            this.pnlUnderline.Size = new System.Drawing.Size(274, 1);
            this.pnlUnderline.TabIndex = 3;
            // 
            // pnlWritingTitle
            // 
            this.pnlWritingTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlWritingTitle.Controls.Add(this.lblTitle);
            this.pnlWritingTitle.Location = new System.Drawing.Point(181, 5);
            this.pnlWritingTitle.Name = "pnlWritingTitle";
            this.pnlWritingTitle.Size = new System.Drawing.Size(102, 36);
            this.pnlWritingTitle.TabIndex = 4;
            this.pnlWritingTitle.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(1, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(83, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Writing...";
            // 
            // lblConnecting
            // 
            this.lblConnecting.AutoSize = true;
            this.lblConnecting.BackColor = System.Drawing.Color.Transparent;
            this.lblConnecting.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnecting.ForeColor = System.Drawing.Color.Black;
            this.lblConnecting.Location = new System.Drawing.Point(18, 62);
            this.lblConnecting.Name = "lblConnecting";
            this.lblConnecting.Size = new System.Drawing.Size(147, 17);
            this.lblConnecting.TabIndex = 0;
            this.lblConnecting.Text = "Reading configuration";
            // 
            // ReadWriteStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(437, 135);
            this.ControlBox = false;
            this.Controls.Add(this.pnlWritingTitle);
            this.Controls.Add(this.pnlUnderline);
            this.Controls.Add(this.pnlActionImage);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblConnecting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximumSize = new System.Drawing.Size(443, 164);
            this.MinimumSize = new System.Drawing.Size(443, 164);
            this.Name = "ReadWriteStatus";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.Shown += new System.EventHandler(this.Connect_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlWritingTitle.ResumeLayout(false);
            this.pnlWritingTitle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
