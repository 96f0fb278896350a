/*
 * Lets the user choose which stored readings to chart, copies them into the shared temp table
 * named in Statix, and raises LoadClick so a listener can draw them. In ONLINE mode the source is
 * the connected device's tbData_ table, and rows are copied from a start time picked in
 * OnlineRangeUC onward. In other modes a combo lists device and tbDataSD_ tables and shows each
 * one's sample count and span, and rows are copied between two dates taken from OfflineSDrangeUC.
 * Graph settings from GraphSettUC are saved before each copy, and the back panel raises BackClick.
 */
namespace WorkBench.UserControls
{
    using System;
    using Define.Utilities;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    
    public class GraphRangeAndSettUC : UserControl
    {
        /// <summary>
        /// Serials of the device entries, in combo order; they fill combo indexes 0 to Count-1 and
        /// the SD-card names follow, which is how a selected index is mapped back to a table name.
        /// </summary>
        private List<string> listSerialNums;

        public DVtype gDVtype;

        public Size gSize;

        private GraphSettUC graphSettUC;

        private OnlineRangeUC onlineRangeUC;

        private OfflineSDrangeUC offlineSDrangeUC;

        private Panel pnlOnlineRangeUC;

        /// <summary>
        /// Static, so every instance shares the same subscribers; the raising instance is passed as
        /// sender.
        /// </summary>
        public static event EventHandler LoadClick;

        public static event EventHandler BackClick;
        
        private Button btnViewData;
        private Label lblMeter;
        private ComboBox cmbDataSource;
        private Panel pnlViewData;
        private Panel pnlOfflineRange;
        private Panel pnlDevice;
        private Panel pnlSettings;
        private Panel pnlBack;
        private PictureBox pbBackArrow;
        private Panel pnlInfo;
        private Label lblSampleCount;
        private Label label6;
        private Label label5;
        private Label lblEnd;
        private Label lblStart;
        private Label lblDataRangeEnd;
        private Label lblDataRangeStart;
        private Label label7;

        public string stSDfileName = "";
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// tblName is used only outside ONLINE mode, to preselect an SD-card table; an empty string
        /// selects the first entry.
        /// </summary>
        public GraphRangeAndSettUC(DVtype pDVtype, string tblName)
        {
            this.InitializeComponent();
            this.gDVtype = pDVtype;
            if (this.gDVtype != DVtype.ONLINE)
            {
                // The range control must exist before PopulateDataSources, because setting
                // SelectedIndex there fires cmbDataSource_SelectedIndexChanged, which calls
                // offlineSDrangeUC.Init.
                this.offlineSDrangeUC = new OfflineSDrangeUC();
                UIHelper.GenLoadPanelWithUC(this.offlineSDrangeUC, false, this.pnlOfflineRange);
                this.PopulateDataSources(tblName);
            }

            // LoadUI runs after the combo is filled because it shows pnlInfo only when the combo
            // has items.
            this.LoadUI();
        }
        
