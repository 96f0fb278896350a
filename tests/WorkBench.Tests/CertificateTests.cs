/*
 * Tests three WorkBench outputs of a device's configuration: the configuration certificate PDF
 * from SaveConfigCert, the lines HistoryFile writes, and the value RegMod's register edit dialog
 * hands back. The forms are driven by setting their named child controls and invoking their
 * private click handlers through reflection. The results are then read back from the PDF, the
 * history file, or the dialog's DialogResult and regInfo. Statix.device and
 * Statix.filePath_History are static, so each test restores what it changes, and the class sits in
 * the "Statix" collection, whose tests xUnit runs one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Define.ProductInfo;
using WorkBench.DataClasses;
using Xunit;

namespace WorkBench.Tests
{
    [Collection("Statix")]
    public class CertificateTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this holds the device that was current
        /// when that test started, and Dispose puts it back.
        /// </summary>
        readonly Device previous = Statix.device;

        public void Dispose()
        {
            Statix.device = previous;
        }

        static T Find<T>(Control c, string name) where T : Control
        {
            // Single throws when the name matches no control or several anywhere in the tree, so a
            // renamed or duplicated control fails at lookup.
            return (T)c.Controls.Find(name, true).Single();
        }

        static void Click(object target, string handler)
        {
            // The handler is found as a non-public instance method and is called with a null
            // sender and EventArgs.Empty.
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void CreatePDF_WritesTheDevicesChannelsAndRemembersTheCustomer()
        {
            using (new TempAppData())
            {
                // The random eight-character suffix gives each run its own serial, and so its own
                // PDF file name.
                Device device = new Device(DeviceType.ZEN_16) { serial = "CT" + Guid.NewGuid().ToString("N").Substring(0, 8) };
                // With the first input's range set, the PDF is expected to contain "PT100".
                device.listIMdata[0].sensorRange = SensorRange.PT100_1dp;
                Statix.device = device;
                // This is the file the form is expected to write, and the one the finally block
                // deletes.
                string pdf = Path.Combine(Path.GetTempPath(), "Configuration Certificate " + device.serial + ".pdf");
                try
                {
                    using (SaveConfigCert form = new SaveConfigCert())
                    {
                        Find<TextBox>(form, "txtCustName").Text = "Acme Water";
                        Find<TextBox>(form, "txtDistInv").Text = "INV-77";
                        Click(form, "pnlCreatePDF_Click");
                    }

                    string text;
                    // Each page's content stream is read unfiltered as ASCII text; PDF text
                    // operators hold literal strings in parentheses, which is why the checks below
                    // look for "(" + s + ")".
                    using (var doc = PdfSharpCore.Pdf.IO.PdfReader.Open(pdf, PdfSharpCore.Pdf.IO.PdfDocumentOpenMode.ReadOnly))
                        text = string.Concat(doc.Pages.Cast<PdfSharpCore.Pdf.PdfPage>().Select(p => Encoding.ASCII.GetString(p.Contents.CreateSingleContent().Stream.UnfilteredValue)));
                    foreach (string s in new[] { device.serial, "Acme Water", "INV-77", "Input 16", "PT100", "Setpoint 16" })
                        Assert.Contains("(" + s + ")", text);

                    // the details come back pre-filled the next time
                    using (SaveConfigCert form = new SaveConfigCert())
                        Assert.Equal("Acme Water", Find<TextBox>(form, "txtCustName").Text);
                }
                finally
                {
                    File.Delete(pdf);
                }
            }
        }

        [Fact]
        public void HistoryFile_RecordsAnInputAndADualModeSetpointWrite()
        {
            string previousPath = Statix.filePath_History;
            // A fresh temp file means the lines read back are only the ones written here.
            Statix.filePath_History = Path.GetTempFileName();
            try
            {
                Device device = new Device(DeviceType.MERLIN) { serial = "M42", firmware = "1.07" };
                IMDataClass im = new IMDataClass(1, device) { sensorType = SensorType.mA, sensorRange = SensorRange.mA_4to20, decimalPlaces = 1, outputMode = AOMode.mA_4to20 };
                device.listIMdata.Add(im);
                // With decimalPlaces = 1, the stored 0 and 1000 are expected to print as "0.0 to
                // 100.0".
                device.inputZeroAO_mA = 0; device.inputFullAO_mA = 1000;
                SPDataClass sp1 = new SPDataClass(1, device) { spMode = SPmode.CONTROL, spControlFunc = SPcontrolFunction.PUMP_ALT_FILL, onValue = 250, offValue = 50 };
                // Both setpoints use the same dual pump function, so writing sp1's history alone
                // is expected to record the pair "Setpoints 1 & 2" and sp2's on value of 300 as
                // 30.0.
                SPDataClass sp2 = new SPDataClass(2, device) { spMode = SPmode.CONTROL, spControlFunc = SPcontrolFunction.PUMP_ALT_FILL, onValue = 300, offValue = 75 };
                device.listSPdata.Add(sp1);
                device.listSPdata.Add(sp2);
                Statix.device = device;

                HistoryFile.WriteInputConfiguration(device, im);
                HistoryFile.WriteSetpointHistory(device, sp1);

                string[] lines = File.ReadAllLines(Statix.filePath_History);
                Assert.Contains("Serial: M42", lines);
                Assert.Contains("Channel: Input 1", lines);
                Assert.Contains("Retransmission Input Scaling: 0.0 to 100.0", lines);
                Assert.Contains("Channels: Setpoints 1 & 2", lines);
                Assert.Contains("Setpoint 2 On Value: 30.0", lines);
            }
            finally
            {
                File.Delete(Statix.filePath_History);
                Statix.filePath_History = previousPath;
            }
        }

        [Theory]
        [InlineData(RegType.U16, "12", "345", DialogResult.OK)]
        [InlineData(RegType.F32, "1.5", "2.25", DialogResult.OK)]
        [InlineData(RegType.F32, "1.5", "abc", DialogResult.None)]
        public void RegMod_ReturnsTheEditedValueOnlyWhenValid(RegType type, string before, string typed, DialogResult result)
        {
            using (RegMod form = new RegMod(new RegInfo { regAddress = 4105, name = "fw", regType = type, value = before }))
            {
                // An F32 value is typed as text into txtVal, while a U16 value goes through the
                // numValue spinner.
                if (type == RegType.F32)
                    Find<TextBox>(form, "txtVal").Text = typed;
                else
                    Find<NumericUpDown>(form, "numValue").Value = decimal.Parse(typed);
                // the "not valid" message box is closed as a user would
                using (var closer = new Timer { Interval = 100 })
                {
                    // Every 100 ms this closes any open MyMessageBoxInstance, so a message raised
                    // during the save click does not wait for a user.
                    closer.Tick += (s, e) => Application.OpenForms.OfType<Define.UICommon.MyMessageBoxInstance>().ToList().ForEach(m => m.Close());
                    closer.Start();
                    Click(form, "btnSave_Click");
                }
                Assert.Equal(result, form.DialogResult);
                // On OK, regInfo.value is the typed text; otherwise it keeps the original, so
                // "abc" leaves "1.5".
                Assert.Equal(result == DialogResult.OK ? typed : before, form.regInfo.value);
            }
        }
    }
}
