/*
 * Builds one row for a discovered device. The constructor stores the IP, name, type and connection
 * kind, writes them into the radio button's text and picks an icon for the small type panel. When
 * the radio button becomes checked, the row raises Checked. Each radio button sits in its own
 * control, so WinForms does not clear the others automatically; a holder can call Uncheck on the
 * rest.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Define;
using ProductInfo = Define.ProductInfo;

namespace WorkBench.UI.UserControls_Gen
{
    public partial class DiscoveredDevice : UserControl
    {
        private static string radioImgPrefix = Statix.filePath_WorkBench + "radio_";
        private static string radioOn = radioImgPrefix + "On.png";
        private static string radioOff = radioImgPrefix + "Off.png";
        private static string iconEthernet = Statix.filePath_WorkBench + "icon_Ethernet.png";
        private static string iconWiFi = Statix.filePath_WorkBench + "icon_WiFi.png";

        public enum TCPType { ETHERNET, WIFI }
        public TCPType connType;

        public event EventHandler Checked;
        public bool isChecked
        { get { return radioButton.Checked; } }

        public string ip = "";
        public string name = "";
        public ProductInfo.DeviceType deviceType = default(ProductInfo.DeviceType);

        public DiscoveredDevice(string ip, string name, ProductInfo.DeviceType deviceType, TCPType connType)
        {
            InitializeComponent();

            this.ip = ip;
            this.name = name;
            this.deviceType = deviceType;
            this.connType = connType;

            string str = " " + ip;
            // The type name is added only when deviceType differs from the enum's zero value.
            if (deviceType != default(ProductInfo.DeviceType))
                str += "   " + Statix.productInfo.GetNameFromType(deviceType);
            if (name != "")
                str += ": " + name;

            radioButton.Text = str;

            // Any value other than ETHERNET gets the WiFi icon. Image.FromFile throws if the file
            // is missing, so construction then fails.
            if (connType == TCPType.ETHERNET)
                pnlType.BackgroundImage =Image.FromFile(iconEthernet);
            else
                pnlType.BackgroundImage = Image.FromFile(iconWiFi);
        }

        // Methods //
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both check and uncheck, so Checked is raised only on the
            // check. Uncheck therefore never re-raises it.
            if (radioButton.Checked)
            {
                if (Checked != null)
                    Checked(this, EventArgs.Empty);
            }
        }

        public void Uncheck()
        {
            radioButton.Checked = false;
        }

    }//eoc
}//eon
