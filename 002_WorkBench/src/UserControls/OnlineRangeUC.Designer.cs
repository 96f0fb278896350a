namespace WorkBench.UserControls
{
    partial class OnlineRangeUC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.radViewLatest = new System.Windows.Forms.RadioButton();
            this.radViewFrom = new System.Windows.Forms.RadioButton();
            this.lblDisplayRange = new System.Windows.Forms.Label();
            this.numLatestVal = new System.Windows.Forms.NumericUpDown();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.dtpFromTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbarFrom = new System.Windows.Forms.TrackBar();
            this.lblSlideDesc = new System.Windows.Forms.Label();
            this.cmbLatestVal = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numLatestVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbarFrom)).BeginInit();
            this.SuspendLayout();
            // 
            // radViewLatest
            // 
            this.radViewLatest.AutoSize = true;
            this.radViewLatest.Location = new System.Drawing.Point(25, 44);
            this.radViewLatest.Name = "radViewLatest";
            this.radViewLatest.Size = new System.Drawing.Size(76, 17);
            this.radViewLatest.TabIndex = 0;
            this.radViewLatest.TabStop = true;
            this.radViewLatest.Text = "View latest";
            this.radViewLatest.UseVisualStyleBackColor = true;
            // 
            // radViewFrom
            // 
            this.radViewFrom.AutoSize = true;
            this.radViewFrom.Location = new System.Drawing.Point(25, 72);
            this.radViewFrom.Name = "radViewFrom";
            this.radViewFrom.Size = new System.Drawing.Size(74, 17);
            this.radViewFrom.TabIndex = 1;
            this.radViewFrom.TabStop = true;
            this.radViewFrom.Text = "View from:";
            this.radViewFrom.UseVisualStyleBackColor = true;
            // 
            // lblDisplayRange
            // 
            this.lblDisplayRange.AutoSize = true;
            this.lblDisplayRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplayRange.Location = new System.Drawing.Point(8, 7);
            this.lblDisplayRange.Name = "lblDisplayRange";
            this.lblDisplayRange.Size = new System.Drawing.Size(112, 20);
            this.lblDisplayRange.TabIndex = 2;
            this.lblDisplayRange.Text = "Display Range";
            // 
            // numLatestVal
            // 
            this.numLatestVal.Location = new System.Drawing.Point(107, 44);
            this.numLatestVal.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLatestVal.Name = "numLatestVal";
            this.numLatestVal.Size = new System.Drawing.Size(64, 20);
            this.numLatestVal.TabIndex = 3;
            this.numLatestVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numLatestVal.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLatestVal.ValueChanged += new System.EventHandler(this.numLatestVal_ValueChanged);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Location = new System.Drawing.Point(202, 95);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(205, 20);
            this.dtpFromDate.TabIndex = 6;
            this.dtpFromDate.ValueChanged += new System.EventHandler(this.dtpFromDateAndTime_ValueChanged);
            // 
            // dtpFromTime
            // 
            this.dtpFromTime.CustomFormat = "";
            this.dtpFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpFromTime.Location = new System.Drawing.Point(88, 95);
            this.dtpFromTime.Name = "dtpFromTime";
            this.dtpFromTime.ShowUpDown = true;
            this.dtpFromTime.Size = new System.Drawing.Size(108, 20);
            this.dtpFromTime.TabIndex = 7;
            this.dtpFromTime.ValueChanged += new System.EventHandler(this.dtpFromDateAndTime_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(47, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Enter";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(51, 129);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "OR";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(47, 157);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Slide";
            // 
            // tbarFrom
            // 
            this.tbarFrom.Location = new System.Drawing.Point(92, 154);
            this.tbarFrom.Maximum = 1000;
            this.tbarFrom.Name = "tbarFrom";
            this.tbarFrom.Size = new System.Drawing.Size(315, 45);
            this.tbarFrom.TabIndex = 11;
            this.tbarFrom.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbarFrom.Scroll += new System.EventHandler(this.tbarFrom_Scroll);
            // 
            // lblSlideDesc
            // 
            this.lblSlideDesc.AutoSize = true;
            this.lblSlideDesc.Location = new System.Drawing.Point(100, 181);
            this.lblSlideDesc.Name = "lblSlideDesc";
            this.lblSlideDesc.Size = new System.Drawing.Size(30, 13);
            this.lblSlideDesc.TabIndex = 12;
            this.lblSlideDesc.Text = "Date";
            // 
            // cmbLatestVal
            // 
            this.cmbLatestVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLatestVal.FormattingEnabled = true;
            this.cmbLatestVal.Items.AddRange(new object[] {
            "Minute(s)",
            "Hour(s)",
            "Day(s)",
            "Week(s)",
            "Month(s)",
            "Year(s)"});
            this.cmbLatestVal.Location = new System.Drawing.Point(177, 43);
            this.cmbLatestVal.Name = "cmbLatestVal";
            this.cmbLatestVal.Size = new System.Drawing.Size(121, 21);
            this.cmbLatestVal.TabIndex = 13;
            this.cmbLatestVal.SelectedIndexChanged += new System.EventHandler(this.cmbLatestVal_SelectedIndexChanged);
            // 
            // OnlineRangeUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.cmbLatestVal);
            this.Controls.Add(this.lblSlideDesc);
            this.Controls.Add(this.tbarFrom);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpFromDate);
            this.Controls.Add(this.dtpFromTime);
            this.Controls.Add(this.numLatestVal);
            this.Controls.Add(this.lblDisplayRange);
            this.Controls.Add(this.radViewFrom);
            this.Controls.Add(this.radViewLatest);
            this.Name = "OnlineRangeUC";
            this.Size = new System.Drawing.Size(432, 205);
            ((System.ComponentModel.ISupportInitialize)(this.numLatestVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbarFrom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDisplayRange;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblSlideDesc;
        public System.Windows.Forms.RadioButton radViewLatest;
        public System.Windows.Forms.RadioButton radViewFrom;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.DateTimePicker dtpFromTime;
        private System.Windows.Forms.TrackBar tbarFrom;
        private System.Windows.Forms.NumericUpDown numLatestVal;
        private System.Windows.Forms.ComboBox cmbLatestVal;
    }
}
