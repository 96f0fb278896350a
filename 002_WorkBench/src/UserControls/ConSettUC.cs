/*
 * Lets the user edit connection settings for three link types (RTU serial, TCP and mobile modem),
 * one per tab, and connect to a device with them. The constructor loads the first row of table
 * "tbConSett" into the controls and fills the COM list, and most edits after that go straight back
 * to the database through SaveConSett. Load and save both copy the active tab's values into static
 * fields of TcpRtuWrap, which the connect dialog then uses. Help text is driven through the
 * grandparent control as a dynamic object, and results reach the host through static events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WorkBench.ComClasses;
using WorkBench.DataClasses;
using WorkBench.ToolBox.Forms;
using WorkBench.UserControls.Configurator;
using WorkBench.HTML;
using Define.ModbusMaster;

namespace WorkBench.UserControls
{
    public partial class ConSettUC : UserControl
    {
        /// <summary>
        /// Holds the control's size as laid out by InitializeComponent, taken once in the
        /// constructor.
        /// </summary>
        public Size thisSize;
        /// <summary>
        /// While false, SaveConSett returns true without writing anything. Loading sets control
        /// values, and that fires the ValueChanged, TextChanged and SelectedIndexChanged handlers.
        /// Without this flag those handlers would save a half-loaded row back over the stored
        /// settings.
        /// </summary>
        bool hasLoaded = false;
        /// <summary>
        /// Set to Statix.device only after a successful connect in pnlConnect_Click; it stays null
        /// until then.
        /// </summary>
        public Device configData;
        /// <summary>
        /// Chooses the connect task (DV_INIT or CONFIG_READ_WORKBENCH) and which success event
        /// pnlConnect_Click raises.
        /// </summary>
        public bool isDV = false;
        
        public ConSettUC(bool pIsDV)
        {
            InitializeComponent();

            // Overrides the three tab colours set by the designer.
            tabModem.BackColor = tabTCP.BackColor = tabRTU.BackColor = Color.FromArgb(252, 252, 252);
            isDV = pIsDV;
            thisSize = this.Size;            

            // Must run before the port loop, because it sets TcpRtuWrap.comPort, which the loop
            // matches against.
            ReadConSettFromDB();

            //============================
            //Get the com ports available
            //============================
            string[] portNames = System.IO.Ports.SerialPort.GetPortNames();
            // If the stored port is not among the ports found now, no item is selected and
            // SelectedIndex stays -1. An RTU save then fails until the user picks a port.
            cmbCOM.Items.Clear();
            for (int i = 0; i < portNames.Length; i++)
            {
                string po = portNames[i];
                cmbCOM.Items.Add(po);
                // Exact, case-sensitive string match against the stored name.
                if (po == TcpRtuWrap.comPort)
                    cmbCOM.SelectedIndex = i;
            }
            //============================
            hasLoaded = true;
        }

        /// <summary>
        /// Reads row 0 by column position: 0 is the RTU station, 2 the COM port, 3 the baud, 4 to 7
        /// the TCP station, timeout, IP and port, 8 to 10 the mobile station, IP and port, and 11
        /// the connection type; column 1 is not read. If the query reports failure, the controls
        /// keep their designer defaults. A stored value outside a NumericUpDown's range, such as
        /// station 0 against minimum 1, makes the Value setter throw ArgumentOutOfRangeException.
        /// </summary>
        private void ReadConSettFromDB()
        {
            System.Data.DataTable dt = null;

            if (DBMethods.GetEverythingFromTable("tbConSett", ref dt))
            {
                numStatID_RTU.Value = Convert.ToDecimal(dt.Rows[0][0]);

                TcpRtuWrap.comPort = dt.Rows[0][2].ToString();
                // An empty baud cell leaves TcpRtuWrap.baud unchanged.
                if (dt.Rows[0][3].ToString() != "")
                    TcpRtuWrap.baud = Convert.ToInt32(dt.Rows[0][3]);

                numStatID_TCP.Value = Convert.ToByte(dt.Rows[0][4]);
                numTimeout_TCP.Value = Convert.ToDecimal(dt.Rows[0][5]);
                txtIPaddTCP.Text = dt.Rows[0][6].ToString();
                numTCPport.Value = Convert.ToDecimal(dt.Rows[0][7]);

                numStatID_Mobile.Value = Convert.ToByte(dt.Rows[0][8]);
                txtIPaddModem.Text = dt.Rows[0][9].ToString();
                numPort_Mobile.Value = Convert.ToDecimal(dt.Rows[0][10]);

                // The same number serves as the tab index and as the ConType value. The code
                // relies on tab order 0 RTU, 1 TCP, 2 Mobile matching the enum.
                int X = Convert.ToInt32(dt.Rows[0][11]);
                // This can fire tabCtrlConnection_SelectedIndexChanged. Its save is skipped
                // because hasLoaded is still false, and its help calls find no parent yet.
                tabCtrlConnection.SelectedIndex = X;
                TcpRtuWrap.conType = (ConType)X;

                // Only the active type's values go into TcpRtuWrap, while comPort and baud were
                // set above for every type. RTU always uses a fixed 500 ms timeout.
                if (TcpRtuWrap.conType == ConType.RTU)
                {
                    TcpRtuWrap.stationID = (byte)numStatID_RTU.Value;
                    TcpRtuWrap.timeout = 500;
                }
                else if (TcpRtuWrap.conType == ConType.TCP)
                {
                    TcpRtuWrap.stationID = (byte)numStatID_TCP.Value;
                    TcpRtuWrap.timeout = (int)numTimeout_TCP.Value;
                    TcpRtuWrap.ipAdd = txtIPaddTCP.Text;
                    TcpRtuWrap.TCPport = (int)numTCPport.Value;
                }
                else if (TcpRtuWrap.conType == ConType.MOBILE)
                {
                    TcpRtuWrap.stationID = (byte)numStatID_Mobile.Value;
                    TcpRtuWrap.timeout = TcpRtuWrap.defMobileTimeout;
                    TcpRtuWrap.ipAdd = txtIPaddModem.Text;
                    TcpRtuWrap.TCPport = (int)numPort_Mobile.Value;
                }
            }
        }

        /// <summary>
        /// Saves the values of all three tabs, including inactive ones, and moves the active tab's
        /// values into TcpRtuWrap. It returns what DBMethods.SaveConSett returns, true before
        /// loading has finished, and false for RTU with no port chosen.
        /// </summary>
        private bool SaveConSett()
        {
            if (hasLoaded)
            {
                ConSettClass c = new ConSettClass();

                // TcpRtuWrap.conType follows the selected tab here, before the RTU check below can
                // return early.
                c.conType = TcpRtuWrap.conType = (ConType)tabCtrlConnection.SelectedIndex;

                c.statID_RTU = (int)numStatID_RTU.Value;
                c.timeout_RTU = 500;
                // With no COM port selected, an empty string is stored.
                c.comPort = (cmbCOM.SelectedItem == null) ? "" : cmbCOM.SelectedItem.ToString();

                c.statID_TCP = (int)numStatID_TCP.Value;
                c.timeout_TCP = (int)numTimeout_TCP.Value;
                c.IP_TCP = txtIPaddTCP.Text;
                c.port_TCP = (int)numTCPport.Value;

                c.statID_Mobile = (int)numStatID_Mobile.Value;
                c.IP_Mobile = txtIPaddModem.Text;
                c.port_Mobile = (int)numPort_Mobile.Value;

                if (c.conType == ConType.RTU)
                {
                    // Returns before the database write, so nothing is saved while the RTU tab has
                    // no port.
                    if (cmbCOM.SelectedIndex == -1)
                        return false;

                    TcpRtuWrap.stationID = (byte)numStatID_RTU.Value;
                    TcpRtuWrap.timeout = 500;
                    TcpRtuWrap.comPort = cmbCOM.SelectedItem.ToString();
                }
                else if (TcpRtuWrap.conType == ConType.TCP)
                {
                    TcpRtuWrap.stationID = (byte)numStatID_TCP.Value;
                    TcpRtuWrap.timeout = (int)numTimeout_TCP.Value;
                    TcpRtuWrap.ipAdd = txtIPaddTCP.Text;
                    TcpRtuWrap.TCPport = (int)numTCPport.Value;
                }
                else if (TcpRtuWrap.conType == ConType.MOBILE)
                {
                    TcpRtuWrap.stationID = (byte)numStatID_Mobile.Value;
                    TcpRtuWrap.timeout = TcpRtuWrap.defMobileTimeout;
                    TcpRtuWrap.ipAdd = txtIPaddModem.Text;
                    TcpRtuWrap.TCPport = (int)numPort_Mobile.Value;
                }

                return DBMethods.SaveConSett(c);
            }
            else
                return true;
        }

        /// <summary>
        /// Shows only the help section of the selected connection type. The grandparent must be a
        /// host with a help browser whose page defines ToggleDivVis and the divs named here; any
        /// failure, a host without a browser (MainUC) too, is ignored.
        /// </summary>
        public void CustomizeHTML()
        {
            //======================
            //Change the background
            //======================
            if (this.Parent != null && this.Parent.Parent != null)
            {
                try
                {
                    dynamic c = this.Parent.Parent;

                    bool showRTU = false,
                    showTCP = false,
                    showModbusMobile = false;
                    // An index outside 0 to 2 leaves all three flags false, and every section is
                    // hidden.
                    if (tabCtrlConnection.SelectedIndex == 0)
                        showRTU = true;
                    else if (tabCtrlConnection.SelectedIndex == 1)
                        showTCP = true;
                    else if (tabCtrlConnection.SelectedIndex == 2)
                        showModbusMobile = true;

                    // Each call passes the div id and its visibility to the page script.
                    c.browser.Document.InvokeScript("ToggleDivVis", new Object[] { "allRTU", showRTU });
                    c.browser.Document.InvokeScript("ToggleDivVis", new Object[] { "allTCP", showTCP });
                    c.browser.Document.InvokeScript("ToggleDivVis", new Object[] { "allModem", showModbusMobile });
                }
                catch
                {
                }
            }
        }

        private void tabCtrlConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saving first makes TcpRtuWrap follow the new tab before the help is updated.
            SaveConSett();
            CustomizeHTML();

            // The top id reloads the help page instead of scrolling; see ScrollToDiv.
            ScrollToDiv(id_top);
        }
        /// <summary>
        /// Each value change is saved at once, so the database always mirrors the controls.
        /// </summary>
        private void numStatID_RTU_ValueChanged(object sender, EventArgs e)
        {
            SaveConSett();
        }
        private void numTimeout_RTU_ValueChanged(object sender, EventArgs e)
        {
            SaveConSett();
        }
        private void cmbCOM_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveConSett();
        }
        private void numStatID_TCP_ValueChanged(object sender, EventArgs e)
        {
            SaveConSett();
        }
        private void numTimeout_TCP_ValueChanged(object sender, EventArgs e)
        {
            SaveConSett();
        }
        private void ip_TCP_Validated(object sender, EventArgs e)
        {
            SaveConSett();
        }
        private void numPort_TCP_ValueChanged(object sender, EventArgs e)
        {
            SaveConSett();
        }
        private void numStatID_Mobile_ValueChanged(object sender, EventArgs e)
        {
            SaveConSett();
        }
        private void ip_Mobile_Validated(object sender, EventArgs e)
        {
            SaveConSett();
        }
        private void numPort_Mobile_ValueChanged(object sender, EventArgs e)
        {
            SaveConSett();
        }
        private void txtIPaddTCP_TextChanged(object sender, EventArgs e)
        {
            // Saves on every keystroke, so a partly typed address is stored and copied into
            // TcpRtuWrap until typing ends.
            SaveConSett();
        }
        private void txtIPaddTCP_KeyUp(object sender, KeyEventArgs e)
        {
            // Saves again after the key is released, on top of the TextChanged save.
            SaveConSett();
        }
        private void txtIPaddModem_TextChanged(object sender, EventArgs e)
        {
            SaveConSett();
        }
        private void txtIPaddModem_KeyUp(object sender, KeyEventArgs e)
        {
            SaveConSett();
        }
        //==================
        //custom events
        //==================
        public static event System.EventHandler SetFormOpacityOpaque;
        /// <summary>
        /// Raised after the modal dialogs close. SetFormOpacityOpaque is raised before they open.
        /// Both are static, so subscribers receive them from every instance.
        /// </summary>
        public static event System.EventHandler SetFormOpacitySolid;
        private void btnScanTCP_Click(object sender, EventArgs e)
        {
            ScrollToDiv(id_scanLan);

            if(SetFormOpacityOpaque != null)
                SetFormOpacityOpaque(this, EventArgs.Empty);

            this.Cursor = Cursors.WaitCursor;

            //===============================
            //goto scan for devices on network
            //===============================
            ScanTCP f = new ScanTCP();            
            // The scan dialog reports its outcome only through the DialogResult values checked
            // below.
            DialogResult v = f.ShowDialog();

            this.Cursor = Cursors.Default;            
            if (v == DialogResult.Abort)         //there was an error scanning
                MyMessageBox.Show("Error scanning LAN", MyMessageBox.Icons.CROSS);
            else if (v == DialogResult.Cancel)   //there are no valid network adapters to scan
                MyMessageBox.Show("No network interfaces were found\nOnly IPv4 addresses are currently supported", MyMessageBox.Icons.CROSS);
            else if (v == DialogResult.No)       //were no discovered devices on network
                MyMessageBox.Show("No devices discovered", MyMessageBox.Icons.CROSS);
            else if (v == DialogResult.Yes)      //devices were discovered on network
            {
                // The list dialog shows the strings the scan collected, and the user picks one.
                DiscoveredDevices d = new DiscoveredDevices(f.stListDiscoveredDevices);                
                if (d.ShowDialog() == DialogResult.Yes)
                {
                    string[] a = d.selectedDevice.Split('P');
                    txtIPaddTCP.Text = a[1].Substring(2, a[1].Length-2);
                    // Setting Text already saved through TextChanged; this call saves again once
                    // the full address is in place.
                    SaveConSett();
                }
            }

            if (SetFormOpacitySolid != null)
                SetFormOpacitySolid(this, EventArgs.Empty);
        }

        //=======================================
        //Success Connect/Configured device Event
        //=======================================
        public static event System.EventHandler SuccConnConfig;
        //=======================================
        //Success Connect Digital Video Event
        //=======================================
        public static event System.EventHandler SuccConnDV;

        //==================
        //Connect
        //==================
        private void pnlConnect_Click(object sender, EventArgs e)
        {
            //============================================
            //Read the slave ID of the connected equipment
            //============================================
            if (SetFormOpacityOpaque != null)
                SetFormOpacityOpaque(this, EventArgs.Empty);

            // Puts the active tab's values into TcpRtuWrap before the connect task reads them.
            SaveConSett();
            ReadWriteStatus f = (isDV) ? new ReadWriteStatus(ConTask.DV_INIT) : new ReadWriteStatus(ConTask.CONFIG_READ_WORKBENCH);
            // The task's outcome is read from f.success and f.err, not from the dialog result.
            f.ShowDialog();

            if (SetFormOpacitySolid != null)
                SetFormOpacitySolid(this, EventArgs.Empty);

            if (f.success)
            {
                configData = Statix.device;
                // Exactly one success event is considered, chosen by isDV; with no subscriber,
                // success produces no further action.
                if (isDV && SuccConnDV != null)
                    SuccConnDV(this, EventArgs.Empty);
                else if (!isDV && SuccConnConfig != null)
                    SuccConnConfig(this, EventArgs.Empty);
            }
            else if(f.err == "")
                MyMessageBox.Show("Error connecting to device", MyMessageBox.Icons.CROSS);
            else
                MyMessageBox.Show(f.err, MyMessageBox.Icons.CROSS);
        }
        //===================
        //Completed configure
        //===================
        public static event System.EventHandler BackClicked;
        /// <summary>
        /// Raises the static BackClicked event with this instance as sender.
        /// </summary>
        private void Back_Click(object sender, EventArgs e)
        {
            if (BackClicked != null)
                BackClicked(this, EventArgs.Empty);
        }
        
        private void Back_MouseEnter(object sender, EventArgs e)
        {
        }
        private void Back_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each label and its input share one handler, so clicking either scrolls the help to the
        /// matching section.
        /// </summary>
        private void RTUstatID_Click(object sender, EventArgs e) {ScrollToDiv(id_rtuStationAdd);}
        private void COM_Click(object sender, EventArgs e) { ScrollToDiv(id_com); }
        /// <summary>
        /// Scrolls the help, then writes the RTU station address over the selected COM port; with
        /// no port selected, only the scroll happens.
        /// </summary>
        private void btnSetID_Click(object sender, EventArgs e)
        {ScrollToDiv(id_rtuStationAdd);

             if (cmbCOM.SelectedItem == null)
                 return;
             Config_ReadWrites.SetStationID((int)numStatID_RTU.Value, cmbCOM.SelectedItem.ToString());
        }
        private void lblSetDevID_Click(object sender, EventArgs e){ScrollToDiv(id_rtuStationAdd);}
        private void lblReadDevID_Click(object sender, EventArgs e){ScrollToDiv(id_rtuStationAdd);}
        /// <summary>
        /// Same as btnSetID_Click, but asks the device on the selected port for its station
        /// address.
        /// </summary>
        private void btnReadID_Click(object sender, EventArgs e)
        {ScrollToDiv(id_rtuStationAdd);
            if (cmbCOM.SelectedItem == null)
                return;
            Config_ReadWrites.ReadStationID(cmbCOM.SelectedItem.ToString());
        }
        private void TCPstatID_Click(object sender, EventArgs e) { ScrollToDiv(id_tcpStatID); }
        private void TCPtimeout_Click(object sender, EventArgs e) { ScrollToDiv(id_tcpTimeout); }
        private void TCPip_Click(object sender, EventArgs e) { ScrollToDiv(id_tcpIP); }
        private void TCPport_Click(object sender, EventArgs e) { ScrollToDiv(id_tcpPort); }
        private void lblScan_Click(object sender, EventArgs e) { ScrollToDiv(id_scanLan); }
        private void ModemStatID_Click(object sender, EventArgs e) { ScrollToDiv(id_modemStatID); }
        private void ModemIP_Click(object sender, EventArgs e) { ScrollToDiv(id_modemIP); }
        private void ModemPort_Click(object sender, EventArgs e) { ScrollToDiv(id_modemPort); }

        //=======================
        //GUI functions
        //=======================
        string id_top = "top",
            id_rtu = "rtu",
            id_rtuStationAdd ="rtu-station-add",
            id_com = "rtu-com-port",
            id_tcp = "tcp",
            id_tcpStatID = "tcp-station-add",
            id_tcpTimeout = "tcp-conn-timeout",
            id_tcpIP = "tcp-ip-add",
            id_tcpPort = "tcp-port",
            id_scanLan = "scan-lan",
            id_modem = "mobile-modem",
            id_modemStatID = "mob-station-add",
            id_modemIP = "mob-ip-add",
            id_modemPort = "mob-port";
        /// <summary>
        /// Ids must match element ids in the help page. Errors, including a missing parent before
        /// the control is placed or a host without a help browser, are ignored.
        /// </summary>
        private void ScrollToDiv(string divID)
        {
            try
            {
                dynamic c = this.Parent.Parent;
                // Only "top" navigates the help browser to zen-connect.html under
                // HTMLHelper.urlDir. Every other id is passed to the host's own ScrollToDiv.
                if (divID == id_top)              
                {
                    c.browser.Navigate(HTMLHelper.urlDir + "zen-connect.html");
                }
                else
                    c.ScrollToDiv(divID);
            }
            catch { }
        }
    }
}
