/*
 * Edits one relay channel's settings: a name, a source (disabled, one of four digital inputs, or
 * setpoints) and, for non-module relays, the triggered state. LoadChannel fetches the relay data
 * for the channel and reads it from the device if it has not been read yet. It then decodes the
 * source register onto the combo box and sixteen setpoint toggle panels and lays out the panels
 * that apply. SaveUItoDataClass does the reverse: it encodes the combo index and the panels' Tag
 * flags into a source register value and, for several setpoints, into an OR mask bit set.
 * selChannel carries the current channel between these calls, and loading another channel first
 * saves any pending edits.
 */
using Define;
using Define.ProductInfo;
using Define.UICommon;
using System.Collections.Generic;
using System.Windows.Forms;
using Define.Utilities;
using System;
using System.Drawing;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// Uses selChannel, currentUIaltered, isLoading and ValueChanged from its base class to track
    /// the shown channel and whether it has unsaved edits.
    /// </summary>
    public class RelaysUC : BaseChannelClassUC, IBaseChannelClass
    {
        #region Local Definitions

        //ui
        Panel[] arrPnlRef_RelaySPs;

        #endregion

        #region Constructor

        public RelaysUC()
            : base()
        {
            // InitializeComponent has to run first, because the array below is built from the
            // panels it creates. Index i of that array holds setpoint i+1, and every method here
            // relies on that order.
            InitializeComponent();

            //save a ref for later use
            arrPnlRef_RelaySPs = new Panel[]{this.pnlRelay_SP1,
                                               this.pnlRelay_SP2,
                                               this.pnlRelay_SP3,
                                               this.pnlRelay_SP4,
                                               this.pnlRelay_SP5,
                                               this.pnlRelay_SP6,
                                               this.pnlRelay_SP7,
                                               this.pnlRelay_SP8,
                                               this.pnlRelay_SP9,
                                               this.pnlRelay_SP10,
                                               this.pnlRelay_SP11,
                                               this.pnlRelay_SP12,
                                               this.pnlRelay_SP13,
                                               this.pnlRelay_SP14,
                                               this.pnlRelay_SP15,
                                               this.pnlRelay_SP16};

            //and hook these up
            for (int i = 0; i < arrPnlRef_RelaySPs.Length; i++)
            {
                // All sixteen setpoint panels share one click handler, which finds the clicked
                // panel's index by searching this array.
                arrPnlRef_RelaySPs[i].Click += new EventHandler(pnlRelaySP_Click);
            }
        }

        #endregion

        #region Load Data etc

        /// <summary>
        /// Returns false only when an unread relay fails to read from the device. In that case the
        /// controls still show the previous channel, while selChannel already names the new one.
        /// </summary>
        public bool LoadChannel(string channel)
        {
            // The current channel's unsaved edits are stored before selChannel changes. Any error
            // text from that save is discarded.
            if (currentUIaltered)
            {
                string err = "";
                SaveUItoDataClass(ref err);
            }

            selChannel = channel;

            WorkBench.DataClasses.Relay relayData = DataClasses.DataClassHelper.GetMostRecentRelayData(selChannel,
                                                                                                       Statix.device,
                                                                                                       Statix.deviceAlt);
            this.Cursor = Cursors.WaitCursor;
            // Once hasBeenRead is set, later loads of this relay use the values already held and
            // skip the device read.
            if (!relayData.hasBeenRead)
            {
                if (!relayData.ReadAllProperties())
                {
                    this.Cursor = Cursors.Default;
                    return false;
                }
            }
            // isLoading is true only while the controls are being filled and laid out.
            isLoading = true;
            LoadControlsFromDataClass(relayData);
            SetupModuleUIforMode();
            CustomiseHTML();
            isLoading = false;

            this.Cursor = Cursors.Default;

            return true;
        }

        /// <summary>
        /// Because LoadChannel saves first whenever currentUIaltered is set, pending edits are
        /// stored before the controls are refilled from the same channel.
        /// </summary>
        public bool ReloadChannel()
        {
            return LoadChannel(selChannel);
        }

        void LoadControlsFromDataClass(DataClasses.Relay relayData)
        {
            pbChanNum.Visible = true;
            string imageFile = "title_" + selChannel + ".png";
            // The title image name is built from the channel string; for example, channel "B"
            // loads title_B.png from Statix.filePath_Gen.
            pbChanNum.BackgroundImage = System.Drawing.Image.FromFile(Statix.filePath_Gen + imageFile);

            relayData.name.SetupTextBoxValueAndMaxLength(txtName);

            // All sixteen setpoints are first drawn as unselected, so no selection from the
            // previous channel stays on the panels when this relay's source is not a setpoint.
            bool[] selSPs = new bool[16]{false,false,false,false,false,false,false,false,
                                           false,false,false,false,false,false,false,false}; 
            UpdateRelaySetpointImages(selSPs);

            // The register value is decoded in order: 0 means disabled, the four values from
            // relaySource_DIs_Start are the digital inputs, then the relay data's own setpoint
            // checks apply, and any other value is shown as disabled.
            if (relayData.dataSourceReg.value == 0)
            {
                //disabled
                cmbSource.SelectedIndex = 0;
            }
            else if (relayData.dataSourceReg.value >= RegMaps.RegMap_Zen16.relaySource_DIs_Start &&
                        relayData.dataSourceReg.value < RegMaps.RegMap_Zen16.relaySource_DIs_Start + 4)
            {
                //DI
                int diNum = relayData.dataSourceReg.value - RegMaps.RegMap_Zen16.relaySource_DIs_Start + 1;  //convert to o/p
                // The combo index is the register value minus relaySource_DIs_Start plus 1; for
                // example, DIs_Start + 2 gives index 3, "Digital Input C". Changing SelectedIndex
                // raises cmbSource_SelectedIndexChanged, which lays out the panels again.
                cmbSource.SelectedIndex = diNum;
            }
            else if (relayData.RelaySourceMappedToSingleSetpoint() ||
                        relayData.RelaySourceMappedToSetpointMask())
            {
                //setpoint
                cmbSource.SelectedIndex = 5;

                if (relayData.RelaySourceMappedToSingleSetpoint())
                {
                    // For example, a value of relaySource_SPs_Start + 4 gives setpoint 5, which is
                    // marked at selSPs[4].
                    int singleSP = relayData.dataSourceReg.value - RegMaps.RegMap_Zen16.relaySource_SPs_Start + 1;  //convert to 1 to 16
                    selSPs[singleSP - 1] = true;
                }
                else if (relayData.RelaySourceMappedToSetpointMask())
                {
                    // The mask index is the register's offset from relaySource_SP_ORs_Start; for
                    // example, ORs_Start + 2 reads the third entry of arrusSetpointLogicalORs.
                    int spMaskNum = relayData.dataSourceReg.value - RegMaps.RegMap_Zen16.relaySource_SP_ORs_Start;
                    var spMasks = Statix.deviceAlt.listRelayData.Contains(relayData) ? Statix.deviceAlt.arrusSetpointLogicalORs
                                                                                    : Statix.device.arrusSetpointLogicalORs;

                    for (int i = 0; i < 16; i++)
                    {
                        // Bit i of the OR mask marks setpoint i+1. The masks are read from
                        // the device that holds the relay data.
                        selSPs[i] = Define.Utilities.Helper.IsBitSet(i, spMasks[spMaskNum]);
                    }
                }

                // Redraws the panels so their images and Tag flags match the decoded selection.
                UpdateRelaySetpointImages(selSPs);

            }
            else
            {
                cmbSource.SelectedIndex = 0; //defualt to disabled
            }

            // The triggered state applies only to non-module relays. For modules the radio buttons
            // are left unchanged, and SetupModuleUIforMode hides their panel.
            if (!relayData.isModule)
            {
                if (relayData.triggerStateOpen.value)
                {
                    radTrigOpen.Checked = true;
                }
                else
                {
                    radTrigClosed.Checked = true;
                }
            }
        }

        /// <summary>
        /// The panel Tag is where the selection is stored: "1" means selected and "0" means not.
        /// SaveUItoDataClass and the click handler read the Tag, not the image. For example, a
        /// selected setpoint 3 loads btn_EventSP3_Selected.png.
        /// </summary>
        void UpdateRelaySetpointImages(bool[] selSPs)
        {
            for (int i = 0; i < 16; i++)
            {
                string imageFile = "btn_EventSP" + (i + 1).ToString();
                if (selSPs[i])
                {
                    arrPnlRef_RelaySPs[i].Tag = "1";
                    imageFile += "_Selected";
                }
                else
                {
                    arrPnlRef_RelaySPs[i].Tag = "0";
                }
                imageFile += ".png";
                arrPnlRef_RelaySPs[i].BackgroundImage = System.Drawing.Image.FromFile(Statix.filePath_ModemWiFiGen + imageFile);
            }
        }

        /// <summary>
        /// Stacks the panels from top to bottom, starting at 15 with 59 passed as the spacing.
        /// AddPanelToUI_Vertical advances top through its ref argument, so the list order sets the
        /// on-screen order.
        /// </summary>
        void SetupModuleUIforMode()
        {
            WorkBench.DataClasses.Relay relayData = DataClasses.DataClassHelper.GetMostRecentRelayData(selChannel,
                                                                                                       Statix.device,
                                                                                                       Statix.deviceAlt);
            int vertSpaceBetweenLabels = 0;
            int spacingBetweenPanels = 59;
            int top = 15;

            //tidy up
            Panel[] pnlToHideCheck = new Panel[]{pnlTitleContainer, pnlName, pnlSource,
                                                   pnlSetpoints, pnlTriggeredState};

            //add the label panels in order
            List<Panel> pnlToUse = new List<Panel>();
            pnlToUse.Add(pnlTitleContainer);
            pnlToUse.Add(pnlName);
            pnlToUse.Add(pnlSource);
            // Because cmbSource_SelectedIndexChanged calls this method, picking "Setpoint(s)"
            // (index 5) shows the setpoint grid at once, and picking any other source removes it.
            if (cmbSource.SelectedIndex == 5)
            {
                pnlToUse.Add(pnlSetpoints);  //if cusor at SPs
            }
            if (!relayData.isModule)
            {
                pnlToUse.Add(pnlTriggeredState);
            }

            //set the Y
            for (int i = 0; i < pnlToUse.Count; i++)
            {
                UIHelper.AddPanelToUI_Vertical(pnlToUse[i], spacingBetweenPanels, vertSpaceBetweenLabels, ref top);
            }

            //now hide the other panels
            foreach (var pnlCheck in pnlToHideCheck)
            {
                bool needsToBeShown = false;
                foreach (var pnlUse in pnlToUse)
                {
                    if (pnlCheck == pnlUse)
                    {
                        needsToBeShown = true;
                        break;
                    }
                }
                pnlCheck.Visible = needsToBeShown;
            }

            //re-calc this ones
            CustomiseHTML(); //this hides nor shows markers on the image for Zen Mini (on/off state LUT).  Needs to be called AFTER (!) the panels have been sorted out
        }

        /// <summary>
        /// Writes into Statix.deviceAlt's relay list, at the index returned by
        /// GetIndexOfRelay_AddIfItDoesntExist. Returns false only when no source is selected; by
        /// then the name has already been written, and currentUIaltered stays set.
        /// </summary>
        public bool SaveUItoDataClass(ref string err)
        {
            int relayNum = Statix.deviceAlt.GetIndexOfRelay_AddIfItDoesntExist(selChannel, Statix.device);
            DataClasses.Relay relayData = Statix.deviceAlt.listRelayData[relayNum];

            relayData.name.value = txtName.Text;

            //input source
            int cmbSourceNum = cmbSource.SelectedIndex;
            // An index of -1 means no combo item is selected.
            if (cmbSourceNum == -1)
            {
                err = "Please select an input source";
                return false;
            }

            if (cmbSourceNum == 0)
            {
                //disabled
                relayData.dataSourceReg.value = 0;
            }
            else if (cmbSourceNum >= 1 && cmbSourceNum <= 4)
            {
                //one of the DIs
                relayData.dataSourceReg.value = (ushort)(cmbSourceNum + RegMaps.RegMap_Zen16.relaySource_DIs_Start - 1);
            }
            else if (cmbSourceNum == 5)
            {
                //setpoints
                List<int> selSPs = new List<int>();
                // Collects 1-based setpoint numbers from the Tag flags; for example, selected
                // panels 2 and 7 give {2, 7}.
                for (int i = 0; i < 16; i++)
                {
                    if (arrPnlRef_RelaySPs[i].Tag.ToString() == "1")
                    {
                        selSPs.Add(i + 1);
                    }
                }
                // When no setpoint is ticked, the relay is saved as disabled, even though the
                // combo still shows "Setpoint(s)".
                if (selSPs.Count == 0)
                {
                    //disabled
                    relayData.dataSourceReg.value = 0;
                }
                else if (selSPs.Count == 1)
                {
                    //single SP
                    relayData.dataSourceReg.value = (ushort)(selSPs[0] + RegMaps.RegMap_Zen16.relaySource_SPs_Start - 1);
                }
                else
                {
                    //logical OR mask
                    int spMaskRegNum = -1; //default error value
                    //if editing, check if its already using a setpoint mask
                    if (relayData.RelaySourceMappedToSetpointMask())
                    {
                        // A relay that already uses a mask keeps the register its edited copy
                        // holds, rather than claiming a second register from the pool.
                        spMaskRegNum = relayData.dataSourceReg.value;
                    }
                    else
                    {
                        //its not, get the next available register and use that
                        spMaskRegNum = Statix.device.GetTheFirstFreeSetpointMaskRegister();
                    }

                    // A value of -1 means no free mask register was found, so the relay is saved
                    // as disabled and the multi-setpoint selection is not stored.
                    if (spMaskRegNum == -1)
                    {
                        // no space for new mask
                        relayData.dataSourceReg.value = 0;
                    }
                    else
                    {
                        relayData.dataSourceReg.value = (ushort)spMaskRegNum;
                        // The register number is turned back into an array index. A result of -1
                        // skips the mask write but keeps the register value.
                        int spMaskNum = Statix.device.GetSetpointMaskIndexFromRegisterNumber(relayData.dataSourceReg.value);

                        if (spMaskNum != -1)
                        {
                            // The mask is cleared, then each setpoint n sets bit n-1; for example,
                            // {2, 7} sets bits 1 and 6.
                            Statix.deviceAlt.arrusSetpointLogicalORs[spMaskNum] = 0; //clear any existing ticks
                            foreach (int sp in selSPs)
                            {
                                Define.Utilities.Helper.SetBit(sp - 1, ref Statix.deviceAlt.arrusSetpointLogicalORs[spMaskNum]);
                            }
                        }
                    }
                }
            }

            if (!relayData.isModule)
            {
                relayData.triggerStateOpen.value = radTrigOpen.Checked;
            }

            // Clearing this flag stops the next LoadChannel from saving the same edits again.
            currentUIaltered = false;

            return true;
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Shows or hides page elements by the ids below. The Zen image follows isZenMaxi; the Mini
        /// image is only ever turned on here; and the description elements are chosen by
        /// selChannel.
        /// </summary>
        public void CustomiseHTML()
        {
            //hide or show the full zen panel
            ToggleDivVis(id_Zen_Img, Statix.device.isZenMaxi);

            //hide or show the image of the zen mini panel
            if (Statix.device.isZenMini)
            {
                ToggleDivVis(id_Mini_Img, true);

                //descript divs
                ToggleDivVis(id_MiniABC_Desc, selChannel == "A" ||
                                              selChannel == "B" ||
                                              selChannel == "C");
                ToggleDivVis(id_MiniD_Desc, selChannel == "D");
            }

            if (Statix.device.isNimbusIoTBridge)
            {
                ToggleDivVis(id_NimA_Img, selChannel == "A");
                // The BC and D images and descriptions are toggled only for the thermocouple
                // model. Other Nimbus models leave them as they are.
                if (Statix.device.deviceType == Define.ProductInfo.DeviceType.NimbusIoTBridge_Thermocouple)
                {
                    ToggleDivVis(id_NimBC_Img, selChannel == "B" || selChannel == "C");
                    ToggleDivVis(id_NimD_Img, selChannel == "D");
                }

                //descript divs
                ToggleDivVis(id_NimA_Desc, selChannel == "A");
                if (Statix.device.deviceType == Define.ProductInfo.DeviceType.NimbusIoTBridge_Thermocouple)
                {
                    ToggleDivVis(id_NimBC_Desc, selChannel == "B" || selChannel == "C");
                    ToggleDivVis(id_NimD_Desc, selChannel == "D");
                }
            }
        }
        /// <summary>
        /// These are the element ids that ToggleDivVis shows or hides.
        /// </summary>
        private const string id_Zen_Img = "zen-img";

        private const string id_Mini_Img = "zen-mini-img";

        private const string id_MiniABC_Desc = "zen-mini-A-to-C-desc";
        private const string id_MiniD_Desc = "zen-mini-D-desc";

        private const string id_NimA_Img = "nimbus-A-img";
        private const string id_NimBC_Img = "nimbus-BC-img";
        private const string id_NimD_Img = "nimbus-D-img";

        private const string id_NimA_Desc = "nimbus-A-desc";
        private const string id_NimBC_Desc = "nimbus-BC-desc";
        private const string id_NimD_Desc = "nimbus-D-desc";

        #endregion

        #region User Events

        /// <summary>
        /// Toggles one setpoint's selection by flipping its Tag and swapping its image.
        /// </summary>
        void pnlRelaySP_Click(object sender, EventArgs e)
        {
            Panel pnlItem = (Panel)sender;

            int spNum = -1;
            for (int i = 0; i < 16; i++)
            {
                if (pnlItem == arrPnlRef_RelaySPs[i])
                {
                    spNum = i;
                    break;
                }
            }

            // The index stays -1 when the sender is not one of the sixteen panels.
            if (spNum == -1)
            {
                return; //nothing to do
            }

            string imageFile = "btn_EventSP" + (spNum + 1).ToString();
            // Deselecting a setpoint is always allowed.
            if (pnlItem.Tag.ToString() == "1")
            {
                //clear it
                arrPnlRef_RelaySPs[spNum].Tag = "0";
            }
            else
            {
                //select it
                //determine if there is space for more than one relay source
                List<int> selSPs = new List<int>();
                for (int i = 0; i < 16; i++)
                {
                    if (arrPnlRef_RelaySPs[i].Tag.ToString() == "1")
                    {
                        selSPs.Add(i + 1);
                    }
                }
                // The mask check runs only when exactly one setpoint is already selected, that is,
                // when this click would turn a single-setpoint source into an OR mask. With two or
                // more already selected, the relay has already passed this check.
                if (selSPs.Count == 1)
                {
                    // This check reads the relay from Statix.device's list, while
                    // SaveUItoDataClass writes to Statix.deviceAlt's.
                    int relayDataNum = Statix.device.GetRelayDataIndexUsingChannelString(selChannel);
                    DataClasses.Relay relayDataComp = Statix.device.listRelayData[relayDataNum];
                    if (!relayDataComp.RelaySourceMappedToSetpointMask())
                    {
                        //its not already using one, check there are spare setpoint masks
                        int spMaskNum = Statix.device.GetTheFirstFreeSetpointMaskRegister();
                        // With no free mask register, the click is refused: the Tag and image stay
                        // unchanged and ValueChanged is not called.
                        if (spMaskNum == -1)
                        {
                            MyMessageBox.Show("A maximum of 8 relays can be triggered from multiple setpoints", MyMessageBox.Icons.CROSS);
                            return;
                        }
                    }
                }
                arrPnlRef_RelaySPs[spNum].Tag = "1";
                imageFile += "_Selected";
            }
            imageFile += ".png";
            arrPnlRef_RelaySPs[spNum].BackgroundImage = System.Drawing.Image.FromFile(Statix.filePath_ModemWiFiGen + imageFile);
            // Flags the change only after the Tag and image have both been updated.
            ValueChanged();
        }

        /// <summary>
        /// Lays out the panels again before flagging the change, so the setpoint grid follows the
        /// new source.
        /// </summary>
        void cmbSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupModuleUIforMode();
            ValueChanged();
        }

        /// <summary>
        /// Uses KeyDown, so any key pressed in the name box flags a change, including keys that do
        /// not alter the text.
        /// </summary>
        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            ValueChanged();
        }

        /// <summary>
        /// Both radio buttons are wired here. CheckedChanged fires on the one being cleared and on
        /// the one being set, so a single switch calls ValueChanged twice.
        /// </summary>
        private void GenEvent(object sender, EventArgs e)
        {
            ValueChanged();
        }


        #endregion


        #region Auto Generated

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created only when the designer adds components that need disposing,
            // hence the null check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelaysUC));
            this.pnlSetpoints = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlRelay_SP1 = new System.Windows.Forms.Panel();
            this.pnlRelay_SP2 = new System.Windows.Forms.Panel();
            this.pnlRelay_SP3 = new System.Windows.Forms.Panel();
            this.pnlRelay_SP4 = new System.Windows.Forms.Panel();
            this.pnlRelay_SP5 = new System.Windows.Forms.Panel();
            this.pnlRelay_SP6 = new System.Windows.Forms.Panel();
            this.pnlRelay_SP7 = new System.Windows.Forms.Panel();
            this.pnlRelay_SP8 = new System.Windows.Forms.Panel();
            this.pnlRelay_SP9 = new System.Windows.Forms.Panel();
            this.pnlRelay_SP10 = new System.Windows.Forms.Panel();
            this.pnlRelay_SP11 = new System.Windows.Forms.Panel();
            this.pnlRelay_SP12 = new System.Windows.Forms.Panel();
            this.pnlRelay_SP13 = new System.Windows.Forms.Panel();
            this.pnlRelay_SP14 = new System.Windows.Forms.Panel();
            this.pnlRelay_SP15 = new System.Windows.Forms.Panel();
            this.pnlRelay_SP16 = new System.Windows.Forms.Panel();
            this.pnlSource = new System.Windows.Forms.Panel();
            this.cmbSource = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlName = new System.Windows.Forms.Panel();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlTitleContainer = new System.Windows.Forms.Panel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pbChanNum = new System.Windows.Forms.PictureBox();
            this.pnlInputUnderBar = new System.Windows.Forms.Panel();
            this.pnlTriggeredState = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.radTrigClosed = new System.Windows.Forms.RadioButton();
            this.radTrigOpen = new System.Windows.Forms.RadioButton();
            this.pnlSetpoints.SuspendLayout();
            this.pnlSource.SuspendLayout();
            this.pnlName.SuspendLayout();
            this.pnlTitleContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbChanNum)).BeginInit();
            this.pnlTriggeredState.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSetpoints
            // 
            this.pnlSetpoints.Controls.Add(this.label13);
            this.pnlSetpoints.Controls.Add(this.label12);
            this.pnlSetpoints.Controls.Add(this.pnlRelay_SP1);
            this.pnlSetpoints.Controls.Add(this.pnlRelay_SP2);
            this.pnlSetpoints.Controls.Add(this.pnlRelay_SP3);
            this.pnlSetpoints.Controls.Add(this.pnlRelay_SP4);
            this.pnlSetpoints.Controls.Add(this.pnlRelay_SP5);
            this.pnlSetpoints.Controls.Add(this.pnlRelay_SP6);
            this.pnlSetpoints.Controls.Add(this.pnlRelay_SP7);
            this.pnlSetpoints.Controls.Add(this.pnlRelay_SP8);
            this.pnlSetpoints.Controls.Add(this.pnlRelay_SP9);
            this.pnlSetpoints.Controls.Add(this.pnlRelay_SP10);
            this.pnlSetpoints.Controls.Add(this.pnlRelay_SP11);
            this.pnlSetpoints.Controls.Add(this.pnlRelay_SP12);
            this.pnlSetpoints.Controls.Add(this.pnlRelay_SP13);
            this.pnlSetpoints.Controls.Add(this.pnlRelay_SP14);
            this.pnlSetpoints.Controls.Add(this.pnlRelay_SP15);
            this.pnlSetpoints.Controls.Add(this.pnlRelay_SP16);
            this.pnlSetpoints.Location = new System.Drawing.Point(3, 103);
            this.pnlSetpoints.Name = "pnlSetpoints";
            this.pnlSetpoints.Size = new System.Drawing.Size(338, 50);
            this.pnlSetpoints.TabIndex = 116;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(1, 21);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(57, 13);
            this.label13.TabIndex = 231;
            this.label13.Text = "Setpoint(s)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(1, 4);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(67, 13);
            this.label12.TabIndex = 214;
            this.label12.Text = "Triggered on";
            // 
            // pnlRelay_SP1
            // 
            this.pnlRelay_SP1.Location = new System.Drawing.Point(105, 3);
            this.pnlRelay_SP1.Name = "pnlRelay_SP1";
            this.pnlRelay_SP1.Size = new System.Drawing.Size(22, 20);
            this.pnlRelay_SP1.TabIndex = 215;
            // 
            // pnlRelay_SP2
            // 
            this.pnlRelay_SP2.Location = new System.Drawing.Point(130, 3);
            this.pnlRelay_SP2.Name = "pnlRelay_SP2";
            this.pnlRelay_SP2.Size = new System.Drawing.Size(22, 20);
            this.pnlRelay_SP2.TabIndex = 216;
            // 
            // pnlRelay_SP3
            // 
            this.pnlRelay_SP3.Location = new System.Drawing.Point(155, 3);
            this.pnlRelay_SP3.Name = "pnlRelay_SP3";
            this.pnlRelay_SP3.Size = new System.Drawing.Size(22, 20);
            this.pnlRelay_SP3.TabIndex = 217;
            // 
            // pnlRelay_SP4
            // 
            this.pnlRelay_SP4.Location = new System.Drawing.Point(180, 3);
            this.pnlRelay_SP4.Name = "pnlRelay_SP4";
            this.pnlRelay_SP4.Size = new System.Drawing.Size(22, 20);
            this.pnlRelay_SP4.TabIndex = 218;
            // 
            // pnlRelay_SP5
            // 
            this.pnlRelay_SP5.Location = new System.Drawing.Point(205, 3);
            this.pnlRelay_SP5.Name = "pnlRelay_SP5";
            this.pnlRelay_SP5.Size = new System.Drawing.Size(22, 20);
            this.pnlRelay_SP5.TabIndex = 219;
            // 
            // pnlRelay_SP6
            // 
            this.pnlRelay_SP6.Location = new System.Drawing.Point(230, 3);
            this.pnlRelay_SP6.Name = "pnlRelay_SP6";
            this.pnlRelay_SP6.Size = new System.Drawing.Size(22, 20);
            this.pnlRelay_SP6.TabIndex = 220;
            // 
            // pnlRelay_SP7
            // 
            this.pnlRelay_SP7.Location = new System.Drawing.Point(255, 3);
            this.pnlRelay_SP7.Name = "pnlRelay_SP7";
            this.pnlRelay_SP7.Size = new System.Drawing.Size(22, 20);
            this.pnlRelay_SP7.TabIndex = 221;
            // 
            // pnlRelay_SP8
            // 
            this.pnlRelay_SP8.Location = new System.Drawing.Point(280, 3);
            this.pnlRelay_SP8.Name = "pnlRelay_SP8";
            this.pnlRelay_SP8.Size = new System.Drawing.Size(22, 20);
            this.pnlRelay_SP8.TabIndex = 222;
            // 
            // pnlRelay_SP9
            // 
            this.pnlRelay_SP9.Location = new System.Drawing.Point(105, 26);
            this.pnlRelay_SP9.Name = "pnlRelay_SP9";
            this.pnlRelay_SP9.Size = new System.Drawing.Size(22, 20);
            this.pnlRelay_SP9.TabIndex = 223;
            // 
            // pnlRelay_SP10
            // 
            this.pnlRelay_SP10.Location = new System.Drawing.Point(130, 26);
            this.pnlRelay_SP10.Name = "pnlRelay_SP10";
            this.pnlRelay_SP10.Size = new System.Drawing.Size(22, 20);
            this.pnlRelay_SP10.TabIndex = 224;
            // 
            // pnlRelay_SP11
            // 
            this.pnlRelay_SP11.Location = new System.Drawing.Point(155, 26);
            this.pnlRelay_SP11.Name = "pnlRelay_SP11";
            this.pnlRelay_SP11.Size = new System.Drawing.Size(22, 20);
            this.pnlRelay_SP11.TabIndex = 225;
            // 
            // pnlRelay_SP12
            // 
            this.pnlRelay_SP12.Location = new System.Drawing.Point(180, 26);
            this.pnlRelay_SP12.Name = "pnlRelay_SP12";
            this.pnlRelay_SP12.Size = new System.Drawing.Size(22, 20);
            this.pnlRelay_SP12.TabIndex = 226;
            // 
            // pnlRelay_SP13
            // 
            this.pnlRelay_SP13.Location = new System.Drawing.Point(205, 26);
            this.pnlRelay_SP13.Name = "pnlRelay_SP13";
            this.pnlRelay_SP13.Size = new System.Drawing.Size(22, 20);
            this.pnlRelay_SP13.TabIndex = 227;
            // 
            // pnlRelay_SP14
            // 
            this.pnlRelay_SP14.Location = new System.Drawing.Point(230, 26);
            this.pnlRelay_SP14.Name = "pnlRelay_SP14";
            this.pnlRelay_SP14.Size = new System.Drawing.Size(22, 20);
            this.pnlRelay_SP14.TabIndex = 228;
            // 
            // pnlRelay_SP15
            // 
            this.pnlRelay_SP15.Location = new System.Drawing.Point(255, 26);
            this.pnlRelay_SP15.Name = "pnlRelay_SP15";
            this.pnlRelay_SP15.Size = new System.Drawing.Size(22, 20);
            this.pnlRelay_SP15.TabIndex = 229;
            // 
            // pnlRelay_SP16
            // 
            this.pnlRelay_SP16.Location = new System.Drawing.Point(280, 26);
            this.pnlRelay_SP16.Name = "pnlRelay_SP16";
            this.pnlRelay_SP16.Size = new System.Drawing.Size(22, 20);
            this.pnlRelay_SP16.TabIndex = 230;
            // 
            // pnlSource
            // 
            this.pnlSource.Controls.Add(this.cmbSource);
            this.pnlSource.Controls.Add(this.label10);
            this.pnlSource.Location = new System.Drawing.Point(3, 71);
            this.pnlSource.Name = "pnlSource";
            this.pnlSource.Size = new System.Drawing.Size(338, 28);
            this.pnlSource.TabIndex = 115;
            // 
            // cmbSource
            // 
            this.cmbSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSource.FormattingEnabled = true;
            this.cmbSource.Items.AddRange(new object[] {
            "Disabled",
            "Digital Input A",
            "Digital Input B",
            "Digital Input C",
            "Digital Input D",
            "Setpoint(s)"});
            this.cmbSource.Location = new System.Drawing.Point(105, 2);
            this.cmbSource.Name = "cmbSource";
            this.cmbSource.Size = new System.Drawing.Size(148, 21);
            this.cmbSource.TabIndex = 108;
            this.cmbSource.SelectedIndexChanged += new System.EventHandler(this.cmbSource_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 13);
            this.label10.TabIndex = 107;
            this.label10.Text = "Source";
            // 
            // pnlName
            // 
            this.pnlName.BackColor = System.Drawing.Color.Transparent;
            this.pnlName.Controls.Add(this.txtName);
            this.pnlName.Controls.Add(this.lblName);
            this.pnlName.Location = new System.Drawing.Point(3, 42);
            this.pnlName.Name = "pnlName";
            this.pnlName.Size = new System.Drawing.Size(338, 26);
            this.pnlName.TabIndex = 95;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(105, 2);
            this.txtName.MaxLength = 14;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(149, 20);
            this.txtName.TabIndex = 18;
            this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyDown);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(1, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 17;
            this.lblName.Text = "Name";
            // 
            // pnlTitleContainer
            // 
            this.pnlTitleContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnlTitleContainer.Controls.Add(this.pnlTitle);
            this.pnlTitleContainer.Controls.Add(this.pbChanNum);
            this.pnlTitleContainer.Controls.Add(this.pnlInputUnderBar);
            this.pnlTitleContainer.Location = new System.Drawing.Point(3, 6);
            this.pnlTitleContainer.Name = "pnlTitleContainer";
            this.pnlTitleContainer.Size = new System.Drawing.Size(404, 30);
            this.pnlTitleContainer.TabIndex = 79;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTitle.BackgroundImage")));
            this.pnlTitle.Location = new System.Drawing.Point(4, 4);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(36, 16);
            this.pnlTitle.TabIndex = 102;
            // 
            // pbChanNum
            // 
            this.pbChanNum.BackColor = System.Drawing.Color.Transparent;
            this.pbChanNum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbChanNum.BackgroundImage")));
            this.pbChanNum.Location = new System.Drawing.Point(40, 4);
            this.pbChanNum.Name = "pbChanNum";
            this.pbChanNum.Size = new System.Drawing.Size(20, 16);
            this.pbChanNum.TabIndex = 100;
            this.pbChanNum.TabStop = false;
            // 
            // pnlInputUnderBar
            // 
            this.pnlInputUnderBar.BackColor = System.Drawing.Color.Gray;
            this.pnlInputUnderBar.Location = new System.Drawing.Point(4, 22);
            this.pnlInputUnderBar.Name = "pnlInputUnderBar";
            this.pnlInputUnderBar.Size = new System.Drawing.Size(392, 1);
            this.pnlInputUnderBar.TabIndex = 79;
            // 
            // pnlTriggeredState
            // 
            this.pnlTriggeredState.Controls.Add(this.radTrigOpen);
            this.pnlTriggeredState.Controls.Add(this.radTrigClosed);
            this.pnlTriggeredState.Controls.Add(this.label1);
            this.pnlTriggeredState.Location = new System.Drawing.Point(3, 159);
            this.pnlTriggeredState.Name = "pnlTriggeredState";
            this.pnlTriggeredState.Size = new System.Drawing.Size(338, 22);
            this.pnlTriggeredState.TabIndex = 117;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Triggered State";
            // 
            // radTrigClosed
            // 
            this.radTrigClosed.AutoSize = true;
            this.radTrigClosed.Location = new System.Drawing.Point(105, 1);
            this.radTrigClosed.Name = "radTrigClosed";
            this.radTrigClosed.Size = new System.Drawing.Size(57, 17);
            this.radTrigClosed.TabIndex = 1;
            this.radTrigClosed.TabStop = true;
            this.radTrigClosed.Text = "Closed";
            this.radTrigClosed.UseVisualStyleBackColor = true;
            this.radTrigClosed.CheckedChanged += new System.EventHandler(this.GenEvent);
            // 
            // radTrigOpen
            // 
            this.radTrigOpen.AutoSize = true;
            this.radTrigOpen.Location = new System.Drawing.Point(180, 1);
            this.radTrigOpen.Name = "radTrigOpen";
            this.radTrigOpen.Size = new System.Drawing.Size(51, 17);
            this.radTrigOpen.TabIndex = 2;
            this.radTrigOpen.TabStop = true;
            this.radTrigOpen.Text = "Open";
            this.radTrigOpen.UseVisualStyleBackColor = true;
            this.radTrigOpen.CheckedChanged += new System.EventHandler(this.GenEvent);
            // 
            // RelaysUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlTriggeredState);
            this.Controls.Add(this.pnlSetpoints);
            this.Controls.Add(this.pnlSource);
            this.Controls.Add(this.pnlName);
            this.Controls.Add(this.pnlTitleContainer);
            this.Name = "RelaysUC";
            this.Size = new System.Drawing.Size(448, 377);
            this.pnlSetpoints.ResumeLayout(false);
            this.pnlSetpoints.PerformLayout();
            this.pnlSource.ResumeLayout(false);
            this.pnlSource.PerformLayout();
            this.pnlName.ResumeLayout(false);
            this.pnlName.PerformLayout();
            this.pnlTitleContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbChanNum)).EndInit();
            this.pnlTriggeredState.ResumeLayout(false);
            this.pnlTriggeredState.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlTitleContainer;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox pbChanNum;
        public System.Windows.Forms.Panel pnlInputUnderBar;
        private System.Windows.Forms.Panel pnlName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Panel pnlSource;
        /// <summary>
        /// The designer's item order fixes the index mapping used by Load and Save: 0 is Disabled,
        /// 1 to 4 are Digital Input A to D, and 5 is Setpoint(s).
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSource;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel pnlSetpoints;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// The designer places setpoints 1 to 8 in the top row and 9 to 16 in the second, 25 pixels
        /// apart starting at x 105.
        /// </summary>
        private System.Windows.Forms.Panel pnlRelay_SP1;
        private System.Windows.Forms.Panel pnlRelay_SP2;
        private System.Windows.Forms.Panel pnlRelay_SP3;
        private System.Windows.Forms.Panel pnlRelay_SP4;
        private System.Windows.Forms.Panel pnlRelay_SP5;
        private System.Windows.Forms.Panel pnlRelay_SP6;
        private System.Windows.Forms.Panel pnlRelay_SP7;
        private System.Windows.Forms.Panel pnlRelay_SP8;
        private System.Windows.Forms.Panel pnlRelay_SP9;
        private System.Windows.Forms.Panel pnlRelay_SP10;
        private System.Windows.Forms.Panel pnlRelay_SP11;
        private System.Windows.Forms.Panel pnlRelay_SP12;
        private System.Windows.Forms.Panel pnlRelay_SP13;
        private System.Windows.Forms.Panel pnlRelay_SP14;
        private System.Windows.Forms.Panel pnlRelay_SP15;
        private System.Windows.Forms.Panel pnlRelay_SP16;
        private System.Windows.Forms.Panel pnlTriggeredState;
        private System.Windows.Forms.RadioButton radTrigOpen;
        private System.Windows.Forms.RadioButton radTrigClosed;
        private System.Windows.Forms.Label label1;

        #endregion
        private System.ComponentModel.IContainer components = null;

        #endregion

    }
}