        private void LoadUI()
        {
            // Created in every mode, since btnViewData_Click saves its settings even when
            // pnlSettings is not shown.
            this.graphSettUC = new GraphSettUC(this.gDVtype);
            UIHelper.GenLoadPanelWithUC(this.graphSettUC, false, this.pnlSettings);

            // Built in code rather than by the designer; outside ONLINE mode it stays empty, has
            // no parent and is hidden by the loop below.
            this.pnlOnlineRangeUC = new Panel();

            if (this.gDVtype == DVtype.ONLINE)
            {
                // Online mode charts the table of the connected device; OnlineLoad reads
                // stSourceTableName, so it is set here, and the table made if this device has none yet.
                Statix.stSourceTableName = "tbData_" + Statix.devSerial;
                DBMethods.CreateTempTable(Statix.stSourceTableName);
                this.onlineRangeUC = new OnlineRangeUC();
                this.pnlOnlineRangeUC.Parent = this;
                UIHelper.GenLoadPanelWithUC(this.onlineRangeUC, false, this.pnlOnlineRangeUC);
            }

            // Panels go into this list in display order: ONLINE gives online range, settings and
            // the view button, while OFFLINE and SDCARD give device, info (only when sources
            // exist), offline range and the view button.
            List<Panel> listPnlsToPAint = new List<Panel>();
            Panel[] pnlsOnUI = new Panel[] { this.pnlOnlineRangeUC, this.pnlDevice, this.pnlInfo, this.pnlOfflineRange, this.pnlSettings, this.pnlViewData };

            // Check for online vs offline
            if ((this.gDVtype == DVtype.OFFLINE) || (this.gDVtype == DVtype.SDCARD))
                listPnlsToPAint.Add(this.pnlDevice); // Device selection panel is only needed for offline

            if (this.gDVtype == DVtype.ONLINE)
                listPnlsToPAint.Add(this.pnlOnlineRangeUC); // So as a Online range panel
            else
            {
                if (this.cmbDataSource.Items.Count > 0) // So as a offline panel if some selection has been made
                    listPnlsToPAint.Add(this.pnlInfo); // So as the info panel
                listPnlsToPAint.Add(this.pnlOfflineRange); // So as a offline range panel
            }

            if (this.gDVtype == DVtype.ONLINE) // But graph settings need only in online
                listPnlsToPAint.Add(this.pnlSettings);

            listPnlsToPAint.Add(this.pnlViewData);

            foreach (Panel pnl in pnlsOnUI)
            {
                bool makePanelVisible = false;

                // Check whether this panel should be visible
                foreach (Panel pnlVisible in listPnlsToPAint)
                {
                    if (pnl == pnlVisible)
                        makePanelVisible = true;
                    // Because of this break only the first list entry is compared, so only that
                    // panel gets Visible set to true here; the layout below shows the others.
                    break;
                }

                pnl.Visible = makePanelVisible;
            }

            // And layout
            int leftOffsetUI = 10;
            int topOffsetUI = 86;
            int currentYoffsetUI = 5;
            foreach (Panel pnl in listPnlsToPAint)
            {
                UIHelper.AddPanelToUI_Vertical(pnl, topOffsetUI, leftOffsetUI, ref currentYoffsetUI);
            }

            this.Size = new Size(this.Width, currentYoffsetUI);
        }

        /// <summary>
        /// Reads the newest and oldest TimeStamp in tblName with two queries, each wrapped in
        /// DateTime() so Convert.ToDateTime can parse the text; returns false without touching the
        /// labels if a read fails or the table has no rows, where MAX gives DBNull.
        /// </summary>
        private bool GetInfoForSelection(string tblName)
        {
            DataTable dtRange = null;

            if (!DBMethods.GenericDBread("SELECT DateTime(MAX(TimeStamp)) FROM " + tblName, ref dtRange))
                return false;
            if ((dtRange == null) || (dtRange.Rows.Count < 1) || (dtRange.Columns.Count < 1) || (dtRange.Rows[0][0] == DBNull.Value))
                return false;

            string stMax = dtRange.Rows[0][0].ToString();

            if (!DBMethods.GenericDBread("SELECT DateTime(MIN(TimeStamp)) FROM " + tblName, ref dtRange))
                return false;
            if ((dtRange == null) || (dtRange.Rows.Count < 1) || (dtRange.Columns.Count < 1))
                return false;

            string stMin = dtRange.Rows[0][0].ToString();

            DateTime dtMax = Convert.ToDateTime(stMax);
            DateTime dtMin = Convert.ToDateTime(stMin);

            // Shown as 12-hour time, two spaces, then day/month/year; for example 14:05:09 becomes
            // 02:05:09 PM, and the year prints in full because "00" only sets a minimum of two
            // digits.
            stMin = dtMin.ToString("hh:mm:ss tt") + "  " + dtMin.Date.Day.ToString("00") + "/" + dtMin.Month.ToString("00") + "/" + dtMin.Year.ToString("00");
            stMax = dtMax.ToString("hh:mm:ss tt") + "  " + dtMax.Date.Day.ToString("00") + "/" + dtMax.Month.ToString("00") + "/" + dtMax.Year.ToString("00");

            // The "#,#" format groups thousands, so 12345 shows as 12,345 with the current
            // culture's separator, but a count of 0 shows as an empty string.
            this.lblSampleCount.Text = DBMethods.GetNumRowsInTable(tblName).ToString("#,#");
            this.lblDataRangeStart.Text = stMin;
            this.lblDataRangeEnd.Text = stMax;

            return true;
        }

