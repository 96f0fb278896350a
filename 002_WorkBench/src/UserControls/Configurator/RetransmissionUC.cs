/*
 * Edits one analogue output channel, A or B, by moving values between these controls and an
 * AODataClass held in Statix.deviceAlt. LoadChannel first saves any pending edits of the previous
 * channel and rebuilds the input-source list. It then calls FillAOControls to fill the controls,
 * SetupPanelsAO to stack and show only the panels that apply, and CustomiseHTML to match the help
 * page to the mode. SaveAO_UItoDataClass writes the controls back, including the shared AOsetup
 * string and, in SCADA or multiplexer mode, the other channel's source register. The isLoading
 * flag is held during programmatic changes so the change handlers ignore them; user edits are
 * reported through ValueChanged.
 */
using Define.Utilities;
using System;
using System.Collections.Generic;
using WorkBench.DataClasses;
using WorkBench.Helpers;

namespace WorkBench.UserControls.Configurator {
    public partial class RetransmissionUC : BaseChannelClassUC, IBaseChannelClass {
        public RetransmissionUC() {
            InitializeComponent();

            // Replaces the Khaki background set in the designer with a pale yellow.
            pnlMultiplexerWarningInner.BackColor = System.Drawing.Color.FromArgb(255, 252, 184);
        }

        /// <summary>
        /// Runs parallel to cmbInputSource but shifted by one, because combo index 0 is "Disabled":
        /// combo item i maps to entry i - 1.
        /// </summary>
        List<ChannelProperties> listChanProperties_AOSource = new List<ChannelProperties>();

        /// <summary>
        /// These three indexes follow the item order of cmbAOmode: Fixed Input Source, SCADA Mode,
        /// Multiplexer (Binary).
        /// </summary>
        int itemInd_FixedInput = 0;
        int itemInd_SCADA = 1;
        int itemInd_Multiplexer = 2;

        /// <summary>
        /// Data-source register values that mark a non-modular output as being in SCADA mode, for
        /// channel A and channel B. FillAOControls and SaveAO_UItoDataClass both test for them.
        /// </summary>
        ushort scadaSource_A = 117;
        ushort scadaSource_B = 118;

        /// <summary>
        /// Div ids in the help page. ToggleDivVis and ScrollToDivAndSelect use them to keep the
        /// help in step with the chosen mode.
        /// </summary>
        const string id_mode_inputSource = "fixed-input-source";
        const string id_inputSource = "input-source";
        const string id_mode_SCADA = "scada-mode";
        const string id_inputSourceReg = "input-source-register";
        const string id_mode_Multiplex = "multiplexer";
        const string id_outputScaling = "op-scaling-offset";

        public bool LoadChannel(string channel) {
            // The combo entries built below include each channel's name.value, so the names are
            // read first.
            if (!Statix.device.allNamesHaveBeenRead) Statix.device.ReadAllNamesAndUnits();

            // Stays true while the controls are filled, so that their SelectedIndexChanged
            // handlers return early instead of rescaling or flagging edits.
            isLoading = true;

            string err = "";
            // Must run before selChannel changes, so that unsaved edits are written to the channel
            // that was shown, not to the new one.
            if (currentUIaltered) SaveAO_UItoDataClass(ref err);

            selChannel = channel;

            cmbInputSource.Items.Clear();

            listChanProperties_AOSource.Clear();

            // Index 0 stands for data source register 0, meaning no source.
            cmbInputSource.Items.Add("Disabled");

            foreach (IMDataClass im in Statix.device.listIMdata) {
                cmbInputSource.Items.Add("Input " + im.channel + "  (" + im.name.value + ")");
                listChanProperties_AOSource.Add(new ChannelProperties(CHANNEL_TYPE.INPUT, im.channel));
            }

            foreach (DIDataClass di in Statix.device.listDIdata) {
                cmbInputSource.Items.Add("Digital Input " + di.channel + "  (" + di.name.value + ")");
                listChanProperties_AOSource.Add(new ChannelProperties(CHANNEL_TYPE.DIGITAL_INPUT, di.channel));
            }

            foreach (TotDataClass tot in Statix.device.listTotData) {
                cmbInputSource.Items.Add("Totaliser " + tot.channel + "  (" + tot.name.value + ")");
                listChanProperties_AOSource.Add(new ChannelProperties(CHANNEL_TYPE.TOTALIZER, tot.channel));
            }

            // Adds 16 fixed auxiliary sources with channel strings "1" to "16". Unlike the other
            // sources, they do not depend on device data.
            for (int i = 0; i < 16; i++) {
                cmbInputSource.Items.Add("Aux " + (i + 1));
                listChanProperties_AOSource.Add(new ChannelProperties(CHANNEL_TYPE.AUX, (i + 1).ToString()));
            }

            AODataClass aoData = DataClassHelper.GetMostRecentAOData(selChannel, Statix.device, Statix.deviceAlt);
            // The AO data is used if it was already read or if reading it now succeeds; otherwise
            // loading stops and returns false.
            if (aoData == null || (!aoData.hasBeenRead && !aoData.ReadAllProperties())) {
                return false;
            }

            FillAOControls(aoData);

            SetupPanelsAO();
            CustomiseHTML();

            isLoading = false;

            return true;
        }

