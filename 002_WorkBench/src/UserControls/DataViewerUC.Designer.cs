namespace WorkBench.UserControls {
    using System;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using System.Collections;
    using System.Data.SqlClient;
    using System.Data.SQLite;
    using System.Threading;

    using ZedGraph;
    using System.Runtime.InteropServices;
    using System.Resources;
    using WorkBench;
    using Label = System.Windows.Forms.Label;

    public partial class DataViewerUC : UserControl {
        private ToolStrip toolStrip1;
        private ToolStripButton btnTsPrint;
        private ToolStripButton btnTsScaleX;
        private ToolStripButton btnTsScaleY;
        private ToolStripButton btnTsClock;
        private TabControl tabControlForm1;
        private TabPage tabPageMainGraph;
        private TabPage tabPageChannels;
        private TabPage tabPageBarGraph;
        private TabPage tabPageViewData;
        private TableLayoutPanel tableLayoutPanelSubs;
        private Label lblVisibleSubs;
        private Panel pnlSubsFooter;
        private DataGridView dgvViewData;
        private NotifyIcon notifyIcon1;
        private System.Windows.Forms.Timer timerPoll;
        private Panel panGraphPane;
        private Panel panBarUpper;
        private Label lblTimeRemaining;
        private Label lblVisibleMains;
        private System.Windows.Forms.Timer timerKeyState;
        private System.Windows.Forms.Timer timerProcessStats;
        private System.Windows.Forms.Timer timerZoom;
        private TrackBar trackBar1;
        private Label lblBarWidth;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private ToolStripButton btnTsScaleBoth;
        private ToolStripButton btnTsZoomIn;
        private ToolStripButton btnTsZoomOut;
        private Panel pnlStartScreen;
        private Label lblDownload;
        public ZedGraphControl zgcMain;
        private Panel pnlGraphHeader;
        private Panel pnlDataViewer;
        private Panel pnlConfig;
        private Panel panel2;
        private ProgressBar pbarDownload;
        private Panel pnlDist1;
        private Panel pnlDist16;
        private Panel pnlDist15;
        private Panel pnlDist14;
        private Panel pnlDist13;
        private Panel pnlDist12;
        private Panel pnlDist11;
        private Panel pnlDist10;
        private Panel pnlDist9;
        private Panel pnlDist8;
        private Panel pnlDist7;
        private Panel pnlDist6;
        private Panel pnlDist5;
        private Panel pnlDist4;
        private Panel pnlDist3;
        private Panel pnlDist2;
        private Panel pnlSubNone;
        private Panel pnlSubAll;
        private Panel pnlMainNone;
        private Panel pnlMainAll;
        private Panel pnlMain16;
        private Panel pnlMain15;
        private Panel pnlMain14;
        private Panel pnlMain13;
        private Panel pnlMain12;
        private Panel pnlMain11;
        private Panel pnlMain10;
        private Panel pnlMain9;
        private Panel pnlMain8;
        private Panel pnlMain7;
        private Panel pnlMain6;
        private Panel pnlMain5;
        private Panel pnlMain4;
        private Panel pnlMain3;
        private Panel pnlMain2;
        private Panel pnlMain1;
        private Panel pnlSub16;
        private Panel pnlSub15;
        private Panel pnlSub14;
        private Panel pnlSub13;
        private Panel pnlSub12;
        private Panel pnlSub11;
        private Panel pnlSub10;
        private Panel pnlSub9;
        private Panel pnlSub8;
        private Panel pnlSub7;
        private Panel pnlSub6;
        private Panel pnlSub5;
        private Panel pnlSub4;
        private Panel pnlSub3;
        private Panel pnlSub2;
        private Panel pnlSub1;
        private Label lblMainStatus;
        private Label lblSamplesCount;
        private Label lblBarRange;
        private Panel pnlSourceAndSettings;
        private Panel pnlDataSource;
        private Button btnGo;
        private TextBox txtJumpToPage;
        private Label label1;
        private Button btnLast;
        private Button btnNext;
        private Button btnPrev;
        private Button btnFirst;
        private PictureBox pbExportRange;
        private ComboBox cmbSamplesPerPage;
        private Label label2;
        private Label lblPageNums;
        private Label lblNumPages;
        private Panel pnlDataRange;
        public Button btnDownload;
        private System.Windows.Forms.Timer timerAutoDownload;
        private ToolStripButton btnTsHand;
        private ToolStripButton btnTsSelectZoom;



        #region  declarations

        private const int HWND_TOP = 0;       //constants

        public PointPairList[][] g_arrPPLA_1to16;
        public PointPairList[] g_arrDisplayedPPList_1to16;

        public PointPairList[][] g_arrPPLA_DI;
        public PointPairList[] g_arrDisplayedPPList_DI;

        public int progressPerc;
        public string timeRemain;

        private DateTime dtInstTime;
        private DateTime g_dtB4;

        private Form[] openForms;
        private ArrayList serialNumberArray;
        private int[] activeIMs;
        private int currentIndex;
        public DVtype thisDVtype;

        private GraphSettUC graphSettUC;
        private OnlineRangeUC onlineRangeUC;
        private OfflineSDrangeUC offlineSDrangeUC;

        public static event EventHandler DataViewerHasLoaded; //the hasloaded event
        public static event EventHandler ProgressChangedGeneric;
        public static event EventHandler DataSourceClicked;
        private static EventHandler ab, ac, ad; // ConfiguratorClicked, StartScreenClicked, DataViewerClicked

#endregion

        #region dll imports
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern void mouse_event(int dwFlags, int dx, int dy, uint dwData, int dwExtraInfo);

        [DllImport("user32.dll")]
        public static extern short GetAsyncKeyState(ushort virtualKeyCode);

        #endregion



        #region btnTSConnect

        private void ThisClose()
        {
            MyMessageBox.Show("This.Close");
        }

        private void btnTsConnect_PerformClick() {
            
        }

        #endregion
    }
}
