/*
 * A status page whose only behaviour is its description label: the text starts as "Please wait."
 * and UpdateDescription replaces it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink
{
    /// <summary>
    /// Wizard page shown while the link wizard reads or writes a device; it has no buttons, the
    /// wizard moves on when its worker completes.
    /// </summary>
    public class ReadingWriting : UserControl
    {
        public Panel pnlTitle;
        private Label lblDescription;
        private IContainer components = null;

        public ReadingWriting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This sets a WinForms control property, so call it from the thread that created the
        /// control.
        /// </summary>
        public void UpdateDescription(string description)
        {
            lblDescription.Text = description;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReadingWriting));
            this.pnlTitle = new Panel();
            this.lblDescription = new Label();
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
            // lblDescription
            // 
            this.lblDescription.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new Point(23, 80);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(488, 150);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "Please wait.";
            // 
            // ReadingWriting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.pnlTitle);
            this.Name = "ReadingWriting";
            this.Size = new Size(534, 322);
            this.ResumeLayout(false);
        }
    }
}
