/*
 * A fixed dialog whose whole client area is one picture box that shows its image centred,
 * unscaled; all three constructors build this same layout through InitializeComponent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WorkBench.DataClasses;

namespace WorkBench
{
    public class WiringDiagram : Form
    {
        private Point centerPoint;
        private System.ComponentModel.IContainer components = null;
        private PictureBox pbWiring;

        public WiringDiagram(Point pCenterPoint, bool isMultiplexer)
        {
            InitializeComponent();
        }

        public WiringDiagram(SensorType sensorType, SensorRange sensorRange, Point pCenterPoint)
        {
            InitializeComponent();
        }

        public WiringDiagram(SensorTypeDI sensorTypeDI, Point pCenterPoint)
        {
            InitializeComponent();
        }

        public void GenericEntry(Image image)
        {
        }

        private void WiringDiagram_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components is null unless a container was created, so the check prevents a null
            // dereference.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while properties are set; Dock.Fill makes the picture box track
        /// the 344 by 367 client size.
        /// </summary>
        private void InitializeComponent()
        {
            pbWiring = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)pbWiring).BeginInit();
            SuspendLayout();
            // pbWiring
            pbWiring.Dock = DockStyle.Fill;
            pbWiring.Location = new Point(0, 0);
            pbWiring.Name = "pbWiring";
            pbWiring.Size = new Size(344, 367);
            pbWiring.SizeMode = PictureBoxSizeMode.CenterImage;
            pbWiring.TabIndex = 0;
            pbWiring.TabStop = false;
            // WiringDiagram
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(344, 367);
            Controls.Add(pbWiring);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WiringDiagram";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "WiringDiagram";
            Load += WiringDiagram_Load;
            ((System.ComponentModel.ISupportInitialize)pbWiring).EndInit();
            ResumeLayout(false);
        }
    }
}