        public bool ReloadChannel() { 
            return LoadChannel(selChannel);
        }

        private void FillAOControls(AODataClass aoData) {
            MainUC mainUC = (MainUC)(Parent.Parent);

            string titleFile = "title_" + selChannel + ".png";
            // The title image comes from a file named after the channel, such as "title_A.png" for
            // channel "A".
            pbChannel.BackgroundImage = System.Drawing.Image.FromFile(Statix.filePath_Gen + titleFile);

            lblCurrentOutput.Text = "";
            aoData.name.SetupTextBoxValueAndMaxLength(txtName);

            bool isModule = aoData.isModule;

            // AOsetup is written by SaveAO_UItoDataClass as a backslash followed by three digits,
            // so character 2 is the middle digit: "1" for fixed input or SCADA, "3" for
            // multiplexer.
            string ser = Statix.deviceAlt.AOsetup.Substring(2, 1);

            // For non-modular outputs the mode is derived from AOsetup. A middle digit of "1"
            // means SCADA when the register is 117 or 118 and fixed input otherwise. In the
            // fixed-input case the local isModule flag is set so the input-source combo is filled
            // below.
            if (!aoData.isModule) {
                if (ser == "1") {
                    if (aoData.dataSourceReg.value == scadaSource_A || aoData.dataSourceReg.value == scadaSource_B)
                        cmbAOmode.SelectedIndex = itemInd_SCADA;
                    else {
                        cmbAOmode.SelectedIndex = itemInd_FixedInput;
                        isModule = true; // display as if it is modular
                    }
                }
                else if (ser == "3") {
                    cmbAOmode.SelectedIndex = itemInd_Multiplexer;
                }
            }

            int dp = 0;

            if (isModule) {
                // A register of 0 selects "Disabled". Any other register is mapped back to a
                // channel and type and looked up in the source list.
                if (aoData.dataSourceReg.value == 0) {
                    cmbInputSource.SelectedIndex = 0;
                }
                else {
                    string chan = "";
                    CHANNEL_TYPE chanType = CHANNEL_TYPE.NULL;
                    ConfigHelper.GetChannelFromDataSourceReg(aoData.dataSourceReg.value, ref chan, ref chanType);

                    int cmbInd = -1;
                    for (int i = 0; i < listChanProperties_AOSource.Count; i++) {
                        if (listChanProperties_AOSource[i].channel == chan && listChanProperties_AOSource[i].chanType == chanType) {
                            cmbInd = i;
                            break;
                        }
                    }
                    // Adds 1 to skip "Disabled". If the register matches no listed source, the
                    // selection is cleared.
                    if (cmbInd != -1 && cmbInd + 1 < cmbInputSource.Items.Count)
                        cmbInputSource.SelectedIndex = cmbInd + 1;
                    else
                        cmbInputSource.SelectedItem = null;

                    // The numeric controls take the decimal places of the source channel. Aux
                    // sources and channels that cannot be found keep dp 0.
                    if (chanType == CHANNEL_TYPE.INPUT) {
                        int imInd = Statix.device.GetIMdataIndexUsingChanNum(chan);
                        if (imInd != -1)
                            dp = Statix.device.listIMdata[imInd].decimalPlaces;
                    }
                    else if (chanType == CHANNEL_TYPE.DIGITAL_INPUT) {
                        int imInd = Statix.device.GetDIdataIndexUsingDInum(chan);
                        if (imInd != -1)
                            dp = Statix.device.listDIdata[imInd].decimalPlaces;
                    }
                    else if (chanType == CHANNEL_TYPE.TOTALIZER) {
                        int imInd = Statix.device.GetTotDataIndexUsingTotNum(chan);
                        if (imInd != -1)
                            dp = Statix.device.listTotData[imInd].decimalPlaces;
                    }
                }
            }

            Helper.SetupNumControlForDP(numAO_InputZero, dp);
            Helper.SetupNumControlForDP(numAO_InputFull, dp);

            decimal zero_dec = 0;
            decimal full_dec = 0;

            // The modular output is offset + scalar × raw input, so the raw input that gives 4000
            // is (4000 - offset) / scalar. Example: offset 4000 and scalar 16 give zero 0 and full
            // 1000. This branch tests aoData.isModule, so fixed-input mode shown "as modular"
            // still reads zeroFixed and fullFixed.
            if (aoData.isModule) {
                zero_dec = (4000 - (decimal)aoData.offset_Modular.value) / (decimal)aoData.scalar_Modular.value;
                full_dec = (20000 - (decimal)aoData.offset_Modular.value) / (decimal)aoData.scalar_Modular.value;
            }
            else {
                zero_dec = aoData.zeroFixed.value;
                full_dec = aoData.fullFixed.value;
            }

            // Raw values are integers scaled by 10^dp. Example: a raw value of 1000 with dp 2 is
            // shown as 10.00.
            decimal dpPower = (decimal)(Math.Pow(10, dp));
            zero_dec /= dpPower;
            full_dec /= dpPower;

            numAO_InputZero.Value = zero_dec;
            numAO_InputFull.Value = full_dec;

            // Only non-modular outputs have the SCADA panel, whose label shows this channel's
            // register: 117 for A, 118 for B.
            if (!aoData.isModule) {
                string reg = "Input Source Register: ";

                if (selChannel == "A") reg += scadaSource_A.ToString();
                else if (selChannel == "B") reg += scadaSource_B.ToString();

                lblInputReg.Text = reg;
            }
        }

