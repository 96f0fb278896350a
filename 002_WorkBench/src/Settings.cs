/*
 * Modal settings dialog that edits graph defaults (x-axis range, line-break gap, value exclusion
 * limits, auto-follow and auto-connect) and connection settings (serial RTU with COM port, or TCP
 * with IP and port, plus station address and timeout). The constructor fills the controls from a
 * settings row and resets connectionDependantsChanged. btnOk_Click validates every input, copies
 * the results into the public fields and closes with DialogResult.OK only when no validation
 * message was raised; any other close yields Cancel. The connection tab can also scan the LAN for
 * devices, read or assign a station address over the selected COM port, and run a trial connection
 * that borrows the shared TcpRtuWrap settings and puts them back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using WorkBench.ComClasses;
using System.Diagnostics;
using System.Net.NetworkInformation;
using Define.ModbusMaster;
using DefaultXAxisTypes = WorkBench.ComClasses.RetroMethod;

namespace WorkBench
{
    public partial class Settings : Form
    {
        #region VARIABLES
        /// <summary>
        /// Chooses the tab shown first; GRAPHING selects tab 0, while CONNECTION and NULL both
        /// select tab 1.
        /// </summary>
        public enum tabEntry
        {
            GRAPHING,
            CONNECTION,
            NULL
        }

        /// <summary>
        /// Set only by a fully validated OK, so Settings_FormClosing can tell an accepted close
        /// from any other close.
        /// </summary>
        private bool OK_clicked = false;

        public string g_IP = "";

        

        /// <summary>
        /// Exclusion flags and limits copied from the Graphing tab on OK; the limits lie within the
        /// spin boxes' range of -25000 to 25000.
        /// </summary>
        public bool g_excludeOverChecked;
        public bool g_excludeUnderChecked;
        public int g_excludeOverVal;
        public int g_excludeUnderVal;

        public string[] newNames;
        public string[] oldNames;
        public string[] ids;

        /// <summary>
        /// cmb_ind is the selected line-break unit index (0 = minute(s) through 5 = year(s)) and is
        /// assigned only when line breaks are checked and validation has passed so far.
        /// </summary>
        public bool lineBreakChk;
        public int lineBreakVal;
        public int cmb_ind;

        /// <summary>
        /// initConnectIndex holds a DefaultXAxisTypes value; conDays..conSecs are read only in time
        /// mode and conSamples only in sample mode, so the others keep their earlier values.
        /// </summary>
        public int initConnectIndex;
        public bool autoFollow;
        public bool autoConnect;
        public int conDays;
        public int conHours;
        public int conMins;
        public int conSecs;
        public int conSamples;

        /// <summary>
        /// 1 for RTU (serial), 0 for TCP; g_comPort is updated on OK only in RTU mode, and g_IP and
        /// g_ipPort only in TCP mode.
        /// </summary>
        public int g_isRTU;
        public string g_comPort;
        public int g_slaveID;
        public int g_ipPort;
        public int g_timeout;

        /// <summary>
        /// Set true by any change to the connection method, COM port selection, station address or
        /// port, and by any key pressed in the IP box.
        /// </summary>
        public bool connectionDependantsChanged;
        #endregion

        #region constructors/initializers/closing
        /// <summary>
        /// The controls are built by InitializeComponent first, so the assignments below fire their
        /// wired change handlers as they run.
        /// </summary>
        public Settings(tabEntry pTabEntry)
        {
            InitializeComponent();
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            // Any value other than GRAPHING opens the Connection tab.
            this.tabControl1.SelectedIndex = (pTabEntry == tabEntry.GRAPHING) ? 0 : 1;

            DataTable dt = null;

            // Column 0 holds the default x-axis type; -1 is handled like the time-based case,
            // checking radTime and disabling the sample count.
            switch (Convert.ToInt32(dt.Rows[0][0]))
            {
                case -1:
                    radTime.Checked = true;
                    numSamples.Enabled = false;
                    break;
                case (int)DefaultXAxisTypes.TIME:
                    radTime.Checked = numDays.Enabled = numHours.Enabled = numMins.Enabled = numSecs.Enabled = true;
                    numSamples.Enabled = false;
                    break;
                case (int)DefaultXAxisTypes.SAMPLES:
                    radSamples.Checked = true;
                    numDays.Enabled = numHours.Enabled = numMins.Enabled = false;
                    numSecs.Enabled = false;
                    break;
                case (int)DefaultXAxisTypes.REALTIME:
                    radRealTime.Checked = true;
                    numDays.Enabled = numHours.Enabled = numMins.Enabled = numSecs.Enabled = numSamples.Enabled = false;
                    break;
            }

            numDays.Text = dt.Rows[0][1].ToString();
            numHours.Text = dt.Rows[0][2].ToString();
            numMins.Text = dt.Rows[0][3].ToString();
            numSecs.Text = dt.Rows[0][4].ToString();
            numSamples.Text = dt.Rows[0][5].ToString();

            chkAutoFollow.Checked = (Convert.ToInt32(dt.Rows[0][6]) == 1) ? true : false;
            chkAutoConnect.Checked = (Convert.ToInt32(dt.Rows[0][7]) == 1) ? true : false;

            // One stored 1/0 flag sets the checkbox together with the enabled state of both the
            // line-break value and unit controls.
            chkLineBreak.Checked = numLineBreak.Enabled = cmbLineBreak.Enabled = (Convert.ToInt32(dt.Rows[0][8]) == 1) ? true : false;
            numLineBreak.Value = Convert.ToInt32(dt.Rows[0][9]);
            cmbLineBreak.SelectedIndex = Convert.ToInt32(dt.Rows[0][10]);

            // Assigning Checked raises radsConn_CheckedChanged only when the state actually
            // changes; RTU is already checked by the designer, so SetConConnectionUI is called
            // explicitly to cover the RTU case too.
            if (Convert.ToInt32(dt.Rows[0][13]) == 1)
                radRTU.Checked = true;
            else
                radTCP.Checked = true;
            SetConnectionUI();

            g_comPort = dt.Rows[0][14].ToString();
            // NumericUpDown.Value throws ArgumentOutOfRangeException for values outside its
            // limits, so a stored station address must be 1 to 255 and a stored port 0 to 49151.
            numDevID.Value = g_slaveID = Convert.ToInt32(dt.Rows[0][15]);

            ipTextBox.Text = g_IP = dt.Rows[0][16].ToString();
            numPort.Value = g_ipPort = Convert.ToInt32(dt.Rows[0][17]);

            // The under and over limits are read from columns 24 to 27, each flag also enabling
            // its value box.
            chkExcludeUnder.Checked = numExcludeUnderVal.Enabled = (Convert.ToInt32(dt.Rows[0][24]) == 1) ? true : false;
            numExcludeUnderVal.Value = Convert.ToInt32(dt.Rows[0][25]);
            chkExcludeOver.Checked = numExcludeOverVal.Enabled = (Convert.ToInt32(dt.Rows[0][26]) == 1) ? true : false;
            numExcludeOverVal.Value = Convert.ToInt32(dt.Rows[0][27]);

            numTimeout.Value = Convert.ToDecimal(dt.Rows[0][30]);

            // Lists the COM ports present now and preselects the one matching the stored port; if
            // it is absent nothing is selected and OK will ask for a port. Selecting it raises
            // cmbCOM_SelectedIndexChanged, which is one reason the change flag is cleared after
            // the loop.
            string[] ports = SerialPort.GetPortNames();
            for (int i = 0; i < ports.Length; i++)
            {
                string num = ports[i];

                // add to potential list of com ports
                cmbCOM.Items.Add(num);

                if (num == g_comPort)
                    cmbCOM.SelectedIndex = i;
            }

            // reset the flag just in case
            connectionDependantsChanged = false;
        }

        /// <summary>
        /// Closing by the title bar or Cancel leaves OK_clicked false, so the result is forced to
        /// Cancel and callers must read the public fields only after DialogResult.OK.
        /// </summary>
        private void Settings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!OK_clicked)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
        #endregion

        /// <summary>
        /// Greys out labels and disables controls that belong to the inactive connection method;
        /// station address, timeout and the Test button stay usable in both modes.
        /// </summary>
        private void SetConnectionUI()
        {
            Color black = Color.Black;
            Color infoTextColor = Color.LightGray;

            if (radRTU.Checked)
            {
                lblReadDevID.ForeColor = lblSetDevID.ForeColor = lblCOM.ForeColor = black;
                btnReadID.Enabled = btnSetID.Enabled = cmbCOM.Enabled = true;

                lblScan.ForeColor = lblIP.ForeColor = lblPort.ForeColor = infoTextColor;
                btnScan.Enabled = numPort.Enabled = ipTextBox.Enabled = false;
            }
            else
            {
                lblScan.ForeColor = lblIP.ForeColor = lblPort.ForeColor = black;
                btnScan.Enabled = numPort.Enabled = ipTextBox.Enabled = true;

                lblReadDevID.ForeColor = lblSetDevID.ForeColor = lblCOM.ForeColor = infoTextColor;
                btnReadID.Enabled = btnSetID.Enabled = cmbCOM.Enabled = false;
            }
        }

        #region radio button functions

        /// <summary>
        /// Every check adds to msgs instead of returning early, so the user sees all problems in
        /// one message box; the public fields are written as they are read, whether or not
        /// validation succeeds.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> msgs = new List<string>();

            // determine con method
            if (radRTU.Checked)
            {
                g_isRTU = 1;

                // SelectedIndex -1 means no port chosen, which happens when the stored port was
                // not found among the present ports.
                if (cmbCOM.SelectedIndex != -1)
                    g_comPort = cmbCOM.SelectedItem.ToString();
                else
                    msgs.Add("Please select a COM port");
            }
            else
            {
                g_isRTU = 0;

                g_IP = ipTextBox.Text;
                g_ipPort = (int)numPort.Value;

                if (!CheckIpAddress(g_IP))
                    msgs.Add("Please enter a valid IP address");
            }

            // common values
            g_timeout = (int)numTimeout.Value;
            g_slaveID = (int)numDevID.Value;

            lineBreakChk = chkLineBreak.Checked;
            lineBreakVal = Convert.ToInt32(numLineBreak.Value);

            // The spin box minimum is 0, so this catches a checked line break with a value of 0.
            if (chkLineBreak.Checked && lineBreakVal < 1)
                msgs.Add("Please enter a line-break value greater than 0");

            // The unit check runs only when no earlier message exists, so a zero value and a
            // missing unit are not reported together.
            if (msgs.Count == 0 && chkLineBreak.Checked)
            {
                if (cmbLineBreak.SelectedIndex < 0)
                    msgs.Add("Please select units for line-graph break");
                else
                    cmb_ind = cmbLineBreak.SelectedIndex;
            }

            autoFollow = chkAutoFollow.Checked;
            autoConnect = chkAutoConnect.Checked;

            // load the values
            g_excludeOverChecked = chkExcludeOver.Checked;
            g_excludeUnderChecked = chkExcludeUnder.Checked;

            g_excludeOverVal = (int)numExcludeOverVal.Value;
            g_excludeUnderVal = (int)numExcludeUnderVal.Value;

            // Checked only when both limits are active; equal limits are accepted, e.g. under 10
            // and over 10 passes, under 11 and over 10 fails.
            if (g_excludeOverChecked && g_excludeUnderChecked && g_excludeUnderVal > g_excludeOverVal)
                msgs.Add("\"Exclude under\" cannot be greater than \"Exclude over\" value");

            if (radTime.Checked)
            {
                initConnectIndex = (int)DefaultXAxisTypes.TIME;

                conDays = Convert.ToInt32(numDays.Value);
                conHours = Convert.ToInt32(numHours.Value);
                conMins = Convert.ToInt32(numMins.Value);
                conSecs = Convert.ToInt32(numSecs.Value);
                // Total range in seconds; 0 days, 1 hour, 2 minutes, 3 seconds gives 3600 + 120 +
                // 3 = 3723, and all zeros gives 0, which is rejected.
                int tr = conDays * 24 * 3600 + conHours * 3600 + conMins * 60 + conSecs;

                if (tr < 1)
                    msgs.Add("Enter a time range greater than 0");
            }
            else if (radSamples.Checked)
            {
                initConnectIndex = (int)DefaultXAxisTypes.SAMPLES;

                if (numSamples.Value > 0)
                    conSamples = Convert.ToInt32(numSamples.Value);
                else
                    msgs.Add("Samples value must be greater than 0");
            }
            else if (radRealTime.Checked)
            {
                initConnectIndex = (int)DefaultXAxisTypes.REALTIME;
            }
            else
                msgs.Add("Please select a default X-axis range");

            if (msgs.Count == 0)
            {
                // Must be set before Close so Settings_FormClosing does not overwrite the OK
                // result with Cancel.
                OK_clicked = true;

                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                string[] mesg = new string[msgs.Count];
                for (int i = 0; i < msgs.Count; i++)
                    mesg[i] = msgs[i];

                MyMessageBox.Show(mesg, MyMessageBox.Icons.CROSS, MyMessageBox.Buttons.OK);
            }
        }
        /// <summary>
        /// Collects the IPv4 addresses of the local interfaces, lets the user pick one when there
        /// are several, derives a broadcast-style target from its mask, runs arf.exe with it and
        /// lists the MAC/IP pairs read from its output. The outer catch only logs, so a failure
        /// here leaves the list as it was.
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            try
            {
                listOne.Items.Clear();
                btnScan.Enabled = false;

                bool isCanceled = false;

                // retrieve list of addresses,
                // and netmask associated with each interface
                List<string> addresses = new List<string>();
                List<string> netmasks = new List<string>();

                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    foreach (UnicastIPAddressInformation uipi in ni.GetIPProperties().UnicastAddresses)
                    {
                        // Per-address try, so one address whose mask cannot be read is logged and
                        // skipped without losing the others.
                        try
                        {
                            List<string> strTest = new List<string>();
                            List<string> strTest2 = new List<string>();

                            strTest.Add(uipi.Address.ToString());
                            strTest2.Add(uipi.IPv4Mask.ToString());

                            addresses.Add(uipi.Address.ToString());
                            netmasks.Add(uipi.IPv4Mask.ToString());
                        }
                        catch (Exception ex) { Debug.WriteLine("Error ading ip/sub:\n" + ex.ToString()); }
                    }
                }

                string whichIP = "";

                if (addresses.Count > 0)
                {
                    // ip address that are not IPv6
                    List<string> newAddrs = new List<string>();
                    List<string> newMasks = new List<string>();

                    for (int i = 0; i < addresses.Count; i++)
                    {
                        // CheckIpAddress matches dotted IPv4 only, so IPv6 addresses drop out here
                        // while address and mask lists stay paired by index.
                        if (CheckIpAddress(addresses[i]))
                        {
                            newAddrs.Add(addresses[i]);
                            newMasks.Add(netmasks[i]);
                        }
                    }

                    // address selection
                    if (newAddrs.Count > 1)
                    {
                        // open the multiple ip dialog, selected ip is put here
                        MultipleIP dialog = new MultipleIP(newAddrs, newMasks);
                        // A single address is turned into "address/mask" below; the Split('/')
                        // further down expects the chosen value in that form.
                        DialogResult result = dialog.ShowDialog();

                        if (result == DialogResult.OK)
                            whichIP = dialog.selecIP;
                        else
                            isCanceled = true;
                    }
                    else if (newAddrs.Count == 1)
                        whichIP = newAddrs[0] + "/" + newMasks[0];
                    else
                    {
                        MyMessageBox.Show(new string[] { "No network interfaces were found", "Only IPv4 addresses are currently supported" }, MyMessageBox.Icons.CROSS, MyMessageBox.Buttons.OK);

                        isCanceled = true;
                    }
                }
                else
                {
                    MyMessageBox.Show("No network interfaces were found", MyMessageBox.Icons.CROSS);
                    isCanceled = true;
                }

                // we have the ip/mask if selected
                // continue scan w/ the IP
                if (!isCanceled)
                {
                    try
                    {
                        listOne.Items.Add("Searching for devices on the LAN...");
                        this.Cursor = Cursors.WaitCursor;
                        this.Refresh();

                        // re-calculate the sub (from actual ip and mask)
                        string[] splitIP = whichIP.Split('/');

                        // The mask is assumed to have four dotted octets; the loop below walks the
                        // mask octets and indexes the address octets at the same position.
                        string[] tempIP = splitIP[0].Split('.');
                        string[] tempSN = splitIP[1].Split('.');

                        string sub = "";

                        // build as 4x256
                        for (int v = 0; v < tempSN.Length; v++)
                            if (v == 0)
                                sub += (tempSN[v] == "255") ? tempIP[v] : "255";
                            else
                                sub += (tempSN[v] == "255") ? "." + tempIP[v] : ".255";

                        // run arf.exe on the subnet
                        ProcessStartInfo psi = new ProcessStartInfo();
                        // Output is redirected, so UseShellExecute must be false; the process is
                        // started from the working directory by file name.
                        psi.CreateNoWindow = true;
                        psi.UseShellExecute = false;
                        psi.FileName = "arf.exe";
                        psi.WindowStyle = ProcessWindowStyle.Hidden;
                        psi.Arguments = sub;
                        psi.RedirectStandardOutput = true;

                        // final list of connected tcps
                        List<string> matched = new List<string>();

                        try
                        {
                            using (Process proc = Process.Start(psi))
                            {
                                StreamReader reader = proc.StandardOutput;

                                // read the output for mac and ip entries
                                string mac = "";
                                string line;
                                // Reads until end of stream; the last MAC seen is kept across
                                // lines and paired with each following IP line.
                                while ((line = reader.ReadLine()) != null)
                                {
                                    string ip = "";

                                    // Keeps the line text after its first three characters,
                                    // uppercased, whatever position "MAC" was found at.
                                    if (line.IndexOf("MAC") != -1)
                                        mac = line.Substring(3, line.Length - 3).ToUpper();

                                    // Any line containing "IP" yields its text after the first two
                                    // characters, and each such line adds one entry "MAC: x  |
                                    // IP: y" to the list.
                                    int ipInd = line.IndexOf("IP");
                                    if (ipInd != -1)
                                        ip = line.Substring(2, line.Length - 2);

                                    if (ip != "")
                                        matched.Add("MAC: " + mac + "  |  IP: " + ip);
                                }

                                reader.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine("Error in btnScan_Click(): " + ex.ToString());
                            listOne.Items.Add("No TCP devices discovered");
                        }

                        // Clears the "Searching..." line (and any error line) before showing
                        // results, so an empty result always ends as a single "No TCP devices
                        // discovered".
                        listOne.Items.Clear();

                        // output the connected tcp's found
                        if (matched.Count < 1)
                            listOne.Items.Add("No TCP devices discovered");
                        else
                        {
                            for (int i = 0; i < matched.Count; i++)
                                listOne.Items.Add(matched[i]);
                        }

                        this.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Error in scan: " + ex.ToString());
                    }

                }

                // finally
                btnScan.Enabled = true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error in scan: " + ex.ToString());
            }
        }
        /// <summary>
        /// Passes the chosen station address and COM port name to Config_ReadWrites; without a
        /// selected port only a warning is shown.
        /// </summary>
        private void btnSetID_Click(object sender, EventArgs e)
        {
            if (cmbCOM.SelectedIndex != -1)
                Config_ReadWrites.SetStationID((int)numDevID.Value, cmbCOM.SelectedItem.ToString());
            else
                MyMessageBox.Show("Please select a COM port", MyMessageBox.Icons.EXCLAMATION);
        }
        private void btnReadID_Click(object sender, EventArgs e)
        {
            if (cmbCOM.SelectedIndex != -1)
                Config_ReadWrites.ReadStationID(cmbCOM.SelectedItem.ToString());
            else
                MyMessageBox.Show("Please select a COM port", MyMessageBox.Icons.EXCLAMATION);
        }
        /// <summary>
        /// Runs a trial connection with the values on screen without touching the saved settings:
        /// the shared TcpRtuWrap fields are saved, overwritten, used, and restored in the same
        /// order. A message is shown when the connection and the meter-type query both succeed.
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            bool success = false;
            MeterType type = MeterType.NULL;
            ConType cTypeOriginal;
            string cComOriginal;
            int cSidOriginal;
            int cTimeoutOriginal;

            if (radRTU.Checked)
            {
                if (cmbCOM.SelectedIndex != -1)
                {
                    // TcpRtuWrap is static and shared with the rest of the application, so its
                    // current values are kept to restore after the test.
                    cTypeOriginal = TcpRtuWrap.conType;
                    cComOriginal = TcpRtuWrap.comPort;
                    cSidOriginal = TcpRtuWrap.stationID;
                    cTimeoutOriginal = TcpRtuWrap.timeout;

                    // load values
                    TcpRtuWrap.conType = ConType.RTU;
                    TcpRtuWrap.comPort = cmbCOM.SelectedItem.ToString();
                    TcpRtuWrap.stationID = (byte)numDevID.Value;
                    TcpRtuWrap.timeout = (int)numTimeout.Value;

                    // An open connection is closed first so AttemptConnection uses the test
                    // values; after the test any connection is closed again, so a connection that
                    // was live before is not reopened.
                    if (TcpRtuWrap.isConnected)
                        TcpRtuWrap.CloseConnections();
                    success = TcpRtuWrap.AttemptConnection();

                    if (success)
                        success = ComFunctions.GetMeterType(ref type);

                    if (TcpRtuWrap.isConnected)
                        TcpRtuWrap.CloseConnections();

                    // restore vals
                    TcpRtuWrap.conType = cTypeOriginal;
                    TcpRtuWrap.comPort = cComOriginal;
                    TcpRtuWrap.stationID = (byte)cSidOriginal;
                    TcpRtuWrap.timeout = cTimeoutOriginal;
                }
                else
                    MyMessageBox.Show("Please select a COM port before testing connection", MyMessageBox.Icons.EXCLAMATION);
            }
            else
            {
                if (CheckIpAddress(ipTextBox.Text))
                {
                    cTypeOriginal = TcpRtuWrap.conType;
                    string cIpOriginal = TcpRtuWrap.ipAdd;
                    int cPortOriginal = TcpRtuWrap.TCPport;
                    cSidOriginal = TcpRtuWrap.stationID;
                    cTimeoutOriginal = TcpRtuWrap.timeout;

                    // load vals
                    TcpRtuWrap.conType = ConType.TCP;
                    TcpRtuWrap.ipAdd = ipTextBox.Text;
                    TcpRtuWrap.TCPport = (int)numPort.Value;
                    TcpRtuWrap.stationID = (byte)numDevID.Value;
                    TcpRtuWrap.timeout = (int)numTimeout.Value;

                    // Success requires both a connection and a meter-type reply; a failed
                    // connection skips the query.
                    success = TcpRtuWrap.AttemptConnection();

                    if (success)
                        success = ComFunctions.GetMeterType(ref type);

                    if (TcpRtuWrap.isConnected)
                        TcpRtuWrap.CloseConnections();

                    // restore vals
                    TcpRtuWrap.conType = cTypeOriginal;
                    TcpRtuWrap.ipAdd = cIpOriginal;
                    TcpRtuWrap.TCPport = cPortOriginal;
                    TcpRtuWrap.stationID = (byte)cSidOriginal;
                    TcpRtuWrap.timeout = cTimeoutOriginal;
                }
                else
                    MyMessageBox.Show("Please enter a valid IP address", MyMessageBox.Icons.EXCLAMATION);
            }

            if (success)
            {
                // Known meter types are named in the message; any other type still reports a plain
                // successful connection.
                string typeStr = (type == MeterType.GF40) ? "GF40" : (type == MeterType.ZEN16) ? "Zen16" : "";

                string msg = (typeStr == "") ? "Successful Connection" : "Successful Connection\nDiscovered " + typeStr;

                MyMessageBox.Show(msg, MyMessageBox.Icons.TICK);
            }

            this.Cursor = Cursors.Default;
        }
        #endregion

        #region other widget functions
        /// <summary>
        /// Shared by both connection radio buttons, so it runs for the one unchecked and the one
        /// checked; both calls leave the same UI state.
        /// </summary>
        private void radsConn_CheckedChanged(object sender, EventArgs e)
        {
            connectionDependantsChanged = true;

            SetConnectionUI();
        }

        /// <summary>
        /// Shared by the three x-axis radio buttons; enables the inputs of the selected mode and
        /// greys the others, and with no time or sample mode checked everything is disabled.
        /// </summary>
        private void radsRetroMeth_CheckedChanged(object sender, EventArgs e)
        {
            if (radTime.Checked)
            {
                lblDays.ForeColor = lblHours.ForeColor = lblMins.ForeColor = lblSecs.ForeColor = Color.Black;
                numDays.Enabled = numHours.Enabled = numMins.Enabled = numSecs.Enabled = true;
                numSamples.Enabled = false;
                lblSamples.ForeColor = Color.LightGray;
            }
            else if (radSamples.Checked)
            {
                numSamples.Enabled = true;
                lblSamples.ForeColor = Color.Black;

                lblDays.ForeColor = lblHours.ForeColor = lblMins.ForeColor = lblSecs.ForeColor = Color.LightGray;
                numDays.Enabled = numHours.Enabled = numMins.Enabled = numSecs.Enabled = false;
            }
            else
            {
                lblDays.ForeColor = lblHours.ForeColor = lblMins.ForeColor = lblSecs.ForeColor = Color.Gainsboro;
                numDays.Enabled = numHours.Enabled = numMins.Enabled = numSecs.Enabled = false;
                lblSamples.ForeColor = Color.Gainsboro;
                numSamples.Enabled = false;
            }
        }

        /// <summary>
        /// Value and unit controls are usable only while the line break is checked; their values
        /// are kept when disabled.
        /// </summary>
        private void chkLineBreak_CheckedChanged(object sender, EventArgs e)
        {
            numLineBreak.Enabled = cmbLineBreak.Enabled = chkLineBreak.Checked;
        }
        /// <summary>
        /// Keeps the value box enabled exactly while its checkbox is checked.
        /// </summary>
        private void chkExcludeUnder_CheckedChanged(object sender, EventArgs e)
        {
            if (chkExcludeUnder.Checked)
                numExcludeUnderVal.Enabled = true;
            else
                numExcludeUnderVal.Enabled = false;
        }
        private void chkExcludeOver_CheckedChanged(object sender, EventArgs e)
        {
            if (chkExcludeOver.Checked)
                numExcludeOverVal.Enabled = true;
            else
                numExcludeOverVal.Enabled = false;
        }
        #endregion

        public static bool CheckIpAddress(string addr)
        {
            // first octet 1-255, remaining octets 0-255
            String pattern = @"^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}$";

            // The pattern is anchored with ^ and $, so surrounding spaces or a trailing port like
            // ":502" fail the match.
            Regex r = new Regex(pattern);

            bool ret = false;

            if (addr == "")
                ret = false;
            else
                ret = r.IsMatch(addr);


            return ret;
        }

        private void listOne_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (((ListBox)sender).SelectedIndex != -1)
            {
                string[] temp = ((ListBox)sender).SelectedItem.ToString().Split('P');

                ipTextBox.Text = temp[1].Substring(2, temp[1].Length - 2);
            }
        }

        #region connection dependants changed flag functions
        private void cmbCOM_SelectedIndexChanged(object sender, EventArgs e)
        {
            connectionDependantsChanged = true;
        }

        private void numDevID_ValueChanged(object sender, EventArgs e)
        {
            connectionDependantsChanged = true;
        }

        /// <summary>
        /// Any key press counts, including keys that do not change the text.
        /// </summary>
        private void ipTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            connectionDependantsChanged = true;
        }

        private void numPort_ValueChanged(object sender, EventArgs e)
        {
            connectionDependantsChanged = true;
        }
        #endregion
    }
}
