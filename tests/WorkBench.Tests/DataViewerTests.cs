/*
 * Drives WorkBench's offline data viewer through a real MainForm. Samples are stored in the
 * database, or written as an SD card .BIN file and imported. The Data Viewer entry and a source
 * tile are clicked, and View Data on the range page opens DataViewerUC. The tests then check its
 * main curves, distribution bars, CSV export and labels. Clicks go through Control.OnClick by
 * reflection, and Page pumps queued messages before taking the single visible page in MainUC's
 * pnlContent. Modal dialogs (ParseSD, the data range form, message boxes) are answered by WinForms
 * timers started before the click that opens them; each timer polls Application.OpenForms. Each
 * test runs inside TempAppData.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WorkBench.UserControls;
using Xunit;
using ZedGraph;

namespace WorkBench.Tests
{
    /// <summary>
    /// The offline data viewer as a user reaches it: MainUC's Data Viewer entry, the data source
    /// page, the range page, the viewer.
    /// </summary>
    [Collection("Statix")]
    public class DataViewerTests : IDisposable
    {
        /// <summary>
        /// Every sample time is t0 plus whole minutes, so all times checked below end in :09.
        /// </summary>
        static readonly DateTime t0 = new DateTime(2021, 3, 7, 14, 5, 9);
        // DataViewerUC makes its executable's folder the process's current directory
        readonly string currentDirectory = Environment.CurrentDirectory;

        public void Dispose()
        {
            Environment.CurrentDirectory = currentDirectory;
        }

        static void Click(Control control)
        {
            // The protected OnClick raises the control's Click event, so panels and buttons are
            // clicked without any mouse input.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        static T Find<T>(Control c, string name) where T : Control
        {
            return (T)c.Controls.Find(name, true).Single();
        }

        static Control Page(MainUC mainUC)
        {
            // Queued messages run first; Single then fails if no page, or more than one, is
            // visible.
            Application.DoEvents();
            return mainUC.Controls["pnlContent"].Controls.Cast<Control>().Single(c => c.Visible);
        }

        /// <summary>
        /// Opens the Data Viewer entry, picks the source kind and returns the page shown then.
        /// </summary>
        static Control OpenSource(MainForm form, string sourceTile)
        {
            MainUC mainUC = (MainUC)form.Controls[0];
            form.Show();
            Click(mainUC.Controls.Find("navDATAVIEWER", true).Single());
            // This asserts that the entry first shows the DataSource_UC page, then clicks the
            // named tile on it.
            Click(Find<Panel>(Assert.IsType<DataSource_UC>(Page(mainUC)), sourceTile));
            return Page(mainUC);
        }

        static GraphRangeAndSettUC OpenRangePage(MainForm form, string sourceTile)
        {
            return Assert.IsType<GraphRangeAndSettUC>(OpenSource(form, sourceTile));
        }

        static DataViewerUC ViewData(MainForm form, GraphRangeAndSettUC rangePage)
        {
            Click(Find<Button>(rangePage, "btnViewData"));
            return Assert.IsType<DataViewerUC>(Page((MainUC)form.Controls[0]));
        }

        /// <summary>
        /// The points of channel ch's curve on the main graph.
        /// </summary>
        static PointPair[] MainCurve(DataViewerUC viewer, int ch)
        {
            // Curves are held in channel order, so channel ch is at index ch − 1.
            CurveItem curve = viewer.zgcMain.GraphPane.CurveList[ch - 1];
            return Enumerable.Range(0, curve.Points.Count).Select(i => curve.Points[i]).ToArray();
        }

        /// <summary>
        /// Device D42's samples as the live poll stores them: 30, one a minute from t0; sample n's
        /// channel c is value(n, c).
        /// </summary>
        static void StoreDeviceSamples(Func<int, int, decimal> value)
        {
            // Columns follow the live poll's table: Date, Trigger, then Channel1 to Channel16, all
            // stored as strings.
            DataTable poll = new DataTable();
            poll.Columns.Add("Date", typeof(DateTime));
            poll.Columns.Add("Trigger", typeof(string));
            for (int c = 1; c < 17; c++) poll.Columns.Add("Channel" + c, typeof(string));
            for (int n = 0; n < 30; n++)
                poll.Rows.Add(new object[] { t0.AddMinutes(n), "26" }.Concat(Enumerable.Range(1, 16).Select(c => (object)value(n, c).ToString(CultureInfo.InvariantCulture))).ToArray());
            // The device is registered before its rows are inserted.
            DBMethods.InsertNewDeviceToDB("D42", "Tank", new string[16], new string[16]);
            DBMethods.monitorInsertDataToDatabase("D42", poll);
        }

        [Fact]
        public void StoredDeviceSamples_GraphFromChosenDate_AndExportToCsv()
        {
            using (new TempAppData())
            using (MainForm form = new MainForm(false))
            {
                // Channel c of sample n is n + c/4, so channel 3 runs 0.75, 1.75, and so on.
                StoreDeviceSamples((n, c) => n + c / 4m);

                GraphRangeAndSettUC rangePage = OpenRangePage(form, "pnlOffline");
                // D42 is the only device stored, and the range page is expected to preselect it.
                Assert.Equal("D42", Find<ComboBox>(rangePage, "cmbDataSource").SelectedItem);
                // The From date and time pickers get the same value, sample 10's time, so the view
                // should start at sample 10.
                Find<DateTimePicker>(rangePage, "dtpFromDate").Value = Find<DateTimePicker>(rangePage, "dtpFromTime").Value = t0.AddMinutes(10);
                DataViewerUC viewer = ViewData(form, rangePage);

                // samples 10..29, channel 3 = n + 0.75, at their times
                PointPair[] points = MainCurve(viewer, 3);
                Assert.Equal(Enumerable.Range(10, 20).Select(n => n + 0.75), points.Select(p => p.Y));
                // X values are XDate doubles counted in days; rounding to 6 places compares them
                // to about 0.09 s (1e-6 day is 0.0864 s).
                Assert.Equal(Enumerable.Range(10, 20).Select(n => Math.Round((double)new XDate(t0.AddMinutes(n)), 6)), points.Select(p => Math.Round(p.X, 6)));

                // ExportCSV's export of the rows on view; its worker reports back through the dialog, as
                // Mono's WindowsFormsSynchronizationContext posts to the thread that made the first one
                string csv = Path.Combine(Path.GetTempPath(), "dv-" + Guid.NewGuid().ToString("N") + ".csv");
                // The row count comes from the temp table behind the current view, which should be
                // 20 rows here.
                using (LengthyDGV export = new LengthyDGV(csv, DBMethods.GetNumRowsInTable(Statix.stTempTableName)))
                {
                    System.Threading.SynchronizationContext testContext = System.Threading.SynchronizationContext.Current;
                    // The context is swapped only around ShowDialog and restored in finally, so
                    // later code keeps the test's own context.
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new ConnectTests.FormContext(export));
                    try { Assert.Equal(DialogResult.OK, export.ShowDialog()); }
                    finally { System.Threading.SynchronizationContext.SetSynchronizationContext(testContext); }
                }
                string[] lines = File.ReadAllLines(csv);
                File.Delete(csv);
                // One header line plus the 20 rows on view.
                Assert.Equal(21, lines.Length);
                Assert.Equal("Index,Time Stamp," + string.Join(",", Enumerable.Range(1, 16)), lines[0]);
                // Export row 1 is sample 10 at 14:15:09; its channels 1 to 3 are 10.25, 10.5 and
                // 10.75.
                Assert.Equal("1,2021-03-07 14:15:09,10.25,10.5,10.75", string.Join(",", lines[1].Split(',').Take(5)));
                // Row 20 is sample 29 at t0 + 29 minutes, and its channel 1 is 29.25.
                Assert.StartsWith("20,2021-03-07 14:34:09,29.25,", lines[20]);
            }
        }

        /// <summary>
        /// The distribution tab: its sample count label, and one bar series with a bar (value, count)
        /// for each value.
        /// </summary>
        static void AssertDistribution(DataViewerUC viewer, int total, params double[] countsOf0To2)
        {
            Assert.Equal("Total count: " + total, Find<System.Windows.Forms.Label>(viewer, "lblSamplesCount").Text);
            // zgcDist is a private field, so it is read through reflection.
            ZedGraphControl zgcDist = (ZedGraphControl)typeof(DataViewerUC).GetField("zgcDist", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(viewer);
            CurveItem bars = Assert.IsType<BarItem>(zgcDist.GraphPane.CurveList.Single());
            // Bars are sorted by X so their stored order does not matter, and each is compared as
            // "value:count", for example "0:10".
            Assert.Equal(new[] { 0.0, 1, 2 }.Zip(countsOf0To2, (v, n) => v + ":" + n),
                Enumerable.Range(0, bars.Points.Count).Select(i => bars.Points[i]).OrderBy(p => p.X).Select(p => p.X + ":" + p.Y));
        }

        [Fact]
        public void Distribution_CountsTheSamplesOnView_WithOneBarPerValue_AlsoAfterARangeChange()
        {
            using (new TempAppData())
            using (MainForm form = new MainForm(false))
            {
                // With n % 3, the 30 samples hold 10 each of 0, 1 and 2. Samples 10 to 29 hold 0
                // six times (12, 15 … 27), 1 seven times (10 … 28) and 2 seven times (11 … 29).
                StoreDeviceSamples((n, c) => n % 3);
                DataViewerUC viewer = ViewData(form, OpenRangePage(form, "pnlOffline"));
                // Tab index 2 is the distribution tab.
                Find<TabControl>(viewer, "tabControlForm1").SelectedIndex = 2;
                AssertDistribution(viewer, 30, 10, 10, 10);

                // the viewer's Data Range: samples 10..29 (OK pressed once the dialog is up)
                using (Timer setRange = new Timer { Interval = 50 })
                {
                    setRange.Tick += (s, e) =>
                    {
                        Form range = Application.OpenForms.OfType<WorkBench.Forms.FormContainer>().FirstOrDefault();
                        if (range == null || !range.Visible) return;
                        // The timer is stopped before the dialog is filled in, so it acts only
                        // once.
                        setRange.Stop();
                        Find<DateTimePicker>(range, "dtpFromDate").Value = Find<DateTimePicker>(range, "dtpFromTime").Value = t0.AddMinutes(10);
                        Click(Find<Button>(range, "btnOK"));
                    };
                    setRange.Start();
                    // The range dialog opens from this click, and the timer above fills it in and
                    // presses OK.
                    Click(Find<Panel>(viewer, "pnlDataRange"));
                }
                AssertDistribution(viewer, 20, 6, 7, 7);
            }
        }

        /// <summary>
        /// An SD card .BIN file as ParseSD reads it: a 512-byte header (sample count, serial, then
        /// at 256 the length and body of the log's info block: 16 F32 channels), samples from
        /// offset 640, each a length byte and trigger, day, month, year, time of day in hundredths
        /// of a second, 16 big-endian floats. Sample n is t0 + n minutes, channel c = n + c/4.
        /// </summary>
        static string WriteSDFile(int samples)
        {
            MemoryStream file = new MemoryStream();
            byte[] header = new byte[640];
            // Only byte 3 carries the sample count, so the (byte) cast limits this helper to 255
            // samples.
            header[3] = (byte)samples;
            // The import test expects this byte to come back as Statix.devSerial "77".
            header[15] = 77;
            // The info block length is 85: five leading bytes, then one five-byte entry per
            // channel, starting at 262.
            header[256] = 5 + 16 * 5;
            for (int c = 0; c < 16; c++)
            {
                // Each entry is the register's high byte and low byte, then the type byte; its
                // last two bytes stay zero.
                int reg = 1193 + 2 * c;
                header[262 + c * 5] = (byte)(reg >> 8);
                header[263 + c * 5] = (byte)reg;
                header[264 + c * 5] = 0x70;    // F32
            }
            file.Write(header, 0, header.Length);
            for (int n = 0; n < samples; n++)
            {
                DateTime t = t0.AddMinutes(n);
                // Whole seconds times 100, so t0's 14:05:09 becomes 50709 s, or 5070900
                // hundredths. That is written as three big-endian bytes, and a full day
                // (8,640,000) still fits in 24 bits.
                int hundredths = (int)t.TimeOfDay.TotalSeconds * 100;
                // The length byte is written as 4 + 7 + 64, where 64 is the sixteen 4-byte floats;
                // the year is stored as year − 2000.
                file.Write(new byte[] { 4 + 7 + 64, 26, (byte)t.Day, (byte)t.Month, (byte)(t.Year - 2000), (byte)(hundredths >> 16), (byte)(hundredths >> 8), (byte)hundredths }, 0, 8);
                for (int c = 1; c < 17; c++)
                    file.Write(Enumerable.Reverse(BitConverter.GetBytes(n + c / 4f)).ToArray(), 0, 4);
            }
            string path = Path.Combine(Path.GetTempPath(), "dv-" + Guid.NewGuid().ToString("N") + ".BIN");
            File.WriteAllBytes(path, file.ToArray());
            return path;
        }

        /// <summary>
        /// Imports the file through the SD card tile's dialog (modal: filled in and Import pressed
        /// once it is up) and returns the page shown then.
        /// </summary>
        static Control ImportSDFile(MainForm form, string sdFile)
        {
            // The timer starts before OpenSource because the SD tile's click does not return until
            // the modal ParseSD dialog closes.
            using (Timer fillIn = new Timer())
            {
                fillIn.Interval = 50;
                fillIn.Tick += (s, e) =>
                {
                    ParseSD parseSD = Application.OpenForms.OfType<ParseSD>().FirstOrDefault();
                    if (parseSD == null || !parseSD.Visible) return;
                    fillIn.Stop();
                    Find<TextBox>(parseSD, "txtSDcardFile").Text = sdFile;
                    Find<TextBox>(parseSD, "txtName").Text = "card_1";
                    Click(Find<Button>(parseSD, "btnImport"));
                };
                fillIn.Start();
                Control page = OpenSource(form, "pnlSDcard");
                // The import has finished by now, so the temp file can be deleted.
                File.Delete(sdFile);
                return page;
            }
        }

        [Fact]
        public void SDCardFile_ImportsThroughParseSD_AndGraphs()
        {
            using (new TempAppData())
            using (MainForm form = new MainForm(false))
            {
                GraphRangeAndSettUC rangePage = Assert.IsType<GraphRangeAndSettUC>(ImportSDFile(form, WriteSDFile(12)));

                Assert.Equal("77", Statix.devSerial);
                Assert.Equal("card_1", Find<ComboBox>(rangePage, "cmbDataSource").SelectedItem);
                Assert.Equal("12", Find<System.Windows.Forms.Label>(rangePage, "lblSampleCount").Text);
                DataViewerUC viewer = ViewData(form, rangePage);

                PointPair[] points = MainCurve(viewer, 16);
                // Channel 16 is n + 16/4, so the 12 points are 4 to 15.
                Assert.Equal(Enumerable.Range(0, 12).Select(n => n + 4.0), points.Select(p => p.Y));
                // The last point is sample 11, at t0 + 11 minutes.
                Assert.Equal(Math.Round((double)new XDate(t0.AddMinutes(11)), 6), Math.Round(points[11].X, 6));
            }
        }

        [Fact]
        public void SDCardFileWithoutSamples_OpensTheRangePageEmpty()
        {
            using (new TempAppData())
            using (MainForm form = new MainForm(false))
            {
                // A header with a count of 0 and no sample records is still expected to import, as
                // an empty source.
                GraphRangeAndSettUC rangePage = Assert.IsType<GraphRangeAndSettUC>(ImportSDFile(form, WriteSDFile(0)));
                Assert.Equal("card_1", Find<ComboBox>(rangePage, "cmbDataSource").SelectedItem);
                Assert.Equal("0", Find<System.Windows.Forms.Label>(rangePage, "lblSampleCount").Text);
            }
        }

        [Fact]
        public void SDCardFileParseSDCannotRead_IsNotImported_AndTheUserIsToldSo()
        {
            using (new TempAppData())
            using (MainForm form = new MainForm(false))
            using (Timer answer = new Timer { Interval = 50 })
            {
                string message = null;
                answer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.OfType<Define.UICommon.MyMessageBoxInstance>().FirstOrDefault();
                    if (box == null || !box.Visible) return;
                    // The label's text is captured before the box closes, so it is checked after
                    // the import returns.
                    message = Find<System.Windows.Forms.Label>(box, "lblMessage1").Text;
                    box.Close();
                };
                answer.Start();
                string emptyFile = Path.Combine(Path.GetTempPath(), "dv-" + Guid.NewGuid().ToString("N") + ".BIN");
                // A zero-byte file has no header for ParseSD to read.
                File.WriteAllBytes(emptyFile, new byte[0]);

                // After the failed import, the data source page is still the page shown.
                Assert.IsType<DataSource_UC>(ImportSDFile(form, emptyFile));
                Assert.StartsWith("The SD card file was not imported.", message);
            }
        }

        [Fact]
        public void SDCardSample_WithIntegerAndTextChannels_DecodesEachAtItsWidth()
        {
            // the info block (as at 256 of the file): inputs 1-5 as S16, U8, S24, ASCII, U32, input 6 as F32
            var info = new System.Collections.Generic.List<byte> { 0, 0, 0, 0, 0, 0 };
            int[] regs = { 17, 19, 21, 23, 25, 1203 };
            byte[] types = { 0x30, 0x00, 0x90, 0x60, 0x40, 0x70 };
            for (int c = 0; c < 6; c++)
                info.AddRange(new byte[] { (byte)(regs[c] >> 8), (byte)regs[c], types[c], 0, 0 });
            var helper = new DataLogReader.DataLogHelper();
            Assert.True(helper.ProcessInfoResponse(info.ToArray()));

            // After the date and time bytes, each value sits at its type's width: FF 38 is −200
            // and C8 is 200. FE 79 60 is −100000, "AB" padded to 8 bytes is the text, C0 00 00 00
            // is 3221225472, and 40 E0 00 00 is the float 7.
            byte[] sample = { 26, 7, 3, 21, 0, 0, 100, 0xFF, 0x38, 200, 0xFE, 0x79, 0x60, (byte)'A', (byte)'B', 0, 0, 0, 0, 0, 0, 0xC0, 0, 0, 0, 0x40, 0xE0, 0, 0 };
            DataLogReader.SingleDataLogEntry entry = null;
            Assert.True(helper.ProcessLogData(sample, DataLogReader.DataLogHelper.TransferMethod.SD_CARD, -1, ref entry));
            Assert.Equal(new[] { "-200", "200", "-100000", "AB", "3221225472", "7" }, entry.listLogValues.Select(v => v.value));
        }
    }
}
