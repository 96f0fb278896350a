/*
 * A dialog that lets the user set how one channel's raw reading maps to an output value, and hands
 * the result back through public fields. One of two constructors picks a mode from analog channel
 * data (IMdataClass) or digital input data (DIdataClass). It then shows only the matching panel of
 * six, sizes the form around it, and fills the controls either from stored values or from
 * per-sensor defaults. btnApply_Click checks the entries for that mode, computes a scale factor
 * and an integer offset, writes them to g_scaling and g_offset plus any mode-specific fields, and
 * closes with DialogResult.OK. In two-point mode a 500 ms timer polls the device for the live raw
 * value so the Capture buttons can copy it into the input points; the tick handler and FormClosing
 * share the formClosing flag to end that polling.
 */
#pragma warning disable 108

#region IMPORTS

using System;
using Define.Utilities;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using WorkBench.ComClasses;

using WorkBench.DataClasses;

#pragma warning restore 108

#endregion

namespace WorkBench
{
    /// <summary>
    /// Summary description for Scaling.
    /// </summary>
    public class Scaling : System.Windows.Forms.Form
    {
        #region DECLARATIONS

        /// <summary>
        /// Set by GetDPinputFromSensorConfig in the analog constructor, or fixed at 2 in the
        /// digital-input span path. It stays 0 on the counter, flow and RPM paths, which never
        /// assign it. It is also passed to the device read in timerCurVal_Tick.
        /// </summary>
        private int g_DPinput;                                      // the number of decimal places associated with the input value entered
        /// <summary>
        /// Copied from the channel data's decimalPlaces in both constructors. It drives the output
        /// controls' decimal places and the 10^dp multiplier in the flow and RPM calculations.
        /// </summary>
        private int g_DPoutput;                                    // the number of decimal places associated with the output value entered

        /// <summary>
        /// Results for span and two-point modes only: each entered point multiplied by 10 to the
        /// power of its control's decimal places, then truncated to int. Only btnApply_Click writes
        /// these.
        /// </summary>
        public int g_zeroPt1_In;
        public int g_zeroPt1_Out;
        public int g_spanPt2_In;
        public int g_spanPt2_Out;

        /// <summary>
        /// Result for flow count, flow rate and RPM modes: the K-factor, or the pulses per
        /// revolution, parsed from the visible text box as a float.
        /// </summary>
        public float kFactorRPM;
        
        /// <summary>
        /// Packed as units index * 3 + rate index, using the order of the two combo boxes' items.
        /// Example: L (index 1) per hour (index 2) gives 1 * 3 + 2 = 5. It is unpacked in the
        /// constructors and packed again on apply.
        /// </summary>
        public ushort flowRate_outputUnits;

        /// <summary>
        /// The six mode panels, assigned in both constructors; SetupUIwithPanel builds its own copy
        /// of the same list rather than reading this one.
        /// </summary>
        private Panel[] arrPnls;

        /// <summary>
        /// Set by Scaling_FormClosing; timerCurVal_Tick checks it before restarting the timer, so
        /// polling ends once the form begins to close.
        /// </summary>
        private bool formClosing = false;

        /// <summary>
        /// The main results. They are assigned only at the end of btnApply_Click, after every check
        /// for the current mode has passed.
        /// </summary>
        public float g_scaling;
        public int g_offset;

        /// <summary>
        /// True only when built from DIdataClass; the flow-rate and RPM scale factors are divided
        /// by 10 when it is set.
        /// </summary>
        private bool isDI = false;
        
        /// <summary>
        /// Mode picked by the constructor and branched on in btnApply_Click. Every constructor path
        /// sets one of TWOPOINT_CUSTOM, CUSTOM_COUNTERGEN, CUSTOM_FLOWCOUNT, CUSTOM_FLOWRATE,
        /// CUSTOM_RPM or CUSTOM_SPAN, so NULL only remains before construction finishes.
        /// </summary>
        public ScaleOffsetType gScaleOffsetType = ScaleOffsetType.NULL;

        /// <summary>
        /// Channel number, taken from the analog data and passed to the live device read. The
        /// digital-input constructor leaves it at -1, but that path never starts the timer.
        /// </summary>
        public int IMnum = -1;

        /// <summary>
        /// Screen position given to the analog constructor and applied in Scaling_Load; both stay 0
        /// when built from DIdataClass.
        /// </summary>
        private int x;
        private int y;

        private Label lblZero;
        private Label lblFull;
        private Label lblInput;
        private Label lblOutput;
        private Button btnApply;
        private Button btnCancel;
        private Panel pnlFooter;
        private NumericUpDown numZeroIn;
        private NumericUpDown numSpanIn;
        private NumericUpDown numZeroOut;
        private Label lblScaling_Counter;
        private Label lblOffset_Counter;
        private NumericUpDown numOffset_Counter;
        private TextBox txtScaling_Counter;
        private Panel pnlSpan;
        /// <summary>
        /// A Panel despite its name. It hosts all six mode panels and their marker labels, and only
        /// the chosen mode panel is left visible.
        /// </summary>
        private Panel numKfactor;
        private Panel pnlFlowCount;
        private Panel pnlFlowRate;
        private TextBox txtKFactor_FlowRate;
        private TextBox txtKfactor_FlowCount;
        private GroupBox groupBox6;
        private NumericUpDown numSpanOut;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label label5;
        private Panel pnlCounterGen;
        private Label label4;
        private Panel pnlRPM;
        private Label lblPPR_RPM;
        private Label label12;
        private Panel pnl2Point;
        private Label label11;
        private TextBox txtRawVal;
        private Button btnCap_In2;
        private Button btnCap_In1;
        private Label label6;
        private Label label7;
        private Label lblInput2pt;
        private Label label10;
        /// <summary>
        /// Interval is 500 ms. It is started only in two-point mode, and each tick stops it and
        /// restarts it after the device read.
        /// </summary>
        private Timer timerCurVal;
        private Label label14;
        private ComboBox cmbRate_FlowRate;
        private Label label19;
        private ComboBox cmbUnits_FlowRate;
        private Label label15;
        private Label label13;
        private Panel panel1;
        private Label label17;
        private Label label16;
        private Label label20;
        private Panel panel2;
        private Label label18;
        private Label label21;
        private Label label22;
        private Label label23;
        private TextBox txtPPR_RPM;

        private Color activeLabelColor   = Color.Black;
        private Color inactiveLabelColor = Color.Silver;

        /// <summary>
        /// Raw value text from the last successful device read. It is emptied after a failed read,
        /// and the Capture buttons refuse to copy while it is empty.
        /// </summary>
        private string latestRawVal = "";

        /// <summary>
        /// Two-point mode controls. Unlike the four span controls, they are not wired to
        /// numGeneric_ValueChanged in InitializeComponent.
        /// </summary>
        private NumericUpDown numPt2_Out;
        private NumericUpDown numPt1_Out;
        private NumericUpDown numPt2_In;
        private NumericUpDown numPt1_In;

        private System.ComponentModel.IContainer components = null;                    // Required designer variable.

        #endregion

        #region CTRL