        private void SetupPanelsAO() {
            AODataClass aoData = DataClassHelper.GetMostRecentAOData(selChannel, Statix.device, Statix.deviceAlt);

            int spacing = 0;
            // Panels are stacked from this top position. contHeight is passed by reference to the
            // layout helper and its final value sets the control's height.
            int vertPos = 59;
            int contHeight = 20;

            List<System.Windows.Forms.Panel> listAllPanels = new List<System.Windows.Forms.Panel>(
                new System.Windows.Forms.Panel[] { pnlFixedGlobal, pnlMultiplexerWarningContainer, pnlTitleContainer, pnlCurVal,
                    pnlName, pnlInputSource, pnlSCADAsource, pnlScaling });

            // add titles one by one
            List<System.Windows.Forms.Panel> listPnlTitles = new List<System.Windows.Forms.Panel>();

            // The global mode panel applies only to non-modular outputs, and the multiplexer
            // warning only when that mode is chosen.
            if (!aoData.isModule) {
                listPnlTitles.Add(pnlFixedGlobal);

                if (cmbAOmode.SelectedIndex == itemInd_Multiplexer)
                    listPnlTitles.Add(pnlMultiplexerWarningContainer);
            }

            listPnlTitles.Add(pnlTitleContainer);
            listPnlTitles.Add(pnlCurVal);
            listPnlTitles.Add(pnlName);

            // The input-source panel is shown for modular outputs and for fixed-input mode. The
            // SCADA register panel is shown only for non-modular outputs in SCADA mode.
            if (aoData.isModule || cmbAOmode.SelectedIndex == itemInd_FixedInput) {
                listPnlTitles.Add(pnlInputSource);
            }

            if (!aoData.isModule && cmbAOmode.SelectedIndex == itemInd_SCADA) {
                listPnlTitles.Add(pnlSCADAsource);
            }

            listPnlTitles.Add(pnlScaling);

            for (int i = 0; i < listPnlTitles.Count; i++) {
                UIHelper.AddPanelToUI_Vertical(listPnlTitles[i], vertPos, spacing, ref contHeight);
            }

            // Any panel not placed in the layout above is hidden, so switching modes never leaves
            // a stale panel visible.
            for (int i = 0; i < listAllPanels.Count; i++) {
                bool fnd = false;
                for (int j = 0; j < listPnlTitles.Count; j++) {
                    if (listAllPanels[i] == listPnlTitles[j]) {
                        fnd = true;
                        break;
                    }
                }
                listAllPanels[i].Visible = fnd;
            }

            Size = new System.Drawing.Size(Width, contHeight + 20);
        }

