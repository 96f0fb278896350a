using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WorkBench.UserControls;
using Xunit;
using ZedGraph;

namespace WorkBench.Tests
{
    /// <summary>
    /// The Zen logger with a data log: its 16 inputs logged as F32, 20 records a minute apart
    /// (input c of record n = 10n + c; shown with the inputs' decimals), write pointer after the 15th
    /// (a test moves it on to log the rest), room for 1000.
    /// </summary>
    public class LoggingZenMeter : MeterLink
    {
        public static readonly DateTime t0 = new DateTime(2024, 3, 15, 8, 30, 0);

        static string LogRegisters()
        {
            var file = new StringBuilder(ZenMeter.ZenRegisters + "4591..4606 0\n486 1000 0\n488 15 0\nloginfo 1234 0\n");
            for (int c = 0; c < 16; c++)
                file.Append("logchan " + (1193 + 2 * c) + " F32 001\n");
            for (int n = 0; n < 20; n++)
                file.Append("logrec 26 " + t0.AddMinutes(n).ToString("yyyy-MM-dd HH:mm:ss.00", CultureInfo.InvariantCulture) + " " +
                    string.Join(" ", Enumerable.Range(1, 16).Select(c => (10 * n + c).ToString(CultureInfo.InvariantCulture))) + "\n");
            return file.ToString();
        }

        public LoggingZenMeter() : base(LogRegisters())
        {
        }
    }

    [Collection("Meter")]
    public class OnlineViewerTests : IClassFixture<LoggingZenMeter>, IClassFixture<TempAppData>
    {
        private readonly LoggingZenMeter meter;
        // DataViewerUC makes its executable's folder the process's current directory
        readonly string currentDirectory = Environment.CurrentDirectory;

        public OnlineViewerTests(LoggingZenMeter meter, TempAppData appData)
        {
            this.meter = meter;
        }

        static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        static Control Page(MainForm form)
        {
            Application.DoEvents();
            return form.Controls[0].Controls["pnlContent"].Controls.Cast<Control>().Single(c => c.Visible);
        }

        /// <summary>
        /// Presses View Data on the range page; the download runs in the background and the viewer
        /// replaces the progress page when done. A message box instead would wait for a user: its text
        /// is noted, the box closed, and the test fails with it.
        /// </summary>
        static DataViewerUC ViewData(MainForm form)
        {
            GraphRangeAndSettUC rangePage = Assert.IsType<GraphRangeAndSettUC>(Page(form));
            SynchronizationContext testContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new ConnectTests.FormContext(form));
            WindowsFormsSynchronizationContext.AutoInstall = false;     // the controls made meanwhile keep it
            DataViewerUC viewer = null;
            string message = "";
            try
            {
                using (var closer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    closer.Tick += (s, e) =>
                    {
                        foreach (var box in Application.OpenForms.OfType<Define.UICommon.MyMessageBoxInstance>().ToList())
                        {
                            message += box.Controls.Find("lblMessage1", true).Single().Text;
                            box.Close();
                        }
                    };
                    closer.Start();
                    Click(rangePage.Controls.Find("btnViewData", true).Single());
                    for (DateTime deadline = DateTime.Now.AddSeconds(30); viewer == null && message == "" && DateTime.Now < deadline; Thread.Sleep(20))
                        viewer = Page(form) as DataViewerUC;
                }
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
                SynchronizationContext.SetSynchronizationContext(testContext);
            }
            Assert.Equal("", message);
            Assert.NotNull(viewer);
            return viewer;
        }

        /// <summary>The device's table in time order: DateTime(TimeStamp), V1..V16.</summary>
        static DataTable Stored()
        {
            DataTable stored = null;
            Assert.True(DBMethods.GenericDBread("SELECT DateTime(TimeStamp), V1, V2, V3, V4, V5, V6, V7, V8, V9, V10, V11, V12, V13, V14, V15, V16 FROM tbData_123456 ORDER BY TimeStamp", ref stored));
            for (int n = 0; n < stored.Rows.Count; n++)
            {
                Assert.Equal(LoggingZenMeter.t0.AddMinutes(n).ToString("yyyy-MM-dd HH:mm:ss"), stored.Rows[n][0]);
                Assert.Equal(Enumerable.Range(1, 16).Select(c => 10.0 * n + c), Enumerable.Range(1, 16).Select(c => double.Parse(stored.Rows[n][c].ToString(), CultureInfo.InvariantCulture)));
            }
            return stored;
        }