        /// <summary>
        /// Mode is chosen in this order: a two-point scaleOffsetType first, then the counter, flow
        /// count, flow rate and RPM sensor ranges, and otherwise span. A two-point setting
        /// therefore wins over any sensor range.
        /// </summary>
        public Scaling(WorkBench.DataClasses.IMdataClass imData, int pX, int pY)                                // constructor, class is passed the custom scaling information, 
        {                                                       // which it uses to initialise controls on UI Form
            // Must run first, because every control touched below is created here.
            InitializeComponent();

            x = pX;
            y = pY; 

            isDI = false;

            #region Setup Panel Array
            // Same panel order as in SetupUIwithPanel.
            arrPnls = new Panel[] { pnlSpan, pnlCounterGen, pnlFlowCount, pnlFlowRate, pnlRPM, pnl2Point };
            #endregion

            // Channel number used later by timerCurVal_Tick for the live reading.
            IMnum = imData.chNum;

            // Needed before any output control is configured or scaled below.
            g_DPoutput = imData.decimalPlaces;

            #region 2 Point Calibration
            // Both the initial and the custom two-point settings open the same editable mode; the
            // initial one loads sensor defaults instead of stored points.
            if (imData.scaleOffsetType == WorkBench.DataClasses.ScaleOffsetType.TWOPOINT_INIT ||
                imData.scaleOffsetType == WorkBench.DataClasses.ScaleOffsetType.TWOPOINT_CUSTOM)
            {
                // Stored as TWOPOINT_CUSTOM in both cases, so btnApply_Click has a single
                // two-point branch.
                gScaleOffsetType = ScaleOffsetType.TWOPOINT_CUSTOM;

                Text = "Live 2-Point Calibration";

                // Shows pnl2Point only and resizes the form to fit it.
                SetupUIwithPanel(pnl2Point);

                #region config relevant labels
                // Sensor types not listed leave the designer label text "Input".
                switch (imData.sensorType)
                {
                    case SensorType.mA:
                        lblInput2pt.Text = "Input (mA)";
                        break;
                    case SensorType.V:
                        lblInput2pt.Text = (imData.sensorRange == SensorRange.mV_0to200) ? "Input (mV)" : "Input (V)";
                        break;
                    case SensorType.PULSE:
                        lblInput2pt.Text = "Input (Hz)";
                        break;
                    case SensorType.POT:
                        lblInput2pt.Text = "Input (V)";
                        break;
                    case SensorType.Atten:
                        lblInput2pt.Text = "Input (V)";
                        break;
                }
                #endregion

                // Has to run before the controls and scalars below, which depend on g_DPinput. The
                // boolean result is not checked here, so a type and range pair with no match
                // leaves g_DPinput at -1.
                GetDPinputFromSensorConfig(imData.sensorType, imData.sensorRange, ref g_DPinput);              // load the sensor decimal place

                // Input points use the sensor's decimal places and output points the channel's,
                // each with the int range as bounds.
                Helper.SetupNumControlForDP(numPt1_In, g_DPinput, Int32.MinValue, Int32.MaxValue);
                Helper.SetupNumControlForDP(numPt2_In, g_DPinput, Int32.MinValue, Int32.MaxValue);
                Helper.SetupNumControlForDP(numPt1_Out, g_DPoutput, Int32.MinValue, Int32.MaxValue);
                Helper.SetupNumControlForDP(numPt2_Out, g_DPoutput, Int32.MinValue, Int32.MaxValue);
                
                // Stored points are integers in units of 10^-dp. Example: with 3 input dp, a
                // stored 4000 becomes 4000 / 1000 = 4.000 in the control.
                decimal decScalar_In = (decimal)Math.Pow(10, g_DPinput);
                decimal decScalar_Out = (decimal)Math.Pow(10, g_DPoutput);

                if (imData.scaleOffsetType == WorkBench.DataClasses.ScaleOffsetType.TWOPOINT_INIT)
                {
                    // The bool result is ignored; if no default row matches the sensor, the point
                    // controls keep their designer values.
                    LoadDefaultValues_2Point(imData.sensorType, imData.sensorRange, decScalar_In, decScalar_Out);
                }
                else
                {
                    // Stored custom points are scaled back into the controls with the same
                    // scalars.
                    numPt1_In.Value = (decimal)imData.zeroPt1_In / decScalar_In;
                    numPt2_In.Value = (decimal)imData.spanPt2_In / decScalar_In;
                    numPt1_Out.Value = (decimal)imData.zeroPt1_Out / decScalar_Out;
                    numPt2_Out.Value = (decimal)imData.spanPt2_Out / decScalar_Out;
                }

                // Starts live polling of the raw value, which runs until OK is accepted or the
                // form closes.
                timerCurVal.Enabled = true;
                timerCurVal.Start();

            }
            #endregion
            #region Counter Gen 2
            else if (imData.sensorRange == WorkBench.DataClasses.SensorRange.CountFast ||                             // if the flag is passed then configure the UI based
                imData.sensorRange == WorkBench.DataClasses.SensorRange.CountDebounced)                              // on these parameters and exit gracefully
            {
                // Counter ranges are matched by sensor range alone, whatever the sensor type.
                gScaleOffsetType = ScaleOffsetType.CUSTOM_COUNTERGEN;

                Text = "Scaling and Offset (Counter)";

                SetupUIwithPanel(pnlCounterGen);

                // The scale factor is shown as free text, and the offset goes into a NumericUpDown
                // whose designer range is the full int range.
                txtScaling_Counter.Text = imData.scalar.ToString();
                numOffset_Counter.Value = (decimal)imData.offset;

                // Nothing follows the if/else chain, so returning here ends the constructor just
                // as falling through would.
                return;
            }
            #endregion
            #region Flow Count
            else if (imData.sensorRange == WorkBench.DataClasses.SensorRange.FlowCount)
            {
                // Flow count only needs a K-factor; the scale factor is derived from it on apply.
                gScaleOffsetType = ScaleOffsetType.CUSTOM_FLOWCOUNT;

                Text = "Scaling (Flow Count)";

                SetupUIwithPanel(pnlFlowCount);

                // With CUSTOM_INIT the text box keeps its designer default "1.0".
                if (imData.scaleOffsetType != WorkBench.DataClasses.ScaleOffsetType.CUSTOM_INIT)
                    txtKfactor_FlowCount.Text = imData.flowCountRate_Kfactor_RPM.ToString();
            }
            #endregion
            #region Flow Rate
            else if (imData.sensorRange == WorkBench.DataClasses.SensorRange.FlowRate)
            {
                gScaleOffsetType = ScaleOffsetType.CUSTOM_FLOWRATE;

                Text = "Scaling (Flow Rate)";

                SetupUIwithPanel(pnlFlowRate);

                if (imData.scaleOffsetType != WorkBench.DataClasses.ScaleOffsetType.CUSTOM_INIT)
                {
                    txtKFactor_FlowRate.Text = imData.flowCountRate_Kfactor_RPM.ToString();
                    // The remainder is the rate index (second, minute, hour) and the quotient is
                    // the units index (mL, L, gal, cubic). Example: 7 gives remainder 1 (minute)
                    // and (7 - 1) / 3 = 2 (gal).
                    int remainder = imData.flowRate_outputUnits % 3;
                    cmbUnits_FlowRate.SelectedIndex = (imData.flowRate_outputUnits - remainder) / 3;
                    cmbRate_FlowRate.SelectedIndex = remainder;
                    // Packs the selection again, giving the same number as the stored value when
                    // both indexes are in range.
                    flowRate_outputUnits = (ushort)(cmbUnits_FlowRate.SelectedIndex * 3 + cmbRate_FlowRate.SelectedIndex);
                }
            }
            #endregion
			#region RPM
            else if (imData.sensorRange == WorkBench.DataClasses.SensorRange.RPM)
            {
                // RPM reuses flowCountRate_Kfactor_RPM to hold pulses per revolution.
                gScaleOffsetType = ScaleOffsetType.CUSTOM_RPM;

                Text = "Scaling (RPM)";

                SetupUIwithPanel(pnlRPM);

                if (imData.scaleOffsetType != WorkBench.DataClasses.ScaleOffsetType.CUSTOM_INIT)
                    txtPPR_RPM.Text = imData.flowCountRate_Kfactor_RPM.ToString();
            }
            #endregion
            #region Scale And Offset
            else
            {
                // Any sensor range not matched above lands in plain scale-and-offset mode.
                gScaleOffsetType = ScaleOffsetType.CUSTOM_SPAN;

                Text = "Scaling and Offset";

                SetupUIwithPanel(pnlSpan);

                #region config relevant labels
                switch (imData.sensorType)
                {
                    case SensorType.mA:
                        lblInput.Text = "Input (mA)";
                        break;
                    case SensorType.V:
                        lblInput.Text = (imData.sensorRange == SensorRange.mV_0to200) ? "Input (mV)" : "Input (V)";
                        break;
                    case SensorType.PULSE:
                        lblInput.Text = "Input (Hz)";
                        break;
                    case SensorType.POT:
                        lblInput.Text = "Input (V)";
                        break;
                    case SensorType.Atten:
                        lblInput.Text = "Input (V)";
                        break;
                }
                #endregion

                // Same ordering rule as in the two-point branch: the input dp must be known before
                // the controls and scalars are set up.
                GetDPinputFromSensorConfig(imData.sensorType, imData.sensorRange, ref g_DPinput);              // load the sensor decimal place

                Helper.SetupNumControlForDP(numZeroIn, g_DPinput, Int32.MinValue, Int32.MaxValue);
                Helper.SetupNumControlForDP(numSpanIn, g_DPinput, Int32.MinValue, Int32.MaxValue);
                Helper.SetupNumControlForDP(numZeroOut, g_DPoutput, Int32.MinValue, Int32.MaxValue);
                Helper.SetupNumControlForDP(numSpanOut, g_DPoutput, Int32.MinValue, Int32.MaxValue);

                decimal decScalar_In = (decimal)Math.Pow(10, g_DPinput);                                            // setup the decimal conversion based on the decimal place
                decimal decScalar_Out = (decimal)Math.Pow(10, g_DPoutput);

                // CUSTOM_INIT loads per-sensor defaults; any other setting reloads the stored zero
                // and span points.
                if (imData.scaleOffsetType == WorkBench.DataClasses.ScaleOffsetType.CUSTOM_INIT)
                    LoadDefaultValues_Span(imData.sensorType, imData.sensorRange, decScalar_In, decScalar_Out);
                else
                {
                    // initialise the controls
                    numZeroIn.Value = (decimal)imData.zeroPt1_In / decScalar_In;
                    // Integer storage divided by 10^dp, as in the two-point branch.
                    numSpanIn.Value = (decimal)imData.spanPt2_In / decScalar_In;
                    numZeroOut.Value = (decimal)imData.zeroPt1_Out / decScalar_Out;
                    numSpanOut.Value = (decimal)imData.spanPt2_Out / decScalar_Out;
                }
            }
            #endregion
        }

