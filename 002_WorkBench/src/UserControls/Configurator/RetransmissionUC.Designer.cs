namespace WorkBench.UserControls.Configurator
{
    partial class RetransmissionUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RetransmissionUC));
            this.pnlTitleContainer = new System.Windows.Forms.Panel();
            this.pbChannel = new System.Windows.Forms.PictureBox();
            this.pbChannelLabel = new System.Windows.Forms.PictureBox();
            this.pnlInputUnderline = new System.Windows.Forms.Panel();
            this.pnlFixedGlobal = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.globalRetransUnderline = new System.Windows.Forms.Panel();
            this.lblAOmode = new System.Windows.Forms.Label();
            this.cmbAOmode = new System.Windows.Forms.ComboBox();
            this.pnlMultiplexerWarningInner = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label88 = new System.Windows.Forms.Label();
            this.pnlSCADAsource = new System.Windows.Forms.Panel();
            this.lblInputReg = new System.Windows.Forms.Label();
            this.pnlInputSource = new System.Windows.Forms.Panel();
            this.cmbInputSource = new System.Windows.Forms.ComboBox();
            this.lblFixedInputSource = new System.Windows.Forms.Label();
            this.pnlCurVal = new System.Windows.Forms.Panel();
            this.lblCurrentOutput = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.pnlMultiplexerWarningContainer = new System.Windows.Forms.Panel();
            this.pnlScaling = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlAOScaling_Underline = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.numAO_InputFull = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.numAO_InputZero = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlName = new System.Windows.Forms.Panel();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlTitleContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbChannelLabel)).BeginInit();
            this.pnlFixedGlobal.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlMultiplexerWarningInner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlSCADAsource.SuspendLayout();
            this.pnlInputSource.SuspendLayout();
            this.pnlCurVal.SuspendLayout();
            this.pnlMultiplexerWarningContainer.SuspendLayout();
            this.pnlScaling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAO_InputFull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAO_InputZero)).BeginInit();
            this.pnlName.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitleContainer
            // 
            this.pnlTitleContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnlTitleContainer.Controls.Add(this.pbChannel);
            this.pnlTitleContainer.Controls.Add(this.pbChannelLabel);
            this.pnlTitleContainer.Controls.Add(this.pnlInputUnderline);
            this.pnlTitleContainer.Location = new System.Drawing.Point(34, 159);
            this.pnlTitleContainer.Name = "pnlTitleContainer";
            this.pnlTitleContainer.Size = new System.Drawing.Size(404, 23);
            this.pnlTitleContainer.TabIndex = 92;
            // 
            // pbChannel
            // 
            this.pbChannel.BackColor = System.Drawing.Color.Transparent;
            this.pbChannel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbChannel.BackgroundImage")));
            this.pbChannel.Location = new System.Drawing.Point(127, 0);
            this.pbChannel.Name = "pbChannel";
            this.pbChannel.Size = new System.Drawing.Size(20, 16);
            this.pbChannel.TabIndex = 99;
            this.pbChannel.TabStop = false;
            // 
            // pbChannelLabel
            // 
            this.pbChannelLabel.BackColor = System.Drawing.Color.Transparent;
            this.pbChannelLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbChannelLabel.BackgroundImage")));
            this.pbChannelLabel.Location = new System.Drawing.Point(4, 0);
            this.pbChannelLabel.Name = "pbChannelLabel";
            this.pbChannelLabel.Size = new System.Drawing.Size(123, 16);
            this.pbChannelLabel.TabIndex = 98;
            this.pbChannelLabel.TabStop = false;
            // 
            // pnlInputUnderline
            // 
            this.pnlInputUnderline.BackColor = System.Drawing.Color.Gray;
            this.pnlInputUnderline.Location = new System.Drawing.Point(4, 22);
            this.pnlInputUnderline.Name = "pnlInputUnderline";
            this.pnlInputUnderline.Size = new System.Drawing.Size(392, 1);
            this.pnlInputUnderline.TabIndex = 79;
            // 
            // pnlFixedGlobal
            // 
            this.pnlFixedGlobal.BackColor = System.Drawing.Color.Transparent;
            this.pnlFixedGlobal.Controls.Add(this.label1);
            this.pnlFixedGlobal.Controls.Add(this.panel1);
            this.pnlFixedGlobal.Controls.Add(this.lblAOmode);
            this.pnlFixedGlobal.Controls.Add(this.cmbAOmode);
            this.pnlFixedGlobal.Location = new System.Drawing.Point(34, 3);
            this.pnlFixedGlobal.Name = "pnlFixedGlobal";
            this.pnlFixedGlobal.Size = new System.Drawing.Size(404, 102);
            this.pnlFixedGlobal.TabIndex = 21;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(1, 30);
            this.label1.MaximumSize = new System.Drawing.Size(400, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(399, 34);
            this.label1.TabIndex = 94;
            this.label1.Text = "Adjustments to the global retransmission mode will affect both analogue outputs A " +
    "and B.";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.globalRetransUnderline);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(396, 23);
            this.panel1.TabIndex = 93;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.BackgroundImage")));
            this.pictureBox3.Location = new System.Drawing.Point(4, 4);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(198, 16);
            this.pictureBox3.TabIndex = 98;
            this.pictureBox3.TabStop = false;
            // 
            // globalRetransUnderline
            // 
            this.globalRetransUnderline.BackColor = System.Drawing.Color.Gray;
            this.globalRetransUnderline.Location = new System.Drawing.Point(4, 22);
            this.globalRetransUnderline.Name = "globalRetransUnderline";
            this.globalRetransUnderline.Size = new System.Drawing.Size(392, 1);
            this.globalRetransUnderline.TabIndex = 79;
            // 
            // lblAOmode
            // 
            this.lblAOmode.AutoSize = true;
            this.lblAOmode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAOmode.ForeColor = System.Drawing.Color.Black;
            this.lblAOmode.Location = new System.Drawing.Point(1, 73);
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
            this.cmbAOmode.Location = new System.Drawing.Point(154, 72);
            this.cmbAOmode.Name = "cmbAOmode";
            this.cmbAOmode.Size = new System.Drawing.Size(192, 21);
            this.cmbAOmode.TabIndex = 5;
            this.cmbAOmode.SelectedIndexChanged += new System.EventHandler(this.cmbAOmode_SelectedIndexChanged);
            this.cmbAOmode.Click += new System.EventHandler(this.AOmode_Click);
            // 
            // pnlMultiplexerWarningInner
            // 
            this.pnlMultiplexerWarningInner.BackColor = System.Drawing.Color.Khaki;
            this.pnlMultiplexerWarningInner.Controls.Add(this.pictureBox2);
            this.pnlMultiplexerWarningInner.Controls.Add(this.label88);
            this.pnlMultiplexerWarningInner.Location = new System.Drawing.Point(4, 0);
            this.pnlMultiplexerWarningInner.Name = "pnlMultiplexerWarningInner";
            this.pnlMultiplexerWarningInner.Size = new System.Drawing.Size(392, 42);
            this.pnlMultiplexerWarningInner.TabIndex = 20;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(6, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(29, 26);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label88.Location = new System.Drawing.Point(47, 5);
            this.label88.MaximumSize = new System.Drawing.Size(340, 0);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(304, 30);
            this.label88.TabIndex = 0;
            this.label88.Text = "Warning: Setting analogue output mode to multiplexer disables the digital inputs";
            // 
            // pnlSCADAsource
            // 
            this.pnlSCADAsource.BackColor = System.Drawing.Color.Transparent;
            this.pnlSCADAsource.Controls.Add(this.lblInputReg);
            this.pnlSCADAsource.Location = new System.Drawing.Point(34, 310);
            this.pnlSCADAsource.Name = "pnlSCADAsource";
            this.pnlSCADAsource.Size = new System.Drawing.Size(404, 26);
            this.pnlSCADAsource.TabIndex = 1;
            // 
            // lblInputReg
            // 
            this.lblInputReg.AutoSize = true;
            this.lblInputReg.Location = new System.Drawing.Point(1, 6);
            this.lblInputReg.Name = "lblInputReg";
            this.lblInputReg.Size = new System.Drawing.Size(152, 13);
            this.lblInputReg.TabIndex = 0;
            this.lblInputReg.Text = "Input Source Register:       117";
            this.lblInputReg.Click += new System.EventHandler(this.InputReg_Click);
            // 
            // pnlInputSource
            // 
            this.pnlInputSource.BackColor = System.Drawing.Color.Transparent;
            this.pnlInputSource.Controls.Add(this.cmbInputSource);
            this.pnlInputSource.Controls.Add(this.lblFixedInputSource);
            this.pnlInputSource.Location = new System.Drawing.Point(34, 271);
            this.pnlInputSource.Name = "pnlInputSource";
            this.pnlInputSource.Size = new System.Drawing.Size(404, 26);
            this.pnlInputSource.TabIndex = 18;
            // 
            // cmbInputSource
            // 
            this.cmbInputSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputSource.FormattingEnabled = true;
            this.cmbInputSource.Location = new System.Drawing.Point(154, 3);
            this.cmbInputSource.Name = "cmbInputSource";
            this.cmbInputSource.Size = new System.Drawing.Size(192, 21);
            this.cmbInputSource.TabIndex = 1;
            this.cmbInputSource.SelectedIndexChanged += new System.EventHandler(this.cmbInputSource_SelectedIndexChanged);
            this.cmbInputSource.Click += new System.EventHandler(this.FixedInputSource_Click);
            // 
            // lblFixedInputSource
            // 
            this.lblFixedInputSource.AutoSize = true;
            this.lblFixedInputSource.Location = new System.Drawing.Point(1, 6);
            this.lblFixedInputSource.Name = "lblFixedInputSource";
            this.lblFixedInputSource.Size = new System.Drawing.Size(68, 13);
            this.lblFixedInputSource.TabIndex = 0;
            this.lblFixedInputSource.Text = "Input Source";
            this.lblFixedInputSource.Click += new System.EventHandler(this.FixedInputSource_Click);
            // 
            // pnlCurVal
            // 
            this.pnlCurVal.BackColor = System.Drawing.Color.Transparent;
            this.pnlCurVal.Controls.Add(this.lblCurrentOutput);
            this.pnlCurVal.Controls.Add(this.label81);
            this.pnlCurVal.Location = new System.Drawing.Point(34, 188);
            this.pnlCurVal.Name = "pnlCurVal";
            this.pnlCurVal.Size = new System.Drawing.Size(404, 37);
            this.pnlCurVal.TabIndex = 17;
            // 
            // lblCurrentOutput
            // 
            this.lblCurrentOutput.AutoSize = true;
            this.lblCurrentOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentOutput.ForeColor = System.Drawing.Color.Black;
            this.lblCurrentOutput.Location = new System.Drawing.Point(150, 6);
            this.lblCurrentOutput.Name = "lblCurrentOutput";
            this.lblCurrentOutput.Size = new System.Drawing.Size(0, 24);
            this.lblCurrentOutput.TabIndex = 52;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.ForeColor = System.Drawing.Color.Black;
            this.label81.Location = new System.Drawing.Point(1, 14);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(130, 13);
            this.label81.TabIndex = 51;
            this.label81.Text = "Current Output Value (mA)";
            // 
            // pnlMultiplexerWarningContainer
            // 
            this.pnlMultiplexerWarningContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnlMultiplexerWarningContainer.Controls.Add(this.pnlMultiplexerWarningInner);
            this.pnlMultiplexerWarningContainer.Location = new System.Drawing.Point(34, 104);
            this.pnlMultiplexerWarningContainer.Name = "pnlMultiplexerWarningContainer";
            this.pnlMultiplexerWarningContainer.Size = new System.Drawing.Size(404, 51);
            this.pnlMultiplexerWarningContainer.TabIndex = 93;
            // 
            // pnlScaling
            // 
            this.pnlScaling.Controls.Add(this.pictureBox1);
            this.pnlScaling.Controls.Add(this.pnlAOScaling_Underline);
            this.pnlScaling.Controls.Add(this.label4);
            this.pnlScaling.Controls.Add(this.numAO_InputFull);
            this.pnlScaling.Controls.Add(this.label3);
            this.pnlScaling.Controls.Add(this.label8);
            this.pnlScaling.Controls.Add(this.numAO_InputZero);
            this.pnlScaling.Controls.Add(this.label9);
            this.pnlScaling.Location = new System.Drawing.Point(34, 342);
            this.pnlScaling.Name = "pnlScaling";
            this.pnlScaling.Size = new System.Drawing.Size(404, 95);
            this.pnlScaling.TabIndex = 114;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Location = new System.Drawing.Point(4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(98, 16);
            this.pictureBox1.TabIndex = 104;
            this.pictureBox1.TabStop = false;
            // 
            // pnlAOScaling_Underline
            // 
            this.pnlAOScaling_Underline.BackColor = System.Drawing.Color.Gray;
            this.pnlAOScaling_Underline.Location = new System.Drawing.Point(4, 22);
            this.pnlAOScaling_Underline.Name = "pnlAOScaling_Underline";
            this.pnlAOScaling_Underline.Size = new System.Drawing.Size(392, 1);
            this.pnlAOScaling_Underline.TabIndex = 103;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(136, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "=  20 mA Output";
            // 
            // numAO_InputFull
            // 
            this.numAO_InputFull.Location = new System.Drawing.Point(50, 65);
            this.numAO_InputFull.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numAO_InputFull.Minimum = new decimal(new int[] {
            1410065407,
            2,
            0,
            -2147483648});
            this.numAO_InputFull.Name = "numAO_InputFull";
            this.numAO_InputFull.Size = new System.Drawing.Size(80, 20);
            this.numAO_InputFull.TabIndex = 14;
            this.numAO_InputFull.ValueChanged += new System.EventHandler(this.Gen_ValueChanged);
            this.numAO_InputFull.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Gen_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Input of";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(136, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(78, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "=  4 mA Output";
            // 
            // numAO_InputZero
            // 
            this.numAO_InputZero.Location = new System.Drawing.Point(50, 36);
            this.numAO_InputZero.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numAO_InputZero.Minimum = new decimal(new int[] {
            1410065407,
            2,
            0,
            -2147483648});
            this.numAO_InputZero.Name = "numAO_InputZero";
            this.numAO_InputZero.Size = new System.Drawing.Size(80, 20);
            this.numAO_InputZero.TabIndex = 11;
            this.numAO_InputZero.ValueChanged += new System.EventHandler(this.Gen_ValueChanged);
            this.numAO_InputZero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Gen_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(1, 38);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Input of";
            // 
            // pnlName
            // 
            this.pnlName.BackColor = System.Drawing.Color.Transparent;
            this.pnlName.Controls.Add(this.txtName);
            this.pnlName.Controls.Add(this.lblName);
            this.pnlName.Location = new System.Drawing.Point(34, 231);
            this.pnlName.Name = "pnlName";
            this.pnlName.Size = new System.Drawing.Size(404, 26);
            this.pnlName.TabIndex = 115;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(154, 3);
            this.txtName.MaxLength = 14;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(192, 20);
            this.txtName.TabIndex = 18;
            this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Gen_KeyDown);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(1, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 17;
            this.lblName.Text = "Name";
            // 
            // RetransmissionUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlName);
            this.Controls.Add(this.pnlScaling);
            this.Controls.Add(this.pnlMultiplexerWarningContainer);
            this.Controls.Add(this.pnlTitleContainer);
            this.Controls.Add(this.pnlFixedGlobal);
            this.Controls.Add(this.pnlSCADAsource);
            this.Controls.Add(this.pnlInputSource);
            this.Controls.Add(this.pnlCurVal);
            this.Name = "RetransmissionUC";
            this.Size = new System.Drawing.Size(476, 591);
            this.pnlTitleContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbChannelLabel)).EndInit();
            this.pnlFixedGlobal.ResumeLayout(false);
            this.pnlFixedGlobal.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlMultiplexerWarningInner.ResumeLayout(false);
            this.pnlMultiplexerWarningInner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlSCADAsource.ResumeLayout(false);
            this.pnlSCADAsource.PerformLayout();
            this.pnlInputSource.ResumeLayout(false);
            this.pnlInputSource.PerformLayout();
            this.pnlCurVal.ResumeLayout(false);
            this.pnlCurVal.PerformLayout();
            this.pnlMultiplexerWarningContainer.ResumeLayout(false);
            this.pnlScaling.ResumeLayout(false);
            this.pnlScaling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAO_InputFull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAO_InputZero)).EndInit();
            this.pnlName.ResumeLayout(false);
            this.pnlName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlMultiplexerWarningInner;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Panel pnlInputSource;
        private System.Windows.Forms.ComboBox cmbInputSource;
        private System.Windows.Forms.Label lblFixedInputSource;
        private System.Windows.Forms.Panel pnlCurVal;
        private System.Windows.Forms.Label lblCurrentOutput;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Panel pnlSCADAsource;
        private System.Windows.Forms.Label lblInputReg;
        private System.Windows.Forms.Panel pnlFixedGlobal;
        private System.Windows.Forms.ComboBox cmbAOmode;
        private System.Windows.Forms.Label lblAOmode;
        private System.Windows.Forms.Panel pnlTitleContainer;
        private System.Windows.Forms.PictureBox pbChannel;
        private System.Windows.Forms.PictureBox pbChannelLabel;
        public System.Windows.Forms.Panel pnlInputUnderline;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox3;
        public System.Windows.Forms.Panel globalRetransUnderline;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlMultiplexerWarningContainer;
        private System.Windows.Forms.Panel pnlScaling;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Panel pnlAOScaling_Underline;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numAO_InputFull;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numAO_InputZero;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
    }
}
