/*
 * Edits the settings of a transmitter's two analog outputs, which are held in two copies on the
 * ConfiguratorNewUC two levels up: gConfigData_Init keeps what was read and supplies the channel
 * lists, and gConfigData_Alt holds the values being edited. LoadAOs reads from the device when
 * needed and refills the source combos. It then runs FillAOcontrols, SetupPanelsAO and
 * CustomiseHTML with sensitiveApplyColor off, so the handlers ignore those programmatic changes.
 * SaveAO_UItoDataClass turns the controls back into source register numbers, a mode string and
 * integer scaling. User edits set currentUIaltered and raise the static ValueChanged event, and
 * clicks scroll config.browser to a matching page section.
 */
using System;
using Define.Utilities;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using WorkBench;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// Both outputs share one mode (cmbAOmode index 0 is fixed input source, 1 is SCADA, 2 is
    /// multiplexer), while each output has its own source and scaling. Every method reaches the
    /// shared configuration through this.Parent.Parent cast to ConfiguratorNewUC, so the control
    /// only works when it sits two levels below one; otherwise the cast fails.
    /// </summary>
    public class AnalogOutputsUC : BaseChannelClass
    {
        /// <summary>
        /// Element ids in the page shown by config.browser. CustomiseHTML toggles the visibility of
        /// the first five by mode, and the click handlers pass them to ScrollToDivAndSelect.
        /// id_outputScaling is only scrolled to, never hidden.
        /// </summary>
        private const string id_mode_inputSource = "fixed-input-source";
        private const string id_inputSource = "input-source";
        private const string id_mode_SCADA = "scada-mode";
        private const string id_inputSourceReg = "input-source-register";
        private const string id_mode_Multiplex = "multiplexer";
        private const string id_outputScaling = "op-scaling-offset";

        /// <summary>
        /// Disposes the components container when one was created, then lets the base class release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
       
        /// <summary>
        /// Builds the control tree: a mode panel at the top holding cmbAOmode and the multiplexer
        /// warning, and one container per output with current value, input source, SCADA register
        /// and scaling sub-panels. SetupPanelsAO later moves, hides and resizes these panels, so
        /// the locations set here are only starting values. It also wires the shared handlers:
        /// value changes and key presses on the four scaling boxes go to Gen_ValueChanged and
        /// Gen_KeyDown, and clicks on labels, panels and inputs go to the scroll handlers. The
        /// SCADA labels show 117 and 118, the same numbers SaveAO_UItoDataClass writes as sources
        /// in SCADA mode.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalogOutputsUC));
            this.pnlContainer_AO1 = new System.Windows.Forms.Panel();
            this.pnlScaling_AO1 = new System.Windows.Forms.Panel();
            this.panel28 = new System.Windows.Forms.Panel();
            this.pnlOutputScaling1_20mA = new System.Windows.Forms.Panel();
            this.lblOutputScaling1_20mA = new System.Windows.Forms.Label();
            this.pnlOutputScaling1_4mA = new System.Windows.Forms.Panel();
            this.lblOutputScaling1_4mA = new System.Windows.Forms.Label();
            this.lblOutputScaling1_Output = new System.Windows.Forms.Label();
            this.panel31 = new System.Windows.Forms.Panel();
            this.num20mA_AO1 = new System.Windows.Forms.NumericUpDown();
            this.lblOutputScaling1_Input = new System.Windows.Forms.Label();
            this.num4mA_AO1 = new System.Windows.Forms.NumericUpDown();
            this.lblOutputScaling1Title = new System.Windows.Forms.Label();
            this.pnlSCADAsource_AO1 = new System.Windows.Forms.Panel();
            this.lblInputReg1 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.pnlInputSource_AO1 = new System.Windows.Forms.Panel();
            this.cmbInputSource_AO1 = new System.Windows.Forms.ComboBox();
            this.lblFixedInputSource1 = new System.Windows.Forms.Label();
            this.pnlCurVal_AO1 = new System.Windows.Forms.Panel();
            this.label81 = new System.Windows.Forms.Label();
            this.txtCurVal_AO1 = new System.Windows.Forms.TextBox();
            this.pnlContainer_AOmode = new System.Windows.Forms.Panel();
            this.pnlWarning_DI = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label89 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.lblAOmode = new System.Windows.Forms.Label();
            this.cmbAOmode = new System.Windows.Forms.ComboBox();
            this.pnlContainer_AO2 = new System.Windows.Forms.Panel();
            this.pnlInputSource_AO2 = new System.Windows.Forms.Panel();
            this.cmbInputSource_AO2 = new System.Windows.Forms.ComboBox();
            this.lblFixedInputSource2 = new System.Windows.Forms.Label();
            this.pnlSCADAsource_AO2 = new System.Windows.Forms.Panel();
            this.lblInputReg2 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.pnlScaling_AO2 = new System.Windows.Forms.Panel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.pnlOutputScaling2_20mA = new System.Windows.Forms.Panel();
            this.lblOutputScaling2_20mA = new System.Windows.Forms.Label();
            this.pnlOutputScaling2_4mA = new System.Windows.Forms.Panel();
            this.lblOutputScaling2_4mA = new System.Windows.Forms.Label();
            this.lblOutputScaling_Output = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.num20mA_AO2 = new System.Windows.Forms.NumericUpDown();
            this.lblOutputScaling2_Input = new System.Windows.Forms.Label();
            this.num4mA_AO2 = new System.Windows.Forms.NumericUpDown();
            this.lblOutputScaling2Title = new System.Windows.Forms.Label();
            this.pnlCurVal_AO2 = new System.Windows.Forms.Panel();
            this.label93 = new System.Windows.Forms.Label();
            this.txtCurVal_AO2 = new System.Windows.Forms.TextBox();
            this.pnlContainer_AO1.SuspendLayout();
            this.pnlScaling_AO1.SuspendLayout();
            this.panel28.SuspendLayout();
            this.pnlOutputScaling1_20mA.SuspendLayout();
            this.pnlOutputScaling1_4mA.SuspendLayout();
            this.panel31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num20mA_AO1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4mA_AO1)).BeginInit();
            this.pnlSCADAsource_AO1.SuspendLayout();
            this.pnlInputSource_AO1.SuspendLayout();
            this.pnlCurVal_AO1.SuspendLayout();
            this.pnlContainer_AOmode.SuspendLayout();
            this.pnlWarning_DI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlContainer_AO2.SuspendLayout();
            this.pnlInputSource_AO2.SuspendLayout();
            this.pnlSCADAsource_AO2.SuspendLayout();
            this.pnlScaling_AO2.SuspendLayout();
            this.panel22.SuspendLayout();
            this.pnlOutputScaling2_20mA.SuspendLayout();
            this.pnlOutputScaling2_4mA.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num20mA_AO2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4mA_AO2)).BeginInit();
            this.pnlCurVal_AO2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer_AO1
            // 
            this.pnlContainer_AO1.BackColor = System.Drawing.Color.White;
            this.pnlContainer_AO1.Controls.Add(this.pnlScaling_AO1);
            this.pnlContainer_AO1.Controls.Add(this.pnlSCADAsource_AO1);
            this.pnlContainer_AO1.Controls.Add(this.label90);
            this.pnlContainer_AO1.Controls.Add(this.pnlInputSource_AO1);
            this.pnlContainer_AO1.Controls.Add(this.pnlCurVal_AO1);
            this.pnlContainer_AO1.Location = new System.Drawing.Point(22, 100);
            this.pnlContainer_AO1.Name = "pnlContainer_AO1";
            this.pnlContainer_AO1.Size = new System.Drawing.Size(346, 209);
            this.pnlContainer_AO1.TabIndex = 19;
            // 
            // pnlScaling_AO1
            // 
            this.pnlScaling_AO1.BackColor = System.Drawing.Color.White;
            this.pnlScaling_AO1.Controls.Add(this.panel28);
            this.pnlScaling_AO1.Controls.Add(this.panel31);
            this.pnlScaling_AO1.Controls.Add(this.lblOutputScaling1Title);
            this.pnlScaling_AO1.Location = new System.Drawing.Point(12, 89);
            this.pnlScaling_AO1.Name = "pnlScaling_AO1";
            this.pnlScaling_AO1.Size = new System.Drawing.Size(330, 85);
            this.pnlScaling_AO1.TabIndex = 19;
            // 
            // panel28
            // 
            this.panel28.BackColor = System.Drawing.Color.Gainsboro;
            this.panel28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel28.Controls.Add(this.pnlOutputScaling1_20mA);
            this.panel28.Controls.Add(this.pnlOutputScaling1_4mA);
            this.panel28.Controls.Add(this.lblOutputScaling1_Output);
            this.panel28.Location = new System.Drawing.Point(10, 51);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(283, 27);
            this.panel28.TabIndex = 7;
            // 
            // pnlOutputScaling1_20mA
            // 
            this.pnlOutputScaling1_20mA.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlOutputScaling1_20mA.Controls.Add(this.lblOutputScaling1_20mA);
            this.pnlOutputScaling1_20mA.Location = new System.Drawing.Point(174, 2);
            this.pnlOutputScaling1_20mA.Name = "pnlOutputScaling1_20mA";
            this.pnlOutputScaling1_20mA.Size = new System.Drawing.Size(92, 20);
            this.pnlOutputScaling1_20mA.TabIndex = 7;
            this.pnlOutputScaling1_20mA.Click += new System.EventHandler(this.OutputScaling_Click);
            // 
            // lblOutputScaling1_20mA
            // 
            this.lblOutputScaling1_20mA.AutoSize = true;
            this.lblOutputScaling1_20mA.ForeColor = System.Drawing.Color.Black;
            this.lblOutputScaling1_20mA.Location = new System.Drawing.Point(22, 4);
            this.lblOutputScaling1_20mA.Name = "lblOutputScaling1_20mA";
            this.lblOutputScaling1_20mA.Size = new System.Drawing.Size(34, 13);
            this.lblOutputScaling1_20mA.TabIndex = 1;
            this.lblOutputScaling1_20mA.Text = "20mA";
            this.lblOutputScaling1_20mA.Click += new System.EventHandler(this.OutputScaling_Click);
            // 
            // pnlOutputScaling1_4mA
            // 
            this.pnlOutputScaling1_4mA.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlOutputScaling1_4mA.Controls.Add(this.lblOutputScaling1_4mA);
            this.pnlOutputScaling1_4mA.Location = new System.Drawing.Point(71, 2);
            this.pnlOutputScaling1_4mA.Name = "pnlOutputScaling1_4mA";
            this.pnlOutputScaling1_4mA.Size = new System.Drawing.Size(92, 20);
            this.pnlOutputScaling1_4mA.TabIndex = 6;
            this.pnlOutputScaling1_4mA.Click += new System.EventHandler(this.OutputScaling_Click);
            // 
            // lblOutputScaling1_4mA
            // 
            this.lblOutputScaling1_4mA.AutoSize = true;
            this.lblOutputScaling1_4mA.ForeColor = System.Drawing.Color.Black;
            this.lblOutputScaling1_4mA.Location = new System.Drawing.Point(22, 4);
            this.lblOutputScaling1_4mA.Name = "lblOutputScaling1_4mA";
            this.lblOutputScaling1_4mA.Size = new System.Drawing.Size(28, 13);
            this.lblOutputScaling1_4mA.TabIndex = 0;
            this.lblOutputScaling1_4mA.Text = "4mA";
            this.lblOutputScaling1_4mA.Click += new System.EventHandler(this.OutputScaling_Click);
            // 
            // lblOutputScaling1_Output
            // 
            this.lblOutputScaling1_Output.AutoSize = true;
            this.lblOutputScaling1_Output.Location = new System.Drawing.Point(19, 6);
            this.lblOutputScaling1_Output.Name = "lblOutputScaling1_Output";
            this.lblOutputScaling1_Output.Size = new System.Drawing.Size(39, 13);
            this.lblOutputScaling1_Output.TabIndex = 5;
            this.lblOutputScaling1_Output.Text = "Output";
            this.lblOutputScaling1_Output.Click += new System.EventHandler(this.OutputScaling_Click);
            // 
            // panel31
            // 
            this.panel31.BackColor = System.Drawing.Color.Gainsboro;
            this.panel31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel31.Controls.Add(this.num20mA_AO1);
            this.panel31.Controls.Add(this.lblOutputScaling1_Input);
            this.panel31.Controls.Add(this.num4mA_AO1);
            this.panel31.Location = new System.Drawing.Point(10, 26);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(283, 27);
            this.panel31.TabIndex = 6;
            // 
            // num20mA_AO1
            // 
            this.num20mA_AO1.DecimalPlaces = 1;
            this.num20mA_AO1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num20mA_AO1.Location = new System.Drawing.Point(174, 2);
            this.num20mA_AO1.Maximum = new decimal(new int[] {
            200000000,
            0,
            0,
            0});
            this.num20mA_AO1.Minimum = new decimal(new int[] {
            200000000,
            0,
            0,
            -2147483648});
            this.num20mA_AO1.Name = "num20mA_AO1";
            this.num20mA_AO1.Size = new System.Drawing.Size(92, 20);
            this.num20mA_AO1.TabIndex = 3;
            this.num20mA_AO1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num20mA_AO1.ValueChanged += new System.EventHandler(this.Gen_ValueChanged);
            this.num20mA_AO1.Click += new System.EventHandler(this.OutputScaling_Click);
            this.num20mA_AO1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Gen_KeyDown);
            // 
            // lblOutputScaling1_Input
            // 
            this.lblOutputScaling1_Input.AutoSize = true;
            this.lblOutputScaling1_Input.Location = new System.Drawing.Point(19, 5);
            this.lblOutputScaling1_Input.Name = "lblOutputScaling1_Input";
            this.lblOutputScaling1_Input.Size = new System.Drawing.Size(31, 13);
            this.lblOutputScaling1_Input.TabIndex = 4;
            this.lblOutputScaling1_Input.Text = "Input";
            this.lblOutputScaling1_Input.Click += new System.EventHandler(this.OutputScaling_Click);
            // 
            // num4mA_AO1
            // 
            this.num4mA_AO1.DecimalPlaces = 1;
            this.num4mA_AO1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num4mA_AO1.Location = new System.Drawing.Point(71, 2);
            this.num4mA_AO1.Maximum = new decimal(new int[] {
            200000000,
            0,
            0,
            0});
            this.num4mA_AO1.Minimum = new decimal(new int[] {
            200000000,
            0,
            0,
            -2147483648});
            this.num4mA_AO1.Name = "num4mA_AO1";
            this.num4mA_AO1.Size = new System.Drawing.Size(92, 20);
            this.num4mA_AO1.TabIndex = 2;
            this.num4mA_AO1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num4mA_AO1.ValueChanged += new System.EventHandler(this.Gen_ValueChanged);
            this.num4mA_AO1.Click += new System.EventHandler(this.OutputScaling_Click);
            this.num4mA_AO1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Gen_KeyDown);
            // 
            // lblOutputScaling1Title
            // 
            this.lblOutputScaling1Title.AutoSize = true;
            this.lblOutputScaling1Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputScaling1Title.Location = new System.Drawing.Point(6, 4);
            this.lblOutputScaling1Title.Name = "lblOutputScaling1Title";
            this.lblOutputScaling1Title.Size = new System.Drawing.Size(121, 15);
            this.lblOutputScaling1Title.TabIndex = 0;
            this.lblOutputScaling1Title.Text = "Output Scaling/Offset";
            this.lblOutputScaling1Title.Click += new System.EventHandler(this.OutputScaling_Click);
            // 
            // pnlSCADAsource_AO1
            // 
            this.pnlSCADAsource_AO1.Controls.Add(this.lblInputReg1);
            this.pnlSCADAsource_AO1.Location = new System.Drawing.Point(12, 179);
            this.pnlSCADAsource_AO1.Name = "pnlSCADAsource_AO1";
            this.pnlSCADAsource_AO1.Size = new System.Drawing.Size(330, 26);
            this.pnlSCADAsource_AO1.TabIndex = 1;
            // 
            // lblInputReg1
            // 
            this.lblInputReg1.AutoSize = true;
            this.lblInputReg1.Location = new System.Drawing.Point(10, 4);
            this.lblInputReg1.Name = "lblInputReg1";
            this.lblInputReg1.Size = new System.Drawing.Size(152, 13);
            this.lblInputReg1.TabIndex = 0;
            this.lblInputReg1.Text = "Input Source Register:       117";
            this.lblInputReg1.Click += new System.EventHandler(this.InputReg_Click);
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label90.Location = new System.Drawing.Point(9, 6);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(111, 17);
            this.label90.TabIndex = 0;
            this.label90.Text = "Analog Output 1";
            // 
            // pnlInputSource_AO1
            // 
            this.pnlInputSource_AO1.Controls.Add(this.cmbInputSource_AO1);
            this.pnlInputSource_AO1.Controls.Add(this.lblFixedInputSource1);
            this.pnlInputSource_AO1.Location = new System.Drawing.Point(12, 62);
            this.pnlInputSource_AO1.Name = "pnlInputSource_AO1";
            this.pnlInputSource_AO1.Size = new System.Drawing.Size(330, 26);
            this.pnlInputSource_AO1.TabIndex = 18;
            // 
            // cmbInputSource_AO1
            // 
            this.cmbInputSource_AO1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputSource_AO1.FormattingEnabled = true;
            this.cmbInputSource_AO1.Location = new System.Drawing.Point(150, 2);
            this.cmbInputSource_AO1.Name = "cmbInputSource_AO1";
            this.cmbInputSource_AO1.Size = new System.Drawing.Size(145, 21);
            this.cmbInputSource_AO1.TabIndex = 1;
            this.cmbInputSource_AO1.SelectedIndexChanged += new System.EventHandler(this.cmbInputSource_AO1_SelectedIndexChanged);
            this.cmbInputSource_AO1.Click += new System.EventHandler(this.FixedInputSource_Click);
            // 
            // lblFixedInputSource1
            // 
            this.lblFixedInputSource1.AutoSize = true;
            this.lblFixedInputSource1.Location = new System.Drawing.Point(10, 5);
            this.lblFixedInputSource1.Name = "lblFixedInputSource1";
            this.lblFixedInputSource1.Size = new System.Drawing.Size(68, 13);
            this.lblFixedInputSource1.TabIndex = 0;
            this.lblFixedInputSource1.Text = "Input Source";
            this.lblFixedInputSource1.Click += new System.EventHandler(this.FixedInputSource_Click);
            // 
            // pnlCurVal_AO1
            // 
            this.pnlCurVal_AO1.Controls.Add(this.label81);
            this.pnlCurVal_AO1.Controls.Add(this.txtCurVal_AO1);
            this.pnlCurVal_AO1.Location = new System.Drawing.Point(12, 25);
            this.pnlCurVal_AO1.Name = "pnlCurVal_AO1";
            this.pnlCurVal_AO1.Size = new System.Drawing.Size(330, 37);
            this.pnlCurVal_AO1.TabIndex = 17;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.ForeColor = System.Drawing.Color.Black;
            this.label81.Location = new System.Drawing.Point(10, 14);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(106, 13);
            this.label81.TabIndex = 51;
            this.label81.Text = "Current Output Value";
            // 
            // txtCurVal_AO1
            // 
            this.txtCurVal_AO1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurVal_AO1.Location = new System.Drawing.Point(150, 3);
            this.txtCurVal_AO1.Name = "txtCurVal_AO1";
            this.txtCurVal_AO1.ReadOnly = true;
            this.txtCurVal_AO1.Size = new System.Drawing.Size(145, 29);
            this.txtCurVal_AO1.TabIndex = 50;
            // 
            // pnlContainer_AOmode
            // 
            this.pnlContainer_AOmode.BackColor = System.Drawing.Color.White;
            this.pnlContainer_AOmode.Controls.Add(this.pnlWarning_DI);
            this.pnlContainer_AOmode.Controls.Add(this.lblAOmode);
            this.pnlContainer_AOmode.Controls.Add(this.cmbAOmode);
            this.pnlContainer_AOmode.Location = new System.Drawing.Point(22, 14);
            this.pnlContainer_AOmode.Name = "pnlContainer_AOmode";
            this.pnlContainer_AOmode.Size = new System.Drawing.Size(346, 80);
            this.pnlContainer_AOmode.TabIndex = 18;
            // 
            // pnlWarning_DI
            // 
            this.pnlWarning_DI.Controls.Add(this.pictureBox2);
            this.pnlWarning_DI.Controls.Add(this.label89);
            this.pnlWarning_DI.Controls.Add(this.label88);
            this.pnlWarning_DI.Location = new System.Drawing.Point(14, 34);
            this.pnlWarning_DI.Name = "pnlWarning_DI";
            this.pnlWarning_DI.Size = new System.Drawing.Size(310, 39);
            this.pnlWarning_DI.TabIndex = 20;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(4, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(36, 34);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(99, 21);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(124, 13);
            this.label89.TabIndex = 1;
            this.label89.Text = "disables the digital inputs";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(47, 6);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(247, 13);
            this.label88.TabIndex = 0;
            this.label88.Text = "Warning: Setting analog output mode to multiplexer";
            // 
            // lblAOmode
            // 
            this.lblAOmode.AutoSize = true;
            this.lblAOmode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAOmode.ForeColor = System.Drawing.Color.Black;
            this.lblAOmode.Location = new System.Drawing.Point(9, 10);
            this.lblAOmode.Name = "lblAOmode";
            this.lblAOmode.Size = new System.Drawing.Size(144, 17);
            this.lblAOmode.TabIndex = 7;
            this.lblAOmode.Text = "Retransmission Mode";
            this.lblAOmode.Click += new System.EventHandler(this.AOmode_Click);
            // 
            // cmbAOmode
            // 
            this.cmbAOmode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAOmode.FormattingEnabled = true;
            this.cmbAOmode.Items.AddRange(new object[] {
            "Fixed Input Source",
            "SCADA Mode",
            "Multiplexer (Binary)"});
            this.cmbAOmode.Location = new System.Drawing.Point(162, 9);
            this.cmbAOmode.Name = "cmbAOmode";
            this.cmbAOmode.Size = new System.Drawing.Size(145, 21);
            this.cmbAOmode.TabIndex = 5;
            this.cmbAOmode.SelectedIndexChanged += new System.EventHandler(this.cmbAOmode_SelectedIndexChanged);
            this.cmbAOmode.Click += new System.EventHandler(this.AOmode_Click);
            // 
            // pnlContainer_AO2
            // 
            this.pnlContainer_AO2.BackColor = System.Drawing.Color.White;
            this.pnlContainer_AO2.Controls.Add(this.pnlInputSource_AO2);
            this.pnlContainer_AO2.Controls.Add(this.pnlSCADAsource_AO2);
            this.pnlContainer_AO2.Controls.Add(this.label91);
            this.pnlContainer_AO2.Controls.Add(this.pnlScaling_AO2);
            this.pnlContainer_AO2.Controls.Add(this.pnlCurVal_AO2);
            this.pnlContainer_AO2.Location = new System.Drawing.Point(22, 327);
            this.pnlContainer_AO2.Name = "pnlContainer_AO2";
            this.pnlContainer_AO2.Size = new System.Drawing.Size(346, 210);
            this.pnlContainer_AO2.TabIndex = 17;
            // 
            // pnlInputSource_AO2
            // 
            this.pnlInputSource_AO2.Controls.Add(this.cmbInputSource_AO2);
            this.pnlInputSource_AO2.Controls.Add(this.lblFixedInputSource2);
            this.pnlInputSource_AO2.Location = new System.Drawing.Point(12, 61);
            this.pnlInputSource_AO2.Name = "pnlInputSource_AO2";
            this.pnlInputSource_AO2.Size = new System.Drawing.Size(330, 26);
            this.pnlInputSource_AO2.TabIndex = 22;
            // 
            // cmbInputSource_AO2
            // 
            this.cmbInputSource_AO2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputSource_AO2.FormattingEnabled = true;
            this.cmbInputSource_AO2.Location = new System.Drawing.Point(150, 2);
            this.cmbInputSource_AO2.Name = "cmbInputSource_AO2";
            this.cmbInputSource_AO2.Size = new System.Drawing.Size(145, 21);
            this.cmbInputSource_AO2.TabIndex = 1;
            this.cmbInputSource_AO2.SelectedIndexChanged += new System.EventHandler(this.cmbInputSource_AO2_SelectedIndexChanged);
            this.cmbInputSource_AO2.Click += new System.EventHandler(this.FixedInputSource_Click);
            // 
            // lblFixedInputSource2
            // 
            this.lblFixedInputSource2.AutoSize = true;
            this.lblFixedInputSource2.Location = new System.Drawing.Point(10, 5);
            this.lblFixedInputSource2.Name = "lblFixedInputSource2";
            this.lblFixedInputSource2.Size = new System.Drawing.Size(68, 13);
            this.lblFixedInputSource2.TabIndex = 0;
            this.lblFixedInputSource2.Text = "Input Source";
            this.lblFixedInputSource2.Click += new System.EventHandler(this.FixedInputSource_Click);
            // 
            // pnlSCADAsource_AO2
            // 
            this.pnlSCADAsource_AO2.Controls.Add(this.lblInputReg2);
            this.pnlSCADAsource_AO2.Location = new System.Drawing.Point(12, 178);
            this.pnlSCADAsource_AO2.Name = "pnlSCADAsource_AO2";
            this.pnlSCADAsource_AO2.Size = new System.Drawing.Size(330, 26);
            this.pnlSCADAsource_AO2.TabIndex = 19;
            // 
            // lblInputReg2
            // 
            this.lblInputReg2.AutoSize = true;
            this.lblInputReg2.Location = new System.Drawing.Point(10, 4);
            this.lblInputReg2.Name = "lblInputReg2";
            this.lblInputReg2.Size = new System.Drawing.Size(152, 13);
            this.lblInputReg2.TabIndex = 1;
            this.lblInputReg2.Text = "Input Source Register:       118";
            this.lblInputReg2.Click += new System.EventHandler(this.InputReg_Click);
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label91.Location = new System.Drawing.Point(9, 6);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(111, 17);
            this.label91.TabIndex = 20;
            this.label91.Text = "Analog Output 2";
            // 
            // pnlScaling_AO2
            // 
            this.pnlScaling_AO2.BackColor = System.Drawing.Color.White;
            this.pnlScaling_AO2.Controls.Add(this.panel22);
            this.pnlScaling_AO2.Controls.Add(this.panel4);
            this.pnlScaling_AO2.Controls.Add(this.lblOutputScaling2Title);
            this.pnlScaling_AO2.Location = new System.Drawing.Point(12, 88);
            this.pnlScaling_AO2.Name = "pnlScaling_AO2";
            this.pnlScaling_AO2.Size = new System.Drawing.Size(330, 85);
            this.pnlScaling_AO2.TabIndex = 13;
            // 
            // panel22
            // 
            this.panel22.BackColor = System.Drawing.Color.Gainsboro;
            this.panel22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel22.Controls.Add(this.pnlOutputScaling2_20mA);
            this.panel22.Controls.Add(this.pnlOutputScaling2_4mA);
            this.panel22.Controls.Add(this.lblOutputScaling_Output);
            this.panel22.Location = new System.Drawing.Point(10, 51);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(283, 27);
            this.panel22.TabIndex = 7;
            // 
            // pnlOutputScaling2_20mA
            // 
            this.pnlOutputScaling2_20mA.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlOutputScaling2_20mA.Controls.Add(this.lblOutputScaling2_20mA);
            this.pnlOutputScaling2_20mA.Location = new System.Drawing.Point(174, 2);
            this.pnlOutputScaling2_20mA.Name = "pnlOutputScaling2_20mA";
            this.pnlOutputScaling2_20mA.Size = new System.Drawing.Size(92, 20);
            this.pnlOutputScaling2_20mA.TabIndex = 7;
            this.pnlOutputScaling2_20mA.Click += new System.EventHandler(this.OutputScaling_Click);
            // 
            // lblOutputScaling2_20mA
            // 
            this.lblOutputScaling2_20mA.AutoSize = true;
            this.lblOutputScaling2_20mA.ForeColor = System.Drawing.Color.Black;
            this.lblOutputScaling2_20mA.Location = new System.Drawing.Point(22, 4);
            this.lblOutputScaling2_20mA.Name = "lblOutputScaling2_20mA";
            this.lblOutputScaling2_20mA.Size = new System.Drawing.Size(34, 13);
            this.lblOutputScaling2_20mA.TabIndex = 1;
            this.lblOutputScaling2_20mA.Text = "20mA";
            this.lblOutputScaling2_20mA.Click += new System.EventHandler(this.OutputScaling_Click);
            // 
            // pnlOutputScaling2_4mA
            // 
            this.pnlOutputScaling2_4mA.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlOutputScaling2_4mA.Controls.Add(this.lblOutputScaling2_4mA);
            this.pnlOutputScaling2_4mA.Location = new System.Drawing.Point(71, 2);
            this.pnlOutputScaling2_4mA.Name = "pnlOutputScaling2_4mA";
            this.pnlOutputScaling2_4mA.Size = new System.Drawing.Size(92, 20);
            this.pnlOutputScaling2_4mA.TabIndex = 6;
            this.pnlOutputScaling2_4mA.Click += new System.EventHandler(this.OutputScaling_Click);
            // 
            // lblOutputScaling2_4mA
            // 
            this.lblOutputScaling2_4mA.AutoSize = true;
            this.lblOutputScaling2_4mA.ForeColor = System.Drawing.Color.Black;
            this.lblOutputScaling2_4mA.Location = new System.Drawing.Point(22, 4);
            this.lblOutputScaling2_4mA.Name = "lblOutputScaling2_4mA";
            this.lblOutputScaling2_4mA.Size = new System.Drawing.Size(28, 13);
            this.lblOutputScaling2_4mA.TabIndex = 0;
            this.lblOutputScaling2_4mA.Text = "4mA";
            this.lblOutputScaling2_4mA.Click += new System.EventHandler(this.OutputScaling_Click);
            // 
            // lblOutputScaling_Output
            // 
            this.lblOutputScaling_Output.AutoSize = true;
            this.lblOutputScaling_Output.Location = new System.Drawing.Point(19, 6);
            this.lblOutputScaling_Output.Name = "lblOutputScaling_Output";
            this.lblOutputScaling_Output.Size = new System.Drawing.Size(39, 13);
            this.lblOutputScaling_Output.TabIndex = 5;
            this.lblOutputScaling_Output.Text = "Output";
            this.lblOutputScaling_Output.Click += new System.EventHandler(this.OutputScaling_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Gainsboro;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.num20mA_AO2);
            this.panel4.Controls.Add(this.lblOutputScaling2_Input);
            this.panel4.Controls.Add(this.num4mA_AO2);
            this.panel4.Location = new System.Drawing.Point(10, 26);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(283, 27);
            this.panel4.TabIndex = 6;
            // 
            // num20mA_AO2
            // 
            this.num20mA_AO2.DecimalPlaces = 1;
            this.num20mA_AO2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num20mA_AO2.Location = new System.Drawing.Point(174, 2);
            this.num20mA_AO2.Maximum = new decimal(new int[] {
            200000000,
            0,
            0,
            0});
            this.num20mA_AO2.Minimum = new decimal(new int[] {
            200000000,
            0,
            0,
            -2147483648});
            this.num20mA_AO2.Name = "num20mA_AO2";
            this.num20mA_AO2.Size = new System.Drawing.Size(92, 20);
            this.num20mA_AO2.TabIndex = 3;
            this.num20mA_AO2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num20mA_AO2.ValueChanged += new System.EventHandler(this.Gen_ValueChanged);
            this.num20mA_AO2.Click += new System.EventHandler(this.OutputScaling_Click);
            this.num20mA_AO2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Gen_KeyDown);
            // 
            // lblOutputScaling2_Input
            // 
            this.lblOutputScaling2_Input.AutoSize = true;
            this.lblOutputScaling2_Input.Location = new System.Drawing.Point(19, 5);
            this.lblOutputScaling2_Input.Name = "lblOutputScaling2_Input";
            this.lblOutputScaling2_Input.Size = new System.Drawing.Size(31, 13);
            this.lblOutputScaling2_Input.TabIndex = 4;
            this.lblOutputScaling2_Input.Text = "Input";
            this.lblOutputScaling2_Input.Click += new System.EventHandler(this.OutputScaling_Click);
            // 
            // num4mA_AO2
            // 
            this.num4mA_AO2.DecimalPlaces = 1;
            this.num4mA_AO2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num4mA_AO2.Location = new System.Drawing.Point(71, 2);
            this.num4mA_AO2.Maximum = new decimal(new int[] {
            200000000,
            0,
            0,
            0});
            this.num4mA_AO2.Minimum = new decimal(new int[] {
            200000000,
            0,
            0,
            -2147483648});
            this.num4mA_AO2.Name = "num4mA_AO2";
            this.num4mA_AO2.Size = new System.Drawing.Size(92, 20);
            this.num4mA_AO2.TabIndex = 2;
            this.num4mA_AO2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num4mA_AO2.ValueChanged += new System.EventHandler(this.Gen_ValueChanged);
            this.num4mA_AO2.Click += new System.EventHandler(this.OutputScaling_Click);
            this.num4mA_AO2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Gen_KeyDown);
            // 
            // lblOutputScaling2Title
            // 
            this.lblOutputScaling2Title.AutoSize = true;
            this.lblOutputScaling2Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputScaling2Title.Location = new System.Drawing.Point(6, 4);
            this.lblOutputScaling2Title.Name = "lblOutputScaling2Title";
            this.lblOutputScaling2Title.Size = new System.Drawing.Size(121, 15);
            this.lblOutputScaling2Title.TabIndex = 0;
            this.lblOutputScaling2Title.Text = "Output Scaling/Offset";
            this.lblOutputScaling2Title.Click += new System.EventHandler(this.OutputScaling_Click);
            // 
            // pnlCurVal_AO2
            // 
            this.pnlCurVal_AO2.Controls.Add(this.label93);
            this.pnlCurVal_AO2.Controls.Add(this.txtCurVal_AO2);
            this.pnlCurVal_AO2.Location = new System.Drawing.Point(12, 24);
            this.pnlCurVal_AO2.Name = "pnlCurVal_AO2";
            this.pnlCurVal_AO2.Size = new System.Drawing.Size(330, 37);
            this.pnlCurVal_AO2.TabIndex = 21;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.ForeColor = System.Drawing.Color.Black;
            this.label93.Location = new System.Drawing.Point(10, 14);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(106, 13);
            this.label93.TabIndex = 51;
            this.label93.Text = "Current Output Value";
            // 
            // txtCurVal_AO2
            // 
            this.txtCurVal_AO2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurVal_AO2.Location = new System.Drawing.Point(150, 3);
            this.txtCurVal_AO2.Name = "txtCurVal_AO2";
            this.txtCurVal_AO2.ReadOnly = true;
            this.txtCurVal_AO2.Size = new System.Drawing.Size(145, 29);
            this.txtCurVal_AO2.TabIndex = 50;
            // 
            // AnalogOutputsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlContainer_AO1);
            this.Controls.Add(this.pnlContainer_AOmode);
            this.Controls.Add(this.pnlContainer_AO2);
            this.Name = "AnalogOutputsUC";
            this.Size = new System.Drawing.Size(402, 591);
            this.pnlContainer_AO1.ResumeLayout(false);
            this.pnlContainer_AO1.PerformLayout();
            this.pnlScaling_AO1.ResumeLayout(false);
            this.pnlScaling_AO1.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.pnlOutputScaling1_20mA.ResumeLayout(false);
            this.pnlOutputScaling1_20mA.PerformLayout();
            this.pnlOutputScaling1_4mA.ResumeLayout(false);
            this.pnlOutputScaling1_4mA.PerformLayout();
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num20mA_AO1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4mA_AO1)).EndInit();
            this.pnlSCADAsource_AO1.ResumeLayout(false);
            this.pnlSCADAsource_AO1.PerformLayout();
            this.pnlInputSource_AO1.ResumeLayout(false);
            this.pnlInputSource_AO1.PerformLayout();
            this.pnlCurVal_AO1.ResumeLayout(false);
            this.pnlCurVal_AO1.PerformLayout();
            this.pnlContainer_AOmode.ResumeLayout(false);
            this.pnlContainer_AOmode.PerformLayout();
            this.pnlWarning_DI.ResumeLayout(false);
            this.pnlWarning_DI.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlContainer_AO2.ResumeLayout(false);
            this.pnlContainer_AO2.PerformLayout();
            this.pnlInputSource_AO2.ResumeLayout(false);
            this.pnlInputSource_AO2.PerformLayout();
            this.pnlSCADAsource_AO2.ResumeLayout(false);
            this.pnlSCADAsource_AO2.PerformLayout();
            this.pnlScaling_AO2.ResumeLayout(false);
            this.pnlScaling_AO2.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.pnlOutputScaling2_20mA.ResumeLayout(false);
            this.pnlOutputScaling2_20mA.PerformLayout();
            this.pnlOutputScaling2_4mA.ResumeLayout(false);
            this.pnlOutputScaling2_4mA.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num20mA_AO2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4mA_AO2)).EndInit();
            this.pnlCurVal_AO2.ResumeLayout(false);
            this.pnlCurVal_AO2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlContainer_AO1;
        private System.Windows.Forms.Panel pnlScaling_AO1;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Panel pnlOutputScaling1_20mA;
        private System.Windows.Forms.Label lblOutputScaling1_20mA;
        private System.Windows.Forms.Panel pnlOutputScaling1_4mA;
        private System.Windows.Forms.Label lblOutputScaling1_4mA;
        private System.Windows.Forms.Label lblOutputScaling1_Output;
        private System.Windows.Forms.Panel panel31;
        private System.Windows.Forms.NumericUpDown num20mA_AO1;
        private System.Windows.Forms.Label lblOutputScaling1_Input;
        private System.Windows.Forms.NumericUpDown num4mA_AO1;
        private System.Windows.Forms.Label lblOutputScaling1Title;
        private System.Windows.Forms.Panel pnlSCADAsource_AO1;
        private System.Windows.Forms.Label lblInputReg1;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Panel pnlInputSource_AO1;
        private System.Windows.Forms.ComboBox cmbInputSource_AO1;
        private System.Windows.Forms.Label lblFixedInputSource1;
        private System.Windows.Forms.Panel pnlCurVal_AO1;
        private System.Windows.Forms.Label label81;
        /// <summary>
        /// Public, unlike the other controls, so code outside this class can reach output 1's
        /// current value box; txtCurVal_AO2 is the same for output 2.
        /// </summary>
        public System.Windows.Forms.TextBox txtCurVal_AO1;
        private System.Windows.Forms.Panel pnlContainer_AOmode;
        private System.Windows.Forms.Panel pnlWarning_DI;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label lblAOmode;
        private System.Windows.Forms.ComboBox cmbAOmode;
        private System.Windows.Forms.Panel pnlContainer_AO2;
        private System.Windows.Forms.Panel pnlInputSource_AO2;
        private System.Windows.Forms.ComboBox cmbInputSource_AO2;
        private System.Windows.Forms.Label lblFixedInputSource2;
        private System.Windows.Forms.Panel pnlSCADAsource_AO2;
        private System.Windows.Forms.Label lblInputReg2;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Panel pnlScaling_AO2;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Panel pnlOutputScaling2_20mA;
        private System.Windows.Forms.Label lblOutputScaling2_20mA;
        private System.Windows.Forms.Panel pnlOutputScaling2_4mA;
        private System.Windows.Forms.Label lblOutputScaling2_4mA;
        private System.Windows.Forms.Label lblOutputScaling_Output;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.NumericUpDown num20mA_AO2;
        private System.Windows.Forms.Label lblOutputScaling2_Input;
        private System.Windows.Forms.NumericUpDown num4mA_AO2;
        private System.Windows.Forms.Label lblOutputScaling2Title;
        private System.Windows.Forms.Panel pnlCurVal_AO2;
        private System.Windows.Forms.Label label93;
        public System.Windows.Forms.TextBox txtCurVal_AO2;
   
        #region Public Events

        /// <summary>
        /// Static, so a subscriber hears about edits made on any instance of this control;
        /// EnableApply raises it with the control as sender.
        /// </summary>
        public static event EventHandler ValueChanged;

        #endregion
        /// <summary>
        /// Stays null unless something adds components to it, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Public Methods
        /// <summary>
        /// Only builds the controls; nothing is read until LoadAOs runs, and that needs the control
        /// already placed under its ConfiguratorNewUC.
        /// </summary>
        public AnalogOutputsUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads and shows the analog output settings and always returns true. Device reads only
        /// happen while their flags say so: names while allNamesHaveBeenRead is false, and the AO
        /// block while AOhasBeenRead is false.
        /// </summary>
        public bool LoadAOs()
        {
            ConfiguratorNewUC config = (ConfiguratorNewUC)(this.Parent).Parent;

            // Load all the relevant analog output configuration data from the transmitter
            if (!config.gConfigData_Init.configDataGen.allNamesHaveBeenRead)
                WorkBench.ComClasses.Config_ReadWrites.ReadAllNames(ref config.gConfigData_Init, ref config.gConfigData_Alt);

            // After a fresh read, the eleven AO fields are copied from Init to Alt so editing
            // starts from the device values. When the block was read before, Alt keeps whatever
            // edits it already holds. lowCal and highCal are copied too, though no control on this
            // page edits them.
            if (!config.gConfigData_Init.configDataGen.AOhasBeenRead)
            {
                // Get the existing settings from the transmitter and place in our configuration structure
                WorkBench.ComClasses.Config_ReadWrites.ReadAOconfig_Zen16(ref config.gConfigData_Init);
                config.gConfigData_Alt.configDataGen.AOsetup = config.gConfigData_Init.configDataGen.AOsetup; ;
                config.gConfigData_Alt.configDataGen.zeroAO1 = config.gConfigData_Init.configDataGen.zeroAO1;
                config.gConfigData_Alt.configDataGen.fullAO1 = config.gConfigData_Init.configDataGen.fullAO1;
                config.gConfigData_Alt.configDataGen.lowCalAO1 = config.gConfigData_Init.configDataGen.lowCalAO1;
                config.gConfigData_Alt.configDataGen.highCalAO1 = config.gConfigData_Init.configDataGen.highCalAO1;
                config.gConfigData_Alt.configDataGen.sourceAO1 = config.gConfigData_Init.configDataGen.sourceAO1;
                config.gConfigData_Alt.configDataGen.zeroAO2 = config.gConfigData_Init.configDataGen.zeroAO2;
                config.gConfigData_Alt.configDataGen.fullAO2 = config.gConfigData_Init.configDataGen.fullAO2;
                config.gConfigData_Alt.configDataGen.lowCalAO2 = config.gConfigData_Init.configDataGen.lowCalAO2;
                config.gConfigData_Alt.configDataGen.highCalAO2 = config.gConfigData_Init.configDataGen.highCalAO2;
                config.gConfigData_Alt.configDataGen.sourceAO2 = config.gConfigData_Init.configDataGen.sourceAO2;
            }

            // Cleared so that the SelectedIndex and Value changes made while filling the controls
            // neither mark the page altered nor raise ValueChanged; it is set back to true at the
            // end.
            sensitiveApplyColor = false;
            // Edits still pending from an earlier visit are staged into gConfigData_Alt while the
            // source combos still hold their selection. The combos are then emptied and refilled,
            // so a later visit does not append the entries a second time.
            if (currentUIaltered)
                SaveAO_UItoDataClass();
            this.cmbInputSource_AO1.Items.Clear();
            this.cmbInputSource_AO2.Items.Clear();

            // Put the input data names in the combo boxes
            for (int i = 0; i < config.gConfigData_Init.listIMdata.Count; i++)
            {
                // This builds the combo layout that every index calculation in this class depends
                // on: one entry per listIMdata item first, then four digital inputs, then ten
                // totalizers. With three inputs, Digital Input 2 sits at index 4 and Totalizer 1
                // at index 7. Input entries show chNum, which need not follow list position, so
                // code maps input channels to indexes by lookup rather than arithmetic.
                String thisString = "Input " + config.gConfigData_Init.listIMdata[i].chNum + "    (" + config.gConfigData_Init.listIMdata[i].name + ")";
                this.cmbInputSource_AO1.Items.Add(thisString);
                this.cmbInputSource_AO2.Items.Add(thisString);
            }
            // Assumes listDIdata holds at least four entries; with fewer, the indexer throws here.
            for (int i = 0; i < 4; i++)
            {
                String thisString = "Digital Input " + (i + 1) + "    (" + config.gConfigData_Init.listDIdata[i].name + ")";
                this.cmbInputSource_AO1.Items.Add(thisString);
                this.cmbInputSource_AO2.Items.Add(thisString);
            }
            // Likewise assumes listTotData holds at least ten entries.
            for (int i = 0; i < 10; i++)
            {
                String thisString = "Totalizer " + (i + 1) + "    (" + config.gConfigData_Init.listTotData[i].name + ")";
                this.cmbInputSource_AO1.Items.Add(thisString);
                this.cmbInputSource_AO2.Items.Add(thisString);
            }

            // FillAOcontrols sets cmbAOmode, so its SelectedIndex only reflects the loaded mode
            // after that call, which is why SetupPanelsAO and CustomiseHTML follow it.
            FillAOcontrols();
            SetupPanelsAO(this.cmbAOmode.SelectedIndex);

            CustomiseHTML();

            sensitiveApplyColor = true;
            return true;
        }

        // Fill the controls with the existing settings
        private void FillAOcontrols()
        {
            // Reads settings only from gConfigData_Alt, and takes channel lists and decimal places
            // from gConfigData_Init. dps1 and dps2 stay -1 unless a fixed source is found, and -1
            // means the stored scaling is shown without any decimal shift.
            ConfiguratorNewUC config = (ConfiguratorNewUC)(this.Parent).Parent;
            int dps1 = -1, dps2 = -1;
            ushort thisSetting1, thisSetting2;

            // Set the analog output choice
            switch (config.gConfigData_Alt.configDataGen.AOsetup.Substring(2, 1))
            {
                // The mode digit is the third character of AOsetup, written by
                // SaveAO_UItoDataClass from newAnalogSetup[1]. For a backslash followed by 010 it
                // is "1" (fixed or SCADA, told apart by the sources); for a backslash followed by
                // 031 it is "3". Any other digit matches no case and leaves the mode combo
                // unchanged. An AOsetup shorter than three characters makes Substring throw.
                case "1": // Fixed source
                    thisSetting1 = config.gConfigData_Alt.configDataGen.sourceAO1;
                    thisSetting2 = config.gConfigData_Alt.configDataGen.sourceAO2;
                    // Fixed source unless either output uses a SCADA register
                    if (thisSetting1 != 117 && thisSetting2 != 118)
                    {
                        this.cmbAOmode.SelectedIndex = 0; // fixed input source
                        // Get the index of the source input channel
                        int chanOut = -1;
                        bool isDI = false, isTot = false;


                        // Decodes the register into a channel and its kind. chanOut and the flags
                        // must start at -1 and false because the decoder only writes them on a
                        // match.
                        GetInputChanFromSourceRegister(thisSetting1, ref chanOut, ref isDI, ref isTot);
                        if (isDI)
                        {
                            // Digital input n sits at listIMdata.Count + n - 1 in the combo: with
                            // 5 inputs, register 527 (digital input 2) selects index 6.
                            this.cmbInputSource_AO1.SelectedIndex = config.gConfigData_Init.listIMdata.Count + chanOut - 1;
                            dps1 = config.gConfigData_Init.listDIdata[chanOut - 1].decimalPlaces;
                        }
                        else if (isTot)
                        {
                            // Totalizers start after the four digital inputs: with 5 inputs,
                            // register 291 (totalizer 2) selects 5 + 4 + 2 - 1 = 10.
                            this.cmbInputSource_AO1.SelectedIndex = config.gConfigData_Init.listIMdata.Count + 4 + chanOut - 1;
                            dps1 = config.gConfigData_Init.listTotData[chanOut - 1].decimalPlaces;
                        }
                        else
                        {
                            // Input channel numbers need not match list positions, so the index is
                            // looked up by chNum. On -1 the channel is not in listIMdata, the
                            // combo is left as it was, and dps1 stays -1.
                            int index = config.gConfigData_Init.GetIMdataIndexUsingChanNum(chanOut);
                            if (index != -1)
                            {
                                this.cmbInputSource_AO1.SelectedIndex = index;
                                dps1 = config.gConfigData_Init.listIMdata[index].decimalPlaces;
                            }
                            else
                                MyMessageBox.Show("Analog Output 1 has an input source which is no longer available (Input " + chanOut + ")", MyMessageBox.Icons.EXCLAMATION);
                        }
                        // Gives both scaling boxes the source's decimal places, but only when a
                        // source was found.
                        if (dps1!=-1)
                        {
                            Helper.SetupNumControlForDP((NumericUpDown)num4mA_AO1, dps1, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                            Helper.SetupNumControlForDP((NumericUpDown)num20mA_AO1, dps1, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                        }
                        // Get the index of the source input channel
                        isDI = false;
                        // The flags and channel are reset before the second decode because the
                        // first one may have set them, and the decoder leaves them untouched when
                        // nothing matches.
                        isTot = false;
                        chanOut = -1;
                        GetInputChanFromSourceRegister(thisSetting2, ref chanOut, ref isDI, ref isTot);
                        if (isDI)
                        {
                            this.cmbInputSource_AO2.SelectedIndex = config.gConfigData_Init.listIMdata.Count + chanOut - 1;
                            dps2 = config.gConfigData_Init.listDIdata[chanOut - 1].decimalPlaces;
                        }
                        else if (isTot)
                        {
                            this.cmbInputSource_AO2.SelectedIndex = config.gConfigData_Init.listIMdata.Count + 4 + chanOut - 1;
                            dps2 = config.gConfigData_Init.listTotData[chanOut - 1].decimalPlaces;
                        }
                        else
                        {
                            int index = config.gConfigData_Init.GetIMdataIndexUsingChanNum(chanOut);
                            if (index != -1)
                            {
                                this.cmbInputSource_AO2.SelectedIndex = index;
                                dps2 = config.gConfigData_Init.listIMdata[index].decimalPlaces;
                            }
                            else
                                MyMessageBox.Show("Analog Output 2 has an input source which is no longer available (Input " + chanOut + ")", MyMessageBox.Icons.EXCLAMATION);
                        }
                        if (dps2 != -1)
                        {
                            Helper.SetupNumControlForDP((NumericUpDown)num4mA_AO2, dps2, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                            Helper.SetupNumControlForDP((NumericUpDown)num20mA_AO2, dps2, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                        }
                        break;
                        
                    }
                    else
                    {
                        // Either source at its SCADA register (117 for output 1, 118 for output 2)
                        // selects SCADA mode. All four scaling boxes then get zero decimal places,
                        // and dps1 and dps2 stay -1.
                        this.cmbAOmode.SelectedIndex = 1; // SCADA mode
                        Helper.SetupNumControlForDP((NumericUpDown)num4mA_AO1, 0, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                        Helper.SetupNumControlForDP((NumericUpDown)num20mA_AO1, 0, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                        Helper.SetupNumControlForDP((NumericUpDown)num4mA_AO2, 0, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                        Helper.SetupNumControlForDP((NumericUpDown)num20mA_AO2, 0, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                    }
                    break;
                case "3": // Multiplex mode
                    // Multiplexer mode also uses whole numbers on every scaling box, and the
                    // stored values are shown unshifted because dps1 and dps2 stay -1.
                    this.cmbAOmode.SelectedIndex = 2;
                    Helper.SetupNumControlForDP((NumericUpDown)num4mA_AO1, 0, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                    Helper.SetupNumControlForDP((NumericUpDown)num20mA_AO1, 0, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                    Helper.SetupNumControlForDP((NumericUpDown)num4mA_AO2, 0, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                    Helper.SetupNumControlForDP((NumericUpDown)num20mA_AO2, 0, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                    break;
            }

            // Get the output settings

            Decimal scaled4mA_AO1 = (Decimal)config.gConfigData_Alt.configDataGen.zeroAO1;
            Decimal scaled20mA_AO1 = (Decimal)config.gConfigData_Alt.configDataGen.fullAO1;
            // Stored scaling is an integer with the source's decimal places implied: fullAO1 =
            // 1234 with dps1 = 2 shows as 12.34. The save path multiplies by the control's
            // DecimalPlaces, so a value only survives a round trip when that equals the dps used
            // here.
            if (dps1 != -1)
            {
                Decimal myDP = (Decimal)Math.Pow(10,(double)dps1);
                scaled4mA_AO1 = scaled4mA_AO1 / myDP;
                scaled20mA_AO1 = scaled20mA_AO1 / myDP;
            }
            // Setting Value raises ValueChanged, which Gen_ValueChanged ignores here because
            // LoadAOs has cleared sensitiveApplyColor. NumericUpDown throws when the value lies
            // outside its Minimum and Maximum.
            num4mA_AO1.Value = scaled4mA_AO1;
            num20mA_AO1.Value = scaled20mA_AO1;

            Decimal scaled4mA_AO2 = (Decimal)config.gConfigData_Alt.configDataGen.zeroAO2;
            Decimal scaled20mA_AO2 = (Decimal)config.gConfigData_Alt.configDataGen.fullAO2;
            // Output 2 gets the same shift, using its own decimal places.
            if (dps2 != -1)
            {
                Decimal myDP = (Decimal)Math.Pow(10, (double)dps2);
                scaled4mA_AO2 = scaled4mA_AO2 / myDP;
                scaled20mA_AO2 = scaled20mA_AO2 / myDP;
            }
            num4mA_AO2.Value = scaled4mA_AO2;
            num20mA_AO2.Value = scaled20mA_AO2;
        }

        // Set up the panels
        private void SetupPanelsAO(int modeIndex)
        {

            // height is the extra space added below the last container when the control's own size
            // is set. containerYPos is passed by reference to each container placement, and its
            // final value gives the control's height.
            int height = 65;
            int containerPos = 9;
            int containerYPos = 8;
            int containerSpacing = 10;
            int containerWidth = 346;

            // Set the panel sizes/positions
            //
            // First the Mode panel
            if (modeIndex == 2)
            {
                // Multiplexer mode shows the digital input warning, so the mode panel grows from
                // 61 to 96 pixels to hold it.
                pnlWarning_DI.Visible = true;
                pnlContainer_AOmode.Size = new System.Drawing.Size(containerWidth, 96);
            }
            else
            {
                pnlWarning_DI.Visible = false;
                pnlContainer_AOmode.Size = new System.Drawing.Size(containerWidth, 61);
            }
            UIHelper.AddPanelToUI_Vertical(pnlContainer_AOmode, containerPos, containerSpacing, ref containerYPos);

            // AO1
            int ctlSpacing = 0;
            // yPos is passed in the slot containerPos takes for containers. yPosH is passed by
            // reference, and its final value becomes the container height; both start at 17 inside
            // each container.
            int yPos = 17;
            int yPosH = 17;
            List<Panel> AllControls = new List<Panel>(new Panel[] { pnlCurVal_AO1, pnlInputSource_AO1, pnlScaling_AO1, pnlSCADAsource_AO1 });
            List<Panel> RequiredControls = new List<Panel>();
            // The order sets the stacking: current value first, then the mode's source panel
            // (input source for mode 0, SCADA register for mode 1, none for multiplexer), then
            // scaling.
            RequiredControls.Add(pnlCurVal_AO1);
            if (modeIndex == 0)
                RequiredControls.Add(pnlInputSource_AO1);
            else if (modeIndex == 1)
                RequiredControls.Add(pnlSCADAsource_AO1);
            RequiredControls.Add(pnlScaling_AO1);

            for (int i = 0; i < RequiredControls.Count; i++)
                UIHelper.AddPanelToUI_Vertical(RequiredControls[i], yPos, ctlSpacing, ref yPosH);

            // Every sub-panel not in the required list for the mode is hidden.
            for (int i = 0; i < AllControls.Count; i++)
            {
                bool keepVisible = false;
                for (int j = 0; j < RequiredControls.Count; j++)
                {
                    if (AllControls[i] == RequiredControls[j])
                    {
                        keepVisible = true;
                        break;
                    }
                }
                if (!keepVisible)
                    AllControls[i].Visible = false;
            }

            // The container's height is wherever the last required sub-panel left yPosH.
            pnlContainer_AO1.Size = new System.Drawing.Size(containerWidth, yPosH);
            UIHelper.AddPanelToUI_Vertical(pnlContainer_AO1, containerPos, containerSpacing, ref containerYPos);

            // AO2
            yPosH = 17;
            // Output 2 repeats the same layout with its own panels; yPosH was reset to 17 just
            // above.
            AllControls = new List<Panel>(new Panel[] { pnlCurVal_AO2, pnlInputSource_AO2, pnlScaling_AO2, pnlSCADAsource_AO2 });
            RequiredControls = new List<Panel>();
            RequiredControls.Add(pnlCurVal_AO2);
            if (modeIndex == 0)
                RequiredControls.Add(pnlInputSource_AO2);
            else if (modeIndex == 1)
                RequiredControls.Add(pnlSCADAsource_AO2);
            RequiredControls.Add(pnlScaling_AO2);

            for (int i = 0; i < RequiredControls.Count; i++)
                UIHelper.AddPanelToUI_Vertical(RequiredControls[i], yPos, ctlSpacing, ref yPosH);

            for (int i = 0; i < AllControls.Count; i++)
            {
                bool keepVisible = false;
                for (int j = 0; j < RequiredControls.Count; j++)
                {
                    if (AllControls[i] == RequiredControls[j])
                    {
                        keepVisible = true;
                        break;
                    }
                }
                if (!keepVisible)
                    AllControls[i].Visible = false;
            }

            pnlContainer_AO2.Size = new System.Drawing.Size(containerWidth, yPosH);
            UIHelper.AddPanelToUI_Vertical(pnlContainer_AO2, containerPos, containerSpacing, ref containerYPos);
            // The width is fixed at 610. The height covers every placed container plus 65.
            this.Size = new System.Drawing.Size(610, containerYPos + height);
        }

        public void SaveAO_UItoDataClass()
        {
            // Converts the controls into gConfigData_Alt: source registers, the AOsetup mode
            // string and integer scaling. LoadAOs calls it when edits are pending. It is also
            // public, so outside code can call it, and either way it needs the same Parent.Parent.
            // newAnalogSetup[0] is never assigned and stays 0.
            ConfiguratorNewUC config = (ConfiguratorNewUC)(this.Parent).Parent;
            int[] newAnalogSetup = new int[3];

            switch (this.cmbAOmode.SelectedIndex)
            {
                case 0: // Fixed input source
                    // Fixed source and SCADA share mode digit 1; on reload they are told apart
                    // only by the source registers.
                    newAnalogSetup[1] = 1;
                    // Check that the analog is not SCADA mode
                    int thisSource1 = -1;
                    // A SelectedIndex of -1 passes the first test and makes listIMdata[-1] throw.
                    // The catch only logs it, and sourceAO1 keeps its previous value.
                    try
                    {
                        // Indexes below listIMdata.Count are inputs, mapped by chNum n to register
                        // 643 + 2n, so channel 1 gives 645 and channel 16 gives 675.
                        if (this.cmbInputSource_AO1.SelectedIndex < config.gConfigData_Init.listIMdata.Count)
                        {
                            switch (config.gConfigData_Init.listIMdata[cmbInputSource_AO1.SelectedIndex].chNum)
                            {
                                case 1: thisSource1 = 645; break;
                                case 2: thisSource1 = 647; break;
                                case 3: thisSource1 = 649; break;
                                case 4: thisSource1 = 651; break;
                                case 5: thisSource1 = 653; break;
                                case 6: thisSource1 = 655; break;
                                case 7: thisSource1 = 657; break;
                                case 8: thisSource1 = 659; break;
                                case 9: thisSource1 = 661; break;
                                case 10: thisSource1 = 663; break;
                                case 11: thisSource1 = 665; break;
                                case 12: thisSource1 = 667; break;
                                case 13: thisSource1 = 669; break;
                                case 14: thisSource1 = 671; break;
                                case 15: thisSource1 = 673; break;
                                case 16: thisSource1 = 675; break;
                            }
                        }
                        else if (this.cmbInputSource_AO1.SelectedIndex < config.gConfigData_Init.listIMdata.Count + 4)
                        {
                            // Digital input n maps to 523 + 2n: with 3 inputs, index 4 gives
                            // DIchan 2 and register 527.
                            int DIchan = (this.cmbInputSource_AO1.SelectedIndex - config.gConfigData_Init.listIMdata.Count) + 1;
                            switch (DIchan)
                            {
                                case 1: thisSource1 = 525; break;
                                case 2: thisSource1 = 527; break;
                                case 3: thisSource1 = 529; break;
                                case 4: thisSource1 = 531; break;
                            }
                        }
                        else
                        {
                            // The remaining indexes are totalizers, mapped to 287 + 2n: with 3
                            // inputs, index 9 gives TOTchan 9 - 3 - 4 + 1 = 3 and register 293.
                            int TOTchan = (this.cmbInputSource_AO1.SelectedIndex - config.gConfigData_Init.listIMdata.Count - 4) + 1;
                            switch (TOTchan)
                            {
                                case 1: thisSource1 = 289; break;
                                case 2: thisSource1 = 291; break;
                                case 3: thisSource1 = 293; break;
                                case 4: thisSource1 = 295; break;
                                case 5: thisSource1 = 297; break;
                                case 6: thisSource1 = 299; break;
                                case 7: thisSource1 = 301; break;
                                case 8: thisSource1 = 303; break;
                                case 9: thisSource1 = 305; break;
                                case 10: thisSource1 = 307; break;
                            }
                        }

                        config.gConfigData_Alt.configDataGen.sourceAO1 = (UInt16)thisSource1;
                    }
                    catch (Exception exc)
                    {
                        System.Diagnostics.Debug.WriteLine("Error getting input source: " + exc);
                    }
                    // Output 2 uses the same mapping and the same catch-and-log handling for its
                    // own combo.
                    int thisSource2 = -1;
                    try
                    {
                        if (this.cmbInputSource_AO2.SelectedIndex < config.gConfigData_Init.listIMdata.Count)
                        {
                            switch (config.gConfigData_Init.listIMdata[cmbInputSource_AO2.SelectedIndex].chNum)
                            {
                                case 1: thisSource2 = 645; break;
                                case 2: thisSource2 = 647; break;
                                case 3: thisSource2 = 649; break;
                                case 4: thisSource2 = 651; break;
                                case 5: thisSource2 = 653; break;
                                case 6: thisSource2 = 655; break;
                                case 7: thisSource2 = 657; break;
                                case 8: thisSource2 = 659; break;
                                case 9: thisSource2 = 661; break;
                                case 10: thisSource2 = 663; break;
                                case 11: thisSource2 = 665; break;
                                case 12: thisSource2 = 667; break;
                                case 13: thisSource2 = 669; break;
                                case 14: thisSource2 = 671; break;
                                case 15: thisSource2 = 673; break;
                                case 16: thisSource2 = 675; break;
                            }
                        }
                        else if (this.cmbInputSource_AO2.SelectedIndex < config.gConfigData_Init.listIMdata.Count + 4)
                        {
                            int DIchan = (this.cmbInputSource_AO2.SelectedIndex - config.gConfigData_Init.listIMdata.Count) + 1;
                            switch (DIchan)
                            {
                                case 1: thisSource2 = 525; break;
                                case 2: thisSource2 = 527; break;
                                case 3: thisSource2 = 529; break;
                                case 4: thisSource2 = 531; break;
                            }
                        }
                        else
                        {
                            int TOTchan = (this.cmbInputSource_AO2.SelectedIndex - config.gConfigData_Init.listIMdata.Count - 4) + 1;
                            switch (TOTchan)
                            {
                                case 1: thisSource2 = 289; break;
                                case 2: thisSource2 = 291; break;
                                case 3: thisSource2 = 293; break;
                                case 4: thisSource2 = 295; break;
                                case 5: thisSource2 = 297; break;
                                case 6: thisSource2 = 299; break;
                                case 7: thisSource2 = 301; break;
                                case 8: thisSource2 = 303; break;
                                case 9: thisSource2 = 305; break;
                                case 10: thisSource2 = 307; break;
                            }
                        }

                        config.gConfigData_Alt.configDataGen.sourceAO2 = (UInt16)thisSource2;
                    }
                    catch (Exception exc)
                    {
                        System.Diagnostics.Debug.WriteLine("Error getting input source: " + exc);
                    }
                   
                    break;
                case 1: // SCADA Mode
                    newAnalogSetup[1] = 1;
                    // SCADA mode writes the fixed registers 117 and 118, the values FillAOcontrols
                    // checks to pick SCADA mode on reload.
                    config.gConfigData_Alt.configDataGen.sourceAO1 = 117;
                    config.gConfigData_Alt.configDataGen.sourceAO2 = 118;
                    break;
                case 2: // Multiplex mode (Binary)
                    // Multiplex mode leaves both source fields as they were.
                    newAnalogSetup[1] = 3;
                    break;
            }

            // The last digit is 1 only in multiplexer mode.
            if (this.cmbAOmode.SelectedIndex == 2) // Max AO enable if multiplex mode selected
                newAnalogSetup[2] = 1;
            else
                newAnalogSetup[2] = 0;

            // Builds a backslash followed by three digits. Fixed or SCADA gives backslash 010 and
            // multiplexer gives backslash 031, and FillAOcontrols reads the mode back from
            // character index 2.
            config.gConfigData_Alt.configDataGen.AOsetup = "\\" + newAnalogSetup[0] + newAnalogSetup[1] + newAnalogSetup[2];


            // Shifts the shown value back to an integer by the control's own DecimalPlaces: 12.34
            // with 2 places stores 1234. The decimal-to-int cast truncates toward zero and throws
            // OverflowException when the product is outside the int range.
            int ma4_AO1 = (int)(num4mA_AO1.Value * (Decimal)Math.Pow(10, num4mA_AO1.DecimalPlaces));
            int ma20_AO1 = (int)(num20mA_AO1.Value * (Decimal)Math.Pow(10, num20mA_AO1.DecimalPlaces));

            int ma4_AO2 = (int)(num4mA_AO2.Value * (Decimal)Math.Pow(10, num4mA_AO2.DecimalPlaces));
            int ma20_AO2 = (int)(num20mA_AO2.Value * (Decimal)Math.Pow(10, num20mA_AO2.DecimalPlaces));

            config.gConfigData_Alt.configDataGen.zeroAO1 = ma4_AO1;
            config.gConfigData_Alt.configDataGen.fullAO1 = ma20_AO1;
            config.gConfigData_Alt.configDataGen.zeroAO2 = ma4_AO2;
            config.gConfigData_Alt.configDataGen.fullAO2 = ma20_AO2;
            // analogOutputAltered marks the block as edited. currentUIaltered is cleared so
            // LoadAOs does not stage the same edits again.
            config.gConfigData_Alt.configDataGen.analogOutputAltered = true;

            currentUIaltered = false;
        }

        /// <summary>
        /// Reverses the mapping in SaveAO_UItoDataClass: input n comes from 643 + 2n, digital input
        /// n from 523 + 2n, and totalizer n from 287 + 2n. It only writes its ref arguments on a
        /// match, so callers must reset them first. For example, 645 gives chanNum 1 with both
        /// flags false, and 291 gives 2 with isTot set.
        /// </summary>
        public static void GetInputChanFromSourceRegister(int inSource, ref int chanNum, ref bool isDI, ref bool isTot)
        {
            switch (inSource)
            {
                case 645: chanNum = 1; break;
                case 647: chanNum = 2; break;
                case 649: chanNum = 3; break;
                case 651: chanNum = 4; break;
                case 653: chanNum = 5; break;
                case 655: chanNum = 6; break;
                case 657: chanNum = 7; break;
                case 659: chanNum = 8; break;
                case 661: chanNum = 9; break;
                case 663: chanNum = 10; break;
                case 665: chanNum = 11; break;
                case 667: chanNum = 12; break;
                case 669: chanNum = 13; break;
                case 671: chanNum = 14; break;
                case 673: chanNum = 15; break;
                case 675: chanNum = 16; break;

                case 525: isDI = true; chanNum = 1; break;
                case 527: isDI = true; chanNum = 2; break;
                case 529: isDI = true; chanNum = 3; break;
                case 531: isDI = true; chanNum = 4; break;

                case 289: isTot = true; chanNum = 1; break;
                case 291: isTot = true; chanNum = 2; break;
                case 293: isTot = true; chanNum = 3; break;
                case 295: isTot = true; chanNum = 4; break;
                case 297: isTot = true; chanNum = 5; break;
                case 299: isTot = true; chanNum = 6; break;
                case 301: isTot = true; chanNum = 7; break;
                case 303: isTot = true; chanNum = 8; break;
                case 305: isTot = true; chanNum = 9; break;
                case 307: isTot = true; chanNum = 10; break;

                // The even registers between the listed ones are named explicitly but, like any
                // unlisted value such as 117, leave all three arguments as the caller set them.
                case 290: break;
                case 292: break;
                case 294: break;
                case 296: break;
                case 298: break;
                case 300: break;
                case 302: break;
                case 304: break;
                case 306: break;
                case 526: break;
                case 528: break;
                case 530: break;

                case 646: break;
                case 648: break;
                case 650: break;
                case 652: break;
                case 654: break;
                case 656: break;
                case 658: break;
                case 660: break;
                case 662: break;
                case 664: break;
                case 666: break;
                case 668: break;
                case 670: break;
                case 672: break;
                case 674: break;
            }
        }

        /// <summary>
        /// Shows only the page sections for the chosen mode by calling the page script ToggleDivVis
        /// with each element id and a flag. The ?. skips each call while the browser has no
        /// document. Multiplexer mode shows only id_mode_Multiplex; the scaling section is not
        /// toggled here. selDiv is cleared afterwards.
        /// </summary>
        public void CustomiseHTML()
        {
            ConfiguratorNewUC config = (ConfiguratorNewUC)(this.Parent).Parent;
            bool fixedInput = this.cmbAOmode.SelectedIndex == 0 ? true : false;
            bool SCADA = this.cmbAOmode.SelectedIndex == 1 ? true : false; ;
            bool multiplexer = this.cmbAOmode.SelectedIndex == 2 ? true : false;

            config.browser.Document?.InvokeScript("ToggleDivVis", new Object[] { id_mode_inputSource, fixedInput });
            config.browser.Document?.InvokeScript("ToggleDivVis", new Object[] { id_inputSource, fixedInput });
            config.browser.Document?.InvokeScript("ToggleDivVis", new Object[] { id_mode_SCADA, SCADA });
            config.browser.Document?.InvokeScript("ToggleDivVis", new Object[] { id_inputSourceReg, SCADA });
            config.browser.Document?.InvokeScript("ToggleDivVis", new Object[] { id_mode_Multiplex, multiplexer });
            selDiv = "";
        }

        #endregion
        /// <summary>
        /// Raises the static ValueChanged event; the null check makes it do nothing when there are
        /// no subscribers.
        /// </summary>
        public void EnableApply()
        {
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        //UI events
        private void cmbAOmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while sensitiveApplyColor is false, as during LoadAOs. On a user change,
            // both sources go back to the first combo entry and the scaling boxes are reset for
            // the new mode.
            ConfiguratorNewUC config = (ConfiguratorNewUC)(this.Parent).Parent;
            if (sensitiveApplyColor)
            {
                currentUIaltered = true;
                EnableApply();
                // Index 0 exists because the combos hold at least fourteen entries after LoadAOs.
                // It is the first input, or Digital Input 1 when listIMdata is empty, which is why
                // the decimal places below fall back to listDIdata[0] in that case. When the index
                // really changes, the source handlers also run, and the code below then sets the
                // decimal places again.
                this.cmbInputSource_AO1.SelectedIndex = 0;
                this.cmbInputSource_AO2.SelectedIndex = 0;
                int dps;
                if (this.cmbAOmode.SelectedIndex == 0)
                {
                    dps = (config.gConfigData_Init.listIMdata.Count == 0) ? config.gConfigData_Init.listDIdata[0].decimalPlaces : config.gConfigData_Init.listIMdata[0].decimalPlaces;
                    Helper.SetupNumControlForDP((NumericUpDown)num4mA_AO1, dps, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                    Helper.SetupNumControlForDP((NumericUpDown)num20mA_AO1, dps, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                    Helper.SetupNumControlForDP((NumericUpDown)num4mA_AO2, dps, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                    Helper.SetupNumControlForDP((NumericUpDown)num20mA_AO2, dps, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                }
                else if (this.cmbAOmode.SelectedIndex == 1)
                {
                    Helper.SetupNumControlForDP((NumericUpDown)num4mA_AO1, 0, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                    Helper.SetupNumControlForDP((NumericUpDown)num20mA_AO1, 0, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                    Helper.SetupNumControlForDP((NumericUpDown)num4mA_AO2, 0, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                    Helper.SetupNumControlForDP((NumericUpDown)num20mA_AO2, 0, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                }
                else if (this.cmbAOmode.SelectedIndex == 2)
                {
                    Helper.SetupNumControlForDP((NumericUpDown)num4mA_AO1, 0, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                    Helper.SetupNumControlForDP((NumericUpDown)num20mA_AO1, 0, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                    Helper.SetupNumControlForDP((NumericUpDown)num4mA_AO2, 0, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                    Helper.SetupNumControlForDP((NumericUpDown)num20mA_AO2, 0, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                    // Multiplexer defaults the scaling to 0 and 1000 on both outputs.
                    num4mA_AO1.Value = 0;
                    num20mA_AO1.Value = 1000;
                    num4mA_AO2.Value = 0;
                    num20mA_AO2.Value = 1000;
                }
                // The panels and page sections are redrawn for the new mode before scrolling to
                // its section, which is the same scroll AOmode_Click does.
                SetupPanelsAO(this.cmbAOmode.SelectedIndex);
                CustomiseHTML();
                string divName = "";
                switch (this.cmbAOmode.SelectedIndex)
                {
                    case 0: divName = id_mode_inputSource; break;
                    case 1: divName = id_mode_SCADA; break;
                    case 2: divName = id_mode_Multiplex; break;
                }
                if (divName != "")
                    ScrollToDivAndSelect(divName);
            }
        }

        private void cmbInputSource_AO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works out the chosen source from the combo index, using the layout from LoadAOs, and
            // gives output 1's scaling boxes that source's decimal places. With 3 inputs, index 5
            // is Digital Input 3 and index 8 is Totalizer 2.
            ConfiguratorNewUC config = (ConfiguratorNewUC)(this.Parent).Parent;
            if (sensitiveApplyColor)
            {
                currentUIaltered = true;
                EnableApply();

                bool isDI = false;
                bool isTot = false;
                int chanNo = -1;
                if (this.cmbInputSource_AO1.SelectedIndex < config.gConfigData_Init.listIMdata.Count)
                {
                    // For inputs, the channel comes from chNum, and the list index is found again
                    // by channel number further down.
                    chanNo = config.gConfigData_Init.listIMdata[cmbInputSource_AO1.SelectedIndex].chNum;
                }
                else if (this.cmbInputSource_AO1.SelectedIndex < config.gConfigData_Init.listIMdata.Count + 4)
                {
                    chanNo = this.cmbInputSource_AO1.SelectedIndex - config.gConfigData_Init.listIMdata.Count + 1;
                    isDI = true;
                }
                else
                {
                    chanNo = this.cmbInputSource_AO1.SelectedIndex - config.gConfigData_Init.listIMdata.Count - 4 + 1;
                    isTot = true;
                }
                int dps = -1;
                if (isDI)
                    dps = config.gConfigData_Init.listDIdata[chanNo - 1].decimalPlaces;
                else if (isTot)
                    dps = config.gConfigData_Init.listTotData[chanNo - 1].decimalPlaces;
                else
                    dps = config.gConfigData_Init.listIMdata[config.gConfigData_Init.GetIMdataIndexUsingChanNum(chanNo)].decimalPlaces;

                Decimal new4Val = this.num4mA_AO1.Value * (decimal)Math.Pow(10, num4mA_AO1.DecimalPlaces);
                Decimal new20Val = this.num20mA_AO1.Value * (decimal)Math.Pow(10, num20mA_AO1.DecimalPlaces);
                if (dps != -1)
                {
                    Decimal myDps = (Decimal)Math.Pow(10, dps);
                    new4Val = new4Val / myDps;
                    new20Val = new20Val / myDps;
                }

                if (dps == -1)
                    dps = 0;

                Helper.SetupNumControlForDP((NumericUpDown)num4mA_AO1, dps, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                Helper.SetupNumControlForDP((NumericUpDown)num20mA_AO1, dps, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
            }
        }

        private void cmbInputSource_AO2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the output 1 handler, but for output 2's combo and scaling boxes.
            ConfiguratorNewUC config = (ConfiguratorNewUC)(this.Parent).Parent;
            if (sensitiveApplyColor)
            {
                currentUIaltered = true;
                EnableApply();

                bool isDI = false;
                bool isTot = false;
                int chanNo = -1;
                if (this.cmbInputSource_AO2.SelectedIndex < config.gConfigData_Init.listIMdata.Count)
                {
                    chanNo = config.gConfigData_Init.listIMdata[cmbInputSource_AO2.SelectedIndex].chNum;
                }
                else if (this.cmbInputSource_AO2.SelectedIndex < config.gConfigData_Init.listIMdata.Count + 4)
                {
                    chanNo = this.cmbInputSource_AO2.SelectedIndex - config.gConfigData_Init.listIMdata.Count + 1;
                    isDI = true;
                }
                else
                {
                    chanNo = this.cmbInputSource_AO2.SelectedIndex - config.gConfigData_Init.listIMdata.Count - 4 + 1;
                    isTot = true;
                }
                int dps=-1;
                if(isDI)
                    dps = config.gConfigData_Init.listDIdata[chanNo - 1].decimalPlaces;
                else if (isTot)
                    dps = config.gConfigData_Init.listTotData[chanNo - 1].decimalPlaces;
                else
                    dps = config.gConfigData_Init.listIMdata[config.gConfigData_Init.GetIMdataIndexUsingChanNum(chanNo)].decimalPlaces;

                Decimal new4Val = this.num4mA_AO2.Value * (decimal)Math.Pow(10, num4mA_AO2.DecimalPlaces);
                Decimal new20Val = this.num20mA_AO2.Value * (decimal)Math.Pow(10, num20mA_AO2.DecimalPlaces);
                if (dps != -1)
                {
                    Decimal myDps = (Decimal)Math.Pow(10, dps);
                    new4Val = new4Val / myDps;
                    new20Val = new20Val / myDps;
                }

                if (dps == -1)
                    dps = 0;

                Helper.SetupNumControlForDP((NumericUpDown)num4mA_AO2, dps, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
                Helper.SetupNumControlForDP((NumericUpDown)num20mA_AO2, dps, (Int64)Int32.MinValue, (Int64)Int32.MaxValue);
            }
        }

        private void Gen_ValueChanged(object sender, EventArgs e)
        {
            // Any edit to a scaling box flags the page altered and raises ValueChanged, but only
            // once loading has finished.
            if(sensitiveApplyColor)
            {
                currentUIaltered = true;
                EnableApply();
            }
        }

        private void Gen_KeyDown(object sender, KeyEventArgs e)
        {
            // Key presses count as edits too, so a change is flagged as soon as the user types,
            // before the box commits a new Value.
            if (sensitiveApplyColor)
            {
                currentUIaltered = true;
                EnableApply();
            }
        }

        private void AOmode_Click(object sender, EventArgs e)
        {
            // Scrolls the page to the section for the current mode. With no selection (index -1),
            // divName stays empty and nothing happens.
            string divName = "";
            switch (this.cmbAOmode.SelectedIndex)
            {
                case 0: divName = id_mode_inputSource; break;
                case 1: divName = id_mode_SCADA; break;
                case 2: divName = id_mode_Multiplex; break;
            }
            if (divName != "")
                ScrollToDivAndSelect(divName);
        }

        private void FixedInputSource_Click(object sender, EventArgs e)
        {
            // Clicks on either output's input source label or combo scroll to the same section.
            ScrollToDivAndSelect(id_inputSource);
        }

        private void InputReg_Click(object sender, EventArgs e)
        {
            // Both SCADA register labels share this section.
            ScrollToDivAndSelect(id_inputSourceReg);
        }

        private void OutputScaling_Click(object sender, EventArgs e)
        {
            // Shared by every scaling title, label, panel and box of both outputs.
            ScrollToDivAndSelect(id_outputScaling);
        }
    }
}
