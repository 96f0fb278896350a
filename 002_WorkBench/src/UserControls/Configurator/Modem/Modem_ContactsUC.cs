/*
 * Edits a modem's contact settings: eight email and eight SMS entries, a data-log email, an email
 * send interval, business hours, and an eight-bit mask of active contacts. LoadUI fills the
 * controls from the host's gConfigData_Init.configDataGen, and SaveUI writes them into
 * gConfigData_Alt.configDataGen. LoadUI, SaveUI and CustomizeHTML all reach the host through
 * Parent.Parent cast to ConfiguratorNewUC, so the control must sit exactly two levels below that
 * host. User edits funnel into ValChanged, which marks currUIaltered and raises the static
 * ValueChanged event.
 */
using System;
using Define.Utilities;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace WorkBench.UserControls.Configurator.Modem
{
    public class Modem_ContactsUC : UserControl
    {
        //Contacts section
        private TextBox txtSMS7;
        private TextBox txtSMS6;
        private TextBox txtSMS5;
        private TextBox txtDataLogEmail;
        private Label label136;
        private TextBox txtEmail7;
        private TextBox txtSMS4;
        private Label label135;
        private TextBox txtSMS3;
        private TextBox txtEmail6;
        private TextBox txtSMS2;
        private TextBox txtEmail5;
        private TextBox txtSMS1;
        private Label label129;
        private Label label130;
        private TextBox txtEmail4;
        private TextBox txtEmail3;
        private TextBox txtEmail2;
        private Label label113;
        private TextBox txtEmail1;
        private Label label131;
        private Label label132;
        private Label label133;
        private Label label134;
        private Label label128;
        private TextBox txtSMS8;
        private TextBox txtEmail8;
        private Label label1;
        private DateTimePicker dtpBizHours_From;
        private DateTimePicker dtpBizHours_To;
        private Label label4;
        private Label label5;
        /// <summary>
        /// These eight slots start as null; the constructor replaces the array once the designer
        /// has created the panels.
        /// </summary>
        private Panel[] arrRefActiveContacts = new Panel[8];
        private Panel pnlContactActive1;
        private Panel pnlContactActive2;
        private Panel pnlContactActive3;
        private Panel pnlContactActive4;
        private Panel pnlContactActive6;
        private Panel pnlContactActive5;
        private Panel pnlContactActive8;
        private Panel pnlContactActive7;
        private Label label8;
        private Label label2;
        private Label label3;
        private NumericUpDown numEmailInterval;
        private Label label6;
        private System.ComponentModel.IContainer components = null;

        #region Variables
        /// <summary>
        /// Stays false while LoadUI assigns control values, so that programmatic
        /// TextChanged/ValueChanged events do not count as user edits.
        /// </summary>
        private bool sensitiveApply = false;
        /// <summary>
        /// Set to true by the first user edit after loading; nothing in this class resets it.
        /// </summary>
        public bool currUIaltered      = false;
        #endregion
        
        //event handling
        // Declare the event.
        public static event EventHandler ValueChanged;

        private const string id_contacts            = "contacts";
        private const string id_bizHours            = "business-hours";
        private const string id_afterHours          = "after-hours";
        private const string id_emergContacts3      = "emergency-contacts-3";
        private const string id_emergContacts4      = "emergency-contacts-4";
        private const string id_dataLogEmail        = "data-log-email";

        public Modem_ContactsUC()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the panel fields are null before it runs.
            // Array index i stands for contact i+1 and bit i of smsAlarmEnable.
            arrRefActiveContacts = new Panel[] { pnlContactActive1, pnlContactActive2, pnlContactActive3, pnlContactActive4, pnlContactActive5, pnlContactActive6, pnlContactActive7, pnlContactActive8 };
            for (int i=0; i<8; i++)
                arrRefActiveContacts[i].Click += ActiveGen_Click;
        }

        public void LoadUI()
        {
            // Throws InvalidCastException if the grandparent is another type, and
            // NullReferenceException if the control is not yet parented two levels deep.
            ConfiguratorNewUC parent = (ConfiguratorNewUC)Parent.Parent;
            sensitiveApply = false;

            txtEmail1.Text = parent.gConfigData_Init.configDataGen.email1_GSM;
            txtEmail2.Text = parent.gConfigData_Init.configDataGen.email2_GSM;
            txtEmail3.Text = parent.gConfigData_Init.configDataGen.email3_GSM;
            txtEmail4.Text = parent.gConfigData_Init.configDataGen.email4_GSM;
            txtEmail5.Text = parent.gConfigData_Init.configDataGen.email5_GSM;
            txtEmail6.Text = parent.gConfigData_Init.configDataGen.email6_GSM;
            txtEmail7.Text = parent.gConfigData_Init.configDataGen.email7_GSM;
            txtEmail8.Text = parent.gConfigData_Init.configDataGen.email8_GSM;

            txtDataLogEmail.Text = parent.gConfigData_Init.configDataGen.dataLogEmail;

            txtSMS1.Text = parent.gConfigData_Init.configDataGen.auth1_GSM;
            txtSMS2.Text = parent.gConfigData_Init.configDataGen.auth2_GSM;
            txtSMS3.Text = parent.gConfigData_Init.configDataGen.auth3_GSM;
            txtSMS4.Text = parent.gConfigData_Init.configDataGen.auth4_GSM;
            txtSMS5.Text = parent.gConfigData_Init.configDataGen.auth5_GSM;
            txtSMS6.Text = parent.gConfigData_Init.configDataGen.auth6_GSM;
            txtSMS7.Text = parent.gConfigData_Init.configDataGen.auth7_GSM;
            txtSMS8.Text = parent.gConfigData_Init.configDataGen.auth8_GSM;

            txtDataLogEmail.Text = parent.gConfigData_Init.configDataGen.dataLogEmail;

            // The NumericUpDown setter throws ArgumentOutOfRangeException for values outside
            // 0..32767, the designer's default minimum and set maximum.
            numEmailInterval.Value = Convert.ToDecimal(parent.gConfigData_Init.configDataGen.emailUpdateIntv);

            // startOfDay and endOfDay are minutes since midnight; for example, 540 gives a
            // TimeSpan of 9:00 and 1050 gives 17:30.
            TimeSpan tsStart = new TimeSpan(0, parent.gConfigData_Init.configDataGen.startOfDay, 0);
            TimeSpan tsEnd = new TimeSpan(0, parent.gConfigData_Init.configDataGen.endOfDay, 0);

            DateTime now = DateTime.Now;
            // Anchored at today's midnight so the pickers show only the time; SaveUI reads back
            // only TimeOfDay, so the date part never matters.
            DateTime today = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            dtpBizHours_From.Value = today + tsStart;
            dtpBizHours_To.Value = today + tsEnd;

            for (int i=0; i<8; i++)
            {
                // Each contact's switch reflects bit i of the stored mask.
                if (Helper.IsBitSet(i, parent.gConfigData_Init.configDataGen.smsAlarmEnable))
                {
                    // The image is reloaded from disk on every call, and a missing file throws.
                    // The Tag string "1"/"0" is the toggle state that SaveUI and ActiveGen_Click
                    // read.
                    arrRefActiveContacts[i].BackgroundImage = Image.FromFile(Statix.filePath_Gen + "switch_On.png");
                    arrRefActiveContacts[i].Tag = "1";
                }
                else
                {
                    arrRefActiveContacts[i].BackgroundImage = Image.FromFile(Statix.filePath_Gen + "switch_Off.png");
                    arrRefActiveContacts[i].Tag = "0";
                }
            }
                        
            // Re-enabled only after every control has been assigned, so loading alone never raises
            // ValueChanged.
            sensitiveApply = true;
            CustomizeHTML();
        }

        public void SaveUI()
        {
            ConfiguratorNewUC parent = (ConfiguratorNewUC)Parent.Parent;

            parent.gConfigData_Alt.configDataGen.email1_GSM = txtEmail1.Text;
            parent.gConfigData_Alt.configDataGen.email2_GSM = txtEmail2.Text;
            parent.gConfigData_Alt.configDataGen.email3_GSM = txtEmail3.Text;
            parent.gConfigData_Alt.configDataGen.email4_GSM = txtEmail4.Text;
            parent.gConfigData_Alt.configDataGen.email5_GSM = txtEmail5.Text;
            parent.gConfigData_Alt.configDataGen.email6_GSM = txtEmail6.Text;
            parent.gConfigData_Alt.configDataGen.email7_GSM = txtEmail7.Text;
            parent.gConfigData_Alt.configDataGen.email8_GSM = txtEmail8.Text;

            parent.gConfigData_Alt.configDataGen.auth1_GSM = txtSMS1.Text;
            parent.gConfigData_Alt.configDataGen.auth2_GSM = txtSMS2.Text;
            parent.gConfigData_Alt.configDataGen.auth3_GSM = txtSMS3.Text;
            parent.gConfigData_Alt.configDataGen.auth4_GSM = txtSMS4.Text;
            parent.gConfigData_Alt.configDataGen.auth5_GSM = txtSMS5.Text;
            parent.gConfigData_Alt.configDataGen.auth6_GSM = txtSMS6.Text;
            parent.gConfigData_Alt.configDataGen.auth7_GSM = txtSMS7.Text;
            parent.gConfigData_Alt.configDataGen.auth8_GSM = txtSMS8.Text;

            parent.gConfigData_Alt.configDataGen.dataLogEmail = txtDataLogEmail.Text;

            // Convert.ToInt16 rounds the decimal; the picker's maximum of 32767 keeps the result
            // within Int16.
            parent.gConfigData_Alt.configDataGen.emailUpdateIntv = Convert.ToInt16(numEmailInterval.Value);

            DateTime startTime = dtpBizHours_From.Value;
            DateTime endTime = dtpBizHours_To.Value;

            // Converts a picker time to minutes since midnight, so 5:30 PM gives 1050.
            // TotalMinutes is fractional if the time has seconds, and Convert.ToUInt16 then rounds
            // to the nearest whole minute.
            parent.gConfigData_Alt.configDataGen.startOfDay = Convert.ToUInt16(startTime.TimeOfDay.TotalMinutes);
            parent.gConfigData_Alt.configDataGen.endOfDay = Convert.ToUInt16(endTime.TimeOfDay.TotalMinutes);

            // Starts from the loaded mask, but the loop overwrites all eight bits. The byte cast
            // keeps only the low eight bits.
            int smsAlarmByte = parent.gConfigData_Init.configDataGen.smsAlarmEnable;
            for (int i = 0; i < 8; i++)
            {
                if (arrRefActiveContacts[i].Tag.ToString() == "1")
                {
                    Helper.SetBit(i, ref smsAlarmByte);
                }
                else
                {
                    Helper.ClearBit(i, ref smsAlarmByte);
                }
            }
            parent.gConfigData_Alt.configDataGen.smsAlarmEnable = (byte)smsAlarmByte;
            
            // Marks the contacts section as changed for whatever consumes gConfigData_Alt.
            parent.gConfigData_Alt.configDataGen.modemContactsAltered = true;
        }

        #region EventProc
        /// <summary>
        /// Central change hook. It does nothing while sensitiveApply is false, which is how LoadUI
        /// suppresses events caused by its own assignments.
        /// </summary>
        private void ValChanged()
        {
            if (sensitiveApply)
            {
                currUIaltered = true;
                if (ValueChanged != null)
                    ValueChanged(this, System.EventArgs.Empty);
            }
        }

        private void GenChangeEvent(object sender, EventArgs e)
        {
            ValChanged();
        }

        /// <summary>
        /// Fires on any key press, including keys that change no text, such as arrows, so
        /// currUIaltered can become true with no actual change.
        /// </summary>
        private void GenEvent_KeyDown(object sender, KeyEventArgs e)
        {
            ValChanged();
        }

        private void dtpBizHours_From_ValueChanged(object sender, EventArgs e)
        {
            ValChanged();
        }

        private void dtpBizHours_To_ValueChanged(object sender, EventArgs e)
        {
            ValChanged();
        }

        /// <summary>
        /// Toggles the clicked panel between Tag "1" with the on image and Tag "0" with the off
        /// image. Only a sender that matches one of the eight array entries is toggled, but
        /// ValChanged runs in every case.
        /// </summary>
        private void ActiveGen_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 8; i++)
            {
                Panel temp = (Panel)sender;
                if (temp == arrRefActiveContacts[i])
                {
                    if (temp.Tag.ToString() == "1")
                    {
                        temp.BackgroundImage = Image.FromFile(Statix.filePath_Gen + "switch_Off.png");
                        temp.Tag = "0";
                    }
                    else
                    {
                        temp.BackgroundImage = Image.FromFile(Statix.filePath_Gen + "switch_On.png");
                        temp.Tag = "1";
                    }
                }
            }
            ValChanged();
        }
        #endregion

        #region HTML functions
        /// <summary>
        /// Calls the page script ToggleDivVis three times in the host browser, passing a div name
        /// and a flag: false for allGenModem and allEvents, true for allContacts. The ?. operator
        /// skips each call when no document is loaded.
        /// </summary>
        public void CustomizeHTML()
        {
            ConfiguratorNewUC parent = (ConfiguratorNewUC)Parent.Parent;

            HtmlDocument doc;
            doc = parent.browser.Document;
            object[] items;
            items = new object[2];
            items[0] = "allGenModem";
            items[1] = false;
            doc?.InvokeScript("ToggleDivVis", items);

            HtmlDocument doc2;
            doc2 = parent.browser.Document;
            object[] items2;
            items2 = new object[2];
            items2[0] = "allContacts";
            items2[1] = true;
            doc2?.InvokeScript("ToggleDivVis", items2);

            HtmlDocument doc3;
            doc3 = parent.browser.Document;
            object[] items3;
            items3 = new object[2];
            items3[0] = "allEvents";
            items3[1] = false;
            doc3?.InvokeScript("ToggleDivVis", items3);
        }
        #endregion

        #region Extra stuff
        /// <summary>
        /// Disposes the designer component container before the base control's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It caps email boxes at 62 characters and SMS boxes at 30, limits the
        /// interval to 32767, and wires text boxes and the interval to
        /// GenChangeEvent/GenEvent_KeyDown and each picker to its own handler. The panels' Click
        /// handlers are attached in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Modem_ContactsUC));
            this.txtSMS7 = new System.Windows.Forms.TextBox();
            this.txtSMS6 = new System.Windows.Forms.TextBox();
            this.txtSMS5 = new System.Windows.Forms.TextBox();
            this.txtDataLogEmail = new System.Windows.Forms.TextBox();
            this.label136 = new System.Windows.Forms.Label();
            this.txtEmail7 = new System.Windows.Forms.TextBox();
            this.txtSMS4 = new System.Windows.Forms.TextBox();
            this.label135 = new System.Windows.Forms.Label();
            this.txtSMS3 = new System.Windows.Forms.TextBox();
            this.txtEmail6 = new System.Windows.Forms.TextBox();
            this.txtSMS2 = new System.Windows.Forms.TextBox();
            this.txtEmail5 = new System.Windows.Forms.TextBox();
            this.txtSMS1 = new System.Windows.Forms.TextBox();
            this.label129 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.txtEmail4 = new System.Windows.Forms.TextBox();
            this.txtEmail3 = new System.Windows.Forms.TextBox();
            this.txtEmail2 = new System.Windows.Forms.TextBox();
            this.label113 = new System.Windows.Forms.Label();
            this.txtEmail1 = new System.Windows.Forms.TextBox();
            this.label131 = new System.Windows.Forms.Label();
            this.label132 = new System.Windows.Forms.Label();
            this.label133 = new System.Windows.Forms.Label();
            this.label134 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.txtSMS8 = new System.Windows.Forms.TextBox();
            this.txtEmail8 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpBizHours_From = new System.Windows.Forms.DateTimePicker();
            this.dtpBizHours_To = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlContactActive1 = new System.Windows.Forms.Panel();
            this.pnlContactActive2 = new System.Windows.Forms.Panel();
            this.pnlContactActive3 = new System.Windows.Forms.Panel();
            this.pnlContactActive4 = new System.Windows.Forms.Panel();
            this.pnlContactActive6 = new System.Windows.Forms.Panel();
            this.pnlContactActive5 = new System.Windows.Forms.Panel();
            this.pnlContactActive8 = new System.Windows.Forms.Panel();
            this.pnlContactActive7 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numEmailInterval = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numEmailInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSMS7
            // 
            this.txtSMS7.Location = new System.Drawing.Point(336, 245);
            this.txtSMS7.MaxLength = 30;
            this.txtSMS7.Name = "txtSMS7";
            this.txtSMS7.Size = new System.Drawing.Size(112, 20);
            this.txtSMS7.TabIndex = 59;
            this.txtSMS7.TextChanged += new System.EventHandler(this.GenChangeEvent);
            this.txtSMS7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // txtSMS6
            // 
            this.txtSMS6.Location = new System.Drawing.Point(336, 218);
            this.txtSMS6.MaxLength = 30;
            this.txtSMS6.Name = "txtSMS6";
            this.txtSMS6.Size = new System.Drawing.Size(112, 20);
            this.txtSMS6.TabIndex = 58;
            this.txtSMS6.TextChanged += new System.EventHandler(this.GenChangeEvent);
            this.txtSMS6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // txtSMS5
            // 
            this.txtSMS5.Location = new System.Drawing.Point(334, 192);
            this.txtSMS5.MaxLength = 30;
            this.txtSMS5.Name = "txtSMS5";
            this.txtSMS5.Size = new System.Drawing.Size(114, 20);
            this.txtSMS5.TabIndex = 57;
            this.txtSMS5.TextChanged += new System.EventHandler(this.GenChangeEvent);
            this.txtSMS5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // txtDataLogEmail
            // 
            this.txtDataLogEmail.Location = new System.Drawing.Point(150, 310);
            this.txtDataLogEmail.MaxLength = 62;
            this.txtDataLogEmail.Name = "txtDataLogEmail";
            this.txtDataLogEmail.Size = new System.Drawing.Size(159, 20);
            this.txtDataLogEmail.TabIndex = 75;
            this.txtDataLogEmail.TextChanged += new System.EventHandler(this.GenChangeEvent);
            this.txtDataLogEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(55, 313);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(79, 13);
            this.label136.TabIndex = 74;
            this.label136.Text = "Data Log Email";
            // 
            // txtEmail7
            // 
            this.txtEmail7.Location = new System.Drawing.Point(150, 245);
            this.txtEmail7.MaxLength = 62;
            this.txtEmail7.Name = "txtEmail7";
            this.txtEmail7.Size = new System.Drawing.Size(159, 20);
            this.txtEmail7.TabIndex = 73;
            this.txtEmail7.TextChanged += new System.EventHandler(this.GenChangeEvent);
            this.txtEmail7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // txtSMS4
            // 
            this.txtSMS4.Location = new System.Drawing.Point(336, 149);
            this.txtSMS4.MaxLength = 30;
            this.txtSMS4.Name = "txtSMS4";
            this.txtSMS4.Size = new System.Drawing.Size(112, 20);
            this.txtSMS4.TabIndex = 53;
            this.txtSMS4.TextChanged += new System.EventHandler(this.GenChangeEvent);
            this.txtSMS4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(55, 251);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(13, 13);
            this.label135.TabIndex = 72;
            this.label135.Text = "7";
            // 
            // txtSMS3
            // 
            this.txtSMS3.Location = new System.Drawing.Point(336, 123);
            this.txtSMS3.MaxLength = 30;
            this.txtSMS3.Name = "txtSMS3";
            this.txtSMS3.Size = new System.Drawing.Size(112, 20);
            this.txtSMS3.TabIndex = 52;
            this.txtSMS3.TextChanged += new System.EventHandler(this.GenChangeEvent);
            this.txtSMS3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // txtEmail6
            // 
            this.txtEmail6.Location = new System.Drawing.Point(150, 218);
            this.txtEmail6.MaxLength = 62;
            this.txtEmail6.Name = "txtEmail6";
            this.txtEmail6.Size = new System.Drawing.Size(159, 20);
            this.txtEmail6.TabIndex = 71;
            this.txtEmail6.TextChanged += new System.EventHandler(this.GenChangeEvent);
            this.txtEmail6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // txtSMS2
            // 
            this.txtSMS2.Location = new System.Drawing.Point(336, 81);
            this.txtSMS2.MaxLength = 30;
            this.txtSMS2.Name = "txtSMS2";
            this.txtSMS2.Size = new System.Drawing.Size(112, 20);
            this.txtSMS2.TabIndex = 51;
            this.txtSMS2.TextChanged += new System.EventHandler(this.GenChangeEvent);
            this.txtSMS2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // txtEmail5
            // 
            this.txtEmail5.Location = new System.Drawing.Point(150, 192);
            this.txtEmail5.MaxLength = 62;
            this.txtEmail5.Name = "txtEmail5";
            this.txtEmail5.Size = new System.Drawing.Size(159, 20);
            this.txtEmail5.TabIndex = 70;
            this.txtEmail5.TextChanged += new System.EventHandler(this.GenChangeEvent);
            this.txtEmail5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // txtSMS1
            // 
            this.txtSMS1.Location = new System.Drawing.Point(336, 55);
            this.txtSMS1.MaxLength = 30;
            this.txtSMS1.Name = "txtSMS1";
            this.txtSMS1.Size = new System.Drawing.Size(112, 20);
            this.txtSMS1.TabIndex = 50;
            this.txtSMS1.TextChanged += new System.EventHandler(this.GenChangeEvent);
            this.txtSMS1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(55, 224);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(13, 13);
            this.label129.TabIndex = 69;
            this.label129.Text = "6";
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Location = new System.Drawing.Point(55, 198);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(13, 13);
            this.label130.TabIndex = 68;
            this.label130.Text = "5";
            // 
            // txtEmail4
            // 
            this.txtEmail4.Location = new System.Drawing.Point(150, 149);
            this.txtEmail4.MaxLength = 62;
            this.txtEmail4.Name = "txtEmail4";
            this.txtEmail4.Size = new System.Drawing.Size(159, 20);
            this.txtEmail4.TabIndex = 67;
            this.txtEmail4.TextChanged += new System.EventHandler(this.GenChangeEvent);
            this.txtEmail4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // txtEmail3
            // 
            this.txtEmail3.Location = new System.Drawing.Point(150, 123);
            this.txtEmail3.MaxLength = 62;
            this.txtEmail3.Name = "txtEmail3";
            this.txtEmail3.Size = new System.Drawing.Size(159, 20);
            this.txtEmail3.TabIndex = 66;
            this.txtEmail3.TextChanged += new System.EventHandler(this.GenChangeEvent);
            this.txtEmail3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // txtEmail2
            // 
            this.txtEmail2.Location = new System.Drawing.Point(150, 81);
            this.txtEmail2.MaxLength = 62;
            this.txtEmail2.Name = "txtEmail2";
            this.txtEmail2.Size = new System.Drawing.Size(159, 20);
            this.txtEmail2.TabIndex = 65;
            this.txtEmail2.TextChanged += new System.EventHandler(this.GenChangeEvent);
            this.txtEmail2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label113.Location = new System.Drawing.Point(343, 19);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(97, 18);
            this.label113.TabIndex = 44;
            this.label113.Text = "SMS Contact";
            // 
            // txtEmail1
            // 
            this.txtEmail1.Location = new System.Drawing.Point(150, 55);
            this.txtEmail1.MaxLength = 62;
            this.txtEmail1.Name = "txtEmail1";
            this.txtEmail1.Size = new System.Drawing.Size(159, 20);
            this.txtEmail1.TabIndex = 64;
            this.txtEmail1.TextChanged += new System.EventHandler(this.GenChangeEvent);
            this.txtEmail1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Location = new System.Drawing.Point(55, 84);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(13, 13);
            this.label131.TabIndex = 63;
            this.label131.Text = "2";
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(55, 58);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(13, 13);
            this.label132.TabIndex = 62;
            this.label132.Text = "1";
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(55, 155);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(13, 13);
            this.label133.TabIndex = 61;
            this.label133.Text = "4";
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(55, 129);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(13, 13);
            this.label134.TabIndex = 60;
            this.label134.Text = "3";
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label128.Location = new System.Drawing.Point(182, 19);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(101, 18);
            this.label128.TabIndex = 45;
            this.label128.Text = "Email Contact";
            // 
            // txtSMS8
            // 
            this.txtSMS8.Location = new System.Drawing.Point(336, 274);
            this.txtSMS8.MaxLength = 30;
            this.txtSMS8.Name = "txtSMS8";
            this.txtSMS8.Size = new System.Drawing.Size(112, 20);
            this.txtSMS8.TabIndex = 76;
            this.txtSMS8.TextChanged += new System.EventHandler(this.GenChangeEvent);
            this.txtSMS8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // txtEmail8
            // 
            this.txtEmail8.Location = new System.Drawing.Point(150, 274);
            this.txtEmail8.MaxLength = 62;
            this.txtEmail8.Name = "txtEmail8";
            this.txtEmail8.Size = new System.Drawing.Size(159, 20);
            this.txtEmail8.TabIndex = 78;
            this.txtEmail8.TextChanged += new System.EventHandler(this.GenChangeEvent);
            this.txtEmail8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(55, 277);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 77;
            this.label1.Text = "8";
            // 
            // dtpBizHours_From
            // 
            this.dtpBizHours_From.CustomFormat = "hh:mm tt";
            this.dtpBizHours_From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBizHours_From.Location = new System.Drawing.Point(194, 369);
            this.dtpBizHours_From.Name = "dtpBizHours_From";
            this.dtpBizHours_From.Size = new System.Drawing.Size(106, 20);
            this.dtpBizHours_From.TabIndex = 81;
            this.dtpBizHours_From.ValueChanged += new System.EventHandler(this.dtpBizHours_From_ValueChanged);
            // 
            // dtpBizHours_To
            // 
            this.dtpBizHours_To.CustomFormat = "hh:mm tt";
            this.dtpBizHours_To.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBizHours_To.Location = new System.Drawing.Point(336, 369);
            this.dtpBizHours_To.Name = "dtpBizHours_To";
            this.dtpBizHours_To.Size = new System.Drawing.Size(112, 20);
            this.dtpBizHours_To.TabIndex = 82;
            this.dtpBizHours_To.ValueChanged += new System.EventHandler(this.dtpBizHours_To_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(156, 373);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 83;
            this.label4.Text = "From:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(307, 373);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 13);
            this.label5.TabIndex = 84;
            this.label5.Text = "To:";
            // 
            // pnlContactActive1
            // 
            this.pnlContactActive1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlContactActive1.BackgroundImage")));
            this.pnlContactActive1.Location = new System.Drawing.Point(77, 55);
            this.pnlContactActive1.Name = "pnlContactActive1";
            this.pnlContactActive1.Size = new System.Drawing.Size(56, 23);
            this.pnlContactActive1.TabIndex = 89;
            // 
            // pnlContactActive2
            // 
            this.pnlContactActive2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlContactActive2.BackgroundImage")));
            this.pnlContactActive2.Location = new System.Drawing.Point(77, 81);
            this.pnlContactActive2.Name = "pnlContactActive2";
            this.pnlContactActive2.Size = new System.Drawing.Size(56, 23);
            this.pnlContactActive2.TabIndex = 90;
            // 
            // pnlContactActive3
            // 
            this.pnlContactActive3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlContactActive3.BackgroundImage")));
            this.pnlContactActive3.Location = new System.Drawing.Point(77, 122);
            this.pnlContactActive3.Name = "pnlContactActive3";
            this.pnlContactActive3.Size = new System.Drawing.Size(56, 23);
            this.pnlContactActive3.TabIndex = 90;
            // 
            // pnlContactActive4
            // 
            this.pnlContactActive4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlContactActive4.BackgroundImage")));
            this.pnlContactActive4.Location = new System.Drawing.Point(77, 148);
            this.pnlContactActive4.Name = "pnlContactActive4";
            this.pnlContactActive4.Size = new System.Drawing.Size(56, 23);
            this.pnlContactActive4.TabIndex = 91;
            // 
            // pnlContactActive6
            // 
            this.pnlContactActive6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlContactActive6.BackgroundImage")));
            this.pnlContactActive6.Location = new System.Drawing.Point(77, 217);
            this.pnlContactActive6.Name = "pnlContactActive6";
            this.pnlContactActive6.Size = new System.Drawing.Size(56, 23);
            this.pnlContactActive6.TabIndex = 93;
            // 
            // pnlContactActive5
            // 
            this.pnlContactActive5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlContactActive5.BackgroundImage")));
            this.pnlContactActive5.Location = new System.Drawing.Point(77, 191);
            this.pnlContactActive5.Name = "pnlContactActive5";
            this.pnlContactActive5.Size = new System.Drawing.Size(56, 23);
            this.pnlContactActive5.TabIndex = 92;
            // 
            // pnlContactActive8
            // 
            this.pnlContactActive8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlContactActive8.BackgroundImage")));
            this.pnlContactActive8.Location = new System.Drawing.Point(77, 271);
            this.pnlContactActive8.Name = "pnlContactActive8";
            this.pnlContactActive8.Size = new System.Drawing.Size(56, 23);
            this.pnlContactActive8.TabIndex = 95;
            // 
            // pnlContactActive7
            // 
            this.pnlContactActive7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlContactActive7.BackgroundImage")));
            this.pnlContactActive7.Location = new System.Drawing.Point(77, 245);
            this.pnlContactActive7.Name = "pnlContactActive7";
            this.pnlContactActive7.Size = new System.Drawing.Size(56, 23);
            this.pnlContactActive7.TabIndex = 94;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(78, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 18);
            this.label8.TabIndex = 96;
            this.label8.Text = "Active";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(55, 373);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 97;
            this.label2.Text = "Business Hours";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(55, 343);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 13);
            this.label3.TabIndex = 98;
            this.label3.Text = "Email Send Interval";
            // 
            // numEmailInterval
            // 
            this.numEmailInterval.Location = new System.Drawing.Point(159, 341);
            this.numEmailInterval.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numEmailInterval.Name = "numEmailInterval";
            this.numEmailInterval.Size = new System.Drawing.Size(120, 20);
            this.numEmailInterval.TabIndex = 99;
            this.numEmailInterval.ValueChanged += new System.EventHandler(this.GenChangeEvent);
            this.numEmailInterval.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenEvent_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(283, 344);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 100;
            this.label6.Text = "minutes";
            // 
            // Modem_ContactsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numEmailInterval);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.pnlContactActive8);
            this.Controls.Add(this.pnlContactActive7);
            this.Controls.Add(this.pnlContactActive6);
            this.Controls.Add(this.pnlContactActive5);
            this.Controls.Add(this.pnlContactActive4);
            this.Controls.Add(this.pnlContactActive3);
            this.Controls.Add(this.pnlContactActive2);
            this.Controls.Add(this.pnlContactActive1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dtpBizHours_To);
            this.Controls.Add(this.dtpBizHours_From);
            this.Controls.Add(this.txtSMS8);
            this.Controls.Add(this.txtEmail8);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSMS7);
            this.Controls.Add(this.txtSMS6);
            this.Controls.Add(this.txtSMS5);
            this.Controls.Add(this.txtDataLogEmail);
            this.Controls.Add(this.label136);
            this.Controls.Add(this.txtEmail7);
            this.Controls.Add(this.txtSMS4);
            this.Controls.Add(this.label135);
            this.Controls.Add(this.txtSMS3);
            this.Controls.Add(this.txtEmail6);
            this.Controls.Add(this.txtSMS2);
            this.Controls.Add(this.txtEmail5);
            this.Controls.Add(this.txtSMS1);
            this.Controls.Add(this.label129);
            this.Controls.Add(this.label130);
            this.Controls.Add(this.txtEmail4);
            this.Controls.Add(this.txtEmail3);
            this.Controls.Add(this.txtEmail2);
            this.Controls.Add(this.label113);
            this.Controls.Add(this.txtEmail1);
            this.Controls.Add(this.label131);
            this.Controls.Add(this.label132);
            this.Controls.Add(this.label133);
            this.Controls.Add(this.label134);
            this.Controls.Add(this.label128);
            this.Name = "Modem_ContactsUC";
            this.Size = new System.Drawing.Size(476, 404);
            ((System.ComponentModel.ISupportInitialize)(this.numEmailInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }               
        #endregion
    }
}
