namespace WorkBench.UserControls.Configurator.DataViewer.Settings
{
    partial class SettingsMainContainer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsMainContainer));
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlDone = new System.Windows.Forms.Panel();
            this.pnlGraphAxes = new System.Windows.Forms.Panel();
            this.pnlGen = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.Transparent;
            this.pnlContent.Location = new System.Drawing.Point(0, 35);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(534, 426);
            this.pnlContent.TabIndex = 0;
            // 
            // pnlDone
            // 
            this.pnlDone.BackColor = System.Drawing.Color.Transparent;
            this.pnlDone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlDone.BackgroundImage")));
            this.pnlDone.Location = new System.Drawing.Point(439, 476);
            this.pnlDone.Name = "pnlDone";
            this.pnlDone.Size = new System.Drawing.Size(83, 36);
            this.pnlDone.TabIndex = 1;
            this.pnlDone.Click += new System.EventHandler(this.pnlDone_Click);
            // 
            // pnlGraphAxes
            // 
            this.pnlGraphAxes.BackColor = System.Drawing.Color.Transparent;
            this.pnlGraphAxes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlGraphAxes.BackgroundImage")));
            this.pnlGraphAxes.Location = new System.Drawing.Point(15, 8);
            this.pnlGraphAxes.Name = "pnlGraphAxes";
            this.pnlGraphAxes.Size = new System.Drawing.Size(110, 27);
            this.pnlGraphAxes.TabIndex = 3;
            this.pnlGraphAxes.Click += new System.EventHandler(this.pnlGraphLabels_Click);
            // 
            // pnlGen
            // 
            this.pnlGen.BackColor = System.Drawing.Color.Transparent;
            this.pnlGen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlGen.BackgroundImage")));
            this.pnlGen.Location = new System.Drawing.Point(131, 8);
            this.pnlGen.Name = "pnlGen";
            this.pnlGen.Size = new System.Drawing.Size(136, 27);
            this.pnlGen.TabIndex = 4;
            this.pnlGen.Click += new System.EventHandler(this.pnlGen_Click);
            // 
            // SettingsMainContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlGen);
            this.Controls.Add(this.pnlGraphAxes);
            this.Controls.Add(this.pnlDone);
            this.Name = "SettingsMainContainer";
            this.Size = new System.Drawing.Size(534, 522);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Panel pnlDone;
        private System.Windows.Forms.Panel pnlGraphAxes;
        private System.Windows.Forms.Panel pnlGen;
    }
}
