/*
 * Runs arf.exe on a BackgroundWorker with ipArgument as its command line and parses its output
 * line by line. For each line containing "IP" it raises DeviceDiscovered with that address and the
 * last MAC seen. It raises ScanCompleted when the worker ends. The running flag keeps Start from
 * launching a second run while one is busy.
 */
using System;
using System.ComponentModel;
using System.Net.NetworkInformation;
using Define;
using Define.Utilities;
using System.Diagnostics;

namespace WorkBench.Net
{
    public class XPortInterfaceScanner
    {
        public event EventHandler<EventArgs<string, string>> DeviceDiscovered;
        public event EventHandler ScanCompleted;

        private BackgroundWorker bgw = new BackgroundWorker();
        private bool running = false;
        public string ipArgument;

        public XPortInterfaceScanner(string ipArgument)
        {
            this.ipArgument = ipArgument;

            bgw.DoWork += new DoWorkEventHandler(bgw_DoWork);
            bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgw_RunWorkerCompleted);
        }

        public void Start()
        {
            // BackgroundWorker.RunWorkerAsync throws while the worker is busy, so a repeated Start
            // during a scan is ignored instead.
            if (!running)
            {
                running = true;
                bgw.RunWorkerAsync();
            }
        }

        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.CreateNoWindow = true;
            processStartInfo.UseShellExecute = false;           //must be false to redirect output for parsing
            processStartInfo.FileName = "arf.exe";
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            processStartInfo.Arguments = ipArgument;
            processStartInfo.RedirectStandardOutput = true;
			
			try 
            {
                using (Process arfProcess = Process.Start(processStartInfo))
                {
                    //parse returned list for arf.exe
                    System.IO.StreamReader sr = arfProcess.StandardOutput;
                    // Declared outside the loop, so a MAC line's value carries over to the IP
                    // lines that follow it.
                    string mac = "";
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Reset on each line, so only a line containing "IP" raises the event.
                        string ipAddress = "";
                        if (line.IndexOf("MAC") != -1)
                        {
                            // Takes everything after the first three characters and uppercases it;
                            // a line holding both markers sets the MAC and the address together.
                            mac = line.Substring(3, (line.Length - 3)).ToUpper();
                        }
                        if (line.IndexOf("IP") != -1)
                        {
                            ipAddress = line.Substring(2, (line.Length - 2));
                        }
                        if (ipAddress != "" && DeviceDiscovered != null)
                        {
                            // Raised on the worker thread, not the UI thread, so handlers that
                            // touch controls must marshal.
                            DeviceDiscovered(this, new EventArgs<string, string>(ipAddress, mac));
                        }
                    }
                    sr.Close();
                } 
            }
            catch(Exception ex)
            {
                Trace.TraceError("arf.exe scan failed: " + ex.Message);
                // Rethrowing lets the BackgroundWorker put the exception into e.Error for
                // bgw_RunWorkerCompleted.
                throw;
            }
        }

        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cleared before ScanCompleted is raised, so a handler can call Start again straight
            // away, as XPortDiscovery does to keep scanning.
            running = false;
            if (ScanCompleted != null)
            {
                // e.Error tells a scan that could not run from one that found nothing.
                ScanCompleted(this, e);
            }
        }
    }
}
