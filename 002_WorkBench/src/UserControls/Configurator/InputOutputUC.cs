/*
 * Provides a WinForms panel for configuring one input-module channel. The panel must sit two
 * levels below a ConfiguratorNewUC, because both LoadIM and the scaling handler cast Parent.Parent
 * to that type. LoadIM takes the meter type from the configurator's initial config data and
 * rebuilds the mode lists for that meter. It then saves any pending edits for the previous
 * channel, switches selChNum, and reads the module from the device if needed. Finally it builds
 * the mode layout and fills the controls. The static events and the ScalingOffsetUC subscriptions
 * are shared by every instance, not bound to one panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WorkBench.ComClasses;

namespace WorkBench.UserControls.Configurator
{
    public partial class InputOutputUC : BaseChannelClass
    {
        private Panel pnlSideBar;
        private Panel pnlSensorType;
        private ComboBox cmbInputRange;
        private Label lblInputRange;
        private Panel pnlInputMode;
        private ComboBox cmbInputMode;
        private Label lblInputMode;
        private Panel pnlTempScale;
        private ComboBox cmbTemp;
        private Label lblTemp;
        private Panel pnlLin;
        private Panel pnlInputTitle;
        private Panel pnlInputUnderBar;
        private Panel pnlScalingUnderBar;
        private Panel pnlDisplayTitle;
        private Panel pnlDisplayUnderBar;
        private Panel pnlDP;
        private Panel pnlJumpRange_IM;
        private ComboBox cmbJumpRange_IM;
        private Label lblJumpRange;
        private Panel pnlDP_IMs;
        private ComboBox cmbDP_IM;
        private Label lblDP;
        private Panel pnlOffsetTrim_IM;
        private NumericUpDown numOffsetTrim;
        private Label lblOffsetTrim;
        private Panel pnlAdvanced_IM;
        private Panel pnlAdvancedControls;
        private Label lblOffset_IM;
        private Label lblScaling_IM;
        private Label label72;
        private Label label71;
        private NumericUpDown numSensorError;
        private Label lblSensorError;
        private NumericUpDown numLimitOut_Max;
        private Label lblLimitOut_Max;
        private CheckBox chkLimitOut;
        private Label lblLimitOut_Min;
        private Label lblLimitOut;
        private NumericUpDown numLimitOut_Min;
        private PictureBox pbShowAdv;
        private LinkLabel linkShowAdv;
        private Panel pnlMainsV_IM;
        private NumericUpDown numMainsV_IM;
        private Label label86;
        private Panel pnlEngUnits_IM;
        private TextBox txtEngUnits_IM;
        private Label lblEngUnitsText;
        private Panel pnlFlowRateInput;
        private CheckBox chkFlowRateInput;
        private Button btnWiringDia;
        private Panel pnlResetVal_IM;
        private Button btnResetVal_IM;
        private Label lblResetValIMs;
        private Panel pnlChanName_IM;
        private TextBox txtChanName;
        private Label lblChanName;
        private Panel pnlOutput;
        private Panel pnlOutputUnderBar;
        private Label label7;
        private Label label6;
        private Panel pnlInputType;
        private ComboBox cmbInputType;
        private Label lblInputType;
        private Panel pnlFilterTime_IM;
        private Label lblFilterTime;
        private NumericUpDown numFilterTime;
        private Label lblFilterTimeSec;
        public NumericUpDown numInFull_AO;
        public NumericUpDown numInZero_AO;
        public NumericUpDown numOutFull_AO;
        public NumericUpDown numOutZero_AO;
        private Panel pnlOutputHelp;
        private PictureBox pbDPdown;
        private PictureBox pbDPup;
        private Label lblDPdesc_GF40;
        private PictureBox pbDP;
        private Panel pnlBrightness;
        private Label lblBrightnessTitle;
        private TrackBar tbarBrightness;
        private Panel pnlAutoRanging;
        private Label lblScalingModeDesc;
        private PictureBox pbInputTitle;
        private PictureBox pbScalingTitle;
        private PictureBox pbDisplayTitle;
        private PictureBox pictureBox4;
        public Panel pnlScalingOffset;
        public ComboBox cmbScalingOffsetMode;
        private Panel pnlEditScaling;
        private Panel pnlEditLin;
        private Panel panel2;
        private Panel panel1;
        private Panel pnlAutoRangingEnabled;
        private Label lblAutoRangingDesc;
        private Panel pnlLinEnabled;
        private Label lblLinDesc;
        public Panel pnlScalingOffset_Content;
        private Panel pnlEngUnits_FlowRate;
        private ComboBox cmbEngUnits_Rate;
        private ComboBox cmbEngUnits_Unit;
        private Label lblEngUnitsFlow;
        private Label lblEngUnitsFlowSlash;
        private Panel pnlEngUnits_Current_IM;
        private ComboBox cmbEngUnits_Current_IM;
        private Label lblEngUnitsDropdown;
        public Panel pnlCurrentValue;
        private Label label1;
        public Label lblCurrentValue;
        public NumericUpDown numResetValIMs;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts as NULL until LoadIM copies the configurator's meter type; the switch there only
        /// acts on GF40 and ZEN16.
        /// </summary>
        MeterType gMeterType = MeterType.NULL;
        public ScalingOffsetUC scalingOffsetUC = new ScalingOffsetUC();

        /// <summary>
        /// Filled once in the constructor with the ordered list of input identifier strings.
        /// </summary>
        private string[] inputIDs = null;
        private int[] inputBounds = new int[2] { -1, -1 };
        private int[] displayBounds = new int[2] { -1, -1 };
        private int[] scalingBounds = new int[2] { -1, -1 };
        private int[] outputBounds = new int[2] { -1, -1 };

        int thisWidth = 610;
        Color inactiveLabelColor = Color.Gainsboro;
        Color activeLabelColor = Color.Black;

        /// <summary>
        /// These events are static, so a handler attached once receives raises from every
        /// InputOutputUC instance.
        /// </summary>
        public static event EventHandler ValueChanged;
        public static event EventHandler PauseComms;
        public static event EventHandler ResumeComms;

        //Temperature config
        int tempIndex = -1;
        /// <summary>
        /// Positions of thermocouple, RTD and NTC in cmbInputType. ZEN16 sets NTC to -1 because its
        /// list holds only Thermocouple and RTD. GF40 leaves whatever values these already hold.
        /// </summary>
        int _tcIndex = 0, _rtdIndex = 1, _ntcIndex = 2;

        /// <summary>
        /// Position of each mode in cmbInputMode, with -1 meaning the current meter's list has no
        /// such entry. LoadIM sets these per meter type; for GF40, for example, pulseIndex is -1
        /// and currIndex is 4.
        /// </summary>
        int mAindex = -1; //mA
        int VDCindex = -1; //VDC
        int pulseIndex = -1; //pulse

        int mainsGF40Index = -1;

        int potIndex = -1; //Potentiometer
        int currIndex = -1;
        int attenIndex = -1; //Atten

        //Scaling and Offset options
        public int factoryScaleInd = 0;
        public int customScaleInd = 1;
        public int twoPointInd = 2;

        public InputOutputUC()
        {
            InitializeComponent();

            inputIDs = new string[] {
                "input_Temp_TC",
                "input_Temp_RTD",
                "input_Temp_NTC",
                "input_mA_0or4to20",
                "input_mA_Trans2_0or4to20",
                "input_mA_Trans3_0or4to20",
                "input_mA_Trans4_0or4to20",
                "input_mV_neg200to200_DC",
                "input_V_neg200mVto1V_DC",
                "input_V_0to10_DC",
                "input_V_Trans3_0to10_DC",
                "input_V_Trans4_0to10_DC",
                "input_V_neg10to10_DC",
                "input_V_Trans3_neg10to10_DC",
                "input_V_Trans4_neg10to10_DC",
                "input_V_neg10to30_DC",
				"input_V_0to18_DC",
                "input_V_0to300_DC",
                "input_FastCtr",
                "input_DebouncedCtr",
                "input_FlowCount",
                "input_define-attenuator",
                "input_FreqGen",
                "input_FreqGen_withEXC",
                "input_FlowRate",
                "input_FlowRate_withEXC",
                "input_RPM",
                "input_RPM_withEXC",
                "input_Potentiometer"
            };

            // One grey is applied to the sidebar and all four section underbars.
            pnlSideBar.BackColor = pnlInputUnderBar.BackColor = pnlDisplayUnderBar.BackColor = pnlScalingUnderBar.BackColor = pnlOutputUnderBar.BackColor = Color.FromArgb(192, 192, 192);

            // These are static events of ScalingOffsetUC, so the handlers fire for any
            // ScalingOffsetUC instance, not just the scalingOffsetUC field. Each new InputOutputUC
            // adds its own handlers.
            ScalingOffsetUC.ValueChanged += new System.EventHandler(ScalingOffsetUC_ValueChanged);
            ScalingOffsetUC.ControlsClicked += new System.EventHandler(ScalingOffset_Gen_Click);
            ScalingOffsetUC.DoneClicked += new System.EventHandler(ScalingOffsetUC_DoneClicked);
        }

        private void InputOutputUC_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Marks the current channel's scale/offset settings as altered in the alternate config
        /// data, then calls ValChanged. Nothing happens while sensitiveApplyColor is false.
        /// </summary>
        private void ScalingOffsetUC_ValueChanged(object sender, EventArgs e)
        {
            if (sensitiveApplyColor)
            {
                ConfiguratorNewUC cofigNewUC = (ConfiguratorNewUC)this.Parent.Parent;
                // Fetches the alternate-data index for selChNum, adding an entry first if the
                // method name's promise holds, so the indexer below has a slot to write to.
                int altIndex = GetAltIndex_AddIfItDoesntExist(selChNum);
                cofigNewUC.gConfigData_Alt.listIMdata[altIndex].scaleOffsetConfigAltered = true;

                ValChanged();
            }
        }

        /// <summary>
        /// Shows channel imNum. Returns false if the channel is not in the initial config data or
        /// the device read fails; otherwise returns true.
        /// </summary>
        public bool LoadIM(int imNum)
        {
            ConfiguratorNewUC cofigNewUC = (ConfiguratorNewUC)this.Parent.Parent;
            gMeterType = cofigNewUC.gConfigData_Init.configDataGen.meterType;

            lblCurrentValue.Text = "";

            // The temperature list is rebuilt on every call: (char)176 is the degree sign, so °F
            // is index 0 and °C is index 1.
            cmbTemp.Items.Clear();
            cmbTemp.Items.Add((char)176 + "F");
            cmbTemp.Items.Add((char)176 + "C");

            //set temp list indexes
            switch (gMeterType)
            {
                // GF40 has no Digital Pulse entry, so pulseIndex is -1. The five list entries
                // match indices 0 to 4. mainsGF40Index, attenIndex and cmbInputType are not
                // touched here and keep their previous state.
                case MeterType.GF40:  //GF40
                    tempIndex = 0;
                    mAindex = 1;
                    VDCindex = 2;
                    pulseIndex = -1;
                    potIndex = 3;
                    currIndex = 4;
                    cmbInputMode.Items.Clear();
                    cmbInputMode.Items.AddRange(new object[] {
                        "Temperature",
                        "mA",
                        "VDC",
                        "Potentiometer", "AC Current Sensor" });
                    break;
                // ZEN16 lists seven modes with indices 0 to 6 and has no GF40 mains mode
                // (mainsGF40Index = -1). For any other meter type, neither case runs and every
                // list and index keeps its earlier contents.
                case MeterType.ZEN16:  //ZEN16
                    cmbInputType.Items.Clear();
                    cmbInputType.Items.AddRange(new object[] {
                        "Thermocouple",
                        "RTD" });
                    _tcIndex = 0;
                    _rtdIndex = 1;
                    _ntcIndex = -1;

                    tempIndex = 0;
                    mAindex = 1;
                    VDCindex = 2;
                    pulseIndex = 3;
                    mainsGF40Index = -1;
                    potIndex = 4;
                    currIndex = 5;
                    attenIndex = 6;
                    cmbInputMode.Items.Clear();
                    cmbInputMode.Items.AddRange(new object[] {
                        "Temperature",
                        "mA",
                        "VDC",
                        "Digital Pulse",
                        "Potentiometer", "Define Current Sensor", "Define Attenuator (HVA-1000)"
                    });
                    break;
            }

            // Runs before selChNum is reassigned, so pending UI edits are saved against the
            // channel that was on screen rather than the new one.
            if (currentUIaltered) SaveUItoDataClass();

            selChNum = imNum;

            // Converts the channel number to a list position; -1 returns false before the cursor
            // is changed.
            int imIndex = cofigNewUC.gConfigData_Init.GetIMdataIndexUsingChanNum(imNum);
            if (imIndex == -1) return false;

            WorkBench.DataClasses.IMdataClass imData_Init = cofigNewUC.gConfigData_Init.listIMdata[imIndex];
            // Every return after this point first restores the default cursor.
            this.Cursor = Cursors.WaitCursor;

            // GF40 modules are never read from the device here. Other meters read a module only
            // once, while hasBeenRead is still false, and a failed read aborts the load with
            // false.
            if (gMeterType != MeterType.GF40 && !imData_Init.hasBeenRead)
            {
                if (!Config_ReadWrites .ReadInputModule(ref imData_Init, gMeterType))
                {
                    this.Cursor = Cursors.Default;
                    return false;
                }
            }

            // Builds the mode-specific layout before values are written into it. Both calls rely
            // on selChNum already pointing at the new channel.
            SetupModuleUIforMode();
            LoadControlsfromDataClass_IM();

            CustomiseDepOnURL();
            this.Cursor = Cursors.Default;
            return true;
        }
    }
}
