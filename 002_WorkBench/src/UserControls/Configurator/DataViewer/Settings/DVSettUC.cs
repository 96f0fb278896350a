/*
 * Shows and edits the data viewer settings held in a DVSettClass through checkboxes, numeric boxes
 * and a unit combo box. LoadClassIntoUC copies the object's fields into the controls, and
 * SaveToSettingsClass writes the controls back into a caller's object. The line-break interval is
 * stored as a TimeSpan but edited as a count plus a unit, so load splits it and save rebuilds it
 * with the same day factors. The CheckedChanged handlers keep each value box enabled only while
 * its checkbox is ticked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WorkBench.UI.ColorTheme;

namespace WorkBench.UserControls.Configurator.DataViewer.Settings
{
	public class DVSettUC : UserControl
	{
		public DVSettUC()
		{
			// Must run before the underline color is set, because it is what creates
			// pnlTitleUnderline.
			InitializeComponent();

			//	Assign underline color
			pnlTitleUnderline.BackColor = ConfigColors.clrUnderlines;
		}

		private System.ComponentModel.IContainer components = null;

		#region Data Transfer
		public void LoadClassIntoUC(DVSettClass dvSett)
		{
			chkAutoDownload.Checked = dvSett.autoDownload;
			chkDownloadPreview.Checked = dvSett.downloadPreview;
			// NumericUpDown.Value throws if the value is outside Minimum and Maximum, so a stored
			// sample count below 10 or above 10000 makes the load fail here.
			numPreviewSamples.Value = dvSett.previewSamples;
			chkAutoScroll.Checked = dvSett.autoScroll;
			// Only the day, hour, minute and second parts are shown, so any milliseconds are lost
			// on the next save.
			numDays.Value = dvSett.autoScrollRange.Days;
			numHours.Value = dvSett.autoScrollRange.Hours;
			numMins.Value = dvSett.autoScrollRange.Minutes;
			numSecs.Value = dvSett.autoScrollRange.Seconds;
			chkLineBreak.Checked = dvSett.lineBreakEnabled;

			//	Figure out combobox and numeric entries for line break
			//	Check years
			if (dvSett.lineBreakRange.TotalDays >= 365 && (dvSett.lineBreakRange.TotalDays % 365) == 0)
			{
				// The chain picks the largest unit that divides the range evenly. For example, 730
				// days gives years and 2, 360 days gives months and 12, and 14 days gives weeks
				// and 2.
				cmbLineBreak.SelectedIndex = 5;
				numLineBreak.Value = (decimal)(dvSett.lineBreakRange.TotalDays / 365);
			}
			//	Check months
			else if (dvSett.lineBreakRange.TotalDays >= 30 && (dvSett.lineBreakRange.TotalDays % 30) == 0)
			{
				cmbLineBreak.SelectedIndex = 4;
				numLineBreak.Value = (decimal)(dvSett.lineBreakRange.TotalDays / 30);
			}
			//	Check weeks
			else if (dvSett.lineBreakRange.TotalDays >= 7 && (dvSett.lineBreakRange.TotalDays % 7) == 0)
			{
				cmbLineBreak.SelectedIndex = 3;
				numLineBreak.Value = (decimal)(dvSett.lineBreakRange.TotalDays / 7);
			}
			//	Check days
			else if (dvSett.lineBreakRange.TotalDays >= 1)
			{
				cmbLineBreak.SelectedIndex = 2;
				numLineBreak.Value = (decimal)(dvSett.lineBreakRange.TotalDays);
			}
			//	Check Hours
			else if (dvSett.lineBreakRange.TotalHours >= 1)
			{
				cmbLineBreak.SelectedIndex = 1;
				numLineBreak.Value = (decimal)(dvSett.lineBreakRange.TotalHours);
			}
			//	Check Minutes
			else if (dvSett.lineBreakRange.TotalMinutes >= 1)
			{
				// A range under one minute matches no branch, so the combo box and count keep
				// whatever they held before.
				cmbLineBreak.SelectedIndex = 0;
				numLineBreak.Value = (decimal)(dvSett.lineBreakRange.TotalMinutes);
			}

			chkExcludeOver.Checked = dvSett.excludeOverEnabled;
			numExcludeOverVal.Value = dvSett.excludeOverVal;

			chkExcludeUnder.Checked = dvSett.excludeUnderEnabled;
			numExcludeUnderVal.Value = dvSett.excludeUnderVal;

			//	Update enabled properties once everything has been set
			numLineBreak.Enabled = cmbLineBreak.Enabled = chkLineBreak.Checked;
			// CheckedChanged fires only when Checked actually changes, so the handlers may not
			// have run during the load and the enabled state is set here directly.
			numExcludeOverVal.Enabled = chkExcludeOver.Checked;
			numExcludeUnderVal.Enabled = chkExcludeUnder.Checked;
		}

		public void SaveToSettingsClass(ref DVSettClass settings)
		{
			settings.autoDownload = chkAutoDownload.Checked;
			settings.downloadPreview = chkDownloadPreview.Checked;

			settings.previewSamples = (int)numPreviewSamples.Value;

			settings.autoScroll = chkAutoScroll.Checked;

			// TimeSpan carries overflow into larger parts. For example, 90 minutes is saved as 1
			// hour 30 minutes and shows that way on the next load.
			settings.autoScrollRange = new TimeSpan((int)numDays.Value, (int)numHours.Value, (int)numMins.Value, (int)numSecs.Value);

			settings.lineBreakEnabled = chkLineBreak.Checked;

			// Convert.ToInt32 rounds a decimal to the nearest whole number rather than truncating
			// it.
			int lineBreakMultiplier = Convert.ToInt32(numLineBreak.Value);

			// With no unit selected (SelectedIndex -1), no case matches and lineBreakRange keeps
			// its previous value.
			switch (cmbLineBreak.SelectedIndex)
			{
				case 0: //	Minutes
					// This three-argument TimeSpan takes hours, minutes and seconds, so the count
					// goes in the middle slot.
					settings.lineBreakRange = new TimeSpan(0, lineBreakMultiplier, 0);
					break;
				case 1: //	Hours
					settings.lineBreakRange = new TimeSpan(lineBreakMultiplier, 0, 0);
					break;
				case 2: //	Days
					settings.lineBreakRange = new TimeSpan(lineBreakMultiplier, 0, 0, 0);
					break;
				case 3: //	Weeks
					settings.lineBreakRange = new TimeSpan(lineBreakMultiplier * 7, 0, 0, 0);
					break;
				case 4: //	Months
					// The 30-day month and 365-day year match the divisors in LoadClassIntoUC, so
					// a saved interval reloads with the same unit and count.
					settings.lineBreakRange = new TimeSpan(lineBreakMultiplier * 30, 0, 0, 0);
					break;
				case 5: //	Years
					settings.lineBreakRange = new TimeSpan(lineBreakMultiplier * 365, 0, 0, 0);
					break;
			}

			settings.excludeUnderEnabled = chkExcludeUnder.Checked;

			settings.excludeUnderVal = (int)numExcludeUnderVal.Value;

			settings.excludeOverEnabled = chkExcludeOver.Checked;

			settings.excludeOverVal = (int)numExcludeOverVal.Value;
		}
		#endregion

		//	Check/uncheck events
		#region CheckChangedEvents
		private void chkExcludeOver_CheckedChanged(object sender, EventArgs e)
		{
			// This handler is wired only to chkExcludeOver in InitializeComponent, so sender is
			// always that checkbox.
			numExcludeOverVal.Enabled = ((CheckBox)sender).Checked;
		} //	END chkExcludeOver_CheckedChanged

		private void chkExcludeUnder_CheckedChanged(object sender, EventArgs e)
		{
			numExcludeUnderVal.Enabled = ((CheckBox)sender).Checked;
		} //	END chkExcludeUnder_CheckedChanged

		private void chkLineBreak_CheckedChanged(object sender, EventArgs e)
		{
			numLineBreak.Enabled = cmbLineBreak.Enabled = ((CheckBox)sender).Checked;
		} //	END chkLineBreak_CheckedChanged
		#endregion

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

		private Label lblDays;
		private Label lblSecs;
		private Label lblMins;
		private Label lblHours;
		public NumericUpDown numSecs;
		public NumericUpDown numMins;
		public NumericUpDown numHours;
		public NumericUpDown numDays;
		public CheckBox chkExcludeOver;
		public ComboBox cmbLineBreak;
		public CheckBox chkExcludeUnder;
		public CheckBox chkAutoScroll;
		public NumericUpDown numExcludeOverVal;
		public NumericUpDown numExcludeUnderVal;
		public NumericUpDown numLineBreak;
		public CheckBox chkLineBreak;
		private Label label2;
		private Panel panel2;
		private Label label4;
		public CheckBox chkDownloadPreview;
		public CheckBox chkAutoDownload;
		public NumericUpDown numPreviewSamples;
		private Panel panel3;
		/// <summary>
		/// Its Gray back color set in InitializeComponent is replaced in the constructor.
		/// </summary>
		public Panel pnlTitleUnderline;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVSettUC));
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
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.numPreviewSamples = new System.Windows.Forms.NumericUpDown();
			this.chkDownloadPreview = new System.Windows.Forms.CheckBox();
			this.chkAutoDownload = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.pnlTitleUnderline = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.numSecs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMins)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numExcludeOverVal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numExcludeUnderVal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLineBreak)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPreviewSamples)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// numSecs
			// 
			this.numSecs.Location = new System.Drawing.Point(277, 142);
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
			this.numMins.Location = new System.Drawing.Point(200, 142);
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
			this.numHours.Location = new System.Drawing.Point(114, 142);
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
			this.numDays.Location = new System.Drawing.Point(39, 142);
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
			this.lblDays.Location = new System.Drawing.Point(80, 144);
			this.lblDays.Name = "lblDays";
			this.lblDays.Size = new System.Drawing.Size(24, 13);
			this.lblDays.TabIndex = 10;
			this.lblDays.Text = "day";
			// 
			// lblSecs
			// 
			this.lblSecs.AutoSize = true;
			this.lblSecs.Location = new System.Drawing.Point(325, 144);
			this.lblSecs.Name = "lblSecs";
			this.lblSecs.Size = new System.Drawing.Size(24, 13);
			this.lblSecs.TabIndex = 6;
			this.lblSecs.Text = "sec";
			// 
			// lblMins
			// 
			this.lblMins.AutoSize = true;
			this.lblMins.Location = new System.Drawing.Point(240, 144);
			this.lblMins.Name = "lblMins";
			this.lblMins.Size = new System.Drawing.Size(23, 13);
			this.lblMins.TabIndex = 5;
			this.lblMins.Text = "min";
			// 
			// lblHours
			// 
			this.lblHours.AutoSize = true;
			this.lblHours.Location = new System.Drawing.Point(159, 144);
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
			this.chkAutoScroll.Location = new System.Drawing.Point(20, 99);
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
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(17, 122);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(93, 13);
			this.label2.TabIndex = 40;
			this.label2.Text = "Auto-Scroll Range";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(251, 77);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(47, 13);
			this.label4.TabIndex = 44;
			this.label4.Text = "Samples";
			// 
			// numPreviewSamples
			// 
			this.numPreviewSamples.Location = new System.Drawing.Point(182, 75);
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
			this.chkDownloadPreview.Location = new System.Drawing.Point(20, 76);
			this.chkDownloadPreview.Name = "chkDownloadPreview";
			this.chkDownloadPreview.Size = new System.Drawing.Size(162, 17);
			this.chkDownloadPreview.TabIndex = 42;
			this.chkDownloadPreview.Text = "Download Preview Range of";
			this.chkDownloadPreview.UseVisualStyleBackColor = true;
			// 
			// chkAutoDownload
			// 
			this.chkAutoDownload.AutoSize = true;
			this.chkAutoDownload.Location = new System.Drawing.Point(20, 53);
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
			this.panel2.Location = new System.Drawing.Point(20, 187);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(410, 89);
			this.panel2.TabIndex = 42;
			this.panel2.Visible = false;
			// 
			// panel3
			// 
			this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
			this.panel3.Location = new System.Drawing.Point(20, 20);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(188, 13);
			this.panel3.TabIndex = 43;
			// 
			// pnlTitleUnderline
			// 
			this.pnlTitleUnderline.BackColor = System.Drawing.Color.Gray;
			this.pnlTitleUnderline.Location = new System.Drawing.Point(20, 39);
			this.pnlTitleUnderline.Name = "pnlTitleUnderline";
			this.pnlTitleUnderline.Size = new System.Drawing.Size(506, 1);
			this.pnlTitleUnderline.TabIndex = 44;
			// 
			// DVSettUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.label4);
			this.Controls.Add(this.pnlTitleUnderline);
			this.Controls.Add(this.numPreviewSamples);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.chkDownloadPreview);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.chkAutoDownload);
			this.Controls.Add(this.chkAutoScroll);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numHours);
			this.Controls.Add(this.lblHours);
			this.Controls.Add(this.numDays);
			this.Controls.Add(this.lblMins);
			this.Controls.Add(this.lblDays);
			this.Controls.Add(this.numSecs);
			this.Controls.Add(this.numMins);
			this.Controls.Add(this.lblSecs);
			this.Name = "DVSettUC";
			this.Size = new System.Drawing.Size(534, 426);
			((System.ComponentModel.ISupportInitialize)(this.numSecs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMins)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numExcludeOverVal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numExcludeUnderVal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLineBreak)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPreviewSamples)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	} //	END class DVSettUC
} //	END namespace WorkBench.UserControls.Configurator.DataViewer.Settings
