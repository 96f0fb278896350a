namespace WorkBench.UserControls.Configurator
{
    partial class Connect_ToolBoxUC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Connect_ToolBoxUC));
            this.pnlConnect = new System.Windows.Forms.Panel();
            this.pnlTitleConnect = new System.Windows.Forms.Panel();
            this.lblPowerRequired = new System.Windows.Forms.Label();
            this.pnlCompatDev = new System.Windows.Forms.Panel();
            this.pnlPowerRequired = new System.Windows.Forms.Panel();
            this.pnlTitle_CompatDevs = new System.Windows.Forms.Panel();
            this.pnlCompatDevs_Underline = new System.Windows.Forms.Panel();
            this.pnlCompatDev.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlConnect
            // 
            this.pnlConnect.BackColor = System.Drawing.Color.Transparent;
            this.pnlConnect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlConnect.BackgroundImage")));
            this.pnlConnect.Location = new System.Drawing.Point(20, 92);
            this.pnlConnect.Name = "pnlConnect";
            this.pnlConnect.Size = new System.Drawing.Size(133, 40);
            this.pnlConnect.TabIndex = 0;
            this.pnlConnect.Click += new System.EventHandler(this.pnlConnect_Click);
            // 
            // pnlTitleConnect
            // 
            this.pnlTitleConnect.BackColor = System.Drawing.Color.Transparent;
            this.pnlTitleConnect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTitleConnect.BackgroundImage")));
            this.pnlTitleConnect.Location = new System.Drawing.Point(20, 31);
            this.pnlTitleConnect.Name = "pnlTitleConnect";
            this.pnlTitleConnect.Size = new System.Drawing.Size(417, 32);
            this.pnlTitleConnect.TabIndex = 1;
            // 
            // lblPowerRequired
            // 
            this.lblPowerRequired.AutoSize = true;
            this.lblPowerRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblPowerRequired.Location = new System.Drawing.Point(460, 11);
            this.lblPowerRequired.Name = "lblPowerRequired";
            this.lblPowerRequired.Size = new System.Drawing.Size(78, 13);
            this.lblPowerRequired.TabIndex = 5;
            this.lblPowerRequired.Text = "Power required";
            // 
            // pnlCompatDev
            // 
            this.pnlCompatDev.Controls.Add(this.pnlPowerRequired);
            this.pnlCompatDev.Controls.Add(this.lblPowerRequired);
            this.pnlCompatDev.Controls.Add(this.pnlTitle_CompatDevs);
            this.pnlCompatDev.Controls.Add(this.pnlCompatDevs_Underline);
            this.pnlCompatDev.Location = new System.Drawing.Point(20, 347);
            this.pnlCompatDev.Name = "pnlCompatDev";
            this.pnlCompatDev.Size = new System.Drawing.Size(569, 203);
            this.pnlCompatDev.TabIndex = 3;
            // 
            // pnlPowerRequired
            // 
            this.pnlPowerRequired.BackColor = System.Drawing.Color.Transparent;
            this.pnlPowerRequired.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlPowerRequired.BackgroundImage")));
            this.pnlPowerRequired.Location = new System.Drawing.Point(541, 8);
            this.pnlPowerRequired.Name = "pnlPowerRequired";
            this.pnlPowerRequired.Size = new System.Drawing.Size(18, 18);
            this.pnlPowerRequired.TabIndex = 7;
            // 
            // pnlTitle_CompatDevs
            // 
            this.pnlTitle_CompatDevs.BackColor = System.Drawing.Color.Transparent;
            this.pnlTitle_CompatDevs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTitle_CompatDevs.BackgroundImage")));
            this.pnlTitle_CompatDevs.Location = new System.Drawing.Point(10, 10);
            this.pnlTitle_CompatDevs.Name = "pnlTitle_CompatDevs";
            this.pnlTitle_CompatDevs.Size = new System.Drawing.Size(135, 16);
            this.pnlTitle_CompatDevs.TabIndex = 0;
            // 
            // pnlCompatDevs_Underline
            // 
            this.pnlCompatDevs_Underline.BackColor = System.Drawing.Color.DimGray;
            this.pnlCompatDevs_Underline.Location = new System.Drawing.Point(10, 32);
            this.pnlCompatDevs_Underline.Name = "pnlCompatDevs_Underline";
            this.pnlCompatDevs_Underline.Size = new System.Drawing.Size(549, 1);
            this.pnlCompatDevs_Underline.TabIndex = 0;
            // 
            // Connect_ToolBoxUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlCompatDev);
            this.Controls.Add(this.pnlTitleConnect);
            this.Controls.Add(this.pnlConnect);
            this.Name = "Connect_ToolBoxUC";
            this.Size = new System.Drawing.Size(610, 561);
            this.pnlCompatDev.ResumeLayout(false);
            this.pnlCompatDev.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlConnect;
        private System.Windows.Forms.Panel pnlTitleConnect;
        private System.Windows.Forms.Label lblPowerRequired;
        private System.Windows.Forms.Panel pnlTitle_CompatDevs;
        public System.Windows.Forms.Panel pnlCompatDev;
        public System.Windows.Forms.Panel pnlCompatDevs_Underline;
        private System.Windows.Forms.Panel pnlPowerRequired;
    }
}
