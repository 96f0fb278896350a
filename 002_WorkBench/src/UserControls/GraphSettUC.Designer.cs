namespace WorkBench.UserControls
{
    partial class GraphSettUC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.numSecs = new System.Windows.Forms.NumericUpDown();
            this.numMins = new System.Windows.Forms.NumericUpDown();
            this.numHours = new System.Windows.Forms.NumericUpDown();
            this.numDays = new System.Windows.Forms.NumericUpDown();
            this.lblDays = new System.Windows.Forms.Label();
            this.lblSecs = new System.Windows.Forms.Label();
            this.lblMins = new System.Windows.Forms.Label();
            this.lblHours = new System.Windows.Forms.Label();
            this.chkExcludeOver = new System.Windows.Forms.CheckBox();
            this.cmbLineBreak = new System.Windows.Forms.ComboBox();
            this.chkExcludeUnder = new System.Windows.Forms.CheckBox();
            this.chkAutoScroll = new System.Windows.Forms.CheckBox();
            this.numExcludeOverVal = new System.Windows.Forms.NumericUpDown();
            this.numExcludeUnderVal = new System.Windows.Forms.NumericUpDown();
            this.numLineBreak = new System.Windows.Forms.NumericUpDown();
            this.chkLineBreak = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.numPreviewSamples = new System.Windows.Forms.NumericUpDown();
            this.chkDownloadPreview = new System.Windows.Forms.CheckBox();
            this.chkAutoDownload = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnGraphLabels = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numSecs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExcludeOverVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExcludeUnderVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineBreak)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPreviewSamples)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // numSecs
            // 
            this.numSecs.Location = new System.Drawing.Point(265, 101);
            this.numSecs.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numSecs.Name = "numSecs";
            this.numSecs.Size = new System.Drawing.Size(45, 20);
            this.numSecs.TabIndex = 17;
            this.numSecs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numMins
            // 
            this.numMins.Location = new System.Drawing.Point(188, 101);
            this.numMins.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numMins.Name = "numMins";
            this.numMins.Size = new System.Drawing.Size(37, 20);
            this.numMins.TabIndex = 16;
            this.numMins.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numMins.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numHours
            // 
            this.numHours.Location = new System.Drawing.Point(102, 101);
            this.numHours.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numHours.Name = "numHours";
            this.numHours.Size = new System.Drawing.Size(44, 20);
            this.numHours.TabIndex = 15;
            this.numHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numDays
            // 
            this.numDays.Location = new System.Drawing.Point(27, 101);
            this.numDays.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numDays.Name = "numDays";
            this.numDays.Size = new System.Drawing.Size(40, 20);
            this.numDays.TabIndex = 14;
            this.numDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Location = new System.Drawing.Point(68, 103);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(24, 13);
            this.lblDays.TabIndex = 10;
            this.lblDays.Text = "day";
            // 
            // lblSecs
            // 
            this.lblSecs.AutoSize = true;
            this.lblSecs.Location = new System.Drawing.Point(313, 103);
            this.lblSecs.Name = "lblSecs";
            this.lblSecs.Size = new System.Drawing.Size(24, 13);
            this.lblSecs.TabIndex = 6;
            this.lblSecs.Text = "sec";
            // 
            // lblMins
            // 
            this.lblMins.AutoSize = true;
            this.lblMins.Location = new System.Drawing.Point(228, 103);
            this.lblMins.Name = "lblMins";
            this.lblMins.Size = new System.Drawing.Size(23, 13);
            this.lblMins.TabIndex = 5;
            this.lblMins.Text = "min";
            // 
            // lblHours
            // 
            this.lblHours.AutoSize = true;
            this.lblHours.Location = new System.Drawing.Point(147, 103);
            this.lblHours.Name = "lblHours";
            this.lblHours.Size = new System.Drawing.Size(28, 13);
            this.lblHours.TabIndex = 4;
            this.lblHours.Text = "hour";
            // 
            // chkExcludeOver
            // 
            this.chkExcludeOver.AutoSize = true;
            this.chkExcludeOver.Location = new System.Drawing.Point(8, 39);
            this.chkExcludeOver.Name = "chkExcludeOver";
            this.chkExcludeOver.Size = new System.Drawing.Size(125, 17);
            this.chkExcludeOver.TabIndex = 38;
            this.chkExcludeOver.Text = "Exclude Values Over";
            this.chkExcludeOver.UseVisualStyleBackColor = true;
            this.chkExcludeOver.CheckedChanged += new System.EventHandler(this.chkExcludeOver_CheckedChanged);
            // 
            // cmbLineBreak
            // 
            this.cmbLineBreak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineBreak.FormattingEnabled = true;
            this.cmbLineBreak.Items.AddRange(new object[] {
            "minute(s)",
            "hour(s)",
            "day(s)",
            "week(s)",
            "month(s)",
            "year(s)"});
            this.cmbLineBreak.Location = new System.Drawing.Point(327, 10);
            this.cmbLineBreak.Name = "cmbLineBreak";
            this.cmbLineBreak.Size = new System.Drawing.Size(76, 21);
            this.cmbLineBreak.TabIndex = 29;
            // 
            // chkExcludeUnder
            // 
            this.chkExcludeUnder.AutoSize = true;
            this.chkExcludeUnder.Location = new System.Drawing.Point(8, 66);
            this.chkExcludeUnder.Name = "chkExcludeUnder";
            this.chkExcludeUnder.Size = new System.Drawing.Size(131, 17);
            this.chkExcludeUnder.TabIndex = 37;
            this.chkExcludeUnder.Text = "Exclude Values Under";
            this.chkExcludeUnder.UseVisualStyleBackColor = true;
            this.chkExcludeUnder.CheckedChanged += new System.EventHandler(this.chkExcludeUnder_CheckedChanged);
            // 
            // chkAutoScroll
            // 
            this.chkAutoScroll.AutoSize = true;
            this.chkAutoScroll.Checked = true;
            this.chkAutoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoScroll.Location = new System.Drawing.Point(8, 56);
            this.chkAutoScroll.Name = "chkAutoScroll";
            this.chkAutoScroll.Size = new System.Drawing.Size(199, 17);
            this.chkAutoScroll.TabIndex = 31;
            this.chkAutoScroll.Text = "Enable Auto-Scroll Upon Connection";
            this.chkAutoScroll.UseVisualStyleBackColor = true;
            // 
            // numExcludeOverVal
            // 
            this.numExcludeOverVal.Location = new System.Drawing.Point(142, 38);
            this.numExcludeOverVal.Maximum = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.numExcludeOverVal.Minimum = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.numExcludeOverVal.Name = "numExcludeOverVal";
            this.numExcludeOverVal.Size = new System.Drawing.Size(78, 20);
            this.numExcludeOverVal.TabIndex = 36;
            this.numExcludeOverVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numExcludeUnderVal
            // 
            this.numExcludeUnderVal.Location = new System.Drawing.Point(142, 65);
            this.numExcludeUnderVal.Maximum = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.numExcludeUnderVal.Minimum = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.numExcludeUnderVal.Name = "numExcludeUnderVal";
            this.numExcludeUnderVal.Size = new System.Drawing.Size(78, 20);
            this.numExcludeUnderVal.TabIndex = 35;
            this.numExcludeUnderVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numLineBreak
            // 
            this.numLineBreak.Location = new System.Drawing.Point(243, 10);
            this.numLineBreak.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numLineBreak.Name = "numLineBreak";
            this.numLineBreak.Size = new System.Drawing.Size(78, 20);
            this.numLineBreak.TabIndex = 33;
            this.numLineBreak.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkLineBreak
            // 
            this.chkLineBreak.AutoSize = true;
            this.chkLineBreak.Location = new System.Drawing.Point(8, 12);
            this.chkLineBreak.Name = "chkLineBreak";
            this.chkLineBreak.Size = new System.Drawing.Size(235, 17);
            this.chkLineBreak.TabIndex = 34;
            this.chkLineBreak.Text = "Create Line-Graph Break if No Data for Over";
            this.chkLineBreak.UseVisualStyleBackColor = true;
            this.chkLineBreak.CheckedChanged += new System.EventHandler(this.chkLineBreak_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(11, 249);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 20);
            this.label1.TabIndex = 39;
            this.label1.Text = "Graph Settings";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 40;
            this.label2.Text = "Auto-Scroll Range";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.numPreviewSamples);
            this.panel1.Controls.Add(this.chkDownloadPreview);
            this.panel1.Controls.Add(this.chkAutoDownload);
            this.panel1.Controls.Add(this.chkAutoScroll);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblHours);
            this.panel1.Controls.Add(this.lblMins);
            this.panel1.Controls.Add(this.numSecs);
            this.panel1.Controls.Add(this.lblSecs);
            this.panel1.Controls.Add(this.numMins);
            this.panel1.Controls.Add(this.lblDays);
            this.panel1.Controls.Add(this.numDays);
            this.panel1.Controls.Add(this.numHours);
            this.panel1.Location = new System.Drawing.Point(7, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(410, 135);
            this.panel1.TabIndex = 41;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(239, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 44;
            this.label4.Text = "samples";
            // 
            // numPreviewSamples
            // 
            this.numPreviewSamples.Location = new System.Drawing.Point(170, 32);
            this.numPreviewSamples.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numPreviewSamples.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numPreviewSamples.Name = "numPreviewSamples";
            this.numPreviewSamples.Size = new System.Drawing.Size(67, 20);
            this.numPreviewSamples.TabIndex = 43;
            this.numPreviewSamples.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numPreviewSamples.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // chkDownloadPreview
            // 
            this.chkDownloadPreview.AutoSize = true;
            this.chkDownloadPreview.Checked = true;
            this.chkDownloadPreview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDownloadPreview.Location = new System.Drawing.Point(8, 33);
            this.chkDownloadPreview.Name = "chkDownloadPreview";
            this.chkDownloadPreview.Size = new System.Drawing.Size(162, 17);
            this.chkDownloadPreview.TabIndex = 42;
            this.chkDownloadPreview.Text = "Download Preview Range of";
            this.chkDownloadPreview.UseVisualStyleBackColor = true;
            // 
            // chkAutoDownload
            // 
            this.chkAutoDownload.AutoSize = true;
            this.chkAutoDownload.Location = new System.Drawing.Point(8, 10);
            this.chkAutoDownload.Name = "chkAutoDownload";
            this.chkAutoDownload.Size = new System.Drawing.Size(253, 17);
            this.chkAutoDownload.TabIndex = 41;
            this.chkAutoDownload.Text = "Auto Download New Samples Upon Connection";
            this.chkAutoDownload.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkLineBreak);
            this.panel2.Controls.Add(this.numLineBreak);
            this.panel2.Controls.Add(this.numExcludeUnderVal);
            this.panel2.Controls.Add(this.chkExcludeOver);
            this.panel2.Controls.Add(this.numExcludeOverVal);
            this.panel2.Controls.Add(this.cmbLineBreak);
            this.panel2.Controls.Add(this.chkExcludeUnder);
            this.panel2.Location = new System.Drawing.Point(15, 275);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(410, 89);
            this.panel2.TabIndex = 42;
            // 
            // btnGraphLabels
            // 
            this.btnGraphLabels.Location = new System.Drawing.Point(7, 178);
            this.btnGraphLabels.Name = "btnGraphLabels";
            this.btnGraphLabels.Size = new System.Drawing.Size(175, 26);
            this.btnGraphLabels.TabIndex = 43;
            this.btnGraphLabels.Text = "Edit Graph Labels";
            this.btnGraphLabels.UseVisualStyleBackColor = true;
            this.btnGraphLabels.Click += new System.EventHandler(this.btnGraphLabels_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 20);
            this.label3.TabIndex = 44;
            this.label3.Text = "Online Settings";
            // 
            // GraphSettUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnGraphLabels);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Name = "GraphSettUC";
            this.Size = new System.Drawing.Size(432, 213);
            ((System.ComponentModel.ISupportInitialize)(this.numSecs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExcludeOverVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExcludeUnderVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineBreak)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPreviewSamples)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.Label lblSecs;
        private System.Windows.Forms.Label lblMins;
        private System.Windows.Forms.Label lblHours;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown numSecs;
        public System.Windows.Forms.NumericUpDown numMins;
        public System.Windows.Forms.NumericUpDown numHours;
        public System.Windows.Forms.NumericUpDown numDays;
        public System.Windows.Forms.CheckBox chkExcludeOver;
        public System.Windows.Forms.ComboBox cmbLineBreak;
        public System.Windows.Forms.CheckBox chkExcludeUnder;
        public System.Windows.Forms.CheckBox chkAutoScroll;
        public System.Windows.Forms.NumericUpDown numExcludeOverVal;
        public System.Windows.Forms.NumericUpDown numExcludeUnderVal;
        public System.Windows.Forms.NumericUpDown numLineBreak;
        public System.Windows.Forms.CheckBox chkLineBreak;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnGraphLabels;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.CheckBox chkDownloadPreview;
        public System.Windows.Forms.CheckBox chkAutoDownload;
        public System.Windows.Forms.NumericUpDown numPreviewSamples;
    }
}
