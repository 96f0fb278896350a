/*
 * Builds the per-channel input/output settings page and writes what the user picked back into the
 * configurator's pending ("Alt") channel data. SetupModuleUIforMode reads the newest data for the
 * selected channel, works out an input mode, fills the scaling combo through FormatScalingPanel,
 * and stacks the wanted panels top to bottom, hiding the rest. SaveUItoDataClass goes the other
 * way. It uses GetAltIndex_AddIfItDoesntExist to get or create the channel's Alt entry, and
 * GetSensorTypeAndRangeFromCurrentUI to turn combo indices into sensor type and range. It then
 * fills units, decimal places, filter, limits and current-sensor scaling. The sensitiveApplyColor
 * flag is cleared while combos are refilled in code, so key handlers such as txtChanName_KeyDown
 * stay quiet during that refill.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using WorkBench.DataClasses;
using Define.Utilities;

namespace WorkBench.UserControls.Configurator
{
    public partial class InputOutputUC : BaseChannelClass
    {
        /// <summary>
        /// Lays out the page for the selected channel. It derives a mode index, chooses the panels
        /// for that mode and meter type, places them with a running y position, hides unused panels
        /// and sizes the control to fit.
        /// </summary>
        private void SetupModuleUIforMode()
        {
            // These five local indices only choose panels in the switch below. They are not the
            // combo-box indices (tempIndex, mAindex and the others) that
            // GetSensorTypeAndRangeFromCurrentUI compares against.
            const int tempModeInd = 0;
            const int scaledModeInd = 1;
            const int countModeInd = 2;
            const int freqModeInd = 3;
            const int currentModeInd = 4;

            // The control is expected to sit two levels below a ConfiguratorNewUC; the cast throws
            // if it does not.
            ConfiguratorNewUC configurator = (ConfiguratorNewUC)Parent.Parent;

            // Takes the channel's most recent data from the initial and pending sets, so that
            // unsaved edits show when the page is rebuilt.
            IMdataClass ioData = DataClassHelper.GetMostRecentIMdata(selChNum,
                                                                    configurator.gConfigData_Init,
                                                                    configurator.gConfigData_Alt);

            SensorType sensorType = ioData.sensorType;
            SensorRange sensorRange = ioData.sensorRange;
            // Stays -1 when no branch matches, for example a PULSE channel on a meter that is
            // neither ZEN16 nor GF40. In that case the mode switch below adds no mode panels and
            // the scaling panel is not shown.
            int inputModeInd = -1;

            if (sensorType == SensorType.TC || sensorType == SensorType.RTD || sensorType == SensorType.NTC)
                inputModeInd = tempModeInd;
            else if (sensorType == SensorType.mA)
                inputModeInd = scaledModeInd;
            else if (sensorType == SensorType.V)
                inputModeInd = scaledModeInd;
            else if (sensorType == SensorType.PULSE)
            {
                // On ZEN16, pulse inputs split on range: the counting ranges (CountFast,
                // CountDebounced, FlowCount) give count mode (2), and any other pulse range gives
                // frequency mode (3).
                if (gMeterType == MeterType.ZEN16)
                {
                    if (sensorRange == SensorRange.CountFast || sensorRange == SensorRange.CountDebounced
                        || sensorRange == SensorRange.FlowCount)
                        inputModeInd = countModeInd;
                    else
                        inputModeInd = freqModeInd;
                }
                else if (configurator.gConfigData_Init.configDataGen.meterType == MeterType.GF40)
                {
                    inputModeInd = freqModeInd;
                }
            }
            else if (sensorRange == SensorRange.MAINS_FREQ_MERLIN)
            {
                inputModeInd = freqModeInd;
            }
            else if (sensorType == SensorType.POT)
                inputModeInd = scaledModeInd;
            else if (sensorType == SensorType.Current)
                inputModeInd = currentModeInd;
            else if (sensorType == SensorType.Atten)
                inputModeInd = scaledModeInd;
       
            //Control which different input panels are shown for each mode that we're currently in

            if (ioData.sensorType == SensorType.mA || ioData.sensorType == SensorType.V ||
                (configurator.gConfigData_Init.configDataGen.meterType == MeterType.GF40 && ioData.sensorRange == SensorRange.FreqGen) ||
                (configurator.gConfigData_Init.configDataGen.meterType == MeterType.GF40 && ioData.sensorType == SensorType.Atten))
            {
                FormatScalingPanel(true, true, ioData.scaleOffsetType);

            }
            else if (ioData.sensorType == SensorType.POT)
            {
                FormatScalingPanel(false, true, ioData.scaleOffsetType);

            }
            else
            {
                FormatScalingPanel(true, false, ioData.scaleOffsetType);
            }



            // This is every panel the layout can manage. Any panel here that ends up in neither
            // add list is hidden at the end, except pnlScalingOffset and pnlOutput, which are
            // handled on their own.
            List<Panel> listAllPanels = new List<Panel>(new Panel[] { 
                pnlCurrentValue, pnlInputTitle, pnlDisplayTitle, 
                pnlResetVal_IM, pnlFlowRateInput, pnlChanName_IM, pnlInputMode, pnlInputType, pnlSensorType, 
                pnlTempScale, pnlOffsetTrim_IM, pnlFilterTime_IM, pnlLin, pnlAdvanced_IM, 
                pnlScalingOffset, pnlScalingOffset_Content, pnlEngUnits_IM, pnlEngUnits_FlowRate, pnlEngUnits_Current_IM, 
                pnlMainsV_IM, pnlDP_IMs, pnlDP, pnlAutoRanging, pnlBrightness, pnlJumpRange_IM, pnlOutput});
            List<Panel> listPnlsToAdd_Input = new List<Panel>();
            List<Panel> listPnlsToAdd_Display = new List<Panel>();


            // Set by the scaled, count and frequency modes. It places pnlScalingOffset after the
            // last input panel; otherwise that panel is hidden.
            bool lastToAddIsScalingOffset = false;

            //input panels
            listPnlsToAdd_Input.Add(pnlInputTitle);
            if (gMeterType == MeterType.ZEN16)
                listPnlsToAdd_Input.Add(pnlCurrentValue);

            // Name and reset-value panels are ZEN16 only. The reset value is looked up in the
            // initial data, and its panel appears only for the counting ranges.
            if (configurator.gConfigData_Init.configDataGen.meterType == MeterType.ZEN16)
            {
                listPnlsToAdd_Input.Add(pnlChanName_IM);

                // Reset value
                int iIndex = configurator.gConfigData_Init.GetIMdataIndexUsingChanNum(selChNum);
                if (iIndex != -1)
                {
                    IMdataClass id = configurator.gConfigData_Init.listIMdata[iIndex];
                    if (id.sensorRange == SensorRange.CountDebounced || id.sensorRange == SensorRange.CountFast ||
                        id.sensorRange == SensorRange.FlowCount)
                    {
                        listPnlsToAdd_Input.Add(pnlResetVal_IM);
                        // Allows the full Int32 raw range at the channel's decimal places. For
                        // example, with 2 dp the control accepts -21474836.48 to 21474836.47 in
                        // steps of 0.01.
                        SetupNumControlForDP(numResetValIMs, id.decimalPlaces, Int32.MinValue, Int32.MaxValue);
                    }
                }
            }

            listPnlsToAdd_Input.Add(pnlInputMode);
            if (inputModeInd == tempModeInd)
                listPnlsToAdd_Input.Add(pnlInputType);


            listPnlsToAdd_Input.Add(pnlSensorType);
            // Shown on ZEN16 for any mA range, or for the V_0to10 range. It also gates the
            // flow-rate units panel in scaled mode, with the checkbox caption set to match the
            // input kind.
            bool showFlowRatePanel = false;
            if (gMeterType == MeterType.ZEN16)
            {
                if (sensorType == SensorType.mA)
                {
                    showFlowRatePanel = true;
                    chkFlowRateInput.Text = "mA Input is Representing Flow Rate";
                    listPnlsToAdd_Input.Add(pnlFlowRateInput);
                }
                else if (sensorRange == SensorRange.V_0to10)
                {
                    showFlowRatePanel = true;
                    chkFlowRateInput.Text = "V Input is Representing Flow Rate";
                    listPnlsToAdd_Input.Add(pnlFlowRateInput);
                }
            }


            switch (inputModeInd)
            { //input modes panels
                case tempModeInd:
                    listPnlsToAdd_Input.Add(pnlTempScale);
                    listPnlsToAdd_Input.Add(pnlOffsetTrim_IM);
                    listPnlsToAdd_Input.Add(pnlFilterTime_IM);
                    break;
                case scaledModeInd:

                    if (gMeterType == MeterType.ZEN16)
                    {
                        // Flow-rate units replace the plain units panel when the stored range is
                        // already a flow-rate range, or when the user has just ticked the checkbox
                        // but not yet saved.
                        if (showFlowRatePanel && (ioData.sensorRange == SensorRange.mA_0to20_flowRate ||
                            ioData.sensorRange == SensorRange.mA_4to20_flowRate || ioData.sensorRange == SensorRange.V_0to10_flowRate
                            || chkFlowRateInput.Checked))
                            listPnlsToAdd_Input.Add(pnlEngUnits_FlowRate);
                        else
                            listPnlsToAdd_Input.Add(pnlEngUnits_IM);

                        listPnlsToAdd_Input.Add(pnlDP_IMs);

                    }

                    listPnlsToAdd_Input.Add(pnlOffsetTrim_IM);
                    listPnlsToAdd_Input.Add(pnlFilterTime_IM);
                    // The linearisation panel is left out for POT and mV_0to200. This matches
                    // SaveUItoDataClass, which forces linTableActive off for those inputs.
                    if (sensorType != SensorType.POT && sensorRange != SensorRange.mV_0to200)
                    {
                        listPnlsToAdd_Input.Add(pnlLin);
                    }
                    lastToAddIsScalingOffset = true;
                    break;
                case countModeInd:
                    if (gMeterType == MeterType.ZEN16)
                    {
                        listPnlsToAdd_Input.Add(pnlEngUnits_IM);
                        listPnlsToAdd_Input.Add(pnlDP_IMs);
                    }
                    listPnlsToAdd_Input.Add(pnlLin);
                    lastToAddIsScalingOffset = true;
                    break;
                case freqModeInd:
                    if (gMeterType == MeterType.ZEN16)
                    {
                        if (sensorRange == SensorRange.FlowRate)
                            listPnlsToAdd_Input.Add(pnlEngUnits_FlowRate);
                        else
                            listPnlsToAdd_Input.Add(pnlEngUnits_IM);
                        listPnlsToAdd_Input.Add(pnlDP_IMs);
                    }
                    listPnlsToAdd_Input.Add(pnlFilterTime_IM);
                    if (gMeterType == MeterType.ZEN16)
                        listPnlsToAdd_Input.Add(pnlLin);

                    lastToAddIsScalingOffset = true;
                    break;
                case currentModeInd:
                    if (gMeterType == MeterType.ZEN16)
                    {
                        listPnlsToAdd_Input.Add(pnlEngUnits_Current_IM);
                    }
                    // Index 0 of the current units combo needs no mains voltage. Any other index
                    // shows the mains-voltage panel, matching the save code, which scales by mains
                    // voltage only when the index is above 0.
                    if (cmbEngUnits_Current_IM.SelectedIndex != 0)
                        listPnlsToAdd_Input.Add(pnlMainsV_IM);
                    listPnlsToAdd_Input.Add(pnlJumpRange_IM);

                    break;
            }

            // Display settings exist only on GF40. Decimal places and auto-ranging are offered for
            // non-temperature modes, since temperature decimal places are fixed on save.
            if (gMeterType == MeterType.GF40)
            {
                listPnlsToAdd_Display.Add(pnlDisplayTitle);
                listPnlsToAdd_Display.Add(pnlBrightness);
                if (inputModeInd != tempModeInd)
                {
                    listPnlsToAdd_Display.Add(pnlDP);
                    listPnlsToAdd_Display.Add(pnlAutoRanging);
                }
            }



            // Debug-only dump of the chosen panel names, in layout order.
            for (int i = 0; i < listPnlsToAdd_Input.Count; i++)
                Debug.WriteLine ("listPnlsToAdd_Input[" + i + "]: " + listPnlsToAdd_Input[i].Name);

            for (int i = 0; i < listPnlsToAdd_Display.Count; i++)
                Debug.WriteLine ("listPnlsToAdd_Display[" + i + "]: " + listPnlsToAdd_Display[i].Name);



            // Add all the necessary panels
            int paddingY = 0;
            int columnOffset = 0;
            // Panels start further left on GF40 (x = 9) than on other meters (x = 65).
            int xToAddAt = gMeterType == MeterType.GF40 ? 9 : 65;
            int yToAddAt = 15;


            for (int i = 0; i < listPnlsToAdd_Input.Count; i++)
            { //always add the title of the current panel
                // The title gets 5 px of extra space above and 8 px below. yToAddAt is passed by
                // ref on every call, and its final value sets the control's height.
                if (listPnlsToAdd_Input[i] == pnlInputTitle)
                {
                    yToAddAt += 5;
                    UIHelper.AddPanelToUI_Vertical(pnlInputTitle, xToAddAt, columnOffset, ref yToAddAt);
                    yToAddAt += 8;
                }
                else
                {
                    // Use this to determine the last Input panel
                    int finalInputPanel = (int)Math.Ceiling ((Decimal)listPnlsToAdd_Input.Count - (new Decimal (5,0,0,false,1)));
                    if (i > finalInputPanel)
                        UIHelper.AddPanelToUI_Vertical(listPnlsToAdd_Input[i], xToAddAt, columnOffset, ref yToAddAt);
                    else
                        UIHelper.AddPanelToUI_Vertical(listPnlsToAdd_Input[i], xToAddAt, columnOffset, ref yToAddAt);

                }
            }


            // pnlScalingOffset always sits after all input panels, whatever position the mode
            // would otherwise give it.
            if (lastToAddIsScalingOffset)
                UIHelper.AddPanelToUI_Vertical(pnlScalingOffset, xToAddAt, columnOffset, ref yToAddAt);
            else
                pnlScalingOffset.Visible = false;

            for (int i = 0; i < listPnlsToAdd_Display.Count; i++)
            {
                UIHelper.AddPanelToUI_Vertical(listPnlsToAdd_Display[i], xToAddAt, columnOffset, ref yToAddAt);
                
            }

            // The output panel is placed last, below the display panels, and only on GF40.
            if (gMeterType == MeterType.GF40)
                UIHelper.AddPanelToUI_Vertical(pnlOutput, xToAddAt, columnOffset, ref yToAddAt);


            //iterate panels and make sure that any panels which are not meant to be shown are hidden.
            for (int i = 0; i < listAllPanels.Count; i++)
            {
                bool foundIt = false;
                for (int j = 0; j < listPnlsToAdd_Input.Count; j++)
                {
                    if (listAllPanels[i] == listPnlsToAdd_Input[j])
                    {
                        foundIt = true;
                        break;
                    }
                }
                if (!foundIt)
                {
                    for (int j = 0; j < listPnlsToAdd_Display.Count; j++)
                    {
                        if (listAllPanels[i] == listPnlsToAdd_Display[j])
                        {
                            foundIt = true;
                            break;
                        }
                    }
                }
                if (listAllPanels[i] != pnlScalingOffset && listAllPanels[i] != pnlOutput && !foundIt)
                    listAllPanels[i].Visible = false;
            }

            // This runs for every meter type, after the hiding loop, which skips pnlOutput.
            pnlOutput.Visible = true;

            // Full-width panels are stretched from their x position to the control's right edge.
            pnlInputTitle.Size = new Size(Width - xToAddAt, pnlInputTitle.Height);
            pnlScalingOffset.Size = new Size(Width - xToAddAt, pnlScalingOffset.Height);
            pnlDisplayTitle.Size = new Size(Width - xToAddAt, pnlDisplayTitle.Height);
            pnlOutput.Size = new Size(Width - xToAddAt, pnlOutput.Height);
            int totalHeightNeeded = yToAddAt + paddingY;
            // The height is floored at 500. For example, a short layout ending at y = 320 still
            // gets a 500 px tall control.
            totalHeightNeeded = totalHeightNeeded < 500 ? 500 : totalHeightNeeded;

            this.Size = new Size(thisWidth, totalHeightNeeded);
        }
        /// <summary>
        /// Shows the help panel only when its title panel is visible. It is aligned to the
        /// control's right edge, 1 px in, and overlaps the title's bottom by 1 px.
        /// </summary>
        public void AddHelpPanel(Panel pnlTitle, Panel pnlHelp)
        {
            if (pnlTitle.Visible)
            {
                pnlHelp.Visible = true;
                pnlHelp.Location = new Point(Width - pnlHelp.Width - 1, pnlTitle.Location.Y + pnlTitle.Height - 1);
            }
            else
                pnlHelp.Visible = false;
        }


        /// <summary>
        /// Formats the custom scale panel
        /// </summary>
        /// <param name="showCustom">If set to <c>true</c> show custom.</param>
        /// <param name="show2pt">If set to <c>true</c> show2pt.</param>
        public void FormatScalingPanel(bool showCustom, bool show2pt, ScaleOffsetType scaleOffsetType)
        {

            // Cleared while the combo is rebuilt, so the Clear, AddRange and SelectedIndex changes
            // below are not treated as user edits. It is set again at the end.
            sensitiveApplyColor = false;


            cmbScalingOffsetMode.Items.Clear();

            // Default is always item 0. The other indices stay -1 unless their item is added, and
            // -1 as SelectedIndex leaves the combo with no selection. For example, TWOPOINT_INIT
            // with show2pt false ends up unselected.
            factoryScaleInd = 0;
            customScaleInd = -1;
            twoPointInd = -1;

            object[] items = null;

            // The calls in SetupModuleUIforMode always pass at least one true flag, so items is
            // set before AddRange. When 2-point is offered without custom, it moves to index 1.
            if (showCustom && show2pt)
            {
                items = new object[] { "Default (1:1)", "Custom Scaling/Offset", "Live 2-Point Calibration" };
                customScaleInd = 1;
                twoPointInd = 2;
            }
            else if (showCustom)
            {
                items = new object[] { "Default (1:1)", "Custom Scaling/Offset" };
                customScaleInd = 1;
            }
            else if (show2pt)
            {
                items = new object[] { "Default (1:1)", "Live 2-Point Calibration" };
                twoPointInd = 1;
            }

            cmbScalingOffsetMode.Items.AddRange(items);

            // Note: Need to make sure the appropriate apply colour stuff is off
            if (scaleOffsetType == ScaleOffsetType.FACTORY)
                cmbScalingOffsetMode.SelectedIndex = factoryScaleInd;
            else if (scaleOffsetType == ScaleOffsetType.TWOPOINT_INIT)
                cmbScalingOffsetMode.SelectedIndex = twoPointInd;
            else
                cmbScalingOffsetMode.SelectedIndex = customScaleInd;

            sensitiveApplyColor = true;
        }

        
        /// <summary>
        /// Copies the page's controls into the selected channel's pending Alt entry, plus some
        /// general GF40 settings. If anything throws, the channel entry is rolled back and the
        /// change flag is cleared.
        /// </summary>
        public void SaveUItoDataClass()
        {
            ConfiguratorNewUC savedConfigurator = null;
            int savedAltIndex = -1;
            IMdataClass savedAltChanData = null;
            try
            {
                ConfiguratorNewUC configurator = (ConfiguratorNewUC)Parent.Parent;
                int altChanNumIndex = GetAltIndex_AddIfItDoesntExist(selChNum);
                IMdataClass altChanData = configurator.gConfigData_Alt.listIMdata[altChanNumIndex];
                savedConfigurator = configurator;
                savedAltIndex = altChanNumIndex;
                // The snapshot covers only this channel's entry. General settings written later,
                // such as brightness and the analog-output fields, are not rolled back by the
                // catch.
                savedAltChanData = new IMdataClass(altChanData);

                MeterType meterType = configurator.gConfigData_Init.configDataGen.meterType;

                if (meterType == MeterType.ZEN16)
                    altChanData.name = txtChanName.Text;

                // The type and range are written straight into the Alt entry through ref. If the
                // UI selection matches no mapping, the previous values are kept.
                GetSensorTypeAndRangeFromCurrentUI(configurator.gConfigData_Init, ref altChanData.sensorType, ref altChanData.sensorRange);


                if (altChanData.sensorType == SensorType.TC || altChanData.sensorType == SensorType.RTD || altChanData.sensorType == SensorType.NTC)
                {
                    // Temperature combo index 0 means Fahrenheit ("degF", Celsius flag false); any
                    // other index means Celsius.
                    altChanData.tempScaleIsCelcius = cmbTemp.SelectedIndex == 0 ? false : true;
                    altChanData.engUnits = cmbTemp.SelectedIndex == 0 ? "degF" : "degC";
                }
                else if (altChanData.sensorRange == SensorRange.FlowRate || altChanData.sensorRange == SensorRange.mA_0to20_flowRate ||
                         altChanData.sensorRange == SensorRange.mA_4to20_flowRate || altChanData.sensorRange == SensorRange.V_0to10_flowRate)
                {
                    // Flow-rate units become unit + "/" + rate, with unit index 2 written as
                    // "cubics". If either combo has no selection, engUnits is left unchanged.
                    if (cmbEngUnits_Rate.SelectedIndex > -1 && cmbEngUnits_Unit.SelectedIndex > -1)
                    {
                        String units = cmbEngUnits_Unit.SelectedIndex == 2 ? "cubics" : cmbEngUnits_Unit.SelectedItem.ToString();
                        altChanData.engUnits = units + "/" + cmbEngUnits_Rate.SelectedItem.ToString();
                    }
                    else
                        Debug.WriteLine("cmbEngUnits_Rate || cmbEngUnits_Unit selectedIndex < 0");
                }
                else if (altChanData.sensorType == SensorType.Current)
                {
                    altChanData.engUnits = cmbEngUnits_Current_IM.SelectedItem == null ? "" : cmbEngUnits_Current_IM.SelectedItem.ToString();
                }
                else
                    altChanData.engUnits = txtEngUnits_IM.Text;


                if (altChanData.sensorType == SensorType.Current)
                    altChanData.offsetTrim = 0;
                else
                    altChanData.offsetTrim = (Int16)(numOffsetTrim.Value * (Decimal)Math.Pow(10.0, numOffsetTrim.DecimalPlaces));


                // Brightness goes into the pending general config, not the channel entry.
                configurator.gConfigData_Alt.configDataGen.brightness = (Byte)tbarBrightness.Value;

                //Set decPlaces

                if (altChanData.sensorType == SensorType.TC || altChanData.sensorType == SensorType.NTC)
                {
                    altChanData.decimalPlaces = 1;
                }
                else if (altChanData.sensorType == SensorType.RTD)
                {
                    if (altChanData.sensorRange == SensorRange.PT100_1dp || altChanData.sensorRange == SensorRange.PT1000_1dp)
                    {
                        altChanData.decimalPlaces = 1;
                    }
                    else if (altChanData.sensorRange == SensorRange.PT100_2dp || altChanData.sensorRange == SensorRange.PT1000_2dp)
                    {
                        altChanData.decimalPlaces = 2;
                    }
                }
                else if (altChanData.sensorType == SensorType.Current)
                    altChanData.decimalPlaces = 2;
                else
                {
                    if (meterType == MeterType.GF40)
                        altChanData.decimalPlaces = Convert.ToInt32(pbDP.Tag);
                    else
                        altChanData.decimalPlaces = cmbDP_IM.SelectedIndex;
                }

                //GF40 Specials.
                if (meterType == MeterType.GF40)
                {
                    // On GF40, TC inputs always round. Other inputs round only when the
                    // auto-ranging panel's tag is "1".
                    if (altChanData.sensorType == SensorType.TC)
                        altChanData.enableRounding_GF40 = true;
                    else if (pnlAutoRangingEnabled.Tag.ToString() == "1")
                        altChanData.enableRounding_GF40 = true;
                    else
                        altChanData.enableRounding_GF40 = false;
                }


                //filter (this is for the model inputs only).
                if (altChanData.sensorType == SensorType.Current ||
                    (altChanData.sensorType == SensorType.PULSE &&
                    (altChanData.sensorRange == SensorRange.CountDebounced || altChanData.sensorRange == SensorRange.CountFast ||
                    altChanData.sensorRange == SensorRange.FlowCount)))
                {
                    altChanData.filterTime = 0;
                }
                else
                    altChanData.filterTime = (Byte)numFilterTime.Value;

                altChanData.sensorError = (Int16)numSensorError.Value;

                // The linearisation table is forced off for inputs whose layout omits the
                // linearisation panel: temperature, GF40 pulse, POT, mV_0to200 and current. Other
                // inputs read the enable state from the tag "1".
                if (altChanData.sensorType == SensorType.TC || altChanData.sensorType == SensorType.RTD ||
                    (meterType == MeterType.GF40 && altChanData.sensorType == SensorType.PULSE) ||
                    (altChanData.sensorType == SensorType.POT || altChanData.sensorRange == SensorRange.mV_0to200)
                    || altChanData.sensorType == SensorType.Current)
                {
                    altChanData.linTableActive = false;
                }
                else
                    altChanData.linTableActive = pnlLinEnabled.Tag.ToString() == "1" ? true : false;

                if (altChanData.sensorType == SensorType.Current)
                {
                    //mains voltage

                    altChanData.mainsV = (UInt16)numMainsV_IM.Value;

                    // Each current range gives a scalar and an offset. For example,
                    // Current_420_100 gives scalar 0.625 and offset -2500.
                    decimal scaleFactor = -1.0M;
                    int offsetAtten = -1;
                    switch (altChanData.sensorRange)
                    {
                        case SensorRange.Current_010_100:
                            scaleFactor = 1.0M;
                            offsetAtten = 0;
                            break;
                        case SensorRange.Current_010_150:
                            scaleFactor = 1.5M;
                            offsetAtten = 0;
                            break;
                        case SensorRange.Current_010_200:
                            scaleFactor = 2.0M;
                            offsetAtten = 0;
                            break;
                        case SensorRange.Current_420_100:
                            scaleFactor = 0.625M;
                            offsetAtten = -2500;
                            break;
                        case SensorRange.Current_420_150:
                            scaleFactor = 0.9375M;
                            offsetAtten = -3750;
                            break;
                        case SensorRange.Current_420_200:
                            scaleFactor = 1.25M;
                            offsetAtten = -5000;
                            break;
                    }

                    //calc final scale factor from current meas and mainsV.
                    if (cmbEngUnits_Current_IM.SelectedIndex > 0)
                    {
                        Debug.WriteLine("before mainCalc, scalar: " + scaleFactor);
                        scaleFactor *= numMainsV_IM.Value / new Decimal(1000);
                        offsetAtten = (int)(offsetAtten * (numMainsV_IM.Value / new Decimal(1000)));
                        Debug.WriteLine("after mainCalc, scalar: " + scaleFactor);
                    }

                    // Marks the channel as current-sensor scaled, so the scalar and offset written
                    // here are kept with the channel.
                    altChanData.scaleOffsetType = ScaleOffsetType.CURRENT_SENSOR;
                    altChanData.scaleOffsetConfigAltered = true;
                    altChanData.scalar = (float)scaleFactor;
                    altChanData.offset = offsetAtten;

                }


                // limit I/o info
                altChanData.limitOutChecked = chkLimitOut.Checked;

                if (chkLimitOut.Checked)
                {
                    // The Int32 cast throws OverflowException if the scaled value is outside Int32
                    // range, and the catch at the end logs it and restores the channel's pending
                    // data.
                    Int32 minVal = (Int32)(numLimitOut_Min.Value * (decimal) Math.Pow (10, numLimitOut_Min.DecimalPlaces));
                    minVal -= altChanData.offset;
                    minVal = (Int32)((decimal)minVal / (decimal)altChanData.scalar);

                    // Clamped to Int16 so the cast below cannot overflow.
                    if (minVal > 32767)
                        minVal = 32767;
                    if (minVal < -32768)
                        minVal = -32768;						

                    altChanData.limitOutMin = (Int16)minVal;
                    Debug.WriteLine ("Saving minVal: " + minVal);

                    Int32 maxVal = (Int32)(numLimitOut_Max.Value * (decimal)Math.Pow (10, numLimitOut_Max.DecimalPlaces));
                    maxVal -= altChanData.offset;
                    maxVal = (Int32)((decimal)maxVal / (decimal)altChanData.scalar);

                    if (maxVal > 32767)
                        maxVal = 32767;
                    if (maxVal < -32768)
                        maxVal = -32768;

                    altChanData.limitOutMax = (Int16)maxVal;
                    Debug.WriteLine ("Saving maxVal: " + maxVal);
                }
                else
                {
                    // When limiting is off, the full Int16 range is stored.
                    altChanData.limitOutMin = -32768;
                    altChanData.limitOutMax = 32767;
                }


                //scale output module calibrations scaleZero_AO Scale_AO
                if (meterType == MeterType.GF40)
                {
                    // Each analog-output value is stored as value × 10^dp. Casts outside Int16 or
                    // UInt16 throw, and the catch handles them.
                    Int16 inZero_AO = (Int16)(numInZero_AO.Value * (decimal)Math.Pow(10.0, numInZero_AO.DecimalPlaces));
                    Int16 inFull16_AO = (Int16)(numInFull_AO.Value * (decimal)Math.Pow(10.0, numInFull_AO.DecimalPlaces));
                    UInt16 outZero_AO = (UInt16)(numOutZero_AO.Value * (decimal)Math.Pow(10.0, numOutZero_AO.DecimalPlaces));
                    UInt16 outFull_AO = (UInt16)(numOutFull_AO.Value * (decimal)Math.Pow(10.0, numOutFull_AO.DecimalPlaces));

                    // Ordering rule: the stored output zero is never above the output full. If the
                    // user gives output zero 2000 and output full 400, the input and output pairs
                    // are both swapped, so the zero end stores output 400 with the user's input
                    // full value.
                    if (outFull_AO >= outZero_AO)
                    {
                        configurator.gConfigData_Alt.configDataGen.inputZeroAO = inZero_AO;
                        configurator.gConfigData_Alt.configDataGen.inputFullAO = inFull16_AO;
                        configurator.gConfigData_Alt.configDataGen.outputZeroAO = outZero_AO;
                        configurator.gConfigData_Alt.configDataGen.outputFullAO = outFull_AO;
                    }
                    else
                    {
                        configurator.gConfigData_Alt.configDataGen.inputZeroAO = inFull16_AO;
                        configurator.gConfigData_Alt.configDataGen.inputFullAO = inZero_AO;
                        configurator.gConfigData_Alt.configDataGen.outputZeroAO = outFull_AO;
                        configurator.gConfigData_Alt.configDataGen.outputFullAO = outZero_AO;
                    }
                }
                // Cleared once the save finishes; the catch clears it as well.
                currentUIaltered = false;
            }
            catch (Exception e)
            {
                // Any failure is logged, and the channel's Alt data is put back to its state before
                // this save. The edits are dropped, so a later save does not stage them into
                // whichever channel is shown by then.
                Debug.WriteLine("Error in " + GetType().ToString() + ".SaveUItoDataClass: " + e.ToString());
                // Rollback happens only if the Alt entry was located and copied before the
                // failure. An exception earlier than that leaves Alt untouched.
                if (savedConfigurator != null && savedAltChanData != null)
                    savedConfigurator.gConfigData_Alt.listIMdata[savedAltIndex] = savedAltChanData;
                currentUIaltered = false;
            }
        }

        /// <summary>
        /// Maps the mode, type, range and jump-range combo selections to a sensor type and range. A
        /// selection that matches no branch or case leaves both ref arguments unchanged. The index
        /// fields are compared in order, and the first match wins.
        /// </summary>
        private void GetSensorTypeAndRangeFromCurrentUI(ConfigDataContainer configData, ref SensorType sensorType, ref SensorRange sensorRange)
        {
            int inputModeInd = cmbInputMode.SelectedIndex;
            int rangeInd = cmbInputRange.SelectedIndex;

            if (inputModeInd == tempIndex)
            {
                // Thermocouple range indices 0–7 map in combo order to J, K, R, S, T, B, N and E.
                if (cmbInputType.SelectedIndex == _tcIndex)
                {
                    sensorType = SensorType.TC;
                    switch (rangeInd)
                    {
                        case 0:
                            sensorRange = SensorRange.J;
                            break;
                        case 1:
                            sensorRange = SensorRange.K;
                            break;
                        case 2:
                            sensorRange = SensorRange.R;
                            break;
                        case 3:
                            sensorRange = SensorRange.S;
                            break;
                        case 4:
                            sensorRange = SensorRange.T;
                            break;
                        case 5:
                            sensorRange = SensorRange.B;
                            break;
                        case 6:
                            sensorRange = SensorRange.N;
                            break;
                        case 7:
                            sensorRange = SensorRange.E;
                            break;
                    }
                }
                else if (cmbInputType.SelectedIndex == _rtdIndex)
                {
                    sensorType = SensorType.RTD;
                    switch (rangeInd)
                    {
                        // RTD indices 0–1 are the 1 dp ranges and 2–3 the 2 dp ranges, which
                        // SaveUItoDataClass later uses to set decimal places.
                        case 0:
                            sensorRange = SensorRange.PT100_1dp;
                            break;
                        case 1:
                            sensorRange = SensorRange.PT1000_1dp;
                            break;
                        case 2:
                            sensorRange = SensorRange.PT100_2dp;
                            break;
                        case 3:
                            sensorRange = SensorRange.PT1000_2dp;
                            break;
                    }
                }
                else if (configData.configDataGen.meterType == MeterType.GF40
                    && cmbInputType.SelectedIndex == _ntcIndex)
                {
                    sensorType = SensorType.NTC;
                    sensorRange = (rangeInd == 0 ? SensorRange.NTC_1 : SensorRange.NTC_2);
                }

            }
            else if (inputModeInd == mAindex)
            {
                sensorType = SensorType.mA;

                switch (cmbInputRange.SelectedIndex)
                {
                    case 0:
                        // GF40 never uses the flow-rate mA ranges. On other meters, the flow-rate
                        // checkbox selects them.
                        if (configData.configDataGen.meterType == MeterType.GF40)
                            sensorRange = SensorRange.mA_0to20;
                        else
                            sensorRange = (chkFlowRateInput.Checked ? SensorRange.mA_0to20_flowRate : SensorRange.mA_0to20);
                        break;
                    case 1:
                        if (configData.configDataGen.meterType == MeterType.GF40)
                            sensorRange = SensorRange.mA_4to20;
                        else
                            sensorRange = (chkFlowRateInput.Checked ? SensorRange.mA_4to20_flowRate : SensorRange.mA_4to20);
                        break;
                }
            }
            else if (inputModeInd == VDCindex)
            { 
                sensorType = SensorType.V;

                // GF40 and ZEN16 use different voltage lists. They share indices 0–2, but 3–5
                // differ. Only the non-GF40 index 2 honours the flow-rate checkbox.
                if (configData.configDataGen.meterType == MeterType.GF40)
                {
                    switch (rangeInd)
                    {
                        case 0:
                            sensorRange = SensorRange.mV_0to200;
                            break;
                        case 1:
                            sensorRange = SensorRange.V_0to1;
                            break;
                        case 2:
                            sensorRange = SensorRange.V_0to10;
                            break;
                        case 3:
                            sensorRange = SensorRange.V_neg10to10_DC;
                            break;
                        case 4:
                            sensorRange = SensorRange.V_neg10to30_DC;
                            break;
                        case 5:
                            sensorRange = SensorRange.V_300_DC;
                            break;
                    }
                }
                else
                {
                    switch (rangeInd)
                    {
                        case 0:
                            sensorRange = SensorRange.mV_0to200;
                            break;
                        case 1:
                            sensorRange = SensorRange.V_0to1;
                            break;
                        case 2:
                            sensorRange = (chkFlowRateInput.Checked ? SensorRange.V_0to10_flowRate : SensorRange.V_0to10);
                            break;
                        case 3:
                            sensorRange = SensorRange.V_0to18;
                            break;
                    }
                }

            }
            else if (inputModeInd == pulseIndex)
            {
                sensorType = SensorType.PULSE;


                // Pulse range lists differ by meter. For example, index 2 is RPM on GF40 but
                // FreqGen on ZEN16.
                if (configData.configDataGen.meterType == MeterType.GF40)
                {
                    switch (rangeInd)
                    {
                        case 0:
                            sensorRange = SensorRange.FreqGen;
                            break;
                        case 1:
                            sensorRange = SensorRange.FlowRate;
                            break;
                        case 2:
                            sensorRange = SensorRange.RPM;
                            break;
                    }
                }
                else if (configData.configDataGen.meterType == MeterType.ZEN16)
                {
                    switch (rangeInd)
                    {
                        case 0:
                            sensorRange = SensorRange.CountFast;
                            break;
                        case 1:
                            sensorRange = SensorRange.CountDebounced;
                            break;
                        case 2:
                            sensorRange = SensorRange.FreqGen;
                            break;
                        case 3:
                            sensorRange = SensorRange.FlowCount;
                            break;
                        case 4:
                            sensorRange = SensorRange.FlowRate;
                            break;
                        case 5:
                            sensorRange = SensorRange.RPM;
                            break;
                    }
                }
            }
            else if (configData.configDataGen.meterType == MeterType.GF40 && inputModeInd == mainsGF40Index)
            {
                sensorType = SensorType.PULSE;
                sensorRange = SensorRange.MAINS_FREQ_MERLIN;
            }
            else if (inputModeInd == potIndex)
            {
                sensorType = SensorType.POT;
                if (configData.configDataGen.meterType == MeterType.GF40)
                {
                    if (rangeInd == 0)
                        sensorRange = SensorRange.POT_MODE_1;
                    else if (rangeInd == 1)
                        sensorRange = SensorRange.POT_MODE_2;
                    else if (rangeInd == 2)
                        sensorRange = SensorRange.POT_MODE_3;
                }
                else if (configData.configDataGen.meterType == MeterType.ZEN16)
                    sensorRange = (rangeInd == 0 ? SensorRange.POT_0to1 : SensorRange.POT_0to18);
            }
            else if (inputModeInd == currIndex)
            {
                sensorType = SensorType.Current;
                // Range index 0 selects the Current_010_* family and any other index the
                // Current_420_*. The jump-range combo then picks the 100, 150 or 200 member.
                if (rangeInd == 0)
                {
                    switch (cmbJumpRange_IM.SelectedIndex)
                    {
                        case 0:
                            sensorRange = SensorRange.Current_010_100;
                            break;
                        case 1:
                            sensorRange = SensorRange.Current_010_150;
                            break;
                        case 2:
                            sensorRange = SensorRange.Current_010_200;
                            break;
                    }
                }
                else
                {
                    switch (cmbJumpRange_IM.SelectedIndex)
                    {
                        case 0:
                            sensorRange = SensorRange.Current_420_100;
                            break;
                        case 1:
                            sensorRange = SensorRange.Current_420_150;
                            break;
                        case 2:
                            sensorRange = SensorRange.Current_420_200;
                            break;
                    }
                }
            }
            else if (configData.configDataGen.meterType == MeterType.GF40 && inputModeInd == attenIndex)
            {
                sensorType = SensorType.Atten;
                // Atten index 0 gives Atten_2dp and any other index gives Atten_1dp.
                sensorRange = (cmbInputRange.SelectedIndex == 0 ? SensorRange.Atten_2dp : SensorRange.Atten_1dp);
            }

        }

        /// <summary>
        /// Setups the num control for DP.
        /// </summary>
        /// <param name="numUpDown">Numeric up down.</param>
        /// <param name="dp">Decimal Place</param>
        /// <param name="minRaw">Minimum Raw Value.</param>
        /// <param name="maxRaw">Max Raw Value.</param>
        private void SetupNumControlForDP(NumericUpDown numUpDown, int dp, Int64 minRaw, Int64 maxRaw)
        {
            // The raw bounds are divided by 10^dp to give display bounds and a one-count step. For
            // example, with dp 3, a raw range of 0 to 5000 shows as 0.000 to 5.000 in steps of
            // 0.001.
            numUpDown.DecimalPlaces = dp;
            Decimal divideFactor = (Decimal)Math.Pow(10.0, (Double)dp);
            Decimal decMin = (Decimal)minRaw / divideFactor;
            Decimal decMax = (Decimal)maxRaw / divideFactor;
            Debug.WriteLine ("decMin: " + decMin + "\ndecMax: " + decMax);
            numUpDown.Minimum = decMin;
            numUpDown.Maximum = decMax;
            Decimal incr = new Decimal(1) / divideFactor;
            Debug.WriteLine ("incr: " + incr);
            numUpDown.Increment = incr;
        }

        /// <summary>
        /// Returns the channel's index in the pending Alt list. If the channel is not there yet, a
        /// new IMdataClass built from the initial entry is appended first, so the Alt list gains
        /// entries only for channels that are saved.
        /// </summary>
        private int GetAltIndex_AddIfItDoesntExist(int chanNum)
        {
            ConfiguratorNewUC configurator = (ConfiguratorNewUC)Parent.Parent;
            int altIndex = configurator.gConfigData_Alt.GetIMdataIndexUsingChanNum(chanNum);
            if (altIndex == -1)
            {
                IMdataClass oldData = configurator.gConfigData_Init.listIMdata[configurator.gConfigData_Init.GetIMdataIndexUsingChanNum(chanNum)];
                configurator.gConfigData_Alt.listIMdata.Add(new IMdataClass(oldData));
                altIndex = configurator.gConfigData_Alt.listIMdata.Count - 1;
            }
            return altIndex;
        }
        /// <summary>
        /// Raises ValueChanged only when something has subscribed to it.
        /// </summary>
        private void EnableApply()
        {
            if (ValueChanged != null)
                ValueChanged(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Every key press in the name box counts as a change, except while sensitiveApplyColor is
        /// cleared during a combo rebuild.
        /// </summary>
        private void txtChanName_KeyDown(object sender, KeyEventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }
    }
}
