using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WorkBench.ComClasses;
using WorkBench.DataClasses;
using WorkBench.UserControls.Configurator;
using Xunit;

namespace WorkBench.Tests
{
    /// <summary>
    /// The old-generation (GF40 / Zen16) configurator: pages in a ConfiguratorNewUC reading the
    /// stand-in Zen meter (ZenMeter's registers) into a ConfigDataContainer.
    /// </summary>
    [Collection("Meter")]
    public class OldGenConfiguratorTests : IClassFixture<ZenMeter>, System.IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with a freshly opened
        /// TCP link to the ZenMeter fixture.
        /// </summary>
        public OldGenConfiguratorTests(ZenMeter meter)
        {
            meter.Connect("TCP");
        }

        /// <summary>
        /// Each InputOutputUC takes ScalingOffsetUC's static events for good; the pages of these
        /// tests let go of them, so the next page's editor doesn't reach them.
        /// </summary>
        public void Dispose()
        {
            // A field-like event's backing field carries the event's name, so GetField finds the
            // three events' delegates under these names.
            foreach (string name in new[] { "ValueChanged", "ControlsClicked", "DoneClicked" })
                typeof(ScalingOffsetUC).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        static T Field<T>(object owner, string name)
        {
            // GetField returns null for an unknown name, and the call then fails with a
            // NullReferenceException instead of a clear message.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static ConfiguratorNewUC ZenHost(params int[] inputs)
        {
            // Called with no channels, ZenHost suits the modem tests, which use no input.
            var host = new ConfiguratorNewUC(MeterType.ZEN16);
            // the program decodes no sensor type/range from the module's setup registers, so the
            // inputs come as 4-20 mA ones (with none, the page reports a configuration error)
            foreach (int ch in inputs)
                host.gConfigData_Init.listIMdata.Add(new IMdataClass { chNum = ch, sensorType = SensorType.mA, sensorRange = SensorRange.mA_4to20 });
            return host;
        }

        [Fact]
        public void InputPage_ReadsTheModuleOnceAndShowsIt()
        {
            ConfiguratorNewUC host = ZenHost(1);
            var page = new InputOutputUC();
            host.ShowPage(page);

            Assert.True(page.LoadIM(1));

            IMdataClass im = host.gConfigData_Init.listIMdata[0];
            Assert.True(im.hasBeenRead);
            Assert.Equal("Level", im.name);
            Assert.Equal(2, im.decimalPlaces);
            Assert.Equal(1000, im.limitOutMax);
            Assert.Equal(-1000, im.limitOutMin);
            Assert.True(im.limitOutChecked);
            Assert.Equal(-9999, im.sensorError);
            Assert.Equal(5, im.offsetTrim);
            Assert.Equal("Level", Field<TextBox>(page, "txtChanName").Text);
            Assert.Equal(-9999m, Field<NumericUpDown>(page, "numSensorError").Value);
        }

        [Fact]
        public void InputPage_EditIsStagedInTheAltCopyOnly()
        {
            ConfiguratorNewUC host = ZenHost(1);
            var page = new InputOutputUC();
            host.ShowPage(page);
            Assert.True(page.LoadIM(1));

            Field<TextBox>(page, "txtChanName").Text = "Tank level";
            page.currentUIaltered = true;
            page.SaveUItoDataClass();

            // GetMostRecentIMdata returns the staged channel, so it shows the new name while Init
            // keeps the one that was read.
            Assert.Equal("Tank level", DataClassHelper.GetMostRecentIMdata(1, host.gConfigData_Init, host.gConfigData_Alt).name);
            Assert.Equal("Level", host.gConfigData_Init.listIMdata[0].name);
        }

        [Fact]
        public void InputPage_ScalingEditorStagesSpanScaleAndOffset()
        {
            ConfiguratorNewUC host = ZenHost(1);
            IMdataClass im = host.gConfigData_Init.listIMdata[0];
            im.hasBeenRead = true;
            im.decimalPlaces = 1;
            im.scaleOffsetType = ScaleOffsetType.CUSTOM_SPAN;
            // The editor maps 4000..20000 onto 0..1000: scalar = (1000 - 0) / (20000 - 4000) =
            // 0.0625 and offset = 0 - 4000 × 0.0625 = -250, the values asserted below.
            im.zeroPt1_In = 4000; im.spanPt2_In = 20000;    // 4.000 to 20.000 mA
            im.zeroPt1_Out = 0; im.spanPt2_Out = 1000;      // to 0.0 to 100.0
            var page = new InputOutputUC();
            host.ShowPage(page);
            // Showing the host on a form creates its controls before the editor is opened.
            using (var window = new Form())
            {
                window.Controls.Add(host);
                window.Show();
                Assert.True(page.LoadIM(1));

                Invoke(page, "pnlEditScaling_Click", null, System.EventArgs.Empty);
                // Clicking the edit panel puts exactly one Scaling editor into scalingOffsetUC,
                // and Apply stages its result.
                Scaling editor = Assert.IsType<Scaling>(Assert.Single(page.scalingOffsetUC.Controls.Cast<Control>()));
                Field<Button>(editor, "btnApply").PerformClick();
            }

            IMdataClass staged = host.gConfigData_Alt.listIMdata[host.gConfigData_Alt.GetIMdataIndexUsingChanNum(1)];
            Assert.Equal(ScaleOffsetType.CUSTOM_SPAN, staged.scaleOffsetType);
            Assert.Equal(0.0625f, staged.scalar);
            Assert.Equal(-250, staged.offset);
            Assert.True(staged.scaleOffsetConfigAltered);
            // Init's scalar stays at 1 while Alt takes 0.0625.
            Assert.Equal(1f, im.scalar);
        }

        static void Invoke(object owner, string method, params object[] args)
        {
            // Reaches a private instance method, such as a click handler, by its name.
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        [Fact]
        public void AnalogOutputsPage_ReadsNamesAndOutputSetup()
        {
            ConfiguratorNewUC host = ZenHost(1, 2);
            var page = new AnalogOutputsUC();
            host.ShowPage(page);

            // One LoadAOs call reads the device's names as well as its analog-output setup, so the
            // digital-input, totalizer and second-channel data fill in too.
            page.LoadAOs();

            ConfigDataGen gen = host.gConfigData_Init.configDataGen;
            Assert.True(gen.allNamesHaveBeenRead);
            Assert.True(gen.AOhasBeenRead);
            Assert.Equal("0000", gen.AOsetup);
            Assert.Equal("Pump run", host.gConfigData_Init.listDIdata[0].name);
            Assert.Equal(10, host.gConfigData_Init.listTotData.Count);
            Assert.Equal("Flow", host.gConfigData_Init.listIMdata[1].name);
        }

        [Fact]
        public void AnalogOutputsPage_RevisitListsEachSourceOnce_AndKeepsTheStagedSource()
        {
            ConfiguratorNewUC host = ZenHost(1, 2);
            var page = new AnalogOutputsUC();
            host.ShowPage(page);
            page.LoadAOs();
            ComboBox ao1 = Field<ComboBox>(page, "cmbInputSource_AO1");
            // There are sixteen sources: first the two input channels from ZenHost(1, 2), then
            // four more, then ten totalizers, since index 2 + 4 is totalizer 1.
            Assert.Equal(2 + 4 + 10, ao1.Items.Count);

            host.gConfigData_Alt.configDataGen.AOsetup = "\\010";      // fixed input source
            host.gConfigData_Alt.configDataGen.sourceAO1 = 647;       // input 2
            host.gConfigData_Alt.configDataGen.sourceAO2 = 525;       // digital input 1
            // A second load must not append the sources again, and it must select the source
            // staged in Alt: input 2, at index 1.
            page.LoadAOs();
            Assert.Equal(2 + 4 + 10, ao1.Items.Count);
            Assert.Equal(1, ao1.SelectedIndex);

            // Choosing a source marks the page as altered. After the next LoadAOs, Alt holds 289
            // and the choice is still selected.
            ao1.SelectedIndex = 2 + 4;                                // totalizer 1
            Assert.True(page.currentUIaltered);
            page.LoadAOs();
            Assert.Equal(2 + 4 + 10, ao1.Items.Count);
            Assert.Equal(289, host.gConfigData_Alt.configDataGen.sourceAO1);
            Assert.Equal(2 + 4, ao1.SelectedIndex);
        }

        [Fact]
        public void InputPage_AFailedSaveStagesNothing()
        {
            ConfiguratorNewUC host = ZenHost(1);
            IMdataClass im = host.gConfigData_Init.listIMdata[0];
            im.hasBeenRead = true;
            im.name = "Level";
            im.scaleOffsetType = ScaleOffsetType.CUSTOM_COUNTERGEN;
            // A scalar of 0 for a counter makes the save fail, so nothing from the page reaches
            // the staged copy.
            im.scalar = 0;                                  // a counter scaled by 0
            im.limitOutChecked = true; im.limitOutMin = -100; im.limitOutMax = 100;
            var page = new InputOutputUC();
            host.ShowPage(page);
            Assert.True(page.LoadIM(1));

            Field<TextBox>(page, "txtChanName").Text = "Tank level";
            page.currentUIaltered = true;
            page.SaveUItoDataClass();

            IMdataClass staged = DataClassHelper.GetMostRecentIMdata(1, host.gConfigData_Init, host.gConfigData_Alt);
            Assert.Equal("Level", staged.name);
            Assert.Equal(-100, staged.limitOutMin);
            // A failed save also clears the edit flag.
            Assert.False(page.currentUIaltered);
        }

        [Fact]
        public void ConfigSummary_ListsTheReadConfiguration()
        {
            var init = new ConfigDataContainer();
            init.listIMdata.Add(new IMdataClass { chNum = 1 });
            init.listIMdata.Add(new IMdataClass { chNum = 2 });
            var alt = new ConfigDataContainer();
            Assert.True(Config_ReadWrites.ReadAllNames(ref init, ref alt));
            Assert.True(Config_ReadWrites.ReadAOconfig_Zen16(ref init));
            init.configDataGen.devName = "Tank farm";
            init.listDIdata[1].engUnits = "pulses";
            init.listTotData[0].inputSource = 527;      // total 1 counts digital input B (of 2 inputs fitted)

            // The summary gets a copy of init and is then refreshed from init itself; its window
            // title takes the device name.
            using (var summary = new ConfigSummary(new ConfigDataContainer(init), new System.Drawing.Point(400, 300), false))
            {
                summary.RefreshUI(init);
                string texts = AllTexts(summary);
                Assert.Contains("Tank farm", texts);
                Assert.Contains("Level", texts);
                Assert.Contains("l/s", texts);
                Assert.Contains("Pump run", texts);
                // AllTexts joins texts with '|' in control order, so this checks that labels and
                // values sit side by side: source 527 is shown as Digital Input 2, with the units
                // set on listDIdata[1].
                Assert.Contains("Input Source|Digital Input 2|Input Units|pulses|", texts);
                Assert.Equal("Tank farm - Configuration Summary", summary.Text);
            }
        }

        [Fact]
        public void ModemContacts_LoadFromTheReadCopyAndStageEdits()
        {
            ConfiguratorNewUC host = ZenHost();
            ConfigDataGen init = host.gConfigData_Init.configDataGen;
            init.email1_GSM = "ops@example.com";
            init.auth2_GSM = "+441234567890";
            init.smsAlarmEnable = 0x05;
            init.emailUpdateIntv = 30;
            // Times are minutes from midnight: 8 × 60 = 480 and 17 × 60 + 30 = 1050, the values
            // checked in Alt.
            init.startOfDay = 8 * 60;
            init.endOfDay = 17 * 60 + 30;

            // LoadUI fills the controls from Init. SaveUI copies the fields into Alt, the unedited
            // ones too.
            host.modemContactsUC.LoadUI();
            Assert.Equal("+441234567890", Field<TextBox>(host.modemContactsUC, "txtSMS2").Text);
            Field<TextBox>(host.modemContactsUC, "txtEmail1").Text = "night@example.com";
            host.modemContactsUC.SaveUI();

            ConfigDataGen alt = host.gConfigData_Alt.configDataGen;
            Assert.Equal("night@example.com", alt.email1_GSM);
            Assert.Equal("ops@example.com", init.email1_GSM);
            Assert.Equal(0x05, alt.smsAlarmEnable);
            Assert.Equal(new[] { 480, 1050 }, new int[] { alt.startOfDay, alt.endOfDay });
            Assert.Equal(30, alt.emailUpdateIntv);
        }

        [Fact]
        public void ModemPage_ShowsAServerPortAbove32767()
        {
            ConfiguratorNewUC host = ZenHost();
            ConfigDataGen init = host.gConfigData_Init.configDataGen;
            init.modemHasBeenRead = true;
            // 40000 is above 32767, the largest signed 16-bit value, so the control has to allow
            // more than a short can carry.
            init.serverPort_GSM = 40000;
            init.devID_GSM = init.serverUpdateInt = init.shutdownInt_GSM = 1;
            var page = new ModemUC();
            host.ShowPage(page);

            Assert.True(page.LoadModemInfo(host.gConfigData_Init));
            Assert.Equal(40000m, Field<NumericUpDown>(page, "numServPort_GSM").Value);
        }

        static string AllTexts(Control parent)
        {
            var sb = new System.Text.StringBuilder();
            // This is depth-first: each control's text and a '|' come before its children's texts.
            foreach (Control c in parent.Controls)
                sb.Append(c.Text).Append('|').Append(AllTexts(c));
            return sb.ToString();
        }
    }
}
