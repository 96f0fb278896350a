/*
 * Drives the connection settings page of the main form through its real controls and checks what a
 * connect, a failed connect, a disconnect and a save of settings leave in the shared program
 * state. Each connect test opens a MainForm and fills the TCP tab with ShowConnectPage.
 * PressConnect then clicks the connect panel while a WinForms timer closes every message box,
 * keeping its text, and closes a ReadWriteStatus dialog still open after twenty seconds. Results
 * are read from Statix, TcpRtuWrap and the names of the visible nav entries. Connect tests end
 * with ResetState, so the next test in the Meter collection starts from a closed link and fresh
 * devices.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Define.ModbusMaster;
using Define.ProductInfo;
using WorkBench.DataClasses;
using WorkBench.UserControls;
using Xunit;

namespace WorkBench.Tests
{
    /// <summary>The stand-in meter as README starts it, with the shipped register file stubs/MeterStandIn/meter.txt.</summary>
    public class ShippedMeter : MeterLink
    {
        /// <summary>
        /// The register file is read from the test output folder, so meter.txt must be copied
        /// there, and its whole text goes to the MeterLink constructor; xUnit builds this fixture
        /// once for all tests of the class.
        /// </summary>
        public ShippedMeter() : base(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "meter.txt")))
        {
        }
    }

    // Statix, TcpRtuWrap and the database folder are the program's state; tests that change them run one at a time.
    [Collection("Meter")]
    public class ConnectTests : IClassFixture<ShippedMeter>, IClassFixture<TempAppData>
    {
        private readonly ShippedMeter meter;

        /// <summary>
        /// appData is requested only so xUnit builds the TempAppData fixture for this class; it is
        /// not kept.
        /// </summary>
        public ConnectTests(ShippedMeter meter, TempAppData appData)
        {
            this.meter = meter;
        }

        /// <summary>
        /// The dialog's workers report back on the UI thread. Mono's WindowsFormsSynchronizationContext
        /// posts to the thread that first made one (perhaps another test's), so here they post to the form.
        /// </summary>
        internal sealed class FormContext : SynchronizationContext
        {
            readonly Control form;
            public FormContext(Control form) { this.form = form; }
            /// <summary>
            /// Post queues the callback on the form's thread without waiting, and Send blocks until
            /// it has run; both need the form's handle, which ShowConnectPage creates by showing
            /// the form.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) { form.BeginInvoke(d, state); }
            public override void Send(SendOrPostCallback d, object state) { form.Invoke(d, state); }
        }

        static void Click(Control control)
        {
            // OnClick is protected, so reflection calls it; this runs the Click handlers directly
            // and works on a Panel, which has no PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // The search goes through all nested children, and Single throws when the name matches
            // no control or more than one, so a renamed or duplicated control fails the test at
            // once.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Presses Connect on the page as a user does: the ReadWriteStatus dialog runs its task and
        /// closes; a message box it leads to is closed too, and its text returned.
        /// </summary>
        internal static string PressConnect(MainForm form, ConSettUC page)
        {
            var messages = new List<string>();
            // The current context is kept so that the finally block can put it back; otherwise the
            // test thread would keep the FormContext after this call.
            SynchronizationContext testContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new FormContext(form));
            // With AutoInstall on, a control creating its handle would install a new
            // WindowsFormsSynchronizationContext over the FormContext.
            WindowsFormsSynchronizationContext.AutoInstall = false;     // the dialog the click makes keeps it
            // Once past this deadline the timer closes the dialog itself and the assert below
            // fails, so a hung connect ends the test in about twenty seconds instead of blocking.
            DateTime deadline = DateTime.Now.AddSeconds(20);
            // A WinForms timer ticks on this thread only while a message loop runs there, such as
            // the loop of a dialog the click shows.
            using (var closer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                closer.Tick += (s, e) =>
                {
                    // The open forms are copied first because Close changes Application.OpenForms
                    // during the loop.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (open is Define.UICommon.MyMessageBoxInstance)
                        {
                            // The label text is read before Close; when several boxes appear,
                            // their texts are joined with newlines at the end.
                            messages.Add(Find<Label>(open, "lblMessage1").Text);
                            open.Close();
                        }
                        else if (open is ReadWriteStatus && DateTime.Now > deadline)
                            open.Close();
                    }
                };
                closer.Start();
                try
                {
                    Click(Find<Panel>(page, "pnlConnect"));
                }
                finally
                {
                    // Both settings are restored even if Click throws, so later tests see the
                    // default WinForms behaviour and their own context.
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                    SynchronizationContext.SetSynchronizationContext(testContext);
                }
            }
            Assert.True(DateTime.Now < deadline, "the dialog did not close by itself");
            // An empty string means no message box appeared, which the success test requires.
            return string.Join("\n", messages);
        }

        /// <summary>The connect page as the program opens it, set to Modbus TCP on 127.0.0.1.</summary>
        internal static ConSettUC ShowConnectPage(MainForm form, int tcpPort)
        {
            form.Show();
            Application.DoEvents();
            // MainForm must hold exactly one control, a MainUC, and the single visible child of
            // pnlContent must be the ConSettUC.
            MainUC mainUC = Assert.IsType<MainUC>(form.Controls.Cast<Control>().Single());
            ConSettUC page = Assert.IsType<ConSettUC>(mainUC.Controls["pnlContent"].Controls.Cast<Control>().Single(c => c.Visible));

            // Index 1 is the tab that the settings test ties to ConType.TCP; the address, port and
            // station id that follow belong to that tab.
            page.tabCtrlConnection.SelectedIndex = 1;
            Find<TextBox>(page, "txtIPaddTCP").Text = "127.0.0.1";
            Find<NumericUpDown>(page, "numTCPport").Value = tcpPort;
            Find<NumericUpDown>(page, "numStatID_TCP").Value = 1;
            return page;
        }

        static List<string> VisibleNavEntries(MainForm form)
        {
            // form.Controls[0] is the MainUC; names come back in control order, so two lists can
            // be compared with Equal.
            return form.Controls[0].Controls["pnlNav"].Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Name).ToList();
        }

        /// <summary>
        /// Closes the link, puts fresh Device objects in both slots, clears sim mode and sets
        /// appState to INIT; run in finally, it also cleans up after a failed assert.
        /// </summary>
        internal static void ResetState()
        {
            TcpRtuWrap.CloseConnections();
            Statix.device = new Device();
            Statix.deviceAlt = new Device();
            Statix.isSimMode = false;
            Statix.appState = APPSTATE.INIT;
        }

        [Fact]
        public void Connect_ReadsTheMeterAndOpensTheConfiguratorTabs_DisconnectClosesThem()
        {
            try
            {
                using (var form = new MainForm(false))
                {
                    ConSettUC page = ShowConnectPage(form, meter.tcpPort);
                    List<string> before = VisibleNavEntries(form);
                    Assert.DoesNotContain("navDISCONNECT", before);

                    Device connected = null;
                    // The handler keeps the sender's configData, which must then be the very
                    // object held in Statix.device.
                    EventHandler succ = (s, e) => connected = ((ConSettUC)s).configData;
                    ConSettUC.SuccConnConfig += succ;
                    try
                    {
                        Assert.Equal("", PressConnect(form, page));
                    }
                    finally
                    {
                        // The event is static, so the handler is removed in finally to keep a
                        // later test's connect from calling this lambda.
                        ConSettUC.SuccConnConfig -= succ;
                    }

                    Assert.Same(Statix.device, connected);
                    Assert.Equal("123456", Statix.device.serial);
                    Assert.Equal(DeviceType.ZEN_LOG, Statix.device.deviceType);
                    Assert.Equal("Tank farm", Statix.device.devName);
                    // input 2's decimal places, which output B's page shows its zero and full by
                    Assert.Equal(1, Statix.device.listIMdata[1].decimalPlaces);
                    Assert.Equal(DeviceType.ZEN_LOG, Statix.deviceAlt.deviceType);
                    // deviceAlt has the same device type but must be a separate object.
                    Assert.NotSame(Statix.device, Statix.deviceAlt);
                    Assert.True(TcpRtuWrap.isConnected);

                    List<string> after = VisibleNavEntries(form);
                    Assert.Contains("navDISCONNECT", after);
                    // Connecting may add nav entries but must hide none: every entry visible
                    // before is still visible.
                    Assert.Empty(before.Except(after));

                    Click(form.Controls[0].Controls.Find("navDISCONNECT", true).Single());
                    // Disconnect must restore exactly the nav entries from before, close the link,
                    // clear the serial and leave the connect page visible.
                    Assert.Equal(before, VisibleNavEntries(form));
                    Assert.False(TcpRtuWrap.isConnected);
                    Assert.Equal("", Statix.device.serial);
                    Assert.True(page.Visible);
                }
            }
            finally
            {
                ResetState();
            }
        }

        [Fact]
        public void Connect_WithNothingListening_ReportsFailureAndOpensNoTabs()
        {
            // Port 0 lets the OS pick a free port; after Stop nothing listens on it, so the
            // connect is refused.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int closedPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            try
            {
                using (var form = new MainForm(false))
                {
                    ConSettUC page = ShowConnectPage(form, closedPort);
                    List<string> before = VisibleNavEntries(form);
                    bool raised = false;
                    EventHandler succ = (s, e) => raised = true;
                    ConSettUC.SuccConnConfig += succ;
                    try
                    {
                        // Exactly one message box is expected, and it must carry this text.
                        Assert.Equal("Error connecting to device", PressConnect(form, page));
                    }
                    finally
                    {
                        ConSettUC.SuccConnConfig -= succ;
                    }

                    Assert.False(raised);
                    Assert.Equal(before, VisibleNavEntries(form));
                    Assert.False(Statix.appStateIsConnOrPausedConn);
                    Assert.True(page.Visible);
                }
            }
            finally
            {
                ResetState();
            }
        }

        [Fact]
        public void Settings_AreSavedAndReadBackByTheNextPage()
        {
            // The values have to be stored by the time this form is disposed, since the next page
            // reads them back.
            using (var form = new Form())
            {
                var page = new ConSettUC(false) { Parent = form };
                form.Show();
                // Tab 2 is selected so that the RTU and modem fields can be filled; the switch
                // back to tab 1 makes TCP the tab that is saved.
                page.tabCtrlConnection.SelectedIndex = 2;
                Find<NumericUpDown>(page, "numStatID_RTU").Value = 7;
                Find<TextBox>(page, "txtIPaddTCP").Text = "127.0.0.1";
                Find<NumericUpDown>(page, "numTCPport").Value = 5021;
                Find<NumericUpDown>(page, "numTimeout_TCP").Value = 750;
                Find<NumericUpDown>(page, "numStatID_TCP").Value = 3;
                Find<TextBox>(page, "txtIPaddModem").Text = "127.0.0.2";
                Find<NumericUpDown>(page, "numPort_Mobile").Value = 5022;
                page.tabCtrlConnection.SelectedIndex = 1;
            }
            // Clearing ipAdd shows that the new page itself sets the link from the stored
            // settings.
            TcpRtuWrap.ipAdd = "";

            using (var page = new ConSettUC(false))
            {
                Assert.Equal(1, page.tabCtrlConnection.SelectedIndex);
                Assert.Equal(7, Find<NumericUpDown>(page, "numStatID_RTU").Value);
                Assert.Equal("127.0.0.2", Find<TextBox>(page, "txtIPaddModem").Text);
                Assert.Equal(5022, Find<NumericUpDown>(page, "numPort_Mobile").Value);
                // the TCP tab is the one in use, so the link takes its settings
                Assert.Equal(ConType.TCP, TcpRtuWrap.conType);
                // The arrays are compared element by element, so the types must match as well:
                // port and timeout as int, station id as byte.
                Assert.Equal(new object[] { "127.0.0.1", 5021, 750, (byte)3 },
                    new object[] { TcpRtuWrap.ipAdd, TcpRtuWrap.TCPport, TcpRtuWrap.timeout, TcpRtuWrap.stationID });
            }
        }
    }
}
