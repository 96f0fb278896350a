namespace WorkBench.UserControls
{
    partial class ConSettUC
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConSettUC));
            this.tabCtrlConnection = new System.Windows.Forms.TabControl();
            this.tabRTU = new System.Windows.Forms.TabPage();
            this.cmbCOM = new System.Windows.Forms.ComboBox();
            this.lblCOM = new System.Windows.Forms.Label();
            this.btnSetID = new System.Windows.Forms.Button();
            this.btnReadID = new System.Windows.Forms.Button();
            this.lblReadDevID = new System.Windows.Forms.Label();
            this.lblSetDevID = new System.Windows.Forms.Label();
            this.numStatID_RTU = new System.Windows.Forms.NumericUpDown();
            this.lblRTUstatID = new System.Windows.Forms.Label();
            this.tabTCP = new System.Windows.Forms.TabPage();
            this.txtIPaddTCP = new System.Windows.Forms.TextBox();
            this.numTimeout_TCP = new System.Windows.Forms.NumericUpDown();
            this.lblTCPtimeout = new System.Windows.Forms.Label();
            this.numStatID_TCP = new System.Windows.Forms.NumericUpDown();
            this.lblTCPstatID = new System.Windows.Forms.Label();
            this.lblScan = new System.Windows.Forms.Label();
            this.lblTCPip = new System.Windows.Forms.Label();
            this.btnScanTCP = new System.Windows.Forms.Button();
            this.lblTCPport = new System.Windows.Forms.Label();
            this.numTCPport = new System.Windows.Forms.NumericUpDown();
            this.tabModem = new System.Windows.Forms.TabPage();
            this.txtIPaddModem = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.numStatID_Mobile = new System.Windows.Forms.NumericUpDown();
            this.lblModemStatID = new System.Windows.Forms.Label();
            this.lblModemIP = new System.Windows.Forms.Label();
            this.lblModemPort = new System.Windows.Forms.Label();
            this.numPort_Mobile = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlConnect = new System.Windows.Forms.Panel();
            this.tabCtrlConnection.SuspendLayout();
            this.tabRTU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStatID_RTU)).BeginInit();
            this.tabTCP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout_TCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStatID_TCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTCPport)).BeginInit();
            this.tabModem.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStatID_Mobile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPort_Mobile)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCtrlConnection
            // 
            this.tabCtrlConnection.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabCtrlConnection.Controls.Add(this.tabRTU);
            this.tabCtrlConnection.Controls.Add(this.tabTCP);
            this.tabCtrlConnection.Controls.Add(this.tabModem);
            this.tabCtrlConnection.Location = new System.Drawing.Point(5, 42);
            this.tabCtrlConnection.Margin = new System.Windows.Forms.Padding(1);
            this.tabCtrlConnection.Name = "tabCtrlConnection";
            this.tabCtrlConnection.SelectedIndex = 0;
            this.tabCtrlConnection.Size = new System.Drawing.Size(302, 192);
            this.tabCtrlConnection.TabIndex = 66;
            this.tabCtrlConnection.SelectedIndexChanged += new System.EventHandler(this.tabCtrlConnection_SelectedIndexChanged);
            // 
            // tabRTU
            // 
            this.tabRTU.BackColor = System.Drawing.Color.Gainsboro;
            this.tabRTU.Controls.Add(this.cmbCOM);
            this.tabRTU.Controls.Add(this.lblCOM);
            this.tabRTU.Controls.Add(this.btnSetID);
            this.tabRTU.Controls.Add(this.btnReadID);
            this.tabRTU.Controls.Add(this.lblReadDevID);
            this.tabRTU.Controls.Add(this.lblSetDevID);
            this.tabRTU.Controls.Add(this.numStatID_RTU);
            this.tabRTU.Controls.Add(this.lblRTUstatID);
            this.tabRTU.Location = new System.Drawing.Point(4, 25);
            this.tabRTU.Name = "tabRTU";
            this.tabRTU.Padding = new System.Windows.Forms.Padding(3);
            this.tabRTU.Size = new System.Drawing.Size(294, 163);
            this.tabRTU.TabIndex = 0;
            this.tabRTU.Text = "RTU";
            // 
            // cmbCOM
            // 
            this.cmbCOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCOM.FormattingEnabled = true;
            this.cmbCOM.Location = new System.Drawing.Point(140, 33);
            this.cmbCOM.Name = "cmbCOM";
            this.cmbCOM.Size = new System.Drawing.Size(128, 21);
            this.cmbCOM.TabIndex = 50;
            this.cmbCOM.SelectedIndexChanged += new System.EventHandler(this.cmbCOM_SelectedIndexChanged);
            this.cmbCOM.Click += new System.EventHandler(this.COM_Click);
            // 
            // lblCOM
            // 
            this.lblCOM.AutoSize = true;
            this.lblCOM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCOM.Location = new System.Drawing.Point(74, 36);
            this.lblCOM.Name = "lblCOM";
            this.lblCOM.Size = new System.Drawing.Size(52, 13);
            this.lblCOM.TabIndex = 49;
            this.lblCOM.Text = "COM port";
            this.lblCOM.Click += new System.EventHandler(this.COM_Click);
            // 
            // btnSetID
            // 
            this.btnSetID.BackColor = System.Drawing.Color.LightGray;
            this.btnSetID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSetID.Location = new System.Drawing.Point(140, 64);
            this.btnSetID.Name = "btnSetID";
            this.btnSetID.Size = new System.Drawing.Size(128, 23);
            this.btnSetID.TabIndex = 55;
            this.btnSetID.Text = "Assign";
            this.btnSetID.UseVisualStyleBackColor = false;
            this.btnSetID.Click += new System.EventHandler(this.btnSetID_Click);
            // 
            // btnReadID
            // 
            this.btnReadID.BackColor = System.Drawing.Color.LightGray;
            this.btnReadID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReadID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReadID.Location = new System.Drawing.Point(140, 95);
            this.btnReadID.Name = "btnReadID";
            this.btnReadID.Size = new System.Drawing.Size(128, 23);
            this.btnReadID.TabIndex = 56;
            this.btnReadID.Text = "Read";
            this.btnReadID.UseVisualStyleBackColor = false;
            this.btnReadID.Click += new System.EventHandler(this.btnReadID_Click);
            // 
            // lblReadDevID
            // 
            this.lblReadDevID.AutoSize = true;
            this.lblReadDevID.Location = new System.Drawing.Point(19, 100);
            this.lblReadDevID.Name = "lblReadDevID";
            this.lblReadDevID.Size = new System.Drawing.Size(107, 13);
            this.lblReadDevID.TabIndex = 57;
            this.lblReadDevID.Text = "Read station address";
            this.lblReadDevID.Click += new System.EventHandler(this.lblReadDevID_Click);
            // 
            // lblSetDevID
            // 
            this.lblSetDevID.AutoSize = true;
            this.lblSetDevID.Location = new System.Drawing.Point(14, 69);
            this.lblSetDevID.Name = "lblSetDevID";
            this.lblSetDevID.Size = new System.Drawing.Size(112, 13);
            this.lblSetDevID.TabIndex = 59;
            this.lblSetDevID.Text = "Assign station address";
            this.lblSetDevID.Click += new System.EventHandler(this.lblSetDevID_Click);
            // 
            // numStatID_RTU
            // 
            this.numStatID_RTU.Location = new System.Drawing.Point(140, 7);
            this.numStatID_RTU.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numStatID_RTU.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numStatID_RTU.Name = "numStatID_RTU";
            this.numStatID_RTU.Size = new System.Drawing.Size(128, 20);
            this.numStatID_RTU.TabIndex = 54;
            this.numStatID_RTU.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numStatID_RTU.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numStatID_RTU.ValueChanged += new System.EventHandler(this.numStatID_RTU_ValueChanged);
            this.numStatID_RTU.Click += new System.EventHandler(this.RTUstatID_Click);
            // 
            // lblRTUstatID
            // 
            this.lblRTUstatID.AutoSize = true;
            this.lblRTUstatID.Location = new System.Drawing.Point(46, 9);
            this.lblRTUstatID.Name = "lblRTUstatID";
            this.lblRTUstatID.Size = new System.Drawing.Size(80, 13);
            this.lblRTUstatID.TabIndex = 53;
            this.lblRTUstatID.Text = "Station address";
            this.lblRTUstatID.Click += new System.EventHandler(this.RTUstatID_Click);
            // 
            // tabTCP
            // 
            this.tabTCP.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabTCP.Controls.Add(this.txtIPaddTCP);
            this.tabTCP.Controls.Add(this.numTimeout_TCP);
            this.tabTCP.Controls.Add(this.lblTCPtimeout);
            this.tabTCP.Controls.Add(this.numStatID_TCP);
            this.tabTCP.Controls.Add(this.lblTCPstatID);
            this.tabTCP.Controls.Add(this.lblScan);
            this.tabTCP.Controls.Add(this.lblTCPip);
            this.tabTCP.Controls.Add(this.btnScanTCP);
            this.tabTCP.Controls.Add(this.lblTCPport);
            this.tabTCP.Controls.Add(this.numTCPport);
            this.tabTCP.Location = new System.Drawing.Point(4, 25);
            this.tabTCP.Name = "tabTCP";
            this.tabTCP.Padding = new System.Windows.Forms.Padding(3);
            this.tabTCP.Size = new System.Drawing.Size(294, 163);
            this.tabTCP.TabIndex = 1;
            this.tabTCP.Text = "TCP";
            // 
            // txtIPaddTCP
            // 
            this.txtIPaddTCP.Location = new System.Drawing.Point(140, 69);
            this.txtIPaddTCP.Name = "txtIPaddTCP";
            this.txtIPaddTCP.Size = new System.Drawing.Size(128, 20);
            this.txtIPaddTCP.TabIndex = 66;
            this.txtIPaddTCP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIPaddTCP.TextChanged += new System.EventHandler(this.txtIPaddTCP_TextChanged);
            this.txtIPaddTCP.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIPaddTCP_KeyUp);
            // 
            // numTimeout_TCP
            // 
            this.numTimeout_TCP.Location = new System.Drawing.Point(140, 35);
            this.numTimeout_TCP.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numTimeout_TCP.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numTimeout_TCP.Name = "numTimeout_TCP";
            this.numTimeout_TCP.Size = new System.Drawing.Size(128, 20);
            this.numTimeout_TCP.TabIndex = 65;
            this.numTimeout_TCP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTimeout_TCP.Value = new decimal(new int[] { 500, 0, 0, 0 });
            this.numTimeout_TCP.ValueChanged += new System.EventHandler(this.numTimeout_TCP_ValueChanged);
            this.numTimeout_TCP.Click += new System.EventHandler(this.TCPtimeout_Click);
            // 
            // lblTCPtimeout
            // 
            this.lblTCPtimeout.AutoSize = true;
            this.lblTCPtimeout.Location = new System.Drawing.Point(6, 37);
            this.lblTCPtimeout.Name = "lblTCPtimeout";
            this.lblTCPtimeout.Size = new System.Drawing.Size(120, 13);
            this.lblTCPtimeout.TabIndex = 64;
            this.lblTCPtimeout.Text = "Connection timeout (ms)";
            this.lblTCPtimeout.Click += new System.EventHandler(this.TCPtimeout_Click);
            // 
            // numStatID_TCP
            // 
            this.numStatID_TCP.Location = new System.Drawing.Point(140, 7);
            this.numStatID_TCP.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numStatID_TCP.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numStatID_TCP.Name = "numStatID_TCP";
            this.numStatID_TCP.Size = new System.Drawing.Size(128, 20);
            this.numStatID_TCP.TabIndex = 63;
            this.numStatID_TCP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numStatID_TCP.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numStatID_TCP.ValueChanged += new System.EventHandler(this.numStatID_TCP_ValueChanged);
            this.numStatID_TCP.Click += new System.EventHandler(this.TCPstatID_Click);
            // 
            // lblTCPstatID
            // 
            this.lblTCPstatID.AutoSize = true;
            this.lblTCPstatID.Location = new System.Drawing.Point(46, 9);
            this.lblTCPstatID.Name = "lblTCPstatID";
            this.lblTCPstatID.Size = new System.Drawing.Size(80, 13);
            this.lblTCPstatID.TabIndex = 62;
            this.lblTCPstatID.Text = "Station address";
            this.lblTCPstatID.Click += new System.EventHandler(this.TCPstatID_Click);
            // 
            // lblScan
            // 
            this.lblScan.AutoSize = true;
            this.lblScan.Location = new System.Drawing.Point(8, 136);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new System.Drawing.Size(126, 13);
            this.lblScan.TabIndex = 51;
            this.lblScan.Text = "Scan for devices on LAN";
            this.lblScan.Click += new System.EventHandler(this.lblScan_Click);
            // 
            // lblTCPip
            // 
            this.lblTCPip.AutoSize = true;
            this.lblTCPip.Location = new System.Drawing.Point(69, 72);
            this.lblTCPip.Name = "lblTCPip";
            this.lblTCPip.Size = new System.Drawing.Size(57, 13);
            this.lblTCPip.TabIndex = 45;
            this.lblTCPip.Text = "IP address";
            this.lblTCPip.Click += new System.EventHandler(this.TCPip_Click);
            // 
            // btnScanTCP
            // 
            this.btnScanTCP.BackColor = System.Drawing.Color.LightGray;
            this.btnScanTCP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScanTCP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnScanTCP.Location = new System.Drawing.Point(140, 131);
            this.btnScanTCP.Name = "btnScanTCP";
            this.btnScanTCP.Size = new System.Drawing.Size(128, 23);
            this.btnScanTCP.TabIndex = 52;
            this.btnScanTCP.Text = "Scan";
            this.btnScanTCP.UseVisualStyleBackColor = false;
            this.btnScanTCP.Click += new System.EventHandler(this.btnScanTCP_Click);
            // 
            // lblTCPport
            // 
            this.lblTCPport.AutoSize = true;
            this.lblTCPport.Location = new System.Drawing.Point(97, 102);
            this.lblTCPport.Name = "lblTCPport";
            this.lblTCPport.Size = new System.Drawing.Size(26, 13);
            this.lblTCPport.TabIndex = 46;
            this.lblTCPport.Text = "Port";
            this.lblTCPport.Click += new System.EventHandler(this.TCPport_Click);
            // 
            // numTCPport
            // 
            this.numTCPport.Location = new System.Drawing.Point(140, 100);
            this.numTCPport.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numTCPport.Name = "numTCPport";
            this.numTCPport.Size = new System.Drawing.Size(128, 20);
            this.numTCPport.TabIndex = 47;
            this.numTCPport.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTCPport.ValueChanged += new System.EventHandler(this.numPort_TCP_ValueChanged);
            this.numTCPport.Click += new System.EventHandler(this.TCPport_Click);
            // 
            // tabModem
            // 
            this.tabModem.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabModem.Controls.Add(this.txtIPaddModem);
            this.tabModem.Controls.Add(this.panel7);
            this.tabModem.Controls.Add(this.numStatID_Mobile);
            this.tabModem.Controls.Add(this.lblModemStatID);
            this.tabModem.Controls.Add(this.lblModemIP);
            this.tabModem.Controls.Add(this.lblModemPort);
            this.tabModem.Controls.Add(this.numPort_Mobile);
            this.tabModem.Location = new System.Drawing.Point(4, 25);
            this.tabModem.Name = "tabModem";
            this.tabModem.Size = new System.Drawing.Size(294, 163);
            this.tabModem.TabIndex = 2;
            this.tabModem.Text = "Mobile/Modem";
            // 
            // txtIPaddModem
            // 
            this.txtIPaddModem.Location = new System.Drawing.Point(140, 100);
            this.txtIPaddModem.Name = "txtIPaddModem";
            this.txtIPaddModem.Size = new System.Drawing.Size(128, 20);
            this.txtIPaddModem.TabIndex = 71;
            this.txtIPaddModem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIPaddModem.TextChanged += new System.EventHandler(this.txtIPaddModem_TextChanged);
            this.txtIPaddModem.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIPaddModem_KeyUp);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Silver;
            this.panel7.Controls.Add(this.label10);
            this.panel7.Location = new System.Drawing.Point(9, 35);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(276, 53);
            this.panel7.TabIndex = 70;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 6);
            this.label10.MaximumSize = new System.Drawing.Size(280, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(276, 39);
            this.label10.TabIndex = 0;
            this.label10.Text = "To obtain the IP address and port number for mobile connection: Txt <listen> to your modem's phone number. A txt response will contain the connection details.";
            // 
            // numStatID_Mobile
            // 
            this.numStatID_Mobile.Location = new System.Drawing.Point(140, 7);
            this.numStatID_Mobile.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numStatID_Mobile.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numStatID_Mobile.Name = "numStatID_Mobile";
            this.numStatID_Mobile.Size = new System.Drawing.Size(128, 20);
            this.numStatID_Mobile.TabIndex = 69;
            this.numStatID_Mobile.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numStatID_Mobile.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numStatID_Mobile.ValueChanged += new System.EventHandler(this.numStatID_Mobile_ValueChanged);
            this.numStatID_Mobile.Click += new System.EventHandler(this.ModemStatID_Click);
            // 
            // lblModemStatID
            // 
            this.lblModemStatID.AutoSize = true;
            this.lblModemStatID.Location = new System.Drawing.Point(46, 9);
            this.lblModemStatID.Name = "lblModemStatID";
            this.lblModemStatID.Size = new System.Drawing.Size(80, 13);
            this.lblModemStatID.TabIndex = 68;
            this.lblModemStatID.Text = "Station address";
            this.lblModemStatID.Click += new System.EventHandler(this.ModemStatID_Click);
            // 
            // lblModemIP
            // 
            this.lblModemIP.AutoSize = true;
            this.lblModemIP.Location = new System.Drawing.Point(69, 103);
            this.lblModemIP.Name = "lblModemIP";
            this.lblModemIP.Size = new System.Drawing.Size(57, 13);
            this.lblModemIP.TabIndex = 64;
            this.lblModemIP.Text = "IP address";
            this.lblModemIP.Click += new System.EventHandler(this.ModemIP_Click);
            // 
            // lblModemPort
            // 
            this.lblModemPort.AutoSize = true;
            this.lblModemPort.Location = new System.Drawing.Point(97, 130);
            this.lblModemPort.Name = "lblModemPort";
            this.lblModemPort.Size = new System.Drawing.Size(26, 13);
            this.lblModemPort.TabIndex = 65;
            this.lblModemPort.Text = "Port";
            this.lblModemPort.Click += new System.EventHandler(this.ModemPort_Click);
            // 
            // numPort_Mobile
            // 
            this.numPort_Mobile.Location = new System.Drawing.Point(140, 128);
            this.numPort_Mobile.Maximum = new decimal(new int[] { 49151, 0, 0, 0 });
            this.numPort_Mobile.Name = "numPort_Mobile";
            this.numPort_Mobile.Size = new System.Drawing.Size(128, 20);
            this.numPort_Mobile.TabIndex = 66;
            this.numPort_Mobile.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numPort_Mobile.ValueChanged += new System.EventHandler(this.numPort_Mobile_ValueChanged);
            this.numPort_Mobile.Click += new System.EventHandler(this.ModemPort_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(207, 26);
            this.label3.TabIndex = 69;
            this.label3.Text = "Connection Settings";
            // 
            // pnlConnect
            // 
            this.pnlConnect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlConnect.BackgroundImage")));
            this.pnlConnect.Location = new System.Drawing.Point(72, 240);
            this.pnlConnect.Name = "pnlConnect";
            this.pnlConnect.Size = new System.Drawing.Size(150, 51);
            this.pnlConnect.TabIndex = 71;
            this.pnlConnect.Click += new System.EventHandler(this.pnlConnect_Click);
            // 
            // ConSettUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlConnect);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tabCtrlConnection);
            this.Name = "ConSettUC";
            this.Size = new System.Drawing.Size(315, 297);
            this.tabCtrlConnection.ResumeLayout(false);
            this.tabRTU.ResumeLayout(false);
            this.tabRTU.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStatID_RTU)).EndInit();
            this.tabTCP.ResumeLayout(false);
            this.tabTCP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout_TCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStatID_TCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTCPport)).EndInit();
            this.tabModem.ResumeLayout(false);
            this.tabModem.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStatID_Mobile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPort_Mobile)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabPage tabRTU;
        private System.Windows.Forms.ComboBox cmbCOM;
        private System.Windows.Forms.Label lblCOM;
        private System.Windows.Forms.Button btnSetID;
        private System.Windows.Forms.Button btnReadID;
        private System.Windows.Forms.Label lblReadDevID;
        private System.Windows.Forms.Label lblSetDevID;
        private System.Windows.Forms.NumericUpDown numStatID_RTU;
        private System.Windows.Forms.Label lblRTUstatID;
        private System.Windows.Forms.TabPage tabTCP;
        private System.Windows.Forms.NumericUpDown numTimeout_TCP;
        private System.Windows.Forms.Label lblTCPtimeout;
        private System.Windows.Forms.NumericUpDown numStatID_TCP;
        private System.Windows.Forms.Label lblTCPstatID;
        private System.Windows.Forms.Label lblScan;
        private System.Windows.Forms.Label lblTCPip;
        private System.Windows.Forms.Button btnScanTCP;
        private System.Windows.Forms.Label lblTCPport;
        private System.Windows.Forms.NumericUpDown numTCPport;
        private System.Windows.Forms.TabPage tabModem;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numStatID_Mobile;
        private System.Windows.Forms.Label lblModemStatID;
        private System.Windows.Forms.Label lblModemIP;
        private System.Windows.Forms.Label lblModemPort;
        private System.Windows.Forms.NumericUpDown numPort_Mobile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlConnect;
        public System.Windows.Forms.TabControl tabCtrlConnection;
        private System.Windows.Forms.TextBox txtIPaddTCP;
        private System.Windows.Forms.TextBox txtIPaddModem;
    }
}
