using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace WorkBench.UserControls.Configurator
{ 
     public partial class InputsUC : BaseChannelClassUC
    {
        #region ControlArray
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InputsUC));
            folderBrowserDialog1 = new FolderBrowserDialog();
            pnlScalingOffset_Content = new Panel();
            pnlRetransmissionControls = new Panel();
            pnlOutputFailState = new Panel();
            cmbOutputFailState = new ComboBox();
            lblOutputFailState = new Label();
            pnlOutput_Title = new Panel();
            pictureBox4 = new PictureBox();
            pnlOutputUnderBar = new Panel();
            pnlOutput_Zero = new Panel();
            numOutZero_Output = new NumericUpDown();
            numInZero_Output = new NumericUpDown();
            lblOutput_Zero = new Label();
            label6 = new Label();
            lblOutput_Equals_4mA = new Label();
            pnlOutput_Span = new Panel();
            numOutFull_Output = new NumericUpDown();
            numInFull_Output = new NumericUpDown();
            lblOutput_Span = new Label();
            label7 = new Label();
            lblOutput_Equals_20mA = new Label();
            pnlOutput_Mode = new Panel();
            cmbOutputMode = new ComboBox();
            label2 = new Label();
            pnlOutputVal = new Panel();
            lblAOValUnit = new Label();
            lblAOVal = new Label();
            label5 = new Label();
            pnlScalingOffsetControls = new Panel();
            pnlScalingOffset = new Panel();
            pnlEditScaling = new Panel();
            pbScalingTitle = new PictureBox();
            lblScalingModeDesc = new Label();
            cmbScalingOffsetMode = new ComboBox();
            pnlScalingUnderBar = new Panel();
            pnlDisplayControls = new Panel();
            pnlDisplayTitle = new Panel();
            pbDisplayTitle = new PictureBox();
            pnlDisplayUnderBar = new Panel();
            pnlDP = new Panel();
            pbDPdown = new PictureBox();
            pbDPup = new PictureBox();
            lblDPdesc_GF40 = new Label();
            pbDP = new PictureBox();
            pnlBrightness = new Panel();
            panel2 = new Panel();
            panel1 = new Panel();
            tbarBrightness = new TrackBar();
            lblBrightnessTitle = new Label();
            pnlAutoRanging = new Panel();
            pnlAutoRangingEnabled = new Panel();
            lblAutoRangingDesc = new Label();
            pnlInputControls = new Panel();
            pnlSensorError = new Panel();
            lblSensorErrorValue = new Label();
            panel4 = new Panel();
            label8 = new Label();
            pnlInputMode_ReadOnly = new Panel();
            lblInputMode_ReadOnly = new Label();
            label3 = new Label();
            pnlPurchaseRef_Ixtavia = new Panel();
            txtPurchaseRef_Ixtavia = new TextBox();
            label1 = new Label();
            pnlSaveZero = new Panel();
            cmbSaveZero = new ComboBox();
            pnlEnableZero = new Panel();
            pnlEnableZeroSwitch = new Panel();
            lblEnableZero = new Label();
            pnlClamping = new Panel();
            lblClampMax_Unit = new Label();
            lblClampMin_Unit = new Label();
            numLimitOut_Max = new NumericUpDown();
            lblLimitOut_Max = new Label();
            pbShowHideClamping = new PictureBox();
            lnkShowHideClamping = new LinkLabel();
            numLimitOut_Min = new NumericUpDown();
            lblLimitOut_Min = new Label();
            pnlInputTitle = new Panel();
            pnlTitleMain = new Panel();
            pbChanNum = new PictureBox();
            pnlInputUnderBar = new Panel();
            pnlLin = new Panel();
            pnlLinEnabled = new Panel();
            lblLinDesc = new Label();
            pnlEditLin = new Panel();
            pnlTempScale = new Panel();
            cmbTemp = new ComboBox();
            lblTemp = new Label();
            pnlInputMode = new Panel();
            cmbInputMode = new ComboBox();
            lblInputMode = new Label();
            pnlSensorType = new Panel();
            cmbInputRange = new ComboBox();
            lblInputRange = new Label();
            pnlFilterTime_IM = new Panel();
            lblFilterTimeSec = new Label();
            numFilterTime = new NumericUpDown();
            lblFilterTime = new Label();
            pnlJumpRange_IM = new Panel();
            cmbJumpRange_IM = new ComboBox();
            lblJumpRange = new Label();
            pnlDP_IMs = new Panel();
            cmbDP_IM = new ComboBox();
            lblDP = new Label();
            pnlOffsetTrim_IM = new Panel();
            numOffsetTrim = new NumericUpDown();
            lblOffsetTrim = new Label();
            pnlMainsV_IM = new Panel();
            numMainsV_IM = new NumericUpDown();
            label86 = new Label();
            pnlEngUnits_IM = new Panel();
            txtEngUnits_IM = new TextBox();
            lblEngUnitsText = new Label();
            pnlCurrentValue = new Panel();
            lblCurrentValue = new Label();
            lblCurrentValue_Title = new Label();
            pnlFlowRateInput = new Panel();
            chkFlowRateInput = new CheckBox();
            pnlEngUnits_FlowRate = new Panel();
            cmbEngUnits_Rate = new ComboBox();
            cmbEngUnits_Unit = new ComboBox();
            lblEngUnitsFlow = new Label();
            lblEngUnitsFlowSlash = new Label();
            pnlResetVal_IM = new Panel();
            numResetValIMs = new NumericUpDown();
            btnResetVal_IM = new Button();
            lblResetValIMs = new Label();
            pnlEngUnits_Current_IM = new Panel();
            cmbEngUnits_Current_IM = new ComboBox();
            lblEngUnitsDropdown = new Label();
            pnlChanName_IM = new Panel();
            txtChanName = new TextBox();
            lblChanName = new Label();
            pnlInputType = new Panel();
            cmbInputType = new ComboBox();
            lblInputType = new Label();
            pnlOutputGraph = new Panel();
            lblGraphUnavailable = new Label();
            pnlGraphContainer = new Panel();
            pnlLiveTraceControlsContainer = new Panel();
            pnlOutputGraphButton = new Panel();
            pnlInputGraphButton = new Panel();
            lblNoOutputLoop = new Label();
            pnlLiveTraceTitle = new Panel();
            pnlAdvanced_IM = new Panel();
            pnlAdvancedControls = new Panel();
            lblOffset_IM = new Label();
            lblScaling_IM = new Label();
            label72 = new Label();
            label71 = new Label();
            numSensorError = new NumericUpDown();
            lblSensorError = new Label();
            chkLimitOut = new CheckBox();
            lblLimitOut = new Label();
            pbShowAdv = new PictureBox();
            linkShowAdv = new LinkLabel();
            pnlRetransmissionControls.SuspendLayout();
            pnlOutputFailState.SuspendLayout();
            pnlOutput_Title.SuspendLayout();
            ((ISupportInitialize)pictureBox4).BeginInit();
            pnlOutput_Zero.SuspendLayout();
            ((ISupportInitialize)numOutZero_Output).BeginInit();
            ((ISupportInitialize)numInZero_Output).BeginInit();
            pnlOutput_Span.SuspendLayout();
            ((ISupportInitialize)numOutFull_Output).BeginInit();
            ((ISupportInitialize)numInFull_Output).BeginInit();
            pnlOutput_Mode.SuspendLayout();
            pnlOutputVal.SuspendLayout();
            pnlScalingOffsetControls.SuspendLayout();
            pnlScalingOffset.SuspendLayout();
            ((ISupportInitialize)pbScalingTitle).BeginInit();
            pnlDisplayControls.SuspendLayout();
            pnlDisplayTitle.SuspendLayout();
            ((ISupportInitialize)pbDisplayTitle).BeginInit();
            pnlDP.SuspendLayout();
            ((ISupportInitialize)pbDPdown).BeginInit();
            ((ISupportInitialize)pbDPup).BeginInit();
            ((ISupportInitialize)pbDP).BeginInit();
            pnlBrightness.SuspendLayout();
            ((ISupportInitialize)tbarBrightness).BeginInit();
            pnlAutoRanging.SuspendLayout();
            pnlInputControls.SuspendLayout();
            pnlSensorError.SuspendLayout();
            pnlInputMode_ReadOnly.SuspendLayout();
            pnlPurchaseRef_Ixtavia.SuspendLayout();
            pnlSaveZero.SuspendLayout();
            pnlEnableZero.SuspendLayout();
            pnlClamping.SuspendLayout();
            ((ISupportInitialize)numLimitOut_Max).BeginInit();
            ((ISupportInitialize)pbShowHideClamping).BeginInit();
            ((ISupportInitialize)numLimitOut_Min).BeginInit();
            pnlInputTitle.SuspendLayout();
            ((ISupportInitialize)pbChanNum).BeginInit();
            pnlLin.SuspendLayout();
            pnlTempScale.SuspendLayout();
            pnlInputMode.SuspendLayout();
            pnlSensorType.SuspendLayout();
            pnlFilterTime_IM.SuspendLayout();
            ((ISupportInitialize)numFilterTime).BeginInit();
            pnlJumpRange_IM.SuspendLayout();
            pnlDP_IMs.SuspendLayout();
            pnlOffsetTrim_IM.SuspendLayout();
            ((ISupportInitialize)numOffsetTrim).BeginInit();
            pnlMainsV_IM.SuspendLayout();
            ((ISupportInitialize)numMainsV_IM).BeginInit();
            pnlEngUnits_IM.SuspendLayout();
            pnlCurrentValue.SuspendLayout();
            pnlFlowRateInput.SuspendLayout();
            pnlEngUnits_FlowRate.SuspendLayout();
            pnlResetVal_IM.SuspendLayout();
            ((ISupportInitialize)numResetValIMs).BeginInit();
            pnlEngUnits_Current_IM.SuspendLayout();
            pnlChanName_IM.SuspendLayout();
            pnlInputType.SuspendLayout();
            pnlOutputGraph.SuspendLayout();
            pnlLiveTraceControlsContainer.SuspendLayout();
            pnlAdvanced_IM.SuspendLayout();
            pnlAdvancedControls.SuspendLayout();
            ((ISupportInitialize)numSensorError).BeginInit();
            ((ISupportInitialize)pbShowAdv).BeginInit();
            SuspendLayout();
            // 
            // pnlScalingOffset_Content
            // 
            pnlScalingOffset_Content.BackColor = Color.Transparent;
            pnlScalingOffset_Content.Location = new Point(290, 315);
            pnlScalingOffset_Content.Name = "pnlScalingOffset_Content";
            pnlScalingOffset_Content.Size = new Size(249, 31);
            pnlScalingOffset_Content.TabIndex = 99;
            // 
            // pnlRetransmissionControls
            // 
            pnlRetransmissionControls.BackColor = Color.Transparent;
            pnlRetransmissionControls.Controls.Add(pnlOutputFailState);
            pnlRetransmissionControls.Controls.Add(pnlOutput_Title);
            pnlRetransmissionControls.Controls.Add(pnlOutput_Zero);
            pnlRetransmissionControls.Controls.Add(pnlOutput_Span);
            pnlRetransmissionControls.Controls.Add(pnlOutput_Mode);
            pnlRetransmissionControls.Controls.Add(pnlOutputVal);
            pnlRetransmissionControls.Location = new Point(558, 20);
            pnlRetransmissionControls.Name = "pnlRetransmissionControls";
            pnlRetransmissionControls.Size = new Size(249, 290);
            pnlRetransmissionControls.TabIndex = 112;
            // 
            // pnlOutputFailState
            // 
            pnlOutputFailState.Controls.Add(cmbOutputFailState);
            pnlOutputFailState.Controls.Add(lblOutputFailState);
            pnlOutputFailState.Location = new Point(0, 228);
            pnlOutputFailState.Name = "pnlOutputFailState";
            pnlOutputFailState.Size = new Size(249, 26);
            pnlOutputFailState.TabIndex = 109;
            // 
            // cmbOutputFailState
            // 
            cmbOutputFailState.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOutputFailState.FormattingEnabled = true;
            cmbOutputFailState.Items.AddRange(new object[] { "Low (3.5mA)", "High (21.1mA)" });
            cmbOutputFailState.Location = new Point(90, 2);
            cmbOutputFailState.Name = "cmbOutputFailState";
            cmbOutputFailState.Size = new Size(148, 21);
            cmbOutputFailState.TabIndex = 1;
            cmbOutputFailState.SelectedIndexChanged += cmbOutputFailState_SelectedIndexChanged;
            // 
            // lblOutputFailState
            // 
            lblOutputFailState.AutoSize = true;
            lblOutputFailState.Location = new Point(1, 5);
            lblOutputFailState.Name = "lblOutputFailState";
            lblOutputFailState.Size = new Size(51, 13);
            lblOutputFailState.TabIndex = 0;
            lblOutputFailState.Text = "Fail State";
            // 
            // pnlOutput_Title
            // 
            pnlOutput_Title.BackColor = Color.Transparent;
            pnlOutput_Title.Controls.Add(pictureBox4);
            pnlOutput_Title.Controls.Add(pnlOutputUnderBar);
            pnlOutput_Title.Location = new Point(0, 0);
            pnlOutput_Title.Name = "pnlOutput_Title";
            pnlOutput_Title.Size = new Size(249, 23);
            pnlOutput_Title.TabIndex = 95;
            // 
            // pictureBox4
            // 
            pictureBox4.BackgroundImage = (Image)resources.GetObject("pictureBox4.BackgroundImage");
            pictureBox4.Location = new Point(4, 4);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(169, 16);
            pictureBox4.TabIndex = 103;
            pictureBox4.TabStop = false;
            // 
            // pnlOutputUnderBar
            // 
            pnlOutputUnderBar.BackColor = Color.Gray;
            pnlOutputUnderBar.Location = new Point(4, 22);
            pnlOutputUnderBar.Name = "pnlOutputUnderBar";
            pnlOutputUnderBar.Size = new Size(240, 1);
            pnlOutputUnderBar.TabIndex = 79;
            // 
            // pnlOutput_Zero
            // 
            pnlOutput_Zero.Controls.Add(numOutZero_Output);
            pnlOutput_Zero.Controls.Add(numInZero_Output);
            pnlOutput_Zero.Controls.Add(lblOutput_Zero);
            pnlOutput_Zero.Controls.Add(label6);
            pnlOutput_Zero.Controls.Add(lblOutput_Equals_4mA);
            pnlOutput_Zero.Location = new Point(0, 71);
            pnlOutput_Zero.Name = "pnlOutput_Zero";
            pnlOutput_Zero.Size = new Size(249, 50);
            pnlOutput_Zero.TabIndex = 103;
            // 
            // numOutZero_Output
            // 
            numOutZero_Output.DecimalPlaces = 3;
            numOutZero_Output.Location = new Point(90, 27);
            numOutZero_Output.Maximum = new decimal(new int[] { 21, 0, 0, 0 });
            numOutZero_Output.Name = "numOutZero_Output";
            numOutZero_Output.Size = new Size(85, 20);
            numOutZero_Output.TabIndex = 108;
            numOutZero_Output.Value = new decimal(new int[] { 4, 0, 0, 0 });
            numOutZero_Output.ValueChanged += AO_ValueChanged;
            numOutZero_Output.Click += Output_Gen_Click;
            numOutZero_Output.KeyDown += AO_KeyDown;
            numOutZero_Output.Leave += AOScaling_Leave;
            // 
            // numInZero_Output
            // 
            numInZero_Output.Location = new Point(90, 2);
            numInZero_Output.Name = "numInZero_Output";
            numInZero_Output.Size = new Size(85, 20);
            numInZero_Output.TabIndex = 107;
            numInZero_Output.ValueChanged += AO_ValueChanged;
            numInZero_Output.Click += Output_Gen_Click;
            numInZero_Output.KeyDown += AO_KeyDown;
            numInZero_Output.Leave += AOScaling_Leave;
            // 
            // lblOutput_Zero
            // 
            lblOutput_Zero.AutoSize = true;
            lblOutput_Zero.Location = new Point(181, 29);
            lblOutput_Zero.Name = "lblOutput_Zero";
            lblOutput_Zero.Size = new Size(57, 13);
            lblOutput_Zero.TabIndex = 106;
            lblOutput_Zero.Text = "mA Output";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(1, 5);
            label6.Name = "label6";
            label6.Size = new Size(85, 13);
            label6.TabIndex = 80;
            label6.Text = "Display Value Of";
            label6.Click += Output_Gen_Click;
            // 
            // lblOutput_Equals_4mA
            // 
            lblOutput_Equals_4mA.AutoSize = true;
            lblOutput_Equals_4mA.Location = new Point(71, 29);
            lblOutput_Equals_4mA.Name = "lblOutput_Equals_4mA";
            lblOutput_Equals_4mA.Size = new Size(13, 13);
            lblOutput_Equals_4mA.TabIndex = 104;
            lblOutput_Equals_4mA.Text = "=";
            // 
            // pnlOutput_Span
            // 
            pnlOutput_Span.Controls.Add(numOutFull_Output);
            pnlOutput_Span.Controls.Add(numInFull_Output);
            pnlOutput_Span.Controls.Add(lblOutput_Span);
            pnlOutput_Span.Controls.Add(label7);
            pnlOutput_Span.Controls.Add(lblOutput_Equals_20mA);
            pnlOutput_Span.Location = new Point(0, 131);
            pnlOutput_Span.Name = "pnlOutput_Span";
            pnlOutput_Span.Size = new Size(249, 50);
            pnlOutput_Span.TabIndex = 104;
            // 
            // numOutFull_Output
            // 
            numOutFull_Output.DecimalPlaces = 3;
            numOutFull_Output.Location = new Point(90, 27);
            numOutFull_Output.Maximum = new decimal(new int[] { 21, 0, 0, 0 });
            numOutFull_Output.Name = "numOutFull_Output";
            numOutFull_Output.Size = new Size(85, 20);
            numOutFull_Output.TabIndex = 109;
            numOutFull_Output.Value = new decimal(new int[] { 20, 0, 0, 0 });
            numOutFull_Output.ValueChanged += AO_ValueChanged;
            numOutFull_Output.Click += Output_Gen_Click;
            numOutFull_Output.KeyDown += AO_KeyDown;
            numOutFull_Output.Leave += AOScaling_Leave;
            // 
            // numInFull_Output
            // 
            numInFull_Output.Location = new Point(90, 3);
            numInFull_Output.Maximum = new decimal(new int[] { 21, 0, 0, 0 });
            numInFull_Output.Name = "numInFull_Output";
            numInFull_Output.Size = new Size(85, 20);
            numInFull_Output.TabIndex = 108;
            numInFull_Output.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numInFull_Output.ValueChanged += AO_ValueChanged;
            numInFull_Output.Click += Output_Gen_Click;
            numInFull_Output.KeyDown += AO_KeyDown;
            numInFull_Output.Leave += AOScaling_Leave;
            // 
            // lblOutput_Span
            // 
            lblOutput_Span.AutoSize = true;
            lblOutput_Span.Location = new Point(181, 29);
            lblOutput_Span.Name = "lblOutput_Span";
            lblOutput_Span.Size = new Size(57, 13);
            lblOutput_Span.TabIndex = 107;
            lblOutput_Span.Text = "mA Output";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(1, 5);
            label7.Name = "label7";
            label7.Size = new Size(85, 13);
            label7.TabIndex = 81;
            label7.Text = "Display Value Of";
            label7.Click += Output_Gen_Click;
            // 
            // lblOutput_Equals_20mA
            // 
            lblOutput_Equals_20mA.AutoSize = true;
            lblOutput_Equals_20mA.Location = new Point(71, 29);
            lblOutput_Equals_20mA.Name = "lblOutput_Equals_20mA";
            lblOutput_Equals_20mA.Size = new Size(13, 13);
            lblOutput_Equals_20mA.TabIndex = 105;
            lblOutput_Equals_20mA.Text = "=";
            // 
            // pnlOutput_Mode
            // 
            pnlOutput_Mode.Controls.Add(cmbOutputMode);
            pnlOutput_Mode.Controls.Add(label2);
            pnlOutput_Mode.Location = new Point(0, 37);
            pnlOutput_Mode.Name = "pnlOutput_Mode";
            pnlOutput_Mode.Size = new Size(249, 26);
            pnlOutput_Mode.TabIndex = 105;
            // 
            // cmbOutputMode
            // 
            cmbOutputMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOutputMode.FormattingEnabled = true;
            cmbOutputMode.Items.AddRange(new object[] { "4-20mA", "0-10V", "+/-10V" });
            cmbOutputMode.Location = new Point(90, 2);
            cmbOutputMode.Name = "cmbOutputMode";
            cmbOutputMode.Size = new Size(148, 21);
            cmbOutputMode.TabIndex = 1;
            cmbOutputMode.SelectedIndexChanged += cmbOutputMode_SelectedIndexChanged;
            cmbOutputMode.Click += Output_Gen_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(1, 5);
            label2.Name = "label2";
            label2.Size = new Size(69, 13);
            label2.TabIndex = 0;
            label2.Text = "Output Mode";
            label2.Click += Output_Gen_Click;
            // 
            // pnlOutputVal
            // 
            pnlOutputVal.BackColor = Color.Transparent;
            pnlOutputVal.Controls.Add(lblAOValUnit);
            pnlOutputVal.Controls.Add(lblAOVal);
            pnlOutputVal.Controls.Add(label5);
            pnlOutputVal.Location = new Point(0, 189);
            pnlOutputVal.Name = "pnlOutputVal";
            pnlOutputVal.Size = new Size(249, 32);
            pnlOutputVal.TabIndex = 108;
            // 
            // lblAOValUnit
            // 
            lblAOValUnit.AutoSize = true;
            lblAOValUnit.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAOValUnit.Location = new Point(205, 2);
            lblAOValUnit.Name = "lblAOValUnit";
            lblAOValUnit.Size = new Size(0, 24);
            lblAOValUnit.TabIndex = 21;
            lblAOValUnit.Visible = false;
            // 
            // lblAOVal
            // 
            lblAOVal.AutoSize = true;
            lblAOVal.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAOVal.Location = new Point(86, 2);
            lblAOVal.Name = "lblAOVal";
            lblAOVal.Size = new Size(0, 24);
            lblAOVal.TabIndex = 20;
            lblAOVal.Visible = false;
            lblAOVal.TextChanged += lblAOVal_TextChanged;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ForeColor = Color.Black;
            label5.Location = new Point(1, 9);
            label5.Name = "label5";
            label5.Size = new Size(69, 13);
            label5.TabIndex = 19;
            label5.Text = "Output Value";
            // 
            // pnlScalingOffsetControls
            // 
            pnlScalingOffsetControls.Controls.Add(pnlScalingOffset);
            pnlScalingOffsetControls.Location = new Point(290, 223);
            pnlScalingOffsetControls.Name = "pnlScalingOffsetControls";
            pnlScalingOffsetControls.Size = new Size(249, 87);
            pnlScalingOffsetControls.TabIndex = 111;
            // 
            // pnlScalingOffset
            // 
            pnlScalingOffset.BackColor = Color.Transparent;
            pnlScalingOffset.Controls.Add(pnlEditScaling);
            pnlScalingOffset.Controls.Add(pbScalingTitle);
            pnlScalingOffset.Controls.Add(lblScalingModeDesc);
            pnlScalingOffset.Controls.Add(cmbScalingOffsetMode);
            pnlScalingOffset.Controls.Add(pnlScalingUnderBar);
            pnlScalingOffset.Location = new Point(0, 0);
            pnlScalingOffset.Name = "pnlScalingOffset";
            pnlScalingOffset.Size = new Size(249, 84);
            pnlScalingOffset.TabIndex = 69;
            // 
            // pnlEditScaling
            // 
            pnlEditScaling.BackgroundImage = (Image)resources.GetObject("pnlEditScaling.BackgroundImage");
            pnlEditScaling.Location = new Point(179, 58);
            pnlEditScaling.Name = "pnlEditScaling";
            pnlEditScaling.Size = new Size(60, 23);
            pnlEditScaling.TabIndex = 103;
            pnlEditScaling.Click += pnlEditScaling_Click;
            // 
            // pbScalingTitle
            // 
            pbScalingTitle.BackgroundImage = (Image)resources.GetObject("pbScalingTitle.BackgroundImage");
            pbScalingTitle.Location = new Point(4, 4);
            pbScalingTitle.Name = "pbScalingTitle";
            pbScalingTitle.Size = new Size(98, 16);
            pbScalingTitle.TabIndex = 102;
            pbScalingTitle.TabStop = false;
            pbScalingTitle.Click += ScalingOffset_Gen_Click;
            // 
            // lblScalingModeDesc
            // 
            lblScalingModeDesc.AutoSize = true;
            lblScalingModeDesc.ForeColor = Color.Black;
            lblScalingModeDesc.Location = new Point(1, 38);
            lblScalingModeDesc.Name = "lblScalingModeDesc";
            lblScalingModeDesc.Size = new Size(34, 13);
            lblScalingModeDesc.TabIndex = 100;
            lblScalingModeDesc.Text = "Mode";
            lblScalingModeDesc.Click += ScalingOffset_Gen_Click;
            // 
            // cmbScalingOffsetMode
            // 
            cmbScalingOffsetMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbScalingOffsetMode.FormattingEnabled = true;
            cmbScalingOffsetMode.Items.AddRange(new object[] { "Default (1:1)", "Custom Scaling/Offset", "Live 2-Point Calibration" });
            cmbScalingOffsetMode.Location = new Point(92, 34);
            cmbScalingOffsetMode.Name = "cmbScalingOffsetMode";
            cmbScalingOffsetMode.Size = new Size(148, 21);
            cmbScalingOffsetMode.TabIndex = 99;
            cmbScalingOffsetMode.SelectedIndexChanged += cmbScalingOffsetMode_SelectedIndexChanged;
            cmbScalingOffsetMode.Click += ScalingOffset_Gen_Click;
            // 
            // pnlScalingUnderBar
            // 
            pnlScalingUnderBar.BackColor = Color.Gray;
            pnlScalingUnderBar.Location = new Point(4, 22);
            pnlScalingUnderBar.Name = "pnlScalingUnderBar";
            pnlScalingUnderBar.Size = new Size(240, 1);
            pnlScalingUnderBar.TabIndex = 80;
            pnlScalingUnderBar.Click += ScalingOffset_Gen_Click;
            // 
            // pnlDisplayControls
            // 
            pnlDisplayControls.Controls.Add(pnlDisplayTitle);
            pnlDisplayControls.Controls.Add(pnlDP);
            pnlDisplayControls.Controls.Add(pnlBrightness);
            pnlDisplayControls.Controls.Add(pnlAutoRanging);
            pnlDisplayControls.Location = new Point(290, 20);
            pnlDisplayControls.Name = "pnlDisplayControls";
            pnlDisplayControls.Size = new Size(249, 154);
            pnlDisplayControls.TabIndex = 110;
            // 
            // pnlDisplayTitle
            // 
            pnlDisplayTitle.BackColor = Color.Transparent;
            pnlDisplayTitle.Controls.Add(pbDisplayTitle);
            pnlDisplayTitle.Controls.Add(pnlDisplayUnderBar);
            pnlDisplayTitle.Location = new Point(0, 0);
            pnlDisplayTitle.Name = "pnlDisplayTitle";
            pnlDisplayTitle.Size = new Size(249, 23);
            pnlDisplayTitle.TabIndex = 83;
            // 
            // pbDisplayTitle
            // 
            pbDisplayTitle.BackgroundImage = (Image)resources.GetObject("pbDisplayTitle.BackgroundImage");
            pbDisplayTitle.Location = new Point(4, 4);
            pbDisplayTitle.Name = "pbDisplayTitle";
            pbDisplayTitle.Size = new Size(49, 16);
            pbDisplayTitle.TabIndex = 99;
            pbDisplayTitle.TabStop = false;
            pbDisplayTitle.Click += Display_Gen_Click;
            // 
            // pnlDisplayUnderBar
            // 
            pnlDisplayUnderBar.BackColor = Color.Gray;
            pnlDisplayUnderBar.Location = new Point(4, 22);
            pnlDisplayUnderBar.Name = "pnlDisplayUnderBar";
            pnlDisplayUnderBar.Size = new Size(240, 1);
            pnlDisplayUnderBar.TabIndex = 79;
            pnlDisplayUnderBar.Click += Display_Gen_Click;
            // 
            // pnlDP
            // 
            pnlDP.BackColor = Color.Transparent;
            pnlDP.Controls.Add(pbDPdown);
            pnlDP.Controls.Add(pbDPup);
            pnlDP.Controls.Add(lblDPdesc_GF40);
            pnlDP.Controls.Add(pbDP);
            pnlDP.Location = new Point(0, 28);
            pnlDP.Name = "pnlDP";
            pnlDP.Size = new Size(249, 48);
            pnlDP.TabIndex = 81;
            // 
            // pbDPdown
            // 
            pbDPdown.Image = (Image)resources.GetObject("pbDPdown.Image");
            pbDPdown.Location = new Point(92, 4);
            pbDPdown.Name = "pbDPdown";
            pbDPdown.Size = new Size(19, 40);
            pbDPdown.TabIndex = 17;
            pbDPdown.TabStop = false;
            pbDPdown.Click += pbDPdown_Click;
            // 
            // pbDPup
            // 
            pbDPup.Image = (Image)resources.GetObject("pbDPup.Image");
            pbDPup.Location = new Point(220, 4);
            pbDPup.Name = "pbDPup";
            pbDPup.Size = new Size(19, 40);
            pbDPup.TabIndex = 16;
            pbDPup.TabStop = false;
            pbDPup.Click += pbDPup_Click;
            // 
            // lblDPdesc_GF40
            // 
            lblDPdesc_GF40.AutoSize = true;
            lblDPdesc_GF40.ForeColor = Color.Black;
            lblDPdesc_GF40.Location = new Point(1, 18);
            lblDPdesc_GF40.Name = "lblDPdesc_GF40";
            lblDPdesc_GF40.Size = new Size(80, 13);
            lblDPdesc_GF40.TabIndex = 15;
            lblDPdesc_GF40.Text = "Decimal Places";
            lblDPdesc_GF40.Click += DP_Gen_Click;
            // 
            // pbDP
            // 
            pbDP.Image = (Image)resources.GetObject("pbDP.Image");
            pbDP.Location = new Point(111, 4);
            pbDP.Name = "pbDP";
            pbDP.Size = new Size(109, 40);
            pbDP.TabIndex = 1;
            pbDP.TabStop = false;
            pbDP.Click += DP_Gen_Click;
            // 
            // pnlBrightness
            // 
            pnlBrightness.BackColor = Color.Transparent;
            pnlBrightness.Controls.Add(panel2);
            pnlBrightness.Controls.Add(panel1);
            pnlBrightness.Controls.Add(tbarBrightness);
            pnlBrightness.Controls.Add(lblBrightnessTitle);
            pnlBrightness.Location = new Point(0, 85);
            pnlBrightness.Name = "pnlBrightness";
            pnlBrightness.Size = new Size(249, 26);
            pnlBrightness.TabIndex = 97;
            // 
            // panel2
            // 
            panel2.BackColor = Color.Transparent;
            panel2.BackgroundImage = (Image)resources.GetObject("panel2.BackgroundImage");
            panel2.Location = new Point(228, 4);
            panel2.Name = "panel2";
            panel2.Size = new Size(13, 12);
            panel2.TabIndex = 3;
            panel2.Click += Brightness_Gen_Click;
            // 
            // panel1
            // 
            panel1.BackColor = Color.Transparent;
            panel1.BackgroundImage = (Image)resources.GetObject("panel1.BackgroundImage");
            panel1.Location = new Point(92, 4);
            panel1.Name = "panel1";
            panel1.Size = new Size(13, 12);
            panel1.TabIndex = 2;
            panel1.Click += Brightness_Gen_Click;
            // 
            // tbarBrightness
            // 
            tbarBrightness.BackColor = Color.White;
            tbarBrightness.Location = new Point(100, 1);
            tbarBrightness.Maximum = 7;
            tbarBrightness.Name = "tbarBrightness";
            tbarBrightness.Size = new Size(132, 45);
            tbarBrightness.TabIndex = 1;
            tbarBrightness.TickStyle = TickStyle.None;
            tbarBrightness.Scroll += tbarBrightness_Scroll;
            tbarBrightness.MouseDown += Brightness_Gen_Click;
            // 
            // lblBrightnessTitle
            // 
            lblBrightnessTitle.AutoSize = true;
            lblBrightnessTitle.Location = new Point(1, 4);
            lblBrightnessTitle.Name = "lblBrightnessTitle";
            lblBrightnessTitle.Size = new Size(56, 13);
            lblBrightnessTitle.TabIndex = 0;
            lblBrightnessTitle.Text = "Brightness";
            lblBrightnessTitle.Click += Brightness_Gen_Click;
            // 
            // pnlAutoRanging
            // 
            pnlAutoRanging.BackColor = Color.Transparent;
            pnlAutoRanging.Controls.Add(pnlAutoRangingEnabled);
            pnlAutoRanging.Controls.Add(lblAutoRangingDesc);
            pnlAutoRanging.Location = new Point(0, 116);
            pnlAutoRanging.Name = "pnlAutoRanging";
            pnlAutoRanging.Size = new Size(249, 29);
            pnlAutoRanging.TabIndex = 98;
            // 
            // pnlAutoRangingEnabled
            // 
            pnlAutoRangingEnabled.BackColor = Color.Transparent;
            pnlAutoRangingEnabled.BackgroundImageLayout = ImageLayout.Stretch;
            pnlAutoRangingEnabled.Location = new Point(92, 3);
            pnlAutoRangingEnabled.Name = "pnlAutoRangingEnabled";
            pnlAutoRangingEnabled.Size = new Size(50, 23);
            pnlAutoRangingEnabled.TabIndex = 1;
            pnlAutoRangingEnabled.MouseDown += pnlAutoRangingEnabled_MouseDown;
            // 
            // lblAutoRangingDesc
            // 
            lblAutoRangingDesc.AutoSize = true;
            lblAutoRangingDesc.Location = new Point(1, 4);
            lblAutoRangingDesc.Name = "lblAutoRangingDesc";
            lblAutoRangingDesc.Size = new Size(72, 13);
            lblAutoRangingDesc.TabIndex = 0;
            lblAutoRangingDesc.Text = "Auto-Ranging";
            lblAutoRangingDesc.Click += lblAutoRangingDesc_Click;
            // 
            // pnlInputControls
            // 
            pnlInputControls.Controls.Add(pnlSensorError);
            pnlInputControls.Controls.Add(pnlInputMode_ReadOnly);
            pnlInputControls.Controls.Add(pnlPurchaseRef_Ixtavia);
            pnlInputControls.Controls.Add(pnlSaveZero);
            pnlInputControls.Controls.Add(pnlEnableZero);
            pnlInputControls.Controls.Add(pnlClamping);
            pnlInputControls.Controls.Add(pnlInputTitle);
            pnlInputControls.Controls.Add(pnlLin);
            pnlInputControls.Controls.Add(pnlTempScale);
            pnlInputControls.Controls.Add(pnlInputMode);
            pnlInputControls.Controls.Add(pnlSensorType);
            pnlInputControls.Controls.Add(pnlFilterTime_IM);
            pnlInputControls.Controls.Add(pnlJumpRange_IM);
            pnlInputControls.Controls.Add(pnlDP_IMs);
            pnlInputControls.Controls.Add(pnlOffsetTrim_IM);
            pnlInputControls.Controls.Add(pnlMainsV_IM);
            pnlInputControls.Controls.Add(pnlEngUnits_IM);
            pnlInputControls.Controls.Add(pnlCurrentValue);
            pnlInputControls.Controls.Add(pnlFlowRateInput);
            pnlInputControls.Controls.Add(pnlEngUnits_FlowRate);
            pnlInputControls.Controls.Add(pnlResetVal_IM);
            pnlInputControls.Controls.Add(pnlEngUnits_Current_IM);
            pnlInputControls.Controls.Add(pnlChanName_IM);
            pnlInputControls.Controls.Add(pnlInputType);
            pnlInputControls.Location = new Point(20, 20);
            pnlInputControls.Name = "pnlInputControls";
            pnlInputControls.Size = new Size(249, 834);
            pnlInputControls.TabIndex = 109;
            // 
            // pnlSensorError
            // 
            pnlSensorError.BackColor = Color.Transparent;
            pnlSensorError.Controls.Add(lblSensorErrorValue);
            pnlSensorError.Controls.Add(panel4);
            pnlSensorError.Controls.Add(label8);
            pnlSensorError.Location = new Point(0, 795);
            pnlSensorError.Name = "pnlSensorError";
            pnlSensorError.Size = new Size(249, 30);
            pnlSensorError.TabIndex = 121;
            // 
            // lblSensorErrorValue
            // 
            lblSensorErrorValue.AutoSize = true;
            lblSensorErrorValue.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSensorErrorValue.ForeColor = Color.Red;
            lblSensorErrorValue.Location = new Point(111, 5);
            lblSensorErrorValue.Name = "lblSensorErrorValue";
            lblSensorErrorValue.Size = new Size(88, 17);
            lblSensorErrorValue.TabIndex = 21;
            lblSensorErrorValue.Text = "Sensor error";
            // 
            // panel4
            // 
            panel4.BackgroundImage = (Image)resources.GetObject("panel4.BackgroundImage");
            panel4.Location = new Point(92, 6);
            panel4.Name = "panel4";
            panel4.Size = new Size(15, 14);
            panel4.TabIndex = 20;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = Color.Black;
            label8.Location = new Point(1, 7);
            label8.Name = "label8";
            label8.Size = new Size(61, 13);
            label8.TabIndex = 19;
            label8.Text = "Input Value";
            // 
            // pnlInputMode_ReadOnly
            // 
            pnlInputMode_ReadOnly.BackColor = Color.Transparent;
            pnlInputMode_ReadOnly.Controls.Add(lblInputMode_ReadOnly);
            pnlInputMode_ReadOnly.Controls.Add(label3);
            pnlInputMode_ReadOnly.Location = new Point(0, 765);
            pnlInputMode_ReadOnly.Name = "pnlInputMode_ReadOnly";
            pnlInputMode_ReadOnly.Size = new Size(249, 24);
            pnlInputMode_ReadOnly.TabIndex = 120;
            // 
            // lblInputMode_ReadOnly
            // 
            lblInputMode_ReadOnly.AutoSize = true;
            lblInputMode_ReadOnly.ForeColor = Color.Black;
            lblInputMode_ReadOnly.Location = new Point(89, 5);
            lblInputMode_ReadOnly.Name = "lblInputMode_ReadOnly";
            lblInputMode_ReadOnly.Size = new Size(0, 13);
            lblInputMode_ReadOnly.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = Color.Black;
            label3.Location = new Point(1, 5);
            label3.Name = "label3";
            label3.Size = new Size(61, 13);
            label3.TabIndex = 0;
            label3.Text = "Input Mode";
            // 
            // pnlPurchaseRef_Ixtavia
            // 
            pnlPurchaseRef_Ixtavia.BackColor = Color.Transparent;
            pnlPurchaseRef_Ixtavia.Controls.Add(txtPurchaseRef_Ixtavia);
            pnlPurchaseRef_Ixtavia.Controls.Add(label1);
            pnlPurchaseRef_Ixtavia.Location = new Point(0, 734);
            pnlPurchaseRef_Ixtavia.Name = "pnlPurchaseRef_Ixtavia";
            pnlPurchaseRef_Ixtavia.Size = new Size(249, 25);
            pnlPurchaseRef_Ixtavia.TabIndex = 119;
            // 
            // txtPurchaseRef_Ixtavia
            // 
            txtPurchaseRef_Ixtavia.Location = new Point(92, 2);
            txtPurchaseRef_Ixtavia.MaxLength = 14;
            txtPurchaseRef_Ixtavia.Name = "txtPurchaseRef_Ixtavia";
            txtPurchaseRef_Ixtavia.Size = new Size(149, 20);
            txtPurchaseRef_Ixtavia.TabIndex = 48;
            txtPurchaseRef_Ixtavia.TextChanged += Gen_ValueChanged;
            txtPurchaseRef_Ixtavia.KeyDown += Gen_KeyEvent;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = Color.Black;
            label1.Location = new Point(1, 5);
            label1.Name = "label1";
            label1.Size = new Size(72, 13);
            label1.TabIndex = 49;
            label1.Text = "Purchase Ref";
            // 
            // pnlSaveZero
            // 
            pnlSaveZero.BackColor = Color.Transparent;
            pnlSaveZero.Controls.Add(cmbSaveZero);
            pnlSaveZero.Location = new Point(0, 703);
            pnlSaveZero.Name = "pnlSaveZero";
            pnlSaveZero.Size = new Size(249, 25);
            pnlSaveZero.TabIndex = 118;
            // 
            // cmbSaveZero
            // 
            cmbSaveZero.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSaveZero.FormattingEnabled = true;
            cmbSaveZero.Items.AddRange(new object[] { "Reset on Power Up", "Restore on Power Up" });
            cmbSaveZero.Location = new Point(92, 1);
            cmbSaveZero.Name = "cmbSaveZero";
            cmbSaveZero.Size = new Size(148, 21);
            cmbSaveZero.TabIndex = 0;
            cmbSaveZero.SelectedIndexChanged += cmbSaveZero_SelectedIndexChanged;
            // 
            // pnlEnableZero
            // 
            pnlEnableZero.BackColor = Color.Transparent;
            pnlEnableZero.Controls.Add(pnlEnableZeroSwitch);
            pnlEnableZero.Controls.Add(lblEnableZero);
            pnlEnableZero.Location = new Point(0, 668);
            pnlEnableZero.Name = "pnlEnableZero";
            pnlEnableZero.Size = new Size(249, 29);
            pnlEnableZero.TabIndex = 117;
            // 
            // pnlEnableZeroSwitch
            // 
            pnlEnableZeroSwitch.BackColor = Color.Transparent;
            pnlEnableZeroSwitch.BackgroundImageLayout = ImageLayout.Stretch;
            pnlEnableZeroSwitch.Location = new Point(92, 3);
            pnlEnableZeroSwitch.Name = "pnlEnableZeroSwitch";
            pnlEnableZeroSwitch.Size = new Size(50, 23);
            pnlEnableZeroSwitch.TabIndex = 1;
            pnlEnableZeroSwitch.Click += pnlEnableTareSwitch_Click;
            // 
            // lblEnableZero
            // 
            lblEnableZero.AutoSize = true;
            lblEnableZero.Location = new Point(1, 4);
            lblEnableZero.Name = "lblEnableZero";
            lblEnableZero.Size = new Size(65, 13);
            lblEnableZero.TabIndex = 0;
            lblEnableZero.Text = "Enable Zero";
            lblEnableZero.Click += EnableZero_Click;
            // 
            // pnlClamping
            // 
            pnlClamping.Controls.Add(lblClampMax_Unit);
            pnlClamping.Controls.Add(lblClampMin_Unit);
            pnlClamping.Controls.Add(numLimitOut_Max);
            pnlClamping.Controls.Add(lblLimitOut_Max);
            pnlClamping.Controls.Add(pbShowHideClamping);
            pnlClamping.Controls.Add(lnkShowHideClamping);
            pnlClamping.Controls.Add(numLimitOut_Min);
            pnlClamping.Controls.Add(lblLimitOut_Min);
            pnlClamping.Location = new Point(0, 590);
            pnlClamping.Name = "pnlClamping";
            pnlClamping.Size = new Size(249, 70);
            pnlClamping.TabIndex = 115;
            pnlClamping.Click += GenClamping_Click;
            // 
            // lblClampMax_Unit
            // 
            lblClampMax_Unit.AutoSize = true;
            lblClampMax_Unit.Location = new Point(165, 50);
            lblClampMax_Unit.Name = "lblClampMax_Unit";
            lblClampMax_Unit.Size = new Size(14, 13);
            lblClampMax_Unit.TabIndex = 118;
            lblClampMax_Unit.Text = "V";
            // 
            // lblClampMin_Unit
            // 
            lblClampMin_Unit.AutoSize = true;
            lblClampMin_Unit.Location = new Point(165, 25);
            lblClampMin_Unit.Name = "lblClampMin_Unit";
            lblClampMin_Unit.Size = new Size(14, 13);
            lblClampMin_Unit.TabIndex = 117;
            lblClampMin_Unit.Text = "V";
            // 
            // numLimitOut_Max
            // 
            numLimitOut_Max.Location = new Point(108, 47);
            numLimitOut_Max.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            numLimitOut_Max.Minimum = new decimal(new int[] { 32768, 0, 0, int.MinValue });
            numLimitOut_Max.Name = "numLimitOut_Max";
            numLimitOut_Max.Size = new Size(132, 20);
            numLimitOut_Max.TabIndex = 45;
            numLimitOut_Max.ValueChanged += Gen_ValueChanged;
            numLimitOut_Max.Click += GenClamping_Click;
            numLimitOut_Max.KeyDown += Gen_KeyEvent;
            // 
            // lblLimitOut_Max
            // 
            lblLimitOut_Max.AutoSize = true;
            lblLimitOut_Max.Location = new Point(17, 50);
            lblLimitOut_Max.Name = "lblLimitOut_Max";
            lblLimitOut_Max.Size = new Size(83, 13);
            lblLimitOut_Max.TabIndex = 46;
            lblLimitOut_Max.Text = "Clamp Maximum";
            lblLimitOut_Max.Click += GenClamping_Click;
            // 
            // pbShowHideClamping
            // 
            pbShowHideClamping.Image = (Image)resources.GetObject("pbShowHideClamping.Image");
            pbShowHideClamping.Location = new Point(4, 5);
            pbShowHideClamping.Name = "pbShowHideClamping";
            pbShowHideClamping.Size = new Size(11, 11);
            pbShowHideClamping.SizeMode = PictureBoxSizeMode.StretchImage;
            pbShowHideClamping.TabIndex = 116;
            pbShowHideClamping.TabStop = false;
            pbShowHideClamping.Click += pbShowHideClamping_Click;
            // 
            // lnkShowHideClamping
            // 
            lnkShowHideClamping.AutoSize = true;
            lnkShowHideClamping.LinkColor = Color.FromArgb(130, 130, 130);
            lnkShowHideClamping.Location = new Point(17, 4);
            lnkShowHideClamping.Name = "lnkShowHideClamping";
            lnkShowHideClamping.Size = new Size(127, 13);
            lnkShowHideClamping.TabIndex = 115;
            lnkShowHideClamping.TabStop = true;
            lnkShowHideClamping.Text = "Manually Adjust Clamping";
            lnkShowHideClamping.LinkClicked += lnkShowHideClamping_LinkClicked;
            lnkShowHideClamping.Click += GenClamping_Click;
            // 
            // numLimitOut_Min
            // 
            numLimitOut_Min.Location = new Point(108, 22);
            numLimitOut_Min.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            numLimitOut_Min.Minimum = new decimal(new int[] { 32768, 0, 0, int.MinValue });
            numLimitOut_Min.Name = "numLimitOut_Min";
            numLimitOut_Min.Size = new Size(132, 20);
            numLimitOut_Min.TabIndex = 43;
            numLimitOut_Min.ValueChanged += Gen_ValueChanged;
            numLimitOut_Min.Click += GenClamping_Click;
            numLimitOut_Min.KeyDown += Gen_KeyEvent;
            // 
            // lblLimitOut_Min
            // 
            lblLimitOut_Min.AutoSize = true;
            lblLimitOut_Min.Location = new Point(17, 25);
            lblLimitOut_Min.Name = "lblLimitOut_Min";
            lblLimitOut_Min.Size = new Size(80, 13);
            lblLimitOut_Min.TabIndex = 44;
            lblLimitOut_Min.Text = "Clamp Minimum";
            lblLimitOut_Min.Click += GenClamping_Click;
            // 
            // pnlInputTitle
            // 
            pnlInputTitle.BackColor = Color.Transparent;
            pnlInputTitle.Controls.Add(pnlTitleMain);
            pnlInputTitle.Controls.Add(pbChanNum);
            pnlInputTitle.Controls.Add(pnlInputUnderBar);
            pnlInputTitle.Location = new Point(0, 0);
            pnlInputTitle.Name = "pnlInputTitle";
            pnlInputTitle.Size = new Size(249, 30);
            pnlInputTitle.TabIndex = 78;
            // 
            // pnlTitleMain
            // 
            pnlTitleMain.BackgroundImage = (Image)resources.GetObject("pnlTitleMain.BackgroundImage");
            pnlTitleMain.Location = new Point(4, 4);
            pnlTitleMain.Name = "pnlTitleMain";
            pnlTitleMain.Size = new Size(37, 16);
            pnlTitleMain.TabIndex = 102;
            // 
            // pbChanNum
            // 
            pbChanNum.BackColor = Color.Transparent;
            pbChanNum.BackgroundImage = (Image)resources.GetObject("pbChanNum.BackgroundImage");
            pbChanNum.Location = new Point(41, 4);
            pbChanNum.Name = "pbChanNum";
            pbChanNum.Size = new Size(20, 16);
            pbChanNum.TabIndex = 100;
            pbChanNum.TabStop = false;
            // 
            // pnlInputUnderBar
            // 
            pnlInputUnderBar.BackColor = Color.Gray;
            pnlInputUnderBar.Location = new Point(4, 22);
            pnlInputUnderBar.Name = "pnlInputUnderBar";
            pnlInputUnderBar.Size = new Size(240, 1);
            pnlInputUnderBar.TabIndex = 79;
            pnlInputUnderBar.Click += Input_Gen_Click;
            // 
            // pnlLin
            // 
            pnlLin.BackColor = Color.Transparent;
            pnlLin.Controls.Add(pnlLinEnabled);
            pnlLin.Controls.Add(lblLinDesc);
            pnlLin.Controls.Add(pnlEditLin);
            pnlLin.Location = new Point(0, 286);
            pnlLin.Name = "pnlLin";
            pnlLin.Size = new Size(249, 32);
            pnlLin.TabIndex = 70;
            // 
            // pnlLinEnabled
            // 
            pnlLinEnabled.BackgroundImageLayout = ImageLayout.Stretch;
            pnlLinEnabled.Location = new Point(92, 4);
            pnlLinEnabled.Name = "pnlLinEnabled";
            pnlLinEnabled.Size = new Size(50, 23);
            pnlLinEnabled.TabIndex = 106;
            pnlLinEnabled.MouseDown += pnlLinEnabled_MouseDown;
            // 
            // lblLinDesc
            // 
            lblLinDesc.AutoSize = true;
            lblLinDesc.Location = new Point(1, 6);
            lblLinDesc.Name = "lblLinDesc";
            lblLinDesc.Size = new Size(66, 13);
            lblLinDesc.TabIndex = 105;
            lblLinDesc.Text = "Linearization";
            lblLinDesc.Click += lblLinDesc_Click;
            // 
            // pnlEditLin
            // 
            pnlEditLin.BackgroundImage = (Image)resources.GetObject("pnlEditLin.BackgroundImage");
            pnlEditLin.Location = new Point(154, 4);
            pnlEditLin.Name = "pnlEditLin";
            pnlEditLin.Size = new Size(60, 23);
            pnlEditLin.TabIndex = 104;
            pnlEditLin.Click += pnlEditLin_Click;
            // 
            // pnlTempScale
            // 
            pnlTempScale.BackColor = Color.Transparent;
            pnlTempScale.Controls.Add(cmbTemp);
            pnlTempScale.Controls.Add(lblTemp);
            pnlTempScale.Location = new Point(0, 257);
            pnlTempScale.Name = "pnlTempScale";
            pnlTempScale.Size = new Size(249, 26);
            pnlTempScale.TabIndex = 68;
            // 
            // cmbTemp
            // 
            cmbTemp.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTemp.FormattingEnabled = true;
            cmbTemp.Location = new Point(92, 2);
            cmbTemp.Name = "cmbTemp";
            cmbTemp.Size = new Size(148, 21);
            cmbTemp.TabIndex = 8;
            cmbTemp.SelectedIndexChanged += cmbTemp_SelectedIndexChanged;
            cmbTemp.Click += Temp_Click;
            // 
            // lblTemp
            // 
            lblTemp.AutoSize = true;
            lblTemp.ForeColor = Color.Black;
            lblTemp.Location = new Point(1, 5);
            lblTemp.Name = "lblTemp";
            lblTemp.Size = new Size(64, 13);
            lblTemp.TabIndex = 7;
            lblTemp.Text = "Temp Scale";
            lblTemp.Click += Temp_Click;
            // 
            // pnlInputMode
            // 
            pnlInputMode.BackColor = Color.Transparent;
            pnlInputMode.Controls.Add(cmbInputMode);
            pnlInputMode.Controls.Add(lblInputMode);
            pnlInputMode.Location = new Point(0, 138);
            pnlInputMode.Name = "pnlInputMode";
            pnlInputMode.Size = new Size(249, 26);
            pnlInputMode.TabIndex = 71;
            // 
            // cmbInputMode
            // 
            cmbInputMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbInputMode.FormattingEnabled = true;
            cmbInputMode.Location = new Point(92, 2);
            cmbInputMode.Name = "cmbInputMode";
            cmbInputMode.Size = new Size(148, 21);
            cmbInputMode.TabIndex = 1;
            cmbInputMode.SelectedIndexChanged += cmbInputMode_SelectedIndexChanged;
            cmbInputMode.Click += Input_Gen_Click;
            // 
            // lblInputMode
            // 
            lblInputMode.AutoSize = true;
            lblInputMode.ForeColor = Color.Black;
            lblInputMode.Location = new Point(1, 5);
            lblInputMode.Name = "lblInputMode";
            lblInputMode.Size = new Size(61, 13);
            lblInputMode.TabIndex = 0;
            lblInputMode.Text = "Input Mode";
            lblInputMode.Click += Input_Gen_Click;
            // 
            // pnlSensorType
            // 
            pnlSensorType.BackColor = Color.Transparent;
            pnlSensorType.Controls.Add(cmbInputRange);
            pnlSensorType.Controls.Add(lblInputRange);
            pnlSensorType.Location = new Point(0, 201);
            pnlSensorType.Name = "pnlSensorType";
            pnlSensorType.Size = new Size(249, 26);
            pnlSensorType.TabIndex = 72;
            // 
            // cmbInputRange
            // 
            cmbInputRange.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbInputRange.FormattingEnabled = true;
            cmbInputRange.Location = new Point(92, 2);
            cmbInputRange.Name = "cmbInputRange";
            cmbInputRange.Size = new Size(148, 21);
            cmbInputRange.TabIndex = 3;
            cmbInputRange.SelectedIndexChanged += cmbInputRange_SelectedIndexChanged;
            cmbInputRange.Click += Input_Gen_Click;
            // 
            // lblInputRange
            // 
            lblInputRange.AutoSize = true;
            lblInputRange.ForeColor = Color.Black;
            lblInputRange.Location = new Point(1, 5);
            lblInputRange.Name = "lblInputRange";
            lblInputRange.Size = new Size(67, 13);
            lblInputRange.TabIndex = 2;
            lblInputRange.Text = "Sensor Type";
            lblInputRange.Click += InputRange_Click;
            // 
            // pnlFilterTime_IM
            // 
            pnlFilterTime_IM.BackColor = Color.Transparent;
            pnlFilterTime_IM.Controls.Add(lblFilterTimeSec);
            pnlFilterTime_IM.Controls.Add(numFilterTime);
            pnlFilterTime_IM.Controls.Add(lblFilterTime);
            pnlFilterTime_IM.Location = new Point(0, 323);
            pnlFilterTime_IM.Name = "pnlFilterTime_IM";
            pnlFilterTime_IM.Size = new Size(249, 25);
            pnlFilterTime_IM.TabIndex = 82;
            // 
            // lblFilterTimeSec
            // 
            lblFilterTimeSec.AutoSize = true;
            lblFilterTimeSec.ForeColor = Color.Black;
            lblFilterTimeSec.Location = new Point(117, 5);
            lblFilterTimeSec.Name = "lblFilterTimeSec";
            lblFilterTimeSec.Size = new Size(53, 13);
            lblFilterTimeSec.TabIndex = 67;
            lblFilterTimeSec.Text = "second(s)";
            lblFilterTimeSec.Click += FilterTime_Gen_Click;
            // 
            // numFilterTime
            // 
            numFilterTime.Location = new Point(92, 3);
            numFilterTime.Maximum = new decimal(new int[] { 77, 0, 0, 0 });
            numFilterTime.Name = "numFilterTime";
            numFilterTime.Size = new Size(148, 20);
            numFilterTime.TabIndex = 68;
            numFilterTime.Value = new decimal(new int[] { 77, 0, 0, 0 });
            numFilterTime.ValueChanged += numFilterTime_ValueChanged;
            numFilterTime.Click += FilterTime_Gen_Click;
            numFilterTime.KeyUp += numFilterTime_KeyUp;
            // 
            // lblFilterTime
            // 
            lblFilterTime.AutoSize = true;
            lblFilterTime.ForeColor = Color.Black;
            lblFilterTime.Location = new Point(1, 5);
            lblFilterTime.Name = "lblFilterTime";
            lblFilterTime.Size = new Size(55, 13);
            lblFilterTime.TabIndex = 37;
            lblFilterTime.Text = "Filter Time";
            lblFilterTime.Click += FilterTime_Gen_Click;
            // 
            // pnlJumpRange_IM
            // 
            pnlJumpRange_IM.BackColor = Color.Transparent;
            pnlJumpRange_IM.Controls.Add(cmbJumpRange_IM);
            pnlJumpRange_IM.Controls.Add(lblJumpRange);
            pnlJumpRange_IM.Location = new Point(0, 354);
            pnlJumpRange_IM.Name = "pnlJumpRange_IM";
            pnlJumpRange_IM.Size = new Size(249, 26);
            pnlJumpRange_IM.TabIndex = 84;
            // 
            // cmbJumpRange_IM
            // 
            cmbJumpRange_IM.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbJumpRange_IM.FormattingEnabled = true;
            cmbJumpRange_IM.Items.AddRange(new object[] { "None (0-100A)", "Mid   (0-150A)", "High (0-200A)" });
            cmbJumpRange_IM.Location = new Point(92, 2);
            cmbJumpRange_IM.Name = "cmbJumpRange_IM";
            cmbJumpRange_IM.Size = new Size(148, 21);
            cmbJumpRange_IM.TabIndex = 1;
            cmbJumpRange_IM.SelectedIndexChanged += Gen_ValueChanged;
            cmbJumpRange_IM.Click += JumpRange_Gen_Click;
            // 
            // lblJumpRange
            // 
            lblJumpRange.AutoSize = true;
            lblJumpRange.Location = new Point(1, 5);
            lblJumpRange.Name = "lblJumpRange";
            lblJumpRange.Size = new Size(67, 13);
            lblJumpRange.TabIndex = 0;
            lblJumpRange.Text = "Jump Range";
            lblJumpRange.Click += JumpRange_Gen_Click;
            // 
            // pnlDP_IMs
            // 
            pnlDP_IMs.BackColor = Color.Transparent;
            pnlDP_IMs.Controls.Add(cmbDP_IM);
            pnlDP_IMs.Controls.Add(lblDP);
            pnlDP_IMs.Location = new Point(0, 386);
            pnlDP_IMs.Name = "pnlDP_IMs";
            pnlDP_IMs.Size = new Size(249, 26);
            pnlDP_IMs.TabIndex = 85;
            // 
            // cmbDP_IM
            // 
            cmbDP_IM.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDP_IM.FormattingEnabled = true;
            cmbDP_IM.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6" });
            cmbDP_IM.Location = new Point(92, 3);
            cmbDP_IM.Name = "cmbDP_IM";
            cmbDP_IM.Size = new Size(148, 21);
            cmbDP_IM.TabIndex = 15;
            cmbDP_IM.SelectedIndexChanged += cmbDP_IM_SelectedIndexChanged;
            cmbDP_IM.Click += DecPlace_Click;
            // 
            // lblDP
            // 
            lblDP.AutoSize = true;
            lblDP.ForeColor = Color.Black;
            lblDP.Location = new Point(1, 5);
            lblDP.Name = "lblDP";
            lblDP.Size = new Size(80, 13);
            lblDP.TabIndex = 14;
            lblDP.Text = "Decimal Places";
            lblDP.Click += DecPlace_Click;
            // 
            // pnlOffsetTrim_IM
            // 
            pnlOffsetTrim_IM.BackColor = Color.Transparent;
            pnlOffsetTrim_IM.Controls.Add(numOffsetTrim);
            pnlOffsetTrim_IM.Controls.Add(lblOffsetTrim);
            pnlOffsetTrim_IM.Location = new Point(0, 230);
            pnlOffsetTrim_IM.Name = "pnlOffsetTrim_IM";
            pnlOffsetTrim_IM.Size = new Size(249, 25);
            pnlOffsetTrim_IM.TabIndex = 86;
            // 
            // numOffsetTrim
            // 
            numOffsetTrim.Location = new Point(92, 3);
            numOffsetTrim.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            numOffsetTrim.Minimum = new decimal(new int[] { 32768, 0, 0, int.MinValue });
            numOffsetTrim.Name = "numOffsetTrim";
            numOffsetTrim.Size = new Size(148, 20);
            numOffsetTrim.TabIndex = 12;
            numOffsetTrim.ValueChanged += numOffsetTrim_ValueChanged;
            numOffsetTrim.Click += OffsetTrim_Gen_Click;
            numOffsetTrim.KeyDown += numOffsetTrim_KeyDown;
            // 
            // lblOffsetTrim
            // 
            lblOffsetTrim.AutoSize = true;
            lblOffsetTrim.ForeColor = Color.Black;
            lblOffsetTrim.Location = new Point(1, 5);
            lblOffsetTrim.Name = "lblOffsetTrim";
            lblOffsetTrim.Size = new Size(67, 13);
            lblOffsetTrim.TabIndex = 13;
            lblOffsetTrim.Text = "Offset Adjust";
            lblOffsetTrim.Click += OffsetTrim_Gen_Click;
            // 
            // pnlMainsV_IM
            // 
            pnlMainsV_IM.BackColor = Color.Transparent;
            pnlMainsV_IM.Controls.Add(numMainsV_IM);
            pnlMainsV_IM.Controls.Add(label86);
            pnlMainsV_IM.Location = new Point(0, 523);
            pnlMainsV_IM.Name = "pnlMainsV_IM";
            pnlMainsV_IM.Size = new Size(249, 25);
            pnlMainsV_IM.TabIndex = 88;
            // 
            // numMainsV_IM
            // 
            numMainsV_IM.Location = new Point(92, 3);
            numMainsV_IM.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            numMainsV_IM.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numMainsV_IM.Name = "numMainsV_IM";
            numMainsV_IM.Size = new Size(148, 20);
            numMainsV_IM.TabIndex = 1;
            numMainsV_IM.Value = new decimal(new int[] { 240, 0, 0, 0 });
            numMainsV_IM.ValueChanged += Gen_ValueChanged;
            numMainsV_IM.KeyUp += Gen_KeyEvent;
            // 
            // label86
            // 
            label86.AutoSize = true;
            label86.Location = new Point(1, 5);
            label86.Name = "label86";
            label86.Size = new Size(74, 13);
            label86.TabIndex = 0;
            label86.Text = "Mains Voltage";
            // 
            // pnlEngUnits_IM
            // 
            pnlEngUnits_IM.BackColor = Color.Transparent;
            pnlEngUnits_IM.Controls.Add(txtEngUnits_IM);
            pnlEngUnits_IM.Controls.Add(lblEngUnitsText);
            pnlEngUnits_IM.Location = new Point(0, 104);
            pnlEngUnits_IM.Name = "pnlEngUnits_IM";
            pnlEngUnits_IM.Size = new Size(249, 25);
            pnlEngUnits_IM.TabIndex = 89;
            // 
            // txtEngUnits_IM
            // 
            txtEngUnits_IM.Location = new Point(92, 2);
            txtEngUnits_IM.MaxLength = 14;
            txtEngUnits_IM.Name = "txtEngUnits_IM";
            txtEngUnits_IM.Size = new Size(149, 20);
            txtEngUnits_IM.TabIndex = 48;
            txtEngUnits_IM.TextChanged += Gen_ValueChanged;
            txtEngUnits_IM.KeyDown += Gen_KeyEvent;
            // 
            // lblEngUnitsText
            // 
            lblEngUnitsText.AutoSize = true;
            lblEngUnitsText.ForeColor = Color.Black;
            lblEngUnitsText.Location = new Point(1, 5);
            lblEngUnitsText.Name = "lblEngUnitsText";
            lblEngUnitsText.Size = new Size(90, 13);
            lblEngUnitsText.TabIndex = 49;
            lblEngUnitsText.Text = "Engineering Units";
            lblEngUnitsText.Click += EngUnitsText_Click;
            // 
            // pnlCurrentValue
            // 
            pnlCurrentValue.BackColor = Color.Transparent;
            pnlCurrentValue.Controls.Add(lblCurrentValue);
            pnlCurrentValue.Controls.Add(lblCurrentValue_Title);
            pnlCurrentValue.Location = new Point(0, 554);
            pnlCurrentValue.Name = "pnlCurrentValue";
            pnlCurrentValue.Size = new Size(249, 30);
            pnlCurrentValue.TabIndex = 102;
            // 
            // lblCurrentValue
            // 
            lblCurrentValue.AutoSize = true;
            lblCurrentValue.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCurrentValue.Location = new Point(86, 0);
            lblCurrentValue.Name = "lblCurrentValue";
            lblCurrentValue.Size = new Size(0, 24);
            lblCurrentValue.TabIndex = 20;
            // 
            // lblCurrentValue_Title
            // 
            lblCurrentValue_Title.AutoSize = true;
            lblCurrentValue_Title.ForeColor = Color.Black;
            lblCurrentValue_Title.Location = new Point(1, 7);
            lblCurrentValue_Title.Name = "lblCurrentValue_Title";
            lblCurrentValue_Title.Size = new Size(61, 13);
            lblCurrentValue_Title.TabIndex = 19;
            lblCurrentValue_Title.Text = "Input Value";
            // 
            // pnlFlowRateInput
            // 
            pnlFlowRateInput.BackColor = Color.Transparent;
            pnlFlowRateInput.Controls.Add(chkFlowRateInput);
            pnlFlowRateInput.Location = new Point(0, 418);
            pnlFlowRateInput.Name = "pnlFlowRateInput";
            pnlFlowRateInput.Size = new Size(249, 27);
            pnlFlowRateInput.TabIndex = 92;
            // 
            // chkFlowRateInput
            // 
            chkFlowRateInput.AutoSize = true;
            chkFlowRateInput.Location = new Point(3, 5);
            chkFlowRateInput.Name = "chkFlowRateInput";
            chkFlowRateInput.Size = new Size(178, 17);
            chkFlowRateInput.TabIndex = 0;
            chkFlowRateInput.Text = "Input Is Representing Flow Rate";
            chkFlowRateInput.UseVisualStyleBackColor = true;
            chkFlowRateInput.CheckedChanged += chkFlowRateInput_CheckedChanged;
            chkFlowRateInput.Click += chkFlowRateInput_Click;
            // 
            // pnlEngUnits_FlowRate
            // 
            pnlEngUnits_FlowRate.BackColor = Color.Transparent;
            pnlEngUnits_FlowRate.Controls.Add(cmbEngUnits_Rate);
            pnlEngUnits_FlowRate.Controls.Add(cmbEngUnits_Unit);
            pnlEngUnits_FlowRate.Controls.Add(lblEngUnitsFlow);
            pnlEngUnits_FlowRate.Controls.Add(lblEngUnitsFlowSlash);
            pnlEngUnits_FlowRate.Location = new Point(0, 75);
            pnlEngUnits_FlowRate.Name = "pnlEngUnits_FlowRate";
            pnlEngUnits_FlowRate.Size = new Size(249, 25);
            pnlEngUnits_FlowRate.TabIndex = 101;
            // 
            // cmbEngUnits_Rate
            // 
            cmbEngUnits_Rate.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEngUnits_Rate.FormattingEnabled = true;
            cmbEngUnits_Rate.Items.AddRange(new object[] { "sec", "min", "hour" });
            cmbEngUnits_Rate.Location = new Point(179, 2);
            cmbEngUnits_Rate.Name = "cmbEngUnits_Rate";
            cmbEngUnits_Rate.Size = new Size(62, 21);
            cmbEngUnits_Rate.TabIndex = 51;
            cmbEngUnits_Rate.SelectedIndexChanged += Gen_ValueChanged;
            // 
            // cmbEngUnits_Unit
            // 
            cmbEngUnits_Unit.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEngUnits_Unit.FormattingEnabled = true;
            cmbEngUnits_Unit.Items.AddRange(new object[] { "mL", "L", "cubics (m³)", "gal" });
            cmbEngUnits_Unit.Location = new Point(92, 2);
            cmbEngUnits_Unit.Name = "cmbEngUnits_Unit";
            cmbEngUnits_Unit.Size = new Size(62, 21);
            cmbEngUnits_Unit.TabIndex = 50;
            cmbEngUnits_Unit.SelectedIndexChanged += Gen_ValueChanged;
            // 
            // lblEngUnitsFlow
            // 
            lblEngUnitsFlow.AutoSize = true;
            lblEngUnitsFlow.ForeColor = Color.Black;
            lblEngUnitsFlow.Location = new Point(1, 5);
            lblEngUnitsFlow.Name = "lblEngUnitsFlow";
            lblEngUnitsFlow.Size = new Size(90, 13);
            lblEngUnitsFlow.TabIndex = 49;
            lblEngUnitsFlow.Text = "Engineering Units";
            lblEngUnitsFlow.Click += EngUnitsFlow_Click;
            // 
            // lblEngUnitsFlowSlash
            // 
            lblEngUnitsFlowSlash.AutoSize = true;
            lblEngUnitsFlowSlash.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblEngUnitsFlowSlash.Location = new Point(159, 2);
            lblEngUnitsFlowSlash.Name = "lblEngUnitsFlowSlash";
            lblEngUnitsFlowSlash.Size = new Size(15, 24);
            lblEngUnitsFlowSlash.TabIndex = 52;
            lblEngUnitsFlowSlash.Text = "/";
            lblEngUnitsFlowSlash.Click += EngUnitsFlow_Click;
            // 
            // pnlResetVal_IM
            // 
            pnlResetVal_IM.BackColor = Color.Transparent;
            pnlResetVal_IM.Controls.Add(numResetValIMs);
            pnlResetVal_IM.Controls.Add(btnResetVal_IM);
            pnlResetVal_IM.Controls.Add(lblResetValIMs);
            pnlResetVal_IM.Location = new Point(0, 451);
            pnlResetVal_IM.Name = "pnlResetVal_IM";
            pnlResetVal_IM.Size = new Size(249, 27);
            pnlResetVal_IM.TabIndex = 93;
            // 
            // numResetValIMs
            // 
            numResetValIMs.Location = new Point(92, 4);
            numResetValIMs.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            numResetValIMs.Minimum = new decimal(new int[] { int.MinValue, 0, 0, int.MinValue });
            numResetValIMs.Name = "numResetValIMs";
            numResetValIMs.Size = new Size(90, 20);
            numResetValIMs.TabIndex = 46;
            numResetValIMs.TextAlign = HorizontalAlignment.Center;
            // 
            // btnResetVal_IM
            // 
            btnResetVal_IM.ForeColor = Color.Black;
            btnResetVal_IM.Location = new Point(186, 2);
            btnResetVal_IM.Name = "btnResetVal_IM";
            btnResetVal_IM.Size = new Size(54, 22);
            btnResetVal_IM.TabIndex = 44;
            btnResetVal_IM.Text = "Reset";
            btnResetVal_IM.UseVisualStyleBackColor = true;
            btnResetVal_IM.Click += btnResetVal_Click;
            // 
            // lblResetValIMs
            // 
            lblResetValIMs.AutoSize = true;
            lblResetValIMs.ForeColor = Color.Black;
            lblResetValIMs.Location = new Point(1, 6);
            lblResetValIMs.Name = "lblResetValIMs";
            lblResetValIMs.Size = new Size(65, 13);
            lblResetValIMs.TabIndex = 45;
            lblResetValIMs.Text = "Reset Value";
            // 
            // pnlEngUnits_Current_IM
            // 
            pnlEngUnits_Current_IM.BackColor = Color.Transparent;
            pnlEngUnits_Current_IM.Controls.Add(cmbEngUnits_Current_IM);
            pnlEngUnits_Current_IM.Controls.Add(lblEngUnitsDropdown);
            pnlEngUnits_Current_IM.Location = new Point(0, 43);
            pnlEngUnits_Current_IM.Name = "pnlEngUnits_Current_IM";
            pnlEngUnits_Current_IM.Size = new Size(249, 26);
            pnlEngUnits_Current_IM.TabIndex = 100;
            // 
            // cmbEngUnits_Current_IM
            // 
            cmbEngUnits_Current_IM.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEngUnits_Current_IM.FormattingEnabled = true;
            cmbEngUnits_Current_IM.Items.AddRange(new object[] { "A", "kW", "kVA" });
            cmbEngUnits_Current_IM.Location = new Point(92, 2);
            cmbEngUnits_Current_IM.Name = "cmbEngUnits_Current_IM";
            cmbEngUnits_Current_IM.Size = new Size(149, 21);
            cmbEngUnits_Current_IM.TabIndex = 51;
            cmbEngUnits_Current_IM.SelectedIndexChanged += cmbEngUnits_Current_IM_SelectedIndexChanged;
            // 
            // lblEngUnitsDropdown
            // 
            lblEngUnitsDropdown.AutoSize = true;
            lblEngUnitsDropdown.ForeColor = Color.Black;
            lblEngUnitsDropdown.Location = new Point(1, 5);
            lblEngUnitsDropdown.Name = "lblEngUnitsDropdown";
            lblEngUnitsDropdown.Size = new Size(90, 13);
            lblEngUnitsDropdown.TabIndex = 50;
            lblEngUnitsDropdown.Text = "Engineering Units";
            lblEngUnitsDropdown.Click += EngUnitsDropdown_Click;
            // 
            // pnlChanName_IM
            // 
            pnlChanName_IM.BackColor = Color.Transparent;
            pnlChanName_IM.Controls.Add(txtChanName);
            pnlChanName_IM.Controls.Add(lblChanName);
            pnlChanName_IM.Location = new Point(0, 484);
            pnlChanName_IM.Name = "pnlChanName_IM";
            pnlChanName_IM.Size = new Size(249, 26);
            pnlChanName_IM.TabIndex = 94;
            // 
            // txtChanName
            // 
            txtChanName.Location = new Point(92, 3);
            txtChanName.MaxLength = 14;
            txtChanName.Name = "txtChanName";
            txtChanName.Size = new Size(149, 20);
            txtChanName.TabIndex = 18;
            txtChanName.Click += ChanName_Click;
            txtChanName.TextChanged += Gen_ValueChanged;
            txtChanName.KeyDown += Gen_KeyEvent;
            // 
            // lblChanName
            // 
            lblChanName.AutoSize = true;
            lblChanName.ForeColor = Color.Black;
            lblChanName.Location = new Point(1, 5);
            lblChanName.Name = "lblChanName";
            lblChanName.Size = new Size(35, 13);
            lblChanName.TabIndex = 17;
            lblChanName.Text = "Name";
            lblChanName.Click += ChanName_Click;
            // 
            // pnlInputType
            // 
            pnlInputType.BackColor = Color.Transparent;
            pnlInputType.Controls.Add(cmbInputType);
            pnlInputType.Controls.Add(lblInputType);
            pnlInputType.Location = new Point(0, 170);
            pnlInputType.Name = "pnlInputType";
            pnlInputType.Size = new Size(249, 26);
            pnlInputType.TabIndex = 96;
            // 
            // cmbInputType
            // 
            cmbInputType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbInputType.FormattingEnabled = true;
            cmbInputType.Items.AddRange(new object[] { "RTD", "Thermocouple", "NTC" });
            cmbInputType.Location = new Point(92, 2);
            cmbInputType.Name = "cmbInputType";
            cmbInputType.Size = new Size(148, 21);
            cmbInputType.TabIndex = 1;
            cmbInputType.SelectedIndexChanged += cmbInputType_SelectedIndexChanged;
            cmbInputType.Click += Input_Gen_Click;
            // 
            // lblInputType
            // 
            lblInputType.AutoSize = true;
            lblInputType.ForeColor = Color.Black;
            lblInputType.Location = new Point(1, 5);
            lblInputType.Name = "lblInputType";
            lblInputType.Size = new Size(58, 13);
            lblInputType.TabIndex = 0;
            lblInputType.Text = "Input Type";
            // 
            // pnlOutputGraph
            // 
            pnlOutputGraph.Controls.Add(lblGraphUnavailable);
            pnlOutputGraph.Controls.Add(pnlGraphContainer);
            pnlOutputGraph.Controls.Add(pnlLiveTraceControlsContainer);
            pnlOutputGraph.Location = new Point(290, 460);
            pnlOutputGraph.Name = "pnlOutputGraph";
            pnlOutputGraph.Size = new Size(560, 188);
            pnlOutputGraph.TabIndex = 107;
            // 
            // lblGraphUnavailable
            // 
            lblGraphUnavailable.AutoSize = true;
            lblGraphUnavailable.BackColor = Color.Transparent;
            lblGraphUnavailable.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblGraphUnavailable.ForeColor = Color.DimGray;
            lblGraphUnavailable.Location = new Point(138, 10);
            lblGraphUnavailable.Name = "lblGraphUnavailable";
            lblGraphUnavailable.Size = new Size(222, 20);
            lblGraphUnavailable.TabIndex = 0;
            lblGraphUnavailable.Text = "Not available during simulation";
            lblGraphUnavailable.Visible = false;
            // 
            // pnlGraphContainer
            // 
            pnlGraphContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlGraphContainer.Location = new Point(130, 0);
            pnlGraphContainer.Name = "pnlGraphContainer";
            pnlGraphContainer.Size = new Size(430, 188);
            pnlGraphContainer.TabIndex = 1;
            pnlGraphContainer.Visible = false;
            // 
            // pnlLiveTraceControlsContainer
            // 
            pnlLiveTraceControlsContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            pnlLiveTraceControlsContainer.Controls.Add(pnlOutputGraphButton);
            pnlLiveTraceControlsContainer.Controls.Add(pnlInputGraphButton);
            pnlLiveTraceControlsContainer.Controls.Add(lblNoOutputLoop);
            pnlLiveTraceControlsContainer.Controls.Add(pnlLiveTraceTitle);
            pnlLiveTraceControlsContainer.Location = new Point(0, 0);
            pnlLiveTraceControlsContainer.Name = "pnlLiveTraceControlsContainer";
            pnlLiveTraceControlsContainer.Size = new Size(130, 188);
            pnlLiveTraceControlsContainer.TabIndex = 0;
            // 
            // pnlOutputGraphButton
            // 
            pnlOutputGraphButton.BackColor = Color.Transparent;
            pnlOutputGraphButton.BackgroundImage = (Image)resources.GetObject("pnlOutputGraphButton.BackgroundImage");
            pnlOutputGraphButton.Location = new Point(7, 65);
            pnlOutputGraphButton.Name = "pnlOutputGraphButton";
            pnlOutputGraphButton.Size = new Size(78, 23);
            pnlOutputGraphButton.TabIndex = 24;
            pnlOutputGraphButton.Click += pnlOutputGraphButton_Click;
            // 
            // pnlInputGraphButton
            // 
            pnlInputGraphButton.BackColor = Color.Transparent;
            pnlInputGraphButton.BackgroundImage = (Image)resources.GetObject("pnlInputGraphButton.BackgroundImage");
            pnlInputGraphButton.Location = new Point(7, 36);
            pnlInputGraphButton.Name = "pnlInputGraphButton";
            pnlInputGraphButton.Size = new Size(78, 23);
            pnlInputGraphButton.TabIndex = 23;
            pnlInputGraphButton.Click += pnlInputGraphButton_Click;
            // 
            // lblNoOutputLoop
            // 
            lblNoOutputLoop.AutoSize = true;
            lblNoOutputLoop.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNoOutputLoop.ForeColor = Color.Red;
            lblNoOutputLoop.Location = new Point(2, 134);
            lblNoOutputLoop.Name = "lblNoOutputLoop";
            lblNoOutputLoop.Size = new Size(122, 20);
            lblNoOutputLoop.TabIndex = 22;
            lblNoOutputLoop.Text = "No Output Loop";
            lblNoOutputLoop.Visible = false;
            // 
            // pnlLiveTraceTitle
            // 
            pnlLiveTraceTitle.BackColor = Color.Transparent;
            pnlLiveTraceTitle.BackgroundImage = (Image)resources.GetObject("pnlLiveTraceTitle.BackgroundImage");
            pnlLiveTraceTitle.Location = new Point(7, 12);
            pnlLiveTraceTitle.Name = "pnlLiveTraceTitle";
            pnlLiveTraceTitle.Size = new Size(66, 13);
            pnlLiveTraceTitle.TabIndex = 0;
            // 
            // pnlAdvanced_IM
            // 
            pnlAdvanced_IM.BackColor = Color.Transparent;
            pnlAdvanced_IM.Controls.Add(pnlAdvancedControls);
            pnlAdvanced_IM.Controls.Add(pbShowAdv);
            pnlAdvanced_IM.Controls.Add(linkShowAdv);
            pnlAdvanced_IM.Location = new Point(558, 333);
            pnlAdvanced_IM.Name = "pnlAdvanced_IM";
            pnlAdvanced_IM.Size = new Size(249, 102);
            pnlAdvanced_IM.TabIndex = 87;
            // 
            // pnlAdvancedControls
            // 
            pnlAdvancedControls.Controls.Add(lblOffset_IM);
            pnlAdvancedControls.Controls.Add(lblScaling_IM);
            pnlAdvancedControls.Controls.Add(label72);
            pnlAdvancedControls.Controls.Add(label71);
            pnlAdvancedControls.Controls.Add(numSensorError);
            pnlAdvancedControls.Controls.Add(lblSensorError);
            pnlAdvancedControls.Controls.Add(chkLimitOut);
            pnlAdvancedControls.Controls.Add(lblLimitOut);
            pnlAdvancedControls.Location = new Point(0, 22);
            pnlAdvancedControls.Name = "pnlAdvancedControls";
            pnlAdvancedControls.Size = new Size(247, 74);
            pnlAdvancedControls.TabIndex = 63;
            pnlAdvancedControls.Visible = false;
            // 
            // lblOffset_IM
            // 
            lblOffset_IM.AutoSize = true;
            lblOffset_IM.Location = new Point(182, 52);
            lblOffset_IM.Name = "lblOffset_IM";
            lblOffset_IM.Size = new Size(29, 13);
            lblOffset_IM.TabIndex = 51;
            lblOffset_IM.Text = "Error";
            // 
            // lblScaling_IM
            // 
            lblScaling_IM.AutoSize = true;
            lblScaling_IM.Location = new Point(57, 52);
            lblScaling_IM.Name = "lblScaling_IM";
            lblScaling_IM.Size = new Size(29, 13);
            lblScaling_IM.TabIndex = 50;
            lblScaling_IM.Text = "Error";
            // 
            // label72
            // 
            label72.AutoSize = true;
            label72.Location = new Point(138, 52);
            label72.Name = "label72";
            label72.Size = new Size(38, 13);
            label72.TabIndex = 49;
            label72.Text = "Offset:";
            // 
            // label71
            // 
            label71.AutoSize = true;
            label71.Location = new Point(4, 52);
            label71.Name = "label71";
            label71.Size = new Size(45, 13);
            label71.TabIndex = 48;
            label71.Text = "Scaling:";
            // 
            // numSensorError
            // 
            numSensorError.Location = new Point(136, 4);
            numSensorError.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            numSensorError.Minimum = new decimal(new int[] { 32768, 0, 0, int.MinValue });
            numSensorError.Name = "numSensorError";
            numSensorError.Size = new Size(107, 20);
            numSensorError.TabIndex = 41;
            numSensorError.ValueChanged += numSensorError_ValueChanged;
            numSensorError.KeyDown += Gen_KeyEvent;
            // 
            // lblSensorError
            // 
            lblSensorError.AutoSize = true;
            lblSensorError.Location = new Point(0, 4);
            lblSensorError.Name = "lblSensorError";
            lblSensorError.Size = new Size(130, 13);
            lblSensorError.TabIndex = 39;
            lblSensorError.Text = "Sensor Error Output Value";
            // 
            // chkLimitOut
            // 
            chkLimitOut.AutoSize = true;
            chkLimitOut.Location = new Point(4, 30);
            chkLimitOut.Name = "chkLimitOut";
            chkLimitOut.Size = new Size(15, 14);
            chkLimitOut.TabIndex = 42;
            chkLimitOut.UseVisualStyleBackColor = true;
            chkLimitOut.CheckedChanged += Gen_ValueChanged;
            // 
            // lblLimitOut
            // 
            lblLimitOut.AutoSize = true;
            lblLimitOut.Location = new Point(21, 30);
            lblLimitOut.Name = "lblLimitOut";
            lblLimitOut.Size = new Size(98, 13);
            lblLimitOut.TabIndex = 47;
            lblLimitOut.Text = "Limit Output Values";
            lblLimitOut.Click += lblLimitOut_Click;
            // 
            // pbShowAdv
            // 
            pbShowAdv.Image = (Image)resources.GetObject("pbShowAdv.Image");
            pbShowAdv.Location = new Point(1, 5);
            pbShowAdv.Name = "pbShowAdv";
            pbShowAdv.Size = new Size(13, 12);
            pbShowAdv.SizeMode = PictureBoxSizeMode.StretchImage;
            pbShowAdv.TabIndex = 63;
            pbShowAdv.TabStop = false;
            // 
            // linkShowAdv
            // 
            linkShowAdv.AutoSize = true;
            linkShowAdv.Location = new Point(14, 4);
            linkShowAdv.Name = "linkShowAdv";
            linkShowAdv.Size = new Size(133, 13);
            linkShowAdv.TabIndex = 61;
            linkShowAdv.TabStop = true;
            linkShowAdv.Text = "Show advanced settings...";
            // 
            // InputsUC
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.None;
            Controls.Add(pnlScalingOffset_Content);
            Controls.Add(pnlRetransmissionControls);
            Controls.Add(pnlScalingOffsetControls);
            Controls.Add(pnlDisplayControls);
            Controls.Add(pnlInputControls);
            Controls.Add(pnlOutputGraph);
            Controls.Add(pnlAdvanced_IM);
            Name = "InputsUC";
            Size = new Size(1091, 1018);
            Load += InputsUC_Load;
            pnlRetransmissionControls.ResumeLayout(false);
            pnlOutputFailState.ResumeLayout(false);
            pnlOutputFailState.PerformLayout();
            pnlOutput_Title.ResumeLayout(false);
            ((ISupportInitialize)pictureBox4).EndInit();
            pnlOutput_Zero.ResumeLayout(false);
            pnlOutput_Zero.PerformLayout();
            ((ISupportInitialize)numOutZero_Output).EndInit();
            ((ISupportInitialize)numInZero_Output).EndInit();
            pnlOutput_Span.ResumeLayout(false);
            pnlOutput_Span.PerformLayout();
            ((ISupportInitialize)numOutFull_Output).EndInit();
            ((ISupportInitialize)numInFull_Output).EndInit();
            pnlOutput_Mode.ResumeLayout(false);
            pnlOutput_Mode.PerformLayout();
            pnlOutputVal.ResumeLayout(false);
            pnlOutputVal.PerformLayout();
            pnlScalingOffsetControls.ResumeLayout(false);
            pnlScalingOffset.ResumeLayout(false);
            pnlScalingOffset.PerformLayout();
            ((ISupportInitialize)pbScalingTitle).EndInit();
            pnlDisplayControls.ResumeLayout(false);
            pnlDisplayTitle.ResumeLayout(false);
            ((ISupportInitialize)pbDisplayTitle).EndInit();
            pnlDP.ResumeLayout(false);
            pnlDP.PerformLayout();
            ((ISupportInitialize)pbDPdown).EndInit();
            ((ISupportInitialize)pbDPup).EndInit();
            ((ISupportInitialize)pbDP).EndInit();
            pnlBrightness.ResumeLayout(false);
            pnlBrightness.PerformLayout();
            ((ISupportInitialize)tbarBrightness).EndInit();
            pnlAutoRanging.ResumeLayout(false);
            pnlAutoRanging.PerformLayout();
            pnlInputControls.ResumeLayout(false);
            pnlSensorError.ResumeLayout(false);
            pnlSensorError.PerformLayout();
            pnlInputMode_ReadOnly.ResumeLayout(false);
            pnlInputMode_ReadOnly.PerformLayout();
            pnlPurchaseRef_Ixtavia.ResumeLayout(false);
            pnlPurchaseRef_Ixtavia.PerformLayout();
            pnlSaveZero.ResumeLayout(false);
            pnlEnableZero.ResumeLayout(false);
            pnlEnableZero.PerformLayout();
            pnlClamping.ResumeLayout(false);
            pnlClamping.PerformLayout();
            ((ISupportInitialize)numLimitOut_Max).EndInit();
            ((ISupportInitialize)pbShowHideClamping).EndInit();
            ((ISupportInitialize)numLimitOut_Min).EndInit();
            pnlInputTitle.ResumeLayout(false);
            ((ISupportInitialize)pbChanNum).EndInit();
            pnlLin.ResumeLayout(false);
            pnlLin.PerformLayout();
            pnlTempScale.ResumeLayout(false);
            pnlTempScale.PerformLayout();
            pnlInputMode.ResumeLayout(false);
            pnlInputMode.PerformLayout();
            pnlSensorType.ResumeLayout(false);
            pnlSensorType.PerformLayout();
            pnlFilterTime_IM.ResumeLayout(false);
            pnlFilterTime_IM.PerformLayout();
            ((ISupportInitialize)numFilterTime).EndInit();
            pnlJumpRange_IM.ResumeLayout(false);
            pnlJumpRange_IM.PerformLayout();
            pnlDP_IMs.ResumeLayout(false);
            pnlDP_IMs.PerformLayout();
            pnlOffsetTrim_IM.ResumeLayout(false);
            pnlOffsetTrim_IM.PerformLayout();
            ((ISupportInitialize)numOffsetTrim).EndInit();
            pnlMainsV_IM.ResumeLayout(false);
            pnlMainsV_IM.PerformLayout();
            ((ISupportInitialize)numMainsV_IM).EndInit();
            pnlEngUnits_IM.ResumeLayout(false);
            pnlEngUnits_IM.PerformLayout();
            pnlCurrentValue.ResumeLayout(false);
            pnlCurrentValue.PerformLayout();
            pnlFlowRateInput.ResumeLayout(false);
            pnlFlowRateInput.PerformLayout();
            pnlEngUnits_FlowRate.ResumeLayout(false);
            pnlEngUnits_FlowRate.PerformLayout();
            pnlResetVal_IM.ResumeLayout(false);
            pnlResetVal_IM.PerformLayout();
            ((ISupportInitialize)numResetValIMs).EndInit();
            pnlEngUnits_Current_IM.ResumeLayout(false);
            pnlEngUnits_Current_IM.PerformLayout();
            pnlChanName_IM.ResumeLayout(false);
            pnlChanName_IM.PerformLayout();
            pnlInputType.ResumeLayout(false);
            pnlInputType.PerformLayout();
            pnlOutputGraph.ResumeLayout(false);
            pnlOutputGraph.PerformLayout();
            pnlLiveTraceControlsContainer.ResumeLayout(false);
            pnlLiveTraceControlsContainer.PerformLayout();
            pnlAdvanced_IM.ResumeLayout(false);
            pnlAdvanced_IM.PerformLayout();
            pnlAdvancedControls.ResumeLayout(false);
            pnlAdvancedControls.PerformLayout();
            ((ISupportInitialize)numSensorError).EndInit();
            ((ISupportInitialize)pbShowAdv).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
