using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Define.Utilities;
using WorkBench.Net;

namespace WorkBench.ToolBox.Forms
{
    /// <summary>
    /// "Scan LAN": runs the XPort scan (XPortInterfaceScanner, arf.exe) once on the subnet of each
    /// IPv4 address of this machine and closes when every scan has ended. The result tells the
    /// outcome: Yes with the devices in stListDiscoveredDevices ("MAC: ...  |  IP: a.b.c.d"), No
    /// when none answered, Cancel when there is no IPv4 interface to scan, Abort when the scan
    /// could not be started.
    /// </summary>
    public class ScanTCP : Form
    {
        public List<string> stListDiscoveredDevices = new List<string>();

        private int scansRunning = 0;
        private bool scanFailed = false;

        public ScanTCP()
        {
            Text = "Scan LAN";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(280, 60);

            Label lblScanning = new Label();
            lblScanning.AutoSize = true;
            lblScanning.Location = new Point(20, 22);
            lblScanning.Text = "Searching for devices on the LAN...";
            Controls.Add(lblScanning);

            Shown += ScanTCP_Shown;
        }

        private void ScanTCP_Shown(object sender, EventArgs e)
        {
            try
            {
                // one scan per subnet: two addresses on one subnet give the same argument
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
                    scanner.DeviceDiscovered += Scanner_DeviceDiscovered;
                    scanner.ScanCompleted += Scanner_ScanCompleted;
                    scanner.Start();
                }
            }
            catch (Exception)
            {
                DialogResult = DialogResult.Abort;
            }
        }

        // raised on the scanners' worker threads
        private void Scanner_DeviceDiscovered(object sender, EventArgs<string, string> e)
        {
            string entry = "MAC: " + e.Value2 + "  |  IP: " + e.Value1;
            lock (stListDiscoveredDevices)
            {
                if (!stListDiscoveredDevices.Contains(entry))
                    stListDiscoveredDevices.Add(entry);
            }
        }

        private void Scanner_ScanCompleted(object sender, EventArgs e)
        {
            if (((AsyncCompletedEventArgs)e).Error != null)
                scanFailed = true;
            if (Interlocked.Decrement(ref scansRunning) > 0)
                return;

            MethodInvoker close = () => DialogResult = (stListDiscoveredDevices.Count > 0) ? DialogResult.Yes : scanFailed ? DialogResult.Abort : DialogResult.No;
            if (InvokeRequired)
                BeginInvoke(close);
            else
                close();
        }
    }
}
