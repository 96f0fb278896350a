/*
 * Asks whether the field device should be set up after the control-room one. The answer is exposed
 * through two public radio buttons that the wizard reads, and No starts checked. Clicks on the
 * Next, Back and Cancel image panels become static events, so handlers attach to the class and get
 * the clicked instance as sender. UpdateLabels_Wired replaces the generic designer texts with
 * RS485 wording that names the current device model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink
{
    /// <summary>
    /// Wizard page asking whether the field device is to be set up as well, after the control
    /// device. It reports Next, Back and Cancel through static events and does not act on them.
    /// </summary>
    public class ConnectFieldYesNo : UserControl
    {
        /// <summary>
        /// Next is raised without checking the radio choice; the listener reads radUpdateField_Yes
        /// or radUpdateField_No itself.
        /// </summary>
        public static event EventHandler NextClicked;
        public static event EventHandler BackClicked;
        public static event EventHandler CancelClicked;

        public Panel pnlTitle;
        /// <summary>
        /// Both buttons have this control as parent, so checking one unchecks the other.
        /// </summary>
        public RadioButton radUpdateField_Yes;
        public RadioButton radUpdateField_No;
        private Label lblQuestion;
        private Label lblNote;
        private Panel pnlNext;
        private Panel pnlBack;
        private Panel pnlCancel;
        private IContainer components = null;

        public ConnectFieldYesNo()
        {
            InitializeComponent();
        }

        /// <summary>The wording of a wired (RS485) link: both devices' port 2 take the settings chosen.</summary>
        public void UpdateLabels_Wired()
        {
            // The model name is read once per call, and the labels keep that text until the method
            // is called again.
            string model = Statix.device.modelName;
            // Example: with model name "M1", the question reads "Port 2 of the Control Room M1
            // will be set up for the RS485 link.", then a blank line, then asks about the Field
            // M1.
            lblQuestion.Text = "Port 2 of the Control Room " + model + " will be set up for the RS485 link.\n\nDo you want to set up the Field " + model + " now?";
            lblNote.Text = "Yes: after the Control Room " + model + " is updated you will be asked to move the programming cable to the Field " + model +
                ", whose port 2 then takes the same settings.\n\nNo: only the Control Room " + model + " is updated.";
        }

        private void pnlNext_MouseClick(object sender, MouseEventArgs e)
        {
            if (NextClicked != null) NextClicked(this, new EventArgs());
        }

        private void pnlBack_MouseClick(object sender, MouseEventArgs e)
        {
            if (BackClicked != null) BackClicked(this, new EventArgs());
        }

        private void pnlCancel_MouseClick(object sender, MouseEventArgs e)
        {
            if (CancelClicked != null) CancelClicked(this, new EventArgs());
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConnectFieldYesNo));
            this.pnlTitle = new Panel();
            this.lblQuestion = new Label();
            this.radUpdateField_Yes = new RadioButton();
            this.radUpdateField_No = new RadioButton();
            this.lblNote = new Label();
            this.pnlNext = new Panel();
            this.pnlBack = new Panel();
            this.pnlCancel = new Panel();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = Color.Transparent;
            this.pnlTitle.BackgroundImage = ((Image)(resources.GetObject("pnlTitle.BackgroundImage")));
            this.pnlTitle.Location = new Point(23, 20);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(333, 29);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblQuestion
            // 
            this.lblQuestion.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblQuestion.Location = new Point(23, 70);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new Size(488, 60);
            this.lblQuestion.TabIndex = 1;
            this.lblQuestion.Text = "Do you want to set up the Field device now?";
            // 
            // radUpdateField_Yes
            // 
            this.radUpdateField_Yes.AutoSize = true;
            this.radUpdateField_Yes.Location = new Point(26, 135);
            this.radUpdateField_Yes.Name = "radUpdateField_Yes";
            this.radUpdateField_Yes.Size = new Size(43, 17);
            this.radUpdateField_Yes.TabIndex = 2;
            this.radUpdateField_Yes.Text = "Yes";
            // 
            // radUpdateField_No
            // 
            this.radUpdateField_No.AutoSize = true;
            this.radUpdateField_No.Checked = true;
            this.radUpdateField_No.Location = new Point(26, 158);
            this.radUpdateField_No.Name = "radUpdateField_No";
            this.radUpdateField_No.Size = new Size(39, 17);
            this.radUpdateField_No.TabIndex = 3;
            this.radUpdateField_No.TabStop = true;
            this.radUpdateField_No.Text = "No";
            // 
            // lblNote
            // 
            this.lblNote.Location = new Point(23, 190);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new Size(488, 75);
            this.lblNote.TabIndex = 4;
            this.lblNote.Text = "Yes: after the Control Room device is updated you will be asked to move the programming cable to the Field device.";
            // 
            // pnlNext
            // 
            this.pnlNext.BackColor = Color.Transparent;
            this.pnlNext.BackgroundImage = ((Image)(resources.GetObject("pnlNext.BackgroundImage")));
            this.pnlNext.Location = new Point(446, 276);
            this.pnlNext.Name = "pnlNext";
            this.pnlNext.Size = new Size(77, 36);
            this.pnlNext.TabIndex = 5;
            this.pnlNext.MouseClick += new MouseEventHandler(this.pnlNext_MouseClick);
            // 
            // pnlBack
            // 
            this.pnlBack.BackColor = Color.Transparent;
            this.pnlBack.BackgroundImage = ((Image)(resources.GetObject("pnlBack.BackgroundImage")));
            this.pnlBack.Location = new Point(363, 276);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.Size = new Size(77, 36);
            this.pnlBack.TabIndex = 6;
            this.pnlBack.MouseClick += new MouseEventHandler(this.pnlBack_MouseClick);
            // 
            // pnlCancel
            // 
            this.pnlCancel.BackColor = Color.Transparent;
            this.pnlCancel.BackgroundImage = ((Image)(resources.GetObject("pnlCancel.BackgroundImage")));
            this.pnlCancel.Location = new Point(12, 276);
            this.pnlCancel.Name = "pnlCancel";
            this.pnlCancel.Size = new Size(86, 36);
            this.pnlCancel.TabIndex = 7;
            this.pnlCancel.MouseClick += new MouseEventHandler(this.pnlCancel_MouseClick);
            // 
            // ConnectFieldYesNo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlCancel);
            this.Controls.Add(this.pnlBack);
            this.Controls.Add(this.pnlNext);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.radUpdateField_No);
            this.Controls.Add(this.radUpdateField_Yes);
            this.Controls.Add(this.lblQuestion);
            this.Controls.Add(this.pnlTitle);
            this.Name = "ConnectFieldYesNo";
            this.Size = new Size(534, 322);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