        /// <summary>
        /// No position, channel number or timer is involved here. The mode comes from sensorTypeDI,
        /// and two-point mode is not offered for digital inputs.
        /// </summary>
        public Scaling(WorkBench.DataClasses.DIdataClass diData)                                // constructor, class is passed the DI type
        {
            InitializeComponent();

            isDI = true;

            // Uses the same panel order as the analog constructor.
            arrPnls = new Panel[] { pnlSpan, pnlCounterGen, pnlFlowCount, pnlFlowRate, pnlRPM, pnl2Point };    // setup the panel array at DI object is initialised

            // Sets the output dp used by the span controls and the flow and RPM multipliers.
            g_DPoutput = diData.decimalPlaces;

            // Counter mode shows the stored scale factor as text and the stored offset directly,
            // with no decimal conversion.
            if (diData.sensorTypeDI == SensorTypeDI.GENCOUNTER)
            {
                gScaleOffsetType = ScaleOffsetType.CUSTOM_COUNTERGEN;

                Text = "Scaling and Offset (Counter)";

                SetupUIwithPanel(pnlCounterGen);

                txtScaling_Counter.Text = diData.scalar.ToString();
                numOffset_Counter.Value = (decimal)diData.offset;
            }
            else if (diData.sensorTypeDI == SensorTypeDI.FLOW_COUNT)
            {
                // Digital flow count mirrors the analog flow count path.
                gScaleOffsetType = ScaleOffsetType.CUSTOM_FLOWCOUNT;

                Text = "Scaling (Flow Count)";

                SetupUIwithPanel(pnlFlowCount);

                // With CUSTOM_INIT the designer default "1.0" stays in the box.
                if (diData.scaleOffsetType != WorkBench.DataClasses.ScaleOffsetType.CUSTOM_INIT)
                    txtKfactor_FlowCount.Text = diData.flowCountRate_Kfactor_RPM.ToString();
            }
            else if (diData.sensorTypeDI == SensorTypeDI.FLOW_RATE)
            {
                // Digital flow rate mirrors the analog path; only the apply step differs, through
                // isDI.
                gScaleOffsetType = ScaleOffsetType.CUSTOM_FLOWRATE;

                Text = "Scaling (Flow Rate)";

                SetupUIwithPanel(pnlFlowRate);

                if (diData.scaleOffsetType != WorkBench.DataClasses.ScaleOffsetType.CUSTOM_INIT)
                {
                    txtKFactor_FlowRate.Text = diData.flowCountRate_Kfactor_RPM.ToString();
                    // Same unpacking as the analog path. Example: 5 gives remainder 2 (hour) and
                    // units (5 - 2) / 3 = 1 (L).
                    int remainder = diData.flowRate_outputUnits % 3;
                    cmbUnits_FlowRate.SelectedIndex = (diData.flowRate_outputUnits - remainder) / 3;
                    cmbRate_FlowRate.SelectedIndex = remainder;
                    flowRate_outputUnits = (ushort)(cmbUnits_FlowRate.SelectedIndex * 3 + cmbRate_FlowRate.SelectedIndex);
                }
            }
            else if (diData.sensorTypeDI == SensorTypeDI.RPM)
            {
                // Digital RPM mirrors the analog path.
                gScaleOffsetType = ScaleOffsetType.CUSTOM_RPM;

                Text = "Scaling (RPM)";

                SetupUIwithPanel(pnlRPM);

                if (diData.scaleOffsetType != WorkBench.DataClasses.ScaleOffsetType.CUSTOM_INIT)
                    txtPPR_RPM.Text = diData.flowCountRate_Kfactor_RPM.ToString();
            }
            else
            {
                // Remaining digital inputs use span mode with the input labelled in Hz.
                gScaleOffsetType = ScaleOffsetType.CUSTOM_SPAN;

                Text = "Scaling and Offset";

                SetupUIwithPanel(pnlSpan);
                lblInput.Text = "Input (Hz)";

                g_DPinput = 2;                                                                              // set the decimal places as 2 dp

                // Decimal places are set directly here rather than through
                // Helper.SetupNumControlForDP.
                numZeroIn.DecimalPlaces  = g_DPinput;
                numSpanIn.DecimalPlaces  = g_DPinput;
                numZeroOut.DecimalPlaces = g_DPoutput;                                                      // init the runcounter config with decimal PLACES
                numSpanOut.DecimalPlaces = g_DPoutput; 

                if (diData.scaleOffsetType == WorkBench.DataClasses.ScaleOffsetType.CUSTOM_INIT)
                {
                    // new decimal(0,0,0,false,2) is 0.00 and new decimal(1000000,0,0,false,2) is
                    // 10000.00. The output span is 1000000 / 10^dp, so an output dp of 2 gives
                    // 10000.00.
                    numZeroIn.Value = new decimal(0, 0, 0, false, 2);
                    numSpanIn.Value = new decimal(1000000, 0, 0, false, 2);
                    numZeroOut.Value = new decimal(0, 0, 0, false, 2);
                    numSpanOut.Value = new decimal(1000000) / (decimal)Math.Pow(10, (double)g_DPoutput);
                }
                else
                {
                    // Unlike the analog path, the stored points are not divided by 10^dp here;
                    // they pass through float straight into the controls.
                    numZeroIn.Value = (decimal)(float)diData.zeroPt1_In;                                    // init the runcounter config with scaling and offset value directly from flash
                    numSpanIn.Value = (decimal)(float)diData.spanPt2_In;
                    numZeroOut.Value = (decimal)(float)diData.zeroPt1_Out;
                    numSpanOut.Value = (decimal)(float)diData.spanPt2_Out;
                }

            }
        }

        /// <summary>
        /// Shows only the given panel, moves it to (5,5) and locks the form to the panel plus the
        /// footer with a 10 px margin. Example: pnlSpan at 292x85 with the 34 px footer gives a
        /// 302x129 form; the borderless form has no frame to add.
        /// </summary>
        private void SetupUIwithPanel(Panel pnl)
        {
            #region Make Current Panel Visible

            // Built fresh on each call from the same six panels.
            Panel[] arrPanels = new Panel[] { pnlSpan, pnlCounterGen, pnlFlowCount, pnlFlowRate, pnlRPM, pnl2Point };

            // Every panel other than pnl is hidden, so only one mode's controls can be used.
            for (int i = 0; i < arrPanels.Length; i++)
                arrPanels[i].Visible = (arrPanels[i] == pnl) ? true : false;

            pnl.Location = new System.Drawing.Point(5, 5);
            // Setting minimum, maximum and current size to one value stops the form from being
            // resized.
            MinimumSize = MaximumSize = Size = new Size(pnl.Width + 10, pnl.Height + pnlFooter.Height + 10);

            #endregion

            Helper.InvalidateAndRefreshControl(this);
        }

        #endregion

        #region HANDLERS & METHODS

        /// <summary>
        /// Fills the span controls from a fixed table, keyed by sensor type and range, of integer
        /// defaults in units of 10^-dp. It returns false and leaves the controls unchanged when no
        /// row matches. Example for mA_4to20 with 3 input dp and 1 output dp: input 4000 / 1000 =
        /// 4.000 to 20.000, output 4000 / 10 = 400.0 to 2000.0.
        /// </summary>
        private bool LoadDefaultValues_Span(SensorType sensorType, SensorRange sensorRange, decimal decScalar_In, decimal decScalar_Out)
        {
            // The -1 values never reach a control, because an unmatched pair returns before the
            // assignments.
            int defZeroInput    = -1;
            int defZeroOutput   = -1;

            int defSpanInput    = -1;
            int defSpanOutput   = -1;

            if (sensorType == SensorType.mA && sensorRange == SensorRange.mA_0to20)
            {
                // With 3 input dp this gives 0.000 to 20.000.
                defZeroInput  = 0;       defSpanInput  = 20000;
                defZeroOutput = 0;       defSpanOutput = 20000;
            }
            else if (sensorType == SensorType.mA && sensorRange == SensorRange.mA_4to20)
            {
                defZeroInput  = 4000;    defSpanInput  = 20000;
                defZeroOutput = 4000;    defSpanOutput = 20000;
            }
            else if (   sensorType == SensorType.V && (   sensorRange == SensorRange.V_0to10
		                                               || sensorRange == SensorRange.V_0to10_flowRate
		                                               || sensorRange == SensorRange.V_0to18)
		             || sensorType == SensorType.POT && sensorRange == SensorRange.POT_0to18)
            {
                // Reached by V with one of three ranges, or by POT with POT_0to18; && binds
                // tighter than ||, which gives this grouping. With 3 input dp: 0.000 to 10.000.
                defZeroInput  = 0;       defSpanInput  = 10000;
                defZeroOutput = 0;       defSpanOutput = 10000;
            }
            else if (   sensorType == SensorType.V && sensorRange == SensorRange.V_0to1
                     || sensorType == SensorType.POT && sensorRange == SensorRange.POT_0to1
		             || sensorType == SensorType.Atten && sensorRange == SensorRange.Atten_1dp)
            {
                // These ranges use 4 input dp, so 10000 / 10^4 gives 0.0000 to 1.0000.
                defZeroInput  = 0;       defSpanInput  = 10000;
                defZeroOutput = 0;       defSpanOutput = 10000;
            }
            else if (sensorType == SensorType.V && sensorRange == SensorRange.V_neg10to10_DC)
            {
                // Negative zero point; with 3 input dp: -10.000 to 10.000.
                defZeroInput  = -10000;   defSpanInput  = 10000;
                defZeroOutput = -10000;   defSpanOutput = 10000;
            }
            else if (sensorType == SensorType.V && sensorRange == SensorRange.V_neg10to30_DC)
            {
                // With 3 input dp: -10.000 to 30.000.
                defZeroInput  = -10000;   defSpanInput  = 30000;
                defZeroOutput = -10000;   defSpanOutput = 30000;
            }
			else if (sensorType == SensorType.V && sensorRange == SensorRange.V_300_DC)
            {
                // V_300_DC uses 2 input dp, so 30000 / 100 gives 300.00.
                defZeroInput  = 0;        defSpanInput  = 30000;
                defZeroOutput = 0;        defSpanOutput = 30000;
            }
            else if (sensorType == SensorType.V && sensorRange == SensorRange.mV_0to200
		             || sensorType == SensorType.Atten && sensorRange == SensorRange.Atten_2dp)
            {
                // Both ranges use 2 input dp, so 20000 / 100 gives 200.00.
                defZeroInput  = 0;        defSpanInput  = 20000;
                defZeroOutput = 0;        defSpanOutput = 20000;
            }
            else if (sensorType == SensorType.PULSE && sensorRange == SensorRange.FreqGen)
            {
                // PULSE always uses 1 input dp, so 20000 / 10 gives 2000.0.
                defZeroInput  = 0;        defSpanInput  = 20000;
                defZeroOutput = 0;        defSpanOutput = 20000;
            }
            else return false;

            // init the runcounter config with basic default 
            numZeroIn.Value = (decimal)defZeroInput  / decScalar_In;
            // Zero and span for input and output are filled together, so the table must give all
            // four for each row.
            numSpanIn.Value = (decimal)defSpanInput  / decScalar_In;
            numZeroOut.Value = (decimal)defZeroOutput / decScalar_Out;
            numSpanOut.Value = (decimal)defSpanOutput / decScalar_Out; ;

            return true;

        }

