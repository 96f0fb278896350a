/*
 * Builds the real MainForm, reaches its simulator page through simulated clicks, and checks the
 * device tiles and what choosing a tile does to Statix's static state. ShowSimulatorPage is the
 * shared path: it finds the single MainUC, shows the form, clicks the navigation control and
 * returns the one visible page in pnlContent. The simulate test saves Statix's device fields and
 * restores them so later tests see them unchanged.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WorkBench.DataClasses;
using WorkBench.UI.UserControls_Gen;
using WorkBench.UserControls;
using Xunit;

namespace WorkBench.Tests
{
    // Statix and TcpRtuWrap hold the program's state; tests that change it run one at a time.
    [Collection("Meter")]
    public class MainFormTests : IClassFixture<TempAppData>
    {
        static void Click(Control control)
        {
            // OnClick is protected, so reflection calls it directly, raising the Click handlers
            // without a real mouse event.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        static SimulatorUC ShowSimulatorPage(MainForm form, out MainUC mainUC)
        {
            mainUC = Assert.IsType<MainUC>(Assert.Single(form.Controls.Cast<Control>()));
            Control content = mainUC.Controls["pnlContent"];
            Control navSimulator = Assert.Single(mainUC.Controls.Find("navSIMULATOR", true));

            // Showing the form and pumping the message queue lets the controls be created before
            // the click.
            form.Show();
            Application.DoEvents();
            Click(navSimulator);

            SimulatorUC page = Assert.IsType<SimulatorUC>(content.Controls.Cast<Control>().Single(c => c.Visible));
            // The page sits in pnlContent, whose parent is mainUC.
            Assert.Same(mainUC, page.Parent.Parent);
            return page;
        }

        [Fact]
        public void MainForm_OpensMainUCWithSimulatorPage()
        {
            using (var form = new MainForm(false))
            {
                SimulatorUC page = ShowSimulatorPage(form, out MainUC mainUC);

                var tiles = page.Controls.OfType<Simulator_DeviceContainer>().Select(t => t.deviceType);
                var simulatable = Statix.productInfo.supportedDevices.Where(d => d.canSimulate).Select(d => d.type);
                // The tiles must match the simulatable devices both in number and in order.
                Assert.Equal(simulatable, tiles);
                Assert.Contains(Statix.softwareName, mainUC.Controls.Find("lblTitle", true).Select(c => c.Text));
            }
        }

        [Fact]
        public void Simulate_GivesDeviceOfSelectedTile()
        {
            Device device = Statix.device, deviceAlt = Statix.deviceAlt;
            bool isSimMode = Statix.isSimMode;
            try
            {
                using (var form = new MainForm(false))
                {
                    SimulatorUC page = ShowSimulatorPage(form, out MainUC mainUC);
                    Simulator_DeviceContainer tile = page.Controls.OfType<Simulator_DeviceContainer>().Last();

                    // The tile's label is clicked first, so pnlSimulate then acts on that tile's
                    // device type.
                    Click(tile.Controls["lblName"]);
                    Click(page.Controls["pnlSimulate"]);

                    Assert.True(Statix.isSimMode);
                    Assert.Equal(tile.deviceType, Statix.device.deviceType);
                    Assert.Equal(tile.deviceType, Statix.deviceAlt.deviceType);
                }
            }
            finally
            {
                Statix.device = device;
                Statix.deviceAlt = deviceAlt;
                Statix.isSimMode = isSimMode;
            }
        }
    }
}
