/*
 * Edits one input channel of the connected device. LoadChannel takes the channel's most recent
 * copy (Statix.deviceAlt before Statix.device) and reads it from the device the first time. It
 * then fills the combos and controls with isLoading set and lays out only the panels that the
 * device and the input mode use. Control handlers re-run the layout and report edits through
 * ValueChanged. SaveUItoDataClass, and the handlers for scaling, linearisation and counter reset,
 * stage values in the channel's copy in Statix.deviceAlt; GetAltIndex_AddIfItDoesntExist creates
 * that copy on first use. Clicks on labels select help blocks through ScrollToDivAndSelect, using
 * the id constants.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Define.Utilities;
using WorkBench.DataClasses;
using WorkBench.UI.Configurator;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// The input channel page: mode, type and range, units, decimal places, trim, filter, clamps
    /// and scaling of one input (IMDataClass), and on Merlin/Sentry and transmitters the display
    /// and the analog output. It shows the most recent copy of the channel (Statix.deviceAlt, else
    /// Statix.device) and stages edits in Statix.deviceAlt.
    /// </summary>
    public partial class InputsUC : IBaseChannelClass
    {
        // cmbInputMode lists the modes with the temperature sensors as one entry, cmbInputType the
        // temperature sensors, cmbInputRange the ranges of the chosen type.
        private ComboBoxMapper<SensorType> mapInputMode1;
        private ComboBoxMapper<SensorType> mapInputMode2;
        private ComboBoxMapper<SensorRange> mapInputRangeType;

        /// <summary>
        /// These match the order in which the constructor fills cmbTemp: °F at index 0, then °C at
        /// index 1.
        /// </summary>
        private int cmbTemp_degFIndex = 0;
        private int cmbTemp_degCIndex = 1;
        /// <summary>
        /// The cmbTemp entry seen last. It starts at -1, so the first real choice differs from it
        /// and counts as an edit.
        /// </summary>
        private int cmbTemp_LastSelectedInd = -1;

        // Entries of cmbScalingOffsetMode; -1 where the input type does not offer the mode.
        private int factoryScaleInd = 0;
        /// <summary>
        /// These start values fit a combo that has all three entries. FormatScalingCombo sets them
        /// again for each sensor type; a potentiometer, for example, gets custom -1 and 2-point 1.
        /// </summary>
        private int customScaleInd = 1;
        private int twoPointInd = 2;

        // Entries of cmbOutputMode.
        private int aoIndex_mA_0to20 = 0;
        /// <summary>
        /// These match the order in which the constructor adds 0-20mA, 4-20mA, 0-10V and +/-10V to
        /// cmbOutputMode. SaveOutputToDataClass and cmbOutputMode_SelectedIndexChanged compare the
        /// selected index against them.
        /// </summary>
        private int aoIndex_mA_4to20 = 1;
        private int aoIndex_V_0to10 = 2;
        private int aoIndex_V_neg10to10 = 3;

        // Blocks of the input help page.
        private const string id_Input = "input-mode";
        /// <summary>
        /// Each id is passed to ScrollToDivAndSelect and must equal an element id in the help page;
        /// otherwise no block is scrolled to or selected.
        /// </summary>
        private const string id_InputRange = "input-range";
        private const string id_ChanName = "channel-name";
        private const string id_EngUnits = "engineering-units";
        private const string id_EngUnitsFlow = "engineering-units-flow";
        private const string id_EngUnitsAccs = "engineering-units-accs";
        private const string id_TempScale = "temperature-scale";
        private const string id_OffsetTrim = "offset-trim";
        private const string id_FilterTime = "filter-time-constant";
        private const string id_JumpRange = "jumpRange";
        private const string id_DecPlaces = "decimal-places";
        private const string id_Lin = "linearization";
        private const string id_Clamping = "clamping";
        private const string id_EnableZero = "enable-zero";
        private const string id_ScalingOffset = "scaling-offset";
        private const string id_Display = "display";
        private const string id_Brightness = "brightness";
        private const string id_AutoRanging = "auto-ranging";
        private const string id_Output = "output";

        /// <summary>
        /// The clamping panel's height while only its header shows. ToggleClamping compares the
        /// current height with this value to decide which way to switch.
        /// </summary>
        private const int clampingCollapsedHeight = 22;
        /// <summary>
        /// The clamping panel's designer height. The constructor reads it before collapsing the
        /// panel, so the panel can be opened to full size again.
        /// </summary>
        private int clampingExpandedHeight;

        // The scaling editor, shown under the scaling panel while open.
        private ScalingOffsetUC scalingOffsetUC = new ScalingOffsetUC();

        public InputsUC()
        {
            // Must run first, because the mappers and item lists below use the designer's combos.
            InitializeComponent();

            // Each mapper ties a combo's entries to the sensor values they stand for. The lists
            // are filled per device and type by SetupInputModeCombos and
            // SetupInputRangeCmbFromType.
            mapInputMode1 = new ComboBoxMapper<SensorType>(cmbInputMode);
            mapInputMode2 = new ComboBoxMapper<SensorType>(cmbInputType);
            mapInputRangeType = new ComboBoxMapper<SensorRange>(cmbInputRange);

            // (char)176 is the degree sign, so the entries read °F and °C at the indices held in
            // cmbTemp_degFIndex and cmbTemp_degCIndex.
            cmbTemp.Items.Clear();
            cmbTemp.Items.Add((char)176 + "F");
            cmbTemp.Items.Add((char)176 + "C");

            // The order here must match the aoIndex_ fields, which map entries to AOMode values.
            cmbOutputMode.Items.Clear();
            cmbOutputMode.Items.AddRange(new object[] { "0-20mA", "4-20mA", "0-10V", "+/-10V" });

            // The clamp fields show once "Manually Adjust Clamping" is clicked.
            clampingExpandedHeight = pnlClamping.Height;
            // The panel is collapsed only after its full height has been saved in
            // clampingExpandedHeight.
            pnlClamping.Height = clampingCollapsedHeight;

            // The scaling editor shows (in pnlScalingOffset_Content) once "Edit" is clicked. Its
            // events are static: each page takes those of its own editor only.
            pnlScalingOffset_Content.Visible = false;
            // Every page subscribes to the same static events, so the handlers compare the sender
            // with their own scalingOffsetUC before doing anything.
            ScalingOffsetUC.DoneClicked += ScalingOffsetUC_DoneClicked;
            ScalingOffsetUC.CancelClicked += ScalingOffsetUC_CancelClicked;
            // A static event keeps a reference to each subscribed page, so without this unhooking
            // a disposed page would still receive the editor's Done and Cancel.
            Disposed += (s, e) => { ScalingOffsetUC.DoneClicked -= ScalingOffsetUC_DoneClicked; ScalingOffsetUC.CancelClicked -= ScalingOffsetUC_CancelClicked; };
        }

        private void InputsUC_Load(object sender, EventArgs e)
        {
        }

        #region Load and save

        /// <summary>
        /// Returns false when neither device copy has the channel, or when its first read fails. In
        /// that case selChannel already names the new channel, but the controls still show the
        /// previous one.
        /// </summary>
        public bool LoadChannel(string channel)
        {
            // Pending edits are staged while selChannel still names their channel.
            if (currentUIaltered)
                SaveUItoDataClass();

            // Set only after the pending edits are staged, since SaveUItoDataClass writes to
            // whichever channel selChannel names.
            selChannel = channel;

            // A channel with staged edits loads from deviceAlt, so changes that have not been
            // applied show again when the user comes back to it.
            IMDataClass imData = GetMostRecentIMData(selChannel);
            if (imData == null)
                return false;

            // A wait cursor covers the possible device read. Each return path below restores the
            // default cursor.
            this.Cursor = Cursors.WaitCursor;
            // The channel is read from the device once; a failed read leaves the page as it was.
            if (!imData.hasBeenRead && !imData.ReadInputModule())
            {
                this.Cursor = Cursors.Default;
                return false;
            }

            // With isLoading set, the combo handlers ignore the refill instead of taking it as an
            // edit or resetting the type and range.
            isLoading = true;

            // The mode lists are filled first, then the scaling modes for the stored sensor type,
            // so that the load step can select entries that exist.
            SetupInputModeCombos();
            FormatScalingCombo(imData.sensorType);

            // The image is named after the channel, for example title_7.png or title_A.png, in the
            // general image folder.
            pbChanNum.BackgroundImage = Image.FromFile(Statix.filePath_Gen + "title_" + selChannel + ".png");
            lblCurrentValue.Text = "";
            // Sets both the text and the length limit from the stored name.
            imData.name.SetupTextBoxValueAndMaxLength(txtChanName);

            // Fills the remaining controls from the channel data chosen above. SaveUItoDataClass
            // reverses this.
            LoadControlsfromDataClass_Input(imData);

            // Layout follows the controls just filled.
            SetupModuleUIforMode();

            // Cleared only after layout, so control changes made while laying out are not reported
            // as edits either.
            isLoading = false;
            this.Cursor = Cursors.Default;
            return true;
        }

        /// <summary>
        /// Any pending edits are staged first by LoadChannel, so a reload shows them from deviceAlt
        /// rather than dropping them.
        /// </summary>
        public bool ReloadChannel()
        {
            return LoadChannel(selChannel);
        }

        /// <summary>
        /// Stages the controls in the channel's copy in Statix.deviceAlt (made from Statix.device
        /// the first time); the inverse of LoadControlsfromDataClass_Input.
        /// </summary>
        public void SaveUItoDataClass()
        {
            // dev gives the device kind and tests; alt is where the values go.
            Device dev = Statix.device;
            Device alt = Statix.deviceAlt;
            // Staging always goes to the deviceAlt copy. The first save of a channel copies the
            // device's entry.
            IMDataClass imData = alt.listIMdata[GetAltIndex_AddIfItDoesntExist(selChannel)];

            // Only Zen devices keep a channel name.
            if (dev.isZen)
                imData.name.value = txtChanName.Text;
            // The purchase reference is a device-wide value, kept on deviceAlt itself.
            if (Statix.oemComp == Define.ProductInfo.OEM_Comp.IXTAVIA)
                alt.purchaseRef = txtPurchaseRef_Ixtavia.Text;

            // Fixed inputs (Nimbus, IoT Bridge) keep their mode.
            if (!dev.isNimbusIoTBridge)
                GetSensorTypeAndRangeFromCurrentUI(ref imData.sensorType, ref imData.sensorRange);

            // Temperature covers TC, RTD and NTC. It decides the units branch below, and later
            // whether linearisation is forced off.
            bool isTemp = IsTemperature(imData.sensorType);

            // Units
            if (isTemp)
            {
                // Temperature units follow the scale combo; index 1 (°C) stores "degC", anything
                // else "degF".
                imData.tempScaleIsCelcius = cmbTemp.SelectedIndex == cmbTemp_degCIndex;
                // Temperature sensors store a fixed unit text instead of the free units text.
                imData.engUnits.value = imData.tempScaleIsCelcius ? "degC" : "degF";
            }
            else if (IsFlowRate(imData.sensorRange))
            {
                // Stored as "unit/rate"; "cubics (m³)" is stored as "cubics".
                if (cmbEngUnits_Unit.SelectedIndex > -1 && cmbEngUnits_Rate.SelectedIndex > -1)
                {
                    // Unit entry 2 stores the word "cubics". Other units are stored as shown; for
                    // example, entry 2 with rate X stores "cubics/X".
                    string unit = cmbEngUnits_Unit.SelectedIndex == 2 ? "cubics" : cmbEngUnits_Unit.SelectedItem.ToString();
                    // The value is left as before when either the unit or the rate combo has no
                    // selection.
                    imData.engUnits.value = unit + "/" + cmbEngUnits_Rate.SelectedItem.ToString();
                }
            }
            else if (imData.sensorType == SensorType.Current)
                imData.engUnits.value = cmbEngUnits_Current_IM.SelectedItem == null ? "" : cmbEngUnits_Current_IM.SelectedItem.ToString();
            else
                imData.engUnits.value = txtEngUnits_IM.Text;

            // Decimal places: fixed for temperature and current sensors
            if (imData.sensorType == SensorType.TC || imData.sensorType == SensorType.NTC)
                imData.decimalPlaces = 1;
            else if (imData.sensorType == SensorType.RTD)
                imData.decimalPlaces = (imData.sensorRange == SensorRange.PT100_2dp || imData.sensorRange == SensorRange.PT1000_2dp) ? 2 : 1;
            else if (imData.sensorType == SensorType.Current)
                imData.decimalPlaces = 2;
            else if (dev.isMerlinSentry || dev.deviceType == Define.ProductInfo.DeviceType.NITESENTRY || dev.deviceType == Define.ProductInfo.DeviceType.NITESENTRY_LOG)
                imData.decimalPlaces = Convert.ToInt32(pbDP.Tag);
            else if (cmbDP_IM.SelectedIndex != -1)
                imData.decimalPlaces = cmbDP_IM.SelectedIndex;

            // Fixed-point values are stored as integers at the places the control shows.
            if (imData.sensorType == SensorType.Current)
                imData.offsetTrim = 0;
            else
            {
                // On a transmitter with a Celsius TC or RTD input, the trim is multiplied by 1.8
                // before storing; for example, 2.0 becomes 3.6.
                decimal trim = numOffsetTrim.Value;
                if (dev.isTransmitter && (imData.sensorType == SensorType.TC || imData.sensorType == SensorType.RTD) && imData.tempScaleIsCelcius)
                    trim *= (decimal)1.8;
                // ToShort stores the trim as a raw integer at the control's decimal places: 3.6 at
                // one place is stored as 36.
                imData.offsetTrim = ToShort(trim, numOffsetTrim.DecimalPlaces);
            }

            // Counters and current sensors have no filter.
            if (imData.sensorType == SensorType.Current || IsCounter(imData.sensorRange))
                imData.filterTime = 0;
            else
                imData.filterTime = (int)numFilterTime.Value;

            // Stored as the control's whole value, truncated to an integer.
            imData.sensorError = (short)numSensorError.Value;
            // Each clamp limit uses its own control's decimal places: 100.0 at one place stores
            // 1000, and a raw value past the 16-bit range is clamped to it.
            imData.limitOutMin = ToShort(numLimitOut_Min.Value, numLimitOut_Min.DecimalPlaces);
            // Raw values are computed the same way as the minimum above.
            imData.limitOutMax = ToShort(numLimitOut_Max.Value, numLimitOut_Max.DecimalPlaces);

            // These types have no linearisation.
            if (isTemp || imData.sensorType == SensorType.POT || imData.sensorType == SensorType.Current ||
                imData.sensorRange == SensorRange.mV_0to200)
                imData.linTableActive = false;
            else
                imData.linTableActive = pnlLinEnabled.Tag != null && pnlLinEnabled.Tag.ToString() == "1";

            // The mains voltage is shown, and kept, for current sensors only.
            if (dev.isZen && imData.sensorType == SensorType.Current)
                imData.mainsV = (int)numMainsV_IM.Value;

            // Display, tare and analog output of Merlin/Sentry and transmitters
            alt.brightness = (byte)tbarBrightness.Value;
            // Rounding is saved only for Merlin/Sentry and Nitesentry models; its switch is on
            // when the Tag is "1".
            if (dev.isMerlinSentry || dev.deviceType == Define.ProductInfo.DeviceType.NITESENTRY || dev.deviceType == Define.ProductInfo.DeviceType.NITESENTRY_LOG)
                imData.enableRounding_Merlin = pnlAutoRangingEnabled.Tag != null && pnlAutoRangingEnabled.Tag.ToString() == "1";
            // Tare settings belong to the device as a whole, so they go to deviceAlt rather than
            // to the channel. Entry 1 of cmbSaveZero keeps the tare value over a reset.
            if (dev.isSentryOrMerlinV2Plus)
            {
                alt.enableTare = pnlEnableZeroSwitch.Tag != null && pnlEnableZeroSwitch.Tag.ToString() == "1";
                alt.saveTareValOnReset = cmbSaveZero.SelectedIndex == 1;
            }
            // Output settings are staged last, since they use the decimal places and sensor type
            // set above.
            SaveOutputToDataClass(imData);

            // Cleared last, so that a later LoadChannel or Edit click does not stage the same
            // controls again.
            currentUIaltered = false;
        }

        /// <summary>The analog output points, mode and fail state, as LoadControlsfromDataClass_Input shows them.</summary>
        private void SaveOutputToDataClass(IMDataClass imData)
        {
            Device dev = Statix.device;
            Device alt = Statix.deviceAlt;

            // Only these two models take the output mode from the combo. Other models keep the
            // loaded imData.outputMode, which still decides the mA or mV point set below.
            if (dev.deviceType == Define.ProductInfo.DeviceType.MERLIN_MA_HW || dev.deviceType == Define.ProductInfo.DeviceType.MERLIN_MA_LITE)
            {
                int mode = cmbOutputMode.SelectedIndex;
                if (mode == aoIndex_mA_0to20) imData.outputMode = AOMode.mA_0to20;
                else if (mode == aoIndex_mA_4to20) imData.outputMode = AOMode.mA_4to20;
                else if (mode == aoIndex_V_0to10) imData.outputMode = AOMode.V_0to10;
                else if (mode == aoIndex_V_neg10to10) imData.outputMode = AOMode.V_neg10to10;
            }

            if (dev.isMerlinSentry)
            {
                // Input points are scaled by the channel's decimal places and truncated; for
                // example, 50.0 with one place gives 500.
                int inZero = (int)ToScaled(numInZero_Output.Value, imData.decimalPlaces);
                int inFull = (int)ToScaled(numInFull_Output.Value, imData.decimalPlaces);
                // Output points are scaled by 1000 and truncated; for example, 4.000 mA gives 4000
                // and 10 V gives 10000.
                int outZero = (int)(numOutZero_Output.Value * 1000);
                int outFull = (int)(numOutFull_Output.Value * 1000);
                // A MERLIN_2_0, or any current output mode, writes the mA point set; otherwise the
                // mV set is written. The set not chosen keeps its stored values.
                if (dev.deviceType == Define.ProductInfo.DeviceType.MERLIN_2_0 ||
                    imData.outputMode == AOMode.mA_0to20 || imData.outputMode == AOMode.mA_4to20)
                {
                    alt.inputZeroAO_mA = inZero; alt.inputFullAO_mA = inFull;
                    alt.outputZeroAO_mA = outZero; alt.outputFullAO_mA = outFull;
                }
                else
                {
                    alt.inputZeroAO_mV = inZero; alt.inputFullAO_mV = inFull;
                    alt.outputZeroAO_mV = outZero; alt.outputFullAO_mV = outFull;
                }
            }
            else if (dev.isTransmitter)
            {
                // Transmitters keep the points per channel, as whole numbers truncated from the
                // controls, with no decimal scaling.
                imData.output_zeroIn = (int)numInZero_Output.Value;
                imData.output_fullIn = (int)numInFull_Output.Value;
                imData.output_zeroOut = (int)numOutZero_Output.Value;
                imData.output_fullOut = (int)numOutFull_Output.Value;
            }
            else if (dev.deviceType == Define.ProductInfo.DeviceType.NITESENTRY || dev.deviceType == Define.ProductInfo.DeviceType.NITESENTRY_LOG)
            {
                // Nitesentry models take only the two input points; their output points are not
                // written here.
                imData.output_zeroIn = (int)numInZero_Output.Value;
                imData.output_fullIn = (int)numInFull_Output.Value;
            }

            // Skipped while no fail state is selected. Entry 1 means high. A transmitter keeps
            // this per channel as sensorFail; Sentry and Merlin V2+ keep it on the device as
            // aoFailHigh.
            if ((dev.isSentryOrMerlinV2Plus || dev.isTransmitter) && cmbOutputFailState.SelectedIndex != -1)
            {
                bool failHigh = cmbOutputFailState.SelectedIndex == 1;
                if (dev.isTransmitter)
                    imData.sensorFail = failHigh ? SensorFail.HIGH : SensorFail.LOW;
                else
                    alt.aoFailHigh = failHigh;
            }
        }

        /// <summary>
        /// Multiplies by ten to the power dp without rounding; for example, 12.34 with dp 2 gives
        /// 1234. Callers that cast the result to int drop any fraction.
        /// </summary>
        private static decimal ToScaled(decimal value, int dp)
        {
            return value * (decimal)Math.Pow(10, dp);
        }

        /// <summary>A value shown with dp places as its 16-bit raw integer, clamped to the 16-bit range.</summary>
        private static short ToShort(decimal value, int dp)
        {
            // Rounded before clamping: 12.345 at dp 2 becomes 1234.5, then 1234, because decimal
            // Math.Round rounds halves to even. A raw 40000 becomes 32767.
            decimal raw = Math.Round(ToScaled(value, dp));
            if (raw > short.MaxValue) raw = short.MaxValue;
            if (raw < short.MinValue) raw = short.MinValue;
            return (short)raw;
        }

        /// <summary>
        /// deviceAlt is checked first because its copy holds the staged edits. Returns null when
        /// neither device has the channel.
        /// </summary>
        private static IMDataClass GetMostRecentIMData(string channel)
        {
            int index = Statix.deviceAlt.GetIMdataIndexUsingChanNum(channel);
            if (index != -1)
                return Statix.deviceAlt.listIMdata[index];
            index = Statix.device.GetIMdataIndexUsingChanNum(channel);
            return index == -1 ? null : Statix.device.listIMdata[index];
        }

        private int GetAltIndex_AddIfItDoesntExist(string channel)
        {
            // Edits go to a copy in deviceAlt, made from the device's entry the first time.
            int altIndex = Statix.deviceAlt.GetIMdataIndexUsingChanNum(channel);
            if (altIndex == -1)
            {
                // The device must hold the channel, since its index is used without a check.
                IMDataClass imDataClass = Statix.device.listIMdata[Statix.device.GetIMdataIndexUsingChanNum(channel)];
                // The copy is made against deviceAlt, and later edits change only the copy, not
                // the device's entry.
                Statix.deviceAlt.listIMdata.Add(new IMDataClass(imDataClass, Statix.deviceAlt));
                // The copy is appended, so its index is the last in the list.
                altIndex = Statix.deviceAlt.listIMdata.Count - 1;
            }
            return altIndex;
        }

        #endregion

        #region Combos

        private static bool IsTemperature(SensorType type)
        {
            // These three types share fixed units, fixed decimal places, the temperature panels
            // and having no linearisation.
            return type == SensorType.TC || type == SensorType.RTD || type == SensorType.NTC;
        }

        private static bool IsCounter(SensorRange range)
        {
            // Counting ranges have no filter time and offer the counter reset panel on Zen
            // devices.
            return range == SensorRange.CountFast || range == SensorRange.CountDebounced || range == SensorRange.FlowCount;
        }

        private static bool IsFlowRate(SensorRange range)
        {
            // These ranges store units as "unit/rate" and show the flow-rate units panel.
            return range == SensorRange.FlowRate || range == SensorRange.mA_0to20_flowRate ||
                   range == SensorRange.mA_4to20_flowRate || range == SensorRange.V_0to10_flowRate;
        }

        /// <summary>The modes of the device's inputs: Zens have pulse, current sensor and attenuator inputs.</summary>
        private void SetupInputModeCombos()
        {
            // Zen devices get seven modes (Temperature, mA, VDC, Digital Pulse, Potentiometer,
            // current sensor, attenuator); other devices get four.
            bool isZen = Statix.device.isZen;

            mapInputMode1.ClearItems();
            // One entry stands for all temperature sensors. TEMP_CATEGORY marks it, and
            // cmbInputType chooses the actual sensor.
            mapInputMode1.AddItem("Temperature", SensorType.TEMP_CATEGORY);
            mapInputMode1.AddItem("mA", SensorType.mA);
            mapInputMode1.AddItem("VDC", SensorType.V);
            if (isZen)
                mapInputMode1.AddItem("Digital Pulse", SensorType.PULSE);
            mapInputMode1.AddItem("Potentiometer", SensorType.POT);
            if (isZen)
            {
                mapInputMode1.AddItem("Define Current Sensor", SensorType.Current);
                mapInputMode1.AddItem("Define Attenuator (HVA-1000)", SensorType.Atten);
            }
            // The collected entries go into the combo in the order in which they were added.
            mapInputMode1.AddItemsToCombobox();

            mapInputMode2.ClearItems();
            mapInputMode2.AddItem("Thermocouple", SensorType.TC);
            mapInputMode2.AddItem("RTD", SensorType.RTD);
            // NTC is offered only on devices that are not Zen, so a Zen's type list has two
            // entries.
            if (!isZen)
                mapInputMode2.AddItem("NTC", SensorType.NTC);
            mapInputMode2.AddItemsToCombobox();
        }

        /// <summary>Fills cmbInputRange with the ranges of a sensor type; nothing is selected.</summary>
        private void SetupInputRangeCmbFromType(SensorType sensorType)
        {
            // Every call rebuilds the list and resets the label; temperature, pulse and current
            // types relabel it below.
            mapInputRangeType.ClearItems();
            lblInputRange.Text = "Input Range";

            switch (sensorType)
            {
                case SensorType.TC:
                    lblInputRange.Text = "Sensor Type";
                    // The names and ranges are paired by position: "J type" maps to SensorRange.J,
                    // and so on up to E.
                    string[] tcNames = { "J", "K", "R", "S", "T", "B", "N", "E" };
                    SensorRange[] tcRanges = { SensorRange.J, SensorRange.K, SensorRange.R, SensorRange.S,
                                               SensorRange.T, SensorRange.B, SensorRange.N, SensorRange.E };
                    for (int i = 0; i < tcNames.Length; i++)
                        mapInputRangeType.AddItem(tcNames[i] + " type", tcRanges[i]);
                    break;
                case SensorType.RTD:
                    lblInputRange.Text = "Sensor Type";
                    mapInputRangeType.AddItem("PT100 - 0.1 resolution", SensorRange.PT100_1dp);
                    mapInputRangeType.AddItem("PT1000 - 0.1 resolution", SensorRange.PT1000_1dp);
                    mapInputRangeType.AddItem("PT100 - 0.01 resolution", SensorRange.PT100_2dp);
                    mapInputRangeType.AddItem("PT1000 - 0.01 resolution", SensorRange.PT1000_2dp);
                    break;
                case SensorType.NTC:
                    lblInputRange.Text = "Sensor Type";
                    mapInputRangeType.AddItem("10K (Beta 3984)", SensorRange.NTC_1);
                    mapInputRangeType.AddItem("10K (Beta 3435)", SensorRange.NTC_2);
                    break;
                case SensorType.mA:
                    // A flow-rate range shows as its plain range with chkFlowRateInput ticked.
                    mapInputRangeType.AddItem("0-20mA", new[] { SensorRange.mA_0to20, SensorRange.mA_0to20_flowRate });
                    // As with 0-20mA, one entry covers the plain range and its flow-rate form, so
                    // a stored flow-rate range still finds its entry.
                    mapInputRangeType.AddItem("4-20mA", new[] { SensorRange.mA_4to20, SensorRange.mA_4to20_flowRate });
                    break;
                case SensorType.V:
                    mapInputRangeType.AddItem("+/-200mV DC", SensorRange.mV_0to200);
                    mapInputRangeType.AddItem("-200mV to 1V DC", SensorRange.V_0to1);
                    // Only the 0-10V range has a flow-rate form; the other voltage ranges map to
                    // one value each.
                    mapInputRangeType.AddItem("0-10V DC", new[] { SensorRange.V_0to10, SensorRange.V_0to10_flowRate });
                    mapInputRangeType.AddItem("0-18V DC", SensorRange.V_0to18);
                    break;
                case SensorType.PULSE:
                    lblInputRange.Text = "Input Type";
                    mapInputRangeType.AddItem("General Fast Counter", SensorRange.CountFast);
                    mapInputRangeType.AddItem("General Debounced Counter", SensorRange.CountDebounced);
                    mapInputRangeType.AddItem("General Frequency", SensorRange.FreqGen);
                    mapInputRangeType.AddItem("Flow Count", SensorRange.FlowCount);
                    mapInputRangeType.AddItem("Flow Rate  (0-2000.0Hz)", SensorRange.FlowRate);
                    mapInputRangeType.AddItem("RPM  (0-2000.0Hz)", SensorRange.RPM);
                    break;
                case SensorType.POT:
                    mapInputRangeType.AddItem("Low Range (<2k\u03A9)", SensorRange.POT_0to1);
                    mapInputRangeType.AddItem("High Range (>2k\u03A9)", SensorRange.POT_0to18);
                    break;
                case SensorType.Current:
                    // The sensor model; cmbJumpRange_IM picks the range of each (100, 150, 200 A).
                    lblInputRange.Text = "Sensor Type";
                    // Each model carries three ranges in jump order 100, 150, 200 A, which
                    // GetSensorTypeAndRangeFromCurrentUI chooses by cmbJumpRange_IM's index.
                    mapInputRangeType.AddItem("ACCS-010", new[] { SensorRange.Current_010_100, SensorRange.Current_010_150, SensorRange.Current_010_200 });
                    mapInputRangeType.AddItem("ACCS-420", new[] { SensorRange.Current_420_100, SensorRange.Current_420_150, SensorRange.Current_420_200 });
                    break;
                case SensorType.Atten:
                    mapInputRangeType.AddItem("0-100.00V", SensorRange.Atten_2dp);
                    mapInputRangeType.AddItem("0-1000.0V", SensorRange.Atten_1dp);
                    break;
            }
            // A type with no case here, such as TEMP_CATEGORY, leaves the range combo empty.
            mapInputRangeType.AddItemsToCombobox();
        }

        /// <summary>The sensor type and range the mode, type, range, flow-rate and jump-range controls give.</summary>
        private void GetSensorTypeAndRangeFromCurrentUI(ref SensorType sensorType, ref SensorRange sensorRange)
        {
            // Returns early when a combo has no selection, so the caller's stored type and range
            // are kept for whatever cannot be read from the controls.
            if (mapInputMode1.SelectedItemIsNull)
                return;
            SensorType type = mapInputMode1.selectedItem;
            if (type == SensorType.TEMP_CATEGORY)
            {
                if (mapInputMode2.SelectedItemIsNull)
                    return;
                type = mapInputMode2.selectedItem;
            }
            // The type is written before the range check, so a chosen type with no range updates
            // only the type.
            sensorType = type;

            if (mapInputRangeType.SelectedItemIsNull)
                return;
            if (type == SensorType.Current)
            {
                // No jump selection counts as the first range. For example, ACCS-420 with jump
                // entry 2 asks for the third range of that entry, Current_420_200.
                int jump = cmbJumpRange_IM.SelectedIndex == -1 ? 0 : cmbJumpRange_IM.SelectedIndex;
                sensorRange = mapInputRangeType.GetSpecificItemType(cmbInputRange.SelectedIndex, jump);
                return;
            }

            SensorRange range = mapInputRangeType.selectedItem;
            // The combo shows plain ranges, and the tick turns, for example, mA_4to20 into
            // mA_4to20_flowRate. Other ranges ignore the tick.
            if (chkFlowRateInput.Checked)
            {
                if (range == SensorRange.mA_0to20) range = SensorRange.mA_0to20_flowRate;
                else if (range == SensorRange.mA_4to20) range = SensorRange.mA_4to20_flowRate;
                else if (range == SensorRange.V_0to10) range = SensorRange.V_0to10_flowRate;
            }
            sensorRange = range;
        }

        /// <summary>
        /// The scaling modes of a sensor type: live 2-point calibration for mA, V and
        /// potentiometers, custom scaling for all but potentiometers.
        /// </summary>
        private void FormatScalingCombo(SensorType sensorType)
        {
            // 2-point calibration is offered for mA, V and potentiometer inputs only.
            bool show2pt = sensorType == SensorType.mA || sensorType == SensorType.V || sensorType == SensorType.POT;
            // Custom scaling is offered for every type except potentiometers.
            bool showCustom = sensorType != SensorType.POT;

            cmbScalingOffsetMode.Items.Clear();
            cmbScalingOffsetMode.Items.Add("Default (1:1)");
            // The indices are reset for each type, so a mode the type lacks is -1 and matches no
            // combo entry in StageScalingMode.
            factoryScaleInd = 0;
            customScaleInd = -1;
            twoPointInd = -1;
            // Items.Add returns the new entry's index: an mA input gets custom 1 and 2-point 2,
            // and a potentiometer gets 2-point 1.
            if (showCustom)
                customScaleInd = cmbScalingOffsetMode.Items.Add("Custom Scaling/Offset");
            if (show2pt)
                twoPointInd = cmbScalingOffsetMode.Items.Add("Live 2-Point Calibration");
        }

        /// <summary>
        /// Merlin/Sentry decimal places (0-3), shown as a display image with up/down arrows that
        /// stop at the ends; pbDP.Tag holds the value.
        /// </summary>
        private void DPChanged_MerlinSentry(int dp)
        {
            // The display image shows the chosen decimal point position, for example
            // disp_Decimal2.png for two places.
            pbDP.Image = Image.FromFile(Statix.filePath_ToolBox + "disp_Decimal" + dp + ".png");
            pbDP.Tag = dp;

            // dp 3 disables the up arrow and dp 0 the down arrow, so clicking the arrows keeps the
            // Tag within 0 to 3.
            pbDPup.Enabled = dp < 3;
            pbDPup.Image = Image.FromFile(Statix.filePath_Gen + (pbDPup.Enabled ? "disp_ArrowUp.png" : "disp_ArrowUp_Inactive.png"));
            pbDPdown.Enabled = dp > 0;
            pbDPdown.Image = Image.FromFile(Statix.filePath_Gen + (pbDPdown.Enabled ? "disp_ArrowDwn.png" : "disp_ArrowDwn_Inactive.png"));
        }

        /// <summary>
        /// The fail level of a current output (NAMUR low 3.5 mA, high 21.1 mA); voltage outputs
        /// have none.
        /// </summary>
        private void SetupFailStateCombo(AOMode outputMode, bool failHigh)
        {
            // Hidden for the 0-10V and +/-10V modes and shown for current modes. The combo is set
            // either way, with entry 1 meaning high.
            pnlOutputFailState.Visible = outputMode != AOMode.V_0to10 && outputMode != AOMode.V_neg10to10;
            cmbOutputFailState.SelectedIndex = failHigh ? 1 : 0;
        }

        #endregion

        #region Layout

        /// <summary>
        /// Shows the panels the device and the input's current mode use, one under another, and the
        /// sections (input, scaling, display, output) in one column; hides the rest.
        /// </summary>
        private void SetupModuleUIforMode()
        {
            // Rebuilds the whole layout on every call; it runs on load, on most mode changes, on
            // clamping toggles and when the scaling editor closes.
            Device dev = Statix.device;
            SensorType type = SensorType.NULL;
            SensorRange range = SensorRange.NULL;
            // The stored type and range are the fallback. The controls override them below, so the
            // layout follows choices that are not yet staged.
            IMDataClass imData = GetMostRecentIMData(selChannel);
            if (imData != null)
            {
                type = imData.sensorType;
                range = imData.sensorRange;
            }
            // Fixed-input devices show their mode read-only, so only the stored values apply to
            // them.
            if (!dev.isNimbusIoTBridge)
                GetSensorTypeAndRangeFromCurrentUI(ref type, ref range);
            bool isTemp = IsTemperature(type);
            // These are the same device kinds for which SaveOutputToDataClass stores output
            // points.
            bool hasOutput = dev.isMerlinSentry || dev.isTransmitter ||
                             dev.deviceType == Define.ProductInfo.DeviceType.NITESENTRY ||
                             dev.deviceType == Define.ProductInfo.DeviceType.NITESENTRY_LOG;

            // Panels are stacked in the order added, so this list order is the on-screen order of
            // the input section.
            List<Panel> inputPanels = new List<Panel>();
            inputPanels.Add(pnlInputTitle);
            if (dev.isZen)
            {
                inputPanels.Add(pnlCurrentValue);
                inputPanels.Add(pnlChanName_IM);

                // A counter's reset value, for the range the device has (not one not yet applied).
                int devIndex = dev.GetIMdataIndexUsingChanNum(selChannel);
                if (devIndex != -1 && IsCounter(dev.listIMdata[devIndex].sensorRange))
                {
                    inputPanels.Add(pnlResetVal_IM);
                    // The reset value control takes the decimal places of the device's range and
                    // allows the full int range.
                    Helper.SetupNumControlForDP(numResetValIMs, dev.listIMdata[devIndex].decimalPlaces, int.MinValue, int.MaxValue);
                }
            }
            if (Statix.oemComp == Define.ProductInfo.OEM_Comp.IXTAVIA)
                inputPanels.Add(pnlPurchaseRef_Ixtavia);

            // Nimbus and IoT Bridge show a read-only mode panel instead of the mode, type and
            // range combos.
            if (dev.isNimbusIoTBridge)
                inputPanels.Add(pnlInputMode_ReadOnly);
            else
            {
                inputPanels.Add(pnlInputMode);
                if (isTemp)
                    inputPanels.Add(pnlInputType);
                inputPanels.Add(pnlSensorType);
            }

            // The flow-rate tick appears only on Zen mA inputs and 0-10V ranges; its label reads
            // "mA Input..." or "V Input..." to match.
            if (dev.isZen && (type == SensorType.mA || range == SensorRange.V_0to10 || range == SensorRange.V_0to10_flowRate))
            {
                chkFlowRateInput.Text = (type == SensorType.mA ? "mA" : "V") + " Input is Representing Flow Rate";
                inputPanels.Add(pnlFlowRateInput);
            }

            // Temperature inputs get scale, trim and filter only; there are no units, decimal
            // places or linearisation.
            if (isTemp)
            {
                inputPanels.Add(pnlTempScale);
                inputPanels.Add(pnlOffsetTrim_IM);
                inputPanels.Add(pnlFilterTime_IM);
            }
            else if (type == SensorType.Current)
            {
                // Current sensors show a units choice on Zen; entry 0 needs no mains voltage,
                // while any later entry adds that panel below.
                if (dev.isZen)
                    inputPanels.Add(pnlEngUnits_Current_IM);
                // Power units need the mains voltage.
                if (cmbEngUnits_Current_IM.SelectedIndex > 0)
                    inputPanels.Add(pnlMainsV_IM);
                // The jump range chooses between the 100, 150 and 200 A ranges of the chosen
                // sensor model.
                inputPanels.Add(pnlJumpRange_IM);
            }
            else
            {
                // Zen devices get flow-rate units for flow-rate ranges, free-text units otherwise,
                // and the decimal places combo.
                if (dev.isZen)
                {
                    inputPanels.Add(IsFlowRate(range) ? pnlEngUnits_FlowRate : pnlEngUnits_IM);
                    inputPanels.Add(pnlDP_IMs);
                }
                // Pulse inputs have no offset trim, counting ranges have no filter, and
                // potentiometer or ±200 mV inputs have no linearisation, matching what
                // SaveUItoDataClass forces.
                if (type != SensorType.PULSE)
                    inputPanels.Add(pnlOffsetTrim_IM);
                if (!IsCounter(range))
                    inputPanels.Add(pnlFilterTime_IM);
                if (type != SensorType.POT && range != SensorRange.mV_0to200)
                    inputPanels.Add(pnlLin);
            }

            // Sentry and Merlin V2+ offer tare (enable zero) and keeping the zero over a reset.
            if (dev.isSentryOrMerlinV2Plus)
            {
                inputPanels.Add(pnlEnableZero);
                inputPanels.Add(pnlSaveZero);
            }
            // Clamping is always last; its height, collapsed or open, is set by ToggleClamping.
            inputPanels.Add(pnlClamping);

            // Input panels are stacked at x 0 from the top with 5 between them, and
            // pnlInputControls takes their total height.
            StackPanels(pnlInputControls, inputPanels, 0, 0, 5);

            List<Panel> sections = new List<Panel>();
            sections.Add(pnlInputControls);
            // Temperature and current sensors have no scaling section, since they take fixed
            // calibration.
            if (!isTemp && type != SensorType.Current)
                sections.Add(pnlScalingOffsetControls);
            if (dev.isMerlinSentry)
                sections.Add(pnlDisplayControls);
            if (hasOutput)
                sections.Add(pnlRetransmissionControls);

            // Sections are stacked on the page from (20, 20) with 20 between; the page's height is
            // the last bottom plus 20.
            int bottom = StackPanels(this, sections, 20, 20, 20);
            Size = new Size(Width, bottom + 20);
        }

        /// <summary>
        /// Places the given child panels of a container one under another from (x, top), hides its
        /// other panels and returns the height used.
        /// </summary>
        private static int StackPanels(Control container, List<Panel> panels, int x, int top, int margin)
        {
            // y advances past each added panel plus the margin, so it ends at the height the stack
            // uses.
            int y = top;
            foreach (Panel pnl in panels)
                UIHelper.AddPanelToUI_Vertical(pnl, x, margin, ref y);
            // Only Panel children are hidden; labels and other controls keep their visibility.
            foreach (Control c in container.Controls)
            {
                if (c is Panel && !panels.Contains((Panel)c))
                    c.Visible = false;
            }
            // A panel container takes the stacked height; for the page itself the caller sets the
            // size.
            if (container is Panel)
                container.Height = y;
            return y;
        }

        #endregion

        #region Edits

        private void Gen_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void Gen_KeyEvent(object sender, KeyEventArgs e)
        {
            ValueChanged();
        }

        /// <summary>Analog output edits also mark the device's output settings altered (written on Apply).</summary>
        private void AO_ValueChanged(object sender, EventArgs e)
        {
            // Checked here because the device flag below is set directly, not only through
            // ValueChanged.
            if (isLoading)
                return;
            Statix.deviceAlt.analogOutputAltered = true;
            ValueChanged();
        }

        private void AO_KeyDown(object sender, KeyEventArgs e)
        {
            AO_ValueChanged(sender, e);
        }

        private void AOScaling_Leave(object sender, EventArgs e)
        {
            // Text typed into an output point is taken by the control on leaving, which raises
            // AO_ValueChanged when it differs.
        }

        private void cmbInputMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while filling, or when the mode combo has no selection.
            if (isLoading || mapInputMode1.SelectedItemIsNull)
                return;

            // A new mode starts from its first type and range, no flow rate and default scaling.
            isLoading = true;
            SensorType type = mapInputMode1.selectedItem;
            if (type == SensorType.TEMP_CATEGORY)
            {
                // The first temperature sensor is chosen. isLoading is already set, so
                // cmbInputType's own handler ignores this change.
                cmbInputType.SelectedIndex = 0;
                type = mapInputMode2.selectedItem;
            }
            // Refills the range list for the new type and stages default scaling.
            SetupRangeAndScalingForType(type);
            isLoading = false;

            // Layout runs after isLoading is cleared, reading the type and range just selected in
            // the controls.
            SetupModuleUIforMode();
            ValueChanged();
        }

        private void cmbInputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading || mapInputMode2.SelectedItemIsNull)
                return;

            isLoading = true;
            // As for a mode change, a new sensor starts from its first range with default scaling.
            SetupRangeAndScalingForType(mapInputMode2.selectedItem);
            isLoading = false;

            SetupModuleUIforMode();
            ValueChanged();
        }

        private void SetupRangeAndScalingForType(SensorType type)
        {
            SetupInputRangeCmbFromType(type);
            // A type with no ranges leaves nothing selected.
            if (cmbInputRange.Items.Count > 0)
                cmbInputRange.SelectedIndex = 0;
            // A current sensor also starts with the 100 A range and the first units entry.
            if (type == SensorType.Current)
            {
                cmbJumpRange_IM.SelectedIndex = 0;
                cmbEngUnits_Current_IM.SelectedIndex = 0;
            }
            chkFlowRateInput.Checked = false;
            // The scaling list depends on the type, so it is rebuilt before default scaling is
            // selected.
            FormatScalingCombo(type);
            cmbScalingOffsetMode.SelectedIndex = factoryScaleInd;
            // Writes factory scaling into deviceAlt at once, so a type change drops any custom
            // scaling the channel had.
            StageScalingMode();
        }

        private void cmbInputRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            isLoading = true;
            // A pulse flow-rate range starts with the first unit and rate, so that its stored
            // "unit/rate" has both parts.
            if (!mapInputRangeType.SelectedItemIsNull && mapInputRangeType.selectedItem == SensorRange.FlowRate)
            {
                cmbEngUnits_Unit.SelectedIndex = 0;
                cmbEngUnits_Rate.SelectedIndex = 0;
            }
            chkFlowRateInput.Checked = false;
            // A new range starts from default scaling, staged at once, like a new type.
            cmbScalingOffsetMode.SelectedIndex = factoryScaleInd;
            StageScalingMode();
            isLoading = false;

            SetupModuleUIforMode();
            ValueChanged();
        }

        private void chkFlowRateInput_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            isLoading = true;
            // Turning flow rate on or off starts the units from the first unit and rate.
            cmbEngUnits_Unit.SelectedIndex = 0;
            cmbEngUnits_Rate.SelectedIndex = 0;
            isLoading = false;

            SetupModuleUIforMode();
            ValueChanged();
        }

        private void chkFlowRateInput_Click(object sender, EventArgs e)
        {
            ScrollToDivAndSelect(id_EngUnitsFlow);
        }

        private void cmbEngUnits_Current_IM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            // Re-laid out because units past the first add the mains voltage panel.
            SetupModuleUIforMode();
            ValueChanged();
        }

        private void cmbTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing the scale shown already is no edit.
            if (cmbTemp.SelectedIndex == cmbTemp_LastSelectedInd)
                return;
            // Remembered before ValueChanged, so selecting the same entry again does nothing.
            cmbTemp_LastSelectedInd = cmbTemp.SelectedIndex;
            ValueChanged();
        }

        private void cmbDP_IM_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void numOffsetTrim_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void numOffsetTrim_KeyDown(object sender, KeyEventArgs e)
        {
            ValueChanged();
        }

        private void numFilterTime_ValueChanged(object sender, EventArgs e)
        {
            // "second" only for exactly 1; every other value, 0 included, reads "seconds".
            lblFilterTimeSec.Text = (numFilterTime.Value == 1) ? "second" : "seconds";
            ValueChanged();
        }

        private void numFilterTime_KeyUp(object sender, KeyEventArgs e)
        {
            ValueChanged();
        }

        private void numSensorError_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        /// <summary>Stages the chosen scaling mode; a newly chosen mode starts from scalar 1, offset 0.</summary>
        private void cmbScalingOffsetMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The editor is offered for custom and 2-point scaling, loaded settings too.
            pnlEditScaling.Visible = cmbScalingOffsetMode.SelectedIndex > factoryScaleInd;
            if (isLoading)
                return;
            StageScalingMode();
            ValueChanged();
        }

        /// <summary>
        /// Maps the combo entry through the current indices to a scaling type. An index that
        /// matches none, such as -1 with nothing selected, stores NULL. Scalar 1 and offset 0 are
        /// staged in deviceAlt and shown in the labels.
        /// </summary>
        private void StageScalingMode()
        {
            IMDataClass imData = Statix.deviceAlt.listIMdata[GetAltIndex_AddIfItDoesntExist(selChannel)];
            int index = cmbScalingOffsetMode.SelectedIndex;
            ScaleOffsetType type = ScaleOffsetType.NULL;
            if (index == factoryScaleInd) type = ScaleOffsetType.FACTORY;
            else if (index == customScaleInd) type = ScaleOffsetType.CUSTOM_INIT;
            else if (index == twoPointInd) type = ScaleOffsetType.TWOPOINT_INIT;
            imData.scaleOffsetType = type;
            imData.scalar = 1.0f;
            imData.offset = 0;
            lblScaling_IM.Text = imData.scalar.ToString();
            lblOffset_IM.Text = imData.offset.ToString();
        }

        private void cmbOutputMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both point labels name the unit of the output mode: mA for the two current modes, V
            // otherwise.
            bool isCurrent = cmbOutputMode.SelectedIndex == aoIndex_mA_0to20 || cmbOutputMode.SelectedIndex == aoIndex_mA_4to20;
            lblOutput_Zero.Text = lblOutput_Span.Text = isCurrent ? "mA Output" : "V Output";
            // The output mode counts as an analog output edit, which also marks the device's
            // output settings.
            AO_ValueChanged(sender, e);
        }

        private void cmbOutputFailState_SelectedIndexChanged(object sender, EventArgs e)
        {
            AO_ValueChanged(sender, e);
        }

        private void cmbSaveZero_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void tbarBrightness_Scroll(object sender, EventArgs e)
        {
            ValueChanged();
        }

        /// <summary>Flips an on/off switch image; Tag "1" is on.</summary>
        private void ToggleSwitch(Panel pnlSwitch)
        {
            // No Tag, or any Tag other than "1", counts as off, so the first click turns the
            // switch on.
            bool on = pnlSwitch.Tag == null || pnlSwitch.Tag.ToString() != "1";
            pnlSwitch.BackgroundImage = Image.FromFile(Statix.filePath_Gen + (on ? "switch_On.png" : "switch_Off.png"));
            pnlSwitch.Tag = on ? "1" : "0";
        }

        /// <summary>
        /// Each switch is ignored while loading, flips its image and Tag, selects its help block
        /// and reports the edit.
        /// </summary>
        private void pnlLinEnabled_MouseDown(object sender, MouseEventArgs e)
        {
            if (isLoading)
                return;
            ToggleSwitch(pnlLinEnabled);
            ScrollToDivAndSelect(id_Lin);
            ValueChanged();
        }

        private void pnlAutoRangingEnabled_MouseDown(object sender, MouseEventArgs e)
        {
            if (isLoading)
                return;
            ToggleSwitch(pnlAutoRangingEnabled);
            ScrollToDivAndSelect(id_AutoRanging);
            ValueChanged();
        }

        private void pnlEnableTareSwitch_Click(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            ToggleSwitch(pnlEnableZeroSwitch);
            ScrollToDivAndSelect(id_EnableZero);
            ValueChanged();
        }

        private void pbDPup_Click(object sender, EventArgs e)
        {
            // pbDP.Tag holds the current places; the arrows are disabled at 3 and 0, so the new
            // value stays in range.
            DPChanged_MerlinSentry(Convert.ToInt32(pbDP.Tag) + 1);
            ScrollToDivAndSelect(id_DecPlaces);
            ValueChanged();
        }

        private void pbDPdown_Click(object sender, EventArgs e)
        {
            DPChanged_MerlinSentry(Convert.ToInt32(pbDP.Tag) - 1);
            ScrollToDivAndSelect(id_DecPlaces);
            ValueChanged();
        }

        /// <summary>Shows or hides the clamp fields.</summary>
        private void ToggleClamping()
        {
            // Opens to the saved full height when collapsed, and collapses otherwise; the layout
            // is re-run so the panels below move.
            pnlClamping.Height = pnlClamping.Height == clampingCollapsedHeight ? clampingExpandedHeight : clampingCollapsedHeight;
            SetupModuleUIforMode();
            ScrollToDivAndSelect(id_Clamping);
        }

        private void lnkShowHideClamping_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ToggleClamping();
        }

        private void pbShowHideClamping_Click(object sender, EventArgs e)
        {
            ToggleClamping();
        }

        private void lblLimitOut_Click(object sender, EventArgs e)
        {
            // Clicking the label toggles the check box, as clicking the box itself would.
            chkLimitOut.Checked = !chkLimitOut.Checked;
        }

        private void lblAOVal_TextChanged(object sender, EventArgs e)
        {
            // The output's live value shows once there is one.
            lblAOVal.Visible = lblAOValUnit.Visible = lblAOVal.Text != "";
        }

        /// <summary>
        /// Opens the scaling editor on the channel's most recent data under the scaling panel;
        /// what it gives on its Apply is staged by ScalingOffsetUC_DoneClicked.
        /// </summary>
        private void pnlEditScaling_Click(object sender, EventArgs e)
        {
            // The help block is selected even if the editor cannot open below.
            ScrollToDivAndSelect(id_ScalingOffset);

            // pending edits first, so the editor opens on the mode and range chosen
            if (currentUIaltered)
                SaveUItoDataClass();
            IMDataClass imData = GetMostRecentIMData(selChannel);
            // If the editor's LoadUI returns false, the editor stays closed and nothing is staged.
            if (imData == null || !scalingOffsetUC.LoadUI(imData))
                return;

            pnlScalingOffset_Content.Visible = true;
            pnlScalingOffset_Content.Size = scalingOffsetUC.Size;
            UIHelper.ShowUCinPanel(pnlScalingOffset_Content, scalingOffsetUC);
            scalingOffsetUC.Location = new Point(0, 0);
            pnlScalingOffset_Content.BringToFront();
            // Placed under the Edit button within the scaling section, in the page's coordinates.
            pnlScalingOffset_Content.Location = new Point(pnlScalingOffsetControls.Left, pnlScalingOffsetControls.Top + pnlEditScaling.Bottom);
            // the page grows to hold it, and the host's panel scrolls to it
            Height = Math.Max(Height, pnlScalingOffset_Content.Bottom + 20);
            // Only a scrollable parent is scrolled; with any other parent the page just grows.
            ScrollableControl host = Parent as ScrollableControl;
            if (host != null)
                host.ScrollControlIntoView(pnlScalingOffset_Content);

            // The pressed image shows while the editor is open; ScalingOffsetUC_CancelClicked puts
            // the normal one back.
            pnlEditScaling.BackgroundImage = Image.FromFile(Statix.filePath_Gen + "btn23_Edit_Dwn.png");
            Helper.InvalidateAndRefreshControl(pnlEditScaling);
        }

        /// <summary>The editor's Apply: its scaling is staged in the channel's copy in deviceAlt.</summary>
        private void ScalingOffsetUC_DoneClicked(object sender, EventArgs e)
        {
            // Every open page hears the static event; only the page whose own editor raised it
            // takes the values.
            if (sender != scalingOffsetUC)
                return;

            // The editor's result goes to the deviceAlt copy, which is created from the device's
            // entry if there is none yet.
            IMDataClass imData = Statix.deviceAlt.listIMdata[GetAltIndex_AddIfItDoesntExist(selChannel)];
            imData.scaleOffsetType = scalingOffsetUC.gScaleOffsetType;
            // Scalar and offset are staged for every scaling type.
            scalingOffsetUC.GetScaleOffset(ref imData.scalar, ref imData.offset);
            // Only these types carry more; the others keep their points or K-factor.
            if (imData.scaleOffsetType == ScaleOffsetType.CUSTOM_SPAN || imData.scaleOffsetType == ScaleOffsetType.TWOPOINT_CUSTOM)
            {
                imData.zeroPt1_In = scalingOffsetUC.g_zeroPt1_In;
                imData.spanPt2_In = scalingOffsetUC.g_spanPt2_In;
                imData.zeroPt1_Out = scalingOffsetUC.g_zeroPt1_Out;
                imData.spanPt2_Out = scalingOffsetUC.g_spanPt2_Out;
            }
            else if (imData.scaleOffsetType == ScaleOffsetType.CUSTOM_FLOWCOUNT || imData.scaleOffsetType == ScaleOffsetType.CUSTOM_RPM)
            {
                imData.flowCountRate_Kfactor_RPM = scalingOffsetUC.kFactorRPM;
            }
            else if (imData.scaleOffsetType == ScaleOffsetType.CUSTOM_FLOWRATE)
            {
                imData.flowCountRate_Kfactor_RPM = scalingOffsetUC.kFactorRPM;
                imData.flowRate_outputUnits = scalingOffsetUC.flowRate_outputUnits;
            }
            // The labels show the staged scalar and offset as plain numbers.
            lblScaling_IM.Text = imData.scalar.ToString();
            lblOffset_IM.Text = imData.offset.ToString();

            // The editor is closed the same way as on Cancel, and the change is then reported.
            ScalingOffsetUC_CancelClicked(sender, e);
            ValueChanged();
        }

        /// <summary>
        /// The editor goes (its Cancel, and after its Apply): the Edit button shows as before and
        /// the page takes its own size again.
        /// </summary>
        private void ScalingOffsetUC_CancelClicked(object sender, EventArgs e)
        {
            if (sender != scalingOffsetUC)
                return;
            // Restores the normal Edit image; the pressed one was set when the editor opened.
            pnlEditScaling.BackgroundImage = Image.FromFile(Statix.filePath_Gen + "btn23_Edit.png");
            Helper.InvalidateAndRefreshControl(pnlEditScaling);
            // Re-laying out resizes the page to its sections, undoing the growth made for the
            // editor.
            SetupModuleUIforMode();
        }

        /// <summary>
        /// Opens the linearisation table on the channel's most recent table (the device's, read
        /// by LinTable, when there is none); its OK stages the table in the channel's copy in
        /// deviceAlt.
        /// </summary>
        private void pnlEditLin_Click(object sender, EventArgs e)
        {
            ScrollToDivAndSelect(id_Lin);
            IMDataClass imData = GetMostRecentIMData(selChannel);
            if (imData == null)
                return;

            // A table of exactly 64 points is opened as it stands; any other count opens LinTable
            // on the channel data.
            using (LinTable linTable = imData.listLinTable.Count == 64 ? new LinTable(imData.listLinTable) : new LinTable(imData))
            {
                if (linTable.ShowDialog() == DialogResult.OK)
                {
                    IMDataClass altData = Statix.deviceAlt.listIMdata[GetAltIndex_AddIfItDoesntExist(selChannel)];
                    // A new list holds the points, so the staged table does not share the dialog's
                    // list.
                    altData.listLinTable = new List<short>(linTable.linData);
                    ValueChanged();
                }
            }
        }

        /// <summary>A pulse counter's reset: once confirmed, the value is staged and Apply sends it.</summary>
        private void btnResetVal_Click(object sender, EventArgs e)
        {
            // The value is shown with the control's places; for example, 12.5 at one place reads
            // "12.5".
            string value = numResetValIMs.Value.ToString("F" + numResetValIMs.DecimalPlaces);
            if (MyMessageBox.Show("Are you sure you wish to reset the counter value to " + value + "?", MyMessageBox.Icons.EXCLAMATION, MyMessageBox.Buttons.YES_NO) == DialogResult.Yes)
            {
                IMDataClass imData = Statix.deviceAlt.listIMdata[GetAltIndex_AddIfItDoesntExist(selChannel)];
                imData.resetPending = true;
                // Scaled and truncated to the raw integer, so 12.5 at one place is staged as 125
                // with resetPending set.
                imData.resetValue = (int)ToScaled(numResetValIMs.Value, numResetValIMs.DecimalPlaces);
                ValueChanged();
            }
        }

        // Not laid out: the program has no live trace.
        private void pnlInputGraphButton_Click(object sender, EventArgs e)
        {
        }

        private void pnlOutputGraphButton_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Help page

        /// <summary>
        /// Each help handler selects the block of the label or panel clicked; the decimal places
        /// and linearisation blocks have more than one handler.
        /// </summary>
        private void Input_Gen_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_Input); }
        private void InputRange_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_InputRange); }
        private void ChanName_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_ChanName); }
        private void EngUnitsText_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_EngUnits); }
        private void EngUnitsFlow_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_EngUnitsFlow); }
        private void EngUnitsDropdown_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_EngUnitsAccs); }
        private void Temp_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_TempScale); }
        private void OffsetTrim_Gen_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_OffsetTrim); }
        private void FilterTime_Gen_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_FilterTime); }
        private void JumpRange_Gen_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_JumpRange); }
        private void DecPlace_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_DecPlaces); }
        private void DP_Gen_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_DecPlaces); }
        private void lblLinDesc_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_Lin); }
        private void GenClamping_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_Clamping); }
        private void EnableZero_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_EnableZero); }
        private void ScalingOffset_Gen_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_ScalingOffset); }
        private void Display_Gen_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_Display); }
        private void Brightness_Gen_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_Brightness); }
        private void lblAutoRangingDesc_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_AutoRanging); }
        private void Output_Gen_Click(object sender, EventArgs e) { ScrollToDivAndSelect(id_Output); }

        #endregion
    }
}
