/*
 * Edits the baud rate, parity and data bits of port 2 for the RS485 link. The constructor fills
 * each drop-down from its Port enum, so a list index equals the enum value. LoadUI takes port 2
 * from a Device and selects its settings. GetSettFromUI writes the selections back into the kept
 * Port and packs them into one settings byte. LoadUI should run first, since it supplies both the
 * selections and the port whose other settings are packed with them. Next and Cancel are static
 * events, so handlers attach to the class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WorkBench.DataClasses;

namespace WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink
{
    /// <summary>
    /// Wizard page for the RS485 link's serial settings (baud, parity, data bits), shown with
    /// port 2's present settings. It reports Next and Cancel through static events.
    /// </summary>
    public class ModbusSetup : UserControl
    {
        public static event EventHandler NextClicked;
        public static event EventHandler CancelClicked;

        public Panel pnlTitle;
        private Label lblDescription;
        private Label lblBaud;
        private Label lblParity;
        private Label lblDataBits;
        private ComboBox cmbBaud;
        private ComboBox cmbParity;
        private ComboBox cmbDataBits;
        private Panel pnlNext;
        private Panel pnlCancel;
        private IContainer components = null;

        /// <summary>A copy of port 2 as loaded; the settings not on this page (transmit delay) go out as they were.</summary>
        private Port port = new Port(2);

        public ModbusSetup()
        {
            InitializeComponent();

            // The lists follow the enums' values, so an index is the setting's value.
            Port names = new Port();
            // The loop stops before UNKNOWN, so UNKNOWN has no entry. A value added before UNKNOWN
            // gets an entry here automatically, as long as the values stay consecutive from 0.
            for (Port.Baud baud = Port.Baud._2400; baud < Port.Baud.UNKNOWN; baud++)
            {
                names.baud = baud;
                cmbBaud.Items.Add(names.GetBaudAsString());
            }
            for (Port.Parity parity = Port.Parity.NONE; parity < Port.Parity.UNKNOWN; parity++)
            {
                names.parity = parity;
                cmbParity.Items.Add(names.GetParityAsString());
            }
            for (Port.DataBits dataBits = Port.DataBits._8; dataBits < Port.DataBits.UNKNOWN; dataBits++)
            {
                names.dataBits = dataBits;
                cmbDataBits.Items.Add(names.GetDataBitsAsString());
            }
        }

        /// <summary>Shows port 2's settings as the device was read; an unknown one shows as its default (GetSettingsByte).</summary>
        public void LoadUI(Device configData)
        {
            // If the device has no port 2, a new Port(2) is used, so the page still shows default
            // settings.
            Port port2 = configData.GetPortUsingNum(2);
            port = port2 == null ? new Port(2) : new Port(port2);
            Port shown = new Port();
            // Converting to the settings byte and back turns any setting the byte cannot hold into
            // its default, so each list gets an index that exists. Setting SelectedIndex to
            // UNKNOWN's value would throw, because the lists stop before it.
            shown.AssignSettingsFromReadByte(port.GetSettingsByte());

            // Only shown is normalised; port keeps the values as loaded.
            cmbBaud.SelectedIndex = (int)shown.baud;
            cmbParity.SelectedIndex = (int)shown.parity;
            cmbDataBits.SelectedIndex = (int)shown.dataBits;
        }

        /// <summary>The port settings byte (Port's layout) of the choices on the page.</summary>
        public void GetSettFromUI(ref byte portSett)
        {
            // Each list needs a selection, which LoadUI makes. The index casts back to the
            // matching enum value because of the constructor's ordering.
            port.baud = (Port.Baud)cmbBaud.SelectedIndex;
            port.parity = (Port.Parity)cmbParity.SelectedIndex;
            port.dataBits = (Port.DataBits)cmbDataBits.SelectedIndex;
            // The caller's byte is overwritten. Only the three settings on this page come from the
            // lists; the rest of port is as LoadUI left it.
            portSett = port.GetSettingsByte();
        }

        private void pnlNext_MouseClick(object sender, MouseEventArgs e)
        {
            if (NextClicked != null) NextClicked(this, new EventArgs());
        }

        private void pnlCancel_MouseClick(object sender, MouseEventArgs e)
        {
            if (CancelClicked != null) CancelClicked(this, new EventArgs());
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ModbusSetup));
            this.pnlTitle = new Panel();
            this.lblDescription = new Label();
            this.lblBaud = new Label();
            this.lblParity = new Label();
            this.lblDataBits = new Label();
            this.cmbBaud = new ComboBox();
            this.cmbParity = new ComboBox();
            this.cmbDataBits = new ComboBox();
            this.pnlNext = new Panel();
            this.pnlCancel = new Panel();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = Color.Transparent;
            this.pnlTitle.BackgroundImage = ((Image)(resources.GetObject("pnlTitle.BackgroundImage")));
            this.pnlTitle.Location = new Point(23, 20);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(333, 29);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new Point(23, 65);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(488, 45);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "Choose the RS485 settings of the link. Port 2 of the Control Room and the Field device must use the same settings.";
            // 
            // lblBaud
            // 
            this.lblBaud.AutoSize = true;
            this.lblBaud.Location = new Point(23, 123);
            this.lblBaud.Name = "lblBaud";
            this.lblBaud.Text = "Baud Rate";
            // 
            // cmbBaud
            // 
            this.cmbBaud.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBaud.Location = new Point(140, 120);
            this.cmbBaud.Name = "cmbBaud";
            this.cmbBaud.Size = new Size(121, 21);
            this.cmbBaud.TabIndex = 2;
            // 
            // lblParity
            // 
            this.lblParity.AutoSize = true;
            this.lblParity.Location = new Point(23, 153);
            this.lblParity.Name = "lblParity";
            this.lblParity.Text = "Parity";
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbParity.Location = new Point(140, 150);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new Size(121, 21);
            this.cmbParity.TabIndex = 3;
            // 
            // lblDataBits
            // 
            this.lblDataBits.AutoSize = true;
            this.lblDataBits.Location = new Point(23, 183);
            this.lblDataBits.Name = "lblDataBits";
            this.lblDataBits.Text = "Data Bits";
            // 
            // cmbDataBits
            // 
            this.cmbDataBits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDataBits.Location = new Point(140, 180);
            this.cmbDataBits.Name = "cmbDataBits";
            this.cmbDataBits.Size = new Size(121, 21);
            this.cmbDataBits.TabIndex = 4;
            // 
            // pnlNext
            // 
            this.pnlNext.BackColor = Color.Transparent;
            this.pnlNext.BackgroundImage = ((Image)(resources.GetObject("pnlNext.BackgroundImage")));
            this.pnlNext.Location = new Point(446, 276);
            this.pnlNext.Name = "pnlNext";
            this.pnlNext.Size = new Size(77, 36);
            this.pnlNext.TabIndex = 5;
            this.pnlNext.MouseClick += new MouseEventHandler(this.pnlNext_MouseClick);
            // 
            // pnlCancel
            // 
            this.pnlCancel.BackColor = Color.Transparent;
            this.pnlCancel.BackgroundImage = ((Image)(resources.GetObject("pnlCancel.BackgroundImage")));
            this.pnlCancel.Location = new Point(12, 276);
            this.pnlCancel.Name = "pnlCancel";
            this.pnlCancel.Size = new Size(86, 36);
            this.pnlCancel.TabIndex = 6;
            this.pnlCancel.MouseClick += new MouseEventHandler(this.pnlCancel_MouseClick);
            // 
            // ModbusSetup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlCancel);
            this.Controls.Add(this.pnlNext);
            this.Controls.Add(this.cmbDataBits);
            this.Controls.Add(this.lblDataBits);
            this.Controls.Add(this.cmbParity);
            this.Controls.Add(this.lblParity);
            this.Controls.Add(this.cmbBaud);
            this.Controls.Add(this.lblBaud);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.pnlTitle);
            this.Name = "ModbusSetup";
            this.Size = new Size(534, 322);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
