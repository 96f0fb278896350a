using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Define.ProductInfo;
using WorkBench.UI.UserControls_Gen;

namespace WorkBench.ToolBox.Forms
{
    /// <summary>
    /// Lists the devices a LAN scan found, one DiscoveredDevice row per "MAC: ...  |  IP: ..."
    /// entry. Select closes it with Yes and the picked entry in selectedDevice.
    /// </summary>
    public class DiscoveredDevices : Form
    {
        public string selectedDevice = "";

        private const string ipSeparator = "  |  IP: ";
        private Panel pnlDevices = new Panel();
        private Button btnSelect = new Button();

        public DiscoveredDevices(List<string> stListDiscoveredDevices)
        {
            Text = "Discovered devices";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(484, 250);

            pnlDevices.AutoScroll = true;
            pnlDevices.SetBounds(10, 10, 464, 196); // the rows are 444 wide, and room for the scroll bar
            int nextY = 0;
            foreach (string entry in stListDiscoveredDevices)
            {
                int ipIndex = entry.IndexOf(ipSeparator);
                string mac = entry.Substring(0, ipIndex).Replace("MAC: ", "");
                string ip = entry.Substring(ipIndex + ipSeparator.Length);

                DiscoveredDevice row = new DiscoveredDevice(ip, mac, DeviceType.NULL, DiscoveredDevice.TCPType.ETHERNET);
                row.Tag = entry;
                row.Checked += Row_Checked;
                row.Parent = pnlDevices;
                Define.Utilities.UIHelper.AddPanelToUI_Vertical(row, 0, 0, ref nextY);
            }

            btnSelect.Text = "Select";
            btnSelect.Enabled = false;
            btnSelect.SetBounds(318, 216, 75, 23);
            btnSelect.DialogResult = DialogResult.Yes;

            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(399, 216, 75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;

            Controls.AddRange(new Control[] { pnlDevices, btnSelect, btnCancel });
        }

        private void Row_Checked(object sender, EventArgs e)
        {
            // the rows' radio buttons sit in separate controls, so the others are cleared here
            foreach (DiscoveredDevice row in pnlDevices.Controls)
            {
                if (row != sender)
                    row.Uncheck();
            }
            selectedDevice = (string)((DiscoveredDevice)sender).Tag;
            btnSelect.Enabled = true;
        }
    }
}
