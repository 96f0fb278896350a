using System;
using System.Collections.Generic;
using System.ComponentModel;
using Define.Utilities;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Define;
using Define.UICommon;

namespace WorkBench.Net
{
    /// <summary>
    /// Runs one external scan per IPv4 interface and restarts each scan when it finishes, for as
    /// long as running is true.
    /// </summary>
    public class XPortDiscovery
    {
        public event EventHandler<EventArgs<string, string>> DeviceDiscovered;

        private bool running = false;
        private List <XPortInterfaceScanner> listInterfaceScanners = new List<XPortInterfaceScanner>();

        public void Start()
        {
            running = true;
            List<InterfaceInfo> listInterfaceInfo = NetHelper.GetIPV4_NetworkInterfaces();

            foreach (InterfaceInfo interfaceInfo in listInterfaceInfo)
            {
                XPortInterfaceScanner interfaceScanner = new XPortInterfaceScanner(NetHelper.FormatIPArgument(interfaceInfo));
                interfaceScanner.DeviceDiscovered += new EventHandler<EventArgs<string, string>>(interfaceScanner_DeviceDiscovered);
                interfaceScanner.ScanCompleted += new EventHandler(interfaceScanner_ScanCompleted);

                // Duplicates are not allowed: a new scanner for an interface already tracked takes the
                // place of the earlier one, whose ScanCompleted events are then ignored.
                listInterfaceScanners.RemoveAll(s => s.ipArgument.Equals(interfaceScanner.ipArgument));
                listInterfaceScanners.Add(interfaceScanner);

                interfaceScanner.Start();
            }
        }

        public void Stop()
        {
            running = false;
        }

        private void interfaceScanner_DeviceDiscovered(object sender, EventArgs<string, string> e)
        {
            // Events from a scan still running after Stop are dropped here.
            if (running && DeviceDiscovered != null)
            {
                DeviceDiscovered(this, e);
            }
        }

        private void interfaceScanner_ScanCompleted(object sender, System.EventArgs e)
        {
            XPortInterfaceScanner interfaceScanner = (XPortInterfaceScanner)sender;

            //if the interface scanner isn't being tracked, exit
            bool exists = false;
            foreach (XPortInterfaceScanner scanner in listInterfaceScanners)
            {
                if(scanner == interfaceScanner)
                {
                    exists = true;
                    break;
                }
            }

            if (!exists)
                return;

            // Restarting here makes scanning continuous until Stop is called. A scan that failed is
            // not restarted, or it would fail again at once, without end, until Start is called.
            if (running && ((AsyncCompletedEventArgs)e).Error == null)
                interfaceScanner.Start();
        }
    }
}
