/*
 * Builds a tile grid with one Simulator_DeviceContainer for each supported device that can be
 * simulated. The tiles are laid out four wide under the title underline, and the simulate button
 * goes below the last tile. The control then sets its height to fit. Clicking a tile routes
 * through DeviceSelected to SelectDevice, which records selectedDevice and switches every tile's
 * state. Clicking the simulate button raises SimulateClicked carrying that recorded type.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Define;
using ProductInfo = Define.ProductInfo;
using Define.Utilities;
using WorkBench.UI.ColorTheme;

namespace WorkBench.UI.UserControls_Gen
{
    public partial class SimulatorUC : UserControl
    {
        /// <summary>
        /// The list follows the order of supportedDevices. That order sets the grid order and the
        /// initial selection.
        /// </summary>
        private List<Simulator_DeviceContainer> deviceContainers = new List<Simulator_DeviceContainer>();
        public event EventHandler<Define.Utilities.EventArgs<ProductInfo.DeviceType>> SimulateClicked;
        private ProductInfo.DeviceType selectedDevice;

        public SimulatorUC()
        {
            InitializeComponent();
            // Width is fixed first because the underline width below comes from it: 610 - 40 =
            // 570.
            this.Size = new Size(610, this.Height);

            int numCols = 4;
            // Anchor is cleared while the underline is moved and resized, then restored. This way
            // the Right anchor keeps the new 20-pixel margin on each side.
            pnlTitleUnderline.Anchor = AnchorStyles.None;
            pnlTitleUnderline.Location = new Point(20, pnlTitleUnderline.Location.Y);
            pnlTitleUnderline.Size = new Size(this.Width - 40, 1);
            pnlTitleUnderline.BackColor = ConfigColors.clrUnderlines;
            pnlTitleUnderline.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

            Simulator_DeviceContainer con;
            Simulator_DeviceContainer tmp;

            foreach (ProductInfo.SupportedDevice supportedDevice in Statix.productInfo.supportedDevices)
            {
                // Devices with canSimulate false get no tile at all.
                if (!supportedDevice.canSimulate)
                    continue;

                //Controls
                con = new Simulator_DeviceContainer(supportedDevice.type);
                deviceContainers.Add(con);
                con.Parent = this;
                con.DeviceSelected += DeviceSelected;
            }

            //Achieve 4 wide layout
            Point startPos = new Point(20, pnlTitleUnderline.Location.Y + pnlTitleUnderline.Height + 20);
            // Tiles start 20 pixels below the underline; with the designer's Y of 42 and a height
            // of 1, that is Y = 63.
            UIHelper.PositionTileUCsAsGrid(startPos, numCols, 20, 15, deviceContainers.ToArray());

            tmp = deviceContainers[deviceContainers.Count - 1];
            // The simulate button goes 30 pixels below the last tile, and the control's height
            // ends 20 pixels below the button.
            pnlSimulate.Location = new Point(20, tmp.Location.Y + tmp.Height + 30);

            this.Size = new Size(this.Width, pnlSimulate.Location.Y + pnlSimulate.Height + 20);

            //Select initial device
            if (deviceContainers.Count > 0)
                SelectDevice(deviceContainers[0].deviceType);
        }
        private void DeviceSelected(object sender, EventArgs e)
        {
            Simulator_DeviceContainer deviceContainer = (Simulator_DeviceContainer)sender;

            // Tiles whose type is NULL never change the selection.
            if (deviceContainer.deviceType == ProductInfo.DeviceType.NULL)
                return;

            SelectDevice(deviceContainer.deviceType);
        }
        private void SelectDevice(ProductInfo.DeviceType deviceType)
        {
            selectedDevice = deviceType;
            foreach (Simulator_DeviceContainer deviceContainer in deviceContainers)
            {
                // Every tile is switched on or off by comparing types. Two tiles with the same
                // type would both show as selected.
                deviceContainer.ToggleState((deviceContainer.deviceType == selectedDevice));
            }
        }

        /// <summary>
        /// The event carries selectedDevice, which is the first tile's type unless another tile has
        /// since been chosen.
        /// </summary>
        private void pnlSimulate_Click(object sender, EventArgs e)
        {
            if (SimulateClicked != null)
                SimulateClicked(this, new Define.Utilities.EventArgs<ProductInfo.DeviceType>(selectedDevice));
        }
    }
}
