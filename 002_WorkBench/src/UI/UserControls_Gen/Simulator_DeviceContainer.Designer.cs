namespace WorkBench.UI.UserControls_Gen
{
    partial class Simulator_DeviceContainer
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
            this.pnlImage = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pnlImage
            // 
            this.pnlImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlImage.Location = new System.Drawing.Point(0, 0);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(130, 100);
            this.pnlImage.TabIndex = 0;
            this.pnlImage.Click += new System.EventHandler(this.Tile_Click);
            // 
            // lblName
            // 
            this.lblName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblName.Location = new System.Drawing.Point(0, 104);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(130, 20);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Device";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblName.Click += new System.EventHandler(this.Tile_Click);
            // 
            // Simulator_DeviceContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.pnlImage);
            this.Name = "Simulator_DeviceContainer";
            this.Size = new System.Drawing.Size(130, 124);
            this.Click += new System.EventHandler(this.Tile_Click);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlImage;
        private System.Windows.Forms.Label lblName;
    }
}
