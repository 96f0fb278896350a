using System;
using Define.Utilities;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Configuration;
using System.Collections.Specialized;
using System.IO;
using ZedGraph;
using WorkBench.ComClasses;
using Define.ModbusMaster;

namespace WorkBench.UserControls
{
    public partial class DataViewerUC : UserControl
    {
        private void ReinitializeApp()
        {
            System.Diagnostics.Debug.WriteLine("ReinitializeApp()");

            try
            {
                timerPoll.Stop();

                if (DataLogHelper.bw_RP_Poll.IsBusy)
                    DataLogHelper.bw_RP_Poll.CancelAsync();

                ClearAllGraphs();

                zgcMain.GraphPane.XAxis.MajorGrid.IsVisible =
                zgcMain.GraphPane.YAxis.MajorGrid.IsVisible =
                zgcDist.GraphPane.XAxis.MajorGrid.IsVisible =
                zgcDist.GraphPane.YAxis.MajorGrid.IsVisible = false;
                
                zgcMain.GraphPane.XAxis.Scale.IsVisible =
                zgcMain.GraphPane.YAxis.Scale.IsVisible =
                zgcDist.GraphPane.XAxis.Scale.IsVisible =
                zgcDist.GraphPane.YAxis.Scale.IsVisible = false;

                zgcMain.AxisChange();
                zgcDist.AxisChange();

                Helper.InvalidateAndRefreshControl(zgcMain);
                Helper.InvalidateAndRefreshControl(zgcDist);

                // Used to keep track of which TabControl pages we are graphing and displaying
                thisDGVgraphType = Configurator.DataViewer.DVGraphType.NULL;

                prefPendingTabEntry = Settings.tabEntry.NULL;

                subs_graphBlankedDueToNoData = new bool[16];
                for (int i = 0; i < 16; i++)
                    subs_graphBlankedDueToNoData[i] = false;

                firstMinMaxStored = exportPending = followCP = graphed = mainGraphHasLoaded = DataLogHelper.permLogDataAssigned = synchronizedWithDevice = tabdOut = 
                    RP_reportProgress = connectPending = subGraphsLoaded = isDistBtnEvent = subsReloadedAndWaitingForRefresh = 
                    Statix.graphProcCancelPending = monitorGraphWithBreaks = Statix.bulkPPLprocessingDone = settPending = configPending = 
                    backTrackTransfer = backFromSettAndSyncd = reprocessMinMax = scaleMainYafterGraph = 
                    scaleSubsBothAxesAfterGraph = false;

                zgcLastSelected = null;

                activeIMcounter = 0;

                Statix.firstPresentIM = -1;

                g_bwExportArguments = null;
                g_ExportCount = -1;

                mainMinMax_Time = new double[2];
                mainMinMax_Value = new double[2];
                dist_MinMax_X = new double[2];
                dist_MinMax_Y = new double[2];
                subsMinMax_Time = new double[16][];
                subsMinMax_Value = new double[16, 2];

                visibleSamplesCount = 0;

                InitApp();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Error reinitializing: " + ex.ToString());
            }
        }

        private void tabControlForm1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlForm1.SelectedIndex == tabIndexMain)
                pnlGraphHeader.Parent = tabPageMainGraph;
            else if (tabControlForm1.SelectedIndex == tabIndexSubs)
                pnlGraphHeader.Parent = tabPageChannels;
            else if (tabControlForm1.SelectedIndex == tabIndexDist)
                pnlGraphHeader.Parent = tabPageBarGraph;

            pnlGraphHeader.Location = new Point(0, 0);

