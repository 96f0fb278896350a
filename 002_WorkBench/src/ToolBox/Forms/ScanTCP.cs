using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Define.Utilities;
using WorkBench.Net;

namespace WorkBench.ToolBox.Forms
{
    /// <summary>
    /// Scans the LAN once from each of this machine's IPv4 addresses (XPortInterfaceScanner, arf.exe)
    /// and closes when every scan has finished: Yes with the devices in stListDiscoveredDevices
    /// ("MAC: ...  |  IP: ..."), No when none answered, Cancel when there is no IPv4 address to scan
    /// from, Abort when the scan could not be started.
    /// </summary>
    public class ScanTCP : Form
    {
        public List<string> stListDiscoveredDevices = new List<string>();

        private int scansRunning;

        public ScanTCP()
        {
            Text = "Scan LAN";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 60);

            Label lblSearching = new Label();
            lblSearching.Text = "Searching for devices on the LAN...";
            lblSearching.SetBounds(12, 22, 236, 16);
            Controls.Add(lblSearching);

            Shown += ScanTCP_Shown;
        }

        private void ScanTCP_Shown(object sender, EventArgs e)
        {
            try
            {
                List<string> ipArguments = new List<string>();
                foreach (InterfaceInfo interfaceInfo in NetHelper.GetIPV4_NetworkInterfaces())
                {
                    string ipArgument = NetHelper.FormatIPArgument(interfaceInfo);
                    if (!ipArguments.Contains(ipArgument))
                        ipArguments.Add(ipArgument);
                }

                if (ipArguments.Count == 0)
                {
                    DialogResult = DialogResult.Cancel;
                    return;
                }

                scansRunning = ipArguments.Count;
                foreach (string ipArgument in ipArguments)
                {
                    XPortInterfaceScanner scanner = new XPortInterfaceScanner(ipArgument);
                    scanner.DeviceDiscovered += scanner_DeviceDiscovered;
                    scanner.ScanCompleted += scanner_ScanCompleted;
                    scanner.Start();
                }
            }
            catch (Exception)
            {
                DialogResult = DialogResult.Abort;
            }
        }

        private void scanner_DeviceDiscovered(object sender, EventArgs<string, string> e)
        {
            string entry = "MAC: " + e.Value2 + "  |  IP: " + e.Value1;
            lock (stListDiscoveredDevices)
            {
                if (!stListDiscoveredDevices.Contains(entry))
                    stListDiscoveredDevices.Add(entry);
            }
        }

        private void scanner_ScanCompleted(object sender, EventArgs e)
        {
            if (Interlocked.Decrement(ref scansRunning) > 0)
                return;

            MethodInvoker close = () => DialogResult = (stListDiscoveredDevices.Count > 0) ? DialogResult.Yes : DialogResult.No;
            if (InvokeRequired)
                BeginInvoke(close);
            else
                close();
        }
    }
}