        /// <summary>Input 3 on the main graph: records first..last at their times.</summary>
        static void AssertGraphed(DataViewerUC viewer, int first, int last)
        {
            CurveItem curve = viewer.zgcMain.GraphPane.CurveList[2];
            PointPair[] points = Enumerable.Range(0, curve.Points.Count).Select(i => curve.Points[i]).ToArray();
            Assert.Equal(Enumerable.Range(first, last - first + 1).Select(n => 10.0 * n + 3), points.Select(p => p.Y));
            Assert.Equal(Math.Round((double)new XDate(LoggingZenMeter.t0.AddMinutes(last)), 6), Math.Round(points[points.Length - 1].X, 6));
        }

        /// <summary>Lets the viewer poll (its reads report back on the form's thread) until done() holds, 30 s at most.</summary>
        static void PollUntil(MainForm form, Func<bool> done)
        {
            SynchronizationContext testContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new ConnectTests.FormContext(form));
            WindowsFormsSynchronizationContext.AutoInstall = false;     // the controls made meanwhile keep it
            try
            {
                for (DateTime deadline = DateTime.Now.AddSeconds(30); !done() && DateTime.Now < deadline; Thread.Sleep(20))
                    Application.DoEvents();
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
                SynchronizationContext.SetSynchronizationContext(testContext);
            }
        }

        static T Field<T>(DataViewerUC viewer, string name)
        {
            return (T)typeof(DataViewerUC).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(viewer);
        }

        /// <summary>The values the distribution has a bar for, in order.</summary>
        static double[] DistributionBars(DataViewerUC viewer)
        {
            CurveItem bars = Field<ZedGraphControl>(viewer, "zgcDist").GraphPane.CurveList.Single();
            return Enumerable.Range(0, bars.Points.Count).Select(i => bars.Points[i].X).OrderBy(x => x).ToArray();
        }

        /// <summary>
        /// The log full (room for its 20 records): a read at the last slot moves the read pointer on
        /// to slot 0, and a reverse read at slot 0 moves the reverse read pointer back to the last slot.
        /// </summary>
        [Fact]
        public void LogReads_WrapThePointersAtTheEndOfTheLog()
        {
            meter.Connect("TCP");
            try
            {
                Assert.True(Define.ModbusMaster.TcpRtuWrap.WriteSingleRegister(486, 20));
                Assert.True(ComClasses.DataLogHelper.HasDataLogging());
                ComClasses.DataLogHelper.InitTables();
                ComClasses.DataLogHelper.permLogDataAssigned = false;
                PointPairList[] ppl = Enumerable.Range(0, 16).Select(c => new PointPairList()).ToArray();
                DateTime t = new DateTime();

                int rp = 19;
                Assert.True(ComClasses.DataLogHelper.AssignPointerWithValue(ComClasses.LogPollType.RP, rp));
                Assert.True(ComClasses.DataLogHelper.PollLogData(ComClasses.LogPollType.RP, ref rp, true, ref ComClasses.DataLogHelper.tbl_RP, ref ppl, ref t));
                Assert.Equal(LoggingZenMeter.t0.AddMinutes(19), t);
                Assert.Equal(0, rp);

                int rrp = 0;
                Assert.True(ComClasses.DataLogHelper.AssignPointerWithValue(ComClasses.LogPollType.RRP, rrp));
                Assert.True(ComClasses.DataLogHelper.PollLogData(ComClasses.LogPollType.RRP, ref rrp, true, ref ComClasses.DataLogHelper.tempTable, ref ppl, ref t));
                Assert.Equal(LoggingZenMeter.t0, t);
                Assert.Equal(19, rrp);
            }
            finally
            {
                Define.ModbusMaster.TcpRtuWrap.WriteSingleRegister(486, 1000);
                ComClasses.DataLogHelper.AssignPointerWithValue(ComClasses.LogPollType.RP, 0);
                ComClasses.DataLogHelper.AssignPointerWithValue(ComClasses.LogPollType.RRP, 0);
                ConnectTests.ResetState();
            }
        }

        /// <summary>Logged integers decode with their width and sign (no divisor in their formats).</summary>
        [Fact]
        public void LoggedIntegers_DecodeWithTheirWidthAndSign()
        {
            // the info block: U8, S8, U32, S32, U24, S24 channels
            var info = new System.Collections.Generic.List<byte> { 0, 7 + 1 + 1 + 4 + 4 + 3 + 3, 0, 0, 0, 0 };
            foreach (byte type in new byte[] { 0x00, 0x10, 0x40, 0x50, 0x80, 0x90 })
                info.AddRange(new byte[] { 0, 0, type, 0, 0 });
            info[0] = (byte)info.Count;
            try
            {
                Assert.True(ComClasses.DataLogHelper.ProcessInfoResponse(info.ToArray()));
                byte[] sample = { 26, 15, 3, 24, 0, 0, 0, 200, 0xFE, 0xC0, 0, 0, 0, 0xFF, 0xFE, 0x79, 0x60, 0x0F, 0x42, 0x40, 0xFE, 0x79, 0x60 };
                Assert.True(ComClasses.DataLogHelper.ProcessLogData(sample, ComClasses.DataLogHelper.TransferMethod.COM));
                Assert.Equal(new[] { "200", "-2", "3221225472", "-100000", "1000000", "-100000" }, ComClasses.DataLogHelper.sampleData.listVals);
            }
            finally
            {
                ComClasses.DataLogHelper.permLogDataAssigned = false;    // the next poll reads the meter's info block
            }
        }

        [Fact]
        public void LoggedText_TakesItsWholeWidth_AndTheNextChannelReadsOn()
        {
            // the info block: an ASCII channel (8 bytes from this register), then a U8
            byte[] info = { 16, 7 + 8 + 1, 0, 0, 0, 0, 0, 0, 0x60, 0, 0, 0, 0, 0x00, 0, 0 };
            try
            {
                Assert.True(ComClasses.DataLogHelper.ProcessInfoResponse(info));
                byte[] sample = { 26, 15, 3, 24, 0, 0, 0, (byte)'Z', (byte)'E', (byte)'N', 0, 0, 0, 0, 0, 42 };
                Assert.True(ComClasses.DataLogHelper.ProcessLogData(sample, ComClasses.DataLogHelper.TransferMethod.COM));
                Assert.Equal(new[] { "ZEN", "42" }, ComClasses.DataLogHelper.sampleData.listVals);
            }
            finally
            {
                ComClasses.DataLogHelper.permLogDataAssigned = false;
            }
        }

        [Fact]
        public void ConnectedLogger_DownloadsItsLogIntoTheDeviceTable_GraphsIt_AndItsDistribution_EachTimeItIsViewed_PollingWhileOpen()
        {
            try
            {
                using (var form = new MainForm(false))
                {
                    Assert.Equal("", ConnectTests.PressConnect(form, ConnectTests.ShowConnectPage(form, meter.tcpPort)));

                    // Data Viewer -> the connected logger's tile -> the range page -> View data
                    Click(form.Controls[0].Controls.Find("navDATAVIEWER", true).Single());
                    Click(Assert.IsType<DataSource_UC>(Page(form)).Controls.Find("pnlConnected", true).Single());
                    DataViewerUC viewer = ViewData(form);

                    // the log's records (all but the newest, which the next poll reads) in the device's table,
                    // the one sample table the data sources list, and on the main graph at their times
                    Assert.Equal(new object[] { "tbData_123456" }, DBMethods.GetTablesList().Rows.Cast<DataRow>().Select(r => r["name"]));
                    int count = Stored().Rows.Count;
                    Assert.InRange(count, 14, 15);
                    AssertGraphed(viewer, 0, count - 1);

                    // the poll reads the newest record; the distribution (input 1's) has a bar for it too
                    // with Toggle Auto-Scroll on, the Ch 1-16 graphs' time axes follow it as the main graph's does
                    Field<ToolStripButton>(viewer, "btnTsClock").PerformClick();
                    PollUntil(form, () => Stored().Rows.Count == 15);
                    count = 15;
                    Assert.Equal(Enumerable.Range(0, count).Select(n => 10.0 * n + 1), DistributionBars(viewer));
                    Scale mainX = viewer.zgcMain.GraphPane.XAxis.Scale;
                    Assert.All(Field<System.Collections.Generic.List<ZedGraphControl>>(viewer, "listSubZGCs"),
                        sub => Assert.Equal(new[] { mainX.Min, mainX.Max }, new[] { sub.GraphPane.XAxis.Scale.Min, sub.GraphPane.XAxis.Scale.Max }));

                    // back to the data source (the viewer left stops polling), the connected logger again; the
                    // logger logs the rest meanwhile, and the second view downloads those records too
                    Click(viewer.Controls.Find("pnlDataSource", true).Single());
                    Assert.False(Field<System.Windows.Forms.Timer>(viewer, "timerPoll").Enabled);
                    Click(Assert.IsType<DataSource_UC>(Page(form)).Controls.Find("pnlConnected", true).Single());
                    Assert.True(Define.ModbusMaster.TcpRtuWrap.WriteSingleRegister(488, 20));
                    viewer = ViewData(form);
                    int total = Stored().Rows.Count;
                    Assert.InRange(total, 19, 20);
                    AssertGraphed(viewer, count, total - 1);

                    // a third view from the first record, its samples from the database: input 3's button
                    // under the distribution shows input 3's bars
                    Click(viewer.Controls.Find("pnlDataSource", true).Single());
                    Click(Assert.IsType<DataSource_UC>(Page(form)).Controls.Find("pnlConnected", true).Single());
                    Control rangePage = Page(form);
                    ((DateTimePicker)rangePage.Controls.Find("dtpFromDate", true).Single()).Value = ((DateTimePicker)rangePage.Controls.Find("dtpFromTime", true).Single()).Value = LoggingZenMeter.t0;
                    viewer = ViewData(form);
                    total = Stored().Rows.Count;
                    Click(viewer.Controls.Find("pnlDist3", true).Single());
                    Assert.Equal(Enumerable.Range(0, total).Select(n => 10.0 * n + 3), DistributionBars(viewer));

                    // the program started again (no record read yet: read time 0), the log all stored: two views
                    // that read nothing keep the stored read time and offer no download
                    PollUntil(form, () => Stored().Rows.Count == 20);
                    ComClasses.DataLogHelper.lastReadTimeStamp = 0;
                    for (int view = 0; view < 2; view++)
                    {
                        Click(viewer.Controls.Find("pnlDataSource", true).Single());
                        Click(Assert.IsType<DataSource_UC>(Page(form)).Controls.Find("pnlConnected", true).Single());
                        viewer = ViewData(form);
                        Assert.Equal(Math.Round((double)new XDate(LoggingZenMeter.t0.AddMinutes(19)), 6), Math.Round(DBMethods.ReadRPTimeFromDB("123456"), 6));
                        Assert.False(viewer.Controls.Find("lblDownload", true).Single().Visible);
                    }

                    // Disconnect with the viewer open: it stops polling
                    Click(form.Controls[0].Controls.Find("navDISCONNECT", true).Single());
                    Assert.False(Field<System.Windows.Forms.Timer>(viewer, "timerPoll").Enabled);
                    // and goes with the device's pages: after Connect, Data Viewer opens the data source page
                    Assert.Equal("", ConnectTests.PressConnect(form, ConnectTests.ShowConnectPage(form, meter.tcpPort)));
                    Click(form.Controls[0].Controls.Find("navDATAVIEWER", true).Single());
                    Assert.IsType<DataSource_UC>(Page(form));
                }
            }
            finally
            {
                Environment.CurrentDirectory = currentDirectory;
                Statix.devSerial = "";
                ConnectTests.ResetState();
            }
        }
    }
}
