/*
 * A WinForms control that edits the GSM modem part of a configuration. On construction it scans a
 * "GPRS_Service_Providers" folder beside the executable for .bas files and builds provider records
 * that run parallel to the combo box entries. LoadModemInfo reads the modem config if needed,
 * resets the parent's alternate config, reloads the sibling contacts and events controls, selects
 * the matching provider and fills the fields. SaveGSM_UItoDataClass writes the fields back into
 * that alternate config, and user edits go through EnableApply, which raises a static event.
 * Several methods cast Parent.Parent to ConfiguratorNewUC, so the control must sit two levels
 * below one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Define.Utilities;
using WorkBench.DataClasses;
using WorkBench.ComClasses;
using System.Diagnostics;
using System.IO.Ports;
using System.IO;
using System.Text.RegularExpressions;

namespace WorkBench.UserControls.Configurator {
    /// <summary>
    /// sensitiveApplyColor, currentUIaltered and ScrollToDivAndSelect are not declared here and
    /// come from BaseChannelClass.
    /// </summary>
    public class ModemUC : BaseChannelClass {

        /// <summary>
        /// These element ids are passed to ScrollToDivAndSelect by the click handlers in the html
        /// links region.
        /// </summary>
        private static readonly string id_modemSetup = "modem-setup";
        private static readonly string id_mobileServProv = "mobile-service-provider";
        private static readonly string id_modemPhNum = "modem-ph-num";
        private static readonly string id_compName = "company-name";
        private static readonly string id_siteName = "site-name";
        private static readonly string id_devID = "device-ID";
        private static readonly string id_maintPhNum = "maint-ph-num";
        private static readonly string id_maintEmail = "maint-email";
        private static readonly string id_maintIP = "maint-ip";
        private static readonly string id_peerPhNum = "peer-ph-num";
        private static readonly string id_shutdownIntv = "shutdown-intv";

        private TextBox txtSignalStrength_GSM;
        private NumericUpDown numShutdownIntv_GSM;
        private NumericUpDown numDevID_GSM;
        private Label lblDevID;
        private Label lblSignalStrength;
        private Label lblShutdownIntv;
        private Label lblMobileServiceProv;
        private TextBox txtMaintPh_GSM;
        private Label lblMaintPhNum;
        private TextBox txtMyIP_GSM;
        private TextBox txtSiteName_GSM;
        private Label lblMyIP;
        private TextBox txtMaintEmail_GSM;
        private Label lblMaintEmail;
        private TextBox txtCompanyName_GSM;
        private TextBox txtPeerPhNum_GSM;
        private TextBox txtModemPhNum_GSM;
        private Label lblPeerPhNum;
        private Label lblModemPhNum;
        private TextBox txtMaintIP_GSM;
        private Label lblSiteName;
        private Label lblMaintIP;
        private Label lblCompanyName;
        private NumericUpDown numServPort_GSM;
        private Label label101;
        private TextBox txtServIP_GSM;
        private NumericUpDown numServerUpdateIntv_GSM;
        private TextBox txtKey_GSM;
        private Label label103;
        private Label label108;
        private Label label109;
        /// <summary>
        /// Item i of this combo and listProviders[i] describe the same provider, because the
        /// constructor adds to both in the same step.
        /// </summary>
        private ComboBox cmbServiceProviders;

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base class release the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.txtSignalStrength_GSM = new System.Windows.Forms.TextBox();
            this.numShutdownIntv_GSM = new System.Windows.Forms.NumericUpDown();
            this.numDevID_GSM = new System.Windows.Forms.NumericUpDown();
            this.lblDevID = new System.Windows.Forms.Label();
            this.lblSignalStrength = new System.Windows.Forms.Label();
            this.lblShutdownIntv = new System.Windows.Forms.Label();
            this.lblMobileServiceProv = new System.Windows.Forms.Label();
            this.txtMaintPh_GSM = new System.Windows.Forms.TextBox();
            this.lblMaintPhNum = new System.Windows.Forms.Label();
            this.txtMyIP_GSM = new System.Windows.Forms.TextBox();
            this.txtSiteName_GSM = new System.Windows.Forms.TextBox();
            this.lblMyIP = new System.Windows.Forms.Label();
            this.txtMaintEmail_GSM = new System.Windows.Forms.TextBox();
            this.lblMaintEmail = new System.Windows.Forms.Label();
            this.txtCompanyName_GSM = new System.Windows.Forms.TextBox();
            this.txtPeerPhNum_GSM = new System.Windows.Forms.TextBox();
            this.txtModemPhNum_GSM = new System.Windows.Forms.TextBox();
            this.lblPeerPhNum = new System.Windows.Forms.Label();
            this.lblModemPhNum = new System.Windows.Forms.Label();
            this.txtMaintIP_GSM = new System.Windows.Forms.TextBox();
            this.lblSiteName = new System.Windows.Forms.Label();
            this.lblMaintIP = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.numServPort_GSM = new System.Windows.Forms.NumericUpDown();
            this.label101 = new System.Windows.Forms.Label();
            this.txtServIP_GSM = new System.Windows.Forms.TextBox();
            this.numServerUpdateIntv_GSM = new System.Windows.Forms.NumericUpDown();
            this.txtKey_GSM = new System.Windows.Forms.TextBox();
            this.label103 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.cmbServiceProviders = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numShutdownIntv_GSM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDevID_GSM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numServPort_GSM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numServerUpdateIntv_GSM)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSignalStrength_GSM
            // 
            this.txtSignalStrength_GSM.Location = new System.Drawing.Point(193, 296);
            this.txtSignalStrength_GSM.Name = "txtSignalStrength_GSM";
            this.txtSignalStrength_GSM.ReadOnly = true;
            this.txtSignalStrength_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtSignalStrength_GSM.TabIndex = 9;
            this.txtSignalStrength_GSM.Click += new System.EventHandler(this.SignalStrength_Click);
            // 
            // numShutdownIntv_GSM
            // 
            this.numShutdownIntv_GSM.Location = new System.Drawing.Point(193, 244);
            this.numShutdownIntv_GSM.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numShutdownIntv_GSM.Name = "numShutdownIntv_GSM";
            this.numShutdownIntv_GSM.Size = new System.Drawing.Size(161, 20);
            this.numShutdownIntv_GSM.TabIndex = 8;
            this.numShutdownIntv_GSM.ValueChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.numShutdownIntv_GSM.Click += new System.EventHandler(this.ShutdownIntv_Click);
            this.numShutdownIntv_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // numDevID_GSM
            // 
            this.numDevID_GSM.Location = new System.Drawing.Point(193, 116);
            this.numDevID_GSM.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numDevID_GSM.Name = "numDevID_GSM";
            this.numDevID_GSM.Size = new System.Drawing.Size(161, 20);
            this.numDevID_GSM.TabIndex = 6;
            this.numDevID_GSM.ValueChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.numDevID_GSM.Click += new System.EventHandler(this.DevID_Click);
            this.numDevID_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // lblDevID
            // 
            this.lblDevID.AutoSize = true;
            this.lblDevID.Location = new System.Drawing.Point(65, 118);
            this.lblDevID.Name = "lblDevID";
            this.lblDevID.Size = new System.Drawing.Size(55, 13);
            this.lblDevID.TabIndex = 1;
            this.lblDevID.Text = "Device ID";
            this.lblDevID.Click += new System.EventHandler(this.DevID_Click);
            // 
            // lblSignalStrength
            // 
            this.lblSignalStrength.AutoSize = true;
            this.lblSignalStrength.Location = new System.Drawing.Point(65, 299);
            this.lblSignalStrength.Name = "lblSignalStrength";
            this.lblSignalStrength.Size = new System.Drawing.Size(79, 13);
            this.lblSignalStrength.TabIndex = 4;
            this.lblSignalStrength.Text = "Signal Strength";
            this.lblSignalStrength.Click += new System.EventHandler(this.SignalStrength_Click);
            // 
            // lblShutdownIntv
            // 
            this.lblShutdownIntv.AutoSize = true;
            this.lblShutdownIntv.Location = new System.Drawing.Point(65, 246);
            this.lblShutdownIntv.Name = "lblShutdownIntv";
            this.lblShutdownIntv.Size = new System.Drawing.Size(93, 13);
            this.lblShutdownIntv.TabIndex = 3;
            this.lblShutdownIntv.Text = "Shutdown Interval";
            this.lblShutdownIntv.Click += new System.EventHandler(this.ShutdownIntv_Click);
            // 
            // lblMobileServiceProv
            // 
            this.lblMobileServiceProv.AutoSize = true;
            this.lblMobileServiceProv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMobileServiceProv.Location = new System.Drawing.Point(65, 16);
            this.lblMobileServiceProv.Name = "lblMobileServiceProv";
            this.lblMobileServiceProv.Size = new System.Drawing.Size(119, 13);
            this.lblMobileServiceProv.TabIndex = 7;
            this.lblMobileServiceProv.Text = "Mobile Service Provider";
            this.lblMobileServiceProv.Click += new System.EventHandler(this.ServiceProviders_Click);
            // 
            // txtMaintPh_GSM
            // 
            this.txtMaintPh_GSM.Location = new System.Drawing.Point(193, 192);
            this.txtMaintPh_GSM.MaxLength = 62;
            this.txtMaintPh_GSM.Name = "txtMaintPh_GSM";
            this.txtMaintPh_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtMaintPh_GSM.TabIndex = 47;
            this.txtMaintPh_GSM.Click += new System.EventHandler(this.MaintPhNum_Click);
            this.txtMaintPh_GSM.TextChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.txtMaintPh_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // lblMaintPhNum
            // 
            this.lblMaintPhNum.AutoSize = true;
            this.lblMaintPhNum.Location = new System.Drawing.Point(65, 195);
            this.lblMaintPhNum.Name = "lblMaintPhNum";
            this.lblMaintPhNum.Size = new System.Drawing.Size(105, 13);
            this.lblMaintPhNum.TabIndex = 46;
            this.lblMaintPhNum.Text = "Maintenance Ph No.";
            this.lblMaintPhNum.Click += new System.EventHandler(this.MaintPhNum_Click);
            // 
            // txtMyIP_GSM
            // 
            this.txtMyIP_GSM.Location = new System.Drawing.Point(193, 270);
            this.txtMyIP_GSM.MaxLength = 30;
            this.txtMyIP_GSM.Name = "txtMyIP_GSM";
            this.txtMyIP_GSM.ReadOnly = true;
            this.txtMyIP_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtMyIP_GSM.TabIndex = 27;
            this.txtMyIP_GSM.Click += new System.EventHandler(this.MyIP_Click);
            this.txtMyIP_GSM.TextChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.txtMyIP_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // txtSiteName_GSM
            // 
            this.txtSiteName_GSM.Location = new System.Drawing.Point(193, 90);
            this.txtSiteName_GSM.MaxLength = 30;
            this.txtSiteName_GSM.Name = "txtSiteName_GSM";
            this.txtSiteName_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtSiteName_GSM.TabIndex = 17;
            this.txtSiteName_GSM.Click += new System.EventHandler(this.SiteName_Click);
            this.txtSiteName_GSM.TextChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.txtSiteName_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // lblMyIP
            // 
            this.lblMyIP.AutoSize = true;
            this.lblMyIP.Location = new System.Drawing.Point(65, 273);
            this.lblMyIP.Name = "lblMyIP";
            this.lblMyIP.Size = new System.Drawing.Size(34, 13);
            this.lblMyIP.TabIndex = 25;
            this.lblMyIP.Text = "My IP";
            this.lblMyIP.Click += new System.EventHandler(this.MyIP_Click);
            // 
            // txtMaintEmail_GSM
            // 
            this.txtMaintEmail_GSM.Location = new System.Drawing.Point(193, 166);
            this.txtMaintEmail_GSM.MaxLength = 62;
            this.txtMaintEmail_GSM.Name = "txtMaintEmail_GSM";
            this.txtMaintEmail_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtMaintEmail_GSM.TabIndex = 45;
            this.txtMaintEmail_GSM.Click += new System.EventHandler(this.MaintEmail_Click);
            this.txtMaintEmail_GSM.TextChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.txtMaintEmail_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // lblMaintEmail
            // 
            this.lblMaintEmail.AutoSize = true;
            this.lblMaintEmail.Location = new System.Drawing.Point(65, 169);
            this.lblMaintEmail.Name = "lblMaintEmail";
            this.lblMaintEmail.Size = new System.Drawing.Size(97, 13);
            this.lblMaintEmail.TabIndex = 44;
            this.lblMaintEmail.Text = "Maintenance Email";
            this.lblMaintEmail.Click += new System.EventHandler(this.MaintEmail_Click);
            // 
            // txtCompanyName_GSM
            // 
            this.txtCompanyName_GSM.Location = new System.Drawing.Point(193, 66);
            this.txtCompanyName_GSM.MaxLength = 30;
            this.txtCompanyName_GSM.Name = "txtCompanyName_GSM";
            this.txtCompanyName_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtCompanyName_GSM.TabIndex = 14;
            this.txtCompanyName_GSM.Click += new System.EventHandler(this.CompanyName_Click);
            this.txtCompanyName_GSM.TextChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.txtCompanyName_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // txtPeerPhNum_GSM
            // 
            this.txtPeerPhNum_GSM.Location = new System.Drawing.Point(193, 218);
            this.txtPeerPhNum_GSM.MaxLength = 30;
            this.txtPeerPhNum_GSM.Name = "txtPeerPhNum_GSM";
            this.txtPeerPhNum_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtPeerPhNum_GSM.TabIndex = 13;
            this.txtPeerPhNum_GSM.Click += new System.EventHandler(this.PeerPhNum_Click);
            this.txtPeerPhNum_GSM.TextChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.txtPeerPhNum_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // txtModemPhNum_GSM
            // 
            this.txtModemPhNum_GSM.Location = new System.Drawing.Point(193, 40);
            this.txtModemPhNum_GSM.MaxLength = 30;
            this.txtModemPhNum_GSM.Name = "txtModemPhNum_GSM";
            this.txtModemPhNum_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtModemPhNum_GSM.TabIndex = 12;
            this.txtModemPhNum_GSM.Click += new System.EventHandler(this.ModemPhNum_Click);
            this.txtModemPhNum_GSM.TextChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.txtModemPhNum_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // lblPeerPhNum
            // 
            this.lblPeerPhNum.AutoSize = true;
            this.lblPeerPhNum.Location = new System.Drawing.Point(65, 221);
            this.lblPeerPhNum.Name = "lblPeerPhNum";
            this.lblPeerPhNum.Size = new System.Drawing.Size(65, 13);
            this.lblPeerPhNum.TabIndex = 11;
            this.lblPeerPhNum.Text = "Peer Ph No.";
            this.lblPeerPhNum.Click += new System.EventHandler(this.PeerPhNum_Click);
            // 
            // lblModemPhNum
            // 
            this.lblModemPhNum.AutoSize = true;
            this.lblModemPhNum.Location = new System.Drawing.Point(65, 43);
            this.lblModemPhNum.Name = "lblModemPhNum";
            this.lblModemPhNum.Size = new System.Drawing.Size(78, 13);
            this.lblModemPhNum.TabIndex = 10;
            this.lblModemPhNum.Text = "Modem Ph No.";
            this.lblModemPhNum.Click += new System.EventHandler(this.ModemPhNum_Click);
            // 
            // txtMaintIP_GSM
            // 
            this.txtMaintIP_GSM.Location = new System.Drawing.Point(193, 142);
            this.txtMaintIP_GSM.MaxLength = 30;
            this.txtMaintIP_GSM.Name = "txtMaintIP_GSM";
            this.txtMaintIP_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtMaintIP_GSM.TabIndex = 20;
            this.txtMaintIP_GSM.Click += new System.EventHandler(this.MaintIP_Click);
            this.txtMaintIP_GSM.TextChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.txtMaintIP_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // lblSiteName
            // 
            this.lblSiteName.AutoSize = true;
            this.lblSiteName.Location = new System.Drawing.Point(65, 93);
            this.lblSiteName.Name = "lblSiteName";
            this.lblSiteName.Size = new System.Drawing.Size(56, 13);
            this.lblSiteName.TabIndex = 9;
            this.lblSiteName.Text = "Site Name";
            this.lblSiteName.Click += new System.EventHandler(this.SiteName_Click);
            // 
            // lblMaintIP
            // 
            this.lblMaintIP.AutoSize = true;
            this.lblMaintIP.Location = new System.Drawing.Point(65, 145);
            this.lblMaintIP.Name = "lblMaintIP";
            this.lblMaintIP.Size = new System.Drawing.Size(82, 13);
            this.lblMaintIP.TabIndex = 18;
            this.lblMaintIP.Text = "Maintenance IP";
            this.lblMaintIP.Click += new System.EventHandler(this.MaintIP_Click);
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(65, 69);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(82, 13);
            this.lblCompanyName.TabIndex = 6;
            this.lblCompanyName.Text = "Company Name";
            this.lblCompanyName.Click += new System.EventHandler(this.CompanyName_Click);
            // 
            // numServPort_GSM
            // 
            this.numServPort_GSM.Location = new System.Drawing.Point(193, 361);
            this.numServPort_GSM.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numServPort_GSM.Name = "numServPort_GSM";
            this.numServPort_GSM.Size = new System.Drawing.Size(161, 20);
            this.numServPort_GSM.TabIndex = 5;
            this.numServPort_GSM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numServPort_GSM.ValueChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.numServPort_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(65, 363);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(60, 13);
            this.label101.TabIndex = 0;
            this.label101.Text = "Server Port";
            // 
            // txtServIP_GSM
            // 
            this.txtServIP_GSM.Location = new System.Drawing.Point(193, 337);
            this.txtServIP_GSM.MaxLength = 30;
            this.txtServIP_GSM.Name = "txtServIP_GSM";
            this.txtServIP_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtServIP_GSM.TabIndex = 15;
            this.txtServIP_GSM.TextChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.txtServIP_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // numServerUpdateIntv_GSM
            // 
            this.numServerUpdateIntv_GSM.Location = new System.Drawing.Point(193, 384);
            this.numServerUpdateIntv_GSM.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numServerUpdateIntv_GSM.Name = "numServerUpdateIntv_GSM";
            this.numServerUpdateIntv_GSM.Size = new System.Drawing.Size(161, 20);
            this.numServerUpdateIntv_GSM.TabIndex = 7;
            this.numServerUpdateIntv_GSM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numServerUpdateIntv_GSM.ValueChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.numServerUpdateIntv_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // txtKey_GSM
            // 
            this.txtKey_GSM.Location = new System.Drawing.Point(193, 407);
            this.txtKey_GSM.MaxLength = 30;
            this.txtKey_GSM.Name = "txtKey_GSM";
            this.txtKey_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtKey_GSM.TabIndex = 16;
            this.txtKey_GSM.TextChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.txtKey_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(65, 386);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(114, 13);
            this.label103.TabIndex = 2;
            this.label103.Text = "Server Update Interval";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(65, 340);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(51, 13);
            this.label108.TabIndex = 7;
            this.label108.Text = "Server IP";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(65, 410);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(25, 13);
            this.label109.TabIndex = 8;
            this.label109.Text = "Key";
            // 
            // cmbServiceProviders
            // 
            this.cmbServiceProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServiceProviders.FormattingEnabled = true;
            this.cmbServiceProviders.Location = new System.Drawing.Point(193, 13);
            this.cmbServiceProviders.Name = "cmbServiceProviders";
            this.cmbServiceProviders.Size = new System.Drawing.Size(161, 21);
            this.cmbServiceProviders.TabIndex = 48;
            this.cmbServiceProviders.SelectedIndexChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.cmbServiceProviders.Click += new System.EventHandler(this.ServiceProviders_Click);
            // 
            // ModemUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cmbServiceProviders);
            this.Controls.Add(this.txtSignalStrength_GSM);
            this.Controls.Add(this.numServPort_GSM);
            this.Controls.Add(this.numShutdownIntv_GSM);
            this.Controls.Add(this.txtMaintPh_GSM);
            this.Controls.Add(this.numDevID_GSM);
            this.Controls.Add(this.label101);
            this.Controls.Add(this.lblDevID);
            this.Controls.Add(this.lblSignalStrength);
            this.Controls.Add(this.lblShutdownIntv);
            this.Controls.Add(this.txtServIP_GSM);
            this.Controls.Add(this.lblMaintPhNum);
            this.Controls.Add(this.numServerUpdateIntv_GSM);
            this.Controls.Add(this.txtKey_GSM);
            this.Controls.Add(this.txtMyIP_GSM);
            this.Controls.Add(this.label103);
            this.Controls.Add(this.label108);
            this.Controls.Add(this.label109);
            this.Controls.Add(this.txtSiteName_GSM);
            this.Controls.Add(this.lblMyIP);
            this.Controls.Add(this.txtMaintEmail_GSM);
            this.Controls.Add(this.lblMaintEmail);
            this.Controls.Add(this.txtCompanyName_GSM);
            this.Controls.Add(this.txtPeerPhNum_GSM);
            this.Controls.Add(this.txtModemPhNum_GSM);
            this.Controls.Add(this.lblPeerPhNum);
            this.Controls.Add(this.lblModemPhNum);
            this.Controls.Add(this.lblMobileServiceProv);
            this.Controls.Add(this.txtMaintIP_GSM);
            this.Controls.Add(this.lblSiteName);
            this.Controls.Add(this.lblMaintIP);
            this.Controls.Add(this.lblCompanyName);
            this.Name = "ModemUC";
            this.Size = new System.Drawing.Size(482, 436);
            ((System.ComponentModel.ISupportInitialize)(this.numShutdownIntv_GSM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDevID_GSM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numServPort_GSM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numServerUpdateIntv_GSM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Stays null here, which is why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each entry is { APN, domain, SMTP server, SMTP port, maintenance APN }, indexed in step
        /// with cmbServiceProviders.Items.
        /// </summary>
        public List<string[]> listProviders = new List<string[]>();
        /// <summary>
        /// Static, so one subscription hears edits from every ModemUC instance; the instance that
        /// changed is passed as sender.
        /// </summary>
        public static event EventHandler ValueChanged;

        /// <summary>
        /// Builds the provider list; a missing folder or a file lacking any required key leaves
        /// that provider out of both the list and the combo.
        /// </summary>
        public ModemUC() {
            InitializeComponent();
            cmbServiceProviders.Items.Clear();
            string filepath = Path.Combine(Application.StartupPath, "GPRS_Service_Providers");
            try {
                if (Directory.Exists(filepath)) {
                    foreach (string file in Directory.GetFiles(filepath)) {
                        // The extension is the text after the last dot of the full path, so
                        // "x.y.bas" yields "bas"; the comparison is case-sensitive, so ".BAS"
                        // files are skipped.
                        string[] ext = file.Split('.');
                        string extFix = ext[ext.Length - 1];
                        if (extFix == "bas") {
                            string[] bas_fullText = File.ReadAllLines(file);
                            string companyName = "";
                            string APN = "";
                            string domain = "";
                            string smtpServer = "";
                            string smtpPort = "";
                            string maintApn = "";
                            // Matches one double-quoted run; the loops below keep overwriting, so
                            // the last quoted string on a line wins, e.g. &APN = "internet" gives
                            // internet.
                            string pattern = "\"([^\"]*)\"";
                            foreach (string line in bas_fullText) {
                                if (line.Contains("title")) {
                                    // Takes the text after the last '=', cuts at the first '/',
                                    // and strips quotes without trimming: title = "Acme" // x
                                    // becomes " Acme ". This test sits outside the else-if chain
                                    // below, so a title line can also match a key.
                                    companyName = line.Split('=')[line.Split('=').Length - 1].Split('/')[0].Replace("\"", "");
                                }

                                // Only the first key found on a line is read, because the
                                // remaining tests are else-if branches.
                                if (line.Contains("&APN")) {
                                    foreach (Match match in Regex.Matches(line, pattern))
                                        APN = match.ToString().Replace("\"", "");
                                }

                                else if (line.Contains("&DOMAIN")) {
                                    foreach (Match match in Regex.Matches(line, pattern))
                                        domain = match.ToString().Replace("\"", "");
                                }

                                else if (line.Contains("&SMTP_SERVER")) {
                                    foreach (Match match in Regex.Matches(line, pattern))
                                        smtpServer = match.ToString().Replace("\"", "");
                                }

                                else if (line.Contains("&SMTP_PORT")) {
                                    // The port is read unquoted and trimmed. It must match
                                    // SMTPport_GSM exactly in LoadModemInfo.
                                    smtpPort = line.Split('=')[line.Split('=').Length - 1].Split('/')[0].Trim();
                                }

                                else if (line.Contains("&MAINTENANCE_APN")) {
                                    foreach (Match match in Regex.Matches(line, pattern))
                                        maintApn = match.ToString().Replace("\"", "");
                                }
                            }
                            // All six values must be non-empty, or the file is dropped from both
                            // collections together, which keeps their indexes aligned.
                            if (companyName != "" && APN != "" && domain != "" && smtpServer != "" && smtpPort != "" && maintApn != "") {
                                listProviders.Add(new string[] { APN, domain, smtpServer, smtpPort, maintApn });
                                cmbServiceProviders.Items.Add(companyName);
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                // An exception ends the scan of the remaining files, but providers already added
                // stay in the list and combo.
                Debug.WriteLine("Error processing mobile service providers .bas files:\n" + ex);
            }
        }

        /// <summary>
        /// Returns false, without touching the controls, when the modem read fails;
        /// sensitiveApplyColor then stays false, so edits do not call the event until a later load
        /// succeeds.
        /// </summary>
        public bool LoadModemInfo(ConfigDataContainer configData) {
            // Throws InvalidCastException if the grandparent is not a ConfiguratorNewUC.
            ConfiguratorNewUC parentForm = (ConfiguratorNewUC)Parent.Parent;   // <-- Parent.Parent --> Configurator form
            // Setting Text and Value below fires the change handlers, and this flag stops
            // EnableApply from treating those loads as user edits.
            sensitiveApplyColor = false;
            // Short-circuit order means ReadModemConfig_Zen16 runs only when the modem has not
            // been read yet.
            if (!configData.configDataGen.modemHasBeenRead && !Config_ReadWrites.ReadModemConfig_Zen16(ref configData)) return false;

            // The alternate copy is rebuilt from gConfigData_Init, not from configData, before the
            // sibling controls reload from it.
            parentForm.gConfigData_Alt = new ConfigDataContainer(parentForm.gConfigData_Init);
            parentForm.modemContactsUC.LoadUI();
            parentForm.modemEventsUC.LoadUI();

            // The first provider whose five values all equal the loaded ones is selected; with no
            // match, the combo keeps whatever selection it already had.
            for (int i = 0; i < listProviders.Count; i++) {
                if (configData.configDataGen.APN_GSM == listProviders[i][0]
                    && configData.configDataGen.domain_GSM == listProviders[i][1]
                    && configData.configDataGen.SMTPserv_GSM == listProviders[i][2]
                    && configData.configDataGen.SMTPport_GSM == listProviders[i][3]
                    && configData.configDataGen.maintAPN_GSM == listProviders[i][4]) {
                    cmbServiceProviders.SelectedIndex = i;
                    break;
                }
            }

            txtMyIP_GSM.Text = configData.configDataGen.myIP_GSM;
            // NumericUpDown.Value throws ArgumentOutOfRangeException for values outside the range
            // set in InitializeComponent (0..32767, or 0..65535 for the server port).
            numServPort_GSM.Value = (decimal)configData.configDataGen.serverPort_GSM;
            // These casts bring the loaded values into the NumericUpDown controls, whose Maximum
            // values are set in InitializeComponent.
            numDevID_GSM.Value = (decimal)configData.configDataGen.devID_GSM;
            numServerUpdateIntv_GSM.Value = (decimal)configData.configDataGen.serverUpdateInt;
            numShutdownIntv_GSM.Value = (decimal)configData.configDataGen.shutdownInt_GSM;
            // Signal strength is shown read-only and is not written back by SaveGSM_UItoDataClass.
            txtSignalStrength_GSM.Text = configData.configDataGen.signalStrength_GSM.ToString();
            txtModemPhNum_GSM.Text = configData.configDataGen.modemPhNum_GSM;
            txtPeerPhNum_GSM.Text = configData.configDataGen.peerPhNum_GSM;
            txtCompanyName_GSM.Text = configData.configDataGen.compName_GSM;
            txtServIP_GSM.Text = configData.configDataGen.serverIP_GSM;
            txtKey_GSM.Text = configData.configDataGen.key_GSM;
            txtSiteName_GSM.Text = configData.configDataGen.siteName_GSM;
            txtMaintIP_GSM.Text = configData.configDataGen.maintIP_GSM;
            txtMaintEmail_GSM.Text = configData.configDataGen.maintEmail_GSM;
            txtMaintPh_GSM.Text = configData.configDataGen.maintPhNum_GSM;
            // Turned back on only after every control is filled, so later changes count as user
            // edits.
            sensitiveApplyColor = true;

            // Shows the general modem section of the help page, now that the control holds loaded
            // data.
            CustomizeHTML();
            return true;
        }

        /// <summary>
        /// Writes every editable field into gConfigData_Alt, which LoadModemInfo must have created,
        /// and marks the modem part as altered.
        /// </summary>
        public void SaveGSM_UItoDataClass() {
            ConfiguratorNewUC parentForm = (ConfiguratorNewUC)Parent.Parent;   // <-- Parent.Parent --> Configurator form
            // The decimal-to-int casts cannot overflow, because each control's Maximum is at most
            // 65535.
            parentForm.gConfigData_Alt.configDataGen.serverPort_GSM = (int)numServPort_GSM.Value;
            parentForm.gConfigData_Alt.configDataGen.devID_GSM = (int)numDevID_GSM.Value;
            parentForm.gConfigData_Alt.configDataGen.serverUpdateInt = (int)numServerUpdateIntv_GSM.Value;
            parentForm.gConfigData_Alt.configDataGen.shutdownInt_GSM = (int)numShutdownIntv_GSM.Value;
            parentForm.gConfigData_Alt.configDataGen.modemPhNum_GSM = txtModemPhNum_GSM.Text;
            parentForm.gConfigData_Alt.configDataGen.peerPhNum_GSM = txtPeerPhNum_GSM.Text;
            parentForm.gConfigData_Alt.configDataGen.compName_GSM = txtCompanyName_GSM.Text;
            parentForm.gConfigData_Alt.configDataGen.serverIP_GSM = txtServIP_GSM.Text;
            parentForm.gConfigData_Alt.configDataGen.key_GSM = txtKey_GSM.Text;
            parentForm.gConfigData_Alt.configDataGen.siteName_GSM = txtSiteName_GSM.Text;
            parentForm.gConfigData_Alt.configDataGen.myIP_GSM = txtMyIP_GSM.Text;
            parentForm.gConfigData_Alt.configDataGen.maintIP_GSM = txtMaintIP_GSM.Text;
            // -1 means nothing is selected; the provider fields in gConfigData_Alt then keep the
            // values already there.
            if (cmbServiceProviders.SelectedIndex != -1) {
                parentForm.gConfigData_Alt.configDataGen.APN_GSM = listProviders[cmbServiceProviders.SelectedIndex][0];
                parentForm.gConfigData_Alt.configDataGen.domain_GSM = listProviders[cmbServiceProviders.SelectedIndex][1];
                parentForm.gConfigData_Alt.configDataGen.SMTPserv_GSM = listProviders[cmbServiceProviders.SelectedIndex][2];
                parentForm.gConfigData_Alt.configDataGen.SMTPport_GSM = listProviders[cmbServiceProviders.SelectedIndex][3];
                parentForm.gConfigData_Alt.configDataGen.maintAPN_GSM = listProviders[cmbServiceProviders.SelectedIndex][4];
            }
            parentForm.gConfigData_Alt.configDataGen.maintEmail_GSM = txtMaintEmail_GSM.Text;
            parentForm.gConfigData_Alt.configDataGen.maintPhNum_GSM = txtMaintPh_GSM.Text;
            parentForm.gConfigData_Alt.configDataGen.modemAltered = true;
            // Clears the pending-edit flag that EnableApply sets, since the edits are now stored
            // in the data class.
            currentUIaltered = false;
        }

        /// <summary>
        /// Ignored while loading; otherwise records a pending edit and notifies the subscribers of
        /// the static ValueChanged event.
        /// </summary>
        public void EnableApply() {
            if (!sensitiveApplyColor) return;
            currentUIaltered = true;
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Any key press counts as an edit, including keys that leave the value unchanged.
        /// </summary>
        private void GenModem_KeyDown(object sender, KeyEventArgs e) {
            EnableApply();
        }

        private void GenModem_ValueOrTextChanged(object sender, EventArgs e) {
            EnableApply();
        }

        /// <summary>
        /// Calls the page script ToggleDivVis to show the general modem section and hide contacts
        /// and events; the ?. skips each call when no document is loaded.
        /// </summary>
        public void CustomizeHTML() {
            ConfiguratorNewUC parentForm = (ConfiguratorNewUC)Parent.Parent;
            parentForm.browser.Document?.InvokeScript("ToggleDivVis", new object[] { "allGenModem", true });
            parentForm.browser.Document?.InvokeScript("ToggleDivVis", new object[] { "allContacts", false });
            parentForm.browser.Document?.InvokeScript("ToggleDivVis", new object[] { "allEvents", false });
        }
        #region html links
        /// <summary>
        /// Each handler scrolls the help page to the id of the field whose label or input was
        /// clicked.
        /// </summary>
        private void ServiceProviders_Click(object sender, EventArgs e) {
            ScrollToDivAndSelect(id_mobileServProv);
        }
        private void ModemPhNum_Click(object sender, EventArgs e) {
            ScrollToDivAndSelect(id_modemPhNum);
        }
        private void CompanyName_Click(object sender, EventArgs e) {
            ScrollToDivAndSelect(id_compName);
        }
        private void SiteName_Click(object sender, EventArgs e) {
            ScrollToDivAndSelect(id_siteName);
        }
        private void DevID_Click(object sender, EventArgs e) {
            ScrollToDivAndSelect(id_devID);
        }
        private void MaintIP_Click(object sender, EventArgs e) {
            ScrollToDivAndSelect(id_maintIP);
        }
        private void MaintEmail_Click(object sender, EventArgs e) {
            ScrollToDivAndSelect(id_maintEmail);
        }
        private void MaintPhNum_Click(object sender, EventArgs e) {
            ScrollToDivAndSelect(id_maintPhNum);
        }
        private void PeerPhNum_Click(object sender, EventArgs e) {
            ScrollToDivAndSelect(id_peerPhNum);
        }
        private void ShutdownIntv_Click(object sender, EventArgs e) {
            ScrollToDivAndSelect(id_shutdownIntv);
        }
        /// <summary>
        /// Clicking My IP or Signal Strength does nothing, since these handlers are empty.
        /// </summary>
        private void MyIP_Click(object sender, EventArgs e) {
        }
        private void SignalStrength_Click(object sender, EventArgs e) {
        }
        #endregion
    }
}