        public bool SaveAO_UItoDataClass(ref string err) {
            // Writes go to the AO entry for selChannel in deviceAlt, which is created if missing.
            // They do not go to the copy that was loaded for display.
            int AOind = Statix.deviceAlt.GetIndexOfAO_AddIfItDoesntExist(selChannel, Statix.device);

            AODataClass data = Statix.deviceAlt.listAOData[AOind];

            data.name.value = txtName.Text;

            bool isModule = data.isModule;

            if (!data.isModule) {
                if (cmbAOmode.SelectedIndex == -1) {
                    err = "Please select a Retransmission Mode";
                    return false;
                }
                // setups[0] stays 0. setups[1] is 1 for fixed input or SCADA and 3 for
                // multiplexer. setups[2] is 1 only for multiplexer.
                int[] setups = new int[3];
                if (cmbAOmode.SelectedIndex == itemInd_FixedInput) {
                    setups[1] = 1;
                    // Fixed-input mode saves its source through the modular input-source branch
                    // below.
                    isModule = true;
                }
                else {
                    // In SCADA and multiplexer modes the other channel's register is changed too.
                    // SCADA gives each channel its own register (A 117, B 118), and multiplexer
                    // sets both to 0.
                    string chan = data.channel == "A" ? "B" : "A";
                    int AOind_multChan = Statix.deviceAlt.GetIndexOfAO_AddIfItDoesntExist(chan, Statix.device);
                    AODataClass multData = Statix.deviceAlt.listAOData[AOind_multChan];

                    if (cmbAOmode.SelectedIndex == itemInd_SCADA) {
                        setups[1] = 1;
                        if (data.channel == "A") {
                            data.dataSourceReg.value = scadaSource_A;
                            multData.dataSourceReg.value = scadaSource_B;
                        }
                        else {
                            data.dataSourceReg.value = scadaSource_B;
                            multData.dataSourceReg.value = scadaSource_A;
                        }
                    }
                    else if (cmbAOmode.SelectedIndex == itemInd_Multiplexer) {
                        setups[1] = 3;
                        data.dataSourceReg.value = 0;
                        multData.dataSourceReg.value = 0;
                    }
                }
                setups[2] = cmbAOmode.SelectedIndex == 2 ? 1 : 0;
                // The literal "\\" is a single backslash. Example: multiplexer gives setups
                // {0,3,1}, so AOsetup becomes a backslash followed by "031"; fixed input or SCADA
                // gives "010" after it.
                Statix.deviceAlt.AOsetup = "\\" + setups[0] + setups[1] + setups[2];
            }

            if (isModule) {
                if (cmbInputSource.SelectedIndex == -1) {
                    err = "Please select an input source";
                    return false;
                }
                else {
                    if (cmbInputSource.SelectedIndex == 0) {
                        data.dataSourceReg.value = 0;
                    }
                    else {
                        // Subtracts 1 because combo index 0 is "Disabled", which has no entry in
                        // the list.
                        ChannelProperties chanP = listChanProperties_AOSource[cmbInputSource.SelectedIndex - 1];

                        ConfigHelper.GetDataSourceRegFromChannelInfo(chanP.channel, chanP.chanType, ref data.dataSourceReg.value);
                    }

                    // FillAOControls reads a register of 117 or 118 as SCADA mode. Such a result
                    // is therefore replaced with input 1's register, so the output reloads as
                    // fixed input.
                    if (data.dataSourceReg.value == scadaSource_A || data.dataSourceReg.value == scadaSource_B) {
                        ConfigHelper.GetDataSourceRegFromChannelInfo("1", CHANNEL_TYPE.INPUT, ref data.dataSourceReg.value);
                    }
                }
            }

            // Both numeric controls are set up with the same decimal places, so the full control's
            // setting serves for both. Example: 12.34 with 2 places becomes the raw value 1234.
            decimal pow = (decimal)Math.Pow(10, numAO_InputFull.DecimalPlaces);
            decimal zeroVal = numAO_InputZero.Value * pow;
            decimal fullVal = numAO_InputFull.Value * pow;

            if (data.isModule) {
                // The 16000 span is spread over fullVal - zeroVal, so the two must differ and
                // equal values are rejected. Example: zero 0 and full 1000 give scalar 16 and offset
                // ceil(20000 - 16000) = 4000.
                if (fullVal == zeroVal) {
                    err = "Input zero and full values must be different";
                    return false;
                }
                data.scalar_Modular.value = (float)(16000 / (fullVal - zeroVal));
                data.offset_Modular.value = (int)(Math.Ceiling(20000 - fullVal * (decimal)data.scalar_Modular.value));
            }
            else {
                // Casting to int drops any fraction left after scaling.
                data.zeroFixed.value = (int)zeroVal;
                data.fullFixed.value = (int)fullVal;
            }

            // Clearing this flag stops the next LoadChannel from saving the same values again.
            currentUIaltered = false;
            return true;
        }

