using System;
using System.Windows.Forms;
using Define.ProductInfo;
using Define.Utilities;

namespace WorkBench.UI.UserControls_Gen
{
    /// <summary>
    /// One tile of the Simulator screen: the model's picture and name. A click raises
    /// DeviceSelected; the owner then calls ToggleState on every tile.
    /// </summary>
    public partial class Simulator_DeviceContainer : UserControl
    {
        public event EventHandler DeviceSelected;
        public DeviceType deviceType;

        public Simulator_DeviceContainer(DeviceType deviceType)
        {
            InitializeComponent();

            this.deviceType = deviceType;
            lblName.Text = Statix.productInfo.GetNameFromType(deviceType);

            ToggleState(false);
        }

        /// <summary>
        /// The model's picture in the branding folder, e.g. cd_ZEN_LOG.png, and cd_ZEN_LOG_dwn.png
        /// when selected.
        /// </summary>
        public static string GetDeviceImagePath(DeviceType deviceType, bool isSelected)
        {
            return Statix.filePath_Branding + "cd_" + deviceType.ToString() + ((isSelected) ? "_dwn" : "") + ".png";
        }

        public void ToggleState(bool isSelected)
        {
            UIHelper.AssignBGImageIfDifferent(pnlImage, GetDeviceImagePath(deviceType, isSelected), false);
        }

        // Events //
        private void Tile_Click(object sender, EventArgs e)
        {
            if (DeviceSelected != null)
                DeviceSelected(this, EventArgs.Empty);
        }
    }//eoc
}//eon
