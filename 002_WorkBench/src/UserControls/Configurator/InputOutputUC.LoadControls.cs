/*
 * Fills the input-configuration controls for the selected channel from that channel's IM data
 * object, taking it from the parent configurator's initial and alternate configuration sets. The
 * data first picks the engineering-unit controls and the flow-rate flag. Its sensor type then
 * picks the input mode, the range list and the selected range, with a different list for ZEN16 and
 * GF40 meters. Then come the linearisation switch, decimal places, trim, filter, output limits,
 * scaling mode, scalar and offset text, and, for GF40, the analogue-output fields. All of this
 * runs while sensitiveApplyColor is false, and it is set back to true at the end.
 */
using System;
using Define.Utilities;
using System.Drawing;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Diagnostics;
using WorkBench.DataClasses;

using File = System.IO.File;
using System.Net.NetworkInformation;


namespace WorkBench.UserControls.Configurator
{
    public partial class InputOutputUC
    {
        /// <summary>
        /// Every control value comes from one IM data object, so calling this again for another
        /// channel overwrites what the user changed on screen. The second half runs inside one try
        /// block. An exception there, such as a SelectedIndex beyond the combo's items or a missing
        /// image file, is only logged, and the steps after it are skipped.
        /// </summary>
        private void LoadControlsfromDataClass_IM()
        {
            // Kept false while controls are written and set back to true at the end. That reset
            // only happens if nothing in the part before the outer try throws, because exceptions
            // there are not caught here.
            sensitiveApplyColor = false;

            // The control must sit two levels below a ConfiguratorNewUC. Otherwise the cast throws
            // InvalidCastException, or NullReferenceException if a parent is missing.
            var cu = (ConfiguratorNewUC)Parent.Parent; // needed for gConfig data

            // The channel's data is taken using selChNum and both configuration sets. Every
            // control filled below reads from this one object.
            IMdataClass imData = DataClasses.DataClassHelper.GetMostRecentIMdata(selChNum, cu.gConfigData_Init, cu.gConfigData_Alt);

            // Only ZEN16 shows the channel name from the data; for GF40 the text box is left as it
            // was.
            if(gMeterType == MeterType.ZEN16)
                txtChanName.Text = imData.name;

            // Flow-rate ranges store units as "volume/time". For example, "L/min" splits into
            // ["L","min"], which gives unit index 1 and rate index 1.
            if ((imData.sensorRange == SensorRange.FlowRate) || (imData.sensorRange == SensorRange.mA_0to20_flowRate) || (imData.sensorRange == SensorRange.mA_4to20_flowRate) || (imData.sensorRange == SensorRange.V_0to10_flowRate))
            {
                try
                {
                    // If there is no '/', components[1] throws IndexOutOfRangeException, which the
                    // catch below logs. The unit combo has already been set by then. A null
                    // engUnits fails the same way.
                    var components = imData.engUnits.Split('/');

                    // An unrecognised volume string leaves cmbEngUnits_Unit on its previous
                    // selection.
                    switch (components[0])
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

                    // An unrecognised time string leaves cmbEngUnits_Rate on its previous
                    // selection.
                    switch (components[1])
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
                catch (Exception ex)
                {
                    Debug.WriteLine("Error assigning cmbEngUnits_Rate || cmbEngUnits_Unit: " + ex);
                }

            }
            else if (imData.sensorType == SensorType.Current)
            {
                // Current sensors use a fixed list: "A" is 0, "kW" is 1 and "kVA" is 2. Any other
                // string leaves the combo unchanged.
                switch (imData.engUnits)
                {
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
                txtEngUnits_IM.Text = imData.engUnits;

            

            // Only the analogue flow ranges (mA and 0-10V) tick this box. SensorRange.FlowRate
            // counts as flow for the units above but leaves the box unticked.
            if (imData.sensorRange == SensorRange.mA_0to20_flowRate || imData.sensorRange == SensorRange.mA_4to20_flowRate || imData.sensorRange == SensorRange.V_0to10_flowRate)
                chkFlowRateInput.Checked = true;
            else
                chkFlowRateInput.Checked = false;

            // Populate range || type/resolution combo box
            try
            {
                // The range list is rebuilt on every load. Each branch below adds its own items
                // and then selects by position, so the indices are only valid for the list that
                // branch just added.
                cmbInputRange.Items.Clear();
                switch (imData.sensorType)
                {

                    // A NULL sensor type shows an error and adds no range items, but the steps
                    // after the switch still run.
                    case SensorType.NULL:
                        Debug.WriteLine("imData.sensorType == NULL");
                        MyMessageBox.Show("Error getting configuration data", MyMessageBox.Icons.CROSS);
                        break;

                    // Thermocouple items are added in the order J, K, R, S, T, B, N, E, so
                    // SensorRange.J through E map to indices 0 through 7.
                    case SensorType.TC:
                        {
                            cmbInputMode.SelectedIndex = tempIndex;
                            cmbInputType.SelectedIndex = _tcIndex;
                            lblInputRange.Text = "Sensor Type";
                            cmbInputRange.Items.AddRange(new object[] { "J type", "K type", "R type",
                                "S type", "T type", "B type", "N type", "E type" });
                            switch (imData.sensorRange)
                            {
                                case SensorRange.J:
                                    cmbInputRange.SelectedIndex = 0;
                                    break;

                                case SensorRange.K:
                                    cmbInputRange.SelectedIndex = 1;
                                    break;
                                case SensorRange.R:
                                    cmbInputRange.SelectedIndex = 2;
                                    break;
                                case SensorRange.S:
                                    cmbInputRange.SelectedIndex = 3;
                                    break;
                                case SensorRange.T:
                                    cmbInputRange.SelectedIndex = 4;
                                    break;
                                case SensorRange.B:
                                    cmbInputRange.SelectedIndex = 5;
                                    break;
                                case SensorRange.N:
                                    cmbInputRange.SelectedIndex = 6;
                                    break;
                                case SensorRange.E:
                                    cmbInputRange.SelectedIndex = 7;
                                    break;
                            }
                            break;
                        }
                    // GF40 gets only the two 0.1-resolution entries. ZEN16 gets four entries for
                    // IN_ISO and two 0.01 entries for IN_NONISO. On ZEN16 with any other imType no
                    // items are added, so the SelectedIndex assignments below throw into the outer
                    // catch.
                    case SensorType.RTD:
                            cmbInputMode.SelectedIndex = tempIndex;
                            cmbInputType.SelectedIndex = _rtdIndex;
                            lblInputRange.Text = "Sensor Type";
                        if(gMeterType == MeterType.GF40)
                            cmbInputRange.Items.AddRange(new object[] { "PT100 - 0.1 resolution", "PT1000 - 0.1 resolution" });
                        else // ZEN16
                        {
                            if (imData.imType == IMtype.IN_ISO)
                                cmbInputRange.Items.AddRange(new object[] { "PT100 - 0.1 resolution", "PT1000 - 0.1 resolution",
                                    "PT100 - 0.01 resolution", "PT1000 - 0.01 resolution"});
                            else if (imData.imType == IMtype.IN_NONISO)
                                cmbInputRange.Items.AddRange(new object[] {"PT100 - 0.01 resolution", "PT1000 - 0.01 resolution"});
                        }

                        if (imData.sensorRange == SensorRange.PT100_1dp)
                        {
                            cmbInputRange.SelectedIndex = 0;
                        }
                        else if (imData.sensorRange == SensorRange.PT1000_1dp)
                        {
                            cmbInputRange.SelectedIndex = 1;
                        }
                        else if (imData.sensorRange == SensorRange.PT100_2dp)
                        {
                            // The 0.01 entries sit at 2 and 3 in the ISO list but at 0 and 1 in
                            // the non-ISO list. For example, PT100_2dp on IN_NONISO selects index
                            // 0, "PT100 - 0.01 resolution".
                            cmbInputRange.SelectedIndex = imData.imType == IMtype.IN_ISO ? 2 : 0;
                        }
                        else if (imData.sensorRange == SensorRange.PT1000_2dp)
                        {
                            cmbInputRange.SelectedIndex = imData.imType == IMtype.IN_ISO ? 3 : 1;
                        }
                        break;

                    case SensorType.NTC:
                            lblInputRange.Text = "Sensor Type";
                            cmbInputMode.SelectedIndex = tempIndex;
                            cmbInputType.SelectedIndex = _ntcIndex;
                            cmbInputRange.Items.AddRange(new object[] { "10K (Beta 3984)", "10K (Beta 3435)" });
                            // NTC_1 selects the first entry; every other range value selects the
                            // second.
                            cmbInputRange.SelectedIndex = imData.sensorRange == SensorRange.NTC_1 ? 0 : 1;
                            break;

                    // The plain and flow-rate variants of each mA range select the same entry. The
                    // flow-rate part is carried only by chkFlowRateInput, which was set above.
                    case SensorType.mA:
                            cmbInputMode.SelectedIndex = mAindex;
                            lblInputRange.Text = "Input Range";
                            cmbInputRange.Items.AddRange(new object[] { "0-20mA", "4-20mA" });
                            if (imData.sensorRange == SensorRange.mA_0to20 || imData.sensorRange == SensorRange.mA_0to20_flowRate)
                                cmbInputRange.SelectedIndex = 0;
                            if (imData.sensorRange == SensorRange.mA_4to20 || imData.sensorRange == SensorRange.mA_4to20_flowRate)
                                cmbInputRange.SelectedIndex = 1;
                            break;

                    case SensorType.V:
                        lblInputRange.Text = "Input Range";

                        // The ZEN16 list has four entries and accepts V_0to10_flowRate as "0-10V
                        // DC". If the meter type and range do not match either condition, no items
                        // are added and the input mode is left unchanged.
                        if (gMeterType == MeterType.ZEN16 && (imData.sensorRange == SensorRange.V_0to1 || imData.sensorRange == SensorRange.V_0to10 || imData.sensorRange == SensorRange.V_0to10_flowRate ||
                            imData.sensorRange == SensorRange.V_0to18 || imData.sensorRange == SensorRange.mV_0to200))
                        {
                            cmbInputMode.SelectedIndex = VDCindex;
                            cmbInputRange.Items.AddRange(new object[] { "+/-200mV DC", "-200mV to 1V DC", "0-10V DC", "0-18V DC" });

                            if (imData.sensorRange == SensorRange.mV_0to200)
                                cmbInputRange.SelectedIndex = 0;
                            else if (imData.sensorRange == SensorRange.V_0to1)
                                cmbInputRange.SelectedIndex = 1;
                            else if (imData.sensorRange == SensorRange.V_0to10 || imData.sensorRange == SensorRange.V_0to10_flowRate)
                                cmbInputRange.SelectedIndex = 2;
                            else if (imData.sensorRange == SensorRange.V_0to18)
                                cmbInputRange.SelectedIndex = 3;

                        }
                        else if (gMeterType == MeterType.GF40 && (imData.sensorRange == SensorRange.mV_0to200 || imData.sensorRange == SensorRange.V_0to1 || imData.sensorRange == SensorRange.V_0to10
                                    || imData.sensorRange == SensorRange.V_neg10to10_DC || imData.sensorRange == SensorRange.V_neg10to30_DC || imData.sensorRange == SensorRange.V_300_DC))
                        {
                            // The GF40 list has six entries. V_0to10_flowRate is not among the
                            // ranges accepted here.
                            cmbInputMode.SelectedIndex = VDCindex;
                            cmbInputRange.Items.AddRange(new object[] { "+/-200mV DC", "-200mV to 1V DC", "0-10V DC", "+/-10V DC", "-10 to 30V DC", "0-300V DC" });

                            if (imData.sensorRange == SensorRange.mV_0to200)
                                cmbInputRange.SelectedIndex = 0;
                            else if (imData.sensorRange == SensorRange.V_0to1)
                                cmbInputRange.SelectedIndex = 1;
                            else if (imData.sensorRange == SensorRange.V_0to10)
                                cmbInputRange.SelectedIndex = 2;
                            else if (imData.sensorRange == SensorRange.V_neg10to10_DC)
                                cmbInputRange.SelectedIndex = 3;
                            else if (imData.sensorRange == SensorRange.V_neg10to30_DC)
                                cmbInputRange.SelectedIndex = 4;
                            else if (imData.sensorRange == SensorRange.V_300_DC)
                                cmbInputRange.SelectedIndex = 5;
                        }
                        break;

                    case SensorType.PULSE:
                        // "Input Type" is the default label for pulse inputs. The GF40
                        // mains-frequency branch below replaces it.
                        lblInputRange.Text = "Input Type";
                        if (gMeterType == MeterType.ZEN16)
                        {
                            cmbInputMode.SelectedIndex = pulseIndex;
                            // ZEN16 lists six pulse functions. The switch maps CountFast,
                            // CountDebounced, FreqGen, FlowCount, FlowRate and RPM to indices 0
                            // through 5.
                            cmbInputRange.Items.AddRange(new object[] { "General Fast Counter", "General Debounced Counter", "General Frequency", "Flow Count", "Flow Rate  (0-2000.0Hz)", "RPM  (0-2000.0Hz)"});

                            switch (imData.sensorRange)
                            {
                                case SensorRange.CountFast:
                                    cmbInputRange.SelectedIndex = 0;
                                    break;

                                case SensorRange.CountDebounced:
                                    cmbInputRange.SelectedIndex = 1;
                                    break;

                                case SensorRange.FreqGen:
                                    cmbInputRange.SelectedIndex = 2;
                                    break;

                                case SensorRange.FlowCount:
                                    cmbInputRange.SelectedIndex = 3;
                                    break;
                                case SensorRange.FlowRate:
                                    cmbInputRange.SelectedIndex = 4;
                                    break;
                                case SensorRange.RPM:
                                    cmbInputRange.SelectedIndex = 5;
                                    break;
                            }
                        }
                        else if (gMeterType == MeterType.GF40)
                        {
                            // On GF40 the mains-frequency range uses its own input mode index and
                            // a single fixed range, instead of the pulse mode.
                            if (imData.sensorRange == SensorRange.MAINS_FREQ_MERLIN)
                            {
                                lblInputRange.Text = "Input Range";
                                cmbInputMode.SelectedIndex = mainsGF40Index;
                                cmbInputRange.Items.Add("0-999.9Hz");
                                cmbInputRange.SelectedIndex = 0;
                            }
                            else
                            { 
                                cmbInputMode.SelectedIndex = pulseIndex;
                                // GF40 pulse inputs offer only frequency, flow rate and RPM, so
                                // FreqGen is 0, FlowRate is 1 and RPM is 2.
                                cmbInputRange.Items.AddRange(new object[] { "General Frequency", "Flow Rate", "RPM" });

                                switch (imData.sensorRange)
                                {
                                    case SensorRange.FreqGen:
                                        cmbInputRange.SelectedIndex = 0;
                                        break;

                                    case SensorRange.FlowRate:
                                        cmbInputRange.SelectedIndex = 1;
                                        break;

                                    case SensorRange.RPM:
                                        cmbInputRange.SelectedIndex = 2;
                                        break;
                                }
                            }
                        }
                        break;

                    case SensorType.POT:
                            cmbInputMode.SelectedIndex = potIndex;
                            lblInputRange.Text = "Input Range";
                            // ZEN16 has two resistance ranges (POT_0to1 and POT_0to18). GF40 has
                            // three (POT_MODE_1 to POT_MODE_3). Other range values leave the combo
                            // with no selection.
                            if (gMeterType == MeterType.ZEN16)
                            {
                                cmbInputRange.Items.AddRange(new object[] { "Low Range (<2kΩ)", "High Range (>2kΩ)" });
                                if (imData.sensorRange == SensorRange.POT_0to1)
                                    cmbInputRange.SelectedIndex = 0;
                                else if (imData.sensorRange == SensorRange.POT_0to18)
                                    cmbInputRange.SelectedIndex = 1;
                            }
                            else if(gMeterType == MeterType.GF40)
                            {
                                cmbInputRange.Items.AddRange(new object[] { "4kΩ to 20kΩ", "1kΩ to 4kΩ", "<1kΩ" });
                                if (imData.sensorRange == SensorRange.POT_MODE_1)
                                    cmbInputRange.SelectedIndex = 0;
                                else if (imData.sensorRange == SensorRange.POT_MODE_2)
                                    cmbInputRange.SelectedIndex = 1;
                                else if (imData.sensorRange == SensorRange.POT_MODE_3)
                                    cmbInputRange.SelectedIndex = 2;
                            }
                        break;

                    case SensorType.Current:
                            cmbInputMode.SelectedIndex = currIndex;
                            lblInputRange.Text = "Sensor Type";
                            cmbInputRange.Items.AddRange(new object[] { "ACCS-010", "ACCS-420" });
                            // One enum value sets two combos: the sensor model (010 or 420) and
                            // the jump range (100, 150 or 200). For example, Current_420_150 gives
                            // input index 1 and jump index 1.
                            switch (imData.sensorRange)
                            {
                                case SensorRange.Current_010_100:
                                    cmbInputRange.SelectedIndex = 0;
                                    cmbJumpRange_IM.SelectedIndex = 0;
                                    break;

                                case SensorRange.Current_010_150:
                                    cmbInputRange.SelectedIndex = 0;
                                    cmbJumpRange_IM.SelectedIndex = 1;
                                    break;

                                case SensorRange.Current_010_200:
                                    cmbInputRange.SelectedIndex = 0;
                                    cmbJumpRange_IM.SelectedIndex = 2;
                                    break;

                                case SensorRange.Current_420_100:
                                    cmbInputRange.SelectedIndex = 1;
                                    cmbJumpRange_IM.SelectedIndex = 0;
                                    break;

                                case SensorRange.Current_420_150:
                                    cmbInputRange.SelectedIndex = 1;
                                    cmbJumpRange_IM.SelectedIndex = 1;
                                    break;

                                case SensorRange.Current_420_200:
                                    cmbInputRange.SelectedIndex = 1;
                                    cmbJumpRange_IM.SelectedIndex = 2;
                                    break;
                            }
                            break;

                    case SensorType.Atten:
                            cmbInputMode.SelectedIndex = attenIndex;
                            lblInputRange.Text = "Input Range";
                            cmbInputRange.Items.AddRange(new object[] { "0-100.00V", "0-1000.0V" });
                            // Atten_2dp selects "0-100.00V"; every other range value selects
                            // "0-1000.0V".
                            cmbInputRange.SelectedIndex = imData.sensorRange == SensorRange.Atten_2dp ? 0 : 1;
                            break;

                }
                // An unsupported range is only logged; the controls keep whatever was set above.
                if (imData.sensorRange == SensorRange.UNSUPPORTED)
                    Debug.WriteLine("Unsupported counter sensor range");

                // The switch image shows the linearisation state, and the Tag keeps the same state
                // as the string "1" or "0".
                pnlLinEnabled.BackgroundImage = imData.linTableActive ? Image.FromFile(Statix.filePath_Gen + "switch_On.png") : Image.FromFile(Statix.filePath_Gen + "switch_Off.png");
                pnlLinEnabled.Tag = imData.linTableActive ? "1" : "0";

                // A Celsius scale selects index 1 and anything else selects index 0.
                cmbTemp.SelectedIndex = imData.tempScaleIsCelcius == true ? 1 : 0;

                // Load decimal places
                try
                {
                    if(gMeterType == MeterType.GF40)
                    {
                        // The decimal-place image is chosen by count. For example, 2 loads
                        // "disp_Decimal2.png", so every value the data can hold needs a matching
                        // file. The Tag keeps the number itself.
                        pbDP.Image = Image.FromFile(Statix.filePath_ToolBox + "disp_Decimal" + imData.decimalPlaces + ".png");
                        pbDP.Tag = imData.decimalPlaces;
                        
                        // The arrows limit GF40 decimal places to 0 through 3: up is disabled at 3
                        // and down is disabled at 0.
                        if(imData.decimalPlaces == 3)
                        {
                            pbDPup.Image = Image.FromFile(Statix.filePath_Gen + "disp_ArrowUp_Inactive.png");
                            pbDPup.Enabled = false;
                        }
                        else
                        {
                            pbDPup.Image = Image.FromFile(Statix.filePath_Gen + "disp_ArrowUp.png");
                            pbDPup.Enabled = true;
                        }

                        if (imData.decimalPlaces == 0)
                        {
                            pbDPdown.Image = Image.FromFile(Statix.filePath_Gen + "disp_ArrowDwn_Inactive.png");
                            pbDPdown.Enabled = false;
                        }
                        else
                        {
                            pbDPdown.Image = Image.FromFile(Statix.filePath_Gen + "disp_ArrowDwn.png");
                            pbDPdown.Enabled = true;
                        }

                        // The rounding switch is shown the same way as the linearisation switch,
                        // with the Tag set to "1" or "0".
                        pnlAutoRangingEnabled.BackgroundImage = imData.enableRounding_GF40 ? Image.FromFile(Statix.filePath_Gen + "switch_On.png") : Image.FromFile(Statix.filePath_Gen + "switch_Off.png");
                        pnlAutoRangingEnabled.Tag = imData.enableRounding_GF40 ? "1" : "0";
                    }
                    else
                        cmbDP_IM.SelectedIndex = imData.decimalPlaces; 
                }
                catch (Exception ex)
                {
                    // A decimalPlaces value outside the ZEN16 combo, or a missing image, is only
                    // logged here, and loading goes on with the trim.
                    Debug.WriteLine("Error assigning cmbDP with index: " + imData.decimalPlaces + "\n" + ex);
                }

                // ************************* Trim *************************
                Helper.SetupNumControlForDP(numOffsetTrim, imData.decimalPlaces, Int16.MinValue, Int16.MaxValue);
                // Trim and the GF40 analogue-output inputs are stored as integers scaled by
                // 10^decimalPlaces. For example, offsetTrim 125 with 2 decimal places shows as
                // 1.25.
                decimal factor_trim = (decimal)Math.Pow(10, imData.decimalPlaces);
                numOffsetTrim.Value = (decimal)imData.offsetTrim / factor_trim;
                // Brightness comes from the general part of the alternate configuration, not from
                // the channel data.
                tbarBrightness.Value = (int)cu.gConfigData_Alt.configDataGen.brightness;


                // Load filter numeric
                try
                {
                    // NumericUpDown throws ArgumentOutOfRangeException when a value is outside its
                    // Minimum to Maximum. Here that case warns the user, and loading continues.
                    numFilterTime.Value = (decimal)imData.filterTime;
                }
                catch (Exception ex)
                {
                    MyMessageBox.Show("Filter time is out of range", MyMessageBox.Icons.EXCLAMATION);
                    Debug.WriteLine("Filter time is out of range: " + ex);
                }

                // This has no local catch, so an out-of-range sensor error ends the rest of the
                // loading through the outer catch.
                numSensorError.Value = (decimal)imData.sensorError;

                // Load limit controls
                if (imData.limitOutMin == -32768 && imData.limitOutMax == 32767)
                {
                    // The full Int16 range (-32768 to 32767) for both limits means "no output
                    // limit", so the limit inputs are unticked and disabled.
                    chkLimitOut.Checked = false;
                    numLimitOut_Min.Enabled = false;
                    numLimitOut_Max.Enabled = false;
                    lblLimitOut_Min.ForeColor = inactiveLabelColor;
                    lblLimitOut_Max.ForeColor = inactiveLabelColor;
                }
                else
                {
                    // Any other pair counts as an active limit, even if only one end differs from
                    // the full range.
                    chkLimitOut.Checked = true;
                    numLimitOut_Min.Enabled = true;
                    numLimitOut_Max.Enabled = true;
                    lblLimitOut_Min.ForeColor = activeLabelColor;
                    lblLimitOut_Max.ForeColor = activeLabelColor;
                }


                // Both limit inputs are set up from the decimal places and the Int16 bounds before
                // their values are written, so the clamping below uses the resulting Minimum and
                // Maximum.
                SetupNumControlForDP(numLimitOut_Min, imData.decimalPlaces, Int16.MinValue, Int16.MaxValue);
                SetupNumControlForDP(numLimitOut_Max, imData.decimalPlaces, Int16.MinValue, Int16.MaxValue);

                // Each stored raw limit is converted to display units as (raw × scalar + offset) /
                // 10^decimalPlaces. For example, raw 100, scalar 2, offset 50 and 1 decimal place
                // give (200 + 50) / 10 = 25.0.
                decimal low = (decimal)imData.limitOutMin;
                low = low * (decimal)imData.scalar;
                low = low + (decimal)imData.offset;
                low = low / (decimal)Math.Pow(10, imData.decimalPlaces);

                // The upper limit goes through the same formula, using limitOutMax.
                decimal high = (decimal)imData.limitOutMax;
                high = high * (decimal)imData.scalar;
                high = high + (decimal)imData.offset;
                high = high / (decimal)Math.Pow(10, imData.decimalPlaces);

                // set the output limit boundaries to the calculated output
                if (high > numLimitOut_Max.Maximum)
                    high = numLimitOut_Max.Maximum;
                else if (high < numLimitOut_Max.Minimum)
                    high = numLimitOut_Max.Minimum;

                // Each value is clamped to its own control's range, because assigning an
                // out-of-range Value would throw and abort the rest of the loading.
                if (low > numLimitOut_Min.Maximum)
                    low = numLimitOut_Min.Maximum;
                else if (low < numLimitOut_Min.Minimum)
                    low = numLimitOut_Min.Minimum;

                // The two ends are clamped separately, and nothing here checks that low is not
                // greater than high.
                numLimitOut_Min.Value = low;
                numLimitOut_Max.Value = high;


                // SCALING_OFFSET_MODE
                if (imData.scaleOffsetType == ScaleOffsetType.FACTORY && factoryScaleInd != -1)
                {
                    // An index of -1 means that mode has no entry in the combo. If no branch
                    // matches, the combo keeps its previous selection.
                    cmbScalingOffsetMode.SelectedIndex = factoryScaleInd;
                }
                else if ((imData.scaleOffsetType == ScaleOffsetType.CUSTOM_INIT || imData.scaleOffsetType == ScaleOffsetType.CUSTOM_SPAN
                    || imData.scaleOffsetType == ScaleOffsetType.CUSTOM_COUNTERGEN || imData.scaleOffsetType == ScaleOffsetType.CUSTOM_FLOWCOUNT
                    || imData.scaleOffsetType == ScaleOffsetType.CUSTOM_FLOWRATE || imData.scaleOffsetType == ScaleOffsetType.CUSTOM_RPM)
                    && customScaleInd != -1)
                {
                    // All six custom scale and offset types share the one custom entry.
                    cmbScalingOffsetMode.SelectedIndex = customScaleInd;
                }
                else if ((imData.scaleOffsetType == ScaleOffsetType.TWOPOINT_INIT || imData.scaleOffsetType == ScaleOffsetType.TWOPOINT_CUSTOM) && twoPointInd != -1)
                {
                    // The initial and custom two-point types share the one two-point entry.
                    cmbScalingOffsetMode.SelectedIndex = twoPointInd;
                }

                // Load scalars
                string scale = imData.scalar.ToString();

                // The text is cut to 8 characters, not rounded. For example, 1.23456789 shows as
                // "1.234567". ToString uses the current culture's decimal separator.
                if (scale.Length > 8)
                    scale = scale.Substring(0, 8);
                lblScaling_IM.Text = scale;

                // Load Offsets
                string offset = imData.offset.ToString();
                // The offset is cut to 8 characters in the same way as the scalar.
                if (offset.Length > 8)
                    offset = offset.Substring(0, 8);

                lblOffset_IM.Text = offset;

                // Mains voltage is shown only for ZEN16 meters; on GF40 that control is left as it
                // was.
                if(gMeterType == MeterType.ZEN16)
                    numMainsV_IM.Value = (decimal)imData.mainsV;

                // GF40 AO output
                if(gMeterType == MeterType.GF40)
                {
                    // The analogue-output input points use the channel's decimal places, so they
                    // are divided by the same factor as the trim. For example, inputZeroAO 500
                    // with 1 decimal place shows as 50.0.
                    Helper.SetupNumControlForDP(numInZero_AO, imData.decimalPlaces, Int16.MinValue, Int16.MaxValue);
                    Helper.SetupNumControlForDP(numInFull_AO, imData.decimalPlaces, Int16.MinValue, Int16.MaxValue);

                    numInZero_AO.Value = (decimal)cu.gConfigData_Alt.configDataGen.inputZeroAO / factor_trim;
                    numInFull_AO.Value = (decimal)cu.gConfigData_Alt.configDataGen.inputFullAO / factor_trim;
                    // The output points are stored in thousandths and always divided by 1000,
                    // whatever the channel's decimal places. For example, outputFullAO 20000 shows
                    // as 20.000.
                    numOutZero_AO.Value = (decimal)cu.gConfigData_Alt.configDataGen.outputZeroAO / 1000;
                    numOutFull_AO.Value = (decimal)cu.gConfigData_Alt.configDataGen.outputFullAO / 1000;
                }
            }
            catch (Exception ex)
            {
                // Controls already set before the exception keep their new values; later controls
                // keep their old ones.
                Debug.WriteLine("Error loading controls: " + ex);
            }

            // This is reached after both a normal run and a caught exception inside the outer try.
            sensitiveApplyColor = true;
        }

    }
}