        public void CustomiseHTML() {
            // Exactly one of the three mode divs is shown, and none when no mode is selected. The
            // input-source and register divs follow their modes.
            bool inputSource = cmbAOmode.SelectedIndex == itemInd_FixedInput;
            bool SCADA = cmbAOmode.SelectedIndex == itemInd_SCADA;
            bool multip = cmbAOmode.SelectedIndex == itemInd_Multiplexer;

            ToggleDivVis(id_mode_inputSource, inputSource);
            ToggleDivVis(id_inputSource, inputSource);
            ToggleDivVis(id_mode_SCADA, SCADA);
            ToggleDivVis(id_inputSourceReg, SCADA);
            ToggleDivVis(id_mode_Multiplex, multip);

            this.selDiv = "";
        }

        private void cmbAOmode_SelectedIndexChanged(object sender, EventArgs e) {
            if (isLoading) return;
            // Stops the reset of the input source below from running
            // cmbInputSource_SelectedIndexChanged and rescaling the values.
            isLoading = true;

            if (cmbInputSource.Items.Count > 0)
                cmbInputSource.SelectedIndex = 0;

            if (cmbAOmode.SelectedIndex == itemInd_FixedInput) {
                // The input source was just reset to "Disabled", so this gives 0 decimal places.
                int dp = GetDPFromSelectedInputSource();
                Helper.SetupNumControlForDP(numAO_InputZero, dp);
                Helper.SetupNumControlForDP(numAO_InputFull, dp);
            }
            else if (cmbAOmode.SelectedIndex == itemInd_SCADA) {
                Helper.SetupNumControlForDP(numAO_InputZero, 0);
                Helper.SetupNumControlForDP(numAO_InputFull, 0);
            }
            else if (cmbAOmode.SelectedIndex == itemInd_Multiplexer) {
                Helper.SetupNumControlForDP(numAO_InputZero, 0);
                Helper.SetupNumControlForDP(numAO_InputFull, 0);

                // Multiplexer mode starts from default scaling of 0 and 1000.
                numAO_InputZero.Value = 0;
                numAO_InputFull.Value = 1000;
            }

            SetupPanelsAO();
            CustomiseHTML();

            string divID = "";
            // The cases 0, 1 and 2 match itemInd_FixedInput, itemInd_SCADA and
            // itemInd_Multiplexer.
            switch (cmbAOmode.SelectedIndex) {
                case 0:
                    divID = id_mode_inputSource;
                    break;
                case 1:
                    divID = id_mode_SCADA;
                    break;
                case 2:
                    divID = id_mode_Multiplex;
                    break;
            }
            if (divID != "") ScrollToDivAndSelect(divID);

            isLoading = false;
            ValueChanged();
        }

