/*
 * Runs a page-by-page wizard that links a Control Room device to a Field device, either over wired
 * RS485 or over LAN, and can later undo that link. The pages are held as fields and swapped into
 * this control with UIHelper.GenLoadUCWithUC, and their static Next, Back, Cancel and Connect
 * events route back to handlers here. Slow device work runs on BackgroundWorkers, and each
 * worker's completion handler loads the next page or closes the host form. The shared state is
 * portSett, updateField and the two serial numbers: it is filled on the control step, used on the
 * field step and checked again when the user moves back to the control. UndoRemoteIOConfig resets
 * the link port to Modbus slave, and for LAN links it first restores LAN settings in a modal
 * dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;

using WorkBench.ComClasses;
using WorkBench.Forms;
using WorkBench.DataClasses;
using WorkBench.RegMaps;
using Define.Utilities;
using Define.ProductInfo;
using Define.UICommon;
using Define.ModbusMaster;

namespace WorkBench.UserControls.Configurator
{
    namespace RemoteIO.ConfigureLink
    {
        public class ConfigureLinkUC : UserControl
        {
            /// <summary>
            /// Set only by UndoRemoteIOConfig, to a second instance that hosts the restore dialog;
            /// bgwRestoreLAN_RunWorkerCompleted closes that instance's form, so the field must be
            /// set before the restore worker starts.
            /// </summary>
            private ConfigureLinkUC configureLink;
            /// <summary>
            /// Chooses the link port (RS485 uses port 2, the LAN types use port 1), the title image
            /// and the page Back returns to; NULL gives no title image and makes UndoRemoteIOConfig
            /// do nothing.
            /// </summary>
            public RemIO_LinkType linkType = RemIO_LinkType.NULL;
            public ReadingWriting readingWriting = new ReadingWriting();
            ConnectFieldPrompt connectFieldPrompt = new ConnectFieldPrompt();
            ConnectFieldYesNo connectFieldYesNo = new ConnectFieldYesNo();
            ModbusSetup modbusSetup = new ModbusSetup();
            CloudLANSettings cloudLANSetings = new CloudLANSettings();

            /// <summary>
            /// Filled from the Modbus page in ModbusSetup_NextClicked and written to port 2 of the
            /// control and then of the field for RS485; for LAN links it keeps 0x00 and is not
            /// written.
            /// </summary>
            byte portSett = 0x00;

            /// <summary>
            /// Read from the Yes radio when the yes/no page is left; decides whether the
            /// control-write completion goes on to the field steps or closes the form.
            /// </summary>
            bool updateField = false;

            BackgroundWorker bgwReadControl = new BackgroundWorker();
            BackgroundWorker bgwWriteControl = new BackgroundWorker();
            BackgroundWorker bgwWriteField = new BackgroundWorker();
            BackgroundWorker bgwRestoreLAN = new BackgroundWorker();

            /// <summary>
            /// Read after the control is written; the field's serial must differ from it, and the
            /// reconnected control's serial must equal it.
            /// </summary>
            string controlSerialNumber = "";
            string fieldSerialNumber = "";

            public bool wiredModbusSetupAltered = false;

            private IContainer components = null;

            public ConfigureLinkUC()
            {
                InitializeComponent();

                // These page events are static. Every ConfigureLinkUC that is constructed adds its
                // own handlers, and they are removed again when it is disposed.
                ModbusSetup.NextClicked += new EventHandler(ModbusSetup_NextClicked);
                ModbusSetup.CancelClicked += new EventHandler(CancelClicked_Close);

                CloudLANSettings.NextClicked += new EventHandler(CloudLANSettings_NextClicked);
                CloudLANSettings.CancelClicked += new EventHandler(CancelClicked_Close);

                ConnectFieldYesNo.NextClicked += new EventHandler(ConnectFieldYesNo_NextClicked);
                ConnectFieldYesNo.BackClicked += new EventHandler(ConnectFieldYesNo_BackClicked);
                ConnectFieldYesNo.CancelClicked += new EventHandler(CancelClicked_Close);

                ConnectFieldPrompt.ConnectClicked += new EventHandler(ConnectFieldPrompt_ConnectClicked);
                ConnectFieldPrompt.CancelClicked += new EventHandler(ConnectFieldPrompt_CancelClicked);

                bgwReadControl.DoWork += new DoWorkEventHandler(bgwReadControl_DoWork);
                bgwReadControl.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwReadControl_RunWorkerCompleted);

                bgwWriteControl.DoWork += new DoWorkEventHandler(bgwWriteControl_DoWork);
                bgwWriteControl.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwWriteControl_RunWorkerCompleted);

                bgwWriteField.DoWork += new DoWorkEventHandler(bgwWriteField_DoWork);
                bgwWriteField.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwWriteField_RunWorkerCompleted);

                bgwRestoreLAN.DoWork += new DoWorkEventHandler(bgwRestoreLAN_DoWork);
                bgwRestoreLAN.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwRestoreLAN_RunWorkerCompleted);
            }

            /// <summary>
            /// Public result of the wizard: reset by LoadWired and LoadLAN, and set by a Cancel on
            /// the connect prompt when the device then attached is not the original control.
            /// </summary>
            public bool badControlReconnection = false;
            private void ConnectFieldPrompt_CancelClicked(object sender, EventArgs e)
            {
                badControlReconnection = false;

                // On a failed connection serNum stays empty, which differs from any non-empty
                // control serial, so the flag also stays true at the comparison below.
                if (ValidateConnectionToZen16("Field " + Statix.device.modelName) == false)
                    badControlReconnection = true;

                string serNum = "";
                if (badControlReconnection == false)
                {
                    Device.ReadSerialNumber(ref serNum);
                }

                if (serNum != controlSerialNumber)
                {
                    badControlReconnection = true;
                }

                // The pages sit inside this control, which sits two parents below a FormContainer;
                // the cast relies on that nesting. The form closes whatever the check found.
                FormContainer form = (FormContainer)this.Parent.Parent;
                form.Close();

            }

            private void ConnectFieldYesNo_BackClicked(object sender, EventArgs e)
            {
                // Any link type other than RS485 goes back to the LAN page.
                if (linkType == RemIO_LinkType.RS485) UIHelper.GenLoadUCWithUC(modbusSetup, false, this);
                else UIHelper.GenLoadUCWithUC(cloudLANSetings, false, this);
            }

            private void CancelClicked_Close(object sender, EventArgs e)
            {
                FormContainer form = (FormContainer)this.Parent.Parent;
                form.Close();
            }

            public void SetupTitleImages()
            {
                string fileName = "";
                switch (this.linkType)
                {
                    case RemIO_LinkType.RS485: fileName = "title_Dialog_Wired.png"; break;
                    case RemIO_LinkType.CLOUD_LAN: fileName = "title_Dialog_CloudLAN.png"; break;
                    case RemIO_LinkType.WIRELESS_LAN: fileName = "title_Dialog_Wireless.png"; break;
                }
                if (fileName == "") return;

                // One Image object is shared by four pages; the Modbus page is not included. An
                // unmatched link type returns early and keeps each page's designer image.
                cloudLANSetings.pnlTitle.BackgroundImage = connectFieldPrompt.pnlTitle.BackgroundImage =
                    connectFieldYesNo.pnlTitle.BackgroundImage = readingWriting.pnlTitle.BackgroundImage =
                    Image.FromFile(Statix.filePath_RemoteIO + fileName);

            }

            /// <summary>
            /// Entry point for RS485: loads the current configuration into the Modbus page and
            /// shows it.
            /// </summary>
            public void LoadWired(Device configData)
            {
                badControlReconnection = false;

                modbusSetup.LoadUI(configData);
                UIHelper.GenLoadUCWithUC(modbusSetup, false, this);
            }

            void ModbusSetup_NextClicked(object sender, EventArgs e)
            {
                modbusSetup.GetSettFromUI(ref portSett);

                // Resets the choice to No on each visit, so an earlier Yes is not carried over.
                connectFieldYesNo.radUpdateField_No.Checked = true;
                connectFieldYesNo.UpdateLabels_Wired();
                UIHelper.GenLoadUCWithUC(connectFieldYesNo, false, this);
            }

            private void ConnectFieldYesNo_NextClicked(object sender, EventArgs e)
            {
                // Captured before the worker starts, because the completion handler reads it on
                // the UI thread.
                updateField = connectFieldYesNo.radUpdateField_Yes.Checked;

                readingWriting.UpdateDescription("Updating Control " + Statix.device.modelName + "... Please wait.");
                UIHelper.GenLoadUCWithUC(readingWriting, false, this);

                bgwWriteControl.RunWorkerAsync();
            }

            /// <summary>
            /// Entry point for LAN links: shows the progress page, removes the port 1 to 3 bridge
            /// in the background, then shows the LAN settings page.
            /// </summary>
            public void LoadLAN()
            {
                badControlReconnection = false;

                readingWriting.UpdateDescription("Reading your current configuration... Please wait.");
                UIHelper.GenLoadUCWithUC(readingWriting, false, this);

                bgwReadControl.RunWorkerAsync();
            }

            private void bgwReadControl_DoWork(object sender, DoWorkEventArgs e)
            {
                // Runs on the worker thread, so the blocking device call does not freeze the UI.
                Statix.device.RemovePort1To3Bridge(Port.Mode.MB_RTU_MASTER);
            }

            private void bgwReadControl_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                //go to LAN settings page
                UIHelper.GenLoadUCWithUC(cloudLANSetings, false, this);
            }

            private void CloudLANSettings_NextClicked(object sender, EventArgs e)
            {
                // This is the container validation inherited from UserControl, not the page's IP
                // check; the page raised NextClicked only after its own IP check passed.
                if (this.Validate() == true)
                {
                    connectFieldYesNo.radUpdateField_No.Checked = true;
                    UIHelper.GenLoadUCWithUC(connectFieldYesNo, false, this);
                }
            }

            private void bgwWriteControl_DoWork(object sender, DoWorkEventArgs e)
            {
                //set port to modbus master

                if (linkType == RemIO_LinkType.RS485)
                {
                    // RS485 writes the user's port settings to port 2; every other link type
                    // instead removes the bridge in master mode.
                    Statix.device.GetPortUsingNum(2).WritePortSettings(portSett);
                }
                else
                {
                    Statix.device.RemovePort1To3Bridge(Port.Mode.MB_RTU_MASTER);
                }
                // Waits two seconds before the completion handler reads the serial number from the
                // device.
                Thread.Sleep(2000);
            }

            private void bgwWriteControl_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                //next window
                if (updateField == true)
                {
                    //control a zen16, field is presumed to be zen16

                    //first read in the control serial
                    Device.ReadSerialNumber(ref controlSerialNumber);

                    //close connection
                    TcpRtuWrap.CloseConnections();

                    // False marks the prompt as the field step; ConnectFieldPrompt_ConnectClicked
                    // branches on this flag.
                    connectFieldPrompt.isControlZEN16 = false;

                    connectFieldPrompt.UpdateDescription("Unplug the programming cable from the Control Room " + Statix.device.modelName + " and connect it to the Field " + Statix.device.modelName + ".\n\nThen click 'Connect'.");
                    UIHelper.GenLoadUCWithUC(connectFieldPrompt, false, this);
                }
                else
                {
                    //close
                    FormContainer conForm = (FormContainer)this.Parent.Parent;
                    conForm.Close();
                }
            }

            /// <summary>
            /// Handles both cable-move steps: in the control step it checks the serial matches and
            /// closes, and in the field step it checks the serial differs and starts the field
            /// write. Any failed check leaves the prompt open so the user can retry.
            /// </summary>
            private void ConnectFieldPrompt_ConnectClicked(object sender, EventArgs e)
            {
                if (connectFieldPrompt.isControlZEN16 == true)
                {
                    //validate connection

                    if (ValidateConnectionToZen16("Control Room " + Statix.device.modelName) == false) return;

                    //validate the control serial number
                    string temp = "";
                    Device.ReadSerialNumber(ref temp);

                    if (temp != controlSerialNumber)
                        MyMessageBox.Show("Error: The discovered device's serial number does not match the original Control Room " + Statix.device.modelName, MyMessageBox.Icons.CROSS);
                    else
                    {
                        //close
                        FormContainer conForm = (FormContainer)this.Parent.Parent;
                        conForm.Close();
                    }
                }
                else
                {
                    //validate connection
                    if (ValidateConnectionToZen16("Field " + Statix.device.modelName) == false) return;

                    //validate the field serial
                    Device.ReadSerialNumber(ref fieldSerialNumber);

                    // A matching serial means the cable is still on the control, so nothing is
                    // written and the user can move the cable and click again.
                    if (fieldSerialNumber == controlSerialNumber)
                        MyMessageBox.Show("Error: The discovered device's serial number is the same as the Control Room " + Statix.device.modelName, MyMessageBox.Icons.CROSS);
                    else
                    {
                        //write the configuration
                        readingWriting.UpdateDescription("Updating Field " + Statix.device.modelName + "... Please wait.");
                        UIHelper.GenLoadUCWithUC(readingWriting, false, this);

                        bgwWriteField.RunWorkerAsync();
                    }

                }
            }

            /// <summary>
            /// Passes only if the baud check succeeds, the product test fills info, the device type
            /// is a ZEN and the connection is through port 3. Because &amp;&amp; short-circuits,
            /// the product test runs only after a good baud check. Each failure shows a message
            /// naming the given device and returns false.
            /// </summary>
            private bool ValidateConnectionToZen16(string name)
            {
                StampProductInfo info = new StampProductInfo();

                bool validConnection = (RTUfunctions.CheckBaud(TcpRtuWrap.baud, 222, true, false) &&
                    Config_ReadWrites.TestForWorkBenchDevices(ref info));

                bool isCorrectProduct = false;
                if (validConnection) isCorrectProduct = ProductInfo.IsZen(info.deviceType);

                if (isCorrectProduct == false)
                {
                    MyMessageBox.Show("Error: Unsuccessful connection to the " + name, MyMessageBox.Icons.CROSS);
                    return false;
                }

                //check that its connected up to PortNum =3
                int portNum = 0;
                Device.ReadConnectedPort(ref portNum);

                if (portNum != 3)
                {
                    MyMessageBox.Show("Error: Connection has not been made through the programming port", MyMessageBox.Icons.CROSS);
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Gives the field the same link port as the control: port 2 for RS485, otherwise port
            /// 1. It sets station ID 1 and writes the text "&lt;stMacroMatch_RemIOField&gt; - Port
            /// N" to the custom macro registers, so RS485 writes "... - Port 2". Only RS485 then
            /// writes portSett and waits 1.5 s.
            /// </summary>
            private void bgwWriteField_DoWork(object sender, DoWorkEventArgs e)
            {
                //write to field

                int portNum = linkType == RemIO_LinkType.RS485 ? 2 : 1;

                Statix.device.GetPortUsingNum(portNum).WriteStationIDForPort(1);

                //write macro to port 1 or 2

                string toPost = "Port " + portNum.ToString();

                TcpRtuWrap.WriteTextRegisters(Statix.stMacroMatch_RemIOField + " - " + toPost, RegMap_Zen16.customMacro);

                if (linkType == RemIO_LinkType.RS485)
                {
                    Statix.device.GetPortUsingNum(portNum).WritePortSettings(portSett);
                    Thread.Sleep(1500);
                }
            }

            /// <summary>
            /// Closes connections to the field and switches the prompt to the control step, so the
            /// next Connect click checks the control serial.
            /// </summary>
            private void bgwWriteField_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                //close connection
                TcpRtuWrap.CloseConnections();

                //prompt to unplug and plug into the control
                connectFieldPrompt.isControlZEN16 = true;
                connectFieldPrompt.UpdateDescription("Unplug the programming cable from the Field " + Statix.device.modelName + " and connect it to the Control Room "
                    + Statix.device.modelName + ".\n\nThen click 'Finish' to complete link setup and reestablish connection the Control Room " + Statix.device.modelName + ".");
                UIHelper.GenLoadUCWithUC(connectFieldPrompt, false, this);

            }

            /// <summary>
            /// SetToModbusSlave runs only when both calls succeed, and Connect is skipped if
            /// bridging fails. Removing the bridge in slave mode runs either way.
            /// </summary>
            private void bgwRestoreLAN_DoWork(object sender, DoWorkEventArgs e)
            {
                if (Statix.device.SetXPortBridging() && Statix.device.Connect())
                {
                    Statix.device.SetToModbusSlave();
                }

                Statix.device.RemovePort1To3Bridge(Port.Mode.MB_RTU_SLAVE);
            }

            private void bgwRestoreLAN_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                // This runs on the instance whose worker was started from the dialog's FormShown,
                // while the dialog hosts configureLink, so the form is reached through that field.
                FormContainer form = (FormContainer)configureLink.Parent.Parent;
                form.Close();
            }

            /// <summary>
            /// Starts the restore only once the dialog is shown, so the progress page is visible
            /// while the work runs.
            /// </summary>
            private void FormContainer_FormShown(object sender, EventArgs e)
            {
                RestoreLANSettings();
            }

            private void RestoreLANSettings()
            {
                bgwRestoreLAN.RunWorkerAsync();
            }

            public void UndoRemoteIOConfig()
            {
                // Only the LAN types open the restore dialog, so the RS485 case in the switch
                // below never matches. ShowDialog blocks until bgwRestoreLAN's completion closes
                // the form.
                RemIO_LinkType linkType = this.linkType;

                if (linkType == RemIO_LinkType.CLOUD_LAN || linkType == RemIO_LinkType.WIRELESS_LAN)
                {
                    configureLink = new ConfigureLinkUC();

                    string fileName = "";
                    switch (linkType)
                    {
                        case RemIO_LinkType.RS485: fileName = "title_Dialog_Wired.png"; break;
                        case RemIO_LinkType.CLOUD_LAN: fileName = "title_Dialog_CloudLAN.png"; break;
                        case RemIO_LinkType.WIRELESS_LAN: fileName = "title_Dialog_Wireless.png"; break;
                    }
                    if (fileName != "")
                    {
                        configureLink.readingWriting.pnlTitle.BackgroundImage = Image.FromFile(Statix.filePath_RemoteIO + fileName);
                    }

                    UIHelper.GenLoadUCWithUC(configureLink.readingWriting, false, configureLink);

                    FormContainer form = new FormContainer(configureLink, false);
                    form.FormShown += new EventHandler(FormContainer_FormShown);
                    form.UpdateTitle("Restoring Settings");

                    configureLink.readingWriting.UpdateDescription("Restoring LAN settings back to default");
                    form.ShowDialog();
                    // Disposing the form disposes configureLink, which lets go of the static page events.
                    form.Dispose();
                }

                int portNum = -1;
                // The same port mapping as bgwWriteField_DoWork; NULL keeps -1, and no port is
                // written.
                if (linkType == RemIO_LinkType.RS485) portNum = 2;
                else if (linkType == RemIO_LinkType.CLOUD_LAN || linkType == RemIO_LinkType.WIRELESS_LAN) portNum = 1;

                if (portNum != -1)
                {
                    //now set the port to be modbus slave - reset defaults
                    Port port = Statix.device.GetPortUsingNum(portNum);

                    //set station address to 1
                    port.WriteStationIDForPort(1);

                    //force modbus slave, dont ask

                    port.WritePortMode(Port.Mode.MB_RTU_SLAVE);
                }
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // Each new delegate targets the same instance and method as the one added in
                    // the constructor, and delegate equality lets -= remove it.
                    ModbusSetup.NextClicked -= new EventHandler(ModbusSetup_NextClicked);
                    ModbusSetup.CancelClicked -= new EventHandler(CancelClicked_Close);

                    CloudLANSettings.NextClicked -= new EventHandler(CloudLANSettings_NextClicked);
                    CloudLANSettings.CancelClicked -= new EventHandler(CancelClicked_Close);

                    ConnectFieldYesNo.NextClicked -= new EventHandler(ConnectFieldYesNo_NextClicked);
                    ConnectFieldYesNo.BackClicked -= new EventHandler(ConnectFieldYesNo_BackClicked);
                    ConnectFieldYesNo.CancelClicked -= new EventHandler(CancelClicked_Close);

                    ConnectFieldPrompt.ConnectClicked -= new EventHandler(ConnectFieldPrompt_ConnectClicked);
                    ConnectFieldPrompt.CancelClicked -= new EventHandler(ConnectFieldPrompt_CancelClicked);
                }

                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
                this.SuspendLayout();
                // 
                // ConfigureLinkUC
                // 
                this.AutoScaleDimensions = new SizeF(6F, 13F);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.BackColor = Color.White;
                this.Name = "ConfigureLinkUC";
                this.Size = new Size(534, 322);
                this.ResumeLayout(false);
            }
        }
    }
}
