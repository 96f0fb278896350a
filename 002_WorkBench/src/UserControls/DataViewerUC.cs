/*
 * A WinForms control that shows 16 channels of data in ZedGraph charts: a main graph, a set of
 * sub-graphs and a distribution chart. The constructor gives every channel slot empty point lists,
 * moves the working directory to the program's folder, and loads graph labels and channel
 * preferences from the database. It then configures mouse panning and zooming on the main graph,
 * wires the graph-processing worker and calls InitApp. InitApp clears the load flags, allocates
 * the per-channel arrays, then calls InitGraphs, AssignButtonReferences and
 * ReadSettingsFromDatabase in that order. In ONLINE mode the control links its handlers to the
 * static DataLogHelper events, wires the static DataLogHelper workers once per process and calls
 * NewPoll. Any other mode hides the download controls, loads the first page of samples from the
 * database and graphs it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;        
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Media;
using System.Threading;
using ZedGraph;
using WorkBench.ComClasses;

namespace WorkBench.UserControls
{
    public partial class DataViewerUC : UserControl
    {
        /// <summary>
        /// Set back to false when the constructor catches an exception.
        /// </summary>
        bool tabdOut = false;
        bool synchronizedWithDevice = false;
        /// <summary>
        /// One flag per channel, index 0 to 15; InitApp replaces this array with a fresh all-false
        /// one.
        /// </summary>
        bool[] arrBoolActiveIM = new bool[16];

        // appfield: top/tab panel fill, bottom/psnl fill, header fill, graph fill
        Fill fillSelectedSub = new Fill(Color.LightSteelBlue, Color.WhiteSmoke, Color.LightSteelBlue);
        /// <summary>
        /// A Fill built from one color paints a solid background; these four cover the unselected
        /// sub-graph, the sub chart area, and the main graph's border and chart area.
        /// </summary>
        Fill fillNotSelectedSub = new Fill(Color.FromArgb(245, 245, 245));
        Fill fillSubChart = new Fill(Color.FromArgb(255, 255, 255));
        Fill fillMainBorder = new Fill(Color.FromArgb(245, 245, 245));
        Fill fillMainChart = new Fill(Color.FromArgb(255, 255, 255));

        // Bar Graph Sub-Panel Colors
        Fill fillBarBorder = new Fill(Color.FromArgb(245, 245, 245));
        Fill fillBarChart = new Fill(Color.FromArgb(255, 255, 255));

        /// <summary>
        /// Built from three colors, with the first and the last the same, for the distribution
        /// bars.
        /// </summary>
        Fill fillDistBar = new Fill(Color.FromArgb(51, 133, 214), Color.FromArgb(141, 213, 255), Color.FromArgb(51, 133, 214));

        // colors for buttons
        Color colorBtnNotSelected = Color.Gray;
        /// <summary>
        /// The button colors cover selected, not selected and not active states, plus text colors
        /// for active and not active.
        /// </summary>
        Color colorBtnSelected = Color.LightGreen;
        Color colorBtnNotActive = Color.White;
        Color colorBtnTextActive = Color.Black;
        Color colorBtnTextNotActive = Color.Gainsboro;
        bool followCP = false;
        bool exportPending = false;
        bool subsReloadedAndWaitingForRefresh = false;
        bool connectPending = false;
      
        bool RP_reportProgress = false;
        bool showCoord = true;
      
        #region "Arrays - Colors, Booleans, and double"

        /****************************************  ARRAYS  ************************************************/
        bool[] arrBoolPrefMainChannels = new bool[16];
        bool[] arrBoolPrefSubChannels = new bool[16];

        #endregion

        bool scaleSubsBothAxesAfterGraph = false;
        bool scaleMainYafterGraph = false;

        bool reprocessDist = false;
        bool reprocessMinMax = false;

        #region "Flags"

        /****************************************  FLAGS  *************************************************/
        bool mainGraphHasLoaded = false;
        bool graphed = false;
        
        #endregion

        #region "Arrays - Colors, Booleans, and double"

        /************************************* MAIN GRAPH COLORS *****************************************/

        Color[] arrMainGraphColor = new Color[] 
            {   Color.FromArgb(255, 0, 0),
                Color.FromArgb(255, 150, 0),
                Color.FromArgb(253, 226, 0),
                Color.FromArgb(174, 239, 0),
                Color.FromArgb(0, 199, 89),

                Color.FromArgb(20, 104, 0),
                Color.FromArgb(0, 154, 156),
                Color.FromArgb(0, 210, 255),
                Color.FromArgb(0, 84, 239),
                Color.FromArgb(30, 0, 181),

                Color.FromArgb(99, 0, 222),
                Color.FromArgb(186, 0, 214),
                Color.FromArgb(241, 0, 150),
                Color.FromArgb(142, 84, 0),
                Color.FromArgb(113, 113, 113),

                Color.FromArgb(41, 41, 41)
            };


        /************************************* SUB GRAPH COLORS *****************************************/

        Color subgraphLineColor = Color.FromArgb(0, 102, 204);
        int activeIMcounter = 0;

        /************************************** ARRAYS ***************************************************/

   

        #endregion //end Arrays

        #region "Verification Arguments Lists"

        object[] g_bwExportArguments = null;
        int g_ExportCount = -1;
        /// <summary>
        /// Two sets of 16 point lists, one list per channel. The constructor fills every slot with
        /// an empty PointPairList, so no slot is null once it has run.
        /// </summary>
        PointPairList[] arrPPL_16Ch = new PointPairList[16];
        PointPairList[] arrPPL_16Ch_Indv = new PointPairList[16];

        #endregion //end Verification Arguments Lists

        #region "Pri and Pub variables"

        /// <summary>
        /// The constructor replaces this array with the result of DBMethods.GetGraphLabelsFromDB,
        /// so its length afterwards is whatever that call returns.
        /// </summary>
        private string[] graphLabels = new string[54];

        private int subCols = 0;
        private int subRows = 0;

        List<ZedGraphControl> listSubZGCs = new List<ZedGraphControl>();
        ZedGraphControl zgcDist = new ZedGraphControl();

        ZedGraphControl zgcLastSelected = null;

        /// <summary>
        /// Wired in the constructor with DoWork and RunWorkerCompleted and with cancellation
        /// enabled. Progress reporting is not enabled, so calling ReportProgress on it would throw
        /// InvalidOperationException.
        /// </summary>
        BackgroundWorker bwGraphProcessing = new BackgroundWorker();

        /// <summary>
        /// Each range is a two-slot array.
        /// </summary>
        double[] mainMinMax_Time = new double[2];
        /// <summary>
        /// Only the outer array exists at declaration, so every slot is null until InitApp gives
        /// each channel its own two-slot array.
        /// </summary>
        double[][] subsMinMax_Time = new double[16][];
        double[] mainMinMax_Value = new double[2];
        /// <summary>
        /// A rectangular 16 x 2 array, so unlike the time ranges above every slot exists from the
        /// start.
        /// </summary>
        double[,] subsMinMax_Value = new double[16, 2];

        double[] dist_MinMax_X = new double[2];
        double[] dist_MinMax_Y = new double[2];

        /// <summary>
        /// Index 0 holds "Channel 1", so a 1-based channel number n maps to index n - 1.
        /// </summary>
        private string[] channelNames = new string[16] {"Channel 1",  "Channel 2",  "Channel 3", 
        "Channel 4",  "Channel 5",  "Channel 6", "Channel 7",  "Channel 8",  "Channel 9",
        "Channel 10",  "Channel 11",  "Channel 12", "Channel 13",  "Channel 14",  "Channel 15",  "Channel 16"};

        // Unit of Measure for each channel
        private string[] channelUnits = new string[16] {"Value",  "Value",  "Value",
        "Value",  "Value",  "Value", "Value",  "Value",  "Value",
        "Value",  "Value",  "Value", "Value",  "Value",  "Value",  "Value"};

        /// <summary>
        /// Filled by AssignButtonReferences, which puts the designer panels for channels 1 to 16 at
        /// indexes 0 to 15.
        /// </summary>
        Panel[] arrPnlMainChanRef = new Panel[16];
        Panel[] arrPnlSubChanRef = new Panel[16];
        Panel[] arrPnlDistChanRef = new Panel[16];
        public PointPairList g_distTallyPPL = new PointPairList();
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the viewer for the given DVtype. The whole body sits in a try block: any
        /// exception is written to debug output and swallowed. A failure partway through therefore
        /// leaves the control partly set up instead of throwing to the caller.
        /// </summary>
        public DataViewerUC(DVtype pDVtype)
        {
            try
            {
                System.Diagnostics.Debug.WriteLine("Form1() entry");
                // This must run first, because every designer control used below, such as
                // cmbSamplesPerPage, toolStrip1 and zgcMain, is created here.
                InitializeComponent();
                
                // Initializes the PPL arrays
                for (int i = 0; i < 16; i++)
                {
                    arrPPL_16Ch[i] = new PointPairList();
                    arrPPL_16Ch_Indv[i] = new PointPairList();
                }
                // Selects the third item of the samples-per-page list; the offline branch reads
                // this item to size the first page it loads.
                cmbSamplesPerPage.SelectedIndex = 2;

                thisDVtype = pDVtype;

                // Both flags on Statix are static, so they are cleared here and a new viewer does
                // not inherit a cancel request or a finished state left by an earlier one.
                Statix.graphProcCancelPending = false;
                Statix.bulkPPLprocessingDone = false;

                pnlGraphHeader.BackColor = pnlSubsFooter.BackColor = tabPageMainGraph.BackColor = toolStrip1.BackColor = Color.FromArgb(230, 230, 230);

                string exePath = Application.ExecutablePath;
                System.Diagnostics.Debug.WriteLine("Appliation.ExecutablePath: " + exePath);
                // Rebuilds the folder of the executable by joining every path part but the last,
                // each followed by a separator. For example, C:\App\WorkBench.exe splits into C:,
                // App and WorkBench.exe and gives C:\App\.
                string[] arrPathStr = exePath.Split(Path.DirectorySeparatorChar);
                string directPath = "";
                for (int i = 0; i < arrPathStr.Length - 1; i++)
                    directPath += arrPathStr[i] + Path.DirectorySeparatorChar;
                System.Diagnostics.Debug.WriteLine("directPath: " + directPath);
                // Sets the process-wide current directory, so relative paths opened afterwards
                // anywhere in the program resolve against the program's folder.
                Directory.SetCurrentDirectory(directPath);

                toolStrip1.Renderer = new MyRenderer();

                
                // These database reads run after the working directory has changed.
                graphLabels = DBMethods.GetGraphLabelsFromDB();
                DBMethods.GetPrefUIFromDB(ref arrBoolPrefMainChannels, ref arrBoolPrefSubChannels);

                // Both pan and zoom use the left button. A plain left drag pans and a Ctrl+left
                // drag draws a zoom box, so the modifier key tells them apart.
                zgcMain.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(MyContextMenuBuilder);
                zgcMain.PanButtons = MouseButtons.Left;
                zgcMain.PanModifierKeys = Keys.None;
                zgcMain.ZoomButtons = MouseButtons.Left;
                zgcMain.ZoomModifierKeys = Keys.Control;

                #region "BW Graph Processing"

                // Every viewer creates its own worker, so unlike the static DataLogHelper workers
                // below these handlers are wired on each construction.
                bwGraphProcessing.DoWork += new DoWorkEventHandler(bwGraphProcessing_DoWork);
                bwGraphProcessing.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwGraphProcessing_RunWorkerCompleted);
                bwGraphProcessing.WorkerSupportsCancellation = true;

                #endregion

                // Runs before the mode branch, so the graphs, panel references and settings are in
                // place before NewPoll or PerformGraphing is reached.
                InitApp();

                if (thisDVtype == DVtype.ONLINE)
                {
                    // The DataLogHelper events are static: each online viewer links its handlers to
                    // them and lets go of them when it is disposed, so the next viewer gets them.
                    LinkDataLogHelperEvents(true);
                    Disposed += (s, e) => LinkDataLogHelperEvents(false);
                    // The DataLogHelper workers are static and outlive this control, so they are
                    // wired only once per process.
                    if (DataLogHelper.eventHandlersLinked == false)
                    {
                        // The flag is static and is set before the handlers are attached, so a
                        // later online viewer skips this block and no worker ends up with a
                        // handler attached twice.
                        DataLogHelper.eventHandlersLinked = true;
                        // Each worker gets a DoWork handler, a RunWorkerCompleted handler and
                        // cancellation support. All but two of them also report progress, most
                        // through the shared ProgressChangedGeneric handler.
                        DataLogHelper.bwInitPoll.DoWork += new DoWorkEventHandler(DataLogHelper.bwInitPoll_DoWork);
                        DataLogHelper.bwInitPoll.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DataLogHelper.bwInitPoll_RunWorkerCompleted);
                        DataLogHelper.bwInitPoll.WorkerReportsProgress = true;
                        DataLogHelper.bwInitPoll.ProgressChanged += new ProgressChangedEventHandler(DataLogHelper.ProgressChangedGeneric);
                        DataLogHelper.bwInitPoll.WorkerSupportsCancellation = true;

                        DataLogHelper.bw_BackLog.DoWork += new DoWorkEventHandler(DataLogHelper.bw_BackLog_DoWork);
                        DataLogHelper.bw_BackLog.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DataLogHelper.bw_BackLog_RunWorkerCompleted);
                        DataLogHelper.bw_BackLog.WorkerReportsProgress = true;
                        DataLogHelper.bw_BackLog.ProgressChanged += new ProgressChangedEventHandler(DataLogHelper.ProgressChangedGeneric);
                        DataLogHelper.bw_BackLog.WorkerSupportsCancellation = true;

                        DataLogHelper.bw_RRP_Poll.DoWork += new DoWorkEventHandler(DataLogHelper.bw_RRP_Poll_DoWork);
                        DataLogHelper.bw_RRP_Poll.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DataLogHelper.bw_RRP_Poll_RunWorkerCompleted);
                        DataLogHelper.bw_RRP_Poll.WorkerReportsProgress = true;
                        DataLogHelper.bw_RRP_Poll.ProgressChanged += new ProgressChangedEventHandler(DataLogHelper.ProgressChangedGeneric);
                        DataLogHelper.bw_RRP_Poll.WorkerSupportsCancellation = true;

                        DataLogHelper.bw_RRP_DB.DoWork += new DoWorkEventHandler(DataLogHelper.bw_RRP_DB_DoWork);
                        DataLogHelper.bw_RRP_DB.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DataLogHelper.bw_RRP_DB_RunWorkerCompleted);
                        DataLogHelper.bw_RRP_DB.WorkerReportsProgress = true;
                        // This worker and bw_RP_Poll use their own progress handlers instead of
                        // the shared generic one.
                        DataLogHelper.bw_RRP_DB.ProgressChanged += new ProgressChangedEventHandler(DataLogHelper.bw_RRP_DB_ProgressChanged);
                        DataLogHelper.bw_RRP_DB.WorkerSupportsCancellation = true;

                        DataLogHelper.bw_RP_Poll.DoWork += new DoWorkEventHandler(DataLogHelper.bw_RP_Poll_DoWork);
                        DataLogHelper.bw_RP_Poll.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DataLogHelper.bw_RP_Poll_RunWorkerCompleted);
                        DataLogHelper.bw_RP_Poll.WorkerReportsProgress = true;
                        DataLogHelper.bw_RP_Poll.ProgressChanged += new ProgressChangedEventHandler(DataLogHelper.bw_RP_Poll_ProgressChanged);
                        DataLogHelper.bw_RP_Poll.WorkerSupportsCancellation = true;

                        DataLogHelper.bw_RRP_PollSilent.DoWork += new DoWorkEventHandler(DataLogHelper.bw_RRP_PollSilent_DoWork);
                        DataLogHelper.bw_RRP_PollSilent.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DataLogHelper.bw_RRP_PollSilent_RunWorkerCompleted);
                        DataLogHelper.bw_RRP_PollSilent.WorkerSupportsCancellation = true;
                        DataLogHelper.bw_RRP_PollSilent.WorkerReportsProgress = true;
                        DataLogHelper.bw_RRP_PollSilent.ProgressChanged += new ProgressChangedEventHandler(DataLogHelper.ProgressChangedGeneric);

                        // Progress reporting is not enabled on this worker or on bw_RP_PollNoDB,
                        // so ReportProgress on either one would throw InvalidOperationException.
                        DataLogHelper.bw_RRP_DBSilent.DoWork += new DoWorkEventHandler(DataLogHelper.bw_RRP_DBSilent_DoWork);
                        DataLogHelper.bw_RRP_DBSilent.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DataLogHelper.bw_RRP_DBSilent_RunWorkerCompleted);
                        DataLogHelper.bw_RRP_DBSilent.WorkerSupportsCancellation = true;

                        DataLogHelper.bw_RP_PollNoDB.DoWork += new DoWorkEventHandler(DataLogHelper.bw_RP_PollNoDB_DoWork);
                        DataLogHelper.bw_RP_PollNoDB.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DataLogHelper.bw_RP_PollNoDB_RunWorkerCompleted);
                        DataLogHelper.bw_RP_PollNoDB.WorkerSupportsCancellation = true;

                        DataLogHelper.bw_RRP_withDClessthanRRP_RC.DoWork += new DoWorkEventHandler(DataLogHelper.bw_RRP_withDClessthanRRP_RC_DoWork);
                        DataLogHelper.bw_RRP_withDClessthanRRP_RC.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DataLogHelper.bw_RRP_withDClessthanRRP_RC_RunWorkerCompleted);
                        DataLogHelper.bw_RRP_withDClessthanRRP_RC.WorkerReportsProgress = true;
                        DataLogHelper.bw_RRP_withDClessthanRRP_RC.ProgressChanged += new ProgressChangedEventHandler(DataLogHelper.ProgressChangedGeneric);
                        DataLogHelper.bw_RRP_withDClessthanRRP_RC.WorkerSupportsCancellation = true;

                        DataLogHelper.bw_RP_Wrapped.DoWork += new DoWorkEventHandler(DataLogHelper.bw_RP_Wrapped_DoWork);
                        DataLogHelper.bw_RP_Wrapped.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DataLogHelper.bw_RP_Wrapped_RunWorkerCompleted);
                        DataLogHelper.bw_RP_Wrapped.WorkerReportsProgress = true;
                        DataLogHelper.bw_RP_Wrapped.ProgressChanged += new ProgressChangedEventHandler(DataLogHelper.ProgressChangedGeneric);
                        DataLogHelper.bw_RP_Wrapped.WorkerSupportsCancellation = true;
                    }

                    // if automatic download is enabled, hide the download label
                    if (GraphSettClass.autoDownload == true)
                    {
                        // Only the label is hidden here; the download button and progress bar stay
                        // visible in online mode.
                        lblDownload.Visible = false;
                    }

                    // Called last in the online branch, after this viewer's handlers are linked
                    // and the workers are wired.
                    NewPoll();
                }
                // OFFLINE MODE
                else
                {
                    // The chained assignment sets Visible to false on all three download controls
                    // in one statement.
                    lblDownload.Visible = btnDownload.Visible = pbarDownload.Visible = false;

                    // Converts the selected item's text to an int. Text that is not a number
                    // throws a FormatException, which the outer catch handles, and then no page is
                    // loaded.
                    int max = Convert.ToInt32(cmbSamplesPerPage.SelectedItem.ToString());
                    // Loads page 1 with up to that many samples; graphing then follows from the
                    // loaded data.
                    LoadDGVpageFromDB(1, max);
                    PerformGraphing();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Error in DataViewer constructor: " + ex.ToString());
                tabdOut = false;
            }

        }


        /// <summary>
        /// Links this viewer's handlers to the static DataLogHelper events, or lets go of them.
        /// </summary>
        private void LinkDataLogHelperEvents(bool link)
        {
            if (link)
            {
                DataLogHelper.Event_ProgressChanged_Generic += new EventHandler(DataLogHelper_Event_ProgressChanged_Generic);
                DataLogHelper.Event_BW_InitPoll_RunWorkerCompleted += new EventHandler(DataLogHelper_Event_BW_InitPoll_RunWorkerCompleted);
                DataLogHelper.Event_BW_BackLog_RunWorkerCompleted += new EventHandler(DataLogHelper_Event_BW_BackLog_RunWorkerCompleted);
                // The wrapped-poll completion event is routed to the same handler as the backlog
                // completion event.
                DataLogHelper.Event_BW_RP_Wrapped_RunWorkerCompleted += new EventHandler(DataLogHelper_Event_BW_BackLog_RunWorkerCompleted);
                DataLogHelper.Event_BW_RP_Poll_RunWorkerCompleted += new EventHandler(DataLogHelper_Event_BW_RP_Poll_RunWorkerCompleted);
                DataLogHelper.Event_BW_RRP_DB_RunWorkerCompleted += new EventHandler(DataLogHelper_Event_BW_RRP_DB_RunWorkerCompleted);
                DataLogHelper.Event_BW_RRP_PollSilent_RunWorkerCompleted += new EventHandler(DataLogHelper_Event_BW_RRP_PollSilent_RunWorkerCompleted);
                DataLogHelper.Event_BW_RP_PollNoDB_RunWorkerCompleted += new EventHandler(DataLogHelper_Event_BW_RP_PollNoDB_RunWorkerCompleted);
                DataLogHelper.Event_BW_RRP_withDClessthanRRP_RC_RunWorkerCompleted += new EventHandler(DataLogHelper_Event_BW_RRP_withDClessthanRRP_RC_RunWorkerCompleted);
                DataLogHelper.Event_BW_RRP_DBSilent_RunWorkerCompleted += new EventHandler(DataLogHelper_Event_BW_RRP_DBSilent_RunWorkerCompleted);
                DataLogHelper.Event_BW_RRP_Poll_RunWorkerCompleted += new EventHandler(DataLogHelper_Event_BW_RRP_Poll_RunWorkerCompleted);
            }
            else
            {
                DataLogHelper.Event_ProgressChanged_Generic -= new EventHandler(DataLogHelper_Event_ProgressChanged_Generic);
                DataLogHelper.Event_BW_InitPoll_RunWorkerCompleted -= new EventHandler(DataLogHelper_Event_BW_InitPoll_RunWorkerCompleted);
                DataLogHelper.Event_BW_BackLog_RunWorkerCompleted -= new EventHandler(DataLogHelper_Event_BW_BackLog_RunWorkerCompleted);
                DataLogHelper.Event_BW_RP_Wrapped_RunWorkerCompleted -= new EventHandler(DataLogHelper_Event_BW_BackLog_RunWorkerCompleted);
                DataLogHelper.Event_BW_RP_Poll_RunWorkerCompleted -= new EventHandler(DataLogHelper_Event_BW_RP_Poll_RunWorkerCompleted);
                DataLogHelper.Event_BW_RRP_DB_RunWorkerCompleted -= new EventHandler(DataLogHelper_Event_BW_RRP_DB_RunWorkerCompleted);
                DataLogHelper.Event_BW_RRP_PollSilent_RunWorkerCompleted -= new EventHandler(DataLogHelper_Event_BW_RRP_PollSilent_RunWorkerCompleted);
                DataLogHelper.Event_BW_RP_PollNoDB_RunWorkerCompleted -= new EventHandler(DataLogHelper_Event_BW_RP_PollNoDB_RunWorkerCompleted);
                DataLogHelper.Event_BW_RRP_withDClessthanRRP_RC_RunWorkerCompleted -= new EventHandler(DataLogHelper_Event_BW_RRP_withDClessthanRRP_RC_RunWorkerCompleted);
                DataLogHelper.Event_BW_RRP_DBSilent_RunWorkerCompleted -= new EventHandler(DataLogHelper_Event_BW_RRP_DBSilent_RunWorkerCompleted);
                DataLogHelper.Event_BW_RRP_Poll_RunWorkerCompleted -= new EventHandler(DataLogHelper_Event_BW_RRP_Poll_RunWorkerCompleted);
            }
        }

        #region "Pub Functions"

        /// <summary>
        /// Only writes a debug message; the data source is not changed.
        /// </summary>
        public void SetDataSource(string stSource)
        {
            System.Diagnostics.Debug.WriteLine("SetDataSource not implemented");
        }

        /// <summary>
        /// Clears the synchronization flag only; it does not stop any worker.
        /// </summary>
        public void Disconnect()
        {
            synchronizedWithDevice = false;
        }

        private bool continuousScalingImplemented = false;

        private bool samplesAndRealtimeImplemented = false;

        #endregion "Pub Functions"

        #region "Refresh Poll Handlers"

        private bool staticGraphDataDisplaying = false;
        private bool backFromSettAndSyncd = false;
        private bool backTrackTransfer = false;
        
        #endregion

        #region "Pri Functions"
     

        private void KillEverything()
        {
        }

        // ZedGraph event functions
        private void zgpaneGen_AxisChangeEvent(GraphPane pane)
        {
        }

        /// <summary>
        /// Computes half the control width and a left offset 400 pixels less, and clamps both at
        /// zero. For example, a width of 600 gives halfWidth 300 and tleft -100, which is raised to
        /// 0.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            int halfWidth = this.Size.Width / 2;

            int tleft = halfWidth - 400;


            if (halfWidth < 0)
                halfWidth = 0;

            if (tleft < 0)
                tleft = 0;
            

        }

        #region "Boolean Flags for background workers"

        bool configPending = false;
        bool settPending = false;
        #endregion

        #region "Timers"
        bool monitorGraphWithBreaks = false;
        bool scaleXDown = false;
        bool scaleYDown = false;
        bool scaleXContLines = false;
        bool scaleYContLines = false;
        bool scaleXContDist = false;
        bool scaleYContDist = false;
        #endregion

        bool subGraphsLoaded = false;
        bool isDistBtnEvent = false;

        /// <summary>
        /// Gathers the designer panels for channels 1 to 16 into the main, sub and distribution
        /// arrays, and tags each panel with its 1-based channel number. A handler shared by many
        /// panels can then read the channel from Tag.
        /// </summary>
        private void AssignButtonReferences()
        {
            arrPnlMainChanRef[0] = pnlMain1;
            arrPnlMainChanRef[1] = pnlMain2;
            arrPnlMainChanRef[2] = pnlMain3;
            arrPnlMainChanRef[3] = pnlMain4;
            arrPnlMainChanRef[4] = pnlMain5;
            arrPnlMainChanRef[5] = pnlMain6;
            arrPnlMainChanRef[6] = pnlMain7;
            arrPnlMainChanRef[7] = pnlMain8;
            arrPnlMainChanRef[8] = pnlMain9;
            arrPnlMainChanRef[9] = pnlMain10;
            arrPnlMainChanRef[10] = pnlMain11;
            arrPnlMainChanRef[11] = pnlMain12;
            arrPnlMainChanRef[12] = pnlMain13;
            arrPnlMainChanRef[13] = pnlMain14;
            arrPnlMainChanRef[14] = pnlMain15;
            arrPnlMainChanRef[15] = pnlMain16;

            arrPnlSubChanRef[0] = pnlSub1;
            arrPnlSubChanRef[1] = pnlSub2;
            arrPnlSubChanRef[2] = pnlSub3;
            arrPnlSubChanRef[3] = pnlSub4;
            arrPnlSubChanRef[4] = pnlSub5;
            arrPnlSubChanRef[5] = pnlSub6;
            arrPnlSubChanRef[6] = pnlSub7;
            arrPnlSubChanRef[7] = pnlSub8;
            arrPnlSubChanRef[8] = pnlSub9;
            arrPnlSubChanRef[9] = pnlSub10;
            arrPnlSubChanRef[10] = pnlSub11;
            arrPnlSubChanRef[11] = pnlSub12;
            arrPnlSubChanRef[12] = pnlSub13;
            arrPnlSubChanRef[13] = pnlSub14;
            arrPnlSubChanRef[14] = pnlSub15;
            arrPnlSubChanRef[15] = pnlSub16;

            arrPnlDistChanRef[0] = pnlDist1;
            arrPnlDistChanRef[1] = pnlDist2;
            arrPnlDistChanRef[2] = pnlDist3;
            arrPnlDistChanRef[3] = pnlDist4;
            arrPnlDistChanRef[4] = pnlDist5;
            arrPnlDistChanRef[5] = pnlDist6;
            arrPnlDistChanRef[6] = pnlDist7;
            arrPnlDistChanRef[7] = pnlDist8;
            arrPnlDistChanRef[8] = pnlDist9;
            arrPnlDistChanRef[9] = pnlDist10;
            arrPnlDistChanRef[10] = pnlDist11;
            arrPnlDistChanRef[11] = pnlDist12;
            arrPnlDistChanRef[12] = pnlDist13;
            arrPnlDistChanRef[13] = pnlDist14;
            arrPnlDistChanRef[14] = pnlDist15;
            arrPnlDistChanRef[15] = pnlDist16;

            for (int nChan = 0; nChan < 16; nChan++)
            {
                // One boxed int is shared by all three panels of a channel; for index 0 the tag is
                // 1 and for index 15 it is 16.
                object obj = nChan + 1;
                Panel pMain = arrPnlMainChanRef[nChan];
                Panel pSub = arrPnlSubChanRef[nChan];
                Panel pDist = arrPnlDistChanRef[nChan];

                pDist.Tag = pSub.Tag = pMain.Tag = obj;
            }
        }
                
        #region "Pri Variables"

        string stTranXAxis = "Transferring selected range from the device...";
        string stTransData = "Transferring data from the device, please wait...";
        string stTranSyn = "Data is being synchnonized in the background. Do not disconnect the device";
        string stTranDBret = "Additional data is being retrieved from the database";
        string stWritten = "Transferred data is now being written to the database";

        string stConnectToolTip = "Connect - start live graphing";
        string stDisconnectToolTip = "Disconnect - stop live graphing";
        
        // limits sample display for main graph
        int graphingMaxSamples = 400000;

        float marginPercX = .1f;
        float marginPercY = .08f;
        bool zoomInHeldDown = false;
        bool zoomOutHeldDown = false;

        bool firstMinMaxStored = false;

        bool main_graphBlankedDueToNoData = false;
        /// <summary>
        /// One flag per channel for the sub-graphs, beside the single flags for the main, DI and
        /// distribution graphs.
        /// </summary>
        bool[] subs_graphBlankedDueToNoData = new bool[16];
        bool DI_graphBlankedDueToNoData = false;
        bool dist_graphBlankedDueToNoData = false;

        #endregion

        #region "DataGridView Interface Functions"

        /// <summary>
        /// Both start at their NULL enum values.
        /// </summary>
        Configurator.DataViewer.DVGraphType thisDGVgraphType = Configurator.DataViewer.DVGraphType.NULL;
        Settings.tabEntry prefPendingTabEntry = Settings.tabEntry.NULL;


        #endregion

        #region "Zoom Timer"

        int displaySampleLimit = 2000;

        #endregion

        int tabIndexMain = 0;
        int tabIndexSubs = 1;
        int tabIndexDI = -1;
        int tabIndexDist = 2;
        int tabIndexList = 3;

        /// <summary>
        /// Public, so code outside the control can read whether the viewer has finished loading.
        /// </summary>
        public bool dataViewerHasLoaded = false;
        bool tempQuickLoadMode = true;
        public int visibleSamplesCount = 0;

        string key = "";
        bool isRegistered = false;

        Bitmap printBmp = null;
        float printScaleX = -1f;
        float printScaleY = -1f;

        BackgroundWorker bgwResize = new BackgroundWorker();

        #region "Graph Scale Functions"

        #endregion

        #region "Equation Channel Control"

        #endregion

        #endregion

        /// <summary>
        /// Resets the viewer's graph state before any data is shown. It clears both load flags,
        /// allocates the outer point-list arrays, 16 for channels and 4 for DI, and creates the
        /// per-channel time ranges. Then it builds the graphs, fills the panel arrays and reads
        /// settings from the database.
        /// </summary>
        private void InitApp()
        {
            System.Diagnostics.Debug.WriteLine("InitApp()");
            mainGraphHasLoaded = false;
            subGraphsLoaded = false;
            g_arrDisplayedPPList_1to16 = new PointPairList[16];
            // Only the outer arrays are created here; each slot's inner PointPairList array stays
            // null until it is assigned.
            g_arrPPLA_1to16 = new PointPairList[16][];

            g_arrDisplayedPPList_DI = new PointPairList[4];
            g_arrPPLA_DI = new PointPairList[4][];

            // Gives each channel a two-slot [min, max] time range, because the field's declaration
            // created only the outer array.
            for (int nChan = 0; nChan < 16; nChan++)
                subsMinMax_Time[nChan] = new double[2];

            // A new bool array already starts all false, so the loop below leaves every channel
            // inactive either way.
            arrBoolActiveIM = new bool[16];
            for (int nChan = 0; nChan < 16; nChan++)
                arrBoolActiveIM[nChan] = false;

            InitGraphs();

            AssignButtonReferences();
            // Runs after AssignButtonReferences has filled the three panel arrays and after
            // InitGraphs.
            ReadSettingsFromDatabase();
        }
    }
}