        /// <summary>
        /// Same table and return rule as LoadDefaultValues_Span, but it fills the two-point
        /// controls and adds rows for the three POT_MODE ranges.
        /// </summary>
        private bool LoadDefaultValues_2Point(SensorType sensorType, SensorRange sensorRange, decimal decScalar_In, decimal decScalar_Out)
        {
            int defZeroInput = -1;
            int defZeroOutput = -1;

            int defSpanInput = -1;
            int defSpanOutput = -1;

            if (sensorType == SensorType.mA && sensorRange == SensorRange.mA_0to20)
            {
                // Identical to the span table for mA_0to20.
                defZeroInput = 0; defSpanInput = 20000;
                defZeroOutput = 0; defSpanOutput = 20000;
            }
            else if (sensorType == SensorType.mA && sensorRange == SensorRange.mA_4to20)
            {
                defZeroInput = 4000; defSpanInput = 20000;
                defZeroOutput = 4000; defSpanOutput = 20000;
            }
            else if (sensorType == SensorType.V && (sensorRange == SensorRange.V_0to10
                                                    || sensorRange == SensorRange.V_0to10_flowRate
                                                    || sensorRange == SensorRange.V_0to18)
                     || sensorType == SensorType.POT && sensorRange == SensorRange.POT_0to18)
            {
                // Same grouping as in the span table: V with three ranges, or POT with POT_0to18.
                defZeroInput = 0; defSpanInput = 10000;
                defZeroOutput = 0; defSpanOutput = 10000;
            }
            else if (   sensorRange == SensorRange.POT_MODE_1
                     || sensorRange == SensorRange.POT_MODE_2
		             || sensorRange == SensorRange.POT_MODE_3)
            {
                // Matches on the range alone, not the sensor type. Input and output use different
                // raw numbers: with 3 input dp the input is 10 / 1000 = 0.010, while the output
                // span is 10000 / 10^output dp.
                defZeroInput = 0;       defSpanInput = 10;
                defZeroOutput = 0;      defSpanOutput = 10000;
            }
            else if (sensorType == SensorType.V && sensorRange == SensorRange.V_0to1
                     || sensorType == SensorType.POT && sensorRange == SensorRange.POT_0to1
                     || sensorType == SensorType.Atten && sensorRange == SensorRange.Atten_1dp)
            {
                // Rows from here down match the span table.
                defZeroInput = 0; defSpanInput = 10000;
                defZeroOutput = 0; defSpanOutput = 10000;
            }
            else if (sensorType == SensorType.V && sensorRange == SensorRange.V_neg10to10_DC)
            {
                defZeroInput = -10000; defSpanInput = 10000;
                defZeroOutput = -10000; defSpanOutput = 10000;
            }
            else if (sensorType == SensorType.V && sensorRange == SensorRange.V_neg10to30_DC)
            {
                defZeroInput = -10000; defSpanInput = 30000;
                defZeroOutput = -10000; defSpanOutput = 30000;
            }
            else if (sensorType == SensorType.V && sensorRange == SensorRange.V_300_DC)
            {
                defZeroInput = 0; defSpanInput = 30000;
                defZeroOutput = 0; defSpanOutput = 30000;
            }
            else if (sensorType == SensorType.V && sensorRange == SensorRange.mV_0to200
                     || sensorType == SensorType.Atten && sensorRange == SensorRange.Atten_2dp)
            {
                defZeroInput = 0; defSpanInput = 20000;
                defZeroOutput = 0; defSpanOutput = 20000;
            }
            else if (sensorType == SensorType.PULSE && sensorRange == SensorRange.FreqGen)
            {
                defZeroInput = 0; defSpanInput = 20000;
                defZeroOutput = 0; defSpanOutput = 20000;
            }
            else return false;

            // init the runcounter config with basic default  
            numPt1_In.Value = (decimal)defZeroInput / decScalar_In;
            // Both points are written together; point 1 takes the zero values and point 2 the span
            // values.
            numPt2_In.Value = (decimal)defSpanInput / decScalar_In;
            numPt1_Out.Value = (decimal)defZeroOutput / decScalar_Out;
            numPt2_Out.Value = (decimal)defSpanOutput / decScalar_Out; ;

            return true;

        }

        /// <summary>
        /// Sets dpIn to the decimal places of the sensor's raw reading and returns true only when a
        /// row matched. For an unlisted type or range it returns false with dpIn at -1.
        /// </summary>
        private bool GetDPinputFromSensorConfig(SensorType sensorType, SensorRange sensorRange, ref int dpIn)
        {
            // Reset first, so a type with no matching range falls through to the -1 check and
            // returns false.
            dpIn = -1;

            switch (sensorType)
            {
                #region current
                case SensorType.mA:
                    switch (sensorRange)
                    {
                        case SensorRange.mA_0to20:
                            dpIn = 3;
                            break;
                        case SensorRange.mA_4to20:
                            dpIn = 3;
                            break;
                    }
                    break;
                #endregion
                #region voltage
                case SensorType.V:
                    switch (sensorRange)
                    {
                        case SensorRange.V_0to1:
                            dpIn = 4;
                            break;
                        case SensorRange.V_0to10:
                            dpIn = 3;
                            break;
                        case SensorRange.V_0to10_flowRate:
                            dpIn = 3;
                            break;
                        case SensorRange.V_neg10to10_DC:
                            dpIn = 3;
                            break;
                        case SensorRange.V_neg10to30_DC:
                            dpIn = 3;
                            break;
                        case SensorRange.V_0to18:
                            dpIn = 3;
                            break;
                        case SensorRange.mV_0to200:
                            dpIn = 2;
                            break;
                        case SensorRange.V_300_DC:
                            dpIn = 2;
                            break;
                    }
                    break;
                #endregion
                #region frequency
                case SensorType.PULSE:
                    // Every PULSE range gets 1 dp without checking the range.
                    dpIn = 1;
                    break;
                #endregion
                #region pot
                case SensorType.POT:
                    switch (sensorRange)
                    {
                        case SensorRange.POT_0to1:
                            dpIn = 4;
                            break;
                        case SensorRange.POT_0to18:
                            dpIn = 3;
                            break;
                        case SensorRange.POT_MODE_1:
                            dpIn = 3;
                            break;
                        case SensorRange.POT_MODE_2:
                            dpIn = 3;
                            break;
                        case SensorRange.POT_MODE_3:
                            dpIn = 3;
                            break;
                    }
                    break;
                #endregion
                #region attenuator
                case SensorType.Atten:
                    switch (sensorRange)
                    {
                        case SensorRange.Atten_2dp:
                            dpIn = 2;
                            break;
                        case SensorRange.Atten_1dp:
                            dpIn = 4;
                            break;
                    }
                    break;
                #endregion
                // Any other sensor type returns false with dpIn already -1.
                default:
                    return false;
             }

            // Catches a known type whose range matched no case.
            if (dpIn == -1)
                return false;

            return true;
        }

        #region Number Editing Formatting 
        /// <summary>
        /// Pads or cuts the fraction to exactly DPcount digits, without rounding. Examples:
        /// "12.3456" with 2 becomes "12.34", "7.1" with 3 becomes "7.100" and "5" with 3 becomes
        /// "5.000".
        /// </summary>
        private string ReformatStringToDP(int DPcount, string originalString)
        {
            string newStringReformatted = "";

            if (originalString.Contains("."))                                                               // if string contains a point indicating a DP
            {
                int pointIndex = originalString.IndexOf('.');
                // Splits at the first '.', into the integer part and the fraction digits.
                string[] halfStrings = { originalString.Substring(0, pointIndex), originalString.Substring(pointIndex + 1, originalString.Length - (pointIndex + 1)) };
                if (halfStrings[1].Length > DPcount)                                                        // if the resulting decimal place is greater than the required decimal place
                {
                    // Extra digits are dropped, so 1.239 at 2 dp becomes 1.23, not 1.24.
                    halfStrings[1] = halfStrings[1].Substring(0, DPcount);                                  // crop the end decimal places
                }
                else if (halfStrings[1].Length < DPcount)                                                   // if the resulting string is smaller than the required DP the add the appropriate number of zeroes
                {
                    int deficit = DPcount - halfStrings[1].Length;
                    for (int i = 0; i < deficit; i++)
                    {
                        halfStrings[1] += "0";
                    }
                }
                newStringReformatted = halfStrings[0] + "." + halfStrings[1];
            }
            else                                                                                            // if string does NOT contain a point indicating a DP
            {
                // With DPcount 0 the suffix is just ".".
                string suffix = ".";
                for (int i = 0; i < DPcount; i++)
                    suffix += "0";
                newStringReformatted = originalString + suffix;
            }

            // Trace output only; it has no effect on the result.
            Debug.WriteLine("\nEntered string: " + originalString);
            Debug.WriteLine("Formatting to " + DPcount + " dp...");
            Debug.WriteLine("Formated string: " + newStringReformatted + "\n");

            return newStringReformatted;
        }

        #endregion

