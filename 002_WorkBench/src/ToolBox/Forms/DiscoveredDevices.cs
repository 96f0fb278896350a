using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Define.ProductInfo;
using WorkBench.UI.UserControls_Gen;

namespace WorkBench.ToolBox.Forms
{
    /// <summary>
    /// Lists the devices a LAN scan found ("MAC: ...  |  IP: ..." entries), one DiscoveredDevice row
    /// each; Connect returns Yes with the picked entry in selectedDevice.
    /// </summary>
    public class DiscoveredDevices : Form
    {
        public string selectedDevice = "";

        private FlowLayoutPanel pnlDevices = new FlowLayoutPanel();
        private Button btnConnect = new Button();
        private Button btnCancel = new Button();

        public DiscoveredDevices(List<string> stListDiscoveredDevices)
        {
            Text = "Discovered Devices";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(470, 250);

            pnlDevices.FlowDirection = FlowDirection.TopDown;
            pnlDevices.WrapContents = false;
            pnlDevices.AutoScroll = true;
            pnlDevices.SetBounds(6, 6, 458, 200);
            foreach (string entry in stListDiscoveredDevices)
            {
                string[] macAndIP = entry.Split(new[] { "  |  IP: " }, StringSplitOptions.None);
                DiscoveredDevice row = new DiscoveredDevice(macAndIP[1], macAndIP[0].Replace("MAC: ", ""), DeviceType.NULL, DiscoveredDevice.TCPType.ETHERNET);
                row.Tag = entry;
                row.Checked += row_Checked;
                pnlDevices.Controls.Add(row);
            }

            btnConnect.Text = "Connect";
            btnConnect.Enabled = false;
            btnConnect.SetBounds(308, 216, 75, 23);
            btnConnect.DialogResult = DialogResult.Yes;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(389, 216, 75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;

            Controls.AddRange(new Control[] { pnlDevices, btnConnect, btnCancel });
        }

        private void row_Checked(object sender, EventArgs e)
        {
            // each row's radio button stands alone, so the others are cleared here
            foreach (DiscoveredDevice row in pnlDevices.Controls)
            {
                if (row != sender)
                    row.Uncheck();
            }
            selectedDevice = (string)((DiscoveredDevice)sender).Tag;
            btnConnect.Enabled = true;
        }
    }
}
