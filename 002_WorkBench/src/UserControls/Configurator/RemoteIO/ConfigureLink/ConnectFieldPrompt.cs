/*
 * Shows one prompt text set by the caller and turns clicks on two image panels into static events,
 * leaving every action to the wizard that listens. Because the events are static, a handler is
 * attached to the class rather than to an instance. It receives clicks from any instance, with the
 * clicked instance as sender, and stays attached until removed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink
{
    /// <summary>
    /// Wizard page asking the user to move the programming cable to the other device and click
    /// Connect. It reports Connect and Cancel through static events and does not act on them.
    /// </summary>
    public class ConnectFieldPrompt : UserControl
    {
        /// <summary>
        /// Raised with this instance as sender, so a listener can read its public fields such as
        /// isControlZEN16.
        /// </summary>
        public static event EventHandler ConnectClicked;
        public static event EventHandler CancelClicked;

        /// <summary>True when the cable goes back to the control-room device, false for the field device.</summary>
        public bool isControlZEN16 = false;

        public Panel pnlTitle;
        private Label lblDescription;
        private Panel pnlConnect;
        private Panel pnlCancel;
        private IContainer components = null;

        public ConnectFieldPrompt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the placeholder "..." text set in InitializeComponent. The label keeps its 488
        /// by 150 size, so long text wraps within that area and does not grow it.
        /// </summary>
        public void UpdateDescription(string description)
        {
            lblDescription.Text = description;
        }

        /// <summary>
        /// The panel's image serves as the button, and only a mouse click raises the event.
        /// </summary>
        private void pnlConnect_MouseClick(object sender, MouseEventArgs e)
        {
            if (ConnectClicked != null) ConnectClicked(this, new EventArgs());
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConnectFieldPrompt));
            this.pnlTitle = new Panel();
            this.lblDescription = new Label();
            this.pnlConnect = new Panel();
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
            // lblDescription
            // 
            this.lblDescription.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new Point(23, 80);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(488, 150);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "...";
            // 
            // pnlConnect
            // 
            this.pnlConnect.BackColor = Color.Transparent;
            this.pnlConnect.BackgroundImage = ((Image)(resources.GetObject("pnlConnect.BackgroundImage")));
            this.pnlConnect.Location = new Point(423, 276);
            this.pnlConnect.Name = "pnlConnect";
            this.pnlConnect.Size = new Size(100, 36);
            this.pnlConnect.TabIndex = 2;
            this.pnlConnect.MouseClick += new MouseEventHandler(this.pnlConnect_MouseClick);
            // 
            // pnlCancel
            // 
            this.pnlCancel.BackColor = Color.Transparent;
            this.pnlCancel.BackgroundImage = ((Image)(resources.GetObject("pnlCancel.BackgroundImage")));
            this.pnlCancel.Location = new Point(12, 276);
            this.pnlCancel.Name = "pnlCancel";
            this.pnlCancel.Size = new Size(86, 36);
            this.pnlCancel.TabIndex = 3;
            this.pnlCancel.MouseClick += new MouseEventHandler(this.pnlCancel_MouseClick);
            // 
            // ConnectFieldPrompt
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlCancel);
            this.Controls.Add(this.pnlConnect);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.pnlTitle);
            this.Name = "ConnectFieldPrompt";
            this.Size = new Size(534, 322);
            this.ResumeLayout(false);
        }
    }
}
