/*
 * Fills the Input tab of the configurator from an IMDataClass instance, choosing which controls to
 * populate from the sensor type and range and from the connected device's flags in Statix.device.
 * Stored integers are divided by 10 to the power of decimalPlaces, and some are clamped before
 * they go into NumericUpDown controls. A few settings come from Statix.deviceAlt instead of
 * imData. For a transmitter whose output scaling is all zero, default scaling is written back into
 * imData. One outer try wraps the body, so an exception silently ends the load and leaves the
 * later controls as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WorkBench.DataClasses;
using WorkBench.UI.Configurator;

namespace WorkBench.UserControls.Configurator
{
  public partial class InputsUC : BaseChannelClassUC
  {
    // Fill the combo boxes with the available options
    // Either Input settings data or a new one is passed as parameter
    private void LoadControlsfromDataClass_Input(IMDataClass imData)
    {
      // Input Tab
      try
      {
        // The purchase reference box is filled only for the IXTAVIA OEM build.
        if (Statix.oemComp == Define.ProductInfo.OEM_Comp.IXTAVIA)
        {
          txtPurchaseRef_Ixtavia.Text = Statix.device.purchaseRef;
        }

        // These four flow-rate ranges use a volume combo and a rate combo, Current sensors use
        // their own unit combo, and every other input uses the free-text units box.
        if (imData.sensorRange == SensorRange.FlowRate                ||
            imData.sensorRange == SensorRange.mA_0to20_flowRate       ||
            imData.sensorRange == SensorRange.mA_4to20_flowRate       ||
            imData.sensorRange == SensorRange.V_0to10_flowRate      )
        {
          try
          {
            // For example, "L/min" splits into "L" and "min", which selects unit index 1 and rate
            // index 1. A value with no '/' throws on unitRate[1], which the inner catch absorbs,
            // so the unit may be set while the rate stays unchanged.
            string[] unitRate = imData.engUnits.value.Split('/');

            // The indices follow the item order of cmbEngUnits_Unit, and an unlisted unit leaves
            // the selection as it was.
            switch (unitRate[0])
            {
              case "mL":
                cmbEngUnits_Unit.SelectedIndex = 0 ;
                break;
              case "L":
                cmbEngUnits_Unit.SelectedIndex = 1 ;
                break;
              case "cubics":
                cmbEngUnits_Unit.SelectedIndex = 2 ;
                break;
              case "gal":
                cmbEngUnits_Unit.SelectedIndex = 3 ;
                break;
            }
            // The indices follow the item order of cmbEngUnits_Rate; any other text leaves the
            // rate selection unchanged.
            switch (unitRate[1])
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
            // Do nothing
          }
        }
        else if (imData.sensorType == SensorType.Current)
        {
          // For electric current: A, kilowatts or kilovolt-amps
          switch (imData.engUnits.value)
          {
            // Matching is exact and case-sensitive, so any other unit text leaves
            // cmbEngUnits_Current_IM as it was.
            case "A":
              cmbEngUnits_Current_IM.SelectedIndex = 0;
            break;
            case "kW":
              cmbEngUnits_Current_IM.SelectedIndex = 1 ;
              break;
            case "kVA":
              cmbEngUnits_Current_IM.SelectedIndex = 2 ;
              break;
          }
        }
        else
        {
          // Puts the units text into the text box and sets the box's maximum length.
          imData.engUnits.SetupTextBoxValueAndMaxLength(txtEngUnits_IM);
        }

        // Plain FlowRate does not tick this box; only the mA and V flow-rate ranges do.
        chkFlowRateInput.Checked = imData.sensorRange == SensorRange.mA_0to20_flowRate ||
                                   imData.sensorRange == SensorRange.mA_4to20_flowRate ||
                                   imData.sensorRange == SensorRange.V_0to10_flowRate;

        // A Nimbus IoT bridge shows the input as one read-only label and skips the mode, type and
        // range combos.
        if (Statix.device.isNimbusIoTBridge)
        {
          lblInputMode_ReadOnly.Text = imData.GetNimbusInputFormattedString();
        }
        else
        {
          try
          {
            // Second input type of thermocouple and RTD

            if (imData.sensorType == SensorType.TC ||
                imData.sensorType == SensorType.RTD ||
                imData.sensorType == SensorType.NTC
                )
            {
              // TC, RTD and NTC share one temperature entry in the mode combo, and the specific
              // type then goes in the second combo. Any exception from either lookup is swallowed,
              // leaving both combos as they stood.
              cmbInputMode.SelectedIndex = mapInputMode1.GetItemIndexOf(SensorType.TEMP_CATEGORY);
              cmbInputType.SelectedIndex = mapInputMode2.GetItemIndexOf(imData.sensorType);
            }
            else
            {
              // Non-temperature types map directly onto an entry of the mode combo.
              cmbInputMode.SelectedIndex = mapInputMode1.GetItemIndexOf(imData.sensorType);
            }
          }
          catch (Exception)
          {
            // Do nothing
          }

          // This show the other values in the range  boxes depending on the input selected

          SetupInputRangeCmbFromType(imData.sensorType);

          // SetupInputRangeCmbFromType has just set up the range combo for this type, so the range
          // index is chosen only after that. An UNSUPPORTED range leaves the combo as that call
          // left it.
          if (imData.sensorRange == SensorRange.UNSUPPORTED)
          {
            // Do nothing
          }
          else
          {
            try
            {
              // A range missing from the map raises an exception, which is ignored.
              cmbInputRange.SelectedIndex = mapInputRangeType.GetItemIndexOf(imData.sensorRange);
            }
            catch (Exception)
            {
              //Do nothing
            }
          }
        }

        if (imData.sensorType == SensorType.Current)
        {
          // The combo holds only the full-scale value, so the 4-20 and 0-10 variants share an
          // index. For example, both Current_420_150 and Current_010_150 select index 1.
          switch (imData.sensorRange)
          {
            case SensorRange.Current_420_100 : cmbJumpRange_IM.SelectedIndex = 0 ; break;
            case SensorRange.Current_420_150 : cmbJumpRange_IM.SelectedIndex = 1 ; break;
            case SensorRange.Current_420_200 : cmbJumpRange_IM.SelectedIndex = 2 ; break;
            case SensorRange.Current_010_100 : cmbJumpRange_IM.SelectedIndex = 0 ; break;
            case SensorRange.Current_010_150 : cmbJumpRange_IM.SelectedIndex = 1 ; break;
            case SensorRange.Current_010_200 : cmbJumpRange_IM.SelectedIndex = 2 ; break;
          }
        }

        // Each switch panel shows its state with an on or off image, and its Tag keeps the same
        // state as "1" or "0".
        pnlLinEnabled.BackgroundImage = (imData.linTableActive) ?
                                         Image.FromFile(Statix.filePath_Gen + "switch_On.png")
                                         : Image.FromFile(Statix.filePath_Gen + "switch_Off.png");
        pnlLinEnabled.Tag = (imData.linTableActive) ? "1" : "0";

        // Changed to load the last selected
        cmbTemp_LastSelectedInd = cmbTemp.SelectedIndex =
        imData.tempScaleIsCelcius ? cmbTemp_degCIndex : cmbTemp_degFIndex;

        try
        {
          // Merlin Sentry and both NiteSentry types set decimal places through
          // DPChanged_MerlinSentry and also show the rounding switch. Zen uses a plain
          // decimal-place combo instead.
          if (Statix.device.isMerlinSentry || Statix.device.deviceType == Define.ProductInfo.DeviceType.NITESENTRY || Statix.device.deviceType == Define.ProductInfo.DeviceType.NITESENTRY_LOG)
          {
            DPChanged_MerlinSentry(imData.decimalPlaces);
            pnlAutoRangingEnabled.BackgroundImage = (imData.enableRounding_Merlin) ?
                                                     Image.FromFile(Statix.filePath_Gen + "switch_On.png")
                                                     : Image.FromFile(Statix.filePath_Gen + "switch_Off.png");
            pnlAutoRangingEnabled.Tag = (imData.enableRounding_Merlin) ? "1" : "0";
          }
          else if (Statix.device.isZen)
          {
            // The combo index equals the number of decimal places, and the Tag keeps that number
            // too.
            cmbDP_IM.SelectedIndex = imData.decimalPlaces;
            cmbDP_IM.Tag = imData.decimalPlaces;
          }
        }
        catch (Exception)
        {
          //Do nothing.
        }

        // Sets up numOffsetTrim for imData.decimalPlaces with the raw bounds -32768 and 32767.
        Define.Utilities.Helper.SetupNumControlForDP(numOffsetTrim, imData.decimalPlaces, -32768, 32767);

        // Part of the fix, 32-bit to 16-bit cast error when the decimalplace is equal or less than 3
        decimal power_tmp = (decimal)Math.Pow(10, imData.decimalPlaces);
        // power_tmp is 10 to the power of decimalPlaces, and it is used again later for the
        // analog-output input values.
        decimal offsetTrim = (decimal)imData.offsetTrim;
        // Turns the stored integer into the displayed value; for example, 1234 with 2 decimal
        // places becomes 12.34.
        offsetTrim = offsetTrim / power_tmp;

        // For a transmitter with a TC or RTD input in degC, the trim is divided by 1.8, so 18.0
        // becomes 10.0.
        if (Statix.device.isTransmitter && (imData.sensorType == SensorType.TC || imData.sensorType == SensorType.RTD) && imData.tempScaleIsCelcius)
        {
          // need to divide the temp by 1.8 if the TC or RTD is in degC
          offsetTrim /= (decimal)1.8;
        }

        // NumericUpDown.Value throws when given a value outside Minimum and Maximum, so the trim
        // is limited to the 16-bit range before it is assigned.
        if (offsetTrim > 32767)
        {
          offsetTrim = 32767;
        }
        else if (offsetTrim < -32768)
        {
          offsetTrim = -32768;
        }
        // Part of the fix end

        numOffsetTrim.Value = offsetTrim;

        // Brightness is a device-wide setting read from Statix.deviceAlt, not from the input data.
        tbarBrightness.Value = (int)Statix.deviceAlt.brightness;

        try
        {
          // A filter time outside the control's range throws here. The user sees a message, and
          // loading carries on with the rest of the controls.
          numFilterTime.Value = (decimal)imData.filterTime;
        }
        catch (Exception)
        {
          MyMessageBox.Show("Filter time is out of range", MyMessageBox.Icons.EXCLAMATION);
        }

        // Index 1 of cmbSaveZero means the tare value is kept on reset, and index 0 means it is
        // not.
        if (Statix.device.isSentryOrMerlinV2Plus)
        {
          pnlEnableZeroSwitch.BackgroundImage = (Statix.deviceAlt.enableTare) ?
                                                 Image.FromFile(Statix.filePath_Gen + "switch_On.png")
                                                 : Image.FromFile(Statix.filePath_Gen + "switch_Off.png");
          pnlEnableZeroSwitch.Tag = (Statix.deviceAlt.enableTare) ? "1" : "0";
          cmbSaveZero.SelectedIndex = (Statix.deviceAlt.saveTareValOnReset) ? 1 : 0;
        }

        // No clamp is applied here, so an out-of-range sensor error value ends the load through
        // the outer catch.
        numSensorError.Value = (decimal)imData.sensorError;
        Define.Utilities.Helper.SetupNumControlForDP(numLimitOut_Min, imData.decimalPlaces, -32768, 32767);
        Define.Utilities.Helper.SetupNumControlForDP(numLimitOut_Max, imData.decimalPlaces, -32768, 32767);

        // Part of the fix, 32-bit to 16-bit cast error when the decimalplace is equal 3
        decimal limitOutMin = (decimal)imData.limitOutMin;
        // For example, a raw limit of 5000 with 3 decimal places shows as 5.000.
        limitOutMin = limitOutMin / ((decimal)Math.Pow(10, imData.decimalPlaces));

        decimal limitOutMax = (decimal)imData.limitOutMax;
        limitOutMax = limitOutMax / ((decimal)Math.Pow(10, imData.decimalPlaces));

        // Both limits are clamped to their controls' own Minimum and Maximum, as set by the
        // SetupNumControlForDP calls above.
        if (limitOutMax > numLimitOut_Max.Maximum) limitOutMax = numLimitOut_Max.Maximum;
        else if (limitOutMax < numLimitOut_Max.Minimum) limitOutMax = numLimitOut_Max.Minimum;

        if (limitOutMin > numLimitOut_Min.Maximum) limitOutMin = numLimitOut_Min.Maximum;
        else if (limitOutMin < numLimitOut_Min.Minimum) limitOutMin = numLimitOut_Min.Minimum;

        numLimitOut_Min.Value = limitOutMin;
        numLimitOut_Max.Value = limitOutMax;

        // An index of -1 means that scaling option is not in the combo. If no branch matches, the
        // combo keeps its current selection.
        if (imData.scaleOffsetType == ScaleOffsetType.FACTORY && factoryScaleInd != -1)
        {
          cmbScalingOffsetMode.SelectedIndex = factoryScaleInd;
        }
        else if ((imData.scaleOffsetType == ScaleOffsetType.CUSTOM_INIT     ||
           imData.scaleOffsetType == ScaleOffsetType.CUSTOM_SPAN     ||
           imData.scaleOffsetType == ScaleOffsetType.CUSTOM_COUNTERGEN ||
           imData.scaleOffsetType == ScaleOffsetType.CUSTOM_FLOWCOUNT ||
           imData.scaleOffsetType == ScaleOffsetType.CUSTOM_FLOWRATE  ||
           imData.scaleOffsetType == ScaleOffsetType.CUSTOM_RPM)
           && customScaleInd != -1)
        {
          cmbScalingOffsetMode.SelectedIndex = customScaleInd;
        }
        else if ((imData.scaleOffsetType == ScaleOffsetType.TWOPOINT_INIT
          || imData.scaleOffsetType == ScaleOffsetType.TWOPOINT_CUSTOM)
          && twoPointInd != -1)
        {
          cmbScalingOffsetMode.SelectedIndex = twoPointInd;
        }

        // Max 8 Characters
        string scalarStr = imData.scalar.ToString();
        // The label holds at most 8 characters, so 1.23456789 shows as "1.234567". The text is cut
        // off, not rounded.
        if (scalarStr.Length > 8) scalarStr = scalarStr.Substring(0, 8);
        lblScaling_IM.Text = scalarStr;

        string offsetStr = imData.offset.ToString();
        if (offsetStr.Length > 8) offsetStr = offsetStr.Substring(0, 8);
        lblOffset_IM.Text = offsetStr;

        if (Statix.device.isZen)
        {
          // A value outside the control's range (0 from an unset register) shows as the nearest
          // end instead of throwing.
          Define.Utilities.UIHelper.AssignValueAsMinMaxIfOutOfBounds(ref numMainsV_IM, (decimal)imData.mainsV);
        }

        // Sets up analog-output scaling for Merlin Sentry, NiteSentry and transmitter devices.
        if (Statix.device.isMerlinSentry                              ||
            Statix.device.deviceType == Define.ProductInfo.DeviceType.NITESENTRY        ||
            Statix.device.deviceType == Define.ProductInfo.DeviceType.NITESENTRY_LOG    ||
            Statix.device.isTransmitter
          )
        {
          if (Statix.device.isMerlinSentry)
          {
            // Merlin Sentry input-scaling values keep to the 16-bit raw range, while the other
            // devices allow nine digits either way.
            Define.Utilities.Helper.SetupNumControlForDP(numInZero_Output, imData.decimalPlaces, (long)-32768, (long)32767);
            Define.Utilities.Helper.SetupNumControlForDP(numInFull_Output, imData.decimalPlaces, (long)-32768, (long)32767);
          }
          else
          {
            Define.Utilities.Helper.SetupNumControlForDP(numInZero_Output, imData.decimalPlaces, -999999999, 999999999);
            Define.Utilities.Helper.SetupNumControlForDP(numInFull_Output, imData.decimalPlaces, -999999999, 999999999);
          }
          #region AO Scaling
          if (Statix.device.isMerlinSentry || Statix.device.isTransmitter)
          {
            // The output controls use 3 decimal places, so raw bounds of 3900 and 21000 display as
            // 3.900 to 21.000.
            if (Statix.device.deviceType == Define.ProductInfo.DeviceType.MERLIN_2_0)
            {
              // Use different numbers if it is a merlin
              Define.Utilities.Helper.SetupNumControlForDP(numOutZero_Output, 3, 3900, 21000);
              Define.Utilities.Helper.SetupNumControlForDP(numOutFull_Output, 3, 3900, 21000);
            }
            else
            {
              // The 0-20 mode lets the zero output go down to 0, but the full-scale output still
              // starts at 3900.
              if (imData.outputMode == AOMode.mA_0to20)
              {
                Define.Utilities.Helper.SetupNumControlForDP(numOutZero_Output, 3, 0, 21000);
                Define.Utilities.Helper.SetupNumControlForDP(numOutFull_Output, 3, 3900, 21000);
              }
              else if (imData.outputMode == AOMode.mA_4to20)
              {
                // On MERLIN_MA_LITE, the 4-20 mode also allows a zero output of 0.
                if (Statix.device.deviceType == Define.ProductInfo.DeviceType.MERLIN_MA_LITE)
                {
                  Define.Utilities.Helper.SetupNumControlForDP(numOutZero_Output, 3, 0, 21000);
                }
                else
                {
                  Define.Utilities.Helper.SetupNumControlForDP(numOutZero_Output, 3, 3900, 21000);
                }
                Define.Utilities.Helper.SetupNumControlForDP(numOutFull_Output, 3, 3900, 21000);
              }
              else if (imData.outputMode == AOMode.V_0to10)
              {
                // In voltage modes the raw bounds 0 to 10000 display as 0.000 to 10.000.
                Define.Utilities.Helper.SetupNumControlForDP(numOutZero_Output, 3, 0, 10000);
                Define.Utilities.Helper.SetupNumControlForDP(numOutFull_Output, 3, 0, 10000);
              }
              else if (imData.outputMode == AOMode.V_neg10to10)
              {
                // The bipolar mode is symmetric, from -10.000 to 10.000.
                Define.Utilities.Helper.SetupNumControlForDP(numOutZero_Output, 3, -10000, 10000);
                Define.Utilities.Helper.SetupNumControlForDP(numOutFull_Output, 3, -10000, 10000);
              }
            }
          }
          else if (Statix.device.isZigbee)
          {
            // For Zigbee devices the output scaling gets the same wide nine-digit range as the
            // input scaling.
            Define.Utilities.Helper.SetupNumControlForDP(numOutZero_Output, 3, -999999999, 999999999);
            Define.Utilities.Helper.SetupNumControlForDP(numOutFull_Output, 3, -999999999, 999999999);
          }

          if (Statix.device.isMerlinSentry)
          {
            if (Statix.device.deviceType == Define.ProductInfo.DeviceType.MERLIN_2_0      ||
                imData.outputMode == AOMode.mA_0to20                                      ||
                imData.outputMode == AOMode.mA_4to20)
            {
              // Merlin 2.0 and the mA modes read the mA copies of the scaling, while other modes
              // read the mV copies. Inputs are divided by power_tmp, and outputs by 1000 to match
              // the 3-decimal controls, so 4000 shows as 4.000. These values are assigned without
              // clamping.
              numInZero_Output.Value = ((decimal)Statix.deviceAlt.inputZeroAO_mA / power_tmp);
              numInFull_Output.Value = ((decimal)Statix.deviceAlt.inputFullAO_mA / power_tmp);
              numOutZero_Output.Value = ((decimal)Statix.deviceAlt.outputZeroAO_mA / 1000);
              numOutFull_Output.Value = ((decimal)Statix.deviceAlt.outputFullAO_mA / 1000);
            }
            else
            {
              numInZero_Output.Value = ((decimal)Statix.deviceAlt.inputZeroAO_mV / power_tmp);
              numInFull_Output.Value = ((decimal)Statix.deviceAlt.inputFullAO_mV / power_tmp);
              numOutZero_Output.Value = ((decimal)Statix.deviceAlt.outputZeroAO_mV / 1000);
              numOutFull_Output.Value = ((decimal)Statix.deviceAlt.outputFullAO_mV / 1000);
            }
          }
          else if (Statix.device.isTransmitter)
          {
            // All four values at zero are taken to mean unset scaling. The defaults, 0 to 100 in
            // and 4 to 20 out, are stored into imData itself, so the caller's object changes.
            if (imData.output_zeroIn  == 0 &&
                imData.output_fullIn  == 0 &&
                imData.output_zeroOut == 0 &&
                imData.output_fullOut == 0)
            {
              imData.output_zeroIn = 0;
              imData.output_fullIn = 100;
              imData.output_zeroOut = 4;
              imData.output_fullOut = 20;

              // On MERLIN_MA_LITE in a voltage mode, the default output span becomes 0 to 10 or
              // -10 to 10.
              if (Statix.device.deviceType == Define.ProductInfo.DeviceType.MERLIN_MA_LITE)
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

            // Any value outside a control's range is shown at the nearest end of that range.
            Define.Utilities.UIHelper.AssignValueAsMinMaxIfOutOfBounds(ref numInZero_Output, (decimal)imData.output_zeroIn);
            Define.Utilities.UIHelper.AssignValueAsMinMaxIfOutOfBounds(ref numInFull_Output, (decimal)imData.output_fullIn);
            Define.Utilities.UIHelper.AssignValueAsMinMaxIfOutOfBounds(ref numOutZero_Output, (decimal)imData.output_zeroOut);
            Define.Utilities.UIHelper.AssignValueAsMinMaxIfOutOfBounds(ref numOutFull_Output, (decimal)imData.output_fullOut);
          }
          else if (Statix.device.deviceType == Define.ProductInfo.DeviceType.NITESENTRY || Statix.device.deviceType == Define.ProductInfo.DeviceType.NITESENTRY_LOG)
          {
            // If block for Nite Sentry
            decimal inZero = (decimal)imData.output_zeroIn;
            decimal inFull = (decimal)imData.output_fullIn;

            // For NiteSentry, only the input scaling is loaded here; the output controls are left
            // unchanged.
            Define.Utilities.UIHelper.AssignValueAsMinMaxIfOutOfBounds(ref numInZero_Output, inZero);
            Define.Utilities.UIHelper.AssignValueAsMinMaxIfOutOfBounds(ref numInFull_Output, inFull);
          }

          #endregion

        }

        #region COMBO entry

        // For these two Merlin models, the output-mode combo and the output labels follow the mA
        // or voltage family of the mode. An unlisted mode falls to the voltage branch, which
        // changes only the labels.
        if (Statix.device.deviceType == Define.ProductInfo.DeviceType.MERLIN_MA_HW ||
            Statix.device.deviceType == Define.ProductInfo.DeviceType.MERLIN_MA_LITE)
        {
          // Set the combo index of the analog output settings depending which mode is the device
          if (imData.outputMode == AOMode.mA_0to20 || imData.outputMode == AOMode.mA_4to20)
          {
            // The aoIndex fields give each mode's position in cmbOutputMode.
            if (imData.outputMode == AOMode.mA_0to20)
              cmbOutputMode.SelectedIndex = aoIndex_mA_0to20;
            else if (imData.outputMode == AOMode.mA_4to20)
              cmbOutputMode.SelectedIndex = aoIndex_mA_4to20;

            lblOutput_Zero.Text = lblOutput_Span.Text = "mA Output";
          }
          else
          {
            if (imData.outputMode == AOMode.V_0to10)
              cmbOutputMode.SelectedIndex = aoIndex_V_0to10;
            else if (imData.outputMode == AOMode.V_neg10to10)
              cmbOutputMode.SelectedIndex = aoIndex_V_neg10to10;

            lblOutput_Zero.Text = lblOutput_Span.Text = "V Output";
          }
        }

        #endregion

        if (Statix.device.isSentryOrMerlinV2Plus || Statix.device.isTransmitter)
        {
          // A transmitter takes its fail direction from imData.sensorFail; other devices use the
          // device-wide aoFailHigh flag.
          bool failHigh = (Statix.device.isTransmitter) ? (imData.sensorFail == SensorFail.HIGH) : Statix.deviceAlt.aoFailHigh;
          SetupFailStateCombo(imData.outputMode, failHigh);
        }
      }
      catch (Exception)
      {
        //do nothing.
      }
    }


  }
}
