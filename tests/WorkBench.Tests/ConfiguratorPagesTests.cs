/*
 * Drives WorkBench's configurator pages against the register meter that PagesMeter sets up, with
 * no one at the screen. Each test builds a MainForm and reaches a page in one of two ways: through
 * the Simulator page, or by reading the meter as a connected device. It then edits controls and
 * clicks Apply. Apply snapshots all 32768 registers before and after the click, so a test can
 * assert exactly which registers a write changed and what they now hold. The tests share the
 * static Statix fields and one meter's registers, so Dispose restores Statix and the
 * synchronization context, and several tests put register values back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Define.ModbusMaster;
using Define.ProductInfo;
using WorkBench.DataClasses;
using WorkBench.UI.UserControls_Gen;
using WorkBench.UserControls;
using WorkBench.UserControls.Configurator;
using Xunit;

namespace WorkBench.Tests
{
    /// <summary>
    /// A stand-in Zen logger ("Tank farm", analog setup 012, daylight saving on, input 1 at two
    /// decimals, its module's raw result 12.480 mA) with every register up to 32767, so writes
    /// anywhere land.
    /// </summary>
    public class PagesMeter : MeterLink
    {
        /// <summary>
        /// The spec string goes to MeterLink's constructor. Besides the named texts, it seeds the
        /// module's raw result at 3081 as 12480, which the calibration test reads as 12.480 and
        /// later moves to 18250.
        /// </summary>
        public PagesMeter() : base("0..32767 0\n540 57920 1\n16564 \"A16\"\n20000 \"1:ZEN-LOG:HV:ETH\"\n" +
                                   "20016 \"Tank farm\"\n20024 10\n8530 3\n20100 \"Level\"\n8320 2\n3081 12480\n")
        {
        }
    }

    /// <summary>
    /// Tests in the "Statix" collection never run in parallel with each other, which they need
    /// because each one mutates static Statix fields and the shared meter's registers.
    /// </summary>
    [Collection("Statix")]
    public class ConfiguratorPagesTests : IClassFixture<PagesMeter>, IDisposable
    {
        /// <summary>
        /// One PagesMeter for the whole class, made by xUnit before the first test, so a register
        /// one test writes and leaves is still there for the next.
        /// </summary>
        private readonly PagesMeter meter;
        // the program's state each test changes, put back after it
        private readonly Device device = Statix.device, deviceAlt = Statix.deviceAlt;
        private readonly bool isSimMode = Statix.isSimMode;
        private readonly APPSTATE appState = Statix.appState;
        /// <summary>
        /// Captured on the test thread so Dispose can put it back after Apply has replaced it with
        /// a FormContext.
        /// </summary>
        private readonly SynchronizationContext context = SynchronizationContext.Current;

        public ConfiguratorPagesTests(PagesMeter meter)
        {
            this.meter = meter;
        }

        /// <summary>
        /// Runs after every test, failing or not. Restoring AutoInstall lets later control creation
        /// install a WinForms context again, and closing the connections leaves no open link behind
        /// for the next test's Connect.
        /// </summary>
        public void Dispose()
        {
            WindowsFormsSynchronizationContext.AutoInstall = true;
            SynchronizationContext.SetSynchronizationContext(context);
            TcpRtuWrap.CloseConnections();
            Statix.device = device;
            Statix.deviceAlt = deviceAlt;
            Statix.isSimMode = isSimMode;
            Statix.appState = appState;
        }

        /// <summary>
        /// Mono's WindowsFormsSynchronizationContext posts to the thread that made the first one
        /// (perhaps another test's), so the dialog's workers report back through the form.
        /// </summary>
        sealed class FormContext : SynchronizationContext
        {
            readonly Control form;
            public FormContext(Control form) { this.form = form; }
            /// <summary>
            /// BeginInvoke queues the callback on the form's UI thread and returns at once,
            /// matching Post's asynchronous contract, while Invoke blocks for Send. Both need the
            /// form's handle, which Simulate and Connect create by showing the form before Apply
            /// installs this context.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) { form.BeginInvoke(d, state); }
            public override void Send(SendOrPostCallback d, object state) { form.Invoke(d, state); }
        }

        static void Click(Control control)
        {
            // OnClick is protected, so reflection raises the Click event directly; this is how
            // Labels and Panels, which have no PerformClick, are clicked throughout.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Clicks the control; message boxes still open after the interval are closed.</summary>
        static void ClickClosingMessageBoxes(Control control, int interval)
        {
            // A WinForms timer ticks on this thread, so it fires inside the message loop of a
            // modal box the click opens. Each tick closes every open MyMessageBoxInstance, which
            // ends the modal loop and lets Click return.
            using (var timer = new System.Windows.Forms.Timer { Interval = interval })
            {
                timer.Tick += (s, e) => Application.OpenForms.OfType<Define.UICommon.MyMessageBoxInstance>().ToList().ForEach(box => box.Close());
                timer.Start();
                Click(control);
            }
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants. Assert.Single fails when the name is absent or used twice,
            // and IsType fails on another control type, so every lookup also checks the page's
            // layout.
            return Assert.IsType<T>(Assert.Single(parent.Controls.Find(name, true)));
        }

        /// <summary>Simulates a device of the type through the Simulator page; returns the page MainUC opens.</summary>
        static InputsUC Simulate(MainForm form, DeviceType type, out MainUC mainUC)
        {
            // MainForm holds MainUC as its only control; Show and DoEvents create the handles and
            // let load-time handlers run before any navigation.
            mainUC = Assert.IsType<MainUC>(Assert.Single(form.Controls.Cast<Control>()));
            form.Show();
            Application.DoEvents();
            Click(Find<Label>(mainUC, "navSIMULATOR"));

            SimulatorUC simulator = Find<Panel>(mainUC, "pnlContent").Controls.OfType<SimulatorUC>().Single();
            // Picks the tile whose deviceType matches. Clicking its name label selects it,
            // pnlSimulate starts the simulation, and DoEvents lets MainUC swap in the Inputs page.
            Simulator_DeviceContainer tile = simulator.Controls.OfType<Simulator_DeviceContainer>().Single(t => t.deviceType == type);
            Click(tile.Controls["lblName"]);
            Click(simulator.Controls["pnlSimulate"]);
            Application.DoEvents();

            // Only the visible InputsUC counts, so a hidden one left in pnlContent is not taken;
            // the Parent check ties the page to this MainUC's content panel.
            InputsUC page = Find<Panel>(mainUC, "pnlContent").Controls.OfType<InputsUC>().Single(c => c.Visible);
            Assert.Same(mainUC, page.Parent.Parent);
            return page;
        }

        static void SelectChannel(MainUC mainUC, string channel)
        {
            ComboBox cmbChannel = Find<ComboBox>(mainUC, "cmbChannel");
            // Items begin with the channel and a space, as in "1  (Tank 1)", so "1" matches that
            // item but not one starting "10". With no match FindIndex gives -1, which clears the
            // selection.
            cmbChannel.SelectedIndex = cmbChannel.Items.Cast<string>().ToList().FindIndex(s => s.StartsWith(channel + " "));
        }

        static ushort[] ReadAll()
        {
            var all = new List<ushort>();
            // Covers registers 0 to 32767 in 256 steps of 128, each read as 120 plus 8 because a
            // Modbus read of holding registers is limited to 125. Take trims any longer buffer, so
            // index i of the result is register i.
            for (int addr = 0; addr < 32768; addr += 128)
            {
                ushort[] data = null;
                Assert.True(TcpRtuWrap.ReadRegisterBlock(ref data, addr, 120));
                all.AddRange(data.Take(120));
                Assert.True(TcpRtuWrap.ReadRegisterBlock(ref data, addr + 120, 8));
                all.AddRange(data.Take(8));
            }
            return all.ToArray();
        }

        /// <summary>
        /// Clicks Apply; returns the meter's registers after and which of them the write changed,
        /// besides the modules' save-to-flash trigger every write of inputs sets.
        /// </summary>
        static ushort[] Apply(MainForm form, Button btnApply, out int[] changed)
        {
            // Taken before the click so the diff shows only what this write did.
            ushort[] before = ReadAll();
            SynchronizationContext.SetSynchronizationContext(new FormContext(form));
            WindowsFormsSynchronizationContext.AutoInstall = false;     // the dialog the click makes keeps it
            // a failed write's message box would wait for a click: it is closed, Apply stays shown
            ClickClosingMessageBoxes(btnApply, 5000);
            // The hidden button is the sign the write finished; a failed write, whose message box
            // the timer closed, leaves it shown and fails here.
            Assert.False(btnApply.Visible);
            ushort[] after = ReadAll();
            // Any input write sets the flash trigger, so it is checked apart and left out of
            // changed; it is only required when deviceAlt has input modules. For example, a name
            // edit yields just the name's three registers.
            int saveFlash = RegMaps.RegMap_Zen16.modules_SaveFlash;
            if (Statix.deviceAlt.listIMdata.Count > 0)
                Assert.Equal(1, after[saveFlash]);
            changed = Enumerable.Range(0, before.Length).Where(i => before[i] != after[i] && i != saveFlash).ToArray();
            return after;
        }

        /// <summary>
        /// Connects to the stand-in as the connect page does (reads the device, then MainUC's
        /// handler of its success); modemPort: the device has a modem on port 1.
        /// </summary>
        void ConnectDevice(MainUC mainUC, bool modemPort)
        {
            // Opens the link before anything reads; TestForWorkBenchDevices then fills stamp with
            // the product info the Device is built from.
            meter.Connect("TCP");
            var stamp = new StampProductInfo();
            Assert.True(ComClasses.Config_ReadWrites.TestForWorkBenchDevices(ref stamp));
            Statix.device = new Device(stamp);
            string err = "";
            // InitialRead reports its failure text through err, which becomes the assert's
            // message.
            Assert.True(Statix.device.InitialRead(ref err), err);
            // Set after the read but before MainUC's handler, so the handler sees port 1 as a
            // modem.
            if (modemPort)
                Statix.device.listPorts[0].type = PortType.MODEM;
            // The private success handler is invoked with a null sender, as the connect page's
            // event would raise it, leaving MainUC on the Inputs page.
            typeof(MainUC).GetMethod("ConSett_SuccConnConfig", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(mainUC, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void SimulatedDevice_InputsPageShowsTheSelectedChannelsData()
        {
            using (var form = new MainForm(false))
            {
                // A simulated Zen logger opens on channel 1 with its default 4-20 mA input named
                // Input_1.
                InputsUC page = Simulate(form, DeviceType.ZEN_LOG, out MainUC mainUC);
                Assert.Equal("1", page.selChannel);
                Assert.Equal("Input_1", Find<TextBox>(page, "txtChanName").Text);
                Assert.Equal("mA", Find<TextBox>(page, "txtEngUnits_IM").Text);
                Assert.Equal("mA", Find<ComboBox>(page, "cmbInputMode").Text);
                Assert.Equal("4-20mA", Find<ComboBox>(page, "cmbInputRange").Text);

                // a thermocouple in degF with a trim of 1.5 (raw 15 at one place)
                foreach (Device d in new[] { Statix.device, Statix.deviceAlt })
                {
                    IMDataClass im = d.listIMdata[d.GetIMdataIndexUsingChanNum("2")];
                    im.name.value = "Oven";
                    im.sensorType = SensorType.TC;
                    im.sensorRange = SensorRange.K;
                    im.tempScaleIsCelcius = false;
                    im.decimalPlaces = 1;
                    im.offsetTrim = 15;
                }
                SelectChannel(mainUC, "2");

                Assert.Equal("2", page.selChannel);
                Assert.Equal("Oven", Find<TextBox>(page, "txtChanName").Text);
                Assert.Equal("Temperature", Find<ComboBox>(page, "cmbInputMode").Text);
                Assert.Equal("Thermocouple", Find<ComboBox>(page, "cmbInputType").Text);
                Assert.Equal("K type", Find<ComboBox>(page, "cmbInputRange").Text);
                // (char)176 is the degree sign.
                Assert.Equal((char)176 + "F", Find<ComboBox>(page, "cmbTemp").Text);
                Assert.Equal(1.5m, Find<NumericUpDown>(page, "numOffsetTrim").Value);
                // A temperature input shows the scale panel and hides the engineering-units panel.
                Assert.True(Find<Panel>(page, "pnlTempScale").Visible);
                Assert.False(Find<Panel>(page, "pnlEngUnits_IM").Visible);
                Assert.False(page.currentUIaltered);
                Assert.False(Find<Button>(mainUC, "btnApply").Visible);
                // the link wizard writes the device itself: not for a simulated one
                Assert.False(Find<Label>(mainUC, "navREMOTEIO").Visible);
            }
        }

        [Fact]
        public void FlowCountScaling_WithAZeroKFactor_IsRefusedAndTheEditorStays()
        {
            using (var form = new MainForm(false))
            {
                InputsUC page = Simulate(form, DeviceType.ZEN_LOG, out MainUC mainUC);
                // IndexOf gives -1 for an item not in the list, which clears the box rather than
                // failing at once.
                Action<string, string> choose = (name, item) => { ComboBox c = Find<ComboBox>(page, name); c.SelectedIndex = c.Items.IndexOf(item); };
                choose("cmbInputMode", "Digital Pulse");
                choose("cmbInputRange", "Flow Count");
                Click(Find<Panel>(page, "pnlEditScaling"));

                Find<TextBox>(page, "txtKfactor_FlowCount").Text = "0";
                string message = null;
                // The tick reads the box's message before closing it, so the refusal text can be
                // asserted once PerformClick returns.
                using (var timer = new System.Windows.Forms.Timer { Interval = 300 })
                {
                    timer.Tick += (s, e) => Application.OpenForms.OfType<Define.UICommon.MyMessageBoxInstance>().ToList()
                        .ForEach(box => { message = Find<Label>(box, "lblMessage1").Text; box.Close(); });
                    timer.Start();
                    Find<Button>(page, "btnApply").PerformClick();
                }
                Assert.Equal("Please enter a K-factor other than zero", message);
                // The editor's own Apply still being visible shows the editor stayed open after
                // the refusal.
                Assert.True(Find<Button>(page, "btnApply").Visible);
            }
        }

        [Fact]
        public void Edit_IsStagedInDeviceAlt_AndApplyWritesOnlyTheChange()
        {
            using (var form = new MainForm(false))
            {
                InputsUC page = Simulate(form, DeviceType.ZEN_LOG, out MainUC mainUC);
                // the simulated device's writes go to the stand-in
                meter.Connect("TCP");
                Button btnApply = Find<Button>(mainUC, "btnApply");

                Find<TextBox>(page, "txtChanName").Text = "Boiler";
                // 1.5 at channel 1's two decimals is staged as 150, the value asserted in
                // deviceAlt and then in the register.
                Find<NumericUpDown>(page, "numOffsetTrim").Value = 1.5m;
                Assert.True(page.currentUIaltered);
                Assert.True(btnApply.Visible);

                // leaving the channel stages its edits in deviceAlt, not in the device's copy
                SelectChannel(mainUC, "2");
                IMDataClass alt1 = Statix.deviceAlt.listIMdata[Statix.deviceAlt.GetIMdataIndexUsingChanNum("1")];
                IMDataClass init1 = Statix.device.listIMdata[Statix.device.GetIMdataIndexUsingChanNum("1")];
                IMDataClass alt2 = Statix.deviceAlt.listIMdata[Statix.deviceAlt.GetIMdataIndexUsingChanNum("2")];
                Assert.Equal(new object[] { "Boiler", (short)150 }, new object[] { alt1.name.value, alt1.offsetTrim });
                Assert.Equal(new object[] { "Input_1", (short)0 }, new object[] { init1.name.value, init1.offsetTrim });
                Assert.Equal("Input_2", alt2.name.value);
                Assert.False(page.currentUIaltered);

                // changed is in ascending register order, so the trim register 3098 lies below the
                // name block.
                ushort[] after = Apply(form, btnApply, out int[] changed);
                int name1 = RegMaps.RegMap_Zen16.inputNames;
                // the name (3 registers of text) and the module window's trim (Auxiliary 7)
                Assert.Equal(new[] { 3098, name1, name1 + 1, name1 + 2 }, changed);
                string text = "";
                Assert.True(TcpRtuWrap.ReadTextRegisters(name1, 7, ref text));
                // The NUL padding after the text is trimmed before comparing.
                Assert.Equal("Boiler", text.TrimEnd('\0'));
                Assert.Equal(150, after[3098]);
            }
        }

        /// <summary>
        /// The stand-in as the connect page reads it, then MainUC's handler of its success; returns
        /// MainUC, which opens the Inputs page.
        /// </summary>
        MainUC Connect(MainForm form, bool modemPort = false)
        {
            // Same opening steps as Simulate, but the meter is read as a connected device rather
            // than simulated.
            MainUC mainUC = Assert.IsType<MainUC>(Assert.Single(form.Controls.Cast<Control>()));
            form.Show();
            Application.DoEvents();
            ConnectDevice(mainUC, modemPort);
            return mainUC;
        }

        [Fact]
        public void ConnectedDevice_ApplyWritesOnlyTheEdit_NotTheDevicesOwnSettings()
        {
            using (var form = new MainForm(false))
            {
                MainUC mainUC = Connect(form);

                // The link wizard entry shows for a connected device, unlike the simulated one.
                Assert.True(Find<Label>(mainUC, "navREMOTEIO").Visible);
                InputsUC page = Find<Panel>(mainUC, "pnlContent").Controls.OfType<InputsUC>().Single(c => c.Visible);
                Assert.Equal(Statix.device.listIMdata[0].name.value, Find<TextBox>(page, "txtChanName").Text);
                Find<TextBox>(page, "txtChanName").Text = "Tank 1";

                // Only the three name registers change: settings read from the device and left
                // alone are not written back.
                Apply(form, Find<Button>(mainUC, "btnApply"), out int[] changed);
                int name1 = RegMaps.RegMap_Zen16.inputNames;
                Assert.Equal(new[] { name1, name1 + 1, name1 + 2 }, changed);
                // the channel list shows the name written, without the tab opened again
                Assert.Equal("1  (Tank 1)", Find<ComboBox>(mainUC, "cmbChannel").Text);
            }
        }

        /// <summary>
        /// A connected Zen's input 1 edited on the Inputs page (mode and range, filter time,
        /// linearisation switch, scaling and table through their editors), applied, then read again
        /// by a new connection: the page shows what was written.
        /// </summary>
        [Fact]
        public void ConnectedZen_InputSettings_AreWrittenByApply_AndShownAfterReconnect()
        {
            using (var form = new MainForm(false))
            {
                MainUC mainUC = Connect(form);
                // Looked up afresh each time because ConnectDevice later rebuilds the page.
                Func<InputsUC> shown = () => Find<Panel>(mainUC, "pnlContent").Controls.OfType<InputsUC>().Single(c => c.Visible);
                Action<Control, string> choose = (c, item) => ((ComboBox)c).SelectedIndex = ((ComboBox)c).Items.IndexOf(item);
                int block = RegMaps.RegMap_Zen16.inputSettings;
                try
                {
                    InputsUC page = shown();
                    choose(Find<ComboBox>(page, "cmbInputMode"), "VDC");
                    choose(Find<ComboBox>(page, "cmbInputRange"), "0-10V DC");
                    Find<NumericUpDown>(page, "numFilterTime").Value = 5;
                    // The linearisation switch is driven through OnMouseDown, raised by reflection
                    // with a left-button press; after reconnect its Tag reads "1".
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(Find<Panel>(page, "pnlLinEnabled"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });

                    // custom scaling, 1-10 V to 0-25.00 (input 1 has 2 decimals)
                    choose(Find<ComboBox>(page, "cmbScalingOffsetMode"), "Custom Scaling/Offset");
                    Click(Find<Panel>(page, "pnlEditScaling"));
                    // Zero-in 1 V is read back as 1000 and span-out 25 as 2500 at input 1's two
                    // decimals, the point values asserted after reconnect.
                    Find<NumericUpDown>(page, "numZeroIn").Value = 1;
                    Find<NumericUpDown>(page, "numSpanOut").Value = 25;
                    Find<Button>(page, "btnApply").PerformClick();

                    // the table dialog (modal): row 2's output to 150
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    // The LinTable dialog is modal, so the Click below blocks. The tick waits
                    // until the dialog is visible, stops itself, sets row 2's third cell and
                    // presses OK, which returns control to the test.
                    timer.Tick += (s, e) =>
                    {
                        LinTable dialog = Application.OpenForms.OfType<LinTable>().FirstOrDefault();
                        if (dialog == null || !dialog.Visible)
                            return;
                        timer.Stop();
                        Find<DataGridView>(dialog, "dgvLinTable").Rows[1].Cells[2].Value = "150";
                        Find<Button>(dialog, "btnOk").PerformClick();
                    };
                    timer.Start();
                    Click(Find<Panel>(page, "pnlEditLin"));
                    timer.Dispose();

                    ushort[] after = Apply(form, Find<Button>(mainUC, "btnApply"), out int[] changed);
                    // Checked in the meter's registers rather than in Device, so the write itself
                    // is proved.
                    Assert.Equal(new[] { 4, 15, 5 }, new int[] { after[block], after[block + 1], after[block + 2] });
                    Assert.Equal(1, after[block + RegMaps.RegMap_Zen16.im_linTableActive]);
                    // Row 2's output lands at table offset 33, the same index listLinTable holds
                    // after reconnect.
                    Assert.Equal(150, after[IMDataClass.linTableRegister + 33]);

                    // A new read replaces Statix.device, so the page below shows what came back
                    // from the registers, not the edited copy.
                    ConnectDevice(mainUC, false);
                    page = shown();
                    Assert.Equal("VDC", Find<ComboBox>(page, "cmbInputMode").Text);
                    Assert.Equal("0-10V DC", Find<ComboBox>(page, "cmbInputRange").Text);
                    Assert.Equal(5m, Find<NumericUpDown>(page, "numFilterTime").Value);
                    Assert.Equal("1", Find<Panel>(page, "pnlLinEnabled").Tag);
                    Assert.Equal("Custom Scaling/Offset", Find<ComboBox>(page, "cmbScalingOffsetMode").Text);
                    IMDataClass input1 = Statix.device.listIMdata[0];
                    Assert.Equal(new[] { 1000, 0, 10000, 2500 }, new[] { input1.zeroPt1_In, input1.zeroPt1_Out, input1.spanPt2_In, input1.spanPt2_Out });
                    Assert.Equal(150, input1.listLinTable[33]);
                }
                finally
                {
                    // Puts the 40 settings registers and 64 table registers back to zero, even on
                    // failure, for the tests that follow.
                    TcpRtuWrap.WriteRegisterBlock(block, 40, new ushort[40]);
                    TcpRtuWrap.WriteRegisterBlock(IMDataClass.linTableRegister, 64, new ushort[64]);
                }
            }
        }

        /// <summary>
        /// The live 2-point calibration on a connected Zen's input 1 (4-20 mA, 3 decimals) shows the
        /// module's raw result and Capture takes it into point 1.
        /// </summary>
        [Fact]
        public void ConnectedZen_Live2PointCalibration_ShowsAndCapturesTheRawResult()
        {
            using (var form = new MainForm(false))
            {
                MainUC mainUC = Connect(form);
                InputsUC page = Find<Panel>(mainUC, "pnlContent").Controls.OfType<InputsUC>().Single(c => c.Visible);
                Action<string, string> choose = (name, item) => { ComboBox c = Find<ComboBox>(page, name); c.SelectedIndex = c.Items.IndexOf(item); };
                choose("cmbInputMode", "mA");
                choose("cmbInputRange", "4-20mA");
                choose("cmbScalingOffsetMode", "Live 2-Point Calibration");
                Click(Find<Panel>(page, "pnlEditScaling"));

                TextBox rawVal = Find<TextBox>(page, "txtRawVal");
                // the live value is read each 500 ms: waits up to 5 s for it
                Action<Func<bool>> waitUntil = done =>
                {
                    // Up to 50 tries of 100 ms, pumping messages so the page's timer can update
                    // the text. It gives up silently and the next assert reports the failure.
                    for (int i = 0; i < 50 && !done(); i++)
                    {
                        Thread.Sleep(100);
                        Application.DoEvents();
                    }
                };
                waitUntil(() => rawVal.Text != "");
                Assert.Equal("12.480", rawVal.Text);
                // Capture copies the shown raw value into point 1, here 12.480.
                Find<Button>(page, "btnCap_In1").PerformClick();
                Assert.Equal(12.480m, Find<NumericUpDown>(page, "numPt1_In").Value);

                // OK with two equal input points is refused, and the live value goes on
                Find<Button>(page, "btnCap_In2").PerformClick();
                // Both input points are now 12.480, so OK is refused with a message box, closed
                // after 500 ms, and the editor stays open.
                ClickClosingMessageBoxes(Find<Button>(page, "btnApply"), 500);
                try
                {
                    // Moving the raw register to 18250 proves the live value still updates after
                    // the refusal; the finally restores 12480 for other tests.
                    Assert.True(TcpRtuWrap.WriteSingleRegister(3081, 18250));
                    waitUntil(() => rawVal.Text == "18.250");
                    Find<Button>(page, "btnCap_In2").PerformClick();
                    Assert.Equal(18.250m, Find<NumericUpDown>(page, "numPt2_In").Value);
                }
                finally
                {
                    TcpRtuWrap.WriteSingleRegister(3081, 12480);
                }
                // Cancel leaves the editor without applying the calibration.
                Find<Button>(page, "btnCancel").PerformClick();
            }
        }

        [Fact]
        public void Retransmission_FixedInputSource_ApplyWritesSetupNameSourceAndScaling()
        {
            using (var form = new MainForm(false))
            {
                MainUC mainUC = Connect(form);
                Click(Find<Label>(mainUC, "navRETRANS"));
                RetransmissionUC page = Find<Panel>(mainUC, "pnlContent").Controls.OfType<RetransmissionUC>().Single(c => c.Visible);
                // The page opens on output A.
                Assert.Equal("A", page.selChannel);

                Find<ComboBox>(page, "cmbAOmode").SelectedIndex = 0;          // Fixed Input Source
                Find<TextBox>(page, "txtName").Text = "Out A";
                // At input 1's two decimals, 5.00 and 100.00 stage raw 500 and 10000.
                Find<ComboBox>(page, "cmbInputSource").SelectedIndex = 1;     // Input 1, two decimals
                Find<NumericUpDown>(page, "numAO_InputZero").Value = 5.00m;
                Find<NumericUpDown>(page, "numAO_InputFull").Value = 100.00m;
                // another source keeps the raw zero and full, at its own decimals (input 2: none)
                Find<ComboBox>(page, "cmbInputSource").SelectedIndex = 2;
                // Input 2 has no decimals, so raw 10000 shows as 10000: the raw value was kept,
                // not the shown 100.00.
                Assert.Equal(10000m, Find<NumericUpDown>(page, "numAO_InputFull").Value);

                ushort[] after = Apply(form, Find<Button>(mainUC, "btnApply"), out int[] changed);
                int setup = RegMaps.RegMap_Zen16.analogSetup, name = RegMaps.RegMap_Zen16.aoNames;
                int source = RegMaps.RegMap_Zen16.aoSources, zero = RegMaps.RegMap_Zen16.aoZeroFixed, full = RegMaps.RegMap_Zen16.aoFullFixed;
                // Setup, the three name registers, source, zero and full in register order, so
                // nothing else the page holds was written.
                Assert.Equal(new[] { setup, name, name + 1, name + 2, source, zero, full }, changed);
                // setup 010 (octal): fixed input; the source is input 2's register
                Assert.Equal(new[] { 8, 647, 500, 10000 }, new int[] { after[setup], after[source], after[zero], after[full] });
            }
        }

        [Fact]
        public void Retransmission_MultiplexerOnA_WritesBsSourceZero_WithBNeverOpened()
        {
            using (var form = new MainForm(false))
            {
                // B's source is set straight in the registers before connecting, so the device
                // read sees B in use without its page being opened.
                int source = RegMaps.RegMap_Zen16.aoSources;
                meter.Connect("TCP");
                Assert.True(TcpRtuWrap.WriteSingleRegister(source + 1, 647));     // B retransmits input 2
                try
                {
                    MainUC mainUC = Connect(form);
                    Click(Find<Label>(mainUC, "navRETRANS"));
                    RetransmissionUC page = Find<Panel>(mainUC, "pnlContent").Controls.OfType<RetransmissionUC>().Single(c => c.Visible);
                    Assert.Equal("A", page.selChannel);
                    Find<ComboBox>(page, "cmbAOmode").SelectedIndex = 2;          // Multiplexer

                    ushort[] after = Apply(form, Find<Button>(mainUC, "btnApply"), out int[] changed);
                    // Choosing Multiplexer on A clears B's source register to zero though B's page
                    // was never visited.
                    Assert.Contains(source + 1, changed);
                    Assert.Equal(0, after[source + 1]);
                }
                finally
                {
                    TcpRtuWrap.WriteRegisterBlock(source, 2, new ushort[2]);
                    // 10 is the analog setup 012 (octal) the meter starts with, restored along
                    // with both sources.
                    TcpRtuWrap.WriteSingleRegister(RegMaps.RegMap_Zen16.analogSetup, 10);
                }
            }
        }

        [Fact]
        public void Apply_ThereAndBack_TheSecondApplyLandsToo()
        {
            using (var form = new MainForm(false))
            {
                MainUC mainUC = Connect(form);
                InputsUC page = Find<Panel>(mainUC, "pnlContent").Controls.OfType<InputsUC>().Single(c => c.Visible);
                Button btnApply = Find<Button>(mainUC, "btnApply");
                TextBox txtName = Find<TextBox>(page, "txtChanName");
                // The name as first read from the device.
                string first = txtName.Text;

                txtName.Text = "Tank1";
                // The first Apply writes "Tank1"; the second then writes the original name back
                // over it.
                Apply(form, btnApply, out int[] changed);
                txtName.Text = first;
                Apply(form, btnApply, out changed);

                // the name back as it was read: not skipped as unchanged against the first read
                Assert.NotEmpty(changed);
                string text = "";
                Assert.True(TcpRtuWrap.ReadTextRegisters(RegMaps.RegMap_Zen16.inputNames, 7, ref text));
                Assert.Equal(first, text.TrimEnd('\0'));
            }
        }

        [Fact]
        public void Relay_SeveralSetpoints_AreStagedAsAnOrMask_AndApplyWritesSourceAndMask()
        {
            using (var form = new MainForm(false))
            {
                Simulate(form, DeviceType.ZEN_LOG, out MainUC mainUC);
                meter.Connect("TCP");
                Click(Find<Label>(mainUC, "navRELAYS"));
                RelaysUC page = Find<Panel>(mainUC, "pnlContent").Controls.OfType<RelaysUC>().Single(c => c.Visible);
                Assert.Equal("A", page.selChannel);

                Find<ComboBox>(page, "cmbSource").SelectedIndex = 5;     // Setpoint(s)
                // Each click on a setpoint panel ticks it; setpoints 2 and 5 are ticked here.
                Click(Find<Panel>(page, "pnlRelay_SP2"));
                Click(Find<Panel>(page, "pnlRelay_SP5"));
                Assert.True(page.currentUIaltered);

                ushort[] after = Apply(form, Find<Button>(mainUC, "btnApply"), out int[] changed);

                // relay A's source is the first free OR mask (257), whose register holds
                // setpoints 2 and 5 as bits 1 and 4
                Relay relayA = Statix.deviceAlt.listRelayData[Statix.deviceAlt.GetRelayDataIndexUsingChannelString("A")];
                Assert.Equal(RegMaps.RegMap_Zen16.relaySource_SP_ORs_Start, relayA.dataSourceReg.value);
                Assert.Equal(0x12, Statix.deviceAlt.arrusSetpointLogicalORs[0]);
                int source = RegMaps.RegMap_Zen16.relaySources, mask = RegMaps.RegMap_Zen16.relayModule_LogicalORs;
                // The mask register lies below the source register, since changed is in register
                // order; 0x12 is 2 + 16, bits 1 and 4.
                Assert.Equal(new[] { mask, source }, changed);
                Assert.Equal(new[] { 257, 0x12 }, new int[] { after[source], after[mask] });
            }
        }

        [Fact]
        public void Relay_OrMaskTicks_ShowAgainAfterSwitchingChannel_AndASecondSaveKeepsTheMask()
        {
            using (var form = new MainForm(false))
            {
                Simulate(form, DeviceType.ZEN_LOG, out MainUC mainUC);
                meter.Connect("TCP");
                Click(Find<Label>(mainUC, "navRELAYS"));
                RelaysUC page = Find<Panel>(mainUC, "pnlContent").Controls.OfType<RelaysUC>().Single(c => c.Visible);

                Find<ComboBox>(page, "cmbSource").SelectedIndex = 5;     // Setpoint(s)
                Click(Find<Panel>(page, "pnlRelay_SP2"));
                Click(Find<Panel>(page, "pnlRelay_SP5"));
                // Switching to B and back makes the page reload A from the state staged in
                // deviceAlt.
                SelectChannel(mainUC, "B");
                SelectChannel(mainUC, "A");

                // the staged mask's ticks, not the device's (empty) mask
                Assert.Equal("1", Find<Panel>(page, "pnlRelay_SP2").Tag);
                Assert.Equal("1", Find<Panel>(page, "pnlRelay_SP5").Tag);

                // Setpoint 7 adds bit 6, so the mask becomes 0x12 | 0x40 = 0x52, while A's source
                // stays the first OR mask, 257.
                Click(Find<Panel>(page, "pnlRelay_SP7"));
                int source = RegMaps.RegMap_Zen16.relaySources, mask = RegMaps.RegMap_Zen16.relayModule_LogicalORs;
                try
                {
                    ushort[] after = Apply(form, Find<Button>(mainUC, "btnApply"), out int[] changed);
                    Assert.Equal(new[] { 257, 0x52 }, new int[] { after[source], after[mask] });
                }
                finally
                {
                    TcpRtuWrap.WriteSingleRegister(source, 0);
                    TcpRtuWrap.WriteSingleRegister(mask, 0);
                }
            }
        }

        [Fact]
        public void ModemPage_ShowsTheMetersModemSettings_ApplyWritesTheEdits_AndTheyReadBack()
        {
            using (var form = new MainForm(false))
            {
                int phone = RegMaps.RegMap_Zen16.modemPhoneNum;
                // The second SMS number sits modemShortText registers after the first.
                int sms2 = RegMaps.RegMap_Zen16.modemSMSnums + RegMaps.RegMap_Zen16.modemShortText;
                meter.Connect("TCP");
                // Seeded before connecting so the page must show a value read from the device.
                Assert.True(TcpRtuWrap.WriteTextRegisters("+61400999000", sms2));
                MainUC mainUC = Connect(form, true);
                Click(Find<Label>(mainUC, "navMODEM"));
                ConfiguratorNewUC host = Find<Panel>(mainUC, "pnlContent").Controls.OfType<ConfiguratorNewUC>().Single(c => c.Visible);
                Assert.Equal("+61400999000", Find<TextBox>(host, "txtSMS2").Text);
                // Opening the page alone stages nothing, so Apply stays hidden.
                Assert.False(Find<Button>(mainUC, "btnApply").Visible);

                Find<TextBox>(host, "txtModemPhNum_GSM").Text = "+61400111222";
                Find<TextBox>(host, "txtSMS2").Text = "+4471";
                // Done inline rather than through Apply: this diff excludes nothing, so it also
                // shows the modem write leaves the flash trigger alone, which Apply would require
                // set.
                ushort[] before = ReadAll();
                SynchronizationContext.SetSynchronizationContext(new FormContext(form));
                WindowsFormsSynchronizationContext.AutoInstall = false;
                Click(Find<Button>(mainUC, "btnApply"));
                Assert.False(Find<Button>(mainUC, "btnApply").Visible);
                ushort[] after = ReadAll();
                // only both numbers' 6 registers: the shorter one clears the rest of the old one
                Assert.Equal(Enumerable.Range(phone, 6).Concat(Enumerable.Range(sms2, 6)),
                    Enumerable.Range(0, before.Length).Where(i => before[i] != after[i]));
                // The page's configuration copy now holds the new second SMS number.
                Assert.Equal("+4471", host.gConfigData_Init.configDataGen.auth2_GSM);

                // Disconnecting and reconnecting makes the page read both numbers back from the
                // registers.
                Click(Find<Label>(mainUC, "navDISCONNECT"));
                ConnectDevice(mainUC, true);
                Click(Find<Label>(mainUC, "navMODEM"));
                host = Find<Panel>(mainUC, "pnlContent").Controls.OfType<ConfiguratorNewUC>().Single(c => c.Visible);
                Assert.Equal("+61400111222", Find<TextBox>(host, "txtModemPhNum_GSM").Text);
                Assert.Equal("+4471", Find<TextBox>(host, "txtSMS2").Text);
            }
        }
    }
}
