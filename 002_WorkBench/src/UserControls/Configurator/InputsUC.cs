/*
 * Loads one input channel's model data and some shared device state from Statix.device and
 * Statix.deviceAlt into the Input tab controls. It branches on sensor range, sensor type and
 * device kind to choose which combos, switches and numeric boxes get filled and which limits they
 * get. Stored whole numbers such as offset trim and output limits are divided by 10 to the power
 * of decimalPlaces before display. An outer try/catch swallows any exception, so a failure
 * part-way leaves the controls after that point holding their earlier values, while inner try
 * blocks keep some lookups from stopping the whole load. For transmitters the method can also
 * write default output mapping values back into imData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Define.Utilities;
using WorkBench.DataClasses;
using WorkBench.DataClasses_Non_Static;
using WorkBench.Devices;
using WorkBench.UI.Configurator;
using WorkBench.UI.Error;
using Define.ProductInfo;

namespace WorkBench.UserControls.Configurator
{
    public partial class InputsUC : BaseChannelClassUC
    {
        #region Methods : Data Parsing and Controls Logic

        /// <summary>
        /// Updates the UI Controls for the Input Tab
        /// from the Model data.
        /// </summary>
        void LoadControlsfromDataClass_Input(IMDataClass imData)
        {
            // Every step sits in this try, so an unmatched index, a missing image file or a
            // numeric value outside a control's Minimum or Maximum ends the whole load silently at
            // that step.
            try
            {
                // The purchase reference comes from the shared device object, not from imData, and
                // is shown only for the IXTAVIA OEM value.
                if (Statix.oemComp == OEM_Comp.IXTAVIA)
                    this.txtPurchaseRef_Ixtavia.Text = Statix.device.purchaseRef;


                // All four flow-rate ranges, including the plain FlowRate one, fill the unit and
                // rate combos from a "unit/rate" string instead of the generic units text box.
                if (imData.sensorRange == SensorRange.FlowRate
                    || imData.sensorRange == SensorRange.mA_0to20_flowRate
                    || imData.sensorRange == SensorRange.mA_4to20_flowRate
                    || imData.sensorRange == SensorRange.V_0to10_flowRate)
                {
                    // Flow Rate Input
                    try
                    {
                        // For example "L/min" splits into ["L", "min"], which selects unit index 1
                        // and rate index 1.
                        string[] split = imData.engUnits.value.Split('/');

                        // A unit string outside the four cases leaves the unit combo's current
                        // selection in place.
                        switch (split[0])
                        {
                            case "mL":
                                cmbEngUnits_Unit.SelectedIndex = 0;
                                break;
                            case "L":
                                cmbEngUnits_Unit.SelectedIndex = 1;
                                break;
                            case "cubics":
                                cmbEngUnits_Unit.SelectedIndex = 2;
                                break;
                            case "gal":
                                cmbEngUnits_Unit.SelectedIndex = 3;
                                break;
                        }

                        // If the string has no '/', split[1] throws, the empty catch below takes
                        // it, and the rate combo keeps its previous selection while the unit combo
                        // may already have been set.
                        switch (split[1])
                        {
                            case "sec":
                                cmbEngUnits_Rate.SelectedIndex = 0;
                                break;
                            case "min":
                                cmbEngUnits_Rate.SelectedIndex = 1;
                                break;
                            case "hour":
                                cmbEngUnits_Rate.SelectedIndex = 2;
                                break;
                        }

                    }
                    catch (Exception)
                    {

                    }

                }
                else if (imData.sensorType == SensorType.Current)
                {
                    // Current Input
                    switch (imData.engUnits.value)
                    {
                        // Only "A", "kW" and "kVA" are matched; any other current unit leaves the
                        // combo unchanged.
                        case "A":
                            cmbEngUnits_Current_IM.SelectedIndex = 0;
                            break;
                        case "kW":
                            cmbEngUnits_Current_IM.SelectedIndex = 1;
                            break;
                        case "kVA":
                            cmbEngUnits_Current_IM.SelectedIndex = 2;
                            break;
                    }
                }
                else
                {
                    // Generic Input
                    imData.engUnits.SetupTextBoxValueAndMaxLength(txtEngUnits_IM);
                }

                // chkFlowRateInput
                if (imData.sensorRange == SensorRange.mA_0to20_flowRate
                    || imData.sensorRange == SensorRange.mA_4to20_flowRate
                    || imData.sensorRange == SensorRange.V_0to10_flowRate)
                    chkFlowRateInput.Checked = true;
                else
                    chkFlowRateInput.Checked = false;

                //cmbInputRange, cmbInputMode, cmbInputType, cmbJumpRange_IM, numMainsV_IM 
                if (Statix.device.isNimbusIoTBridge)
                    this.lblInputMode_ReadOnly.Text = imData.GetNimbusInputFormattedString();
                else
                {
                    // A failed map lookup here only skips the mode and type selection; the range
                    // setup below still runs.
                    try
                    {
                        // The three temperature sensor types share one mode entry, and the
                        // specific type goes in the second combo; every other sensor type is
                        // selected directly in the mode combo.
                        if (imData.sensorType == SensorType.TC
                        || imData.sensorType == SensorType.RTD
                        || imData.sensorType == SensorType.NTC)
                        {
                            cmbInputMode.SelectedIndex = mapInputMode1.GetItemIndexOf(SensorType.TEMP_CATEGORY);

                            cmbInputType.SelectedIndex = mapInputMode2.GetItemIndexOf(imData.sensorType);
                        }
                        else
                            cmbInputMode.SelectedIndex = mapInputMode1.GetItemIndexOf(imData.sensorType);
                    }
                    catch (Exception)
                    {

                    }

                    // Called before the range selection so that the range is chosen after the
                    // range combo has been set up for this sensor type.
                    SetupInputRangeCmbFromType(imData.sensorType);

                    // An UNSUPPORTED range leaves the range combo as SetupInputRangeCmbFromType
                    // left it.
                    if (imData.sensorRange == SensorRange.UNSUPPORTED)
                    {
                    }
                    else
                    {
                        try
                        {
                            this.cmbInputRange.SelectedIndex = this.mapInputRangeType.GetItemIndexOf(imData.sensorRange);
                        }
                        catch (Exception) { }
                    }

                }

                // Jump Ranges - current sensors only
                if (imData.sensorType == SensorType.Current)
                {
                    // The _420 and _010 range families map to the same three indices by their
                    // suffix: _100 to 0, _150 to 1 and _200 to 2. Any other range leaves the jump
                    // combo unchanged.
                    switch (imData.sensorRange)
                    {
                        case SensorRange.Current_420_100:
                            cmbJumpRange_IM.SelectedIndex = 0;
                            break;
                        case SensorRange.Current_420_150:
                            cmbJumpRange_IM.SelectedIndex = 1;
                            break;
                        case SensorRange.Current_420_200:
                            cmbJumpRange_IM.SelectedIndex = 2;
                            break;
                        case SensorRange.Current_010_100:
                            cmbJumpRange_IM.SelectedIndex = 0;
                            break;
                        case SensorRange.Current_010_150:
                            cmbJumpRange_IM.SelectedIndex = 1;
                            break;
                        case SensorRange.Current_010_200:
                            cmbJumpRange_IM.SelectedIndex = 2;
                            break;
                    }
                }

                //pnlLinEnabled
                pnlLinEnabled.BackgroundImage = imData.linTableActive ? Image.FromFile(Statix.filePath_Gen + "switch_On.png") : Image.FromFile(Statix.filePath_Gen + "switch_Off.png");
                // The Tag string "1" or "0" mirrors the switch image, so other code can read the
                // switch state without comparing images; the same pattern is used for the other
                // switch panels below.
                pnlLinEnabled.Tag = imData.linTableActive ? "1" : "0";


                //cmbTemp
                cmbTemp_LastSelectedInd = cmbTemp.SelectedIndex = imData.tempScaleIsCelcius ? cmbTemp_degCIndex : cmbTemp_degFIndex;


                //cmbDP_IM, pnlAutoRangingEnabled
                try
                {
                    // These three device groups show decimal places through DPChanged_MerlinSentry
                    // and also show the rounding switch; Zen devices use the DP combo instead, and
                    // other devices set neither here.
                    if (Statix.device.isMerlinSentry
                        || Statix.device.deviceType == DeviceType.SGFitV2
                        || Statix.device.deviceType == DeviceType.LMWV2)
                    {
                        this.DPChanged_MerlinSentry(imData.decimalPlaces);

                        pnlAutoRangingEnabled.BackgroundImage = imData.enableRounding_Merlin ? Image.FromFile(Statix.filePath_Gen + "switch_On.png") : Image.FromFile(Statix.filePath_Gen + "switch_Off.png");
                        pnlAutoRangingEnabled.Tag = imData.enableRounding_Merlin ? "1" : "0";
                    }
                    else if(Statix.device.isZen)
                    {
                        // The combo index is the decimal-place count itself, so index 2 means two
                        // places; the same count is kept in Tag.
                        this.cmbDP_IM.SelectedIndex = imData.decimalPlaces;
                        this.cmbDP_IM.Tag = imData.decimalPlaces;
                    }
                }
                catch (Exception)
                {

                }



                //numOffsetTrim
                Helper.SetupNumControlForDP(this.numOffsetTrim, imData.decimalPlaces, -32768, 32767);

                // Stored values are whole numbers scaled by 10^decimalPlaces. With decimalPlaces 2
                // and offsetTrim 1234, factor is 100 and the shown trim is 12.34.
                decimal factor = (decimal)Math.Pow(10, imData.decimalPlaces);
                decimal offsetTrim_mA = (decimal)imData.offsetTrim;

                offsetTrim_mA = offsetTrim_mA / factor;

                // For a transmitter with a TC or RTD sensor on the Celsius scale the trim is
                // divided by 1.8 again, so 12.34 is shown as about 6.856.
                if (Statix.device.isTransmitter && (imData.sensorType == SensorType.TC || imData.sensorType == SensorType.RTD) && imData.tempScaleIsCelcius)
                    offsetTrim_mA = offsetTrim_mA / (decimal)1.8;


                // The value is clamped to the range passed to SetupNumControlForDP above, because
                // assigning a NumericUpDown value outside its bounds throws.
                if (offsetTrim_mA > 32767)
                    offsetTrim_mA = 32767;
                else if (offsetTrim_mA < (decimal)-32768)
                    offsetTrim_mA = -32768;

                // The result can still exceed the control's limits if SetupNumControlForDP sets
                // narrower ones, and then the outer catch ends the load.
                this.numOffsetTrim.Value = offsetTrim_mA;


                //this.tbarBrightness
                this.tbarBrightness.Value = (int)Statix.deviceAlt.brightness;


                // Unlike most assignments here, an out-of-range filter time shows a message and
                // the load continues.
                try
                {
                    numFilterTime.Value = imData.filterTime;
                }
                catch (Exception)
                {
                    MyMessageBox.Show("Filter time is out of range", MyMessageBox.Icons.EXCLAMATION);
                }

                //pnlEnableZeroSwitch, cmbSaveZero
                if (Statix.device.isSentryOrMerlinV2Plus)
                {
                    // Tare switch and save-zero combo state come from deviceAlt, not from imData.
                    pnlEnableZeroSwitch.BackgroundImage = Statix.deviceAlt.enableTare ? Image.FromFile(Statix.filePath_Gen + "switch_On.png") : Image.FromFile(Statix.filePath_Gen + "switch_Off.png");
                    pnlEnableZeroSwitch.Tag = Statix.deviceAlt.enableTare ? "1" : "0";

                    // Index 1 means the tare value is saved on reset, index 0 that it is not.
                    cmbSaveZero.SelectedIndex = Statix.deviceAlt.saveTareValOnReset ? 1 : 0;
                }



                //numSensorError
                numSensorError.Value = imData.sensorError;


                //numLimitOut_Min, numLimitOut_Max
                Helper.SetupNumControlForDP(numLimitOut_Min, imData.decimalPlaces, -32768, 32767);
                // Both limit boxes use the same -32768 to 32767 bounds and the channel's decimal
                // places as the offset trim box.
                Helper.SetupNumControlForDP(numLimitOut_Max, imData.decimalPlaces, -32768, 32767);

                // For example limitOutMin -500 with decimalPlaces 1 is shown as -50.0.
                decimal minLimit = (decimal)imData.limitOutMin;
                minLimit /= (decimal)Math.Pow(10, imData.decimalPlaces);

                decimal maxLimit = (decimal)imData.limitOutMax;
                maxLimit /= (decimal)Math.Pow(10, imData.decimalPlaces);

                // These clamps use the controls' own Minimum and Maximum after setup, so they
                // cannot disagree with the bounds the controls enforce.
                if (maxLimit > numLimitOut_Max.Maximum)
                    maxLimit = numLimitOut_Max.Maximum;
                else if (maxLimit < numLimitOut_Max.Minimum)
                    maxLimit = numLimitOut_Max.Minimum;

                if (minLimit > numLimitOut_Min.Maximum)
                    minLimit = numLimitOut_Min.Maximum;
                else if (minLimit < numLimitOut_Min.Minimum)
                    minLimit = numLimitOut_Min.Minimum;

                // Min is assigned before max; no check here keeps min at or below max.
                numLimitOut_Min.Value = minLimit;
                numLimitOut_Max.Value = maxLimit;


                //cmbScalingOffsetMode
                if (imData.scaleOffsetType == ScaleOffsetType.FACTORY_INIT
                && factoryScaleInd != -1)
                {
                    // An index of -1 marks a scaling option absent from the combo, and then the
                    // current selection is left unchanged.
                    cmbScalingOffsetMode.SelectedIndex = factoryScaleInd;
                }
                else if ((imData.scaleOffsetType == ScaleOffsetType.CUSTOM_INIT
                     || imData.scaleOffsetType == ScaleOffsetType.CUSTOM_SPAN
                     || imData.scaleOffsetType == ScaleOffsetType.CUSTOM_COUNTERGEN
                     || imData.scaleOffsetType == ScaleOffsetType.CUSTOM_FLOWCOUNT
                     || imData.scaleOffsetType == ScaleOffsetType.CUSTOM_FLOWRATE
                     || imData.scaleOffsetType == ScaleOffsetType.CUSTOM_RPM)
                     && customScaleInd != -1)
                {
                    // All six CUSTOM_ types show as one custom entry.
                    cmbScalingOffsetMode.SelectedIndex = customScaleInd;
                }
                else if ((imData.scaleOffsetType == ScaleOffsetType.TWOPOINT_INIT
                        || imData.scaleOffsetType == ScaleOffsetType.TWOPOINT_CUSTOM)
                        && twoPointInd != -1)
                {
                    // Both two-point types share one combo entry as well.
                    cmbScalingOffsetMode.SelectedIndex = twoPointInd;
                }


                //lblScaling_IM, lblOffset_IM
                string scalar = imData.scalar.ToString();
                // Longer text is cut, not rounded: 1.23456789 becomes "1.234567".
                if (scalar.Length > 8)
                    scalar = scalar.Substring(0, 8);
                // These labels only show the values; this method does not write them back.
                this.lblScaling_IM.Text = scalar;

                string offset = imData.offset.ToString();
                // Same eight-character cut as the scalar label.
                if (offset.Length > 8)
                    offset = offset.Substring(0, 8);
                this.lblOffset_IM.Text = offset;


                //numMainsV_IM
                if (Statix.device.isZen)
                {
                    // Mains voltage is shown for Zen devices only.
                    numMainsV_IM.Value = imData.mainsV;
                }

                //numInZero_Output, numInFull_Output
                if (Statix.device.isMerlinSentry
                    || Statix.device.deviceType == DeviceType.SGFitV2
                    || Statix.device.deviceType == DeviceType.LMWV2
                    || Statix.device.isTransmitter)
                {
                    // Merlin Sentry input boxes are kept to 16-bit bounds, while SGFitV2, LMWV2
                    // and transmitters allow up to nine digits either way.
                    if (Statix.device.isMerlinSentry)
                    {
                        Helper.SetupNumControlForDP(this.numInZero_Output, imData.decimalPlaces, -32768, 32767);
                        Helper.SetupNumControlForDP(this.numInFull_Output, imData.decimalPlaces, -32768, 32767);
                    }
                    else
                    {
                        Helper.SetupNumControlForDP(this.numInZero_Output, imData.decimalPlaces, -999999999, 999999999);
                        Helper.SetupNumControlForDP(this.numInFull_Output, imData.decimalPlaces, -999999999, 999999999);
                    }


                    //numOutZero_Output, numOutFull_Output
                    if (Statix.device.isMerlinSentry || Statix.device.isTransmitter)
                    {
                        // The output-box limits are passed as whole numbers with three decimal
                        // places, matching the later division of stored output values by 1000.
                        if (Statix.device.deviceType == DeviceType.SGFit)
                        {
                            // SGFit is checked before output mode, so its limits are the same for
                            // every mode.
                            Helper.SetupNumControlForDP(this.numOutZero_Output, 3, 3900, 21000);
                            Helper.SetupNumControlForDP(this.numOutFull_Output, 3, 3900, 21000);
                        }
                        else if (imData.outputMode == AOMode.mA_0to20)
                        {
                            Helper.SetupNumControlForDP(this.numOutZero_Output, 3, 0, 21000);
                            Helper.SetupNumControlForDP(this.numOutFull_Output, 3, 3900, 21000);
                        }
                        else if (imData.outputMode == AOMode.mA_4to20)
                        {
                            // In 4-20 mode only LMW lets the zero output go down to 0; other
                            // devices keep the same lower limit as the full-scale box.
                            if (Statix.device.deviceType == DeviceType.LMW)
                            {
                                Helper.SetupNumControlForDP(this.numOutZero_Output, 3, 0, 21000);
                            }
                            else
                            {
                                Helper.SetupNumControlForDP(this.numOutZero_Output, 3, 3900, 21000);
                            }
                            Helper.SetupNumControlForDP(this.numOutFull_Output, 3, 3900, 21000);
                        }
                        else if (imData.outputMode == AOMode.V_0to10)
                        {
                            Helper.SetupNumControlForDP(this.numOutZero_Output, 3, 0, 10000);
                            Helper.SetupNumControlForDP(this.numOutFull_Output, 3, 0, 10000);
                        }
                        else if (imData.outputMode == AOMode.V_neg10to10)
                        {
                            Helper.SetupNumControlForDP(this.numOutZero_Output, 3, -10000, 10000);
                            Helper.SetupNumControlForDP(this.numOutFull_Output, 3, -10000, 10000);
                        }
                    }
                    else if (Statix.device.isZigbee)
                    {
                        // Zigbee devices that are not Merlin Sentry or transmitters get wide
                        // output limits and no other output handling.
                        Helper.SetupNumControlForDP(this.numOutZero_Output, 3, -999999999, 999999999);
                        Helper.SetupNumControlForDP(this.numOutFull_Output, 3, -999999999, 999999999);
                    }


                    // Merlin Sentry devices take their output mapping from deviceAlt; transmitters
                    // and V2 devices take it from imData.
                    if (Statix.device.isMerlinSentry)
                    {
                        // SGFit in any mode except 0-20 mA, or any device in 4-20 mA mode, uses
                        // the mA fields; every other case uses the mV fields.
                        if ((Statix.device.deviceType == DeviceType.SGFit && imData.outputMode != AOMode.mA_0to20) || imData.outputMode == AOMode.mA_4to20)
                        {
                            // Input points are scaled by the channel's decimal places, while
                            // output points are always divided by 1000.
                            numInZero_Output.Value = (decimal)Statix.deviceAlt.inputZeroAO_mA / factor;
                            numInFull_Output.Value = (decimal)Statix.deviceAlt.inputFullAO_mA / factor;

                            // For example outputZeroAO_mA 4000 is shown as 4.000.
                            numOutZero_Output.Value = (decimal)Statix.deviceAlt.outputZeroAO_mA / 1000;
                            numOutFull_Output.Value = (decimal)Statix.deviceAlt.outputFullAO_mA / 1000;
                        }
                        else
                        {
                            numInZero_Output.Value = (decimal)Statix.deviceAlt.inputZeroAO_mV / factor;
                            numInFull_Output.Value = (decimal)Statix.deviceAlt.inputFullAO_mV / factor;

                            numOutZero_Output.Value = (decimal)Statix.deviceAlt.outputZeroAO_mV / 1000;
                            numOutFull_Output.Value = (decimal)Statix.deviceAlt.outputFullAO_mV / 1000;
                        }
                    }
                    else if (Statix.device.isTransmitter)
                    {
                        // All four values at zero is taken to mean no mapping has been set, and
                        // defaults are written into imData itself, so the model changes just from
                        // being loaded.
                        if (imData.output_zeroIn == 0 && imData.output_fullIn == 0
                            && imData.output_zeroOut == 0 && imData.output_fullOut == 0)
                        {
                            // Defaults map 0 to 100 input onto 4 to 20 output.
                            imData.output_zeroIn = 0;
                            imData.output_fullIn = 100;
                            imData.output_zeroOut = 4;
                            imData.output_fullOut = 20;

                            // Only LMW in a voltage output mode swaps the output defaults to 0 to
                            // 10 or -10 to 10.
                            if (Statix.device.deviceType == DeviceType.LMW)
                            {
                                if (imData.outputMode == AOMode.V_0to10)
                                {
                                    imData.output_zeroOut = 0;
                                    imData.output_fullOut = 10;
                                }
                                else if (imData.outputMode == AOMode.V_neg10to10)
                                {
                                    imData.output_zeroOut = -10;
                                    imData.output_fullOut = 10;
                                }
                            }
                        }

                        // These values are stored unscaled, with no division by the decimal-place
                        // factor, and each is clamped to the control's limits rather than
                        // throwing.
                        UIHelper.AssignValueAsMinMaxIfOutOfBounds(ref numInZero_Output, (decimal)imData.output_zeroIn);
                        UIHelper.AssignValueAsMinMaxIfOutOfBounds(ref numInFull_Output, (decimal)imData.output_fullIn);
                        UIHelper.AssignValueAsMinMaxIfOutOfBounds(ref numOutZero_Output, (decimal)imData.output_zeroOut);
                        UIHelper.AssignValueAsMinMaxIfOutOfBounds(ref numOutFull_Output, (decimal)imData.output_fullOut);
                    }
                    else if (Statix.device.deviceType == DeviceType.SGFitV2 || Statix.device.deviceType == DeviceType.LMWV2)
                    {
                        // V2 devices fill only the input points here; their output boxes are left
                        // as they are.
                        decimal inZero = (decimal)imData.output_zeroIn;
                        decimal inFull = (decimal)imData.output_fullIn;

                        UIHelper.AssignValueAsMinMaxIfOutOfBounds(ref numInZero_Output, inZero);
                        UIHelper.AssignValueAsMinMaxIfOutOfBounds(ref numInFull_Output, inFull);
                    }
                }

                // Only IMLoggerPlus and LMW show the output mode combo; an aoIndex_ field that
                // does not match a combo item makes the assignment throw and go to the outer
                // catch.
                if (Statix.device.deviceType == DeviceType.IMLoggerPlus
                       || Statix.device.deviceType == DeviceType.LMW)
                {
                    //cmbOutputMode, lblOutput_Span
                    if (imData.outputMode == AOMode.mA_0to20 || imData.outputMode == AOMode.mA_4to20)
                    {
                        // The mA modes share the "mA Output" label text and the voltage modes
                        // share "V Output".
                        if (imData.outputMode == AOMode.mA_0to20)
                            cmbOutputMode.SelectedIndex = aoIndex_mA_0to20;
                        else if (imData.outputMode == AOMode.mA_4to20)
                            cmbOutputMode.SelectedIndex = aoIndex_mA_4to20;

                        // The chained assignment gives the zero and span labels the same text.
                        lblOutput_Zero.Text = lblOutput_Span.Text = "mA Output";
                    }
                    else
                    {
                        if (imData.outputMode == AOMode.V_0to10)
                            cmbOutputMode.SelectedIndex = aoIndex_V_0to10;
                        else if (imData.outputMode == AOMode.V_neg10to10)
                            cmbOutputMode.SelectedIndex = aoIndex_V_neg10to10;

                        // Any mode other than the two mA modes takes this branch, but only the two
                        // voltage modes change the combo selection.
                        lblOutput_Zero.Text = lblOutput_Span.Text = "V Output";
                    }
                }

                // The fail state is set last, after the output mode controls it depends on have
                // been filled.
                if (Statix.device.isSentryOrMerlinV2Plus
                    || Statix.device.isTransmitter)
                {
                    // Transmitters read fail-high from the channel's sensorFail setting; other
                    // devices read the shared deviceAlt flag.
                    bool isAOFailHigh = Statix.device.isTransmitter ? imData.sensorFail == SensorFail.HIGH : Statix.deviceAlt.aoFailHigh;
                    SetupFailStateCombo(imData.outputMode, isAOFailHigh);
                }


            }
            catch (Exception)
            { }
        }

        #endregion
    }
}