        /// <summary>
        /// Fills the combo with device serials first and SD-card table names after, keeping
        /// listSerialNums in step with the device part, then selects an entry, which fires
        /// cmbDataSource_SelectedIndexChanged.
        /// </summary>
        private void PopulateDataSources(string tblName)
        {
            this.cmbDataSource.Items.Clear();

            // First all known devices in the database
            this.listSerialNums = new List<string>();
            DataTable dtDevicesInTable = DBMethods.GetAllDevicesInTbDevices();
            DataTable dtAllTables = DBMethods.GetTablesList();

            if ((dtDevicesInTable != null) && (dtDevicesInTable.Rows.Count > 0))
            {
                foreach (DataRow row in dtDevicesInTable.Rows)
                {
                    // Column 1 of the tables list holds the table name; a device is listed only if
                    // its tbData_<serial> table exists.
                    for (int i = 0; i < dtAllTables.Rows.Count; i++)
                    {
                        System.Diagnostics.Debug.WriteLine("Comparing: " + dtAllTables.Rows[i][1].ToString() + " with tbData_" + row[0].ToString());
                        if (dtAllTables.Rows[i][1].ToString() == ("tbData_" + row[0].ToString()))
                        {
                            // We have a match, add to ComboBox
                            string stSerial = row[0].ToString();
                            this.cmbDataSource.Items.Add(stSerial);
                            this.listSerialNums.Add(stSerial);
                        }
                    }
                }
            }

            // If there are any SD-card tables, add them as well
            for (int i = 0; i < dtAllTables.Rows.Count; i++)
            {
                if (dtAllTables.Rows[i][1].ToString().Contains("tbDataSD_"))
                {
                    // The name is split on '_' and the parts from the second one on are rejoined
                    // with '_', so tbDataSD_ABC_01 yields ABC_01.
                    string[] stSplitArray = dtAllTables.Rows[i][1].ToString().Split('_');
                    string stNameStripped = "";
                    for (int j = 1; j < stSplitArray.Length; j++)
                        stNameStripped += (j < (stSplitArray.Length - 1) ? stSplitArray[j] + "_" : stSplitArray[j]);

                    if (stSplitArray.Length > 1)
                        this.cmbDataSource.Items.Add(stNameStripped);
                }
            }

            if (this.cmbDataSource.Items.Count > 0)
            {
                if (tblName == "")
                    this.cmbDataSource.SelectedIndex = 0;
                else
                {
                    int iSelected = -1;
                    // Items are compared with the tbDataSD_ prefix added back; if several match,
                    // the last one wins, and with no match nothing is selected.
                    for (int i = 0; i < this.cmbDataSource.Items.Count; i++)
                    {
                        if (tblName == ("tbDataSD_" + this.cmbDataSource.Items[i].ToString()))
                        {
                            iSelected = i;
                        }
                    }

                    if (iSelected != -1)
                        this.cmbDataSource.SelectedIndex = iSelected;

                }
            }
        }

