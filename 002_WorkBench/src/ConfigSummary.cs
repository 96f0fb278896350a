/*
 * Builds a read-only, scrollable summary of the device configuration held in a ConfigDataContainer
 * and can export the same content to a comma-separated text file. LoadUIpanels_Summary walks the
 * configuration in a fixed order: general settings, three serial ports, each input, four digital
 * inputs, ten totalizers and the analog output. It builds one Gainsboro section panel for each
 * through AddTitleToPanel and AddNewLabelRow, and both helpers also append to
 * listarrstExportTable, so every row on screen has a matching export row in the same order.
 * ConfigSummary_Load must run before the first build because it sets pnlWidths. RefreshUI later
 * clears the container and the export rows, swaps in new data and rebuilds while keeping the
 * scroll position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Media;
using Define.Utilities;

using WorkBench.DataClasses;
using WorkBench.UserControls.Configurator;

namespace WorkBench
{
    public partial class ConfigSummary : Form
    {
        /// <summary>
        /// Running vertical position for the next section panel. It is passed by reference to
        /// UIHelper.AddPanelToUI_Vertical for each section and reset to 0 at the start of
        /// LoadUIpanels_Summary, so a rebuild stacks the sections from the top again.
        /// </summary>
        private int nextPanelLocY = 0;
        /// <summary>
        /// Width of every section panel. ConfigSummary_Load sets it to the form width minus 40
        /// before the first build, so the starting value of 1 only holds until then.
        /// </summary>
        private int pnlWidths = 1;

        private Panel pnlContainer;
        /// <summary>
        /// Re-created on each build with one slot for each entry in listIMdata.
        /// </summary>
        private Panel[] arrpnlIMs;
        /// <summary>
        /// Sized to match the fixed loop counts in LoadUIpanels_Summary: 4 digital inputs here and
        /// 10 totalizers below.
        /// </summary>
        private Panel[] arrpnlDIs = new Panel[4];
        private Panel[] arrpnlTots = new Panel[10];

        /// <summary>
        /// Label columns inside a section panel. Descriptions start at x=44 and are 160 px wide, so
        /// they end at 204, just before the values at 210.
        /// </summary>
        private int descXpos = 44;
        private int valXpos = 210;
        /// <summary>
        /// The first label row sits at y=30, below the 24-pixel title bar that AddTitleToPanel
        /// places at the top of the panel.
        /// </summary>
        private int firstRowYpos = 30;
        private Point titlePoint = new Point(13,1);

        /// <summary>
        /// Read by every part of LoadUIpanels_Summary and replaced by RefreshUI before it rebuilds.
        /// </summary>
        private ConfigDataContainer configData = null;
        
        /// <summary>
        /// Point the form is centered on when it loads. ConfigSummary_Load clamps the result so the
        /// form's top-left corner is never negative.
        /// </summary>
        private System.Drawing.Point centerPoint;

        /// <summary>
        /// Rows for the CSV export, each a two-element {description, value} array. {"",""} rows
        /// mark the gaps between sections, and a row with an empty value is written as its
        /// description alone. Only RefreshUI clears this list, so each build appends to it.
        /// </summary>
        List<string[]> listarrstExportTable = new List<string[]>();

        // Constructor
        public ConfigSummary(ConfigDataContainer pConfigData, System.Drawing.Point pCenterPoint, bool pIsSCADA)
        {
            // InitializeComponent creates pnlContainer and btnCSV and wires the Load, Scroll and
            // Click handlers, so it must run before anything touches those controls.
            InitializeComponent();

            centerPoint = pCenterPoint;
            configData = pConfigData;

            // An empty device name keeps the designer title "Configuration Summary". Otherwise the
            // name is put in front, e.g. "Pump 3 - Configuration Summary".
            if (configData.configDataGen.devName != "") 
                this.Text = configData.configDataGen.devName + " - Configuration Summary";
        }

        // Form methods
        private void AddTitleToPanel(Panel pnl, string stTitle, bool extendWidth)
        {
            // The title goes into the export with an empty value, so btnCSV_Click writes it on a
            // line of its own as a section heading.
            listarrstExportTable.Add(new string[] { stTitle, "" });

            Panel pnlTitle = new Panel();
            pnl.Controls.Add(pnlTitle);
            pnlTitle.Location = new Point(0, 0);
            pnlTitle.BackColor = Color.Silver;
            // The width comes from the section panel as it is at the time of the call, before
            // LoadUIpanels_Summary sizes that panel to pnlWidths. Any part wider than the final
            // panel is clipped by it.
            pnlTitle.Size = new Size(pnl.Width * 2, 24);

            Label lblTitle = new Label();
            pnlTitle.Controls.Add(lblTitle);
            lblTitle.Location = titlePoint;
            lblTitle.Font = new Font("Microsoft Sans Serif", 12.0F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            lblTitle.Text = stTitle;
            // extendWidth widens the title label to 200 px for longer headings. The callers pass
            // true only for the digital input and analog output sections.
            if(extendWidth) 
                lblTitle.Size = new Size(200, lblTitle.Height);
        }
        /// <summary>
        /// Adds one description/value pair to the screen and to the export table, then moves
        /// nextLblLocY down one 21-pixel row. The caller uses the final nextLblLocY as the section
        /// panel's height, e.g. three rows starting at 30 end at 93.
        /// </summary>
        private void AddNewLabelRow(Panel pnl, string desc, string value, ref int nextLblLocY)
        {
            // The row is recorded before the labels are made, so the export keeps exactly the
            // strings shown, empty values included.
            listarrstExportTable.Add(new string[]{ desc, value });

            Label lblDesc = new Label();
            pnl.Controls.Add(lblDesc);
            lblDesc.Location = new Point(descXpos, nextLblLocY);
            lblDesc.Text = desc;
            // The fixed 160 px description width stops long descriptions from running into the
            // value column at valXpos.
            lblDesc.Size = new Size(160, lblDesc.Height);

            Label lblVal = new Label();
            pnl.Controls.Add(lblVal);
            lblVal.Location = new Point(valXpos, nextLblLocY);
            lblVal.Text = value;
            lblVal.Size = new Size(200, lblVal.Height);

            // Row pitch. Changing it changes every section panel's height, because each height is
            // taken from the final nextLblLocY.
            nextLblLocY += 21;
        }

        // Form methods
        private string GetSensorTypeText_IM(SensorType sensorType, SensorRange sensorRange)
        {
            // Maps an input's sensor type to its "Input Mode" text. A type without a case returns
            // an empty string, which shows as a blank value.
            string sensorText = "";

            switch (sensorType)
            {
                case SensorType.TC:
                    sensorText = "Thermocouple";
                    break;
                case SensorType.RTD:
                    sensorText = "RTD";
                    break;
                case SensorType.mA:
                    sensorText = "mA";
                    break;
                case SensorType.V:
                    // Voltage inputs share one type, so the range decides the unit:
                    // SensorRange.mV_0to200 reads "mV" and every other range reads "V".
                    if(sensorRange == SensorRange.mV_0to200)
                        sensorText = "mV";
                    else 
                        sensorText = "V";
                    break;
                case SensorType.PULSE:
                    sensorText = "Digital Pulse";
                    break;
                case SensorType.POT:
                    sensorText = "Potentiometer";
                    break;
                case SensorType.Current:
                    sensorText = "Define Current Sensor";
                    break;
                case SensorType.Atten:
                    sensorText = "Define Attenuator";
                    break;
                default:
                    break;
            }

            return sensorText;
        }
        private string GetSensorRangeDescText_IM(SensorType sensorType)
        {
            // Picks the description for the range row, so the same range row is labelled "Sensor
            // Type", "Input Range" or "Input Type" depending on the sensor type. Types without a
            // case get an empty description.
            string rangeDescText = "";

            switch (sensorType)
            {
                case SensorType.TC:
                    rangeDescText = "Sensor Type";
                    break;
                case SensorType.RTD:
                    rangeDescText = "Sensor Type";
                    break;
                case SensorType.mA:
                    rangeDescText = "Input Range";
                    break;
                case SensorType.V:
                    rangeDescText = "Input Range";
                    break;
                case SensorType.PULSE:
                    rangeDescText = "Input Type";
                    break;
                case SensorType.POT:
                    rangeDescText = "Input Range";
                    break;
                case SensorType.Current:
                    rangeDescText = "Sensor Type";
                    break;
                case SensorType.Atten:
                    rangeDescText = "Input Range";
                    break;
                default:
                    break;
            }

            return rangeDescText;
        }

        // Form methods
        private string GetSensorTypeText_DI(SensorTypeDI sensorTypeDI)
        {
            // Text for a digital input's mode. A SensorTypeDI without a case returns an empty
            // string.
            string sensorTypeText = "";

            switch (sensorTypeDI)
            {
                case SensorTypeDI.STATUS:
                    sensorTypeText = "Status Input";
                    break;
                case SensorTypeDI.GENCOUNTER:
                    sensorTypeText = "General Counter";
                    break;
                case SensorTypeDI.GENFREQ:
                    sensorTypeText = "General Frequency";
                    break;
                case SensorTypeDI.FLOW_COUNT:
                    sensorTypeText = "Flow Count";
                    break;
                case SensorTypeDI.FLOW_RATE:
                    sensorTypeText = "Flow Rate";
                    break;
                case SensorTypeDI.RPM:
                    sensorTypeText = "RPM";
                    break;
                default:
                    break;
            }

            return sensorTypeText;
        }

        // Form methods
        private void GetPortSettingsFromByte(byte byData, ref string stBaud, ref string stDataBits, ref string stParity, ref string stTxDelay)
        {
            // get baud rate from 3 LSBs
            int baud = byData & 0x07;
            // All eight values of the three low bits have a case, so stBaud is always assigned,
            // e.g. bits 010 give 2 and "9600".
            switch (baud)
            {
                case 0:
                    stBaud = "2400";
                    break;
                case 1:
                    stBaud = "4800";
                    break;
                case 2:
                    stBaud = "9600";
                    break;
                case 3:
                    stBaud = "19200";
                    break;
                case 4:
                    stBaud = "38400";
                    break;
                case 5:
                    stBaud = "57600";
                    break;
                case 6:
                    stBaud = "115200";
                    break;
                case 7:
                    stBaud = "230400";
                    break;
            }

            // get data bits
            int dataBits = byData & 0x08;
            if (dataBits == 0)
                stDataBits = "8 data bits";
            else
                stDataBits = "7 data bits";

            // get parity
            int parity = byData & 0x30;
            // Bits 4-5 select the parity. Only 0x00, 0x10 and 0x20 have cases, so 0x30 leaves
            // stParity with the value it was passed in with.
            switch (parity)
            {
                case 0:
                    stParity = "No Parity";
                    break;
                case 0x10:
                    stParity = "Odd Parity";
                    break;
                case 0x20:
                    stParity = "Even Parity";
                    break;
            }

            // get transmit delay
            int txDelay = byData & 0xC0;
            // Bits 6-7 select the transmit delay, and all four values are covered. A worked
            // example with byte 0x52: 0x52 & 0x07 = 2 gives "9600", bit 3 is clear so "8 data
            // bits", 0x52 & 0x30 = 0x10 gives "Odd Parity", and 0x52 & 0xC0 = 0x40 gives "20ms".
            switch (txDelay)
            {
                case 0:
                    stTxDelay = "2ms";
                    break;
                case 0x40:
                    stTxDelay = "20ms";
                    break;
                case 0x80:
                    stTxDelay = "50ms";
                    break;
                case 0xc0:
                    stTxDelay = "100ms";
                    break;
            }
        }

        // Form methods
        private void btnCSV_Click(object sender, EventArgs e)
        {
            // The dialog is limited to .csv files. If the user cancels, nothing is written.
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "CSV File|*.csv";
            fileDialog.Title = "Export to CSV/Excel";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // Disable UI controls
                btnCSV.Enabled = false;
                // The button stays disabled and the wait cursor shows while the file is written.
                // Both are restored after Close.
                Cursor = Cursors.WaitCursor;

                // StreamWriter creates the chosen file, or overwrites it if it exists.
                System.IO.StreamWriter file = new System.IO.StreamWriter(fileDialog.FileName);
                for (int rowNum = 0; rowNum < listarrstExportTable.Count; rowNum++)
                {
                    // There are three row shapes. A {"",""} separator becomes an empty line, a
                    // title or value-less row writes only its description, and a full row writes
                    // "description, value".
                    if (listarrstExportTable[rowNum][0] == "" && listarrstExportTable[rowNum][1] == "")
                        file.WriteLine("");
                    else if(listarrstExportTable[rowNum][1] == "")
                        file.WriteLine(listarrstExportTable[rowNum][0]);
                    else
                        file.WriteLine(listarrstExportTable[rowNum][0] + ", " + listarrstExportTable[rowNum][1]);
                }
                // Close flushes the buffered text to the file and releases it.
                file.Close();

                // Enable UI controls
                Cursor = Cursors.Default;
                btnCSV.Enabled = true;
            }
        }
        /// <summary>
        /// Handler for the container's Scroll event, wired in the designer.
        /// </summary>
        private void panel1_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps the container's scroll value in step with the event and forces an immediate
            // repaint, so the labels redraw at the new offset while dragging.
            pnlContainer.VerticalScroll.Value = e.NewValue;
            pnlContainer.Invalidate();
            pnlContainer.Refresh();
        }
        /// <summary>
        /// Runs once when the form is first shown and performs the first build of the summary.
        /// </summary>
        private void ConfigSummary_Load(object sender, EventArgs e)
        {
            // adjust Xpos if form goes off screen
            int xPos = centerPoint.X - (this.Width / 2);
            // Centers the form on centerPoint. For example, a form 400 px wide with centerPoint.X
            // = 100 gives xPos = 100 - 200 = -100, which is then clamped to 0.
            int yPos = centerPoint.Y - (this.Height / 2);
            
            if (xPos < 0) xPos = 0;
            if (yPos < 0) yPos = 0;

            // set form position to center of main form
            this.Location = new Point(xPos, yPos);

            // Must be set before LoadUIpanels_Summary, because every section panel is sized to
            // pnlWidths. The sections end up 40 px narrower than the form.
            pnlWidths = this.Width - 40;
       
            // Load UI panels 
            LoadUIpanels_Summary();
        }

        // Form methods
        public void RefreshUI(ConfigDataContainer pConfigData)
        {
            // The scroll position is saved so the rebuilt view returns the user to the same place.
            int slideSpot = pnlContainer.VerticalScroll.Value;

            // empty panel
            for (int i = pnlContainer.Controls.Count - 1; i >= 0; i--)
                pnlContainer.Controls.RemoveAt(i);

            // Without this clear, the rebuild would append a second copy of every export row after
            // the first.
            listarrstExportTable.Clear();
            // The new data must be in place before LoadUIpanels_Summary runs, since it reads
            // configData throughout.
            configData = pConfigData;

            // Load UI panels
            LoadUIpanels_Summary();

            // Processes pending window messages before the saved scroll value is restored. The
            // second DoEvents after Refresh lets the repaint go through.
            System.Windows.Forms.Application.DoEvents();
            // VerticalScroll.Value throws ArgumentOutOfRangeException for a value outside the
            // scroll range, so this relies on the rebuilt content giving at least the old range.
            pnlContainer.VerticalScroll.Value = slideSpot;
            pnlContainer.Invalidate();
            pnlContainer.Refresh();
            System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// Builds every section from top to bottom. The order of the blocks below is both the order
        /// of the panels on screen and the order of the rows in the export.
        /// </summary>
        private void LoadUIpanels_Summary()
        {
            // Reset so the first section is stacked at the top of pnlContainer, on the first build
            // and on each refresh.
            nextPanelLocY = 0;

            // ------ General -------
            Panel pnlGeneral = new Panel();
            // Each section restarts its rows at firstRowYpos, below its title bar.
            int nextLblLocY = firstRowYpos;

            // title
            AddTitleToPanel(pnlGeneral, "General", false);

            // labels
            AddNewLabelRow(pnlGeneral, "Device Name", configData.configDataGen.devName, ref nextLblLocY);
            // serial is numeric and converted to text. Device name and firmware are already
            // strings.
            AddNewLabelRow(pnlGeneral, "Serial Number", configData.configDataGen.serial.ToString(), ref nextLblLocY);
            AddNewLabelRow(pnlGeneral, "Firmware", configData.configDataGen.firmware, ref nextLblLocY);

            // The logging rows appear only for devices flagged hasDataLogging.
            if (configData.configDataGen.hasDataLogging)
            {
                bool loggingEnabled = false;
                string loggingEnString = "";
                string logOverwriteString = "";

                // logSetup must hold at least four characters, otherwise Substring throws
                // ArgumentOutOfRangeException. The characters at positions 1 to 3 are taken, and
                // position 0 is skipped.
                string[] arrst_logSetup = new string[3]
                {
                    configData.configDataGen.logSetup.Substring(1,1),
                    configData.configDataGen.logSetup.Substring(2,1),
                    configData.configDataGen.logSetup.Substring(3,1)
                };

                // --- Logging Enable ---
                if (arrst_logSetup[0] == "0")
                {
                    // '0' means logging off, '1' means on with overwrite and '2' means on without
                    // overwrite. Any other character leaves "Data Logging" blank and hides the
                    // overwrite and interval rows, because loggingEnabled stays false.
                    loggingEnString = "Disabled";
                    loggingEnabled = false;
                }
                else if (arrst_logSetup[0] == "1")
                {
                    loggingEnString = "Enabled";
                    loggingEnabled = true;
                    logOverwriteString = "Enabled";
                }
                else if (arrst_logSetup[0] == "2")
                {
                    loggingEnString = "Enabled";
                    loggingEnabled = true;
                    logOverwriteString = "Disabled";
                }
                AddNewLabelRow(pnlGeneral, "Data Logging", loggingEnString, ref nextLblLocY);
                // Sample capacity is shown whether or not logging is enabled.
                AddNewLabelRow(pnlGeneral, "Sample Capacity", configData.configDataGen.maxSamples.ToString(), ref nextLblLocY);

                // The overwrite and interval rows are shown only while logging is enabled.
                if (loggingEnabled)
                {
                    AddNewLabelRow(pnlGeneral, "Sample Overwrite", logOverwriteString, ref nextLblLocY);

                    int timeHr = 0;
                    int timeMin = 0;
                    // logInterval is divided by 10 to get seconds, and the loops then strip whole
                    // hours and minutes. For example, 36615 gives 3661.5 s, which becomes 1 hour,
                    // then 61.5 s becomes 1 minute, leaving 1.5 seconds.
                    decimal timeSec = ((decimal)configData.configDataGen.logInterval) / 10;
                    while (timeSec >= 3600)
                    {
                        timeSec -= 3600;
                        timeHr++;
                    }
                    while (timeSec >= 60)
                    {
                        timeSec -= 60;
                        timeMin++;
                    }
                    string st_intervalText = "";

                    // Each non-zero part is appended with three trailing spaces and uses the
                    // singular only when it is at most 1. The example above gives "1 hour   1
                    // minute   1.5 seconds   ", and 0.5 s reads "0.5 second".
                    if(timeHr > 0)
                        st_intervalText += timeHr > 1 ? timeHr.ToString() + " hours   " : timeHr.ToString() + " hour   ";
                    if(timeMin > 0)
                        st_intervalText += timeMin > 1 ? timeMin.ToString() + " minutes   " : timeMin.ToString() + " minute   ";
                    if(timeSec > 0)
                        st_intervalText += timeSec > 1 ? timeSec.ToString() + " seconds   " : timeSec.ToString() + " second   ";
                    // Only an interval of 0 leaves every part empty, so that case gets an explicit
                    // zero text.
                    if(st_intervalText == "")
                        st_intervalText = "0 hours   0 minutes   0 seconds";

                    AddNewLabelRow(pnlGeneral, "Logging Interval", st_intervalText, ref nextLblLocY);
                }
            }

            // Every section ends the same way: add the panel to pnlContainer, size it to pnlWidths
            // by the row position reached, stack it below the previous one, and add a blank
            // separator row to the export.
            pnlContainer.Controls.Add(pnlGeneral);
            pnlGeneral.BackColor = Color.Gainsboro;
            pnlGeneral.Size = new Size(pnlWidths, nextLblLocY);
            // Receives nextPanelLocY by reference. That value is shared by all sections in this
            // method and reset at its start.
            UIHelper.AddPanelToUI_Vertical(pnlGeneral, 0, 5, ref nextPanelLocY);
            listarrstExportTable.Add(new string[] { "", "" });

            // ------ Serial Ports -------

            string st_baud = "", st_dataBits = "", st_parity = "", st_txDelay = "";

            // ------ Port 1 -------
            Panel pnlSerPort1 = new Panel();
            // Each port panel restarts its rows at firstRowYpos.
            nextLblLocY = firstRowYpos;

            // title
            AddTitleToPanel(pnlSerPort1, "Serial Port 1", false);

            // A port 1 flagged as TCP shows a single row with an empty value, which the export
            // writes as the description alone. Otherwise it shows the address and the decoded
            // settings byte.
            if (configData.configDataGen.port1isTCP)
            {
                AddNewLabelRow(pnlSerPort1, "Ethernet Adapter (Modbus TCP)", "", ref nextLblLocY);
            }
            else
            {
                AddNewLabelRow(pnlSerPort1, "Address", configData.configDataGen.port1add.ToString(), ref nextLblLocY);

                // The four strings are filled by reference from the port's settings byte and then
                // shown in fixed order.
                GetPortSettingsFromByte(configData.configDataGen.port1sett, ref st_baud, ref st_dataBits, ref st_parity, ref st_txDelay);
                AddNewLabelRow(pnlSerPort1, "Baud Rate", st_baud, ref nextLblLocY);
                AddNewLabelRow(pnlSerPort1, "Data Bits", st_dataBits, ref nextLblLocY);
                AddNewLabelRow(pnlSerPort1, "Parity", st_parity, ref nextLblLocY);
                AddNewLabelRow(pnlSerPort1, "Transmit Delay", st_txDelay, ref nextLblLocY);
            }

            // add panel to UI
            pnlContainer.Controls.Add(pnlSerPort1);
            pnlSerPort1.BackColor = Color.Gainsboro;
            pnlSerPort1.Size = new Size(pnlWidths, nextLblLocY);
            UIHelper.AddPanelToUI_Vertical(pnlSerPort1, 0, 5, ref nextPanelLocY);
            // Blank export line between the port 1 section and the next one.
            listarrstExportTable.Add(new string[] { "", "" });

            // ------ Port 2 -------
            Panel pnlSerPort2 = new Panel();
            // Unlike port 1, ports 2 and 3 have no TCP check and always show the address and
            // decoded settings.
            nextLblLocY = firstRowYpos;

            // title
            AddTitleToPanel(pnlSerPort2, "Serial Port 2", false);

            // labels
            AddNewLabelRow(pnlSerPort2, "Address", configData.configDataGen.port2add.ToString(), ref nextLblLocY);

            // Port 2's settings byte is decoded into the same four strings used for port 1.
            GetPortSettingsFromByte(configData.configDataGen.port2sett, ref st_baud, ref st_dataBits, ref st_parity, ref st_txDelay);
            AddNewLabelRow(pnlSerPort2, "Baud Rate", st_baud, ref nextLblLocY);
            AddNewLabelRow(pnlSerPort2, "Data Bits", st_dataBits, ref nextLblLocY);
            AddNewLabelRow(pnlSerPort2, "Parity", st_parity, ref nextLblLocY);
            AddNewLabelRow(pnlSerPort2, "Transmit Delay", st_txDelay, ref nextLblLocY);
            
            // add panel to UI
            pnlContainer.Controls.Add(pnlSerPort2);
            pnlSerPort2.BackColor = Color.Gainsboro;
            pnlSerPort2.Size = new Size(pnlWidths, nextLblLocY);
            UIHelper.AddPanelToUI_Vertical(pnlSerPort2, 0, 5, ref nextPanelLocY);
            listarrstExportTable.Add(new string[] { "", "" });
            
            // ------ Port 3 -------
            Panel pnlSerPort3 = new Panel();
            nextLblLocY = firstRowYpos;
            
            // title
            AddTitleToPanel(pnlSerPort3, "Serial Port 3", false);

            // labels
            AddNewLabelRow(pnlSerPort3, "Address", configData.configDataGen.port3add.ToString(), ref nextLblLocY);

            // Port 3's settings byte is decoded the same way.
            GetPortSettingsFromByte(configData.configDataGen.port3sett, ref st_baud, ref st_dataBits, ref st_parity, ref st_txDelay);
            AddNewLabelRow(pnlSerPort3, "Baud Rate", st_baud, ref nextLblLocY);
            AddNewLabelRow(pnlSerPort3, "Data Bits", st_dataBits, ref nextLblLocY);
            AddNewLabelRow(pnlSerPort3, "Parity", st_parity, ref nextLblLocY);
            AddNewLabelRow(pnlSerPort3, "Transmit Delay", st_txDelay, ref nextLblLocY);

            // add panel to UI
            pnlContainer.Controls.Add(pnlSerPort3);
            pnlSerPort3.BackColor = Color.Gainsboro;
            pnlSerPort3.Size = new Size(pnlWidths, nextLblLocY);
            UIHelper.AddPanelToUI_Vertical(pnlSerPort3, 0, 5, ref nextPanelLocY);
            listarrstExportTable.Add(new string[] { "", "" });
            
            // ------ Inputs -------
            arrpnlIMs = new Panel[configData.listIMdata.Count];

            // One panel is built for each entry in listIMdata, in list order. The title uses each
            // entry's chNum, not its list position.
            for (int imNum = 0; imNum < configData.listIMdata.Count; imNum++)
            {
                Panel pnlCurrentIM = arrpnlIMs[imNum];
                IMdataClass curIMdata = configData.listIMdata[imNum];
                
                pnlCurrentIM = new Panel();
                nextLblLocY = firstRowYpos;

                // title
                AddTitleToPanel(pnlCurrentIM, "Input " + curIMdata.chNum.ToString(), false);

                // labels
                AddNewLabelRow(pnlCurrentIM, "Channel Name", curIMdata.name, ref nextLblLocY);

                // sensor type
                string sensorTypeStr = GetSensorTypeText_IM(curIMdata.sensorType, curIMdata.sensorRange);
                // The mode text comes from the sensor type, with the range deciding only between
                // "mV" and "V".
                AddNewLabelRow(pnlCurrentIM, "Input Mode", sensorTypeStr, ref nextLblLocY);

                string sensorRangeDescStr = GetSensorRangeDescText_IM(curIMdata.sensorType);
                string sensorRangeValStr = DataClassHelper.GetSensorRangeValText_IM(curIMdata.sensorRange);
                // The row description depends on the sensor type, and the value text comes from
                // DataClassHelper based on the range.
                AddNewLabelRow(pnlCurrentIM, sensorRangeDescStr, sensorRangeValStr, ref nextLblLocY);

                if (curIMdata.sensorType == SensorType.TC || curIMdata.sensorType == SensorType.RTD)
                {
                    // "\x00B0" is the degree sign, so the value reads "°C" or "°F". Other types
                    // show their engineering units instead.
                    string tempScaleValStr = curIMdata.tempScaleIsCelcius ? "\x00B0" + "C" : "\x00B0" + "F";
                    AddNewLabelRow(pnlCurrentIM, "Temperature Scale", tempScaleValStr, ref nextLblLocY);
                }
                else
                    AddNewLabelRow(pnlCurrentIM, "Engineering Units", curIMdata.engUnits, ref nextLblLocY);

                AddNewLabelRow(pnlCurrentIM, "Decimal Places", curIMdata.decimalPlaces.ToString(), ref nextLblLocY);

                // The offset trim row is shown only for the analog types TC, RTD, mA, V, POT and
                // Atten. Pulse and current sensor inputs skip it.
                if (curIMdata.sensorType == SensorType.TC || curIMdata.sensorType == SensorType.RTD || 
                    curIMdata.sensorType == SensorType.mA || curIMdata.sensorType == SensorType.V ||
                    curIMdata.sensorType == SensorType.POT || curIMdata.sensorType == SensorType.Atten)
                {
                    AddNewLabelRow(pnlCurrentIM, "Offset Trim", curIMdata.offsetTrim.ToString(), ref nextLblLocY);
                }

                // The filter time row covers the same analog types plus pulse inputs whose range
                // is general frequency, flow rate or RPM.
                if (curIMdata.sensorType == SensorType.TC || curIMdata.sensorType == SensorType.RTD ||
                    curIMdata.sensorType == SensorType.mA || curIMdata.sensorType == SensorType.V ||
                    curIMdata.sensorType == SensorType.POT || curIMdata.sensorType == SensorType.Atten || 
                    curIMdata.sensorRange == SensorRange.FreqGen || curIMdata.sensorRange == SensorRange.FlowRate || 
                    curIMdata.sensorRange == SensorRange.RPM)
                {
                    // Only a filter time of exactly 1 uses the singular "second".
                    string filterTimeValStr = curIMdata.filterTime == 1 ? curIMdata.filterTime + " second" : curIMdata.filterTime + " seconds";
                    AddNewLabelRow(pnlCurrentIM, "Filter Time Constant", filterTimeValStr, ref nextLblLocY);
                }

                // The linearization, scaling and offset rows cover the analog types except TC and
                // RTD, plus every counting and rate pulse range listed.
                if(curIMdata.sensorType == SensorType.mA || curIMdata.sensorType == SensorType.V || 
                    curIMdata.sensorType == SensorType.POT || curIMdata.sensorType == SensorType.Atten || 
                    curIMdata.sensorRange == SensorRange.CountDebounced || curIMdata.sensorRange == SensorRange.CountFast ||
                    curIMdata.sensorRange == SensorRange.FlowCount || curIMdata.sensorRange == SensorRange.FreqGen || 
                    curIMdata.sensorRange == SensorRange.FlowRate || curIMdata.sensorRange == SensorRange.RPM)
                {
                    string linTableValStr = curIMdata.linTableActive ? "Enabled" : "Disabled";
                    AddNewLabelRow(pnlCurrentIM, "Linearization Table", linTableValStr, ref nextLblLocY);

                    AddNewLabelRow(pnlCurrentIM, "Scaling", curIMdata.scalar.ToString(), ref nextLblLocY);
                    AddNewLabelRow(pnlCurrentIM, "Offset", curIMdata.offset.ToString(), ref nextLblLocY);
                }

                // For current sensors, the _010_ and _420_ ranges with the same upper value show
                // the same text. A range without a case shows a blank value.
                if(curIMdata.sensorType == SensorType.Current)
                {
                    string st_jumpRange = "";
                    
                    switch (curIMdata.sensorRange)
                    {
                        case SensorRange.Current_010_100:
                            st_jumpRange = "0-100A (No Jumper)";
                            break;
                        case SensorRange.Current_010_150:
                            st_jumpRange = "0-150A (Mid)";
                            break;
                        case SensorRange.Current_010_200:
                            st_jumpRange = "0-200A (High)";
                            break;
                        case SensorRange.Current_420_100:
                            st_jumpRange = "0-100A (No Jumper)";
                            break;
                        case SensorRange.Current_420_150:
                            st_jumpRange = "0-150A (Mid)";
                            break;
                        case SensorRange.Current_420_200:
                            st_jumpRange = "0-200A (High)";
                            break;
                        default:
                            break;
                    }

                    AddNewLabelRow(pnlCurrentIM, "Jump Range", st_jumpRange, ref nextLblLocY);
                }

                // value registers
                int regVal = 643 + (2 * curIMdata.chNum);
                // Register numbers step by 2 per channel. For example, chNum 1 gives 645 for the
                // integer form and 1193 for the float form, and 645 is the code the totalizer
                // switch maps to "Input 1". The description goes on its own row with an empty
                // value, and the format and number go on the next row.
                AddNewLabelRow(pnlCurrentIM, "Value Register", "", ref nextLblLocY);
                AddNewLabelRow(pnlCurrentIM, "(32-bit Signed Int, Little Endian)", regVal.ToString(), ref nextLblLocY);
                regVal = 1191 + (2 * curIMdata.chNum);
                AddNewLabelRow(pnlCurrentIM, "Value Register", "", ref nextLblLocY);
                AddNewLabelRow(pnlCurrentIM, "(32-bit Float, Little Endian)", regVal.ToString(), ref nextLblLocY);
                
                // Add panel to UI
                pnlContainer.Controls.Add(pnlCurrentIM);
                // The input section is closed like the others: sized, stacked and followed by a
                // blank export row.
                pnlCurrentIM.BackColor = Color.Gainsboro;
                pnlCurrentIM.Size = new Size(pnlWidths, nextLblLocY);
                UIHelper.AddPanelToUI_Vertical(pnlCurrentIM, 0, 5, ref nextPanelLocY);
                listarrstExportTable.Add(new string[] { "", "" });
            }
            
            //-------- Digital Inputs ---------
            for (int diNum = 0; diNum < 4; diNum++)
            {
                // listDIdata must hold at least four entries, because diNum 0 to 3 is used
                // directly as the index.
                Panel pnlCurrentDI = arrpnlDIs[diNum];
                DIdataClass curDIdata = configData.listDIdata[diNum];

                pnlCurrentDI = new Panel();
                nextLblLocY = firstRowYpos;

                // title
                AddTitleToPanel(pnlCurrentDI, "Digital Input " + curDIdata.chNum.ToString(), true);

                // labels
                AddNewLabelRow(pnlCurrentDI, "Channel Name", curDIdata.name, ref nextLblLocY);
                // The mode text comes from GetSensorTypeText_DI and is blank for an unmatched
                // type.
                AddNewLabelRow(pnlCurrentDI, "Input Mode", GetSensorTypeText_DI(curDIdata.sensorTypeDI), ref nextLblLocY);

                // Status inputs show only the name, mode and value register.
                if (curDIdata.sensorTypeDI != SensorTypeDI.STATUS)
                {
                    AddNewLabelRow(pnlCurrentDI, "Engineering Units", curDIdata.engUnits, ref nextLblLocY);
                    AddNewLabelRow(pnlCurrentDI, "Decimal Places", curDIdata.decimalPlaces.ToString(), ref nextLblLocY);

                    // Counter modes show pulse type and power-up behavior. All other non-status
                    // modes (frequency, flow rate, RPM) show averaging settings.
                    if (curDIdata.sensorTypeDI == SensorTypeDI.GENCOUNTER || curDIdata.sensorTypeDI == SensorTypeDI.FLOW_COUNT)
                    {
                        // counterMode must hold at least four characters, and those at positions 1
                        // to 3 must be digits. Otherwise Substring or Convert.ToInt32 throws.
                        string[] arrst_counterModes = new string[3]
                        {
                            curDIdata.counterMode.Substring(1,1),
                            curDIdata.counterMode.Substring(2,1),
                            curDIdata.counterMode.Substring(3,1)
                        };
                        int[] arr_intCounterModes = new int[3]
                        {
                            Convert.ToInt32(arrst_counterModes[0]),
                            Convert.ToInt32(arrst_counterModes[1]),
                            Convert.ToInt32(arrst_counterModes[2])
                        };

                        // A first mode digit of 0 restores the count at power-up, and any other
                        // digit resets it.
                        string st_powerUp = arr_intCounterModes[0] == 0 ? "Restore Value at Power Down" : "Reset Value to 0";

                        string st_counterMod = "";
                        
                        // The third mode digit picks the pulse type. The values 3 and 7, and any
                        // value above 7, leave the row blank.
                        switch (arr_intCounterModes[2])
                        {
                            case 0:
                                st_counterMod = "Up Counter";
                                break;
                            case 1:
                                st_counterMod = "Up/Down Counter";
                                break;
                            case 2:
                                st_counterMod = "Gated Up Counter";
                                break;
                            case 3:
                                break;
                            case 4:
                                st_counterMod = "Debounced Up Counter";
                                break;
                            case 5:
                                st_counterMod = "Debounced Up/Down Counter";
                                break;
                            case 6:
                                st_counterMod = "Debounced Gated Up Counter";
                                break;
                            case 7:
                                break;
                            default:
                                break;
                        }

                        AddNewLabelRow(pnlCurrentDI, "Pulse Type", st_counterMod, ref nextLblLocY);
                        AddNewLabelRow(pnlCurrentDI, "On Power Up", st_powerUp, ref nextLblLocY);
                    }
                    else  // frequency, flowRate and RPM
                    {
                        string st_averageSamples = curDIdata.aveSamples.ToString();
                        AddNewLabelRow(pnlCurrentDI, "Averaging Samples", st_averageSamples, ref nextLblLocY);
                        string st_averageWindow = curDIdata.aveWindow.ToString();
                        AddNewLabelRow(pnlCurrentDI, "Averaging Window", st_averageWindow, ref nextLblLocY);
                    }

                    // Scaling and offset are shown for every non-status digital input, after the
                    // mode-specific rows.
                    AddNewLabelRow(pnlCurrentDI, "Scaling", curDIdata.scalar.ToString(), ref nextLblLocY);
                    AddNewLabelRow(pnlCurrentDI, "Offset", curDIdata.offset.ToString(), ref nextLblLocY);
                }

                // value registers
                int regVal = 523 + (2 * curDIdata.chNum);
                // For example, chNum 2 gives 523 + 4 = 527, the same number the totalizer switch
                // maps to "Digital Input 2".
                AddNewLabelRow(pnlCurrentDI, "Value Register", "", ref nextLblLocY);
                AddNewLabelRow(pnlCurrentDI, "(32-bit Signed Int, Little Endian)", regVal.ToString(), ref nextLblLocY);

                // Add panel to UI
                pnlContainer.Controls.Add(pnlCurrentDI);
                pnlCurrentDI.BackColor = Color.Gainsboro;
                pnlCurrentDI.Size = new Size(pnlWidths, nextLblLocY);
                UIHelper.AddPanelToUI_Vertical(pnlCurrentDI, 0, 5, ref nextPanelLocY);
                listarrstExportTable.Add(new string[] { "", "" });
            }

            //-------- Totalizers ---------
            for (int totNum = 0; totNum < 10; totNum++)
            {
                Panel pnlCurrentTot = arrpnlTots[totNum];
                // listTotData must hold at least ten entries, since totNum 0 to 9 is used directly
                // as the index.
                TotdataClass curTotdata = configData.listTotData[totNum];

                pnlCurrentTot = new Panel();
                nextLblLocY = firstRowYpos;

                // title
                AddTitleToPanel(pnlCurrentTot, "Totalizer " + curTotdata.chNum.ToString(), false);

                // labels
                AddNewLabelRow(pnlCurrentTot, "Channel Name", curTotdata.name, ref nextLblLocY);

                string st_inputSource = "";
                int inputSourceInt = 0;
                // inputSource holds a register number: 645 + 2·(n−1) maps to Input n (1 to 16) and
                // 525 + 2·(n−1) to Digital Input n (1 to 4). inputSourceInt turns this into a code
                // from 1 to 20, e.g. 663 gives 10 and 529 gives 19.
                switch (curTotdata.inputSource)
                {
                    // 0 reads "None (disabled)", while any unlisted number falls to default and
                    // reads "None". Both leave the code at 0, so the unit rows are skipped.
                    case 0:
                        inputSourceInt = 0;
                        st_inputSource = "None (disabled)";
                        break;
                    case 645:
                        inputSourceInt = 1;
                        st_inputSource = "Input 1";
                        break;
                    case 647:
                        inputSourceInt = 2;
                        st_inputSource = "Input 2";
                        break;
                    case 649:
                        inputSourceInt = 3;
                        st_inputSource = "Input 3";
                        break;
                    case 651:
                        inputSourceInt = 4;
                        st_inputSource = "Input 4";
                        break;
                    case 653:
                        inputSourceInt = 5;
                        st_inputSource = "Input 5";
                        break;
                    case 655:
                        inputSourceInt = 6;
                        st_inputSource = "Input 6";
                        break;
                    case 657:
                        inputSourceInt = 7;
                        st_inputSource = "Input 7";
                        break;
                    case 659:
                        inputSourceInt = 8;
                        st_inputSource = "Input 8";
                        break;
                    case 661:
                        inputSourceInt = 9;
                        st_inputSource = "Input 9";
                        break;
                    case 663:
                        inputSourceInt = 10;
                        st_inputSource = "Input 10";
                        break;
                    case 665:
                        inputSourceInt = 11;
                        st_inputSource = "Input 11";
                        break;
                    case 667:
                        inputSourceInt = 12;
                        st_inputSource = "Input 12";
                        break;
                    case 669:
                        inputSourceInt = 13;
                        st_inputSource = "Input 13";
                        break;
                    case 671:
                        inputSourceInt = 14;
                        st_inputSource = "Input 14";
                        break;
                    case 673:
                        inputSourceInt = 15;
                        st_inputSource = "Input 15";
                        break;
                    case 675:
                        inputSourceInt = 16;
                        st_inputSource = "Input 16";
                        break;
                    case 525:
                        inputSourceInt = 17;
                        st_inputSource = "Digital Input 1";
                        break;
                    case 527:
                        inputSourceInt = 18;
                        st_inputSource = "Digital Input 2";
                        break;
                    case 529:
                        inputSourceInt = 19;
                        st_inputSource = "Digital Input 3";
                        break;
                    case 531:
                        inputSourceInt = 20;
                        st_inputSource = "Digital Input 4";
                        break;
                    default:
                        inputSourceInt = 0;
                        st_inputSource = "None";
                        break;
                }
                AddNewLabelRow(pnlCurrentTot, "Input Source", st_inputSource, ref nextLblLocY);

                // Need to get decimal places, input units from input source
                if(inputSourceInt > 0)
                {
                    string inUnits = "";
                    string inDP = "";

                    // Codes 1-16 look up listIMdata by channel number. Codes 17-20 index listDIdata
                    // after subtracting 17, so code 18 gives DI index 1 (Digital Input 2).
                    if (inputSourceInt <= 16)
                    {
                        // Inputs are found by channel number, not by position. If the channel is
                        // not found (-1), the units and decimal places rows are still added, but
                        // they are empty.
                        int inIndex = configData.GetIMdataIndexUsingChanNum(inputSourceInt);
                        if (inIndex != -1)
                        {
                            inDP = configData.listIMdata[inIndex].decimalPlaces.ToString();
                            inUnits = configData.listIMdata[inIndex].engUnits;
                        }
                    }
                    else
                    {
                        int inIndex = inputSourceInt - 17;
                        inDP = configData.listDIdata[inIndex].decimalPlaces.ToString();
                        inUnits = configData.listDIdata[inIndex].engUnits;
                    }

                    // The input units and decimal places come from the source channel. The output
                    // units and decimal places come from the totalizer itself.
                    AddNewLabelRow(pnlCurrentTot, "Input Units", inUnits, ref nextLblLocY);
                    AddNewLabelRow(pnlCurrentTot, "Input Decimal Places", inDP, ref nextLblLocY);
                    AddNewLabelRow(pnlCurrentTot, "Output Units", curTotdata.engUnits, ref nextLblLocY);
                    AddNewLabelRow(pnlCurrentTot, "Output Decimal Places", curTotdata.decimalPlaces.ToString(), ref nextLblLocY);
                }

                // value registers
                int regVal = 287 + (2 * curTotdata.chNum);
                // For example, chNum 1 gives register 287 + 2 = 289.
                AddNewLabelRow(pnlCurrentTot, "Value Register", "", ref nextLblLocY);
                AddNewLabelRow(pnlCurrentTot, "(32-bit Signed Int, Little Endian)", regVal.ToString(), ref nextLblLocY);

                // Add panel to UI
                pnlContainer.Controls.Add(pnlCurrentTot);
                pnlCurrentTot.BackColor = Color.Gainsboro;
                pnlCurrentTot.Size = new Size(pnlWidths, nextLblLocY);
                UIHelper.AddPanelToUI_Vertical(pnlCurrentTot, 0, 5, ref nextPanelLocY);
                // Blank export line after each totalizer section.
                listarrstExportTable.Add(new string[] { "", "" });
            }

            // ------ AO -------
            Panel pnlAO = new Panel();
            // The analog output section is the last one built.
            nextLblLocY = firstRowYpos;

            // title
            AddTitleToPanel(pnlAO, "Analog Output", true);

            // labels
            string[] arrst_AO = new string[3]
            {
                configData.configDataGen.AOsetup.Substring(1,1),
                configData.configDataGen.AOsetup.Substring(2,1),
                configData.configDataGen.AOsetup.Substring(3,1)
            };
            // Both decimal counts start at 0, and only the fixed-source branch changes them. In
            // SCADA, multiplexer or unrecognised modes, the 4mA and 20mA values are therefore
            // shown unscaled with no decimal places.
            int ao1Decimals = 0, ao2Decimals = 0;

            // AOsetup must hold at least four characters. The character at position 2 picks the
            // mode: "1" is source-based, "3" is multiplexer, and anything else adds no mode row.
            switch (arrst_AO[1])
            {
                case "1":
                    UInt16 ao1Source = configData.configDataGen.sourceAO1;
                    UInt16 ao2Source = configData.configDataGen.sourceAO2;

                    // An AO1 source of 117 or an AO2 source of 118 selects SCADA mode, which lists
                    // those two register numbers instead of looking up channels.
                    if (ao1Source == 117 || ao2Source == 118)    // SCADA
                    {
                        AddNewLabelRow(pnlAO, "Analog Output Mode", "SCADA", ref nextLblLocY);
                        AddNewLabelRow(pnlAO, "AO1 Input Source Register", "117", ref nextLblLocY);
                        AddNewLabelRow(pnlAO, "AO2 Input Source Register", "118", ref nextLblLocY);
                    }
                    else                                        // FixedSource
                    {
                        AddNewLabelRow(pnlAO, "Analog Output Mode", "Fixed Input Source", ref nextLblLocY);

                        // AO1 Source
                        int ao1_chNum = -1;
                        bool ao1_isDI = false, ao1_isTot = false;
                        // The call fills chNum and the two flags by reference. When neither flag
                        // is set, the source is treated as an input channel. Digital input and
                        // totalizer channel numbers are 1-based, hence the chNum − 1 list indexes.
                        AnalogOutputsUC.GetInputChanFromSourceRegister(ao1Source, ref ao1_chNum, ref ao1_isDI, ref ao1_isTot);

                        string st_inputSource = "";
                        if (ao1_isDI) 
                        {
                            st_inputSource = "Digital Input " + ao1_chNum + " (" + configData.listDIdata[ao1_chNum - 1].name + ")";
                        }
                        else if (ao1_isTot)
                        {
                            st_inputSource = "Totalizer " + ao1_chNum + " (" + configData.listTotData[ao1_chNum - 1].name + ")";
                        }
                        else
                        {
                            string st_nameAppend = "";
                            // Inputs are found by channel number. If the channel is not found, the
                            // name suffix is left off and "Input n" is shown alone.
                            int index = configData.GetIMdataIndexUsingChanNum(ao1_chNum);
                            if (index != -1)
                                st_nameAppend = " (" + configData.listIMdata[index].name + ")";

                            st_inputSource = "Input " + ao1_chNum + st_nameAppend;
                        }

                        AddNewLabelRow(pnlAO, "AO1 Input Source", st_inputSource, ref nextLblLocY);

                        // AO1's decimal places come from the same source channel and scale the 4mA
                        // and 20mA values below.
                        if (ao1_isDI)
                            ao1Decimals = configData.listDIdata[ao1_chNum - 1].decimalPlaces;
                        else if (ao1_isTot)
                            ao1Decimals = configData.listTotData[ao1_chNum - 1].decimalPlaces;
                        else
                        {
                            int index = configData.GetIMdataIndexUsingChanNum(ao1_chNum);
                            if (index != -1)
                            {
                                ao1Decimals = configData.listIMdata[index].decimalPlaces;
                            }
                        }

                        // AO2 Source

                        int ao2_chNum = -1;
                        bool ao2_isDI = false, ao2_isTot = false;
                        // AO2's source is resolved exactly as AO1's.
                        AnalogOutputsUC.GetInputChanFromSourceRegister(ao2Source, ref ao2_chNum, ref ao2_isDI, ref ao2_isTot);

                        string st_inputSource2 = "";
                        if (ao2_isDI) 
                        {
                            st_inputSource2 = "Digital Input " + ao2_chNum + " (" + configData.listDIdata[ao2_chNum - 1].name + ")";
                        }
                        else if (ao2_isTot)
                        {
                            st_inputSource2 = "Totalizer " + ao2_chNum + " (" + configData.listTotData[ao2_chNum - 1].name + ")";
                        }
                        else
                        {
                            string st_nameAppend = "";
                            int index = configData.GetIMdataIndexUsingChanNum(ao2_chNum);
                            if (index != -1)
                                st_nameAppend = " (" + configData.listIMdata[index].name + ")";

                            st_inputSource2 = "Input " + ao2_chNum + st_nameAppend;
                        }

                        AddNewLabelRow(pnlAO, "AO2 Input Source", st_inputSource2, ref nextLblLocY);

                        // AO2's decimal places come from its own source and scale its own 4mA and
                        // 20mA values.
                        if (ao2_isDI)
                            ao2Decimals = configData.listDIdata[ao2_chNum - 1].decimalPlaces;
                        else if (ao2_isTot)
                            ao2Decimals = configData.listTotData[ao2_chNum - 1].decimalPlaces;
                        else
                        {
                            int index = configData.GetIMdataIndexUsingChanNum(ao2_chNum);
                            if (index != -1)
                            {
                                ao2Decimals = configData.listIMdata[index].decimalPlaces;
                            }
                        }
                    }

                    break;

                // Multiplexer mode shows only the mode row before the shared 4mA and 20mA rows.
                case "3":                                       // is Mux
                    AddNewLabelRow(pnlAO, "Analog Output Mode", "Multiplexer (Binary)", ref nextLblLocY);
                    break;

                default:
                    break;
            }

            decimal zero4mA = (decimal)configData.configDataGen.zeroAO1;
            decimal ful20mA = (decimal)configData.configDataGen.fullAO1;

            // The raw end-point values are divided by 10 to the power of the source's decimal
            // places. For example, zeroAO1 = 400 with 2 decimals gives 4.00.
            decimal divisor = (decimal)(Math.Pow(10, ao1Decimals));
            zero4mA /= divisor;
            ful20mA /= divisor;

            // The format string is "0" followed by a point and one zero per decimal place, so the
            // value always shows exactly that many places, e.g. 3 gives "0.000".
            string st_Format1 = "0";
            if (ao1Decimals > 0)
            {
                st_Format1 += ".";
                for (int i = 0; i < ao1Decimals; i++)
                    st_Format1 += "0";
            }

            AddNewLabelRow(pnlAO, "AO1 4mA", zero4mA.ToString(st_Format1), ref nextLblLocY);
            AddNewLabelRow(pnlAO, "AO1 20mA", ful20mA.ToString(st_Format1), ref nextLblLocY);

            decimal zero4mA_AO2 = (decimal)configData.configDataGen.zeroAO2;
            decimal ful20mA_AO2 = (decimal)configData.configDataGen.fullAO2;

            // AO2 is scaled the same way using its own decimal count.
            divisor = (decimal)(Math.Pow(10, ao2Decimals));
            zero4mA_AO2 /= divisor;
            ful20mA_AO2 /= divisor;

            string st_Format2 = "0";
            if (ao2Decimals > 0)
            {
                st_Format2 += ".";
                for (int i = 0; i < ao2Decimals; i++)
                    st_Format2 += "0";
            }

            AddNewLabelRow(pnlAO, "AO2 4mA", zero4mA_AO2.ToString(st_Format2), ref nextLblLocY);
            AddNewLabelRow(pnlAO, "AO2 20mA", ful20mA_AO2.ToString(st_Format2), ref nextLblLocY);

            // add panel to UI
            pnlContainer.Controls.Add(pnlAO);
            // No separator row follows this last section, so the export ends with the AO2 20mA
            // row.
            pnlAO.BackColor = Color.Gainsboro;
            pnlAO.Size = new Size(pnlWidths, nextLblLocY);
            UIHelper.AddPanelToUI_Vertical(pnlAO, 0, 5, ref nextPanelLocY);
        }
    }
}
