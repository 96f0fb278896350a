/*
 * Runs the remote-I/O link wizard against two Modbus meter links and checks what it wrote to each,
 * plus a view-mode lock test. The shared fixture builds two meters whose register text differs
 * only in the serial number. The wired test reads the control meter's product info into
 * Statix.device and routes the wizard's callbacks to the form's thread. It then clicks through the
 * pages, switching TcpRtuWrap to RTU on the field meter and then on the control meter. Finally it
 * reads the registers back over TCP. Statix state changed by either test is restored in finally.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Define.ModbusMaster;
using Define.ProductInfo;
using WorkBench.DataClasses;
using WorkBench.Forms;
using WorkBench.RegMaps;
using WorkBench.UserControls.Configurator.LockUnlock;
using WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink;
using Xunit;

namespace WorkBench.Tests
{
    /// <summary>The control-room and the field Zen of a wired link, each a stand-in meter on port 3.</summary>
    public class RemoteIOMeters : IDisposable
    {
        /// <summary>
        /// The serials 1111 and 2222 let the control Zen be told from the field Zen: per the
        /// wizard's own flow, the control Zen's serial number is what closes it.
        /// </summary>
        public readonly ZenStandIn control = new ZenStandIn(1111), field = new ZenStandIn(2222);

        public class ZenStandIn : MeterLink
        {
            public ZenStandIn(int serial) : base("0..32767 0\n540 " + serial + " 0\n8218 3\n16564 \"A16\"\n20000 \"1:ZEN-LOG:HV:ETH\"\n")
            {
            }
        }

        /// <summary>
        /// xUnit calls this once, after every test in the class that shares the fixture has run.
        /// </summary>
        public void Dispose()
        {
            control.Dispose();
            field.Dispose();
        }
    }

    [Collection("Meter")]
    public class RemoteIOTests : IClassFixture<RemoteIOMeters>
    {
        private readonly RemoteIOMeters meters;

        public RemoteIOTests(RemoteIOMeters meters)
        {
            this.meters = meters;
        }

        /// <summary>
        /// Post queues the callback on the form's thread without waiting (BeginInvoke), while Send
        /// blocks until it has run there (Invoke); posted work runs only when the thread pumps
        /// messages, as WaitForPage does.
        /// </summary>
        sealed class FormContext : SynchronizationContext
        {
            readonly Control form;
            public FormContext(Control form) { this.form = form; }
            public override void Post(SendOrPostCallback d, object state) { form.BeginInvoke(d, state); }
            public override void Send(SendOrPostCallback d, object state) { form.Invoke(d, state); }
        }

        /// <summary>
        /// Panels here react to a mouse click, so the protected OnMouseClick is raised through
        /// reflection; the panel must be a direct child of the page, since Controls[name] does not
        /// search nested controls.
        /// </summary>
        static void Click(Control page, string panel)
        {
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(page.Controls[panel], new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
        }

        /// <summary>Pumps messages until the wizard shows a page of type T (the workers report back), for at most 15 s.</summary>
        static T WaitForPage<T>(ConfigureLinkUC link, Func<T, bool> ready = null) where T : Control
        {
            // Each pass runs the posted worker callbacks through DoEvents, then looks for the
            // page; SingleOrDefault throws if two pages of type T are shown at once.
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < 15000)
            {
                Application.DoEvents();
                T page = link.Controls.OfType<T>().SingleOrDefault();
                if (page != null && (ready == null || ready(page)))
                    return page;
                Thread.Sleep(20);
            }
            throw new TimeoutException("the wizard did not show " + typeof(T).Name);
        }

        /// <summary>
        /// Connect makes this meter TcpRtuWrap's current connection, and it stays current after the
        /// read, so later TcpRtuWrap calls go to it.
        /// </summary>
        static ushort[] Read(MeterLink meter, int addr, int count)
        {
            meter.Connect("TCP");
            ushort[] data = null;
            Assert.True(TcpRtuWrap.ReadRegisterBlock(ref data, addr, count));
            return data;
        }

        /// <summary>
        /// The wired link: port 2 of the control Zen takes the chosen settings, the cable moves to
        /// the field Zen (port 2: same settings, station 1, the field macro), then back to the
        /// control Zen, whose serial number closes the wizard.
        /// </summary>
        [Fact]
        public void WiredLink_WritesPort2OfBothDevices_AndTheFieldMacro()
        {
            // Saved so the Device built below from the control meter does not outlive the test.
            Device device = Statix.device;
            SynchronizationContext context = SynchronizationContext.Current;
            try
            {
                meters.control.Connect("TCP");
                var stamp = new StampProductInfo();
                Assert.True(ComClasses.Config_ReadWrites.TestForWorkBenchDevices(ref stamp));
                Statix.device = new Device(stamp);

                ConfigureLinkUC link = new ConfigureLinkUC { linkType = RemIO_LinkType.RS485 };
                using (FormContainer form = new FormContainer(link, false))
                {
                    form.Show();
                    // Set before LoadWired so the wizard's background work reports back on the
                    // form's thread.
                    SynchronizationContext.SetSynchronizationContext(new FormContext(form));
                    // Without this, creating a WinForms control would install a
                    // WindowsFormsSynchronizationContext in place of FormContext.
                    WindowsFormsSynchronizationContext.AutoInstall = false;     // the pages the wizard makes keep it
                    link.SetupTitleImages();
                    link.LoadWired(Statix.device);

                    ModbusSetup setup = WaitForPage<ModbusSetup>(link);
                    ((ComboBox)setup.Controls["cmbBaud"]).SelectedIndex = (int)Port.Baud._19200;
                    ((ComboBox)setup.Controls["cmbParity"]).SelectedIndex = (int)Port.Parity.NONE;
                    Click(setup, "pnlNext");

                    ConnectFieldYesNo yesNo = WaitForPage<ConnectFieldYesNo>(link);
                    yesNo.radUpdateField_Yes.Checked = true;
                    Click(yesNo, "pnlNext");

                    // the cable moves to the field Zen (the programming port, RTU)
                    ConnectFieldPrompt prompt = WaitForPage<ConnectFieldPrompt>(link, p => !p.isControlZEN16);
                    // From here the wizard's writes go over RTU to the field meter's device, then
                    // to the control meter's.
                    TcpRtuWrap.conType = ConType.RTU;
                    TcpRtuWrap.comPort = meters.field.rtuDevice;
                    Click(prompt, "pnlConnect");

                    // and back to the control Zen
                    prompt = WaitForPage<ConnectFieldPrompt>(link, p => p.isControlZEN16);
                    TcpRtuWrap.comPort = meters.control.rtuDevice;
                    Click(prompt, "pnlConnect");
                    // A hidden form and no bad-reconnection flag mean the control Zen was
                    // recognised on reconnect.
                    Assert.False(form.Visible);
                    Assert.False(link.badControlReconnection);
                }

                // 19200 baud (3), 8 data bits, no parity, 2 ms delay
                int settings2 = RegMap_Zen16.portSettings + 1, station2 = RegMap_Zen16.portStationIDs + 1;
                Assert.Equal(3, Read(meters.control, settings2, 1)[0]);
                Assert.Equal(new ushort[] { 3, 1 }, new[] { Read(meters.field, settings2, 1)[0], Read(meters.field, station2, 1)[0] });
                string macro = "";
                Assert.True(TcpRtuWrap.ReadTextRegisters(RegMap_Zen16.customMacro, 16, ref macro));
                // The field meter was the last one Read connected to, so the macro comes from the
                // field Zen; trailing NUL padding of the 16 registers is trimmed.
                Assert.Equal(Statix.stMacroMatch_RemIOField + " - Port 2", macro.TrimEnd('\0'));
            }
            finally
            {
                // Restored even on failure, so later tests on this thread do not post to the
                // disposed form.
                WindowsFormsSynchronizationContext.AutoInstall = true;
                SynchronizationContext.SetSynchronizationContext(context);
                TcpRtuWrap.CloseConnections();
                Statix.device = device;
            }
        }
    }

    /// <summary>
    /// Shares the "Database" collection, so it never runs in parallel with other tests in that
    /// collection.
    /// </summary>
    [Collection("Database")]
    public class LockConfigurationTests
    {
        /// <summary>
        /// Locking to view mode: while the two passwords differ Lock does nothing; once they match
        /// it stores the password and view mode, in Statix and in the database.
        /// </summary>
        [Fact]
        public void ViewModeLock_NeedsMatchingPasswords_AndStoresViewMode()
        {
            // Statix holds these statically, so they are saved and put back for other tests.
            string lockPass = Statix.lockPass;
            bool isViewMode = Statix.isViewMode;
            try
            {
                Statix.lockPass = "";
                Statix.isViewMode = false;
                using (LockConfiguration lockUC = new LockConfiguration(LockType.VIEW_MODE))
                {
                    int locked = 0;
                    lockUC.LockClicked += (s, e) => locked++;
                    Control pnlLock = lockUC.Controls.Find("pnlLock", true).Single();
                    Action clickLock = () => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pnlLock, new object[] { EventArgs.Empty });

                    lockUC.Controls.Find("txtPass1", true).Single().Text = "Tank42";
                    lockUC.Controls.Find("txtPass2", true).Single().Text = "Tank43";
                    clickLock();
                    // With the passwords different, LockClicked is not raised and view mode stays
                    // off.
                    Assert.Equal(0, locked);
                    Assert.False(Statix.isViewMode);

                    lockUC.Controls.Find("txtPass2", true).Single().Text = "Tank42";
                    clickLock();
                    Assert.Equal(1, locked);
                    Assert.True(Statix.isViewMode);
                    Assert.Equal("Tank42", Statix.lockPass);
                }
                DataTable dt = null;
                Assert.True(DBMethods.GenericDBread("SELECT ViewMode, Pass FROM tbLock", ref dt));
                // The database returns ViewMode as a 64-bit integer, hence 1L.
                Assert.Equal(new object[] { 1L, "Tank42" }, dt.Rows.Cast<DataRow>().Single().ItemArray);
            }
            finally
            {
                Statix.lockPass = lockPass;
                Statix.isViewMode = isViewMode;
            }
        }
    }
}