        /// <summary>
        /// Each failed check shows a message and returns without closing, so the public result
        /// fields keep their previous values.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)                      // calculates the offset and scale value and attaches it to a public property
        {
            decimal decNum = 0;      //zero 
            int intNum = 0;

            // Two-point and span modes share the same zero/span mathematics; they differ only in
            // which controls supply the values.
            if (gScaleOffsetType == ScaleOffsetType.TWOPOINT_CUSTOM || gScaleOffsetType == ScaleOffsetType.CUSTOM_SPAN)
            {
                #region Custom Span

                decimal decZero_In = 0, decSpan_In = 0;
                decimal decZero_Out = 0, decSpan_Out = 0;

                int dpZero_In = -1, dpZero_Out = -1;
                int dpSpan_In = -1, dpSpan_Out = -1;

                if (gScaleOffsetType == ScaleOffsetType.TWOPOINT_CUSTOM)
                {
                    // The live reading stops before the points are read, so no further device
                    // reads run once the user commits; a refused OK below starts it again.
                    timerCurVal.Enabled = false;
                    // Polling stops before the points are read.
                    timerCurVal.Stop();

                    decZero_In = numPt1_In.Value;
                    decSpan_In = numPt2_In.Value;
                    decZero_Out = numPt1_Out.Value;
                    decSpan_Out = numPt2_Out.Value;

                    // Decimal places come from the controls themselves, not from g_DPinput or
                    // g_DPoutput.
                    dpZero_In = numPt1_In.DecimalPlaces;
                    dpSpan_In = numPt2_In.DecimalPlaces;
                    dpZero_Out = numPt1_Out.DecimalPlaces;
                    dpSpan_Out = numPt2_Out.DecimalPlaces;
                }
                else
                {
                    decZero_In = numZeroIn.Value;
                    decSpan_In = numSpanIn.Value;
                    decZero_Out = numZeroOut.Value;
                    decSpan_Out = numSpanOut.Value;

                    dpZero_In = numZeroIn.DecimalPlaces;
                    dpSpan_In = numSpanIn.DecimalPlaces;
                    dpZero_Out = numZeroOut.DecimalPlaces;
                    dpSpan_Out = numSpanOut.DecimalPlaces;
                }

                // Equal input points would make the scale denominator zero; equal output points
                // would give a zero scale factor.
                if (decZero_In == decSpan_In || decZero_Out == decSpan_Out)
                {
                    MyMessageBox.Show("Input value can not equal output value", MyMessageBox.Icons.CROSS);
                    // Polling resumes only in two-point mode, the only mode that stopped it.
                    if (gScaleOffsetType == ScaleOffsetType.TWOPOINT_CUSTOM) timerCurVal.Start();
                    return;
                }

                // convert the entered values back into integers
                int intZero_In = (int)(decZero_In * (decimal)Math.Pow(10, dpZero_In));                  // take the decimal places and expand v
                // Casting decimal to int truncates toward zero. Example: 4.000 at 3 dp gives 4000.
                int intSpan_In = (int)(decSpan_In * (decimal)Math.Pow(10, dpSpan_In));

                int intZero_Out = (int)(decZero_Out * (decimal)Math.Pow(10, dpZero_Out));               // take the decimal places and expand v
                int intSpan_Out = (int)(decSpan_Out * (decimal)Math.Pow(10, dpSpan_Out));

                // store the original zero and span point
                g_zeroPt1_In = intZero_In;
                // Public copies of the integer points, for the caller.
                g_spanPt2_In = intSpan_In;
                
                // store the original zero and span point
                g_zeroPt1_Out = intZero_Out;
                g_spanPt2_Out = intSpan_Out;

                // Example: input 4000 to 20000 and output 0 to 10000 give a scale factor of 10000
                // / 16000 = 0.625.
                decNum = (intSpan_Out - intZero_Out) / (decimal)(intSpan_In - intZero_In);                   // calculate the new scaling and offsest value and take the ciel as an integer.
                // The offset passes the line through the span point, rounded up. Continuing the
                // example: 10000 - 20000 * 0.625 = -2500. A result of 12.1 would round up to 13.
                intNum = (int)Math.Ceiling((decimal)intSpan_Out - (((decimal)intSpan_In) * decNum));
                // Trace output only.
                Debug.WriteLine("Scaling calculation: (" + intSpan_Out + " - " + intZero_Out + ") / (" + intSpan_In + " - " + intZero_In + ")");
                Debug.WriteLine("Offset calculation: " + intSpan_Out + " - (" + intSpan_In + " * " + decNum + ")");

                Debug.WriteLine("Scale: " + decNum);
                Debug.WriteLine("Offset: " + intNum);

                #endregion
            }
            else if (gScaleOffsetType == ScaleOffsetType.CUSTOM_COUNTERGEN)                                    // Counter general
            {
                #region Counter General

                // Text that is no number, such as an empty box or a lone '-', is refused.
                if (!decimal.TryParse(txtScaling_Counter.Text, out decNum))
                {
                    MyMessageBox.Show("Please enter a scaling value", MyMessageBox.Icons.CROSS);
                    return;
                }
                // The counter offset is taken as the NumericUpDown value cast to int.
                intNum = (int)numOffset_Counter.Value;
                #endregion
            }
            else if (gScaleOffsetType == ScaleOffsetType.CUSTOM_FLOWCOUNT)                                      // Flow Count
            {
                #region Flow Count
                decimal kFactor;
                if (!decimal.TryParse(txtKfactor_FlowCount.Text, out kFactor) || kFactor == 0)
                {
                    MyMessageBox.Show("Please enter a K-factor other than zero", MyMessageBox.Icons.CROSS);
                    return;
                }
                // Convert.ToSingle parses the same text that TryParse accepted just above.
                kFactorRPM = Convert.ToSingle(txtKfactor_FlowCount.Text);

                // Gives 1 when dp is 0, the same value Math.Pow would return.
                decimal dpMultiplier = (g_DPoutput == 0)
                                     ? 1
                                     : (decimal)Math.Pow(10, g_DPoutput);

                // Scale is 10^dp divided by the K-factor, with no offset. Example: 2 output dp and
                // K-factor 50 gives 100 / 50 = 2.
                decNum = dpMultiplier / kFactor;
                // Flow count has no offset.
                intNum = 0;
                #endregion
            }
            else if (gScaleOffsetType == ScaleOffsetType.CUSTOM_FLOWRATE)                                       // Flow Rate
            {
                #region Flow Rate
                // Both combo boxes are DropDownList, so -1 means nothing was picked.
                if (cmbUnits_FlowRate.SelectedIndex < 0 || cmbRate_FlowRate.SelectedIndex < 0)
                {
                    MyMessageBox.Show("Please select output units", MyMessageBox.Icons.CROSS);
                    return;
                }
                decimal kFactor;
                if (!decimal.TryParse(txtKFactor_FlowRate.Text, out kFactor) || kFactor == 0)
                {
                    MyMessageBox.Show("Please enter a K-factor other than zero", MyMessageBox.Icons.CROSS);
                    return;
                }

                // Stored for the caller; like flow count, it is parsed from the text already
                // accepted above.
                kFactorRPM = Convert.ToSingle(txtKFactor_FlowRate.Text);
                // Example: gal (2) per minute (1) packs to 2 * 3 + 1 = 7.
                flowRate_outputUnits = (ushort)(cmbUnits_FlowRate.SelectedIndex * 3 + cmbRate_FlowRate.SelectedIndex);

                // -1 marks no match; the three cases cover the three designer items of the rate
                // box.
                decimal secondsPerTimePeriod = -1;

                switch (cmbRate_FlowRate.SelectedIndex)
                {
                    case 0:
                        // The three values are in the ratio 1 : 60 : 3600 across second, minute
                        // and hour.
                        secondsPerTimePeriod = 0.1M;
                        break;
                    case 1:
                        secondsPerTimePeriod = 6;
                        break;
                    case 2:
                        secondsPerTimePeriod = 360;
                        break;
                }

                if (secondsPerTimePeriod != -1)
                {
                    // Unlike the flow count and RPM branches, dp 0 is not special-cased here; 10^0
                    // is already 1.
                    decimal dpMultiplier = (decimal)Math.Pow(10, g_DPoutput);

                    // Example: 1 output dp, per minute, K-factor 100 gives 10 * 6 / 100 = 0.6, or
                    // 0.06 for a digital input.
                    decNum = dpMultiplier * secondsPerTimePeriod / kFactor;
                    // Digital inputs get one tenth of the analog scale factor.
                    if (isDI) decNum /= 10;
                    // Flow rate has no offset.
                    intNum = 0;
                }
                #endregion
            }
            else if (gScaleOffsetType == ScaleOffsetType.CUSTOM_RPM)                                           // RPM
            {
                #region RPM
                decimal pulsesPerRev;
                if (!decimal.TryParse(txtPPR_RPM.Text, out pulsesPerRev) || pulsesPerRev == 0)
                {
                    MyMessageBox.Show("Please enter pulses per revolution other than zero", MyMessageBox.Icons.CROSS);
                    return;
                }

                // For RPM, kFactorRPM holds the pulses per revolution.
                kFactorRPM = Convert.ToSingle(txtPPR_RPM.Text);

                decimal dpMultiplier = (g_DPoutput == 0)
                                     ? 1
                                     : (decimal)Math.Pow(10, g_DPoutput);

                // Example: 1 output dp and 4 pulses per revolution give 10 * 6 / 4 = 15, or 1.5
                // for a digital input.
                decNum = dpMultiplier * 6 / pulsesPerRev;
                intNum = 0;

                if (isDI) decNum /= 10;

                #endregion
            }

            // The decimal scale factor becomes a float here. Setting DialogResult before Close is
            // what the caller sees as OK.
            g_scaling = Convert.ToSingle(decNum);
            g_offset = intNum;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The public result fields are left untouched. Closing still raises FormClosing, which
        /// stops any polling.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)                     // cancels the form 
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Wired to the four span controls. It rewrites each new value with exactly the control's
        /// decimal places, cutting extra digits. Example: 1.23456 at 3 dp becomes 1.234. The
        /// handler is detached around the write so that assigning Value does not call it again.
        /// </summary>
        private void numGeneric_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown num = (NumericUpDown)sender;
            #region reformat entered string to DP type

            int DecimalPlaces = num.DecimalPlaces;

            // decimal.ToString keeps trailing zeros, so 1.500 arrives as "1.500".
            string originalString = num.Value.ToString();
            string reformatedString = ReformatStringToDP(DecimalPlaces, originalString);

            // Without detaching, the assignment below would raise ValueChanged again and re-enter
            // this method.
            num.ValueChanged -= new EventHandler(numGeneric_ValueChanged);
            num.Value = Convert.ToDecimal(reformatedString);
            num.ValueChanged += new EventHandler(numGeneric_ValueChanged);
            #endregion
        }

        /// <summary>
        /// Counts the characters after the first '.': "12.345" gives 3, "5." gives 0, and text
        /// without a point gives 0.
        /// </summary>
        private int GetDPfromText(string text)
        {
            int decPoint = text.IndexOf('.');

            if (decPoint > -1)
            {  //-1 means "not found"

                return (text.Length - (decPoint + 1));   // length = 5, index = 0 means point at beginning
            }
            return 0;
        }

        /// <summary>
        /// Limits typing in the counter scale box; the positions of '.' and '-' are then fixed in
        /// txtCounterScaling_Validating.
        /// </summary>
        private void txtCounterScaling_KeyPress(object sender, KeyPressEventArgs e)
        {
            LimitCharsDecAndHyph(sender, e);

        }

        /// <summary>
        /// Cleans up text that the key filter lets through: a trailing point is dropped ("5."
        /// becomes "5"), a leading point gets a zero (".5" becomes "0.5"), and a hyphen anywhere
        /// except first is removed ("3-" becomes "3"). It never cancels validation.
        /// </summary>
        private void txtCounterScaling_Validating(object sender, System.ComponentModel.CancelEventArgs e) 
        {
            TextBox txtBox = (TextBox)sender;

            //correct '.' to '0.'
            int decPoint = txtBox.Text.IndexOf('.');
            if (decPoint > -1) {  //-1 means "not found"

                // A lone "." matches this branch first and becomes empty, which btnApply_Click
                // later refuses.
                if (decPoint == txtBox.TextLength - 1){  //decimal point at end
                    txtBox.Text = txtBox.Text.Substring(0, txtBox.TextLength - 1);
                }
                else if (decPoint == 0){
                    txtBox.Text = "0" + txtBox.Text;
                }
            }

            //'-' must only be at the beginning
            int hyphenIndex = txtBox.Text.IndexOf('-');
            // Only the first hyphen is examined; the key filter lets only one be typed.
            if (hyphenIndex > -1){	//-1 means "not found"
                if (hyphenIndex != 0){
                    txtBox.Text = txtBox.Text.Remove(hyphenIndex, 1);
                }
            }
        }
		