            if (tabControlForm1.SelectedIndex == tabIndexMain && graphed)
            {
                lblBarRange.Text = "";
                lblSamplesCount.Text = "";

                // Scale state widget
                if (continuousScalingImplemented)
                {
                    btnTsScaleX.Checked = scaleXContLines;
                    btnTsScaleY.Checked = scaleYContLines;
                }
            }
            else if (tabControlForm1.SelectedIndex == tabIndexSubs && graphed)
            {
                // Scale state widget
                if (continuousScalingImplemented)
                {
                    btnTsScaleX.Checked = scaleXContLines;
                    btnTsScaleY.Checked = scaleYContLines;
                }

                lblBarRange.Text = "";
                lblSamplesCount.Text = "";
            }
            else if (tabControlForm1.SelectedIndex == tabIndexDist && graphed)
            {
                int opacityStateID = -1;

                for (int i = 0; i < 16; i++)
                {
                    if (!arrPnlDistChanRef[i].Enabled && arrBoolActiveIM[i])
                        opacityStateID = i;
                }

                UpdateBarGraphRange(opacityStateID);

                lblSamplesCount.Text = "Total count: " + visibleSamplesCount.ToString();

                // Scale state widget
                if (continuousScalingImplemented)
                {
                    btnTsScaleX.Checked = scaleXContDist;
                    btnTsScaleY.Checked = scaleYContDist;
                }
            }
            else
            {
                lblBarRange.Text = "";
                lblSamplesCount.Text = "";
            }
        }

        private void tabControlForm1_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == 0)
            {
                using (SolidBrush LightGreyFill = new SolidBrush(Color.FromArgb(240, 240, 240)))
                {
                    e.Graphics.FillRectangle(LightGreyFill, this.ClientRectangle);
                }
            }

            if (!tabdOut)
            {
                tabdOut = true;
            }

            // If this is the selected tab, make its text bold and back color SteelBlue
            Font tabFont;
            Brush backBrush;
            Brush foreBrush;

            if (e.Index == tabControlForm1.SelectedIndex)
            {
                tabFont = new Font(e.Font, FontStyle.Bold);
                backBrush = new SolidBrush(Color.SteelBlue);
                foreBrush = new SolidBrush(Color.WhiteSmoke);
            }
            else
            {
                tabFont = new Font(e.Font, e.Font.Style & ~FontStyle.Bold);
                backBrush = new SolidBrush(Color.Silver);
                foreBrush = new SolidBrush(Color.Black);
            }

            // Get the item from the current tab, and draw its text centered in the tabs Rect
            string tabName = tabControlForm1.TabPages[e.Index].Text;
            StringFormat stringFlags = new StringFormat();
            stringFlags.Alignment = StringAlignment.Center;

            // Fill the background
            Rectangle fillRect = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            e.Graphics.FillRectangle(backBrush, fillRect);

            // Printing the label text
            RectangleF tabTextArea = (RectangleF)e.Bounds;
            tabTextArea = new RectangleF(tabTextArea.X, tabTextArea.Y + 1, tabTextArea.Width, tabTextArea.Height);
            e.Graphics.DrawString(tabName, tabFont, foreBrush, tabTextArea, stringFlags);

            // Disposal
            stringFlags.Dispose();
            backBrush.Dispose();
            foreBrush.Dispose();
            tabFont.Dispose();
        }

        #region General methods

        private void SaveOpenFormInstances()
        {
            openForms = new Form[Application.OpenForms.Count];
            for (int i = 0; i < Application.OpenForms.Count; i++)
                openForms[i] = Application.OpenForms[i];
        }

        // Reads the value of the saved install time from the .config
        private string GetInstallTimeFromAppConfig()
        {
            NameValueCollection appSettings = ConfigurationManager.AppSettings;
            return appSettings[0];
        }

        private void ReadSettingsFromDatabase()
        {
        }

        #endregion

        #region Button Events and Handling

        private void pbExportRange_Click(object sender, EventArgs e)
        {
            ExportCSV();
        }

        private void pbExportRange_MouseEnter(object sender, EventArgs e)
        {
            pbExportRange.BackgroundImage = Image.FromFile(Statix.appDir + "Img/exportCSV_ro.png");
            Helper.InvalidateAndRefreshControl(pbExportRange);
            return;
        }

        private void pbExportRange_MouseLeave(object sender, EventArgs e)
        {
            pbExportRange.BackgroundImage = Image.FromFile(Statix.appDir + "Img/exportCSV.png");
            Helper.InvalidateAndRefreshControl(pbExportRange);
            return;
        }

        private void cmbSamplesPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            int newSelectionValue = Convert.ToInt32(cmbSamplesPerPage.SelectedItem.ToString());

            LoadDGVpageFromDB(1, newSelectionValue);

            Cursor = Cursors.Default;

            return;
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            int newSelectionValue = Convert.ToInt32(cmbSamplesPerPage.SelectedItem.ToString());

            LoadDGVpageFromDB(1, newSelectionValue);

            Cursor = Cursors.Default;

            return;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            int newSelectionValue = Convert.ToInt32(cmbSamplesPerPage.SelectedItem.ToString());
            int startRecord = currentIndex - newSelectionValue;

            LoadDGVpageFromDB(startRecord, newSelectionValue);

            Cursor = Cursors.Default;

            return;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            int newSelectionValue = Convert.ToInt32(cmbSamplesPerPage.SelectedItem.ToString());
            int startRecord = currentIndex + newSelectionValue;

            LoadDGVpageFromDB(startRecord, newSelectionValue);

            Cursor = Cursors.Default;

            return;
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            int rowCount = DBMethods.GetNumRowsInTable(Statix.stTempTableName);

            int newSelectionValue = Convert.ToInt32(cmbSamplesPerPage.SelectedItem.ToString());
            int remainder = rowCount % newSelectionValue;

            // A row count that fills the pages exactly still has a full last page
            if (remainder == 0 && rowCount > 0)
                remainder = newSelectionValue;
            
            LoadDGVpageFromDB(rowCount - remainder + 1, remainder);

            Cursor = Cursors.Default;

            return;
        }

        private void btnGo_Click(object sender, EventArgs e)
        { 
            Cursor = Cursors.WaitCursor;

            Cursor = Cursors.Default;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
        }

        // For Selective DGV Page
        private void LoadDGVpageFromDB(Int32 startRecord, Int32 numRecords)
        {
            try
            {
                currentIndex = startRecord;

                Int32 rowCount = DBMethods.GetNumRowsInTable(Statix.stTempTableName);

                // Changed to numRecords - 1 for a 'add X from a startRecord of Y' effect - but more importantly to appease dottedDots in the 'Last' button event handler 
                Int32 endRecord = startRecord + numRecords - 1;

                int newSelectionValue = Convert.ToInt32(cmbSamplesPerPage.SelectedItem.ToString());
                int numPages = (int)Math.Ceiling((decimal)rowCount / newSelectionValue);

                lblNumPages.Text = "/" + numPages;

                bool firstPage = (startRecord == 1 ? true : false);
                bool lastPage = ((endRecord >= rowCount) ? true : false);

                if (lastPage)
                    endRecord = rowCount;

                // Page label and navigation buttons
                if (numRecords >= rowCount)
                {
                    lblPageNums.Text = "Displaying all " + string.Format("{0:n0}", rowCount) + " samples";
                    btnFirst.Enabled = btnPrev.Enabled = btnNext.Enabled = btnLast.Enabled = false;
                }
                else
                {
                    lblPageNums.Text = "Samples " + string.Format("{0:n0}", startRecord) + " to " + string.Format("{0:n0}", endRecord) + " of " + string.Format("{0:n0}", rowCount);

                    if (firstPage)
                    {
                        btnFirst.Enabled = false;
                        btnPrev.Enabled = false;
                        btnNext.Enabled = true;
                        btnLast.Enabled = true;
                    }
                    else if (lastPage)
                    {
                        btnFirst.Enabled = true;
                        btnPrev.Enabled = true;
                        btnNext.Enabled = false;
                        btnLast.Enabled = false;
                    }
                    else
                        btnFirst.Enabled = btnPrev.Enabled = btnNext.Enabled = btnLast.Enabled = true;
                }

                DataTable thisDT = null;

                #region Table Column Renaming and Formatting

                string strSQLcmd = "SELECT ID as 'Index', DateTime(TimeStamp) as 'Time Stamp'";

                for (int i = 1; i < 17; i++)
                {
                    strSQLcmd = strSQLcmd + ", V" + i + " as '" + i + "'";
                }

                strSQLcmd = strSQLcmd + " FROM " + Statix.stTempTableName + " WHERE ID >= " + startRecord + " AND ID <= " + endRecord + " ORDER BY TimeStamp ASC";

                #endregion

                if (!DBMethods.GenericDBread(strSQLcmd, ref thisDT))
                    return;

                for (int i = 0; i < thisDT.Rows.Count; i++)
                {
                    DateTime currentDT = Convert.ToDateTime(thisDT.Rows[i][1].ToString());
                    thisDT.Rows[i][1] = currentDT.ToString("HH:mm:ss") + "  " + currentDT.Date.ToShortDateString();
                }

                // Test loop to see parameters after sqlAdapt has transferred
                foreach (DataColumn dc in thisDT.Columns)
                {
                    DataGridViewTextBoxColumn dcol = new DataGridViewTextBoxColumn();
                    dcol.DataPropertyName = dc.ColumnName;
                    System.Diagnostics.Debug.WriteLine("columnName: " + dc.ColumnName);
                    dcol.HeaderText = dc.ColumnName;
                    dcol.Name = dc.ColumnName;
                    dcol.SortMode = DataGridViewColumnSortMode.Automatic;
                    dcol.ValueType = dc.DataType;
                }

                dgvViewData.AutoGenerateColumns = true;
                dgvViewData.RowsDefaultCellStyle.BackColor = Color.Gainsboro;
                dgvViewData.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
                dgvViewData.AllowUserToResizeRows = false;
                dgvViewData.AllowUserToResizeColumns = true;
                dgvViewData.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                dgvViewData.DataSource = thisDT.DefaultView;

                // Display the index with a thousand separator
                dgvViewData.Columns["Index"].DefaultCellStyle.Format = "#,#";

                Helper.InvalidateAndRefreshControl(this);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Error in LoadDGVpageFromDBadapter()\n" + ex);
            }
        }

        #endregion

        #region Graphing Generic

        private void ExtractDTtoPPL_16Ch(DataTable pDT, ref PointPairList[] pArrPPL)
        {
            // Initialize and allocate our list of PointPairLists
            pArrPPL = new PointPairList[16];

            for (int i = 0; i < 16; i++)
                pArrPPL[i] = new PointPairList();

            for (int i = 0; i < pDT.Rows.Count; i++)
            {
                DateTime DTX = DateTime.Parse(pDT.Rows[i][1].ToString());
                double DateToPlot = (new XDate(DTX));

                for (int n = 0; n < 16; n++)
                {
                    // Local variable recalculated every 'NewValue' as we cycle through the database table in question
                    bool excludeVal = false;
                    double newVal = DataLogHelper.ExtractNumbers(pDT.Rows[i][n + 3].ToString());

                    // Set to TRUE if any excluding is needed (values over or under thresholds)
                    if (GraphSettClass.excludeUnderEnabled || GraphSettClass.excludeOverEnabled)
                    {
                        // override to true for this point if its exceeding an exlcude above threshold
                        if (GraphSettClass.excludeOverEnabled && newVal > GraphSettClass.excludeOverVal)
                        {
                            excludeVal = true;
                        }
                        // override to true for this point if its doesnt exceed the under-threshold
                        else if (GraphSettClass.excludeUnderEnabled && newVal < GraphSettClass.excludeUnderVal)
                        {
                            excludeVal = true;
                        }
                    }

                    if (!excludeVal)
                        pArrPPL[n].Add(DateToPlot, newVal);
                }
            }
        }

        private void ExtractDTtoPPL_1Ch(DataTable pDT, ref PointPairList pPPL)
        {
            // Initialize and allocate our list of PointPairList
            pPPL = new PointPairList();

            for (int i = 0; i < pDT.Rows.Count; i++)
            {
                DateTime DTX = DateTime.Parse(pDT.Rows[i][1].ToString());
                double DateToPlot = (new XDate(DTX));

                bool excludeVal = false;
                double newVal = DataLogHelper.ExtractNumbers(pDT.Rows[i][3].ToString());

                if (GraphSettClass.excludeUnderEnabled || GraphSettClass.excludeOverEnabled)
                {
                    // override to true for this point if its exceeding an exlcude above threshold
                    if (GraphSettClass.excludeOverEnabled && newVal > GraphSettClass.excludeOverVal)
                    {
                        excludeVal = true;
                    }
                    // override to true for this point if its doesnt exceed the under-threshold
                    else if (GraphSettClass.excludeUnderEnabled && newVal < GraphSettClass.excludeUnderVal)
                    {
                        excludeVal = true;
                    }
                }

                if (!excludeVal)
                    pPPL.Add(DateToPlot, newVal);
            }
        }

        private void PerformGraphing()
        {
            ToolStripButton t0 = btnTsZoomIn;
            ToolStripButton t1 = btnTsZoomOut;
            ToolStripButton t2 = btnTsPrint;
            ToolStripButton t3 = btnTsScaleX;
            ToolStripButton t4 = btnTsScaleY;
            ToolStripButton t5 = btnTsScaleBoth;

            staticGraphDataDisplaying = t5.Enabled = t4.Enabled = t3.Enabled = t2.Enabled = t1.Enabled = t0.Enabled = true;

            // Redundant - but we list this so anyone can see were we turned this flag off
            bool[] subs_graphBlankedDueToNoData = new bool[16];
            for (int i = 0; i < 16; i++)
                subs_graphBlankedDueToNoData[i] = false;

            // Setup initial run for the rest of the UI, cleverly using the exact same method used for the collapsing graphs (and onwards)
            InitButtonsAndGraphsFromActive(true);

            if (!mainGraphHasLoaded)
            {
                mainGraphHasLoaded = true;
                LoadGraphFeatures();
            }

            if (!subGraphsLoaded)
            {
                subGraphsLoaded = true;
                ShowAllPrefSubGraphs();
            }

            // Must be performed before the matching SubGraph function because future functionality will depend on highlighting the channel with the lowest distribution tally - must be populated or the functions will return empty or null PointPairLists
            DistributionProcessing_DB(ref g_distTallyPPL);

            // By using minX and maxY as the defaults (last 2 parameters) for the newly graphed data, we'll now download from where the user has left off
            DownSampleToDisplayRange(zgcMain, true, false);

            // Downsample to where the user has been graphing (for minX and maxY, the defaults for the last 2 parameters)
            foreach (ZedGraphControl zs in listSubZGCs)
                DownSampleToDisplayRange(zs, true, false);
           
            // Wouldnt work unless the above routines (maybe), set the rangemin and rangemax properly, otherwise distribution will show where the user has just been
            graphDistribution(g_distTallyPPL);

            // NOTE: This routine is supposed to be used for Min & Max-based figures that are
            // present findlessly in the thousands, tens of thousands or even hundreds of thousands.
            // It shouldnt be used to calculate others like Average, since we have actually downsampled
            // at the graphing stage to a certain number of optimum samples.
            
            // Store minMax now that we have tabulated it to the PPLs 
            StoreMinMaxFromPPL(arrPPL_16Ch);

            // Call this routine before refresh in case the user has modified the graph y-axes props earlier
            GetXAxisRange();

            RefreshAllGraphs();

            graphed = true;
        }

        #endregion

        #region bwPerformGraphing

        private void bwPerformGraphing_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

        }

        private void bwPerformGraphing_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

        #endregion

        #region CSV File Exporting

        // Exports data held in a data table to a csv file
        private bool ExportCSV()
        {
            // displays a SaveFileDialog so the user can choose where to save the file
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = "csv";
            saveFileDialog.Filter = "CSV File (*.csv)|*.csv|Excell file (*.xls)|*.xls";
            saveFileDialog.AddExtension = true;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Where do you want to save the file?";
            saveFileDialog.InitialDirectory = @"C:/";

            // Exception safe:
            try
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    bool OKbarQuit = false;

                    this.Cursor = Cursors.WaitCursor;
                    string filetype = saveFileDialog.DefaultExt;

                    FileInfo fi = new FileInfo(saveFileDialog.FileName);

                    string strPath = fi.DirectoryName + "/" + fi.Name;

                    int dbCount = DBMethods.GetNumRowsInTable(Statix.stTempTableName);

                    LengthyDGV initLDGV = new LengthyDGV(strPath, dbCount);

                    if (initLDGV.ShowDialog() == DialogResult.OK)
                        OKbarQuit = true;
                    else
                        OKbarQuit = false;

                    // initLDGV
                    initLDGV.Dispose();

                    if (!exportPending)
                    {
                        if (OKbarQuit)
                            MyMessageBox.Show("Data successfully exported", MyMessageBox.Icons.TICK);
                        else
                            MyMessageBox.Show("Error exporting data", MyMessageBox.Icons.CROSS);
                    }

                    this.Cursor = Cursors.Default;

                    return true;
                }
            }

            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Error exporting data:\n" + ex.ToString());
                return false;
            }
            finally
            {
                // Dispose of the SaveFileDialog
                saveFileDialog.Dispose();
                saveFileDialog = null;
            }

            return true;
        }

        private string RemoveCommasFromIntString(string stParam)
        {
            bool containsComma = false;

            do
            {
                containsComma = stParam.Contains(",");

                if (containsComma)
                {
                    // Locate the index in the string of the comma and remove it
                    int i = stParam.IndexOf(',');
                    stParam = stParam.Remove(i, 1);
                }
            }
            while (containsComma);

            return stParam;
        }

        #endregion
        
        #region Menu items

        private void clearLoggedDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.Yes == MyMessageBox.Show("Are you sure you wish to clear all logged data from the device's internal memory?",
                                                MyMessageBox.Icons.EXCLAMATION, MyMessageBox.Buttons.YES_NO))
            {
                Cursor = Cursors.WaitCursor;

                bool wasSyncd = synchronizedWithDevice;

                if (wasSyncd)
                    btnTsConnect_PerformClick();

                if (!TcpRtuWrap.AttemptConnection())
                {
                    MyMessageBox.Show("Error communicating with the device");
                }
                else
                {
                    MeterType devMetTypeRetVal = MeterType.NULL;

                    if (!ComFunctions.GetMeterType(ref devMetTypeRetVal))
                    {
                        MyMessageBox.Show("Error communicating with the device", MyMessageBox.Icons.CROSS);
                    }
                    else
                    {
                        // Exit if the meter is found to be nonZen16
                        if (devMetTypeRetVal != MeterType.ZEN16)
                        {
                            MyMessageBox.Show("Only Zen16 meters are currently supported");
                        }
                        else
                        {
                            bool beenSuccessful = DataLogHelper.ResetPointer(488);

                            // Store -1 to indicate a clearLogData was performed and the device has no logged data present to be transferred
                            if (beenSuccessful)
                                DBMethods.WriteRPtoDatabaseWithXDate(Statix.devSerial, -1, 0.0);

                            if (beenSuccessful)
                                MyMessageBox.Show("All data successfully erased from the device", MyMessageBox.Icons.TICK);
                            else
                                MyMessageBox.Show("Error communicating with the device", MyMessageBox.Icons.CROSS);
                        }
                    }
                }

                if (wasSyncd)
                    btnTsConnect_PerformClick();

                Cursor = Cursors.Default;
            }
        }

        private void changeGraphLabelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GraphLabelsForm glForm = new GraphLabelsForm();    
        }

        private void purgeDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // We can purge tables with impunity if we are not transferring or graphing - otherwise -> all tables - are off limits
            if (!backTrackTransfer)
            {
                if (synchronizedWithDevice)
                {
                    MyMessageBox.Show("Please disconnect before purging", MyMessageBox.Icons.EXCLAMATION);
                }
                else
                {
                    // Import a list of the devices in the tbDevices table - with metadata for performing querys
                    DataTable dtDevices = DBMethods.GetAllDevicesInTbDevices();

                    // Import a list of the tables in the database
                    DataTable dtTables = DBMethods.GetTablesList();

                    // Backtrack if there are no devices to be cleared, otherwise go ahead and show the UI
                    if (dtTables.Rows.Count > 1)
                    {
                        // Create a new instance of PurgeTables to clear tables according to database tbDevices serials
                        PurgeTables purgeTables = new PurgeTables(dtTables, dtDevices);
                        if (purgeTables.ShowDialog() == DialogResult.Yes)
                        {

                            // Loop through each selected Table and - clearing them & resetting their auto-increments
                            for (int i = 0; i < purgeTables.selectedCount; i++)
                            {
                                DBMethods.ClearTable("tbData_" + purgeTables.selectedDevices[i]);
                                DBMethods.ResetAutoIncrement("tbData_" + purgeTables.selectedDevices[i]);
                            }

                            // Prepare for multiplurals
                            if (purgeTables.selectedCount == 1)
                                MyMessageBox.Show("The database has been successfully purged", MyMessageBox.Icons.TICK);
                            else
                                MyMessageBox.Show(purgeTables.selectedCount.ToString() + " tables have been purged", MyMessageBox.Icons.TICK);
                        }
                    }
                    else if (dtTables.Rows.Count == 1)
                    {
                        // Previous behaviour was to just default to purging devices table with confirm messagebox - but it was M-U-C-H slower behaviour than the new multi-table code
                        if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Are you sure you wish to clear all data in the devices database?",
                           "Confirm", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning))
                        {
                            System.Diagnostics.Debug.WriteLine("Droping table: " + dtTables.Rows[0][1].ToString());

                            DBMethods.ClearTable(dtTables.Rows[0][1].ToString());
                            DBMethods.ResetAutoIncrement(dtTables.Rows[0][1].ToString());

                            MyMessageBox.Show("The database has been successfully purged", MyMessageBox.Icons.TICK);
                        }
                    }
                    else
                        MyMessageBox.Show("There are no tables to purge", MyMessageBox.Icons.INFORMATION);
                }
            }
            else
                MyMessageBox.Show("Please wait for transfer to complete before purging", MyMessageBox.Icons.EXCLAMATION);
        }
        
        private void GraphingSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (backTrackTransfer)
            {
                MyMessageBox.Show("Please wait for transfer to complete before adjusting settings", MyMessageBox.Icons.EXCLAMATION);
            }
            else if (synchronizedWithDevice)
            {
                // Handle as any other new settings instigated by user interaction
                settPending = true;
                prefPendingTabEntry = Settings.tabEntry.GRAPHING;

                System.Diagnostics.Debug.WriteLine("graphingPreferences clicked but synchronizedWithDevice so setting prefPendig = true");
            }
            else
                LaunchSettings(Settings.tabEntry.GRAPHING);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog saveFileDialog = new OpenFileDialog();
            saveFileDialog.Filter = "CSV Files |*.csv;";
            saveFileDialog.Title = "Browse CSV Files";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                 using (FileStream fs = File.Open(saveFileDialog.FileName, FileMode.Open))
                 {
                 }
             }
        }
        
        // Causes a connection only
        private void testConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (backTrackTransfer)
                MyMessageBox.Show("Please wait for transfer to complete first", MyMessageBox.Icons.EXCLAMATION);
            else if (synchronizedWithDevice)
                MyMessageBox.Show("Connection is already active", MyMessageBox.Icons.INFORMATION);
            else
            {
                this.Cursor = Cursors.WaitCursor;

                if (!TcpRtuWrap.AttemptConnection())
                {
                    MyMessageBox.Show("Error communicating with the device");
                }
                else
                {
                    MeterType devMetTypeRetVal = MeterType.NULL;

                    if (!ComFunctions.GetMeterType(ref devMetTypeRetVal))
                    {
                        MyMessageBox.Show("Error communicating with the device");
                    }
                    else
                    {
                        string dev =
                            (devMetTypeRetVal == MeterType.GF40) ? "GF40" :
                            (devMetTypeRetVal == MeterType.ZEN16) ? "Zen16" : "";

                        string temp = dev == "" ? "Successful Connection" : "Successful Connection" + "\nDiscovered " + dev;
                        MyMessageBox.Show(temp, MyMessageBox.Icons.TICK);
                    }
                }

                this.Cursor = Cursors.Default;
            }

            return;
        }

        private void ConnectionSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (backTrackTransfer)
            {
                MyMessageBox.Show("Please wait for transfer to complete before adjusting settings", MyMessageBox.Icons.EXCLAMATION);
            }
            else if (synchronizedWithDevice)
            {
                // Handle as any other new settings instigated by user interaction
                settPending = true;
                prefPendingTabEntry = Settings.tabEntry.CONNECTION;

                System.Diagnostics.Debug.WriteLine("connectionPreferences clicked but synchronizedWithDevice so setting prefPendig = true");
            }
            else
                LaunchSettings(Settings.tabEntry.CONNECTION);
        }

        private void licenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            License licForm = new License();
            licForm.ShowDialog();
        }

        #endregion
    }
}
