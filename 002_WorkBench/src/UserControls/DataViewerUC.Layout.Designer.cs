
namespace WorkBench.UserControls
{
	partial class DataViewerUC
    {
		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataViewerUC));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.zgcMain = new ZedGraph.ZedGraphControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlDataViewer = new System.Windows.Forms.Panel();
            this.pnlConfig = new System.Windows.Forms.Panel();
            this.pnlStartScreen = new System.Windows.Forms.Panel();
            this.tabControlForm1 = new System.Windows.Forms.TabControl();
            this.tabPageMainGraph = new System.Windows.Forms.TabPage();
            this.pnlMain16 = new System.Windows.Forms.Panel();
            this.pnlMain15 = new System.Windows.Forms.Panel();
            this.pnlMain14 = new System.Windows.Forms.Panel();
            this.pnlMain13 = new System.Windows.Forms.Panel();
            this.pnlMain12 = new System.Windows.Forms.Panel();
            this.pnlMain11 = new System.Windows.Forms.Panel();
            this.pnlMain10 = new System.Windows.Forms.Panel();
            this.pnlMain9 = new System.Windows.Forms.Panel();
            this.pnlMain8 = new System.Windows.Forms.Panel();
            this.pnlMain7 = new System.Windows.Forms.Panel();
            this.pnlMain6 = new System.Windows.Forms.Panel();
            this.pnlMain5 = new System.Windows.Forms.Panel();
            this.pnlMain4 = new System.Windows.Forms.Panel();
            this.pnlMain3 = new System.Windows.Forms.Panel();
            this.pnlMain2 = new System.Windows.Forms.Panel();
            this.pnlMain1 = new System.Windows.Forms.Panel();
            this.pnlMainNone = new System.Windows.Forms.Panel();
            this.pnlMainAll = new System.Windows.Forms.Panel();
            this.pnlGraphHeader = new System.Windows.Forms.Panel();
            this.pbarDownload = new System.Windows.Forms.ProgressBar();
            this.lblDownload = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnTsHand = new System.Windows.Forms.ToolStripButton();
            this.btnTsSelectZoom = new System.Windows.Forms.ToolStripButton();
            this.btnTsPrint = new System.Windows.Forms.ToolStripButton();
            this.btnTsZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnTsZoomOut = new System.Windows.Forms.ToolStripButton();
            this.btnTsScaleBoth = new System.Windows.Forms.ToolStripButton();
            this.btnTsScaleX = new System.Windows.Forms.ToolStripButton();
            this.btnTsScaleY = new System.Windows.Forms.ToolStripButton();
            this.btnTsClock = new System.Windows.Forms.ToolStripButton();
            this.btnDownload = new System.Windows.Forms.Button();
            this.lblVisibleMains = new System.Windows.Forms.Label();
            this.tabPageChannels = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelSubs = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSubsFooter = new System.Windows.Forms.Panel();
            this.pnlSub16 = new System.Windows.Forms.Panel();
            this.pnlSub15 = new System.Windows.Forms.Panel();
            this.pnlSub14 = new System.Windows.Forms.Panel();
            this.pnlSub13 = new System.Windows.Forms.Panel();
            this.pnlSub12 = new System.Windows.Forms.Panel();
            this.pnlSub11 = new System.Windows.Forms.Panel();
            this.pnlSub10 = new System.Windows.Forms.Panel();
            this.pnlSub9 = new System.Windows.Forms.Panel();
            this.pnlSub8 = new System.Windows.Forms.Panel();
            this.pnlSub7 = new System.Windows.Forms.Panel();
            this.pnlSub6 = new System.Windows.Forms.Panel();
            this.pnlSub5 = new System.Windows.Forms.Panel();
            this.pnlSub4 = new System.Windows.Forms.Panel();
            this.pnlSub3 = new System.Windows.Forms.Panel();
            this.pnlSub2 = new System.Windows.Forms.Panel();
            this.pnlSub1 = new System.Windows.Forms.Panel();
            this.pnlSubNone = new System.Windows.Forms.Panel();
            this.pnlSubAll = new System.Windows.Forms.Panel();
            this.lblVisibleSubs = new System.Windows.Forms.Label();
            this.tabPageBarGraph = new System.Windows.Forms.TabPage();
            this.panGraphPane = new System.Windows.Forms.Panel();
            this.panBarUpper = new System.Windows.Forms.Panel();
            this.pnlDist16 = new System.Windows.Forms.Panel();
            this.pnlDist15 = new System.Windows.Forms.Panel();
            this.pnlDist14 = new System.Windows.Forms.Panel();
            this.pnlDist13 = new System.Windows.Forms.Panel();
            this.pnlDist12 = new System.Windows.Forms.Panel();
            this.pnlDist11 = new System.Windows.Forms.Panel();
            this.pnlDist10 = new System.Windows.Forms.Panel();
            this.pnlDist9 = new System.Windows.Forms.Panel();
            this.pnlDist8 = new System.Windows.Forms.Panel();
            this.pnlDist7 = new System.Windows.Forms.Panel();
            this.pnlDist6 = new System.Windows.Forms.Panel();
            this.pnlDist5 = new System.Windows.Forms.Panel();
            this.pnlDist4 = new System.Windows.Forms.Panel();
            this.pnlDist3 = new System.Windows.Forms.Panel();
            this.pnlDist2 = new System.Windows.Forms.Panel();
            this.pnlDist1 = new System.Windows.Forms.Panel();
            this.lblBarWidth = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.tabPageViewData = new System.Windows.Forms.TabPage();
            this.lblNumPages = new System.Windows.Forms.Label();
            this.lblPageNums = new System.Windows.Forms.Label();
            this.cmbSamplesPerPage = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnGo = new System.Windows.Forms.Button();
            this.txtJumpToPage = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnFirst = new System.Windows.Forms.Button();
            this.pbExportRange = new System.Windows.Forms.PictureBox();
            this.dgvViewData = new System.Windows.Forms.DataGridView();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.timerPoll = new System.Windows.Forms.Timer(this.components);
            this.lblTimeRemaining = new System.Windows.Forms.Label();
            this.timerKeyState = new System.Windows.Forms.Timer(this.components);
            this.timerProcessStats = new System.Windows.Forms.Timer(this.components);
            this.timerZoom = new System.Windows.Forms.Timer(this.components);
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.lblMainStatus = new System.Windows.Forms.Label();
            this.lblSamplesCount = new System.Windows.Forms.Label();
            this.lblBarRange = new System.Windows.Forms.Label();
            this.pnlSourceAndSettings = new System.Windows.Forms.Panel();
            this.pnlDataRange = new System.Windows.Forms.Panel();
            this.pnlDataSource = new System.Windows.Forms.Panel();
            this.timerAutoDownload = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            this.tabControlForm1.SuspendLayout();
            this.tabPageMainGraph.SuspendLayout();
            this.pnlGraphHeader.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabPageChannels.SuspendLayout();
            this.pnlSubsFooter.SuspendLayout();
            this.tabPageBarGraph.SuspendLayout();
            this.panBarUpper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.tabPageViewData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbExportRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvViewData)).BeginInit();
            this.pnlSourceAndSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // zgcMain
            // 
            this.zgcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zgcMain.Location = new System.Drawing.Point(0, 38);
            this.zgcMain.Name = "zgcMain";
            this.zgcMain.ScrollGrace = 0D;
            this.zgcMain.ScrollMaxX = 0D;
            this.zgcMain.ScrollMaxY = 0D;
            this.zgcMain.ScrollMaxY2 = 0D;
            this.zgcMain.ScrollMinX = 0D;
            this.zgcMain.ScrollMinY = 0D;
            this.zgcMain.ScrollMinY2 = 0D;
            this.zgcMain.Size = new System.Drawing.Size(800, 298);
            this.zgcMain.TabIndex = 0;
            this.zgcMain.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.GenericZGC_PanZoom);
            this.zgcMain.ScrollDoneEvent += new ZedGraph.ZedGraphControl.ScrollDoneHandler(this.zgcMain_ScrollDoneEvent);
            this.zgcMain.ScrollProgressEvent += new ZedGraph.ZedGraphControl.ScrollProgressHandler(this.GenericZGC_ScrollProgressEvent);
            this.zgcMain.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.GenericZGC_MouseMoveEvent);
            this.zgcMain.MouseLeave += new System.EventHandler(this.GenericZGC_MouseLeave);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.Controls.Add(this.pnlDataViewer);
            this.panel2.Controls.Add(this.pnlConfig);
            this.panel2.Controls.Add(this.pnlStartScreen);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(807, 55);
            this.panel2.TabIndex = 27;
            // 
            // pnlDataViewer
            // 
            this.pnlDataViewer.BackColor = System.Drawing.Color.Transparent;
            this.pnlDataViewer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlDataViewer.BackgroundImage")));
            this.pnlDataViewer.Location = new System.Drawing.Point(234, 8);
            this.pnlDataViewer.Name = "pnlDataViewer";
            this.pnlDataViewer.Size = new System.Drawing.Size(130, 35);
            this.pnlDataViewer.TabIndex = 20;
            this.pnlDataViewer.Click += new System.EventHandler(this.pnlDataViewer_Click);
            // 
            // pnlConfig
            // 
            this.pnlConfig.BackColor = System.Drawing.Color.Transparent;
            this.pnlConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlConfig.BackgroundImage")));
            this.pnlConfig.Location = new System.Drawing.Point(100, 9);
            this.pnlConfig.Name = "pnlConfig";
            this.pnlConfig.Size = new System.Drawing.Size(128, 35);
            this.pnlConfig.TabIndex = 26;
            this.pnlConfig.Click += new System.EventHandler(this.pnlConfigurator_Click);
            this.pnlConfig.MouseEnter += new System.EventHandler(this.pnlConfigurator_MouseEnter);
            this.pnlConfig.MouseLeave += new System.EventHandler(this.pnlConfigurator_MouseLeave);
            // 
            // pnlStartScreen
            // 
            this.pnlStartScreen.BackColor = System.Drawing.Color.Transparent;
            this.pnlStartScreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlStartScreen.BackgroundImage")));
            this.pnlStartScreen.Location = new System.Drawing.Point(10, 9);
            this.pnlStartScreen.Name = "pnlStartScreen";
            this.pnlStartScreen.Size = new System.Drawing.Size(84, 35);
            this.pnlStartScreen.TabIndex = 18;
            this.pnlStartScreen.Click += new System.EventHandler(this.GenStartScreen_Click);
            this.pnlStartScreen.MouseEnter += new System.EventHandler(this.GenStartScreen_MouseEnter);
            this.pnlStartScreen.MouseLeave += new System.EventHandler(this.GenStartScreen_MouseLeave);
            // 
            // tabControlForm1
            // 
            this.tabControlForm1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlForm1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlForm1.Controls.Add(this.tabPageMainGraph);
            this.tabControlForm1.Controls.Add(this.tabPageChannels);
            this.tabControlForm1.Controls.Add(this.tabPageBarGraph);
            this.tabControlForm1.Controls.Add(this.tabPageViewData);
            this.tabControlForm1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControlForm1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tabControlForm1.ItemSize = new System.Drawing.Size(110, 28);
            this.tabControlForm1.Location = new System.Drawing.Point(3, 56);
            this.tabControlForm1.Name = "tabControlForm1";
            this.tabControlForm1.SelectedIndex = 0;
            this.tabControlForm1.Size = new System.Drawing.Size(807, 407);
            this.tabControlForm1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlForm1.TabIndex = 1;
            this.tabControlForm1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControlForm1_DrawItem);
            this.tabControlForm1.SelectedIndexChanged += new System.EventHandler(this.tabControlForm1_SelectedIndexChanged);
            // 
            // tabPageMainGraph
            // 
            this.tabPageMainGraph.BackColor = System.Drawing.Color.Silver;
            this.tabPageMainGraph.Controls.Add(this.pnlMain16);
            this.tabPageMainGraph.Controls.Add(this.pnlMain15);
            this.tabPageMainGraph.Controls.Add(this.pnlMain14);
            this.tabPageMainGraph.Controls.Add(this.pnlMain13);
            this.tabPageMainGraph.Controls.Add(this.pnlMain12);
            this.tabPageMainGraph.Controls.Add(this.pnlMain11);
            this.tabPageMainGraph.Controls.Add(this.pnlMain10);
            this.tabPageMainGraph.Controls.Add(this.pnlMain9);
            this.tabPageMainGraph.Controls.Add(this.pnlMain8);
            this.tabPageMainGraph.Controls.Add(this.pnlMain7);
            this.tabPageMainGraph.Controls.Add(this.pnlMain6);
            this.tabPageMainGraph.Controls.Add(this.pnlMain5);
            this.tabPageMainGraph.Controls.Add(this.pnlMain4);
            this.tabPageMainGraph.Controls.Add(this.pnlMain3);
            this.tabPageMainGraph.Controls.Add(this.pnlMain2);
            this.tabPageMainGraph.Controls.Add(this.pnlMain1);
            this.tabPageMainGraph.Controls.Add(this.pnlMainNone);
            this.tabPageMainGraph.Controls.Add(this.pnlMainAll);
            this.tabPageMainGraph.Controls.Add(this.zgcMain);
            this.tabPageMainGraph.Controls.Add(this.pnlGraphHeader);
            this.tabPageMainGraph.Controls.Add(this.lblVisibleMains);
            this.tabPageMainGraph.Location = new System.Drawing.Point(4, 32);
            this.tabPageMainGraph.Name = "tabPageMainGraph";
            this.tabPageMainGraph.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMainGraph.Size = new System.Drawing.Size(799, 371);
            this.tabPageMainGraph.TabIndex = 0;
            this.tabPageMainGraph.Text = "Main Graph";
            // 
            // pnlMain16
            // 
            this.pnlMain16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain16.Location = new System.Drawing.Point(551, 341);
            this.pnlMain16.Name = "pnlMain16";
            this.pnlMain16.Size = new System.Drawing.Size(26, 26);
            this.pnlMain16.TabIndex = 53;
            this.pnlMain16.Click += new System.EventHandler(this.pnlMainChan_Click);
            // 
            // pnlMain15
            // 
            this.pnlMain15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain15.Location = new System.Drawing.Point(522, 341);
            this.pnlMain15.Name = "pnlMain15";
            this.pnlMain15.Size = new System.Drawing.Size(26, 26);
            this.pnlMain15.TabIndex = 59;
            this.pnlMain15.Click += new System.EventHandler(this.pnlMainChan_Click);
            // 
            // pnlMain14
            // 
            this.pnlMain14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain14.Location = new System.Drawing.Point(493, 341);
            this.pnlMain14.Name = "pnlMain14";
            this.pnlMain14.Size = new System.Drawing.Size(26, 26);
            this.pnlMain14.TabIndex = 58;
            this.pnlMain14.Click += new System.EventHandler(this.pnlMainChan_Click);
            // 
            // pnlMain13
            // 
            this.pnlMain13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain13.Location = new System.Drawing.Point(464, 341);
            this.pnlMain13.Name = "pnlMain13";
            this.pnlMain13.Size = new System.Drawing.Size(26, 26);
            this.pnlMain13.TabIndex = 57;
            this.pnlMain13.Click += new System.EventHandler(this.pnlMainChan_Click);
            // 
            // pnlMain12
            // 
            this.pnlMain12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain12.Location = new System.Drawing.Point(435, 341);
            this.pnlMain12.Name = "pnlMain12";
            this.pnlMain12.Size = new System.Drawing.Size(26, 26);
            this.pnlMain12.TabIndex = 60;
            this.pnlMain12.Click += new System.EventHandler(this.pnlMainChan_Click);
            // 
            // pnlMain11
            // 
            this.pnlMain11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain11.Location = new System.Drawing.Point(406, 341);
            this.pnlMain11.Name = "pnlMain11";
            this.pnlMain11.Size = new System.Drawing.Size(26, 26);
            this.pnlMain11.TabIndex = 63;
            this.pnlMain11.Click += new System.EventHandler(this.pnlMainChan_Click);
            // 
            // pnlMain10
            // 
            this.pnlMain10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain10.Location = new System.Drawing.Point(377, 341);
            this.pnlMain10.Name = "pnlMain10";
            this.pnlMain10.Size = new System.Drawing.Size(26, 26);
            this.pnlMain10.TabIndex = 62;
            this.pnlMain10.Click += new System.EventHandler(this.pnlMainChan_Click);
            // 
            // pnlMain9
            // 
            this.pnlMain9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain9.Location = new System.Drawing.Point(348, 341);
            this.pnlMain9.Name = "pnlMain9";
            this.pnlMain9.Size = new System.Drawing.Size(26, 26);
            this.pnlMain9.TabIndex = 61;
            this.pnlMain9.Click += new System.EventHandler(this.pnlMainChan_Click);
            // 
            // pnlMain8
            // 
            this.pnlMain8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain8.Location = new System.Drawing.Point(319, 341);
            this.pnlMain8.Name = "pnlMain8";
            this.pnlMain8.Size = new System.Drawing.Size(26, 26);
            this.pnlMain8.TabIndex = 56;
            this.pnlMain8.Click += new System.EventHandler(this.pnlMainChan_Click);
            // 
            // pnlMain7
            // 
            this.pnlMain7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain7.Location = new System.Drawing.Point(290, 341);
            this.pnlMain7.Name = "pnlMain7";
            this.pnlMain7.Size = new System.Drawing.Size(26, 26);
            this.pnlMain7.TabIndex = 51;
            this.pnlMain7.Click += new System.EventHandler(this.pnlMainChan_Click);
            // 
            // pnlMain6
            // 
            this.pnlMain6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain6.Location = new System.Drawing.Point(261, 341);
            this.pnlMain6.Name = "pnlMain6";
            this.pnlMain6.Size = new System.Drawing.Size(26, 26);
            this.pnlMain6.TabIndex = 50;
            this.pnlMain6.Click += new System.EventHandler(this.pnlMainChan_Click);
            // 
            // pnlMain5
            // 
            this.pnlMain5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain5.Location = new System.Drawing.Point(232, 341);
            this.pnlMain5.Name = "pnlMain5";
            this.pnlMain5.Size = new System.Drawing.Size(26, 26);
            this.pnlMain5.TabIndex = 49;
            this.pnlMain5.Click += new System.EventHandler(this.pnlMainChan_Click);
            // 
            // pnlMain4
            // 
            this.pnlMain4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain4.Location = new System.Drawing.Point(203, 341);
            this.pnlMain4.Name = "pnlMain4";
            this.pnlMain4.Size = new System.Drawing.Size(26, 26);
            this.pnlMain4.TabIndex = 52;
            this.pnlMain4.Click += new System.EventHandler(this.pnlMainChan_Click);
            // 
            // pnlMain3
            // 
            this.pnlMain3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain3.Location = new System.Drawing.Point(174, 341);
            this.pnlMain3.Name = "pnlMain3";
            this.pnlMain3.Size = new System.Drawing.Size(26, 26);
            this.pnlMain3.TabIndex = 55;
            this.pnlMain3.Click += new System.EventHandler(this.pnlMainChan_Click);
            // 
            // pnlMain2
            // 
            this.pnlMain2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain2.Location = new System.Drawing.Point(145, 341);
            this.pnlMain2.Name = "pnlMain2";
            this.pnlMain2.Size = new System.Drawing.Size(26, 26);
            this.pnlMain2.TabIndex = 54;
            this.pnlMain2.Click += new System.EventHandler(this.pnlMainChan_Click);
            // 
            // pnlMain1
            // 
            this.pnlMain1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain1.Location = new System.Drawing.Point(116, 341);
            this.pnlMain1.Name = "pnlMain1";
            this.pnlMain1.Size = new System.Drawing.Size(26, 26);
            this.pnlMain1.TabIndex = 48;
            this.pnlMain1.Click += new System.EventHandler(this.pnlMainChan_Click);
            // 
            // pnlMainNone
            // 
            this.pnlMainNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMainNone.BackColor = System.Drawing.Color.Transparent;
            this.pnlMainNone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMainNone.BackgroundImage")));
            this.pnlMainNone.Location = new System.Drawing.Point(723, 341);
            this.pnlMainNone.Name = "pnlMainNone";
            this.pnlMainNone.Size = new System.Drawing.Size(69, 26);
            this.pnlMainNone.TabIndex = 47;
            this.pnlMainNone.Click += new System.EventHandler(this.pnlMainNone_Click);
            this.pnlMainNone.MouseEnter += new System.EventHandler(this.pnlMainNone_MouseEnter);
            this.pnlMainNone.MouseLeave += new System.EventHandler(this.pnlMainNone_MouseLeave);
            // 
            // pnlMainAll
            // 
            this.pnlMainAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMainAll.BackColor = System.Drawing.Color.Transparent;
            this.pnlMainAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMainAll.BackgroundImage")));
            this.pnlMainAll.Location = new System.Drawing.Point(667, 341);
            this.pnlMainAll.Name = "pnlMainAll";
            this.pnlMainAll.Size = new System.Drawing.Size(53, 26);
            this.pnlMainAll.TabIndex = 46;
            this.pnlMainAll.Click += new System.EventHandler(this.pnlMainAll_Click);
            this.pnlMainAll.MouseEnter += new System.EventHandler(this.pnlMainAll_MouseEnter);
            this.pnlMainAll.MouseLeave += new System.EventHandler(this.pnlMainAll_MouseLeave);
            // 
            // pnlGraphHeader
            // 
            this.pnlGraphHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGraphHeader.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlGraphHeader.Controls.Add(this.pbarDownload);
            this.pnlGraphHeader.Controls.Add(this.lblDownload);
            this.pnlGraphHeader.Controls.Add(this.toolStrip1);
            this.pnlGraphHeader.Controls.Add(this.btnDownload);
            this.pnlGraphHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlGraphHeader.Name = "pnlGraphHeader";
            this.pnlGraphHeader.Size = new System.Drawing.Size(800, 42);
            this.pnlGraphHeader.TabIndex = 45;
            // 
            // pbarDownload
            // 
            this.pbarDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbarDownload.Location = new System.Drawing.Point(556, 6);
            this.pbarDownload.Name = "pbarDownload";
            this.pbarDownload.Size = new System.Drawing.Size(129, 27);
            this.pbarDownload.TabIndex = 45;
            this.pbarDownload.Visible = false;
            // 
            // lblDownload
            // 
            this.lblDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDownload.AutoSize = true;
            this.lblDownload.BackColor = System.Drawing.Color.Transparent;
            this.lblDownload.ForeColor = System.Drawing.Color.Red;
            this.lblDownload.Location = new System.Drawing.Point(400, 10);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(288, 20);
            this.lblDownload.TabIndex = 44;
            this.lblDownload.Text = "new samples are available for download";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTsHand,
            this.btnTsSelectZoom,
            this.btnTsPrint,
            this.btnTsZoomIn,
            this.btnTsZoomOut,
            this.btnTsScaleBoth,
            this.btnTsScaleX,
            this.btnTsScaleY,
            this.btnTsClock});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 2, 2);
            this.toolStrip1.Size = new System.Drawing.Size(250, 35);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 0;
            // 
            // btnTsHand
            // 
            this.btnTsHand.Checked = true;
            this.btnTsHand.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnTsHand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTsHand.Image = ((System.Drawing.Image)(resources.GetObject("btnTsHand.Image")));
            this.btnTsHand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTsHand.Name = "btnTsHand";
            this.btnTsHand.Size = new System.Drawing.Size(28, 28);
            this.btnTsHand.Text = "btnTsGrab";
            this.btnTsHand.Click += new System.EventHandler(this.btnTsHand_Click);
            // 
            // btnTsSelectZoom
            // 
            this.btnTsSelectZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTsSelectZoom.Image = ((System.Drawing.Image)(resources.GetObject("btnTsSelectZoom.Image")));
            this.btnTsSelectZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTsSelectZoom.Name = "btnTsSelectZoom";
            this.btnTsSelectZoom.Size = new System.Drawing.Size(28, 28);
            this.btnTsSelectZoom.Text = "Selection Zoom";
            this.btnTsSelectZoom.Click += new System.EventHandler(this.btnTsSelectZoom_Click);
            // 
            // btnTsPrint
            // 
            this.btnTsPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTsPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnTsPrint.Image")));
            this.btnTsPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTsPrint.Name = "btnTsPrint";
            this.btnTsPrint.Size = new System.Drawing.Size(28, 28);
            this.btnTsPrint.Text = "Print";
            this.btnTsPrint.Click += new System.EventHandler(this.btnTsPrint_Click);
            // 
            // btnTsZoomIn
            // 
            this.btnTsZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTsZoomIn.Enabled = false;
            this.btnTsZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnTsZoomIn.Image")));
            this.btnTsZoomIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnTsZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTsZoomIn.Name = "btnTsZoomIn";
            this.btnTsZoomIn.Size = new System.Drawing.Size(23, 28);
            this.btnTsZoomIn.Text = "toolStripButton1";
            this.btnTsZoomIn.ToolTipText = "Zoom In";
            this.btnTsZoomIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTsZoomIn_MouseDown);
            this.btnTsZoomIn.MouseLeave += new System.EventHandler(this.btnTsZoomIn_MouseLeave);
            this.btnTsZoomIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTsZoomIn_MouseUp);
            // 
            // btnTsZoomOut
            // 
            this.btnTsZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTsZoomOut.Enabled = false;
            this.btnTsZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnTsZoomOut.Image")));
            this.btnTsZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnTsZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTsZoomOut.Name = "btnTsZoomOut";
            this.btnTsZoomOut.Size = new System.Drawing.Size(23, 28);
            this.btnTsZoomOut.Text = "Zoom Out";
            this.btnTsZoomOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTsZoomOut_MouseDown);
            this.btnTsZoomOut.MouseLeave += new System.EventHandler(this.btnTsZoomOut_MouseLeave);
            this.btnTsZoomOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTsZoomOut_MouseUp);
            // 
            // btnTsScaleBoth
            // 
            this.btnTsScaleBoth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTsScaleBoth.Enabled = false;
            this.btnTsScaleBoth.Image = ((System.Drawing.Image)(resources.GetObject("btnTsScaleBoth.Image")));
            this.btnTsScaleBoth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTsScaleBoth.Name = "btnTsScaleBoth";
            this.btnTsScaleBoth.Size = new System.Drawing.Size(28, 28);
            this.btnTsScaleBoth.Text = "Scale both axes to include all data";
            this.btnTsScaleBoth.Click += new System.EventHandler(this.btnTsScaleBoth_Click);
            // 
            // btnTsScaleX
            // 
            this.btnTsScaleX.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTsScaleX.Enabled = false;
            this.btnTsScaleX.Image = ((System.Drawing.Image)(resources.GetObject("btnTsScaleX.Image")));
            this.btnTsScaleX.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTsScaleX.Name = "btnTsScaleX";
            this.btnTsScaleX.Size = new System.Drawing.Size(28, 28);
            this.btnTsScaleX.Text = "Scale horizontal (x) axis to include all data";
            this.btnTsScaleX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTsScaleX_MouseUp);
            // 
            // btnTsScaleY
            // 
            this.btnTsScaleY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTsScaleY.Enabled = false;
            this.btnTsScaleY.Image = ((System.Drawing.Image)(resources.GetObject("btnTsScaleY.Image")));
            this.btnTsScaleY.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTsScaleY.Name = "btnTsScaleY";
            this.btnTsScaleY.Size = new System.Drawing.Size(28, 28);
            this.btnTsScaleY.Text = "Scale vertical (y) axis to include all data";
            this.btnTsScaleY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTsScaleY_MouseUp);
            // 
            // btnTsClock
            // 
            this.btnTsClock.BackColor = System.Drawing.Color.White;
            this.btnTsClock.CheckOnClick = true;
            this.btnTsClock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTsClock.Enabled = false;
            this.btnTsClock.Image = ((System.Drawing.Image)(resources.GetObject("btnTsClock.Image")));
            this.btnTsClock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTsClock.Name = "btnTsClock";
            this.btnTsClock.Size = new System.Drawing.Size(28, 28);
            this.btnTsClock.Text = "Toggle Auto-Scroll";
            this.btnTsClock.Click += new System.EventHandler(this.btnTsClock_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownload.BackColor = System.Drawing.Color.Yellow;
            this.btnDownload.Location = new System.Drawing.Point(687, 5);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(106, 28);
            this.btnDownload.TabIndex = 43;
            this.btnDownload.Text = "Download";
            this.btnDownload.UseVisualStyleBackColor = false;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // lblVisibleMains
            // 
            this.lblVisibleMains.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVisibleMains.AutoSize = true;
            this.lblVisibleMains.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblVisibleMains.ForeColor = System.Drawing.Color.Black;
            this.lblVisibleMains.Location = new System.Drawing.Point(3, 345);
            this.lblVisibleMains.Name = "lblVisibleMains";
            this.lblVisibleMains.Size = new System.Drawing.Size(112, 17);
            this.lblVisibleMains.TabIndex = 20;
            this.lblVisibleMains.Text = "Visible Channels";
            // 
            // tabPageChannels
            // 
            this.tabPageChannels.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPageChannels.Controls.Add(this.tableLayoutPanelSubs);
            this.tabPageChannels.Controls.Add(this.pnlSubsFooter);
            this.tabPageChannels.Location = new System.Drawing.Point(4, 32);
            this.tabPageChannels.Name = "tabPageChannels";
            this.tabPageChannels.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChannels.Size = new System.Drawing.Size(799, 371);
            this.tabPageChannels.TabIndex = 1;
            this.tabPageChannels.Text = "Ch 1-16";
            // 
            // tableLayoutPanelSubs
            // 
            this.tableLayoutPanelSubs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelSubs.AutoScroll = true;
            this.tableLayoutPanelSubs.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSubs.BackColor = System.Drawing.Color.Gainsboro;
            this.tableLayoutPanelSubs.ColumnCount = 4;
            this.tableLayoutPanelSubs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.14005F));
            this.tableLayoutPanelSubs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.85995F));
            this.tableLayoutPanelSubs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 203F));
            this.tableLayoutPanelSubs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 596F));
            this.tableLayoutPanelSubs.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.tableLayoutPanelSubs.Location = new System.Drawing.Point(0, 40);
            this.tableLayoutPanelSubs.Name = "tableLayoutPanelSubs";
            this.tableLayoutPanelSubs.RowCount = 4;
            this.tableLayoutPanelSubs.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSubs.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSubs.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSubs.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSubs.Size = new System.Drawing.Size(799, 299);
            this.tableLayoutPanelSubs.TabIndex = 0;
            // 
            // pnlSubsFooter
            // 
            this.pnlSubsFooter.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlSubsFooter.Controls.Add(this.pnlSub16);
            this.pnlSubsFooter.Controls.Add(this.pnlSub15);
            this.pnlSubsFooter.Controls.Add(this.pnlSub14);
            this.pnlSubsFooter.Controls.Add(this.pnlSub13);
            this.pnlSubsFooter.Controls.Add(this.pnlSub12);
            this.pnlSubsFooter.Controls.Add(this.pnlSub11);
            this.pnlSubsFooter.Controls.Add(this.pnlSub10);
            this.pnlSubsFooter.Controls.Add(this.pnlSub9);
            this.pnlSubsFooter.Controls.Add(this.pnlSub8);
            this.pnlSubsFooter.Controls.Add(this.pnlSub7);
            this.pnlSubsFooter.Controls.Add(this.pnlSub6);
            this.pnlSubsFooter.Controls.Add(this.pnlSub5);
            this.pnlSubsFooter.Controls.Add(this.pnlSub4);
            this.pnlSubsFooter.Controls.Add(this.pnlSub3);
            this.pnlSubsFooter.Controls.Add(this.pnlSub2);
            this.pnlSubsFooter.Controls.Add(this.pnlSub1);
            this.pnlSubsFooter.Controls.Add(this.pnlSubNone);
            this.pnlSubsFooter.Controls.Add(this.pnlSubAll);
            this.pnlSubsFooter.Controls.Add(this.lblVisibleSubs);
            this.pnlSubsFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSubsFooter.Location = new System.Drawing.Point(3, 339);
            this.pnlSubsFooter.Name = "pnlSubsFooter";
            this.pnlSubsFooter.Size = new System.Drawing.Size(793, 29);
            this.pnlSubsFooter.TabIndex = 18;
            // 
            // pnlSub16
            // 
            this.pnlSub16.Location = new System.Drawing.Point(548, 2);
            this.pnlSub16.Name = "pnlSub16";
            this.pnlSub16.Size = new System.Drawing.Size(26, 26);
            this.pnlSub16.TabIndex = 21;
            this.pnlSub16.Click += new System.EventHandler(this.pnlSubChan_Click);
            // 
            // pnlSub15
            // 
            this.pnlSub15.Location = new System.Drawing.Point(519, 2);
            this.pnlSub15.Name = "pnlSub15";
            this.pnlSub15.Size = new System.Drawing.Size(26, 26);
            this.pnlSub15.TabIndex = 21;
            this.pnlSub15.Click += new System.EventHandler(this.pnlSubChan_Click);
            // 
            // pnlSub14
            // 
            this.pnlSub14.Location = new System.Drawing.Point(490, 2);
            this.pnlSub14.Name = "pnlSub14";
            this.pnlSub14.Size = new System.Drawing.Size(26, 26);
            this.pnlSub14.TabIndex = 21;
            this.pnlSub14.Click += new System.EventHandler(this.pnlSubChan_Click);
            // 
            // pnlSub13
            // 
            this.pnlSub13.Location = new System.Drawing.Point(461, 2);
            this.pnlSub13.Name = "pnlSub13";
            this.pnlSub13.Size = new System.Drawing.Size(26, 26);
            this.pnlSub13.TabIndex = 21;
            this.pnlSub13.Click += new System.EventHandler(this.pnlSubChan_Click);
            // 
            // pnlSub12
            // 
            this.pnlSub12.Location = new System.Drawing.Point(432, 2);
            this.pnlSub12.Name = "pnlSub12";
            this.pnlSub12.Size = new System.Drawing.Size(26, 26);
            this.pnlSub12.TabIndex = 21;
            this.pnlSub12.Click += new System.EventHandler(this.pnlSubChan_Click);
            // 
            // pnlSub11
            // 
            this.pnlSub11.Location = new System.Drawing.Point(403, 2);
            this.pnlSub11.Name = "pnlSub11";
            this.pnlSub11.Size = new System.Drawing.Size(26, 26);
            this.pnlSub11.TabIndex = 21;
            this.pnlSub11.Click += new System.EventHandler(this.pnlSubChan_Click);
            // 
            // pnlSub10
            // 
            this.pnlSub10.Location = new System.Drawing.Point(374, 2);
            this.pnlSub10.Name = "pnlSub10";
            this.pnlSub10.Size = new System.Drawing.Size(26, 26);
            this.pnlSub10.TabIndex = 21;
            this.pnlSub10.Click += new System.EventHandler(this.pnlSubChan_Click);
            // 
            // pnlSub9
            // 
            this.pnlSub9.Location = new System.Drawing.Point(345, 2);
            this.pnlSub9.Name = "pnlSub9";
            this.pnlSub9.Size = new System.Drawing.Size(26, 26);
            this.pnlSub9.TabIndex = 21;
            this.pnlSub9.Click += new System.EventHandler(this.pnlSubChan_Click);
            // 
            // pnlSub8
            // 
            this.pnlSub8.Location = new System.Drawing.Point(316, 2);
            this.pnlSub8.Name = "pnlSub8";
            this.pnlSub8.Size = new System.Drawing.Size(26, 26);
            this.pnlSub8.TabIndex = 21;
            this.pnlSub8.Click += new System.EventHandler(this.pnlSubChan_Click);
            // 
            // pnlSub7
            // 
            this.pnlSub7.Location = new System.Drawing.Point(287, 2);
            this.pnlSub7.Name = "pnlSub7";
            this.pnlSub7.Size = new System.Drawing.Size(26, 26);
            this.pnlSub7.TabIndex = 21;
            this.pnlSub7.Click += new System.EventHandler(this.pnlSubChan_Click);
            // 
            // pnlSub6
            // 
            this.pnlSub6.Location = new System.Drawing.Point(258, 2);
            this.pnlSub6.Name = "pnlSub6";
            this.pnlSub6.Size = new System.Drawing.Size(26, 26);
            this.pnlSub6.TabIndex = 21;
            this.pnlSub6.Click += new System.EventHandler(this.pnlSubChan_Click);
            // 
            // pnlSub5
            // 
            this.pnlSub5.Location = new System.Drawing.Point(229, 2);
            this.pnlSub5.Name = "pnlSub5";
            this.pnlSub5.Size = new System.Drawing.Size(26, 26);
            this.pnlSub5.TabIndex = 21;
            this.pnlSub5.Click += new System.EventHandler(this.pnlSubChan_Click);
            // 
            // pnlSub4
            // 
            this.pnlSub4.Location = new System.Drawing.Point(200, 2);
            this.pnlSub4.Name = "pnlSub4";
            this.pnlSub4.Size = new System.Drawing.Size(26, 26);
            this.pnlSub4.TabIndex = 21;
            this.pnlSub4.Click += new System.EventHandler(this.pnlSubChan_Click);
            // 
            // pnlSub3
            // 
            this.pnlSub3.Location = new System.Drawing.Point(171, 2);
            this.pnlSub3.Name = "pnlSub3";
            this.pnlSub3.Size = new System.Drawing.Size(26, 26);
            this.pnlSub3.TabIndex = 21;
            this.pnlSub3.Click += new System.EventHandler(this.pnlSubChan_Click);
            // 
            // pnlSub2
            // 
            this.pnlSub2.Location = new System.Drawing.Point(142, 2);
            this.pnlSub2.Name = "pnlSub2";
            this.pnlSub2.Size = new System.Drawing.Size(26, 26);
            this.pnlSub2.TabIndex = 21;
            this.pnlSub2.Click += new System.EventHandler(this.pnlSubChan_Click);
            // 
            // pnlSub1
            // 
            this.pnlSub1.Location = new System.Drawing.Point(113, 2);
            this.pnlSub1.Name = "pnlSub1";
            this.pnlSub1.Size = new System.Drawing.Size(26, 26);
            this.pnlSub1.TabIndex = 20;
            this.pnlSub1.Click += new System.EventHandler(this.pnlSubChan_Click);
            // 
            // pnlSubNone
            // 
            this.pnlSubNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSubNone.BackColor = System.Drawing.Color.Transparent;
            this.pnlSubNone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSubNone.BackgroundImage")));
            this.pnlSubNone.Location = new System.Drawing.Point(720, 2);
            this.pnlSubNone.Name = "pnlSubNone";
            this.pnlSubNone.Size = new System.Drawing.Size(69, 26);
            this.pnlSubNone.TabIndex = 19;
            this.pnlSubNone.Click += new System.EventHandler(this.pnlSubNone_Click);
            this.pnlSubNone.MouseEnter += new System.EventHandler(this.pnlSubNone_MouseEnter);
            this.pnlSubNone.MouseLeave += new System.EventHandler(this.pnlSubNone_MouseLeave);
            // 
            // pnlSubAll
            // 
            this.pnlSubAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSubAll.BackColor = System.Drawing.Color.Transparent;
            this.pnlSubAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSubAll.BackgroundImage")));
            this.pnlSubAll.Location = new System.Drawing.Point(664, 2);
            this.pnlSubAll.Name = "pnlSubAll";
            this.pnlSubAll.Size = new System.Drawing.Size(53, 26);
            this.pnlSubAll.TabIndex = 18;
            this.pnlSubAll.Click += new System.EventHandler(this.pnlSubAll_Click);
            this.pnlSubAll.MouseEnter += new System.EventHandler(this.pnlSubAll_MouseEnter);
            this.pnlSubAll.MouseLeave += new System.EventHandler(this.pnlSubAll_MouseLeave);
            // 
            // lblVisibleSubs
            // 
            this.lblVisibleSubs.AutoSize = true;
            this.lblVisibleSubs.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblVisibleSubs.ForeColor = System.Drawing.Color.Black;
            this.lblVisibleSubs.Location = new System.Drawing.Point(0, 6);
            this.lblVisibleSubs.Name = "lblVisibleSubs";
            this.lblVisibleSubs.Size = new System.Drawing.Size(112, 17);
            this.lblVisibleSubs.TabIndex = 1;
            this.lblVisibleSubs.Text = "Visible Channels";
            // 
            // tabPageBarGraph
            // 
            this.tabPageBarGraph.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPageBarGraph.Controls.Add(this.panGraphPane);
            this.tabPageBarGraph.Controls.Add(this.panBarUpper);
            this.tabPageBarGraph.Location = new System.Drawing.Point(4, 32);
            this.tabPageBarGraph.Name = "tabPageBarGraph";
            this.tabPageBarGraph.Size = new System.Drawing.Size(799, 371);
            this.tabPageBarGraph.TabIndex = 2;
            this.tabPageBarGraph.Text = "Distribution";
            // 
            // panGraphPane
            // 
            this.panGraphPane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panGraphPane.BackColor = System.Drawing.Color.Transparent;
            this.panGraphPane.Location = new System.Drawing.Point(0, 38);
            this.panGraphPane.Name = "panGraphPane";
            this.panGraphPane.Size = new System.Drawing.Size(799, 299);
            this.panGraphPane.TabIndex = 0;
            // 
            // panBarUpper
            // 
            this.panBarUpper.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panBarUpper.BackColor = System.Drawing.Color.Transparent;
            this.panBarUpper.Controls.Add(this.pnlDist16);
            this.panBarUpper.Controls.Add(this.pnlDist15);
            this.panBarUpper.Controls.Add(this.pnlDist14);
            this.panBarUpper.Controls.Add(this.pnlDist13);
            this.panBarUpper.Controls.Add(this.pnlDist12);
            this.panBarUpper.Controls.Add(this.pnlDist11);
            this.panBarUpper.Controls.Add(this.pnlDist10);
            this.panBarUpper.Controls.Add(this.pnlDist9);
            this.panBarUpper.Controls.Add(this.pnlDist8);
            this.panBarUpper.Controls.Add(this.pnlDist7);
            this.panBarUpper.Controls.Add(this.pnlDist6);
            this.panBarUpper.Controls.Add(this.pnlDist5);
            this.panBarUpper.Controls.Add(this.pnlDist4);
            this.panBarUpper.Controls.Add(this.pnlDist3);
            this.panBarUpper.Controls.Add(this.pnlDist2);
            this.panBarUpper.Controls.Add(this.pnlDist1);
            this.panBarUpper.Controls.Add(this.lblBarWidth);
            this.panBarUpper.Controls.Add(this.trackBar1);
            this.panBarUpper.Location = new System.Drawing.Point(2, 334);
            this.panBarUpper.Name = "panBarUpper";
            this.panBarUpper.Size = new System.Drawing.Size(793, 50);
            this.panBarUpper.TabIndex = 16;
            // 
            // pnlDist16
            // 
            this.pnlDist16.Location = new System.Drawing.Point(487, 6);
            this.pnlDist16.Name = "pnlDist16";
            this.pnlDist16.Size = new System.Drawing.Size(26, 26);
            this.pnlDist16.TabIndex = 19;
            this.pnlDist16.Click += new System.EventHandler(this.pnlDistChan_Click);
            // 
            // pnlDist15
            // 
            this.pnlDist15.Location = new System.Drawing.Point(455, 6);
            this.pnlDist15.Name = "pnlDist15";
            this.pnlDist15.Size = new System.Drawing.Size(26, 26);
            this.pnlDist15.TabIndex = 19;
            this.pnlDist15.Click += new System.EventHandler(this.pnlDistChan_Click);
            // 
            // pnlDist14
            // 
            this.pnlDist14.Location = new System.Drawing.Point(423, 6);
            this.pnlDist14.Name = "pnlDist14";
            this.pnlDist14.Size = new System.Drawing.Size(26, 26);
            this.pnlDist14.TabIndex = 19;
            this.pnlDist14.Click += new System.EventHandler(this.pnlDistChan_Click);
            // 
            // pnlDist13
            // 
            this.pnlDist13.Location = new System.Drawing.Point(391, 6);
            this.pnlDist13.Name = "pnlDist13";
            this.pnlDist13.Size = new System.Drawing.Size(26, 26);
            this.pnlDist13.TabIndex = 19;
            this.pnlDist13.Click += new System.EventHandler(this.pnlDistChan_Click);
            // 
            // pnlDist12
            // 
            this.pnlDist12.Location = new System.Drawing.Point(359, 6);
            this.pnlDist12.Name = "pnlDist12";
            this.pnlDist12.Size = new System.Drawing.Size(26, 26);
            this.pnlDist12.TabIndex = 19;
            this.pnlDist12.Click += new System.EventHandler(this.pnlDistChan_Click);
            // 
            // pnlDist11
            // 
            this.pnlDist11.Location = new System.Drawing.Point(327, 6);
            this.pnlDist11.Name = "pnlDist11";
            this.pnlDist11.Size = new System.Drawing.Size(26, 26);
            this.pnlDist11.TabIndex = 19;
            this.pnlDist11.Click += new System.EventHandler(this.pnlDistChan_Click);
            // 
            // pnlDist10
            // 
            this.pnlDist10.Location = new System.Drawing.Point(295, 6);
            this.pnlDist10.Name = "pnlDist10";
            this.pnlDist10.Size = new System.Drawing.Size(26, 26);
            this.pnlDist10.TabIndex = 19;
            this.pnlDist10.Click += new System.EventHandler(this.pnlDistChan_Click);
            // 
            // pnlDist9
            // 
            this.pnlDist9.Location = new System.Drawing.Point(263, 6);
            this.pnlDist9.Name = "pnlDist9";
            this.pnlDist9.Size = new System.Drawing.Size(26, 26);
            this.pnlDist9.TabIndex = 19;
            this.pnlDist9.Click += new System.EventHandler(this.pnlDistChan_Click);
            // 
            // pnlDist8
            // 
            this.pnlDist8.Location = new System.Drawing.Point(231, 6);
            this.pnlDist8.Name = "pnlDist8";
            this.pnlDist8.Size = new System.Drawing.Size(26, 26);
            this.pnlDist8.TabIndex = 19;
            this.pnlDist8.Click += new System.EventHandler(this.pnlDistChan_Click);
            // 
            // pnlDist7
            // 
            this.pnlDist7.Location = new System.Drawing.Point(199, 6);
            this.pnlDist7.Name = "pnlDist7";
            this.pnlDist7.Size = new System.Drawing.Size(26, 26);
            this.pnlDist7.TabIndex = 19;
            this.pnlDist7.Click += new System.EventHandler(this.pnlDistChan_Click);
            // 
            // pnlDist6
            // 
            this.pnlDist6.Location = new System.Drawing.Point(167, 6);
            this.pnlDist6.Name = "pnlDist6";
            this.pnlDist6.Size = new System.Drawing.Size(26, 26);
            this.pnlDist6.TabIndex = 19;
            this.pnlDist6.Click += new System.EventHandler(this.pnlDistChan_Click);
            // 
            // pnlDist5
            // 
            this.pnlDist5.Location = new System.Drawing.Point(135, 6);
            this.pnlDist5.Name = "pnlDist5";
            this.pnlDist5.Size = new System.Drawing.Size(26, 26);
            this.pnlDist5.TabIndex = 19;
            this.pnlDist5.Click += new System.EventHandler(this.pnlDistChan_Click);
            // 
            // pnlDist4
            // 
            this.pnlDist4.Location = new System.Drawing.Point(103, 6);
            this.pnlDist4.Name = "pnlDist4";
            this.pnlDist4.Size = new System.Drawing.Size(26, 26);
            this.pnlDist4.TabIndex = 19;
            this.pnlDist4.Click += new System.EventHandler(this.pnlDistChan_Click);
            // 
            // pnlDist3
            // 
            this.pnlDist3.Location = new System.Drawing.Point(71, 6);
            this.pnlDist3.Name = "pnlDist3";
            this.pnlDist3.Size = new System.Drawing.Size(26, 26);
            this.pnlDist3.TabIndex = 19;
            this.pnlDist3.Click += new System.EventHandler(this.pnlDistChan_Click);
            // 
            // pnlDist2
            // 
            this.pnlDist2.Location = new System.Drawing.Point(39, 6);
            this.pnlDist2.Name = "pnlDist2";
            this.pnlDist2.Size = new System.Drawing.Size(26, 26);
            this.pnlDist2.TabIndex = 19;
            this.pnlDist2.Click += new System.EventHandler(this.pnlDistChan_Click);
            // 
            // pnlDist1
            // 
            this.pnlDist1.Location = new System.Drawing.Point(7, 6);
            this.pnlDist1.Name = "pnlDist1";
            this.pnlDist1.Size = new System.Drawing.Size(26, 26);
            this.pnlDist1.TabIndex = 18;
            this.pnlDist1.Click += new System.EventHandler(this.pnlDistChan_Click);
            // 
            // lblBarWidth
            // 
            this.lblBarWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBarWidth.AutoSize = true;
            this.lblBarWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblBarWidth.Location = new System.Drawing.Point(721, 3);
            this.lblBarWidth.Name = "lblBarWidth";
            this.lblBarWidth.Size = new System.Drawing.Size(54, 13);
            this.lblBarWidth.TabIndex = 17;
            this.lblBarWidth.Text = "Bar Width";
            // 
            // trackBar1
            // 
            this.trackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar1.BackColor = System.Drawing.Color.Gainsboro;
            this.trackBar1.Location = new System.Drawing.Point(710, 16);
            this.trackBar1.Maximum = 20;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(79, 45);
            this.trackBar1.TabIndex = 16;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // tabPageViewData
            // 
            this.tabPageViewData.BackColor = System.Drawing.Color.Silver;
            this.tabPageViewData.Controls.Add(this.lblNumPages);
            this.tabPageViewData.Controls.Add(this.lblPageNums);
            this.tabPageViewData.Controls.Add(this.cmbSamplesPerPage);
            this.tabPageViewData.Controls.Add(this.label2);
            this.tabPageViewData.Controls.Add(this.btnGo);
            this.tabPageViewData.Controls.Add(this.txtJumpToPage);
            this.tabPageViewData.Controls.Add(this.label1);
            this.tabPageViewData.Controls.Add(this.btnLast);
            this.tabPageViewData.Controls.Add(this.btnNext);
            this.tabPageViewData.Controls.Add(this.btnPrev);
            this.tabPageViewData.Controls.Add(this.btnFirst);
            this.tabPageViewData.Controls.Add(this.pbExportRange);
            this.tabPageViewData.Controls.Add(this.dgvViewData);
            this.tabPageViewData.Location = new System.Drawing.Point(4, 32);
            this.tabPageViewData.Name = "tabPageViewData";
            this.tabPageViewData.Size = new System.Drawing.Size(799, 371);
            this.tabPageViewData.TabIndex = 3;
            this.tabPageViewData.Text = "List View";
            // 
            // lblNumPages
            // 
            this.lblNumPages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumPages.AutoSize = true;
            this.lblNumPages.BackColor = System.Drawing.Color.Transparent;
            this.lblNumPages.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblNumPages.Location = new System.Drawing.Point(716, 10);
            this.lblNumPages.Name = "lblNumPages";
            this.lblNumPages.Size = new System.Drawing.Size(12, 17);
            this.lblNumPages.TabIndex = 20;
            this.lblNumPages.Text = "/";
            this.lblNumPages.Visible = false;
            // 
            // lblPageNums
            // 
            this.lblPageNums.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPageNums.AutoSize = true;
            this.lblPageNums.BackColor = System.Drawing.Color.Transparent;
            this.lblPageNums.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblPageNums.Location = new System.Drawing.Point(250, 344);
            this.lblPageNums.Name = "lblPageNums";
            this.lblPageNums.Size = new System.Drawing.Size(81, 17);
            this.lblPageNums.TabIndex = 19;
            this.lblPageNums.Text = "Page 1 of 1";
            // 
            // cmbSamplesPerPage
            // 
            this.cmbSamplesPerPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSamplesPerPage.FormattingEnabled = true;
            this.cmbSamplesPerPage.Items.AddRange(new object[] {
            "25",
            "50",
            "100",
            "250",
            "500",
            "1000"});
            this.cmbSamplesPerPage.Location = new System.Drawing.Point(130, 4);
            this.cmbSamplesPerPage.Name = "cmbSamplesPerPage";
            this.cmbSamplesPerPage.Size = new System.Drawing.Size(92, 28);
            this.cmbSamplesPerPage.TabIndex = 18;
            this.cmbSamplesPerPage.SelectedIndexChanged += new System.EventHandler(this.cmbSamplesPerPage_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label2.Location = new System.Drawing.Point(6, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 17);
            this.label2.TabIndex = 17;
            this.label2.Text = "Samples per page:";
            // 
            // btnGo
            // 
            this.btnGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGo.BackColor = System.Drawing.Color.Transparent;
            this.btnGo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnGo.Location = new System.Drawing.Point(759, 6);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(35, 23);
            this.btnGo.TabIndex = 16;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Visible = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // txtJumpToPage
            // 
            this.txtJumpToPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJumpToPage.Location = new System.Drawing.Point(662, 4);
            this.txtJumpToPage.Name = "txtJumpToPage";
            this.txtJumpToPage.Size = new System.Drawing.Size(51, 26);
            this.txtJumpToPage.TabIndex = 15;
            this.txtJumpToPage.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label1.Location = new System.Drawing.Point(558, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 17);
            this.label1.TabIndex = 14;
            this.label1.Text = "Jump to page:";
            this.label1.Visible = false;
            // 
            // btnLast
            // 
            this.btnLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLast.BackColor = System.Drawing.Color.Transparent;
            this.btnLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnLast.Location = new System.Drawing.Point(491, 6);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(54, 23);
            this.btnLast.TabIndex = 13;
            this.btnLast.Text = "Last";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnNext.Location = new System.Drawing.Point(431, 6);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(54, 23);
            this.btnNext.TabIndex = 12;
            this.btnNext.Text = ">>";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrev.BackColor = System.Drawing.Color.Transparent;
            this.btnPrev.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnPrev.Location = new System.Drawing.Point(371, 6);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(54, 23);
            this.btnPrev.TabIndex = 11;
            this.btnPrev.Text = "<<";
            this.btnPrev.UseVisualStyleBackColor = false;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFirst.BackColor = System.Drawing.Color.Transparent;
            this.btnFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnFirst.Location = new System.Drawing.Point(311, 6);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(54, 23);
            this.btnFirst.TabIndex = 10;
            this.btnFirst.Text = "First";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // pbExportRange
            // 
            this.pbExportRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbExportRange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbExportRange.BackgroundImage")));
            this.pbExportRange.Location = new System.Drawing.Point(5, 340);
            this.pbExportRange.Name = "pbExportRange";
            this.pbExportRange.Size = new System.Drawing.Size(152, 26);
            this.pbExportRange.TabIndex = 9;
            this.pbExportRange.TabStop = false;
            this.pbExportRange.Click += new System.EventHandler(this.pbExportRange_Click);
            // 
            // dgvViewData
            // 
            this.dgvViewData.AllowUserToAddRows = false;
            this.dgvViewData.AllowUserToDeleteRows = false;
            this.dgvViewData.AllowUserToResizeRows = false;
            this.dgvViewData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvViewData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvViewData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvViewData.Location = new System.Drawing.Point(0, 36);
            this.dgvViewData.Name = "dgvViewData";
            this.dgvViewData.ReadOnly = true;
            this.dgvViewData.RowHeadersVisible = false;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dgvViewData.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvViewData.Size = new System.Drawing.Size(799, 299);
            this.dgvViewData.TabIndex = 0;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "XVI Data Viewer";
            this.notifyIcon1.Visible = true;
            // 
            // timerPoll
            // 
            this.timerPoll.Interval = 1000;
            this.timerPoll.Tick += new System.EventHandler(this.timerPoll_Tick);
            // 
            // lblTimeRemaining
            // 
            this.lblTimeRemaining.AutoSize = true;
            this.lblTimeRemaining.BackColor = System.Drawing.SystemColors.Control;
            this.lblTimeRemaining.ForeColor = System.Drawing.Color.Black;
            this.lblTimeRemaining.Location = new System.Drawing.Point(691, 6);
            this.lblTimeRemaining.Name = "lblTimeRemaining";
            this.lblTimeRemaining.Size = new System.Drawing.Size(0, 13);
            this.lblTimeRemaining.TabIndex = 1;
            // 
            // timerKeyState
            // 
            this.timerKeyState.Enabled = true;
            this.timerKeyState.Tick += new System.EventHandler(this.timerMouseState_Tick);
            // 
            // timerProcessStats
            // 
            this.timerProcessStats.Enabled = true;
            this.timerProcessStats.Interval = 5000;
            this.timerProcessStats.Tick += new System.EventHandler(this.timerProcessStats_Tick);
            // 
            // timerZoom
            // 
            this.timerZoom.Interval = 1000;
            this.timerZoom.Tick += new System.EventHandler(this.timerZoom_Tick);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.ShowIcon = false;
            this.printPreviewDialog1.Visible = false;
            // 
            // lblMainStatus
            // 
            this.lblMainStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMainStatus.AutoSize = true;
            this.lblMainStatus.ForeColor = System.Drawing.Color.Black;
            this.lblMainStatus.Location = new System.Drawing.Point(7, 467);
            this.lblMainStatus.Name = "lblMainStatus";
            this.lblMainStatus.Size = new System.Drawing.Size(0, 13);
            this.lblMainStatus.TabIndex = 47;
            // 
            // lblSamplesCount
            // 
            this.lblSamplesCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSamplesCount.AutoSize = true;
            this.lblSamplesCount.ForeColor = System.Drawing.Color.Black;
            this.lblSamplesCount.Location = new System.Drawing.Point(13, 467);
            this.lblSamplesCount.Name = "lblSamplesCount";
            this.lblSamplesCount.Size = new System.Drawing.Size(0, 13);
            this.lblSamplesCount.TabIndex = 46;
            // 
            // lblBarRange
            // 
            this.lblBarRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBarRange.AutoSize = true;
            this.lblBarRange.ForeColor = System.Drawing.Color.Black;
            this.lblBarRange.Location = new System.Drawing.Point(167, 467);
            this.lblBarRange.Name = "lblBarRange";
            this.lblBarRange.Size = new System.Drawing.Size(0, 13);
            this.lblBarRange.TabIndex = 45;
            // 
            // pnlSourceAndSettings
            // 
            this.pnlSourceAndSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSourceAndSettings.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlSourceAndSettings.Controls.Add(this.pnlDataRange);
            this.pnlSourceAndSettings.Controls.Add(this.pnlDataSource);
            this.pnlSourceAndSettings.Location = new System.Drawing.Point(647, 56);
            this.pnlSourceAndSettings.Name = "pnlSourceAndSettings";
            this.pnlSourceAndSettings.Size = new System.Drawing.Size(159, 32);
            this.pnlSourceAndSettings.TabIndex = 48;
            // 
            // pnlDataRange
            // 
            this.pnlDataRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDataRange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlDataRange.BackgroundImage")));
            this.pnlDataRange.Location = new System.Drawing.Point(5, 4);
            this.pnlDataRange.Name = "pnlDataRange";
            this.pnlDataRange.Size = new System.Drawing.Size(75, 24);
            this.pnlDataRange.TabIndex = 29;
            this.pnlDataRange.Click += new System.EventHandler(this.pnlDataRange_Click);
            this.pnlDataRange.MouseEnter += new System.EventHandler(this.pnlDataRange_MouseEnter);
            this.pnlDataRange.MouseLeave += new System.EventHandler(this.pnlDataRange_MouseLeave);
            // 
            // pnlDataSource
            // 
            this.pnlDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDataSource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlDataSource.BackgroundImage")));
            this.pnlDataSource.Location = new System.Drawing.Point(82, 4);
            this.pnlDataSource.Name = "pnlDataSource";
            this.pnlDataSource.Size = new System.Drawing.Size(75, 24);
            this.pnlDataSource.TabIndex = 28;
            this.pnlDataSource.Click += new System.EventHandler(this.pnlDataSource_Click);
            this.pnlDataSource.MouseEnter += new System.EventHandler(this.pnlDataSource_MouseEnter);
            this.pnlDataSource.MouseLeave += new System.EventHandler(this.pnlDataSource_MouseLeave);
            // 
            // timerAutoDownload
            // 
            this.timerAutoDownload.Interval = 1000;
            this.timerAutoDownload.Tick += new System.EventHandler(this.timerAutoDownload_Tick);
            // 
            // DataViewerUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.pnlSourceAndSettings);
            this.Controls.Add(this.tabControlForm1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblMainStatus);
            this.Controls.Add(this.lblSamplesCount);
            this.Controls.Add(this.lblBarRange);
            this.Controls.Add(this.lblTimeRemaining);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "DataViewerUC";
            this.Size = new System.Drawing.Size(807, 485);
            this.Load += new System.EventHandler(this.DataViewerUC_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.panel2.ResumeLayout(false);
            this.tabControlForm1.ResumeLayout(false);
            this.tabPageMainGraph.ResumeLayout(false);
            this.tabPageMainGraph.PerformLayout();
            this.pnlGraphHeader.ResumeLayout(false);
            this.pnlGraphHeader.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPageChannels.ResumeLayout(false);
            this.pnlSubsFooter.ResumeLayout(false);
            this.pnlSubsFooter.PerformLayout();
            this.tabPageBarGraph.ResumeLayout(false);
            this.panBarUpper.ResumeLayout(false);
            this.panBarUpper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.tabPageViewData.ResumeLayout(false);
            this.tabPageViewData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbExportRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvViewData)).EndInit();
            this.pnlSourceAndSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion


    }
}