        /// <summary>
        /// Stops the timer during the device read so ticks cannot pile up, then restarts it only if
        /// the form is not closing. The volt and amp values are discarded; only hertz is shown.
        /// </summary>
        private void timerCurVal_Tick(object sender, EventArgs e)
        {
            timerCurVal.Stop();
            timerCurVal.Enabled = false;

            String volts = "";   //junk
            String amps = "";    //junk
            String hertz = "";

            // The call's boolean result decides whether the returned hertz text is shown or an
            // error message is shown.
            if (Config_ReadWrites.ReadCurVals_GF40(IMnum, g_DPinput, ref volts, ref amps, ref hertz))
            {
                // The same text goes to both the display and the value the Capture buttons copy.
                latestRawVal = txtRawVal.Text = hertz;
            }
            else
            {
                // Emptying latestRawVal is what makes the Capture buttons refuse while
                // communication is failing.
                latestRawVal = "";
                txtRawVal.Text = "Communication error";
            }

            // Checked after the read, so a close that began during the read prevents the restart.
            if (!formClosing) {

                timerCurVal.Enabled = true;
                timerCurVal.Start();
            }

        }

        /// <summary>
        /// Copies the last good raw reading into the point 1 input control; after a failed read it
        /// shows a message instead.
        /// </summary>
        private void btnCap_In1_Click(object sender, EventArgs e)
        {
            if (latestRawVal == "") {
                MyMessageBox.Show("Current raw value can not be read due to communications error", MyMessageBox.Icons.EXCLAMATION);
            }
            else numPt1_In.Value = decimal.Parse(latestRawVal);
        }

        /// <summary>
        /// Same as btnCap_In1_Click, but for point 2.
        /// </summary>
        private void btnCap_In2_Click(object sender, EventArgs e)
        {
            if (latestRawVal == "")
            {
                MyMessageBox.Show("Current raw value can not be read due to communications error", MyMessageBox.Icons.EXCLAMATION);
            }
            else numPt2_In.Value = decimal.Parse(latestRawVal);
        }

        /// <summary>
        /// Sets the flag that timerCurVal_Tick checks, then stops the timer. Cancel, OK and any
        /// other close all pass through here.
        /// </summary>
        private void Scaling_FormClosing(object sender, FormClosingEventArgs e)
        {
            formClosing = true;
            timerCurVal.Stop();
            timerCurVal.Enabled = false;
        }

        #region text edit logic

        /// <summary>
        /// Each of these KeyPress handlers applies the shared digit, '.' and '-' filter to its own
        /// box.
        /// </summary>
        private void txtPoint1_In_KeyPress(object sender, KeyPressEventArgs e)
        {
            LimitCharsDecAndHyph(sender, e);
        }

        private void txtPoint2_In_KeyPress(object sender, KeyPressEventArgs e)
        {
            LimitCharsDecAndHyph(sender, e);
        }

        private void txtPoint1_Out_KeyPress(object sender, KeyPressEventArgs e)
        {
            LimitCharsDecAndHyph(sender, e);
        }

        private void txtPoint2_Out_KeyPress(object sender, KeyPressEventArgs e)
        {
            LimitCharsDecAndHyph(sender, e);
        }

        /// <summary>
        /// The RPM, flow-rate and flow-count boxes use the same filter but have no Validating
        /// handler, so btnApply_Click's TryParse is their only check.
        /// </summary>
        private void txtPPR_RPM_KeyPress(object sender, KeyPressEventArgs e)
        {
             LimitCharsDecAndHyph(sender, e);
       }

        private void txtKFactor_FlowRate_KeyPress(object sender, KeyPressEventArgs e)
        {
             LimitCharsDecAndHyph(sender, e);
        }

        private void txtKfactor_FlowCount_KeyPress(object sender, KeyPressEventArgs e) 
        {
             LimitCharsDecAndHyph(sender, e);
        }

        /// <summary>
        /// Lets through control keys such as Backspace, digits, one '.' and one '-'. It does not
        /// check where '.' or '-' is placed.
        /// </summary>
        private void LimitCharsDecAndHyph(object sender, KeyPressEventArgs e) {

            // Marking the key as handled discards it, so the character never reaches the box.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != '-')) e.Handled = true;
            
            // only allow one decimal point and allow it at beginning (will be dealt with in Validating event)
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;
            // only allow one hyphen (will be dealt with in Validating event)
            else if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('-') > -1)
                e.Handled = true;
        }

        /// <summary>
        /// Pads or truncates the box text to the input decimal places through ReformatStringToDP.
        /// The handler is detached around the write in the same way as numGeneric_ValueChanged.
        /// </summary>
        private void txtPoint1_In_Validated(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            string originalString = txtBox.Text;
            string reformatedString = ReformatStringToDP(g_DPinput, originalString);

            txtBox.Validated -= new EventHandler(txtPoint1_In_Validated);
            txtBox.Text = reformatedString;
            txtBox.Validated += new EventHandler(txtPoint1_In_Validated);
        }

        /// <summary>
        /// Same as the input version, but uses the output decimal places.
        /// </summary>
        private void txtPoint1_Out_Validated(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            string originalString = txtBox.Text;
            string reformatedString = ReformatStringToDP(g_DPoutput, originalString);

            txtBox.Validated -= new EventHandler(txtPoint1_Out_Validated);
            txtBox.Text = reformatedString;
            txtBox.Validated += new EventHandler(txtPoint1_Out_Validated);
        }

        /// <summary>
        /// Point 2 input, formatted like point 1 with g_DPinput.
        /// </summary>
        private void txtPoint2_In_Validated(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            string originalString = txtBox.Text;
            string reformatedString = ReformatStringToDP(g_DPinput, originalString);

            txtBox.Validated -= new EventHandler(txtPoint2_In_Validated);
            txtBox.Text = reformatedString;
            txtBox.Validated += new EventHandler(txtPoint2_In_Validated);
        }

        /// <summary>
        /// Point 2 output, formatted with g_DPoutput.
        /// </summary>
        private void txtPoint2_Out_Validated(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            string originalString = txtBox.Text;
            string reformatedString = ReformatStringToDP(g_DPoutput, originalString);

            txtBox.Validated -= new EventHandler(txtPoint2_Out_Validated);
            txtBox.Text = reformatedString;
            txtBox.Validated += new EventHandler(txtPoint2_Out_Validated);
        }     

        #endregion

        /// <summary>
        /// Applies the position passed to the analog constructor; a dialog built from DIdataClass
        /// goes to (0,0).
        /// </summary>
        private void Scaling_Load(object sender, EventArgs e)
        {
            Location = new Point(x, y);
        }

        #region Modified generated parts