        private void cmbInputSource_SelectedIndexChanged(object sender, EventArgs e) {
            if (isLoading) return;

            ValueChanged();

            int dpNew = GetDPFromSelectedInputSource();

            // The displayed values are converted back to raw integers using the old decimal
            // places, which must be read before the controls are set up for dpNew. The raw numbers
            // are then shown at the new precision. Example: 12.5 at 1 place is raw 125, and with
            // dpNew 2 it shows 1.25.
            decimal zeroVal = numAO_InputZero.Value * (decimal)(Math.Pow(10, numAO_InputZero.DecimalPlaces));
            decimal fullVal = numAO_InputFull.Value * (decimal)(Math.Pow(10, numAO_InputFull.DecimalPlaces));

            decimal dpPower = (decimal)(Math.Pow(10, dpNew));
            zeroVal /= dpPower;
            fullVal /= dpPower;

            Define.Utilities.Helper.SetupNumControlForDP(numAO_InputZero, dpNew);
            Define.Utilities.Helper.SetupNumControlForDP(numAO_InputFull, dpNew);
            numAO_InputZero.Value = zeroVal;
            numAO_InputFull.Value = fullVal;
        }

        private int GetDPFromSelectedInputSource() {
            // "Disabled" and Aux sources, and channels missing from device data, all give 0
            // decimal places.
            if (cmbInputSource.SelectedIndex == 0) {
                return 0;
            }
            else {
                ChannelProperties chanP = listChanProperties_AOSource[cmbInputSource.SelectedIndex - 1];

                int dp = 0;

                if (chanP.chanType == CHANNEL_TYPE.INPUT) {
                    int imInd = Statix.device.GetIMdataIndexUsingChanNum(chanP.channel);
                    if (imInd != -1)
                        dp = Statix.device.listIMdata[imInd].decimalPlaces;
                }
                else if (chanP.chanType == CHANNEL_TYPE.DIGITAL_INPUT) {
                    int imInd = Statix.device.GetDIdataIndexUsingDInum(chanP.channel);
                    if (imInd != -1)
                        dp = Statix.device.listDIdata[imInd].decimalPlaces;
                }
                else if (chanP.chanType == CHANNEL_TYPE.TOTALIZER) {
                    int imInd = Statix.device.GetTotDataIndexUsingTotNum(chanP.channel);
                    if (imInd != -1)
                        dp = Statix.device.listTotData[imInd].decimalPlaces;
                }

                return dp;
            }
        }

        private void Gen_ValueChanged(object sender, EventArgs e) {
            ValueChanged();
        }

        private void Gen_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            ValueChanged();
        }

        private void AOmode_Click(object sender, EventArgs e) {
            string divId = "";
            switch (cmbAOmode.SelectedIndex) {
                case 0:
                    divId = id_mode_inputSource;
                    break;
                case 1:
                    divId = id_mode_SCADA;
                    break;
                case 2:
                    divId = id_mode_Multiplex;
                    break;
            }
            if (divId != "") {
                ScrollToDivAndSelect(divId);
            }
        }

        public void SetValueFont(System.Drawing.Font font, System.Drawing.Color color) {
            lblCurrentOutput.Font = font;
            lblCurrentOutput.ForeColor = color;
        }

        /// <summary>
        /// Shows the live output value in the current-output label, repainting it at once.
        /// </summary>
        public void UpdateValueText(string text) {
            lblCurrentOutput.Text = text;
            Helper.InvalidateAndRefreshControl(lblCurrentOutput);
        }

        private void FixedInputSource_Click(object sender, EventArgs e) {
            ScrollToDivAndSelect(id_inputSource);
        }

        private void InputReg_Click(object sender, EventArgs e) {
            ScrollToDivAndSelect(id_inputSourceReg);
        }

        private void OutputScaling_Click(object sender, EventArgs e) {
            ScrollToDivAndSelect(id_outputScaling);
        }
    }
}
