namespace WorkBench
{
    partial class Settings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.chkLineBreak = new System.Windows.Forms.CheckBox();
            this.numLineBreak = new System.Windows.Forms.NumericUpDown();
            this.chkAutoConnect = new System.Windows.Forms.CheckBox();
            this.chkAutoFollow = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numSamples = new System.Windows.Forms.NumericUpDown();
            this.numSecs = new System.Windows.Forms.NumericUpDown();
            this.numMins = new System.Windows.Forms.NumericUpDown();
            this.numHours = new System.Windows.Forms.NumericUpDown();
            this.numDays = new System.Windows.Forms.NumericUpDown();
            this.lblSamples = new System.Windows.Forms.Label();
            this.lblDays = new System.Windows.Forms.Label();
            this.lblSecs = new System.Windows.Forms.Label();
            this.lblMins = new System.Windows.Forms.Label();
            this.lblHours = new System.Windows.Forms.Label();
            this.radRealTime = new System.Windows.Forms.RadioButton();
            this.radSamples = new System.Windows.Forms.RadioButton();
            this.radTime = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmbLineBreak = new System.Windows.Forms.ComboBox();
            this.lblReadDevID = new System.Windows.Forms.Label();
            this.btnReadID = new System.Windows.Forms.Button();
            this.btnSetID = new System.Windows.Forms.Button();
            this.numDevID = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.listOne = new System.Windows.Forms.ListBox();
            this.btnScan = new System.Windows.Forms.Button();
            this.lblScan = new System.Windows.Forms.Label();
            this.cmbCOM = new System.Windows.Forms.ComboBox();
            this.lblCOM = new System.Windows.Forms.Label();
            this.ipTextBox = new iptb.IPTextBox();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.radTCP = new System.Windows.Forms.RadioButton();
            this.radRTU = new System.Windows.Forms.RadioButton();
            this.numExcludeUnderVal = new System.Windows.Forms.NumericUpDown();
            this.numExcludeOverVal = new System.Windows.Forms.NumericUpDown();
            this.chkExcludeUnder = new System.Windows.Forms.CheckBox();
            this.chkExcludeOver = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGraphing = new System.Windows.Forms.TabPage();
            this.tabConnection = new System.Windows.Forms.TabPage();
            this.numTimeout = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.lblSetDevID = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnTestConnection2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numLineBreak)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSamples)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSecs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDevID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExcludeUnderVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExcludeOverVal)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabGraphing.SuspendLayout();
            this.tabConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkLineBreak
            // 
            this.chkLineBreak.AutoSize = true;
            this.chkLineBreak.Location = new System.Drawing.Point(9, 72);
            this.chkLineBreak.Name = "chkLineBreak";
            this.chkLineBreak.Size = new System.Drawing.Size(222, 17);
            this.chkLineBreak.TabIndex = 21;
            this.chkLineBreak.Text = "Create line-graph break if no data for over";
            this.chkLineBreak.UseVisualStyleBackColor = true;
            this.chkLineBreak.CheckedChanged += new System.EventHandler(this.chkLineBreak_CheckedChanged);
            // 
            // numLineBreak
            // 
            this.numLineBreak.Enabled = false;
            this.numLineBreak.Location = new System.Drawing.Point(236, 71);
            this.numLineBreak.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numLineBreak.Name = "numLineBreak";
            this.numLineBreak.Size = new System.Drawing.Size(78, 20);
            this.numLineBreak.TabIndex = 20;
            this.numLineBreak.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkAutoConnect
            // 
            this.chkAutoConnect.AutoSize = true;
            this.chkAutoConnect.Location = new System.Drawing.Point(9, 153);
            this.chkAutoConnect.Name = "chkAutoConnect";
            this.chkAutoConnect.Size = new System.Drawing.Size(194, 17);
            this.chkAutoConnect.TabIndex = 18;
            this.chkAutoConnect.Text = "Auto-connect on application startup";
            this.chkAutoConnect.UseVisualStyleBackColor = true;
            // 
            // chkAutoFollow
            // 
            this.chkAutoFollow.AutoSize = true;
            this.chkAutoFollow.Checked = true;
            this.chkAutoFollow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoFollow.Location = new System.Drawing.Point(9, 180);
            this.chkAutoFollow.Name = "chkAutoFollow";
            this.chkAutoFollow.Size = new System.Drawing.Size(219, 17);
            this.chkAutoFollow.TabIndex = 17;
            this.chkAutoFollow.Text = "Auto-follow current time upon connection";
            this.chkAutoFollow.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numSamples);
            this.groupBox1.Controls.Add(this.numSecs);
            this.groupBox1.Controls.Add(this.numMins);
            this.groupBox1.Controls.Add(this.numHours);
            this.groupBox1.Controls.Add(this.numDays);
            this.groupBox1.Controls.Add(this.lblSamples);
            this.groupBox1.Controls.Add(this.lblDays);
            this.groupBox1.Controls.Add(this.lblSecs);
            this.groupBox1.Controls.Add(this.lblMins);
            this.groupBox1.Controls.Add(this.lblHours);
            this.groupBox1.Controls.Add(this.radRealTime);
            this.groupBox1.Controls.Add(this.radSamples);
            this.groupBox1.Controls.Add(this.radTime);
            this.groupBox1.Location = new System.Drawing.Point(9, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(390, 53);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Default horizontal (x) axis range";
            // 
            // numSamples
            // 
            this.numSamples.Location = new System.Drawing.Point(112, 55);
            this.numSamples.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numSamples.Name = "numSamples";
            this.numSamples.Size = new System.Drawing.Size(81, 20);
            this.numSamples.TabIndex = 18;
            this.numSamples.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSamples.Visible = false;
            // 
            // numSecs
            // 
            this.numSecs.Location = new System.Drawing.Point(256, 21);
            this.numSecs.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numSecs.Name = "numSecs";
            this.numSecs.Size = new System.Drawing.Size(45, 20);
            this.numSecs.TabIndex = 17;
            this.numSecs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numMins
            // 
            this.numMins.Location = new System.Drawing.Point(179, 21);
            this.numMins.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numMins.Name = "numMins";
            this.numMins.Size = new System.Drawing.Size(37, 20);
            this.numMins.TabIndex = 16;
            this.numMins.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numHours
            // 
            this.numHours.Location = new System.Drawing.Point(93, 21);
            this.numHours.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numHours.Name = "numHours";
            this.numHours.Size = new System.Drawing.Size(44, 20);
            this.numHours.TabIndex = 15;
            this.numHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numDays
            // 
            this.numDays.Location = new System.Drawing.Point(18, 21);
            this.numDays.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numDays.Name = "numDays";
            this.numDays.Size = new System.Drawing.Size(40, 20);
            this.numDays.TabIndex = 14;
            this.numDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSamples
            // 
            this.lblSamples.AutoSize = true;
            this.lblSamples.Location = new System.Drawing.Point(199, 57);
            this.lblSamples.Name = "lblSamples";
            this.lblSamples.Size = new System.Drawing.Size(45, 13);
            this.lblSamples.TabIndex = 13;
            this.lblSamples.Text = "samples";
            this.lblSamples.Visible = false;
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Location = new System.Drawing.Point(59, 23);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(24, 13);
            this.lblDays.TabIndex = 10;
            this.lblDays.Text = "day";
            // 
            // lblSecs
            // 
            this.lblSecs.AutoSize = true;
            this.lblSecs.Location = new System.Drawing.Point(304, 23);
            this.lblSecs.Name = "lblSecs";
            this.lblSecs.Size = new System.Drawing.Size(24, 13);
            this.lblSecs.TabIndex = 6;
            this.lblSecs.Text = "sec";
            // 
            // lblMins
            // 
            this.lblMins.AutoSize = true;
            this.lblMins.Location = new System.Drawing.Point(219, 23);
            this.lblMins.Name = "lblMins";
            this.lblMins.Size = new System.Drawing.Size(23, 13);
            this.lblMins.TabIndex = 5;
            this.lblMins.Text = "min";
            // 
            // lblHours
            // 
            this.lblHours.AutoSize = true;
            this.lblHours.Location = new System.Drawing.Point(138, 23);
            this.lblHours.Name = "lblHours";
            this.lblHours.Size = new System.Drawing.Size(28, 13);
            this.lblHours.TabIndex = 4;
            this.lblHours.Text = "hour";
            // 
            // radRealTime
            // 
            this.radRealTime.AutoSize = true;
            this.radRealTime.Location = new System.Drawing.Point(19, 86);
            this.radRealTime.Name = "radRealTime";
            this.radRealTime.Size = new System.Drawing.Size(147, 17);
            this.radRealTime.TabIndex = 3;
            this.radRealTime.TabStop = true;
            this.radRealTime.Text = "Display real-time data only";
            this.radRealTime.UseVisualStyleBackColor = true;
            this.radRealTime.Visible = false;
            this.radRealTime.CheckedChanged += new System.EventHandler(this.radsRetroMeth_CheckedChanged);
            // 
            // radSamples
            // 
            this.radSamples.AutoSize = true;
            this.radSamples.Location = new System.Drawing.Point(19, 55);
            this.radSamples.Name = "radSamples";
            this.radSamples.Size = new System.Drawing.Size(92, 17);
            this.radSamples.TabIndex = 2;
            this.radSamples.TabStop = true;
            this.radSamples.Text = "Sample-based";
            this.radSamples.UseVisualStyleBackColor = true;
            this.radSamples.Visible = false;
            this.radSamples.CheckedChanged += new System.EventHandler(this.radsRetroMeth_CheckedChanged);
            // 
            // radTime
            // 
            this.radTime.AutoSize = true;
            this.radTime.Location = new System.Drawing.Point(20, 24);
            this.radTime.Name = "radTime";
            this.radTime.Size = new System.Drawing.Size(80, 17);
            this.radTime.TabIndex = 1;
            this.radTime.TabStop = true;
            this.radTime.Text = "Time-based";
            this.radTime.UseVisualStyleBackColor = true;
            this.radTime.Visible = false;
            this.radTime.CheckedChanged += new System.EventHandler(this.radsRetroMeth_CheckedChanged);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = System.Drawing.Color.LightSlateGray;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(271, 388);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 15;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.LightSlateGray;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(352, 388);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // cmbLineBreak
            // 
            this.cmbLineBreak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineBreak.Enabled = false;
            this.cmbLineBreak.FormattingEnabled = true;
            this.cmbLineBreak.Items.AddRange(new object[] {
            "minute(s)",
            "hour(s)",
            "day(s)",
            "week(s)",
            "month(s)",
            "year(s)"});
            this.cmbLineBreak.Location = new System.Drawing.Point(320, 71);
            this.cmbLineBreak.Name = "cmbLineBreak";
            this.cmbLineBreak.Size = new System.Drawing.Size(76, 21);
            this.cmbLineBreak.TabIndex = 13;
            // 
            // lblReadDevID
            // 
            this.lblReadDevID.AutoSize = true;
            this.lblReadDevID.Location = new System.Drawing.Point(26, 145);
            this.lblReadDevID.Name = "lblReadDevID";
            this.lblReadDevID.Size = new System.Drawing.Size(107, 13);
            this.lblReadDevID.TabIndex = 34;
            this.lblReadDevID.Text = "Read station address";
            // 
            // btnReadID
            // 
            this.btnReadID.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnReadID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReadID.Location = new System.Drawing.Point(147, 140);
            this.btnReadID.Name = "btnReadID";
            this.btnReadID.Size = new System.Drawing.Size(128, 23);
            this.btnReadID.TabIndex = 33;
            this.btnReadID.Text = "Read";
            this.btnReadID.UseVisualStyleBackColor = false;
            this.btnReadID.Click += new System.EventHandler(this.btnReadID_Click);
            // 
            // btnSetID
            // 
            this.btnSetID.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSetID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSetID.Location = new System.Drawing.Point(147, 109);
            this.btnSetID.Name = "btnSetID";
            this.btnSetID.Size = new System.Drawing.Size(128, 23);
            this.btnSetID.TabIndex = 32;
            this.btnSetID.Text = "Assign";
            this.btnSetID.UseVisualStyleBackColor = false;
            this.btnSetID.Click += new System.EventHandler(this.btnSetID_Click);
            // 
            // numDevID
            // 
            this.numDevID.Location = new System.Drawing.Point(147, 11);
            this.numDevID.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numDevID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDevID.Name = "numDevID";
            this.numDevID.Size = new System.Drawing.Size(128, 20);
            this.numDevID.TabIndex = 31;
            this.numDevID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numDevID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDevID.ValueChanged += new System.EventHandler(this.numDevID_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "Station address";
            // 
            // listOne
            // 
            this.listOne.FormattingEnabled = true;
            this.listOne.Location = new System.Drawing.Point(12, 269);
            this.listOne.Name = "listOne";
            this.listOne.Size = new System.Drawing.Size(263, 69);
            this.listOne.TabIndex = 28;
            this.listOne.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listOne_MouseDoubleClick);
            // 
            // btnScan
            // 
            this.btnScan.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnScan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnScan.Location = new System.Drawing.Point(147, 237);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(128, 23);
            this.btnScan.TabIndex = 27;
            this.btnScan.Text = "Scan";
            this.btnScan.UseVisualStyleBackColor = false;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // lblScan
            // 
            this.lblScan.AutoSize = true;
            this.lblScan.Location = new System.Drawing.Point(15, 242);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new System.Drawing.Size(126, 13);
            this.lblScan.TabIndex = 26;
            this.lblScan.Text = "Scan for devices on LAN";
            // 
            // cmbCOM
            // 
            this.cmbCOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCOM.FormattingEnabled = true;
            this.cmbCOM.Location = new System.Drawing.Point(147, 78);
            this.cmbCOM.Name = "cmbCOM";
            this.cmbCOM.Size = new System.Drawing.Size(128, 21);
            this.cmbCOM.TabIndex = 25;
            this.cmbCOM.SelectedIndexChanged += new System.EventHandler(this.cmbCOM_SelectedIndexChanged);
            // 
            // lblCOM
            // 
            this.lblCOM.AutoSize = true;
            this.lblCOM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCOM.Location = new System.Drawing.Point(81, 81);
            this.lblCOM.Name = "lblCOM";
            this.lblCOM.Size = new System.Drawing.Size(52, 13);
            this.lblCOM.TabIndex = 24;
            this.lblCOM.Text = "COM port";
            // 
            // ipTextBox
            // 
            this.ipTextBox.Location = new System.Drawing.Point(147, 184);
            this.ipTextBox.Name = "ipTextBox";
            this.ipTextBox.Size = new System.Drawing.Size(128, 18);
            this.ipTextBox.TabIndex = 23;
            this.ipTextBox.ToolTipText = "";
            this.ipTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ipTextBox_KeyDown);
            // 
            // numPort
            // 
            this.numPort.Location = new System.Drawing.Point(147, 209);
            this.numPort.Maximum = new decimal(new int[] {
            49151,
            0,
            0,
            0});
            this.numPort.Name = "numPort";
            this.numPort.Size = new System.Drawing.Size(128, 20);
            this.numPort.TabIndex = 4;
            this.numPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numPort.ValueChanged += new System.EventHandler(this.numPort_ValueChanged);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(104, 211);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(26, 13);
            this.lblPort.TabIndex = 3;
            this.lblPort.Text = "Port";
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(76, 186);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(57, 13);
            this.lblIP.TabIndex = 2;
            this.lblIP.Text = "IP address";
            // 
            // radTCP
            // 
            this.radTCP.AutoSize = true;
            this.radTCP.Location = new System.Drawing.Point(14, 184);
            this.radTCP.Name = "radTCP";
            this.radTCP.Size = new System.Drawing.Size(46, 17);
            this.radTCP.TabIndex = 1;
            this.radTCP.Text = "TCP";
            this.radTCP.UseVisualStyleBackColor = true;
            this.radTCP.CheckedChanged += new System.EventHandler(this.radsConn_CheckedChanged);
            // 
            // radRTU
            // 
            this.radRTU.AutoSize = true;
            this.radRTU.Checked = true;
            this.radRTU.Location = new System.Drawing.Point(14, 79);
            this.radRTU.Name = "radRTU";
            this.radRTU.Size = new System.Drawing.Size(48, 17);
            this.radRTU.TabIndex = 0;
            this.radRTU.TabStop = true;
            this.radRTU.Text = "RTU";
            this.radRTU.UseVisualStyleBackColor = true;
            this.radRTU.CheckedChanged += new System.EventHandler(this.radsConn_CheckedChanged);
            // 
            // numExcludeUnderVal
            // 
            this.numExcludeUnderVal.Location = new System.Drawing.Point(137, 125);
            this.numExcludeUnderVal.Maximum = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.numExcludeUnderVal.Minimum = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.numExcludeUnderVal.Name = "numExcludeUnderVal";
            this.numExcludeUnderVal.Size = new System.Drawing.Size(78, 20);
            this.numExcludeUnderVal.TabIndex = 25;
            this.numExcludeUnderVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numExcludeOverVal
            // 
            this.numExcludeOverVal.Location = new System.Drawing.Point(137, 98);
            this.numExcludeOverVal.Maximum = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.numExcludeOverVal.Minimum = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.numExcludeOverVal.Name = "numExcludeOverVal";
            this.numExcludeOverVal.Size = new System.Drawing.Size(78, 20);
            this.numExcludeOverVal.TabIndex = 26;
            this.numExcludeOverVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkExcludeUnder
            // 
            this.chkExcludeUnder.AutoSize = true;
            this.chkExcludeUnder.Location = new System.Drawing.Point(9, 126);
            this.chkExcludeUnder.Name = "chkExcludeUnder";
            this.chkExcludeUnder.Size = new System.Drawing.Size(128, 17);
            this.chkExcludeUnder.TabIndex = 27;
            this.chkExcludeUnder.Text = "Exclude values under";
            this.chkExcludeUnder.UseVisualStyleBackColor = true;
            this.chkExcludeUnder.CheckedChanged += new System.EventHandler(this.chkExcludeUnder_CheckedChanged);
            // 
            // chkExcludeOver
            // 
            this.chkExcludeOver.AutoSize = true;
            this.chkExcludeOver.Location = new System.Drawing.Point(9, 99);
            this.chkExcludeOver.Name = "chkExcludeOver";
            this.chkExcludeOver.Size = new System.Drawing.Size(122, 17);
            this.chkExcludeOver.TabIndex = 28;
            this.chkExcludeOver.Text = "Exclude values over";
            this.chkExcludeOver.UseVisualStyleBackColor = true;
            this.chkExcludeOver.CheckedChanged += new System.EventHandler(this.chkExcludeOver_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGraphing);
            this.tabControl1.Controls.Add(this.tabConnection);
            this.tabControl1.Location = new System.Drawing.Point(10, 9);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(417, 375);
            this.tabControl1.TabIndex = 29;
            // 
            // tabGraphing
            // 
            this.tabGraphing.Controls.Add(this.groupBox1);
            this.tabGraphing.Controls.Add(this.chkExcludeOver);
            this.tabGraphing.Controls.Add(this.cmbLineBreak);
            this.tabGraphing.Controls.Add(this.chkExcludeUnder);
            this.tabGraphing.Controls.Add(this.chkAutoFollow);
            this.tabGraphing.Controls.Add(this.numExcludeOverVal);
            this.tabGraphing.Controls.Add(this.chkAutoConnect);
            this.tabGraphing.Controls.Add(this.numExcludeUnderVal);
            this.tabGraphing.Controls.Add(this.numLineBreak);
            this.tabGraphing.Controls.Add(this.chkLineBreak);
            this.tabGraphing.Location = new System.Drawing.Point(4, 22);
            this.tabGraphing.Name = "tabGraphing";
            this.tabGraphing.Padding = new System.Windows.Forms.Padding(3);
            this.tabGraphing.Size = new System.Drawing.Size(409, 349);
            this.tabGraphing.TabIndex = 0;
            this.tabGraphing.Text = "Graphing";
            this.tabGraphing.UseVisualStyleBackColor = true;
            // 
            // tabConnection
            // 
            this.tabConnection.Controls.Add(this.numTimeout);
            this.tabConnection.Controls.Add(this.label6);
            this.tabConnection.Controls.Add(this.lblSetDevID);
            this.tabConnection.Controls.Add(this.groupBox2);
            this.tabConnection.Controls.Add(this.lblReadDevID);
            this.tabConnection.Controls.Add(this.radRTU);
            this.tabConnection.Controls.Add(this.btnReadID);
            this.tabConnection.Controls.Add(this.radTCP);
            this.tabConnection.Controls.Add(this.btnSetID);
            this.tabConnection.Controls.Add(this.lblIP);
            this.tabConnection.Controls.Add(this.numDevID);
            this.tabConnection.Controls.Add(this.lblPort);
            this.tabConnection.Controls.Add(this.label1);
            this.tabConnection.Controls.Add(this.numPort);
            this.tabConnection.Controls.Add(this.ipTextBox);
            this.tabConnection.Controls.Add(this.listOne);
            this.tabConnection.Controls.Add(this.lblCOM);
            this.tabConnection.Controls.Add(this.btnScan);
            this.tabConnection.Controls.Add(this.cmbCOM);
            this.tabConnection.Controls.Add(this.lblScan);
            this.tabConnection.Location = new System.Drawing.Point(4, 22);
            this.tabConnection.Name = "tabConnection";
            this.tabConnection.Padding = new System.Windows.Forms.Padding(3);
            this.tabConnection.Size = new System.Drawing.Size(409, 349);
            this.tabConnection.TabIndex = 1;
            this.tabConnection.Text = "Connection";
            this.tabConnection.UseVisualStyleBackColor = true;
            // 
            // numTimeout
            // 
            this.numTimeout.Location = new System.Drawing.Point(147, 40);
            this.numTimeout.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numTimeout.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numTimeout.Name = "numTimeout";
            this.numTimeout.Size = new System.Drawing.Size(128, 20);
            this.numTimeout.TabIndex = 42;
            this.numTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTimeout.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 13);
            this.label6.TabIndex = 41;
            this.label6.Text = "Connection timeout (ms)";
            // 
            // lblSetDevID
            // 
            this.lblSetDevID.AutoSize = true;
            this.lblSetDevID.Location = new System.Drawing.Point(21, 114);
            this.lblSetDevID.Name = "lblSetDevID";
            this.lblSetDevID.Size = new System.Drawing.Size(112, 13);
            this.lblSetDevID.TabIndex = 40;
            this.lblSetDevID.Text = "Assign station address";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.btnTestConnection2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(281, 120);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(122, 100);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 37;
            this.label4.Text = "these settings";
            // 
            // btnTestConnection2
            // 
            this.btnTestConnection2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnTestConnection2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTestConnection2.Location = new System.Drawing.Point(8, 50);
            this.btnTestConnection2.Name = "btnTestConnection2";
            this.btnTestConnection2.Size = new System.Drawing.Size(103, 39);
            this.btnTestConnection2.TabIndex = 35;
            this.btnTestConnection2.Text = "Test";
            this.btnTestConnection2.UseVisualStyleBackColor = false;
            this.btnTestConnection2.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 13);
            this.label3.TabIndex = 36;
            this.label3.Text = "Test connection with";
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(435, 415);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(441, 443);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(441, 443);
            this.Name = "Settings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Settings_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numLineBreak)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSamples)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSecs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDevID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExcludeUnderVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExcludeOverVal)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabGraphing.ResumeLayout(false);
            this.tabGraphing.PerformLayout();
            this.tabConnection.ResumeLayout(false);
            this.tabConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chkLineBreak;
        private System.Windows.Forms.NumericUpDown numLineBreak;
        private System.Windows.Forms.CheckBox chkAutoConnect;
        private System.Windows.Forms.CheckBox chkAutoFollow;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numSamples;
        private System.Windows.Forms.NumericUpDown numSecs;
        private System.Windows.Forms.NumericUpDown numMins;
        private System.Windows.Forms.NumericUpDown numHours;
        private System.Windows.Forms.NumericUpDown numDays;
        private System.Windows.Forms.Label lblSamples;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.Label lblSecs;
        private System.Windows.Forms.Label lblMins;
        private System.Windows.Forms.Label lblHours;
        private System.Windows.Forms.RadioButton radRealTime;
        private System.Windows.Forms.RadioButton radSamples;
        private System.Windows.Forms.RadioButton radTime;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cmbLineBreak;
        private System.Windows.Forms.RadioButton radTCP;
        private System.Windows.Forms.RadioButton radRTU;
        private System.Windows.Forms.NumericUpDown numPort;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblIP;
        private iptb.IPTextBox ipTextBox;
        private System.Windows.Forms.ComboBox cmbCOM;
        private System.Windows.Forms.Label lblCOM;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.Label lblScan;
        private System.Windows.Forms.ListBox listOne;
        private System.Windows.Forms.Button btnSetID;
        private System.Windows.Forms.NumericUpDown numDevID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnReadID;
        private System.Windows.Forms.Label lblReadDevID;
        private System.Windows.Forms.NumericUpDown numExcludeUnderVal;
        private System.Windows.Forms.NumericUpDown numExcludeOverVal;
        private System.Windows.Forms.CheckBox chkExcludeUnder;
        private System.Windows.Forms.CheckBox chkExcludeOver;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabGraphing;
        private System.Windows.Forms.TabPage tabConnection;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnTestConnection2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblSetDevID;
        private System.Windows.Forms.NumericUpDown numTimeout;
        private System.Windows.Forms.Label label6;
    }
}