        /// <summary>
        /// components owns timerCurVal, which was created with it in InitializeComponent, so
        /// disposing the container also releases the timer.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        // GENERATED
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblZero = new System.Windows.Forms.Label();
            this.lblFull = new System.Windows.Forms.Label();
            this.lblInput = new System.Windows.Forms.Label();
            this.lblOutput = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.numZeroIn = new System.Windows.Forms.NumericUpDown();
            this.numSpanIn = new System.Windows.Forms.NumericUpDown();
            this.numZeroOut = new System.Windows.Forms.NumericUpDown();
            this.lblScaling_Counter = new System.Windows.Forms.Label();
            this.lblOffset_Counter = new System.Windows.Forms.Label();
            this.numOffset_Counter = new System.Windows.Forms.NumericUpDown();
            this.txtScaling_Counter = new System.Windows.Forms.TextBox();
            this.pnlSpan = new System.Windows.Forms.Panel();
            this.numSpanOut = new System.Windows.Forms.NumericUpDown();
            this.numKfactor = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.pnl2Point = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.txtRawVal = new System.Windows.Forms.TextBox();
            this.btnCap_In2 = new System.Windows.Forms.Button();
            this.btnCap_In1 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblInput2pt = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlCounterGen = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlRPM = new System.Windows.Forms.Panel();
            this.txtPPR_RPM = new System.Windows.Forms.TextBox();
            this.lblPPR_RPM = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlFlowRate = new System.Windows.Forms.Panel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbUnits_FlowRate = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbRate_FlowRate = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtKFactor_FlowRate = new System.Windows.Forms.TextBox();
            this.pnlFlowCount = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtKfactor_FlowCount = new System.Windows.Forms.TextBox();
            this.timerCurVal = new System.Windows.Forms.Timer(this.components);
            this.numPt1_In = new System.Windows.Forms.NumericUpDown();
            this.numPt2_In = new System.Windows.Forms.NumericUpDown();
            this.numPt2_Out = new System.Windows.Forms.NumericUpDown();
            this.numPt1_Out = new System.Windows.Forms.NumericUpDown();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numZeroIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpanIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZeroOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffset_Counter)).BeginInit();
            this.pnlSpan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSpanOut)).BeginInit();
            this.numKfactor.SuspendLayout();
            this.pnl2Point.SuspendLayout();
            this.pnlCounterGen.SuspendLayout();
            this.pnlRPM.SuspendLayout();
            this.pnlFlowRate.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlFlowCount.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPt1_In)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPt2_In)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPt2_Out)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPt1_Out)).BeginInit();
            this.SuspendLayout();
            // 
            // lblZero
            // 
            this.lblZero.AutoSize = true;
            this.lblZero.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZero.ForeColor = System.Drawing.Color.Black;
            this.lblZero.Location = new System.Drawing.Point(104, 3);
            this.lblZero.Name = "lblZero";
            this.lblZero.Size = new System.Drawing.Size(54, 24);
            this.lblZero.TabIndex = 0;
            this.lblZero.Text = "Zero";
            // 
            // lblFull
            // 
            this.lblFull.AutoSize = true;
            this.lblFull.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFull.ForeColor = System.Drawing.Color.Black;
            this.lblFull.Location = new System.Drawing.Point(200, 3);
            this.lblFull.Name = "lblFull";
            this.lblFull.Size = new System.Drawing.Size(58, 24);
            this.lblFull.TabIndex = 1;
            this.lblFull.Text = "Span";
            // 
            // lblInput
            // 
            this.lblInput.AutoSize = true;
            this.lblInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInput.ForeColor = System.Drawing.Color.Black;
            this.lblInput.Location = new System.Drawing.Point(11, 29);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(39, 17);
            this.lblInput.TabIndex = 2;
            this.lblInput.Text = "Input";
            // 
            // lblOutput
            // 
            this.lblOutput.AutoSize = true;
            this.lblOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutput.ForeColor = System.Drawing.Color.Black;
            this.lblOutput.Location = new System.Drawing.Point(11, 57);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(51, 17);
            this.lblOutput.TabIndex = 3;
            this.lblOutput.Text = "Output";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnApply.ForeColor = System.Drawing.Color.Black;
            this.btnApply.Location = new System.Drawing.Point(562, 5);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(93, 23);
            this.btnApply.TabIndex = 16;
            this.btnApply.Text = "OK";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(659, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.DimGray;
            this.pnlFooter.Controls.Add(this.btnApply);
            this.pnlFooter.Controls.Add(this.btnCancel);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 645);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(762, 34);
            this.pnlFooter.TabIndex = 18;
            // 
            // numZeroIn
            // 
            this.numZeroIn.Location = new System.Drawing.Point(87, 29);
            this.numZeroIn.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numZeroIn.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numZeroIn.Name = "numZeroIn";
            this.numZeroIn.Size = new System.Drawing.Size(93, 20);
            this.numZeroIn.TabIndex = 19;
            this.numZeroIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numZeroIn.ValueChanged += new System.EventHandler(this.numGeneric_ValueChanged);
            // 
            // numSpanIn
            // 
            this.numSpanIn.Location = new System.Drawing.Point(186, 29);
            this.numSpanIn.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numSpanIn.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numSpanIn.Name = "numSpanIn";
            this.numSpanIn.Size = new System.Drawing.Size(93, 20);
            this.numSpanIn.TabIndex = 20;
            this.numSpanIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numSpanIn.ValueChanged += new System.EventHandler(this.numGeneric_ValueChanged);
            // 
            // numZeroOut
            // 
            this.numZeroOut.Location = new System.Drawing.Point(87, 57);
            this.numZeroOut.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numZeroOut.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numZeroOut.Name = "numZeroOut";
            this.numZeroOut.Size = new System.Drawing.Size(93, 20);
            this.numZeroOut.TabIndex = 21;
            this.numZeroOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numZeroOut.ValueChanged += new System.EventHandler(this.numGeneric_ValueChanged);
            // 
            // lblScaling_Counter
            // 
            this.lblScaling_Counter.AutoSize = true;
            this.lblScaling_Counter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScaling_Counter.ForeColor = System.Drawing.Color.Black;
            this.lblScaling_Counter.Location = new System.Drawing.Point(11, 16);
            this.lblScaling_Counter.Name = "lblScaling_Counter";
            this.lblScaling_Counter.Size = new System.Drawing.Size(54, 17);
            this.lblScaling_Counter.TabIndex = 24;
            this.lblScaling_Counter.Text = "Scaling";
            // 
            // lblOffset_Counter
            // 
            this.lblOffset_Counter.AutoSize = true;
            this.lblOffset_Counter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOffset_Counter.ForeColor = System.Drawing.Color.Black;
            this.lblOffset_Counter.Location = new System.Drawing.Point(11, 44);
            this.lblOffset_Counter.Name = "lblOffset_Counter";
            this.lblOffset_Counter.Size = new System.Drawing.Size(46, 17);
            this.lblOffset_Counter.TabIndex = 25;
            this.lblOffset_Counter.Text = "Offset";
            // 
            // numOffset_Counter
            // 
            this.numOffset_Counter.Location = new System.Drawing.Point(73, 44);
            this.numOffset_Counter.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numOffset_Counter.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numOffset_Counter.Name = "numOffset_Counter";
            this.numOffset_Counter.Size = new System.Drawing.Size(133, 20);
            this.numOffset_Counter.TabIndex = 27;
            this.numOffset_Counter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtScaling_Counter
            // 
            this.txtScaling_Counter.Location = new System.Drawing.Point(73, 15);
            this.txtScaling_Counter.Name = "txtScaling_Counter";
            this.txtScaling_Counter.Size = new System.Drawing.Size(133, 20);
            this.txtScaling_Counter.TabIndex = 28;
            this.txtScaling_Counter.Text = "1.0";
            this.txtScaling_Counter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtScaling_Counter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCounterScaling_KeyPress);
            this.txtScaling_Counter.Validating += new System.ComponentModel.CancelEventHandler(this.txtCounterScaling_Validating);
            // 
            // pnlSpan
            // 
            this.pnlSpan.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlSpan.Controls.Add(this.numSpanOut);
            this.pnlSpan.Controls.Add(this.lblZero);
            this.pnlSpan.Controls.Add(this.lblFull);
            this.pnlSpan.Controls.Add(this.lblInput);
            this.pnlSpan.Controls.Add(this.lblOutput);
            this.pnlSpan.Controls.Add(this.numZeroIn);
            this.pnlSpan.Controls.Add(this.numZeroOut);
            this.pnlSpan.Controls.Add(this.numSpanIn);
            this.pnlSpan.Location = new System.Drawing.Point(3, 3);
            this.pnlSpan.Name = "pnlSpan";
            this.pnlSpan.Size = new System.Drawing.Size(292, 85);
            this.pnlSpan.TabIndex = 29;
            // 
            // numSpanOut
            // 
            this.numSpanOut.Location = new System.Drawing.Point(186, 57);
            this.numSpanOut.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numSpanOut.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numSpanOut.Name = "numSpanOut";
            this.numSpanOut.Size = new System.Drawing.Size(93, 20);
            this.numSpanOut.TabIndex = 22;
            this.numSpanOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numSpanOut.ValueChanged += new System.EventHandler(this.numGeneric_ValueChanged);
            // 
            // numKfactor
            // 
            this.numKfactor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numKfactor.BackColor = System.Drawing.Color.DimGray;
            this.numKfactor.Controls.Add(this.label12);
            this.numKfactor.Controls.Add(this.pnl2Point);
            this.numKfactor.Controls.Add(this.label5);
            this.numKfactor.Controls.Add(this.pnlCounterGen);
            this.numKfactor.Controls.Add(this.label4);
            this.numKfactor.Controls.Add(this.pnlRPM);
            this.numKfactor.Controls.Add(this.label3);
            this.numKfactor.Controls.Add(this.label2);
            this.numKfactor.Controls.Add(this.label1);
            this.numKfactor.Controls.Add(this.pnlFlowRate);
            this.numKfactor.Controls.Add(this.pnlFlowCount);
            this.numKfactor.Controls.Add(this.pnlSpan);
            this.numKfactor.Location = new System.Drawing.Point(0, 0);
            this.numKfactor.Name = "numKfactor";
            this.numKfactor.Size = new System.Drawing.Size(762, 644);
            this.numKfactor.TabIndex = 30;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(696, 485);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 13);
            this.label12.TabIndex = 41;
            this.label12.Text = "<---- 2point";
            // 
            // pnl2Point
            // 
            this.pnl2Point.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnl2Point.Controls.Add(this.numPt2_Out);
            this.pnl2Point.Controls.Add(this.numPt1_Out);
            this.pnl2Point.Controls.Add(this.numPt2_In);
            this.pnl2Point.Controls.Add(this.numPt1_In);
            this.pnl2Point.Controls.Add(this.label11);
            this.pnl2Point.Controls.Add(this.txtRawVal);
            this.pnl2Point.Controls.Add(this.btnCap_In2);
            this.pnl2Point.Controls.Add(this.btnCap_In1);
            this.pnl2Point.Controls.Add(this.label6);
            this.pnl2Point.Controls.Add(this.label7);
            this.pnl2Point.Controls.Add(this.lblInput2pt);
            this.pnl2Point.Controls.Add(this.label10);
            this.pnl2Point.Location = new System.Drawing.Point(3, 442);
            this.pnl2Point.Name = "pnl2Point";
            this.pnl2Point.Size = new System.Drawing.Size(415, 139);
            this.pnl2Point.TabIndex = 40;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label11.Location = new System.Drawing.Point(86, 105);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(159, 20);
            this.label11.TabIndex = 37;
            this.label11.Text = "Live Raw Input Value";
            // 
            // txtRawVal
            // 
            this.txtRawVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.txtRawVal.Location = new System.Drawing.Point(251, 98);
            this.txtRawVal.Name = "txtRawVal";
            this.txtRawVal.ReadOnly = true;
            this.txtRawVal.Size = new System.Drawing.Size(151, 30);
            this.txtRawVal.TabIndex = 0;
            // 
            // btnCap_In2
            // 
            this.btnCap_In2.Location = new System.Drawing.Point(342, 28);
            this.btnCap_In2.Name = "btnCap_In2";
            this.btnCap_In2.Size = new System.Drawing.Size(53, 23);
            this.btnCap_In2.TabIndex = 35;
            this.btnCap_In2.Text = "Capture";
            this.btnCap_In2.UseVisualStyleBackColor = true;
            this.btnCap_In2.Click += new System.EventHandler(this.btnCap_In2_Click);
            // 
            // btnCap_In1
            // 
            this.btnCap_In1.Location = new System.Drawing.Point(176, 29);
            this.btnCap_In1.Name = "btnCap_In1";
            this.btnCap_In1.Size = new System.Drawing.Size(53, 23);
            this.btnCap_In1.TabIndex = 33;
            this.btnCap_In1.Text = "Capture";
            this.btnCap_In1.UseVisualStyleBackColor = true;
            this.btnCap_In1.Click += new System.EventHandler(this.btnCap_In1_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(92, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 24);
            this.label6.TabIndex = 24;
            this.label6.Text = "Point 1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(257, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 24);
            this.label7.TabIndex = 25;
            this.label7.Text = "Point 2";
            // 
            // lblInput2pt
            // 
            this.lblInput2pt.AutoSize = true;
            this.lblInput2pt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInput2pt.ForeColor = System.Drawing.Color.Black;
            this.lblInput2pt.Location = new System.Drawing.Point(8, 32);
            this.lblInput2pt.Name = "lblInput2pt";
            this.lblInput2pt.Size = new System.Drawing.Size(39, 17);
            this.lblInput2pt.TabIndex = 26;
            this.lblInput2pt.Text = "Input";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(8, 60);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 17);
            this.label10.TabIndex = 27;
            this.label10.Text = "Output";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(643, 109);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 39;
            this.label5.Text = "<---- Counter General";
            // 
            // pnlCounterGen
            // 
            this.pnlCounterGen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlCounterGen.Controls.Add(this.txtScaling_Counter);
            this.pnlCounterGen.Controls.Add(this.lblOffset_Counter);
            this.pnlCounterGen.Controls.Add(this.numOffset_Counter);
            this.pnlCounterGen.Controls.Add(this.lblScaling_Counter);
            this.pnlCounterGen.Location = new System.Drawing.Point(3, 94);
            this.pnlCounterGen.Name = "pnlCounterGen";
            this.pnlCounterGen.Size = new System.Drawing.Size(223, 77);
            this.pnlCounterGen.TabIndex = 38;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(693, 408);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 37;
            this.label4.Text = "<---- RPM";
            // 
            // pnlRPM
            // 
            this.pnlRPM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlRPM.Controls.Add(this.txtPPR_RPM);
            this.pnlRPM.Controls.Add(this.lblPPR_RPM);
            this.pnlRPM.Location = new System.Drawing.Point(3, 393);
            this.pnlRPM.Name = "pnlRPM";
            this.pnlRPM.Size = new System.Drawing.Size(269, 43);
            this.pnlRPM.TabIndex = 36;
            // 
            // txtPPR_RPM
            // 
            this.txtPPR_RPM.Location = new System.Drawing.Point(123, 12);
            this.txtPPR_RPM.Name = "txtPPR_RPM";
            this.txtPPR_RPM.Size = new System.Drawing.Size(136, 20);
            this.txtPPR_RPM.TabIndex = 1;
            this.txtPPR_RPM.Text = "1.0";
            this.txtPPR_RPM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPPR_RPM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPPR_RPM_KeyPress);
            // 
            // lblPPR_RPM
            // 
            this.lblPPR_RPM.AutoSize = true;
            this.lblPPR_RPM.Location = new System.Drawing.Point(13, 15);
            this.lblPPR_RPM.Name = "lblPPR_RPM";
            this.lblPPR_RPM.Size = new System.Drawing.Size(105, 13);
            this.lblPPR_RPM.TabIndex = 0;
            this.lblPPR_RPM.Text = "Pulses per revolution";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(530, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(218, 13);
            this.label3.TabIndex = 35;
            this.label3.Text = "<---- Current, Voltage and Frequency General";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(669, 184);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "<---- Flow Count";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(669, 261);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "<---- Flow Rate";
            // 
            // pnlFlowRate
            // 
            this.pnlFlowRate.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlFlowRate.Controls.Add(this.groupBox6);
            this.pnlFlowRate.Location = new System.Drawing.Point(3, 248);
            this.pnlFlowRate.Name = "pnlFlowRate";
            this.pnlFlowRate.Size = new System.Drawing.Size(370, 126);
            this.pnlFlowRate.TabIndex = 32;
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.panel2);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.cmbUnits_FlowRate);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this.cmbRate_FlowRate);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.txtKFactor_FlowRate);
            this.groupBox6.Location = new System.Drawing.Point(5, -1);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(359, 120);
            this.groupBox6.TabIndex = 22;
            this.groupBox6.TabStop = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(11, 93);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(97, 13);
            this.label23.TabIndex = 53;
            this.label23.Text = "Maximum flow rate:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Silver;
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Location = new System.Drawing.Point(237, 14);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(113, 53);
            this.panel2.TabIndex = 52;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(20, 35);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(74, 13);
            this.label18.TabIndex = 3;
            this.label18.Text = "enter this here";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 20);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(98, 13);
            this.label21.TabIndex = 1;
            this.label21.Text = "your pulses per unit";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(15, 6);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(84, 13);
            this.label22.TabIndex = 0;
            this.label22.Text = "If you only know";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(11, 27);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(47, 13);
            this.label15.TabIndex = 51;
            this.label15.Text = "K-Factor";
            // 
            // cmbUnits_FlowRate
            // 
            this.cmbUnits_FlowRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnits_FlowRate.FormattingEnabled = true;
            this.cmbUnits_FlowRate.Items.AddRange(new object[] {
            "mL",
            "L",
            "gal",
            "cubic"});
            this.cmbUnits_FlowRate.Location = new System.Drawing.Point(80, 57);
            this.cmbUnits_FlowRate.Name = "cmbUnits_FlowRate";
            this.cmbUnits_FlowRate.Size = new System.Drawing.Size(61, 21);
            this.cmbUnits_FlowRate.TabIndex = 50;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 62);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(66, 13);
            this.label14.TabIndex = 49;
            this.label14.Text = "Output Units";
            // 
            // cmbRate_FlowRate
            // 
            this.cmbRate_FlowRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRate_FlowRate.FormattingEnabled = true;
            this.cmbRate_FlowRate.Items.AddRange(new object[] {
            "second",
            "minute",
            "hour"});
            this.cmbRate_FlowRate.Location = new System.Drawing.Point(153, 57);
            this.cmbRate_FlowRate.Name = "cmbRate_FlowRate";
            this.cmbRate_FlowRate.Size = new System.Drawing.Size(72, 21);
            this.cmbRate_FlowRate.TabIndex = 48;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label19.Location = new System.Drawing.Point(141, 57);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(13, 20);
            this.label19.TabIndex = 47;
            this.label19.Text = "/";
            // 
            // txtKFactor_FlowRate
            // 
            this.txtKFactor_FlowRate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKFactor_FlowRate.Location = new System.Drawing.Point(80, 24);
            this.txtKFactor_FlowRate.Name = "txtKFactor_FlowRate";
            this.txtKFactor_FlowRate.Size = new System.Drawing.Size(145, 20);
            this.txtKFactor_FlowRate.TabIndex = 2;
            this.txtKFactor_FlowRate.Text = "1.0";
            this.txtKFactor_FlowRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtKFactor_FlowRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKFactor_FlowRate_KeyPress);
            // 
            // pnlFlowCount
            // 
            this.pnlFlowCount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFlowCount.Controls.Add(this.panel1);
            this.pnlFlowCount.Controls.Add(this.label13);
            this.pnlFlowCount.Controls.Add(this.txtKfactor_FlowCount);
            this.pnlFlowCount.Location = new System.Drawing.Point(3, 179);
            this.pnlFlowCount.Name = "pnlFlowCount";
            this.pnlFlowCount.Size = new System.Drawing.Size(356, 63);
            this.pnlFlowCount.TabIndex = 31;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Location = new System.Drawing.Point(237, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(113, 53);
            this.panel1.TabIndex = 34;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(20, 35);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(74, 13);
            this.label20.TabIndex = 3;
            this.label20.Text = "enter this here";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(98, 13);
            this.label17.TabIndex = 1;
            this.label17.Text = "your pulses per unit";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(15, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "If you only know";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 25);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 13);
            this.label13.TabIndex = 33;
            this.label13.Text = "K-Factor";
            // 
            // txtKfactor_FlowCount
            // 
            this.txtKfactor_FlowCount.Location = new System.Drawing.Point(73, 22);
            this.txtKfactor_FlowCount.Name = "txtKfactor_FlowCount";
            this.txtKfactor_FlowCount.Size = new System.Drawing.Size(150, 20);
            this.txtKfactor_FlowCount.TabIndex = 32;
            this.txtKfactor_FlowCount.Text = "1.0";
            this.txtKfactor_FlowCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtKfactor_FlowCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKfactor_FlowCount_KeyPress);
            // 
            // timerCurVal
            // 
            this.timerCurVal.Interval = 500;
            this.timerCurVal.Tick += new System.EventHandler(this.timerCurVal_Tick);
            // 
            // numPt1_In
            // 
            this.numPt1_In.Location = new System.Drawing.Point(73, 31);
            this.numPt1_In.Name = "numPt1_In";
            this.numPt1_In.Size = new System.Drawing.Size(100, 20);
            this.numPt1_In.TabIndex = 38;
            // 
            // numPt2_In
            // 
            this.numPt2_In.Location = new System.Drawing.Point(241, 31);
            this.numPt2_In.Name = "numPt2_In";
            this.numPt2_In.Size = new System.Drawing.Size(100, 20);
            this.numPt2_In.TabIndex = 39;
            // 
            // numPt2_Out
            // 
            this.numPt2_Out.Location = new System.Drawing.Point(241, 59);
            this.numPt2_Out.Name = "numPt2_Out";
            this.numPt2_Out.Size = new System.Drawing.Size(100, 20);
            this.numPt2_Out.TabIndex = 41;
            // 
            // numPt1_Out
            // 
            this.numPt1_Out.Location = new System.Drawing.Point(73, 59);
            this.numPt1_Out.Name = "numPt1_Out";
            this.numPt1_Out.Size = new System.Drawing.Size(100, 20);
            this.numPt1_Out.TabIndex = 40;
            // 
            // Scaling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(762, 679);
            this.ControlBox = false;
            this.Controls.Add(this.numKfactor);
            this.Controls.Add(this.pnlFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Scaling";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scaling and Offset";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Scaling_FormClosing);
            this.Load += new System.EventHandler(this.Scaling_Load);
            this.pnlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numZeroIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpanIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZeroOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffset_Counter)).EndInit();
            this.pnlSpan.ResumeLayout(false);
            this.pnlSpan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSpanOut)).EndInit();
            this.numKfactor.ResumeLayout(false);
            this.numKfactor.PerformLayout();
            this.pnl2Point.ResumeLayout(false);
            this.pnl2Point.PerformLayout();
            this.pnlCounterGen.ResumeLayout(false);
            this.pnlCounterGen.PerformLayout();
            this.pnlRPM.ResumeLayout(false);
            this.pnlRPM.PerformLayout();
            this.pnlFlowRate.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlFlowCount.ResumeLayout(false);
            this.pnlFlowCount.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPt1_In)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPt2_In)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPt2_Out)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPt1_Out)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
