using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    public class Legend_Hidden_DITot : Legend_Gen
    {
        public Panel pnlHideAll;
        public Panel pnlShowAll;
        public Panel pnlTot10;
        public Panel pnlTot9;
        public Panel pnlTot8;
        public Panel pnlTot7;
        public Panel pnlTot6;
        public Panel pnlTot5;
        public Panel pnlTot4;
        public Panel pnlTot3;
        public Panel pnlTot2;
        public Panel pnlTot1;
        public Panel pnlDI4;
        public Panel pnlDI3;
        public Panel pnlDI2;
        public Panel pnlDI1;
        public Panel panel1;

        private System.ComponentModel.IContainer components = null;

		public Legend_Hidden_DITot(DVGraphType graphType)
		{
			InitializeComponent();
            pnlHideAll.BackgroundImage = GetHideAllImage(graphType);
            pnlShowAll.BackgroundImage = GetShowAllImage(graphType);
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Legend_Hidden_DITot));
            this.pnlHideAll = new System.Windows.Forms.Panel();
            this.pnlShowAll = new System.Windows.Forms.Panel();
            this.pnlTot10 = new System.Windows.Forms.Panel();
            this.pnlTot9 = new System.Windows.Forms.Panel();
            this.pnlTot8 = new System.Windows.Forms.Panel();
            this.pnlTot7 = new System.Windows.Forms.Panel();
            this.pnlTot6 = new System.Windows.Forms.Panel();
            this.pnlTot5 = new System.Windows.Forms.Panel();
            this.pnlTot4 = new System.Windows.Forms.Panel();
            this.pnlTot3 = new System.Windows.Forms.Panel();
            this.pnlTot2 = new System.Windows.Forms.Panel();
            this.pnlTot1 = new System.Windows.Forms.Panel();
            this.pnlDI4 = new System.Windows.Forms.Panel();
            this.pnlDI3 = new System.Windows.Forms.Panel();
            this.pnlDI2 = new System.Windows.Forms.Panel();
            this.pnlDI1 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlHideAll
            // 
            this.pnlHideAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHideAll.BackColor = System.Drawing.Color.Transparent;
            this.pnlHideAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHideAll.BackgroundImage")));
            this.pnlHideAll.Location = new System.Drawing.Point(613, 10);
            this.pnlHideAll.Name = "pnlHideAll";
            this.pnlHideAll.Size = new System.Drawing.Size(87, 23);
            this.pnlHideAll.TabIndex = 119;
            // 
            // pnlShowAll
            // 
            this.pnlShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlShowAll.BackColor = System.Drawing.Color.Transparent;
            this.pnlShowAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlShowAll.BackgroundImage")));
            this.pnlShowAll.Location = new System.Drawing.Point(706, 10);
            this.pnlShowAll.Name = "pnlShowAll";
            this.pnlShowAll.Size = new System.Drawing.Size(87, 23);
            this.pnlShowAll.TabIndex = 118;
            // 
            // pnlTot10
            // 
            this.pnlTot10.BackColor = System.Drawing.Color.Transparent;
            this.pnlTot10.Location = new System.Drawing.Point(568, 9);
            this.pnlTot10.Name = "pnlTot10";
            this.pnlTot10.Size = new System.Drawing.Size(36, 26);
            this.pnlTot10.TabIndex = 112;
            // 
            // pnlTot9
            // 
            this.pnlTot9.BackColor = System.Drawing.Color.Transparent;
            this.pnlTot9.Location = new System.Drawing.Point(527, 9);
            this.pnlTot9.Name = "pnlTot9";
            this.pnlTot9.Size = new System.Drawing.Size(36, 26);
            this.pnlTot9.TabIndex = 111;
            // 
            // pnlTot8
            // 
            this.pnlTot8.BackColor = System.Drawing.Color.Transparent;
            this.pnlTot8.Location = new System.Drawing.Point(486, 9);
            this.pnlTot8.Name = "pnlTot8";
            this.pnlTot8.Size = new System.Drawing.Size(36, 26);
            this.pnlTot8.TabIndex = 114;
            // 
            // pnlTot7
            // 
            this.pnlTot7.BackColor = System.Drawing.Color.Transparent;
            this.pnlTot7.Location = new System.Drawing.Point(445, 9);
            this.pnlTot7.Name = "pnlTot7";
            this.pnlTot7.Size = new System.Drawing.Size(36, 26);
            this.pnlTot7.TabIndex = 117;
            // 
            // pnlTot6
            // 
            this.pnlTot6.BackColor = System.Drawing.Color.Transparent;
            this.pnlTot6.Location = new System.Drawing.Point(404, 9);
            this.pnlTot6.Name = "pnlTot6";
            this.pnlTot6.Size = new System.Drawing.Size(36, 26);
            this.pnlTot6.TabIndex = 116;
            // 
            // pnlTot5
            // 
            this.pnlTot5.BackColor = System.Drawing.Color.Transparent;
            this.pnlTot5.Location = new System.Drawing.Point(363, 9);
            this.pnlTot5.Name = "pnlTot5";
            this.pnlTot5.Size = new System.Drawing.Size(36, 26);
            this.pnlTot5.TabIndex = 115;
            // 
            // pnlTot4
            // 
            this.pnlTot4.BackColor = System.Drawing.Color.Transparent;
            this.pnlTot4.Location = new System.Drawing.Point(322, 9);
            this.pnlTot4.Name = "pnlTot4";
            this.pnlTot4.Size = new System.Drawing.Size(36, 26);
            this.pnlTot4.TabIndex = 110;
            // 
            // pnlTot3
            // 
            this.pnlTot3.BackColor = System.Drawing.Color.Transparent;
            this.pnlTot3.Location = new System.Drawing.Point(281, 9);
            this.pnlTot3.Name = "pnlTot3";
            this.pnlTot3.Size = new System.Drawing.Size(36, 26);
            this.pnlTot3.TabIndex = 105;
            // 
            // pnlTot2
            // 
            this.pnlTot2.BackColor = System.Drawing.Color.Transparent;
            this.pnlTot2.Location = new System.Drawing.Point(240, 9);
            this.pnlTot2.Name = "pnlTot2";
            this.pnlTot2.Size = new System.Drawing.Size(36, 26);
            this.pnlTot2.TabIndex = 104;
            // 
            // pnlTot1
            // 
            this.pnlTot1.BackColor = System.Drawing.Color.Transparent;
            this.pnlTot1.Location = new System.Drawing.Point(199, 9);
            this.pnlTot1.Name = "pnlTot1";
            this.pnlTot1.Size = new System.Drawing.Size(36, 26);
            this.pnlTot1.TabIndex = 103;
            // 
            // pnlDI4
            // 
            this.pnlDI4.BackColor = System.Drawing.Color.Transparent;
            this.pnlDI4.Location = new System.Drawing.Point(133, 9);
            this.pnlDI4.Name = "pnlDI4";
            this.pnlDI4.Size = new System.Drawing.Size(36, 26);
            this.pnlDI4.TabIndex = 106;
            // 
            // pnlDI3
            // 
            this.pnlDI3.BackColor = System.Drawing.Color.Transparent;
            this.pnlDI3.Location = new System.Drawing.Point(92, 9);
            this.pnlDI3.Name = "pnlDI3";
            this.pnlDI3.Size = new System.Drawing.Size(36, 26);
            this.pnlDI3.TabIndex = 109;
            // 
            // pnlDI2
            // 
            this.pnlDI2.BackColor = System.Drawing.Color.Transparent;
            this.pnlDI2.Location = new System.Drawing.Point(51, 9);
            this.pnlDI2.Name = "pnlDI2";
            this.pnlDI2.Size = new System.Drawing.Size(36, 26);
            this.pnlDI2.TabIndex = 108;
            // 
            // pnlDI1
            // 
            this.pnlDI1.BackColor = System.Drawing.Color.Transparent;
            this.pnlDI1.Location = new System.Drawing.Point(10, 9);
            this.pnlDI1.Name = "pnlDI1";
            this.pnlDI1.Size = new System.Drawing.Size(36, 26);
            this.pnlDI1.TabIndex = 102;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Location = new System.Drawing.Point(174, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(20, 28);
            this.panel1.TabIndex = 120;
            // 
            // Legend_Hidden_DITot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlHideAll);
            this.Controls.Add(this.pnlShowAll);
            this.Controls.Add(this.pnlTot10);
            this.Controls.Add(this.pnlTot9);
            this.Controls.Add(this.pnlTot8);
            this.Controls.Add(this.pnlTot7);
            this.Controls.Add(this.pnlTot6);
            this.Controls.Add(this.pnlTot5);
            this.Controls.Add(this.pnlTot4);
            this.Controls.Add(this.pnlTot3);
            this.Controls.Add(this.pnlTot2);
            this.Controls.Add(this.pnlTot1);
            this.Controls.Add(this.pnlDI4);
            this.Controls.Add(this.pnlDI3);
            this.Controls.Add(this.pnlDI2);
            this.Controls.Add(this.pnlDI1);
            this.Name = "Legend_Hidden_DITot";
            this.Size = new System.Drawing.Size(802, 44);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