        /// <summary>
        /// Each view starts from an empty temp table: an existing one is cleared and its
        /// auto-increment reset, otherwise it is created.
        /// </summary>
        private void btnViewData_Click(object sender, EventArgs e)
        {
            // Check if temp table exist
            if (DBMethods.DoesTableExist(Statix.stTempTableName))
            {
                DBMethods.ClearTable(Statix.stTempTableName);
                DBMethods.ResetAutoIncrement(Statix.stTempTableName);
            }
            else
                DBMethods.CreateTempTable(Statix.stTempTableName);

            // Settings are stored before either load path runs, so they are saved even when the
            // load then finds no data.
            GraphSettClass.SaveGraphSettToClassAndDB(this.graphSettUC);

            if (this.gDVtype == DVtype.ONLINE) // Online
                this.OnlineLoad();
            else
                this.OfflineSDLoad();
        }

        private void OfflineSDLoad()
        {
            if (this.cmbDataSource.SelectedIndex == -1)
            {
                MyMessageBox.Show("You have not selected a meter", MyMessageBox.Icons.EXCLAMATION);
                return;
            }

            // Indexes below listSerialNums.Count are device entries mapped to tbData_<serial>;
            // later ones are SD-card entries mapped back to tbDataSD_<name>.
            Statix.stSourceTableName = ( this.cmbDataSource.SelectedIndex < this.listSerialNums.Count ? ("tbData_" + this.listSerialNums[this.cmbDataSource.SelectedIndex].ToString()) : ("tbDataSD_" + this.cmbDataSource.SelectedItem.ToString()) );
            
            // Validate dates
            DateTime dtFrom = new DateTime();
            DateTime dtTo = new DateTime();
            this.offlineSDrangeUC.GetFromAndTo(out dtFrom, out dtTo);
            // Both bounds are converted to the Julian-day doubles that the TimeStamp column is
            // compared against.
            double lDTfromAsJul = DBMethods.ConvertDateToJulian(dtFrom.Year, dtFrom.Month, dtFrom.Day, dtFrom.Hour, dtFrom.Minute, dtFrom.Second);
            double lDTtoAsJul = DBMethods.ConvertDateToJulian(dtTo.Year, dtTo.Month, dtTo.Day, dtTo.Hour, dtTo.Minute, dtTo.Second);
            
            // The chosen range is recorded for this source table before the row check, so it is
            // kept even if no rows fall inside it.
            DBMethods.SaveToAndFrom_DBranges(Statix.stSourceTableName, dtFrom, dtTo);

            int iRowCnt = -1;

            // And select the desired range from source table into temp table
            string stQuery = "INSERT INTO " + Statix.stTempTableName + " (TimeStamp,Trigger,";

            // The two loops write V1 to V15, each followed by a comma, and the fixed text adds
            // V16, giving the same 18 columns on both sides of INSERT ... SELECT.
            for (int i = 1; i < 16; i++)
                stQuery = stQuery + "V" + i + ",";

            stQuery = stQuery + "V16) SELECT TimeStamp,Trigger,";

            for (int i = 1; i < 16; i++)
                stQuery = stQuery + "V" + i + ",";

            // "R" with InvariantCulture writes each bound so it parses back to the same double,
            // always with a '.' decimal point; 12345.25 never becomes 12345,25 under a comma
            // culture. Both bounds are inclusive.
            stQuery = stQuery + "V16 FROM " + Statix.stSourceTableName + " WHERE TimeStamp >= " + lDTfromAsJul.ToString("R", System.Globalization.CultureInfo.InvariantCulture) + " AND TimeStamp <= " + lDTtoAsJul.ToString("R", System.Globalization.CultureInfo.InvariantCulture) + " ORDER BY TimeStamp ASC";
            
            iRowCnt = DBMethods.GetNumRowsInTable(Statix.stSourceTableName, lDTfromAsJul, lDTtoAsJul);
            
            // The count uses the same bounds as the INSERT, so an empty range stops here with the
            // temp table still empty and LoadClick not raised.
            if (iRowCnt < 1)
            {
                MyMessageBox.Show("No data exists between those dates", MyMessageBox.Icons.CROSS);
                return;
            }

            DBMethods.GenericNonQuery(stQuery);
            
            if (LoadClick != null)
                LoadClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// Copies every row from the chosen start onward, with no upper bound, out of
        /// Statix.stSourceTableName, which LoadUI set to the device's tbData_ table.
        /// </summary>
        private void OnlineLoad()
        {
            double lJulianFrom = this.onlineRangeUC.GetSelectedStartDateAsJulian();
            // The start is kept in Statix as round-trip invariant text and pasted directly into
            // the WHERE clause below.
            Statix.stJulFromDB = lJulianFrom.ToString("R", System.Globalization.CultureInfo.InvariantCulture);

            int iRowCnt = -1;

            iRowCnt = DBMethods.GetNumRowsInTable(Statix.stTempTableName);
            
            // And select the desired range from source table into temp table
            string stQuery = "INSERT INTO " + Statix.stTempTableName + " (TimeStamp,Trigger,";

            for (int i = 1; i < 16; i++)
                stQuery = stQuery + "V" + i + ",";

            stQuery = stQuery + "V16) SELECT TimeStamp,Trigger,";

            for (int i = 1; i < 16; i++)
                stQuery = stQuery + "V" + i + ",";

            stQuery = stQuery + "V16 FROM " + Statix.stSourceTableName + " WHERE TimeStamp >= " + Statix.stJulFromDB + " ORDER BY TimeStamp ASC";

            // If the INSERT fails, the user is told and LoadClick is not raised.
            if (!DBMethods.GenericNonQuery(stQuery))
            {
                MyMessageBox.Show("Error communicating with database", MyMessageBox.Icons.CROSS);
                return;
            }
            
            iRowCnt = DBMethods.GetNumRowsInTable(Statix.stTempTableName);

            if (LoadClick != null)
                LoadClick(this, EventArgs.Empty);
        }

        private void Back_Click(object sender, EventArgs e)
        {
            if (BackClick != null)
                BackClick(this, EventArgs.Empty);
        }

        private void Back_MouseEnter(object sender, EventArgs e)
        {
            // The image is loaded from the Img folder under Statix.appDir on every hover change
            // and the arrow is then repainted; the panel and the arrow share these handlers.
            this.pbBackArrow.BackgroundImage = Image.FromFile(Statix.appDir + "Img/arrow_ro.png");
            Helper.InvalidateAndRefreshControl(pbBackArrow);
        }

        private void Back_MouseLeave(object sender, EventArgs e)
        {
            this.pbBackArrow.BackgroundImage = Image.FromFile(Statix.appDir + "Img/arrow.png");
            Helper.InvalidateAndRefreshControl(pbBackArrow);
        }

        private void cmbDataSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            
            // Uses the same index-to-table mapping as OfflineSDLoad, so both resolve a selection
            // to the same table.
            string tbName = this.cmbDataSource.SelectedIndex < this.listSerialNums.Count ? ("tbData_" + this.listSerialNums[this.cmbDataSource.SelectedIndex].ToString()) : ("tbDataSD_" + this.cmbDataSource.SelectedItem.ToString());

            this.GetInfoForSelection(tbName);

            // Init runs after the info labels are filled, and it runs even when
            // GetInfoForSelection found no rows.
            this.offlineSDrangeUC.Init(tbName);

            this.Cursor = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Designer layout; LoadUI later decides which of these panels are shown and passes them in
        /// order to UIHelper.AddPanelToUI_Vertical.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphRangeAndSettUC));
            this.btnViewData = new System.Windows.Forms.Button();
            this.lblMeter = new System.Windows.Forms.Label();
            this.cmbDataSource = new System.Windows.Forms.ComboBox();
            this.pnlViewData = new System.Windows.Forms.Panel();
            this.pnlOfflineRange = new System.Windows.Forms.Panel();
            this.pnlDevice = new System.Windows.Forms.Panel();
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.pnlBack = new System.Windows.Forms.Panel();
            this.pbBackArrow = new System.Windows.Forms.PictureBox();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.lblDataRangeEnd = new System.Windows.Forms.Label();
            this.lblDataRangeStart = new System.Windows.Forms.Label();
            this.lblEnd = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.lblSampleCount = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlViewData.SuspendLayout();
            this.pnlDevice.SuspendLayout();
            this.pnlBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackArrow)).BeginInit();
            this.pnlInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnViewData
            // 
            this.btnViewData.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewData.Location = new System.Drawing.Point(245, 4);
            this.btnViewData.Name = "btnViewData";
            this.btnViewData.Size = new System.Drawing.Size(184, 50);
            this.btnViewData.TabIndex = 12;
            this.btnViewData.Text = "View Data";
            this.btnViewData.UseVisualStyleBackColor = true;
            this.btnViewData.Click += new System.EventHandler(this.btnViewData_Click);
            // 
            // lblMeter
            // 
            this.lblMeter.AutoSize = true;
            this.lblMeter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeter.Location = new System.Drawing.Point( 8, 5);
            this.lblMeter.Name = "lblMeter";
            this.lblMeter.Size = new System.Drawing.Size(99, 20);
            this.lblMeter.TabIndex = 0;
            this.lblMeter.Text = "Data Source";
            // 
            // cmbDataSource
            // 
            this.cmbDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataSource.FormattingEnabled = true;
            this.cmbDataSource.Location = new System.Drawing.Point(113, 5);
            this.cmbDataSource.Name = "cmbDataSource";
            this.cmbDataSource.Size = new System.Drawing.Size(161, 21);
            this.cmbDataSource.TabIndex = 1;
            this.cmbDataSource.SelectedIndexChanged += new System.EventHandler(this.cmbDataSource_SelectedIndexChanged);
            // 
            // pnlViewData
            // 
            this.pnlViewData.BackColor = System.Drawing.Color.LightGray;
            this.pnlViewData.Controls.Add(this.btnViewData);
            this.pnlViewData.Location = new System.Drawing.Point(87, 399);
            this.pnlViewData.Name = "pnlViewData";
            this.pnlViewData.Size = new System.Drawing.Size(432, 58);
            this.pnlViewData.TabIndex = 22;
            // 
            // pnlOfflineRange
            // 
            this.pnlOfflineRange.BackColor = System.Drawing.Color.LightGray;
            this.pnlOfflineRange.Location = new System.Drawing.Point(87, 231);
            this.pnlOfflineRange.Name = "pnlOfflineRange";
            this.pnlOfflineRange.Size = new System.Drawing.Size(432, 102);
            this.pnlOfflineRange.TabIndex = 23;
            // 
            // pnlDevice
            // 
            this.pnlDevice.BackColor = System.Drawing.Color.LightGray;
            this.pnlDevice.Controls.Add(this.cmbDataSource);
            this.pnlDevice.Controls.Add(this.lblMeter);
            this.pnlDevice.Location = new System.Drawing.Point(87, 13);
            this.pnlDevice.Name = "pnlDevice";
            this.pnlDevice.Size = new System.Drawing.Size(432, 32);
            this.pnlDevice.TabIndex = 24;
            // 
            // pnlSettings
            // 
            this.pnlSettings.BackColor = System.Drawing.Color.Transparent;
            this.pnlSettings.Location = new System.Drawing.Point(87, 339);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new System.Drawing.Size(432, 54);
            this.pnlSettings.TabIndex = 26;
            // 
            // pnlBack
            // 
            this.pnlBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left));
            this.pnlBack.BackColor = System.Drawing.Color.Transparent;
            this.pnlBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBack.BackgroundImage")));
            this.pnlBack.Controls.Add(this.pbBackArrow);
            this.pnlBack.Location = new System.Drawing.Point(0, 0);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.Size = new System.Drawing.Size(75, 465);
            this.pnlBack.TabIndex = 27;
            this.pnlBack.Click += new System.EventHandler(this.Back_Click);
            this.pnlBack.MouseEnter += new System.EventHandler(this.Back_MouseEnter);
            this.pnlBack.MouseLeave += new System.EventHandler(this.Back_MouseLeave);
            // 
            // pbBackArrow
            // 
            this.pbBackArrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbBackArrow.BackgroundImage")));
            this.pbBackArrow.Location = new System.Drawing.Point(13, 213);
            this.pbBackArrow.Name = "pbBackArrow";
            this.pbBackArrow.Size = new System.Drawing.Size(45, 48);
            this.pbBackArrow.TabIndex = 0;
            this.pbBackArrow.TabStop = false;
            this.pbBackArrow.Click += new System.EventHandler(this.Back_Click);
            this.pbBackArrow.MouseEnter += new System.EventHandler(this.Back_MouseEnter);
            this.pbBackArrow.MouseLeave += new System.EventHandler(this.Back_MouseLeave);
            // 
            // pnlInfo
            // 
            this.pnlInfo.BackColor = System.Drawing.Color.LightGray;
            this.pnlInfo.Controls.Add(this.label7);
            this.pnlInfo.Controls.Add(this.lblDataRangeEnd);
            this.pnlInfo.Controls.Add(this.lblDataRangeStart);
            this.pnlInfo.Controls.Add(this.lblEnd);
            this.pnlInfo.Controls.Add(this.lblStart);
            this.pnlInfo.Controls.Add(this.lblSampleCount);
            this.pnlInfo.Controls.Add(this.label6);
            this.pnlInfo.Controls.Add(this.label5);
            this.pnlInfo.Location = new System.Drawing.Point(87, 84);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(432, 102);
            this.pnlInfo.TabIndex = 28;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(8, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 20);
            this.label7.TabIndex = 7;
            this.label7.Text = "Data Info";
            // 
            // lblDataRangeEnd
            // 
            this.lblDataRangeEnd.AutoSize = true;
            this.lblDataRangeEnd.Location = new System.Drawing.Point(141, 76);
            this.lblDataRangeEnd.Name = "lblDataRangeEnd";
            this.lblDataRangeEnd.Size = new System.Drawing.Size(35, 13);
            this.lblDataRangeEnd.TabIndex = 6;
            this.lblDataRangeEnd.Text = "label7";
            // 
            // lblDataRangeStart
            // 
            this.lblDataRangeStart.AutoSize = true;
            this.lblDataRangeStart.Location = new System.Drawing.Point(141, 57);
            this.lblDataRangeStart.Name = "lblDataRangeStart";
            this.lblDataRangeStart.Size = new System.Drawing.Size(35, 13);
            this.lblDataRangeStart.TabIndex = 5;
            this.lblDataRangeStart.Text = "label7";
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(106, 76);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(23, 13);
            this.lblEnd.TabIndex = 4;
            this.lblEnd.Text = "To:";
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(106, 57);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(33, 13);
            this.lblStart.TabIndex = 3;
            this.lblStart.Text = "From:";
            // 
            // lblSampleCount
            // 
            this.lblSampleCount.AutoSize = true;
            this.lblSampleCount.Location = new System.Drawing.Point(106, 34);
            this.lblSampleCount.Name = "lblSampleCount";
            this.lblSampleCount.Size = new System.Drawing.Size(13, 13);
            this.lblSampleCount.TabIndex = 2;
            this.lblSampleCount.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Data Range:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Sample Count:";
            // 
            // GraphRangeAndSettUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.pnlViewData);
            this.Controls.Add(this.pnlBack);
            this.Controls.Add(this.pnlSettings);
            this.Controls.Add(this.pnlDevice);
            this.Controls.Add(this.pnlOfflineRange);
            this.Name = "GraphRangeAndSettUC";
            this.Size = new System.Drawing.Size(539, 465);
            this.pnlViewData.ResumeLayout(false);
            this.pnlDevice.ResumeLayout(false);
            this.pnlDevice.PerformLayout();
            this.pnlBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBackArrow)).EndInit();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
