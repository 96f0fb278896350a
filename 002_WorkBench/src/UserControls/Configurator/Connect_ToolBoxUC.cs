/*
 * Builds a tool box control that, on construction, adds one image tile with a caption under it for
 * each supported device group into the compatible-devices panel, then handles clicks on the
 * connect panel. Tiles are placed left to right by AddProductTile, which shares tileY and advances
 * the x coordinate passed by reference. A click runs a read dialog and either shows an error or
 * raises SuccConnection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WorkBench.UI.UserControls_Gen;
using Define.ProductInfo;

namespace WorkBench.UserControls.Configurator
{
    public partial class Connect_ToolBoxUC : UserControl
    {
        /// <summary>
        /// Raised only after the read dialog reports success; failures only show a message box.
        /// </summary>
        public event EventHandler SuccConnection;
        /// <summary>
        /// Horizontal gap in pixels between one tile and the next.
        /// </summary>
        int interTileMargin = 10;
        int startX = 10;
        int tileY;

        public Connect_ToolBoxUC()
        {
            InitializeComponent();

            // Tiles start 5 pixels below the underline, so an underline at y 32 with height 1
            // gives tileY 38; it must be set before any AddProductTile call.
            tileY = pnlCompatDevs_Underline.Location.Y + pnlCompatDevs_Underline.Height + 5;

            int x = startX;     // x start coord for pbr

            if (Statix.productInfo.IsSupportedDevice(DeviceType.PRESSURE_PEK))
            {
                string ePbr = Statix.productInfo.GetNameFromType(DeviceType.PRESSURE_PEK);
                // For this OEM the PEK tile caption gets "/GF40" appended.
                if (Statix.oemComp == OEM_Comp.IGT)
                {
                    ePbr += "/GF40";
                }

                AddProductTile(Simulator_DeviceContainer.GetDeviceImagePath(DeviceType.PRESSURE_PEK, false), ePbr, false, ref x);
            }
            if (Statix.productInfo.IsSupportedDevice(DeviceType.PRESSURE_NON_PEK))
            {
                AddProductTile(Simulator_DeviceContainer.GetDeviceImagePath(DeviceType.PRESSURE_NON_PEK, false), Statix.productInfo.GetNameFromType(DeviceType.PRESSURE_NON_PEK), false, ref x);
            }
            if (Statix.productInfo.twinLinkSupported)
            {
                AddProductTile(Simulator_DeviceContainer.GetDeviceImagePath(DeviceType.CDP, false), Statix.productInfo.groupName_TwinLink, true, ref x);
            }
            if (Statix.oemComp == OEM_Comp.P3 || Statix.productInfo.allTransmittersSupported)
            {
                AddProductTile(Statix.filePath_Branding + "cd_Transmitters.png", Statix.productInfo.groupName_Transmitters, false, ref x);
            }

            // Places the panel 20 pixels above the bottom edge, e.g. height 561 minus 203 minus 20
            // gives y 338, and the bottom anchor keeps that gap on resize.
            pnlCompatDev.Location = new Point(20, this.Height - pnlCompatDev.Height - 20);
            pnlCompatDev.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            // The power legend shows under the same condition as the one tile added with
            // powerRequired true.
            lblPowerRequired.Visible = pnlPowerRequired.Visible = Statix.productInfo.twinLinkSupported;
        }

        /// <summary>
        /// The tile panel takes the image's own size, and locX moves past it plus interTileMargin.
        /// </summary>
        void AddProductTile(string stImgPath, string labelText, bool powerRequired, ref int locX)
        {
            Panel pnlImg = new Panel();
            pnlImg.Parent = pnlCompatDev;

            Image dOriImg = Image.FromFile(stImgPath);
            pnlImg.Size = dOriImg.Size;
            pnlImg.BackgroundImage = dOriImg;
            pnlImg.Location = new Point(locX, tileY);

            locX += (pnlImg.Width + interTileMargin);       // x coordinate of next pbr

            Label lblDeviceTitle = new Label();
            lblDeviceTitle.AutoSize = true;
            lblDeviceTitle.Parent = pnlCompatDev;
            lblDeviceTitle.Text = labelText;
            Define.Utilities.Helper.InvalidateAndRefreshControl(lblDeviceTitle);

            int ylabel = tileY + pnlImg.Height + 5;     // y coordinate for label
            int labelX = pnlImg.Location.X + pnlImg.Width / 2;  // there will be an offset further depending upon powerRequired
            // Centres the label under the image: image at x 10 and width 100 gives centre 60, and
            // a label width of 40 gives labelX 40.
            labelX -= (lblDeviceTitle.Width / 2);     // adjust x for centering label; to make center of label text
                                                            // coincide with that  of pbr, otherwise only label box gets centered

            if (powerRequired)
            {
                Panel pnlPower = new Panel();
                pnlPower.Parent = pnlCompatDev;

                Image image = Image.FromFile(Statix.filePath_ToolBox + "icon_PowerRequired.png");
                pnlPower.Size = image.Size;
                pnlPower.BackgroundImage = image;

                // The label moves left by the icon's full width and the icon sits right after it,
                // so labelX 40 with an 18 pixel icon becomes 22 and the icon goes at 62.
                labelX -= pnlPower.Width;

                // Lines up the icon's vertical centre with the label's vertical centre.
                int ypanel = ylabel + (lblDeviceTitle.Height / 2) - pnlPower.Height / 2;
                pnlPower.Location = new Point(labelX + lblDeviceTitle.Width, ypanel);
                pnlPower.BringToFront();
            }

            lblDeviceTitle.Location = new Point(labelX, ylabel);
        }


        private void pnlConnect_Click(object sender, EventArgs e)
        {
            Console.WriteLine("\n\n\n\n## CONNECTING ##");

            ReadWriteStatus uc = new ReadWriteStatus(ConTask.CONFIG_READ_TOOLBOX);
            uc.ShowDialog();

            if (!uc.success)
            {
                // An empty error text falls back to a generic message.
                string error = (uc.err == "") ? "Error connecting to device" : uc.err;
                MyMessageBox.Show(error, MyMessageBox.Icons.CROSS);
            }
            else
            {
                // The null check skips raising when nothing is subscribed.
                if (SuccConnection != null)
                    SuccConnection(this, EventArgs.Empty);
            }
        }
    }
}
