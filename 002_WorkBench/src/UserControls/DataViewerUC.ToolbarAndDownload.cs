/*
 * Handles the data viewer's menu and toolbar actions, and drives a chain of background workers
 * that fetch logged samples from a connected device. The menu handlers run update checking,
 * registration and printing through modal dialogs. The toolbar handlers zoom, rescale or follow
 * the graph on the active tab. NewPoll reads the device's identity and settings, syncs them with
 * the database and starts the initial poll worker. Each worker's completion handler then stores
 * fetched rows, refreshes the grid and graphs, and either restarts timerPoll or starts the next
 * worker. Shared flags such as backTrackTransfer, synchronizedWithDevice and
 * DataLogHelper.cancelPoll coordinate these steps across handlers.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using WorkBench.ComClasses;
using ZedGraph;
using Define.ModbusMaster;

namespace WorkBench.UserControls
{
    public partial class DataViewerUC: UserControl
    {
        /// <summary>
        /// Runs modal dialogs in sequence: a version check, a confirmation, a registry lookup via
        /// Note, a download, and finally a hand-off to the update utility. A non-Yes result from
        /// the first check shows its errMessage and nothing else happens.
        /// </summary>
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdatesCheck chkUd = new UpdatesCheck();
            if (chkUd.ShowDialog() == DialogResult.Yes)
            {
                // When the two versions compare equal, nothing is downloaded and only a
                // confirmation is shown.
                if (chkUd.gLatestVersion == chkUd.gCurrentVersion)
                {
                    MyMessageBox.Show("You are currently running the latest version of XVI Data Viewer", MyMessageBox.Icons.TICK);
                }
                else
                {
                    if (DialogResult.Yes == (MyMessageBox.Show("New version " + chkUd.gLatestVersion + " is available. Would you like to download and install it?\n\nNote: All data and settings will be retained", MyMessageBox.Icons.EXCLAMATION, MyMessageBox.Buttons.YES_NO)))
                    {
                        // The temporary update folder is built under the common application data
                        // folder, separate from the folder the viewer runs from.
                        string localD = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                        localD += "\\Fabrikam Systems\\";

                        string tempPath = localD + "tempUpdateDir";
                        string wp = Application.ExecutablePath;
                        // The executable's folder is rebuilt by dropping the last path part, with
                        // no trailing backslash. For example, "C:\A\B\app.exe" splits into four
                        // parts; the loop appends "C:\" and "A\", then "B" is added, giving
                        // "C:\A\B".
                        string[] sArr = wp.Split('\\');
                        string workingPath = "";
                        for (int i = 0; i < sArr.Length - 2; i++)
                            workingPath += sArr[i] + "\\";
                        workingPath += sArr[sArr.Length - 2];

                        Debug.WriteLine("workingDir: " + workingPath);
                        Debug.WriteLine("tempDir" + tempPath);

                        // Deleting recursively first means the download always lands in a freshly
                        // created, empty folder.
                        if (Directory.Exists(tempPath))
                            Directory.Delete(tempPath, true);

                        DirectoryInfo tempDI = Directory.CreateDirectory(tempPath);

                        // The Note dialog must be shown before XVIfound and XVIguid are read,
                        // because those fields are what the rest of this branch depends on.
                        Note baseNote = new Note();
                        baseNote.ShowDialog();

                        if (baseNote.XVIfound)
                        {
                            Uri resUri = new Uri("https://updates.fabrikam.example/config-data/zen16/updates/XVIsetup_" + chkUd.gLatestVersion + ".msi");
                            Uri updateResUri = new Uri("https://updates.fabrikam.example/config-data/zen16/updates/updateUtil.exe");
                            // This second UpdatesCheck performs the download into tempPath. Its
                            // result encodes the outcome: Yes is success, Abort is a timeout,
                            // Cancel is a user cancel, Retry is a download error, and any other
                            // result is treated as a validation failure.
                            UpdatesCheck dwnUd = new UpdatesCheck(updateResUri, resUri, chkUd.gLatestVersion, workingPath, tempPath);
                            DialogResult res = dwnUd.ShowDialog();
                            if (res == DialogResult.Yes)
                            {
                                // The reference file holds the registry GUID, the centre of this
                                // control computed from its Location and size, the install time
                                // and the working path with a trailing backslash. For example,
                                // Location (100,50) and size 800x600 give "500,350".
                                string[] refFileLines = new string[5];
                                refFileLines[0] = baseNote.XVIguid;
                                refFileLines[1] = (this.Location.X + this.Width / 2).ToString() + "," + (this.Location.Y + this.Height / 2).ToString(); 
                                refFileLines[2] = GetInstallTimeFromAppConfig();
                                refFileLines[3] = workingPath + "\\";

                                File.WriteAllLines(tempPath + "\\updateRef", refFileLines);

                                int oldX = this.Location.X;
                                int oldY = this.Location.Y;

                                // The utility is launched only after updateRef has been written
                                // into the same folder, and the viewer then closes through
                                // ThisClose.
                                Process p = Process.Start(new ProcessStartInfo(tempPath + "\\XVI Update Utility.exe") { Arguments = "-d36", WindowStyle = ProcessWindowStyle.Normal });
                                ThisClose();
                            }
                            else
                            {
                                // Every non-Yes download result removes the temporary folder
                                // before the matching message is shown.
                                Directory.Delete(tempPath, true);
                                Debug.WriteLine("Deleted tempDir");
                                if (res == DialogResult.Abort)
                                    MyMessageBox.Show("Download timed out.\nPlease check your internet connection", MyMessageBox.Icons.CROSS);
                                else if (res == DialogResult.Cancel)
                                    Debug.WriteLine("User cancelled");
                                else if (res == DialogResult.Retry)
                                    MyMessageBox.Show("An error occurred during the download.\nPlease check your internet connection", MyMessageBox.Icons.CROSS);
                                else
                                    MyMessageBox.Show("Error downloading the new version\nFile did not validate", MyMessageBox.Icons.CROSS);
                            }
                        }
                        else
                        {
                            MyMessageBox.Show("Error finding software details in local registry", MyMessageBox.Icons.CROSS);
                        }
                    }
                }
            }
            else
            {
                MyMessageBox.Show(chkUd.errMessage, MyMessageBox.Icons.CROSS);
            }
        }

        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RegisterHelper();
        }

        /// <summary>
        /// The trial lasts 30 days from dtInstTime. The days left are rounded up, so 10.2 days
        /// remaining gives 11, and trialDays stays -1 once the trial has expired. The method
        /// returns true only when RegisterForm returns Yes.
        /// </summary>
        private bool RegisterHelper()
        {
            int trialDays = -1;
            bool isTimeExpired = false;

            TimeSpan elapsedTime = System.DateTime.Now - dtInstTime;
            TimeSpan trialDOTNET_XClientPeriod = new TimeSpan(30, 0, 0, 0);
            if (elapsedTime < trialDOTNET_XClientPeriod)
            {
                TimeSpan timeLeft = trialDOTNET_XClientPeriod - elapsedTime;
                double dblTrialDays = timeLeft.TotalDays;
                trialDays = (int)(Math.Ceiling(dblTrialDays));

                isTimeExpired = false;
            }
            else
            {
                isTimeExpired = true;
            }

            RegisterForm reg = new RegisterForm(isTimeExpired, trialDays);
            if (reg.ShowDialog() == DialogResult.Yes)
            {
                // On success the key from the form is kept in key and isRegistered is set, after
                // the Registering dialog has been shown with that key.
                Registering _registering = new Registering(reg.thisKey);
                _registering.ShowDialog();
                isRegistered = true;
                key = reg.thisKey;
                MyMessageBox.Show("This software has been successfully registered", MyMessageBox.Icons.TICK);

                return true;
            }
            else
            {
                // Declining registration after the trial has expired closes the viewer. During the
                // trial it only clears isRegistered.
                if (isTimeExpired)
                    ThisClose();
                else
                {
                    isRegistered = false;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns false without using its argument.
        /// </summary>
        private bool LaunchSettings(Settings.tabEntry pTabEntry)
        {
            bool retValu = false;

            return retValu;
        }

        /// <summary>
        /// Any open connection is closed first so that the connect routine starts fresh. Clearing
        /// synchronizedWithDevice makes the poll handlers treat the device as not yet synced.
        /// </summary>
        private void RestartConnection()
        {
            if (TcpRtuWrap.isConnected)
                TcpRtuWrap.CloseConnections();
            synchronizedWithDevice = false;
            btnTsConnect_PerformClick();
        }

        /// <summary>
        /// configPending is cleared before the modal read runs. The ReadWriteStatus dialog performs
        /// CONFIG_READ_WORKBENCH and reports its outcome through success and err.
        /// </summary>
        private void LaunchConfig()
        {
            Debug.WriteLine("LaunchConfig() entry");
            this.Cursor = Cursors.WaitCursor;

            configPending = false;

            ReadWriteStatus con = new ReadWriteStatus(ConTask.CONFIG_READ_WORKBENCH);
            con.ShowDialog();

            Debug.WriteLine("con.Success: " + con.success);
            if (con.success)
            {
                try
                {
                    this.Cursor = Cursors.Default;

                    int[] pArrReset = new int[2];
                    // Reads the counter and reset totals into a two-element array passed by ref.
                    // Exceptions here are only logged.
                    DBMethods.GetCounterAndTotResets(ref pArrReset); 
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("Error entering \"configure device\"\n" + ex.ToString());
                }
            }
            else
            {
                // An empty err string falls back to a generic read-error message.
                string errMsg = con.err == "" ? "Error reading from the device" : con.err;
                MyMessageBox.Show(errMsg, MyMessageBox.Icons.CROSS);
            }
            // The wait cursor is restored on the success, exception and failure paths alike.
            if (this.Cursor == Cursors.WaitCursor)
                this.Cursor = Cursors.Default;

            // Polling resumes only if the viewer is still marked as synchronized with the device.
            if (synchronizedWithDevice)
                timerPoll.Start();
        }

        #region DataViewer..............................................................
        private void btnTsConnect_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each call shrinks or grows both axis ranges by 10%, split evenly between the two ends.
        /// For example, an X range of 0..100 becomes 5..95 when zooming in and -5..105 when zooming
        /// out. The list tab has no graph, and the sub-graph tab needs zgcLastSelected to be set.
        /// </summary>
        private void ZoomGraph(bool isZoomIn)
        {
            if (tabControlForm1.SelectedIndex == tabIndexList) return;

            bool gotoExit = false;

            GraphPane zgPane = null;

            if (tabControlForm1.SelectedIndex == tabIndexMain)
                zgPane = zgcMain.GraphPane;
            else if (tabControlForm1.SelectedIndex == tabIndexSubs)
            {
                if (zgcLastSelected == null)
                {
                    gotoExit = true;
                }
                else
                {
                    zgPane = zgcLastSelected.GraphPane;
                }
            }
            else if (tabControlForm1.SelectedIndex == tabIndexDist)
                zgPane = zgcDist.GraphPane;


            if (gotoExit)
                return;

            double xMin = zgPane.XAxis.Scale.Min;
            double xMax = zgPane.XAxis.Scale.Max;
            double yMin = zgPane.YAxis.Scale.Min;
            double yMax = zgPane.YAxis.Scale.Max;

            double xRange = xMax - xMin;
            double yRange = yMax - yMin;

            double new_xRange = xRange * .1;
            double new_yRange = yRange * .1;

            if (isZoomIn)
            {
                zgPane.XAxis.Scale.Min = xMin + new_xRange / 2;
                zgPane.XAxis.Scale.Max = xMax - new_xRange / 2;
                zgPane.YAxis.Scale.Min = yMin + new_yRange / 2;
                zgPane.YAxis.Scale.Max = yMax - new_yRange / 2;
            }
            else
            {
                zgPane.XAxis.Scale.Min = xMin - new_xRange / 2;
                zgPane.XAxis.Scale.Max = xMax + new_xRange / 2;
                zgPane.YAxis.Scale.Min = yMin - new_yRange / 2;
                zgPane.YAxis.Scale.Max = yMax + new_yRange / 2;
            }
            RefreshAllGraphs();
        }

        /// <summary>
        /// Follow mode and its toolbar check are cleared first. The loop then runs on the UI thread
        /// until MouseUp or MouseLeave clears zoomInHeldDown. DoEvents lets those events be handled
        /// inside the loop; without it the flag could never clear. The 50 ms sleep limits zooming
        /// to about 20 steps per second, plus redraw time.
        /// </summary>
        private void btnTsZoomIn_MouseDown(object sender, EventArgs e)
        {
            followCP = btnTsClock.Checked = false;
            zoomInHeldDown = true;
            while (zoomInHeldDown)
            {
                ZoomGraph(true);
                Application.DoEvents();
                this.Refresh();
                Thread.Sleep(50);
            }
        }

        private void btnTsZoomIn_MouseUp(object sender, MouseEventArgs e)
        {
            zoomInHeldDown = false;
        }

        private void btnTsZoomIn_MouseLeave(object sender, EventArgs e)
        {
            zoomInHeldDown = false;
        }

        /// <summary>
        /// Same held-button loop as zoom-in. It is ended by btnTsZoomOut_MouseUp or
        /// btnTsZoomOut_MouseLeave clearing zoomOutHeldDown.
        /// </summary>
        private void btnTsZoomOut_MouseDown(object sender, MouseEventArgs e)
        {
            followCP = btnTsClock.Checked = false;
            zoomOutHeldDown = true;
            while (zoomOutHeldDown)
            {
                ZoomGraph(false);
                Application.DoEvents();
                this.Refresh();
                Thread.Sleep(50);
            }
        }

        private void btnTsZoomOut_MouseUp(object sender, MouseEventArgs e)
        {
            zoomOutHeldDown = false;
        }

        private void btnTsZoomOut_MouseLeave(object sender, EventArgs e)
        {
            zoomOutHeldDown = false;
        }

        /// <summary>
        /// Captures this control into printBmp before any dialog opens. printDocument1_PrintPage
        /// later draws that bitmap, so it must be set before Print is called.
        /// </summary>
        private void btnTsPrint_Click(object sender, EventArgs e)
        {
            int x = SystemInformation.WorkingArea.X;
            int y = SystemInformation.WorkingArea.Y;
            int wid = this.Width;
            int ht = this.Height;
            Rectangle cbounds = new Rectangle(x, y, wid, ht);

            printBmp = new Bitmap(wid, ht);
            this.DrawToBitmap(printBmp, cbounds);

            PrintDialog printDialog = new PrintDialog(printDocument1.PrinterSettings.PrinterName);
            printDialog.ShowDialog();
            // Cancel in the print dialog skips everything. The preview is shown only for
            // PRINT_PREVIEW, and printing goes ahead unless the preview itself returns Cancel.
            if (printDialog.thisSelection != PrintDialog.selection.CANCEL)
            {
                printDocument1.DefaultPageSettings.Landscape = printDialog.thisOrientation == PrintDialog.orientation.LANDSCAPE ? true : false;
                printDocument1.PrinterSettings.PrinterName = printDialog.thisPrinter;
                printDocument1.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);

                DialogResult drPrint = DialogResult.OK;

                if (printDialog.thisSelection == PrintDialog.selection.PRINT_PREVIEW)
                {
                    PrintPreviewDialog printPreview = new PrintPreviewDialog();
                    printPreview.Document = printDocument1;
                    drPrint = printPreview.ShowDialog();
                }

                if (drPrint != DialogResult.Cancel)
                {
                    // The printable area size is stored in printScaleX and printScaleY just before
                    // printing.
                    printScaleX = printDocument1.PrinterSettings.DefaultPageSettings.PrintableArea.Width;
                    printScaleY = printDocument1.PrinterSettings.DefaultPageSettings.PrintableArea.Height;
                    printDocument1.Print();
                }
                else
                    Debug.WriteLine("printPreview.ShowDialog: " + drPrint.ToString());

            }
            else
            {
                Debug.WriteLine("printDialog.DialogResult == Cancel");
            }
        }

        /// <summary>
        /// The captured bitmap is stretched into the margin bounds, reduced by 50 in width and 25
        /// in height. For example, margin bounds 800 by 1050 give a 750 by 1025 image area.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.DrawImage((Image)printBmp, new Rectangle(e.MarginBounds.X, e.MarginBounds.Y, e.MarginBounds.Width - 25 - 25, e.MarginBounds.Height - 25));
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ThisClose();
        }

        /// <summary>
        /// followCP and the button's check state are toggled together. The axis range is recomputed
        /// and the graphs redrawn only when follow mode is turned on.
        /// </summary>
        private void btnTsClock_Click(object sender, EventArgs e)
        {
            btnTsClock.Checked = followCP = !followCP;
            if (followCP)
            {
                FollowCPsetMinMax();
                RefreshAllGraphs();
            }
        }

        /// <summary>
        /// Downsamples to the display range, then resets both axes. The graphs are refreshed even
        /// when the active tab has no graph.
        /// </summary>
        private void btnTsScaleBoth_Click(object sender, EventArgs e)
        {
            ZedGraphControl zgc = GetCurrentZGC();

            if (zgc != null)
            {
                DownSampleCurrentGraph();
                SetAxisToDefault(zgc.GraphPane.XAxis);
                SetAxisToDefault(zgc.GraphPane.YAxis);
            }
            RefreshAllGraphs();
        }

        private void btnTsScaleX_MouseUp(object sender, MouseEventArgs e)
        {
            ZedGraphControl zgc = GetCurrentZGC();
            if (zgc != null)
            {
                DownSampleCurrentGraph();
                SetAxisToDefault(zgc.GraphPane.XAxis);
            }
            RefreshAllGraphs();
        }

        /// <summary>
        /// Unlike the X and both-axis rescale, this resets only the Y axis, does no downsampling,
        /// and refreshes only when a graph was found.
        /// </summary>
        private void btnTsScaleY_MouseUp(object sender, MouseEventArgs e)
        {
            ZedGraphControl zgc = GetCurrentZGC();

            if (zgc != null)
            {
                SetAxisToDefault(zgc.GraphPane.YAxis);
                RefreshAllGraphs();
            }
        }

        /// <summary>
        /// On the sub-graph tab, a single sub graph is picked even if none has been selected;
        /// otherwise the last selected one is used, which may be null. Any other tab, such as the
        /// list tab, gives null.
        /// </summary>
        private ZedGraphControl GetCurrentZGC()
        {
            ZedGraphControl ret = null;
            if (tabControlForm1.SelectedIndex == tabIndexMain)
                ret = zgcMain;
            else if (tabControlForm1.SelectedIndex == tabIndexSubs)
            {
                if (listSubZGCs.Count == 1)
                    ret = listSubZGCs[0];
                else if (zgcLastSelected != null)
                    ret = zgcLastSelected;
            }
            else if (tabControlForm1.SelectedIndex == tabIndexDist)
                ret = zgcDist;

            return ret;
        }

        private void timerMouseState_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On the sub-graph tab with exactly one graph, zgcLastSelected is set to it, so later zoom
        /// calls find a pane. The distribution tab is not downsampled here.
        /// </summary>
        private void DownSampleCurrentGraph()
        {
            if (tabControlForm1.SelectedIndex == tabIndexMain)
                DownSampleToDisplayRange(zgcMain, true, true);
            else if (tabControlForm1.SelectedIndex == tabIndexSubs)
            {
                if (listSubZGCs.Count == 1)
                    zgcLastSelected = listSubZGCs[0];
                if (zgcLastSelected != null)
                {
                    DownSampleToDisplayRange(zgcLastSelected, true, true);
                }
            }
        }
        #endregion ............

        #region luvDataViwerknownMethods =============================
        /// <summary>
        /// The button text doubles as state: it reads "Cancel" while a download runs. Cancelling
        /// only sets cancelPoll. The wait cursor stays until the backlog completion handler sees
        /// that flag and restores the cursor.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (btnDownload.Text == "Cancel")
            {
                this.Cursor = Cursors.WaitCursor;
                DataLogHelper.cancelPoll = true;
            }
            else
                PerformDownload();
        }

        /// <summary>
        /// Polling is paused and backTrackTransfer is set, so progress events drive the local
        /// progress bar. The 16 point lists are created only once. bw_BackLog runs when the device
        /// log has not wrapped, and bw_RP_Wrapped runs otherwise.
        /// </summary>
        private void PerformDownload()
        {
            btnDownload.Text = "Cancel";
            lblDownload.Visible = false;
            pbarDownload.Value = 0;
            pbarDownload.Visible = true;
            PausePoll();

            Statix.bulkPPLprocessingDone = false;
            backTrackTransfer = true;

            if (DataLogHelper.arrPPL_bulkDisp_1to16 == null)
            {
                DataLogHelper.arrPPL_bulkDisp_1to16 = new PointPairList[16];
                for (int i = 0; i < 16; i++)
                    DataLogHelper.arrPPL_bulkDisp_1to16[i] = new PointPairList();
            }

            DataLogHelper.GenInit();
            DataLogHelper.InitPoll();

            if (!DataLogHelper.hasWrapped)
                DataLogHelper.bw_BackLog.RunWorkerAsync();
            else
                DataLogHelper.bw_RP_Wrapped.RunWorkerAsync();
        }

        private void NewPoll()
        {

            // The serial number is read first because every database call below is keyed by it.
            Config_ReadWrites.ReadSerialNumberFromDevice(ref Statix.devSerial);

            Debug.WriteLine("devSerial: " + Statix.devSerial);

            Config_ReadWrites.ReadDeviceName(ref Statix.devName);

            int logIntv = 0;
            Config_ReadWrites.ReadLoggingInterval(ref logIntv);

            // The raw interval is divided by 10 using integer division, so 25 gives 2.
            Statix.logIntvInSec = logIntv / 10;
            Config_ReadWrites.ReadAllIMnamesFromDev(ref channelNames);

            Config_ReadWrites.ReadAllChUnitsFromDev(ref channelUnits);

            // A known serial number has its name, channel names and units updated; an unknown one
            // is inserted with all of them.
            if (DBMethods.checkIfDeviceExists(Statix.devSerial))
            {
                DBMethods.UpdateName(Statix.devName, Statix.devSerial);
                DBMethods.UpdateChannelNamesInDB(Statix.devSerial, channelNames);
                DBMethods.UpdateChannelUnitsInDB(Statix.devSerial, channelUnits);
            }
            else
            {
                DBMethods.InsertNewDeviceToDB(Statix.devSerial, Statix.devName, channelNames, channelUnits);
            }

            SetDataSource("Connected to " + Statix.devName + "...");
            // The transfer and pending flags are cleared before the device is marked synchronized
            // and the helper is reinitialised.
            backFromSettAndSyncd = backTrackTransfer = staticGraphDataDisplaying = connectPending = false;

            synchronizedWithDevice = true;
            DataLogHelper.GenInit();
            DataLogHelper.InitPoll();

            InitButtonsAndGraphsFromActive(false);

            btnTsPrint.Enabled = btnTsZoomIn.Enabled = btnTsZoomOut.Enabled
                = btnTsScaleX.Enabled = btnTsScaleY.Enabled = btnTsScaleBoth.Enabled = btnTsClock.Enabled = true;

            if (GraphSettClass.autoScroll)
                btnTsClock.Checked = followCP = true;

            // A wrapped log offers samplesMax samples. An unwrapped log offers readCount samples,
            // but only once readCount reaches initRead plus initDisplayCount. When autoDownload is
            // on, the offer is not shown here. For example, "#,#" formats 12345 as "12,345".
            if (DataLogHelper.hasWrapped)
            {
                DataLogHelper.thisRetroMethod = RetroMethod.WRAPPED;
                lblDownload.Text = DataLogHelper.samplesMax.ToString("#,#") + " new samples available for download";
                // The label is placed 5 pixels left of the download button and 5 pixels lower than
                // it.
                lblDownload.Location = new Point(btnDownload.Location.X - lblDownload.Width - 5, btnDownload.Location.Y + 5);
                if (!GraphSettClass.autoDownload)
                    lblDownload.Visible = btnDownload.Visible = true;
            }
            else
            {
                DataLogHelper.thisRetroMethod = RetroMethod.TIME;
                if (DataLogHelper.readCount < (DataLogHelper.initRead + DataLogHelper.initDisplayCount))
                {
                    lblDownload.Visible = btnDownload.Visible = false;
                }
                else
                    if (!GraphSettClass.autoDownload)
                    {
                        lblDownload.Text = DataLogHelper.readCount.ToString("#,#") + " new samples available for download";
                        lblDownload.Location = new Point(btnDownload.Location.X - lblDownload.Width - 5, btnDownload.Location.Y + 5);
                        lblDownload.Visible = btnDownload.Visible = true;
                    }
            }

            // backTrackTransfer is cleared again just before the initial poll starts, so that
            // poll's progress is routed to ProgressChangedGeneric.
            backTrackTransfer = false;
            DataLogHelper.bwInitPoll.RunWorkerAsync();
        }

        /// <summary>
        /// The time-remaining text is rebuilt at most once per second. For example, 2 min and 5 sec
        /// give "Time remaining:   2 min   5 sec", while zero for both leaves only the prefix.
        /// Progress goes to the local bar during a backlog transfer and is raised as
        /// ProgressChangedGeneric otherwise.
        /// </summary>
        void DataLogHelper_Event_ProgressChanged_Generic(object sender, EventArgs e)
        {
            progressPerc = DataLogHelper.progPerc;
            if ((DateTime.Now - DataLogHelper.lastTimeUpdate).TotalSeconds > 1)
            {
                DataLogHelper.lastTimeUpdate = DateTime.Now;
                timeRemain = "Time remaining:   ";
                if (DataLogHelper.remainMins > 0)
                    timeRemain = timeRemain + DataLogHelper.remainMins.ToString() + " min   ";
                if (DataLogHelper.remainSec > 0 || DataLogHelper.remainMins > 0)
                    timeRemain = timeRemain + DataLogHelper.remainSec.ToString() + " sec";

            }

            if (backTrackTransfer)
            {
                if (!pbarDownload.Visible) pbarDownload.Visible = true;
                if (!lblDownload.Visible) lblDownload.Visible = true;
                pbarDownload.Value = progressPerc;
                lblDownload.Text = timeRemain;
                lblDownload.Location = new Point(pbarDownload.Location.X - lblDownload.Width - 5, pbarDownload.Location.Y + 5);
            }
            else
                if (ProgressChangedGeneric != null)
                    ProgressChangedGeneric(this, EventArgs.Empty);
        }

        /// <summary>
        /// After the initial poll, channel names and units are reloaded from the database. The
        /// initial rows are appended to the display source, and page 1 is loaded using the page
        /// size chosen in the combo box. The graphs are then drawn and the poll timer restarted.
        /// </summary>
        void DataLogHelper_Event_BW_InitPoll_RunWorkerCompleted(object sender, EventArgs e)
        {
            // reading channnelNames & Units from DB
            channelNames = DBMethods.GetChannelNamesFromDB(Statix.devSerial);
            channelUnits = DBMethods.GetChannelUnitsFromDB(Statix.devSerial);

            int rc1 = DBMethods.GetNumRowsInTable(Statix.stTempTableName);

            int R = DataLogHelper.tblInitDisplay.Rows.Count;
            DBMethods.InsertDTintoDisplaySourceTbl(DataLogHelper.tblInitDisplay);

            int rc2 = DBMethods.GetNumRowsInTable(Statix.stTempTableName);

            int pTmpDispRowCount = System.Convert.ToInt32(cmbSamplesPerPage.SelectedItem.ToString());
            LoadDGVpageFromDB(1, pTmpDispRowCount);

            PerformGraphing();

            // dataViewerHasLoaded is set only when a subscriber exists. If none is attached yet,
            // the event can still be raised on a later completion.
            if (thisDVtype == DVtype.ONLINE && !dataViewerHasLoaded)
            {
                if (DataViewerHasLoaded != null)
                {
                    dataViewerHasLoaded = true;
                    DataViewerHasLoaded(this, EventArgs.Empty);
                }
            }
            timerPoll.Start();
        }

        /// <summary>
        /// The cancel path clears cancelPoll so the next download is not stopped at once, then
        /// restores the button, the label and the cursor.
        /// </summary>
        void DataLogHelper_Event_BW_BackLog_RunWorkerCompleted(object sender, EventArgs e)
        {
            if (DataLogHelper.cancelPoll)
            {
                DataLogHelper.cancelPoll = false;
                btnDownload.Text = "Download";
                pbarDownload.Visible = false;
                lblDownload.Text = DataLogHelper.readCount.ToString("#,#") + " new samples available for download";
                lblDownload.Location = new Point(btnDownload.Location.X - lblDownload.Width - 5, btnDownload.Location.Y + 5);
                lblDownload.Visible = btnDownload.Visible = true;

                this.Cursor = Cursors.Default;
            }
            else
            {
                Debug.WriteLine("inside DataLogHelper_Event_BW_BackLog_RunWorkerCompleted()");
                pbarDownload.Visible = false;
                lblDownload.Visible = false;

                // Marking hasCaughtUp lets the poll completion handlers start storing new rows in
                // the database.
                DataLogHelper.hasCaughtUp = true;

                int rc1 = DBMethods.GetNumRowsInTable(Statix.stTempTableName);

                // The temporary display table is emptied and its counter reset before it is
                // refilled below.
                DBMethods.ClearTable(Statix.stTempTableName);
                DBMethods.ResetAutoIncrement(Statix.stTempTableName);

                int rc2 = DBMethods.GetNumRowsInTable(Statix.stTempTableName);

                if (Statix.stJulFromDB != "")
                {
                    string curTableName = "tbData_" + Statix.devSerial;
                    // The loops append V1 to V15 with commas before V16 is added, giving the
                    // column list TimeStamp, Trigger and V1 to V16. The query copies the device's
                    // stored rows at or after stJulFromDB, in time order. The copy is skipped when
                    // stJulFromDB is empty.
                    string sqlQry = "INSERT INTO " + Statix.stTempTableName + " (TimeStamp,Trigger,";
                    for (int i = 1; i < 16; sqlQry += "V" + i + ",", i++) ;
                    sqlQry += "V16) SELECT TimeStamp,Trigger,";
                    for (int i = 1; i < 16; sqlQry += "V" + i + ",", i++) ;
                    sqlQry += "V16 FROM " + curTableName + " WHERE TimeStamp >= " + Statix.stJulFromDB + " ORDER BY TimeStamp ASC";
                    bool didOpWork = DBMethods.GenericNonQuery(sqlQry);
                    if (!didOpWork)
                    {
                        MyMessageBox.Show("Error communicating with database", MyMessageBox.Icons.CROSS);
                    }
                }


                int rc3 = DBMethods.GetNumRowsInTable(Statix.stTempTableName);
                // Rows read during the backlog are appended to the display source and saved to the
                // device's data. The read pointer is stored with the last timestamp read.
                if (DataLogHelper.tbl_RP.Rows.Count > 0)
                {
                    DBMethods.InsertDTintoDisplaySourceTbl(DataLogHelper.tbl_RP);

                    DBMethods.monitorInsertDataToDatabase(Statix.devSerial, DataLogHelper.tbl_RP);
                    DBMethods.WriteRPtoDatabaseWithXDate(Statix.devSerial, DataLogHelper.currentRP, DataLogHelper.lastReadTimeStamp);
                }
                int rc4 = DBMethods.GetNumRowsInTable(Statix.stTempTableName);

                synchronizedWithDevice = true;
                backTrackTransfer = false;

                int pTmpDispRowCount = System.Convert.ToInt32(cmbSamplesPerPage.SelectedItem.ToString());

                LoadDGVpageFromDB(1, pTmpDispRowCount);
                PerformGraphing();
            }

            // The poll timer restarts on both the cancel and completion paths.
            timerPoll.Start();
        }

        void DataLogHelper_Event_BW_RP_Poll_RunWorkerCompleted(object sender, EventArgs e)
        {
            Debug.WriteLine("bw_RP_Poll_RunWorkerCompleted() Invoked");

            // While a graph-processing cancel is pending, the handler returns before and after its
            // work without restarting timerPoll.
            if (Statix.graphProcCancelPending)
            {
                Debug.WriteLine("Just caught graphProcCancelPending... 21");
                return;
            }

            if (RP_reportProgress)
            {
                if (DataLogHelper.tbl_RP.Rows.Count > 0)
                {
                    ushort[] ptrVals = null;
                    bool gotPtrs = DataLogHelper.GetPointersFromDevice(ref ptrVals);
                    // The third pointer from the device is used when the read succeeds; otherwise
                    // the helper's currentRP is used.
                    int rpVal = gotPtrs ? ptrVals[2] : DataLogHelper.currentRP;
                    // it has caught up. Now safe to write values to database, because rap-polling only writes
                    if (DataLogHelper.hasCaughtUp)
                    {
                        // add to database
                        DBMethods.InsertDTintoDisplaySourceTbl(DataLogHelper.tbl_RP);

                        int rc3 = DBMethods.GetNumRowsInTable(Statix.stTempTableName);
                        Debug.WriteLine("displaySource.RowCount: " + rc3);

                        DBMethods.monitorInsertDataToDatabase(Statix.devSerial, DataLogHelper.tbl_RP);
                        DBMethods.WriteRPtoDatabaseWithXDate(Statix.devSerial, rpVal, DataLogHelper.lastReadTimeStamp);
                        Debug.WriteLine("Writing RP into DB = " + rpVal.ToString());

                        AppendGraphListsWithNewData();
                    }
                    else
                    {
                        Debug.WriteLine("!hasCaughtUp so not writing RP into DB");
                    }
                }
                // Clearing RP_reportProgress sends the next completion into the regular branch
                // below.
                RP_reportProgress = false;
                synchronizedWithDevice = true;
            }
            else
            {
                // Losing sync outside a return from settings is treated as a disconnect: the poll
                // controls are disabled and the user is told.
                if (!synchronizedWithDevice && !backFromSettAndSyncd)
                {
                    DisablePollControls();
                    Disconnect();
                    MyMessageBox.Show("You have been disconnected!", MyMessageBox.Icons.EXCLAMATION);
                }
                else
                {
                    if (DataLogHelper.tbl_RP.Rows.Count > 0)
                    {
                        ushort[] ptrVals = null;
                        bool gotPtrs = DataLogHelper.GetPointersFromDevice(ref ptrVals);
                        int rpVal = gotPtrs ? ptrVals[2] : DataLogHelper.currentRP;
                        // it has caught up. Now safe to write values to database, because rap-polling only writes
                        if (DataLogHelper.hasCaughtUp)
                        {
                            // add to database
                            DBMethods.InsertDTintoDisplaySourceTbl(DataLogHelper.tbl_RP);

                            int rc3 = DBMethods.GetNumRowsInTable(Statix.stTempTableName);
                            Debug.WriteLine("displaySource.RowCount: " + rc3);

                            DBMethods.monitorInsertDataToDatabase(Statix.devSerial, DataLogHelper.tbl_RP);
                            // This branch stores WP_atLastPoll as the pointer, not rpVal; rpVal is
                            // only logged.
                            DBMethods.WriteRPtoDatabaseWithXDate(Statix.devSerial, DataLogHelper.WP_atLastPoll, DataLogHelper.lastReadTimeStamp);
                            Debug.WriteLine("Writing WP_atLastPoll (" + DataLogHelper.WP_atLastPoll.ToString() + " ) into DB & RP = " + rpVal.ToString());

                            AppendGraphListsWithNewData();
                        }
                        else
                        {
                            Debug.WriteLine("!hasCaught up so not writing RP to DB");
                        }
                    }
                }
            }

            if (Statix.graphProcCancelPending)
            {
                Debug.WriteLine("Just caught graphProcCancelPending... 22");
                return;
            }

            timerPoll.Start();
        }

        void DataLogHelper_Event_BW_RRP_DB_RunWorkerCompleted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Starts bw_RRP_DBSilent once remaining_RRP_readCount is zero. Otherwise it starts
        /// bw_RP_PollNoDB, whose completion starts this worker again, so the two alternate until
        /// the count reaches zero.
        /// </summary>
        void DataLogHelper_Event_BW_RRP_PollSilent_RunWorkerCompleted(object sender, EventArgs e)
        {
            Debug.WriteLine("bw_RRP_PollSilent_RunWorkerCompleted() Invoked");

            if (DataLogHelper.remaining_RRP_readCount == 0)
            {
                DataLogHelper.bw_RRP_DBSilent.RunWorkerAsync();
            }
            else
                DataLogHelper.bw_RP_PollNoDB.RunWorkerAsync();
        }

        void DataLogHelper_Event_BW_RP_PollNoDB_RunWorkerCompleted(object sender, EventArgs e)
        {
            Debug.WriteLine("bw_RP_PollNoDB_RunWorkerCompleted() Invoked");

            // When new data arrived, bulk or post-bulk monitoring is chosen by
            // bulkPPLprocessingDone before the graphs update.
            if (DataLogHelper.newDataAdded)
            {
                if (!Statix.bulkPPLprocessingDone)
                    MonitorBulkProcessing();
                else
                    MonitorPostBulkProcessing();

                UpdateGraphing(false);
            }

            DataLogHelper.bw_RRP_PollSilent.RunWorkerAsync();
        }

        /// <summary>
        /// Feeds into the same PollNoDB and PollSilent loop by starting bw_RP_PollNoDB.
        /// </summary>
        void DataLogHelper_Event_BW_RRP_withDClessthanRRP_RC_RunWorkerCompleted(object sender, EventArgs e)
        {
            Debug.WriteLine("bw_RRP_withDClessthanRRP_RunWorkerCompleted() Invoked");

            DataLogHelper.bw_RP_PollNoDB.RunWorkerAsync();
        }
        #endregion

        #region get the background processig done
        /// <summary>
        /// Ends the silent chain by clearing backTrackTransfer. bwGraphProcessing is started only
        /// if CancelGraphingBWandWaitForExit returns true.
        /// </summary>
        void DataLogHelper_Event_BW_RRP_DBSilent_RunWorkerCompleted(object sender, EventArgs e)
        {
            Debug.WriteLine("bw_RRP_DBSilent_RunWorkerCompleted() Invoked");
            backTrackTransfer = false;

            if (CancelGraphingBWandWaitForExit())
                bwGraphProcessing.RunWorkerAsync();
        }
        #endregion
    }
}
